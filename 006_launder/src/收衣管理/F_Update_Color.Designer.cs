namespace launder.收衣管理
{
    partial class F_Update_Color
    {
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Update_Color));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.huanglv = new System.Windows.Forms.Button();
            this.duose = new System.Windows.Forms.Button();
            this.baihuang = new System.Windows.Forms.Button();
            this.huanglan = new System.Windows.Forms.Button();
            this.bailv = new System.Windows.Forms.Button();
            this.bailan = new System.Windows.Forms.Button();
            this.honghuang = new System.Windows.Forms.Button();
            this.honglan = new System.Windows.Forms.Button();
            this.heihuang = new System.Windows.Forms.Button();
            this.hongbai = new System.Windows.Forms.Button();
            this.heihong = new System.Windows.Forms.Button();
            this.lvse = new System.Windows.Forms.Button();
            this.heibai = new System.Windows.Forms.Button();
            this.btnshenhui = new System.Windows.Forms.Button();
            this.btnshenlan = new System.Windows.Forms.Button();
            this.btnwhite = new System.Windows.Forms.Button();
            this.btngreen = new System.Windows.Forms.Button();
            this.btncyan = new System.Windows.Forms.Button();
            this.btnchengse = new System.Windows.Forms.Button();
            this.btnkafei = new System.Windows.Forms.Button();
            this.btnqianhui = new System.Windows.Forms.Button();
            this.btntuose = new System.Windows.Forms.Button();
            this.btnqiantuo = new System.Windows.Forms.Button();
            this.btnlvse = new System.Windows.Forms.Button();
            this.btnzise = new System.Windows.Forms.Button();
            this.btnblack = new System.Windows.Forms.Button();
            this.btnfense = new System.Windows.Forms.Button();
            this.btnzihong = new System.Windows.Forms.Button();
            this.btnyellow = new System.Windows.Forms.Button();
            this.btnRed = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbb_color = new System.Windows.Forms.ComboBox();
            this.lblNummber = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.huanglv);
            this.groupBox1.Controls.Add(this.duose);
            this.groupBox1.Controls.Add(this.baihuang);
            this.groupBox1.Controls.Add(this.huanglan);
            this.groupBox1.Controls.Add(this.bailv);
            this.groupBox1.Controls.Add(this.bailan);
            this.groupBox1.Controls.Add(this.honghuang);
            this.groupBox1.Controls.Add(this.honglan);
            this.groupBox1.Controls.Add(this.heihuang);
            this.groupBox1.Controls.Add(this.hongbai);
            this.groupBox1.Controls.Add(this.heihong);
            this.groupBox1.Controls.Add(this.lvse);
            this.groupBox1.Controls.Add(this.heibai);
            this.groupBox1.Controls.Add(this.btnshenhui);
            this.groupBox1.Controls.Add(this.btnshenlan);
            this.groupBox1.Controls.Add(this.btnwhite);
            this.groupBox1.Controls.Add(this.btngreen);
            this.groupBox1.Controls.Add(this.btncyan);
            this.groupBox1.Controls.Add(this.btnchengse);
            this.groupBox1.Controls.Add(this.btnkafei);
            this.groupBox1.Controls.Add(this.btnqianhui);
            this.groupBox1.Controls.Add(this.btntuose);
            this.groupBox1.Controls.Add(this.btnqiantuo);
            this.groupBox1.Controls.Add(this.btnlvse);
            this.groupBox1.Controls.Add(this.btnzise);
            this.groupBox1.Controls.Add(this.btnblack);
            this.groupBox1.Controls.Add(this.btnfense);
            this.groupBox1.Controls.Add(this.btnzihong);
            this.groupBox1.Controls.Add(this.btnyellow);
            this.groupBox1.Controls.Add(this.btnRed);
            this.groupBox1.ForeColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(8, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 488);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // huanglv
            // 
            this.huanglv.BackColor = System.Drawing.Color.Green;
            this.huanglv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("huanglv.BackgroundImage")));
            this.huanglv.ForeColor = System.Drawing.SystemColors.Window;
            this.huanglv.Location = new System.Drawing.Point(366, 424);
            this.huanglv.Name = "huanglv";
            this.huanglv.Size = new System.Drawing.Size(80, 48);
            this.huanglv.TabIndex = 29;
            this.huanglv.UseVisualStyleBackColor = false;
            this.huanglv.Click += new System.EventHandler(this.huanglv_Click);
            // 
            // duose
            // 
            this.duose.BackColor = System.Drawing.Color.Cyan;
            this.duose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("duose.BackgroundImage")));
            this.duose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.duose.Location = new System.Drawing.Point(455, 424);
            this.duose.Name = "duose";
            this.duose.Size = new System.Drawing.Size(80, 48);
            this.duose.TabIndex = 28;
            this.duose.UseVisualStyleBackColor = false;
            this.duose.Click += new System.EventHandler(this.duose_Click);
            // 
            // baihuang
            // 
            this.baihuang.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.baihuang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("baihuang.BackgroundImage")));
            this.baihuang.ForeColor = System.Drawing.SystemColors.Window;
            this.baihuang.Location = new System.Drawing.Point(99, 424);
            this.baihuang.Name = "baihuang";
            this.baihuang.Size = new System.Drawing.Size(80, 48);
            this.baihuang.TabIndex = 27;
            this.baihuang.UseVisualStyleBackColor = false;
            this.baihuang.Click += new System.EventHandler(this.baihuang_Click);
            // 
            // huanglan
            // 
            this.huanglan.BackColor = System.Drawing.Color.Gainsboro;
            this.huanglan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("huanglan.BackgroundImage")));
            this.huanglan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.huanglan.Location = new System.Drawing.Point(277, 424);
            this.huanglan.Name = "huanglan";
            this.huanglan.Size = new System.Drawing.Size(80, 48);
            this.huanglan.TabIndex = 26;
            this.huanglan.UseVisualStyleBackColor = false;
            this.huanglan.Click += new System.EventHandler(this.huanglan_Click);
            // 
            // bailv
            // 
            this.bailv.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.bailv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bailv.BackgroundImage")));
            this.bailv.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bailv.Location = new System.Drawing.Point(188, 424);
            this.bailv.Name = "bailv";
            this.bailv.Size = new System.Drawing.Size(80, 48);
            this.bailv.TabIndex = 25;
            this.bailv.UseVisualStyleBackColor = false;
            this.bailv.Click += new System.EventHandler(this.bailv_Click);
            // 
            // bailan
            // 
            this.bailan.BackColor = System.Drawing.Color.Lime;
            this.bailan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bailan.BackgroundImage")));
            this.bailan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bailan.Location = new System.Drawing.Point(10, 424);
            this.bailan.Name = "bailan";
            this.bailan.Size = new System.Drawing.Size(80, 48);
            this.bailan.TabIndex = 24;
            this.bailan.UseVisualStyleBackColor = false;
            this.bailan.Click += new System.EventHandler(this.bailan_Click);
            // 
            // honghuang
            // 
            this.honghuang.BackColor = System.Drawing.Color.Green;
            this.honghuang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("honghuang.BackgroundImage")));
            this.honghuang.ForeColor = System.Drawing.SystemColors.Window;
            this.honghuang.Location = new System.Drawing.Point(366, 324);
            this.honghuang.Name = "honghuang";
            this.honghuang.Size = new System.Drawing.Size(80, 48);
            this.honghuang.TabIndex = 23;
            this.honghuang.UseVisualStyleBackColor = false;
            this.honghuang.Click += new System.EventHandler(this.honghuang_Click);
            // 
            // honglan
            // 
            this.honglan.BackColor = System.Drawing.Color.Cyan;
            this.honglan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("honglan.BackgroundImage")));
            this.honglan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.honglan.Location = new System.Drawing.Point(455, 324);
            this.honglan.Name = "honglan";
            this.honglan.Size = new System.Drawing.Size(80, 48);
            this.honglan.TabIndex = 22;
            this.honglan.UseVisualStyleBackColor = false;
            this.honglan.Click += new System.EventHandler(this.honglan_Click);
            // 
            // heihuang
            // 
            this.heihuang.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.heihuang.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("heihuang.BackgroundImage")));
            this.heihuang.ForeColor = System.Drawing.SystemColors.Window;
            this.heihuang.Location = new System.Drawing.Point(99, 324);
            this.heihuang.Name = "heihuang";
            this.heihuang.Size = new System.Drawing.Size(80, 48);
            this.heihuang.TabIndex = 21;
            this.heihuang.UseVisualStyleBackColor = false;
            this.heihuang.Click += new System.EventHandler(this.heihuang_Click);
            // 
            // hongbai
            // 
            this.hongbai.BackColor = System.Drawing.Color.Gainsboro;
            this.hongbai.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hongbai.BackgroundImage")));
            this.hongbai.ForeColor = System.Drawing.SystemColors.WindowText;
            this.hongbai.Location = new System.Drawing.Point(277, 324);
            this.hongbai.Name = "hongbai";
            this.hongbai.Size = new System.Drawing.Size(80, 48);
            this.hongbai.TabIndex = 20;
            this.hongbai.UseVisualStyleBackColor = false;
            this.hongbai.Click += new System.EventHandler(this.hongbai_Click);
            // 
            // heihong
            // 
            this.heihong.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.heihong.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("heihong.BackgroundImage")));
            this.heihong.ForeColor = System.Drawing.SystemColors.WindowText;
            this.heihong.Location = new System.Drawing.Point(188, 324);
            this.heihong.Name = "heihong";
            this.heihong.Size = new System.Drawing.Size(80, 48);
            this.heihong.TabIndex = 19;
            this.heihong.UseVisualStyleBackColor = false;
            this.heihong.Click += new System.EventHandler(this.heihong_Click);
            // 
            // lvse
            // 
            this.lvse.BackColor = System.Drawing.Color.Lime;
            this.lvse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvse.BackgroundImage")));
            this.lvse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvse.Location = new System.Drawing.Point(366, 224);
            this.lvse.Name = "lvse";
            this.lvse.Size = new System.Drawing.Size(80, 48);
            this.lvse.TabIndex = 18;
            this.lvse.UseVisualStyleBackColor = false;
            this.lvse.Click += new System.EventHandler(this.lvse_Click);
            // 
            // heibai
            // 
            this.heibai.BackColor = System.Drawing.Color.Brown;
            this.heibai.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("heibai.BackgroundImage")));
            this.heibai.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.heibai.Location = new System.Drawing.Point(10, 324);
            this.heibai.Name = "heibai";
            this.heibai.Size = new System.Drawing.Size(80, 48);
            this.heibai.TabIndex = 17;
            this.heibai.UseVisualStyleBackColor = false;
            this.heibai.Click += new System.EventHandler(this.heibai_Click);
            // 
            // btnshenhui
            // 
            this.btnshenhui.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnshenhui.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnshenhui.BackgroundImage")));
            this.btnshenhui.ForeColor = System.Drawing.SystemColors.Window;
            this.btnshenhui.Location = new System.Drawing.Point(455, 124);
            this.btnshenhui.Name = "btnshenhui";
            this.btnshenhui.Size = new System.Drawing.Size(80, 48);
            this.btnshenhui.TabIndex = 16;
            this.btnshenhui.UseVisualStyleBackColor = false;
            this.btnshenhui.Click += new System.EventHandler(this.btnshenhui_Click);
            // 
            // btnshenlan
            // 
            this.btnshenlan.BackColor = System.Drawing.Color.Navy;
            this.btnshenlan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnshenlan.BackgroundImage")));
            this.btnshenlan.ForeColor = System.Drawing.SystemColors.Window;
            this.btnshenlan.Location = new System.Drawing.Point(366, 24);
            this.btnshenlan.Name = "btnshenlan";
            this.btnshenlan.Size = new System.Drawing.Size(80, 48);
            this.btnshenlan.TabIndex = 15;
            this.btnshenlan.UseVisualStyleBackColor = false;
            this.btnshenlan.Click += new System.EventHandler(this.btnshenlan_Click);
            // 
            // btnwhite
            // 
            this.btnwhite.BackColor = System.Drawing.Color.White;
            this.btnwhite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnwhite.BackgroundImage")));
            this.btnwhite.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnwhite.Location = new System.Drawing.Point(10, 24);
            this.btnwhite.Name = "btnwhite";
            this.btnwhite.Size = new System.Drawing.Size(80, 48);
            this.btnwhite.TabIndex = 14;
            this.btnwhite.UseVisualStyleBackColor = false;
            this.btnwhite.Click += new System.EventHandler(this.btnwhite_Click);
            // 
            // btngreen
            // 
            this.btngreen.BackColor = System.Drawing.Color.Green;
            this.btngreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btngreen.BackgroundImage")));
            this.btngreen.ForeColor = System.Drawing.SystemColors.Window;
            this.btngreen.Location = new System.Drawing.Point(455, 224);
            this.btngreen.Name = "btngreen";
            this.btngreen.Size = new System.Drawing.Size(80, 48);
            this.btngreen.TabIndex = 13;
            this.btngreen.UseVisualStyleBackColor = false;
            this.btngreen.Click += new System.EventHandler(this.btngreen_Click);
            // 
            // btncyan
            // 
            this.btncyan.BackColor = System.Drawing.Color.Cyan;
            this.btncyan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btncyan.BackgroundImage")));
            this.btncyan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btncyan.Location = new System.Drawing.Point(366, 124);
            this.btncyan.Name = "btncyan";
            this.btncyan.Size = new System.Drawing.Size(80, 48);
            this.btncyan.TabIndex = 12;
            this.btncyan.UseVisualStyleBackColor = false;
            this.btncyan.Click += new System.EventHandler(this.btncyan_Click);
            // 
            // btnchengse
            // 
            this.btnchengse.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnchengse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnchengse.BackgroundImage")));
            this.btnchengse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnchengse.Location = new System.Drawing.Point(277, 124);
            this.btnchengse.Name = "btnchengse";
            this.btnchengse.Size = new System.Drawing.Size(80, 48);
            this.btnchengse.TabIndex = 11;
            this.btnchengse.UseVisualStyleBackColor = false;
            this.btnchengse.Click += new System.EventHandler(this.btnchengse_Click);
            // 
            // btnkafei
            // 
            this.btnkafei.BackColor = System.Drawing.Color.FromArgb(128, 64, 0);
            this.btnkafei.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnkafei.BackgroundImage")));
            this.btnkafei.ForeColor = System.Drawing.SystemColors.Window;
            this.btnkafei.Location = new System.Drawing.Point(99, 224);
            this.btnkafei.Name = "btnkafei";
            this.btnkafei.Size = new System.Drawing.Size(80, 48);
            this.btnkafei.TabIndex = 10;
            this.btnkafei.UseVisualStyleBackColor = false;
            this.btnkafei.Click += new System.EventHandler(this.btnkafei_Click);
            // 
            // btnqianhui
            // 
            this.btnqianhui.BackColor = System.Drawing.Color.Gainsboro;
            this.btnqianhui.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnqianhui.BackgroundImage")));
            this.btnqianhui.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnqianhui.Location = new System.Drawing.Point(455, 24);
            this.btnqianhui.Name = "btnqianhui";
            this.btnqianhui.Size = new System.Drawing.Size(80, 48);
            this.btnqianhui.TabIndex = 9;
            this.btnqianhui.UseVisualStyleBackColor = false;
            this.btnqianhui.Click += new System.EventHandler(this.btnqianhui_Click);
            // 
            // btntuose
            // 
            this.btntuose.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btntuose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btntuose.BackgroundImage")));
            this.btntuose.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btntuose.Location = new System.Drawing.Point(277, 224);
            this.btntuose.Name = "btntuose";
            this.btntuose.Size = new System.Drawing.Size(80, 48);
            this.btntuose.TabIndex = 8;
            this.btntuose.UseVisualStyleBackColor = false;
            this.btntuose.Click += new System.EventHandler(this.btntuose_Click);
            // 
            // btnqiantuo
            // 
            this.btnqiantuo.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            this.btnqiantuo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnqiantuo.BackgroundImage")));
            this.btnqiantuo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnqiantuo.Location = new System.Drawing.Point(188, 224);
            this.btnqiantuo.Name = "btnqiantuo";
            this.btnqiantuo.Size = new System.Drawing.Size(80, 48);
            this.btnqiantuo.TabIndex = 7;
            this.btnqiantuo.UseVisualStyleBackColor = false;
            this.btnqiantuo.Click += new System.EventHandler(this.btnqiantuo_Click);
            // 
            // btnlvse
            // 
            this.btnlvse.BackColor = System.Drawing.Color.Chocolate;
            this.btnlvse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnlvse.BackgroundImage")));
            this.btnlvse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnlvse.Location = new System.Drawing.Point(10, 224);
            this.btnlvse.Name = "btnlvse";
            this.btnlvse.Size = new System.Drawing.Size(80, 48);
            this.btnlvse.TabIndex = 6;
            this.btnlvse.UseVisualStyleBackColor = false;
            this.btnlvse.Click += new System.EventHandler(this.btnlvse_Click);
            // 
            // btnzise
            // 
            this.btnzise.BackColor = System.Drawing.Color.Purple;
            this.btnzise.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnzise.BackgroundImage")));
            this.btnzise.ForeColor = System.Drawing.SystemColors.Window;
            this.btnzise.Location = new System.Drawing.Point(99, 124);
            this.btnzise.Name = "btnzise";
            this.btnzise.Size = new System.Drawing.Size(80, 48);
            this.btnzise.TabIndex = 5;
            this.btnzise.UseVisualStyleBackColor = false;
            this.btnzise.Click += new System.EventHandler(this.btnzise_Click);
            // 
            // btnblack
            // 
            this.btnblack.BackColor = System.Drawing.Color.Black;
            this.btnblack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnblack.BackgroundImage")));
            this.btnblack.ForeColor = System.Drawing.SystemColors.Window;
            this.btnblack.Location = new System.Drawing.Point(99, 24);
            this.btnblack.Name = "btnblack";
            this.btnblack.Size = new System.Drawing.Size(80, 48);
            this.btnblack.TabIndex = 4;
            this.btnblack.UseVisualStyleBackColor = false;
            this.btnblack.Click += new System.EventHandler(this.btnblack_Click);
            // 
            // btnfense
            // 
            this.btnfense.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.btnfense.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnfense.BackgroundImage")));
            this.btnfense.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnfense.Location = new System.Drawing.Point(10, 124);
            this.btnfense.Name = "btnfense";
            this.btnfense.Size = new System.Drawing.Size(80, 48);
            this.btnfense.TabIndex = 3;
            this.btnfense.UseVisualStyleBackColor = false;
            this.btnfense.Click += new System.EventHandler(this.btnfense_Click);
            // 
            // btnzihong
            // 
            this.btnzihong.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.btnzihong.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnzihong.BackgroundImage")));
            this.btnzihong.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnzihong.Location = new System.Drawing.Point(188, 124);
            this.btnzihong.Name = "btnzihong";
            this.btnzihong.Size = new System.Drawing.Size(80, 48);
            this.btnzihong.TabIndex = 2;
            this.btnzihong.UseVisualStyleBackColor = false;
            this.btnzihong.Click += new System.EventHandler(this.btnzihong_Click);
            // 
            // btnyellow
            // 
            this.btnyellow.BackColor = System.Drawing.Color.Yellow;
            this.btnyellow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnyellow.BackgroundImage")));
            this.btnyellow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnyellow.Location = new System.Drawing.Point(277, 24);
            this.btnyellow.Name = "btnyellow";
            this.btnyellow.Size = new System.Drawing.Size(80, 48);
            this.btnyellow.TabIndex = 1;
            this.btnyellow.UseVisualStyleBackColor = false;
            this.btnyellow.Click += new System.EventHandler(this.btnyellow_Click);
            // 
            // btnRed
            // 
            this.btnRed.BackColor = System.Drawing.Color.Red;
            this.btnRed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRed.BackgroundImage")));
            this.btnRed.ForeColor = System.Drawing.SystemColors.Window;
            this.btnRed.Location = new System.Drawing.Point(188, 24);
            this.btnRed.Name = "btnRed";
            this.btnRed.Size = new System.Drawing.Size(80, 48);
            this.btnRed.TabIndex = 0;
            this.btnRed.UseVisualStyleBackColor = false;
            this.btnRed.Click += new System.EventHandler(this.btnRed_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.button10);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox4.Location = new System.Drawing.Point(552, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(112, 536);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // button10
            // 
            this.button10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button10.BackgroundImage")));
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button10.Location = new System.Drawing.Point(16, 136);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(80, 38);
            this.button10.TabIndex = 37;
            this.button10.Text = "自定义";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(16, 344);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 40);
            this.button2.TabIndex = 31;
            this.button2.Text = "退出";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.button4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button4.Location = new System.Drawing.Point(120, 24);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(32, 104);
            this.button4.TabIndex = 29;
            this.button4.Text = "操作说明";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = global::launder.Properties.Resources.批量背景;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(338, 18);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(81, 31);
            this.button3.TabIndex = 30;
            this.button3.Text = "确定";
            this.button3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.cbb_color);
            this.groupBox6.Controls.Add(this.button3);
            this.groupBox6.Controls.Add(this.lblNummber);
            this.groupBox6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox6.Location = new System.Drawing.Point(8, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(544, 55);
            this.groupBox6.TabIndex = 24;
            this.groupBox6.TabStop = false;
            // 
            // cbb_color
            // 
            this.cbb_color.FormattingEnabled = true;
            this.cbb_color.Location = new System.Drawing.Point(194, 20);
            this.cbb_color.Name = "cbb_color";
            this.cbb_color.Size = new System.Drawing.Size(121, 24);
            this.cbb_color.TabIndex = 31;
            this.cbb_color.SelectedIndexChanged += new System.EventHandler(this.cbb_color_SelectedIndexChanged);
            // 
            // lblNummber
            // 
            this.lblNummber.Location = new System.Drawing.Point(116, 20);
            this.lblNummber.Name = "lblNummber";
            this.lblNummber.Size = new System.Drawing.Size(72, 20);
            this.lblNummber.TabIndex = 0;
            this.lblNummber.Text = "衣物颜色";
            this.lblNummber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_Update_Color
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(674, 544);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Update_Color";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物颜色";
            this.Load += new System.EventHandler(this.F_Update_Color_Load);
            this.Closed += new System.EventHandler(this.F_Update_Color_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Update_Color_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Update_Color_KeyUp);
            this.Resize += new System.EventHandler(this.F_Update_Color_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Update_Color_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnyellow;
        private System.Windows.Forms.Button btnzihong;
        private System.Windows.Forms.Button btnfense;
        private System.Windows.Forms.Button btnblack;
        private System.Windows.Forms.Button btnzise;
        private System.Windows.Forms.Button btnlvse;
        private System.Windows.Forms.Button btnqiantuo;
        private System.Windows.Forms.Button btntuose;
        private System.Windows.Forms.Button btnqianhui;
        private System.Windows.Forms.Button btnkafei;
        private System.Windows.Forms.Button btnchengse;
        private System.Windows.Forms.Button btncyan;
        private System.Windows.Forms.Button btngreen;
        private System.Windows.Forms.Button btnwhite;
        private System.Windows.Forms.Button btnshenlan;
        private System.Windows.Forms.Button btnshenhui;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnRed;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button heibai;
        private System.Windows.Forms.Button honghuang;
        private System.Windows.Forms.Button honglan;
        private System.Windows.Forms.Button heihuang;
        private System.Windows.Forms.Button hongbai;
        private System.Windows.Forms.Button heihong;
        private System.Windows.Forms.Button huanglv;
        private System.Windows.Forms.Button duose;
        private System.Windows.Forms.Button baihuang;
        private System.Windows.Forms.Button huanglan;
        private System.Windows.Forms.Button bailv;
        private System.Windows.Forms.Button bailan;
        private System.Windows.Forms.Button lvse;
        private System.Windows.Forms.Label lblNummber;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.ComboBox cbb_color;
    }
}
