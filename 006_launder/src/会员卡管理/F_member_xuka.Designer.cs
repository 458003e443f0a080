namespace launder.会员卡管理
{
    partial class F_member_xuka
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_member_xuka));
            this.dataSet1 = new System.Data.DataSet();
            this.button3 = new System.Windows.Forms.Button();
            this.txtLuName = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.issendinfo = new System.Windows.Forms.CheckBox();
            this.cbb_dayin = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.chuxianjinfukuan = new System.Windows.Forms.TextBox();
            this.txtchuzhibank = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.chukahao = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.chutel = new System.Windows.Forms.Label();
            this.chuname = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chuyouhuibilv = new System.Windows.Forms.Label();
            this.dateTimeqixian = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.lblknzk = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.lblMoney = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chuchongzhijine = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chukaming = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.chukaneiyue = new System.Windows.Forms.Label();
            this.chuchongzhihoujine = new System.Windows.Forms.Label();
            this.zuishaochongzhi = new System.Windows.Forms.Label();
            this.txtknzk = new System.Windows.Forms.Label();
            this.txtczhzengkuan = new System.Windows.Forms.Label();
            this.ckb_yunxuchongzhi = new System.Windows.Forms.CheckBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.bt_esc = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_toplogo = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_toplogo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = global::launder.Properties.Resources.取衣按钮1;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(759, 717);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 38);
            this.button3.TabIndex = 16;
            this.button3.Text = "保存";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            // 
            // txtLuName
            // 
            this.txtLuName.Location = new System.Drawing.Point(855, 1);
            this.txtLuName.Name = "txtLuName";
            this.txtLuName.Size = new System.Drawing.Size(100, 26);
            this.txtLuName.TabIndex = 53;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.issendinfo);
            this.groupBox8.Controls.Add(this.cbb_dayin);
            this.groupBox8.Controls.Add(this.label62);
            this.groupBox8.Controls.Add(this.chuxianjinfukuan);
            this.groupBox8.Controls.Add(this.txtchuzhibank);
            this.groupBox8.Controls.Add(this.radioButton2);
            this.groupBox8.Controls.Add(this.radioButton1);
            this.groupBox8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox8.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox8.Location = new System.Drawing.Point(0, 634);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1023, 64);
            this.groupBox8.TabIndex = 50;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "付款方式";
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            // 
            // issendinfo
            // 
            this.issendinfo.AutoSize = true;
            this.issendinfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.issendinfo.Location = new System.Drawing.Point(645, 29);
            this.issendinfo.Name = "issendinfo";
            this.issendinfo.Size = new System.Drawing.Size(129, 20);
            this.issendinfo.TabIndex = 31;
            this.issendinfo.Text = "自动发送短信";
            this.issendinfo.UseVisualStyleBackColor = true;
            this.issendinfo.CheckStateChanged += new System.EventHandler(this.issendinfo_CheckStateChanged);
            // 
            // cbb_dayin
            // 
            this.cbb_dayin.Items.AddRange(new object[] {
            "不打印",
            "打印一份",
            "打印两份",
            "打印三份"});
            this.cbb_dayin.Location = new System.Drawing.Point(890, 27);
            this.cbb_dayin.Name = "cbb_dayin";
            this.cbb_dayin.Size = new System.Drawing.Size(112, 24);
            this.cbb_dayin.TabIndex = 29;
            this.cbb_dayin.SelectedIndexChanged += new System.EventHandler(this.cbbPrintNumbe_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label62.Location = new System.Drawing.Point(795, 30);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(89, 19);
            this.label62.TabIndex = 30;
            this.label62.Text = "打印份数  ";
            this.label62.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chuxianjinfukuan
            // 
            this.chuxianjinfukuan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.chuxianjinfukuan.Location = new System.Drawing.Point(172, 26);
            this.chuxianjinfukuan.MaxLength = 10;
            this.chuxianjinfukuan.Name = "chuxianjinfukuan";
            this.chuxianjinfukuan.Size = new System.Drawing.Size(128, 26);
            this.chuxianjinfukuan.TabIndex = 13;
            this.chuxianjinfukuan.Enter += new System.EventHandler(this.chuxianjinfukuan_Enter_1);
            this.chuxianjinfukuan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuchongzhijine_KeyPress);
            // 
            // txtchuzhibank
            // 
            this.txtchuzhibank.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtchuzhibank.Location = new System.Drawing.Point(468, 26);
            this.txtchuzhibank.MaxLength = 10;
            this.txtchuzhibank.Name = "txtchuzhibank";
            this.txtchuzhibank.Size = new System.Drawing.Size(136, 26);
            this.txtchuzhibank.TabIndex = 15;
            this.txtchuzhibank.Enter += new System.EventHandler(this.chuxianjinfukuan_Enter_1);
            this.txtchuzhibank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuchongzhijine_KeyPress);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(351, 27);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(118, 24);
            this.radioButton2.TabIndex = 14;
            this.radioButton2.Text = "银联卡付款";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(56, 27);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(96, 24);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "现金付款";
            this.radioButton1.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.textBox3);
            this.groupBox7.Controls.Add(this.textBox2);
            this.groupBox7.Controls.Add(this.textBox1);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.chukahao);
            this.groupBox7.Controls.Add(this.button8);
            this.groupBox7.Controls.Add(this.chutel);
            this.groupBox7.Controls.Add(this.chuname);
            this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox7.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox7.Location = new System.Drawing.Point(0, 249);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(1023, 112);
            this.groupBox7.TabIndex = 49;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "顾客信息";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(392, -48);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 26);
            this.textBox3.TabIndex = 111;
            this.textBox3.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(440, -40);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(8, 26);
            this.textBox2.TabIndex = 110;
            this.textBox2.Text = "textBox2";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(352, -40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(24, 26);
            this.textBox1.TabIndex = 109;
            this.textBox1.Text = "textBox1";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(115, 74);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(101, 20);
            this.label19.TabIndex = 2;
            this.label19.Text = "姓    名";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(594, 72);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 20);
            this.label17.TabIndex = 7;
            this.label17.Text = "电   话";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(115, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(101, 24);
            this.label20.TabIndex = 0;
            this.label20.Text = "卡    号";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chukahao
            // 
            this.chukahao.Location = new System.Drawing.Point(265, 32);
            this.chukahao.MaxLength = 15;
            this.chukahao.Name = "chukahao";
            this.chukahao.Size = new System.Drawing.Size(128, 26);
            this.chukahao.TabIndex = 10;
            this.chukahao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chukahao_KeyPress);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.White;
            this.button8.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Location = new System.Drawing.Point(434, 26);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(80, 38);
            this.button8.TabIndex = 107;
            this.button8.Text = "读卡";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button8.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            // 
            // chutel
            // 
            this.chutel.Location = new System.Drawing.Point(729, 69);
            this.chutel.Name = "chutel";
            this.chutel.Size = new System.Drawing.Size(128, 23);
            this.chutel.TabIndex = 119;
            this.chutel.Text = "无";
            this.chutel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chuname
            // 
            this.chuname.Location = new System.Drawing.Point(262, 72);
            this.chuname.Name = "chuname";
            this.chuname.Size = new System.Drawing.Size(128, 23);
            this.chuname.TabIndex = 119;
            this.chuname.Text = "无";
            this.chuname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Moccasin;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(987, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 40);
            this.button1.TabIndex = 108;
            this.button1.Text = "查询";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.Transparent;
            this.groupBox6.Controls.Add(this.chuyouhuibilv);
            this.groupBox6.Controls.Add(this.dateTimeqixian);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.lblknzk);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.txtMoney);
            this.groupBox6.Controls.Add(this.lblMoney);
            this.groupBox6.Controls.Add(this.textBox4);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.chuchongzhijine);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.chukaming);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.chukaneiyue);
            this.groupBox6.Controls.Add(this.chuchongzhihoujine);
            this.groupBox6.Controls.Add(this.zuishaochongzhi);
            this.groupBox6.Controls.Add(this.txtknzk);
            this.groupBox6.Controls.Add(this.txtczhzengkuan);
            this.groupBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox6.Location = new System.Drawing.Point(0, 376);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1023, 252);
            this.groupBox6.TabIndex = 48;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "卡类信息";
            // 
            // chuyouhuibilv
            // 
            this.chuyouhuibilv.Location = new System.Drawing.Point(732, 22);
            this.chuyouhuibilv.Name = "chuyouhuibilv";
            this.chuyouhuibilv.Size = new System.Drawing.Size(136, 23);
            this.chuyouhuibilv.TabIndex = 119;
            this.chuyouhuibilv.Text = "0";
            // 
            // dateTimeqixian
            // 
            this.dateTimeqixian.Enabled = false;
            this.dateTimeqixian.Location = new System.Drawing.Point(732, 181);
            this.dateTimeqixian.Name = "dateTimeqixian";
            this.dateTimeqixian.Size = new System.Drawing.Size(136, 26);
            this.dateTimeqixian.TabIndex = 118;
            this.dateTimeqixian.Value = new System.DateTime(2008, 10, 22, 0, 0, 0, 0);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label12.Location = new System.Drawing.Point(594, 184);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(92, 20);
            this.label12.TabIndex = 117;
            this.label12.Text = "截止日期";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblknzk
            // 
            this.lblknzk.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblknzk.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblknzk.Location = new System.Drawing.Point(115, 147);
            this.lblknzk.Name = "lblknzk";
            this.lblknzk.Size = new System.Drawing.Size(120, 24);
            this.lblknzk.TabIndex = 115;
            this.lblknzk.Text = "赠款余额";
            this.lblknzk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(115, 182);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 24);
            this.label1.TabIndex = 114;
            this.label1.Text = "充值后赠款";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = System.Drawing.Color.White;
            this.txtMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMoney.Location = new System.Drawing.Point(265, 108);
            this.txtMoney.MaxLength = 6;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(128, 26);
            this.txtMoney.TabIndex = 111;
            this.txtMoney.Text = "0";
            this.txtMoney.Enter += new System.EventHandler(this.chuxianjinfukuan_Enter_1);
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuchongzhijine_KeyPress);
            this.txtMoney.Leave += new System.EventHandler(this.txtMoney_Leave);
            // 
            // lblMoney
            // 
            this.lblMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMoney.Location = new System.Drawing.Point(115, 111);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(120, 20);
            this.lblMoney.TabIndex = 112;
            this.lblMoney.Text = "赠款金额";
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(16, -40);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(8, 26);
            this.textBox4.TabIndex = 110;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label14.Location = new System.Drawing.Point(594, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 22);
            this.label14.TabIndex = 107;
            this.label14.Text = "卡内余额";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label28.Location = new System.Drawing.Point(594, 147);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(104, 24);
            this.label28.TabIndex = 108;
            this.label28.Text = "充值后金额";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label8.Location = new System.Drawing.Point(115, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.TabIndex = 102;
            this.label8.Text = "充值金额";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chuchongzhijine
            // 
            this.chuchongzhijine.BackColor = System.Drawing.Color.White;
            this.chuchongzhijine.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.chuchongzhijine.Location = new System.Drawing.Point(265, 65);
            this.chuchongzhijine.MaxLength = 10;
            this.chuchongzhijine.Name = "chuchongzhijine";
            this.chuchongzhijine.Size = new System.Drawing.Size(128, 26);
            this.chuchongzhijine.TabIndex = 103;
            this.chuchongzhijine.Text = "0";
            this.chuchongzhijine.Enter += new System.EventHandler(this.chuxianjinfukuan_Enter_1);
            this.chuchongzhijine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chuchongzhijine_KeyPress);
            this.chuchongzhijine.Leave += new System.EventHandler(this.chuchongzhijine_Leave);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label18.Location = new System.Drawing.Point(115, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 24);
            this.label18.TabIndex = 4;
            this.label18.Text = "会员卡名";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chukaming
            // 
            this.chukaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chukaming.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chukaming.Location = new System.Drawing.Point(265, 21);
            this.chukaming.Name = "chukaming";
            this.chukaming.Size = new System.Drawing.Size(128, 24);
            this.chukaming.TabIndex = 9;
            this.chukaming.SelectedIndexChanged += new System.EventHandler(this.chukaming_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label25.Location = new System.Drawing.Point(594, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(92, 24);
            this.label25.TabIndex = 34;
            this.label25.Text = "最少充值";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label24.Location = new System.Drawing.Point(594, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 20);
            this.label24.TabIndex = 33;
            this.label24.Text = "打折比率";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chukaneiyue
            // 
            this.chukaneiyue.Location = new System.Drawing.Point(732, 110);
            this.chukaneiyue.Name = "chukaneiyue";
            this.chukaneiyue.Size = new System.Drawing.Size(136, 23);
            this.chukaneiyue.TabIndex = 119;
            this.chukaneiyue.Text = "0";
            // 
            // chuchongzhihoujine
            // 
            this.chuchongzhihoujine.Location = new System.Drawing.Point(732, 148);
            this.chuchongzhihoujine.Name = "chuchongzhihoujine";
            this.chuchongzhihoujine.Size = new System.Drawing.Size(136, 23);
            this.chuchongzhihoujine.TabIndex = 119;
            this.chuchongzhihoujine.Text = "0";
            // 
            // zuishaochongzhi
            // 
            this.zuishaochongzhi.Location = new System.Drawing.Point(732, 67);
            this.zuishaochongzhi.Name = "zuishaochongzhi";
            this.zuishaochongzhi.Size = new System.Drawing.Size(136, 23);
            this.zuishaochongzhi.TabIndex = 119;
            this.zuishaochongzhi.Text = "0";
            // 
            // txtknzk
            // 
            this.txtknzk.Location = new System.Drawing.Point(265, 148);
            this.txtknzk.Name = "txtknzk";
            this.txtknzk.Size = new System.Drawing.Size(128, 23);
            this.txtknzk.TabIndex = 119;
            this.txtknzk.Text = "0";
            // 
            // txtczhzengkuan
            // 
            this.txtczhzengkuan.Location = new System.Drawing.Point(265, 183);
            this.txtczhzengkuan.Name = "txtczhzengkuan";
            this.txtczhzengkuan.Size = new System.Drawing.Size(128, 23);
            this.txtczhzengkuan.TabIndex = 119;
            this.txtczhzengkuan.Text = "0";
            // 
            // ckb_yunxuchongzhi
            // 
            this.ckb_yunxuchongzhi.AutoSize = true;
            this.ckb_yunxuchongzhi.BackColor = System.Drawing.Color.Transparent;
            this.ckb_yunxuchongzhi.ForeColor = System.Drawing.SystemColors.Highlight;
            this.ckb_yunxuchongzhi.Location = new System.Drawing.Point(118, 727);
            this.ckb_yunxuchongzhi.Name = "ckb_yunxuchongzhi";
            this.ckb_yunxuchongzhi.Size = new System.Drawing.Size(171, 20);
            this.ckb_yunxuchongzhi.TabIndex = 120;
            this.ckb_yunxuchongzhi.Text = "允许此卡在外店充值";
            this.ckb_yunxuchongzhi.UseVisualStyleBackColor = false;
            this.ckb_yunxuchongzhi.Visible = false;
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(855, 47);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(100, 26);
            this.textBox20.TabIndex = 54;
            // 
            // bt_esc
            // 
            this.bt_esc.BackgroundImage = global::launder.Properties.Resources.取衣按钮1;
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(890, 717);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 109;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = true;
            this.bt_esc.Click += new System.EventHandler(this.button4_Click);
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::launder.Properties.Resources.wuhao;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(1, -1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 81);
            this.panel1.TabIndex = 110;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            // 
            // pic_toplogo
            // 
            this.pic_toplogo.BackgroundImage = global::launder.Properties.Resources.log_beijing;
            this.pic_toplogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_toplogo.Location = new System.Drawing.Point(0, 79);
            this.pic_toplogo.Name = "pic_toplogo";
            this.pic_toplogo.Size = new System.Drawing.Size(1024, 163);
            this.pic_toplogo.TabIndex = 333;
            this.pic_toplogo.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(477, 717);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 38);
            this.button2.TabIndex = 335;
            this.button2.Tag = "";
            this.button2.Text = "微信|支付宝";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Transparent;
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.Location = new System.Drawing.Point(602, 717);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(96, 38);
            this.button7.TabIndex = 334;
            this.button7.Tag = "";
            this.button7.Text = "打印扫码";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // F_member_xuka
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::launder.Properties.Resources.背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 766);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.ckb_yunxuchongzhi);
            this.Controls.Add(this.pic_toplogo);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bt_esc);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox20);
            this.Controls.Add(this.txtLuName);
            this.Controls.Add(this.groupBox8);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_member_xuka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员充值";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_member_xuka_Closing);
            this.Closed += new System.EventHandler(this.F_member_xuka_Closed);
            this.Load += new System.EventHandler(this.F_member_xuka_Load);
            this.Shown += new System.EventHandler(this.F_member_xuka_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_member_xuka_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_toplogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox chuxianjinfukuan;
        private System.Windows.Forms.TextBox txtchuzhibank;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox chuchongzhijine;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox chukaming;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox chukahao;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox txtLuName;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblknzk;
        private System.Windows.Forms.DateTimePicker dateTimeqixian;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label chuyouhuibilv;
        private System.Windows.Forms.Label chukaneiyue;
        private System.Windows.Forms.Label chuchongzhihoujine;
        private System.Windows.Forms.Label zuishaochongzhi;
        private System.Windows.Forms.Label txtknzk;
        private System.Windows.Forms.Label txtczhzengkuan;
        private System.Windows.Forms.Label chutel;
        private System.Windows.Forms.Label chuname;
        private System.Windows.Forms.Button bt_esc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_toplogo;
        private System.Windows.Forms.ComboBox cbb_dayin;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.CheckBox ckb_yunxuchongzhi;
        private System.Windows.Forms.CheckBox issendinfo;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button7;
    }
}
