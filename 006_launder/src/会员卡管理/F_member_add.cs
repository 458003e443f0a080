/*
 * Declares the F_member_add form's state, its controls, a set of POS_* integer constants and three
 * native functions from API_COM.DLL, together with the form's constructor and disposal. Helper
 * objects (local_class, DcCardfei, an INIClass and an ArrayList) are built by field initializers,
 * which C# runs before the constructor body, so they already exist when InitializeComponent is
 * called. Three static card-number strings are shared by every open instance of the form, while
 * all other fields belong to a single window. Dispose releases the components container when one
 * is present, then always hands off to the base Form.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using launder.launder_class;
using USBPRINTDLL;

namespace launder.会员卡管理
{
    public partial class F_member_add : System.Windows.Forms.Form
    {
        #region 类

        /// <summary>
        /// Created for each form instance by a field initializer, which runs before the constructor
        /// body, so InitializeComponent and any later handler find it non-null.
        /// </summary>
        launder_class.local_class local_class = new launder_class.local_class();//本地数据
        /// <summary>
        /// Initialized in the same order as local_class; each new form gets its own DcCardfei
        /// object, so values set on it in one window do not carry over to another.
        /// </summary>
        launder_class.DcCardfei DcCardfei = new launder_class.DcCardfei();//打印参数
        #endregion
        #region 变量

        /// <summary>
        /// 皮筋发卡登记的时候的显示辅助变量标记
        /// </summary>
        public  bool isload = false;

        /// <summary>
        /// Static, so one value is shared by every F_member_add instance and outlives the window
        /// that set it; a value written from one form is seen by the next one opened. It starts as
        /// null, not an empty string, until assigned.
        /// </summary>
        public static string kahao;
        /// <summary>
        /// Also static and shared across all instances in the same way as kahao; it reads as null
        /// until something assigns it.
        /// </summary>
        public static string p_kahao;
        /// <summary>
        /// Same static, shared lifetime as kahao and p_kahao; any code reading it must allow for
        /// null on first use.
        /// </summary>
        public static string huiyuan_kahao;

        /// <summary>
        /// 辅助变量
        /// </summary>
        int i = 0;

        /// <summary>
        /// 获取打印张数
        /// </summary>
        private int PrintNumber = 0;
        /// <summary>
        /// 辅助变量
        /// </summary>
        private string borth;
        /// <summary>
        /// 存储属性
        /// </summary>
        private string borth2;

        /// <summary>
        /// 储值接口总额参数
        /// </summary>
        string str1;
        /// <summary>
        /// 储值接口总额参数
        /// </summary>
        string unitjine;
        /// <summary>
        /// 储值接口总额参数
        /// </summary>
        string unityouxiaoqi;

        /// <summary>
        /// 芯片卡储值，修改卡种记录是否储值卡表示
        /// </summary>
        string chuzhika_type;
        /// <summary>
        ///芯片读卡确定
        /// </summary>
        bool duka;
        /// <summary>
        ///芯片读卡
        /// </summary>
        private DataSet dataSet1;
        /// <summary>
        /// 卡种属性增加/修改记录错误的时候存储查找出的卡种
        /// </summary>
        private System.Collections.ArrayList CardList = new System.Collections.ArrayList();
        /// <summary>
        /// 读取打印INi配置项
        /// </summary>
        launder_class.INIClass Print_InI = new launder_class.INIClass();

        /// <summary>
        /// Plain int fields that start at 0 and keep that value until assigned.
        /// </summary>
        private int _x0;
        private int _y0;
        #endregion

        #region 控件
        /// <summary>
        /// The control fields from here to the end of the region start as null and only become
        /// usable once they are assigned, so any code that reaches them earlier throws a
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button bt_chuzhika;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox chuxianjinfukuan;
        private System.Windows.Forms.TextBox txtchuzhibank;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.TextBox chuname;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox chusex;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox chutel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox chuadress;
        private System.Windows.Forms.TextBox chushenfenzhenghao;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox churi;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox chuyue;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox chuchongzhijine;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox chukaming;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtAddMoney;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox chukahao;
        private System.Windows.Forms.TextBox chumima;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox youkahao6;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtmoney;
        private System.Windows.Forms.TextBox txtyinlianka;
        private System.Windows.Forms.RadioButton rdbbank;
        private System.Windows.Forms.RadioButton rdbmoney;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox youname;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox youtel;
        private System.Windows.Forms.ComboBox yousex;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox youaddress;
        private System.Windows.Forms.TextBox youshenfenzheng;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox youri;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox youyue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox youkaming;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox youmima;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// The only DateTimePicker among this tab's controls; its Value is a DateTime, unlike the
        /// neighbouring text and combo boxes, which expose strings.
        /// </summary>
        private System.Windows.Forms.DateTimePicker youshiyounianxian;
        private System.Windows.Forms.TextBox youkahao;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label lblzhelv;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox chufakalei;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.TextBox txtxinxianjin;
        private System.Windows.Forms.TextBox txtxinyinlian;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.TextBox txtxinname;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox comxinsex;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtxintel;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox txtxinaddress;
        private System.Windows.Forms.TextBox txtxinshenfen;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox comxinri;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox comxinyue;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ComboBox combxinhkri;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox comxincardtype;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox txtxinxinedu;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtxincardId;
        private System.Windows.Forms.TextBox txtxinmima;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox comxincardname;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        /// <summary>
        /// Three separate combo boxes with near-identical names, one followed by 1 and one by 2;
        /// each keeps its own selection, so the right one must be read for each tab.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbPrintNumbe;
        private System.Windows.Forms.ComboBox cbbPrintNumbe1;
        private System.Windows.Forms.ComboBox cbbPrintNumbe2;
        /// <summary>
        /// These value-like names belong to Label controls, not input boxes, so their numbers can
        /// only be shown through Text and must be parsed back before any arithmetic.
        /// </summary>
        private System.Windows.Forms.Label chuchengbenfei;
        private System.Windows.Forms.Label chukeyongjine;
        private System.Windows.Forms.Label chuyouhuibilv;
        private System.Windows.Forms.Label zuishaochongzhi;
        private System.Windows.Forms.Label txtxincardchengben;
        private System.Windows.Forms.Label txtxinshoufei;
        private System.Windows.Forms.Label chushoufeijine;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label youshoufeijine;
        private System.Windows.Forms.Label txtxindazhe;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label txtxinhkzhinanbilv;
        private System.Windows.Forms.Label txtxinzuidihuankuanbilv;
        /// <summary>
        /// Another Label, so its date is held as display text rather than as a DateTime value.
        /// </summary>
        private System.Windows.Forms.Label chufakariqi;
        private System.Windows.Forms.Label dateTimeqixian;
        private System.Windows.Forms.Label youfakariqi;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.ComboBox cbb_Rfiddayin;
        private System.Windows.Forms.Button bt_Rfidsave;
        private System.Windows.Forms.Button bt_Rfidesc;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox tb_Rfidkahao;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox tb_Rfidname;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tb_Rfiddanwei;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TextBox tb_Rfidaddress;
        private System.Windows.Forms.TextBox tb_Rfidtel;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label67;
        /// <summary>
        /// Holds a DateTime in Value; reading its Text instead gives a string formatted by the
        /// control's current Format setting.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dt_Rfidqixian;
        /// <summary>
        /// NumericUpDown.Value is a decimal that the control keeps between its Minimum and Maximum,
        /// so code reading these four fields gets decimals, not ints or strings.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_Rfidcishu;
        private System.Windows.Forms.NumericUpDown num_Rfidyinlian;
        private System.Windows.Forms.NumericUpDown num_Rfidxianjin;
        private System.Windows.Forms.NumericUpDown num_jiage;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox cbb_chuzhiquyu;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.ComboBox cbb_youhuikaquyu;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cbb_xinyongkaquyu;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.ComboBox cbb_bucaoquyu;
        private System.Windows.Forms.Label label77;
        /// <summary>
        /// Declared as a Label despite its name, so it has no Value property; any date it shows has
        /// to be read from and written to Text.
        /// </summary>
        private System.Windows.Forms.Label dateTimePicker1;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Four panels followed by four buttons with matching suffixes; the pairing is by name
        /// only, and nothing declared here ties a button to a panel.
        /// </summary>
        private System.Windows.Forms.Panel palchuzhika;
        private System.Windows.Forms.Panel palyouhuika;
        private System.Windows.Forms.Panel palxinyongka;
        private System.Windows.Forms.Panel palbucao;
        private System.Windows.Forms.Button btnchuzhika;
        private System.Windows.Forms.Button btnyouhuika;
        private System.Windows.Forms.Button btnxinyongka;
        private System.Windows.Forms.Button btnbucao;
        private System.Windows.Forms.PictureBox pic_toplogo;
        private System.Windows.Forms.Button bt_pilaingfaka;
        /// <summary>
        /// Checked is a bool; this and the three issendinfo check boxes each keep their own state
        /// independently.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_yunxuchongzhi;
        private System.Windows.Forms.CheckBox issendinfo;
        private System.Windows.Forms.CheckBox issendinfoy;
        private System.Windows.Forms.CheckBox issendinfox;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        #endregion

        #region 开关钱箱
        /// <summary>
        /// Two result codes, 1001 and 1002, followed by error codes running from 1101 to 1106.
        /// Being const, their values are compiled directly into every place in this assembly that
        /// uses them.
        /// </summary>
        internal const int POS_SUCCESS = 1001;
        internal const int POS_FAIL = 1002;
        internal const int POS_ERROR_INVALID_HANDLE = 1101;
        internal const int POS_ERROR_INVALID_PARAMETER = 1102;
        internal const int POS_ERROR_NOT_BITMAP = 1103;
        internal const int POS_ERROR_NOT_MONO_BITMAP = 1104;
        internal const int POS_ERROR_BEYONG_AREA = 1105;
        internal const int POS_ERROR_INVALID_PATH = 1106;
        /// <summary>
        /// Serial-line settings come in groups, with stop bits using 0-2, parity 0-4 and handshake
        /// 0-2; the same number appears in several groups, so the meaning of a value depends on
        /// which parameter it is passed to.
        /// </summary>
        internal const int POS_COM_ONESTOPBIT = 0;		/* 1 stopbit*/
        internal const int POS_COM_ONE5STOPBITS = 1;	/* 1.5 stopbit*/
        internal const int POS_COM_TWOSTOPBITS = 2;		/* 2 stopbit*/
        internal const int POS_COM_NOPARITY = 0;		/* no parity*/
        internal const int POS_COM_ODDPARITY = 1;		/* odd parity*/
        internal const int POS_COM_EVENPARITY = 2;		/* even parity*/
        internal const int POS_COM_MARKPARITY = 3;		/* mark parity*/
        internal const int POS_COM_SPACEPARITY = 4;		/* space parity*/
        internal const int POS_COM_DTR_DSR = 0;			/* handshake mode of DTR_DSR*/
        internal const int POS_COM_RTS_CTS = 1;			/* handshake mode of RTS_CTS*/
        internal const int POS_COM_XON_XOFF = 2;		/* handshake mode of XON_XOFF*/
        /// <summary>
        /// Paper-out, print-mode, font-type, area-direction, cut-mode and bitmap groups each
        /// restart from 0, so a value is meaningful only together with the group it belongs to.
        /// </summary>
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
        internal const int POS_FONT_TYPE_UDC = 2;		/* select UDC font*/
        internal const int POS_FONT_TYPE_CHINESE = 3;	/* select Chinese font*/
        internal const int POS_FONT_STYLE_NORMAL = 0;	/* select no style*/
        internal const int POS_FONT_STYLE_BOLD = 8;		/* select bold style*/
        internal const int POS_FONT_STYLE_THIN_UNDERLINE = 80;	/* select thin underline style*/
        internal const int POS_FONT_STYLE_THICK_UNDERLINE = 100;	/* select thick underline style*/
        internal const int POS_FONT_STYLE_UPSIDEDOWN = 200;	/* clockwise rotation 180 degree */
        internal const int POS_FONT_STYLE_REVERSE = 400;		/* white/black print */
        internal const int POS_FONT_STYLE_SMOOTH = 800;		/* smoothing style */
        internal const int POS_FONT_STYLE_CLOCKWISE_90 = 1000;	/* clockwise rotation 90 degree */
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
        /// <summary>
        /// The 24-dot bitmap modes jump to 20 and 21 rather than following on from 0 and 1, so
        /// these values cannot be produced by counting on from the 8-dot entries.
        /// </summary>
        internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 20;
        internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 21;
        /// <summary>
        /// Barcode types form a contiguous run from 41 to 49, nine kinds in all.
        /// </summary>
        internal const int POS_BARCODE_TYPE_UPC_A = 41;
        internal const int POS_BARCODE_TYPE_UPC_E = 42;
        internal const int POS_BARCODE_TYPE_JAN13 = 43;
        internal const int POS_BARCODE_TYPE_JAN8 = 44;
        internal const int POS_BARCODE_TYPE_CODE39 = 45;
        internal const int POS_BARCODE_TYPE_ITF = 46;
        internal const int POS_BARCODE_TYPE_CODEBAR = 47;
        internal const int POS_BARCODE_TYPE_CODE93 = 48;
        internal const int POS_BARCODE_TYPE_CODE128 = 49;
        /// <summary>
        /// HRI positions run from 0 to 3, from NONE through BOTH.
        /// </summary>
        internal const int POS_HRI_POSITION_NONE = 0;
        internal const int POS_HRI_POSITION_ABOVE = 1;
        internal const int POS_HRI_POSITION_BELOW = 2;
        internal const int POS_HRI_POSITION_BOTH = 3;
        /// <summary>
        /// Declared without CharSet or CallingConvention, so the .NET defaults apply: Winapi
        /// calling convention and a bool return marshalled as a 4-byte Win32 BOOL. port is a 16-bit
        /// short, so values above 32767 cannot be passed.
        /// </summary>
        [DllImport("API_COM.DLL", EntryPoint = "com_init")]
        public static extern bool com_init(short port, int baud);
        /// <summary>
        /// Takes no arguments; its bool result is marshalled the same way as com_init's, as a
        /// 4-byte BOOL.
        /// </summary>
        [DllImport("API_COM.DLL", EntryPoint = "com_rest")]
        public static extern bool com_rest();
        /// <summary>
        /// Under the default CharSet.Ansi, buf is passed as a null-terminated copy converted with
        /// the system ANSI code page. leng is supplied separately, and for non-ASCII text the
        /// string's Length and the converted byte count differ: two Chinese characters have Length
        /// 2 but take 4 bytes in a double-byte code page such as 936.
        /// </summary>
        [DllImport("API_COM.DLL", EntryPoint = "com_send")]
        public static extern bool com_send(string buf, int leng);
        #endregion

        /// <summary>
        /// Starts as null and is not set by the constructor shown; Dispose checks for null before
        /// using it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Calls InitializeComponent and does nothing else, and by then every field initializer
        /// above has already run.
        /// </summary>
        public F_member_add()
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose is called explicitly, for example through Close or a
            // using block, and false when it is reached from the finalizer. Managed objects are
            // touched only in the first case, because during finalization they may already have
            // been collected.
            if (disposing)
            {
                // Guards against components still being null, its initial value, which would
                // otherwise throw during disposal.
                if (components != null)
                {
                    // Disposing the container also disposes every component that was added to it.
                    components.Dispose();
                }
            }
            // Runs whether disposing is true or false, and runs last, so the base Form releases
            // its window handle and child controls only after this class has finished its own
            // cleanup.
            base.Dispose(disposing);
        }

    }
}
