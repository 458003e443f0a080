using System.Windows.Forms;

namespace launder.财务管理
{
    partial class F_Touzi
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txttouzi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txttoupeople;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txttizi;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txttipeople;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtremark;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCLose;
        private System.Windows.Forms.DataGrid dataGrid1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbbyearZG;
        private System.Windows.Forms.Button button1ZG;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbltouziZG;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbltizouZG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblzhangyuZG;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblxianziZG;
        private System.Windows.Forms.DataGrid dataGrid1ZG;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbbyearCLR;
        private System.Windows.Forms.Button button1CLR;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbltongjiCLR;
        private System.Windows.Forms.DataGrid dataGrid1CLR;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbbyearSCCB;
        private System.Windows.Forms.Button button1SCCB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbltongjiSCCB;
        private System.Windows.Forms.DataGrid dataGrid1SCCB;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.DataGrid dataGrid1XJLS;
        private System.Windows.Forms.Button button3XJSL;
        private System.Windows.Forms.Button button2XJLS;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private launder.launder_class.Caiwu caiwu = new launder.launder_class.Caiwu();
        private System.Data.DataSet dataSet1 = new System.Data.DataSet();
        private System.Data.DataSet dszongzhang = new System.Data.DataSet();
        private System.Data.DataSet dsClR = new System.Data.DataSet();
        private System.Data.DataSet dssccb = new System.Data.DataSet();
        private System.Data.DataSet dsXJLS = new System.Data.DataSet();
        private System.Data.SqlClient.SqlDataAdapter da;
        private System.Collections.ArrayList al = new System.Collections.ArrayList();
        private int currentIndex = 0;
        private int pageSize = 26;
        private int totalRecords = 0;
        private string bigint = "";

        public F_Touzi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txttouzi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txttoupeople = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txttizi = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txttipeople = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtremark = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCLose = new System.Windows.Forms.Button();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.cbbyearZG = new System.Windows.Forms.ComboBox();
            this.button1ZG = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbltouziZG = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbltizouZG = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblzhangyuZG = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblxianziZG = new System.Windows.Forms.Label();
            this.dataGrid1ZG = new System.Windows.Forms.DataGrid();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.cbbyearCLR = new System.Windows.Forms.ComboBox();
            this.button1CLR = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.lbltongjiCLR = new System.Windows.Forms.Label();
            this.dataGrid1CLR = new System.Windows.Forms.DataGrid();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.cbbyearSCCB = new System.Windows.Forms.ComboBox();
            this.button1SCCB = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.lbltongjiSCCB = new System.Windows.Forms.Label();
            this.dataGrid1SCCB = new System.Windows.Forms.DataGrid();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataGrid1XJLS = new System.Windows.Forms.DataGrid();
            this.button3XJSL = new System.Windows.Forms.Button();
            this.button2XJLS = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1ZG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1CLR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1SCCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1XJLS)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Name = "tabControl1";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.btnEdit);
            this.tabPage1.Controls.Add(this.btnDelete);
            this.tabPage1.Controls.Add(this.btnCLose);
            this.tabPage1.Controls.Add(this.dataGrid1);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "投资提资";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txttouzi);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txttoupeople);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txttizi);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txttipeople);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtremark);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(776, 120);
            this.groupBox1.Text = "投资 / 提资";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(16, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(80, 24);
            this.radioButton1.Text = "投资";
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(16, 54);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(80, 24);
            this.radioButton2.Text = "提资";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(104, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.Text = "投资金额";
            // 
            // txttouzi
            // 
            this.txttouzi.Location = new System.Drawing.Point(188, 20);
            this.txttouzi.Name = "txttouzi";
            this.txttouzi.Size = new System.Drawing.Size(120, 21);
            this.txttouzi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttouzi_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(320, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.Text = "投资人";
            // 
            // txttoupeople
            // 
            this.txttoupeople.Location = new System.Drawing.Point(404, 20);
            this.txttoupeople.Name = "txttoupeople";
            this.txttoupeople.Size = new System.Drawing.Size(120, 21);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(104, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.Text = "提资金额";
            // 
            // txttizi
            // 
            this.txttizi.Location = new System.Drawing.Point(188, 54);
            this.txttizi.Name = "txttizi";
            this.txttizi.Size = new System.Drawing.Size(120, 21);
            this.txttizi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txttizi_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(320, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.Text = "提资人";
            // 
            // txttipeople
            // 
            this.txttipeople.Location = new System.Drawing.Point(404, 54);
            this.txttipeople.Name = "txttipeople";
            this.txttipeople.Size = new System.Drawing.Size(120, 21);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(104, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 23);
            this.label5.Text = "备    注";
            // 
            // txtremark
            // 
            this.txtremark.Location = new System.Drawing.Point(188, 86);
            this.txtremark.Name = "txtremark";
            this.txtremark.Size = new System.Drawing.Size(336, 21);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(560, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 88);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Location = new System.Drawing.Point(16, 136);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 30);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(104, 136);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 30);
            this.button1.Text = "修改";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Visible = false;
            this.btnEdit.Location = new System.Drawing.Point(192, 136);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 30);
            this.btnEdit.Text = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Location = new System.Drawing.Point(280, 136);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 30);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCLose
            // 
            this.btnCLose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCLose.Location = new System.Drawing.Point(368, 136);
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.Size = new System.Drawing.Size(75, 30);
            this.btnCLose.Text = "关闭";
            this.btnCLose.Click += new System.EventHandler(this.btnCLose_Click);
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Location = new System.Drawing.Point(8, 176);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.Size = new System.Drawing.Size(776, 376);
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.cbbyearZG);
            this.tabPage2.Controls.Add(this.button1ZG);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.lbltouziZG);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.lbltizouZG);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.lblzhangyuZG);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.lblxianziZG);
            this.tabPage2.Controls.Add(this.dataGrid1ZG);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "总账";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 23);
            this.label6.Text = "年份";
            // 
            // cbbyearZG
            // 
            this.cbbyearZG.Location = new System.Drawing.Point(52, 10);
            this.cbbyearZG.Name = "cbbyearZG";
            this.cbbyearZG.Size = new System.Drawing.Size(80, 20);
            // 
            // button1ZG
            // 
            this.button1ZG.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1ZG.Location = new System.Drawing.Point(144, 6);
            this.button1ZG.Name = "button1ZG";
            this.button1ZG.Size = new System.Drawing.Size(75, 30);
            this.button1ZG.Text = "统计";
            this.button1ZG.Click += new System.EventHandler(this.button1ZG_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(232, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 23);
            this.label7.Text = "投资";
            // 
            // lbltouziZG
            // 
            this.lbltouziZG.Location = new System.Drawing.Point(272, 12);
            this.lbltouziZG.Name = "lbltouziZG";
            this.lbltouziZG.Size = new System.Drawing.Size(80, 23);
            this.lbltouziZG.Text = "";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(356, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 23);
            this.label8.Text = "提走";
            // 
            // lbltizouZG
            // 
            this.lbltizouZG.Location = new System.Drawing.Point(396, 12);
            this.lbltizouZG.Name = "lbltizouZG";
            this.lbltizouZG.Size = new System.Drawing.Size(80, 23);
            this.lbltizouZG.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(480, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(64, 23);
            this.label9.Text = "帐户金额";
            // 
            // lblzhangyuZG
            // 
            this.lblzhangyuZG.Location = new System.Drawing.Point(544, 12);
            this.lblzhangyuZG.Name = "lblzhangyuZG";
            this.lblzhangyuZG.Size = new System.Drawing.Size(80, 23);
            this.lblzhangyuZG.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(628, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 23);
            this.label10.Text = "现资";
            // 
            // lblxianziZG
            // 
            this.lblxianziZG.Location = new System.Drawing.Point(668, 12);
            this.lblxianziZG.Name = "lblxianziZG";
            this.lblxianziZG.Size = new System.Drawing.Size(100, 23);
            this.lblxianziZG.Text = "";
            // 
            // dataGrid1ZG
            // 
            this.dataGrid1ZG.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1ZG.CaptionVisible = false;
            this.dataGrid1ZG.DataMember = "";
            this.dataGrid1ZG.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1ZG.ReadOnly = true;
            this.dataGrid1ZG.Location = new System.Drawing.Point(8, 44);
            this.dataGrid1ZG.Name = "dataGrid1ZG";
            this.dataGrid1ZG.Size = new System.Drawing.Size(776, 508);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.cbbyearCLR);
            this.tabPage3.Controls.Add(this.button1CLR);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.lbltongjiCLR);
            this.tabPage3.Controls.Add(this.dataGrid1CLR);
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "纯利润";
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 23);
            this.label11.Text = "年份";
            // 
            // cbbyearCLR
            // 
            this.cbbyearCLR.Location = new System.Drawing.Point(52, 10);
            this.cbbyearCLR.Name = "cbbyearCLR";
            this.cbbyearCLR.Size = new System.Drawing.Size(80, 20);
            // 
            // button1CLR
            // 
            this.button1CLR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1CLR.Location = new System.Drawing.Point(144, 6);
            this.button1CLR.Name = "button1CLR";
            this.button1CLR.Size = new System.Drawing.Size(75, 30);
            this.button1CLR.Text = "统计";
            this.button1CLR.Click += new System.EventHandler(this.button1CLR_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(232, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(56, 23);
            this.label21.Text = "纯利润";
            this.label21.Click += new System.EventHandler(this.label21_Click);
            // 
            // lbltongjiCLR
            // 
            this.lbltongjiCLR.Location = new System.Drawing.Point(292, 12);
            this.lbltongjiCLR.Name = "lbltongjiCLR";
            this.lbltongjiCLR.Size = new System.Drawing.Size(200, 23);
            this.lbltongjiCLR.Text = "";
            // 
            // dataGrid1CLR
            // 
            this.dataGrid1CLR.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1CLR.CaptionVisible = false;
            this.dataGrid1CLR.DataMember = "";
            this.dataGrid1CLR.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1CLR.ReadOnly = true;
            this.dataGrid1CLR.Location = new System.Drawing.Point(8, 44);
            this.dataGrid1CLR.Name = "dataGrid1CLR";
            this.dataGrid1CLR.Size = new System.Drawing.Size(776, 508);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.cbbyearSCCB);
            this.tabPage4.Controls.Add(this.button1SCCB);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.lbltongjiSCCB);
            this.tabPage4.Controls.Add(this.dataGrid1SCCB);
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "生产成本";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 23);
            this.label12.Text = "年份";
            // 
            // cbbyearSCCB
            // 
            this.cbbyearSCCB.Location = new System.Drawing.Point(52, 10);
            this.cbbyearSCCB.Name = "cbbyearSCCB";
            this.cbbyearSCCB.Size = new System.Drawing.Size(80, 20);
            // 
            // button1SCCB
            // 
            this.button1SCCB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1SCCB.Location = new System.Drawing.Point(144, 6);
            this.button1SCCB.Name = "button1SCCB";
            this.button1SCCB.Size = new System.Drawing.Size(75, 30);
            this.button1SCCB.Text = "统计";
            this.button1SCCB.Click += new System.EventHandler(this.button1SCCB_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(232, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 23);
            this.label13.Text = "生产成本";
            // 
            // lbltongjiSCCB
            // 
            this.lbltongjiSCCB.Location = new System.Drawing.Point(300, 12);
            this.lbltongjiSCCB.Name = "lbltongjiSCCB";
            this.lbltongjiSCCB.Size = new System.Drawing.Size(200, 23);
            this.lbltongjiSCCB.Text = "";
            // 
            // dataGrid1SCCB
            // 
            this.dataGrid1SCCB.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1SCCB.CaptionVisible = false;
            this.dataGrid1SCCB.DataMember = "";
            this.dataGrid1SCCB.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1SCCB.ReadOnly = true;
            this.dataGrid1SCCB.Location = new System.Drawing.Point(8, 44);
            this.dataGrid1SCCB.Name = "dataGrid1SCCB";
            this.dataGrid1SCCB.Size = new System.Drawing.Size(776, 508);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dataGrid1XJLS);
            this.tabPage5.Controls.Add(this.button3XJSL);
            this.tabPage5.Controls.Add(this.button2XJLS);
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Text = "现金流水帐";
            // 
            // dataGrid1XJLS
            // 
            this.dataGrid1XJLS.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1XJLS.CaptionVisible = true;
            this.dataGrid1XJLS.CaptionText = "";
            this.dataGrid1XJLS.DataMember = "";
            this.dataGrid1XJLS.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1XJLS.PreferredColumnWidth = 15;
            this.dataGrid1XJLS.ReadOnly = true;
            this.dataGrid1XJLS.Location = new System.Drawing.Point(0, 0);
            this.dataGrid1XJLS.Name = "dataGrid1XJLS";
            this.dataGrid1XJLS.Size = new System.Drawing.Size(784, 520);
            this.dataGrid1XJLS.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid1XJLS_Paint);
            this.dataGrid1XJLS.Scroll += new System.EventHandler(this.dataGrid1XJLS_Scroll);
            // 
            // button3XJSL
            // 
            this.button3XJSL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3XJSL.Location = new System.Drawing.Point(240, 528);
            this.button3XJSL.Name = "button3XJSL";
            this.button3XJSL.Size = new System.Drawing.Size(75, 30);
            this.button3XJSL.Text = "上页";
            this.button3XJSL.Click += new System.EventHandler(this.button3XJSL_Click);
            // 
            // button2XJLS
            // 
            this.button2XJLS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2XJLS.Location = new System.Drawing.Point(440, 528);
            this.button2XJLS.Name = "button2XJLS";
            this.button2XJLS.Size = new System.Drawing.Size(75, 30);
            this.button2XJLS.Text = "下页";
            this.button2XJLS.Click += new System.EventHandler(this.button2XJLS_Click);
            // 
            // F_Touzi
            // 
            this.ClientSize = new System.Drawing.Size(800, 620);
            this.CancelButton = this.btnCLose;
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "F_Touzi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "店内总账";
            this.Load += new System.EventHandler(this.F_Touzi_Load);
            this.Load += new System.EventHandler(this.loadXJLS);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Touzi_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Touzi_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1ZG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1CLR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1SCCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1XJLS)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the first page of the cash book and the grouped headers the Paint handler draws, as
        /// F_mingxitable does; the page buttons go on from here.
        /// </summary>
        private void loadXJLS(object sender, System.EventArgs e)
        {
            try
            {
                da = new System.Data.SqlClient.SqlDataAdapter("select * from t_mingxitable order by id", local_class.p_con);
                da.Fill(dsXJLS, currentIndex, pageSize, "t_mingxitable");
                System.Data.SqlClient.SqlCommand countCommand = new System.Data.SqlClient.SqlCommand("SELECT Count(*) FROM t_mingxitable", local_class.p_con);
                local_class.p_con.Open();
                totalRecords = (int)countCommand.ExecuteScalar();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
            }
            finally
            {
                local_class.p_con.Close();
            }
            if (!dsXJLS.Tables.Contains("t_mingxitable"))
            {
                dsXJLS.Tables.Add("t_mingxitable");
            }
            dataGrid1XJLS.DataSource = dsXJLS;
            dataGrid1XJLS.DataMember = "t_mingxitable";
            string[] digits = { "十", "亿", "千", "百", "十", "万", "千", "百", "十", "元", "角", "分" };
            System.Windows.Forms.DataGridTableStyle style = new System.Windows.Forms.DataGridTableStyle();
            style.RowHeaderWidth = 10;
            style.MappingName = "t_mingxitable";
            int dateWidth = addXJLSColumn(style, "addyear", "年", 50) + addXJLSColumn(style, "addmonth", "月", 30) + addXJLSColumn(style, "addday", "日", 30);
            int pzWidth = addXJLSColumn(style, "pzi", "字", 20) + addXJLSColumn(style, "phao", "号", 20);
            int contentWidth = addXJLSColumn(style, "content", "摘要", 80);
            string[] groups = { "j", "d", "y" };
            int[] groupWidths = new int[3];
            for (int g = 0; g < 3; g++)
            {
                for (int i = 0; i < 12; i++)
                {
                    groupWidths[g] += addXJLSColumn(style, groups[g] + (i + 1), digits[i], 15);
                }
            }
            dataGrid1XJLS.TableStyles.Add(style);
            al.Add(topXJLS("录入日期", dateWidth));
            al.Add(topXJLS("凭证", pzWidth));
            al.Add(topXJLS("摘要", contentWidth));
            al.Add(topXJLS("借方", groupWidths[0]));
            al.Add(topXJLS("贷方", groupWidths[1]));
            al.Add(topXJLS("余额", groupWidths[2]));
        }

        private int addXJLSColumn(System.Windows.Forms.DataGridTableStyle style, string mappingName, string headerText, int width)
        {
            System.Windows.Forms.DataGridTextBoxColumn column = new System.Windows.Forms.DataGridTextBoxColumn();
            column.MappingName = mappingName;
            column.HeaderText = headerText;
            column.Width = width;
            column.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            style.GridColumnStyles.Add(column);
            return width;
        }

        private example.TopHeaderColumn topXJLS(string caption, int width)
        {
            example.TopHeaderColumn header = new example.TopHeaderColumn();
            header.Caption = caption;
            header.Width = width;
            return header;
        }
    }
}
