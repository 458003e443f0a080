namespace launder.会员卡管理
{
    partial class F_member_add
    {
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bt_chuzhika = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chuxianjinfukuan = new System.Windows.Forms.TextBox();
            this.txtchuzhibank = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.chuname = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chusex = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chutel = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.chuadress = new System.Windows.Forms.TextBox();
            this.chushenfenzhenghao = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.churi = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.chuyue = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.chuchongzhijine = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chukaming = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtAddMoney = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.chukahao = new System.Windows.Forms.TextBox();
            this.chumima = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.youkahao6 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtmoney = new System.Windows.Forms.TextBox();
            this.txtyinlianka = new System.Windows.Forms.TextBox();
            this.rdbbank = new System.Windows.Forms.RadioButton();
            this.rdbmoney = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.youname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.youtel = new System.Windows.Forms.TextBox();
            this.yousex = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.youaddress = new System.Windows.Forms.TextBox();
            this.youshenfenzheng = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.youri = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.youyue = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.youkaming = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.youmima = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.youshiyounianxian = new System.Windows.Forms.DateTimePicker();
            this.youkahao = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblzhelv = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.chufakalei = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtxinxianjin = new System.Windows.Forms.TextBox();
            this.txtxinyinlian = new System.Windows.Forms.TextBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.txtxinname = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.comxinsex = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtxintel = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.txtxinaddress = new System.Windows.Forms.TextBox();
            this.txtxinshenfen = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.comxinri = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.comxinyue = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.combxinhkri = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.comxincardtype = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtxinxinedu = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.txtxincardId = new System.Windows.Forms.TextBox();
            this.txtxinmima = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.comxincardname = new System.Windows.Forms.ComboBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.cbbPrintNumbe = new System.Windows.Forms.ComboBox();
            this.cbbPrintNumbe1 = new System.Windows.Forms.ComboBox();
            this.cbbPrintNumbe2 = new System.Windows.Forms.ComboBox();
            this.chuchengbenfei = new System.Windows.Forms.Label();
            this.chukeyongjine = new System.Windows.Forms.Label();
            this.chuyouhuibilv = new System.Windows.Forms.Label();
            this.zuishaochongzhi = new System.Windows.Forms.Label();
            this.txtxincardchengben = new System.Windows.Forms.Label();
            this.txtxinshoufei = new System.Windows.Forms.Label();
            this.chushoufeijine = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.youshoufeijine = new System.Windows.Forms.Label();
            this.txtxindazhe = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.txtxinhkzhinanbilv = new System.Windows.Forms.Label();
            this.txtxinzuidihuankuanbilv = new System.Windows.Forms.Label();
            this.chufakariqi = new System.Windows.Forms.Label();
            this.dateTimeqixian = new System.Windows.Forms.Label();
            this.youfakariqi = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label82 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.cbb_Rfiddayin = new System.Windows.Forms.ComboBox();
            this.bt_Rfidsave = new System.Windows.Forms.Button();
            this.bt_Rfidesc = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tb_Rfidkahao = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tb_Rfidname = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.tb_Rfiddanwei = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.tb_Rfidaddress = new System.Windows.Forms.TextBox();
            this.tb_Rfidtel = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.dt_Rfidqixian = new System.Windows.Forms.DateTimePicker();
            this.num_Rfidcishu = new System.Windows.Forms.NumericUpDown();
            this.num_Rfidyinlian = new System.Windows.Forms.NumericUpDown();
            this.num_Rfidxianjin = new System.Windows.Forms.NumericUpDown();
            this.num_jiage = new System.Windows.Forms.NumericUpDown();
            this.label71 = new System.Windows.Forms.Label();
            this.cbb_chuzhiquyu = new System.Windows.Forms.ComboBox();
            this.label72 = new System.Windows.Forms.Label();
            this.cbb_youhuikaquyu = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.cbb_xinyongkaquyu = new System.Windows.Forms.ComboBox();
            this.label75 = new System.Windows.Forms.Label();
            this.cbb_bucaoquyu = new System.Windows.Forms.ComboBox();
            this.label77 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.palchuzhika = new System.Windows.Forms.Panel();
            this.palyouhuika = new System.Windows.Forms.Panel();
            this.palxinyongka = new System.Windows.Forms.Panel();
            this.palbucao = new System.Windows.Forms.Panel();
            this.btnchuzhika = new System.Windows.Forms.Button();
            this.btnyouhuika = new System.Windows.Forms.Button();
            this.btnxinyongka = new System.Windows.Forms.Button();
            this.btnbucao = new System.Windows.Forms.Button();
            this.pic_toplogo = new System.Windows.Forms.PictureBox();
            this.bt_pilaingfaka = new System.Windows.Forms.Button();
            this.ckb_yunxuchongzhi = new System.Windows.Forms.CheckBox();
            this.issendinfo = new System.Windows.Forms.CheckBox();
            this.issendinfoy = new System.Windows.Forms.CheckBox();
            this.issendinfox = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palchuzhika.SuspendLayout();
            this.palyouhuika.SuspendLayout();
            this.palxinyongka.SuspendLayout();
            this.palbucao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidcishu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidyinlian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidxianjin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_toplogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 64);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // pic_toplogo
            // 
            this.pic_toplogo.Location = new System.Drawing.Point(8, 6);
            this.pic_toplogo.Name = "pic_toplogo";
            this.pic_toplogo.Size = new System.Drawing.Size(160, 50);
            this.pic_toplogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.panel1.Controls.Add(this.pic_toplogo);
            // 
            // btnchuzhika
            // 
            this.btnchuzhika.Location = new System.Drawing.Point(190, 8);
            this.btnchuzhika.Name = "btnchuzhika";
            this.btnchuzhika.Size = new System.Drawing.Size(100, 40);
            this.btnchuzhika.Text = "储值卡";
            this.panel1.Controls.Add(this.btnchuzhika);
            // 
            // palchuzhika
            // 
            this.palchuzhika.Location = new System.Drawing.Point(190, 50);
            this.palchuzhika.Name = "palchuzhika";
            this.palchuzhika.Size = new System.Drawing.Size(100, 5);
            this.palchuzhika.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.palchuzhika);
            // 
            // btnyouhuika
            // 
            this.btnyouhuika.Location = new System.Drawing.Point(300, 8);
            this.btnyouhuika.Name = "btnyouhuika";
            this.btnyouhuika.Size = new System.Drawing.Size(100, 40);
            this.btnyouhuika.Text = "优惠卡";
            this.panel1.Controls.Add(this.btnyouhuika);
            // 
            // palyouhuika
            // 
            this.palyouhuika.Location = new System.Drawing.Point(300, 50);
            this.palyouhuika.Name = "palyouhuika";
            this.palyouhuika.Size = new System.Drawing.Size(100, 5);
            this.palyouhuika.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.palyouhuika);
            // 
            // btnxinyongka
            // 
            this.btnxinyongka.Location = new System.Drawing.Point(410, 8);
            this.btnxinyongka.Name = "btnxinyongka";
            this.btnxinyongka.Size = new System.Drawing.Size(100, 40);
            this.btnxinyongka.Text = "信用卡";
            this.panel1.Controls.Add(this.btnxinyongka);
            // 
            // palxinyongka
            // 
            this.palxinyongka.Location = new System.Drawing.Point(410, 50);
            this.palxinyongka.Name = "palxinyongka";
            this.palxinyongka.Size = new System.Drawing.Size(100, 5);
            this.palxinyongka.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.palxinyongka);
            // 
            // btnbucao
            // 
            this.btnbucao.Location = new System.Drawing.Point(520, 8);
            this.btnbucao.Name = "btnbucao";
            this.btnbucao.Size = new System.Drawing.Size(100, 40);
            this.btnbucao.Text = "补磁卡";
            this.panel1.Controls.Add(this.btnbucao);
            // 
            // palbucao
            // 
            this.palbucao.Location = new System.Drawing.Point(520, 50);
            this.palbucao.Name = "palbucao";
            this.palbucao.Size = new System.Drawing.Size(100, 5);
            this.palbucao.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.palbucao);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(900, 576);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(892, 550);
            this.tabPage2.Text = "储值卡(F7)";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage2);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(892, 550);
            this.tabPage1.Text = "优惠卡(F8)";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage1);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(892, 550);
            this.tabPage3.Text = "信用卡(F9)";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage3);
            // 
            // tabPage4
            // 
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(892, 550);
            this.tabPage4.Text = "RFID卡";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tabPage4);
            // 
            // groupBox17
            // 
            this.groupBox17.Location = new System.Drawing.Point(8, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(570, 80);
            this.groupBox17.Text = "卡类别";
            this.tabPage2.Controls.Add(this.groupBox17);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 20);
            this.label19.Text = "卡类别";
            this.groupBox17.Controls.Add(this.label19);
            // 
            // chufakalei
            // 
            this.chufakalei.Location = new System.Drawing.Point(100, 22);
            this.chufakalei.Name = "chufakalei";
            this.chufakalei.Size = new System.Drawing.Size(170, 21);
            this.chufakalei.Items.AddRange(new object[] {"IC卡", "磁条卡"});
            this.groupBox17.Controls.Add(this.chufakalei);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(290, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 20);
            this.label15.Text = "区域";
            this.groupBox17.Controls.Add(this.label15);
            // 
            // cbb_chuzhiquyu
            // 
            this.cbb_chuzhiquyu.Location = new System.Drawing.Point(380, 22);
            this.cbb_chuzhiquyu.Name = "cbb_chuzhiquyu";
            this.cbb_chuzhiquyu.Size = new System.Drawing.Size(170, 21);
            this.groupBox17.Controls.Add(this.cbb_chuzhiquyu);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 55);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 20);
            this.label17.Text = "打印";
            this.groupBox17.Controls.Add(this.label17);
            // 
            // cbbPrintNumbe
            // 
            this.cbbPrintNumbe.Location = new System.Drawing.Point(100, 52);
            this.cbbPrintNumbe.Name = "cbbPrintNumbe";
            this.cbbPrintNumbe.Size = new System.Drawing.Size(170, 21);
            this.cbbPrintNumbe.Items.AddRange(new object[] {"打印一份", "打印两份", "打印三份", "不打印"});
            this.groupBox17.Controls.Add(this.cbbPrintNumbe);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(290, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 20);
            this.label16.Text = "发卡日期";
            this.groupBox17.Controls.Add(this.label16);
            // 
            // chufakariqi
            // 
            this.chufakariqi.Location = new System.Drawing.Point(380, 52);
            this.chufakariqi.Name = "chufakariqi";
            this.chufakariqi.Size = new System.Drawing.Size(170, 21);
            this.chufakariqi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox17.Controls.Add(this.chufakariqi);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(8, 90);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(570, 230);
            this.groupBox6.Text = "卡信息";
            this.tabPage2.Controls.Add(this.groupBox6);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 20);
            this.label23.Text = "卡名称";
            this.groupBox6.Controls.Add(this.label23);
            // 
            // chukaming
            // 
            this.chukaming.Location = new System.Drawing.Point(100, 22);
            this.chukaming.Name = "chukaming";
            this.chukaming.Size = new System.Drawing.Size(170, 21);
            this.groupBox6.Controls.Add(this.chukaming);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(290, 25);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(90, 20);
            this.label29.Text = "卡号";
            this.groupBox6.Controls.Add(this.label29);
            // 
            // chukahao
            // 
            this.chukahao.Location = new System.Drawing.Point(380, 22);
            this.chukahao.Name = "chukahao";
            this.chukahao.Size = new System.Drawing.Size(170, 21);
            this.groupBox6.Controls.Add(this.chukahao);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 55);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 20);
            this.label28.Text = "密码";
            this.groupBox6.Controls.Add(this.label28);
            // 
            // chumima
            // 
            this.chumima.Location = new System.Drawing.Point(100, 52);
            this.chumima.Name = "chumima";
            this.chumima.Size = new System.Drawing.Size(170, 21);
            this.chumima.PasswordChar = '*';
            this.groupBox6.Controls.Add(this.chumima);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(290, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 20);
            this.label14.Text = "充值金额";
            this.groupBox6.Controls.Add(this.label14);
            // 
            // chuchongzhijine
            // 
            this.chuchongzhijine.Location = new System.Drawing.Point(380, 52);
            this.chuchongzhijine.Name = "chuchongzhijine";
            this.chuchongzhijine.Size = new System.Drawing.Size(170, 21);
            this.groupBox6.Controls.Add(this.chuchongzhijine);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 20);
            this.label12.Text = "赠送金额";
            this.groupBox6.Controls.Add(this.label12);
            // 
            // txtAddMoney
            // 
            this.txtAddMoney.Location = new System.Drawing.Point(100, 82);
            this.txtAddMoney.Name = "txtAddMoney";
            this.txtAddMoney.Size = new System.Drawing.Size(170, 21);
            this.groupBox6.Controls.Add(this.txtAddMoney);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(290, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "成本费";
            this.groupBox6.Controls.Add(this.label8);
            // 
            // chuchengbenfei
            // 
            this.chuchengbenfei.Location = new System.Drawing.Point(380, 82);
            this.chuchengbenfei.Name = "chuchengbenfei";
            this.chuchengbenfei.Size = new System.Drawing.Size(170, 21);
            this.chuchengbenfei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.chuchengbenfei);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 115);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 20);
            this.label33.Text = "可用金额";
            this.groupBox6.Controls.Add(this.label33);
            // 
            // chukeyongjine
            // 
            this.chukeyongjine.Location = new System.Drawing.Point(100, 112);
            this.chukeyongjine.Name = "chukeyongjine";
            this.chukeyongjine.Size = new System.Drawing.Size(170, 21);
            this.chukeyongjine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.chukeyongjine);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(290, 115);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 20);
            this.label18.Text = "折扣比率";
            this.groupBox6.Controls.Add(this.label18);
            // 
            // chuyouhuibilv
            // 
            this.chuyouhuibilv.Location = new System.Drawing.Point(380, 112);
            this.chuyouhuibilv.Name = "chuyouhuibilv";
            this.chuyouhuibilv.Size = new System.Drawing.Size(170, 21);
            this.chuyouhuibilv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.chuyouhuibilv);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.Text = "最少充值";
            this.groupBox6.Controls.Add(this.label11);
            // 
            // zuishaochongzhi
            // 
            this.zuishaochongzhi.Location = new System.Drawing.Point(100, 142);
            this.zuishaochongzhi.Name = "zuishaochongzhi";
            this.zuishaochongzhi.Size = new System.Drawing.Size(170, 21);
            this.zuishaochongzhi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.zuishaochongzhi);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(290, 145);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 20);
            this.label21.Text = "收费金额";
            this.groupBox6.Controls.Add(this.label21);
            // 
            // chushoufeijine
            // 
            this.chushoufeijine.Location = new System.Drawing.Point(380, 142);
            this.chushoufeijine.Name = "chushoufeijine";
            this.chushoufeijine.Size = new System.Drawing.Size(170, 21);
            this.chushoufeijine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.chushoufeijine);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 175);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 20);
            this.label24.Text = "有效期";
            this.groupBox6.Controls.Add(this.label24);
            // 
            // dateTimeqixian
            // 
            this.dateTimeqixian.Location = new System.Drawing.Point(100, 172);
            this.dateTimeqixian.Name = "dateTimeqixian";
            this.dateTimeqixian.Size = new System.Drawing.Size(170, 21);
            this.dateTimeqixian.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.dateTimeqixian);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(380, 172);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(170, 21);
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox6.Controls.Add(this.label12);
            // 
            // ckb_yunxuchongzhi
            // 
            this.ckb_yunxuchongzhi.Location = new System.Drawing.Point(10, 202);
            this.ckb_yunxuchongzhi.Name = "ckb_yunxuchongzhi";
            this.ckb_yunxuchongzhi.Size = new System.Drawing.Size(260, 24);
            this.ckb_yunxuchongzhi.Text = "允许充值";
            this.groupBox6.Controls.Add(this.ckb_yunxuchongzhi);
            // 
            // issendinfo
            // 
            this.issendinfo.Location = new System.Drawing.Point(290, 202);
            this.issendinfo.Name = "issendinfo";
            this.issendinfo.Size = new System.Drawing.Size(260, 24);
            this.issendinfo.Text = "发送短信";
            this.groupBox6.Controls.Add(this.issendinfo);
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(584, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(296, 314);
            this.groupBox8.Text = "会员信息";
            this.tabPage2.Controls.Add(this.groupBox8);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 20);
            this.label30.Text = "姓名";
            this.groupBox8.Controls.Add(this.label30);
            // 
            // chuname
            // 
            this.chuname.Location = new System.Drawing.Point(100, 22);
            this.chuname.Name = "chuname";
            this.chuname.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.chuname);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 55);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 20);
            this.label25.Text = "性别";
            this.groupBox8.Controls.Add(this.label25);
            // 
            // chusex
            // 
            this.chusex.Location = new System.Drawing.Point(100, 52);
            this.chusex.Name = "chusex";
            this.chusex.Size = new System.Drawing.Size(180, 21);
            this.chusex.Items.AddRange(new object[] {"男", "女"});
            this.groupBox8.Controls.Add(this.chusex);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 85);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 20);
            this.label20.Text = "电话";
            this.groupBox8.Controls.Add(this.label20);
            // 
            // chutel
            // 
            this.chutel.Location = new System.Drawing.Point(100, 82);
            this.chutel.Name = "chutel";
            this.chutel.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.chutel);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 115);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(90, 20);
            this.label31.Text = "地址";
            this.groupBox8.Controls.Add(this.label31);
            // 
            // chuadress
            // 
            this.chuadress.Location = new System.Drawing.Point(100, 112);
            this.chuadress.Name = "chuadress";
            this.chuadress.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.chuadress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.Text = "身份证号";
            this.groupBox8.Controls.Add(this.label2);
            // 
            // chushenfenzhenghao
            // 
            this.chushenfenzhenghao.Location = new System.Drawing.Point(100, 142);
            this.chushenfenzhenghao.Name = "chushenfenzhenghao";
            this.chushenfenzhenghao.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.chushenfenzhenghao);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "生日(月)";
            this.groupBox8.Controls.Add(this.label4);
            // 
            // chuyue
            // 
            this.chuyue.Location = new System.Drawing.Point(100, 172);
            this.chuyue.Name = "chuyue";
            this.chuyue.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.chuyue);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 205);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Text = "生日(日)";
            this.groupBox8.Controls.Add(this.label6);
            // 
            // churi
            // 
            this.churi.Location = new System.Drawing.Point(100, 202);
            this.churi.Name = "churi";
            this.churi.Size = new System.Drawing.Size(180, 21);
            this.groupBox8.Controls.Add(this.churi);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(100, 232);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(180, 21);
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox8.Controls.Add(this.label30);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 324);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(570, 110);
            this.groupBox1.Text = "付款方式";
            this.tabPage2.Controls.Add(this.groupBox1);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(10, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(260, 24);
            this.radioButton1.Text = "现金付款";
            this.radioButton1.Checked = true;
            this.groupBox1.Controls.Add(this.radioButton1);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(290, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(260, 24);
            this.radioButton2.Text = "银联卡付款";
            this.groupBox1.Controls.Add(this.radioButton2);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.Text = "现金";
            this.groupBox1.Controls.Add(this.label5);
            // 
            // chuxianjinfukuan
            // 
            this.chuxianjinfukuan.Location = new System.Drawing.Point(100, 52);
            this.chuxianjinfukuan.Name = "chuxianjinfukuan";
            this.chuxianjinfukuan.Size = new System.Drawing.Size(170, 21);
            this.groupBox1.Controls.Add(this.chuxianjinfukuan);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(290, 55);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 20);
            this.label22.Text = "银联卡";
            this.groupBox1.Controls.Add(this.label22);
            // 
            // txtchuzhibank
            // 
            this.txtchuzhibank.Location = new System.Drawing.Point(380, 52);
            this.txtchuzhibank.Name = "txtchuzhibank";
            this.txtchuzhibank.Size = new System.Drawing.Size(170, 21);
            this.groupBox1.Controls.Add(this.txtchuzhibank);
            // 
            // bt_chuzhika
            // 
            this.bt_chuzhika.Location = new System.Drawing.Point(8, 450);
            this.bt_chuzhika.Name = "bt_chuzhika";
            this.bt_chuzhika.Size = new System.Drawing.Size(105, 32);
            this.bt_chuzhika.Text = "发卡(Enter)";
            this.tabPage2.Controls.Add(this.bt_chuzhika);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(123, 450);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(105, 32);
            this.button8.Text = "扫码支付";
            this.tabPage2.Controls.Add(this.button8);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(238, 450);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(105, 32);
            this.button9.Text = "收款码";
            this.tabPage2.Controls.Add(this.button9);
            // 
            // bt_pilaingfaka
            // 
            this.bt_pilaingfaka.Location = new System.Drawing.Point(353, 450);
            this.bt_pilaingfaka.Name = "bt_pilaingfaka";
            this.bt_pilaingfaka.Size = new System.Drawing.Size(105, 32);
            this.bt_pilaingfaka.Text = "批量发卡";
            this.tabPage2.Controls.Add(this.bt_pilaingfaka);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(468, 450);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(105, 32);
            this.button4.Text = "退出(Esc)";
            this.tabPage2.Controls.Add(this.button4);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(570, 200);
            this.groupBox3.Text = "卡信息";
            this.tabPage1.Controls.Add(this.groupBox3);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Text = "卡名称";
            this.groupBox3.Controls.Add(this.label7);
            // 
            // youkaming
            // 
            this.youkaming.Location = new System.Drawing.Point(100, 22);
            this.youkaming.Name = "youkaming";
            this.youkaming.Size = new System.Drawing.Size(170, 21);
            this.groupBox3.Controls.Add(this.youkaming);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(290, 25);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(90, 20);
            this.label27.Text = "卡号";
            this.groupBox3.Controls.Add(this.label27);
            // 
            // youkahao
            // 
            this.youkahao.Location = new System.Drawing.Point(380, 22);
            this.youkahao.Name = "youkahao";
            this.youkahao.Size = new System.Drawing.Size(170, 21);
            this.groupBox3.Controls.Add(this.youkahao);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 55);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(90, 20);
            this.label26.Text = "密码";
            this.groupBox3.Controls.Add(this.label26);
            // 
            // youmima
            // 
            this.youmima.Location = new System.Drawing.Point(100, 52);
            this.youmima.Name = "youmima";
            this.youmima.Size = new System.Drawing.Size(170, 21);
            this.youmima.PasswordChar = '*';
            this.groupBox3.Controls.Add(this.youmima);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(290, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "收费金额";
            this.groupBox3.Controls.Add(this.label9);
            // 
            // youshoufeijine
            // 
            this.youshoufeijine.Location = new System.Drawing.Point(380, 52);
            this.youshoufeijine.Name = "youshoufeijine";
            this.youshoufeijine.Size = new System.Drawing.Size(170, 21);
            this.youshoufeijine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox3.Controls.Add(this.youshoufeijine);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 85);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(90, 20);
            this.label34.Text = "折扣率";
            this.groupBox3.Controls.Add(this.label34);
            // 
            // lblzhelv
            // 
            this.lblzhelv.Location = new System.Drawing.Point(100, 82);
            this.lblzhelv.Name = "lblzhelv";
            this.lblzhelv.Size = new System.Drawing.Size(170, 21);
            this.lblzhelv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox3.Controls.Add(this.lblzhelv);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(290, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Text = "使用年限";
            this.groupBox3.Controls.Add(this.label3);
            // 
            // youshiyounianxian
            // 
            this.youshiyounianxian.Location = new System.Drawing.Point(380, 82);
            this.youshiyounianxian.Name = "youshiyounianxian";
            this.youshiyounianxian.Size = new System.Drawing.Size(170, 21);
            this.groupBox3.Controls.Add(this.youshiyounianxian);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.Text = "发卡日期";
            this.groupBox3.Controls.Add(this.label10);
            // 
            // youfakariqi
            // 
            this.youfakariqi.Location = new System.Drawing.Point(100, 112);
            this.youfakariqi.Name = "youfakariqi";
            this.youfakariqi.Size = new System.Drawing.Size(170, 21);
            this.youfakariqi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox3.Controls.Add(this.youfakariqi);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(290, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Text = "区域";
            this.groupBox3.Controls.Add(this.label1);
            // 
            // cbb_youhuikaquyu
            // 
            this.cbb_youhuikaquyu.Location = new System.Drawing.Point(380, 112);
            this.cbb_youhuikaquyu.Name = "cbb_youhuikaquyu";
            this.cbb_youhuikaquyu.Size = new System.Drawing.Size(170, 21);
            this.groupBox3.Controls.Add(this.cbb_youhuikaquyu);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 145);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(90, 20);
            this.label32.Text = "打印";
            this.groupBox3.Controls.Add(this.label32);
            // 
            // cbbPrintNumbe1
            // 
            this.cbbPrintNumbe1.Location = new System.Drawing.Point(100, 142);
            this.cbbPrintNumbe1.Name = "cbbPrintNumbe1";
            this.cbbPrintNumbe1.Size = new System.Drawing.Size(170, 21);
            this.cbbPrintNumbe1.Items.AddRange(new object[] {"打印一份", "打印两份", "打印三份", "不打印"});
            this.groupBox3.Controls.Add(this.cbbPrintNumbe1);
            // 
            // issendinfoy
            // 
            this.issendinfoy.Location = new System.Drawing.Point(290, 142);
            this.issendinfoy.Name = "issendinfoy";
            this.issendinfoy.Size = new System.Drawing.Size(260, 24);
            this.issendinfoy.Text = "发送短信";
            this.groupBox3.Controls.Add(this.issendinfoy);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(584, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 280);
            this.groupBox4.Text = "会员信息";
            this.tabPage1.Controls.Add(this.groupBox4);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(90, 20);
            this.label35.Text = "姓名";
            this.groupBox4.Controls.Add(this.label35);
            // 
            // youname
            // 
            this.youname.Location = new System.Drawing.Point(100, 22);
            this.youname.Name = "youname";
            this.youname.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youname);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 55);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 20);
            this.label36.Text = "性别";
            this.groupBox4.Controls.Add(this.label36);
            // 
            // yousex
            // 
            this.yousex.Location = new System.Drawing.Point(100, 52);
            this.yousex.Name = "yousex";
            this.yousex.Size = new System.Drawing.Size(180, 21);
            this.yousex.Items.AddRange(new object[] {"男", "女"});
            this.groupBox4.Controls.Add(this.yousex);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 85);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(90, 20);
            this.label37.Text = "电话";
            this.groupBox4.Controls.Add(this.label37);
            // 
            // youtel
            // 
            this.youtel.Location = new System.Drawing.Point(100, 82);
            this.youtel.Name = "youtel";
            this.youtel.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youtel);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(10, 115);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 20);
            this.label38.Text = "地址";
            this.groupBox4.Controls.Add(this.label38);
            // 
            // youaddress
            // 
            this.youaddress.Location = new System.Drawing.Point(100, 112);
            this.youaddress.Name = "youaddress";
            this.youaddress.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youaddress);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(10, 145);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(90, 20);
            this.label39.Text = "身份证号";
            this.groupBox4.Controls.Add(this.label39);
            // 
            // youshenfenzheng
            // 
            this.youshenfenzheng.Location = new System.Drawing.Point(100, 142);
            this.youshenfenzheng.Name = "youshenfenzheng";
            this.youshenfenzheng.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youshenfenzheng);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 175);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(90, 20);
            this.label40.Text = "生日(月)";
            this.groupBox4.Controls.Add(this.label40);
            // 
            // youyue
            // 
            this.youyue.Location = new System.Drawing.Point(100, 172);
            this.youyue.Name = "youyue";
            this.youyue.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youyue);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 205);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(90, 20);
            this.label41.Text = "生日(日)";
            this.groupBox4.Controls.Add(this.label41);
            // 
            // youri
            // 
            this.youri.Location = new System.Drawing.Point(100, 202);
            this.youri.Name = "youri";
            this.youri.Size = new System.Drawing.Size(180, 21);
            this.groupBox4.Controls.Add(this.youri);
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(8, 210);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(570, 110);
            this.groupBox5.Text = "付款方式";
            this.tabPage1.Controls.Add(this.groupBox5);
            // 
            // rdbmoney
            // 
            this.rdbmoney.Location = new System.Drawing.Point(10, 22);
            this.rdbmoney.Name = "rdbmoney";
            this.rdbmoney.Size = new System.Drawing.Size(260, 24);
            this.rdbmoney.Text = "现金付款";
            this.rdbmoney.Checked = true;
            this.groupBox5.Controls.Add(this.rdbmoney);
            // 
            // rdbbank
            // 
            this.rdbbank.Location = new System.Drawing.Point(290, 22);
            this.rdbbank.Name = "rdbbank";
            this.rdbbank.Size = new System.Drawing.Size(260, 24);
            this.rdbbank.Text = "银联卡付款";
            this.groupBox5.Controls.Add(this.rdbbank);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 55);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(90, 20);
            this.label42.Text = "现金";
            this.groupBox5.Controls.Add(this.label42);
            // 
            // txtmoney
            // 
            this.txtmoney.Location = new System.Drawing.Point(100, 52);
            this.txtmoney.Name = "txtmoney";
            this.txtmoney.Size = new System.Drawing.Size(170, 21);
            this.groupBox5.Controls.Add(this.txtmoney);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(290, 55);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(90, 20);
            this.label43.Text = "银联卡";
            this.groupBox5.Controls.Add(this.label43);
            // 
            // txtyinlianka
            // 
            this.txtyinlianka.Location = new System.Drawing.Point(380, 52);
            this.txtyinlianka.Name = "txtyinlianka";
            this.txtyinlianka.Size = new System.Drawing.Size(170, 21);
            this.groupBox5.Controls.Add(this.txtyinlianka);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 450);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 32);
            this.button1.Text = "发卡(Enter)";
            this.tabPage1.Controls.Add(this.button1);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(123, 450);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(105, 32);
            this.button10.Text = "扫码支付";
            this.tabPage1.Controls.Add(this.button10);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(238, 450);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(105, 32);
            this.button11.Text = "收款码";
            this.tabPage1.Controls.Add(this.button11);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(353, 450);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 32);
            this.button2.Text = "退出(Esc)";
            this.tabPage1.Controls.Add(this.button2);
            // 
            // groupBox14
            // 
            this.groupBox14.Location = new System.Drawing.Point(8, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(570, 256);
            this.groupBox14.Text = "卡信息";
            this.tabPage3.Controls.Add(this.groupBox14);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 25);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(90, 20);
            this.label44.Text = "卡类型";
            this.groupBox14.Controls.Add(this.label44);
            // 
            // comxincardtype
            // 
            this.comxincardtype.Location = new System.Drawing.Point(100, 22);
            this.comxincardtype.Name = "comxincardtype";
            this.comxincardtype.Size = new System.Drawing.Size(170, 21);
            this.comxincardtype.Items.AddRange(new object[] {"IC卡", "磁条卡"});
            this.groupBox14.Controls.Add(this.comxincardtype);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(290, 25);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(90, 20);
            this.label46.Text = "卡名称";
            this.groupBox14.Controls.Add(this.label46);
            // 
            // comxincardname
            // 
            this.comxincardname.Location = new System.Drawing.Point(380, 22);
            this.comxincardname.Name = "comxincardname";
            this.comxincardname.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.comxincardname);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(10, 55);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(90, 20);
            this.label59.Text = "卡号";
            this.groupBox14.Controls.Add(this.label59);
            // 
            // txtxincardId
            // 
            this.txtxincardId.Location = new System.Drawing.Point(100, 52);
            this.txtxincardId.Name = "txtxincardId";
            this.txtxincardId.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.txtxincardId);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(290, 55);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(90, 20);
            this.label58.Text = "密码";
            this.groupBox14.Controls.Add(this.label58);
            // 
            // txtxinmima
            // 
            this.txtxinmima.Location = new System.Drawing.Point(380, 52);
            this.txtxinmima.Name = "txtxinmima";
            this.txtxinmima.Size = new System.Drawing.Size(170, 21);
            this.txtxinmima.PasswordChar = '*';
            this.groupBox14.Controls.Add(this.txtxinmima);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(10, 85);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(90, 20);
            this.label57.Text = "信用额度";
            this.groupBox14.Controls.Add(this.label57);
            // 
            // txtxinxinedu
            // 
            this.txtxinxinedu.Location = new System.Drawing.Point(100, 82);
            this.txtxinxinedu.Name = "txtxinxinedu";
            this.txtxinxinedu.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.txtxinxinedu);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(290, 85);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(90, 20);
            this.label45.Text = "成本费";
            this.groupBox14.Controls.Add(this.label45);
            // 
            // txtxincardchengben
            // 
            this.txtxincardchengben.Location = new System.Drawing.Point(380, 82);
            this.txtxincardchengben.Name = "txtxincardchengben";
            this.txtxincardchengben.Size = new System.Drawing.Size(170, 21);
            this.txtxincardchengben.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.txtxincardchengben);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 115);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 20);
            this.label47.Text = "收费金额";
            this.groupBox14.Controls.Add(this.label47);
            // 
            // txtxinshoufei
            // 
            this.txtxinshoufei.Location = new System.Drawing.Point(100, 112);
            this.txtxinshoufei.Name = "txtxinshoufei";
            this.txtxinshoufei.Size = new System.Drawing.Size(170, 21);
            this.txtxinshoufei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.txtxinshoufei);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(290, 115);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 20);
            this.label48.Text = "折扣率";
            this.groupBox14.Controls.Add(this.label48);
            // 
            // txtxindazhe
            // 
            this.txtxindazhe.Location = new System.Drawing.Point(380, 112);
            this.txtxindazhe.Name = "txtxindazhe";
            this.txtxindazhe.Size = new System.Drawing.Size(170, 21);
            this.txtxindazhe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.txtxindazhe);
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(10, 145);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(90, 20);
            this.label49.Text = "还款期限";
            this.groupBox14.Controls.Add(this.label49);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(100, 142);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.textBox2);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(290, 145);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(90, 20);
            this.label50.Text = "还款日";
            this.groupBox14.Controls.Add(this.label50);
            // 
            // combxinhkri
            // 
            this.combxinhkri.Location = new System.Drawing.Point(380, 142);
            this.combxinhkri.Name = "combxinhkri";
            this.combxinhkri.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.combxinhkri);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(10, 175);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(90, 20);
            this.label51.Text = "滞纳比率";
            this.groupBox14.Controls.Add(this.label51);
            // 
            // txtxinhkzhinanbilv
            // 
            this.txtxinhkzhinanbilv.Location = new System.Drawing.Point(100, 172);
            this.txtxinhkzhinanbilv.Name = "txtxinhkzhinanbilv";
            this.txtxinhkzhinanbilv.Size = new System.Drawing.Size(170, 21);
            this.txtxinhkzhinanbilv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.txtxinhkzhinanbilv);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(290, 175);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(90, 20);
            this.label52.Text = "最低还款";
            this.groupBox14.Controls.Add(this.label52);
            // 
            // txtxinzuidihuankuanbilv
            // 
            this.txtxinzuidihuankuanbilv.Location = new System.Drawing.Point(380, 172);
            this.txtxinzuidihuankuanbilv.Name = "txtxinzuidihuankuanbilv";
            this.txtxinzuidihuankuanbilv.Size = new System.Drawing.Size(170, 21);
            this.txtxinzuidihuankuanbilv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.txtxinzuidihuankuanbilv);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(10, 205);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(90, 20);
            this.label53.Text = "发卡日期";
            this.groupBox14.Controls.Add(this.label53);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(100, 202);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(170, 21);
            this.dateTimePicker1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.groupBox14.Controls.Add(this.dateTimePicker1);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(290, 205);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(90, 20);
            this.label54.Text = "区域";
            this.groupBox14.Controls.Add(this.label54);
            // 
            // cbb_xinyongkaquyu
            // 
            this.cbb_xinyongkaquyu.Location = new System.Drawing.Point(380, 202);
            this.cbb_xinyongkaquyu.Name = "cbb_xinyongkaquyu";
            this.cbb_xinyongkaquyu.Size = new System.Drawing.Size(170, 21);
            this.groupBox14.Controls.Add(this.cbb_xinyongkaquyu);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(10, 235);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(90, 20);
            this.label55.Text = "打印";
            this.groupBox14.Controls.Add(this.label55);
            // 
            // cbbPrintNumbe2
            // 
            this.cbbPrintNumbe2.Location = new System.Drawing.Point(100, 232);
            this.cbbPrintNumbe2.Name = "cbbPrintNumbe2";
            this.cbbPrintNumbe2.Size = new System.Drawing.Size(170, 21);
            this.cbbPrintNumbe2.Items.AddRange(new object[] {"打印一份", "打印两份", "打印三份", "不打印"});
            this.groupBox14.Controls.Add(this.cbbPrintNumbe2);
            // 
            // issendinfox
            // 
            this.issendinfox.Location = new System.Drawing.Point(290, 232);
            this.issendinfox.Name = "issendinfox";
            this.issendinfox.Size = new System.Drawing.Size(260, 24);
            this.issendinfox.Text = "发送短信";
            this.groupBox14.Controls.Add(this.issendinfox);
            // 
            // groupBox13
            // 
            this.groupBox13.Location = new System.Drawing.Point(584, 6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(296, 256);
            this.groupBox13.Text = "会员信息";
            this.tabPage3.Controls.Add(this.groupBox13);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(10, 25);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(90, 20);
            this.label56.Text = "姓名";
            this.groupBox13.Controls.Add(this.label56);
            // 
            // txtxinname
            // 
            this.txtxinname.Location = new System.Drawing.Point(100, 22);
            this.txtxinname.Name = "txtxinname";
            this.txtxinname.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.txtxinname);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(10, 55);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(90, 20);
            this.label60.Text = "性别";
            this.groupBox13.Controls.Add(this.label60);
            // 
            // comxinsex
            // 
            this.comxinsex.Location = new System.Drawing.Point(100, 52);
            this.comxinsex.Name = "comxinsex";
            this.comxinsex.Size = new System.Drawing.Size(180, 21);
            this.comxinsex.Items.AddRange(new object[] {"男", "女"});
            this.groupBox13.Controls.Add(this.comxinsex);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(10, 85);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(90, 20);
            this.label61.Text = "电话";
            this.groupBox13.Controls.Add(this.label61);
            // 
            // txtxintel
            // 
            this.txtxintel.Location = new System.Drawing.Point(100, 82);
            this.txtxintel.Name = "txtxintel";
            this.txtxintel.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.txtxintel);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(10, 115);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(90, 20);
            this.label62.Text = "地址";
            this.groupBox13.Controls.Add(this.label62);
            // 
            // txtxinaddress
            // 
            this.txtxinaddress.Location = new System.Drawing.Point(100, 112);
            this.txtxinaddress.Name = "txtxinaddress";
            this.txtxinaddress.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.txtxinaddress);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(10, 145);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(90, 20);
            this.label63.Text = "身份证号";
            this.groupBox13.Controls.Add(this.label63);
            // 
            // txtxinshenfen
            // 
            this.txtxinshenfen.Location = new System.Drawing.Point(100, 142);
            this.txtxinshenfen.Name = "txtxinshenfen";
            this.txtxinshenfen.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.txtxinshenfen);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(10, 175);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(90, 20);
            this.label64.Text = "生日(月)";
            this.groupBox13.Controls.Add(this.label64);
            // 
            // comxinyue
            // 
            this.comxinyue.Location = new System.Drawing.Point(100, 172);
            this.comxinyue.Name = "comxinyue";
            this.comxinyue.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.comxinyue);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(10, 205);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(90, 20);
            this.label65.Text = "生日(日)";
            this.groupBox13.Controls.Add(this.label65);
            // 
            // comxinri
            // 
            this.comxinri.Location = new System.Drawing.Point(100, 202);
            this.comxinri.Name = "comxinri";
            this.comxinri.Size = new System.Drawing.Size(180, 21);
            this.groupBox13.Controls.Add(this.comxinri);
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new System.Drawing.Point(8, 266);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(570, 130);
            this.groupBox11.Text = "付款";
            this.tabPage3.Controls.Add(this.groupBox11);
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(6, 18);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(556, 106);
            this.groupBox12.Text = "付款方式";
            this.groupBox11.Controls.Add(this.groupBox12);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(10, 22);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(260, 24);
            this.radioButton4.Text = "现金付款";
            this.radioButton4.Checked = true;
            this.groupBox12.Controls.Add(this.radioButton4);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(290, 22);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(260, 24);
            this.radioButton3.Text = "银联卡付款";
            this.groupBox12.Controls.Add(this.radioButton3);
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(10, 55);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(90, 20);
            this.label82.Text = "现金";
            this.groupBox12.Controls.Add(this.label82);
            // 
            // txtxinxianjin
            // 
            this.txtxinxianjin.Location = new System.Drawing.Point(100, 52);
            this.txtxinxianjin.Name = "txtxinxianjin";
            this.txtxinxianjin.Size = new System.Drawing.Size(170, 21);
            this.groupBox12.Controls.Add(this.txtxinxianjin);
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(290, 55);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(90, 20);
            this.label74.Text = "银联卡";
            this.groupBox12.Controls.Add(this.label74);
            // 
            // txtxinyinlian
            // 
            this.txtxinyinlian.Location = new System.Drawing.Point(380, 52);
            this.txtxinyinlian.Name = "txtxinyinlian";
            this.txtxinyinlian.Size = new System.Drawing.Size(170, 21);
            this.groupBox12.Controls.Add(this.txtxinyinlian);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(584, 270);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(296, 20);
            this.label65.Text = "";
            this.tabPage3.Controls.Add(this.label65);
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(584, 296);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(180, 21);
            this.textBox20.ReadOnly = true;
            this.tabPage3.Controls.Add(this.textBox20);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(8, 450);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(105, 32);
            this.button5.Text = "发卡(Enter)";
            this.tabPage3.Controls.Add(this.button5);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(123, 450);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(105, 32);
            this.button3.Text = "扫码支付";
            this.tabPage3.Controls.Add(this.button3);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(238, 450);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(105, 32);
            this.button7.Text = "收款码";
            this.tabPage3.Controls.Add(this.button7);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(353, 450);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(105, 32);
            this.button6.Text = "退出(Esc)";
            this.tabPage3.Controls.Add(this.button6);
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(8, 6);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(570, 60);
            this.groupBox9.Text = "卡号";
            this.tabPage4.Controls.Add(this.groupBox9);
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(10, 25);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(90, 20);
            this.label76.Text = "卡号";
            this.groupBox9.Controls.Add(this.label76);
            // 
            // tb_Rfidkahao
            // 
            this.tb_Rfidkahao.Location = new System.Drawing.Point(100, 22);
            this.tb_Rfidkahao.Name = "tb_Rfidkahao";
            this.tb_Rfidkahao.Size = new System.Drawing.Size(170, 21);
            this.groupBox9.Controls.Add(this.tb_Rfidkahao);
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(290, 25);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(90, 20);
            this.label66.Text = "区域";
            this.groupBox9.Controls.Add(this.label66);
            // 
            // cbb_bucaoquyu
            // 
            this.cbb_bucaoquyu.Location = new System.Drawing.Point(380, 22);
            this.cbb_bucaoquyu.Name = "cbb_bucaoquyu";
            this.cbb_bucaoquyu.Size = new System.Drawing.Size(170, 21);
            this.groupBox9.Controls.Add(this.cbb_bucaoquyu);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(8, 70);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(570, 160);
            this.groupBox7.Text = "客户信息";
            this.tabPage4.Controls.Add(this.groupBox7);
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(10, 25);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(90, 20);
            this.label68.Text = "名称";
            this.groupBox7.Controls.Add(this.label68);
            // 
            // tb_Rfidname
            // 
            this.tb_Rfidname.Location = new System.Drawing.Point(100, 22);
            this.tb_Rfidname.Name = "tb_Rfidname";
            this.tb_Rfidname.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.tb_Rfidname);
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(290, 25);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(90, 20);
            this.label69.Text = "单位";
            this.groupBox7.Controls.Add(this.label69);
            // 
            // tb_Rfiddanwei
            // 
            this.tb_Rfiddanwei.Location = new System.Drawing.Point(380, 22);
            this.tb_Rfiddanwei.Name = "tb_Rfiddanwei";
            this.tb_Rfiddanwei.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.tb_Rfiddanwei);
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(10, 55);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(90, 20);
            this.label70.Text = "地址";
            this.groupBox7.Controls.Add(this.label70);
            // 
            // tb_Rfidaddress
            // 
            this.tb_Rfidaddress.Location = new System.Drawing.Point(100, 52);
            this.tb_Rfidaddress.Name = "tb_Rfidaddress";
            this.tb_Rfidaddress.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.tb_Rfidaddress);
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(290, 55);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(90, 20);
            this.label67.Text = "电话";
            this.groupBox7.Controls.Add(this.label67);
            // 
            // tb_Rfidtel
            // 
            this.tb_Rfidtel.Location = new System.Drawing.Point(380, 52);
            this.tb_Rfidtel.Name = "tb_Rfidtel";
            this.tb_Rfidtel.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.tb_Rfidtel);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(10, 85);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(90, 20);
            this.label71.Text = "期限";
            this.groupBox7.Controls.Add(this.label71);
            // 
            // dt_Rfidqixian
            // 
            this.dt_Rfidqixian.Location = new System.Drawing.Point(100, 82);
            this.dt_Rfidqixian.Name = "dt_Rfidqixian";
            this.dt_Rfidqixian.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.dt_Rfidqixian);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(290, 85);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(90, 20);
            this.label72.Text = "次数";
            this.groupBox7.Controls.Add(this.label72);
            // 
            // num_Rfidcishu
            // 
            this.num_Rfidcishu.Location = new System.Drawing.Point(380, 82);
            this.num_Rfidcishu.Name = "num_Rfidcishu";
            this.num_Rfidcishu.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.num_Rfidcishu);
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(10, 115);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(90, 20);
            this.label73.Text = "价格";
            this.groupBox7.Controls.Add(this.label73);
            // 
            // num_jiage
            // 
            this.num_jiage.Location = new System.Drawing.Point(100, 112);
            this.num_jiage.Name = "num_jiage";
            this.num_jiage.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.num_jiage);
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(290, 115);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(90, 20);
            this.label75.Text = "现金";
            this.groupBox7.Controls.Add(this.label75);
            // 
            // num_Rfidxianjin
            // 
            this.num_Rfidxianjin.Location = new System.Drawing.Point(380, 112);
            this.num_Rfidxianjin.Name = "num_Rfidxianjin";
            this.num_Rfidxianjin.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.num_Rfidxianjin);
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(10, 145);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(90, 20);
            this.label77.Text = "银联卡";
            this.groupBox7.Controls.Add(this.label77);
            // 
            // num_Rfidyinlian
            // 
            this.num_Rfidyinlian.Location = new System.Drawing.Point(100, 142);
            this.num_Rfidyinlian.Name = "num_Rfidyinlian";
            this.num_Rfidyinlian.Size = new System.Drawing.Size(170, 21);
            this.groupBox7.Controls.Add(this.num_Rfidyinlian);
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(8, 234);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(570, 90);
            this.groupBox10.Text = "付款";
            this.tabPage4.Controls.Add(this.groupBox10);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(10, 22);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(260, 24);
            this.radioButton5.Text = "现金";
            this.radioButton5.Checked = true;
            this.groupBox10.Controls.Add(this.radioButton5);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(290, 22);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(260, 24);
            this.radioButton6.Text = "银联卡";
            this.groupBox10.Controls.Add(this.radioButton6);
            // 
            // cbb_Rfiddayin
            // 
            this.cbb_Rfiddayin.Location = new System.Drawing.Point(100, 52);
            this.cbb_Rfiddayin.Name = "cbb_Rfiddayin";
            this.cbb_Rfiddayin.Size = new System.Drawing.Size(170, 21);
            this.cbb_Rfiddayin.Items.AddRange(new object[] {"打印一份", "打印两份", "打印三份", "不打印"});
            this.groupBox10.Controls.Add(this.cbb_Rfiddayin);
            // 
            // bt_Rfidsave
            // 
            this.bt_Rfidsave.Location = new System.Drawing.Point(8, 340);
            this.bt_Rfidsave.Name = "bt_Rfidsave";
            this.bt_Rfidsave.Size = new System.Drawing.Size(105, 32);
            this.bt_Rfidsave.Text = "保存";
            this.tabPage4.Controls.Add(this.bt_Rfidsave);
            // 
            // bt_Rfidesc
            // 
            this.bt_Rfidesc.Location = new System.Drawing.Point(123, 340);
            this.bt_Rfidesc.Name = "bt_Rfidesc";
            this.bt_Rfidesc.Size = new System.Drawing.Size(105, 32);
            this.bt_Rfidesc.Text = "退出";
            this.tabPage4.Controls.Add(this.bt_Rfidesc);
            this.Closed += new System.EventHandler(this.F_member_add_Closed);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_member_add_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_member_add_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_member_add_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_member_add_KeyUp);
            this.Load += new System.EventHandler(this.F_member_add_Load);
            this.Shown += new System.EventHandler(this.F_member_add_Shown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.chuchongzhijine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Nummbei_IS_KeyPress);
            this.txtAddMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Nummbei_IS_KeyPress);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            this.bt_Rfidesc.Click += new System.EventHandler(this.bt_Rfidesc_Click);
            this.bt_Rfidsave.Click += new System.EventHandler(this.bt_Rfidsave_Click);
            this.bt_chuzhika.Click += new System.EventHandler(this.bt_chuzhika_Click);
            this.bt_pilaingfaka.Click += new System.EventHandler(this.bt_pilaingfaka_Click);
            this.button5.Click += new System.EventHandler(this.bt_writecard_Click);
            this.btnbucao.Click += new System.EventHandler(this.btnbucao_Click);
            this.btnchuzhika.Click += new System.EventHandler(this.btnchuzhika_Click);
            this.btnxinyongka.Click += new System.EventHandler(this.btnxinyongka_Click);
            this.btnxinyongka.MouseLeave += new System.EventHandler(this.btnxinyongka_MouseLeave);
            this.btnxinyongka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnxinyongka_MouseMove);
            this.btnyouhuika.Click += new System.EventHandler(this.btnyouhuika_Click);
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.chuadress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuadress_KeyPress);
            this.chuadress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chuadress_KeyUp);
            this.chuchongzhijine.Leave += new System.EventHandler(this.chuchongzhijine_Leave);
            this.chufakalei.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chufakalei_KeyPress);
            this.chukahao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chukahao_KeyUp);
            this.chukahao.Leave += new System.EventHandler(this.chukahao_Leave);
            this.chukaming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chukaming_KeyPress);
            this.chukaming.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chukaming_KeyUp);
            this.chukaming.SelectedIndexChanged += new System.EventHandler(this.chukaming_SelectedIndexChanged);
            this.chukeyongjine.Click += new System.EventHandler(this.chukeyongjine_Click);
            this.chumima.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chumima_KeyUp);
            this.chuname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuname_KeyPress);
            this.chuname.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chuname_KeyUp);
            this.churi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.churi_KeyPress);
            this.churi.KeyUp += new System.Windows.Forms.KeyEventHandler(this.churi_KeyUp);
            this.chusex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chusex_KeyPress);
            this.chusex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chusex_KeyUp);
            this.chushenfenzhenghao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chushenfenzhenghao_KeyPress);
            this.chushenfenzhenghao.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chushenfenzhenghao_KeyUp);
            this.chushoufeijine.Click += new System.EventHandler(this.chushoufeijine_Click);
            this.chutel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chutel_KeyPress);
            this.chutel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chutel_KeyUp);
            this.chuxianjinfukuan.Enter += new System.EventHandler(this.chuxianjinfukuan_Enter);
            this.chuxianjinfukuan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chuxianjinfukuan_KeyUp);
            this.chuxianjinfukuan.TextChanged += new System.EventHandler(this.chuxianjinfukuan_TextChanged);
            this.chuyouhuibilv.Click += new System.EventHandler(this.chuyouhuibilv_Click);
            this.chuyue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuyue_KeyPress);
            this.chuyue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.chuyue_KeyUp);
            this.cbbPrintNumbe.SelectedIndexChanged += new System.EventHandler(this.combodayin_1_SelectedIndexChanged);
            this.cbbPrintNumbe1.SelectedIndexChanged += new System.EventHandler(this.combodayin_1_SelectedIndexChanged);
            this.cbbPrintNumbe2.SelectedIndexChanged += new System.EventHandler(this.combodayin_1_SelectedIndexChanged);
            this.comxincardname.SelectedIndexChanged += new System.EventHandler(this.comxincardname_SelectedIndexChanged);
            this.dateTimeqixian.Click += new System.EventHandler(this.dateTimeqixian_Click);
            this.groupBox10.Enter += new System.EventHandler(this.groupBox10_Enter);
            this.groupBox7.Enter += new System.EventHandler(this.groupBox7_Enter);
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            this.issendinfo.CheckStateChanged += new System.EventHandler(this.issendinfo_CheckStateChanged);
            this.issendinfox.CheckStateChanged += new System.EventHandler(this.issendinfox_CheckStateChanged);
            this.issendinfoy.CheckStateChanged += new System.EventHandler(this.issendinfoy_CheckStateChanged);
            this.label53.Click += new System.EventHandler(this.label53_Click);
            this.label65.Click += new System.EventHandler(this.label65_Click);
            this.label76.Click += new System.EventHandler(this.label76_Click);
            this.label77.Click += new System.EventHandler(this.label77_Click);
            this.label82.Click += new System.EventHandler(this.label82_Click);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            this.radioButton4.Click += new System.EventHandler(this.radioButton4_Click);
            this.rdbbank.Click += new System.EventHandler(this.rdbbank_Click);
            this.rdbmoney.Click += new System.EventHandler(this.rdbmoney_Click);
            this.tabControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyDown);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox2_KeyPress);
            this.textBox2.Leave += new System.EventHandler(this.textBox2_Leave);
            this.txtAddMoney.Leave += new System.EventHandler(this.txtAddMoney_Leave);
            this.txtchuzhibank.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtchuzhibank_KeyUp);
            this.txtmoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtmoney_KeyDown);
            this.txtmoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtmoney_KeyPress);
            this.txtxincardId.Leave += new System.EventHandler(this.txtxincardId_Leave);
            this.txtxinxianjin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxinxianjin_KeyPress);
            this.txtxinxinedu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxinxinedu_KeyPress);
            this.txtxinyinlian.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxinyinlian_KeyPress);
            this.txtyinlianka.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtyinlianka_KeyDown);
            this.youaddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youaddress_KeyDown);
            this.youaddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youaddress_KeyPress);
            this.youkahao.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youkahao_KeyDown);
            this.youkaming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youkaming_KeyDown);
            this.youkaming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youkaming_KeyPress);
            this.youkaming.SelectedIndexChanged += new System.EventHandler(this.youkaming_SelectedIndexChanged);
            this.youmima.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youmima_KeyDown);
            this.youname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youname_KeyPress);
            this.youname.KeyUp += new System.Windows.Forms.KeyEventHandler(this.youname_KeyUp);
            this.youri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youri_KeyDown);
            this.youri.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youri_KeyPress);
            this.yousex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.yousex_KeyPress);
            this.yousex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.yousex_KeyUp);
            this.youshenfenzheng.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youshenfenzheng_KeyDown);
            this.youshenfenzheng.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youshenfenzheng_KeyPress);
            this.youtel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youtel_KeyPress);
            this.youtel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.youtel_KeyUp);
            this.youyue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.youyue_KeyDown);
            this.youyue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.youyue_KeyPress);
            // 
            // F_member_add
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "F_member_add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员发卡";
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidcishu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidyinlian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Rfidxianjin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_jiage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_toplogo)).EndInit();
            this.palbucao.ResumeLayout(false);
            this.palxinyongka.ResumeLayout(false);
            this.palyouhuika.ResumeLayout(false);
            this.palchuzhika.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
