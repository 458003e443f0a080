/*
 * Declares the fields of a partial Form class, sets them up, and releases them on dispose. The
 * fields are UI controls, numeric and string state fields, POS_ integer constants and native
 * serial-port entry points. The constructor gives most state fields a start value, then calls
 * InitializeComponent, and only after that subscribes to listView1's SubItemClicked event, so that
 * control must already exist. The four public static fields belong to the class, not to one form,
 * so their values carry over from one instance to the next. Hex2ByteArr turns a spaced or unspaced
 * hex string into bytes, and Dispose frees the components container.
 */
namespace launder.收衣管理
{
    using launder.launder_class;
    using AxPHONIC_USBLib;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using ListViewEx;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Management;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ThoughtWorks.QRCode.Codec;
    using ThoughtWorks.QRCode.Codec.Data;

    public partial class F_ShowClother : Form
    {
        private Label label14;
        private Label label13;
        private ColumnHeader columnHeader11;
        /// <summary>
        /// The designer container that Dispose releases. It is only disposed when it is non-null,
        /// so a form that never created it still disposes without error.
        /// </summary>
        private IContainer components;
        public Label lblTotleMoney;
        public Label lbltotleNum;
        private GroupBox groupBox2;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        public TextBox txtName;
        public TextBox txtPhone;
        private GroupBox groupBox3;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label16;
        private Label lblcishu;
        private Label lblshengyu;
        private Label lblfakadian;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private GroupBox groupBox8;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        public Label lblYingshou;
        private Label label32;
        public Label label31;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Button btnMoney;
        private Button btn_unionpay2;
        private Button btnXiyijuan;
        private TextBox txtfukuan;
        private Control[] Editors;
        private global::ListViewEx.ListViewEx listView1;
        private Label lblleijixiaofei;
        private Label label1;
        private Button btnDelete;
        private DateTimePicker dateTimePicker1;
        private Label label44;
        private string kazhong;
        private string ka_name;
        /// <summary>
        /// These static fields are shared by every F_ShowClother instance. The constructor does not
        /// reset them, so a value written by one form stays visible to later ones until it is
        /// overwritten.
        /// </summary>
        public static long tiaoxingmahao;
        public static int yiwujianshu;
        private Label lblzhekou;
        private Button button4;
        private Button btn_unionpay;
        private GroupBox gb_youhuika;
        private Button btnyouhui;
        private GroupBox gb_xianjin;
        private Label lblIC;
        public static string xuka;
        public static string zeng_limit;
        private GroupBox groupBox1;
        private Button bt_exit;
        private Button btnchuxu;
        private Button btn_delete1;
        private GroupBox gb_chuzhika;
        private Button bt_exit1;
        private Button button3;
        public bool moneyjiezhang;
        private ComboBox cbbPrintNumbe;
        private ContextMenu contextMenu1;
        private ComboBox cbb_late;
        private CheckBox chyouhui;
        public Label lblfujia;
        public Label lblzhibu;
        public Label lblranse;
        public Label lblxiyi;
        public Label lblpiyi;
        private Button btn_OtherExpense2;
        private Button btn_OtherExpense3;
        private Button btn_OtherExpense1;
        private ComboBox comboBox1;
        private TextBox textBoxComment;
        private ComboBox cbb_quyu;
        private ColumnHeader columnquyu_mingcheng;
        private ColumnHeader columnquyu_yijiahao;
        private CheckBox ckb_sishewuru;
        private CheckBox ckb_moling;
        private Button bt_jixushouyi;
        private Label lab_zengkuanyue;
        private ToolTip toolTip1;
        private Panel panel1;
        private Panel pan_top;
        private PictureBox pic_log;
        private Label txtKalei;
        private Label txtCard;
        private Label txtxiyi;
        private Label txtranse;
        private Label txtfujia;
        private Label txtpyprice;
        private Label txtzhibu;
        private CheckBox issendinfox;
        private Label label2;
        private CheckBox checkBox2;
        private CheckBox cbShouYi;
        private Button button1;
        private Button button2;
        private Button button5;
        private Button button6;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        /// <summary>
        /// The POS_ constants fall into groups by name prefix. Values repeat across groups (0, 1, 2
        /// and 3 each appear many times), so a value is only meaningful alongside the call or
        /// setting its group is used with.
        /// </summary>
        internal const int POS_SUCCESS = 0x3e9;
        internal const int POS_FAIL = 0x3ea;
        internal const int POS_ERROR_INVALID_HANDLE = 0x44d;
        internal const int POS_ERROR_INVALID_PARAMETER = 0x44e;
        internal const int POS_ERROR_NOT_BITMAP = 0x44f;
        internal const int POS_ERROR_NOT_MONO_BITMAP = 0x450;
        internal const int POS_ERROR_BEYONG_AREA = 0x451;
        /// <summary>
        /// Written in decimal but part of the hex run above: 1106 is 0x452, right after 0x451, so
        /// the POS_ERROR_ codes are the consecutive values 0x44d to 0x452.
        /// </summary>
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
        /// <summary>
        /// These style values are not all powers of two (100, 200, 400, 800 and 1000 are decimal),
        /// so they cannot all be combined as independent bit flags by OR-ing.
        /// </summary>
        internal const int POS_FONT_STYLE_BOLD = 0x8;
        internal const int POS_FONT_STYLE_THIN_UNDERLINE = 0x50;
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
        /// <summary>
        /// The 24-dot modes are 20 and 0x15 (21), while the 8-dot modes are 0 and 1. Within each
        /// pair, single density is one less than double density.
        /// </summary>
        internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 20;
        internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 0x15;
        internal const int POS_BARCODE_TYPE_UPC_A = 0x29;
        internal const int POS_BARCODE_TYPE_UPC_E = 0x2a;
        internal const int POS_BARCODE_TYPE_JAN13 = 0x2b;
        internal const int POS_BARCODE_TYPE_JAN8 = 0x2c;
        internal const int POS_BARCODE_TYPE_CODE39 = 0x2d;
        internal const int POS_BARCODE_TYPE_ITF = 0x2e;
        internal const int POS_BARCODE_TYPE_CODEBAR = 0x2f;
        internal const int POS_BARCODE_TYPE_CODE93 = 0x30;
        internal const int POS_BARCODE_TYPE_CODE128 = 0x31;
        internal const int POS_HRI_POSITION_NONE = 0;
        internal const int POS_HRI_POSITION_ABOVE = 1;
        internal const int POS_HRI_POSITION_BELOW = 2;
        internal const int POS_HRI_POSITION_BOTH = 3;
        private int _x0;
        private int _y0;
        public bool isload;
        private local_class local_class;
        private DcCardfei DcCardfei;
        public int dazhe_fanwei;
        private F_shouyi_yiwuxinxi fshouyi;
        private launder.launder_class.XmlClass xmlclass;
        private double tem_yingshou_jine;
        private ArrayList ids;
        private ArrayList undazheids;
        private ArrayList fu_jian;
        private Card card;
        public bool jiezhang;
        public bool is_zk_dazhe;
        private int PrintNumber;
        private double zhehou_xiyiprice;
        private double zhehou_piyiprice;
        private double zhehou_qitaprice;
        private double zhehou_xieleiprice;
        private double zhehou_tejiaprice;
        private double Huiyuan_Cent;
        private double Huiyuan_DangeCent;
        private string Huiyuan_Cent_Type;
        private string yuan_yingshoujine;
        private string zhekou_dalei;
        private double fukuanxianzhi_chongfu_fujia;
        private double shangci_fujia;
        private double fujia_zhuanqu;
        private int quyu_count;
        private INIClass Print_InI;
        private bool KaiGuanInit;

        /// <summary>
        /// The field initializer runs before the constructor body, so myfukuai is already an empty
        /// string, not null, when the constructor starts.
        /// </summary>
        string myfukuai = string.Empty;

        /// <summary>
        /// Assignments run in source order. All plain state is set before InitializeComponent, so
        /// any designer code that reads these fields sees the start values rather than type
        /// defaults.
        /// </summary>
        public F_ShowClother()
        {
            this.isload = false;
            this.local_class = new local_class();
            this.DcCardfei = new DcCardfei();
            this.dazhe_fanwei = 0;
            this.fshouyi = new F_shouyi_yiwuxinxi();
            this.xmlclass = new launder.launder_class.XmlClass();
            this.tem_yingshou_jine = 0.0;
            this.ids = new ArrayList();
            this.undazheids = new ArrayList();
            this.fu_jian = new ArrayList();
            this.card = new Card();
            this.jiezhang = false;
            this.is_zk_dazhe = false;
            // PrintNumber starts at 1, not 0, so the count is already usable before any other
            // value is chosen.
            this.PrintNumber = 1;
            this.zhehou_xiyiprice = 0.0;
            this.zhehou_piyiprice = 0.0;
            this.zhehou_qitaprice = 0.0;
            this.zhehou_xieleiprice = 0.0;
            this.zhehou_tejiaprice = 0.0;
            this.Huiyuan_Cent = 0.0;
            this.Huiyuan_DangeCent = 0.0;
            this.Huiyuan_Cent_Type = "";
            // This holds a numeric value as text and starts as "0" rather than an empty string, so
            // parsing it before any update still gives zero.
            this.yuan_yingshoujine = "0";
            this.zhekou_dalei = "";
            this.fukuanxianzhi_chongfu_fujia = 0.0;
            this.shangci_fujia = 0.0;
            this.fujia_zhuanqu = 0.0;
            this.quyu_count = 0;
            this.Print_InI = new INIClass();
            this.KaiGuanInit = false;
            // Creates and lays out the controls declared above. Nothing in the constructor above
            // this line touches a control.
            this.InitializeComponent();
            // Must stay after InitializeComponent: listView1 is not assigned in the constructor
            // itself, so subscribing before the control is created would throw a
            // NullReferenceException.
            this.listView1.SubItemClicked += new SubItemEventHandler(this.listView1_SubItemClicked);
        }

        /// <summary>
        /// Native serial functions from API_COM.DLL, called with stdcall and each returning bool.
        /// The DLL is loaded on the first call to any of them, so a missing file shows up only
        /// then, as a DllNotFoundException.
        /// </summary>
        [DllImport(@"API_COM.DLL", CallingConvention=CallingConvention.StdCall)]
        public static extern bool com_init(short port, int baud);
        [DllImport(@"API_COM.DLL", CallingConvention=CallingConvention.StdCall)]
        public static extern bool com_rest();
        [DllImport(@"API_COM.DLL", CallingConvention=CallingConvention.StdCall)]
        public static extern bool com_send(string buf, int leng);

        /// <summary>
        /// Parses a hex string into bytes. Spaces are removed first, the byte count is the
        /// remaining length / 2, rounded down, and byte i is read from the two characters starting
        /// at i * 2 in base 16. For example, "0A1B2C" and "0A 1B 2C" both give 3 bytes read from
        /// "0A", "1B" and "2C". A null src throws, and so does a non-hex pair (FormatException).
        /// A string with fewer than 2 non-space characters returns an empty array.
        /// </summary>
        public byte[] Hex2ByteArr(string src)
        {
            // Only the ASCII space character is removed. A tab or line break stays in the string
            // and shifts the two-character pairs, so a pair such as "\t1" makes Convert.ToByte
            // throw.
            src = src.Replace(" ", "");
            int num = src.Length / 2;
            byte[] buffer = new byte[num];
            for (int i = 0; i < num; i++)
            {
                buffer[i] = Convert.ToByte(src.Substring(i * 2, 2), 0x10);
            }
            return buffer;
        }

        /// <summary>
        /// Follows the standard Form dispose pattern. Managed components are released only when
        /// disposing is true (an explicit Dispose, not finalization).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Always called, even when components is null or disposing is false, so the base Form
            // still releases its window handle and child controls.
            base.Dispose(disposing);
        }
    }
}
