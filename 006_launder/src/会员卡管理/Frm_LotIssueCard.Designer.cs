namespace launder.会员卡管理
{
    partial class Frm_LotIssueCard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_LotIssueCard));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudamount = new System.Windows.Forms.NumericUpDown();
            this.nudstartcode = new System.Windows.Forms.NumericUpDown();
            this.ckb4 = new System.Windows.Forms.CheckBox();
            this.ckb7 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_end = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bt_faka = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.bt_preview = new System.Windows.Forms.Button();
            this.rdb_geiwei = new System.Windows.Forms.RadioButton();
            this.rdb_all = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudamount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstartcode)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Location = new System.Drawing.Point(-1, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(514, 214);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "卡号预览区";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.richTextBox1.Location = new System.Drawing.Point(3, 17);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(508, 194);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "起始卡号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "发卡数量：";
            // 
            // nudamount
            // 
            this.nudamount.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudamount.Location = new System.Drawing.Point(279, 19);
            this.nudamount.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudamount.Name = "nudamount";
            this.nudamount.Size = new System.Drawing.Size(120, 21);
            this.nudamount.TabIndex = 4;
            this.nudamount.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // nudstartcode
            // 
            this.nudstartcode.Location = new System.Drawing.Point(82, 20);
            this.nudstartcode.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.nudstartcode.Name = "nudstartcode";
            this.nudstartcode.Size = new System.Drawing.Size(120, 21);
            this.nudstartcode.TabIndex = 10;
            // 
            // ckb4
            // 
            this.ckb4.AutoSize = true;
            this.ckb4.Location = new System.Drawing.Point(13, 73);
            this.ckb4.Name = "ckb4";
            this.ckb4.Size = new System.Drawing.Size(42, 16);
            this.ckb4.TabIndex = 11;
            this.ckb4.Text = "跳4";
            this.ckb4.UseVisualStyleBackColor = true;
            // 
            // ckb7
            // 
            this.ckb7.AutoSize = true;
            this.ckb7.Location = new System.Drawing.Point(82, 73);
            this.ckb7.Name = "ckb7";
            this.ckb7.Size = new System.Drawing.Size(42, 16);
            this.ckb7.TabIndex = 12;
            this.ckb7.Text = "跳7";
            this.ckb7.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tb_end);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.bt_faka);
            this.groupBox2.Controls.Add(this.numericUpDown1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.bt_preview);
            this.groupBox2.Controls.Add(this.nudstartcode);
            this.groupBox2.Controls.Add(this.rdb_geiwei);
            this.groupBox2.Controls.Add(this.nudamount);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rdb_all);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ckb7);
            this.groupBox2.Controls.Add(this.ckb4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 222);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(512, 102);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "生成条件";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(224, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 12);
            this.label5.TabIndex = 20;
            this.label5.Text = "如有已发行卡号，则直接跳过";
            // 
            // tb_end
            // 
            this.tb_end.Enabled = false;
            this.tb_end.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_end.Location = new System.Drawing.Point(82, 44);
            this.tb_end.Name = "tb_end";
            this.tb_end.Size = new System.Drawing.Size(120, 21);
            this.tb_end.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "终止卡号：";
            // 
            // bt_faka
            // 
            this.bt_faka.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_faka.BackgroundImage")));
            this.bt_faka.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_faka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_faka.ForeColor = System.Drawing.Color.White;
            this.bt_faka.Location = new System.Drawing.Point(407, 66);
            this.bt_faka.Name = "bt_faka";
            this.bt_faka.Size = new System.Drawing.Size(75, 34);
            this.bt_faka.TabIndex = 17;
            this.bt_faka.Text = "确定";
            this.bt_faka.UseVisualStyleBackColor = true;
            this.bt_faka.MouseLeave += new System.EventHandler(this.bt_faka_MouseLeave);
            this.bt_faka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_faka_MouseMove);
            this.bt_faka.Click += new System.EventHandler(this.bt_faka_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(452, 19);
            this.numericUpDown1.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(46, 21);
            this.numericUpDown1.TabIndex = 16;
            this.numericUpDown1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(405, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "卡位数";
            // 
            // bt_preview
            // 
            this.bt_preview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_preview.BackgroundImage")));
            this.bt_preview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_preview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_preview.ForeColor = System.Drawing.Color.White;
            this.bt_preview.Location = new System.Drawing.Point(310, 66);
            this.bt_preview.Name = "bt_preview";
            this.bt_preview.Size = new System.Drawing.Size(75, 34);
            this.bt_preview.TabIndex = 14;
            this.bt_preview.Text = "生成卡号";
            this.bt_preview.UseVisualStyleBackColor = true;
            this.bt_preview.MouseLeave += new System.EventHandler(this.bt_faka_MouseLeave);
            this.bt_preview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_faka_MouseMove);
            this.bt_preview.Click += new System.EventHandler(this.button2_Click);
            // 
            // rdb_geiwei
            // 
            this.rdb_geiwei.AutoSize = true;
            this.rdb_geiwei.Location = new System.Drawing.Point(238, 73);
            this.rdb_geiwei.Name = "rdb_geiwei";
            this.rdb_geiwei.Size = new System.Drawing.Size(47, 16);
            this.rdb_geiwei.TabIndex = 13;
            this.rdb_geiwei.Text = "个位";
            this.rdb_geiwei.UseVisualStyleBackColor = true;
            // 
            // rdb_all
            // 
            this.rdb_all.AutoSize = true;
            this.rdb_all.Checked = true;
            this.rdb_all.Location = new System.Drawing.Point(155, 73);
            this.rdb_all.Name = "rdb_all";
            this.rdb_all.Size = new System.Drawing.Size(47, 16);
            this.rdb_all.TabIndex = 13;
            this.rdb_all.TabStop = true;
            this.rdb_all.Text = "所有";
            this.rdb_all.UseVisualStyleBackColor = true;
            // 
            // Frm_LotIssueCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(512, 324);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "Frm_LotIssueCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量发卡";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Frm_LotIssueCard_KeyUp);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudamount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstartcode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudamount;
        private System.Windows.Forms.NumericUpDown nudstartcode;
        private System.Windows.Forms.CheckBox ckb4;
        private System.Windows.Forms.CheckBox ckb7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bt_preview;
        private System.Windows.Forms.RadioButton rdb_geiwei;
        private System.Windows.Forms.RadioButton rdb_all;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bt_faka;
        private System.Windows.Forms.TextBox tb_end;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
    }
}
