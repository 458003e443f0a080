namespace launder.业务管理
{
    partial class Frm_zhiyuanjiezhang
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("衣物分类");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("账目分类");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("会员分类");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tree_list = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_jiezhang = new System.Windows.Forms.Button();
            this.cbbPrintNumbe = new System.Windows.Forms.ComboBox();
            this.dgv_listview = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tool_count = new System.Windows.Forms.ToolStripStatusLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.lab_yingyee = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_xianjinzonge = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bt_old = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.lab_end = new System.Windows.Forms.Label();
            this.lab_start = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_listview)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree_list
            // 
            this.tree_list.Dock = System.Windows.Forms.DockStyle.Left;
            this.tree_list.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tree_list.Location = new System.Drawing.Point(0, 0);
            this.tree_list.Name = "tree_list";
            treeNode1.Name = "yiwu";
            treeNode1.Text = "衣物分类";
            treeNode2.Name = "zhangmu";
            treeNode2.Text = "账目分类";
            treeNode3.Name = "huiyuan";
            treeNode3.Text = "会员分类";
            this.tree_list.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            this.tree_list.Size = new System.Drawing.Size(291, 629);
            this.tree_list.TabIndex = 0;
            this.tree_list.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_list_AfterCheck);
            this.tree_list.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_list_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(7, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "上次结账时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(288, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "本次结账时间";
            // 
            // bt_jiezhang
            // 
            this.bt_jiezhang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_jiezhang.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_jiezhang.Location = new System.Drawing.Point(846, 34);
            this.bt_jiezhang.Name = "bt_jiezhang";
            this.bt_jiezhang.Size = new System.Drawing.Size(75, 35);
            this.bt_jiezhang.TabIndex = 6;
            this.bt_jiezhang.Text = "结账";
            this.bt_jiezhang.UseVisualStyleBackColor = true;
            this.bt_jiezhang.Click += new System.EventHandler(this.bt_jiezhang_Click);
            // 
            // cbbPrintNumbe
            // 
            this.cbbPrintNumbe.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbPrintNumbe.Items.AddRange(new object[] {
            "不打印",
            "打印一份",
            "打印两份",
            "打印三份"});
            this.cbbPrintNumbe.Location = new System.Drawing.Point(621, 41);
            this.cbbPrintNumbe.Name = "cbbPrintNumbe";
            this.cbbPrintNumbe.Size = new System.Drawing.Size(96, 24);
            this.cbbPrintNumbe.TabIndex = 80;
            this.cbbPrintNumbe.Text = "打印一份";
            // 
            // dgv_listview
            // 
            this.dgv_listview.AllowUserToAddRows = false;
            this.dgv_listview.AllowUserToDeleteRows = false;
            this.dgv_listview.AllowUserToOrderColumns = true;
            this.dgv_listview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_listview.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_listview.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_listview.Location = new System.Drawing.Point(291, 3);
            this.dgv_listview.Name = "dgv_listview";
            this.dgv_listview.RowHeadersWidth = 15;
            this.dgv_listview.RowTemplate.Height = 23;
            this.dgv_listview.Size = new System.Drawing.Size(724, 623);
            this.dgv_listview.TabIndex = 81;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tool_count});
            this.statusStrip1.Location = new System.Drawing.Point(0, 629);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1018, 22);
            this.statusStrip1.TabIndex = 82;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(312, 17);
            this.toolStripStatusLabel1.Text = "                                      ";
            // 
            // tool_count
            // 
            this.tool_count.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tool_count.Name = "tool_count";
            this.tool_count.Size = new System.Drawing.Size(112, 17);
            this.tool_count.Text = "统计数量:0 个";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 83;
            this.label3.Text = "营业额";
            // 
            // lab_yingyee
            // 
            this.lab_yingyee.ForeColor = System.Drawing.Color.Red;
            this.lab_yingyee.Location = new System.Drawing.Point(103, 3);
            this.lab_yingyee.Name = "lab_yingyee";
            this.lab_yingyee.Size = new System.Drawing.Size(126, 18);
            this.lab_yingyee.TabIndex = 84;
            this.lab_yingyee.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(230, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 16);
            this.label5.TabIndex = 85;
            this.label5.Text = "元";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(543, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 88;
            this.label6.Text = "元";
            // 
            // lab_xianjinzonge
            // 
            this.lab_xianjinzonge.BackColor = System.Drawing.Color.Transparent;
            this.lab_xianjinzonge.ForeColor = System.Drawing.Color.Red;
            this.lab_xianjinzonge.Location = new System.Drawing.Point(410, 2);
            this.lab_xianjinzonge.Name = "lab_xianjinzonge";
            this.lab_xianjinzonge.Size = new System.Drawing.Size(96, 21);
            this.lab_xianjinzonge.TabIndex = 87;
            this.lab_xianjinzonge.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(279, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 86;
            this.label8.Text = "现金总额";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lab_yingyee);
            this.panel1.Controls.Add(this.lab_xianjinzonge);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new System.Drawing.Point(9, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 24);
            this.panel1.TabIndex = 89;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(737, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.TabIndex = 90;
            this.label9.Text = "结账员";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(823, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 18);
            this.label10.TabIndex = 91;
            this.label10.Text = "001";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.bt_old);
            this.splitContainer1.Panel1.Controls.Add(this.bt_esc);
            this.splitContainer1.Panel1.Controls.Add(this.cbbPrintNumbe);
            this.splitContainer1.Panel1.Controls.Add(this.lab_end);
            this.splitContainer1.Panel1.Controls.Add(this.lab_start);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.label9);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.bt_jiezhang);
            this.splitContainer1.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tree_list);
            this.splitContainer1.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.dgv_listview);
            this.splitContainer1.Panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Size = new System.Drawing.Size(1018, 736);
            this.splitContainer1.SplitterDistance = 81;
            this.splitContainer1.TabIndex = 92;
            // 
            // bt_old
            // 
            this.bt_old.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_old.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_old.Location = new System.Drawing.Point(740, 34);
            this.bt_old.Name = "bt_old";
            this.bt_old.Size = new System.Drawing.Size(100, 35);
            this.bt_old.TabIndex = 94;
            this.bt_old.Text = "旧结账模式";
            this.bt_old.UseVisualStyleBackColor = true;
            this.bt_old.Click += new System.EventHandler(this.bt_old_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_esc.Location = new System.Drawing.Point(929, 34);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(75, 35);
            this.bt_esc.TabIndex = 93;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = true;
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // lab_end
            // 
            this.lab_end.BackColor = System.Drawing.Color.Transparent;
            this.lab_end.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_end.ForeColor = System.Drawing.Color.Red;
            this.lab_end.Location = new System.Drawing.Point(419, 9);
            this.lab_end.Name = "lab_end";
            this.lab_end.Size = new System.Drawing.Size(196, 16);
            this.lab_end.TabIndex = 92;
            this.lab_end.Text = "XX";
            // 
            // lab_start
            // 
            this.lab_start.BackColor = System.Drawing.Color.Transparent;
            this.lab_start.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_start.ForeColor = System.Drawing.Color.Red;
            this.lab_start.Location = new System.Drawing.Point(112, 11);
            this.lab_start.Name = "lab_start";
            this.lab_start.Size = new System.Drawing.Size(170, 16);
            this.lab_start.TabIndex = 92;
            this.lab_start.Text = "XX";
            // 
            // Frm_zhiyuanjiezhang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(1018, 736);
            this.Controls.Add(this.splitContainer1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_zhiyuanjiezhang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职员结账";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_listview)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tree_list;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_jiezhang;
        private System.Windows.Forms.ComboBox cbbPrintNumbe;
        private System.Windows.Forms.DataGridView dgv_listview;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lab_yingyee;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_xianjinzonge;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tool_count;
        private System.Windows.Forms.Label lab_start;
        private System.Windows.Forms.Label lab_end;
        private System.Windows.Forms.Button bt_esc;
        private System.Windows.Forms.Button bt_old;
    }
}
