/*
 * A counter screen for member cards stored in t_huiyuan_faka: staff find a card by number, name or
 * phone, or by clicking a row in the grid of lost cards. Either way the detail labels are filled
 * and the static kahao is set, and the loss, lift and replace buttons act on that card. Loss and
 * lift each copy the card row into t_huiyuan_guashijiegua before changing guashi. Loss can also
 * send a text notice and a chat push, then offer a replacement. Replacement narrows dataSet1 to
 * the one lost card and opens F_huiyuanbuka with this form. Cleared fields hold the single space
 * from textBox4, which Load sets, so Load must run before any search or action.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;
using launder.业务管理;
using launder.短信发送模块;


namespace launder.会员卡管理
{
	/// <summary>
	/// Counter form for reporting a member card lost, lifting the loss report, and starting a
	/// replacement. Lookups go by card number, name or phone, and the grid lists cards whose guashi
	/// flag is 1.
	/// </summary>
	public class F_guashi_jiegua : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox txtphone;
		private System.Windows.Forms.TextBox txtname;
		private System.Windows.Forms.TextBox txtcard;
		/// <summary>
		/// The three radio buttons share groupBox2, so checking one clears the others. Only the box
		/// of the checked button is read by the search, but the action buttons test all three boxes
		/// in their blank checks.
		/// </summary>
		private System.Windows.Forms.RadioButton rdbphone;
		private System.Windows.Forms.RadioButton rdbname;
		private System.Windows.Forms.RadioButton rdbcard;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn9;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn8;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Data.DataColumn dataColumn10;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Public, like dataTable1 and dataSet1, so any code holding a reference to this form can
		/// reach the grid directly.
		/// </summary>
		public System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.TextBox textBox8;
		private System.Data.DataColumn dataColumn11;
		/// <summary>
		/// This is the grid's source set in the designer. Load replaces that binding with a query
		/// result, so at run time this table stays empty.
		/// </summary>
		public System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn9;
		/// <summary>
		/// This is the only table style added to dataGrid1. Its MappingName t_huiyuan_faka picks it
		/// for a bound table of that name and sets which columns are visible and their headers.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn10;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn11;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn12;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn13;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn14;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn15;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn17;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn18;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn21;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn23;
		/// <summary>
		/// Each query replaces this whole object rather than refilling it, which is why every
		/// reload is followed by a fresh DataSource assignment.
		/// </summary>
		public System.Data.DataSet dataSet1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn24;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn25;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn26;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn27;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn28;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn29;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn30;
		/// <summary>
		/// The labels from here to lname only display data. A search or grid selection fills them,
		/// and the three actions reset them to textBox4's text.
		/// </summary>
		private System.Windows.Forms.Label lkazhekou;
		private System.Windows.Forms.Label lkaneiyue;
		private System.Windows.Forms.Label lxiaofeicishu;
		private System.Windows.Forms.Label lkaname;
		private System.Windows.Forms.Label lxiaofeijine;
		private System.Windows.Forms.Label lkalei;
		private System.Windows.Forms.Label lbirth;
		private System.Windows.Forms.Label laddress;
		private System.Windows.Forms.Label lshenfenzhenghao;
		private System.Windows.Forms.Label ltel;
		private System.Windows.Forms.Label lname;
		/// <summary>
		/// From the Click wiring in InitializeComponent: button4 reports a loss, button5 lifts it,
		/// button1 starts a replacement and button3 runs the search.
		/// </summary>
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		/// <summary>
		/// Static, so it is shared by every instance of this form. It is set by a search or a grid
		/// selection and read by the loss, lift and replace actions.
		/// </summary>
		public static string kahao;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Placed at a negative y inside groupBox2, so it is out of view. Its Text is the blank
		/// value copied into every cleared field.
		/// </summary>
		private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn22;
        private Label label7;
        private Label lblzengkuan;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn16;
        private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn19;
        /// <summary>
        /// Hidden, and registered as the form's CancelButton. Its Click handler closes the form.
        /// </summary>
        private Button bt_esc;
        private Label label3;
        /// <summary>
        /// Shows GsmSend.isguashifs, and the loss action reads that static setting to decide
        /// whether a text notice goes out.
        /// </summary>
        private CheckBox issendinfo;
        /// <summary>
        /// Stays false until Load has pushed the stored setting into the checkbox, so that first
        /// assignment is not written back to GsmSend.
        /// </summary>
        public bool isload = false;

		/// <summary>
		/// The helper instance through which every query, update and error message here runs.
		/// Static members of the same class, such as login_name, IsBack and the picker's name and
		/// phone fields, are reached through the type name instead.
		/// </summary>
		launder_class.local_class local_class=new launder.launder_class.local_class();
		private System.ComponentModel.Container components = null;

		public F_guashi_jiegua()
		{

			// Builds the controls, the columns of dataTable1 and the grid style. Member data is
			// not read until Load.
			InitializeComponent();

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal below does any work.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base Form can always release its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.bt_esc = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.txtphone = new System.Windows.Forms.TextBox();
            this.txtname = new System.Windows.Forms.TextBox();
            this.txtcard = new System.Windows.Forms.TextBox();
            this.rdbphone = new System.Windows.Forms.RadioButton();
            this.rdbname = new System.Windows.Forms.RadioButton();
            this.rdbcard = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.issendinfo = new System.Windows.Forms.CheckBox();
            this.lblzengkuan = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.lkazhekou = new System.Windows.Forms.Label();
            this.lkaneiyue = new System.Windows.Forms.Label();
            this.lxiaofeicishu = new System.Windows.Forms.Label();
            this.lkaname = new System.Windows.Forms.Label();
            this.lxiaofeijine = new System.Windows.Forms.Label();
            this.lkalei = new System.Windows.Forms.Label();
            this.lbirth = new System.Windows.Forms.Label();
            this.laddress = new System.Windows.Forms.Label();
            this.lshenfenzhenghao = new System.Windows.Forms.Label();
            this.ltel = new System.Windows.Forms.Label();
            this.lname = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn18 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn19 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn16 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn17 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn22 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn21 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn23 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn24 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn25 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn26 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn27 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn28 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn29 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn30 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.Color.White;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.ForeColor = System.Drawing.SystemColors.Highlight;
            this.bt_esc.Location = new System.Drawing.Point(754, 179);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(22, 10);
            this.bt_esc.TabIndex = 13;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.Visible = false;
            this.bt_esc.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox4);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.txtphone);
            this.groupBox2.Controls.Add(this.txtname);
            this.groupBox2.Controls.Add(this.txtcard);
            this.groupBox2.Controls.Add(this.rdbphone);
            this.groupBox2.Controls.Add(this.rdbname);
            this.groupBox2.Controls.Add(this.rdbcard);
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(792, 64);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(264, -56);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(48, 26);
            this.textBox4.TabIndex = 7;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.White;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.SystemColors.Highlight;
            this.button3.Location = new System.Drawing.Point(696, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 38);
            this.button3.TabIndex = 6;
            this.button3.Text = "查询";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // txtphone
            // 
            this.txtphone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtphone.Location = new System.Drawing.Point(544, 24);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new System.Drawing.Size(120, 26);
            this.txtphone.TabIndex = 5;
            this.txtphone.Enter += new System.EventHandler(this.txtphone_Enter);
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(336, 24);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(120, 26);
            this.txtname.TabIndex = 4;
            // 
            // txtcard
            // 
            this.txtcard.Location = new System.Drawing.Point(123, 24);
            this.txtcard.Name = "txtcard";
            this.txtcard.Size = new System.Drawing.Size(125, 26);
            this.txtcard.TabIndex = 3;
            this.txtcard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcard_KeyPress);
            // 
            // rdbphone
            // 
            this.rdbphone.Location = new System.Drawing.Point(464, 24);
            this.rdbphone.Name = "rdbphone";
            this.rdbphone.Size = new System.Drawing.Size(72, 24);
            this.rdbphone.TabIndex = 2;
            this.rdbphone.Text = "电 话";
            // 
            // rdbname
            // 
            this.rdbname.Location = new System.Drawing.Point(264, 24);
            this.rdbname.Name = "rdbname";
            this.rdbname.Size = new System.Drawing.Size(72, 24);
            this.rdbname.TabIndex = 1;
            this.rdbname.Text = "姓 名";
            // 
            // rdbcard
            // 
            this.rdbcard.Checked = true;
            this.rdbcard.Location = new System.Drawing.Point(40, 24);
            this.rdbcard.Name = "rdbcard";
            this.rdbcard.Size = new System.Drawing.Size(72, 24);
            this.rdbcard.TabIndex = 0;
            this.rdbcard.TabStop = true;
            this.rdbcard.Text = "卡 号";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.issendinfo);
            this.groupBox1.Controls.Add(this.lblzengkuan);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.lkazhekou);
            this.groupBox1.Controls.Add(this.lkaneiyue);
            this.groupBox1.Controls.Add(this.lxiaofeicishu);
            this.groupBox1.Controls.Add(this.lkaname);
            this.groupBox1.Controls.Add(this.lxiaofeijine);
            this.groupBox1.Controls.Add(this.lkalei);
            this.groupBox1.Controls.Add(this.lbirth);
            this.groupBox1.Controls.Add(this.laddress);
            this.groupBox1.Controls.Add(this.lshenfenzhenghao);
            this.groupBox1.Controls.Add(this.ltel);
            this.groupBox1.Controls.Add(this.lname);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.bt_esc);
            this.groupBox1.Location = new System.Drawing.Point(0, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 192);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员信息";
            // 
            // issendinfo
            // 
            this.issendinfo.AutoSize = true;
            this.issendinfo.Font = new System.Drawing.Font("宋体", 12F);
            this.issendinfo.Location = new System.Drawing.Point(696, 64);
            this.issendinfo.Name = "issendinfo";
            this.issendinfo.Size = new System.Drawing.Size(91, 20);
            this.issendinfo.TabIndex = 120;
            this.issendinfo.Text = "挂失短信";
            this.issendinfo.UseVisualStyleBackColor = true;
            this.issendinfo.CheckStateChanged += new System.EventHandler(this.issendinfo_CheckStateChanged);
            // 
            // lblzengkuan
            // 
            this.lblzengkuan.Location = new System.Drawing.Point(344, 104);
            this.lblzengkuan.Name = "lblzengkuan";
            this.lblzengkuan.Size = new System.Drawing.Size(112, 20);
            this.lblzengkuan.TabIndex = 57;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(256, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 20);
            this.label7.TabIndex = 56;
            this.label7.Text = "赠款余额";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.White;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.button1.Location = new System.Drawing.Point(696, 149);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 38);
            this.button1.TabIndex = 55;
            this.button1.Text = "补卡";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.button5.Location = new System.Drawing.Point(696, 95);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 38);
            this.button5.TabIndex = 54;
            this.button5.Text = "解挂";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.White;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.button4.Location = new System.Drawing.Point(696, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 38);
            this.button4.TabIndex = 53;
            this.button4.Text = "挂失";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // lkazhekou
            // 
            this.lkazhekou.Location = new System.Drawing.Point(568, 24);
            this.lkazhekou.Name = "lkazhekou";
            this.lkazhekou.Size = new System.Drawing.Size(112, 20);
            this.lkazhekou.TabIndex = 52;
            // 
            // lkaneiyue
            // 
            this.lkaneiyue.Location = new System.Drawing.Point(104, 104);
            this.lkaneiyue.Name = "lkaneiyue";
            this.lkaneiyue.Size = new System.Drawing.Size(112, 20);
            this.lkaneiyue.TabIndex = 51;
            // 
            // lxiaofeicishu
            // 
            this.lxiaofeicishu.Location = new System.Drawing.Point(568, 152);
            this.lxiaofeicishu.Name = "lxiaofeicishu";
            this.lxiaofeicishu.Size = new System.Drawing.Size(112, 20);
            this.lxiaofeicishu.TabIndex = 50;
            // 
            // lkaname
            // 
            this.lkaname.Location = new System.Drawing.Point(337, 24);
            this.lkaname.Name = "lkaname";
            this.lkaname.Size = new System.Drawing.Size(112, 20);
            this.lkaname.TabIndex = 49;
            // 
            // lxiaofeijine
            // 
            this.lxiaofeijine.Location = new System.Drawing.Point(568, 104);
            this.lxiaofeijine.Name = "lxiaofeijine";
            this.lxiaofeijine.Size = new System.Drawing.Size(112, 20);
            this.lxiaofeijine.TabIndex = 48;
            // 
            // lkalei
            // 
            this.lkalei.Location = new System.Drawing.Point(104, 24);
            this.lkalei.Name = "lkalei";
            this.lkalei.Size = new System.Drawing.Size(112, 20);
            this.lkalei.TabIndex = 47;
            // 
            // lbirth
            // 
            this.lbirth.Location = new System.Drawing.Point(344, 152);
            this.lbirth.Name = "lbirth";
            this.lbirth.Size = new System.Drawing.Size(112, 20);
            this.lbirth.TabIndex = 46;
            // 
            // laddress
            // 
            this.laddress.Location = new System.Drawing.Point(568, 64);
            this.laddress.Name = "laddress";
            this.laddress.Size = new System.Drawing.Size(112, 20);
            this.laddress.TabIndex = 45;
            // 
            // lshenfenzhenghao
            // 
            this.lshenfenzhenghao.Location = new System.Drawing.Point(104, 152);
            this.lshenfenzhenghao.Name = "lshenfenzhenghao";
            this.lshenfenzhenghao.Size = new System.Drawing.Size(112, 20);
            this.lshenfenzhenghao.TabIndex = 43;
            // 
            // ltel
            // 
            this.ltel.Location = new System.Drawing.Point(344, 64);
            this.ltel.Name = "ltel";
            this.ltel.Size = new System.Drawing.Size(112, 20);
            this.ltel.TabIndex = 42;
            // 
            // lname
            // 
            this.lname.Location = new System.Drawing.Point(104, 64);
            this.lname.Name = "lname";
            this.lname.Size = new System.Drawing.Size(112, 20);
            this.lname.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(256, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 40;
            this.label1.Text = "会员生日";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(16, 152);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 20);
            this.label22.TabIndex = 23;
            this.label22.Text = "身份证号";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(488, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 20);
            this.label5.TabIndex = 9;
            this.label5.Text = "地    址";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(256, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "会员电话";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "会员姓名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(488, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 20);
            this.label12.TabIndex = 40;
            this.label12.Text = "卡折扣率";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(488, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 20);
            this.label13.TabIndex = 39;
            this.label13.Text = "消费金额";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(488, 152);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 20);
            this.label14.TabIndex = 33;
            this.label14.Text = "消费次数";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(16, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(75, 20);
            this.label15.TabIndex = 25;
            this.label15.Text = "会员卡种";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(256, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 20);
            this.label21.TabIndex = 4;
            this.label21.Text = "会员卡名";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(16, 104);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 20);
            this.label17.TabIndex = 22;
            this.label17.Text = "卡内余额";
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = null;
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "t_huiyuan_faka";
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "卡内余额";
            this.dataGridTextBoxColumn9.MappingName = "kaneiyue";
            this.dataGridTextBoxColumn9.NullText = "";
            this.dataGridTextBoxColumn9.Width = 60;
            this.dataGridTextBoxColumn8.Format = "";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "联系地址";
            this.dataGridTextBoxColumn8.MappingName = "huiyuan_dizhi";
            this.dataGridTextBoxColumn8.NullText = "";
            this.dataGridTextBoxColumn8.Width = 90;
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "会员卡名称";
            this.dataGridTextBoxColumn3.MappingName = "ka_name";
            this.dataGridTextBoxColumn3.NullText = "";
            this.dataGridTextBoxColumn3.Width = 75;
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "会员名称";
            this.dataGridTextBoxColumn2.MappingName = "huiyuan_name";
            this.dataGridTextBoxColumn2.NullText = "";
            this.dataGridTextBoxColumn2.Width = 75;
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "卡号";
            this.dataGridTextBoxColumn1.MappingName = "kahao";
            this.dataGridTextBoxColumn1.NullText = "";
            this.dataGridTextBoxColumn1.Width = 75;
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "会员卡种类";
            this.dataGridTextBoxColumn4.MappingName = "kazhong";
            this.dataGridTextBoxColumn4.NullText = "";
            this.dataGridTextBoxColumn4.Width = 75;
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "住宅电话";
            this.dataGridTextBoxColumn7.MappingName = "huiyuan_zhuzedh";
            this.dataGridTextBoxColumn7.NullText = "";
            this.dataGridTextBoxColumn7.Width = 75;
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "办公室电话";
            this.dataGridTextBoxColumn6.MappingName = "huiyuan_bangongdh";
            this.dataGridTextBoxColumn6.NullText = "";
            this.dataGridTextBoxColumn6.Width = 85;
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "手机号";
            this.dataGridTextBoxColumn5.MappingName = "huiyuan_shouji";
            this.dataGridTextBoxColumn5.NullText = "";
            this.dataGridTextBoxColumn5.Width = 50;
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "xiaofeicishu";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dataGrid1);
            this.groupBox4.Location = new System.Drawing.Point(0, 256);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(792, 273);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "所有挂失会员";
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.DataSource = this.dataTable1;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Location = new System.Drawing.Point(6, 25);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.RowHeaderWidth = 15;
            this.dataGrid1.Size = new System.Drawing.Size(780, 242);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
            this.dataGrid1.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dataGrid1_Navigate);
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11});
            this.dataTable1.TableName = "t_huiyuan_faka";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "id";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "kahao";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "huiyuan_name";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "kazhong";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "huiyuan_shouji";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "huiyuan_shengri";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "huiyuan_sex";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "huiyuan_dizhi";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "ka_name";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "kaneiyue";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "xiaofeijine";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "f_beizhu2";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "f_zengkuan";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "cheap";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "password";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "jiezhiriqi";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "zhekou";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "chuzhika_type";
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this.dataGrid1;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn13,
            this.dataGridTextBoxColumn12,
            this.dataGridTextBoxColumn10,
            this.dataGridTextBoxColumn11,
            this.dataGridTextBoxColumn14,
            this.dataGridTextBoxColumn18,
            this.dataGridTextBoxColumn19,
            this.dataGridTextBoxColumn16,
            this.dataGridTextBoxColumn15,
            this.dataGridTextBoxColumn17,
            this.dataGridTextBoxColumn22});
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle2.MappingName = "t_huiyuan_faka";
            this.dataGridTableStyle2.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn13
            // 
            this.dataGridTextBoxColumn13.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn13.Format = "";
            this.dataGridTextBoxColumn13.FormatInfo = null;
            this.dataGridTextBoxColumn13.HeaderText = "会员卡种";
            this.dataGridTextBoxColumn13.MappingName = "kazhong";
            this.dataGridTextBoxColumn13.NullText = "";
            this.dataGridTextBoxColumn13.Width = 90;
            // 
            // dataGridTextBoxColumn12
            // 
            this.dataGridTextBoxColumn12.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn12.Format = "";
            this.dataGridTextBoxColumn12.FormatInfo = null;
            this.dataGridTextBoxColumn12.HeaderText = "会员卡名";
            this.dataGridTextBoxColumn12.MappingName = "ka_name";
            this.dataGridTextBoxColumn12.NullText = "";
            this.dataGridTextBoxColumn12.Width = 90;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "会员卡号";
            this.dataGridTextBoxColumn10.MappingName = "kahao";
            this.dataGridTextBoxColumn10.NullText = "";
            this.dataGridTextBoxColumn10.Width = 90;
            // 
            // dataGridTextBoxColumn11
            // 
            this.dataGridTextBoxColumn11.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn11.Format = "";
            this.dataGridTextBoxColumn11.FormatInfo = null;
            this.dataGridTextBoxColumn11.HeaderText = "会员姓名";
            this.dataGridTextBoxColumn11.MappingName = "huiyuan_name";
            this.dataGridTextBoxColumn11.NullText = "";
            this.dataGridTextBoxColumn11.Width = 90;
            // 
            // dataGridTextBoxColumn14
            // 
            this.dataGridTextBoxColumn14.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.HeaderText = "会员电话";
            this.dataGridTextBoxColumn14.MappingName = "huiyuan_shouji";
            this.dataGridTextBoxColumn14.NullText = "";
            this.dataGridTextBoxColumn14.Width = 90;
            // 
            // dataGridTextBoxColumn18
            // 
            this.dataGridTextBoxColumn18.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn18.Format = "";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "卡内余额";
            this.dataGridTextBoxColumn18.MappingName = "kaneiyue";
            this.dataGridTextBoxColumn18.NullText = "";
            this.dataGridTextBoxColumn18.Width = 90;
            // 
            // dataGridTextBoxColumn19
            // 
            this.dataGridTextBoxColumn19.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn19.Format = "";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "赠款余额";
            this.dataGridTextBoxColumn19.MappingName = "f_zengkuan";
            this.dataGridTextBoxColumn19.NullText = "0";
            this.dataGridTextBoxColumn19.Width = 75;
            // 
            // dataGridTextBoxColumn16
            // 
            this.dataGridTextBoxColumn16.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn16.Format = "";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "消费金额";
            this.dataGridTextBoxColumn16.MappingName = "xiaofeijine";
            this.dataGridTextBoxColumn16.NullText = "0";
            this.dataGridTextBoxColumn16.Width = 75;
            // 
            // dataGridTextBoxColumn15
            // 
            this.dataGridTextBoxColumn15.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.HeaderText = "会员生日";
            this.dataGridTextBoxColumn15.MappingName = "f_beizhu2";
            this.dataGridTextBoxColumn15.NullText = "";
            this.dataGridTextBoxColumn15.Width = 90;
            // 
            // dataGridTextBoxColumn17
            // 
            this.dataGridTextBoxColumn17.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn17.Format = "";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "地 址";
            this.dataGridTextBoxColumn17.MappingName = "huiyuan_dizhi";
            this.dataGridTextBoxColumn17.NullText = "";
            this.dataGridTextBoxColumn17.Width = 90;
            // 
            // dataGridTextBoxColumn22
            // 
            this.dataGridTextBoxColumn22.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn22.Format = "";
            this.dataGridTextBoxColumn22.FormatInfo = null;
            this.dataGridTextBoxColumn22.HeaderText = "会员卡类";
            this.dataGridTextBoxColumn22.MappingName = "chuzhika_type";
            this.dataGridTextBoxColumn22.NullText = "";
            this.dataGridTextBoxColumn22.Width = 90;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(861, 394);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(8, 26);
            this.textBox8.TabIndex = 44;
            this.textBox8.Text = "textBox8";
            this.textBox8.Visible = false;
            // 
            // dataGridTableStyle3
            // 
            this.dataGridTableStyle3.DataGrid = null;
            this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "t_huiyuan_faka";
            this.dataGridTextBoxColumn21.Format = "";
            this.dataGridTextBoxColumn21.FormatInfo = null;
            this.dataGridTextBoxColumn21.HeaderText = "卡内余额";
            this.dataGridTextBoxColumn21.MappingName = "kaneiyue";
            this.dataGridTextBoxColumn21.NullText = "";
            this.dataGridTextBoxColumn21.Width = 60;
            this.dataGridTextBoxColumn23.Format = "";
            this.dataGridTextBoxColumn23.FormatInfo = null;
            this.dataGridTextBoxColumn23.HeaderText = "联系地址";
            this.dataGridTextBoxColumn23.MappingName = "huiyuan_dizhi";
            this.dataGridTextBoxColumn23.NullText = "";
            this.dataGridTextBoxColumn23.Width = 90;
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.HeaderText = "会员卡名称";
            this.dataGridTextBoxColumn24.MappingName = "ka_name";
            this.dataGridTextBoxColumn24.NullText = "";
            this.dataGridTextBoxColumn24.Width = 75;
            this.dataGridTextBoxColumn25.Format = "";
            this.dataGridTextBoxColumn25.FormatInfo = null;
            this.dataGridTextBoxColumn25.HeaderText = "会员名称";
            this.dataGridTextBoxColumn25.MappingName = "huiyuan_name";
            this.dataGridTextBoxColumn25.NullText = "";
            this.dataGridTextBoxColumn25.Width = 75;
            this.dataGridTextBoxColumn26.Format = "";
            this.dataGridTextBoxColumn26.FormatInfo = null;
            this.dataGridTextBoxColumn26.HeaderText = "卡号";
            this.dataGridTextBoxColumn26.MappingName = "kahao";
            this.dataGridTextBoxColumn26.NullText = "";
            this.dataGridTextBoxColumn26.Width = 75;
            this.dataGridTextBoxColumn27.Format = "";
            this.dataGridTextBoxColumn27.FormatInfo = null;
            this.dataGridTextBoxColumn27.HeaderText = "会员卡种类";
            this.dataGridTextBoxColumn27.MappingName = "kazhong";
            this.dataGridTextBoxColumn27.NullText = "";
            this.dataGridTextBoxColumn27.Width = 75;
            this.dataGridTextBoxColumn28.Format = "";
            this.dataGridTextBoxColumn28.FormatInfo = null;
            this.dataGridTextBoxColumn28.HeaderText = "住宅电话";
            this.dataGridTextBoxColumn28.MappingName = "huiyuan_zhuzedh";
            this.dataGridTextBoxColumn28.NullText = "";
            this.dataGridTextBoxColumn28.Width = 75;
            this.dataGridTextBoxColumn29.Format = "";
            this.dataGridTextBoxColumn29.FormatInfo = null;
            this.dataGridTextBoxColumn29.HeaderText = "办公室电话";
            this.dataGridTextBoxColumn29.MappingName = "huiyuan_bangongdh";
            this.dataGridTextBoxColumn29.NullText = "";
            this.dataGridTextBoxColumn29.Width = 85;
            this.dataGridTextBoxColumn30.Format = "";
            this.dataGridTextBoxColumn30.FormatInfo = null;
            this.dataGridTextBoxColumn30.HeaderText = "手机号";
            this.dataGridTextBoxColumn30.MappingName = "huiyuan_shouji";
            this.dataGridTextBoxColumn30.NullText = "";
            this.dataGridTextBoxColumn30.Width = 50;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(-2, 532);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(792, 36);
            this.label3.TabIndex = 45;
            this.label3.Text = "挂失：输入卡号、姓名、电话点查询、点挂失，跳出提示信息是否补卡，点是转入补卡界面，点否卡是挂失状态（挂失过的卡可补卡、解挂）。\r\n解挂：输入卡号、姓名、电话点查询、点解挂。";
            // 
            // F_guashi_jiegua
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_guashi_jiegua";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员挂失";
            this.Closed += new System.EventHandler(this.F_guashi_jiegua_Closed);
            this.Load += new System.EventHandler(this.F_guashi_jiegua_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Doubles single quotes so text can sit inside a '...' literal in the queries built below;
		/// null becomes "". For example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void F_guashi_jiegua_Load(object sender, System.EventArgs e)
		{
			// Every cleared field on this form copies textBox4.Text, so after a clear they hold a
			// single space. That is why the emptiness checks test both "" and " ".
			textBox4.Text=" ";
			// The opening list shows only lost cards issued at this shop (faka_luming) that have a
			// card number.
			dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where guashi=1 and faka_luming='" +SqlText(F_main.luming)+ "' and kahao<>''","t_huiyuan_faka");
			// The grid is bound to the table's DefaultView. CurrentCellChanged indexes that same
			// view with the grid row index, so every later rebind keeps this pattern.
			dataGrid1.DataSource = dataSet1.Tables[0].DefaultView; 
			txtcard.Focus();
            // This must come before isload is set. Otherwise the CheckStateChanged handler would
            // run during load and write the value straight back.
            issendinfo.Checked = GsmSend.isguashifs;
            isload = true;
        }

		
		/// <summary>
		/// Looks up one member and fills the detail labels. The checked radio button decides the
		/// criterion. Any blank input, no match, or a cancelled picker returns with the form
		/// unchanged.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			
			// Only the branch of the checked radio button assigns sql. A branch that finds nothing
			// returns before the shared code below runs.
			string sql="";
			if (rdbcard.Checked==true)
			{
				// Only an exact "" or " " counts as blank here; other whitespace is searched as
				// typed after Trim.
				if(txtcard.Text=="" ||txtcard.Text==" ")
				{
					return;
				}
				sql="select * from t_huiyuan_faka where kahao='"+SqlText(txtcard.Text.Trim())+"'";
			}
			if(rdbname.Checked==true)
			{
				if(txtname.Text=="" ||txtname.Text==" ")
				{
					return;
				}
				// This existence check and the count query below use the same filter. A zero
				// result ends the search with the form unchanged.
				int totelhuiyuan=local_class.p_dataIsNull("select * from t_huiyuan_faka where huiyuan_name = '" + SqlText(txtname.Text.Trim().ToString()) + "' and  kahao <> ''");
				if(totelhuiyuan!=0)
				{
					
					long huiyuanid=0;
					// The F_zhiyuan.huiyuan static flag is raised while the lookup and any picker
					// dialog run, and lowered once sql is built.
					F_zhiyuan.huiyuan = true;
						// When more than one card has this name, the staff member picks one in
						// F_huiyuanpiaodan. The picker reads the static name or phone fields, so
						// the other one is cleared first.
						if (int.Parse(local_class.p_fieldvalue("select count(id) as num from t_huiyuan_faka where huiyuan_name = '" + SqlText(txtname.Text.Trim().ToString()) + "' and  kahao <> ''", "t_huiyuan_faka", "num").ToString()) > 1)
						{
							launder_class.local_class.huiyuan_xingming = "";
							launder_class.local_class.huiyuan_tel = "";
							launder_class.local_class.huiyuan_xingming = txtname.Text.Trim().ToString();
							F_huiyuanpiaodan F_temp = new F_huiyuanpiaodan();
							// ShowDialog is modal, so the code below runs only after the picker
							// closes and has set its static MemberId.
							F_temp.ShowDialog();
							// A MemberId of 0 from the picker is taken as no choice, and the
							// search stops.
							if (F_huiyuanpiaodan.MemberId != 0)
							{
								huiyuanid = F_huiyuanpiaodan.MemberId;
							}
							else
							{
								huiyuanid = 0;
								return;
							}
						}
						else
						{
							// With exactly one match, that row's id is read directly, with no
							// picker. For example, one card under the name gives its id here,
							// while two cards open F_huiyuanpiaodan.
							huiyuanid = long.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where huiyuan_name = '" + SqlText(txtname.Text.Trim().ToString()) + "' and  kahao <> ''", "t_huiyuan_faka", "id").ToString());
						}
						// After a name or phone match, the detail query is keyed on the row id, so
						// only that one card is read.
						sql="select * from t_huiyuan_faka where id=" + huiyuanid.ToString();
						F_zhiyuan.huiyuan = false;
				}
				else
				{
					return;
				}
			}

			// Mirrors the name branch but matches on huiyuan_shouji.
			if(rdbphone.Checked==true)
			{
				if(txtphone.Text=="" ||txtphone.Text==" ")
				{
					return;
				}
				int totelhuiyuan=local_class.p_dataIsNull("select * from t_huiyuan_faka where huiyuan_shouji = '" + SqlText(txtphone.Text.Trim().ToString()) + "' and  kahao <> ''");
				if(totelhuiyuan!=0)
				{
					
					long huiyuanid=0;
					F_zhiyuan.huiyuan = true;
						if (int.Parse(local_class.p_fieldvalue("select count(id) as num from t_huiyuan_faka where huiyuan_shouji = '" + SqlText(txtphone.Text.Trim().ToString()) + "' and  kahao <> ''", "t_huiyuan_faka", "num").ToString()) > 1)
						{
							// Here the name is cleared and the phone is set, the reverse of the
							// name branch, so the picker is left holding the phone.
							launder_class.local_class.huiyuan_tel = "";
							launder_class.local_class.huiyuan_xingming = "";
							launder_class.local_class.huiyuan_tel = txtphone.Text.Trim().ToString();
							F_huiyuanpiaodan F_temp = new F_huiyuanpiaodan();
							F_temp.ShowDialog();
							if (F_huiyuanpiaodan.MemberId != 0)
							{
								huiyuanid = F_huiyuanpiaodan.MemberId;
							}
							else
							{
								huiyuanid = 0;
								return;
							}
						}
						else
						{
							huiyuanid = long.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where huiyuan_shouji = '" + SqlText(txtphone.Text.Trim().ToString()) + "' and  kahao <> ''", "t_huiyuan_faka", "id").ToString());
						}
						sql="select * from t_huiyuan_faka where id=" + huiyuanid.ToString();
						F_zhiyuan.huiyuan = false;
				}
				else
				{
					return;
				}

			}
			// The list is reloaded before the details are filled, whatever was selected.
			dataSet1.Clear();
			// Unlike the list in Load, this query has no faka_luming condition, so after a search
			// the grid lists lost cards from every shop.
			dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where kahao<>'' and guashi=1", "t_huiyuan_faka");
			dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;

			// Each p_fieldvalue call below runs sql again and reads one column. Empty columns show
			// textBox4's single space.
			if(local_class.p_dataIsNull(sql)!=0)
			{
				
				// kahao is set here whatever the card's guashi value, so a card that is not lost
				// can also be selected. The loss and lift checks decide what may be done with it.
				kahao=local_class.p_fieldvalue(sql,"t_huiyuan_faka","kahao");
				lname.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_name");
				// The search boxes are overwritten with the found card's values, so after a name
				// or phone search txtcard holds the card number that button1_Click reads.
				txtcard.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","kahao");
				txtname.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_name");
				txtphone.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_shouji");
				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_shouji")!="")
				{
					ltel.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_shouji");
					txtphone.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_shouji");

				}
				else
				{
					ltel.Text=textBox4.Text;
					txtphone.Text=textBox4.Text;

				}
				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_dizhi").ToString()!="")
				{
					laddress.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_dizhi");
				}
				else
				{
					laddress.Text=textBox4.Text;
				}

				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_beizhu2").ToString()!="")
				{
					lbirth.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_beizhu2");
				}
				else
				{
					lbirth.Text=textBox4.Text;
				}
				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","ka_name").ToString()!="")
				{
					lkaname.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","ka_name");
				}
				else
				{
					lkaname.Text=textBox4.Text;
				}

				// shenfenzhenghao and f_zhekou are not columns of the designer table. They are
				// read from the select * result, so they must exist in t_huiyuan_faka.
				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","shenfenzhenghao").ToString()!="")
				{
					lshenfenzhenghao.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","shenfenzhenghao");
				}
				else
				{
					lshenfenzhenghao.Text=textBox4.Text;
				}

				
				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","kazhong").ToString()!="")
				{
					lkalei.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","kazhong");
				}
				else
				{
					lkalei.Text=textBox4.Text;
				}

				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","xiaofeicishu").ToString()!="")
				{
					lxiaofeicishu.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","xiaofeicishu");
				}
				else
				{
					lxiaofeicishu.Text=textBox4.Text;
				}

				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","xiaofeijine").ToString()!="")
				{
					lxiaofeijine.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","xiaofeijine");
				}
				else
				{
					lxiaofeijine.Text=textBox4.Text;
				}

				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","kaneiyue").ToString()!="")
				{
					lkaneiyue.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","kaneiyue");
				}
				else
				{
					lkaneiyue.Text=textBox4.Text;
				}

				if(local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_zhekou").ToString()!="")
				{
					lkazhekou.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_zhekou");
				}
				else
				{
					lkazhekou.Text=textBox4.Text;
				}
               
                if (local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_zengkuan").ToString()!="")
				{
                    lblzengkuan.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","f_zengkuan");
				}
				else
				{
                    lblzengkuan.Text=textBox4.Text;
				}

                if (local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_name")!="")
				{
					lname.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_name");
					txtname.Text=local_class.p_fieldvalue(sql,"t_huiyuan_faka","huiyuan_name");
				}
				else
				{
					lname.Text=textBox4.Text;
					txtname.Text=textBox4.Text;
				}
			}

		}

		/// <summary>
		/// Copies the selected grid row into the detail labels and into kahao, so the action
		/// buttons work on the row the staff member clicked.
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
		
			// With no rows there is no current row to index.
			if(dataSet1.Tables[0].Rows.Count!=0)
			{
				// The grid's row index is applied to the table's default view, which the grid is
				// bound to, so it follows the order the grid shows.
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kahao"].ToString() !="")
				{
					// kahao now follows the clicked row even if the search boxes showed another
					// member, and because it is static it outlives this selection.
					kahao=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kahao"].ToString();
					txtcard.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kahao"].ToString();
				}
				else
				{
					// When the row has no card number, kahao becomes a single space, not an empty
					// string.
					kahao=textBox4.Text;
					txtcard.Text=textBox4.Text;
				}

				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_name"].ToString() !="")
				{
					lname.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_name"].ToString();
					txtname.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_name"].ToString();
				}
				else
				{
					lname.Text=textBox4.Text;
					txtname.Text=textBox4.Text;
				}


				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_shouji"].ToString() !="")
				{
					txtphone.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_shouji"].ToString();
					ltel.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_shouji"].ToString();
				}
				else
				{
					txtphone.Text=textBox4.Text;
					ltel.Text=textBox4.Text;
				}

				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_dizhi"].ToString()!="")
				{
					laddress.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["huiyuan_dizhi"].ToString();
				}
				else
				{
					laddress.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_beizhu2"].ToString() !="")
				{
					lbirth.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_beizhu2"].ToString();
				}
				else
				{
					lbirth.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["ka_name"].ToString() !="")
				{
					lkaname.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["ka_name"].ToString();
				}
				else
				{
					lkaname.Text=textBox4.Text;
				}
				// shenfenzhenghao and f_zhekou come only from the select * queries that now feed
				// the view. Indexing a column the bound table lacks would throw.
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["shenfenzhenghao"].ToString() !="")
				{
					lshenfenzhenghao.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["shenfenzhenghao"].ToString();
				}
				else
				{
					lshenfenzhenghao.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kazhong"].ToString() !="")
				{
					lkalei.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kazhong"].ToString();
				}
				else
				{
					lkalei.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["xiaofeicishu"].ToString() !="")
				{
					lxiaofeicishu.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["xiaofeicishu"].ToString();
				}
				else
				{
					lxiaofeicishu.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["xiaofeijine"].ToString() !="")
				{
					lxiaofeijine.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["xiaofeijine"].ToString();
				}
				else
				{
					lxiaofeijine.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kaneiyue"].ToString() !="")
				{
					lkaneiyue.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["kaneiyue"].ToString();
				}
				else
				{
					lkaneiyue.Text=textBox4.Text;
				}
				if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_zhekou"].ToString() !="")
				{
					lkazhekou.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_zhekou"].ToString();
				}
				else
				{
					lkazhekou.Text=textBox4.Text;
				}
                if (dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_zengkuan"].ToString() != "")
				{
                    lblzengkuan.Text=dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["f_zengkuan"].ToString();
				}
				else
				{
                    lblzengkuan.Text=textBox4.Text;
				}
			}
		}
        /// <summary>
        /// Sends the loss notice through the text-message gateway. Only the last three characters
        /// of the card number go into the message: "10025678" becomes "678". Numbers of three
        /// characters or fewer are sent whole.
        /// </summary>
        private void WangGuanFaSong(string kahao,string shouji)
        {
            if (kahao.Length > 3)
            {
                kahao = kahao.Substring(kahao.Length - 3);
            }
            // The contact number is Comment.CurrentDianPhone. The card tail comes from the
            // shortened kahao above.
            string sendinfo = string.Format("您尾号为{0}的卡已成功挂失,如有异议请致电{1}", kahao, Comment.CurrentDianPhone);
            DuanXinHelp duanXinHelp = new DuanXinHelp();
            // The server and login come from GsmSend's static fields. The phone is ltel's trimmed
            // text, so a cleared label arrives here as an empty string.
            duanXinHelp.DuanXinFaSong(shouji, sendinfo, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, "充值");
        }
        /// <summary>
        /// Reports the card in kahao lost. It checks the card exists, belongs to this shop and is
        /// not already lost. Then it writes a history row, sets guashi=1, sends the optional
        /// notices, and offers to start a replacement.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {

	// Each of the three actions checks local_class.IsBack() first. When it returns true, nothing
	// else in the handler runs.
	if(launder_class.local_class.IsBack())
	{
	    return;
	}
			string sql="";
			
			
			// If the card box is blank, both name and phone must be filled to go on. For example,
			// card " " with name filled and phone " " returns here.
			if(txtcard.Text==" " && (txtname.Text==" " || txtphone.Text==" "))
			{
				return;
			}
			// The same rule for truly empty text. Boxes hold "" until the first search or clear,
			// because Load sets only textBox4.
			if(txtcard.Text=="" && (txtname.Text=="" || txtphone.Text==""))
			{
				return;
			}

			// kahao, not the text boxes, decides which card is acted on. It comes from the last
			// search or grid selection and, being static, can carry over from another instance of
			// this form.
			if(kahao!="")
			{
				if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(kahao) + "'")==0)
				{
					local_class.message_erro("无此卡号，请重新选择挂失会员！");
					return;
				}


                // Cards issued at another shop (faka_luming differs from F_main.luming) are
                // refused.
                if (local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlText(kahao) + "'", "t_huiyuan_faka", "faka_luming") != F_main.luming)
				{
					local_class.message_erro("外店卡不能挂失！");
					return;
				}
				// guashi is compared as the string "1". Any other text, including "0" or "",
				// counts as not yet lost.
				if(local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + SqlText(kahao) + "'","t_huiyuan_faka","guashi")=="1")
				{
					local_class.message_erro("该卡已经挂失！");
					return;
				}
				else
				{
					if(MessageBox.Show("确定要挂失吗？","挂失提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					{
						// The update is keyed on the row id read from the card number, while the
						// history insert selects by kahao.
						long id=long.Parse(local_class.p_fieldvalue("select id from t_huiyuan_faka where kahao='" + SqlText(kahao)+ "'","t_huiyuan_faka","id").ToString());
						 // The update is built here but only runs after the history insert in the
						 // try block.
						 sql="update t_huiyuan_faka set guashi=1 where id=" + id.ToString();
						try
						{
							// The logged-in staff name from local_class's static login_name is
							// recorded as guashi_dianyuan.
							string js_name=launder_class.local_class.login_name;
							// Local time formatted with the current culture, stored as quoted text
							// in the history row.
							string js_date=System.DateTime.Now.ToString() ;
                            // The history row is copied from t_huiyuan_faka before the flag
                            // changes. Its guashi column gets '0' on this path and '1' on the lift
                            // path, which matches the state the card had before each action.
                            string sql3 = "insert into t_huiyuan_guashijiegua(banka_dianyuan,banka_fukuan_type,banka_jine,cent,chuzhika_type,dianming,f_zengkuan,f_zhekou,faka_luming,huiyuan_dizhi,huiyuan_id,huiyuan_sex,huiyuan_shengri,huiyuan_shouji,ka_name,kahao,kaihu_date,kaneiyue,kazhong,xiaofeicishu,xiaofeijine,zuihou_xiaofeishijian,guashi,guashi_date,guashi_dianyuan,huiyuan_name)select banka_dianyuan,banka_fukuan_type,banka_jine,cent,chuzhika_type,dianming,f_zengkuan,f_zhekou,faka_luming,huiyuan_dizhi,huiyuan_id,huiyuan_sex,huiyuan_shengri,huiyuan_shouji,ka_name,kahao,kaihu_date,kaneiyue,kazhong,xiaofeicishu,xiaofeijine,zuihou_xiaofeishijian,'0','" + SqlText(js_date) + "','" + SqlText(js_name) + "',huiyuan_name from t_huiyuan_faka  where kahao='" + SqlText(kahao) + "'" ;
                            local_class.p_exen(sql3);
							local_class.p_exen(sql);
						}
						catch
						{
							// The two statements run separately, so if the update throws, a
							// history row already written stays in place. This path also calls
							// local_class.close() before returning.
							local_class.message_erro("系统出错!");
							local_class.close();
							return ;
						}
                        // The text notice goes out only when the loss-notice setting is on and a
                        // link type is configured. "短信猫连接" uses the local sender through GsmSend's
                        // static fields; any other value uses the gateway.
                        if (GsmSend.isguashifs)
                        {
                            if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                            {
                                if (GsmSend.GetLinkWays != "短信猫连接")
                                {
                                    WangGuanFaSong(kahao, ltel.Text.Trim());
                                }
                                else
                                {
                                    GsmSend.sendtype = "挂失";
                                    GsmSend.telephone = ltel.Text.Trim();
                                    // The greeting prefix comes from Comment.GetManOrManmen, given
                                    // the shown name and phone.
                                    string manname = Comment.GetManOrManmen(lname.Text.Trim(), ltel.Text.Trim());
                                    GsmSend.sendinfo = manname + "您好，您卡号为" + kahao + "的" + lkaname.Text.Trim() + "已成功挂失。";
                                    // sendtype, telephone and sendinfo are static fields set just
                                    // before this call. Nothing is passed to AutoSend as an
                                    // argument.
                                    SendInfo.AutoSend();
                                }
                            }
                            
                        }
                        // The chat push is tried whether or not the text notice was sent. Code and
                        // Pwd are copied first so the catch block can still use them.
                        string Code = "";
                        string Pwd = "";

                        try
                        {
                            // Inside the try, the push uses GsmSend.Code and GsmSend.Pwd directly.
                            // The local copies matter only in the catch block.
                            Code = GsmSend.Code;
                            Pwd = GsmSend.Pwd;
                            // The using block disposes the push object even when GuiSPush throws
                            // and control passes to the catch.
                            using (launder.Push.WeChatPush em = new launder.Push.WeChatPush())
                            {
                                // Shop name and contact phone come from the first row of
                                // t_dianmian_sz. With no row, no push is made.
                                DataTable detb = local_class.p_dataset("select * from t_dianmian_sz ", "t_dianmian_sz").Tables[0];
                                if (detb.Rows.Count > 0)
                                {
                                    em.GuiSPush(new launder.Push.GuiSMes { Code = GsmSend.Code, Pwd = GsmSend.Pwd, MenD = detb.Rows[0]["dianming"].ToString(), DianH = detb.Rows[0]["lianxidianhua"].ToString(), CradNum = kahao, Mobile = ltel.Text });
                                }
                            }
                            
                        }
                        catch
                        {
                            
                            // If the push throws, a record with state 3 is stored instead, but
                            // only when Code is set and the shop row exists.
                            DataTable detb = local_class.p_dataset("select * from t_dianmian_sz ", "t_dianmian_sz").Tables[0];
                            if (!string.IsNullOrEmpty(Code) && detb.Rows.Count > 0)
                            {

                                launder.Model.H_WeChatPush model = new launder.Model.H_WeChatPush();
                                model.state = 3;
                                model.Code = Code;
                                model.Pwd = Pwd;

                                // OCardNum is filled with the shop name from dianming, as written.
                                // The card number goes into CardNum.
                                model.OCardNum = detb.Rows[0]["dianming"].ToString();
                                model.DianH = detb.Rows[0]["lianxidianhua"].ToString();
                                model.CardNum = kahao;
                                model.Mobile = ltel.Text;
                                launder.Bll.H_WeChatPushBll bll = new launder.Bll.H_WeChatPushBll();
                                bll.Insert(model);
                            }
                        }
						// dataSet1 is narrowed to this one card before the replacement prompt.
						// button1_Click still reads the card number from txtcard, which is only
						// cleared afterwards.
						dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where id="+id.ToString(),"t_huiyuan_faka");
						if(MessageBox.Show("卡已经挂失成功，确定要补卡吗？","补卡提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
						{
							// Calling the handler directly runs its IsBack and blank checks again,
							// and its own narrowing query replaces dataSet1 once more.
							button1_Click(sender,e);
						}
						else
						{
							// When the replacement is declined, the grid shows every lost card
							// with no shop filter, as after a search.
							dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where guashi=1","t_huiyuan_faka");
							// Binding an empty table first drops the grid's old binding before the
							// new view is attached.
							dataGrid1.DataSource = new DataTable();
							dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;
						}
					}
				
					// This clear runs even when the confirmation was cancelled, so kahao remains
					// the only trace of the last selection.
					txtcard.Text=textBox4.Text;
					txtname.Text=textBox4.Text;
					txtphone.Text=textBox4.Text;
					lname.Text=textBox4.Text;
					lkalei.Text=textBox4.Text;
					lkaname.Text=textBox4.Text;
					lkaneiyue.Text=textBox4.Text;
					lkazhekou.Text=textBox4.Text;
					lbirth.Text=textBox4.Text;
			
					lxiaofeicishu.Text=textBox4.Text;
					lxiaofeijine.Text=textBox4.Text;
					ltel.Text=textBox4.Text;
					lshenfenzhenghao.Text=textBox4.Text;
					laddress.Text=textBox4.Text;
                    lblzengkuan.Text=textBox4.Text;
				}
			}
		}
        /// <summary>
        /// Opens the sending dialog with the "挂失" type and the given text, after the staff member
        /// confirms.
        /// </summary>
        private void SendInfofaka(string sendinfo)
		{
			if(MessageBox.Show("确定要进行短信发送吗?","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
			{
				launder_class.GsmSend.sendtype="挂失";
				launder_class.GsmSend.sendinfo=sendinfo;
				// The dialog is shown modally, so this method returns only after it closes.
				// GsmSend's static type and text are set before it opens.
				launder.短信发送模块.SendInfo send_info=new launder.短信发送模块.SendInfo();
				send_info.ShowDialog();
			}
		}

		/// <summary>
		/// Lifts the loss report on the card in kahao. A card already listed in t_huiyuan_yibuka
		/// cannot be lifted, and neither can a card whose guashi is not 1.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
            
			if(launder_class.local_class.IsBack())
            {
                return;
            }
			string sql="";
			// Unlike the loss and replace actions, this goes on if any one of card, name or phone
			// is filled.
			if(txtcard.Text==" " && txtname.Text==" " && txtphone.Text==" ")
			{
				return;
			}
			if(txtcard.Text=="" && txtname.Text=="" && txtphone.Text=="")
			{
				return;
			}
			// As on the loss path, the card acted on comes from kahao, set by the last search or
			// grid selection.
			if(kahao!="")
			{
				if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(kahao) + "'")==0)
				{
					local_class.message_erro("无此卡号，请重新选择挂失会员！");
					return;
				}
				
				// A card found in t_huiyuan_yibuka gets only a message. The fields are not cleared
				// and nothing is written.
				if(local_class.p_dataIsNull("select * from t_huiyuan_yibuka where kahao='" + SqlText(kahao) + "'")!=0)
				{
					MessageBox.Show("该卡已经补过卡了不能进行解挂！","系统提示");
				}
				else if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(kahao) + "' and guashi=1")==0)
				{
					local_class.message_erro("此卡未挂失，您不能对它进行解挂操作！");
					return;
				}
				else
				{
					if(MessageBox.Show("确定要解挂吗？","解挂提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.OK)
					{
						// As on the loss path, the id comes from the card number, and the update
						// is keyed on it.
						long id=long.Parse(local_class.p_fieldvalue("select id from t_huiyuan_faka where kahao='" + SqlText(kahao) + "'","t_huiyuan_faka","id").ToString());
						sql="update t_huiyuan_faka set guashi=0 where id=" + id.ToString();
						try
						{
							string js_name=launder_class.local_class.login_name;
							string js_date=System.DateTime.Now.ToString() ;
                            // The history row is written before the flag is cleared, the same
                            // order as on the loss path. It gets jiegua_date and jiegua_dianyuan
                            // instead of the guashi pair. No notice is sent on this path.
                            string sql2 = "insert into t_huiyuan_guashijiegua(banka_dianyuan,banka_fukuan_type,banka_jine,cent,chuzhika_type,dianming,f_zengkuan,f_zhekou,faka_luming,huiyuan_dizhi,huiyuan_id,huiyuan_sex,huiyuan_shengri,huiyuan_shouji,ka_name,kahao,kaihu_date,kaneiyue,kazhong,xiaofeicishu,xiaofeijine,zuihou_xiaofeishijian,guashi,jiegua_date,jiegua_dianyuan,huiyuan_name)select banka_dianyuan,banka_fukuan_type,banka_jine,cent,chuzhika_type,dianming,f_zengkuan,f_zhekou,faka_luming,huiyuan_dizhi,huiyuan_id,huiyuan_sex,huiyuan_shengri,huiyuan_shouji,ka_name,kahao,kaihu_date,kaneiyue,kazhong,xiaofeicishu,xiaofeijine,zuihou_xiaofeishijian,'1','" + SqlText(js_date) + "','" + SqlText(js_name) + "' ,huiyuan_name from t_huiyuan_faka  where kahao='" + SqlText(kahao) + "'" ;
							local_class.p_exen(sql2);
							local_class.p_exen(sql);
						}
						catch
						{
							// Unlike the loss path, this catch does not call local_class.close()
							// before returning.
							local_class.message_erro("系统出错!");
							return;
						}
						
						// The refreshed list has no shop filter. It is bound directly, without the
						// empty-table step the loss path uses.
						dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where guashi=1","t_huiyuan_faka");
						dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;
					}
				
					// As on the loss path, this clear also runs when the confirmation is
					// cancelled.
					txtcard.Text=textBox4.Text;
					txtname.Text=textBox4.Text;
					txtphone.Text=textBox4.Text;
					lname.Text=textBox4.Text;
					lkalei.Text=textBox4.Text;
					lkaname.Text=textBox4.Text;
					lkaneiyue.Text=textBox4.Text;
					lkazhekou.Text=textBox4.Text;
					lbirth.Text=textBox4.Text;
			
					lxiaofeicishu.Text=textBox4.Text;
					lxiaofeijine.Text=textBox4.Text;
					ltel.Text=textBox4.Text;
					lshenfenzhenghao.Text=textBox4.Text;
					laddress.Text=textBox4.Text;
                    lblzengkuan.Text=textBox4.Text;
				}
			}
		}

		/// <summary>
		/// Starts a replacement for the card typed in txtcard. This reads txtcard, not kahao.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{


                // Reached from its own button or from the loss action after a confirmed loss.
                if (launder_class.local_class.IsBack())
                {
                    return;
                }
            
			// The same blank rule applies as for the loss action: with no card number, both name
			// and phone are needed.
			if(txtcard.Text==" " && (txtname.Text==" " || txtphone.Text==" "))
			{
				return;
			}
			if(txtcard.Text=="" && (txtname.Text=="" || txtphone.Text==""))
			{
				return;
			}

			// Only a guashi value of exactly "0" is refused here. Any other value, including ""
			// for an unknown card, goes on to the guashi=1 query below, and that query returns
			// nothing for an unknown card.
			if(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlText(txtcard.Text.Trim()) + "'","t_huiyuan_faka","guashi")=="0")
			{
				// After this message the method ends, and the fields and grid stay as they were.
				MessageBox.Show("该卡未挂失，不能进行补卡操作","补卡提示");

			}
			else
			{
				// The grid is narrowed to this lost card. F_huiyuanbuka receives this form, so
				// dataSet1 holds only that row while the dialog is open.
				dataSet1.Clear();
				dataSet1 = local_class.p_dataset("select * from t_huiyuan_faka where kahao='" + SqlText(txtcard.Text.Trim()) + "' and guashi=1" ,"t_huiyuan_faka");
				dataGrid1.DataSource = new DataTable();
				dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;
				// An unknown card, or one whose guashi is neither 0 nor 1, stops here with an
				// empty grid and the fields still filled.
				if (dataSet1.Tables[0].Rows.Count == 0)
				{
					return;
				}
				// The fields are cleared before the dialog opens, and the search box no longer
				// shows the card.
				txtcard.Text=textBox4.Text;
				txtname.Text=textBox4.Text;
				txtphone.Text=textBox4.Text;
				lname.Text=textBox4.Text;
				lkalei.Text=textBox4.Text;
				lkaname.Text=textBox4.Text;
				lkaneiyue.Text=textBox4.Text;
				lkazhekou.Text=textBox4.Text;
				lbirth.Text=textBox4.Text;
			
				lxiaofeicishu.Text=textBox4.Text;
				lxiaofeijine.Text=textBox4.Text;
				ltel.Text=textBox4.Text;
				lshenfenzhenghao.Text=textBox4.Text;
				laddress.Text=textBox4.Text;
                lblzengkuan.Text=textBox4.Text;
				
				F_huiyuanbuka F_temp=new F_huiyuanbuka(this);
				// Modal. Nothing here reloads the grid after the dialog closes, so it still shows
				// only the narrowed row.
				F_temp.ShowDialog();
			}
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Click handler of the hidden bt_esc button.
			Close();
		}

		/// <summary>
		/// Pressing Enter in the card box runs the same search as the query button.
		/// </summary>
		private void txtcard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// In KeyPress, the Enter key arrives as the carriage return character.
			if(e.KeyChar=='\r')
			{
			
				// The key event arguments are passed on as plain EventArgs. The search handler
				// ignores both of its arguments.
				button3_Click(sender,e);
			}
		}

		private void dataGrid1_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		
		}

		private void F_guashi_jiegua_Closed(object sender, System.EventArgs e)
		{
		
		}

		private void txtphone_Enter(object sender, System.EventArgs e)
		{
            // Runs each time the phone box gains focus (the Enter event, not the key). The
            // designer also disables the input method editor on this box.
            local_class.SetNumberShow(sender, e);
		}

        /// <summary>
        /// The checkbox state is saved into the static GsmSend.isguashifs. This only happens after
        /// Load has finished.
        /// </summary>
        private void issendinfo_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked before saving, so the assignment made in Load does not write the setting
            // back.
            if(isload)
            GsmSend.isguashifs = issendinfo.Checked;
        }

      }
}
