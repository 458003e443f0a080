namespace launder.来电显示
{
    partial class Frm_PhoneShow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_PhoneShow));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lab_shengri = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_kahao = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_address = new System.Windows.Forms.Label();
            this.lab_tel = new System.Windows.Forms.Label();
            this.lab_name = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_close = new System.Windows.Forms.Button();
            this.bt_huiyuan_chaxun = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.lab_dianneiyiwu = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lab_zengkuanyue = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lab_kaneiyue = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_zuihouxiaofeishijian = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lab_shengri);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lab_kahao);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lab_address);
            this.groupBox1.Controls.Add(this.lab_tel);
            this.groupBox1.Controls.Add(this.lab_name);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 121);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "顾客信息";
            // 
            // lab_shengri
            // 
            this.lab_shengri.AutoSize = true;
            this.lab_shengri.ForeColor = System.Drawing.Color.Red;
            this.lab_shengri.Location = new System.Drawing.Point(220, 59);
            this.lab_shengri.Name = "lab_shengri";
            this.lab_shengri.Size = new System.Drawing.Size(29, 12);
            this.lab_shengri.TabIndex = 9;
            this.lab_shengri.Text = "XXXX";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(161, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "顾客生日";
            // 
            // lab_kahao
            // 
            this.lab_kahao.AutoSize = true;
            this.lab_kahao.ForeColor = System.Drawing.Color.Red;
            this.lab_kahao.Location = new System.Drawing.Point(75, 59);
            this.lab_kahao.Name = "lab_kahao";
            this.lab_kahao.Size = new System.Drawing.Size(29, 12);
            this.lab_kahao.TabIndex = 7;
            this.lab_kahao.Text = "XXXX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "顾客卡号";
            // 
            // lab_address
            // 
            this.lab_address.AutoSize = true;
            this.lab_address.ForeColor = System.Drawing.Color.Red;
            this.lab_address.Location = new System.Drawing.Point(75, 89);
            this.lab_address.Name = "lab_address";
            this.lab_address.Size = new System.Drawing.Size(197, 12);
            this.lab_address.TabIndex = 5;
            this.lab_address.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
            // 
            // lab_tel
            // 
            this.lab_tel.AutoSize = true;
            this.lab_tel.ForeColor = System.Drawing.Color.Red;
            this.lab_tel.Location = new System.Drawing.Point(220, 28);
            this.lab_tel.Name = "lab_tel";
            this.lab_tel.Size = new System.Drawing.Size(29, 12);
            this.lab_tel.TabIndex = 4;
            this.lab_tel.Text = "XXXX";
            // 
            // lab_name
            // 
            this.lab_name.AutoSize = true;
            this.lab_name.ForeColor = System.Drawing.Color.Red;
            this.lab_name.Location = new System.Drawing.Point(75, 28);
            this.lab_name.Name = "lab_name";
            this.lab_name.Size = new System.Drawing.Size(29, 12);
            this.lab_name.TabIndex = 3;
            this.lab_name.Text = "XXXX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "顾客地址";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "顾客电话";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "顾客姓名";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bt_close);
            this.groupBox2.Controls.Add(this.bt_huiyuan_chaxun);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.lab_dianneiyiwu);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.lab_zengkuanyue);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.lab_kaneiyue);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lab_zuihouxiaofeishijian);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(3, 129);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 116);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "消费信息";
            // 
            // bt_close
            // 
            this.bt_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_close.BackgroundImage")));
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_close.Location = new System.Drawing.Point(218, 78);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(60, 25);
            this.bt_close.TabIndex = 13;
            this.bt_close.Text = "退出";
            this.bt_close.UseVisualStyleBackColor = true;
            this.bt_close.MouseLeave += new System.EventHandler(this.bt_close_MouseLeave);
            this.bt_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseMove);
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_huiyuan_chaxun
            // 
            this.bt_huiyuan_chaxun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_huiyuan_chaxun.BackgroundImage")));
            this.bt_huiyuan_chaxun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_huiyuan_chaxun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_huiyuan_chaxun.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_huiyuan_chaxun.Location = new System.Drawing.Point(148, 78);
            this.bt_huiyuan_chaxun.Name = "bt_huiyuan_chaxun";
            this.bt_huiyuan_chaxun.Size = new System.Drawing.Size(66, 25);
            this.bt_huiyuan_chaxun.TabIndex = 12;
            this.bt_huiyuan_chaxun.Text = "信息详情";
            this.bt_huiyuan_chaxun.UseVisualStyleBackColor = true;
            this.bt_huiyuan_chaxun.MouseLeave += new System.EventHandler(this.bt_close_MouseLeave);
            this.bt_huiyuan_chaxun.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseMove);
            this.bt_huiyuan_chaxun.Click += new System.EventHandler(this.bt_huiyuan_chaxun_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(120, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 11;
            this.label15.Text = "件";
            // 
            // lab_dianneiyiwu
            // 
            this.lab_dianneiyiwu.AutoSize = true;
            this.lab_dianneiyiwu.ForeColor = System.Drawing.Color.Red;
            this.lab_dianneiyiwu.Location = new System.Drawing.Point(86, 85);
            this.lab_dianneiyiwu.Name = "lab_dianneiyiwu";
            this.lab_dianneiyiwu.Size = new System.Drawing.Size(29, 12);
            this.lab_dianneiyiwu.TabIndex = 10;
            this.lab_dianneiyiwu.Text = "XXXX";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "店内衣物";
            // 
            // lab_zengkuanyue
            // 
            this.lab_zengkuanyue.AutoSize = true;
            this.lab_zengkuanyue.ForeColor = System.Drawing.Color.Red;
            this.lab_zengkuanyue.Location = new System.Drawing.Point(217, 27);
            this.lab_zengkuanyue.Name = "lab_zengkuanyue";
            this.lab_zengkuanyue.Size = new System.Drawing.Size(29, 12);
            this.lab_zengkuanyue.TabIndex = 8;
            this.lab_zengkuanyue.Text = "XXXX";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(158, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "赠款余额";
            // 
            // lab_kaneiyue
            // 
            this.lab_kaneiyue.AutoSize = true;
            this.lab_kaneiyue.ForeColor = System.Drawing.Color.Red;
            this.lab_kaneiyue.Location = new System.Drawing.Point(86, 27);
            this.lab_kaneiyue.Name = "lab_kaneiyue";
            this.lab_kaneiyue.Size = new System.Drawing.Size(29, 12);
            this.lab_kaneiyue.TabIndex = 6;
            this.lab_kaneiyue.Text = "XXXX";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "卡内余额";
            // 
            // lab_zuihouxiaofeishijian
            // 
            this.lab_zuihouxiaofeishijian.ForeColor = System.Drawing.Color.Red;
            this.lab_zuihouxiaofeishijian.Location = new System.Drawing.Point(86, 57);
            this.lab_zuihouxiaofeishijian.Name = "lab_zuihouxiaofeishijian";
            this.lab_zuihouxiaofeishijian.Size = new System.Drawing.Size(150, 12);
            this.lab_zuihouxiaofeishijian.TabIndex = 4;
            this.lab_zuihouxiaofeishijian.Text = "XXXX";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "最后消费时间";
            // 
            // Frm_PhoneShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_close;
            this.ClientSize = new System.Drawing.Size(294, 248);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PhoneShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "顾客来电";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Frm_PhoneShow_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lab_address;
        private System.Windows.Forms.Label lab_tel;
        private System.Windows.Forms.Label lab_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lab_zengkuanyue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lab_kaneiyue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_zuihouxiaofeishijian;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bt_huiyuan_chaxun;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lab_dianneiyiwu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Label lab_shengri;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_kahao;
        private System.Windows.Forms.Label label5;
    }
}
