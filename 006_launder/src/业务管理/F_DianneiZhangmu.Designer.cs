using launder.launder_class;

namespace launder.业务管理
{
    partial class F_DianneiZhangmu
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpkaishi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpjiezhi;
        private System.Windows.Forms.RadioButton rdbdate;
        private System.Windows.Forms.RadioButton rdbpeople;
        private System.Windows.Forms.ComboBox cbbpeople;
        private System.Windows.Forms.RadioButton rdbtotle;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.DataGrid dgjiezhang;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGrid dgpiaodan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblpiaodan_yiwu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblpiaodan_piaodanshu;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGrid dgmoney;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblmoneyyiwu;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblmoneymoney;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblmoneybank;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblmoneypiaodan;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGrid dghoufu;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblhoufupiaodan;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblhoufumoney;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblhoufuyiwu;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblhoufuyou;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblhoufuchuxu;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblhoufuyin;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.DataGrid dgchuzhika;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblchuzhiyiwu;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblchuzhimoney;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblchuzhipiaodan;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGrid dgyouhuika;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblyouhuiyiwu;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblyouhuimoney;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblyouhuipiaodan;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.DataGrid dgweifukuan;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblweifuyiwu;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lblweifumoney;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblweifupiaodan;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.DataGrid dgbanka;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblbanchu;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblbanchumoney;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblbanyou;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblbanyoumoney;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lblzeng;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.DataGrid dgbuka;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblbukamoney;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lblbukashu;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.DataGrid dgxuka;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label lblxuchushu;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblxuchuyuan;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lblxuyoushu;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lblxuyouyuan;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label lblxuzeng;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.DataGrid dgtuikuan;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lbltuimoney;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lbltuichuzhi;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbltuiyou;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.DataGrid dgxiyijuan;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label lblxiyijuanyiwu;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label lblxiyijuanmoney;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.DataGrid dgwai;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lblwaika;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lblwaimoney;
        private System.Data.DataSet dataSet1 = new System.Data.DataSet();
        private System.Data.DataSet dsjiezhang = new System.Data.DataSet();
        private System.Data.DataSet dspiaodan = new System.Data.DataSet();
        private System.Data.DataSet dsmoney = new System.Data.DataSet();
        private System.Data.DataSet dshoufu = new System.Data.DataSet();
        private System.Data.DataSet dschuzhika = new System.Data.DataSet();
        private System.Data.DataSet dsyouhuika = new System.Data.DataSet();
        private System.Data.DataSet dsweifukuan = new System.Data.DataSet();
        private System.Data.DataSet dsbanka = new System.Data.DataSet();
        private System.Data.DataSet dsbuka = new System.Data.DataSet();
        private System.Data.DataSet dsxuhuiyuanka = new System.Data.DataSet();
        private System.Data.DataSet dstuikuanpiaodan = new System.Data.DataSet();
        private System.Data.DataSet dsxiyijuan = new System.Data.DataSet();
        private System.Data.DataSet dswaidianka = new System.Data.DataSet();
        private launder.launder_class.ZhangdanMingxi zhangdan = new launder.launder_class.ZhangdanMingxi();
        private launder.launder_class.Finance finance = new launder.launder_class.Finance();

        public F_DianneiZhangmu()
        {
            InitializeComponent();
            zhangmu = new DianneiZhangmu();
            local_class = new local_class();
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpkaishi = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpjiezhi = new System.Windows.Forms.DateTimePicker();
            this.rdbdate = new System.Windows.Forms.RadioButton();
            this.rdbpeople = new System.Windows.Forms.RadioButton();
            this.cbbpeople = new System.Windows.Forms.ComboBox();
            this.rdbtotle = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.dgjiezhang = new System.Windows.Forms.DataGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgpiaodan = new System.Windows.Forms.DataGrid();
            this.label4 = new System.Windows.Forms.Label();
            this.lblpiaodan_yiwu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblpiaodan_piaodanshu = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgmoney = new System.Windows.Forms.DataGrid();
            this.label6 = new System.Windows.Forms.Label();
            this.lblmoneyyiwu = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblmoneymoney = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblmoneybank = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblmoneypiaodan = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dghoufu = new System.Windows.Forms.DataGrid();
            this.label10 = new System.Windows.Forms.Label();
            this.lblhoufupiaodan = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblhoufumoney = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblhoufuyiwu = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblhoufuyou = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblhoufuchuxu = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblhoufuyin = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgchuzhika = new System.Windows.Forms.DataGrid();
            this.label16 = new System.Windows.Forms.Label();
            this.lblchuzhiyiwu = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblchuzhimoney = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblchuzhipiaodan = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgyouhuika = new System.Windows.Forms.DataGrid();
            this.label19 = new System.Windows.Forms.Label();
            this.lblyouhuiyiwu = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblyouhuimoney = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblyouhuipiaodan = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgweifukuan = new System.Windows.Forms.DataGrid();
            this.label22 = new System.Windows.Forms.Label();
            this.lblweifuyiwu = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblweifumoney = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblweifupiaodan = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgbanka = new System.Windows.Forms.DataGrid();
            this.label25 = new System.Windows.Forms.Label();
            this.lblbanchu = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lblbanchumoney = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblbanyou = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblbanyoumoney = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblzeng = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgbuka = new System.Windows.Forms.DataGrid();
            this.label30 = new System.Windows.Forms.Label();
            this.lblbukamoney = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblbukashu = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dgxuka = new System.Windows.Forms.DataGrid();
            this.label32 = new System.Windows.Forms.Label();
            this.lblxuchushu = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblxuchuyuan = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblxuyoushu = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lblxuyouyuan = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lblxuzeng = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dgtuikuan = new System.Windows.Forms.DataGrid();
            this.label37 = new System.Windows.Forms.Label();
            this.lbltuimoney = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbltuichuzhi = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbltuiyou = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.dgxiyijuan = new System.Windows.Forms.DataGrid();
            this.label40 = new System.Windows.Forms.Label();
            this.lblxiyijuanyiwu = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lblxiyijuanmoney = new System.Windows.Forms.Label();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dgwai = new System.Windows.Forms.DataGrid();
            this.label42 = new System.Windows.Forms.Label();
            this.lblwaika = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lblwaimoney = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgjiezhang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgpiaodan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgmoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dghoufu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgchuzhika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgyouhuika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgweifukuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgbanka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgbuka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgxuka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgtuikuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgxiyijuan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwai)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpkaishi);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpjiezhi);
            this.groupBox1.Controls.Add(this.rdbdate);
            this.groupBox1.Controls.Add(this.rdbpeople);
            this.groupBox1.Controls.Add(this.cbbpeople);
            this.groupBox1.Controls.Add(this.rdbtotle);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(784, 56);
            this.groupBox1.Text = "查询条件";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 23);
            this.label1.Text = "开始日期";
            // 
            // dtpkaishi
            // 
            this.dtpkaishi.Location = new System.Drawing.Point(72, 20);
            this.dtpkaishi.Name = "dtpkaishi";
            this.dtpkaishi.Size = new System.Drawing.Size(120, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(196, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.Text = "截止日期";
            // 
            // dtpjiezhi
            // 
            this.dtpjiezhi.Location = new System.Drawing.Point(260, 20);
            this.dtpjiezhi.Name = "dtpjiezhi";
            this.dtpjiezhi.Size = new System.Drawing.Size(120, 21);
            // 
            // rdbdate
            // 
            this.rdbdate.Checked = true;
            this.rdbdate.Location = new System.Drawing.Point(388, 20);
            this.rdbdate.Name = "rdbdate";
            this.rdbdate.Size = new System.Drawing.Size(56, 24);
            this.rdbdate.Text = "按日期";
            // 
            // rdbpeople
            // 
            this.rdbpeople.Location = new System.Drawing.Point(444, 20);
            this.rdbpeople.Name = "rdbpeople";
            this.rdbpeople.Size = new System.Drawing.Size(68, 24);
            this.rdbpeople.Text = "按收银员";
            // 
            // cbbpeople
            // 
            this.cbbpeople.Location = new System.Drawing.Point(512, 20);
            this.cbbpeople.Name = "cbbpeople";
            this.cbbpeople.Size = new System.Drawing.Size(90, 20);
            // 
            // rdbtotle
            // 
            this.rdbtotle.Location = new System.Drawing.Point(606, 20);
            this.rdbtotle.Name = "rdbtotle";
            this.rdbtotle.Size = new System.Drawing.Size(48, 24);
            this.rdbtotle.Text = "总帐";
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Location = new System.Drawing.Point(656, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 30);
            this.button2.Text = "查询";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Location = new System.Drawing.Point(718, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(60, 30);
            this.button3.Text = "关闭";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(8, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 500);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(600, 23);
            this.label3.Text = "选择查询条件后点查询，各项帐目按页显示。";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Visible = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.dgjiezhang);
            this.tabPage13.BackColor = System.Drawing.Color.White;
            this.tabPage13.UseVisualStyleBackColor = true;
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Text = "结账信息";
            // 
            // dgjiezhang
            // 
            this.dgjiezhang.BackgroundColor = System.Drawing.Color.White;
            this.dgjiezhang.CaptionVisible = false;
            this.dgjiezhang.DataMember = "";
            this.dgjiezhang.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgjiezhang.ReadOnly = true;
            this.dgjiezhang.Location = new System.Drawing.Point(4, 8);
            this.dgjiezhang.Name = "dgjiezhang";
            this.dgjiezhang.Size = new System.Drawing.Size(768, 488);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgpiaodan);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblpiaodan_yiwu);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblpiaodan_piaodanshu);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "票单信息";
            // 
            // dgpiaodan
            // 
            this.dgpiaodan.BackgroundColor = System.Drawing.Color.White;
            this.dgpiaodan.CaptionVisible = false;
            this.dgpiaodan.DataMember = "";
            this.dgpiaodan.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgpiaodan.ReadOnly = true;
            this.dgpiaodan.Location = new System.Drawing.Point(4, 36);
            this.dgpiaodan.Name = "dgpiaodan";
            this.dgpiaodan.Size = new System.Drawing.Size(768, 460);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(4, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 23);
            this.label4.Text = "衣物件数";
            // 
            // lblpiaodan_yiwu
            // 
            this.lblpiaodan_yiwu.ForeColor = System.Drawing.Color.Red;
            this.lblpiaodan_yiwu.Location = new System.Drawing.Point(64, 8);
            this.lblpiaodan_yiwu.Name = "lblpiaodan_yiwu";
            this.lblpiaodan_yiwu.Size = new System.Drawing.Size(56, 23);
            this.lblpiaodan_yiwu.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(124, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 23);
            this.label5.Text = "票单数";
            // 
            // lblpiaodan_piaodanshu
            // 
            this.lblpiaodan_piaodanshu.ForeColor = System.Drawing.Color.Red;
            this.lblpiaodan_piaodanshu.Location = new System.Drawing.Point(171, 8);
            this.lblpiaodan_piaodanshu.Name = "lblpiaodan_piaodanshu";
            this.lblpiaodan_piaodanshu.Size = new System.Drawing.Size(56, 23);
            this.lblpiaodan_piaodanshu.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgmoney);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.lblmoneyyiwu);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.lblmoneymoney);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.lblmoneybank);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.lblmoneypiaodan);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "现金消费";
            // 
            // dgmoney
            // 
            this.dgmoney.BackgroundColor = System.Drawing.Color.White;
            this.dgmoney.CaptionVisible = false;
            this.dgmoney.DataMember = "";
            this.dgmoney.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgmoney.ReadOnly = true;
            this.dgmoney.Location = new System.Drawing.Point(4, 36);
            this.dgmoney.Name = "dgmoney";
            this.dgmoney.Size = new System.Drawing.Size(768, 460);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(4, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 23);
            this.label6.Text = "衣物件数";
            // 
            // lblmoneyyiwu
            // 
            this.lblmoneyyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblmoneyyiwu.Location = new System.Drawing.Point(64, 8);
            this.lblmoneyyiwu.Name = "lblmoneyyiwu";
            this.lblmoneyyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblmoneyyiwu.Text = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(124, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 23);
            this.label7.Text = "现金金额";
            // 
            // lblmoneymoney
            // 
            this.lblmoneymoney.ForeColor = System.Drawing.Color.Red;
            this.lblmoneymoney.Location = new System.Drawing.Point(184, 8);
            this.lblmoneymoney.Name = "lblmoneymoney";
            this.lblmoneymoney.Size = new System.Drawing.Size(56, 23);
            this.lblmoneymoney.Text = "";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(244, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 23);
            this.label8.Text = "银行卡";
            // 
            // lblmoneybank
            // 
            this.lblmoneybank.ForeColor = System.Drawing.Color.Red;
            this.lblmoneybank.Location = new System.Drawing.Point(291, 8);
            this.lblmoneybank.Name = "lblmoneybank";
            this.lblmoneybank.Size = new System.Drawing.Size(56, 23);
            this.lblmoneybank.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(351, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 23);
            this.label9.Text = "票单数";
            // 
            // lblmoneypiaodan
            // 
            this.lblmoneypiaodan.ForeColor = System.Drawing.Color.Red;
            this.lblmoneypiaodan.Location = new System.Drawing.Point(398, 8);
            this.lblmoneypiaodan.Name = "lblmoneypiaodan";
            this.lblmoneypiaodan.Size = new System.Drawing.Size(56, 23);
            this.lblmoneypiaodan.Text = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dghoufu);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.lblhoufupiaodan);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.lblhoufumoney);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.lblhoufuyiwu);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.lblhoufuyou);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.lblhoufuchuxu);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.lblhoufuyin);
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "后付票单";
            // 
            // dghoufu
            // 
            this.dghoufu.BackgroundColor = System.Drawing.Color.White;
            this.dghoufu.CaptionVisible = false;
            this.dghoufu.DataMember = "";
            this.dghoufu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dghoufu.ReadOnly = true;
            this.dghoufu.Location = new System.Drawing.Point(4, 36);
            this.dghoufu.Name = "dghoufu";
            this.dghoufu.Size = new System.Drawing.Size(768, 460);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(4, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 23);
            this.label10.Text = "票单数";
            // 
            // lblhoufupiaodan
            // 
            this.lblhoufupiaodan.ForeColor = System.Drawing.Color.Red;
            this.lblhoufupiaodan.Location = new System.Drawing.Point(51, 8);
            this.lblhoufupiaodan.Name = "lblhoufupiaodan";
            this.lblhoufupiaodan.Size = new System.Drawing.Size(56, 23);
            this.lblhoufupiaodan.Text = "";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(111, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 23);
            this.label11.Text = "金额";
            // 
            // lblhoufumoney
            // 
            this.lblhoufumoney.ForeColor = System.Drawing.Color.Red;
            this.lblhoufumoney.Location = new System.Drawing.Point(145, 8);
            this.lblhoufumoney.Name = "lblhoufumoney";
            this.lblhoufumoney.Size = new System.Drawing.Size(56, 23);
            this.lblhoufumoney.Text = "";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(205, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 23);
            this.label12.Text = "衣物件数";
            // 
            // lblhoufuyiwu
            // 
            this.lblhoufuyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblhoufuyiwu.Location = new System.Drawing.Point(265, 8);
            this.lblhoufuyiwu.Name = "lblhoufuyiwu";
            this.lblhoufuyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblhoufuyiwu.Text = "";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(325, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 23);
            this.label13.Text = "优惠卡";
            // 
            // lblhoufuyou
            // 
            this.lblhoufuyou.ForeColor = System.Drawing.Color.Red;
            this.lblhoufuyou.Location = new System.Drawing.Point(372, 8);
            this.lblhoufuyou.Name = "lblhoufuyou";
            this.lblhoufuyou.Size = new System.Drawing.Size(56, 23);
            this.lblhoufuyou.Text = "";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(432, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 23);
            this.label14.Text = "储值卡";
            // 
            // lblhoufuchuxu
            // 
            this.lblhoufuchuxu.ForeColor = System.Drawing.Color.Red;
            this.lblhoufuchuxu.Location = new System.Drawing.Point(479, 8);
            this.lblhoufuchuxu.Name = "lblhoufuchuxu";
            this.lblhoufuchuxu.Size = new System.Drawing.Size(56, 23);
            this.lblhoufuchuxu.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(539, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 23);
            this.label15.Text = "银联卡";
            // 
            // lblhoufuyin
            // 
            this.lblhoufuyin.ForeColor = System.Drawing.Color.Red;
            this.lblhoufuyin.Location = new System.Drawing.Point(586, 8);
            this.lblhoufuyin.Name = "lblhoufuyin";
            this.lblhoufuyin.Size = new System.Drawing.Size(56, 23);
            this.lblhoufuyin.Text = "";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgchuzhika);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.lblchuzhiyiwu);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.lblchuzhimoney);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.lblchuzhipiaodan);
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "储值卡消费";
            // 
            // dgchuzhika
            // 
            this.dgchuzhika.BackgroundColor = System.Drawing.Color.White;
            this.dgchuzhika.CaptionVisible = false;
            this.dgchuzhika.DataMember = "";
            this.dgchuzhika.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgchuzhika.ReadOnly = true;
            this.dgchuzhika.Location = new System.Drawing.Point(4, 36);
            this.dgchuzhika.Name = "dgchuzhika";
            this.dgchuzhika.Size = new System.Drawing.Size(768, 460);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(4, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 23);
            this.label16.Text = "衣物件数";
            // 
            // lblchuzhiyiwu
            // 
            this.lblchuzhiyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblchuzhiyiwu.Location = new System.Drawing.Point(64, 8);
            this.lblchuzhiyiwu.Name = "lblchuzhiyiwu";
            this.lblchuzhiyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblchuzhiyiwu.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(124, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(34, 23);
            this.label17.Text = "金额";
            // 
            // lblchuzhimoney
            // 
            this.lblchuzhimoney.ForeColor = System.Drawing.Color.Red;
            this.lblchuzhimoney.Location = new System.Drawing.Point(158, 8);
            this.lblchuzhimoney.Name = "lblchuzhimoney";
            this.lblchuzhimoney.Size = new System.Drawing.Size(56, 23);
            this.lblchuzhimoney.Text = "";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(218, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 23);
            this.label18.Text = "票单数";
            // 
            // lblchuzhipiaodan
            // 
            this.lblchuzhipiaodan.ForeColor = System.Drawing.Color.Red;
            this.lblchuzhipiaodan.Location = new System.Drawing.Point(265, 8);
            this.lblchuzhipiaodan.Name = "lblchuzhipiaodan";
            this.lblchuzhipiaodan.Size = new System.Drawing.Size(56, 23);
            this.lblchuzhipiaodan.Text = "";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgyouhuika);
            this.tabPage5.Controls.Add(this.label19);
            this.tabPage5.Controls.Add(this.lblyouhuiyiwu);
            this.tabPage5.Controls.Add(this.label20);
            this.tabPage5.Controls.Add(this.lblyouhuimoney);
            this.tabPage5.Controls.Add(this.label21);
            this.tabPage5.Controls.Add(this.lblyouhuipiaodan);
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "优惠卡消费";
            // 
            // dgyouhuika
            // 
            this.dgyouhuika.BackgroundColor = System.Drawing.Color.White;
            this.dgyouhuika.CaptionVisible = false;
            this.dgyouhuika.DataMember = "";
            this.dgyouhuika.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgyouhuika.ReadOnly = true;
            this.dgyouhuika.Location = new System.Drawing.Point(4, 36);
            this.dgyouhuika.Name = "dgyouhuika";
            this.dgyouhuika.Size = new System.Drawing.Size(768, 460);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(4, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 23);
            this.label19.Text = "衣物件数";
            // 
            // lblyouhuiyiwu
            // 
            this.lblyouhuiyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblyouhuiyiwu.Location = new System.Drawing.Point(64, 8);
            this.lblyouhuiyiwu.Name = "lblyouhuiyiwu";
            this.lblyouhuiyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblyouhuiyiwu.Text = "";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(124, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 23);
            this.label20.Text = "金额";
            // 
            // lblyouhuimoney
            // 
            this.lblyouhuimoney.ForeColor = System.Drawing.Color.Red;
            this.lblyouhuimoney.Location = new System.Drawing.Point(158, 8);
            this.lblyouhuimoney.Name = "lblyouhuimoney";
            this.lblyouhuimoney.Size = new System.Drawing.Size(56, 23);
            this.lblyouhuimoney.Text = "";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(218, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(47, 23);
            this.label21.Text = "票单数";
            // 
            // lblyouhuipiaodan
            // 
            this.lblyouhuipiaodan.ForeColor = System.Drawing.Color.Red;
            this.lblyouhuipiaodan.Location = new System.Drawing.Point(265, 8);
            this.lblyouhuipiaodan.Name = "lblyouhuipiaodan";
            this.lblyouhuipiaodan.Size = new System.Drawing.Size(56, 23);
            this.lblyouhuipiaodan.Text = "";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgweifukuan);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.lblweifuyiwu);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.lblweifumoney);
            this.tabPage6.Controls.Add(this.label24);
            this.tabPage6.Controls.Add(this.lblweifupiaodan);
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Text = "未付票单";
            // 
            // dgweifukuan
            // 
            this.dgweifukuan.BackgroundColor = System.Drawing.Color.White;
            this.dgweifukuan.CaptionVisible = false;
            this.dgweifukuan.DataMember = "";
            this.dgweifukuan.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgweifukuan.ReadOnly = true;
            this.dgweifukuan.Location = new System.Drawing.Point(4, 36);
            this.dgweifukuan.Name = "dgweifukuan";
            this.dgweifukuan.Size = new System.Drawing.Size(768, 460);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(4, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 23);
            this.label22.Text = "衣物件数";
            // 
            // lblweifuyiwu
            // 
            this.lblweifuyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblweifuyiwu.Location = new System.Drawing.Point(64, 8);
            this.lblweifuyiwu.Name = "lblweifuyiwu";
            this.lblweifuyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblweifuyiwu.Text = "";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(124, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(34, 23);
            this.label23.Text = "金额";
            // 
            // lblweifumoney
            // 
            this.lblweifumoney.ForeColor = System.Drawing.Color.Red;
            this.lblweifumoney.Location = new System.Drawing.Point(158, 8);
            this.lblweifumoney.Name = "lblweifumoney";
            this.lblweifumoney.Size = new System.Drawing.Size(56, 23);
            this.lblweifumoney.Text = "";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(218, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(47, 23);
            this.label24.Text = "票单数";
            // 
            // lblweifupiaodan
            // 
            this.lblweifupiaodan.ForeColor = System.Drawing.Color.Red;
            this.lblweifupiaodan.Location = new System.Drawing.Point(265, 8);
            this.lblweifupiaodan.Name = "lblweifupiaodan";
            this.lblweifupiaodan.Size = new System.Drawing.Size(56, 23);
            this.lblweifupiaodan.Text = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgbanka);
            this.tabPage7.Controls.Add(this.label25);
            this.tabPage7.Controls.Add(this.lblbanchu);
            this.tabPage7.Controls.Add(this.label26);
            this.tabPage7.Controls.Add(this.lblbanchumoney);
            this.tabPage7.Controls.Add(this.label27);
            this.tabPage7.Controls.Add(this.lblbanyou);
            this.tabPage7.Controls.Add(this.label28);
            this.tabPage7.Controls.Add(this.lblbanyoumoney);
            this.tabPage7.Controls.Add(this.label29);
            this.tabPage7.Controls.Add(this.lblzeng);
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Text = "办卡明细";
            // 
            // dgbanka
            // 
            this.dgbanka.BackgroundColor = System.Drawing.Color.White;
            this.dgbanka.CaptionVisible = false;
            this.dgbanka.DataMember = "";
            this.dgbanka.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgbanka.ReadOnly = true;
            this.dgbanka.Location = new System.Drawing.Point(4, 36);
            this.dgbanka.Name = "dgbanka";
            this.dgbanka.Size = new System.Drawing.Size(768, 460);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(4, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(60, 23);
            this.label25.Text = "储值卡数";
            // 
            // lblbanchu
            // 
            this.lblbanchu.ForeColor = System.Drawing.Color.Red;
            this.lblbanchu.Location = new System.Drawing.Point(64, 8);
            this.lblbanchu.Name = "lblbanchu";
            this.lblbanchu.Size = new System.Drawing.Size(56, 23);
            this.lblbanchu.Text = "";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(124, 8);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(73, 23);
            this.label26.Text = "储值卡金额";
            // 
            // lblbanchumoney
            // 
            this.lblbanchumoney.ForeColor = System.Drawing.Color.Red;
            this.lblbanchumoney.Location = new System.Drawing.Point(197, 8);
            this.lblbanchumoney.Name = "lblbanchumoney";
            this.lblbanchumoney.Size = new System.Drawing.Size(56, 23);
            this.lblbanchumoney.Text = "";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(257, 8);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 23);
            this.label27.Text = "优惠卡数";
            // 
            // lblbanyou
            // 
            this.lblbanyou.ForeColor = System.Drawing.Color.Red;
            this.lblbanyou.Location = new System.Drawing.Point(317, 8);
            this.lblbanyou.Name = "lblbanyou";
            this.lblbanyou.Size = new System.Drawing.Size(56, 23);
            this.lblbanyou.Text = "";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(377, 8);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(73, 23);
            this.label28.Text = "优惠卡金额";
            // 
            // lblbanyoumoney
            // 
            this.lblbanyoumoney.ForeColor = System.Drawing.Color.Red;
            this.lblbanyoumoney.Location = new System.Drawing.Point(450, 8);
            this.lblbanyoumoney.Name = "lblbanyoumoney";
            this.lblbanyoumoney.Size = new System.Drawing.Size(56, 23);
            this.lblbanyoumoney.Text = "";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(510, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 23);
            this.label29.Text = "赠送";
            // 
            // lblzeng
            // 
            this.lblzeng.ForeColor = System.Drawing.Color.Red;
            this.lblzeng.Location = new System.Drawing.Point(544, 8);
            this.lblzeng.Name = "lblzeng";
            this.lblzeng.Size = new System.Drawing.Size(56, 23);
            this.lblzeng.Text = "";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.dgbuka);
            this.tabPage8.Controls.Add(this.label30);
            this.tabPage8.Controls.Add(this.lblbukamoney);
            this.tabPage8.Controls.Add(this.label31);
            this.tabPage8.Controls.Add(this.lblbukashu);
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Text = "补卡明细";
            // 
            // dgbuka
            // 
            this.dgbuka.BackgroundColor = System.Drawing.Color.White;
            this.dgbuka.CaptionVisible = false;
            this.dgbuka.DataMember = "";
            this.dgbuka.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgbuka.ReadOnly = true;
            this.dgbuka.Location = new System.Drawing.Point(4, 36);
            this.dgbuka.Name = "dgbuka";
            this.dgbuka.Size = new System.Drawing.Size(768, 460);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(4, 8);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(60, 23);
            this.label30.Text = "补卡金额";
            // 
            // lblbukamoney
            // 
            this.lblbukamoney.ForeColor = System.Drawing.Color.Red;
            this.lblbukamoney.Location = new System.Drawing.Point(64, 8);
            this.lblbukamoney.Name = "lblbukamoney";
            this.lblbukamoney.Size = new System.Drawing.Size(56, 23);
            this.lblbukamoney.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(124, 8);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(47, 23);
            this.label31.Text = "补卡数";
            // 
            // lblbukashu
            // 
            this.lblbukashu.ForeColor = System.Drawing.Color.Red;
            this.lblbukashu.Location = new System.Drawing.Point(171, 8);
            this.lblbukashu.Name = "lblbukashu";
            this.lblbukashu.Size = new System.Drawing.Size(56, 23);
            this.lblbukashu.Text = "";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dgxuka);
            this.tabPage9.Controls.Add(this.label32);
            this.tabPage9.Controls.Add(this.lblxuchushu);
            this.tabPage9.Controls.Add(this.label33);
            this.tabPage9.Controls.Add(this.lblxuchuyuan);
            this.tabPage9.Controls.Add(this.label34);
            this.tabPage9.Controls.Add(this.lblxuyoushu);
            this.tabPage9.Controls.Add(this.label35);
            this.tabPage9.Controls.Add(this.lblxuyouyuan);
            this.tabPage9.Controls.Add(this.label36);
            this.tabPage9.Controls.Add(this.lblxuzeng);
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Text = "蓄卡明细";
            // 
            // dgxuka
            // 
            this.dgxuka.BackgroundColor = System.Drawing.Color.White;
            this.dgxuka.CaptionVisible = false;
            this.dgxuka.DataMember = "";
            this.dgxuka.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgxuka.ReadOnly = true;
            this.dgxuka.Location = new System.Drawing.Point(4, 36);
            this.dgxuka.Name = "dgxuka";
            this.dgxuka.Size = new System.Drawing.Size(768, 460);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(4, 8);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 23);
            this.label32.Text = "储值卡数";
            // 
            // lblxuchushu
            // 
            this.lblxuchushu.ForeColor = System.Drawing.Color.Red;
            this.lblxuchushu.Location = new System.Drawing.Point(64, 8);
            this.lblxuchushu.Name = "lblxuchushu";
            this.lblxuchushu.Size = new System.Drawing.Size(56, 23);
            this.lblxuchushu.Text = "";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(124, 8);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(73, 23);
            this.label33.Text = "储值卡金额";
            // 
            // lblxuchuyuan
            // 
            this.lblxuchuyuan.ForeColor = System.Drawing.Color.Red;
            this.lblxuchuyuan.Location = new System.Drawing.Point(197, 8);
            this.lblxuchuyuan.Name = "lblxuchuyuan";
            this.lblxuchuyuan.Size = new System.Drawing.Size(56, 23);
            this.lblxuchuyuan.Text = "";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(257, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 23);
            this.label34.Text = "优惠卡数";
            // 
            // lblxuyoushu
            // 
            this.lblxuyoushu.ForeColor = System.Drawing.Color.Red;
            this.lblxuyoushu.Location = new System.Drawing.Point(317, 8);
            this.lblxuyoushu.Name = "lblxuyoushu";
            this.lblxuyoushu.Size = new System.Drawing.Size(56, 23);
            this.lblxuyoushu.Text = "";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(377, 8);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(73, 23);
            this.label35.Text = "优惠卡金额";
            // 
            // lblxuyouyuan
            // 
            this.lblxuyouyuan.ForeColor = System.Drawing.Color.Red;
            this.lblxuyouyuan.Location = new System.Drawing.Point(450, 8);
            this.lblxuyouyuan.Name = "lblxuyouyuan";
            this.lblxuyouyuan.Size = new System.Drawing.Size(56, 23);
            this.lblxuyouyuan.Text = "";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(510, 8);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(34, 23);
            this.label36.Text = "赠送";
            // 
            // lblxuzeng
            // 
            this.lblxuzeng.ForeColor = System.Drawing.Color.Red;
            this.lblxuzeng.Location = new System.Drawing.Point(544, 8);
            this.lblxuzeng.Name = "lblxuzeng";
            this.lblxuzeng.Size = new System.Drawing.Size(56, 23);
            this.lblxuzeng.Text = "";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.dgtuikuan);
            this.tabPage10.Controls.Add(this.label37);
            this.tabPage10.Controls.Add(this.lbltuimoney);
            this.tabPage10.Controls.Add(this.label38);
            this.tabPage10.Controls.Add(this.lbltuichuzhi);
            this.tabPage10.Controls.Add(this.label39);
            this.tabPage10.Controls.Add(this.lbltuiyou);
            this.tabPage10.BackColor = System.Drawing.Color.White;
            this.tabPage10.UseVisualStyleBackColor = true;
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Text = "退款票单";
            // 
            // dgtuikuan
            // 
            this.dgtuikuan.BackgroundColor = System.Drawing.Color.White;
            this.dgtuikuan.CaptionVisible = false;
            this.dgtuikuan.DataMember = "";
            this.dgtuikuan.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgtuikuan.ReadOnly = true;
            this.dgtuikuan.Location = new System.Drawing.Point(4, 36);
            this.dgtuikuan.Name = "dgtuikuan";
            this.dgtuikuan.Size = new System.Drawing.Size(768, 460);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(4, 8);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(60, 23);
            this.label37.Text = "退款金额";
            // 
            // lbltuimoney
            // 
            this.lbltuimoney.ForeColor = System.Drawing.Color.Red;
            this.lbltuimoney.Location = new System.Drawing.Point(64, 8);
            this.lbltuimoney.Name = "lbltuimoney";
            this.lbltuimoney.Size = new System.Drawing.Size(56, 23);
            this.lbltuimoney.Text = "";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(124, 8);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(47, 23);
            this.label38.Text = "储值卡";
            // 
            // lbltuichuzhi
            // 
            this.lbltuichuzhi.ForeColor = System.Drawing.Color.Red;
            this.lbltuichuzhi.Location = new System.Drawing.Point(171, 8);
            this.lbltuichuzhi.Name = "lbltuichuzhi";
            this.lbltuichuzhi.Size = new System.Drawing.Size(56, 23);
            this.lbltuichuzhi.Text = "";
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(231, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(47, 23);
            this.label39.Text = "优惠卡";
            // 
            // lbltuiyou
            // 
            this.lbltuiyou.ForeColor = System.Drawing.Color.Red;
            this.lbltuiyou.Location = new System.Drawing.Point(278, 8);
            this.lbltuiyou.Name = "lbltuiyou";
            this.lbltuiyou.Size = new System.Drawing.Size(56, 23);
            this.lbltuiyou.Text = "";
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.dgxiyijuan);
            this.tabPage11.Controls.Add(this.label40);
            this.tabPage11.Controls.Add(this.lblxiyijuanyiwu);
            this.tabPage11.Controls.Add(this.label41);
            this.tabPage11.Controls.Add(this.lblxiyijuanmoney);
            this.tabPage11.BackColor = System.Drawing.Color.White;
            this.tabPage11.UseVisualStyleBackColor = true;
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Text = "洗衣券消费";
            // 
            // dgxiyijuan
            // 
            this.dgxiyijuan.BackgroundColor = System.Drawing.Color.White;
            this.dgxiyijuan.CaptionVisible = false;
            this.dgxiyijuan.DataMember = "";
            this.dgxiyijuan.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgxiyijuan.ReadOnly = true;
            this.dgxiyijuan.Location = new System.Drawing.Point(4, 36);
            this.dgxiyijuan.Name = "dgxiyijuan";
            this.dgxiyijuan.Size = new System.Drawing.Size(768, 460);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(4, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 23);
            this.label40.Text = "衣物件数";
            // 
            // lblxiyijuanyiwu
            // 
            this.lblxiyijuanyiwu.ForeColor = System.Drawing.Color.Red;
            this.lblxiyijuanyiwu.Location = new System.Drawing.Point(64, 8);
            this.lblxiyijuanyiwu.Name = "lblxiyijuanyiwu";
            this.lblxiyijuanyiwu.Size = new System.Drawing.Size(56, 23);
            this.lblxiyijuanyiwu.Text = "";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(124, 8);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(34, 23);
            this.label41.Text = "金额";
            // 
            // lblxiyijuanmoney
            // 
            this.lblxiyijuanmoney.ForeColor = System.Drawing.Color.Red;
            this.lblxiyijuanmoney.Location = new System.Drawing.Point(158, 8);
            this.lblxiyijuanmoney.Name = "lblxiyijuanmoney";
            this.lblxiyijuanmoney.Size = new System.Drawing.Size(56, 23);
            this.lblxiyijuanmoney.Text = "";
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.dgwai);
            this.tabPage12.Controls.Add(this.label42);
            this.tabPage12.Controls.Add(this.lblwaika);
            this.tabPage12.Controls.Add(this.label43);
            this.tabPage12.Controls.Add(this.lblwaimoney);
            this.tabPage12.BackColor = System.Drawing.Color.White;
            this.tabPage12.UseVisualStyleBackColor = true;
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Text = "外店卡消费";
            // 
            // dgwai
            // 
            this.dgwai.BackgroundColor = System.Drawing.Color.White;
            this.dgwai.CaptionVisible = false;
            this.dgwai.DataMember = "";
            this.dgwai.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgwai.ReadOnly = true;
            this.dgwai.Location = new System.Drawing.Point(4, 36);
            this.dgwai.Name = "dgwai";
            this.dgwai.Size = new System.Drawing.Size(768, 460);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(4, 8);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(47, 23);
            this.label42.Text = "外店卡";
            // 
            // lblwaika
            // 
            this.lblwaika.ForeColor = System.Drawing.Color.Red;
            this.lblwaika.Location = new System.Drawing.Point(51, 8);
            this.lblwaika.Name = "lblwaika";
            this.lblwaika.Size = new System.Drawing.Size(56, 23);
            this.lblwaika.Text = "";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(111, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(34, 23);
            this.label43.Text = "金额";
            // 
            // lblwaimoney
            // 
            this.lblwaimoney.ForeColor = System.Drawing.Color.Red;
            this.lblwaimoney.Location = new System.Drawing.Point(145, 8);
            this.lblwaimoney.Name = "lblwaimoney";
            this.lblwaimoney.Size = new System.Drawing.Size(56, 23);
            this.lblwaimoney.Text = "";
            // 
            // F_DianneiZhangmu
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "F_DianneiZhangmu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账目查询";
            this.Load += new System.EventHandler(this.F_DianneiZhangmu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgjiezhang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgpiaodan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgmoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dghoufu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgchuzhika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgyouhuika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgweifukuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgbanka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgbuka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgxuka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgtuikuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgxiyijuan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgwai)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
