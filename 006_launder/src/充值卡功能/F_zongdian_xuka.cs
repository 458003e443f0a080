/*
 * Tops up a stored-value member card, drawing the amount from a prepaid recharge card. Load fills
 * the recharge card panel from t_chongzhika_info and may start a read. The read button pulls
 * member data either from an IC card, through one of two reader APIs chosen by
 * chuansongdai.ic_read, or, for a typed number, from t_huiyuan_faka via button1_Click. The
 * recharge button moves an amount into the top-up field. Save then checks payment, writes new
 * values to an IC card and records five changes in one transaction. Static fields carry the card
 * name, bonus totals and reader choice between handlers, so a read must come before a save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace launder.充值卡功能
{
	/// <summary>
	/// Amounts live in control Text properties and are parsed with float.Parse, double.Parse or
	/// Convert when needed, so non-numeric text in an amount box surfaces as a FormatException at
	/// the next calculation that reads it.
	/// </summary>
	public class F_zongdian_xuka : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as an empty designer DataSet; button8_Click and button1_Click replace it with the
		/// result of p_dataset, whose first table lists the stored-value card type names used to
		/// fill chukaming.
		/// </summary>
		private System.Data.DataSet dataSet1;
		/// <summary>
		/// Closing date of the newest t_fendian_zhangdan row, read in button3_Click; a card's
		/// earlier top-up total is carried forward only when its chongzhi_date is later than this
		/// value.
		/// </summary>
		private static string jiezhang_date;
		/// <summary>
		/// Top-up total written to t_huiyuan_faka.chongzhi_jine by button3_Click: the stored total
		/// (or 0 when a newer closing has passed) plus the amount charged now. Being static it
		/// keeps its last value between form instances, but each save reassigns it before use.
		/// </summary>
		private static double chongzhi_jine;
		/// <summary>
		/// Id of the t_fendian_zhangdan row with the greatest jiezhang_date, set only when that
		/// table has rows; public and static, so it keeps the last value after the form closes.
		/// </summary>
		public static long zhangdan_id;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox8;
		/// <summary>
		/// Cash handed over; button5_Click pre-fills it with the top-up amount, and button3_Click
		/// treats an empty box as 0 when working out change.
		/// </summary>
		internal System.Windows.Forms.TextBox chuxianjinfukuan;
		/// <summary>
		/// Bank card payment amount, checked the same way as the cash box when radioButton2 is
		/// checked.
		/// </summary>
		internal System.Windows.Forms.TextBox txtchuzhibank;
		internal System.Windows.Forms.RadioButton radioButton2;
		internal System.Windows.Forms.RadioButton radioButton1;
		internal System.Windows.Forms.GroupBox groupBox7;
		internal System.Windows.Forms.TextBox chuname;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.TextBox chutel;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.GroupBox groupBox6;

		internal System.Windows.Forms.Label label8;
		/// <summary>
		/// Read-only top-up amount. It is filled only from txtchongzhije by button5_Click; the
		/// literal text "0" makes button3_Click refuse to save.
		/// </summary>
		internal System.Windows.Forms.TextBox chuchongzhijine;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.ComboBox chukaming;
		/// <summary>
		/// Minimum top-up for the card type, from t_kazhong_leixing.zuishaochongzhi; compared with
		/// the top-up amount as float in chuchongzhijine_Leave and button3_Click.
		/// </summary>
		internal System.Windows.Forms.TextBox zuishaochongzhi;
		internal System.Windows.Forms.Label label25;
		internal System.Windows.Forms.Label label20;
		internal System.Windows.Forms.TextBox chukahao;
		/// <summary>
		/// Placed at a negative x position, outside the visible area, and holds the store name
		/// decoded from the card so it can be compared with F_main.fendian_name.
		/// </summary>
		internal System.Windows.Forms.TextBox textBox20;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.Label label28;
		/// <summary>
		/// Balance before the top-up, taken from the card or from t_huiyuan_faka.kaneiyue; added to
		/// the top-up amount to give chuchongzhihoujine.
		/// </summary>
		internal System.Windows.Forms.TextBox chukaneiyue;
		/// <summary>
		/// Balance after the top-up, formatted with two decimals; button3_Click converts it to
		/// decimal, stores it as kaneiyue and ka_keyongfei, and writes it back to an IC card.
		/// </summary>
		internal System.Windows.Forms.TextBox chuchongzhihoujine;
		internal System.Windows.Forms.Label label24;
		/// <summary>
		/// Discount rate, from the card or the card type's ka_dazelv; saved unchanged as f_zhekou
		/// and, for IC cards, written back to the card.
		/// </summary>
		internal System.Windows.Forms.TextBox chuyouhuibilv;
		internal System.Windows.Forms.Button button1;
		internal System.Windows.Forms.TextBox textBox1;
		internal System.Windows.Forms.TextBox textBox2;
		internal System.Windows.Forms.TextBox txtLuName;
		/// <summary>
		/// Load sets this to a single space, and many failure branches copy it into other boxes to
		/// blank them; button8_Click treats a single-space card number as "read from the reader".
		/// </summary>
		internal System.Windows.Forms.TextBox textBox3;
		internal System.Windows.Forms.TextBox textBox4;
		/// <summary>
		/// Bonus granted by the chosen card type (money column); the user may edit it, and leaving
		/// the box recomputes txtczhzengkuan.
		/// </summary>
		private System.Windows.Forms.TextBox txtMoney;
		private System.Windows.Forms.Label lblMoney;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Bonus balance after the top-up: existing bonus txtknzk plus txtMoney. Saved as
		/// f_zengkuan and written to an IC card's bonus region.
		/// </summary>
		private System.Windows.Forms.TextBox txtczhzengkuan;
		private System.Windows.Forms.Label lblknzk;
		/// <summary>
		/// Bonus balance before the top-up, read from the card or from t_huiyuan_faka.f_zengkuan;
		/// text from the card that double.Parse rejects is shown as "0".
		/// </summary>
		private System.Windows.Forms.TextBox txtknzk;
		/// <summary>
		/// Expiry date. Hidden on load and shown only when the card type's is_qixian reads "True";
		/// its value is saved as jiezhiriqi even while hidden.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimeqixian;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button bt_esc;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Amount to move from the recharge card; button5_Click checks it against txtAmount before
		/// using it.
		/// </summary>
		private System.Windows.Forms.TextBox txtchongzhije;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtAmountGive;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Recharge card balance from t_chongzhika_info.CardAmount. button5_Click lowers it on
		/// screen, and button3_Click writes the lowered value back.
		/// </summary>
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCardID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtEnterpriseCode;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtEnterpriseName;
		private System.Windows.Forms.Button button5;

		internal const int POS_SUCCESS = 1001;
		internal const int POS_FAIL = 1002;
		internal const int POS_ERROR_INVALID_HANDLE = 1101;
		internal const int POS_ERROR_INVALID_PARAMETER = 1102;
		internal const int POS_ERROR_NOT_BITMAP = 1103;
		internal const int POS_ERROR_NOT_MONO_BITMAP = 1104;
		internal const int POS_ERROR_BEYONG_AREA = 1105;
		internal const int POS_ERROR_INVALID_PATH = 1106;
		internal const int POS_COM_ONESTOPBIT = 0;
		internal const int POS_COM_ONE5STOPBITS = 1;
		internal const int POS_COM_TWOSTOPBITS = 2;
		internal const int POS_COM_NOPARITY = 0;
		internal const int POS_COM_ODDPARITY = 1;
		internal const int POS_COM_EVENPARITY = 2;
		internal const int POS_COM_MARKPARITY = 3;
		internal const int POS_COM_SPACEPARITY = 4;
		internal const int POS_COM_DTR_DSR = 0;
		internal const int POS_COM_RTS_CTS = 1;
		internal const int POS_COM_XON_XOFF = 2;
		internal const int POS_PAPER_OUT_MODE_CUT = 0;
		internal const int POS_PAPER_OUT_MODE_PEEL = 1;
		internal const int POS_PAPER_OUT_MODE_TEAR = 2;
		internal const int POS_PAPER_OUT_MODE_OTHER = 3;
		internal const int POS_PRINT_MODE_STANDARD = 0;
		internal const int POS_PRINT_MODE_PAGE = 1;
		internal const int POS_PRINT_MODE_BLACK_MARK_LABEL = 2;
		internal const int POS_PRINT_MODE_WHITE_MARK_LABEL = 3;
		internal const int POS_FONT_TYPE_STANDARD = 0;
		internal const int POS_FONT_TYPE_COMPRESSED = 1;
		internal const int POS_FONT_TYPE_UDC = 2;
		internal const int POS_FONT_TYPE_CHINESE = 3;
		internal const int POS_FONT_STYLE_NORMAL = 0;
		internal const int POS_FONT_STYLE_BOLD = 8;
		internal const int POS_FONT_STYLE_THIN_UNDERLINE = 80;
		internal const int POS_FONT_STYLE_THICK_UNDERLINE = 100;
		internal const int POS_FONT_STYLE_UPSIDEDOWN = 200;
		internal const int POS_FONT_STYLE_REVERSE = 400;
		internal const int POS_FONT_STYLE_SMOOTH = 800;
		internal const int POS_FONT_STYLE_CLOCKWISE_90 = 1000;
		internal const int POS_AREA_LEFT_TO_RIGHT = 0;
		internal const int POS_AREA_BOTTOM_TO_TOP = 1;
		internal const int POS_AREA_RIGHT_TO_LEFT = 2;
		internal const int POS_AREA_TOP_TO_BOTTOM = 3;
		internal const int POS_CUT_MODE_FULL = 0;
		internal const int POS_CUT_MODE_PARTIAL = 1;
		internal const int POS_BITMAP_PRINT_NORMAL = 0;
		internal const int POS_BITMAP_PRINT_DOUBLE_WIDTH = 1;
		internal const int POS_BITMAP_PRINT_DOUBLE_HEIGHT = 2;
		internal const int POS_BITMAP_PRINT_QUADRUPLE = 3;
		internal const int POS_BITMAP_MODE_8SINGLE_DENSITY = 0;
		internal const int POS_BITMAP_MODE_8DOUBLE_DENSITY = 1;
		internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 20;
		internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 21;
		internal const int POS_BARCODE_TYPE_UPC_A = 41;
		internal const int POS_BARCODE_TYPE_UPC_E = 42;
		internal const int POS_BARCODE_TYPE_JAN13 = 43;
		internal const int POS_BARCODE_TYPE_JAN8 = 44;
		internal const int POS_BARCODE_TYPE_CODE39 = 45;
		internal const int POS_BARCODE_TYPE_ITF = 46;
		internal const int POS_BARCODE_TYPE_CODEBAR = 47;
		internal const int POS_BARCODE_TYPE_CODE93 = 48;
		internal const int POS_BARCODE_TYPE_CODE128 = 49;
		internal const int POS_HRI_POSITION_NONE = 0;
		internal const int POS_HRI_POSITION_ABOVE = 1;
		internal const int POS_HRI_POSITION_BELOW = 2;
		internal const int POS_HRI_POSITION_BOTH = 3;

		/// <summary>
		/// Helper instance used for the queries, message boxes and the shared connection p_con;
		/// static members such as chuzhi_kahao, huiyuan_kahao and login_name are reached through
		/// the type name instead.
		/// </summary>
		private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
		/// <summary>
		/// Gate for saving: button3_Click refuses to continue while this is false, and only the
		/// first IC-card pass in button8_Click sets it to true, after confirming the card is not a
		/// recharge card.
		/// </summary>
		private bool duka = false;
		private System.ComponentModel.Container components = null;

		public F_zongdian_xuka()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_zongdian_xuka));
            this.dataSet1 = new System.Data.DataSet();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtchongzhije = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAmountGive = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEnterpriseCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEnterpriseName = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chuxianjinfukuan = new System.Windows.Forms.TextBox();
            this.txtchuzhibank = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.chuname = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.chutel = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.chukahao = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.dateTimeqixian = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
            this.txtknzk = new System.Windows.Forms.TextBox();
            this.lblknzk = new System.Windows.Forms.Label();
            this.txtczhzengkuan = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMoney = new System.Windows.Forms.TextBox();
            this.lblMoney = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chukaneiyue = new System.Windows.Forms.TextBox();
            this.chuchongzhihoujine = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.chuchongzhijine = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.chukaming = new System.Windows.Forms.ComboBox();
            this.chuyouhuibilv = new System.Windows.Forms.TextBox();
            this.zuishaochongzhi = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.txtLuName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.bt_esc);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.textBox20);
            this.groupBox2.Controls.Add(this.txtLuName);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(794, 462);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtchongzhije);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtAmountGive);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.txtAmount);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtCardID);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtEnterpriseCode);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.txtEnterpriseName);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Location = new System.Drawing.Point(520, 16);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(272, 400);
            this.groupBox3.TabIndex = 57;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "充值卡信息";
            // 
            // txtchongzhije
            // 
            this.txtchongzhije.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtchongzhije.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtchongzhije.Location = new System.Drawing.Point(112, 272);
            this.txtchongzhije.Name = "txtchongzhije";
            this.txtchongzhije.Size = new System.Drawing.Size(136, 26);
            this.txtchongzhije.TabIndex = 164;
            this.txtchongzhije.Text = "0";
            this.txtchongzhije.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label2.Location = new System.Drawing.Point(16, 272);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 23);
            this.label2.TabIndex = 163;
            this.label2.Text = "充值金额";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAmountGive
            // 
            this.txtAmountGive.Location = new System.Drawing.Point(368, 320);
            this.txtAmountGive.Name = "txtAmountGive";
            this.txtAmountGive.ReadOnly = true;
            this.txtAmountGive.Size = new System.Drawing.Size(8, 26);
            this.txtAmountGive.TabIndex = 160;
            this.txtAmountGive.Text = "0";
            this.txtAmountGive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmountGive.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(288, 320);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(8, 23);
            this.label5.TabIndex = 159;
            this.label5.Text = "赠款金额";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Visible = false;
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtAmount.Location = new System.Drawing.Point(112, 224);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(136, 26);
            this.txtAmount.TabIndex = 158;
            this.txtAmount.Text = "0";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label4.Location = new System.Drawing.Point(16, 224);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 157;
            this.label4.Text = "剩余金额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCardID
            // 
            this.txtCardID.Location = new System.Drawing.Point(112, 168);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.ReadOnly = true;
            this.txtCardID.Size = new System.Drawing.Size(136, 26);
            this.txtCardID.TabIndex = 156;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 168);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 23);
            this.label3.TabIndex = 155;
            this.label3.Text = "充值卡号";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEnterpriseCode
            // 
            this.txtEnterpriseCode.Location = new System.Drawing.Point(112, 120);
            this.txtEnterpriseCode.Name = "txtEnterpriseCode";
            this.txtEnterpriseCode.ReadOnly = true;
            this.txtEnterpriseCode.Size = new System.Drawing.Size(136, 26);
            this.txtEnterpriseCode.TabIndex = 154;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 153;
            this.label6.Text = "企业代码";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 23);
            this.label7.TabIndex = 151;
            this.label7.Text = "企业名称";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEnterpriseName
            // 
            this.txtEnterpriseName.Location = new System.Drawing.Point(112, 64);
            this.txtEnterpriseName.Name = "txtEnterpriseName";
            this.txtEnterpriseName.ReadOnly = true;
            this.txtEnterpriseName.Size = new System.Drawing.Size(136, 26);
            this.txtEnterpriseName.TabIndex = 152;
            // 
            // button5
            // 
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(96, 336);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 40);
            this.button5.TabIndex = 162;
            this.button5.Text = "充值";
            this.button5.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.Color.Transparent;
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(616, 420);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 55;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(272, 420);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 38);
            this.button3.TabIndex = 54;
            this.button3.Text = "保存";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chuxianjinfukuan);
            this.groupBox8.Controls.Add(this.txtchuzhibank);
            this.groupBox8.Controls.Add(this.radioButton2);
            this.groupBox8.Controls.Add(this.radioButton1);
            this.groupBox8.Location = new System.Drawing.Point(8, 352);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(504, 64);
            this.groupBox8.TabIndex = 50;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "付款方式";
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            // 
            // chuxianjinfukuan
            // 
            this.chuxianjinfukuan.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.chuxianjinfukuan.Location = new System.Drawing.Point(120, 24);
            this.chuxianjinfukuan.Name = "chuxianjinfukuan";
            this.chuxianjinfukuan.Size = new System.Drawing.Size(136, 26);
            this.chuxianjinfukuan.TabIndex = 13;
            // 
            // txtchuzhibank
            // 
            this.txtchuzhibank.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtchuzhibank.Location = new System.Drawing.Point(376, 24);
            this.txtchuzhibank.Name = "txtchuzhibank";
            this.txtchuzhibank.Size = new System.Drawing.Size(120, 26);
            this.txtchuzhibank.TabIndex = 15;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(272, 24);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(112, 24);
            this.radioButton2.TabIndex = 14;
            this.radioButton2.Text = "银联卡付款";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(24, 24);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(96, 24);
            this.radioButton1.TabIndex = 12;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "现金付款";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button8);
            this.groupBox7.Controls.Add(this.textBox3);
            this.groupBox7.Controls.Add(this.textBox2);
            this.groupBox7.Controls.Add(this.textBox1);
            this.groupBox7.Controls.Add(this.chuname);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.chutel);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.chukahao);
            this.groupBox7.Controls.Add(this.button1);
            this.groupBox7.Location = new System.Drawing.Point(8, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(504, 112);
            this.groupBox7.TabIndex = 49;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "顾客信息";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Location = new System.Drawing.Point(272, 24);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(80, 38);
            this.button8.TabIndex = 112;
            this.button8.Text = "读卡";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.button8.Click += new System.EventHandler(this.button8_Click);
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
            // chuname
            // 
            this.chuname.Location = new System.Drawing.Point(120, 72);
            this.chuname.Name = "chuname";
            this.chuname.ReadOnly = true;
            this.chuname.Size = new System.Drawing.Size(136, 26);
            this.chuname.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(28, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 20);
            this.label19.TabIndex = 2;
            this.label19.Text = "姓   名";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chutel
            // 
            this.chutel.Location = new System.Drawing.Point(352, 72);
            this.chutel.Name = "chutel";
            this.chutel.ReadOnly = true;
            this.chutel.Size = new System.Drawing.Size(128, 26);
            this.chutel.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(272, 80);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 20);
            this.label17.TabIndex = 7;
            this.label17.Text = "电   话";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(28, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 16);
            this.label20.TabIndex = 0;
            this.label20.Text = "卡    号";
            // 
            // chukahao
            // 
            this.chukahao.Location = new System.Drawing.Point(120, 30);
            this.chukahao.Name = "chukahao";
            this.chukahao.Size = new System.Drawing.Size(136, 26);
            this.chukahao.TabIndex = 10;
            this.chukahao.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chukahao_KeyPress);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Moccasin;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(240, -40);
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
            this.groupBox6.Controls.Add(this.dateTimeqixian);
            this.groupBox6.Controls.Add(this.label12);
            this.groupBox6.Controls.Add(this.txtknzk);
            this.groupBox6.Controls.Add(this.lblknzk);
            this.groupBox6.Controls.Add(this.txtczhzengkuan);
            this.groupBox6.Controls.Add(this.label1);
            this.groupBox6.Controls.Add(this.txtMoney);
            this.groupBox6.Controls.Add(this.lblMoney);
            this.groupBox6.Controls.Add(this.textBox4);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.chukaneiyue);
            this.groupBox6.Controls.Add(this.chuchongzhihoujine);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.chuchongzhijine);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.chukaming);
            this.groupBox6.Controls.Add(this.chuyouhuibilv);
            this.groupBox6.Controls.Add(this.zuishaochongzhi);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Location = new System.Drawing.Point(8, 128);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(504, 216);
            this.groupBox6.TabIndex = 48;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "卡类信息";
            // 
            // dateTimeqixian
            // 
            this.dateTimeqixian.Enabled = false;
            this.dateTimeqixian.Location = new System.Drawing.Point(352, 176);
            this.dateTimeqixian.Name = "dateTimeqixian";
            this.dateTimeqixian.Size = new System.Drawing.Size(136, 26);
            this.dateTimeqixian.TabIndex = 118;
            this.dateTimeqixian.Value = new System.DateTime(2010, 3, 24, 0, 0, 0, 0);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(264, 184);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 20);
            this.label12.TabIndex = 117;
            this.label12.Text = "截止日期";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtknzk
            // 
            this.txtknzk.Location = new System.Drawing.Point(120, 140);
            this.txtknzk.Name = "txtknzk";
            this.txtknzk.ReadOnly = true;
            this.txtknzk.Size = new System.Drawing.Size(140, 26);
            this.txtknzk.TabIndex = 116;
            this.txtknzk.Text = "0";
            // 
            // lblknzk
            // 
            this.lblknzk.Location = new System.Drawing.Point(28, 142);
            this.lblknzk.Name = "lblknzk";
            this.lblknzk.Size = new System.Drawing.Size(72, 24);
            this.lblknzk.TabIndex = 115;
            this.lblknzk.Text = "赠款余额";
            this.lblknzk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtczhzengkuan
            // 
            this.txtczhzengkuan.Location = new System.Drawing.Point(120, 179);
            this.txtczhzengkuan.Name = "txtczhzengkuan";
            this.txtczhzengkuan.ReadOnly = true;
            this.txtczhzengkuan.Size = new System.Drawing.Size(140, 26);
            this.txtczhzengkuan.TabIndex = 113;
            this.txtczhzengkuan.Text = "0";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(28, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 16);
            this.label1.TabIndex = 114;
            this.label1.Text = "充值后赠款";
            // 
            // txtMoney
            // 
            this.txtMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMoney.Location = new System.Drawing.Point(352, 64);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(128, 26);
            this.txtMoney.TabIndex = 111;
            this.txtMoney.Text = "0";
            this.txtMoney.Leave += new System.EventHandler(this.txtMoney_Leave);
            // 
            // lblMoney
            // 
            this.lblMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.Location = new System.Drawing.Point(264, 64);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(72, 20);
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
            this.label14.Location = new System.Drawing.Point(264, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 22);
            this.label14.TabIndex = 107;
            this.label14.Text = "卡内余额";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chukaneiyue
            // 
            this.chukaneiyue.Location = new System.Drawing.Point(352, 104);
            this.chukaneiyue.Name = "chukaneiyue";
            this.chukaneiyue.ReadOnly = true;
            this.chukaneiyue.Size = new System.Drawing.Size(128, 26);
            this.chukaneiyue.TabIndex = 106;
            this.chukaneiyue.Text = "0";
            // 
            // chuchongzhihoujine
            // 
            this.chuchongzhihoujine.Location = new System.Drawing.Point(352, 144);
            this.chuchongzhihoujine.Name = "chuchongzhihoujine";
            this.chuchongzhihoujine.ReadOnly = true;
            this.chuchongzhihoujine.Size = new System.Drawing.Size(128, 26);
            this.chuchongzhihoujine.TabIndex = 109;
            this.chuchongzhihoujine.Text = "0";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(264, 144);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 24);
            this.label28.TabIndex = 108;
            this.label28.Text = "充值后金额";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(28, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 102;
            this.label8.Text = "充值金额";
            // 
            // chuchongzhijine
            // 
            this.chuchongzhijine.Location = new System.Drawing.Point(120, 64);
            this.chuchongzhijine.Name = "chuchongzhijine";
            this.chuchongzhijine.ReadOnly = true;
            this.chuchongzhijine.Size = new System.Drawing.Size(140, 26);
            this.chuchongzhijine.TabIndex = 103;
            this.chuchongzhijine.Text = "0";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(28, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 16);
            this.label18.TabIndex = 4;
            this.label18.Text = "会员卡名";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // chukaming
            // 
            this.chukaming.Location = new System.Drawing.Point(120, 28);
            this.chukaming.Name = "chukaming";
            this.chukaming.Size = new System.Drawing.Size(140, 24);
            this.chukaming.TabIndex = 9;
            this.chukaming.SelectedIndexChanged += new System.EventHandler(this.chukaming_SelectedIndexChanged);
            // 
            // chuyouhuibilv
            // 
            this.chuyouhuibilv.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chuyouhuibilv.Location = new System.Drawing.Point(352, 24);
            this.chuyouhuibilv.Name = "chuyouhuibilv";
            this.chuyouhuibilv.ReadOnly = true;
            this.chuyouhuibilv.Size = new System.Drawing.Size(128, 26);
            this.chuyouhuibilv.TabIndex = 32;
            this.chuyouhuibilv.Text = "0";
            // 
            // zuishaochongzhi
            // 
            this.zuishaochongzhi.Location = new System.Drawing.Point(120, 102);
            this.zuishaochongzhi.Name = "zuishaochongzhi";
            this.zuishaochongzhi.ReadOnly = true;
            this.zuishaochongzhi.Size = new System.Drawing.Size(140, 26);
            this.zuishaochongzhi.TabIndex = 35;
            this.zuishaochongzhi.Text = "0";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(28, 100);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 24);
            this.label25.TabIndex = 34;
            this.label25.Text = "最少充值";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(264, 32);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(72, 20);
            this.label24.TabIndex = 33;
            this.label24.Text = "打折比率";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(-16, 320);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(16, 26);
            this.textBox20.TabIndex = 41;
            this.textBox20.Text = "textBox20";
            // 
            // txtLuName
            // 
            this.txtLuName.Location = new System.Drawing.Point(16, -80);
            this.txtLuName.Name = "txtLuName";
            this.txtLuName.Size = new System.Drawing.Size(8, 26);
            this.txtLuName.TabIndex = 53;
            this.txtLuName.Visible = false;
            // 
            // F_zongdian_xuka
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(794, 462);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_zongdian_xuka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "连锁卡充值";
            this.Load += new System.EventHandler(this.F_zongdian_xuka_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_zongdian_xuka_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Platform-invoke declarations for two native libraries. The MCS_SR.dll entries are called
		/// on the path used when chuansongdai.ic_read is 1; the calling code treats a return of 0
		/// as success and any other value as failure.
		/// </summary>
		public class NativeWIN32
		{
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
			public static extern int POS_KickOutDrawer(
				int nID,
				int nOnTimes,
				int nOffTimes);

			//POS打开端口
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
				public static extern int POS_Open(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string pszPortName,
				int nComBaudrate,
				int nComDataBits,
				int nComStopBits,
				int nComParity,
				int nComFlowControl); 
			//切纸
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
				public static extern int POS_CutPaper(
				int nMode,
				int nDistance);
			//设置右间距
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
			public static extern int POS_SetRightSpacing(
				int nMode);
			//设置行距
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
			public static extern int POS_SetLineSpacing(
				int nDistance);
			//设置进纸
			[System.Runtime.InteropServices.DllImport("POSDLL.dll")]
			public static extern int POS_FeedLine();
			//设置字符集
			[System.Runtime.InteropServices.DllImport("POSDLL.dll")]
			public static extern int POS_SetCharSetAndCodePage(
				int nCharSet);
			//设置运动单元
			[System.Runtime.InteropServices.DllImport("POSDLL.dll")]
			public static extern int POS_SetMotionUnit(
				int nHorizontalMU,
				int nVerticalMU);
			//设置打印模式
			[System.Runtime.InteropServices.DllImport("POSDLL.dll")]
			public static extern int POS_SetMode(
				int nPrintMode);
			//复位POS
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
			public static extern int POS_Reset();
			//关闭端口
			[System.Runtime.InteropServices.DllImport("POSDLL.dll", SetLastError=true)]
			public static extern int POS_Close();

			#region//引入dll函数

			//Initialization
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			//初始化串口  --115200
			public static extern short MCS_InitComm(byte bPort,uint dwCommBaudRate);
			
			/// <summary>
			/// Closes the port opened by MCS_InitComm; callers run SLE4442_CloseCard first when a
			/// card was opened.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern bool MCS_ExitComm();

			/// <summary>
			/// Checks the card slot; callers read 0 as a card present and show a "no card" message
			/// otherwise.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern short MCS_TestDoor();

			//Insert Card
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern short SLE4442_OpenCard([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string bATR);

			//VerifyPWD
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern short SLE4442_VerifyPWD(byte bPassWord1,   byte bPassWord2,    byte bPassWord3);

			[System.Runtime.InteropServices.DllImport("MCS_SR.dll")]
			public static extern short SLE4442_ReadPWD([System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] bPWD);
			
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll")]
			public static extern short SLE4442_WritePWD([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] bPWD);
			
			/// <summary>
			/// Reads wLength bytes starting at card address wAddr into bReadData; callers pass
			/// zero-initialised 256-byte buffers, larger than the biggest length requested (180),
			/// so the unread tail stays zero.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll")]
			public static extern short SLE4442_ReadChar(int wAddr,  int wLength, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] bReadData);

			/// <summary>
			/// Writes at card address wAddr with length wLength. Callers pad text with '\0' to the
			/// region length in characters before encoding; with a multi-byte default code page the
			/// byte array can be longer, while the length passed stays wLength.
			/// </summary>
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll")]
			public static extern short SLE4442_WriteChar(int wAddr,   int wLength, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] bWriteData);

			//SetString
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern bool MCS_SetStringMode(byte bStringMode);
	
			//Remove Card
			[System.Runtime.InteropServices.DllImport("MCS_SR.dll", SetLastError=true)]
			public static extern bool SLE4442_CloseCard();

			#endregion
		}

		#region//读写IC卡4444数据数据程序

		/// <summary>
		/// Digits are parsed in base 16, upper or lower case. Example: "0A 1F" becomes {0x0A,
		/// 0x1F}; an odd digit count drops the last digit ("ABC" gives {0xAB}); an empty string
		/// gives an empty array; a non-hex pair makes Convert.ToByte throw FormatException.
		/// </summary>
		public byte [] Hex2ByteArr(string src)
		{
			src=src.Replace(" ","");
			int n=src.Length/2;  //two hex digits make one byte, spaces between them are dropped
			byte[] result=new byte[n]; 
			for(int i=0;i<n;i++)
			{
				result[i]=System.Convert.ToByte(src.Substring(i*2,2),16);  //如"FF" 转16进制为FF(转换的方式) 如果是根据int数值为FF
			}
			return result;
		}
		/// <summary>
		/// Card type's cheap column value, set by button1_Click; static, so it survives the form.
		/// </summary>
		static string check="";
		/// <summary>
		/// Bonus balance after the top-up as a number; button3_Click resets it to 0 and sets it
		/// from txtczhzengkuan only for card types whose cheap value is not "dazhe".
		/// </summary>
		static double zengkuan=0;//赠款。
		/// <summary>
		/// Accumulated bonus: stored f_leijizeng plus this top-up's bonus. For "dazhe" card types
		/// it stays at the 0 set at the start of button3_Click, and that 0 is what the update
		/// writes to f_leijizeng.
		/// </summary>
		static double leijizeng=0;//累计赠款
		/// <summary>
		/// Card type name as read from the card (text before the first NUL) or from
		/// t_huiyuan_faka.ka_name; button8_Click selects the chukaming item equal to it, and
		/// several lookups use it as ka_name.
		/// </summary>
		static string chukanaming="";
		/// <summary>
		/// Escapes a value for a quoted SQL literal by doubling every single quote, e.g. a'b
		/// becomes a''b; null is returned as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? value : value.Replace("'","''");
		}
		/// <summary>
		/// 测试指定的字符串是否由数字组成。
		/// </summary>
		/// <param name="str">验证的字符串</param>
		/// <returns>true 由数字组成</returns>
		private bool IsNumeric(string str) 
		{
			// Accepts only the ASCII digits 0–9 (byte values 48–57): "12" passes, while "-1",
			// "1.5", " 7" and an empty or null string fail. Characters outside ASCII are encoded
			// as '?' by ASCIIEncoding and so also fail. Used to check endyear before
			// Convert.ToInt32.
			if (str == null || str.Length == 0) return false;
			System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
			byte[] bytestr = ascii.GetBytes(str);
			foreach(byte c in bytestr)
			{
				if (c < 48 || c > 57) 
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reader choice copied from chuansongdai.ic_read during the second pass of button8_Click:
		/// 1 selects the MCS_SR.dll calls, anything else the Cls_IC4442 calls. button3_Click relies
		/// on it when writing an IC card; being static, it holds the value from the last read in
		/// any instance and defaults to 0.
		/// </summary>
		static int ic_read=0;

		#endregion

		/// <summary>
		/// Read button. A blank card number means the card is in the reader: a first pass checks
		/// that its store-name region does not contain "充" and sets duka, a second pass reads the
		/// member fields, then the card type list is reloaded. Any other number is looked up in the
		/// database by button1_Click. Routes that get that far end by selecting the chukaming item
		/// equal to chukanaming.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			//读卡按钮
			chukaming.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Cleared first so a failed or aborted read leaves no item or card name from an
			// earlier card.
			chukaming.Items.Clear();
			chukanaming="";
			// Empty or a single space means read the card in the reader; Load puts a single space
			// here for a preset card that is not a magnetic-stripe card.
			if(chukahao.Text==""||chukahao.Text==" ")
			{
				// The reader type comes from the chuansongdai table; a null value skips both
				// reader passes, so duka stays as it was. int.Parse throws if the column holds
				// non-numeric text.
				if(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ic_read")!=null)
				{
					int icType=0;//加为IC读取
					icType =int.Parse(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ic_read"));
					// 1 uses the MCS_SR.dll functions in NativeWIN32; any other value uses
					// Cls_IC4442.
					if(icType ==1)
					{
						int bPortNum=10;
						byte bPassWord1,bPassWord2,bPassWord3;
						bPassWord1=0x66;
						bPassWord2=0xBB;
						bPassWord3=0xEE;
						string strAtr="";
						//初始化串口
						bPortNum=NativeWIN32.MCS_InitComm(0,115200);
						// bPortNum is reused for every return code, 0 meaning success. If
						// MCS_InitComm fails, control skips to the MCS_ExitComm below with no
						// message and no duka, and the method continues into the second pass.
						if (bPortNum==0) 
						{
							//测试刷卡区
							bPortNum=NativeWIN32.MCS_TestDoor();
							if (bPortNum==0)
							{
								NativeWIN32.MCS_SetStringMode(0);
								//打开卡机发送指令
								bPortNum=NativeWIN32.SLE4442_OpenCard(strAtr);
								//成功发送指令
								if (bPortNum==0)
								{
									NativeWIN32.MCS_SetStringMode(0);
									//验证userPWD 校验
									byte[] bReadData=new byte[256];
									byte[] bChinese=new byte[256];
									byte[] bChinese1=new byte[256];
									byte[] bShuzi=new byte[256];
									byte[] bShuzi1=new byte[256];
									byte[] bYouhuibilv=new byte[256];
									byte[] bShuzi11=new byte[256];
									byte[] bReadData1=new byte[256];
									byte[] bChinese11=new byte[256];
									byte[] bChinese22=new byte[256];
									byte[] bkazhu=new byte[256];
									byte[] bkazhu1=new byte[256];
									byte[] bknzk=new byte[256];
									byte[] bknzk1=new byte[256];
									// The password is verified before any read; a mismatch closes
									// the card and port before the message.
									bPortNum=NativeWIN32.SLE4442_VerifyPWD(bPassWord1, bPassWord2, bPassWord3);
									if (bPortNum!=0)
									{
										NativeWIN32.SLE4442_CloseCard();
										NativeWIN32.MCS_ExitComm();
										local_class.message_erro("IC卡校验密码不正确！");
										return;
									}
									//读店名
									bPortNum=NativeWIN32.SLE4442_ReadChar(30,45,bReadData); //店名
									// Encoding.Default is the system ANSI code page, which also
									// decodes Chinese store names; the whole 256-byte buffer is
									// decoded, trailing NULs included, and Trim does not remove
									// '\0'.
									string deString=System.Text.Encoding.Default.GetString(bReadData);
									

									textBox20.Text= deString.Trim().ToString();
									// A card whose store-name region contains "充" is a recharge
									// card and cannot be topped up here; this runs before anything
									// else is read.
									if(textBox20.Text.Trim().ToString().IndexOf("充")!=-1)
									{
										local_class.message_erro("此卡为充值卡，不能使用！");
										NativeWIN32.SLE4442_CloseCard();
										NativeWIN32.MCS_ExitComm();
										return;
									}
									NativeWIN32.SLE4442_CloseCard();
									NativeWIN32.MCS_ExitComm();
									// Only a card that passed the password and the recharge-card
									// check reaches this line; the card is closed here and opened
									// again in the second pass.
									duka = true;
								}
								//打开卡失败
								else
								{
									NativeWIN32.SLE4442_CloseCard();
									NativeWIN32.MCS_ExitComm();
									local_class.message_erro("打开卡失败");
									return;
								}
							}
							else
							{
								NativeWIN32.MCS_ExitComm();
								local_class.message_erro("无卡！");
								return;

							}
						}
						// Reached only when MCS_InitComm failed; no message is shown.
						NativeWIN32.MCS_ExitComm();

					}
					else
					{

						int parameter=0;
						short uResult=0;
						byte[] b = new Byte[200];	
	
						// IC_InitComm returns a handle used by every later Cls_IC4442 call; zero
						// or negative is reported as a reader problem, and that value is still
						// passed to IC_Down and IC_ExitComm.
						parameter = Cls_IC4442.IC_InitComm(100);
						if (parameter <= 0) 
						{
							local_class.message_erro ("请检查读卡器连接！");
							//退出
							Cls_IC4442.IC_Down(parameter);
							Cls_IC4442.IC_ExitComm(parameter);
							return;					
						}

						// Selects the card type on the reader; a non-zero result is reported as a
						// card that is not SLE4442.
						uResult = Cls_IC4442.IC_InitType(parameter, 16);
						if (uResult != 0)
						{
							local_class.message_erro("不是SLE4442卡");
							//关闭串口
							Cls_IC4442.IC_Down(parameter);
							//退出当前程序
							Cls_IC4442.IC_ExitComm(parameter);
							return;							 
						}
					
						// The beep's result is overwritten by IC_Status on the next call.
						uResult = Cls_IC4442.IC_DevBeep(parameter, 0x0a);

						//判断是否插上卡
						uResult = Cls_IC4442.IC_Status(parameter);							
						// IC_Status 1 is reported as "connected, but no card inserted", any other
						// non-zero value as a connection error; only 0 continues.
						if (uResult == 1)
						{
							local_class.message_erro("连接正确，但读写器内没有插卡！");
							//不退出端口关闭串口
							Cls_IC4442.IC_Down(parameter);
							//退出端口					
							Cls_IC4442.IC_ExitComm(parameter);						
							return;
						}
						else if (uResult != 0)
						{
							local_class.message_erro("读写器连接错误！");
							Cls_IC4442.IC_Down(parameter);
							Cls_IC4442.IC_ExitComm(parameter);
							return;
						}					
	
						//验证密码
						uResult = Cls_IC4442.IC_CheckPass_4442hex(parameter, "66BBEE");
						if (uResult != 0)
						{
							local_class.message_erro("IC卡校验密码不正确！");
							//退出
							Cls_IC4442.IC_Down(parameter);
							//退出当前程序						
							Cls_IC4442.IC_ExitComm(parameter);
							return;
						}
					
	
						//读店名
						uResult = Cls_IC4442.IC_Read(parameter, 30, 45, b);							
						if (uResult != 0)
						{
							local_class.message_erro("读加密店名错误！");
							//退出
							Cls_IC4442.IC_Down(parameter);
							//退出当前程序						
							Cls_IC4442.IC_ExitComm(parameter);
							return;
						}
						// Decodes the full 200-byte buffer, of which the read filled 45 bytes,
						// before the "充" check.
						string doneczsy = System.Text.Encoding.Default.GetString(b);
						
						if(doneczsy.IndexOf("充")!=-1)
						{
							local_class.message_erro("此卡为充值卡，不能使用！");
							//退出
							Cls_IC4442.IC_Down(parameter);
							//退出当前程序
							Cls_IC4442.IC_ExitComm(parameter);
							return;

						}
						else
						{
							duka = true;
						}
						//退出
						Cls_IC4442.IC_Down(parameter);
						//退出当前程序
						Cls_IC4442.IC_ExitComm(parameter);
					}
				}
				//卡号获取姓名改变金额

				//开始
				if(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ic_read")!=null)
				{
					// Stored in the static ic_read so button3_Click later writes with the same
					// reader API as this read.
					ic_read=int.Parse(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ic_read"));
					if(ic_read ==1)
					{
						int bPortNum=10;
						byte bPassWord1,bPassWord2,bPassWord3;
						bPassWord1=0x66;
						bPassWord2=0xBB;
						bPassWord3=0xEE;
						string strAtr="";

						//初始化串口
						bPortNum=NativeWIN32.MCS_InitComm(0,115200);
						if (bPortNum==0) 
						{
							//测试刷卡区
							bPortNum=NativeWIN32.MCS_TestDoor();
							if (bPortNum==0)
							{
								NativeWIN32.MCS_SetStringMode(0);
								//打开卡机发送指令
								bPortNum=NativeWIN32.SLE4442_OpenCard(strAtr);
								//成功发送指令
								if (bPortNum==0)
								{
									NativeWIN32.MCS_SetStringMode(0);
									//验证userPWD 校验
									byte[] bReadData=new byte[256];
									byte[] bChinese=new byte[256];
									byte[] bChinese1=new byte[256];
									byte[] bShuzi=new byte[256];
									byte[] bShuzi1=new byte[256];
									byte[] bYouhuibilv=new byte[256];
									byte[] bShuzi11=new byte[256];
									byte[] bReadData1=new byte[256];
									byte[] bChinese11=new byte[256];
									byte[] bChinese22=new byte[256];
									byte[] bkazhu=new byte[256];
									byte[] bkazhu1=new byte[256];
									byte[] bknzk=new byte[256];
									byte[] bknzk1=new byte[256];
									byte[] bkz=new byte[256];
									byte[] bkz1=new byte[256];
						
									bPortNum=NativeWIN32.SLE4442_VerifyPWD(bPassWord1, bPassWord2, bPassWord3);
									if (bPortNum!=0)
									{
										NativeWIN32.SLE4442_CloseCard();
										NativeWIN32.MCS_ExitComm();
										local_class.message_erro("IC卡校验密码不正确！");
										//否则立即退出当前程序
										return;
									}
									//读店名头区
									bPortNum=NativeWIN32.SLE4442_ReadChar(41,180,bChinese11);//店名头区
									string done1=System.Text.Encoding.Default.GetString(bChinese11);
									textBox20.Text =done1.Trim().ToString();
									done1 =textBox3.Text;
								
									if(textBox20.Text.Trim().ToString()==F_main.fendian_name)
									{
										string done2;
										bPortNum=NativeWIN32.SLE4442_ReadChar(200,56,bChinese1);//明文卡号
										if(bPortNum==0)
										{
											done2=System.Text.Encoding.Default.GetString(bChinese1);
											chukahao.Text=done2.Trim().ToString();
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("读卡出错！");
											//退出当前程序
											return;

										}
										NativeWIN32.MCS_SetStringMode(0);
										//加密店名存储长度
										bChinese1 = bChinese11;
										bPortNum=NativeWIN32.SLE4442_WriteChar(30,45,bChinese1);
										if (bPortNum!=0)
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("IC卡店名升级失败！");
											return;
										}
										//明文卡号
										NativeWIN32.MCS_SetStringMode(0);
										// Re-encodes the trimmed plain card number; the call
										// writes 12 bytes to address 8.
										bShuzi11=System.Text.Encoding.Default.GetBytes(done2);
										bPortNum=NativeWIN32.SLE4442_WriteChar(8,12,bShuzi11);
										if (bPortNum!=0)
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("IC卡卡号升级失败！");
											return;
										}
										done2=textBox3.Text;
									}
									//开始读取卡信息
									//加密后的店名					
									bPortNum=NativeWIN32.SLE4442_ReadChar(30,45,bChinese22); //店名
									string done=System.Text.Encoding.Default.GetString(bChinese22);
									textBox20.Text = done.Trim().ToString();
									done =textBox3.Text;
									if(textBox20.Text.Trim().ToString()==F_main.fendian_name)
									{


										//读取路名
										bPortNum=NativeWIN32.SLE4442_ReadChar(218,26,bReadData1); //路名	26
										string done1a=System.Text.Encoding.Default.GetString(bReadData1);
										textBox2.Text =done1a;
										//读取卡号
										bPortNum=NativeWIN32.SLE4442_ReadChar(8,12,bReadData); //卡号

										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bReadData);
											chukahao.Text=dsone ;
											dsone=textBox3.Text;
											launder.launder_class.local_class.huiyuan_kahao =chukahao.Text.Trim();
										
											string guashi=local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","guashi");
											if(guashi=="1")
											{
												chukahao.Text = textBox3.Text;
												NativeWIN32.SLE4442_CloseCard();
												NativeWIN32.MCS_ExitComm();
												local_class.message_erro("此卡为挂失状态应当回收！");
												return;
											}
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//姓名
										bPortNum=NativeWIN32.SLE4442_ReadChar(80,20,bChinese); //姓名
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bChinese);
											chuname.Text=dsone ;
											dsone=textBox3.Text;
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//会员电话
										bPortNum=NativeWIN32.SLE4442_ReadChar(105,20,bYouhuibilv); //会员电话
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bYouhuibilv);
											chutel.Text =dsone;
											dsone=textBox3.Text;
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//卡内余额
										bPortNum=NativeWIN32.SLE4442_ReadChar(145,15,bShuzi); 
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bShuzi);
											chukaneiyue.Text =dsone;
											dsone=textBox3.Text;
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//会员优惠比例
										bPortNum=NativeWIN32.SLE4442_ReadChar(185,5,bShuzi1); 
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bShuzi1);
											chuyouhuibilv .Text =dsone;
											dsone=textBox3.Text;
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//卡名
										bPortNum=NativeWIN32.SLE4442_ReadChar(195,15,bkazhu); 
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bkazhu);
											// The buffer is zeroed and longer than the 15 bytes
											// read, so a NUL follows the card name and the text is
											// cut there; chukanaming must match a chukaming item
											// exactly for the selection at the end of the method.
											chukanaming=dsone.Trim().Substring(0,dsone.Trim().IndexOf("\0"));
											textBox4.Text =dsone.Trim().ToString();
											dsone=textBox3.Text;

										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//赠款
										bPortNum=NativeWIN32.SLE4442_ReadChar(243,7,bknzk);
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bknzk);
											// Cut at the first NUL, then test-parsed: text such as
											// "12.5" is kept, anything double.Parse rejects
											// becomes "0" so later sums with txtMoney can still be
											// parsed.
											dsone= dsone.Substring(0,dsone.Trim().IndexOf("\0"));
											try
											{
												double t = double.Parse(dsone);
											}
											catch
											{
												dsone = "0";
											}
											txtknzk.Text =dsone.Trim().ToString();
											dsone=textBox3.Text;
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
										//卡种
										bPortNum=NativeWIN32.SLE4442_ReadChar(251,5,bkz);
										if(bPortNum==0)
										{
											string dsone=System.Text.Encoding.Default.GetString(bkz);
											// A kind containing "信用" (credit) cannot be topped up;
											// the visible fields are reset to the single space
											// held in textBox3.
											if(dsone.IndexOf("信用")!=-1)
											{
												local_class.message_erro("信用卡不能蓄卡！");
												chukahao.Text =textBox3.Text;
												chukaming.Text =textBox3.Text;
												chukahao.Text =textBox3.Text;
												chukaneiyue.Text=textBox3.Text;
												chutel.Text =textBox3.Text;
												NativeWIN32.SLE4442_CloseCard();
												NativeWIN32.MCS_ExitComm();
												return;
											}
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("操作失败");
											return;
										}
									}
									else
									{
										NativeWIN32.SLE4442_CloseCard();
										NativeWIN32.MCS_ExitComm();
										// Reached when the store-name region does not match this
										// store's name.
										local_class.message_erro("对不起,此卡不是本店卡或未进行初始化!");
										return;
									}
								}
								else
								{
									NativeWIN32.SLE4442_CloseCard();
									NativeWIN32.MCS_ExitComm();
									local_class.message_erro("打开卡失败");
									return;
								}
							}
							else
							{
								NativeWIN32.MCS_ExitComm();
								local_class.message_erro("无卡！");
								return;
							}
						}
						NativeWIN32.MCS_ExitComm();
					}
					else
					{
						// Cls_IC4442 version of the second pass. It reads the same regions into
						// one reused 200-byte buffer, but migrates a card by writing the text
						// F_main.fendian_name, not the header bytes, to address 30, and it reads
						// the card kind before the card number.
						int nStatus=0;
						short uPortnum=0;
						byte[] b1 = new Byte[200];
		
						//open port
						nStatus = Cls_IC4442.IC_InitComm(100);
						if (nStatus <= 0) 
						{
							local_class.message_erro ("请检查读卡器连接！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						
						//初始化类型
						uPortnum = Cls_IC4442.IC_InitType(nStatus, 0x10);//sle4442 16
						if (uPortnum != 0)
						{
							local_class.message_erro("不是SLE4442卡");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
					
						//初始化读写器
						uPortnum = Cls_IC4442.IC_DevBeep(nStatus, 0x0a);

						//判断是否插上卡
						uPortnum = Cls_IC4442.IC_Status(nStatus);
							
						//未插卡

						if (uPortnum == 1)
						{
							local_class.message_erro("连接正确，但读写器内没有插卡！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						else if (uPortnum != 0)
						{
							local_class.message_erro("读写器连接错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}					
						
						//已插卡取店名
						//写密码验证
						uPortnum = Cls_IC4442.IC_CheckPass_4442hex(nStatus, "66BBEE");
						if (uPortnum != 0)
						{
							local_class.message_erro("IC卡校验密码不正确！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						
						//店名头区		
						uPortnum = Cls_IC4442.IC_Read(nStatus, 41, 180, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读卡错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string doneczsy = System.Text.Encoding.Default.GetString(b1);
						
						// This is the first read into the zeroed 200-byte buffer, which is longer
						// than the 180 bytes read, so a NUL follows the text and the header is cut
						// there.
						textBox20.Text=doneczsy.Trim().Substring(0,doneczsy.Trim().IndexOf("\0")).ToString();
						doneczsy =textBox3.Text;
						
						//获得本店店名
						if(textBox20.Text.Trim().ToString()==F_main.fendian_name)
						{
							uPortnum = Cls_IC4442.IC_Read(nStatus, 200, 56, b1);
							if (uPortnum != 0)
							{
								local_class.message_erro("读卡出错！");
								Cls_IC4442.IC_Down(nStatus);
								Cls_IC4442.IC_ExitComm(nStatus);
								return;
							}
							//明文卡号
							string doneczsa = System.Text.Encoding.Default.GetString(b1);
							// Plain card number cut at the first NUL; the same text is written
							// back as the 12-byte card number at address 8.
							doneczsa=doneczsa.Substring(0,doneczsa.Trim().IndexOf("\0"));

							//加密后的店名
							uPortnum = Cls_IC4442.IC_Write(nStatus, 30, 45, F_main.fendian_name);
							if (uPortnum != 0)
							{
								local_class.message_erro("IC卡店名升级失败！");
								Cls_IC4442.IC_Down(nStatus);
								Cls_IC4442.IC_ExitComm(nStatus);
								return;
							}
							
							//明文卡号
							uPortnum = Cls_IC4442.IC_Write(nStatus, 8, 12, doneczsa);
							if (uPortnum != 0)
							{
								local_class.message_erro("IC卡卡号升级失败！");
								Cls_IC4442.IC_Down(nStatus);
								Cls_IC4442.IC_ExitComm(nStatus);
								return;
							}
						}
					
						//开始读取卡片信息
						//加密后的店名					
						uPortnum = Cls_IC4442.IC_Read(nStatus, 30, 45, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读加密店名错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						
						string done = System.Text.Encoding.Default.GetString(b1);
						textBox20.Text = done.Trim().Substring(0,done.Trim().IndexOf("\0")).ToString();
						done =textBox3.Text;
						// After any migration, the store-name region must equal this store's name
						// or the card counts as not initialised.
						if((textBox20.Text.Trim().ToString()!=F_main.fendian_name))
						{
							local_class.message_erro("此卡未被初始化！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						
						//读路名
						uPortnum = Cls_IC4442.IC_Read(nStatus, 218, 26, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读路名错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string done1 = System.Text.Encoding.Default.GetString(b1);

						//读卡种
						uPortnum = Cls_IC4442.IC_Read(nStatus, 251, 5, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读卡种错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string donedd = System.Text.Encoding.Default.GetString(b1);
						if(donedd.IndexOf("信用")!=-1)
						{
							local_class.message_erro("信用卡不能蓄卡！");
							chukahao.Text =textBox3.Text;
							chukaming.Text =textBox3.Text;
							chukahao.Text =textBox3.Text;
							chukaneiyue.Text=textBox3.Text;
							chutel.Text =textBox3.Text;
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						
						//读卡号
						uPortnum = Cls_IC4442.IC_Read(nStatus, 8, 12, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读卡号错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string done2 = System.Text.Encoding.Default.GetString(b1);
						chukahao.Text=done2.Trim();
						// Same lost-card gate as the other branch: the number is recorded in
						// huiyuan_kahao first, then guashi "1" aborts with the number reset to a
						// space.
						launder.launder_class.local_class.huiyuan_kahao =chukahao.Text.Trim();
						string guashi=local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","guashi");
						if(guashi=="1")
						{
							chukahao.Text = textBox3.Text;
							local_class.message_erro("此卡为挂失状态应当回收！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;

						}
						//读姓名
						uPortnum = Cls_IC4442.IC_Read(nStatus, 80, 20, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读姓名错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string done3 = System.Text.Encoding.Default.GetString(b1);
						chuname.Text=done3.Trim();

						//读联系电话
						uPortnum = Cls_IC4442.IC_Read(nStatus, 105, 20, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读联系方式错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string done4 = System.Text.Encoding.Default.GetString(b1);
						chutel.Text=done4.Trim().ToString();
						//读卡内余额
						uPortnum = Cls_IC4442.IC_Read(nStatus, 145, 15, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读剩余金额错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string doneye = System.Text.Encoding.Default.GetString(b1);
						chukaneiyue.Text=doneye.Trim().ToString();

						//读折扣率
						uPortnum = Cls_IC4442.IC_Read(nStatus, 185, 5, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读折扣错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string done5 = System.Text.Encoding.Default.GetString(b1);
						chuyouhuibilv.Text=done5.Trim();
					
						//读卡类型
						uPortnum = Cls_IC4442.IC_Read(nStatus, 195, 15, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读卡名错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string donekm = System.Text.Encoding.Default.GetString(b1);
						// No Trim here, so the card name is everything before the first NUL.
						chukanaming= donekm.Substring(0,donekm.IndexOf("\0"));

						//读赠款
						uPortnum = Cls_IC4442.IC_Read(nStatus, 243, 7, b1);
						if (uPortnum != 0)
						{
							local_class.message_erro("读赠款错误！");
							Cls_IC4442.IC_Down(nStatus);
							Cls_IC4442.IC_ExitComm(nStatus);
							return;
						}
						string donezkk = System.Text.Encoding.Default.GetString(b1);
						// double.Parse on the decoded buffer; on failure the bonus box shows "0".
						try
						{
							double ff = double.Parse(donezkk);
						}
						catch
						{
							donezkk = "0";
						}
						txtknzk.Text =donezkk.Trim().ToString() ;
	
						Cls_IC4442.IC_Down(nStatus);
						Cls_IC4442.IC_ExitComm(nStatus);
					}
				}
				// Runs after either reader pass finishes without returning: reloads chukaming with
				// every card type whose ka_leixing is the stored-value type.
				dataSet1.Tables.Clear();
				dataSet1 = local_class.p_dataset("select ka_name from t_kazhong_leixing where ka_leixing='储值卡'","t_kazhong_leixing");
				for(int i=0;i<dataSet1.Tables[0].Rows.Count ;i++)
				{
					chukaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
				}
				// The lookups below mix keys: minimum and bonus come from the name read off the
				// card (chukanaming), the discount from the combo box text.
				if(chukaming.Text != "")
				{
					//储值卡余额
					if(local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'")!=0)
					{
						zuishaochongzhi.Text= local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","zuishaochongzhi");
						chuyouhuibilv.Text=local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","ka_dazelv");
						txtMoney.Text=local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","money");
						// Example: balance "100.5" and top-up "200" give "300.50". chuchongzhijine
						// is normally still "0" during a read, so the result equals the old
						// balance.
						float chongzhihou=float.Parse(chukaneiyue.Text.Trim())+float.Parse(chuchongzhijine.Text.Trim());
						chuchongzhihoujine.Text=chongzhihou.ToString("F2");
						// Bonus after top-up is existing bonus plus the type's bonus, e.g. 10 and
						// 20 give "30"; Convert.ToString uses no fixed decimals.
						txtczhzengkuan.Text=Convert.ToString(Convert.ToDouble(txtknzk.Text.Trim().ToString())+Convert.ToDouble(txtMoney.Text.Trim().ToString()));
						//判断会是否有截止时间
						string qixiankaka=local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","is_qixian").ToString();
						// is_qixian is compared as the text "True". When set, the expiry is now
						// plus endyear in the unit named by qixian_danwei: 年 years, 月 months, 周
						// weeks (days times 7); e.g. endyear 2 with 周 gives now plus 14 days. A
						// non-numeric endyear or an unknown unit leaves the picker value
						// unchanged.
						if(qixiankaka=="True")
						{
							label12.Visible =true;
							dateTimeqixian.Visible =true;
							dateTimeqixian.Enabled =true;
							string qixiankakaqixian=local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","endyear").ToString();
							if(IsNumeric(qixiankakaqixian))
							{
								string qianxiankakadanwei=local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","qixian_danwei").Trim().ToString();

								if(qianxiankakadanwei.IndexOf("年")!=-1)
								{
									dateTimeqixian.Value=System.DateTime.Now.AddYears(Convert.ToInt32(qixiankakaqixian));
								}
								else if(qianxiankakadanwei.IndexOf("月")!=-1)
								{
									dateTimeqixian.Value=System.DateTime.Now.AddMonths(Convert.ToInt32(qixiankakaqixian));
								}
								else if(qianxiankakadanwei.IndexOf("周")!=-1)
								{
									dateTimeqixian.Value=System.DateTime.Now.AddDays(Convert.ToInt32(qixiankakaqixian)*7);
								}
							}
						}
						else
						{
							label12.Visible =false;
							dateTimeqixian.Visible =false;
							dateTimeqixian.Enabled =false;
						}
					}
				}
			}
			else
			{
				// A typed card number goes to the database lookup instead of the reader.
				button1_Click(sender,e);
			}
			//读卡改变ComboBox值(如果读取的卡名与ComboBox项中存在,则ComboBox返回此卡名)
			for(int i=0;i<chukaming.Items.Count;i++)
			{
				string strChathm=chukaming.Items[i].ToString();//读取卡名
				string strCkmName=chukanaming;
				if(strChathm==strCkmName)
				{
					// Setting SelectedIndex raises chukaming_SelectedIndexChanged, which refills
					// minimum, discount, bonus and expiry for the selected type.
					chukaming.SelectedIndex=i;
				}	
			}			
			// Copies the staged top-up into the recharge box; before button5_Click has run this is
			// the designer default "0".
			txtchongzhije.Text = chuchongzhijine.Text.Trim();

		}

		/// <summary>
		/// Save button. Order: guard checks, payment check, minimum check, period top-up total, new
		/// balance and bonus, points, then the five SQL statements are prepared. If t_huiyuan_faka
		/// marks the card as an IC card, the new values are written to the card first; only then do
		/// the statements run in one transaction, after which the receipt dialog opens and the form
		/// closes.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			string dianming =F_main.fendian_name;
			string luming = F_main.luming;
			// Only the exact text "0" counts as no top-up; button5_Click is the step that puts a
			// real amount here.
			if(chuchongzhijine.Text.Trim()=="0")
			{
				local_class.message_erro("请先充值！");
			}
			else
			{
				if(chukahao.Text ==" ")return;
				if(chukahao.Text =="")return;
				// duka is set only by the IC-card pass of button8_Click.
				if(duka ==false)
				{
					local_class.message_erro("你没有读卡，不能蓄卡");
					chukahao.Focus();
				}
				else
				{
					// Reset on every save because the fields are static and would otherwise hold
					// the previous card's values for dazhe card types.
					zengkuan =0;
					leijizeng = 0;
					string pays="";
					//判断付款方式
					if(radioButton1.Checked ==true)
					{
						
						// Change is payment minus top-up: paying 200 for a 150 top-up asks to
						// confirm change of 50.00; paying 100 shows the shortfall and returns. An
						// empty box counts as 0, so it fails for any positive top-up.
						if(chuxianjinfukuan.Text=="")
						{
							chuxianjinfukuan.Text="0";
						}
						pays="现金付款";
						double c = Convert.ToDouble(chuxianjinfukuan.Text.Trim())- Convert.ToDouble(chuchongzhijine.Text.Trim());
						if(c < 0)
						{
							MessageBox.Show("你的付款金额不足，应付款"+chuchongzhijine.Text.Trim()+"元！","系统提示");
							chuxianjinfukuan.Focus();
							return;
						}
						else
						{
							if(MessageBox.Show("应找金额为"+c.ToString("F2")+"元确定付款吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
							{
								return;
							}
						}
					}
					// Same check for a bank card payment; button5_Click pre-fills both boxes with
					// the top-up, so the default change is 0.00.
					if(radioButton2.Checked ==true)
					{						
						if(txtchuzhibank.Text=="")
						{
							txtchuzhibank.Text="0";
						}
						pays="银联卡付款";
						double c = Convert.ToDouble(txtchuzhibank.Text.Trim())-Convert.ToDouble(chuchongzhijine.Text.Trim());
						if(c < 0)
						{
							MessageBox.Show("你的付款金额不足，应付款"+chuchongzhijine.Text.Trim()+"元！","系统提示");
							txtchuzhibank.Focus();
							return;
						}
						else
						{
							if(MessageBox.Show("应找金额为"+c.ToString("F2")+"元确定付款吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
							{
								return;
							}
						}
					}
					// Compared as float; a failed check focuses the amount box and the save stops
					// there.
					if(float.Parse(chuchongzhijine.Text.Trim().ToString()) <float.Parse(zuishaochongzhi.Text.Trim().ToString()))
					{
						local_class.message_erro("你的充值过低！请查看最少充值金额。");
						chuchongzhijine.SelectAll();
						chuchongzhijine.Focus();
					
					}
					else
					{
						// Works out the top-up total for the current period. With no closing rows,
						// the stored chongzhi_jine is kept when the card has a chongzhi_date;
						// otherwise it is kept only when the last top-up is later than the newest
						// closing date, else restarted from 0. Example: stored 300, last top-up
						// after the closing, new top-up 100 gives 400; before the closing it gives
						// 100.
						if(local_class.p_dataIsNull("select * from t_fendian_zhangdan")==0)
						{
							if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"' and not chongzhi_date is null")!=0)
							{
								chongzhi_jine=double.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","chongzhi_jine"));
							}
							else
							{
								chongzhi_jine =0;
							}
						}
						else
						{
							zhangdan_id=long.Parse(local_class.p_fieldvalue("select id from t_fendian_zhangdan where jiezhang_date=(select max(jiezhang_date) as jiezhang_date from t_fendian_zhangdan)","t_fendian_zhangdan","id"));
							jiezhang_date = local_class.p_fieldvalue("select * from t_fendian_zhangdan where id="+zhangdan_id.ToString(),"t_fendian_zhangdan","jiezhang_date").ToString();
							if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"' and chongzhi_date >'"+SqlText(jiezhang_date)+"'")!=0)
							{
								chongzhi_jine=double.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","chongzhi_jine"));
							}
							else
							{
		                       chongzhi_jine =0;
							}
						}
						chongzhi_jine+=double.Parse(chuchongzhijine.Text.Trim().ToString());
					
						// New card balance: chuchongzhihoujine (old balance plus top-up) for every
						// card type; only non-dazhe types also get the bonus figures.
						decimal i =new decimal();
						//如果是打折卡,则卡内余额=充值后余额,(没有赠款)
						if(local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text)+"'","t_kazhong_leixing","cheap")=="dazhe")
						{
							i=Convert.ToDecimal(chuchongzhihoujine.Text);
						}
						else
						{
							i=Convert.ToDecimal(chuchongzhihoujine.Text);//卡内余额等于充值后余额,充值金额累计.
							if(chuyouhuibilv.Text == "")chuyouhuibilv.Text="0";
							zengkuan=Convert.ToDouble(txtczhzengkuan.Text.Trim());
							// Example: stored f_leijizeng 50 plus this type's bonus 20 gives 70.
							leijizeng=Convert.ToDouble(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","f_leijizeng"))+Convert.ToDouble(txtMoney.Text.Trim());
						}
						double Recieveintegral=0;//充值积分
						// chuzhi_chuzhi is the top-up amount per point: with 10 and a top-up of
						// 150 the card earns 15 points; 0 or no setting row earns none. jifen is
						// the card's current cent plus these points, while the log row records
						// only the new points.
						if(local_class.p_dataIsNull("select chuzhi_chuzhi from t_jifen_shezhi")!=0)
						{
							Recieveintegral = double.Parse(local_class.p_fieldvalue("select chuzhi_chuzhi  from t_jifen_shezhi","t_jifen_shezhi","chuzhi_chuzhi"));
						}
						else
						{
							Recieveintegral = 0;
						}
					    double jifeeliji = 0;
						if(Recieveintegral != 0)
						{
							jifeeliji = float.Parse(chuchongzhijine.Text.Trim())/Recieveintegral;
						}
						else
							jifeeliji = 0;
					
						string jifentype = "储值卡储值积分";
						double jifencent = float.Parse(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","cent"));
						double jifen = jifencent + jifeeliji;
						string huiyuanid=local_class.p_fieldvalue("select id from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","id");
						// One timestamp string shared by every row written in this save, in the
						// current culture's default format.
						string nowText=System.DateTime.Now.ToString();

						// Updates the member row; kaneiyue and ka_keyongfei both get the new
						// balance, ka_shishoufei the top-up amount.
						string upss="update t_huiyuan_faka set ka_name=@ka_name,kaneiyue=@kaneiyue,ka_shishoufei=@ka_shishoufei,ka_keyongfei=@ka_keyongfei,chongzhi_date=@chongzhi_date,chongzhi_jine=@chongzhi_jine,chongzhi_dianyuan=@chongzhi_dianyuan,chongzhi_fukuan_type=@chongzhi_fukuan_type,f_leijizeng=@f_leijizeng,f_zengkuan=@f_zengkuan,f_zhekou=@f_zhekou,jiezhiriqi=@jiezhiriqi,cent=@cent where kahao=@kahao";
						System.Data.SqlClient.SqlParameter[] upssParams=new System.Data.SqlClient.SqlParameter[]
						{
							new System.Data.SqlClient.SqlParameter("@ka_name",chukaming.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@kaneiyue",i),
							new System.Data.SqlClient.SqlParameter("@ka_shishoufei",chuchongzhijine.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@ka_keyongfei",i),
							new System.Data.SqlClient.SqlParameter("@chongzhi_date",nowText),
							new System.Data.SqlClient.SqlParameter("@chongzhi_jine",chongzhi_jine),
							new System.Data.SqlClient.SqlParameter("@chongzhi_dianyuan",""+launder.launder_class.local_class.login_name),
							new System.Data.SqlClient.SqlParameter("@chongzhi_fukuan_type",pays),
							new System.Data.SqlClient.SqlParameter("@f_leijizeng",leijizeng.ToString()),
							new System.Data.SqlClient.SqlParameter("@f_zengkuan",txtczhzengkuan.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@f_zhekou",chuyouhuibilv.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@jiezhiriqi",dateTimeqixian.Value.ToString()),
							new System.Data.SqlClient.SqlParameter("@cent",jifen),
							new System.Data.SqlClient.SqlParameter("@kahao",chukahao.Text.Trim())
						};
						
						// Adds the top-up history row, including balance and bonus after the
						// top-up and only the newly earned points.
						string typess="insert into t_xuka(kahao,huiyuan_name,phone,ka_name,ka_type,chongzhi,zengkuan,zuishaochongzhi,chongzhi_date,dianyuan,chongzhi_fukuan_type,dianming,roadname,huiyuan_id,xkh_kaneiyue,xkh_zengkuanyue,jifen,jifen_type)values(@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@chongzhi,@zengkuan,@zuishaochongzhi,@chongzhi_date,@dianyuan,@chongzhi_fukuan_type,@dianming,@roadname,@huiyuan_id,@xkh_kaneiyue,@xkh_zengkuanyue,@jifen,@jifen_type)";
						System.Data.SqlClient.SqlParameter[] typessParams=new System.Data.SqlClient.SqlParameter[]
						{
							new System.Data.SqlClient.SqlParameter("@kahao",chukahao.Text),
							new System.Data.SqlClient.SqlParameter("@huiyuan_name",chuname.Text),
							new System.Data.SqlClient.SqlParameter("@phone",chutel.Text),
							new System.Data.SqlClient.SqlParameter("@ka_name",chukaming.Text),
							new System.Data.SqlClient.SqlParameter("@chongzhi",chuchongzhijine.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@zengkuan",txtMoney.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@zuishaochongzhi",zuishaochongzhi.Text),
							new System.Data.SqlClient.SqlParameter("@chongzhi_date",nowText),
							new System.Data.SqlClient.SqlParameter("@dianyuan",""+launder.launder_class.local_class.login_name),
							new System.Data.SqlClient.SqlParameter("@chongzhi_fukuan_type",pays),
							new System.Data.SqlClient.SqlParameter("@dianming",""+dianming),
							new System.Data.SqlClient.SqlParameter("@roadname",""+luming),
							new System.Data.SqlClient.SqlParameter("@huiyuan_id",""+huiyuanid),
							new System.Data.SqlClient.SqlParameter("@xkh_kaneiyue",chuchongzhihoujine.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@xkh_zengkuanyue",txtczhzengkuan.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@jifen",jifeeliji.ToString()),
							new System.Data.SqlClient.SqlParameter("@jifen_type",jifentype)
						};
						
						// Records the recharge card use; NUL characters are stripped from the
						// recharge card fields, and the amount goes through float, so "150.00" is
						// stored as "150".
						string ccb="insert into t_chongzhi_card_jilu(CardID,CardName,CardEnterpriseName,CardEnterpriseCode,CardAmount,CardAmountGive,CardPublishDataTime,CardPublishStaff,dianming,luming)values(@CardID,'',@CardEnterpriseName,@CardEnterpriseCode,@CardAmount,0,@CardPublishDataTime,'001',@dianming,@luming)";
						System.Data.SqlClient.SqlParameter[] ccbParams=new System.Data.SqlClient.SqlParameter[]
						{
							new System.Data.SqlClient.SqlParameter("@CardID",txtCardID.Text.Replace("\0","")),
							new System.Data.SqlClient.SqlParameter("@CardEnterpriseName",txtEnterpriseName.Text.Replace("\0","")),
							new System.Data.SqlClient.SqlParameter("@CardEnterpriseCode",txtEnterpriseCode.Text.Replace("\0","")),
							new System.Data.SqlClient.SqlParameter("@CardAmount",float.Parse(chuchongzhijine.Text.Trim().Replace("\0","")).ToString()),
							new System.Data.SqlClient.SqlParameter("@CardPublishDataTime",nowText),
							new System.Data.SqlClient.SqlParameter("@dianming",""+F_main.fendian_name),
							new System.Data.SqlClient.SqlParameter("@luming",""+F_main.luming)
						};
						
						// Second log row with the member data plus this store's and road's names.
						string wm="insert into t_waidianxuka(kahao,huiyuan_name,phone,ka_name,ka_type,chongzhi,zengkuan,zuishaochongzhi,chongzhi_date,chongzhi_fukuan_type,dianming,luming,kaneiyue,dazhe_bilv)values(@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@chongzhi,@zengkuan,@zuishaochongzhi,@chongzhi_date,@chongzhi_fukuan_type,@dianming,@luming,@kaneiyue,@dazhe_bilv)";
						System.Data.SqlClient.SqlParameter[] wmParams=new System.Data.SqlClient.SqlParameter[]
						{
							new System.Data.SqlClient.SqlParameter("@kahao",chukahao.Text),
							new System.Data.SqlClient.SqlParameter("@huiyuan_name",chuname.Text),
							new System.Data.SqlClient.SqlParameter("@phone",chutel.Text),
							new System.Data.SqlClient.SqlParameter("@ka_name",chukaming.Text),
							new System.Data.SqlClient.SqlParameter("@chongzhi",chuchongzhijine.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@zengkuan",txtMoney.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@zuishaochongzhi",zuishaochongzhi.Text.Trim()),
							new System.Data.SqlClient.SqlParameter("@chongzhi_date",nowText),
							new System.Data.SqlClient.SqlParameter("@chongzhi_fukuan_type",pays),
							new System.Data.SqlClient.SqlParameter("@dianming",""+F_main.fendian_name),
							new System.Data.SqlClient.SqlParameter("@luming",""+F_main.luming),
							new System.Data.SqlClient.SqlParameter("@kaneiyue",chuchongzhijine.Text.Trim().ToString()),
							new System.Data.SqlClient.SqlParameter("@dazhe_bilv",chuyouhuibilv.Text.Trim())
						};
						
						// Has no WHERE clause, so the reduced balance shown in txtAmount goes to
						// every row of t_chongzhika_info; Load displays only the first row.
						string chongzhika="update t_chongzhika_info set CardAmount=@CardAmount";
						System.Data.SqlClient.SqlParameter[] chongzhikaParams=new System.Data.SqlClient.SqlParameter[]
						{
							new System.Data.SqlClient.SqlParameter("@CardAmount",txtAmount.Text.Trim())
						};
						// Only cards that the database marks as IC cards are written; others go
						// straight to the transaction. ic_read selects the API, matching the last
						// read.
						if(local_class.p_fieldvalue("select chuzhika_type from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","chuzhika_type")=="IC卡")
						{
							if(ic_read==1)
							{
								int bPortNum=10;
								byte bPassWord1,bPassWord2,bPassWord3;
								bPassWord1=0x66;
								bPassWord2=0xBB;
								bPassWord3=0xEE;
								string strAtr="";
								for(int j=0;j<600;j++) 
								{
									strAtr = strAtr??"";
								}
						
								//初始化串口
								bPortNum=10;
								bPortNum=NativeWIN32.MCS_InitComm(0,115200);

								if (bPortNum==0) 
								{
									//测试刷卡区
									bPortNum=NativeWIN32.MCS_TestDoor();
									if (bPortNum==0)
									{
										NativeWIN32.MCS_SetStringMode(0);
										//打开卡机发送指令
										bPortNum=NativeWIN32.SLE4442_OpenCard(strAtr);
										//成功发送指令
										if (bPortNum==0)
										{
											NativeWIN32.MCS_SetStringMode(0);
											//验证userPWD 校验
											bPortNum=NativeWIN32.SLE4442_VerifyPWD(bPassWord1, bPassWord2, bPassWord3);
											if (bPortNum!=0)
											{
												local_class.message_erro("IC卡校验密码不正确！");
												return;
											}
											byte[] bReadData=new byte[256];
											byte[] bname=new byte[256];
											byte[] bname1=new byte[256];
											byte[] bnamess=new byte[256];
											byte[] banmec=new byte[256];
											byte[] bkazhu=new byte[256];
											byte[] bmoney=new byte[256];
											byte[] bczzk=new byte[256];

											//店名头区
											bPortNum=NativeWIN32.SLE4442_ReadChar(41,180,bReadData); //店名头区
											string deString=System.Text.Encoding.Default.GetString(bReadData);
											
											textBox1.Text = deString.Trim().ToString();
											if(textBox1.Text.Trim().ToString() == F_main.fendian_name)
											{
												NativeWIN32.MCS_SetStringMode(0);

												banmec = System.Text.Encoding.Default.GetBytes(deString.PadRight(45, '\0'));
												bPortNum=NativeWIN32.SLE4442_WriteChar(30, 45, banmec);
												if (bPortNum!=0)
												{
													NativeWIN32.SLE4442_CloseCard();
													NativeWIN32.MCS_ExitComm();
													local_class.message_erro("IC卡升级失败！");
													return;
												}
											}

											bPortNum=NativeWIN32.SLE4442_ReadChar(30,45,bnamess); //店名
											string deString1=System.Text.Encoding.Default.GetString(bnamess);
											string strname=chukaming.Text.Trim().ToString();
											textBox1.Text = deString1.Trim().ToString();

											// The "充" recharge-card check is repeated on the card
											// now in the reader, which may differ from the one
											// read earlier.
											if(deString1.IndexOf("充")!=-1)
											{
												local_class.message_erro("此卡为充值卡，不能使用！");
												NativeWIN32.SLE4442_CloseCard();
												NativeWIN32.MCS_ExitComm();
												return;

											}
											// Writes four regions in turn, each padded with NULs
											// to its length: balance from i (e.g. 350.50 becomes
											// "350.50"), card name, discount rate and bonus after
											// top-up. A failed write returns before any database
											// change.
											if(textBox1.Text.Trim().ToString()==F_main.fendian_name)
											{
												//修改卡内金额写入
													
												string chongzhihous=i.ToString();
												NativeWIN32.MCS_SetStringMode(0);
												bkazhu=System.Text.Encoding.Default.GetBytes(chongzhihous.PadRight(15, '\0'));
												bPortNum=NativeWIN32.SLE4442_WriteChar(145, 15, bkazhu);
												if(bPortNum!=0)
												{
													NativeWIN32.SLE4442_CloseCard();
													NativeWIN32.MCS_ExitComm();
													local_class.message_erro("操作失败");
													return;
												}
												//会员卡名
												
												banmec=System.Text.Encoding.Default.GetBytes(strname.PadRight(15, '\0'));
												bPortNum=NativeWIN32.SLE4442_WriteChar(195, 15, banmec);
												if(bPortNum!=0)
												{
													NativeWIN32.SLE4442_CloseCard();
													NativeWIN32.MCS_ExitComm();
													local_class.message_erro("操作失败");
													return;
												}
												//会员折扣率
												string chongs="100";
												chongs=chuyouhuibilv.Text.Trim();
												bczzk=System.Text.Encoding.Default.GetBytes(chongs.PadRight(5, '\0'));
												bPortNum=NativeWIN32.SLE4442_WriteChar(185, 5, bczzk);
												if(bPortNum!=0)
												{
													NativeWIN32.SLE4442_CloseCard();
													NativeWIN32.MCS_ExitComm();
													local_class.message_erro("操作失败");
													return;
												}
												//会员赠款余额
												string zensfk="0";
												zensfk=txtczhzengkuan.Text.Trim();
												bmoney=System.Text.Encoding.Default.GetBytes(zensfk.PadRight(7, '\0'));
												bPortNum=NativeWIN32.SLE4442_WriteChar(243, 7, bmoney);

												if(bPortNum!=0)
												{
													NativeWIN32.SLE4442_CloseCard();
													NativeWIN32.MCS_ExitComm();
													local_class.message_erro("操作失败");
													return;
												}
											}
											else
											{
												NativeWIN32.SLE4442_CloseCard();
												NativeWIN32.MCS_ExitComm();
												local_class.message_erro("对不起，此卡未被初始化或者不是本店卡!");
												return;
											}
										}
										else
										{
											NativeWIN32.SLE4442_CloseCard();
											NativeWIN32.MCS_ExitComm();
											local_class.message_erro("无卡或打开卡失败！");
											return;
										}
									}
									else
									{
										NativeWIN32.SLE4442_CloseCard();
										NativeWIN32.MCS_ExitComm();
										local_class.message_erro("无卡或打开卡失败！");
										return;
									}
								}
								else
								{
									// A failed MCS_InitComm here is reported as a request to
									// insert the IC card.
									NativeWIN32.MCS_ExitComm();
									local_class.message_erro("此卡为IC卡，请插卡充值！");
									return;
								}
								NativeWIN32.MCS_ExitComm();
							}
							else
							{
								// Cls_IC4442 version: the card is validated again (password,
								// recharge card, migration, store name, credit kind, lost status),
								// then discount, balance, card name and bonus are written with
								// IC_Write, which takes the text directly.
								int nStatus=0;
								short uPortNum=0;
								byte[] b = new Byte[200];
								nStatus = Cls_IC4442.IC_InitComm(100);
								if (nStatus <= 0) 
								{
									MessageBox.Show("请检查读卡器连接！");
									return;
						
								}

								uPortNum = Cls_IC4442.IC_InitType(nStatus, 0x10);
								if (uPortNum != 0)
								{
									MessageBox.Show("不是SLE4442卡");
									return;
						
								}
					
								uPortNum = Cls_IC4442.IC_DevBeep(nStatus, 0x0a);

								//判断是否插上卡
								uPortNum = Cls_IC4442.IC_Status(nStatus);
							
								if (uPortNum == 1)
								{
									MessageBox.Show("连接正确，但读写器内没有插卡！");
									return;
								}
								else if (uPortNum != 0)
								{
									MessageBox.Show("读写器连接错误！");
									return;
								}					
	
								//密码验证
								uPortNum = Cls_IC4442.IC_CheckPass_4442hex(nStatus, "66BBEE");
								if (uPortNum != 0)
								{
									local_class.message_erro("IC卡校验密码不正确！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								
								//读店名头区
								uPortNum = Cls_IC4442.IC_Read(nStatus, 41, 180, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读卡错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;

								}
								string doneczsy = System.Text.Encoding.Default.GetString(b);
								textBox20.Text = doneczsy.Trim().ToString();
								doneczsy =textBox3.Text;
								if(textBox20.Text.Trim().IndexOf("充")!=-1)
								{
									local_class.message_erro("此卡为充值卡，不能使用！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								if(textBox20.Text.Trim().ToString()==F_main.fendian_name)
								{ 
									//读明文卡号
									uPortNum = Cls_IC4442.IC_Read(nStatus, 200, 56, b);
									if (uPortNum != 0)
									{
										local_class.message_erro("读卡出错！");
										Cls_IC4442.IC_Down(nStatus);
										Cls_IC4442.IC_ExitComm(nStatus);
										return;

									}
									string doneczsa = System.Text.Encoding.Default.GetString(b);
									//开始写加密店名
									uPortNum = Cls_IC4442.IC_Write(nStatus, 30, 45, F_main.fendian_name);

									if (uPortNum != 0)
									{
										local_class.message_erro("IC卡店名升级失败！");
										Cls_IC4442.IC_Down(nStatus);
										Cls_IC4442.IC_ExitComm(nStatus);
										return;

									}
									
									//写入明文卡号
									uPortNum = Cls_IC4442.IC_Write(nStatus, 8, 12, doneczsa);
									if (uPortNum != 0)
									{
										local_class.message_erro("IC卡卡号升级失败！");
										Cls_IC4442.IC_Down(nStatus);
										Cls_IC4442.IC_ExitComm(nStatus);
										return;
									}
								}
						
								//开始读加密后的店名					
								uPortNum = Cls_IC4442.IC_Read(nStatus, 30, 45, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读加密店名错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;

								}
								string done = System.Text.Encoding.Default.GetString(b);
								textBox20.Text = done.Trim().ToString();
								done =textBox3.Text;

								if((textBox20.Text.Trim().ToString()!=F_main.fendian_name))
								{ 
									local_class.message_erro("此卡未被初始化！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}

								//读路名
								uPortNum = Cls_IC4442.IC_Read(nStatus, 218, 26, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读路名错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								string done1 = System.Text.Encoding.Default.GetString(b);

								//读赠款
								uPortNum = Cls_IC4442.IC_Read(nStatus, 243, 7, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读赠款错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								string donezk = System.Text.Encoding.Default.GetString(b);
								try
								{
									double fy = double.Parse(donezk);
								}
								catch
								{
									donezk = "0";
								}
								// The bonus box is refreshed from the card here, after
								// txtczhzengkuan and the SQL parameters were built, so the saved
								// values are not affected.
								txtknzk.Text =donezk.Trim().ToString();
								donezk =textBox3.Text;

								//读卡种
								uPortNum = Cls_IC4442.IC_Read(nStatus, 251, 5, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读卡种错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								string donedd = System.Text.Encoding.Default.GetString(b);
								if(donedd.IndexOf("信用")!=-1)
								{
									local_class.message_erro("信用卡不能蓄卡！");
									chukahao.Text =textBox3.Text;
									chukaming.Text =textBox3.Text;
									chukahao.Text =textBox3.Text;
									chukaneiyue.Text=textBox3.Text;
									chutel.Text =textBox3.Text;
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}

								//读卡号
								uPortNum = Cls_IC4442.IC_Read(nStatus, 8, 12, b);
								if (uPortNum != 0)
								{
									local_class.message_erro("读卡号错误！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}
								string done2 = System.Text.Encoding.Default.GetString(b);
								chukahao.Text=done2.Trim();
								launder.launder_class.local_class.huiyuan_kahao =chukahao.Text.Trim();
								string guashi=local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","guashi");
								if(guashi=="1")
								{
									chukahao.Text = textBox3.Text;
									local_class.message_erro("此卡为挂失状态应当回收！");
									Cls_IC4442.IC_Down(nStatus);
									Cls_IC4442.IC_ExitComm(nStatus);
									return;
								}

								//开始写会员折扣
								uPortNum = Cls_IC4442.IC_Write(nStatus, 185, 5, chuyouhuibilv.Text.Trim().ToString());
								if (uPortNum != 0)
								{
									MessageBox.Show("写折扣错误！");
									return;
								}
								//开始写卡内余额
								uPortNum = Cls_IC4442.IC_Write(nStatus, 145, 15, i.ToString());
								if (uPortNum != 0)
								{
									MessageBox.Show("写剩余金额错误！");
									return;
								}
								//开始写卡种类
								uPortNum = Cls_IC4442.IC_Write(nStatus, 195, 15, chukaming.Text.Trim().ToString());
								if (uPortNum != 0)
								{
									MessageBox.Show("写剩余金额错误！");
									return;
								}
								//开始写会员赠款
								uPortNum = Cls_IC4442.IC_Write(nStatus, 243, 7, txtczhzengkuan.Text.Trim().ToString());
								if (uPortNum != 0)
								{
									MessageBox.Show("写赠款金额错误！");
									return;
								}
								Cls_IC4442.IC_Down(nStatus);
								Cls_IC4442.IC_ExitComm(nStatus);
							}
						
						}
						// The five commands share one connection and one transaction and run in a
						// fixed order: history insert, member update, recharge card record, second
						// log row, recharge card balance. Any exception rolls back all five and is
						// rethrown, and finally closes the shared connection either way.
						local_class.p_con.Open();
						System.Data.SqlClient.SqlTransaction ddj=local_class.p_con.BeginTransaction();
						System.Data.SqlClient.SqlCommand sqlComm = new System.Data.SqlClient.SqlCommand();
						sqlComm.Transaction=ddj;
						sqlComm.Connection = local_class.p_con;

						System.Data.SqlClient.SqlCommand sqlComm1 = new System.Data.SqlClient.SqlCommand();
						sqlComm1.Transaction=ddj;
						sqlComm1.Connection = local_class.p_con;

						System.Data.SqlClient.SqlCommand sqlComm2 = new System.Data.SqlClient.SqlCommand();
						sqlComm2.Transaction=ddj;
						sqlComm2.Connection = local_class.p_con;

						System.Data.SqlClient.SqlCommand sqlComm3 = new System.Data.SqlClient.SqlCommand();
						sqlComm3.Transaction=ddj;
						sqlComm3.Connection = local_class.p_con;

						System.Data.SqlClient.SqlCommand sqlComm4 = new System.Data.SqlClient.SqlCommand();
						sqlComm4.Transaction=ddj;
						sqlComm4.Connection = local_class.p_con;
						// Each parameter array is attached to a single command, since a
						// SqlParameter can belong to only one parameter collection at a time.
						sqlComm.CommandText=typess;
						sqlComm.Parameters.AddRange(typessParams);
						sqlComm1.CommandText =upss;
						sqlComm1.Parameters.AddRange(upssParams);
						sqlComm2.CommandText=ccb;
						sqlComm2.Parameters.AddRange(ccbParams);
						sqlComm3.CommandText = wm;
						sqlComm3.Parameters.AddRange(wmParams);
						sqlComm4.CommandText = chongzhika;
						sqlComm4.Parameters.AddRange(chongzhikaParams);
						try
						{
							sqlComm.ExecuteNonQuery();
							sqlComm1.ExecuteNonQuery();
							sqlComm2.ExecuteNonQuery();
							sqlComm3.ExecuteNonQuery();
							sqlComm4.ExecuteNonQuery();
							ddj.Commit();
						}
						catch
						{
							ddj.Rollback();
							throw;
						}
						finally
						{
							local_class.p_con.Close();
						}
						// Set again after the save, before F_chongzhi_print opens modally.
						launder.launder_class.local_class.huiyuan_kahao = chukahao.Text.Trim();
						launder.会员卡管理.F_chongzhi_print p = new launder.会员卡管理.F_chongzhi_print();
						p.ShowDialog();
						// The ifview setting of chuansongdai must contain "是" for
						// Comment.OpenQianXiang to be called.
						if(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ifview").IndexOf("是")!=-1)
						{
							Comment.OpenQianXiang();
						}
						local_class.message_infor("充值成功！");
						// Closing raises F_zongdian_xuka_Closing, which clears chuzhi_kahao.
						Close();
					}
				}
			}
		}

		/// <summary>
		/// textBox3 is set to a single space first because other handlers copy it to blank fields.
		/// A preset chuzhi_kahao starts a read at once: a magnetic-stripe card puts its number in
		/// the box so button8_Click goes to the database lookup, any other kind puts a space so it
		/// reads from the reader. Then the recharge card panel is filled from t_chongzhika_info;
		/// with no rows the form is closed.
		/// </summary>
		private void F_zongdian_xuka_Load(object sender, System.EventArgs e)
		{
			//初始化
			textBox3.Text =" ";
			label12.Visible =false;
			dateTimeqixian.Visible =false;
			dateTimeqixian.Enabled =false;
			if(launder.launder_class.local_class.chuzhi_kahao !="" && launder.launder_class.local_class.chuzhi_kahao!=null)
			{

				if(launder.launder_class.local_class.kalei=="磁条卡")
				{
					this.chukahao.Text=launder.launder_class.local_class.chuzhi_kahao;
				}
				else
				{
					this.chukahao.Text = " ";
				}
				this.button8_Click(sender,e);
			}

			System.Data.DataSet d1=local_class.p_dataset("select * from t_chongzhika_info ","t_chongzhika_info");
			if(d1.Tables[0].Rows.Count<=0)
			{
				local_class.message_erro("无充值卡信息，不能蓄卡！");
				this.Close();
			}
			else
			{
				// Only the first row is used; its CardAmount becomes the balance that
				// button5_Click reduces.
				txtCardID.Text = d1.Tables[0].Rows[0]["CardID"].ToString();
				txtEnterpriseName.Text=d1.Tables[0].Rows[0]["CardEnterpriseName"].ToString();
				txtEnterpriseCode.Text=d1.Tables[0].Rows[0]["CardEnterpriseCode"].ToString();
				txtAmount.Text = d1.Tables[0].Rows[0]["CardAmount"].ToString();
			}

		}

		/// <summary>
		/// 全角转化成半角。
		/// </summary>
		/// <param name="input">转化的字符。</param>
		/// <returns>转换为半角后的结果。</returns>
		public string ToDBC(string input) 
		{ 
			// Converts full-width characters to ASCII: the ideographic space U+3000 (12288)
			// becomes a space, and U+FF01–U+FF5E (65281–65374) are shifted down by 65248 to
			// '!'–'~'; e.g. full-width '１' (65297) becomes '1' (49). Other characters are left as
			// they are; a null input throws at ToCharArray.
			char[] c = input.ToCharArray(); 
			for (int i = 0; i < c.Length; i++) 
			{ 
				if (c[i] == 12288) 
				{ 
					c[i] = (char)32; 
					continue; 
				} 
				if (c[i] > 65280 && c[i] < 65375) 
					c[i] = (char)(c[i] - 65248); 
			} 
			return new String(c); 
		} 
		private void chukahao_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter in the card number box: the number is trimmed, converted to half-width and
			// stripped of ?, ;, ', / and , (e.g. "；１２３？" becomes "123"), then button8_Click runs;
			// a non-blank result goes to the database lookup, while input that strips to nothing
			// makes it read from the reader.
			if(e.KeyChar=='\r')
			{
				/*
				为了避免在连续读磁条卡时错误的显示尾随问号，
				程序将自动取消这些尾随的问号。 
				*/
				this.chukahao.Text=this.ToDBC(this.chukahao.Text.Trim()).Replace("?","").Replace(";","").Replace("'","").Replace("/","").Replace(",","");

				button8_Click(sender,e);
			}
		}

		/// <summary>
		/// Database lookup for a typed card number. The member must exist with faka_luming equal to
		/// F_main.luming; credit, 优惠卡 and lost cards are refused with the number reset; an IC card
		/// clears the number and reads from the reader instead. Otherwise name, phone, balance,
		/// discount, bonus and expiry are filled from t_huiyuan_faka and t_kazhong_leixing. duka is
		/// left unchanged.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(this.chukahao.Text.Trim()==" ")return;
			if(this.chukahao.Text.Trim()!="")
			{
				// A result of 0 from p_dataIsNull is treated as no such member for this road.
				if(local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"' and faka_luming='"+SqlText(F_main.luming)+"'")==0)
				{
					local_class.message_erro("无此会员！");
					chukahao.Text =this.textBox3.Text;
					return;
				}
				else
				{
					string kazhong=local_class.p_fieldvalue("select * from t_huiyuan_faka where  kahao='"+SqlText(chukahao.Text)+"'","t_huiyuan_faka","kazhong");
					// Substring test, so any kazhong containing "信用卡" is refused; the later check
					// at the exact value repeats the refusal.
					if(kazhong.IndexOf("信用卡")!=-1)
					{
						local_class.message_erro("信用卡不能蓄卡！");
						chukahao.Text =this.textBox3.Text;
						return;
					}
					string chuzhika_type=local_class.p_fieldvalue("select * from t_huiyuan_faka where  kahao='"+SqlText(chukahao.Text)+"'","t_huiyuan_faka","chuzhika_type");
					// An IC card must be read from the reader; clearing the box makes
					// button8_Click take the reader path.
					if(chuzhika_type=="IC卡" )
					{
						chukahao.Text="";
						button8_Click(sender, e);
					}
					else
					{
						if(local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","kazhong")=="优惠卡")
						{
							local_class.message_erro("优惠卡不能蓄款！");
							chukahao.Text =this.textBox3.Text;
							return;
						}
						 if(local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","kazhong")=="信用卡")
						{
							local_class.message_erro("信用卡不能蓄款！");
							chukahao.Text=this.textBox3.Text;
							return;
						}
						//通过卡号查其是否为挂失如果为1是挂失
						string guashi=local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","guashi");
						if(guashi=="1")
						{
							chukahao.Text =this.textBox3.Text;
							local_class.message_erro("此卡为挂失状态应当回收！");
							return;
						}
						chukanaming = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","ka_name");
						chuname.Text = local_class.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","huiyuan_name");
						chutel.Text=local_class.p_fieldvalue("select huiyuan_shouji from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","huiyuan_shouji");
						chukaneiyue.Text=local_class.p_fieldvalue("select kaneiyue from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","kaneiyue");
						chuyouhuibilv.Text=local_class.p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","ka_dazelv");
						txtknzk.Text=local_class.p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","f_zengkuan");
						txtMoney.Text=local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","money");
						// Example: f_zengkuan 10 plus the type's money 20 gives "30".
						txtczhzengkuan.Text = Convert.ToString(Convert.ToDouble(txtknzk.Text.Trim().ToString())+Convert.ToDouble(txtMoney.Text.Trim().ToString()));
						check = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","cheap");
						dataSet1.Tables.Clear();
						chukaming.Items.Clear();
						dataSet1 = local_class.p_dataset("select ka_name from t_kazhong_leixing where ka_leixing='储值卡'","t_kazhong_leixing");
						for(int i=0;i<dataSet1.Tables[0].Rows.Count ;i++)
						{
							chukaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
						}
						// When the member row has a card type name, the minimum, discount, balance
						// after top-up and expiry are refreshed for that type.
						if(local_class.p_dataIsNull("select ka_name from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'")!=0)
						{
							if(local_class.p_dataIsNull("select ka_name from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'")!=0)
							{
								chukanaming = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='"+SqlText(chukahao.Text.Trim())+"'","t_huiyuan_faka","ka_name");
								zuishaochongzhi.Text= local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","zuishaochongzhi");
								chuyouhuibilv.Text = local_class.p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","ka_dazelv");
								// Example: balance "200.5" and top-up "0" give "200.50".
								float chongzhihou=float.Parse(chukaneiyue.Text.Trim())+float.Parse(chuchongzhijine.Text.Trim());
								chuchongzhihoujine.Text=chongzhihou.ToString("F2");

								//判断会是否有截止时间
								string qixiankaka=local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","is_qixian").ToString();
								if(qixiankaka=="True")
								{
									label12.Visible =true;
									dateTimeqixian.Visible =true;
									dateTimeqixian.Enabled =true;
									string qixiankakaqixian=local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","endyear").ToString();
									if(IsNumeric(qixiankakaqixian))
									{
										string qianxiankakadanwei=local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='"+SqlText(chukanaming.Trim())+"'","t_kazhong_leixing","qixian_danwei").Trim().ToString();

										if(qianxiankakadanwei.IndexOf("年")!=-1)
										{
											dateTimeqixian.Value=System.DateTime.Now.AddYears(Convert.ToInt32(qixiankakaqixian));
										}
										else if(qianxiankakadanwei.IndexOf("月")!=-1)
										{
											dateTimeqixian.Value=System.DateTime.Now.AddMonths(Convert.ToInt32(qixiankakaqixian));
										}
										else if(qianxiankakadanwei.IndexOf("周")!=-1)
										{
											dateTimeqixian.Value=System.DateTime.Now.AddDays(Convert.ToInt32(qixiankakaqixian)*7);
										}
									}
								}
								else
								{
									label12.Visible =false;
									dateTimeqixian.Visible =false;
									dateTimeqixian.Enabled =false;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes the form; bt_esc is also the form's CancelButton.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Recomputes everything that depends on the card type when the selection changes,
		/// including when button8_Click selects an item: minimum, discount, balance after top-up,
		/// the type's bonus and the bonus total, and the expiry date.
		/// </summary>
		private void chukaming_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(chukaming.Text.Trim()==" ")return;
			if(chukaming.Text !="")
			{
				zuishaochongzhi.Text= local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","zuishaochongzhi");
				chuyouhuibilv.Text=local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","ka_dazelv");
				//判断折扣率得到充值比例
				string kl=local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","ka_keyongjine");

				// Example: balance 200.5 plus top-up 150 gives "350.50".
				float chongzhihou=float.Parse(chukaneiyue.Text.Trim())+float.Parse(chuchongzhijine.Text.Trim());
				chuchongzhihoujine.Text=chongzhihou.ToString("F2");
				txtMoney.Text=local_class.p_fieldvalue("select money from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","money");
				// Example: type bonus 20 plus existing bonus 10 gives "30".
				txtczhzengkuan.Text=Convert.ToString(Convert.ToDouble(txtMoney.Text.Trim())+Convert.ToDouble(txtknzk.Text.Trim().ToString()));

				//判断会是否有截止时间
				string qixiankaka=local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","is_qixian").ToString();
				// Same expiry rule as in button8_Click, keyed by the selected item's name.
				if(qixiankaka=="True")
				{
					this.label12.Visible =true;
					dateTimeqixian.Visible =true;
					dateTimeqixian.Enabled =true;
					string qixiankakaqixian=local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","endyear").ToString();
					if(IsNumeric(qixiankakaqixian))
					{
						string qianxiankakadanwei=local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='"+SqlText(chukaming.Text.Trim())+"'","t_kazhong_leixing","qixian_danwei").Trim().ToString();
					
						if(qianxiankakadanwei.IndexOf("年")!=-1)
						{
							dateTimeqixian.Value=System.DateTime.Now.AddYears(Convert.ToInt32(qixiankakaqixian));
						}
						else if(qianxiankakadanwei.IndexOf("月")!=-1)
						{
							dateTimeqixian.Value=System.DateTime.Now.AddMonths(Convert.ToInt32(qixiankakaqixian));
						}
						else if(qianxiankakadanwei.IndexOf("周")!=-1)
						{
							dateTimeqixian.Value=System.DateTime.Now.AddDays(Convert.ToInt32(qixiankakaqixian)*7);
						}
					}
				}
				else
				{
					label12.Visible =false;
					dateTimeqixian.Visible =false;
					dateTimeqixian.Enabled =false;
				}
			}
		}

		/// <summary>
		/// button5_Click calls this right after setting the amount. Below the minimum it warns and
		/// refocuses the box; otherwise the balance after top-up is top-up plus balance (150 and
		/// 200.5 give "350.50"), with the discount rate added as well when label24 reads "赠送金额".
		/// </summary>
		private void chuchongzhijine_Leave(object sender, System.EventArgs e)
		{
			if(chuchongzhijine.Text==" ")return;
			if(chuchongzhijine.Text!="")
			{
				if(float.Parse(chuchongzhijine.Text.Trim()) < float.Parse(zuishaochongzhi.Text.Trim()))
				{
					local_class.message_erro("你的充值金额不能低于最低充值金额！");
					chuchongzhijine.Focus();
					chuchongzhijine.SelectAll();
				}
				else if(label24.Text=="赠送金额")
				{
					
					float chongzhihou=float.Parse(chuchongzhijine.Text.Trim())+float.Parse(chukaneiyue.Text.Trim())+float.Parse(chuyouhuibilv.Text.Trim());
					chuchongzhihoujine.Text=chongzhihou.ToString("F2");
				}
				else
				{
					float chongzhihou=float.Parse(chuchongzhijine.Text.Trim())+float.Parse(chukaneiyue.Text.Trim());
					chuchongzhihoujine.Text=chongzhihou.ToString("F2");
				}
			}
		}

		/// <summary>
		/// Clears the static chuzhi_kahao so the next opening of this form does not start an
		/// automatic read.
		/// </summary>
		private void F_zongdian_xuka_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			launder.launder_class.local_class.chuzhi_kahao="";
		}

		/// <summary>
		/// Leaving the bonus box: e.g. 20 with an existing 10 gives "30.00" (F2), while other
		/// handlers write the same sum without fixed decimals.
		/// </summary>
		private void txtMoney_Leave(object sender, System.EventArgs e)
		{
			if(txtMoney.Text==" ") return;
			if(txtMoney.Text!="")
			{
				float knzcz=float.Parse(txtMoney.Text.Trim())+float.Parse(txtknzk.Text.Trim());
				txtczhzengkuan.Text=knzcz.ToString("F2");
			}
		}

		/// <summary>
		/// Recharge button. Empty counts as "0", and "0" or an empty card number does nothing. If
		/// the recharge card balance covers the amount, it becomes the top-up, the on-screen
		/// balance drops (500 minus 150 gives "350.00"), both payment boxes get the amount, and
		/// this button and Exit are disabled, which prevents a second deduction in the same form.
		/// The database balance changes only when button3_Click saves.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			if(txtchongzhije.Text =="")
				txtchongzhije.Text="0";
			if(txtchongzhije.Text == "0") return;
			if(chukahao.Text == "") return;
			if(float.Parse(txtAmount.Text.Trim().ToString())<float.Parse(txtchongzhije.Text.Trim()))
			{
				local_class.message_erro("充值卡金额不足不能充值！");
			}
			else
			{
				chuchongzhijine.Text = txtchongzhije.Text.Trim();
				chuchongzhijine_Leave(sender,e);
				float intChong = float.Parse(chuchongzhijine.Text.Trim());
				float intYue = float.Parse(txtAmount.Text.Trim().ToString())-float.Parse(chuchongzhijine.Text.Trim());
				txtAmount.Text = intYue.ToString("F2");
				chuxianjinfukuan.Text=chuchongzhijine.Text.Trim();
				txtchuzhibank.Text=chuchongzhijine.Text.Trim();
				chuchongzhijine.ReadOnly=true;
				button5.Enabled =false;
				bt_esc.Enabled =false;
				MessageBox.Show("充值卡扣款成功！","提示");
			}
		}

		private void groupBox8_Enter(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Shared MouseMove handler for button3, button5, button8 and bt_esc: swaps in the hover
		/// image. The cast assumes sender is a Button, which holds for every control wired to it in
		/// InitializeComponent.
		/// </summary>
		private void button5_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Button this_1  = (Button)sender;
			

			this_1.BackgroundImage = launder.Properties.Resources.檫试; 

		}

		/// <summary>
		/// Restores the normal background when the pointer leaves; wired to the same four buttons.
		/// </summary>
		private void bt_esc_MouseLeave(object sender, System.EventArgs e)
		{
			Button this_1 = (Button)sender;

			this_1.BackgroundImage = launder.Properties.Resources.批量背景1;
 
		}
	}
}
