using NativeWIN32 = launder.会员卡管理.F_member_add.NativeWIN32;

namespace launder.会员卡管理
{
    partial class F_member_xinxi
    {
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private launder.launder_class.Finance finance = new launder.launder_class.Finance();
        private launder.launder_class.ZhangdanMingxi zhangdanmingxi = new launder.launder_class.ZhangdanMingxi();
        /// <summary>
        /// 卡操作返回值（0 成功）
        /// </summary>
        private int i = 0;
        private string str1 = "";
        private string kahao = "";
        private string huiyuan_id = "0";
        private string date1;
        private string date2;
        private bool Is_IC = false;
        private string RoadName;
        private string oldDianming;
        private string oldKahao;
        private string card;
        private string shop;
        private string name;
        private string phone;
        private string nummber;
        private string leavemoney;
        private string usemoney;
        private string zhekou;
        private string cardname;
        private System.Data.DataSet ds;
        private System.Data.DataSet dataSet2;
        private System.Data.DataSet ds_xuka;
        private System.Data.DataSet ds_tuikuan;
        private System.Data.DataSet ds_qita;
        private System.Data.DataSet ds_lipinchaxun;
        private System.Data.DataSet ds_dangqianyiwu;
        private System.Data.DataSet huankuan;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdbcard;
        private System.Windows.Forms.RadioButton radname;
        private System.Windows.Forms.RadioButton radtele;
        public System.Windows.Forms.TextBox txtcard;
        public System.Windows.Forms.TextBox txtname;
        public System.Windows.Forms.TextBox txttelephone;
        private System.Windows.Forms.DateTimePicker startime;
        private System.Windows.Forms.DateTimePicker endtime;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label lname;
        private System.Windows.Forms.Label member_kahao;
        private System.Windows.Forms.Label ltel;
        private System.Windows.Forms.Label laddress;
        private System.Windows.Forms.Label lbirth;
        private System.Windows.Forms.Label lkaname;
        private System.Windows.Forms.Label lshenfenzhenghao;
        private System.Windows.Forms.Label lkalei;
        private System.Windows.Forms.Label lxiaofeicishu;
        private System.Windows.Forms.Label lxiaofeijine;
        private System.Windows.Forms.Label lkaneiyue;
        private System.Windows.Forms.Label lkazhekou;
        private System.Windows.Forms.Label lblknzk;
        private System.Windows.Forms.Label lab_bankajine;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label labjifen;
        private System.Windows.Forms.TextBox txtRoad;
        private System.Windows.Forms.Label lab_benqiqiank;
        private System.Windows.Forms.Label lab_benqixiaofei;
        private System.Windows.Forms.Label lab_zuihxf;
        private System.Windows.Forms.Label lab_xinyked;
        private System.Windows.Forms.Label lab_huankuanzonge;
        private System.Windows.Forms.DataGridView dg_zhangdan;
        private System.Windows.Forms.DataGridView dg_tuikuanjilu;
        private System.Windows.Forms.DataGrid dataGrid2;
        private System.Windows.Forms.DataGridView dg_lipin;
        private System.Windows.Forms.DataGridView dg_xuka;
        private System.Windows.Forms.DataGridView dg_qita;
        private System.Windows.Forms.DataGridView dg_dangqianyiwu;
        private System.Windows.Forms.DataGrid dataGrid4;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label lip_shuliang;
        private System.Windows.Forms.Label lipjf;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label dangqianyiwu_jianshu;
        private System.Windows.Forms.Label danqyipdanshu;
        private System.Windows.Forms.Label dangqianyiwuxiaofei;
        private System.Windows.Forms.Label lhuankuancishu;
        private System.Windows.Forms.Label lhuankuansum;
        private System.Windows.Forms.Label lblcap1;
        private System.Windows.Forms.Label lblcap2;
        private System.Windows.Forms.Label lblcap3;
        private System.Windows.Forms.Label lblcap4;
        private System.Windows.Forms.Label lblcap5;
        private System.Windows.Forms.Label lblcap6;
        private System.Windows.Forms.Label lblcap7;
        private System.Windows.Forms.Label lblcap8;
        private System.Windows.Forms.Label lblcap9;
        private System.Windows.Forms.Label lblcap10;
        private System.Windows.Forms.Label lblcap11;
        private System.Windows.Forms.Label lblcap12;
        private System.Windows.Forms.Label lblcap13;
        private System.Windows.Forms.Label lblcap14;
        private System.Windows.Forms.Label lblcap15;
        private System.Windows.Forms.Label lblcap16;
        private System.Windows.Forms.Label lblcap17;
        private System.Windows.Forms.Label lblcap18;
        private System.Windows.Forms.Label lblcap19;
        private System.Windows.Forms.Label lblcap20;
        private System.Windows.Forms.Label lblcap21;
        private System.Windows.Forms.Label lblcap22;
        private System.Windows.Forms.Label lblcap23;
        private System.Windows.Forms.Label lblcap24;
        private System.Windows.Forms.Label lblcap25;
        private System.Windows.Forms.Label lblcap26;
        private System.Windows.Forms.Label lblcap27;
        private System.Windows.Forms.Label lblcap28;
        private System.Windows.Forms.Label lblcap29;
        private System.Windows.Forms.Label lblcap30;
        private System.Windows.Forms.Label lblcap31;
        private System.Windows.Forms.Label lblcap32;
        private System.Windows.Forms.Label lblcap33;
        private System.Windows.Forms.Label lblcap34;
        private System.Windows.Forms.Label lblcap35;
        private System.Windows.Forms.Label lblcap36;
        private System.Windows.Forms.Label lblcap37;
        private System.Windows.Forms.Label lblcap38;
        private System.Windows.Forms.Label lblcap39;
        private System.Windows.Forms.Label lblcap40;
        private System.Windows.Forms.Label lblcap41;
        private System.Windows.Forms.Label lblcap42;
        private System.Windows.Forms.Label lblcap43;
        private System.Windows.Forms.Label lblcap44;
        private System.Windows.Forms.Label lblcap45;
        private System.Windows.Forms.Label lblcap46;
        private System.Windows.Forms.Label lblcap47;
        private System.Windows.Forms.Label lblcap48;
        private System.Windows.Forms.Label lblcap49;
        private System.Windows.Forms.Label lblcap50;
        private System.Windows.Forms.Label lblcap51;

        private System.ComponentModel.IContainer components = null;

        public F_member_xinxi()
        {
            InitializeComponent();
        }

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdbcard = new System.Windows.Forms.RadioButton();
            this.radname = new System.Windows.Forms.RadioButton();
            this.radtele = new System.Windows.Forms.RadioButton();
            this.txtcard = new System.Windows.Forms.TextBox();
            this.txtname = new System.Windows.Forms.TextBox();
            this.txttelephone = new System.Windows.Forms.TextBox();
            this.startime = new System.Windows.Forms.DateTimePicker();
            this.endtime = new System.Windows.Forms.DateTimePicker();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.lname = new System.Windows.Forms.Label();
            this.member_kahao = new System.Windows.Forms.Label();
            this.ltel = new System.Windows.Forms.Label();
            this.laddress = new System.Windows.Forms.Label();
            this.lbirth = new System.Windows.Forms.Label();
            this.lkaname = new System.Windows.Forms.Label();
            this.lshenfenzhenghao = new System.Windows.Forms.Label();
            this.lkalei = new System.Windows.Forms.Label();
            this.lxiaofeicishu = new System.Windows.Forms.Label();
            this.lxiaofeijine = new System.Windows.Forms.Label();
            this.lkaneiyue = new System.Windows.Forms.Label();
            this.lkazhekou = new System.Windows.Forms.Label();
            this.lblknzk = new System.Windows.Forms.Label();
            this.lab_bankajine = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.labjifen = new System.Windows.Forms.Label();
            this.txtRoad = new System.Windows.Forms.TextBox();
            this.lab_benqiqiank = new System.Windows.Forms.Label();
            this.lab_benqixiaofei = new System.Windows.Forms.Label();
            this.lab_zuihxf = new System.Windows.Forms.Label();
            this.lab_xinyked = new System.Windows.Forms.Label();
            this.lab_huankuanzonge = new System.Windows.Forms.Label();
            this.dg_zhangdan = new System.Windows.Forms.DataGridView();
            this.dg_tuikuanjilu = new System.Windows.Forms.DataGridView();
            this.dataGrid2 = new System.Windows.Forms.DataGrid();
            this.dg_lipin = new System.Windows.Forms.DataGridView();
            this.dg_xuka = new System.Windows.Forms.DataGridView();
            this.dg_qita = new System.Windows.Forms.DataGridView();
            this.dg_dangqianyiwu = new System.Windows.Forms.DataGridView();
            this.dataGrid4 = new System.Windows.Forms.DataGrid();
            this.label95 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.lip_shuliang = new System.Windows.Forms.Label();
            this.lipjf = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.dangqianyiwu_jianshu = new System.Windows.Forms.Label();
            this.danqyipdanshu = new System.Windows.Forms.Label();
            this.dangqianyiwuxiaofei = new System.Windows.Forms.Label();
            this.lhuankuancishu = new System.Windows.Forms.Label();
            this.lhuankuansum = new System.Windows.Forms.Label();
            this.lblcap1 = new System.Windows.Forms.Label();
            this.lblcap2 = new System.Windows.Forms.Label();
            this.lblcap3 = new System.Windows.Forms.Label();
            this.lblcap4 = new System.Windows.Forms.Label();
            this.lblcap5 = new System.Windows.Forms.Label();
            this.lblcap6 = new System.Windows.Forms.Label();
            this.lblcap7 = new System.Windows.Forms.Label();
            this.lblcap8 = new System.Windows.Forms.Label();
            this.lblcap9 = new System.Windows.Forms.Label();
            this.lblcap10 = new System.Windows.Forms.Label();
            this.lblcap11 = new System.Windows.Forms.Label();
            this.lblcap12 = new System.Windows.Forms.Label();
            this.lblcap13 = new System.Windows.Forms.Label();
            this.lblcap14 = new System.Windows.Forms.Label();
            this.lblcap15 = new System.Windows.Forms.Label();
            this.lblcap16 = new System.Windows.Forms.Label();
            this.lblcap17 = new System.Windows.Forms.Label();
            this.lblcap18 = new System.Windows.Forms.Label();
            this.lblcap19 = new System.Windows.Forms.Label();
            this.lblcap20 = new System.Windows.Forms.Label();
            this.lblcap21 = new System.Windows.Forms.Label();
            this.lblcap22 = new System.Windows.Forms.Label();
            this.lblcap23 = new System.Windows.Forms.Label();
            this.lblcap24 = new System.Windows.Forms.Label();
            this.lblcap25 = new System.Windows.Forms.Label();
            this.lblcap26 = new System.Windows.Forms.Label();
            this.lblcap27 = new System.Windows.Forms.Label();
            this.lblcap28 = new System.Windows.Forms.Label();
            this.lblcap29 = new System.Windows.Forms.Label();
            this.lblcap30 = new System.Windows.Forms.Label();
            this.lblcap31 = new System.Windows.Forms.Label();
            this.lblcap32 = new System.Windows.Forms.Label();
            this.lblcap33 = new System.Windows.Forms.Label();
            this.lblcap34 = new System.Windows.Forms.Label();
            this.lblcap35 = new System.Windows.Forms.Label();
            this.lblcap36 = new System.Windows.Forms.Label();
            this.lblcap37 = new System.Windows.Forms.Label();
            this.lblcap38 = new System.Windows.Forms.Label();
            this.lblcap39 = new System.Windows.Forms.Label();
            this.lblcap40 = new System.Windows.Forms.Label();
            this.lblcap41 = new System.Windows.Forms.Label();
            this.lblcap42 = new System.Windows.Forms.Label();
            this.lblcap43 = new System.Windows.Forms.Label();
            this.lblcap44 = new System.Windows.Forms.Label();
            this.lblcap45 = new System.Windows.Forms.Label();
            this.lblcap46 = new System.Windows.Forms.Label();
            this.lblcap47 = new System.Windows.Forms.Label();
            this.lblcap48 = new System.Windows.Forms.Label();
            this.lblcap49 = new System.Windows.Forms.Label();
            this.lblcap50 = new System.Windows.Forms.Label();
            this.lblcap51 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_zhangdan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_tuikuanjilu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_lipin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xuka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_qita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_dangqianyiwu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid4)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(884, 86);
            this.groupBox1.Text = "查询";
            // 
            // rdbcard
            // 
            this.rdbcard.Location = new System.Drawing.Point(10, 20);
            this.rdbcard.Name = "rdbcard";
            this.rdbcard.Size = new System.Drawing.Size(270, 24);
            this.rdbcard.Text = "按卡号";
            this.rdbcard.Checked = true;
            this.groupBox1.Controls.Add(this.rdbcard);
            // 
            // txtcard
            // 
            this.txtcard.Location = new System.Drawing.Point(380, 20);
            this.txtcard.Name = "txtcard";
            this.txtcard.Size = new System.Drawing.Size(190, 21);
            this.groupBox1.Controls.Add(this.txtcard);
            // 
            // radname
            // 
            this.radname.Location = new System.Drawing.Point(590, 20);
            this.radname.Name = "radname";
            this.radname.Size = new System.Drawing.Size(270, 24);
            this.radname.Text = "按姓名";
            this.groupBox1.Controls.Add(this.radname);
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(90, 50);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(190, 21);
            this.groupBox1.Controls.Add(this.txtname);
            // 
            // radtele
            // 
            this.radtele.Location = new System.Drawing.Point(300, 50);
            this.radtele.Name = "radtele";
            this.radtele.Size = new System.Drawing.Size(270, 24);
            this.radtele.Text = "按电话";
            this.groupBox1.Controls.Add(this.radtele);
            // 
            // txttelephone
            // 
            this.txttelephone.Location = new System.Drawing.Point(670, 50);
            this.txttelephone.Name = "txttelephone";
            this.txttelephone.Size = new System.Drawing.Size(190, 21);
            this.groupBox1.Controls.Add(this.txttelephone);
            // 
            // lblcap1
            // 
            this.lblcap1.Location = new System.Drawing.Point(10, 79);
            this.lblcap1.Name = "lblcap1";
            this.lblcap1.Size = new System.Drawing.Size(80, 20);
            this.lblcap1.Text = "起始日期";
            this.groupBox1.Controls.Add(this.lblcap1);
            // 
            // startime
            // 
            this.startime.Location = new System.Drawing.Point(90, 76);
            this.startime.Name = "startime";
            this.startime.Size = new System.Drawing.Size(190, 21);
            this.groupBox1.Controls.Add(this.startime);
            // 
            // lblcap2
            // 
            this.lblcap2.Location = new System.Drawing.Point(300, 79);
            this.lblcap2.Name = "lblcap2";
            this.lblcap2.Size = new System.Drawing.Size(80, 20);
            this.lblcap2.Text = "截止日期";
            this.groupBox1.Controls.Add(this.lblcap2);
            // 
            // endtime
            // 
            this.endtime.Location = new System.Drawing.Point(380, 76);
            this.endtime.Name = "endtime";
            this.endtime.Size = new System.Drawing.Size(190, 21);
            this.groupBox1.Controls.Add(this.endtime);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(600, 50);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 28);
            this.button3.Text = "查询";
            this.groupBox1.Controls.Add(this.button3);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(700, 50);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Text = "关闭";
            this.groupBox1.Controls.Add(this.button2);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(8, 100);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(884, 450);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(876, 424);
            this.tabPage4.Text = "基本信息";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage4);
            // 
            // tabPage9
            // 
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(876, 424);
            this.tabPage9.Text = "会员账单";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage9);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(876, 424);
            this.tabPage3.Text = "退款记录";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage3);
            // 
            // tabPage6
            // 
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(876, 424);
            this.tabPage6.Text = "消费详单";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage6);
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(876, 424);
            this.tabPage2.Text = "礼品查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage2);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(876, 424);
            this.tabPage1.Text = "蓄卡记录";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            // 
            // tabPage5
            // 
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(876, 424);
            this.tabPage5.Text = "其他消费";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage5);
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(876, 424);
            this.tabPage8.Text = "当前衣物";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage8);
            // 
            // tabPage7
            // 
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(876, 424);
            this.tabPage7.Text = "还款记录";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage7);
            // 
            // lblcap3
            // 
            this.lblcap3.Location = new System.Drawing.Point(10, 15);
            this.lblcap3.Name = "lblcap3";
            this.lblcap3.Size = new System.Drawing.Size(90, 20);
            this.lblcap3.Text = "姓名";
            this.tabPage4.Controls.Add(this.lblcap3);
            // 
            // lname
            // 
            this.lname.Location = new System.Drawing.Point(100, 12);
            this.lname.Name = "lname";
            this.lname.Size = new System.Drawing.Size(300, 21);
            this.lname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lname);
            // 
            // lblcap4
            // 
            this.lblcap4.Location = new System.Drawing.Point(430, 15);
            this.lblcap4.Name = "lblcap4";
            this.lblcap4.Size = new System.Drawing.Size(90, 20);
            this.lblcap4.Text = "卡号";
            this.tabPage4.Controls.Add(this.lblcap4);
            // 
            // member_kahao
            // 
            this.member_kahao.Location = new System.Drawing.Point(520, 12);
            this.member_kahao.Name = "member_kahao";
            this.member_kahao.Size = new System.Drawing.Size(300, 21);
            this.member_kahao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.member_kahao);
            // 
            // lblcap5
            // 
            this.lblcap5.Location = new System.Drawing.Point(10, 45);
            this.lblcap5.Name = "lblcap5";
            this.lblcap5.Size = new System.Drawing.Size(90, 20);
            this.lblcap5.Text = "电话";
            this.tabPage4.Controls.Add(this.lblcap5);
            // 
            // ltel
            // 
            this.ltel.Location = new System.Drawing.Point(100, 42);
            this.ltel.Name = "ltel";
            this.ltel.Size = new System.Drawing.Size(300, 21);
            this.ltel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.ltel);
            // 
            // lblcap6
            // 
            this.lblcap6.Location = new System.Drawing.Point(430, 45);
            this.lblcap6.Name = "lblcap6";
            this.lblcap6.Size = new System.Drawing.Size(90, 20);
            this.lblcap6.Text = "地址";
            this.tabPage4.Controls.Add(this.lblcap6);
            // 
            // laddress
            // 
            this.laddress.Location = new System.Drawing.Point(520, 42);
            this.laddress.Name = "laddress";
            this.laddress.Size = new System.Drawing.Size(300, 21);
            this.laddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.laddress);
            // 
            // lblcap7
            // 
            this.lblcap7.Location = new System.Drawing.Point(10, 75);
            this.lblcap7.Name = "lblcap7";
            this.lblcap7.Size = new System.Drawing.Size(90, 20);
            this.lblcap7.Text = "生日";
            this.tabPage4.Controls.Add(this.lblcap7);
            // 
            // lbirth
            // 
            this.lbirth.Location = new System.Drawing.Point(100, 72);
            this.lbirth.Name = "lbirth";
            this.lbirth.Size = new System.Drawing.Size(300, 21);
            this.lbirth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lbirth);
            // 
            // lblcap8
            // 
            this.lblcap8.Location = new System.Drawing.Point(430, 75);
            this.lblcap8.Name = "lblcap8";
            this.lblcap8.Size = new System.Drawing.Size(90, 20);
            this.lblcap8.Text = "卡名称";
            this.tabPage4.Controls.Add(this.lblcap8);
            // 
            // lkaname
            // 
            this.lkaname.Location = new System.Drawing.Point(520, 72);
            this.lkaname.Name = "lkaname";
            this.lkaname.Size = new System.Drawing.Size(300, 21);
            this.lkaname.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lkaname);
            // 
            // lblcap9
            // 
            this.lblcap9.Location = new System.Drawing.Point(10, 105);
            this.lblcap9.Name = "lblcap9";
            this.lblcap9.Size = new System.Drawing.Size(90, 20);
            this.lblcap9.Text = "身份证号";
            this.tabPage4.Controls.Add(this.lblcap9);
            // 
            // lshenfenzhenghao
            // 
            this.lshenfenzhenghao.Location = new System.Drawing.Point(100, 102);
            this.lshenfenzhenghao.Name = "lshenfenzhenghao";
            this.lshenfenzhenghao.Size = new System.Drawing.Size(300, 21);
            this.lshenfenzhenghao.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lshenfenzhenghao);
            // 
            // lblcap10
            // 
            this.lblcap10.Location = new System.Drawing.Point(430, 105);
            this.lblcap10.Name = "lblcap10";
            this.lblcap10.Size = new System.Drawing.Size(90, 20);
            this.lblcap10.Text = "卡类别";
            this.tabPage4.Controls.Add(this.lblcap10);
            // 
            // lkalei
            // 
            this.lkalei.Location = new System.Drawing.Point(520, 102);
            this.lkalei.Name = "lkalei";
            this.lkalei.Size = new System.Drawing.Size(300, 21);
            this.lkalei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lkalei);
            // 
            // lblcap11
            // 
            this.lblcap11.Location = new System.Drawing.Point(10, 135);
            this.lblcap11.Name = "lblcap11";
            this.lblcap11.Size = new System.Drawing.Size(90, 20);
            this.lblcap11.Text = "消费次数";
            this.tabPage4.Controls.Add(this.lblcap11);
            // 
            // lxiaofeicishu
            // 
            this.lxiaofeicishu.Location = new System.Drawing.Point(100, 132);
            this.lxiaofeicishu.Name = "lxiaofeicishu";
            this.lxiaofeicishu.Size = new System.Drawing.Size(300, 21);
            this.lxiaofeicishu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lxiaofeicishu);
            // 
            // lblcap12
            // 
            this.lblcap12.Location = new System.Drawing.Point(430, 135);
            this.lblcap12.Name = "lblcap12";
            this.lblcap12.Size = new System.Drawing.Size(90, 20);
            this.lblcap12.Text = "消费金额";
            this.tabPage4.Controls.Add(this.lblcap12);
            // 
            // lxiaofeijine
            // 
            this.lxiaofeijine.Location = new System.Drawing.Point(520, 132);
            this.lxiaofeijine.Name = "lxiaofeijine";
            this.lxiaofeijine.Size = new System.Drawing.Size(300, 21);
            this.lxiaofeijine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lxiaofeijine);
            // 
            // lblcap13
            // 
            this.lblcap13.Location = new System.Drawing.Point(10, 165);
            this.lblcap13.Name = "lblcap13";
            this.lblcap13.Size = new System.Drawing.Size(90, 20);
            this.lblcap13.Text = "卡内余额";
            this.tabPage4.Controls.Add(this.lblcap13);
            // 
            // lkaneiyue
            // 
            this.lkaneiyue.Location = new System.Drawing.Point(100, 162);
            this.lkaneiyue.Name = "lkaneiyue";
            this.lkaneiyue.Size = new System.Drawing.Size(300, 21);
            this.lkaneiyue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lkaneiyue);
            // 
            // lblcap14
            // 
            this.lblcap14.Location = new System.Drawing.Point(430, 165);
            this.lblcap14.Name = "lblcap14";
            this.lblcap14.Size = new System.Drawing.Size(90, 20);
            this.lblcap14.Text = "折扣";
            this.tabPage4.Controls.Add(this.lblcap14);
            // 
            // lkazhekou
            // 
            this.lkazhekou.Location = new System.Drawing.Point(520, 162);
            this.lkazhekou.Name = "lkazhekou";
            this.lkazhekou.Size = new System.Drawing.Size(300, 21);
            this.lkazhekou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lkazhekou);
            // 
            // lblcap15
            // 
            this.lblcap15.Location = new System.Drawing.Point(10, 195);
            this.lblcap15.Name = "lblcap15";
            this.lblcap15.Size = new System.Drawing.Size(90, 20);
            this.lblcap15.Text = "赠款余额";
            this.tabPage4.Controls.Add(this.lblcap15);
            // 
            // lblknzk
            // 
            this.lblknzk.Location = new System.Drawing.Point(100, 192);
            this.lblknzk.Name = "lblknzk";
            this.lblknzk.Size = new System.Drawing.Size(300, 21);
            this.lblknzk.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lblknzk);
            // 
            // lblcap16
            // 
            this.lblcap16.Location = new System.Drawing.Point(430, 195);
            this.lblcap16.Name = "lblcap16";
            this.lblcap16.Size = new System.Drawing.Size(90, 20);
            this.lblcap16.Text = "办卡金额";
            this.tabPage4.Controls.Add(this.lblcap16);
            // 
            // lab_bankajine
            // 
            this.lab_bankajine.Location = new System.Drawing.Point(520, 192);
            this.lab_bankajine.Name = "lab_bankajine";
            this.lab_bankajine.Size = new System.Drawing.Size(300, 21);
            this.lab_bankajine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.lab_bankajine);
            // 
            // lblcap17
            // 
            this.lblcap17.Location = new System.Drawing.Point(10, 225);
            this.lblcap17.Name = "lblcap17";
            this.lblcap17.Size = new System.Drawing.Size(90, 20);
            this.lblcap17.Text = "开户日期";
            this.tabPage4.Controls.Add(this.lblcap17);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(100, 222);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(300, 21);
            this.label56.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.label56);
            // 
            // lblcap18
            // 
            this.lblcap18.Location = new System.Drawing.Point(430, 225);
            this.lblcap18.Name = "lblcap18";
            this.lblcap18.Size = new System.Drawing.Size(90, 20);
            this.lblcap18.Text = "积分";
            this.tabPage4.Controls.Add(this.lblcap18);
            // 
            // labjifen
            // 
            this.labjifen.Location = new System.Drawing.Point(520, 222);
            this.labjifen.Name = "labjifen";
            this.labjifen.Size = new System.Drawing.Size(300, 21);
            this.labjifen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage4.Controls.Add(this.labjifen);
            // 
            // lblcap19
            // 
            this.lblcap19.Location = new System.Drawing.Point(10, 255);
            this.lblcap19.Name = "lblcap19";
            this.lblcap19.Size = new System.Drawing.Size(90, 20);
            this.lblcap19.Text = "路名";
            this.tabPage4.Controls.Add(this.lblcap19);
            // 
            // txtRoad
            // 
            this.txtRoad.Location = new System.Drawing.Point(100, 252);
            this.txtRoad.Name = "txtRoad";
            this.txtRoad.Size = new System.Drawing.Size(300, 21);
            this.tabPage4.Controls.Add(this.txtRoad);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(10, 290);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(850, 90);
            this.groupBox2.Text = "信用卡";
            this.tabPage4.Controls.Add(this.groupBox2);
            // 
            // lblcap20
            // 
            this.lblcap20.Location = new System.Drawing.Point(10, 23);
            this.lblcap20.Name = "lblcap20";
            this.lblcap20.Size = new System.Drawing.Size(80, 20);
            this.lblcap20.Text = "本期欠款";
            this.groupBox2.Controls.Add(this.lblcap20);
            // 
            // lab_benqiqiank
            // 
            this.lab_benqiqiank.Location = new System.Drawing.Point(90, 20);
            this.lab_benqiqiank.Name = "lab_benqiqiank";
            this.lab_benqiqiank.Size = new System.Drawing.Size(180, 21);
            this.lab_benqiqiank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox2.Controls.Add(this.lab_benqiqiank);
            // 
            // lblcap21
            // 
            this.lblcap21.Location = new System.Drawing.Point(290, 23);
            this.lblcap21.Name = "lblcap21";
            this.lblcap21.Size = new System.Drawing.Size(80, 20);
            this.lblcap21.Text = "本期消费";
            this.groupBox2.Controls.Add(this.lblcap21);
            // 
            // lab_benqixiaofei
            // 
            this.lab_benqixiaofei.Location = new System.Drawing.Point(370, 20);
            this.lab_benqixiaofei.Name = "lab_benqixiaofei";
            this.lab_benqixiaofei.Size = new System.Drawing.Size(180, 21);
            this.lab_benqixiaofei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox2.Controls.Add(this.lab_benqixiaofei);
            // 
            // lblcap22
            // 
            this.lblcap22.Location = new System.Drawing.Point(570, 23);
            this.lblcap22.Name = "lblcap22";
            this.lblcap22.Size = new System.Drawing.Size(80, 20);
            this.lblcap22.Text = "最后消费";
            this.groupBox2.Controls.Add(this.lblcap22);
            // 
            // lab_zuihxf
            // 
            this.lab_zuihxf.Location = new System.Drawing.Point(650, 20);
            this.lab_zuihxf.Name = "lab_zuihxf";
            this.lab_zuihxf.Size = new System.Drawing.Size(180, 21);
            this.lab_zuihxf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox2.Controls.Add(this.lab_zuihxf);
            // 
            // lblcap23
            // 
            this.lblcap23.Location = new System.Drawing.Point(10, 53);
            this.lblcap23.Name = "lblcap23";
            this.lblcap23.Size = new System.Drawing.Size(80, 20);
            this.lblcap23.Text = "信用额度";
            this.groupBox2.Controls.Add(this.lblcap23);
            // 
            // lab_xinyked
            // 
            this.lab_xinyked.Location = new System.Drawing.Point(90, 50);
            this.lab_xinyked.Name = "lab_xinyked";
            this.lab_xinyked.Size = new System.Drawing.Size(180, 21);
            this.lab_xinyked.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox2.Controls.Add(this.lab_xinyked);
            // 
            // lblcap24
            // 
            this.lblcap24.Location = new System.Drawing.Point(290, 53);
            this.lblcap24.Name = "lblcap24";
            this.lblcap24.Size = new System.Drawing.Size(80, 20);
            this.lblcap24.Text = "还款总额";
            this.groupBox2.Controls.Add(this.lblcap24);
            // 
            // lab_huankuanzonge
            // 
            this.lab_huankuanzonge.Location = new System.Drawing.Point(370, 50);
            this.lab_huankuanzonge.Name = "lab_huankuanzonge";
            this.lab_huankuanzonge.Size = new System.Drawing.Size(180, 21);
            this.lab_huankuanzonge.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox2.Controls.Add(this.lab_huankuanzonge);
            // 
            // dg_zhangdan
            // 
            this.dg_zhangdan.Location = new System.Drawing.Point(6, 6);
            this.dg_zhangdan.Name = "dg_zhangdan";
            this.dg_zhangdan.Size = new System.Drawing.Size(860, 320);
            this.dg_zhangdan.ReadOnly = true;
            this.tabPage9.Controls.Add(this.dg_zhangdan);
            // 
            // dg_tuikuanjilu
            // 
            this.dg_tuikuanjilu.Location = new System.Drawing.Point(6, 6);
            this.dg_tuikuanjilu.Name = "dg_tuikuanjilu";
            this.dg_tuikuanjilu.Size = new System.Drawing.Size(860, 320);
            this.dg_tuikuanjilu.ReadOnly = true;
            this.tabPage3.Controls.Add(this.dg_tuikuanjilu);
            // 
            // lblcap25
            // 
            this.lblcap25.Location = new System.Drawing.Point(10, 337);
            this.lblcap25.Name = "lblcap25";
            this.lblcap25.Size = new System.Drawing.Size(80, 20);
            this.lblcap25.Text = "退款金额";
            this.tabPage3.Controls.Add(this.lblcap25);
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(90, 334);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(120, 21);
            this.label95.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage3.Controls.Add(this.label95);
            // 
            // lblcap26
            // 
            this.lblcap26.Location = new System.Drawing.Point(225, 337);
            this.lblcap26.Name = "lblcap26";
            this.lblcap26.Size = new System.Drawing.Size(80, 20);
            this.lblcap26.Text = "赠款";
            this.tabPage3.Controls.Add(this.lblcap26);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(305, 334);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 21);
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage3.Controls.Add(this.label8);
            // 
            // lblcap27
            // 
            this.lblcap27.Location = new System.Drawing.Point(440, 337);
            this.lblcap27.Name = "lblcap27";
            this.lblcap27.Size = new System.Drawing.Size(80, 20);
            this.lblcap27.Text = "卡现金";
            this.tabPage3.Controls.Add(this.lblcap27);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(520, 334);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 21);
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage3.Controls.Add(this.label31);
            // 
            // lblcap28
            // 
            this.lblcap28.Location = new System.Drawing.Point(655, 337);
            this.lblcap28.Name = "lblcap28";
            this.lblcap28.Size = new System.Drawing.Size(80, 20);
            this.lblcap28.Text = "卡附加现金";
            this.tabPage3.Controls.Add(this.lblcap28);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(735, 334);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(120, 21);
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage3.Controls.Add(this.label34);
            // 
            // dataGrid2
            // 
            this.dataGrid2.Location = new System.Drawing.Point(6, 6);
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.Size = new System.Drawing.Size(860, 320);
            this.dataGrid2.ReadOnly = true;
            this.dataGrid2.DataMember = "";
            this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 消费详单的列（显示与导出 Excel 用同一表样式）
            System.Windows.Forms.DataGridTableStyle dataGrid2Style = new System.Windows.Forms.DataGridTableStyle();
            dataGrid2Style.MappingName = "t_xiaofei_jilu";
            string[,] dataGrid2Columns = { { "piaodanhao", "票单号" }, { "yiwujianshu", "件数" }, { "fukuan_type", "付款方式" }, { "xiaofei_jine", "消费金额" },
                { "kaxianjin", "卡内现金" }, { "kazengkuan", "赠款" }, { "kafujiaxianjin", "附加现金" }, { "xfh_kaneiyue", "消费后卡内余额" },
                { "xfh_zengkuanyue", "消费后赠款余额" }, { "shouyinyuan", "收银员" }, { "xiaofeidate", "消费日期" } };
            for (int i = 0; i < dataGrid2Columns.GetLength(0); i++)
                dataGrid2Style.GridColumnStyles.Add(new System.Windows.Forms.DataGridTextBoxColumn { MappingName = dataGrid2Columns[i, 0], HeaderText = dataGrid2Columns[i, 1], Width = 90 });
            this.dataGrid2.TableStyles.Add(dataGrid2Style);
            this.tabPage6.Controls.Add(this.dataGrid2);
            // 
            // lblcap29
            // 
            this.lblcap29.Location = new System.Drawing.Point(10, 337);
            this.lblcap29.Name = "lblcap29";
            this.lblcap29.Size = new System.Drawing.Size(80, 20);
            this.lblcap29.Text = "消费次数";
            this.tabPage6.Controls.Add(this.lblcap29);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(90, 334);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 21);
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label10);
            // 
            // lblcap30
            // 
            this.lblcap30.Location = new System.Drawing.Point(225, 337);
            this.lblcap30.Name = "lblcap30";
            this.lblcap30.Size = new System.Drawing.Size(80, 20);
            this.lblcap30.Text = "衣物件数";
            this.tabPage6.Controls.Add(this.lblcap30);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(305, 334);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 21);
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label12);
            // 
            // lblcap31
            // 
            this.lblcap31.Location = new System.Drawing.Point(440, 337);
            this.lblcap31.Name = "lblcap31";
            this.lblcap31.Size = new System.Drawing.Size(80, 20);
            this.lblcap31.Text = "应收金额";
            this.tabPage6.Controls.Add(this.lblcap31);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(520, 334);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 21);
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label14);
            // 
            // lblcap32
            // 
            this.lblcap32.Location = new System.Drawing.Point(655, 337);
            this.lblcap32.Name = "lblcap32";
            this.lblcap32.Size = new System.Drawing.Size(80, 20);
            this.lblcap32.Text = "消费金额";
            this.tabPage6.Controls.Add(this.lblcap32);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(735, 334);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 21);
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label17);
            // 
            // lblcap33
            // 
            this.lblcap33.Location = new System.Drawing.Point(10, 367);
            this.lblcap33.Name = "lblcap33";
            this.lblcap33.Size = new System.Drawing.Size(80, 20);
            this.lblcap33.Text = "卡现金";
            this.tabPage6.Controls.Add(this.lblcap33);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(90, 364);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 21);
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label20);
            // 
            // lblcap34
            // 
            this.lblcap34.Location = new System.Drawing.Point(225, 367);
            this.lblcap34.Name = "lblcap34";
            this.lblcap34.Size = new System.Drawing.Size(80, 20);
            this.lblcap34.Text = "赠款消费";
            this.tabPage6.Controls.Add(this.lblcap34);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(305, 364);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 21);
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label23);
            // 
            // lblcap35
            // 
            this.lblcap35.Location = new System.Drawing.Point(440, 367);
            this.lblcap35.Name = "lblcap35";
            this.lblcap35.Size = new System.Drawing.Size(80, 20);
            this.lblcap35.Text = "卡附加现金";
            this.tabPage6.Controls.Add(this.lblcap35);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(520, 364);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 21);
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label26);
            // 
            // lblcap36
            // 
            this.lblcap36.Location = new System.Drawing.Point(655, 367);
            this.lblcap36.Name = "lblcap36";
            this.lblcap36.Size = new System.Drawing.Size(80, 20);
            this.lblcap36.Text = "未付款";
            this.tabPage6.Controls.Add(this.lblcap36);
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(735, 364);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(120, 21);
            this.label83.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage6.Controls.Add(this.label83);
            // 
            // dg_lipin
            // 
            this.dg_lipin.Location = new System.Drawing.Point(6, 6);
            this.dg_lipin.Name = "dg_lipin";
            this.dg_lipin.Size = new System.Drawing.Size(860, 320);
            this.dg_lipin.ReadOnly = true;
            this.tabPage2.Controls.Add(this.dg_lipin);
            // 
            // lblcap37
            // 
            this.lblcap37.Location = new System.Drawing.Point(10, 337);
            this.lblcap37.Name = "lblcap37";
            this.lblcap37.Size = new System.Drawing.Size(80, 20);
            this.lblcap37.Text = "礼品数量";
            this.tabPage2.Controls.Add(this.lblcap37);
            // 
            // lip_shuliang
            // 
            this.lip_shuliang.Location = new System.Drawing.Point(90, 334);
            this.lip_shuliang.Name = "lip_shuliang";
            this.lip_shuliang.Size = new System.Drawing.Size(120, 21);
            this.lip_shuliang.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage2.Controls.Add(this.lip_shuliang);
            // 
            // lblcap38
            // 
            this.lblcap38.Location = new System.Drawing.Point(225, 337);
            this.lblcap38.Name = "lblcap38";
            this.lblcap38.Size = new System.Drawing.Size(80, 20);
            this.lblcap38.Text = "消费积分";
            this.tabPage2.Controls.Add(this.lblcap38);
            // 
            // lipjf
            // 
            this.lipjf.Location = new System.Drawing.Point(305, 334);
            this.lipjf.Name = "lipjf";
            this.lipjf.Size = new System.Drawing.Size(120, 21);
            this.lipjf.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage2.Controls.Add(this.lipjf);
            // 
            // dg_xuka
            // 
            this.dg_xuka.Location = new System.Drawing.Point(6, 6);
            this.dg_xuka.Name = "dg_xuka";
            this.dg_xuka.Size = new System.Drawing.Size(860, 320);
            this.dg_xuka.ReadOnly = true;
            this.tabPage1.Controls.Add(this.dg_xuka);
            // 
            // lblcap39
            // 
            this.lblcap39.Location = new System.Drawing.Point(10, 337);
            this.lblcap39.Name = "lblcap39";
            this.lblcap39.Size = new System.Drawing.Size(80, 20);
            this.lblcap39.Text = "充值次数";
            this.tabPage1.Controls.Add(this.lblcap39);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(90, 334);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 21);
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage1.Controls.Add(this.label2);
            // 
            // lblcap40
            // 
            this.lblcap40.Location = new System.Drawing.Point(225, 337);
            this.lblcap40.Name = "lblcap40";
            this.lblcap40.Size = new System.Drawing.Size(80, 20);
            this.lblcap40.Text = "充值金额";
            this.tabPage1.Controls.Add(this.lblcap40);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(305, 334);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 21);
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage1.Controls.Add(this.label5);
            // 
            // dg_qita
            // 
            this.dg_qita.Location = new System.Drawing.Point(6, 6);
            this.dg_qita.Name = "dg_qita";
            this.dg_qita.Size = new System.Drawing.Size(860, 320);
            this.dg_qita.ReadOnly = true;
            this.tabPage5.Controls.Add(this.dg_qita);
            // 
            // lblcap41
            // 
            this.lblcap41.Location = new System.Drawing.Point(10, 337);
            this.lblcap41.Name = "lblcap41";
            this.lblcap41.Size = new System.Drawing.Size(80, 20);
            this.lblcap41.Text = "件数";
            this.tabPage5.Controls.Add(this.lblcap41);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(90, 334);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(120, 21);
            this.label62.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage5.Controls.Add(this.label62);
            // 
            // lblcap42
            // 
            this.lblcap42.Location = new System.Drawing.Point(225, 337);
            this.lblcap42.Name = "lblcap42";
            this.lblcap42.Size = new System.Drawing.Size(80, 20);
            this.lblcap42.Text = "消费金额";
            this.tabPage5.Controls.Add(this.lblcap42);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(305, 334);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(120, 21);
            this.label65.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage5.Controls.Add(this.label65);
            // 
            // dg_dangqianyiwu
            // 
            this.dg_dangqianyiwu.Location = new System.Drawing.Point(6, 6);
            this.dg_dangqianyiwu.Name = "dg_dangqianyiwu";
            this.dg_dangqianyiwu.Size = new System.Drawing.Size(860, 320);
            this.dg_dangqianyiwu.ReadOnly = true;
            this.tabPage8.Controls.Add(this.dg_dangqianyiwu);
            // 
            // lblcap43
            // 
            this.lblcap43.Location = new System.Drawing.Point(10, 337);
            this.lblcap43.Name = "lblcap43";
            this.lblcap43.Size = new System.Drawing.Size(80, 20);
            this.lblcap43.Text = "件数";
            this.tabPage8.Controls.Add(this.lblcap43);
            // 
            // dangqianyiwu_jianshu
            // 
            this.dangqianyiwu_jianshu.Location = new System.Drawing.Point(90, 334);
            this.dangqianyiwu_jianshu.Name = "dangqianyiwu_jianshu";
            this.dangqianyiwu_jianshu.Size = new System.Drawing.Size(120, 21);
            this.dangqianyiwu_jianshu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage8.Controls.Add(this.dangqianyiwu_jianshu);
            // 
            // lblcap44
            // 
            this.lblcap44.Location = new System.Drawing.Point(225, 337);
            this.lblcap44.Name = "lblcap44";
            this.lblcap44.Size = new System.Drawing.Size(80, 20);
            this.lblcap44.Text = "票单数";
            this.tabPage8.Controls.Add(this.lblcap44);
            // 
            // danqyipdanshu
            // 
            this.danqyipdanshu.Location = new System.Drawing.Point(305, 334);
            this.danqyipdanshu.Name = "danqyipdanshu";
            this.danqyipdanshu.Size = new System.Drawing.Size(120, 21);
            this.danqyipdanshu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage8.Controls.Add(this.danqyipdanshu);
            // 
            // lblcap45
            // 
            this.lblcap45.Location = new System.Drawing.Point(440, 337);
            this.lblcap45.Name = "lblcap45";
            this.lblcap45.Size = new System.Drawing.Size(80, 20);
            this.lblcap45.Text = "消费";
            this.tabPage8.Controls.Add(this.lblcap45);
            // 
            // dangqianyiwuxiaofei
            // 
            this.dangqianyiwuxiaofei.Location = new System.Drawing.Point(520, 334);
            this.dangqianyiwuxiaofei.Name = "dangqianyiwuxiaofei";
            this.dangqianyiwuxiaofei.Size = new System.Drawing.Size(120, 21);
            this.dangqianyiwuxiaofei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage8.Controls.Add(this.dangqianyiwuxiaofei);
            // 
            // dataGrid4
            // 
            this.dataGrid4.Location = new System.Drawing.Point(6, 6);
            this.dataGrid4.Name = "dataGrid4";
            this.dataGrid4.Size = new System.Drawing.Size(860, 320);
            this.dataGrid4.ReadOnly = true;
            this.dataGrid4.DataMember = "";
            this.dataGrid4.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage7.Controls.Add(this.dataGrid4);
            // 
            // lblcap46
            // 
            this.lblcap46.Location = new System.Drawing.Point(10, 337);
            this.lblcap46.Name = "lblcap46";
            this.lblcap46.Size = new System.Drawing.Size(80, 20);
            this.lblcap46.Text = "还款次数";
            this.tabPage7.Controls.Add(this.lblcap46);
            // 
            // lhuankuancishu
            // 
            this.lhuankuancishu.Location = new System.Drawing.Point(90, 334);
            this.lhuankuancishu.Name = "lhuankuancishu";
            this.lhuankuancishu.Size = new System.Drawing.Size(120, 21);
            this.lhuankuancishu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage7.Controls.Add(this.lhuankuancishu);
            // 
            // lblcap47
            // 
            this.lblcap47.Location = new System.Drawing.Point(225, 337);
            this.lblcap47.Name = "lblcap47";
            this.lblcap47.Size = new System.Drawing.Size(80, 20);
            this.lblcap47.Text = "还款金额";
            this.tabPage7.Controls.Add(this.lblcap47);
            // 
            // lhuankuansum
            // 
            this.lhuankuansum.Location = new System.Drawing.Point(305, 334);
            this.lhuankuansum.Name = "lhuankuansum";
            this.lhuankuansum.Size = new System.Drawing.Size(120, 21);
            this.lhuankuansum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabPage7.Controls.Add(this.lhuankuansum);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(6, 392);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 26);
            this.button5.Text = "打印";
            this.tabPage6.Controls.Add(this.button5);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(106, 392);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 26);
            this.button10.Text = "导出";
            this.tabPage6.Controls.Add(this.button10);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(206, 392);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(90, 26);
            this.button7.Text = "充值结算";
            this.tabPage6.Controls.Add(this.button7);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 556);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 30);
            this.button1.Text = "充值消费";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(128, 556);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.Text = "信用卡服务";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(248, 556);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(110, 30);
            this.button6.Text = "积分礼品兑换";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.txtcard.Enter += new System.EventHandler(this.txtcard_Enter);
            this.txtname.Enter += new System.EventHandler(this.txtname_Enter);
            this.txttelephone.Enter += new System.EventHandler(this.txttelephone_Enter);
            this.radtele.CheckedChanged += new System.EventHandler(this.radtele_CheckedChanged);
            this.radname.Click += new System.EventHandler(this.radname_Click);
            this.Load += new System.EventHandler(this.F_member_delcard_Load);
            // 
            // F_member_xinxi
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(900, 596);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.AcceptButton = this.button3;
            this.Name = "F_member_xinxi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员查询";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_dangqianyiwu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_qita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xuka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_lipin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_tuikuanjilu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg_zhangdan)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
