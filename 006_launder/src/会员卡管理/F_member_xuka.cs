/*
 * Runs the stored-value card renewal (top-up) form. The operator reads a member card, either by
 * typing its number or from a card reader, picks a card type and enters the payment; the form then
 * writes the new balance and bonus to the card and to the database. button8_Click and
 * button1_Click load card and member data into the text boxes, and chukaming_SelectedIndexChanged
 * and the Leave handlers recompute fee, balance and bonus. button3_Click (cash or bank card) or
 * Saomazhifu (handed to the scan-pay dialog by button2_Click) commits the top-up. It writes the
 * card through WriteShePinCard when DcCardfei.IcDev is above -1 and through WriteICCard otherwise,
 * before the database transaction. State travels through the form's text boxes, static fields such
 * as chukanaming, ic_read and chongzhi_jine, and static members of launder_class.Card, local_class
 * and GsmSend; Load opens the serial port and the DcCardfei reader, and Closed releases both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows;

namespace launder.会员卡管理
{
    public partial class F_member_xuka : Form
    {
        public F_member_xuka()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Data-access helper for this form: most lookups go through its p_fieldvalue, p_dataIsNull
        /// and p_dataset, with the SQL text built by joining control text into the query. The
        /// inserts and the commit transaction run on its p_con connection, which each block opens
        /// and closes itself.
        /// </summary>
        launder_class.local_class local_class = new launder_class.local_class();
        /// <summary>
        /// Reader wrapper chosen whenever its IcDev is above -1. readCard fills the static
        /// launder_class.Card fields, and XuCard writes those fields back to the card. Load calls
        /// InitIC and Closed calls ExitIC, so the two are paired over the form's lifetime.
        /// </summary>
        launder_class.DcCardfei DcCardfei = new launder_class.DcCardfei();

        /// <summary>
        /// Date of the newest settlement row in t_fendian_zhangdan, read by button3_Click and
        /// Saomazhifu to decide whether the card's stored chongzhi_jine still counts toward the
        /// running total or starts again from zero.
        /// </summary>
        private static string jiezhang_date;
        /// <summary>
        /// Running top-up total written to t_huiyuan_faka.chongzhi_jine. Each commit rebuilds it
        /// from the stored value (or 0 after a settlement) plus the current amount. It is static,
        /// so every open instance of this form shares the same value.
        /// </summary>
        private static double chongzhi_jine;
        /// <summary>
        /// Id of the t_fendian_zhangdan row with the greatest jiezhang_date, set during a commit
        /// when at least one settlement row exists. As a public static field it keeps the last
        /// value set here.
        /// </summary>
        public static long zhangdan_id;
        /// <summary>
        /// Set true only at the end of F_member_xuka_Load, so issendinfo_CheckStateChanged does not
        /// write the checkbox back to GsmSend while the form is still loading.
        /// </summary>
        public bool isload = false;
        /// <summary>
        /// Copy count derived from the print combo text by cbbPrintNumbe_SelectedIndexChanged (1 to
        /// 3, else 0). Print takes its loop count from cbb_dayin.SelectedIndex instead.
        /// </summary>
        private int PrintNumber = 0;

        /// <summary>
        /// Serial-port calls from API_COM.DLL. Load opens the port numbered by
        /// local_class.LoadHourShow() at 2400 baud, the commit methods send escape sequences with
        /// com_send, and Closed calls com_rest.
        /// </summary>
        [DllImport("API_COM.DLL")]
        public static extern bool com_init(short port, int baud);

        [DllImport("API_COM.DLL")]
        public static extern bool com_rest();

        /// <summary>
        /// buf is marshalled as an ANSI string and leng is passed as the string's char count, so
        /// each char here becomes one byte on the wire when it is in the ANSI range.
        /// </summary>
        [DllImport("API_COM.DLL", CharSet = CharSet.Ansi)]
        public static extern bool com_send(string buf, int leng);

        /// <summary>
        /// Holds the t_kazhong_leixing.cheap value for the card type that button1_Click loads from
        /// the database.
        /// </summary>
        private static string check = "";
        /// <summary>
        /// Bonus total taken from txtczhzengkuan during a commit. Both commit methods reset it to 0
        /// first, and it is only filled when the card type's cheap value is not "dazhe".
        /// </summary>
        private static double zengkuan = 0;
        /// <summary>
        /// Accumulated bonus written to f_leijizeng: the card's stored f_leijizeng plus the bonus
        /// entered in txtMoney for this top-up. It is reset to 0 first and, for a "dazhe" type, is
        /// written as that 0.
        /// </summary>
        private static double leijizeng = 0;
        /// <summary>
        /// Loaded from chuansongdai.ic_read when button8_Click reads a card. When it is 1, no
        /// hardware is read there and the commit methods skip the card write, so only the database
        /// changes. Being static, it keeps its last loaded value between reads.
        /// </summary>
        private static int ic_read = 0;//ic读卡器开关值；
        /// <summary>
        /// Road name read from the SLE4442 card at offset 218. When a missing t_huiyuan_faka row is
        /// inserted during a commit, it becomes that row's faka_luming. button8_Click empties it at
        /// the start, so it stays empty on the DcCardfei and typed-number paths.
        /// </summary>
        string ICka_fendianname = "";//店铺名
        /// <summary>
        /// Card type name of the loaded card. It comes from DcCardfei's vipCardName, from the
        /// SLE4442 bytes at offset 195, or from t_huiyuan_faka.ka_name. The last loop of
        /// button8_Click selects the chukaming item equal to it, and chukaming_SelectedIndexChanged
        /// looks up the edit flags under this name.
        /// </summary>
        private static string chukanaming = "";

        // Return
        internal const int POS_SUCCESS = 1001;
        /// <summary>
        /// POS_SUCCESS above and the codes from here down are the int return values of the
        /// POSDLL.dll functions declared in NativeWIN32.
        /// </summary>
        internal const int POS_FAIL = 1002;
        internal const int POS_ERROR_INVALID_HANDLE = 1101;
        internal const int POS_ERROR_INVALID_PARAMETER = 1102;
        internal const int POS_ERROR_NOT_BITMAP = 1103;
        internal const int POS_ERROR_NOT_MONO_BITMAP = 1104;
        internal const int POS_ERROR_BEYONG_AREA = 1105;
        internal const int POS_ERROR_INVALID_PATH = 1106;

        // Stop Bits

        internal const int POS_COM_ONESTOPBIT = 0;
        internal const int POS_COM_ONE5STOPBITS = 1;
        internal const int POS_COM_TWOSTOPBITS = 2;

        /// <summary>
        /// Parity, flow-control, paper-out, print-mode, font, area, cut, bitmap, barcode and HRI
        /// values are the plain int arguments whose names line up with the matching POSDLL.dll
        /// parameters.
        /// </summary>
        internal const int POS_COM_NOPARITY = 0;
        internal const int POS_COM_ODDPARITY = 1;
        internal const int POS_COM_EVENPARITY = 2;
        internal const int POS_COM_MARKPARITY = 3;
        internal const int POS_COM_SPACEPARITY = 4;

        // Flow Control
        internal const int POS_COM_DTR_DSR = 0;
        internal const int POS_COM_RTS_CTS = 1;
        internal const int POS_COM_XON_XOFF = 2;

        // Paper Out Mode
        internal const int POS_PAPER_OUT_MODE_CUT = 0;
        internal const int POS_PAPER_OUT_MODE_PEEL = 1;
        internal const int POS_PAPER_OUT_MODE_TEAR = 2;
        internal const int POS_PAPER_OUT_MODE_OTHER = 3;

        // Print Mode
        internal const int POS_PRINT_MODE_STANDARD = 0;
        internal const int POS_PRINT_MODE_PAGE = 1;
        internal const int POS_PRINT_MODE_BLACK_MARK_LABEL = 2;
        internal const int POS_PRINT_MODE_WHITE_MARK_LABEL = 3;

        // Font Type
        internal const int POS_FONT_TYPE_STANDARD = 0;
        internal const int POS_FONT_TYPE_COMPRESSED = 1;
        internal const int POS_FONT_TYPE_UDC = 2;
        internal const int POS_FONT_TYPE_CHINESE = 3;

        // Font Style
        internal const int POS_FONT_STYLE_NORMAL = 0;
        internal const int POS_FONT_STYLE_BOLD = 8;
        internal const int POS_FONT_STYLE_THIN_UNDERLINE = 80;
        internal const int POS_FONT_STYLE_THICK_UNDERLINE = 100;
        internal const int POS_FONT_STYLE_UPSIDEDOWN = 200;
        internal const int POS_FONT_STYLE_REVERSE = 400;
        internal const int POS_FONT_STYLE_SMOOTH = 800;
        internal const int POS_FONT_STYLE_CLOCKWISE_90 = 1000;

        // Area
        internal const int POS_AREA_LEFT_TO_RIGHT = 0;
        internal const int POS_AREA_BOTTOM_TO_TOP = 1;
        internal const int POS_AREA_RIGHT_TO_LEFT = 2;
        internal const int POS_AREA_TOP_TO_BOTTOM = 3;

        // Cut Mode
        internal const int POS_CUT_MODE_FULL = 0;
        internal const int POS_CUT_MODE_PARTIAL = 1;

        // Bitmap Print Mode
        internal const int POS_BITMAP_PRINT_NORMAL = 0;
        internal const int POS_BITMAP_PRINT_DOUBLE_WIDTH = 1;
        internal const int POS_BITMAP_PRINT_DOUBLE_HEIGHT = 2;
        internal const int POS_BITMAP_PRINT_QUADRUPLE = 3;

        // Bitmap Mode
        internal const int POS_BITMAP_MODE_8SINGLE_DENSITY = 0;
        internal const int POS_BITMAP_MODE_8DOUBLE_DENSITY = 1;
        internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 20;
        internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 21;

        // Barcode Type
        internal const int POS_BARCODE_TYPE_UPC_A = 41;
        internal const int POS_BARCODE_TYPE_UPC_E = 42;
        internal const int POS_BARCODE_TYPE_JAN13 = 43;
        internal const int POS_BARCODE_TYPE_JAN8 = 44;
        internal const int POS_BARCODE_TYPE_CODE39 = 45;
        internal const int POS_BARCODE_TYPE_ITF = 46;
        internal const int POS_BARCODE_TYPE_CODEBAR = 47;
        internal const int POS_BARCODE_TYPE_CODE93 = 48;
        internal const int POS_BARCODE_TYPE_CODE128 = 49;

        // HRI Position
        internal const int POS_HRI_POSITION_NONE = 0;
        internal const int POS_HRI_POSITION_ABOVE = 1;
        internal const int POS_HRI_POSITION_BELOW = 2;
        internal const int POS_HRI_POSITION_BOTH = 3;

        private int _x0 = 0;
        private int _y0 = 0;

        /// <summary>
        /// P/Invoke declarations for two native libraries. POSDLL.dll covers port open and close,
        /// reset, line feed, paper cut, drawer kick, spacing, print mode, motion unit and code
        /// page. MCS_SR.dll covers serial setup, a door test and SLE4442 open, close, password
        /// verify and byte read and write.
        /// </summary>
        public class NativeWIN32//SLE4442 PULL
        {
            /// <summary>
            /// nOnTimes and nOffTimes are passed straight through. SetLastError lets
            /// Marshal.GetLastWin32Error fetch the native error code after the call returns.
            /// </summary>
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_KickOutDrawer(
                int nID,
                 int nOnTimes,
                 int nOffTimes);

            /// <summary>
            /// pszPortName is marshalled as an ANSI C string. The POS_COM_ constants above line up
            /// by name with the stop-bit, parity and flow-control parameters.
            /// </summary>
            [DllImport("POSDLL.dll", CharSet = CharSet.Ansi)]
            public static extern int POS_Open(
                [MarshalAs(UnmanagedType.LPStr)]
                string pszPortName,
                int nComBaudrate,
                 int nComDataBits,
                 int nComStopBits,
                 int nComParity,
                 int nComFlowControl);

            ///  ＊ Function  : POS_CutPaper
            ///  ＊ Purpose   : 切纸
            ///  ＊ Declaration   : int POS_CutPaper(int nMode, int nDistance)
            ///  ＊参   数 : nMode 是模式0是全部切掉1是切掉一部分
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_CutPaper(
                int nMode,
                int nDistance);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetRightSpacing(
               int nMode);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetLineSpacing(
               int nDistance);

            ///  ＊ Function  : POS_FeedLine
            ///  ＊ Purpose   : 换行
            ///  ＊ Declaration   : int POS_FeedLine()
            [DllImport("POSDLL.dll")]
            public static extern int POS_FeedLine();

            ///  ＊ Function  : POS_SetCharSetAndCodePage
            ///  ＊ Purpose   : 设置字体模式和字库
            ///  ＊ Declaration   : int POS_SetCharSetAndCodePage(int nCharSet)
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetCharSetAndCodePage(int nCharSet);

            ///  ＊ Function  : POS_SetMotionUnit
            ///  ＊ Purpose   : 设置打印横向和纵向的基本单位
            ///  ＊ Declaration   :POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU)
            ///  ＊参   数 : nHorizontalMU 横向的基本单位 nVerticalMU 纵向的基本单位
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetMotionUnit(
                int nHorizontalMU,
                int nVerticalMU);

            ///  ＊ Function  : POS_SetMode
            ///  ＊ Purpose   : 设置打印的模式
            ///  ＊ Declaration   : int POS_SetMode(int nPrintMode)
            ///  ＊参   数 : nPrintMode 是打印模式的选择
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetMode(int nPrintMode);

            ///  ＊ Function  : POS_Reset
            ///  ＊ Purpose   : 复位
            ///  ＊ Declaration   : int POS_Reset()
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Reset();

            ///  ＊ Function  : POS_Close
            ///  ＊ Purpose   : 关闭端口
            ///  ＊ Declaration   : int POS_Close()
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Close();

            /// <summary>
            /// bPort and dwCommBaudRate open the reader's serial link; MCS_ExitComm closes it
            /// again.
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 MCS_InitComm(Byte bPort, UInt32 dwCommBaudRate);

            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Boolean MCS_ExitComm();

            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 MCS_TestDoor();

            /// <summary>
            /// LPTStr under this DllImport's default character set is an ANSI string buffer, which
            /// the native side receives as bATR.
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 SLE4442_OpenCard([MarshalAs(UnmanagedType.LPTStr)] String bATR);

            /// <summary>
            /// The card's three-byte password is passed as three separate bytes rather than an
            /// array.
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 SLE4442_VerifyPWD(Byte bPassWord1,Byte bPassWord2,Byte bPassWord3);

            /// <summary>
            /// [Out] with LPArray lets the DLL fill bPWD in place; the caller allocates the array
            /// and must size it for the password.
            /// </summary>
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_ReadPWD([Out, MarshalAs(UnmanagedType.LPArray)] Byte[] bPWD);

            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_WritePWD([MarshalAs(UnmanagedType.LPArray)] Byte[] bPWD);

            /// <summary>
            /// Reads wLength bytes starting at card address wAddr into bReadData, which must hold
            /// at least wLength bytes.
            /// </summary>
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_ReadChar(Int32 wAddr,Int32 wLength,[Out,MarshalAs(UnmanagedType.LPArray)] Byte[] bReadData);

            /// <summary>
            /// bWriteData is marked [Out] as well, so the marshaller copies the buffer back to the
            /// managed array after the call.
            /// </summary>
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_WriteChar(Int32 wAddr, Int32 wLength,[Out, MarshalAs(UnmanagedType.LPArray)] Byte[] bWriteData);

            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Boolean MCS_SetStringMode(Byte bStringMode);

            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Boolean SLE4442_CloseCard();
        }

        /// <summary>
        /// Turns a hex string into bytes. Spaces are removed first, then each pair of characters is
        /// parsed in base 16. Example: "0A 1B ff" becomes {0x0A, 0x1B, 0xFF}. Because iLen is
        /// Length / 2, an odd trailing character is dropped, and a pair that is not hex makes
        /// Convert.ToByte throw FormatException.
        /// </summary>
        public byte[] Hex2ByteArr(string src)//SLE4442 PULL
        {
            src = src.Replace(" ", "");
            int iLen = src.Length / 2;
            byte[] buf = new byte[iLen];
            for (int i = 0; i < iLen; i++)
            {
                buf[i] = Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return buf;
        }

        #region 判断是否是数字
        /// <summary>
        /// Accepts only non-empty strings made of ASCII digits 0 to 9 (bytes 48 to 57). Signs,
        /// decimal points and spaces fail. ASCIIEncoding turns any non-ASCII character into '?'
        /// (63), so full-width digits fail too. "12" passes while "-1", "1.5" and "" do not. The
        /// expiry code uses it to guard Convert.ToInt32 on endyear.
        /// </summary>
        bool IsNumeric(String str)
        {
            if (str == null || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False
            ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里
            foreach (byte c in bytestr)                   //遍历这个数组里的内容
            {
                if (c < 48 || c > 57)                          //判断是否为数字
                {
                    return false;                              //不是，就返回False
                }
            }
            return true;                                   //是，就返回True
        }

        #endregion

        //设置充值赠款
        private string SetZengKuaiFuZhi(double v1, double v2)
        {
            // Adds two amounts and formats the result with one decimal place; 10 + 2.34 gives
            // "12.3". Callers pass the card's remaining bonus and the type's bonus in either
            // order, and the result fills txtczhzengkuan.
            return (v1 + v2).ToString("0.0");
        }

        /// <summary>
        /// Reads a member card and fills the form. When chukahao is blank ("" or a single space),
        /// the card is read from hardware unless the chuansongdai setting ic_read is 1, and then
        /// the selectable card types and type defaults are loaded. Any other text goes to
        /// button1_Click, which checks the number against the database. Both paths end by selecting
        /// the chukaming item equal to chukanaming.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            // Per-read state is cleared first so values from the previous card cannot carry over.
            // DropDownList stops the operator typing a type name that is not in the list.
            this.ICka_fendianname = "";
            chukaming.DropDownStyle = ComboBoxStyle.DropDownList;
            chukaming.Items.Clear();
            chukanaming = "";
            // The allow-outside-top-up checkbox starts visible. It is hidden below when the card
            // was issued at another road, that is, when the card's road differs from
            // F_main.luming.
            ckb_yunxuchongzhi.Visible = true;
            if (chukahao.Text == "" || chukahao.Text == " ")
            {
                // The same query runs twice, once to test for null and once to parse. int.Parse
                // throws if the stored ic_read is not an integer.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
                {
                    ic_read = int.Parse(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString());
                    // ic_read 1 means no hardware read. The fields keep their current text and
                    // only the type list below is rebuilt.
                    if (ic_read == 1)
                    {

                    }
                    else
                    {
                        // IcDev above -1 selects the DcCardfei reader. Otherwise the SLE4442
                        // branch further down opens its own connection through Cls_IC4442.
                        if (DcCardfei.IcDev > -1)//蜂鸟    
                        {
                            DcCardfei.readCard();
                            // An empty m1kaxuliehao after readCard means no card was found. This
                            // rejection and most of the others in this branch wipe the static Card
                            // fields before returning, so the rejected card's data is not left for
                            // the next read.
                            if (launder_class.DcCardfei.m1kaxuliehao == "")
                            {
                                //清除
                                launder_class.Card.vipCardName = "";
                                launder_class.Card.vipZhekou = "";
                                launder_class.Card.vipShop = "";
                                launder_class.Card.vipLeaveMoney = "";
                                launder_class.Card.vipName = "";
                                launder_class.Card.vipPhone = "";
                                launder_class.Card.vipUseMoney = "";
                                launder_class.Card.vipNummber = "";
                                launder_class.Card.faka_luming = "";
                                launder_class.Card.vipLeaveZeng = "";
                                launder_class.Card.vipCard = "";

                                local_class.message_erro("没有检测到卡！");
                                return;
                            }
                            // An empty vipShop marks a card that was never initialised.
                            if (launder_class.Card.vipShop == "")
                            {
                                //清除
                                launder_class.Card.vipCardName = "";
                                launder_class.Card.vipZhekou = "";
                                launder_class.Card.vipShop = "";
                                launder_class.Card.vipLeaveMoney = "";
                                launder_class.Card.vipName = "";
                                launder_class.Card.vipPhone = "";
                                launder_class.Card.vipUseMoney = "";
                                launder_class.Card.vipNummber = "";
                                launder_class.Card.faka_luming = "";
                                launder_class.Card.vipLeaveZeng = "";
                                launder_class.Card.vipCard = "";
                                local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                return;
                            }
                            // For a card issued at another road, the checkbox is hidden and
                            // unchecked. The top-up goes on only if the card's OutUp flag is "1".
                            // An empty faka_luming skips the refusal and reaches the not-issued
                            // check. Example: card road "B", local road "A", OutUp "0" is refused;
                            // OutUp "1" continues.
                            if (launder_class.Card.faka_luming != F_main.luming)
                            {
                                ckb_yunxuchongzhi.Visible = false;
                                ckb_yunxuchongzhi.Checked = false;
                                if (launder_class.Card.OutUp != "1" && launder_class.Card.faka_luming != "")
                                {
                                    local_class.message_erro("此卡不支持在外店续卡！");
                                //清除
                                launder_class.Card.vipCardName = "";
                                launder_class.Card.vipZhekou = "";
                                launder_class.Card.vipShop = "";
                                launder_class.Card.vipLeaveMoney = "";
                                launder_class.Card.vipName = "";
                                launder_class.Card.vipPhone = "";
                                launder_class.Card.vipUseMoney = "";
                                launder_class.Card.vipNummber = "";
                                launder_class.Card.faka_luming = "";
                                launder_class.Card.vipLeaveZeng = "";
                                launder_class.Card.vipCard = "";

                                    return;
                                }
                                if (launder_class.Card.faka_luming.Trim() == "") { local_class.message_erro("此卡未发行，请先发行！"); return; }
                            }
                            // Card kinds containing 信用 (credit) are refused.
                            if (launder_class.Card.vipKazhong.IndexOf("信用") != -1)
                            {
                                //清除
                                launder_class.Card.vipCardName = "";
                                launder_class.Card.vipZhekou = "";
                                launder_class.Card.vipShop = "";
                                launder_class.Card.vipLeaveMoney = "";
                                launder_class.Card.vipName = "";
                                launder_class.Card.vipPhone = "";
                                launder_class.Card.vipUseMoney = "";
                                launder_class.Card.vipNummber = "";
                                launder_class.Card.faka_luming = "";
                                launder_class.Card.vipLeaveZeng = "";
                                launder_class.Card.vipCard = "";

                                local_class.message_erro("信用卡不能蓄卡！"); return;
                            }
                            // The shared huiyuan_kahao is set before t_huiyuan_faka.guashi is
                            // checked, where "1" marks a card reported lost.
                            launder_class.local_class.huiyuan_kahao = launder_class.Card.vipCard;
                            string huiyuan_guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder_class.local_class.huiyuan_kahao + "'", "t_huiyuan_faka", "guashi");
                            if (huiyuan_guashi == "1")
                            {
                                //清除
                                launder_class.Card.vipCardName = "";
                                launder_class.Card.vipZhekou = "";
                                launder_class.Card.vipShop = "";
                                launder_class.Card.vipLeaveMoney = "";
                                launder_class.Card.vipName = "";
                                launder_class.Card.vipPhone = "";
                                launder_class.Card.vipUseMoney = "";
                                launder_class.Card.vipNummber = "";
                                launder_class.Card.faka_luming = "";
                                launder_class.Card.vipLeaveZeng = "";
                                launder_class.Card.vipCard = "";
                                local_class.message_erro("此卡为挂失状态应当回收！"); return;
                            }

                            // Card values are copied into the form. chukanaming feeds the type
                            // selection at the end of the method.
                            chukanaming = launder_class.Card.vipCardName;
                            chuyouhuibilv.Text = launder_class.Card.vipZhekou;
                            chukaneiyue.Text = launder_class.Card.vipLeaveMoney;
                            chuname.Text = launder_class.Card.vipName;
                            chutel.Text = launder_class.Card.vipPhone;
                            txtknzk.Text = launder_class.Card.vipLeaveZeng;
                            chukahao.Text = launder_class.Card.vipCard;
                            // For a local card, the checkbox mirrors the card's OutUp flag;
                            // WriteShePinCard later writes the checkbox state back as OutUp.
                            string OutUp = launder_class.Card.OutUp;
                            if (OutUp == "1")
                            {
                                ckb_yunxuchongzhi.Checked = true;
                            }
                            else
                            {
                                ckb_yunxuchongzhi.Checked = false;
                            }
                        }
                        else
                        {
                            // SLE4442 path. Fields used below (offset/length): 8/12 card number,
                            // 30/25 encrypted shop name, 60/15 outside top-up flag, 80/20 name,
                            // 105/20 phone, 145/15 balance, 185/5 discount, 195/15 card type name,
                            // 218/26 road name, 243/7 bonus, 251/5 card kind. The single buffer is
                            // reused for every read, so a shorter read leaves bytes from an
                            // earlier longer read after it.
                            int icdev = 0;
                            Int16 st = 0;
                            byte[] receiveBuff = new byte[200];
                            // IC_InitComm(100) returns a device handle, and zero or below means no
                            // reader. Every failure branch that returns from here on calls IC_Down
                            // and then IC_ExitComm first.
                            icdev = Cls_IC4442.IC_InitComm(100);
                            if (icdev <= 0)
                            {
                                local_class.message_erro("请检查读卡器连接！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            // A nonzero status from IC_InitType(icdev, 16) is reported as the
                            // inserted card not being an SLE4442 card.
                            st = Cls_IC4442.IC_InitType(icdev, 16);
                            if (st != 0)
                            {
                                local_class.message_erro("不是SLE4442卡");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            // The beep's status is overwritten at once, and only IC_Status is
                            // checked. 1 is reported as no card inserted, and any other nonzero
                            // value as a connection error.
                            st = Cls_IC4442.IC_DevBeep(icdev, 10);
                            st = Cls_IC4442.IC_Status(icdev);
                            if (st == 1)
                            {
                                local_class.message_erro("连接正确，但读写器内没有插卡！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            if (st != 0)
                            {
                                local_class.message_erro("读写器连接错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            // Verifies the card password with the fixed hex string passed here.
                            // The IC_Write calls below depend on this verification succeeding.
                            st = Cls_IC4442.IC_CheckPass_4442hex(icdev, "66BBEE");
                            if (st != 0)
                            {
                                local_class.message_erro("IC卡校验密码不正确！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }

                            // The 180-byte read from offset 41 is shown in textBox20 up to the
                            // first NUL. When it equals F_main.fendian_name, the card number from
                            // offset 200 is rewritten at offset 8 and the shop name at offset 30.
                            st = Cls_IC4442.IC_Read(icdev, 41, 180, receiveBuff);//归属店名
                            if (st != 0)
                            {
                                local_class.message_erro("读卡错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String fendian_name0 = System.Text.Encoding.Default.GetString(receiveBuff);
                            // Substring needs a NUL in the trimmed text. If IndexOf returns -1,
                            // Substring throws ArgumentOutOfRangeException; the same holds for
                            // each read below that cuts at a NUL.
                            textBox20.Text = fendian_name0.Trim().Substring(0, fendian_name0.Trim().IndexOf('\0')).ToString();
                            fendian_name0 = textBox3.Text;
                            if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
                            {
                                st = Cls_IC4442.IC_Read(icdev, 200, 56, receiveBuff);
                                if (st != 0)
                                {
                                    local_class.message_erro("读卡出错！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }
                                String kahao = System.Text.Encoding.Default.GetString(receiveBuff);
                                kahao = kahao.Substring(0, kahao.Trim().IndexOf('\0'));
                                st = Cls_IC4442.IC_Write(icdev, 30, 45, F_main.fendian_name);
                                if (st != 0)
                                {
                                    local_class.message_erro("IC卡店名升级失败！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }
                                st = Cls_IC4442.IC_Write(icdev, 8, 12, kahao);
                                if (st != 0)
                                {
                                    local_class.message_erro("IC卡卡号升级失败！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }

                            }

                            // Offset 30 is read again. When it matches the local shop name, it is
                            // rewritten with length 25, the field that the next check reads.
                            st = Cls_IC4442.IC_Read(icdev, 30, 45, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读卡错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            string fendianname = System.Text.Encoding.Default.GetString(receiveBuff);
                            if (fendian_name0.Trim().IndexOf('\0') != -1)
                            {
                                fendianname = fendianname.Substring(0, fendianname.Trim().IndexOf('\0')).Trim();
                            }
                            else
                            {
                                fendianname = fendianname.Trim();
                            }
                            if (fendianname == F_main.fendian_name)
                            {
                                st = Cls_IC4442.IC_Write(icdev, 30, 25, fendianname);
                                if (st != 0)
                                {
                                    local_class.message_erro("IC卡店名升级失败！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }
                            }


                            // The 25-byte field at offset 30 must equal F_main.fendian_name;
                            // otherwise the card counts as not initialised for this shop.
                            st = Cls_IC4442.IC_Read(icdev, 30, 25, receiveBuff);

                            if (st != 0)
                            {
                                local_class.message_erro("读加密店名错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String fendian_name = System.Text.Encoding.Default.GetString(receiveBuff);
                            textBox20.Text = fendian_name.Trim().Substring(0, fendian_name.Trim().IndexOf('\0')).ToString();
                            fendian_name = textBox3.Text;
                            if (textBox20.Text.Trim().ToString() != F_main.fendian_name)
                            {
                                local_class.message_erro("此卡未被初始化！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }

                            // The road name at offset 218 goes to txtLuName and ICka_fendianname.
                            // txtLuName is compared with F_main.luming below and then blanked.
                            st = Cls_IC4442.IC_Read(icdev, 218, 26, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读路名错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String luming = System.Text.Encoding.Default.GetString(receiveBuff);
                            txtLuName.Text = luming.Trim().Substring(0, luming.Trim().IndexOf('\0'));
                            this.ICka_fendianname = txtLuName.Text.Trim();
                            // Bonus at offset 243. The parse only validates the text, and anything
                            // double.Parse rejects is replaced with "0" before it is shown in
                            // txtknzk.
                            st = Cls_IC4442.IC_Read(icdev, 243, 7, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读赠款错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String zengkuaniue = System.Text.Encoding.Default.GetString(receiveBuff);
                            zengkuaniue = zengkuaniue.Trim().Substring(0, zengkuaniue.Trim().IndexOf('\0'));
                            try
                            {
                                double zengkuan = double.Parse(zengkuaniue);
                            }
                            catch
                            {
                                zengkuaniue = "0";
                            }

                            txtknzk.Text = zengkuaniue.Trim().ToString();
                            // Outside top-up flag at offset 60, kept as text up to the first NUL.
                            st = Cls_IC4442.IC_Read(icdev, 60, 15, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读允许充值错误！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String isupchuzhi = System.Text.Encoding.Default.GetString(receiveBuff);
                            isupchuzhi = isupchuzhi.Trim().Substring(0, isupchuzhi.Trim().IndexOf('\0'));
                            // For a card from another road, the checkbox is hidden and unchecked,
                            // an unissued card (empty road name) is refused, and the top-up is
                            // refused unless the flag is exactly "1". For a card of this road, the
                            // checkbox mirrors the flag instead.
                            if (txtLuName.Text.Trim() != F_main.luming)
                            {
                                ckb_yunxuchongzhi.Visible = false;
                                ckb_yunxuchongzhi.Checked = false;
                                if (txtLuName.Text.Trim() == "")
                                {
                                    local_class.message_erro("此卡未发行，请先发行！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }
                                if (isupchuzhi != "1")
                                {
                                    local_class.message_erro("此卡不支持在外店续卡！");
                                    Cls_IC4442.IC_Down(icdev);
                                    Cls_IC4442.IC_ExitComm(icdev);
                                    return;
                                }
                            }
                            else
                            {
                                if (isupchuzhi == "1")
                                {
                                    ckb_yunxuchongzhi.Checked = true;
                                }
                                else
                                {
                                    ckb_yunxuchongzhi.Checked = false;
                                }
                            }
                            // txtLuName is blanked with textBox3's text, the single space set in
                            // Load, which is how this form clears its fields.
                            txtLuName.Text = textBox3.Text;

                            // Card kind at offset 251. A kind containing 信用 is refused and the
                            // shown fields are blanked.
                            st = Cls_IC4442.IC_Read(icdev, 251, 5, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读卡种错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            string kazhong = System.Text.Encoding.Default.GetString(receiveBuff);
                            if (kazhong.IndexOf("信用") != -1)
                            {
                                local_class.message_erro("信用卡不能蓄卡！");
                                chukahao.Text = textBox3.Text;
                                chukaming.Text = textBox3.Text;
                                chukahao.Text = textBox3.Text;
                                chukaneiyue.Text = textBox3.Text;
                                chutel.Text = textBox3.Text;

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }

                            // The card number at offset 8 goes into chukahao and the shared
                            // huiyuan_kahao, and is then checked against the lost flag in
                            // t_huiyuan_faka.
                            st = Cls_IC4442.IC_Read(icdev, 8, 12, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读卡号错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            string icreadkahao = System.Text.Encoding.Default.GetString(receiveBuff);
                            chukahao.Text = icreadkahao.Trim();
                            launder_class.local_class.huiyuan_kahao = chukahao.Text.Trim();
                            string huiyuan_guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "guashi");
                            if (huiyuan_guashi == "1")
                            {
                                chukahao.Text = textBox3.Text;
                                local_class.message_erro("此卡为挂失状态应当回收！");
                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }

                            // Name, phone, balance, discount and card type name follow. The
                            // balance at offset 145 becomes chukaneiyue, which the later
                            // float.Parse calls need to be numeric.
                            st = Cls_IC4442.IC_Read(icdev, 80, 20, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读姓名错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String guke_name = System.Text.Encoding.Default.GetString(receiveBuff);
                            chuname.Text = guke_name.Trim();

                            st = Cls_IC4442.IC_Read(icdev, 105, 20, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读联系方式错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }

                            String gukephone = System.Text.Encoding.Default.GetString(receiveBuff);
                            chutel.Text = gukephone.Trim().ToString();
                            st = Cls_IC4442.IC_Read(icdev, 145, 15, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读剩余金额错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String cardnummber = System.Text.Encoding.Default.GetString(receiveBuff);
                            chukaneiyue.Text = cardnummber.Trim();
                            st = Cls_IC4442.IC_Read(icdev, 185, 5, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读折扣错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            String zk = System.Text.Encoding.Default.GetString(receiveBuff);
                            chuyouhuibilv.Text = zk.Trim();
                            st = Cls_IC4442.IC_Read(icdev, 195, 15, receiveBuff);
                            if (st != 0)
                            {
                                local_class.message_erro("读卡名错误！");

                                Cls_IC4442.IC_Down(icdev);
                                Cls_IC4442.IC_ExitComm(icdev);
                                return;
                            }
                            string kaming_buf = System.Text.Encoding.Default.GetString(receiveBuff);
                            // chukanaming takes the card type name up to the first NUL in the
                            // whole buffer.
                            chukanaming = kaming_buf.Substring(0, kaming_buf.IndexOf("\0"));
                            kazhong = textBox3.Text;
                            // A successful read powers the card down and closes the port before
                            // the type list is built.
                            Cls_IC4442.IC_Down(icdev);
                            Cls_IC4442.IC_ExitComm(icdev);
                        }
                    }
                }
                // Whichever read path ran, the type list is rebuilt. ChongZhi_xianzhi returns
                // either only the card's current type or every stored-value type, depending on
                // chuansongdai.chongzhi_shengji.
                dataSet1.Tables.Clear();
                string huiyuan_guashi1 = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "ka_name");

                dataSet1 = this.ChongZhi_xianzhi(huiyuan_guashi1);
                // A row in t_huiyuan_yibuka marks a card that has already been replaced. The
                // method stops before the list is filled, so no type can be chosen.
                if (local_class.p_dataIsNull("select * from t_huiyuan_yibuka where kahao='" + chukahao.Text.Trim() + "'") != 0)
                {
                    local_class.message_erro("此卡为已补过卡状态应当回收！");
                    return;
                }

                for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                {
                    chukaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
                }
                // Runs only when the combo shows text after the rebuild. It loads the edit flags,
                // fee, minimum, discount, bonus and expiry for the card's type.
                if (chukaming.Text != "")
                {
                    if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'") != 0)
                    {
                        string chongzhi_isedit = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "chongzhi_IsEdit");
                        string zengkuan_isedit = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "zengkuan_IsEdit");
                        // A chongzhi_IsEdit or zengkuan_IsEdit value of "FALSE" (in any case)
                        // makes the fee or bonus box read-only. Nothing in this block clears
                        // read-only; chukaming_SelectedIndexChanged does that.
                        if (chongzhi_isedit.ToUpper() == "FALSE")
                        {
                            chuchongzhijine.ReadOnly = true;
                        }
                        if (zengkuan_isedit.ToUpper() == "FALSE")
                        {
                            txtMoney.ReadOnly = true;
                        }
                        chuchongzhijine.Text = local_class.p_fieldvalue("select ka_shoufeijine from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "ka_shoufeijine");

                        zuishaochongzhi.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "zuishaochongzhi");
                        // Here the discount is looked up by the combo's text, while the
                        // surrounding values use chukanaming.
                        chuyouhuibilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "ka_dazelv");
                        txtMoney.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "money");
                        chuchongzhijine.Text = local_class.p_fieldvalue("select ka_shoufeijine from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "ka_shoufeijine");

                        // New balance = card balance + fee, computed as float; 50 + 200 gives
                        // "250". float.Parse throws on empty or non-numeric text, so both boxes
                        // must hold numbers here.
                        float chongzhihou = float.Parse(chukaneiyue.Text.Trim()) + float.Parse(chuchongzhijine.Text.Trim());
                        chuchongzhihoujine.Text = chongzhihou.ToString();

                        // Bonus after top-up = the bonus left on the card + the type's bonus; 5 +
                        // 20 gives "25.0".
                        txtczhzengkuan.Text = SetZengKuaiFuZhi(System.Convert.ToDouble(txtknzk.Text.Trim().ToString()), System.Convert.ToDouble(txtMoney.Text.Trim().ToString()));

                        // When is_qixian is "True", the expiry picker is shown and set from
                        // endyear and qixian_danwei: 年 adds years, 月 months, 周 weeks (endyear × 7
                        // days). Example: endyear "2" with unit 月 gives today plus two months. A
                        // non-numeric endyear or any other unit leaves the picker's current value.
                        string kaka = local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "is_qixian").ToString();
                        if (kaka == "True")
                        {
                            label12.Visible = true;
                            dateTimeqixian.Visible = true;
                            dateTimeqixian.Enabled = true;
                            string endyear = local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "endyear").ToString();
                            if (IsNumeric(endyear))
                            {
                                string qixian_danwei = local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "qixian_danwei").Trim().ToString();
                                if (qixian_danwei.IndexOf("年") != -1)
                                {
                                    dateTimeqixian.Value = System.DateTime.Now.AddYears(System.Convert.ToInt32(endyear));

                                }
                                else if (qixian_danwei.IndexOf("月") != -1)
                                {
                                    dateTimeqixian.Value = System.DateTime.Now.AddMonths(System.Convert.ToInt32(endyear));

                                }
                                else if (qixian_danwei.IndexOf("周") != -1)
                                {
                                    dateTimeqixian.Value = System.DateTime.Now.AddDays((System.Convert.ToInt32(endyear)) * 7);

                                }
                            }
                        }
                        else
                        {
                            // The picker is only hidden; its value is still saved as jiezhiriqi on
                            // commit.
                            label12.Visible = false;
                            dateTimeqixian.Visible = false;
                            dateTimeqixian.Enabled = false;
                        }
                    }
                }
            }
            else
            {
               // A typed number is checked and loaded from the database by button1_Click. For an
               // IC card, that method clears the number and calls back into this method to read
               // the card.
               this.button1_Click(sender, e);
            }
            // Setting SelectedIndex raises the combo's SelectedIndexChanged event whenever the
            // index changes. If no item equals chukanaming, nothing is selected.
            for (int i = 0; i < chukaming.Items.Count; i++)
            {
                string itemName = chukaming.Items[i].ToString();
                string cardName = chukanaming;
                if (itemName == cardName)
                {
                    chukaming.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Commits a top-up paid by cash (radioButton1) or bank card (radioButton2). It checks the
        /// payment and the minimum, works out the running top-up total, bonus and points, inserts a
        /// t_huiyuan_faka row if the card has none, and writes the card. It then inserts the t_xuka
        /// record and updates t_huiyuan_faka in one transaction. Afterwards it signals the cash box
        /// and display, prints, speaks, shows the balance reminder, pushes and texts the member,
        /// and closes the form.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // When IsBack() returns true, the top-up stops before any check runs.
            if (launder.launder_class.local_class.IsBack() == true)
            {
                return;
            }
            string danwei_dianming = F_main.fendian_name;
            string roadname = F_main.luming;
            if (chukahao.Text == " ")
            { return; }
            if (chukahao.Text == "")
            { return; }
            if (chukaming.Text.Trim() == "")
            {
                local_class.message_infor("请先读卡!");
                return;
            }
            // The static totals are reset so values from an earlier top-up are not reused.
            zengkuan = 0;
            leijizeng = 0;
            String fukuan_type = "";
            // Cash: an empty box counts as 0, and change = paid − fee. 200 paid against a 150 fee
            // shows 50.00 and asks for confirmation, while 100 against 150 is refused. If neither
            // radio is checked, fukuan_type stays empty and no payment check runs.
            if (radioButton1.Checked == true)
            {
                if (this.chuxianjinfukuan.Text == "")
                {
                    this.chuxianjinfukuan.Text = "0";
                }
                fukuan_type = "现金付款";
                //付款金额与应付款金额对比
                double fukuan = System.Convert.ToDouble(this.chuxianjinfukuan.Text.Trim());
                double fukuanjine = fukuan - System.Convert.ToDouble(this.chuchongzhijine.Text.Trim());
                if (fukuanjine < 0)
                {
                    System.Windows.Forms.MessageBox.Show("你的付款金额不足，应付款" + this.chuchongzhijine.Text.Trim() + "元！", "系统提示");
                    this.chuxianjinfukuan.Focus();
                    return;

                }
                if (System.Windows.Forms.MessageBox.Show("应找金额为" + fukuanjine.ToString("F2") + "元确定付款吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }
            // Bank card: the same check against txtchuzhibank, which radioButton2_Click fills with
            // the fee.
            if (radioButton2.Checked == true)
            {
                if (this.txtchuzhibank.Text == "")
                {
                    this.txtchuzhibank.Text = "0";
                }
                fukuan_type = "银联卡付款";
                //付款金额与应付款金额对比
                double fukuan = System.Convert.ToDouble(this.txtchuzhibank.Text.Trim());
                double fukuanjine = fukuan - System.Convert.ToDouble(this.chuchongzhijine.Text.Trim());
                if (fukuanjine < 0)
                {
                    System.Windows.Forms.MessageBox.Show("你的付款金额不足，应付款" + this.chuchongzhijine.Text.Trim() + "元！", "系统提示");
                    this.txtchuzhibank.Focus();
                    return;

                }
                if (System.Windows.Forms.MessageBox.Show("应找金额为" + fukuanjine.ToString("F2") + "元确定付款吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }

            // Minimum top-up check. float.Parse throws if either box is empty or not numeric.
            if (float.Parse(chuchongzhijine.Text.Trim().ToString()) < float.Parse(zuishaochongzhi.Text.Trim().ToString()))
            {
                local_class.message_erro("你的充值过低！请查看最少充值金额。"); chuchongzhijine.SelectAll(); chuchongzhijine.Focus(); return;
            }
            // From here on the button stays disabled. It is re-enabled only when a card write
            // finds a card-number mismatch, and the form closes on success.
            button3.Enabled = false;
            // chongzhi_jine is a running total that restarts after a settlement. With no
            // t_fendian_zhangdan row, the stored value counts if the card has any chongzhi_date.
            // Otherwise the newest settlement is found, and the stored value counts only if the
            // card's last top-up is later. Example: 100 stored after the settlement plus 200 now
            // gives 300; if the last top-up predates it, the total is 200.
            if (local_class.p_dataIsNull("select * from t_fendian_zhangdan") == 0)
            {
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "' and not chongzhi_date is null") != 0)
                {
                    chongzhi_jine = double.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chongzhi_jine").ToString());
                }
                else
                {
                    chongzhi_jine = 0;
                }
            }
            else
            {
                zhangdan_id = long.Parse(local_class.p_fieldvalue("select id from t_fendian_zhangdan where jiezhang_date=(select max(jiezhang_date) as jiezhang_date from t_fendian_zhangdan)", "t_fendian_zhangdan", "id"));
                jiezhang_date = local_class.p_fieldvalue("select * from t_fendian_zhangdan where id=" + zhangdan_id.ToString() + "", "t_fendian_zhangdan", "jiezhang_date").ToString();
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "' and chongzhi_date >'" + jiezhang_date + "'") != 0)
                {
                    string chongzhi_jine_s = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chongzhi_jine").ToString();
                    // TryParse leaves chongzhi_jine at 0 when the stored text is not a number.
                    double.TryParse(chongzhi_jine_s, out chongzhi_jine);
                }
                else
                {
                    chongzhi_jine = 0;
                }
            }
            chongzhi_jine += double.Parse(chuchongzhijine.Text.Trim().ToString());
            decimal jineks = 0;
            // For a type whose cheap value is "dazhe", only the new balance is taken. Otherwise
            // the bonus total and the accumulated bonus are also computed. The balance comes from
            // chuchongzhihoujine in both cases.
            if (local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text + "'", "t_kazhong_leixing", "cheap") == "dazhe")
            {
                jineks = System.Convert.ToDecimal(chuchongzhihoujine.Text);
            }
            else
            {
                jineks = System.Convert.ToDecimal(chuchongzhihoujine.Text);
                if (chuyouhuibilv.Text == "")
                {
                    chuyouhuibilv.Text = "0";
                }
                zengkuan = double.Parse(txtczhzengkuan.Text.Trim());
                double oldLeijizeng = 0;
                // TryParse gives 0 when f_leijizeng is empty. Example: 30 stored plus a 20 bonus
                // now gives 50.
                double.TryParse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "f_leijizeng"), out oldLeijizeng);
                leijizeng = oldLeijizeng + System.Convert.ToDouble(txtMoney.Text.Trim());
            }
            double jifen_yuanzhe = 0;
            // chuzhi_chuzhi is the top-up amount per point. A missing row or a value of 0 gives no
            // points. Example: a setting of 10 with a 200 top-up gives 20 points.
            if (local_class.p_dataIsNull("select chuzhi_chuzhi from t_jifen_shezhi") != 0)
            {
                jifen_yuanzhe = double.Parse(local_class.p_fieldvalue("select chuzhi_chuzhi  from t_jifen_shezhi", "t_jifen_shezhi", "chuzhi_chuzhi"));

            }
            #region
            // When the cent query finds nothing (p_dataIsNull returns 0), a base row is inserted
            // so the update below has a row to change. The row gets chuzhika_type IC卡, one visit
            // and zero spend. It runs on its own open and close of p_con, outside the later
            // transaction.
            if (local_class.p_dataIsNull("select cent from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'") == 0)
            {
                string sql_insert_huiyuan = "insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,huiyuan_shouji,kaneiyue,xiaofeicishu,dianming,ka_name,f_zhekou,xiaofeijine,chuzhika_type,faka_luming,f_zengkuan,kaneixiaofei) values(@kahao,@huiyuan_name,@kazhong,@huiyuan_shouji,@kaneiyue,1,@dianming,@ka_name,@f_zhekou,' 0','IC卡',@faka_luming,@f_zengkuan,'0')";
                SqlCommand cmd_insert = new SqlCommand(sql_insert_huiyuan, local_class.p_con);
                cmd_insert.Parameters.AddWithValue("@kahao", chukahao.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@huiyuan_name", chuname.Text);
                cmd_insert.Parameters.AddWithValue("@kazhong", launder.launder_class.Member.ka_leixing);
                cmd_insert.Parameters.AddWithValue("@huiyuan_shouji", chutel.Text);
                cmd_insert.Parameters.AddWithValue("@kaneiyue", chukaneiyue.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@dianming", F_main.fendian_name);
                cmd_insert.Parameters.AddWithValue("@ka_name", chukaming.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@f_zhekou", chuyouhuibilv.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@faka_luming", ICka_fendianname);
                cmd_insert.Parameters.AddWithValue("@f_zengkuan", txtknzk.Text.Trim());
                // The connection is closed in finally even when the insert throws.
                local_class.p_con.Open();
                try
                {
                    cmd_insert.ExecuteNonQuery();
                }
                finally
                {
                    local_class.p_con.Close();
                }
            }
            double jifen = 0;
            if (jifen_yuanzhe != 0)
            {
                //计算的积分=充值金额/设置里面金额
                jifen = float.Parse(chuchongzhijine.Text.Trim()) / jifen_yuanzhe;
            }
            string jifen_type = "储值卡储值积分";
            double jifen1 = 0;
            // Existing points are read with TryParse, so an empty cent counts as 0. The sum is
            // written to cent.
            double.TryParse(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "cent"), out jifen1);
            double total_jifen = jifen1 + jifen;
            // huiyuan_id is read after the possible insert, so a newly created row's id is the one
            // linked in t_xuka.
            string huiyuan_id = local_class.p_fieldvalue("select id from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "id");
            string sql_update_huiyuan;
            // jineks sets both kaneiyue and ka_keyongfei. chongzhi_date and jiezhiriqi are passed
            // as DateTime.ToString() text in the current culture.
            sql_update_huiyuan = "update t_huiyuan_faka set ka_name=@ka_name,kaneiyue=@kaneiyue,ka_shishoufei=@ka_shishoufei,ka_keyongfei=@kaneiyue,chongzhi_date=@chongzhi_date,chongzhi_jine=@chongzhi_jine,chongzhi_dianyuan=@dianyuan,chongzhi_fukuan_type=@fukuan_type,f_leijizeng=@f_leijizeng,f_zengkuan=@f_zengkuan,f_zhekou=@f_zhekou,jiezhiriqi=@jiezhiriqi,cent=@cent where kahao=@kahao";
            SqlParameter[] update_params = {
                new SqlParameter("@ka_name", chukaming.Text.Trim()),
                new SqlParameter("@kaneiyue", jineks),
                new SqlParameter("@ka_shishoufei", chuchongzhijine.Text.Trim()),
                new SqlParameter("@chongzhi_date", System.DateTime.Now.ToString()),
                new SqlParameter("@chongzhi_jine", chongzhi_jine),
                new SqlParameter("@dianyuan", launder.launder_class.local_class.login_name),
                new SqlParameter("@fukuan_type", fukuan_type),
                new SqlParameter("@f_leijizeng", leijizeng.ToString()),
                new SqlParameter("@f_zengkuan", txtczhzengkuan.Text.Trim()),
                new SqlParameter("@f_zhekou", chuyouhuibilv.Text.Trim()),
                new SqlParameter("@jiezhiriqi", dateTimeqixian.Value.ToString()),
                new SqlParameter("@cent", total_jifen),
                new SqlParameter("@kahao", chukahao.Text.Trim())
            };
            string sql_insert_hykaixiao;
            // t_xuka gets one row per top-up. It records the amount, the bonus from txtMoney, the
            // minimum, the operator, payment type, shop and road, the member id, the new balance
            // and bonus total, and the points earned.
            sql_insert_hykaixiao = "insert into t_xuka(kahao,huiyuan_name,phone,ka_name,ka_type,chongzhi,zengkuan,zuishaochongzhi,chongzhi_date,dianyuan,chongzhi_fukuan_type,dianming,roadname,huiyuan_id,xkh_kaneiyue,xkh_zengkuanyue,jifen,jifen_type)values(@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@chongzhi,@zengkuan,@zuishaochongzhi,@chongzhi_date,@dianyuan,@fukuan_type,@dianming,@roadname,@huiyuan_id,@xkh_kaneiyue,@xkh_zengkuanyue,@jifen,@jifen_type)";
            SqlParameter[] insert_params = {
                new SqlParameter("@kahao", chukahao.Text.Trim()),
                new SqlParameter("@huiyuan_name", chuname.Text),
                new SqlParameter("@phone", chutel.Text),
                new SqlParameter("@ka_name", chukaming.Text),
                new SqlParameter("@chongzhi", chuchongzhijine.Text.Trim()),
                new SqlParameter("@zengkuan", txtMoney.Text.Trim()),
                new SqlParameter("@zuishaochongzhi", zuishaochongzhi.Text),
                new SqlParameter("@chongzhi_date", System.DateTime.Now.ToString()),
                new SqlParameter("@dianyuan", launder.launder_class.local_class.login_name),
                new SqlParameter("@fukuan_type", fukuan_type),
                new SqlParameter("@dianming", danwei_dianming),
                new SqlParameter("@roadname", roadname),
                new SqlParameter("@huiyuan_id", huiyuan_id),
                new SqlParameter("@xkh_kaneiyue", chuchongzhihoujine.Text.Trim()),
                new SqlParameter("@xkh_zengkuanyue", txtczhzengkuan.Text.Trim()),
                new SqlParameter("@jifen", jifen.ToString()),
                new SqlParameter("@jifen_type", jifen_type)
            };
            #endregion
            #region IC卡续卡
            // Only cards recorded as IC卡 are written, and only when ic_read is not 1. The card is
            // written before the transaction below, and a failed write returns before the t_xuka
            // insert or the update runs.
            if (local_class.p_fieldvalue("select chuzhika_type from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chuzhika_type") == "IC卡")
            {
                if (ic_read == 1)//开启就不读卡
                {

                }
                else
                {
                    if (DcCardfei.IcDev > -1)//设拼
                    {
                        if (!WriteShePinCard())//写卡
                        {
                            this.local_class.message_infor("续卡失败!");
                            return;
                        }
                    }
                    else
                    {
                        if (!WriteICCard())//写卡
                        {
                            this.local_class.message_infor("续卡失败!");
                            return;
                        }
                    }
                }
            }
            #endregion

            #region 事务
            // The insert and the update share one transaction. Any exception rolls both back and
            // is rethrown, so the form stays open, and finally closes the connection.
            local_class.p_con.Open();
            SqlTransaction tran = local_class.p_con.BeginTransaction();
            try
            {
                SqlCommand cmd_ka = new SqlCommand();
                cmd_ka.Transaction = tran;
                cmd_ka.Connection = local_class.p_con;
                SqlCommand cmd_huiyuan = new SqlCommand();
                cmd_huiyuan.Transaction = tran;
                cmd_huiyuan.Connection = local_class.p_con;
                cmd_ka.CommandText = sql_insert_hykaixiao;
                cmd_ka.Parameters.AddRange(insert_params);
                cmd_huiyuan.CommandText = sql_update_huiyuan;
                cmd_huiyuan.Parameters.AddRange(update_params);
                cmd_ka.ExecuteNonQuery();
                cmd_huiyuan.ExecuteNonQuery();
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                local_class.p_con.Close();
            }
            #endregion
            #region 打开钱箱
            // Escape sequences go out over the serial port opened in Load. The first is the one
            // this region uses for the cash box; the second carries the top-up amount and ends
            // with a carriage return.
            string DriverOpenKeyOneTimes = '\u001B'.ToString() + 's'.ToString() + "2";
            com_send(DriverOpenKeyOneTimes, DriverOpenKeyOneTimes.Length);
            string xianshiCmd = '\u001B'.ToString() + 'Q'.ToString() + 'A' + chuchongzhijine.Text.Trim() + '\r'.ToString();
            com_send(xianshiCmd, xianshiCmd.Length);
            #endregion
            // huiyuan_kahao is set before Print, because Print looks up the newest v_xuka row by
            // this number.
            launder.launder_class.local_class.huiyuan_kahao = chukahao.Text.Trim();
            Print();
            // Print makes a similar check, based on the newest v_xuka amount, before it returns.
            if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
            {

                Comment.OpenQianXiang();
            }
            // The order matters. Show_yuetixing reads index 0 as card number, 1 name, 2 phone, 3
            // old balance, 4 old bonus, 5 top-up, 6 bonus added, 7 new balance and 8 new bonus,
            // and parses indexes 3 to 8 as numbers.
            string[] values = {chukahao.Text.Trim(),
                chuname.Text.Trim(), chutel.Text.Trim(),
                chukaneiyue.Text.Trim(), this.txtknzk.Text.Trim(),
                chuchongzhijine.Text.Trim(), txtMoney.Text.Trim(), 
                chuchongzhihoujine.Text.Trim(),txtczhzengkuan.Text.Trim()};


            // The spoken text adds the balance only if the new balance is above 0, and the bonus
            // only if the new bonus is above 0. Voice errors are caught and ignored.
            string voce = "您的"+ this.chukaming.Text.Trim() + "充值成功,";
            if (double.Parse(chuchongzhihoujine.Text.Trim()) > 0)
            {
                voce += "当前卡内余额" + chuchongzhihoujine.Text.Trim() + "元,";
            }

            if (double.Parse(txtczhzengkuan.Text.Trim()) > 0)
            {
                voce += "赠款余额" + txtczhzengkuan.Text.Trim().ToString() + "元";
            }
            try
            {
                launder_class.voiceclass vlass = new launder_class.voiceclass();
                vlass.playsound(voce);
            }
            catch (Exception ex)
            {
                string exstr = ex.ToString();
            }
            Show_yuetixing(values);

            // Push runs only when GsmSend.Code is set. Code and Pwd are copied first so the catch
            // can tell whether a push was attempted. On failure, an H_WeChatPush row with state 5
            // is stored, with the amount in OCardNum, the bonus in NCardNum and the new balance in
            // CardNum.
            string Code = "";
            string Pwd = "";
            try
            {
                if (!string.IsNullOrEmpty(launder_class.GsmSend.Code))
                {
                    Code = launder_class.GsmSend.Code;
                    Pwd = launder_class.GsmSend.Pwd;

                    using (Push.WeChatPush toolBll = new Push.WeChatPush())
                    {
                        Push.ChongZMes xmlMess = new Push.ChongZMes();
                        xmlMess.Code = launder_class.GsmSend.Code;
                        xmlMess.Pwd = launder_class.GsmSend.Pwd;
                        xmlMess.ChongZJinESpecified = true;
                        xmlMess.ZengSJinESpecified = true;
                        xmlMess.CardType = chukaming.Text;
                        xmlMess.ChongZJinE = Convert.ToDecimal(chuchongzhijine.Text.Trim());
                        xmlMess.ZengSJinE = Convert.ToDecimal(txtMoney.Text.Trim());
                        xmlMess.Mobile = chutel.Text;
                        xmlMess.KaNJinE = chuchongzhihoujine.Text;
                        xmlMess.MenD = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong");
                        toolBll.ChongZPush(xmlMess);
                    }
                }
            }
            catch
            {
                if (!string.IsNullOrEmpty(Code))//推送失败时在本地推送微信表记录一条
                {
                    Model.H_WeChatPush weiModel = new Model.H_WeChatPush();
                    weiModel.state = 5;
                    weiModel.Code = Code;
                    weiModel.Pwd = Pwd;
                    weiModel.CardType = chukaming.Text;
                    weiModel.OCardNum = chuchongzhijine.Text.Trim();
                    weiModel.NCardNum = txtMoney.Text.Trim();
                    weiModel.Mobile = chutel.Text;
                    weiModel.CardNum = chuchongzhihoujine.Text;
                    weiModel.DianH = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong");
                    //提交推送到数据库
                    Bll.H_WeChatPushBll pushBll = new Bll.H_WeChatPushBll();
                    pushBll.Insert(weiModel);
                }
            }
            // An SMS goes out only when ischongzhifs is on and a link type is set. Any link other
            // than 短信猫连接 goes through WangGuanFaSong, using ka_name, kaneiyue and f_zengkuan
            // re-read after the update. 短信猫连接 instead fills GsmSend's telephone, type and text and
            // calls SendInfo.AutoSend.
            if (launder.launder_class.GsmSend.ischongzhifs)
            {
                if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                {
                    if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                    {
                        string QRuSql = "select * from t_huiyuan_faka where kahao ='" + chukahao.Text.Trim() + "'";
                        System.Data.DataTable dt = Maticsoft.DBUtility.DALSQL.Query(QRuSql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            //卡尾号是后3位
                            WangGuanFaSong(dt.Rows[0]["ka_name"].ToString(), dt.Rows[0]["kaneiyue"].ToString(), dt.Rows[0]["f_zengkuan"].ToString(), chutel.Text.Trim());

                        }
                    }
                    else
                    {
                        launder.launder_class.GsmSend.telephone = chutel.Text.Trim();
                        launder.launder_class.GsmSend.sendtype = "充值";
                        string manname = Comment.GetManOrManmen(chuname.Text, chutel.Text.Trim());
                        launder.launder_class.GsmSend.sendinfo = manname + "您好，您卡号为" + chukahao.Text.Trim() + "的" + chukaming.Text.Trim() + "已成功充值" + chuchongzhijine.Text.Trim() + "元,"
                            + "卡内余额" + chuchongzhihoujine.Text.Trim() + "赠款余额" + txtczhzengkuan.Text.Trim().ToString() + "元"
                            + launder.launder_class.GsmSend.chongzhicontent;
                        launder.短信发送模块.SendInfo.AutoSend();
                    }
                }
            }
            local_class.message_infor("充值成功！");
            decimal total = decimal.Parse(chuchongzhihoujine.Text.Trim()) + decimal.Parse(txtczhzengkuan.Text.Trim().ToString());//卡内余额 + 赠款金额
            // Fasongmubanxiaoxi gets the card number, the current time, the amount and the 会员充值
            // label; Saomazhifu does not make this call.
            Comment.Fasongmubanxiaoxi(chukahao.Text.Trim(), "", "zensania", DateTime.Now.ToString(), chuchongzhijine.Text.Trim(), "会员充值");

            this.Close();
        }
        /// <summary>
        /// 短信发送内容
        /// </summary>
        private void WangGuanFaSong(string kaming, string yue, string tel)
        {
            // The message uses the last three characters of the card number: "00012345" becomes
            // "345", and a number of three characters or fewer is used whole. yue fills the
            // balance, and the amount and phone line come from chuchongzhijine and
            // Comment.CurrentDianPhone.
            string vipkahao = chukahao.Text.Trim();

            if (vipkahao.Length > 3)
            {
                vipkahao = vipkahao.Substring(vipkahao.Length - 3);
            }
            string sendinfo = string.Format("您尾号为{0}的卡已成功充值{1}元,当前卡内余额{2}元,如有异议请致电{3}", vipkahao, chuchongzhijine.Text.Trim(), yue, Comment.CurrentDianPhone);
            // Sent directly through DuanXinFaSong, using the server, user and password held in
            // GsmSend, with type 充值.
            new 短信发送模块.DuanXinHelp().DuanXinFaSong(tel, sendinfo, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "充值");

        }

        /// <summary>
        /// 短信发送内容
        /// </summary>
        private void WangGuanFaSong(string kaming, string yue, string zkjine, string tel)
        {
            // Same trimming of the card number as the other overload; the text adds zkjine as the
            // bonus balance. This is the overload the commit methods call.
            string vipkahao = chukahao.Text.Trim();

            if (vipkahao.Length > 3)
            {
                vipkahao = vipkahao.Substring(vipkahao.Length - 3);
            }
            string sendinfo = string.Format("您尾号为{0}的卡已成功充值{1}元,当前卡内余额{2}元,赠款余额{3}元,如有异议请致电{4}", vipkahao, chuchongzhijine.Text.Trim(), yue, zkjine, Comment.CurrentDianPhone);
            new 短信发送模块.DuanXinHelp().DuanXinFaSong(tel, sendinfo, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "充值");

        }
        /// <summary>
        /// 短信发送内容
        /// </summary>
        /// <param name="sendinfo"></param>
        private void SendInfofaka(string sendinfo)
        {
            // Asks for confirmation, then puts the text into GsmSend and opens SendInfo modally to
            // send it.
            if (System.Windows.Forms.MessageBox.Show("确定要进行短信发送吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                launder.launder_class.GsmSend.sendtype = "充值";
                launder.launder_class.GsmSend.sendinfo = sendinfo;
                launder.短信发送模块.SendInfo si = new 短信发送模块.SendInfo();
                si.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the top-up through the DcCardfei reader. It re-reads the card and checks that the
        /// card is present and initialised, has the same number as chukahao, is allowed at this
        /// road, and is neither a credit card nor lost. It then puts the new type name, bonus,
        /// balance, discount and OutUp into the static Card fields and calls XuCard. Success needs
        /// a second read to show a changed balance or bonus.
        /// </summary>
        private bool WriteShePinCard()
        {
            // The card is re-read because it may have been swapped since button8_Click. An empty
            // vipLeaveMoney means no card.
            DcCardfei.readCard();
            if (launder_class.Card.vipLeaveMoney == "")
            {
                this.local_class.message_infor("充值过程中请不要把卡移走,重新插卡或放卡!");
                return false;
            }
            // The old balances are kept for the comparison after the write. double.Parse throws on
            // an empty or non-numeric card value.
            double leavemoney = double.Parse(launder_class.Card.vipLeaveMoney);
            double leavezeng = double.Parse(launder_class.Card.vipLeaveZeng);
            if (launder_class.Card.vipShop == "")
            {
                //清除
                launder_class.Card.vipCardName = "";
                launder_class.Card.vipZhekou = "";
                launder_class.Card.vipShop = "";
                launder_class.Card.vipLeaveMoney = "";
                launder_class.Card.vipName = "";
                launder_class.Card.vipPhone = "";
                launder_class.Card.vipUseMoney = "";
                launder_class.Card.vipNummber = "";
                launder_class.Card.faka_luming = "";
                launder_class.Card.vipLeaveZeng = "";
                launder_class.Card.vipCard = "";

                local_class.message_erro("此卡未被初始化，请换张卡操作！");
                return false;
            }
            else if (launder_class.Card.vipCard.Trim() != chukahao.Text.Trim())
            {
                // A different card number aborts and re-enables button3 for a retry. The Card
                // fields are not cleared on this path.
                local_class.message_erro("您要充值的卡号（" + chukahao.Text.Trim() + "）与当前卡号不一致，请重新操作！");
                button3.Enabled = true;
                return false;
            }
            else
            {
                // A card from another road is refused unless OutUp is "1" or faka_luming is empty.
                if (launder_class.Card.faka_luming != F_main.luming)
                {
                    if (launder_class.Card.OutUp != "1" && launder_class.Card.faka_luming != "")
                    {
                    if (launder_class.Card.faka_luming.Trim() == "") { local_class.message_erro("此卡未发行，请先发行！");  }
                    else { local_class.message_erro("此卡不支持在外店续卡！"); }
                    //清除
                    launder_class.Card.vipCardName = "";
                    launder_class.Card.vipZhekou = "";
                    launder_class.Card.vipShop = "";
                    launder_class.Card.vipLeaveMoney = "";
                    launder_class.Card.vipName = "";
                    launder_class.Card.vipPhone = "";
                    launder_class.Card.vipUseMoney = "";
                    launder_class.Card.vipNummber = "";
                    launder_class.Card.faka_luming = "";
                    launder_class.Card.vipLeaveZeng = "";
                    launder_class.Card.vipCard = "";
                    
                        return false;
                    }
                }
                if (launder_class.Card.vipKazhong.IndexOf("信用") != -1)
                {
                    //清除
                    launder_class.Card.vipCardName = "";
                    launder_class.Card.vipZhekou = "";
                    launder_class.Card.vipShop = "";
                    launder_class.Card.vipLeaveMoney = "";
                    launder_class.Card.vipName = "";
                    launder_class.Card.vipPhone = "";
                    launder_class.Card.vipUseMoney = "";
                    launder_class.Card.vipNummber = "";
                    launder_class.Card.faka_luming = "";
                    launder_class.Card.vipLeaveZeng = "";
                    launder_class.Card.vipCard = "";
                    
                    local_class.message_erro("信用卡不能蓄卡！"); return false;
                }
                launder_class.local_class.huiyuan_kahao = launder_class.Card.vipCard;
                string huiyuan_guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder_class.local_class.huiyuan_kahao + "'", "t_huiyuan_faka", "guashi");
                if (huiyuan_guashi == "1")
                {
                    //清除
                    launder_class.Card.vipCardName = "";
                    launder_class.Card.vipZhekou = "";
                    launder_class.Card.vipShop = "";
                    launder_class.Card.vipLeaveMoney = "";
                    launder_class.Card.vipName = "";
                    launder_class.Card.vipPhone = "";
                    launder_class.Card.vipUseMoney = "";
                    launder_class.Card.vipNummber = "";
                    launder_class.Card.faka_luming = "";
                    launder_class.Card.vipLeaveZeng = "";
                    launder_class.Card.vipCard = "";
                    local_class.message_erro("此卡为挂失状态应当回收！");
                    return false;
                }

                // The new values come from the form: type from chukaming, bonus total from
                // txtczhzengkuan, balance from chuchongzhihoujine and discount from chuyouhuibilv.
                // OutUp becomes "1" when ckb_yunxuchongzhi is checked and "0" otherwise.
                launder_class.Card.vipCardName = chukaming.Text.Trim();

                launder_class.Card.vipLeaveZeng = txtczhzengkuan.Text.Trim();
                launder_class.Card.vipLeaveMoney = chuchongzhihoujine.Text.Trim();
                launder_class.Card.vipZhekou = chuyouhuibilv.Text.Trim();
                int isup = 0;
                if(ckb_yunxuchongzhi.Checked)
                {
                    isup=1;
                }
                launder_class.Card.OutUp = isup.ToString();
           
                // XuCard writes the static fields to the card. A false result fails here without a
                // message, and the caller then shows 续卡失败.
                if (!DcCardfei.XuCard())
                {
                    return false;
                }
                else
                {
                    DcCardfei.readCard();
                    if (launder_class.Card.vipLeaveMoney == "")
                    {
                        this.local_class.message_infor("充值过程中请不要把卡移走,重新插卡或放卡!");
                        return false;
                    }
                    double leavemoney1 = double.Parse(launder_class.Card.vipLeaveMoney);
                    double leavezeng1 = double.Parse(launder_class.Card.vipLeaveZeng);
                    // If both the balance and the bonus read back unchanged, the write counts as
                    // failed. Example: 50 and 5 before and 250 and 25 after returns true; 50 and 5
                    // after returns false.
                    if (leavemoney1 - leavemoney == 0 & leavezeng - leavezeng1 == 0)
                    {
                        this.local_class.message_infor("卡介质金额和数据库金额不匹配,请重收衣服");
                        return false;
                    }
                    else
                        return true;
                }
            }
        }

        /// <summary>
        /// Writes the top-up to an SLE4442 card through Cls_IC4442. It repeats the open, password
        /// and shop checks of button8_Click, then confirms that the card number equals chukahao and
        /// that the card is not lost. It writes the discount (185/5), the type name (195/15), the
        /// outside flag (60/15, only for a card of this road), the bonus (243/7) and finally the
        /// balance (145/15). Each failure powers down and closes the port before returning false.
        /// </summary>
        private bool WriteICCard()
        {
            int icdev = 0;
            Int16 st = 0;
            byte[] receiveBuff = new byte[200];

            icdev = Cls_IC4442.IC_InitComm(100);
            if (icdev <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请检查读卡器连接！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            st = Cls_IC4442.IC_InitType(icdev, 16);
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("不是SLE4442卡");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            st = Cls_IC4442.IC_DevBeep(icdev, 10);
            st = Cls_IC4442.IC_Status(icdev);
            if (st == 1)
            {
                System.Windows.Forms.MessageBox.Show("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("读写器连接错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            st = Cls_IC4442.IC_CheckPass_4442hex(icdev, "66BBEE");
            if (st != 0)
            {
                local_class.message_erro("IC卡校验密码不正确！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            // This is the same shop-name refresh as in button8_Click: when the 180-byte read
            // equals F_main.fendian_name, the shop name and card number are rewritten.
            st = Cls_IC4442.IC_Read(icdev, 41, 180, receiveBuff);//归属店名 
            if (st != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            String fendian_name0 = System.Text.Encoding.Default.GetString(receiveBuff);
            textBox20.Text = fendian_name0.Trim().ToString();//卡归属店名
            fendian_name0 = textBox3.Text;
            if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
            {
                st = Cls_IC4442.IC_Read(icdev, 200, 56, receiveBuff);
                if (st != 0)
                {
                    local_class.message_erro("读卡出错！");
                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                String kahao = System.Text.Encoding.Default.GetString(receiveBuff);
                st = Cls_IC4442.IC_Write(icdev, 30, 45, F_main.fendian_name);
                if (st != 0)
                {
                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                st = Cls_IC4442.IC_Write(icdev, 8, 12, kahao);
                if (st != 0)
                {
                    local_class.message_erro("IC卡卡号升级失败！");
                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }
            st = Cls_IC4442.IC_Read(icdev, 30, 45, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string fendianname = System.Text.Encoding.Default.GetString(receiveBuff);
            if (fendian_name0.Trim().IndexOf('\0') != -1)
            {
                fendianname = fendianname.Substring(0, fendianname.Trim().IndexOf('\0')).Trim();
            }
            else
            {
                fendianname = fendianname.Trim();
            }
            if (fendianname == F_main.fendian_name)
            {
                st = Cls_IC4442.IC_Write(icdev, 30, 25, fendianname);
                if (st != 0)
                {
                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }

            st = Cls_IC4442.IC_Read(icdev, 30, 25, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读加密店名错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            String fendian_name = System.Text.Encoding.Default.GetString(receiveBuff);
            textBox20.Text = fendian_name.Trim().ToString();//卡归属

            fendian_name = textBox3.Text;
            if (textBox20.Text.Trim().ToString() != F_main.fendian_name)
            {
                local_class.message_erro("此卡未被初始化！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            st = Cls_IC4442.IC_Read(icdev, 218, 26, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读路名错误！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            String luming = System.Text.Encoding.Default.GetString(receiveBuff);
            txtLuName.Text = luming.Trim();


            st = Cls_IC4442.IC_Read(icdev, 60, 15, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读允许充值错误！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            String isupchuzhi = System.Text.Encoding.Default.GetString(receiveBuff);
            // For a card from another road, an empty road name or a flag equal to "0" refuses the
            // top-up.
            if (txtLuName.Text.Trim() != F_main.luming)
            {
                if (txtLuName.Text.Trim() == "")
                {
                    local_class.message_erro("此卡未发行，请先发行！");

                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                if (isupchuzhi == "0")
                {
                    local_class.message_erro("此卡不支持在外店续卡！");

                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }

            st = Cls_IC4442.IC_Read(icdev, 243, 7, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读赠款错误！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            // The bonus read is only validated. txtknzk is refreshed from the card, but the bonus
            // written later comes from txtczhzengkuan.
            String zengkuaniue = System.Text.Encoding.Default.GetString(receiveBuff);
            try
            {
                double zengkuan = double.Parse(zengkuaniue);
            }
            catch
            {
                zengkuaniue = "0";
            }

            txtknzk.Text = zengkuaniue.Trim().ToString();
            zengkuaniue = textBox3.Text;

            st = Cls_IC4442.IC_Read(icdev, 251, 5, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读卡种错误！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string kazhong = System.Text.Encoding.Default.GetString(receiveBuff);
            if (kazhong.IndexOf("信用") != -1)
            {
                local_class.message_erro("信用卡不能蓄卡！");
                chukahao.Text = textBox3.Text;
                chukaming.Text = textBox3.Text;
                chukahao.Text = textBox3.Text;
                chukaneiyue.Text = textBox3.Text;
                chutel.Text = textBox3.Text;

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            // The buffer is zeroed before the 12-byte card-number read, so the bytes after the
            // number are NULs and the Substring below finds one.
            Array.Clear(receiveBuff, 0, receiveBuff.Length);
            st = Cls_IC4442.IC_Read(icdev, 8, 12, receiveBuff);
            if (st != 0)
            {
                local_class.message_erro("读卡号错误！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string icreadkahao = System.Text.Encoding.Default.GetString(receiveBuff);
            icreadkahao = icreadkahao.Substring(0, icreadkahao.Trim().IndexOf("\0")).Trim();
            // A card swapped since it was read is refused, and button3 is re-enabled for a retry.
            if (chukahao.Text != icreadkahao.Trim())
            {
                local_class.message_erro("您要充值的卡号（" + chukahao.Text.Trim() + "）与当前卡号不一致，请重新操作！");

                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                button3.Enabled = true;
                return false;
            }

            chukahao.Text = icreadkahao.Trim();
            launder_class.local_class.huiyuan_kahao = chukahao.Text.Trim();
            string huiyuan_guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "guashi");
            if (huiyuan_guashi == "1")
            {
                chukahao.Text = textBox3.Text;
                local_class.message_erro("此卡为挂失状态应当回收！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            // The writes start here, and each one is final; a failure part-way leaves the fields
            // written before it on the card.
            st = Cls_IC4442.IC_Write(icdev, 185, 5, chuyouhuibilv.Text.Trim().ToString());
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("写折扣错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            st = Cls_IC4442.IC_Write(icdev, 195, 15, chukaming.Text.Trim().ToString());
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("写卡名错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            // The flag is written only when the card's road name equals F_main.luming, so a card
            // from another road keeps its own flag.
            if (txtLuName.Text.Trim() == F_main.luming)
            {
                int isup = 0;
                if (ckb_yunxuchongzhi.Checked)
                {
                    isup = 1;
                }
                st = Cls_IC4442.IC_Write(icdev, 60, 15, isup.ToString());
                if (st != 0)
                {
                    System.Windows.Forms.MessageBox.Show("写允许充值错误！");
                    Cls_IC4442.IC_Down(icdev);
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }
            st = Cls_IC4442.IC_Write(icdev, 243, 7, txtczhzengkuan.Text.Trim().ToString());
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("写赠款金额错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            // The balance is written last. On success the road box is blanked and the reader
            // connection closed.
            st = Cls_IC4442.IC_Write(icdev, 145, 15, chuchongzhihoujine.Text.Trim());
            if (st != 0)
            {
                System.Windows.Forms.MessageBox.Show("写剩余金额错误！");
                Cls_IC4442.IC_Down(icdev);
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            txtLuName.Text = textBox3.Text;
            Cls_IC4442.IC_Down(icdev);
            Cls_IC4442.IC_ExitComm(icdev);
            return true;
        }
        /// <summary>
        /// Sets up the form. It sets the SMS checkbox and logo, opens the serial port and the
        /// DcCardfei reader, makes textBox3 the blank value and hides the expiry picker. A number
        /// in local_class.chuzhi_kahao triggers an immediate read: 磁条卡 numbers are typed into
        /// chukahao, while other kinds get a single space so button8_Click reads the card.
        /// LoadKahao may read again, LoadPrint restores the copy count, and isload is set last.
        /// </summary>
        private void F_member_xuka_Load(object sender, EventArgs e)
        {
            //设置短信自动发送
            issendinfo.Checked = launder.launder_class.GsmSend.ischongzhifs;
            local_class.AddPicRoadName(pic_toplogo);
            //IC卡读卡 开始
            com_init(this.local_class.LoadHourShow(), 2400);
            //IC卡读卡 结束
            DcCardfei.InitIC();
            // textBox3 stays a single space. The form copies it into fields to blank them, and
            // button8_Click treats a single-space card number as a request to read the card.
            textBox3.Text = " ";
            label12.Visible = false;
            dateTimeqixian.Visible = false;
            dateTimeqixian.Enabled = false;
            if (launder.launder_class.local_class.chuzhi_kahao != "" && launder.launder_class.local_class.chuzhi_kahao != null)
            {
                if (launder.launder_class.local_class.kalei == "磁条卡")
                {
                    this.chukahao.Text = launder.launder_class.local_class.chuzhi_kahao;
                }
                else
                {
                    this.chukahao.Text = " ";
                }
                this.button8_Click(sender, e);
            }
            chukahao.Select();
            chukahao.Focus();
            LoadKahao();
            LoadPrint();
            // Set after the first checkbox assignment, so that assignment is not written back. The
            // second assignment then runs with isload true and writes the same value to GsmSend.
            isload = true;
            issendinfo.Checked = launder.launder_class.GsmSend.ischongzhifs;
        }
       /// <summary>
       /// Public static card number. When it is not empty, LoadKahao puts it into chukahao and
       /// reads the card.
       /// </summary>
       public static  string pub_huiyuan_kahao="";
        /// <summary>
        /// 卡号默认
        /// </summary>
        private void LoadKahao()
        {
            // button8_Click is called with a null sender and args, which it passes on to
            // button1_Click.
            if (pub_huiyuan_kahao != "")
            {
                this.chukahao.Text = pub_huiyuan_kahao;
                button8_Click(null, null);
            }
     
        }

        /// <summary>
        /// 转为半角
        /// </summary>
        /// <param name="input">转换为字符串</param>
        /// <returns></returns>
        public string ToDBC(string input)
        {
            // Converts full-width to half-width. The ideographic space U+3000 (12288) becomes a
            // normal space, and the full-width forms U+FF01 to U+FF5E (65281 to 65374) move down
            // by 65248 to ASCII 33 to 126. Example: '１' (65297) becomes '1' (49). Other characters
            // pass through unchanged.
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
            return new string(c);
        }
        private void chukahao_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the number through ToDBC, strips ? ; ' / and , (full-width forms too,
            // once converted), and then reads. Example: "；１２３？" becomes "123".
            if (e.KeyChar == '\r')
            {
                chukahao.Text = ToDBC(chukahao.Text.Trim()).Replace("?", "").Replace(";", "").Replace("'", "").Replace("/", "").Replace(",", "");
                button8_Click(sender, e);
            }
        }

        /// <summary>
        /// Loads a typed card number from the database. The member must exist with faka_luming
        /// equal to F_main.luming and must not be a credit card, and an IC card is cleared and
        /// re-read from the reader instead. For other cards, 优惠卡, 信用卡 and lost cards are refused.
        /// Then name, phone, balance, discount, bonus and fee are filled, the allowed types listed,
        /// and the new balance and expiry computed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (chukahao.Text.Trim() == " ")
            {
                return;
            }
            // Same cleanup as the Enter-key handler, so a scanned or pasted number matches the
            // stored kahao.
            chukahao.Text = ToDBC(chukahao.Text.Trim()).Replace("?", "").Replace(";", "").Replace("'", "").Replace("/", "").Replace(",", "");
            if (chukahao.Text.Trim() != "")
            {
                // Each refusal in this method copies textBox3's single space into chukahao.
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "' and faka_luming='" + F_main.luming + "'") == 0)
                {
                    local_class.message_erro("无此会员！"); chukahao.Text = this.textBox3.Text; return;
                }
                string huiyuan_kazhong = local_class.p_fieldvalue("select * from t_huiyuan_faka where  kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "kazhong");
                if (huiyuan_kazhong.IndexOf("信用卡") != -1)
                {
                    local_class.message_erro("信用卡不能蓄卡！"); chukahao.Text = this.textBox3.Text; return;
                }

                string chuzhitype = local_class.p_fieldvalue("select * from t_huiyuan_faka where  kahao='" + chukahao.Text + "'", "t_huiyuan_faka", "chuzhika_type");
                // IC cards have to be read from the card. The number is cleared so that
                // button8_Click takes its card-reading branch.
                if (chuzhitype == "IC卡")
                {
                    chukahao.Text = "";
                    button8_Click(sender, e);
                }
                else
                {

                    if (local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "kazhong") == "优惠卡")
                    {

                        local_class.message_erro("优惠卡不能蓄款！"); chukahao.Text = this.textBox3.Text; return;
                    }
                    if (local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "kazhong") == "信用卡")
                    {

                        local_class.message_erro("信用卡不能蓄款！"); chukahao.Text = this.textBox3.Text; return;
                    }
                    string huiyuan_guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "guashi");
                    if (huiyuan_guashi == "1")
                    {
                        chukahao.Text = this.textBox3.Text;
                        local_class.message_erro("此卡为挂失状态应当回收！");
                        return;
                    }
                    chukanaming = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "ka_name");
                    chuname.Text = local_class.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "huiyuan_name");
                    chutel.Text = local_class.p_fieldvalue("select huiyuan_shouji from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "huiyuan_shouji");
                    chukaneiyue.Text = local_class.p_fieldvalue("select kaneiyue from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "kaneiyue");
                    chuyouhuibilv.Text = local_class.p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "ka_dazelv");
                    txtknzk.Text = local_class.p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "f_zengkuan");
                    txtMoney.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "money");
                    // Bonus total = the card's bonus + the type's bonus. double.Parse throws if
                    // either box is empty.
                    txtczhzengkuan.Text = SetZengKuaiFuZhi(double.Parse(txtknzk.Text.Trim().ToString()), double.Parse(txtMoney.Text.Trim().ToString()));
                    chuchongzhijine.Text = local_class.p_fieldvalue("select ka_shoufeijine from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "ka_shoufeijine");

                    check = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "cheap");
                    dataSet1.Tables.Clear();

                    string huiyuan_guashi1 = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "ka_name");
                    chukaming.Items.Clear();
                    dataSet1 = this.ChongZhi_xianzhi(huiyuan_guashi1);

                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                    {
                        chukaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
                    }


                    // With a ka_name row present, the type name, minimum and discount are read
                    // again, and the new balance and expiry follow.
                    if (local_class.p_dataIsNull("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'") != 0)
                    {
                        if (local_class.p_dataIsNull("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'") != 0)
                        {
                            chukanaming = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "ka_name");
                            zuishaochongzhi.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "zuishaochongzhi");
                            chuyouhuibilv.Text = local_class.p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "ka_dazelv");

                            // New balance = balance + fee, e.g. 80 + 100 gives "180". float.Parse
                            // needs both boxes to be numeric.
                            float chongzhihou = float.Parse(chukaneiyue.Text.Trim()) + float.Parse(chuchongzhijine.Text.Trim());
                            this.chuchongzhihoujine.Text = chongzhihou.ToString();
                            string kaka = local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "is_qixian").ToString();
                            if (kaka == "True")
                            {
                                label12.Visible = true;
                                dateTimeqixian.Visible = true;
                                dateTimeqixian.Enabled = true;
                                string endyear = local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "endyear").ToString();
                                if (IsNumeric(endyear))
                                {
                                    string qixian_danwei = local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "qixian_danwei").Trim().ToString();
                                    if (qixian_danwei.IndexOf("年") != -1)
                                    {
                                        dateTimeqixian.Value = System.DateTime.Now.AddYears(System.Convert.ToInt32(endyear));

                                    }
                                    else if (qixian_danwei.IndexOf("月") != -1)
                                    {
                                        dateTimeqixian.Value = System.DateTime.Now.AddMonths(System.Convert.ToInt32(endyear));

                                    }
                                    else if (qixian_danwei.IndexOf("周") != -1)
                                    {

                                        dateTimeqixian.Value = System.DateTime.Now.AddDays((System.Convert.ToInt32(endyear)) * 7);

                                    }
                                }
                            }
                            else
                            {
                                label12.Visible = false;
                                dateTimeqixian.Visible = false;
                                dateTimeqixian.Enabled = false;
                            }
                        }
                    }
                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the selected card type's settings. It enables the fee and bonus boxes, locks them
        /// according to the type flags, fills minimum, discount and fee, and computes the new
        /// balance and bonus total. It then copies the fee into the payment box and sets the expiry
        /// picker.
        /// </summary>
        private void chukaming_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (chukaming.Text.Trim() == " ")
            {
                return;
            }
            if (chukaming.Text != "")
            {
                this.chuchongzhijine.ReadOnly = false;
                this.chuchongzhijine.Enabled = true;
                this.txtMoney.ReadOnly = false;
                this.txtMoney.Enabled = true;
                // The edit flags are read under chukanaming, the type loaded with the card, while
                // the values below use the selected item's text. Locked boxes are disabled as well
                // as made read-only.
                string chongzhi_isedit = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "chongzhi_IsEdit");
                string zengkuan_isedit = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukanaming.Trim() + "'", "t_kazhong_leixing", "zengkuan_IsEdit");
                if (chongzhi_isedit.ToUpper() == "FALSE")
                {
                    this.chuchongzhijine.ReadOnly = true;
                    this.chuchongzhijine.Enabled = false;
                }
                if (zengkuan_isedit.ToUpper() == "FALSE")
                {
                    this.txtMoney.ReadOnly = true;
                    this.txtMoney.Enabled = false;
                }
                this.zuishaochongzhi.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "zuishaochongzhi");
                this.chuyouhuibilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "ka_dazelv");
                string kjne = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "ka_keyongjine");
                this.chuchongzhijine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "ka_shoufeijine");
                // An empty balance counts as 0, so a card with no balance shows a new balance
                // equal to the fee.
                if (this.chukaneiyue.Text == "")
                    this.chukaneiyue.Text = "0";
                float chongzhihou = float.Parse(this.chukaneiyue.Text.Trim()) + float.Parse(this.chuchongzhijine.Text.Trim());
                this.chuchongzhihoujine.Text = chongzhihou.ToString();
                this.txtMoney.Text = local_class.p_fieldvalue("select money from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "money");
                // The arguments are the type's bonus then the card's bonus; the sum is the same
                // either way. Example: 20 and 5 give "25.0".
                this.txtczhzengkuan.Text = SetZengKuaiFuZhi(double.Parse(this.txtMoney.Text.Trim()), double.Parse(txtknzk.Text.Trim().ToString()));

                string kaka = local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "is_qixian").ToString();
                // Copies the new fee into whichever payment box matches the checked radio.
                radioButton2_Click(null,null);
                if (kaka == "True")
                {
                    label12.Visible = true;
                    dateTimeqixian.Visible = true;
                    dateTimeqixian.Enabled = true;
                    string endyear = local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "endyear").ToString();
                    if (IsNumeric(endyear))
                    {
                        string qixian_danwei = local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim() + "'", "t_kazhong_leixing", "qixian_danwei").Trim().ToString();
                        if (qixian_danwei.IndexOf("年") != -1)
                        {
                            dateTimeqixian.Value = System.DateTime.Now.AddYears(System.Convert.ToInt32(endyear));

                        }
                        else if (qixian_danwei.IndexOf("月") != -1)
                        {
                            dateTimeqixian.Value = System.DateTime.Now.AddMonths(System.Convert.ToInt32(endyear));

                        }
                        else if (qixian_danwei.IndexOf("周") != -1)
                        {

                            dateTimeqixian.Value = System.DateTime.Now.AddDays((System.Convert.ToInt32(endyear)) * 7);

                        }
                    }
                }
                else
                {
                    label12.Visible = false;
                    dateTimeqixian.Visible = false;
                    dateTimeqixian.Enabled = false;
                }
            }
        }
        /// <summary>
        /// When the fee box loses focus, the fee is checked against the minimum (an empty minimum
        /// counts as 0) and the new balance is recomputed with two decimals; 100 + 50.5 gives
        /// "150.50". An empty fee becomes "0", and the new balance then equals the current one.
        /// </summary>
        private void chuchongzhijine_Leave(object sender, EventArgs e)
        {
            if (chukahao.Text.Trim() == "") return;
            if (chuchongzhijine.Text.Trim() != "")
            {
                if (zuishaochongzhi.Text.Trim() == "")
                    zuishaochongzhi.Text = "0";
                if (float.Parse(chuchongzhijine.Text.Trim()) < float.Parse(zuishaochongzhi.Text.Trim()))
                {
                    local_class.message_erro("你的充值金额不能低于最低充值金额！"); chuchongzhijine.Focus(); chuchongzhijine.SelectAll(); return;

                }
                // Keeps the payment box in step with the edited fee.
                radioButton2_Click(null,null);
                    double ceshiprint = 0;
                    if (label24.Text == "赠送金额")
                        ceshiprint = float.Parse(this.chuchongzhijine.Text.Trim()) + double.Parse(chukaneiyue.Text.Trim()) + float.Parse(chuyouhuibilv.Text.Trim());
                    else
                        ceshiprint = float.Parse(this.chuchongzhijine.Text.Trim()) + double.Parse(chukaneiyue.Text.Trim());
                    chuchongzhihoujine.Text = ceshiprint.ToString("F2");
            }
            else
            {
                this.chuchongzhijine.Text = "0";
                this.chuchongzhihoujine.Text = this.chukaneiyue.Text.Trim();
            }
        }
        /// <summary>
        /// Clears chuzhi_kahao so the next opening of this form does not read the same card
        /// automatically.
        /// </summary>
        private void F_member_xuka_Closing(object sender, CancelEventArgs e)
        {
            launder.launder_class.local_class.chuzhi_kahao = "";
        }

        private void txtMoney_Leave(object sender, EventArgs e)
        {
            // After a bonus edit, an empty box becomes "0" and txtczhzengkuan becomes bonus + card
            // bonus; 30 + 5 gives "35.0".
            if (chukahao.Text.Trim() == "") return;
            if (txtMoney.Text.Trim() == "")
                txtMoney.Text = "0";
            if (txtMoney.Text != "")
            {
                string knzk = SetZengKuaiFuZhi(double.Parse(this.txtMoney.Text.Trim()), double.Parse(txtknzk.Text.Trim()));
                txtczhzengkuan.Text = knzk;

            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            // Puts the fee into the checked payment method's box and empties the other, so the
            // payment check starts at zero change.
            if (radioButton1.Checked) {
                txtchuzhibank.Text = "";
                chuxianjinfukuan.Text = chuchongzhijine.Text.Trim();
            }
            else
            {
                chuxianjinfukuan.Text = "";
                txtchuzhibank.Text = chuchongzhijine.Text.Trim();
            }
        }

        private void Show_yuetixing(string[] values)
        {
            // The reminder is shown modally with show_time taken from chuansongdai.ka_yue_tixing.
            // The default is 2, an empty setting also gives 2, and 0 suppresses the dialog.
            // int.Parse throws on a non-numeric setting. Amounts 3 to 8 are shown with two
            // decimals, so "150" becomes "150.00".
            int time=2;//显示提醒余额窗体的时间
            if (local_class.p_dataIsNull("select id  from chuansongdai ") != 0)
            {
                string huiyuanyue=local_class.p_fieldvalue("select ka_yue_tixing from chuansongdai", "chuansongdai", "ka_yue_tixing");
                if (huiyuanyue == "")
                {
                     time=2;
                }
                else
                {
                    time=int.Parse(huiyuanyue);
                }
            }
            if (time != 0)
            {
                launder.提示.F_huiyuanyue_tishi show_yuetixing_a = new launder.提示.F_huiyuanyue_tishi();
                show_yuetixing_a.lab_kahao.Text = values[0];
                show_yuetixing_a.lab_name.Text = values[1];
                show_yuetixing_a.lab_tel.Text = values[2];
                show_yuetixing_a.lab_qian_kajine.Text = double.Parse(values[3]).ToString("F2");
                show_yuetixing_a.lab_qian_zengkuanjine.Text = double.Parse(values[4]).ToString("F2");
                show_yuetixing_a.lab_kajine.Text = double.Parse(values[5]).ToString("F2");
                show_yuetixing_a.lab_zengkuanjine.Text = double.Parse(values[6]).ToString("F2");
                show_yuetixing_a.lab_hou_kajine.Text = double.Parse(values[7]).ToString("F2");
                show_yuetixing_a.lab_hou_zengkuanjine.Text = double.Parse(values[8]).ToString("F2");
                show_yuetixing_a.show_time = time;
                show_yuetixing_a.ShowDialog();

            }
        }
        /// <summary>
        /// 选择充值会员卡名
        /// </summary>
        /// <returns></returns>
        DataSet ChongZhi_xianzhi(string kaname)
        {
            string select = "";
            // A chongzhi_shengji of "False" limits the list to the card's current type, so renewal
            // cannot change the type; any other value lists every 储值卡 type. kaname is joined into
            // the query text.
            if (local_class.p_fieldvalue("select chongzhi_shengji from chuansongdai", "chuansongdai", "chongzhi_shengji").ToString() == "False")
            {
                  select = "select ka_name from t_kazhong_leixing where ka_leixing='储值卡'  and ka_name='" + kaname + "'";
            }
            else
            {
                 select = "select ka_name from t_kazhong_leixing where ka_leixing='储值卡'";
                
            }
            return local_class.p_dataset(select, "t_kazhong_leixing");
        }
        private void chuchongzhijine_KeyPress(object sender, KeyPressEventArgs e)
        {
             // Allows digits (char.IsNumber, which also accepts non-ASCII digits), control keys
             // such as Backspace, and a single '.'. Other punctuation and all remaining characters
             // are swallowed. A second '.' is blocked by checking the current text, so "12.5"
             // takes no further '.'. sender must be a TextBox, and pasted text does not pass
             // through here.
             if (!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
             {
                 e.Handled = true;
             }
             else if (char.IsPunctuation(e.KeyChar))//判断该字符是否为标点符号，“.”以外的标点会被屏蔽
             {
                 if (e.KeyChar == '.')
                 {
                     if (((System.Windows.Forms.TextBox)sender).Text.LastIndexOf('.') != -1)//如果已经有“.”时做如下处理
                     {
                         e.Handled = true;
                     }
                 }
                 else
                 {
                     e.Handled = true;
                 }
            }
        }

        private void txtchuzhibank_Enter(object sender, EventArgs e)
        {
            // Entering the bank box checks radioButton2, so the payment type follows the box the
            // operator types in.
            this.radioButton2.Checked = true;
        }

        private void chuxianjinfukuan_Enter(object sender, EventArgs e)
        {
            // Entering the cash box checks radioButton1, for the same reason.
            this.radioButton1.Checked = true;
        }

        private void F_member_xuka_Closed(object sender, EventArgs e)
        {
            // Releases what Load opened: com_rest for the serial port and ExitIC for the DcCardfei
            // reader.
            com_rest();
            DcCardfei.ExitIC();
        }

        private void chuxianjinfukuan_Enter_1(object sender, EventArgs e)
        {
            this.local_class.SetNumberShow(sender, e);

        }

        private void F_member_xuka_Shown(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void F_member_xuka_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        private void bt_esc_MouseLeave(object sender, EventArgs e)
        {
            // Hover styling: MouseMove sets one background and MouseLeave restores the other.
            // sender must be a Button.
            Button ok_bt = (Button)sender;
            ok_bt.BackgroundImage = global::launder.Properties.Resources.批量背景1;
        }

        private void bt_esc_MouseMove(object sender, MouseEventArgs e)
        {
            Button ok_bt = (Button)sender;
            ok_bt.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

       private void cbbPrintNumbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Maps the combo text to PrintNumber: 打印一份 gives 1, 打印两份 2, 打印三份 3, and anything else
            // 0.
            if (cb.Text == "打印一份")
            {
                this.PrintNumber = 1;
            }
            else if (cb.Text == "打印两份")
            {
                this.PrintNumber = 2;

            }
            else if (cb.Text == "打印三份")
            {
                this.PrintNumber = 3;

            }
            else
            {
                this.PrintNumber = 0;
            }
        }

        private void Print()
        {
            // One modal F_chongzhi_print dialog is shown per copy, and cbb_dayin's SelectedIndex
            // is the count. Index 2 prints 顾客联 then 存根联, and the third copy onward is titled 财务联.
            // Each dialog is followed by a one-second pause, and index 0 prints nothing.
            int aPrintNumbe = cbb_dayin.SelectedIndex;
            for (int i = 0; i < aPrintNumbe; i++)
            {
                F_chongzhi_print fp = new F_chongzhi_print();
                fp.Chongzhimoney = chuchongzhijine.Text.Trim();
                fp.ZengkuaiMoney = txtMoney.Text.Trim();
                if (i == 0)
                {
                    fp.title = "(顾客联)";
                }
                else if (i == 1)
                {
                    fp.title = "(存根联)";
                }
                else
                {
                    fp.title = "(财务联)";
                }
                fp.ShowDialog();
                System.Windows.Forms.Application.DoEvents();
                if (aPrintNumbe != i)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
            // The newest row by chongzhi_date is the one the commit just inserted. double.Parse
            // throws if its chongzhi is empty.
            DataSet dss = local_class.p_dataset("select * from v_xuka where kahao='" + launder.launder_class.local_class.huiyuan_kahao + "'   order by  chongzhi_date  desc  ", "v_huiyuan_faka");

            if (dss.Tables[0].Rows.Count > 0)
            {
                string chongzhi = dss.Tables[0].Rows[0]["chongzhi"].ToString();

                if (double.Parse(chongzhi) > 0)
                {
                    if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        Comment.OpenQianXiang();
                    }
                }
            }
            //打印次数存储
            SetPrint();
        }

        private void LoadPrint()
        {
            // Restores cbb_dayin's index from the 续卡 column of the first PrintNummber row. The
            // stored number must be a valid index for the combo, or setting it throws.
            DataSet ds = local_class.GetPint_Nummber();
            cbb_dayin.SelectedIndex = int.Parse(ds.Tables["PrintNummber"].Rows[0]["续卡"].ToString());
        }

        private void SetPrint()
        {
            // Writes the index back into the same cell and saves the dataset through
            // SetPint_Nummber.
            DataSet ds = local_class.GetPint_Nummber();
            ds.Tables["PrintNummber"].Rows[0]["续卡"] = cbb_dayin.SelectedIndex.ToString();
            local_class.SetPint_Nummber(ds);
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void issendinfo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void issendinfo_CheckStateChanged(object sender, EventArgs e)
        {
            // Writes the checkbox state to GsmSend.ischongzhifs only after loading, so later
            // top-ups share the setting.
            if (isload)
            {
                launder.launder_class.GsmSend.ischongzhifs = this.issendinfo.Checked;
            }

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button7_Click(object sender, EventArgs e)
        {
            // Prints a scan-to-pay code through PrintSaoma.
            launder.Zhifuinfo.PrintSaoma printsaoma = new launder.Zhifuinfo.PrintSaoma();
            printsaoma.MyPrintSaoma();
        }

        /// <summary>
        /// Starts a scan payment. It switches cash to bank card and runs the same payment and
        /// minimum checks as button3_Click. It then opens Frmweixinzz modally with the fee, the 充值
        /// mode, the customer details and Saomazhifu as its Yinlianfu delegate. The database and
        /// card are not changed here.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string danwei_dianming = F_main.fendian_name;
            string roadname = F_main.luming;
            if (chukahao.Text == " ")
            { return; }
            if (chukahao.Text == "")
            { return; }
            if (chukaming.Text.Trim() == "")
            {
                local_class.message_infor("请先读卡!");
                return;
            }

            zengkuan = 0;
            leijizeng = 0;
            string fukuan_type = "";
            // Cash is switched to bank card so the amount check uses txtchuzhibank, which
            // radioButton2_Click fills with the fee.
            if (radioButton1.Checked == true) { radioButton2.Checked = true; radioButton2_Click(sender, e); }
            if (radioButton2.Checked == true)
            {
                if (this.txtchuzhibank.Text == "")
                {
                    this.txtchuzhibank.Text = "0";
                }
                fukuan_type = "银联卡付款";
                //付款金额与应付款金额对比
                double fukuan = System.Convert.ToDouble(this.txtchuzhibank.Text.Trim());
                double fukuanjine = fukuan - System.Convert.ToDouble(this.chuchongzhijine.Text.Trim());
                if (fukuanjine < 0)
                {
                    System.Windows.Forms.MessageBox.Show("你的付款金额不足，应付款" + this.chuchongzhijine.Text.Trim() + "元！", "系统提示");
                    this.txtchuzhibank.Focus();
                    return;

                }
                if (System.Windows.Forms.MessageBox.Show("应找金额为" + fukuanjine.ToString("F2") + "元确定付款吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }

            if (float.Parse(chuchongzhijine.Text.Trim().ToString()) < float.Parse(zuishaochongzhi.Text.Trim().ToString()))
            {
                local_class.message_erro("你的充值过低！请查看最少充值金额。"); chuchongzhijine.SelectAll(); chuchongzhijine.Focus(); return;
            }

            洗衣收银软件普及版.zhifu.Frmweixinzz fa = new 洗衣收银软件普及版.zhifu.Frmweixinzz();
            fa.Money = Convert.ToDecimal(chuchongzhijine.Text.Trim());
            fa.Chuchu = 洗衣收银软件普及版.zhifu.AddFang.充值;
            fa.InfoUi = new 洗衣收银软件普及版.zhifu.ModalUI() { Gukename = chuname.Text.Trim(), GukePhone = chutel.Text.Trim(), Vipkahao = chukahao.Text.Trim(), Ygname = launder_class.local_class.login_name };
            fa.Yinlianfu = new 洗衣收银软件普及版.zhifu.DqWeituo(Saomazhifu);
            fa.ShowDialog();
        }



        /// <summary>
        /// Commits a scan payment in the same order as button3_Click: checks, running total, bonus,
        /// points, optional base row, card write, transaction, cash box, print, voice, reminder,
        /// push and SMS, then close. Unlike button3_Click, it always records the payment as bank
        /// card and parses the stored chongzhi_jine, f_leijizeng and cent with methods that throw
        /// on empty text. Its push omits Code and Pwd and ignores failures, and it does not call
        /// Fasongmubanxiaoxi.
        /// </summary>
        private void Saomazhifu(object sender, EventArgs e)
        {
            string danwei_dianming = F_main.fendian_name;
            string roadname = F_main.luming;
            if (chukahao.Text == " ")
            { return; }
            if (chukahao.Text == "")
            { return; }
            if (chukaming.Text.Trim() == "")
            {
                local_class.message_infor("请先读卡!");
                return;
            }

            zengkuan = 0;
            leijizeng = 0;
            string fukuan_type = "";
            // sender here is whatever Frmweixinzz passes to the delegate; radioButton2_Click does
            // not use its arguments.
            if (radioButton1.Checked == true) { radioButton2.Checked = true; radioButton2_Click(sender, e); }
            if (radioButton2.Checked == true)
            {
                if (this.txtchuzhibank.Text == "")
                {
                    this.txtchuzhibank.Text = "0";
                }
                fukuan_type = "银联卡付款";
                //付款金额与应付款金额对比
                double fukuan = System.Convert.ToDouble(this.txtchuzhibank.Text.Trim());
                double fukuanjine = fukuan - System.Convert.ToDouble(this.chuchongzhijine.Text.Trim());
                if (fukuanjine < 0)
                {
                    System.Windows.Forms.MessageBox.Show("你的付款金额不足，应付款" + this.chuchongzhijine.Text.Trim() + "元！", "系统提示");
                    this.txtchuzhibank.Focus();
                    return;

                }
                if (System.Windows.Forms.MessageBox.Show("应找金额为" + fukuanjine.ToString("F2") + "元确定付款吗？", "系统提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.OK)
                {
                    return;
                }
            }

            if (float.Parse(chuchongzhijine.Text.Trim().ToString()) < float.Parse(zuishaochongzhi.Text.Trim().ToString()))
            {
                local_class.message_erro("你的充值过低！请查看最少充值金额。"); chuchongzhijine.SelectAll(); chuchongzhijine.Focus(); return;
            }
            // button3 is disabled here too, as in button3_Click, and is re-enabled only on a
            // card-number mismatch.
            button3.Enabled = false;
            if (local_class.p_dataIsNull("select * from t_fendian_zhangdan") == 0)
            {
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "' and not chongzhi_date is null") != 0)
                {
                    chongzhi_jine = double.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chongzhi_jine").ToString());
                }
                else
                {
                    chongzhi_jine = 0;
                }
            }
            else
            {
                // Same settlement-based running total as button3_Click: 100 stored after the
                // newest settlement plus 200 now gives 300.
                zhangdan_id = long.Parse(local_class.p_fieldvalue("select id from t_fendian_zhangdan where jiezhang_date=(select max(jiezhang_date) as jiezhang_date from t_fendian_zhangdan)", "t_fendian_zhangdan", "id"));
                jiezhang_date = local_class.p_fieldvalue("select * from t_fendian_zhangdan where id=" + zhangdan_id.ToString() + "", "t_fendian_zhangdan", "jiezhang_date").ToString();
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "' and chongzhi_date >'" + jiezhang_date + "'") != 0)
                {
                    chongzhi_jine = double.Parse(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chongzhi_jine").ToString());
                }
                else
                {
                    chongzhi_jine = 0;
                }
            }
            chongzhi_jine += double.Parse(chuchongzhijine.Text.Trim().ToString());
            decimal jineks = 0;
            if (local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text + "'", "t_kazhong_leixing", "cheap") == "dazhe")
            {
                jineks = System.Convert.ToDecimal(chuchongzhihoujine.Text);
            }
            else
            {
                jineks = System.Convert.ToDecimal(chuchongzhihoujine.Text);
                if (chuyouhuibilv.Text == "")
                {
                    chuyouhuibilv.Text = "0";
                }
                zengkuan = double.Parse(txtczhzengkuan.Text.Trim());
                leijizeng = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "f_leijizeng")) + System.Convert.ToDouble(txtMoney.Text.Trim());
            }
            double jifen_yuanzhe = 0;
            if (local_class.p_dataIsNull("select chuzhi_chuzhi from t_jifen_shezhi") != 0)
            {
                jifen_yuanzhe = double.Parse(local_class.p_fieldvalue("select chuzhi_chuzhi  from t_jifen_shezhi", "t_jifen_shezhi", "chuzhi_chuzhi"));

            }
            #region
            if (local_class.p_dataIsNull("select cent from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'") == 0)
            {
                string sql_insert_huiyuan = "insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,huiyuan_shouji,kaneiyue,xiaofeicishu,dianming,ka_name,f_zhekou,xiaofeijine,chuzhika_type,faka_luming,f_zengkuan,kaneixiaofei) values(@kahao,@huiyuan_name,@kazhong,@huiyuan_shouji,@kaneiyue,1,@dianming,@ka_name,@f_zhekou,' 0','IC卡',@faka_luming,@f_zengkuan,'0')";
                SqlCommand cmd_insert = new SqlCommand(sql_insert_huiyuan, local_class.p_con);
                cmd_insert.Parameters.AddWithValue("@kahao", chukahao.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@huiyuan_name", chuname.Text);
                cmd_insert.Parameters.AddWithValue("@kazhong", launder.launder_class.Member.ka_leixing);
                cmd_insert.Parameters.AddWithValue("@huiyuan_shouji", chutel.Text);
                cmd_insert.Parameters.AddWithValue("@kaneiyue", chukaneiyue.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@dianming", F_main.fendian_name);
                cmd_insert.Parameters.AddWithValue("@ka_name", chukaming.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@f_zhekou", chuyouhuibilv.Text.Trim());
                cmd_insert.Parameters.AddWithValue("@faka_luming", this.ICka_fendianname);
                cmd_insert.Parameters.AddWithValue("@f_zengkuan", txtknzk.Text.Trim());
                local_class.p_con.Open();
                try
                {
                    cmd_insert.ExecuteNonQuery();
                }
                finally
                {
                    local_class.p_con.Close();
                }
            }
            double jifen = 0;
            if (jifen_yuanzhe != 0)
            {
                //计算的积分=充值金额/设置里面金额
                jifen = float.Parse(chuchongzhijine.Text.Trim()) / jifen_yuanzhe;
            }
            string jifen_type = "储值卡储值积分";
            // float.Parse throws if cent is empty, for example on a freshly inserted base row that
            // set no cent.
            double jifen1 = float.Parse(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "cent"));
            double total_jifen = jifen1 + jifen;
            string huiyuan_id = local_class.p_fieldvalue("select id from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "id");
            string sql_update_huiyuan;
            sql_update_huiyuan = "update t_huiyuan_faka set ka_name=@ka_name,kaneiyue=@kaneiyue,ka_shishoufei=@ka_shishoufei,ka_keyongfei=@kaneiyue,chongzhi_date=@chongzhi_date,chongzhi_jine=@chongzhi_jine,chongzhi_dianyuan=@dianyuan,chongzhi_fukuan_type=@fukuan_type,f_leijizeng=@f_leijizeng,f_zengkuan=@f_zengkuan,f_zhekou=@f_zhekou,jiezhiriqi=@jiezhiriqi,cent=@cent where kahao=@kahao";
            SqlParameter[] update_params = {
                new SqlParameter("@ka_name", chukaming.Text.Trim()),
                new SqlParameter("@kaneiyue", jineks),
                new SqlParameter("@ka_shishoufei", chuchongzhijine.Text.Trim()),
                new SqlParameter("@chongzhi_date", System.DateTime.Now.ToString()),
                new SqlParameter("@chongzhi_jine", chongzhi_jine),
                new SqlParameter("@dianyuan", launder.launder_class.local_class.login_name),
                new SqlParameter("@fukuan_type", fukuan_type),
                new SqlParameter("@f_leijizeng", leijizeng.ToString()),
                new SqlParameter("@f_zengkuan", txtczhzengkuan.Text.Trim()),
                new SqlParameter("@f_zhekou", chuyouhuibilv.Text.Trim()),
                new SqlParameter("@jiezhiriqi", dateTimeqixian.Value.ToString()),
                new SqlParameter("@cent", total_jifen),
                new SqlParameter("@kahao", chukahao.Text.Trim())
            };
            string sql_insert_hykaixiao;
            sql_insert_hykaixiao = "insert into t_xuka(kahao,huiyuan_name,phone,ka_name,ka_type,chongzhi,zengkuan,zuishaochongzhi,chongzhi_date,dianyuan,chongzhi_fukuan_type,dianming,roadname,huiyuan_id,xkh_kaneiyue,xkh_zengkuanyue,jifen,jifen_type)values(@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@chongzhi,@zengkuan,@zuishaochongzhi,@chongzhi_date,@dianyuan,@fukuan_type,@dianming,@roadname,@huiyuan_id,@xkh_kaneiyue,@xkh_zengkuanyue,@jifen,@jifen_type)";
            SqlParameter[] insert_params = {
                new SqlParameter("@kahao", chukahao.Text.Trim()),
                new SqlParameter("@huiyuan_name", chuname.Text),
                new SqlParameter("@phone", chutel.Text),
                new SqlParameter("@ka_name", chukaming.Text),
                new SqlParameter("@chongzhi", chuchongzhijine.Text.Trim()),
                new SqlParameter("@zengkuan", txtMoney.Text.Trim()),
                new SqlParameter("@zuishaochongzhi", zuishaochongzhi.Text),
                new SqlParameter("@chongzhi_date", System.DateTime.Now.ToString()),
                new SqlParameter("@dianyuan", launder.launder_class.local_class.login_name),
                new SqlParameter("@fukuan_type", fukuan_type),
                new SqlParameter("@dianming", danwei_dianming),
                new SqlParameter("@roadname", roadname),
                new SqlParameter("@huiyuan_id", huiyuan_id),
                new SqlParameter("@xkh_kaneiyue", chuchongzhihoujine.Text.Trim()),
                new SqlParameter("@xkh_zengkuanyue", txtczhzengkuan.Text.Trim()),
                new SqlParameter("@jifen", jifen.ToString()),
                new SqlParameter("@jifen_type", jifen_type)
            };
            #endregion
            #region IC卡续卡
            // As in button3_Click, the card is written before the transaction, and a failed write
            // returns before any database change.
            if (local_class.p_fieldvalue("select chuzhika_type from t_huiyuan_faka where kahao='" + chukahao.Text.Trim() + "'", "t_huiyuan_faka", "chuzhika_type") == "IC卡")
            {
                if (ic_read == 1)//开启就不读卡
                {

                }
                else
                {
                    if (DcCardfei.IcDev > -1)//设拼
                    {
                        if (!WriteShePinCard())//写卡
                        {
                            this.local_class.message_infor("续卡失败!");
                            return;
                        }
                    }
                    else
                    {
                        if (!WriteICCard())//写卡
                        {
                            this.local_class.message_infor("续卡失败!");
                            return;
                        }
                    }
                }
            }

            #endregion

            #region 事务
            // The insert and the update share one transaction. An exception rolls both back and is
            // rethrown, and finally closes the connection.
            local_class.p_con.Open();
            SqlTransaction tran = local_class.p_con.BeginTransaction();
            try
            {
            SqlCommand cmd_ka = new SqlCommand();
            cmd_ka.Transaction = tran;
            cmd_ka.Connection = local_class.p_con;

            SqlCommand cmd_huiyuan = new SqlCommand();
            cmd_huiyuan.Transaction = tran;
            cmd_huiyuan.Connection = local_class.p_con;

            cmd_ka.CommandText = sql_insert_hykaixiao;
            cmd_ka.Parameters.AddRange(insert_params);
            cmd_huiyuan.CommandText = sql_update_huiyuan;
            cmd_huiyuan.Parameters.AddRange(update_params);

            cmd_ka.ExecuteNonQuery();
            cmd_huiyuan.ExecuteNonQuery();
            tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                local_class.p_con.Close();
            }
            #endregion
            #region 打开钱箱
            string DriverOpenKeyOneTimes = '\u001B'.ToString() + 's'.ToString() + "2";
            com_send(DriverOpenKeyOneTimes, DriverOpenKeyOneTimes.Length);
            string xianshiCmd = '\u001B'.ToString() + 'Q'.ToString() + 'A' + chuchongzhijine.Text.Trim() + '\r'.ToString();
            com_send(xianshiCmd, xianshiCmd.Length);
            #endregion
            launder.launder_class.local_class.huiyuan_kahao = chukahao.Text.Trim();
            Print();
            if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
            {

                Comment.OpenQianXiang();
            }
            string[] values = {chukahao.Text.Trim(),
                chuname.Text.Trim(), chutel.Text.Trim(),
                chukaneiyue.Text.Trim(), this.txtknzk.Text.Trim(),
                chuchongzhijine.Text.Trim(), txtMoney.Text.Trim(), 
                chuchongzhihoujine.Text.Trim(),txtczhzengkuan.Text.Trim()};


            string voce = "您的" + this.chukaming.Text.Trim() + "充值成功,";
            if (double.Parse(chuchongzhihoujine.Text.Trim()) > 0)
            {
                voce += "当前卡内余额" + chuchongzhihoujine.Text.Trim() + "元,";
            }

            if (double.Parse(txtczhzengkuan.Text.Trim()) > 0)
            {
                voce += "赠款余额" + txtczhzengkuan.Text.Trim().ToString() + "元";
            }
            try
            {
                launder_class.voiceclass vlass = new launder_class.voiceclass();
                vlass.playsound(voce);
            }
            catch (Exception ex)
            {
                string exstr = ex.ToString();
            }
            Show_yuetixing(values);
            // The push carries no Code or Pwd. Any exception is swallowed, and nothing is stored
            // locally.
            try
            {
                Push.WeChatPush toolBll = new Push.WeChatPush();
                Push.ChongZMes xmlMess = new Push.ChongZMes();
                xmlMess.MenD = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong");
                xmlMess.CardType = chukaming.Text;
                xmlMess.ChongZJinE = Convert.ToDecimal(chuchongzhijine.Text.Trim());
                xmlMess.ZengSJinE = Convert.ToDecimal(txtMoney.Text.Trim());
                xmlMess.Mobile = chutel.Text;
                xmlMess.KaNJinE = chuchongzhihoujine.Text;
                toolBll.ChongZPush(xmlMess);
            }
            catch
            {

            }
            // SMS dispatch is the same as in button3_Click, through WangGuanFaSong or
            // SendInfo.AutoSend depending on GetLinkWays.
            if (launder.launder_class.GsmSend.ischongzhifs)
            {
                if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                {
                    if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                    {
                        string QRuSql = "select * from t_huiyuan_faka where kahao ='" + chukahao.Text.Trim() + "'";
                        System.Data.DataTable dt = Maticsoft.DBUtility.DALSQL.Query(QRuSql).Tables[0];
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            WangGuanFaSong(dt.Rows[0]["ka_name"].ToString(), dt.Rows[0]["kaneiyue"].ToString(), dt.Rows[0]["f_zengkuan"].ToString(), chutel.Text.Trim());
                        }

                    }
                    else
                    {

                        launder.launder_class.GsmSend.telephone = chutel.Text.Trim();
                        launder.launder_class.GsmSend.sendtype = "充值";
                        string manname = Comment.GetManOrManmen(chuname.Text, chutel.Text.Trim());
                        launder.launder_class.GsmSend.sendinfo = manname + "您好，您卡号为" + chukahao.Text.Trim() + "的" + chukaming.Text.Trim() + "已成功充值" + chuchongzhijine.Text.Trim() + "元,"
                            + "卡内余额" + chuchongzhihoujine.Text.Trim() + "赠款余额" + txtczhzengkuan.Text.Trim().ToString() + "元"
                            + launder.launder_class.GsmSend.chongzhicontent;
                        launder.短信发送模块.SendInfo.AutoSend();
                    }
                }
            }
            local_class.message_infor("充值成功！");
            this.Close();
        }
   


    }
}
