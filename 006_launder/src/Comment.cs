/*
 * Gathers static helpers for a laundry point-of-sale client. They push template messages to
 * members through a remote web service, back up a database remotely and download the file, format
 * greetings and fixed-width receipt text, and send raw bytes to the printer through native calls
 * into POSDLL.dll. The two messaging methods resolve a member card number to a Uid in Vipinfo4wx
 * through the shared helper. They send nothing unless the static Fasongmuban flag is set. The
 * drawer path opens the default printer with POS_Open and keeps the handle in RJuBing, then writes
 * bytes between POS_StartDoc and POS_EndDoc and closes the port.
 */
using System;
using System.Text;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading;


using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec;
using System.Windows.Forms;
using System.IO;

using System.Data;
using System.Management;
using System.Net;
using System.Data.SqlClient;
using launder.launder_class;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Data.SqlTypes;


namespace launder
{
	public class Comment
	{
        /// <summary>
        /// Single query helper shared by the two messaging methods; it is created once, when the
        /// class is first used.
        /// </summary>
        static local_class helper = new local_class();
        /// <summary>
        /// Native entry points into POSDLL.dll, each returning the library's own status value; from
        /// this class only POS_Open, POS_StartDoc, POS_WriteFile, POS_EndDoc and POS_Close are
        /// called, all from NewMethod.
        /// </summary>
        [DllImport("POSDLL.dll", EntryPoint = "POS_KickOutDrawer", SetLastError = true)]
        public static extern int POS_KickOutDrawer(int nID, int nOnTimes, int nOffTimes);

        /// <summary>
        /// The port name is marshalled as an ANSI LPStr; NewMethod passes the trimmed default
        /// printer name here and reads a return of -1 as failure.
        /// </summary>
        [DllImport("POSDLL.dll", EntryPoint = "POS_Open", CharSet = CharSet.Ansi)]
        public static extern int POS_Open([MarshalAs(UnmanagedType.LPStr)]string pszPortName,int nComBaudrate,int nComDataBits,int nComStopBits,int nComParity,int nComFlowControl);



        [DllImport("POSDLL.dll", EntryPoint = "POS_CutPaper", SetLastError = true)]
        public static extern int POS_CutPaper(int nMode, int nDistance);

        [DllImport("POSDLL.dll", EntryPoint = "POS_SetRightSpacing", SetLastError = true)]
        public static extern int POS_SetRightSpacing(int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_SetLineSpacing", SetLastError = true)]
        public static extern int POS_SetLineSpacing(int nDistance);

        [DllImport("POSDLL.dll", EntryPoint = "POS_FeedLine")]
        public static extern int POS_FeedLine();


        [DllImport("POSDLL.dll", EntryPoint = "POS_SetCharSetAndCodePage")]
        public static extern int POS_SetCharSetAndCodePage(int nCharSet, int nCodePage);


        [DllImport("POSDLL.dll", EntryPoint = "POS_SetMotionUnit")]
        public static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);

        [DllImport("POSDLL.dll", EntryPoint = "POS_SetMode")]
        public static extern int POS_SetMode(int nPrintMode);


        [DllImport("POSDLL.dll", EntryPoint = "POS_Reset", SetLastError = true)]
        public static extern int POS_Reset();

        [DllImport("POSDLL.dll", EntryPoint = "POS_Close", SetLastError = true)]
        public static extern int POS_Close();

        [DllImport("POSDLL.dll", EntryPoint = "POS_PreDownloadBmpToRAM")]
        public static extern int POS_PreDownloadBmpToRAM(string pszPath, int nID);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PreDownloadBmpsToFlash")]
        public static extern int POS_PreDownloadBmpsToFlash(string[] pszPath, int nID);

        [DllImport("POSDLL.dll", EntryPoint = "POS_QueryStatus")]
        public static extern int POS_QueryStatus(string pszStatus, int nTimeouts);

        [DllImport("POSDLL.dll", EntryPoint = "POS_RTQueryStatus")]
        public static extern int POS_RTQueryStatus(string pszStatus);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_SetAreaWidth")]
        public static extern int POS_S_SetAreaWidth(int nWidth);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_TextOut")]
        public static extern int POS_S_TextOut(string pszString, int nOrgx, int nWidthTimes, int nHeightTimes, int nFontType, int nFontStyle);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_DownloadAndPrintBmp")]
        public static extern int POS_S_DownloadAndPrintBmp(string pszPath, int nOrgx, int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_PrintBmpInRAM")]
        public static extern int POS_S_PrintBmpInRAM(int nID, int nOrgx, int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_PrintBmpInFlash")]
        public static extern int POS_S_PrintBmpInFlash(int nID, int nOrgx, int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_S_SetBarcode")]
        public static extern int POS_S_SetBarcode(string pszInfo, int nOrgx, int nType, int nWidthX, int nheight, int nHriFontType, int HriFontPosition, int nBytesOfInfo);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_SetArea")]
        public static extern int POS_PL_SetArea(int nOrgx, int nOrgY, int nWidth, int nheight, int nDirection);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_TextOut")]
        public static extern int POS_PL_TextOut(string pszString, int nOrgx, int nOrgY, int nWidthTimes, int nHeightTimes, int nFontType, int nFontStyle);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_DownloadAndPrintBmp")]
        public static extern int POS_PL_DownloadAndPrintBmp(string pszPath, int nOrgx, int nOrgy, int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_PrintBmpInRAM")]
        public static extern int POS_PL_PrintBmpInRAM(string pszPath, int nOrgx, int nOrgy, int nMode);

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_SetBarcode")]
        public static extern int POS_PL_SetBarcode(string pszInfo, int nOrgx, int nOrgY, int nType, int nWidthX, int nheightnHriFontType, int HriFontPosition, int nBytesOfInfo);


        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_Clear")]
        public static extern int POS_PL_Clear();

        [DllImport("POSDLL.dll", EntryPoint = "POS_PL_Print")]
        public static extern int POS_PL_Print();

        /// <summary>
        /// Takes the handle returned by POS_Open; NewMethod passes the full array length as the
        /// byte count.
        /// </summary>
        [DllImport("POSDLL.dll", EntryPoint = "POS_WriteFile")]
        public static extern int POS_WriteFile(int hPort, byte[] pszData, int nBytesToWrite);

        [DllImport("POSDLL.dll", EntryPoint = "OS_ReadFile")]
        public static extern int OS_ReadFile(int hPort, int pszData, int nBytesToRead, int nTimeouts);

        [DllImport("POSDLL.dll", EntryPoint = "POS_SetHandle")]
        public static extern int POS_SetHandle(int hNewHandle);

        [DllImport("POSDLL.dll", EntryPoint = "POS_GetVersionInfo")]
        public static extern int POS_GetVersionInfo(int pnMajor, int pnMinor);

        [DllImport("POSDLL.dll", EntryPoint = "POS_StartDoc")]
        public static extern bool POS_StartDoc();
        [DllImport("POSDLL.dll", EntryPoint = "POS_EndDoc")]
        public static extern bool POS_EndDoc();

        [DllImport("POSDLL.dll", EntryPoint = "POS_NETQueryStatus")]
        public static extern int POS_NETQueryStatus(string ipAddress, string pszStatus);

        [DllImport("POSDLL.dll", EntryPoint = "POS_BeginSaveFile")]
        public static extern bool POS_BeginSaveFile(string lpFileName, bool bToPrinter);

        [DllImport("POSDLL.dll", EntryPoint = "POS_EndSaveFile")]
        public static extern bool POS_EndSaveFile();

        /// <summary>
        /// Handle from the most recent POS_Open, starting at -1, which NewMethod treats as a failed
        /// open; being static, it is overwritten by every drawer call.
        /// </summary>
        static int RJuBing = -1;

        public static string CurrentDianPhone { get; set; }

        public static bool PrintShow { get; set; }
        /// <summary>
        /// When false, both template-message methods return at once without querying the database
        /// or calling the service.
        /// </summary>
        public static bool Fasongmuban { get; set; }
        public static int Maxyiwu{ get; set; }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Sends a transaction template message to the member holding card kahao, along with the
        /// card's current balance; nothing is sent when the flag is off, the card number is empty,
        /// or no Uid is linked to the card.
        /// </summary>
        public static void Fasongmubanxiaoxi(string kahao, string yuming, string frist,string time,string jiaoyimoney,string reamrk)
        {
            if (Fasongmuban)
            {
                if (!String.IsNullOrEmpty(kahao))
                {
                    string sql7 = "select Uid from Vipinfo4wx where  Kahao ='" + SqlText(kahao) + "'";
                    string Uid = helper.p_fieldvalue(sql7, "Vipinfo4wx", "Uid");
                    if (!string.IsNullOrEmpty(Uid))
                    {
                        try
                        {
                            string moer = "";
                            // The balance sent is kaneiyue plus f_zengkuan from the card's first
                            // row, e.g. 100.50 and 20 give "120.50"; a missing row, a non-numeric
                            // value or a failing service call throws and is swallowed by the catch
                            // below, so no message goes out.
                            string sqlr755 = "select kaneiyue,f_zengkuan from t_huiyuan_faka where kahao ='" + SqlText(kahao) + "'";
                            DataTable dtr755 = helper.p_dataset(sqlr755, "tab").Tables[0];
                            decimal dqmoney1 = Decimal.Parse(dtr755.Rows[0][0].ToString());
                            decimal dqmoney2 = Decimal.Parse(dtr755.Rows[0][1].ToString());
                            moer = (dqmoney1 + dqmoney2).ToString();
                            launder.mibanserver.WebService1 webserver = new launder.mibanserver.WebService1();
                            webserver.Fasongmobanxiaoxi(Uid, yuming, frist, time, jiaoyimoney, moer, reamrk);
                        }
                        catch (Exception)
                        {
 
                        }
                    }  
                
                }
            }
 
        }

        /// <summary>
        /// Tells the member that the garments on ticket pdh are ready, resolving the ticket to
        /// huiyuan_id, then card number, then Uid; the lookups before the try are outside it.
        /// </summary>
        public static void Fasongmubanfasongyiwushanggua(string yuming, string pdh)
        {
            if (Fasongmuban)
            {
                string sql009 = "select * from t_quzou_yiwu where piaodanhao ='" + SqlText(pdh) + "'";
                DataTable r_dt = helper.p_dataset(sql009, "tab").Tables[0];
                if (r_dt != null && r_dt.Rows.Count > 0)
                {
                    string sql10 = "select kahao from t_huiyuan_faka where id =" + r_dt.Rows[0]["huiyuan_id"].ToString();
                    string kahao = helper.p_fieldvalue(sql10, "t_huiyuan_faka", "kahao");
                    if (!string.IsNullOrEmpty(kahao))
                    {
                        string sql7 = "select Uid from Vipinfo4wx where  Kahao ='" + SqlText(kahao) + "'";
                        string Uid = helper.p_fieldvalue(sql7, "Vipinfo4wx", "Uid");

                        if (!string.IsNullOrEmpty(Uid))
                        {
                            try
                            {
                                string rdianhua = string.Empty;

                                // The shop phone is read only when a t_dianmian_sz row exists for
                                // the current branch name; otherwise an empty phone is sent.
                                if (helper.p_dataIsNull("select id from t_dianmian_sz where dianming='" + SqlText(F_main.fendian_name.ToString()) + "'") != 0)
                                {
                                    rdianhua = helper.p_fieldvalue("select * from t_dianmian_sz where dianming='" + SqlText(F_main.fendian_name.ToString()) + "'", "t_dianmian_sz", "lianxidianhua");
                                }

                                // The piece count sums jianshu over every row of the ticket, e.g.
                                // rows of 2 and 3 send "5"; the member name comes from the first
                                // row only.
                                double jianshu = 0;
                                for (int u = 0; u < r_dt.Rows.Count; u++)
                                {
                                    jianshu += double.Parse(r_dt.Rows[u]["jianshu"].ToString());
                                }
                                string huiyuan_name = r_dt.Rows[0]["huiyuan_name"].ToString();
                                launder.mibanserver.WebService1 webserver = new launder.mibanserver.WebService1();
                                // Sends the fixed ready-for-pickup text with the ticket number and
                                // the local time of sending.
                                webserver.Fasongyiwushanggua(Uid, "", "您好,您的衣物已经洗涤护理完成！", pdh, System.DateTime.Now.ToString(), huiyuan_name, rdianhua, jianshu.ToString(), "请您在收到本通知后及时安排取衣哦");
 
                            }
                            catch 
                            {
                                
                            }
                        
                        }
                    }
                }
            }
        }

        public void Databack(string dataBaseName, string strSaveFileName)
        {
            string FileNameOut = string.Empty;
            launder.mibanserver.WebService1 webServer = new launder.mibanserver.WebService1();
            //调用远程数据库备份方法
            bool res = webServer.BackUpDataBase(dataBaseName, out FileNameOut);
            if (res == true)//备份成功
            {
                //输出结果，文件hostFileName
                string hostUrl = string.Format("http://{0}/dataFiles", ConfigurationManager.AppSettings["wz"]);
                string hostFileName = hostUrl + "/" + FileNameOut;

                //下载到本地
                res = DownLoadSoft(hostFileName, strSaveFileName);
                if (res == true)//下载成功
                {
                    MessageBox.Show("备份成功！");
                }
                else
                {
                    MessageBox.Show("下载失败！");
                }
            }
            else
            {
                MessageBox.Show("备份失败！");
            }
        }

        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="FullFilePath">下载文件远程路径</param>
        /// <param name="FileName">下载文件保存名</param>
        /// <returns></returns>
        private bool DownLoadSoft(string FullFilePath, string FileName)
        {
            // The result is true only when the local file holds at least one byte after the copy;
            // any exception from opening, requesting or reading is caught and leaves it false.
            bool state = false;
            FileStream fs = null;
            try
            {
                // FileMode.Create makes or truncates the target before the request is sent, so a
                // download that fails can leave an empty file behind.
                using (fs = new FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                {
                    HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(FullFilePath);
                    HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                    Stream st = myrp.GetResponseStream();
                    byte[] by = new byte[10000];
                    int osize = -1; ;
                    // Copies in 10000-byte chunks until Read returns 0 at the end of the stream.
                    while ((osize = st.Read(by, 0, by.Length)) > 0)
                    {
                        fs.Write(by, 0, osize);
                    }
                    if (fs.Length > 0)
                    {
                        state = true;
                    }
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }
            return state;
        }

        /// <summary>
        /// Builds a salutation from the sex stored for phone shoujihao, e.g. name 张 with 男 gives
        /// 尊敬的张先生 and with 女 gives 尊敬的张女士; any other value, or no matching row, gives 尊敬的张.
        /// </summary>
        public static string GetManOrManmen(string name, string shoujihao)
        {
            string sql = "select huiyuan_sex from t_huiyuan_faka where huiyuan_shouji ='" + SqlText(shoujihao) + "'";
            object re = Maticsoft.DBUtility.DALSQL.GetSingle(sql);
            if (re != null)
            {
                if (re.ToString().Trim() == "男")
                {
                    return "尊敬的" + name + "先生";
                }
                else if (re.ToString().Trim() == "女")
                {
                    return "尊敬的" + name + "女士";
                }
                else
                {
                    return "尊敬的" + name;
                }
            }
            else
                return "尊敬的" + name;
        }


        /// <summary>
        /// 判断是否手机
        /// </summary>
        /// <param name="str_handset"></param>
        /// <returns></returns>
        public static bool IsTellset(string str_handset)
        {
            // Accepts exactly 11 digits starting with 13, 15 or 18, e.g. 13000000000 matches but
            // 14000000000 and the 10-digit 1300000000 do not.
            return Regex.IsMatch(str_handset, @"^(13|15|18)[0-9]{9}$");
        }

        /// <summary>
        /// 给数据表某一列赋值，解决datatable字符串空白
        /// </summary>
        /// <param name="clomName"></param>
        /// <param name="argDataTable"></param>
        /// <returns></returns>
        public static DataTable UpdateDataTable(string clomName, DataTable argDataTable)
        {
            // Clone copies the schema without rows, so the named column's type can still be
            // switched to Int32; rows are then copied by ItemArray, and their values in that
            // column are converted to Int32 as each row is added.
            DataTable dt = new DataTable();
            dt = argDataTable.Clone();
            foreach (DataColumn dc in dt.Columns)
            {
                if (dc.ColumnName == clomName)
                {
                    dc.DataType = typeof(Int32);
                }
            }
            foreach (DataRow dr in argDataTable.Rows)
            {
                dt.Rows.Add(dr.ItemArray);
            }
            return dt;
        }

        /// 返回字符串的实际长度，按照Unicode编码格式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int GetStringLength(string str)
        {
            // Counts display width: each character ASCII cannot encode becomes byte 63 and counts
            // 2, others count 1, e.g. ab中 gives 4; a literal question mark also counts 2.
            if (str.Equals(string.Empty))
                return 0;
            int strlen = 0;
            ASCIIEncoding strData = new ASCIIEncoding();
            //将字符串转换为ASCII编码的字节数字
            byte[] strBytes = strData.GetBytes(str);
            for (int i = 0; i <= strBytes.Length - 1; i++)
            {
                if (strBytes[i] == 63)  //中文都将编码为ASCII编码63,即“?”号
                    strlen++;
                strlen++;
            }
            return strlen;
        }

        /// <summary>
        /// 根据指定字符串长度和内容得到显示的真实值
        /// </summary>
        /// <param name="str"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static string GetRealValue(string str, int len)
        {
            // Cuts str to at most len display bytes, counting characters above code 255 as 2 wide
            // and others as 1; str is returned whole when its Encoding.Default byte count already
            // fits.
            string result = string.Empty;
            if (string.IsNullOrEmpty(str))
            {
                return "";
            }
            int byteLen = System.Text.Encoding.Default.GetByteCount(str);
            int charLen = str.Length;
            int byteCount = 0, pos = 0;
            if (byteLen > len)
            {
                for (int i = 0; i < charLen; i++)
                {
                    if (Convert.ToInt32(str.ToCharArray()[i]) > 255) //判断是否为全角 
                    {
                        byteCount += 2;
                    }
                    else
                    {
                        byteCount += 1;
                    }
                    // A character that would overflow len is dropped, one that lands exactly on
                    // len is kept: for 中文ab with len 3, 中 reaches 2 and 文 reaches 4, so pos is 1
                    // and 中 is returned; with len 4, 文 lands on 4 and 中文 is returned.
                    if (byteCount > len)
                    {
                        pos = i;
                        break;
                    }
                    else if (byteCount == len)
                    {
                        pos = i + 1;
                        break;
                    }
                }

                if (pos >= 0)
                    result = str.Substring(0, pos);
            }
            else
            {
                result = str;
            }
            return result;
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        public static void OpenQianXiang()//打开钱箱
        {
            // The system default printer's name is used both to choose the command bytes and as
            // the port name passed to POS_Open.
            PrintDocument prnDoc1 = new PrintDocument();
            String sDefaultPrinter = prnDoc1.PrinterSettings.PrinterName;

            byte[] bytes;
            // Printers whose name contains gp in any letter case get the first byte sequence; all
            // others get the second.
            if (sDefaultPrinter.ToLower().Contains("gp"))
            {
                bytes = new byte[] { 0x10, 0x14, 0x01, 0x01, 0x05 };
            }
            else
            {
                bytes = new byte[] { 0x1B, 0x70, 0x00, 0x05, 0x05 };
            }
           
            NewMethod(bytes, sDefaultPrinter);
             
        }

        private static void NewMethod(byte[] bytes,string name)
        {
            // The open result is stored in the shared RJuBing; when it is -1, nothing is written
            // and no error is reported to the caller.
            RJuBing = POS_Open(name.Trim(), 0, 0, 0, 0, Convert.ToInt32("20"));
            if (RJuBing != -1)
            {
                POS_StartDoc();
                // The bytes go out one second after POS_StartDoc; the document is ended and the
                // port closed right after the write.
                System.Threading.Thread.Sleep(1000);
                int num = POS_WriteFile(RJuBing, bytes, bytes.Length);
                POS_EndDoc();
                POS_Close();
            }
        }


        public static bool ShiFouCaoZuo = true;
	}
}
