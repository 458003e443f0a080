namespace launder.收衣管理
{
    partial class F_ShowClother
    {
        /// <summary>
        /// 收衣结账窗体的布局
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.lblTotleMoney = new System.Windows.Forms.Label();
            this.lbltotleNum = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblcishu = new System.Windows.Forms.Label();
            this.lblshengyu = new System.Windows.Forms.Label();
            this.lblfakadian = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lblYingshou = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.btnMoney = new System.Windows.Forms.Button();
            this.btn_unionpay2 = new System.Windows.Forms.Button();
            this.btnXiyijuan = new System.Windows.Forms.Button();
            this.txtfukuan = new System.Windows.Forms.TextBox();
            this.listView1 = new global::ListViewEx.ListViewEx();
            this.lblleijixiaofei = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label44 = new System.Windows.Forms.Label();
            this.lblzhekou = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.btn_unionpay = new System.Windows.Forms.Button();
            this.gb_youhuika = new System.Windows.Forms.GroupBox();
            this.btnyouhui = new System.Windows.Forms.Button();
            this.gb_xianjin = new System.Windows.Forms.GroupBox();
            this.lblIC = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_exit = new System.Windows.Forms.Button();
            this.btnchuxu = new System.Windows.Forms.Button();
            this.btn_delete1 = new System.Windows.Forms.Button();
            this.gb_chuzhika = new System.Windows.Forms.GroupBox();
            this.bt_exit1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cbbPrintNumbe = new System.Windows.Forms.ComboBox();
            this.cbb_late = new System.Windows.Forms.ComboBox();
            this.chyouhui = new System.Windows.Forms.CheckBox();
            this.lblfujia = new System.Windows.Forms.Label();
            this.lblzhibu = new System.Windows.Forms.Label();
            this.lblranse = new System.Windows.Forms.Label();
            this.lblxiyi = new System.Windows.Forms.Label();
            this.lblpiyi = new System.Windows.Forms.Label();
            this.btn_OtherExpense2 = new System.Windows.Forms.Button();
            this.btn_OtherExpense3 = new System.Windows.Forms.Button();
            this.btn_OtherExpense1 = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.cbb_quyu = new System.Windows.Forms.ComboBox();
            this.columnquyu_mingcheng = new System.Windows.Forms.ColumnHeader();
            this.columnquyu_yijiahao = new System.Windows.Forms.ColumnHeader();
            this.ckb_sishewuru = new System.Windows.Forms.CheckBox();
            this.ckb_moling = new System.Windows.Forms.CheckBox();
            this.bt_jixushouyi = new System.Windows.Forms.Button();
            this.lab_zengkuanyue = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pan_top = new System.Windows.Forms.Panel();
            this.pic_log = new System.Windows.Forms.PictureBox();
            this.txtKalei = new System.Windows.Forms.Label();
            this.txtCard = new System.Windows.Forms.Label();
            this.txtxiyi = new System.Windows.Forms.Label();
            this.txtranse = new System.Windows.Forms.Label();
            this.txtfujia = new System.Windows.Forms.Label();
            this.txtpyprice = new System.Windows.Forms.Label();
            this.txtzhibu = new System.Windows.Forms.Label();
            this.issendinfox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cbShouYi = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gb_youhuika.SuspendLayout();
            this.gb_xianjin.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_chuzhika.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pan_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_log)).BeginInit();
            this.SuspendLayout();
            // 
            // pan_top
            // 
            this.pan_top.BackColor = System.Drawing.Color.SteelBlue;
            this.pan_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_top.Name = "pan_top";
            this.pan_top.Size = new System.Drawing.Size(1000, 50);
            this.pan_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.pan_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            // 
            // pic_log
            // 
            this.pic_log.Location = new System.Drawing.Point(8, 5);
            this.pic_log.Name = "pic_log";
            this.pic_log.Size = new System.Drawing.Size(120, 40);
            this.pic_log.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pan_top.Controls.Add(this.pic_log);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(140, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 26);
            this.label14.Text = "收衣结账";
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.pan_top.Controls.Add(this.label14);
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(10, 58);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(980, 230);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.columnHeader1, this.columnHeader2, this.columnquyu_mingcheng, this.columnquyu_yijiahao, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7, this.columnHeader8, this.columnHeader9, this.columnHeader10, this.columnHeader11});
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 50;
            this.columnHeader2.Text = "衣物号";
            this.columnHeader2.Width = 90;
            this.columnquyu_mingcheng.Text = "区域";
            this.columnquyu_mingcheng.Width = 80;
            this.columnquyu_yijiahao.Text = "挂号";
            this.columnquyu_yijiahao.Width = 60;
            this.columnHeader3.Text = "衣物大类";
            this.columnHeader3.Width = 90;
            this.columnHeader4.Text = "衣物名称";
            this.columnHeader4.Width = 100;
            this.columnHeader5.Text = "金额";
            this.columnHeader5.Width = 70;
            this.columnHeader6.Text = "服务类型";
            this.columnHeader6.Width = 80;
            this.columnHeader7.Text = "颜色";
            this.columnHeader7.Width = 70;
            this.columnHeader8.Text = "网格";
            this.columnHeader8.Width = 70;
            this.columnHeader9.Text = "附件";
            this.columnHeader9.Width = 80;
            this.columnHeader10.Text = "品牌";
            this.columnHeader10.Width = 80;
            this.columnHeader11.Text = "状态";
            this.columnHeader11.Width = 80;
            // 
            // textBoxComment
            // 
            this.textBoxComment.Location = new System.Drawing.Point(10, 58);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(80, 21);
            this.textBoxComment.Visible = false;
            // 
            // cbb_quyu
            // 
            this.cbb_quyu.Location = new System.Drawing.Point(100, 58);
            this.cbb_quyu.Name = "cbb_quyu";
            this.cbb_quyu.Size = new System.Drawing.Size(80, 20);
            this.cbb_quyu.Visible = false;
            this.cbb_quyu.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(190, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(80, 20);
            this.comboBox1.Visible = false;
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
            this.comboBox1.TextChanged += new System.EventHandler(this.comboBox1_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(10, 295);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 250);
            this.groupBox2.Text = "顾客信息";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 20);
            this.label13.Text = "姓名：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label13);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(105, 20);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(190, 21);
            this.groupBox2.Controls.Add(this.txtName);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Text = "电话：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label4);
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(105, 41);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(190, 21);
            this.groupBox2.Controls.Add(this.txtPhone);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.Text = "卡号：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label5);
            // 
            // txtCard
            // 
            this.txtCard.Location = new System.Drawing.Point(105, 62);
            this.txtCard.Name = "txtCard";
            this.txtCard.Size = new System.Drawing.Size(190, 20);
            this.txtCard.Text = "";
            this.txtCard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.txtCard);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Text = "卡类：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label6);
            // 
            // txtKalei
            // 
            this.txtKalei.Location = new System.Drawing.Point(105, 83);
            this.txtKalei.Name = "txtKalei";
            this.txtKalei.Size = new System.Drawing.Size(190, 20);
            this.txtKalei.Text = "";
            this.txtKalei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtKalei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.txtKalei);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Text = "IC卡号：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label7);
            // 
            // lblIC
            // 
            this.lblIC.Location = new System.Drawing.Point(105, 104);
            this.lblIC.Name = "lblIC";
            this.lblIC.Size = new System.Drawing.Size(190, 20);
            this.lblIC.Text = "";
            this.lblIC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblIC);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Text = "折扣：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label8);
            // 
            // lblzhekou
            // 
            this.lblzhekou.Location = new System.Drawing.Point(105, 125);
            this.lblzhekou.Name = "lblzhekou";
            this.lblzhekou.Size = new System.Drawing.Size(190, 20);
            this.lblzhekou.Text = "";
            this.lblzhekou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblzhekou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblzhekou);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "卡内余额：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label9);
            // 
            // lblshengyu
            // 
            this.lblshengyu.Location = new System.Drawing.Point(105, 146);
            this.lblshengyu.Name = "lblshengyu";
            this.lblshengyu.Size = new System.Drawing.Size(190, 20);
            this.lblshengyu.Text = "";
            this.lblshengyu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblshengyu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblshengyu);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 167);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 20);
            this.label10.Text = "赠款余额：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label10);
            // 
            // lab_zengkuanyue
            // 
            this.lab_zengkuanyue.Location = new System.Drawing.Point(105, 167);
            this.lab_zengkuanyue.Name = "lab_zengkuanyue";
            this.lab_zengkuanyue.Size = new System.Drawing.Size(190, 20);
            this.lab_zengkuanyue.Text = "";
            this.lab_zengkuanyue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_zengkuanyue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lab_zengkuanyue);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 188);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(90, 20);
            this.label16.Text = "消费次数：";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label16);
            // 
            // lblcishu
            // 
            this.lblcishu.Location = new System.Drawing.Point(105, 188);
            this.lblcishu.Name = "lblcishu";
            this.lblcishu.Size = new System.Drawing.Size(190, 20);
            this.lblcishu.Text = "";
            this.lblcishu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblcishu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblcishu);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 209);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 20);
            this.label20.Text = "累计消费：";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label20);
            // 
            // lblleijixiaofei
            // 
            this.lblleijixiaofei.Location = new System.Drawing.Point(105, 209);
            this.lblleijixiaofei.Name = "lblleijixiaofei";
            this.lblleijixiaofei.Size = new System.Drawing.Size(190, 20);
            this.lblleijixiaofei.Text = "";
            this.lblleijixiaofei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblleijixiaofei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblleijixiaofei);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 230);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(90, 20);
            this.label21.Text = "发卡店：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox2.Controls.Add(this.label21);
            // 
            // lblfakadian
            // 
            this.lblfakadian.Location = new System.Drawing.Point(105, 230);
            this.lblfakadian.Name = "lblfakadian";
            this.lblfakadian.Size = new System.Drawing.Size(190, 20);
            this.lblfakadian.Text = "";
            this.lblfakadian.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblfakadian.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.lblfakadian);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(340, 295);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(330, 250);
            this.groupBox3.Text = "金额";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 20);
            this.label22.Text = "衣物件数：";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label22);
            // 
            // lbltotleNum
            // 
            this.lbltotleNum.Location = new System.Drawing.Point(85, 20);
            this.lbltotleNum.Name = "lbltotleNum";
            this.lbltotleNum.Size = new System.Drawing.Size(75, 20);
            this.lbltotleNum.Text = "0";
            this.lbltotleNum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbltotleNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lbltotleNum);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 41);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 20);
            this.label23.Text = "合计金额：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label23);
            // 
            // lblTotleMoney
            // 
            this.lblTotleMoney.Location = new System.Drawing.Point(85, 41);
            this.lblTotleMoney.Name = "lblTotleMoney";
            this.lblTotleMoney.Size = new System.Drawing.Size(75, 20);
            this.lblTotleMoney.Text = "0";
            this.lblTotleMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTotleMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblTotleMoney);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 20);
            this.label24.Text = "洗衣费：";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label24);
            // 
            // lblxiyi
            // 
            this.lblxiyi.Location = new System.Drawing.Point(85, 62);
            this.lblxiyi.Name = "lblxiyi";
            this.lblxiyi.Size = new System.Drawing.Size(75, 20);
            this.lblxiyi.Text = "0";
            this.lblxiyi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblxiyi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblxiyi);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(10, 83);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 20);
            this.label25.Text = "皮衣费：";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label25);
            // 
            // lblpiyi
            // 
            this.lblpiyi.Location = new System.Drawing.Point(85, 83);
            this.lblpiyi.Name = "lblpiyi";
            this.lblpiyi.Size = new System.Drawing.Size(75, 20);
            this.lblpiyi.Text = "0";
            this.lblpiyi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblpiyi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblpiyi);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 20);
            this.label26.Text = "染色费：";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label26);
            // 
            // lblranse
            // 
            this.lblranse.Location = new System.Drawing.Point(85, 104);
            this.lblranse.Name = "lblranse";
            this.lblranse.Size = new System.Drawing.Size(75, 20);
            this.lblranse.Text = "0";
            this.lblranse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblranse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblranse);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 125);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 20);
            this.label27.Text = "织补费：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label27);
            // 
            // lblzhibu
            // 
            this.lblzhibu.Location = new System.Drawing.Point(85, 125);
            this.lblzhibu.Name = "lblzhibu";
            this.lblzhibu.Size = new System.Drawing.Size(75, 20);
            this.lblzhibu.Text = "0";
            this.lblzhibu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblzhibu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblzhibu);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 146);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 20);
            this.label28.Text = "附加费：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label28);
            // 
            // lblfujia
            // 
            this.lblfujia.Location = new System.Drawing.Point(85, 146);
            this.lblfujia.Name = "lblfujia";
            this.lblfujia.Size = new System.Drawing.Size(75, 20);
            this.lblfujia.Text = "0";
            this.lblfujia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblfujia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.lblfujia);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(170, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 20);
            this.label29.Text = "洗衣：";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label29);
            // 
            // txtxiyi
            // 
            this.txtxiyi.Location = new System.Drawing.Point(245, 20);
            this.txtxiyi.Name = "txtxiyi";
            this.txtxiyi.Size = new System.Drawing.Size(75, 20);
            this.txtxiyi.Text = "0";
            this.txtxiyi.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtxiyi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtxiyi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtxiyi_KeyPress);
            this.groupBox3.Controls.Add(this.txtxiyi);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(170, 41);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 20);
            this.label30.Text = "皮衣：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label30);
            // 
            // txtpyprice
            // 
            this.txtpyprice.Location = new System.Drawing.Point(245, 41);
            this.txtpyprice.Name = "txtpyprice";
            this.txtpyprice.Size = new System.Drawing.Size(75, 20);
            this.txtpyprice.Text = "0";
            this.txtpyprice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtpyprice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.txtpyprice);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(170, 62);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 20);
            this.label32.Text = "染色：";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label32);
            // 
            // txtranse
            // 
            this.txtranse.Location = new System.Drawing.Point(245, 62);
            this.txtranse.Name = "txtranse";
            this.txtranse.Size = new System.Drawing.Size(75, 20);
            this.txtranse.Text = "0";
            this.txtranse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtranse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.txtranse);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(170, 83);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 20);
            this.label31.Text = "织补：";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label31);
            // 
            // txtzhibu
            // 
            this.txtzhibu.Location = new System.Drawing.Point(245, 83);
            this.txtzhibu.Name = "txtzhibu";
            this.txtzhibu.Size = new System.Drawing.Size(75, 20);
            this.txtzhibu.Text = "0";
            this.txtzhibu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtzhibu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.txtzhibu);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(170, 104);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 20);
            this.label33.Text = "附加：";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label33);
            // 
            // txtfujia
            // 
            this.txtfujia.Location = new System.Drawing.Point(245, 104);
            this.txtfujia.Name = "txtfujia";
            this.txtfujia.Size = new System.Drawing.Size(75, 20);
            this.txtfujia.Text = "0";
            this.txtfujia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtfujia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox3.Controls.Add(this.txtfujia);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 175);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(70, 20);
            this.label34.Text = "应收金额：";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label34);
            // 
            // lblYingshou
            // 
            this.lblYingshou.Location = new System.Drawing.Point(85, 175);
            this.lblYingshou.Name = "lblYingshou";
            this.lblYingshou.Size = new System.Drawing.Size(75, 20);
            this.lblYingshou.Text = "0";
            this.lblYingshou.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYingshou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblYingshou.ForeColor = System.Drawing.Color.Red;
            this.groupBox3.Controls.Add(this.lblYingshou);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(170, 175);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 20);
            this.label35.Text = "实收：";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox3.Controls.Add(this.label35);
            // 
            // txtfukuan
            // 
            this.txtfukuan.Location = new System.Drawing.Point(245, 175);
            this.txtfukuan.Name = "txtfukuan";
            this.txtfukuan.Size = new System.Drawing.Size(75, 21);
            this.txtfukuan.Text = "0";
            this.txtfukuan.Enter += new System.EventHandler(this.txtfukuan_Enter);
            this.txtfukuan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtfukuan_KeyDown);
            this.txtfukuan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtfukuan_KeyPress);
            this.txtfukuan.Leave += new System.EventHandler(this.txtfukuan_Leave);
            this.txtfukuan.TextChanged += new System.EventHandler(this.txtfukuan_TextChanged);
            this.groupBox3.Controls.Add(this.txtfukuan);
            // 
            // ckb_sishewuru
            // 
            this.ckb_sishewuru.Location = new System.Drawing.Point(10, 205);
            this.ckb_sishewuru.Name = "ckb_sishewuru";
            this.ckb_sishewuru.Size = new System.Drawing.Size(80, 20);
            this.ckb_sishewuru.Text = "四舍五入";
            this.ckb_sishewuru.CheckedChanged += new System.EventHandler(this.ckb_moling_CheckedChanged);
            this.groupBox3.Controls.Add(this.ckb_sishewuru);
            // 
            // ckb_moling
            // 
            this.ckb_moling.Location = new System.Drawing.Point(95, 205);
            this.ckb_moling.Name = "ckb_moling";
            this.ckb_moling.Size = new System.Drawing.Size(60, 20);
            this.ckb_moling.Text = "抹零";
            this.ckb_moling.CheckedChanged += new System.EventHandler(this.ckb_moling_CheckedChanged);
            this.groupBox3.Controls.Add(this.ckb_moling);
            // 
            // chyouhui
            // 
            this.chyouhui.Location = new System.Drawing.Point(160, 205);
            this.chyouhui.Name = "chyouhui";
            this.chyouhui.Size = new System.Drawing.Size(80, 20);
            this.chyouhui.Text = "优惠价";
            this.chyouhui.CheckedChanged += new System.EventHandler(this.chyouhui_CheckedChanged);
            this.groupBox3.Controls.Add(this.chyouhui);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(245, 205);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(80, 20);
            this.checkBox2.Text = "沉淀资金";
            this.groupBox3.Controls.Add(this.checkBox2);
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(680, 295);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(310, 250);
            this.groupBox6.Text = "取衣与打印";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 22);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 20);
            this.label36.Text = "取衣日期：";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox6.Controls.Add(this.label36);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(95, 20);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 21);
            this.groupBox6.Controls.Add(this.dateTimePicker1);
            // 
            // cbb_late
            // 
            this.cbb_late.Location = new System.Drawing.Point(230, 20);
            this.cbb_late.Name = "cbb_late";
            this.cbb_late.Size = new System.Drawing.Size(70, 20);
            this.cbb_late.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_late.Items.AddRange(new object[] {"上午", "下午"});
            this.groupBox6.Controls.Add(this.cbb_late);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 52);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(80, 20);
            this.label37.Text = "打印份数：";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.groupBox6.Controls.Add(this.label37);
            // 
            // cbbPrintNumbe
            // 
            this.cbbPrintNumbe.Location = new System.Drawing.Point(95, 50);
            this.cbbPrintNumbe.Name = "cbbPrintNumbe";
            this.cbbPrintNumbe.Size = new System.Drawing.Size(130, 20);
            this.cbbPrintNumbe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrintNumbe.Items.AddRange(new object[] {"不打印", "打印一份", "打印两份", "打印三份"});
            this.cbbPrintNumbe.SelectedIndexChanged += new System.EventHandler(this.cbbPrintNumbe_SelectedIndexChanged);
            this.groupBox6.Controls.Add(this.cbbPrintNumbe);
            // 
            // issendinfox
            // 
            this.issendinfox.Location = new System.Drawing.Point(10, 82);
            this.issendinfox.Name = "issendinfox";
            this.issendinfox.Size = new System.Drawing.Size(120, 20);
            this.issendinfox.Text = "发送消费短信";
            this.issendinfox.CheckStateChanged += new System.EventHandler(this.issendinfox_CheckStateChanged);
            this.groupBox6.Controls.Add(this.issendinfox);
            // 
            // cbShouYi
            // 
            this.cbShouYi.Location = new System.Drawing.Point(140, 82);
            this.cbShouYi.Name = "cbShouYi";
            this.cbShouYi.Size = new System.Drawing.Size(150, 20);
            this.cbShouYi.Text = "结账后继续收衣";
            this.groupBox6.Controls.Add(this.cbShouYi);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(10, 110);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(290, 130);
            this.groupBox7.Text = "其他";
            this.groupBox6.Controls.Add(this.groupBox7);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 32);
            this.button2.Text = "打印收款码";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.groupBox7.Controls.Add(this.button2);
            // 
            // btn_OtherExpense3
            // 
            this.btn_OtherExpense3.Location = new System.Drawing.Point(140, 20);
            this.btn_OtherExpense3.Name = "btn_OtherExpense3";
            this.btn_OtherExpense3.Size = new System.Drawing.Size(120, 32);
            this.btn_OtherExpense3.Text = "其他消费";
            this.btn_OtherExpense3.UseVisualStyleBackColor = true;
            this.btn_OtherExpense3.Click += new System.EventHandler(this.btn_OtherExpense);
            this.groupBox7.Controls.Add(this.btn_OtherExpense3);
            // 
            // bt_jixushouyi
            // 
            this.bt_jixushouyi.Location = new System.Drawing.Point(10, 60);
            this.bt_jixushouyi.Name = "bt_jixushouyi";
            this.bt_jixushouyi.Size = new System.Drawing.Size(120, 32);
            this.bt_jixushouyi.Text = "继续收衣";
            this.bt_jixushouyi.UseVisualStyleBackColor = true;
            this.bt_jixushouyi.Click += new System.EventHandler(this.checkBox1_Click);
            this.groupBox7.Controls.Add(this.bt_jixushouyi);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(140, 60);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 32);
            this.button1.Text = "取消结账";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.groupBox7.Controls.Add(this.button1);
            // 
            // gb_xianjin
            // 
            this.gb_xianjin.Location = new System.Drawing.Point(10, 550);
            this.gb_xianjin.Name = "gb_xianjin";
            this.gb_xianjin.Size = new System.Drawing.Size(320, 130);
            this.gb_xianjin.Text = "现金结账";
            // 
            // btnMoney
            // 
            this.btnMoney.Location = new System.Drawing.Point(10, 20);
            this.btnMoney.Name = "btnMoney";
            this.btnMoney.Size = new System.Drawing.Size(95, 34);
            this.btnMoney.Text = "现金结账";
            this.btnMoney.UseVisualStyleBackColor = true;
            this.btnMoney.Click += new System.EventHandler(this.btnMoney_Click);
            this.btnMoney.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnMoney_KeyUp);
            this.gb_xianjin.Controls.Add(this.btnMoney);
            // 
            // btnXiyijuan
            // 
            this.btnXiyijuan.Location = new System.Drawing.Point(110, 20);
            this.btnXiyijuan.Name = "btnXiyijuan";
            this.btnXiyijuan.Size = new System.Drawing.Size(95, 34);
            this.btnXiyijuan.Text = "洗衣券";
            this.btnXiyijuan.UseVisualStyleBackColor = true;
            this.btnXiyijuan.Click += new System.EventHandler(this.btnXiyijuan_Click);
            this.btnXiyijuan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnXiyijuan_KeyUp);
            this.gb_xianjin.Controls.Add(this.btnXiyijuan);
            // 
            // btn_unionpay
            // 
            this.btn_unionpay.Location = new System.Drawing.Point(210, 20);
            this.btn_unionpay.Name = "btn_unionpay";
            this.btn_unionpay.Size = new System.Drawing.Size(95, 34);
            this.btn_unionpay.Text = "扫码/银联";
            this.btn_unionpay.UseVisualStyleBackColor = true;
            this.btn_unionpay.Click += new System.EventHandler(this.btn_unionpay_Click);
            this.btn_unionpay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btn_unionpay_KeyUp);
            this.gb_xianjin.Controls.Add(this.btn_unionpay);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(10, 60);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(95, 34);
            this.button5.Text = "银行卡";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.gb_xianjin.Controls.Add(this.button5);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(110, 60);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 34);
            this.btnDelete.Text = "删除衣物";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyUp);
            this.gb_xianjin.Controls.Add(this.btnDelete);
            // 
            // bt_exit
            // 
            this.bt_exit.Location = new System.Drawing.Point(210, 60);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(95, 34);
            this.bt_exit.Text = "退出";
            this.bt_exit.UseVisualStyleBackColor = true;
            this.bt_exit.Click += new System.EventHandler(this.btn_exit_Click);
            this.gb_xianjin.Controls.Add(this.bt_exit);
            // 
            // gb_chuzhika
            // 
            this.gb_chuzhika.Location = new System.Drawing.Point(340, 550);
            this.gb_chuzhika.Name = "gb_chuzhika";
            this.gb_chuzhika.Size = new System.Drawing.Size(330, 130);
            this.gb_chuzhika.Text = "储值卡结账";
            // 
            // btnchuxu
            // 
            this.btnchuxu.Location = new System.Drawing.Point(10, 20);
            this.btnchuxu.Name = "btnchuxu";
            this.btnchuxu.Size = new System.Drawing.Size(100, 34);
            this.btnchuxu.Text = "储值卡结账";
            this.btnchuxu.UseVisualStyleBackColor = true;
            this.btnchuxu.Click += new System.EventHandler(this.bt_chuzhika_Click);
            this.btnchuxu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnchuxu_KeyUp);
            this.gb_chuzhika.Controls.Add(this.btnchuxu);
            // 
            // btn_unionpay2
            // 
            this.btn_unionpay2.Location = new System.Drawing.Point(115, 20);
            this.btn_unionpay2.Name = "btn_unionpay2";
            this.btn_unionpay2.Size = new System.Drawing.Size(100, 34);
            this.btn_unionpay2.Text = "银联卡";
            this.btn_unionpay2.UseVisualStyleBackColor = true;
            this.btn_unionpay2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnYinlianka_KeyUp);
            this.gb_chuzhika.Controls.Add(this.btn_unionpay2);
            // 
            // btn_OtherExpense1
            // 
            this.btn_OtherExpense1.Location = new System.Drawing.Point(220, 20);
            this.btn_OtherExpense1.Name = "btn_OtherExpense1";
            this.btn_OtherExpense1.Size = new System.Drawing.Size(100, 34);
            this.btn_OtherExpense1.Text = "其他消费";
            this.btn_OtherExpense1.UseVisualStyleBackColor = true;
            this.btn_OtherExpense1.Click += new System.EventHandler(this.btn_OtherExpense);
            this.gb_chuzhika.Controls.Add(this.btn_OtherExpense1);
            // 
            // btn_delete1
            // 
            this.btn_delete1.Location = new System.Drawing.Point(10, 60);
            this.btn_delete1.Name = "btn_delete1";
            this.btn_delete1.Size = new System.Drawing.Size(100, 34);
            this.btn_delete1.Text = "删除衣物";
            this.btn_delete1.UseVisualStyleBackColor = true;
            this.btn_delete1.Click += new System.EventHandler(this.btn_delete_Click);
            this.btn_delete1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button10_KeyUp);
            this.gb_chuzhika.Controls.Add(this.btn_delete1);
            // 
            // bt_exit1
            // 
            this.bt_exit1.Location = new System.Drawing.Point(115, 60);
            this.bt_exit1.Name = "bt_exit1";
            this.bt_exit1.Size = new System.Drawing.Size(100, 34);
            this.bt_exit1.Text = "退出";
            this.bt_exit1.UseVisualStyleBackColor = true;
            this.bt_exit1.Click += new System.EventHandler(this.btn_exit_Click);
            this.gb_chuzhika.Controls.Add(this.bt_exit1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(220, 60);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 34);
            this.button3.Text = "";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.gb_chuzhika.Controls.Add(this.button3);
            // 
            // gb_youhuika
            // 
            this.gb_youhuika.Location = new System.Drawing.Point(680, 550);
            this.gb_youhuika.Name = "gb_youhuika";
            this.gb_youhuika.Size = new System.Drawing.Size(310, 130);
            this.gb_youhuika.Text = "优惠卡结账";
            // 
            // btnyouhui
            // 
            this.btnyouhui.Location = new System.Drawing.Point(10, 20);
            this.btnyouhui.Name = "btnyouhui";
            this.btnyouhui.Size = new System.Drawing.Size(95, 34);
            this.btnyouhui.Text = "优惠卡结账";
            this.btnyouhui.UseVisualStyleBackColor = true;
            this.btnyouhui.Click += new System.EventHandler(this.btnyouhui_Click);
            this.btnyouhui.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnyouhui_KeyUp);
            this.gb_youhuika.Controls.Add(this.btnyouhui);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(110, 20);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(95, 34);
            this.button6.Text = "优惠卡银行卡";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.gb_youhuika.Controls.Add(this.button6);
            // 
            // btn_OtherExpense2
            // 
            this.btn_OtherExpense2.Location = new System.Drawing.Point(210, 20);
            this.btn_OtherExpense2.Name = "btn_OtherExpense2";
            this.btn_OtherExpense2.Size = new System.Drawing.Size(95, 34);
            this.btn_OtherExpense2.Text = "其他消费";
            this.btn_OtherExpense2.UseVisualStyleBackColor = true;
            this.btn_OtherExpense2.Click += new System.EventHandler(this.btn_OtherExpense);
            this.gb_youhuika.Controls.Add(this.btn_OtherExpense2);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 60);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(95, 34);
            this.button4.Text = "删除衣物";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btn_delete_Click);
            this.button4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button4_KeyUp);
            this.gb_youhuika.Controls.Add(this.button4);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(0, 0);
            this.groupBox1.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(0, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(0, 0);
            this.groupBox8.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.Visible = false;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(0, 0);
            this.label38.Text = "";
            this.panel1.Controls.Add(this.label38);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(0, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(0, 0);
            this.label39.Text = "";
            this.panel1.Controls.Add(this.label39);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(0, 0);
            this.label40.Text = "";
            this.panel1.Controls.Add(this.label40);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(0, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(0, 0);
            this.label41.Text = "";
            this.panel1.Controls.Add(this.label41);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 0);
            this.label1.Text = "";
            this.panel1.Controls.Add(this.label1);
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(0, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(0, 0);
            this.label44.Text = "";
            this.panel1.Controls.Add(this.label44);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 0);
            this.label2.Text = "";
            this.panel1.Controls.Add(this.label2);
            // 
            // F_ShowClother
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.gb_youhuika);
            this.Controls.Add(this.gb_chuzhika);
            this.Controls.Add(this.gb_xianjin);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.cbb_quyu);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.pan_top);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "F_ShowClother";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收衣结账";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_ShowClother_Closing);
            this.Closed += new System.EventHandler(this.F_ShowClother_Closed);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_ShowClother_FormClosed);
            this.Load += new System.EventHandler(this.F_ShowClother_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_ShowClother_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_ShowClother_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pic_log)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.gb_youhuika.ResumeLayout(false);
            this.gb_xianjin.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb_chuzhika.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pan_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
