namespace launder.字典数据
{
    partial class F_beifen
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_esc = new System.Windows.Forms.Button();
            this.save1 = new System.Windows.Forms.SaveFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.open1 = new System.Windows.Forms.OpenFileDialog();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckb_shangpin = new System.Windows.Forms.CheckBox();
            this.ckb_qitalanmu = new System.Windows.Forms.CheckBox();
            this.ckb_kazhongxinxi = new System.Windows.Forms.CheckBox();
            this.ckb_dazhehuodong = new System.Windows.Forms.CheckBox();
            this.ckb_yiwuguadian = new System.Windows.Forms.CheckBox();
            this.ckb_yiwushuxing = new System.Windows.Forms.CheckBox();
            this.ckb_mingchengjiage = new System.Windows.Forms.CheckBox();
            this.ckb_jibenshuju = new System.Windows.Forms.CheckBox();
            this.ckb_qingkong = new System.Windows.Forms.CheckBox();
            this.dt_time = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_exit = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.bt_chushihua = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.SystemColors.Highlight;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.bt_esc.Location = new System.Drawing.Point(223, 133);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 40);
            this.bt_esc.TabIndex = 37;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.Click += new System.EventHandler(this.button1_Click);
            // 
            // save1
            // 
            this.save1.FileName = "jxc.mdb";
            this.save1.Filter = "数据库文件|*.mdb|所有文件|*.*\"";
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 213);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(422, 23);
            this.progressBar1.TabIndex = 35;
            // 
            // open1
            // 
            this.open1.Filter = "数据库文件|*.mdb|所有文件|*.*\"";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Highlight;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.button3.Location = new System.Drawing.Point(110, 133);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 40);
            this.button3.TabIndex = 36;
            this.button3.Text = "清空";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.ckb_shangpin);
            this.groupBox1.Controls.Add(this.ckb_qitalanmu);
            this.groupBox1.Controls.Add(this.ckb_kazhongxinxi);
            this.groupBox1.Controls.Add(this.ckb_dazhehuodong);
            this.groupBox1.Controls.Add(this.ckb_yiwuguadian);
            this.groupBox1.Controls.Add(this.ckb_yiwushuxing);
            this.groupBox1.Controls.Add(this.ckb_mingchengjiage);
            this.groupBox1.Controls.Add(this.ckb_jibenshuju);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 121);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择需要清空的栏目";
            // 
            // ckb_shangpin
            // 
            this.ckb_shangpin.Location = new System.Drawing.Point(16, 85);
            this.ckb_shangpin.Name = "ckb_shangpin";
            this.ckb_shangpin.Size = new System.Drawing.Size(96, 24);
            this.ckb_shangpin.TabIndex = 8;
            this.ckb_shangpin.Text = "商品信息";
            // 
            // ckb_qitalanmu
            // 
            this.ckb_qitalanmu.Checked = true;
            this.ckb_qitalanmu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_qitalanmu.Location = new System.Drawing.Point(153, 85);
            this.ckb_qitalanmu.Name = "ckb_qitalanmu";
            this.ckb_qitalanmu.Size = new System.Drawing.Size(252, 24);
            this.ckb_qitalanmu.TabIndex = 7;
            this.ckb_qitalanmu.Text = "其他栏目(除设置外的所有信息)";
            // 
            // ckb_kazhongxinxi
            // 
            this.ckb_kazhongxinxi.Location = new System.Drawing.Point(284, 55);
            this.ckb_kazhongxinxi.Name = "ckb_kazhongxinxi";
            this.ckb_kazhongxinxi.Size = new System.Drawing.Size(96, 24);
            this.ckb_kazhongxinxi.TabIndex = 6;
            this.ckb_kazhongxinxi.Text = "卡种信息";
            // 
            // ckb_dazhehuodong
            // 
            this.ckb_dazhehuodong.Location = new System.Drawing.Point(153, 55);
            this.ckb_dazhehuodong.Name = "ckb_dazhehuodong";
            this.ckb_dazhehuodong.Size = new System.Drawing.Size(96, 24);
            this.ckb_dazhehuodong.TabIndex = 5;
            this.ckb_dazhehuodong.Text = "店内活动";
            // 
            // ckb_yiwuguadian
            // 
            this.ckb_yiwuguadian.Location = new System.Drawing.Point(16, 54);
            this.ckb_yiwuguadian.Name = "ckb_yiwuguadian";
            this.ckb_yiwuguadian.Size = new System.Drawing.Size(112, 24);
            this.ckb_yiwuguadian.TabIndex = 3;
            this.ckb_yiwuguadian.Text = "衣物挂点";
            this.ckb_yiwuguadian.CheckedChanged += new System.EventHandler(this.ckb_yiwuguadian_CheckedChanged);
            // 
            // ckb_yiwushuxing
            // 
            this.ckb_yiwushuxing.Location = new System.Drawing.Point(284, 25);
            this.ckb_yiwushuxing.Name = "ckb_yiwushuxing";
            this.ckb_yiwushuxing.Size = new System.Drawing.Size(96, 24);
            this.ckb_yiwushuxing.TabIndex = 2;
            this.ckb_yiwushuxing.Text = "衣物说明";
            // 
            // ckb_mingchengjiage
            // 
            this.ckb_mingchengjiage.Location = new System.Drawing.Point(153, 25);
            this.ckb_mingchengjiage.Name = "ckb_mingchengjiage";
            this.ckb_mingchengjiage.Size = new System.Drawing.Size(96, 24);
            this.ckb_mingchengjiage.TabIndex = 1;
            this.ckb_mingchengjiage.Text = "衣物名称";
            // 
            // ckb_jibenshuju
            // 
            this.ckb_jibenshuju.Location = new System.Drawing.Point(16, 24);
            this.ckb_jibenshuju.Name = "ckb_jibenshuju";
            this.ckb_jibenshuju.Size = new System.Drawing.Size(104, 24);
            this.ckb_jibenshuju.TabIndex = 0;
            this.ckb_jibenshuju.Text = "基本数据设置";
            // 
            // ckb_qingkong
            // 
            this.ckb_qingkong.Location = new System.Drawing.Point(3, 14);
            this.ckb_qingkong.Name = "ckb_qingkong";
            this.ckb_qingkong.Size = new System.Drawing.Size(96, 24);
            this.ckb_qingkong.TabIndex = 39;
            this.ckb_qingkong.Text = "清空";
            // 
            // dt_time
            // 
            this.dt_time.Location = new System.Drawing.Point(69, 14);
            this.dt_time.Name = "dt_time";
            this.dt_time.Size = new System.Drawing.Size(148, 26);
            this.dt_time.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(223, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 16);
            this.label1.TabIndex = 41;
            this.label1.Text = "收衣，取衣，消费信息";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dt_time);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ckb_qingkong);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(5, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 59);
            this.panel1.TabIndex = 42;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(422, 213);
            this.tabControl1.TabIndex = 43;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.bt_esc);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(414, 184);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "栏目清空";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.bt_exit);
            this.tabPage2.Controls.Add(this.bt_save);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(414, 188);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "数据清空";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bt_exit
            // 
            this.bt_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_exit.Location = new System.Drawing.Point(216, 136);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(80, 40);
            this.bt_exit.TabIndex = 44;
            this.bt_exit.Text = "退出";
            this.bt_exit.UseVisualStyleBackColor = true;
            this.bt_exit.Click += new System.EventHandler(this.button1_Click);
            // 
            // bt_save
            // 
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save.Location = new System.Drawing.Point(84, 136);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(80, 40);
            this.bt_save.TabIndex = 44;
            this.bt_save.Text = "确定";
            this.bt_save.UseVisualStyleBackColor = true;
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(3, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(257, 36);
            this.label2.TabIndex = 43;
            this.label2.Text = "注意:清空数据包括（收衣，取衣，消费信息）\r\n     会员账单会丢失此段消费信息";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.bt_chushihua);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(414, 188);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "数据初始化";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Location = new System.Drawing.Point(221, 61);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 40);
            this.button1.TabIndex = 46;
            this.button1.Text = "退出";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // bt_chushihua
            // 
            this.bt_chushihua.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_chushihua.Location = new System.Drawing.Point(100, 61);
            this.bt_chushihua.Name = "bt_chushihua";
            this.bt_chushihua.Size = new System.Drawing.Size(80, 40);
            this.bt_chushihua.TabIndex = 45;
            this.bt_chushihua.Text = "初始化";
            this.bt_chushihua.UseVisualStyleBackColor = true;
            this.bt_chushihua.Click += new System.EventHandler(this.bt_chushihua_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(3, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 19);
            this.label3.TabIndex = 44;
            this.label3.Text = "注意:初始化为安装注册后的初始状态";
            // 
            // F_beifen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(422, 236);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_beifen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数据清空";
            this.Load += new System.EventHandler(this.F_beifen_Load);
            this.Closed += new System.EventHandler(this.F_beifen_Closed);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Text.StringBuilder clear_text = new System.Text.StringBuilder();

        private System.Windows.Forms.SaveFileDialog save1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog open1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckb_jibenshuju;
        private System.Windows.Forms.CheckBox ckb_mingchengjiage;
        private System.Windows.Forms.CheckBox ckb_yiwushuxing;
        private System.Windows.Forms.CheckBox ckb_yiwuguadian;
        private System.Windows.Forms.CheckBox ckb_dazhehuodong;
        private System.Windows.Forms.CheckBox ckb_kazhongxinxi;
        private System.Windows.Forms.CheckBox ckb_qitalanmu;
        private System.Windows.Forms.Button bt_esc;
        private System.Windows.Forms.CheckBox ckb_shangpin;
        private System.Windows.Forms.CheckBox ckb_qingkong;
        private System.Windows.Forms.DateTimePicker dt_time;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button bt_chushihua;
        private System.Windows.Forms.Label label3;
    }
}
