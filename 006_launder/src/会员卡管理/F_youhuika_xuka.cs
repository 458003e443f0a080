/*
 * Lets staff renew the card whose number is shown, by picking a new end date and an amount, and
 * then saves that renewal to the database. Load fills the card number and sets the date to today.
 * Pressing Enter moves from the date to the amount and then submits, and the Up arrow goes back to
 * the date. button1_Click looks up the member's details, inserts a t_xuka row, updates
 * t_huiyuan_faka, may call Comment.OpenQianXiang, and closes the form. The exit path sets
 * closeForm instead. NativeWIN32 and the POS_ constants declare entry points and values for
 * MCS_SR.dll and POSDLL.dll.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;


namespace launder.会员卡管理
{
	public class F_youhuika_xuka : System.Windows.Forms.Form
	{
		/// <summary>
		/// P/Invoke declarations. Each return type (short, int or bool) must match the native
		/// export, or the marshaller will read the result wrongly.
		/// </summary>
		public class NativeWIN32
		{
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern short MCS_InitComm(byte bPort,uint dwCommBaudRate);
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern bool MCS_ExitComm();
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern short MCS_TestDoor();
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern short SLE4442_OpenCard([MarshalAs(UnmanagedType.LPTStr)]string bATR);
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern short SLE4442_VerifyPWD(byte bPassWord1,byte bPassWord2,byte bPassWord3);
			[DllImport("MCS_SR.dll")]
			public static extern short SLE4442_ReadPWD([Out] [MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);
			[DllImport("MCS_SR.dll")]
			public static extern short SLE4442_WritePWD([MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);
			[DllImport("MCS_SR.dll")]
			public static extern short SLE4442_ReadChar(int wAddr,int wLength,[Out][MarshalAs(UnmanagedType.LPArray)]byte[] bReadData);
			[DllImport("MCS_SR.dll")]
			public static extern short SLE4442_WriteChar(int wAddr,int wLength,[Out][MarshalAs(UnmanagedType.LPArray)]byte[] bWriteData);
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern bool MCS_SetStringMode(byte bStringMode);
			[DllImport("MCS_SR.dll",SetLastError =true)]
			public static extern bool SLE4442_CloseCard();


			[DllImport("POSDLL.dll",SetLastError =true)]
			public static extern int POS_KickOutDrawer(int nID,int nOnTimes,int nOffTimes);
			/// <summary>
			/// CharSet.Ansi with LPStr passes the port name as a narrow ANSI string.
			/// </summary>
			[DllImport("POSDLL.dll",CharSet=CharSet.Ansi)]
			public static extern int POS_Open([MarshalAs(UnmanagedType.LPStr)]string pszPortName,int nComBaudrate,int nComDataBits,int nComStopBits,int nComParity,int nComFlowControl);
			[DllImport("POSDLL.dll",SetLastError=true)]
			public static extern int POS_CutPaper(int nMode,int nDistance);


			[DllImport("POSDLL.dll",SetLastError=true)]
			public static extern int POS_SetRightSpacing(int nMode);
			[DllImport("POSDLL.dll",SetLastError=true)]
			public static extern int POS_SetLineSpacing(int nDistance);
			[DllImport("POSDLL.dll")]
			public static extern int POS_FeedLine();
			[DllImport("POSDLL.dll")]
			public static extern int POS_SetCharSetAndCodePage(int nCharSet);
			[DllImport("POSDLL.dll")]
			public static extern int POS_SetMotionUnit(int nHorizontalMU,int nVerticalMU);
			[DllImport("POSDLL.dll")]
			public static extern int POS_SetMode(int nPrintMode);
			[DllImport("POSDLL.dll",SetLastError =true)]
			public static extern int POS_Reset();
			[DllImport("POSDLL.dll",SetLastError =true)]
			public static extern int POS_Close();
		};


		/// <summary>
		/// Named values for the POSDLL declarations above. The values are grouped under the Chinese
		/// headings that follow.
		/// </summary>
		internal const int POS_SUCCESS = 1001;  
		internal const  int POS_FAIL = 1002;
		internal const  int POS_ERROR_INVALID_HANDLE = 1101;
		internal const  int POS_ERROR_INVALID_PARAMETER = 1102;  
		internal const  int POS_ERROR_NOT_BITMAP=1103;
		internal const  int POS_ERROR_NOT_MONO_BITMAP=1104;
		internal const  int POS_ERROR_BEYONG_AREA=1105;
		internal const  int POS_ERROR_INVALID_PATH=1106;
       
		//通讯停止位
		internal const  int POS_COM_ONESTOPBIT=0;
		internal const  int POS_COM_ONE5STOPBITS=1;
		internal const  int POS_COM_TWOSTOPBITS=2;
		//通讯奇偶校验位
		internal const  int POS_COM_NOPARITY=0;
		internal const  int POS_COM_ODDPARITY=1;
		internal const  int POS_COM_EVENPARITY=2;
		internal const  int POS_COM_MARKPARITY=3;
		internal const  int POS_COM_SPACEPARITY=4;
		//通讯硬件通讯流控
		internal const  int POS_COM_DTR_DSR=0;                
		internal const  int POS_COM_RTS_CTS=1;
		internal const  int POS_COM_XON_XOFF=2;
		//出纸模式
		internal const  int POS_PAPER_OUT_MODE_CUT=0;
		internal const  int POS_PAPER_OUT_MODE_PEEL=1;
		internal const  int POS_PAPER_OUT_MODE_TEAR=2;
		internal const  int POS_PAPER_OUT_MODE_OTHER=3;
		//打印模式        
		internal const  int POS_PRINT_MODE_STANDARD=0;
		internal const  int POS_PRINT_MODE_PAGE=1;
		internal const  int POS_PRINT_MODE_BLACK_MARK_LABEL=2;
		internal const  int POS_PRINT_MODE_WHITE_MARK_LABEL=3;
		//文字参数内部字符集
		internal const  int POS_FONT_TYPE_STANDARD=0;
		internal const  int POS_FONT_TYPE_COMPRESSED=1;
		internal const  int POS_FONT_TYPE_UDC=2;
		internal const  int POS_FONT_TYPE_CHINESE=3;
		//文字风格
		internal const  int POS_FONT_STYLE_NORMAL=0;
		internal const  int POS_FONT_STYLE_BOLD=8;
		internal const  int POS_FONT_STYLE_THIN_UNDERLINE=80;
		internal const  int POS_FONT_STYLE_THICK_UNDERLINE=100;
		internal const  int POS_FONT_STYLE_UPSIDEDOWN=200;
		internal const  int POS_FONT_STYLE_REVERSE=400;
		internal const  int POS_FONT_STYLE_SMOOTH=800;
		internal const  int POS_FONT_STYLE_CLOCKWISE_90=1000;
		//区域设置起始位置参数 START POSITION PARAMETERS
		internal const  int POS_AREA_LEFT_TO_RIGHT=0;
		internal const  int POS_AREA_BOTTOM_TO_TOP=1;
		internal const  int POS_AREA_RIGHT_TO_LEFT=2;
		internal const  int POS_AREA_TOP_TO_BOTTOM=3;
		//切刀模式
		internal const  int POS_CUT_MODE_FULL=0;
		internal const  int POS_CUT_MODE_PARTIAL=1;
		//点阵定义打印风格
		internal const  int POS_BITMAP_PRINT_NORMAL=0;
		internal const  int POS_BITMAP_PRINT_DOUBLE_WIDTH=1;
		internal const  int POS_BITMAP_PRINT_DOUBLE_HEIGHT=2;
		internal const  int POS_BITMAP_PRINT_QUADRUPLE=3;
		//图象打印模式
		internal const  int POS_BITMAP_MODE_8SINGLE_DENSITY=0x0;
		internal const  int POS_BITMAP_MODE_8DOUBLE_DENSITY=0x1;
		internal const  int POS_BITMAP_MODE_24SINGLE_DENSITY=0x14;
		internal const  int POS_BITMAP_MODE_24DOUBLE_DENSITY=0x15;
		//条形码类型
		internal const  int POS_BARCODE_TYPE_UPC_A=41;
		internal const  int POS_BARCODE_TYPE_UPC_E=42;
		internal const  int POS_BARCODE_TYPE_JAN13=43;
		internal const  int POS_BARCODE_TYPE_JAN8=44;
		internal const  int POS_BARCODE_TYPE_CODE39=45;
		internal const  int POS_BARCODE_TYPE_ITF=46;
		internal const  int POS_BARCODE_TYPE_CODEBAR=47;
		internal const  int POS_BARCODE_TYPE_CODE93=48;
		internal const  int POS_BARCODE_TYPE_CODE128=49;
		//HRI字符打印位置
		internal const  int POS_HRI_POSITION_NONE=0;
		internal const  int POS_HRI_POSITION_ABOVE=1;
		internal const  int POS_HRI_POSITION_BELOW=2;
		internal const  int POS_HRI_POSITION_BOTH=3;
		private System.Windows.Forms.Button button1;
		/// <summary>
		/// Provides login_name, p_fieldvalue and p_exen, which button1_Click uses to build and run
		/// its SQL.
		/// </summary>
		private launder.launder_class.local_class local_class=new launder.launder_class.local_class();
		/// <summary>
		/// Stays false when button1_Click closes the form after saving, and becomes true only
		/// through button2_Click.
		/// </summary>
		public bool closeForm=false;//用于关闭窗体
		private System.Windows.Forms.TextBox ttMoney;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DateTimePicker dtpdate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCard;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bt_esc;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// With this constructor caller_kahao stays null, so Load takes the card number from
		/// Member.kahao.
		/// </summary>
		public F_youhuika_xuka()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 由付款窗体打开（卡号取自付款窗体）
		/// </summary>
		public F_youhuika_xuka(launder.取衣管理.F_youhuika_xiaofei caller) : this()
		{
			// Reads the caller's box once, at construction, so later edits to that box do not
			// reach this form.
			caller_kahao = caller.textBox1.Text.Trim();
		}

		/// <summary>
		/// Any non-null value, including "", replaces Member.kahao in Load. An empty caller box
		/// therefore shows an empty card number.
		/// </summary>
		string caller_kahao;//付款窗体的卡号

		/// <summary>
		/// 清理所有正在使用的资源。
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

	

		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.ttMoney = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dtpdate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCard = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bt_esc = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1.Location = new System.Drawing.Point(53, 128);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 40);
			this.button1.TabIndex = 13;
			this.button1.Text = "确定";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// ttMoney
			// 
			this.ttMoney.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.ttMoney.Location = new System.Drawing.Point(137, 96);
			this.ttMoney.MaxLength = 5;
			this.ttMoney.Name = "ttMoney";
			this.ttMoney.Size = new System.Drawing.Size(136, 26);
			this.ttMoney.TabIndex = 12;
			this.ttMoney.Text = "0";
			this.ttMoney.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ttMoney_KeyDown);
			this.ttMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ttMoney_KeyPress);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 23);
			this.label3.TabIndex = 11;
			this.label3.Text = "收费金额";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dtpdate
			// 
			this.dtpdate.Location = new System.Drawing.Point(137, 60);
			this.dtpdate.Name = "dtpdate";
			this.dtpdate.Size = new System.Drawing.Size(136, 26);
			this.dtpdate.TabIndex = 10;
			this.dtpdate.Value = new System.DateTime(2007, 7, 6, 0, 0, 0, 0);
			this.dtpdate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpdate_KeyPress);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "使用期限";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtCard
			// 
			this.txtCard.Location = new System.Drawing.Point(137, 24);
			this.txtCard.Name = "txtCard";
			this.txtCard.ReadOnly = true;
			this.txtCard.Size = new System.Drawing.Size(136, 26);
			this.txtCard.TabIndex = 80;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(20, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "会员卡号";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.bt_esc);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.ttMoney);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.dtpdate);
			this.groupBox1.Controls.Add(this.txtCard);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(292, 176);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			// 
			// bt_esc
			// 
			this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.bt_esc.Location = new System.Drawing.Point(159, 128);
			this.bt_esc.Name = "bt_esc";
			this.bt_esc.Size = new System.Drawing.Size(75, 40);
			this.bt_esc.TabIndex = 14;
			this.bt_esc.Text = "退出";
			this.bt_esc.Click += new System.EventHandler(this.button2_Click);
			// 
			// F_youhuika_xuka
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.bt_esc;
			this.ClientSize = new System.Drawing.Size(292, 176);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ForeColor = System.Drawing.SystemColors.Highlight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_youhuika_xuka";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "优惠卡蓄期限";
			this.Load += new System.EventHandler(this.F_youhuika_xuka_Load);
			this.Closed += new System.EventHandler(this.F_youhuika_xuka_Closed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_youhuika_xuka_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void F_youhuika_xuka_Load(object sender, System.EventArgs e)
		{
			// The card number comes from the payment form that opened this one, otherwise from
			// Member.kahao. txtCard is read-only, so staff cannot change which card is renewed.
			this.txtCard.Text=launder_class.Member.kahao;
			if(caller_kahao!=null) this.txtCard.Text=caller_kahao;
			// Date only, so the picker starts at midnight today.
			this.dtpdate.Value=System.DateTime.Now.Date;
			// Focus can fail while the form is not yet visible, so ActiveControl is set instead
			// and takes effect when the form is shown.
			if(this.dtpdate.CanFocus)
			{
				this.dtpdate.Focus();
			}
			else
			{
				this.ActiveControl=this.dtpdate;
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside its '...' literal: O'Neil becomes
		/// O''Neil. Null becomes "".
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? "" : value.Replace("'","''");
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Only an exactly empty box is replaced. A box holding " " stays as it is and trims to
			// "" in the update.
			if(this.ttMoney.Text=="")
			{
				this.ttMoney.Text="0";
			}
			// DateTime values are joined with ToString, so their text follows the current culture.
			// The payment type is always 现金付款, and jiezhiriqi takes the picked date without its
			// time.
			string str1="update t_huiyuan_faka set chongzhi_jine='"+SqlText(this.ttMoney.Text.Trim())+"',"
			+"chongzhi_dianyuan='"+SqlText(local_class.login_name)+"',chongzhi_date='"+System.DateTime.Now.Date+"',"
			+"chongzhi_fukuan_type='现金付款',jiezhiriqi='"+this.dtpdate.Value.Date+"'"
			+" where kahao='"+SqlText(this.txtCard.Text)+"'";
			// Each of these three lookups runs the same row query for one column: name, mobile
			// number and card name.
			string userName=local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(this.txtCard.Text)+"'","t_huiyuan_faka","huiyuan_name");
			string userPhone=local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(this.txtCard.Text)+"'","t_huiyuan_faka","huiyuan_shouji");
			string kaName=local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='"+SqlText(this.txtCard.Text)+"'","t_huiyuan_faka","ka_name");

			// Records the renewal with ka_type 优惠卡, zengkuan and zuishaochongzhi set to '0', and a
			// full timestamp. chongzhi takes ttMoney.Text as typed, while the update uses the
			// trimmed text.
			string str2="insert into t_xuka(kahao,huiyuan_name,phone,ka_name,ka_type,chongzhi,zengkuan,"
				+"zuishaochongzhi,chongzhi_date,dianyuan,chongzhi_fukuan_type"
				+")values('"+SqlText(this.txtCard.Text)+"','"+SqlText(userName)+"','"+SqlText(userPhone)+"','"+SqlText(kaName)+"',"
				+"'优惠卡','"+SqlText(this.ttMoney.Text)+"','0','0','"+System.DateTime.Now+"','"+SqlText(local_class.login_name)+"','现金付款')";

			// The insert runs before the update. If it throws, the update is skipped and the form
			// stays open. If the update throws after the insert has succeeded, the failure message
			// still appears. The catch takes any exception.
			try
			{
				local_class.p_exen(str2);
				local_class.p_exen(str1);
				MessageBox.Show("蓄卡成功！","系统提示");
			}
			catch
			{
				MessageBox.Show("蓄卡失败！","系统提示");
				return;
			}
			// Compares text, not a number: "0" or "0 " skips this step, while "00" or "50" goes on
			// to the chuansongdai check.
			if(this.ttMoney.Text.Trim()!="0")
			{
				// Continues only if the ifview text contains 是 anywhere.
				if(local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","ifview").IndexOf("是")!=-1)
				{
					Comment.OpenQianXiang();
				}
			}
			// Closes without setting closeForm, unlike the exit path.
			this.Close();
		}

		/// <summary>
		/// Both bt_esc and Escape reach this method. It marks the form as closed by exit before
		/// closing it.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			closeForm=true;
			this.Close();
		}

		private void F_youhuika_xuka_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Escape)
			{
				this.button2_Click(sender,e);
			}
		}

		/// <summary>
		/// Enter on the date is the first step of the keyboard flow: date, then amount, then
		/// submit.
		/// </summary>
		private void dtpdate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				this.ttMoney.Focus();
			}
		}

		/// <summary>
		/// Enter saves exactly as the OK button does, with the text box as sender.
		/// </summary>
		private void ttMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				this.button1_Click(sender,e);
			}
		}

		/// <summary>
		/// Up returns to the date, using the same focus fallback as Load.
		/// </summary>
		private void ttMoney_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData==Keys.Up)
			{
				if(this.dtpdate.CanFocus)
				{
					this.dtpdate.Focus();
				}
				else
				{
					this.ActiveControl=this.dtpdate;
				}
			}
		}

		private void F_youhuika_xuka_Closed(object sender, System.EventArgs e)
		{
		}
	}
}
