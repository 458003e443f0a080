/*
 * Drives a receipt printer over USB or a parallel port by writing raw command and text bytes, and
 * lays out laundry-shop receipts from a DataSet. Print is the entry point: it reads the paper
 * width from the database, opens and probes a port, and sends the setup bytes. Then, for each
 * requested copy, it picks one receipt builder by the dayin_leixing string. Each builder reads
 * Tables[0] of PrintDs, pads its columns with the GB2312-width helpers and sends the text through
 * the static usb object, which every instance shares along with the static state flag. The two
 * standard-mode sample methods go through NativeWIN32 calls instead, and keep per-instance flags
 * so their bitmaps are sent to printer flash once.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;


using USBPRINTDLL;
using  launder.launder_class;

namespace launder.打印
{
    /// <summary>
    /// Holds the printer constants, the connection state and every receipt layout; Print relies on
    /// PrintDs, dayin_leixing, dayin_fenshu and Title being set before it runs, and PrintDs starts
    /// as null.
    /// </summary>
    class NoDriverPrint
    {
        #region VC错误信息定义
        /// <summary>
        /// Status codes for NativeWIN32 calls; the only one this class compares against is
        /// POS_SUCCESS, tested on the result of POS_SetMotionUnit.
        /// </summary>
        internal const int POS_SUCCESS = 1001;
        internal const int POS_FAIL = 1002;
        internal const int POS_ERROR_INVALID_HANDLE = 1101;
        internal const int POS_ERROR_INVALID_PARAMETER = 1102;
        internal const int POS_ERROR_NOT_BITMAP = 1103;
        internal const int POS_ERROR_NOT_MONO_BITMAP = 1104;
        internal const int POS_ERROR_BEYONG_AREA = 1105;
        internal const int POS_ERROR_INVALID_PATH = 1106;
        #endregion VC错误信息定义

        #region 打印机（共用）设置宏 
        internal const int POS_COM_ONESTOPBIT = 0;//串口通讯参数---停止位
        internal const int POS_COM_ONE5STOPBITS = 1;
        internal const int POS_COM_TWOSTOPBITS = 2;

        internal const int POS_COM_NOPARITY = 0;//串口通讯参数--奇偶校验
        internal const int POS_COM_ODDPARITY = 1;
        internal const int POS_COM_EVENPARITY = 2;
        internal const int POS_COM_MARKPARITY = 3;
        internal const int POS_COM_SPACEPARITY = 4;

        internal const int POS_COM_DTR_DSR = 0;//串口通讯参数--流控制
        internal const int POS_COM_RTS_CTS = 1;
        internal const int POS_COM_XON_XOFF = 2;

        internal const int POS_PAPER_OUT_MODE_CUT = 0; //出纸模式
        internal const int POS_PAPER_OUT_MODE_PEEL = 1;
        internal const int POS_PAPER_OUT_MODE_TEAR = 2;
        internal const int POS_PAPER_OUT_MODE_OTHER = 3;

        internal const int POS_PRINT_MODE_STANDARD = 0;//打印模式：1.标准模式；2.页面模式；3、黑标纸模式；4、白标纸模式
        internal const int POS_PRINT_MODE_PAGE = 1;
        internal const int POS_PRINT_MODE_BLACK_MARK_LABEL = 2;
        internal const int POS_PRINT_MODE_WHITE_MARK_LABEL = 3;
        #endregion 打印机（共用）设置宏 

        #region 打印机（共用）打印文本宏
        internal const int POS_FONT_TYPE_STANDARD = 0;//文字类型
        internal const int POS_FONT_TYPE_COMPRESSED = 1;
        internal const int POS_FONT_TYPE_UDC = 2;
        internal const int POS_FONT_TYPE_CHINESE = 3;

        internal const int POS_FONT_STYLE_NORMAL = 0;//文字样式（任意组合）
        /// <summary>
        /// The style values are distinct powers of two (8, 128, 256 up to 4096), so several can be
        /// OR-ed into one argument, while 0 sets no style bit at all.
        /// </summary>
        internal const int POS_FONT_STYLE_BOLD = 8;
        internal const int POS_FONT_STYLE_THIN_UNDERLINE = 128;
        internal const int POS_FONT_STYLE_THICK_UNDERLINE = 256;
        internal const int POS_FONT_STYLE_UPSIDEDOWN = 512;
        internal const int POS_FONT_STYLE_REVERSE = 1024;
        internal const int POS_FONT_STYLE_SMOOTH = 2048;
        internal const int POS_FONT_STYLE_CLOCKWISE_90 = 4096;

        internal const int POS_AREA_LEFT_TO_RIGHT = 0;//文字打印区域左下角坐标作为原点（X，Y），打印方向
        internal const int POS_AREA_BOTTOM_TO_TOP = 1;
        internal const int POS_AREA_RIGHT_TO_LEFT = 2;
        internal const int POS_AREA_TOP_TO_BOTTOM = 3;

        #endregion  打印机（共用）打印文本宏

        #region 打印机（共用）走纸切纸宏
        internal const int POS_CUT_MODE_FULL = 0;//切纸模式
        internal const int POS_CUT_MODE_PARTIAL = 1;
        #endregion  打印机（共用）走纸切纸宏

        #region 打印机（共用）打印图片宏
        internal const int POS_BITMAP_PRINT_NORMAL = 0;
        internal const int POS_BITMAP_PRINT_DOUBLE_WIDTH = 1;
        internal const int POS_BITMAP_PRINT_DOUBLE_HEIGHT = 2;
        internal const int POS_BITMAP_PRINT_QUADRUPLE = 3;
        internal const int POS_BITMAP_MODE_8SINGLE_DENSITY = 0;
        internal const int POS_BITMAP_MODE_8DOUBLE_DENSITY = 1;
        internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 32;
        internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 33;
        #endregion  打印机（共用）打印图片宏

        #region 打印机（共用）一维条码定义
        /// <summary>
        /// Barcode type codes run from 0x41 upward; printxing also reuses the CODE93 value 0x48,
        /// writing it as a raw command byte rather than passing it as a type argument.
        /// </summary>
        internal const int POS_BARCODE_TYPE_UPC_A = 0x41;
        internal const int POS_BARCODE_TYPE_UPC_E = 0x42;
        internal const int POS_BARCODE_TYPE_JAN13 = 0x43;
        internal const int POS_BARCODE_TYPE_JAN8 = 0x44;
        internal const int POS_BARCODE_TYPE_CODE39 = 0x45;
        internal const int POS_BARCODE_TYPE_ITF = 0x46;
        internal const int POS_BARCODE_TYPE_CODEBAR = 0x47;
        internal const int POS_BARCODE_TYPE_CODE93 = 0x48;
        internal const int POS_BARCODE_TYPE_CODE128 = 0x49;

        internal const int POS_HRI_POSITION_NONE = 0;
        internal const int POS_HRI_POSITION_ABOVE = 1;
        internal const int POS_HRI_POSITION_BELOW = 2;
        internal const int POS_HRI_POSITION_BOTH = 3;
        #endregion  打印机（共用）一维条码定义

        internal const int POS_OPEN_PARALLEL_PORT = 0x12; //并口号基


        /// <summary>
        /// Per-instance flags that record that the two bitmaps were already sent to flash for the
        /// 80 mm and 58 mm sample pages, so later calls on the same instance skip the download; a
        /// new NoDriverPrint instance downloads again.
        /// </summary>
        private bool bHasDownToFlash56 = false;
        private bool bHasDownToFlash80 = false;

        #region 标准模式打印函数中文区 80mm
        /// <summary>
        /// Prints a fixed sample page through NativeWIN32 in standard mode: it sets the motion
        /// unit, downloads two bitmaps once, prints text at several line spacings, a Code 128
        /// barcode and both stored bitmaps, then feeds and does a full cut.
        /// </summary>
        private void PrintInStandardMode80()
        {

            string[] pathNames = new string[2];

            // the unit conversion
            iReturndate = NativeWIN32.POS_SetMotionUnit(180, 180);
            // The return value goes into the static iReturndate, which all instances share; a
            // result other than POS_SUCCESS only sets Message, and the page is still sent after
            // it.
            if (iReturndate != POS_SUCCESS)
            {
                Message = "打印失败！";
            }

            pathNames[0] = @"Kitty.bmp";
            pathNames[1] = @"Look.bmp";
            // count has to match the number of filled entries in pathNames, here 2, because both
            // are passed to the download call together.
            int count = 2;

            // The flag is set right after the download call whatever that call returns, so this
            // instance does not repeat the download on later calls.
            if (bHasDownToFlash80 == false)
            {
                //打印图片始终下载到打印机的flash中
                NativeWIN32.POS_PreDownloadBmpsToFlash(pathNames, count);
                bHasDownToFlash80 = true;
            }

            //set in the sd state
            NativeWIN32.POS_SetMode(POS_PRINT_MODE_STANDARD);

            //左右边距设置
            NativeWIN32.POS_SetRightSpacing(0);

            //print characters in defined area
            NativeWIN32.POS_SetLineSpacing(100);

            // Line spacing is changed before each block, 100 for the heading, then 35 for the
            // Chinese lines and 24 for the body, and each value holds until the next
            // SetLineSpacing.
            NativeWIN32.POS_S_TextOut("Beiyang POS Printer", 50, 2, 3, POS_AREA_LEFT_TO_RIGHT, POS_FONT_STYLE_BOLD);

            NativeWIN32.POS_SetLineSpacing(35);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_TextOut("北洋热敏打印机", 20, 1, 1, POS_AREA_TOP_TO_BOTTOM, POS_FONT_STYLE_THICK_UNDERLINE);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("北 洋 热 敏 打 印 机", 20, 1, 1, POS_AREA_TOP_TO_BOTTOM, POS_FONT_STYLE_THIN_UNDERLINE);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_SetLineSpacing(24);
            NativeWIN32.POS_SetRightSpacing(0);
            NativeWIN32.POS_S_TextOut("BTP-2000CP", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);

            NativeWIN32.POS_S_TextOut("POS Thermal Printer", 200, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_SetRightSpacing(0);

            NativeWIN32.POS_S_TextOut("----------------------------------", 50, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("Barcode - Code 128", 160, 1, 1, POS_AREA_BOTTOM_TO_TOP, POS_FONT_STYLE_NORMAL);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            // The data string goes to the printer exactly as written here; the Code 128 type comes
            // from the constant defined above.
            NativeWIN32.POS_S_SetBarcode("*{1piaodanhao}*", 40, POS_BARCODE_TYPE_CODE128, 2, 50, POS_FONT_TYPE_COMPRESSED, 3, 19);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("----------------------------------", 50, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_TextOut("-------------> Logo 1", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();

            // Bitmaps are printed by their index, 1 and 2, which lines up with the two paths
            // handed to POS_PreDownloadBmpsToFlash earlier in this method.
            NativeWIN32.POS_S_PrintBmpInFlash(1, 20, POS_AREA_LEFT_TO_RIGHT);
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_TextOut("-------------> Logo 2", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_PrintBmpInFlash(2, 20, POS_AREA_LEFT_TO_RIGHT);//打印图片

            //print a text in the area
            NativeWIN32.POS_FeedLine();
            // The run of twelve FeedLine calls advances the paper clear of the last bitmap before
            // the full cut that follows.
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();

            //the access the paper
            NativeWIN32.POS_CutPaper(POS_CUT_MODE_FULL, 0);

            // Message is assigned here whatever the earlier return value was, so after this method
            // it always reads as success.
            Message = "打印成功!";
        }
        #endregion

        #region 标准模式打印函数中文区 50mm
        /// <summary>
        /// The same sample page as PrintInStandardMode80, but with two Code39 barcodes, only one
        /// feed before the cut, and its own download flag bHasDownToFlash56.
        /// </summary>
        private void PrintInStandardMode58()
        {

            string[] pathNames = new string[2];

            // the unit conversion
            iReturndate = NativeWIN32.POS_SetMotionUnit(180, 180);
            if (iReturndate != POS_SUCCESS)
            {
                Message = "打印失败！";
            }

            pathNames[0] = @"Kitty.bmp";
            pathNames[1] = @"Look.bmp";
            int count = 2;

            // This flag is separate from the 80 mm one, so running both sample methods on one
            // instance downloads the bitmaps twice, once for each.
            if (bHasDownToFlash56 == false)
            {
                //打印图片始终下载到打印机的flash中
                NativeWIN32.POS_PreDownloadBmpsToFlash(pathNames, count);
                bHasDownToFlash56 = true;
            }
            //set in the sd state
            NativeWIN32.POS_SetMode(POS_PRINT_MODE_STANDARD);

            //左右边距设置
            NativeWIN32.POS_SetRightSpacing(0);

            //print characters in defined area
            NativeWIN32.POS_SetLineSpacing(100);

            NativeWIN32.POS_S_TextOut("Beiyang POS Printer", 50, 2, 3, POS_AREA_LEFT_TO_RIGHT, POS_FONT_STYLE_BOLD);
            NativeWIN32.POS_SetLineSpacing(35);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("北洋热敏打印机", 20, 1, 1, POS_AREA_TOP_TO_BOTTOM, POS_FONT_STYLE_THICK_UNDERLINE);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("北 洋 热 敏 打 印 机", 20, 1, 1, POS_AREA_TOP_TO_BOTTOM, POS_FONT_STYLE_THIN_UNDERLINE);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_SetLineSpacing(24);
            NativeWIN32.POS_SetRightSpacing(0);
            NativeWIN32.POS_S_TextOut("BTP-2000CP", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);

            NativeWIN32.POS_S_TextOut("POS Thermal Printer", 200, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);


            NativeWIN32.POS_SetRightSpacing(0);
            NativeWIN32.POS_S_TextOut("----------------------------------", 50, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("Barcode - Code39", 160, 1, 1, POS_AREA_BOTTOM_TO_TOP, POS_FONT_STYLE_NORMAL);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            // Two barcodes are printed back to back here; the first carries a fixed value of 13 in
            // its last argument and the second carries 19.
            NativeWIN32.POS_S_SetBarcode("*PH000005*", 50, POS_BARCODE_TYPE_CODE39, 2, 50, POS_FONT_TYPE_COMPRESSED, 3, 13);
            NativeWIN32.POS_S_SetBarcode("*{1piaodanhao}*", 40, POS_BARCODE_TYPE_CODE39, 2, 50, POS_FONT_TYPE_COMPRESSED, 3, 19);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("----------------------------------", 50, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);

            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_TextOut("-------------> Logo 1", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_PrintBmpInFlash(1, 20, POS_AREA_LEFT_TO_RIGHT);
            NativeWIN32.POS_FeedLine();

            NativeWIN32.POS_S_TextOut("-------------> Logo 2", 20, 1, 1, POS_AREA_LEFT_TO_RIGHT, POS_FONT_TYPE_STANDARD);
            NativeWIN32.POS_FeedLine();
            NativeWIN32.POS_S_PrintBmpInFlash(2, 20, POS_AREA_LEFT_TO_RIGHT);//打印图片

            NativeWIN32.POS_FeedLine();
            // Only one FeedLine precedes the cut here, against twelve in the 80 mm layout.
            NativeWIN32.POS_CutPaper(POS_CUT_MODE_FULL, 0);
            Message = "打印成功!";


        }
        #endregion


        //端口打开
        public bool OpenDevice(int device)
        {
            #region
                // Tries USB first and then the parallel port named by DeviceLPTPort, and counts a
                // port as open only when ceshiprint's write probe finishes within its one-second
                // wait. state is static, so once any instance has left it at 1, both attempts are
                // skipped and the method returns true. An exception from the init or probe calls
                // sets Message and returns false.
                try
                {
                    if (state == -1)
                    {
                        //USB口
                        if (usb.OnInitUSB(0))
                        {
                            // state is set to 1 before the probe; a failed probe puts it back to
                            // -1, which is what lets the parallel-port branch below run.
                            state = 1;
                            result = ceshiprint();
                            if (!result)
                            {
                                state = -1;
                            }
                        }
                        else
                        {
                            state = -1;
                        }
                    }
                    // This branch runs only when USB did not end with state at 1, either because
                    // init failed or because the probe timed out.
                    if (state == -1)
                    {
                        //并口
                        if (usb.OnInitLptCort(DeviceLPTPort))
                        {
                            state = 1;
                            result = ceshiprint();
                            if (!result)
                            {
                                state = -1;
                            }
                        }
                        else
                        {
                            state = -1;
                        }
                    }
                      // Reaching this point with state still -1 means neither port opened and
                      // answered the probe.
                      if (state == -1)
                        {
                            return false;
                        }
                }
                catch 
                {
                    // The catch covers the USB attempt, the parallel attempt and both probes, so a
                    // throw from any of them ends the method here with no further attempt.
                    Message = "端口打开失败！";
                    return false;
                }
                return true;

            #endregion


        }


        //端口关闭
        public void CloseDevice()
        {
                // Closes both the NativeWIN32 handle and the usb connection, then sets state to -1
                // so the next Print goes through OpenDevice and its probe again.
                NativeWIN32.POS_Close();
                if (usb != null)
                usb.CloseConnection();
                state = -1;
                if (state > 0)
                {
                    Message = "端口关闭失败！";
                }
                else
                {
                   this. Message = "端口关闭成功！";
                }

        }

        //弹出打印钱箱
        public void OpenCashDrawer()
        {
            // Writes one fixed five-byte command straight through usb; it neither checks state nor
            // opens a port itself, so it relies on a port already opened by OpenDevice.
            byte[] FirByte = new byte[] {0x1B,0x70,0x00,0x30,0xC0 };
            usb.wr_data = FirByte;
            usb.USBDataWrite(FirByte.Length);
           
        }


        /// <summary>
        /// 打印小票
        /// </summary>
        /// <param name="piandanhao">小票打印命令</param>
        private void printxing(string piandanhao)
        {
            // The writes go out in a fixed order: setup bytes, several 3-byte settings, the start
            // bytes, the ticket number with two trailing zero bytes, the closing bytes, one zero
            // byte, and the final write. Each write sends the whole current array, so the in-place
            // edits below have to stay in this order.
            byte[] NumCombine = new byte[] { 0x1B, 0x61, 0x01 };
            usb.wr_data = NumCombine;
            usb.USBDataWrite(NumCombine.Length);
            //横向条码打印
            //模拟其他指令变异的处理部分
            byte[] bufCheck = new byte[] { 0x1D, (byte)POS_BARCODE_TYPE_CODE93, 0x00 }; //存储(GS H ) 或者（ GS i )口令
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);

            bufCheck[1] = 0x66;
            bufCheck[2] = 0x01;
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);

            bufCheck[1] = 0x68;
            bufCheck[2] = 0x60;
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);
            bufCheck[1] = 0x77;
            bufCheck[2] = 0x02;
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);


            // These three bytes go out just before the data block written next, so they must stay
            // right ahead of it.
            bufCheck[0] = 0x1D;
            bufCheck[1] = 0x6B;
            bufCheck[2] = 0x04;
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);

            // The ticket number is encoded with Encoding.Default and two NUL characters are
            // appended; for "PH05" that gives 4 text bytes plus 2 zero bytes, 6 in all.
            byte[] body = System.Text.Encoding.Default.GetBytes(piandanhao + "\x0\x0");
            usb.wr_data = body;
            usb.USBDataWrite(body.Length);


            //结束条码指令
            bufCheck[1] = (byte)POS_BARCODE_TYPE_CODE93;
            bufCheck[2] = 0x03;
            usb.wr_data = bufCheck;
            usb.USBDataWrite(bufCheck.Length);
            string  a = "\x0";
            // A single NUL goes out as its own write after the closing command and before the
            // final write.
            byte[] bb = System.Text.Encoding.Default.GetBytes(a);

            usb.wr_data = bb;
            usb.USBDataWrite(bb.Length);
            byte[] d = new byte[] { 0x1B, 0x61, 0x00 };//这一行的作用清除格式设置
            usb.wr_data = d;
            usb.USBDataWrite(d.Length);
        
        }



        /// <summary>
        /// 按指定方式打印
        /// </summary>
        public void Print()
        {
                // The paper width is read first because both SetUsbFont and the column widths set
                // below branch on Page_Size.
                GetPageSize();
                bool k = false;
                // state is static: below 1 means no verified open port, so OpenDevice is tried,
                // while exactly 1 means a port opened earlier is reused as is.
                if (state < 1)
                    k = OpenDevice(1);
                else if (state == 1)
                    k = true;
                // On failure the method returns without calling CloseDevice, leaving state forced
                // to -1.
                if (!k)
                {
                    MessageBox.Show("无法连接打印机端口!");
                    state = -1;
                    return;
                }

                result = false;

                // The port is probed again even right after OpenDevice probed it, so a printer
                // that went offline since an earlier Print is caught here, at the cost of one more
                // second.
                result = ceshiprint();
                if (!result)
                {
                    MessageBox.Show("请查看是否开启打印机!");
                    state = -1;
                    return;
                }


                // The setup bytes are sent once per Print call, before the first copy, and are not
                // repeated between copies.
                SetUsbFont();

            

                // Only the exact string "58" picks the narrow layout, with 30-byte lines and an
                // 18-byte value column; any other value, including the default "76", gets 45 and
                // 25.
                if (Page_Size == "58")
                {
                    Page_SizeLent = 30;
                    Page_ShortLent = 18;
                }
                else
                {
                    Page_SizeLent = 45;
                    Page_ShortLent = 25;
                }
                // dayin_fenshu copies are printed; a value of 0 or less prints none, but the
                // device is still closed after the loop.
                for (int m = 0; m < dayin_fenshu; m++)
                {

                    // Four types share the clothes-receipt layout, and USBSetShouYiPrint picks its
                    // title line from the same field; a dayin_leixing that matches none of these
                    // branches sends nothing for that copy.
                    if ((dayin_leixing == "收衣") || (dayin_leixing == "取衣") || (dayin_leixing == "返洗") || (dayin_leixing == "票单打印"))
                    {
                        USBSetShouYiPrint();

                    }
                    else if (dayin_leixing == "送洗")
                    {
                        USBSetSongXiPrint();

                    }
                    else if (dayin_leixing == "退款")
                    {
                        USBSetTuiKuanPrint();

                    }
                    else if (dayin_leixing == "发卡")
                    {
                        USBSetFaKaPrint();

                    }
                    else if (dayin_leixing == "充值")
                    {
                        USBSetChongZhiPrint();

                    }
                    else if (dayin_leixing == "补卡")
                    {
                        USBSetBuKaPrint();

                    }
                    else if (dayin_leixing == "退卡")
                    {
                        USBSetTuiKaPrint();
                    }
                    else if (dayin_leixing == "其他")
                    {
                        USBSetQiTaPrint();
                    }
                    else if (dayin_leixing == "结账单")
                    {
                        USBSetJieZhangDanPrint();
                    }
                    else if (dayin_leixing == "外店消费")
                    {
                        USBSetWaiDianxiaofei();
                    }


                    // The prompt appears only between copies, never after the last one; Cancel
                    // stops the remaining copies and falls through to CloseDevice.
                    if (m + 1 < dayin_fenshu)
                    {
                        DialogResult diares = MessageBox.Show("继续打印，请撕纸！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        if (diares == DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                }
                // The port is closed after every Print that gets this far, so the next call
                // reopens and reprobes it.
                CloseDevice();



        }

        //线程
        private void ReadDB()
        {
            // Runs on the probe thread: result is cleared first so a true left from an earlier
            // probe cannot count, and it is set to true only after the write returns.
            result = false;

            byte[] b = System.Text.Encoding.Default.GetBytes("\r");
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
            result = true;
        }



        /// <summary>
        /// 打印机测试
        /// </summary>
        /// <returns></returns>
        private bool ceshiprint()
        {
            //超时停止

            Thread th = new Thread(new ThreadStart(ReadDB));
            // A background thread does not keep the process alive, which matters if the write
            // never returns.
            th.IsBackground = true;
            th.Start();
            // The caller always waits the full second; if the write has not returned by then,
            // result is still false and the thread is aborted, so every probe costs one second.
            Thread.Sleep(1000);
            th.Abort();

            return result;
        }
        /// <summary>
        /// 收衣打印
        /// </summary>
        public void USBSetShouYiPrint()
        {
            // Builds the header in value1 and the body in value and sends them as two writes, with
            // the barcode written between them, so the barcode lands under the ticket number.
            // Header fields come from row 0, so an empty table makes Rows[0] throw
            // IndexOutOfRangeException before anything is sent.
            string value = "";
            string value1 = "";
            value1 = value1 + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            // Only 返洗, 收衣 and 票单打印 add a title line; 取衣, which Print also routes here, prints no
            // title.
            if (dayin_leixing == "返洗")
            {
                value1 = value1 + TextCenter(Page_SizeLent, "返洗单" + Title) + " \n";
            }
            else
                if (dayin_leixing == "收衣")
            {
                value1 = value1 + TextCenter(Page_SizeLent, "收衣单" + Title) + " \n";
            }
            else
                    if (dayin_leixing == "票单打印")
            {
                value1 = value1 + TextCenter(Page_SizeLent, "补打单" + Title) + " \n";
            }

            value1 = value1 + GetSplit("-", Page_SizeLent) + "\n";
            value1 = value1 + "联系地址: " + PrintDs.Tables[0].Rows[0]["lianxidizhi"].ToString() + " \n";
            value1 = value1 + "联系电话: " + PrintDs.Tables[0].Rows[0]["lianxidianhua"].ToString() + " \n";
            value1 = value1 + GetSplit("-", Page_SizeLent) + "\n";

            value1 = value1 + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["piaodanhao"].ToString()) + "\n";

            // The header has to go out before printxing so that the barcode prints below the
            // centred ticket number.
            byte[] b = System.Text.Encoding.Default.GetBytes(value1);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);

            printxing(PrintDs.Tables[0].Rows[0]["piaodanhao"].ToString());

            value = value + "收衣时间:" + PrintDs.Tables[0].Rows[0]["shouyi_date"].ToString() + " \n";

            value = value + "取衣时间:" + PrintDs.Tables[0].Rows[0]["quyi_date"].ToString() + " \n";
            value += "衣物号   名称 金额 颜色 特征\n";
            value += "品  牌   附件 状态  服务项目\n";
            value += GetSplit("-", Page_SizeLent) + "\n";
            string temp = "";
            Decimal jianshu;
            jianshu = 0;
            // sp joins the colour, feature, brand, accessory and status fields with dashes, while
            // the first three fields on each item's first line are joined with spaces.
            string sp = "-";
            // Each item takes two text lines; a dashed separator follows every item only when
            // there is more than one, since the closing separator below already follows a single
            // item.
            for (int i = 0; i < PrintDs.Tables[0].Rows.Count; i++)
            {
                DataRow dr = PrintDs.Tables[0].Rows[i];
                string temp1 = "";
                temp1 = temp1 + dr["tiaoxingmahao"].ToString()+" ";
                temp1 = temp1 + dr["yiwu_name"].ToString() + " ";
                temp1 = temp1 + dr["yiwu_danjia"].ToString() + " ";
                temp1 = temp1 + dr["yiwu_color"].ToString() + sp;
                temp1 = temp1 + dr["yiwu_wangge"].ToString() + sp;

                string temp2 = "";
                temp2 = temp2 + dr["yiwu_pinpai"].ToString() + sp;
                temp2 = temp2 + dr["yiwu_fujian"].ToString() + sp;
                temp2 = temp2 + dr["yiwu_zhuangtai"].ToString() + sp;
                temp2 = temp2 + dr["server_type"].ToString() + "\n";

                // jianshu is summed as Decimal; an empty or non-numeric cell makes Decimal.Parse
                // throw after the header and barcode are already printed, so the body is never
                // sent.
                jianshu += Decimal.Parse(dr["jianshu"].ToString());
                temp = temp + temp1 + temp2;
                if (PrintDs.Tables[0].Rows.Count > 1)
                {
                    temp = temp + GetSplit("-", Page_SizeLent) + "\n";
                }
            }
            value = value + temp;
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            temp = "";
            Double quyujia;
            quyujia = 0;
            // A second pass over the rows: area lines are written only for items whose
            // quyu_yijiahao is not the string "0", but every item's yiwu_danjia is added into
            // quyujia.
            for (int i = 0; i < PrintDs.Tables[0].Rows.Count; i++)
            {
                DataRow dr = PrintDs.Tables[0].Rows[i];
                if (dr["quyu_yijiahao"].ToString() != "0")
                {
                    temp = temp + dr["tiaoxingmahao"].ToString() + "  ";
                    temp = temp + dr["jianshu"].ToString() + " 件 ";
                    temp = temp + dr["quyu_mingcheng"].ToString() + "\t";
                    temp = temp + dr["quyu_yijiahao"].ToString()+ "\n";
                }

                // Example: unit prices 15 and 20.5 give quyujia 35.5, which the F2 format below
                // prints as "35.50".
                Double t = Double.Parse(dr["yiwu_danjia"].ToString());
                quyujia = quyujia + t;
            }


            value = value + temp;
            // The separator after the area lines needs both at least one area line and a row 0
            // quyu_yijiahao other than "0", so area lines that come only from later rows get no
            // separator.
            if (temp != "")
            {
                if (PrintDs.Tables[0].Rows[0]["quyu_yijiahao"].ToString() != "0")
                {
                    value = value + GetSplit("-", Page_SizeLent) + "\n";
                }
            }
           

            value = value + "衣物件数:" + jianshu.ToString() + "件 ";

            value = value + "操作员:" + PrintDs.Tables[0].Rows[0]["shouyinyuan"].ToString() + "\n";

            value = value + "合计金额: " + TextRight(Page_ShortLent, quyujia.ToString("F2")) + "元\n";

            value = value + "应收金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["yingshou_jine"].ToString()) + "元\n";
            value = value + "实收金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["shishou_jine"].ToString()) + "元\n";
            // The balance and card lines appear only when row 0 has a non-empty kahao.
            if (PrintDs.Tables[0].Rows[0]["kahao"].ToString() != "")
            {
                value = value + "充值余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
                value = value + "赠款余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["f_zengkuan"].ToString()) + "元\n";
                // Text fields get Page_ShortLent + 2 bytes, two more than the amount fields, which
                // are followed by the two-byte 元; with 25, both "合计金额: " + 25 + 元 and "会员卡名: " +
                // 27 end at byte 37.
                value = value + "会员卡名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["ka_name"].ToString()) + " \n";
                value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + " \n";
            }
          
            value = value + "顾客姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + " \n";
            value = value + "顾客电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + " \n";

            value = value + "顾客须知: " + PrintDs.Tables[0].Rows[0]["gongsijianjie"].ToString() + "\n";
            // The trailing blank lines feed the paper out; unlike the other layouts, this one
            // appends no escape-sequence trailer.
            value += "顾客签字: ______________\n \n\n\n\n\n\n";
            b = System.Text.Encoding.Default.GetBytes(value);
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// Centres the text by its GB2312 byte count, so each Chinese character counts as two
        /// columns. Example: count 45 and "收衣单" (6 bytes) give (45 - 6) / 2 = 19 leading spaces,
        /// and only the left side is padded. Text wider than count gives a negative Head and no
        /// padding.
        /// </summary>
        private string TextCenter(int count, string text)
        {
            int len = System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);
            int Head = (count - len) / 2;

            string value = "";
            for (int i = 0; i < Head; i++)
            {
                value = value + " ";
            }
            return value + text;
        }

        /// <summary>
        /// 固定符号右边长度
        /// </summary>
        /// <param name="count"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private string TextRight(string head, int count, string text)
        {
            // Null or empty text becomes "0", and any value that parses to zero returns an empty
            // string, so the whole labelled line, head and newline included, is left out.
            // Non-numeric text makes Double.Parse throw.
            if (text == null||text=="") text = "0";
            if (Double.Parse(text) == 0)
                return "";
            int len = System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);
            // Example: head "收衣金额: ", count 25 and text "120.5" (5 bytes) give 20 spaces, followed
            // by the text, 元 and a newline.
            int right = count - len;

            string value = "";
            for (int i = 0; i < right; i++)
            {
                value = value + " ";
            }
            return head + value + text + "元\n";//" \n"
        }

        /// <summary>
        /// Right-aligns text in count GB2312 bytes and adds no line break; unlike the
        /// three-argument overload, it prints zero and empty values as they are. Text longer than
        /// count is returned with no padding.
        /// </summary>
        private string TextRight(int count, string text)
        {

            int len = System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);
            int right = count - len;

            string value = "";
            for (int i = 0; i < right; i++)
            {
                value = value + " ";
            }
            return value + text;
        }

        /// <summary>
        /// Pads after the text up to count GB2312 bytes; a 4-character Chinese name (8 bytes) in 10
        /// gets two trailing spaces, and a name over count gets none.
        /// </summary>
        private string TextLeft(int count, string text)
        {
            int len = System.Text.Encoding.GetEncoding("gb2312").GetByteCount(text);
            int right = count - len;
            string value = "";
            for (int i = 0; i < right; i++)
            {
                value = value + " ";
            }
            return text + value;
        }
        /// <summary>
        /// USB打印送洗单
        /// </summary>
        public void USBSetSongXiPrint()
        {
            // Builds the whole 送洗 receipt as one string and sends it in a single write, one
            // two-line block per item with no separator between items.
            string value = "";
            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "本次送洗的衣物") + " \n";

            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value += "编号   名称    颜色     附件 \n瑕疵    服务项目   收衣时间\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            string temp = "";
            Decimal jianshu;
            jianshu = 0;
            for (int i = 0; i < PrintDs.Tables[0].Rows.Count; i++)
            {
                DataRow dr = PrintDs.Tables[0].Rows[i];
                temp = temp + dr["tiaoxingmahao"].ToString() + "  ";
                temp = temp + dr["yiwu_name"].ToString() + "  ";
                temp = temp + dr["yiwu_color"].ToString() + " ";
                // The newline plus space splits each item, so the second line starts with a space
                // and holds the status, the service and the receive date.
                temp = temp + dr["yiwu_fujian"].ToString() + "\n ";
                temp = temp + dr["yiwu_zhuangtai"].ToString() + " ";
                temp = temp + dr["server_type"].ToString() + " ";
                // shouyi_date must parse as a DateTime and is printed as a short date in the
                // current culture; an unparsable value throws before anything is written.
                temp = temp + DateTime.Parse(dr["shouyi_date"].ToString()).ToShortDateString() + "\n";
                jianshu += Decimal.Parse(dr["jianshu"].ToString());
            }
            value = value + temp;
            value = value + GetSplit("-", Page_SizeLent) + "\n";

            value = value + "衣物件数: " + TextRight(Page_ShortLent, jianshu.ToString()) + "件\n";
            value = value + "操 作 员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["jiaojieyuan"].ToString()) + " \n";
            value = value + "送洗单号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["songxiID"].ToString()) + " \n";
            value = value + "操作时间: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["fasong_date"].ToString()) + " \n";
            // The same five blank lines and escape-sequence trailer end every layout except the
            // clothes receipt.
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// USB打印   退款打印
        /// </summary>
        public void USBSetTuiKuanPrint()
        {
            string value = "";
            string value1 = "";
            // The shop name here comes from the dianming and roadname columns, not the dayin_
            // columns that most other layouts read.
            value1 = value1 + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dianming"].ToString() + PrintDs.Tables[0].Rows[0]["roadname"].ToString()) + " \n";

            // The 退款单 title goes into value, not value1, so it prints after the ticket number and
            // separator that are sent first.
            value = value + TextCenter(Page_SizeLent, "退款单" + Title) + " \n";
            value1 = value1 + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["piaodanhao"].ToString()) + " \n";
            value1 = value1 + GetSplit("-", Page_SizeLent) + "\n";

            // The header is sent on its own, before the item loop runs, so a parse failure in the
            // loop below leaves only the header printed.
            byte[] b1 = System.Text.Encoding.Default.GetBytes(value1);//发送的标题
            usb.wr_data = b1;
            usb.USBDataWrite(b1.Length);


            value = value + "编号  名称   颜色  服务项目 金额\n";

            value = value + GetSplit("-", Page_SizeLent) + "\n";
            string temp = "";
            Decimal jianshu = 0;
            for (int i = 0; i < PrintDs.Tables[0].Rows.Count; i++)
            {
                DataRow dr = PrintDs.Tables[0].Rows[i];
                temp = temp + dr["tiaoxingmahao"].ToString() + " ";
                temp = temp + dr["yiwu_name"].ToString() + "  ";
                temp = temp + dr["yiwu_color"].ToString() + " ";
                temp = temp + dr["server_type"].ToString() + " ";
                temp = temp + dr["yiwu_danjia"].ToString() + "\n";
                // As in the clothes receipt, a non-numeric jianshu makes Decimal.Parse throw
                // partway through, after the header has been written.
                jianshu += Decimal.Parse(dr["jianshu"].ToString());
            }
            value = value + temp;
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "衣物件数: " + TextRight(Page_ShortLent, jianshu.ToString()) + "件\n";
            value = value + "退款方式: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["fukuan_type"].ToString()) + "\n";
            value = value + "实退金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["tuikuan_jine"].ToString()) + "元\n";
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + "\n";
            value = value + "顾客姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "顾客电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "操 作 员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["tuikuanyuan"].ToString()) + "\n";
            value = value + "操作时间: " + PrintDs.Tables[0].Rows[0]["tuikuan_date"].ToString() + " \n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// USB打印   发卡打印
        /// </summary>
        public void USBSetFaKaPrint()
        {
            // Prints one card-issue receipt, taking every field from row 0 only; further rows are
            // ignored.
            string value = "";

            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "发卡票单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + "\n";
            value = value + "会员姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "会员电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "会员卡名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["ka_name"].ToString()) + "\n";
            // The rate is printed as stored, followed by a percent sign, with no scaling.
            value = value + "优惠比率: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["f_zhekou"].ToString()) + "%\n"; ;
            value = value + "充值金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["ka_shishoufei"].ToString()) + "元\n";
            value = value + "赠款金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["f_zengkuan"].ToString()) + "元\n";
            value = value + "卡内余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            // ka_shishoufei is printed twice, once as the top-up amount above and once as the
            // received amount here.
            value = value + "实收金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["ka_shishoufei"].ToString()) + "元\n";
            value = value + "操作日期: " + PrintDs.Tables[0].Rows[0]["kaihu_date"].ToString() + " \n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }
        /// <summary>
        /// USB打印   充值票单打印
        /// </summary>
        public void USBSetChongZhiPrint()
        {
            // Same layout as the card-issue receipt, except that the gift line reads money and an
            // extra line shows the gift balance from f_zengkuan.
            string value = "";

            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "充值票单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + "\n";
            value = value + "会员姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "会员电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "会员卡名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["ka_name"].ToString()) + "\n";
            value = value + "优惠比率: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["f_zhekou"].ToString()) + "%\n"; ;
            value = value + "充值金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["ka_shishoufei"].ToString()) + "元\n";
            value = value + "赠款金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["money"].ToString()) + "元\n";
            value = value + "卡内余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
            value = value + "赠款余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["f_zengkuan"].ToString()) + "元\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "操作员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["chongzhi_dianyuan"].ToString()) + "\n";
            value = value + "操作日期: " + PrintDs.Tables[0].Rows[0]["chongzhi_date"].ToString() + "\n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }
        /// <summary>
        /// USB打印   补卡票单打印
        /// </summary>
        public void USBSetBuKaPrint()
        {
            // Card-replacement receipt; here even the balance and the received amount use the
            // wider Page_ShortLent + 2 column, so their 元 sits two bytes further right than on the
            // other receipts.
            string value = "";

            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "补卡票单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + "\n";
            value = value + "会员姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "会员电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "会员卡名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["ka_name"].ToString()) + "\n";
            value = value + "优惠比率: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["f_zhekou"].ToString()) + "%\n"; ;
            value = value + "卡内余额: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "实收金额: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["buka_shoufei"].ToString()) + "元\n";
            value = value + "操作员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["buka_dianyuan"].ToString()) + "\n";
            value = value + "操作日期: " + PrintDs.Tables[0].Rows[0]["buka_date"].ToString() + "\n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }
        /// <summary>
        /// USB打印   退卡票单打印
        /// </summary>
        public void USBSetTuiKaPrint()
        {
            string value = "";

            // The shop heading reads the Expr2 and Expr1 columns of row 0 instead of
            // dayin_dianming and dayin_luming.
            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["Expr2"].ToString() + PrintDs.Tables[0].Rows[0]["Expr1"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "退卡票单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["kahao"].ToString()) + "\n";
            value = value + "会员姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "会员电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "会员卡名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["ka_name"].ToString()) + "\n";
            value = value + "优惠比率: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["f_zhekou"].ToString()) + "%\n"; ;
            value = value + "卡内余额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            // kaneiyue fills both the balance line and the amount-due line.
            value = value + "应退金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["kaneiyue"].ToString()) + "元\n";
            value = value + "实退金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["tuikuan_jine"].ToString()) + "元\n";
            value = value + "操作员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huishou_dianyuan"].ToString()) + "\n";
            value = value + "操作日期: " + PrintDs.Tables[0].Rows[0]["huishou_date"].ToString() + " \n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// USB打印   其他票单打印
        /// </summary>
        public void USBSetQiTaPrint()
        {
            string value = "";
            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dayin_dianming"].ToString() + PrintDs.Tables[0].Rows[0]["dayin_luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "其他消费票单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            // This layout reads the card number from huiyuan_kahao, and yingshou_jine fills both
            // the charge line and the amount-due line.
            value = value + "会员卡号: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_kahao"].ToString()) + "\n";
            value = value + "会员姓名: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_name"].ToString()) + "\n";
            value = value + "会员电话: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["huiyuan_shouji"].ToString()) + "\n";
            value = value + "服务名称: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["fuwu_name"].ToString()) + "\n";
            value = value + "消费金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["yingshou_jine"].ToString()) + "元\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "应收金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["yingshou_jine"].ToString()) + "元\n";
            value = value + "实收金额: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["xiaofei_jine"].ToString()) + "元\n";
            value = value + "操作员: " + TextRight(Page_ShortLent + 2, PrintDs.Tables[0].Rows[0]["shouyinyuan"].ToString()) + "\n";
            value = value + "操作日期: " + PrintDs.Tables[0].Rows[0]["xiaofeidate"].ToString() + "\n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// USB打印   结账单打印
        /// </summary>
        public void USBSetJieZhangDanPrint()
        {
            // danhao keys every GetJieZhangSub lookup below, so all the detail lines belong to
            // this one settlement.
            string value = "\n";
            string danhao = PrintDs.Tables[0].Rows[0]["jiezhang_danhao"].ToString();

            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["dianming"].ToString() + PrintDs.Tables[0].Rows[0]["luming"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "结账单" + Title) + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["id"].ToString()) + " \n";
            // Amount lines use the three-argument TextRight, so any zero or empty amount drops its
            // whole line. Indented sub-lines shrink count to keep the right edges level: "收衣金额: "
            // is 10 bytes with count 25, and "  现金金额: " is 12 bytes with count 23, both 35 in all.
            value = value + TextRight("收衣金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["shouyi"].ToString());
            value = value + TextRight("  现金金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["shouyi_xianjin"].ToString());
            value = value + TextRight("  优惠卡金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["shouyi_youhui"].ToString());
            value = value + TextRight("  储值卡金额:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["shouyi_chuzhi"].ToString());
            // Per-category detail lines from treeview_kainfo go in right after the matching
            // stored-value line, with the category passed as type.
            value = value + GetJieZhangSub(danhao, "收衣");
            value = value + TextRight("  银联卡金额:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["shouyi_yinlian"].ToString());
            value = value + TextRight("  赠款金额:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["shouyizengkuan"].ToString());
            value = value + GetJieZhangSub(danhao, "收赠");
            value = value + TextRight("取衣金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["quyi"].ToString());
            value = value + TextRight("  现金金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["quyi_xianjin"].ToString());
            value = value + TextRight("  优惠卡金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["quyi_youhui"].ToString());
            value = value + TextRight("  储值卡金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["quyi_chuzhi"].ToString());
            value = value + GetJieZhangSub(danhao, "取衣");
            value = value + TextRight("  赠款金额:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["quyizengkuan"].ToString());
            value = value + GetJieZhangSub(danhao, "取赠");
            value = value + TextRight("  银联卡金额: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["quyi_yinlian"].ToString());
            value = value + TextRight("办卡金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["bankajine"].ToString());
            value = value + TextRight("补卡金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["buka_shoufei"].ToString());
            value = value + TextRight("充值金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["xukajine"].ToString());
            value = value + TextRight("退卡金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["tuika_jine"].ToString());
            value = value + TextRight("退款金额: ", Page_ShortLent, PrintDs.Tables[0].Rows[0]["tuikuan"].ToString());
            value = value + TextRight("  现金退款: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["tuikuan_xianjin"].ToString());
            value = value + TextRight("  优惠卡退款: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["tuikuan_youhui"].ToString());
            value = value + TextRight("  储值卡退款:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["tuizeng"].ToString());
            value = value + GetJieZhangSub(danhao, "退赠");
            // These lines use fixed widths rather than Page_ShortLent: "未付款金额:" is 11 bytes plus
            // 17, and "其他收入金额: " is 14 plus 14, both 28, so they do not change with the 58 mm
            // setting.
            value = value + TextRight("未付款金额:", 17, PrintDs.Tables[0].Rows[0]["f_weifukuan"].ToString());
            value = value + TextRight("储值卡金额:", 17, PrintDs.Tables[0].Rows[0]["chuzhika_xiaofei"].ToString());
            value = value + TextRight("其他收入金额: ", 14, PrintDs.Tables[0].Rows[0]["qitashouru"].ToString());
            value = value + TextRight("其他消费金额: ", 14, PrintDs.Tables[0].Rows[0]["qitaxiaofei"].ToString());
            value = value + TextRight("  现金付款: ", Page_ShortLent - 2, PrintDs.Tables[0].Rows[0]["qitaxianjin"].ToString());
            value = value + TextRight("  储值卡付款:", Page_ShortLent - 3, PrintDs.Tables[0].Rows[0]["qitachuzhi"].ToString());
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            // The totals use the two-argument TextRight, so they print even when they are zero or
            // empty.
            value = value + "合计金额: " + TextRight(13, PrintDs.Tables[0].Rows[0]["heji_zonge"].ToString()) + "元\n";
            value = value + "现金总额: " + TextRight(13, PrintDs.Tables[0].Rows[0]["xianjin_zonge"].ToString()) + "元\n";
            value = value + "结 账 员: " + TextRight(13, PrintDs.Tables[0].Rows[0]["jiezhangyuan"].ToString()) + "\n";
            value = value + "上次结账时间:" + PrintDs.Tables[0].Rows[0]["sc_jiezhang_date"].ToString() + "\n";
            value = value + "结账时间:    " + PrintDs.Tables[0].Rows[0]["jiezhang_date"].ToString() + " \n";
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }

        /// <summary>
        /// USB打印   外店消费打印
        /// </summary>
        public void USBSetWaiDianxiaofei()
        {
            // Prints a heading from row 0's roadname, then the date range, then one line per row
            // of the table.
            string value = "";

            value = value + TextCenter(Page_SizeLent, PrintDs.Tables[0].Rows[0]["roadname"].ToString()) + " \n";
            value = value + TextCenter(Page_SizeLent, "外店消费对账单") + " \n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            value = value + "开始时间: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["dt_start"].ToString()) + "\n";
            value = value + "截止时间: " + TextRight(Page_ShortLent, PrintDs.Tables[0].Rows[0]["dt_end"].ToString()) + "\n";
            value = value + GetSplit("-", Page_SizeLent) + "\n";
            string temp = "";
            for (int i = 0; i < PrintDs.Tables[0].Rows.Count; i++)
            {
                DataRow dr = PrintDs.Tables[0].Rows[i];
                // Each row shows the shop name padded to 10 bytes, then the amount right-aligned
                // in Page_ShortLent bytes, then 元; a name over 10 bytes pushes its amount to the
                // right.
                temp = temp + TextLeft(10, dr["faka_luming"].ToString()) + TextRight(Page_ShortLent, dr["xiaofeijine"].ToString()) + "元\n";

            }
            value = value + temp;
            value += "\n\n\n\n\n" + "\x1b" + "@" + "\x1b" + "!" + "\x0";
            byte[] b = System.Text.Encoding.Default.GetBytes(value);//发送的标题
            usb.wr_data = b;
            usb.USBDataWrite(b.Length);
        }
        /// <summary>
        /// 获取结账单的各项详细信息
        /// </summary>
        /// <param name="danhao">结账单号</param>
        /// <param name="type">收衣、取衣、收赠、取赠</param>
        /// <returns>返回各宝详情字符值</returns>
        
        private string GetJieZhangSub(string danhao, string type)
        {
            // Lists the columns of treeview_kainfo from the SQL Server syscolumns view, then, for
            // each column other than id, piaodanhao and tree_name, runs one query for that
            // column's value in the row that matches danhao and type. With n such columns, each
            // call costs n + 1 queries.
            DataSet DsColumn = null;
            string value = "";
            string sql = "select name from syscolumns where id=object_id('treeview_kainfo')";
            DsColumn = local_class.p_dataset(sql, "syscolumns");
            for (int i = 0; i < DsColumn.Tables[0].Rows.Count; i++)
            {
                string columnname = DsColumn.Tables[0].Rows[i][0].ToString();//获取列名
                if (columnname != "id" && columnname != "piaodanhao" && columnname != "tree_name")//票单
                {
                    // The column name is wrapped in brackets, and single quotes in danhao and type
                    // are doubled, so each value stays inside its string literal.
                    string columnvalue = local_class.p_fieldvalue("select  [" + columnname + "]  from" + "  treeview_kainfo where" + " piaodanhao='" + (danhao ?? "").Replace("'", "''") + "'" +
                        "  and" + " tree_name='" + (type ?? "").Replace("'", "''") + "' ", "treeview_kainfo", columnname).ToString();
                    // The column name itself becomes the label, indented four spaces; zero or
                    // empty values are dropped by TextRight, so a category whose values are all
                    // zero adds nothing.
                    value += TextRight("    " + columnname, 17, columnvalue);
                }
            }
            return value;
        }

        /// <summary>
        /// usb打印初始化
        /// </summary>
        private void SetUsbFont()
        {
            //设置行间距为3.75mm
            byte[] NumCombine = new byte[] { 0x1D, 0x4B, 22 };
            // This is the first of two 3-byte setup writes that Print sends after the probe and
            // before any receipt text.
            usb.wr_data = NumCombine;
            usb.USBDataWrite(NumCombine.Length);

            byte[] NumCombineone;

            // The second command's bytes are chosen by Page_Size, with "58" tested exactly as in
            // Print.
            if (Page_Size == "58")
            {
                NumCombineone = new byte[] { 0x1D, 0x21, 0x00 };
            }
            else
            {
                NumCombineone = new byte[] { 0x1D, 0x21, 0x0 };
            }
            usb.wr_data = NumCombineone;
            usb.USBDataWrite(NumCombine.Length);
        }

        /// <summary>
        /// Repeats values count times, so ("-", 30) gives 30 dashes; a count of 0 or less gives an
        /// empty string.
        /// </summary>
        private string GetSplit(string values, int count)
        {
            string value = "";
            for (int i = 0; i < count; i++)
            {
                value = value + values;
            }
            return value;
        }
        //获取打印机类型
        private void get_printtype()
        {
            // Reads PrintType from SetHardware.ini under start_path: 1 sets DeviceType to 1, 0
            // sets it to 3, and any other number leaves it as it is. A missing file leaves the
            // default 3, and a non-numeric value makes int.Parse throw.
            string path = start_path;
            Print_InI.inipath = path + @"\SetHardware.ini";

            if (Print_InI.ExistINIFile())
            {
                int dayintype = int.Parse(Print_InI.IniReadValue("Print", "PrintType"));
                if (dayintype == 1)
                    DeviceType = 1;//PosMate;
                if (dayintype == 0)
                    DeviceType = 3;// Nvram;

            }
        }
        //截取打印字符并换行
        public string GetStrLength(string str)
        {
            // Counts 2 for any character that Encoding.Default encodes in more than one byte and 1
            // otherwise. At the first character that brings the total to Page_SizeLent, it inserts
            // a newline and four spaces before that character and returns, so at most one break is
            // added. Example: with Page_SizeLent 30 and 20 Chinese characters, the total reaches
            // 30 at index 14, so 14 characters stay on the first line and 6 move to the indented
            // second line.
            int k = 0;
            string newstrone = str;
            for (int i = 0; i < str.Length; i++)
            {
                byte[] b = System.Text.Encoding.Default.GetBytes(str.Substring(i, 1));
                if (b.Length > 1) k = k + 2;
                else
                    k = k + 1;
                if (k >= Page_SizeLent)
                {
                    newstrone = newstrone.Insert(i, "\n    ");
                    return newstrone;

                }
            }
            return newstrone;
        }

        private void GetPageSize()
        {
            // Reads the paper column of chuansongdai and stores the string unchanged, so only an
            // exact "58" later selects the narrow widths.
            string temp = local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();
            Page_Size = temp;
        }
        #region 字段定义
        /// <summary>
        /// The port name OpenDevice falls back to when USB does not open or does not answer the
        /// probe.
        /// </summary>
        public String DeviceLPTPort = "LPT1";
        public String DeviceCOMPort = "COM1";

        /// <summary>
        /// Keeps 3 unless get_printtype reads 1 from the ini file.
        /// </summary>
        public int DeviceType = 3;
        public int PageWidth = 58;

        /// <summary>
        /// Holds the last status text set by OpenDevice, CloseDevice or the sample-page methods.
        /// </summary>
        public string Message = "";
        /// <summary>
        /// Selects the receipt layout in Print; the value has to match one of the exact strings
        /// tested there, otherwise nothing is printed.
        /// </summary>
        public string dayin_leixing = "收衣";
        /// <summary>
        /// Static, so all instances share it: -1 means no verified open port, and 1 means
        /// OpenDevice found one that answered the probe.
        /// </summary>
        public static int state = -1;
        /// <summary>
        /// Print's layouts all read Tables[0], and most header and total fields come from Rows[0].
        /// </summary>
        public DataSet PrintDs = null;
        /// <summary>
        /// Number of copies Print makes, with a tear-off prompt between them.
        /// </summary>
        public int dayin_fenshu = 1;
       

        private int PrintType = 0;
        /// <summary>
        /// Written by ReadDB on the probe thread and read by ceshiprint after its one-second wait.
        /// </summary>
        private bool result = false;
        #endregion
        #region 类声明
        public string start_path = "";
        launder.launder_class.INIClass Print_InI = new launder.launder_class.INIClass();

        launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        /// <summary>
        /// Static and created once per process, so every instance writes through the same
        /// connection and CloseDevice on any instance closes it for all.
        /// </summary>
        public static USBPRINTDLL.Cusb2 usb = new Cusb2();
        #endregion

        /// <summary>
        /// Any value other than "58" selects the wide layout, so this default means 45/25 until
        /// GetPageSize overwrites it.
        /// </summary>
        private string Page_Size = "76";
        /// <summary>
        /// Full line width in GB2312 bytes for centring and dashed separators, while Page_ShortLent
        /// is the value column width; Print resets both on every call.
        /// </summary>
        private int Page_SizeLent = 45;
        private int Page_ShortLent = 25;

        /// <summary>
        /// Appended to each receipt title, after the receipt type word.
        /// </summary>
        public string Title = "";

        /// <summary>
        /// Static holder for the last POS_SetMotionUnit return value, shared across instances.
        /// </summary>
        public static int iReturndate;
    }

}
