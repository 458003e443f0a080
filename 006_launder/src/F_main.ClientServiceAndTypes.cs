/*
 * Serves one TCP client per ThreadClientProc call to ServiceClient, and declares the line-state,
 * key-modifier and packed interop types used elsewhere in F_main. Each read from tempSocket is
 * handled as one message. A message containing "KH:" is answered with a card status word or a
 * dash-joined member summary built from database lookups. Any other message is cut at its first
 * '>' and added to jieshoustrlist, and a message containing "JS:" hands the batch to accesstosql
 * and clears the list. The static totals and member fields are shared by every instance and
 * thread; piaodanxinxi resets and re-sums them for one ticket key at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net;
using System.Management;
using System.Net.NetworkInformation;
using ThoughtWorks.QRCode.Codec;
using FastReport;
using System.Runtime.InteropServices;
using FastReport.Data;
using FastReport.Utils;
using System.Web.Security;
using System.Net.Sockets;

namespace launder
{
    public partial class F_main : Form
    {
        //---------------*************************-----------------线程接收数据----------
        public partial class ThreadClientProc
        {
            /// <summary>
            /// These totals are static, so concurrent client threads share them; piaodanxinxi
            /// zeroes them at its start and adds each matching record.
            /// </summary>
            public static double heji_jine=0;//合计金额
            public static double yingshoujine = 0;//应收金额
            public static double CardBalance = 0;//卡内余额
            public static double shishou_jine = 0;
            public static double xiyi_price = 0;//洗衣单价
            public static double zhibu_price = 0;
            public static double ranse_price = 0;
            public static double piyi_price = 0;
            public static double fujia_price = 0;
            public static double xiyi_yuanprice = 0;
            public static double ranse_yuanprice = 0;
            public static double piyi_yuan = 0;
            public static double zhibu_yuanprice = 0;
            public static double GarmentCount = 0;
            public static double ConsumedAmount = 0;
            /// <summary>
            /// Shared across all connections; piaodan_arraylist and piaodanxinxi overwrite
            /// CardNumber and MemberPhone on every record they read.
            /// </summary>
            static string MemberId = "0";
            static string CardNumber = "";
            static string MemberPhone = "";
            static string huiyuan_name = "";
            static string ConsumeCount = "";
            /// <summary>
            /// Holds the running garment count as text, rewritten by piaodanxinxi after each
            /// matching record.
            /// </summary>
            static string jianshu = "0";
            static string ReceiptNumber = "";
            public static string jieshoustr = "";
            /// <summary>
            /// Runs until the peer closes or any exception occurs, then closes the stream. No
            /// framing is done, so each Read result counts as one whole message.
            /// </summary>
            public void ServiceClient()
            {
                IPEndPoint client = (IPEndPoint)tempSocket.RemoteEndPoint;
                NetworkStream networkStream = new NetworkStream(tempSocket);

                //从客户端发来的数据数组
                byte[] data = new byte[1024];

                while (true)
                {
                    try
                    {

                        // Blocks until data arrives and reads at most 1024 bytes per call.
                        int bytesRead = networkStream.Read(data, 0, data.Length);
                        // A zero return means the peer closed the connection, so the loop ends.
                        if (bytesRead <= 0)
                        {
                            break;
                        }
                        else
                        {
                            // Decoded with Encoding.Default, the same encoding used for the reply
                            // below. Trim removes whitespace but not '\0' characters, which are
                            // handled separately.
                            string returnstr = System.Text.Encoding.Default.GetString(data, 0, bytesRead).Trim();//收到的数据

                            string kapanduan = "";//字符卡判断
                            string kaming = "";//卡种名称
                            string huiyuanxingming = "";//会员姓名
                            string huiyuanshouji = "";//会员手机
                            string guanliyuanyue = "0";//卡内余额
                            // The discount defaults to "100" and the money fields to "0", but each
                            // default is overwritten before the summary reply is built.
                            string dazhelv = "100";//折扣
                            string fazengjine = "0";//已经发赠金金额
                            string xiaofeijine = "0";//已经消费金额
                            string xiaofeiCishu="0";
                            string fankuairesult = "";
                            // Everything after the first '>' is dropped and the '>' is kept. For
                            // example, "abc>def" becomes "abc>".
                            if (returnstr.IndexOf(">") != -1)
                            {
                                returnstr = returnstr.Substring(0, returnstr.IndexOf(">") + 1).Trim();
                            }


                            // "KH:" may appear anywhere in the message, not only at its start.
                            if (returnstr.IndexOf("KH:") != -1)//获取卡号
                            {
                                // Trim leaves NUL characters, so the text is cut at the first '\0'
                                // instead.
                                if (returnstr.IndexOf("\0") != -1)
                                {
                                    returnstr = returnstr.Substring(0, returnstr.IndexOf("\0")).Trim();
                                }
                                // Single quotes are doubled so the card number can sit inside the
                                // quoted SQL literals below.
                                string newkahao = returnstr.Replace("KH:", "").Replace("'", "''");
                                // An empty card number leaves both kapanduan and fankuairesult
                                // empty, so no reply is sent.
                                if (newkahao.Trim() != "")
                                {
                                    //无此会员
                                        if (p_dataIsNull("select * from t_huiyuan_faka where kahao='" + newkahao + "' and faka_luming='" + luming + "'") == 0)
                                        {
                                            // The card must exist with faka_luming equal to
                                            // luming, while every later lookup filters by card
                                            // number only.
                                            kapanduan = "无此会员";
                                            goto fasong;
                                        }
                                        else
                                        {
                                            // The checks run in order: IC card, then lost card
                                            // (guashi "1"), then expiry. The first one that
                                            // matches sets the status word and jumps straight to
                                            // the reply.
                                            if (p_fieldvalue("select * from t_huiyuan_faka where  kahao='" + newkahao + "'", "t_huiyuan_faka", "chuzhika_type") == "IC卡")
                                            {
                                                kapanduan = "IC卡";
                                                goto fasong;
                                            }

                                            if (p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "guashi") == "1")
                                            {
                                                kapanduan = "挂失卡";
                                                goto fasong;
                                            }
                                           
                                            kaming = p_fieldvalue("select ka_name from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "ka_name");
                                            //是否过期
                                            if (p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + kaming.Replace("'", "''") + "'", "t_kazhong_leixing", "is_qixian").ToString() == "True")
                                            {

                                                // Convert.ToDateTime throws on unparseable text. The
                                                // outer catch then ends the session without sending
                                                // a reply.
                                                DateTime guoqitime = Convert.ToDateTime(p_fieldvalue("select jiezhiriqi from t_huiyuan_faka where kahao='" + newkahao + "'", "t_huiyuan_faka", "jiezhiriqi").Trim().ToString());

                                                // Only the date parts are compared, so a card whose
                                                // end date is today still passes.
                                                if(guoqitime<DateTime.Now.Date)
                                                {
                                                    kapanduan = "过期";
                                                    goto fasong;
                                                }
                                            }
                                           
                                            huiyuanxingming = p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "huiyuan_name");
                                            // An empty name or phone becomes "无", so no segment of
                                            // the dash-joined reply is left empty.
                                            if (huiyuanxingming.Trim() == "")
                                                huiyuanxingming = "无";
                                            huiyuanshouji = p_fieldvalue("select huiyuan_shouji from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "huiyuan_shouji");
                                            if (huiyuanshouji.Trim() == "")
                                               huiyuanshouji = "无";
                                            // Balance, discount, bonus, count and consumed amount
                                            // are all read as text and sent unchanged.
                                            guanliyuanyue = p_fieldvalue("select kaneiyue from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "kaneiyue");
                                            dazhelv = p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='" + kaming.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "ka_dazelv");
                                            fazengjine = p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "f_zengkuan");
                                            xiaofeiCishu = p_fieldvalue("select xiaofeicishu from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "xiaofeicishu");
                                            xiaofeijine = p_fieldvalue("select xiaofeijine from t_huiyuan_faka where kahao='" + newkahao.Trim() + "'", "t_huiyuan_faka", "xiaofeijine");
                                            // Every path that sets kapanduan jumps past this line,
                                            // so a card reaching it gets the eight-field reply:
                                            // name-phone-card
                                            // type-bonus-count-consumed-balance-discount. A value
                                            // that contains '-' shifts the fields for whoever
                                            // splits the reply.
                                            if (kapanduan.Trim() != "")
                                                fankuairesult = kapanduan.Trim();
                                            else
                                                fankuairesult = huiyuanxingming + "-" + huiyuanshouji + "-" + kaming + "-" + fazengjine + "-" + xiaofeiCishu + "-" + xiaofeijine + "-" + guanliyuanyue + "-" + dazhelv;

                                        }
                                      
                                }
                            }
                            else//表示JS接收结算信息
                            {
                                string js_str = returnstr;
                                if (js_str.Trim() != "")
                                {
                                    // With no '>' in the message, IndexOf returns -1, the length
                                    // becomes 0, and the empty piece is not added.
                                    string fenduan = js_str.Trim().Substring(0, js_str.Trim().IndexOf(">") + 1);

                                    if (fenduan.Trim() != "")
                                    {
                                        // Records accumulate across reads in jieshoustrlist until
                                        // a batch terminator arrives.
                                        jieshoustrlist.Add(fenduan);
                                    }
                                    // "JS:" ends a batch. The message was already cut at its first
                                    // '>', so "JS:" must appear before that character to be seen.
                                    if (js_str.IndexOf("JS:") != -1)
                                    {
                                        // Runs on the full batch, including the piece from this
                                        // message. The list is cleared afterwards so the next
                                        // batch starts empty.
                                        accesstosql();//缓存到本地数据库
                                        jieshoustrlist.Clear();

                                    }
                                }
                            }

                            // Reached both by goto and by falling through; a status word replaces
                            // any summary.
                            fasong:
                            if (kapanduan.Trim() != "")
                                fankuairesult = kapanduan.Trim();
                            // Nothing is sent when the result is empty, so settlement messages get
                            // no reply.
                            if (fankuairesult.Trim() != "")
                            {

                                byte[] fankuaibytes = Encoding.Default.GetBytes(fankuairesult);
                                networkStream.Write(fankuaibytes, 0, fankuaibytes.Length);
                                networkStream.Flush();
                            }

                        }
                    }
                    catch (Exception err)
                    {
                        // Any failure, including a failed database lookup or a failed write, ends
                        // the loop and the connection closes below.
                        break;
                    }
                }
                //客户端断开后相应的连接关闭
                networkStream.Close();

            }
            

            static Encoding _encoding = Encoding.GetEncoding("utf-8");
        }

        /// <summary>
        /// Holds the state of one line: handle, line id, collected DTMF digits, step, timer and
        /// ring count.
        /// </summary>
        class Channel
        {
            /// <summary>
            /// Stores the handle and line id and puts the other fields back to their starting
            /// values, so a reused Channel carries nothing over from its last use.
            /// </summary>
            public void Inital(int handle, int lineID)
            {
                this._lineID = lineID;

                this._handle = handle;
                this._strDTMF = "";
                this._step = 0L;
                this._timer = 0L;
                this._ringCount = 0;
            }
            public string _strDTMF = string.Empty;


            public long _step = 0L;

            public long _timer = 0L;

            public int _handle = 0;


            public int _lineID = 0;


            public int _ringCount = 0;

        }

        /// <summary>
        /// The values are single bits and combine with OR. For example, Control | Shift = 6. They
        /// equal the Win32 hot-key modifier flags.
        /// </summary>
        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Windows = 8
        }
        
        //********************************************读取硬盘序列号---------------

        [Serializable]
        public struct HardDiskInfo
        {          
            /// <summary>
            /// Plain managed result type with no layout attribute, unlike the packed interop
            /// structs below.
            /// </summary>
            public string ModuleNumber;                  //型号 
            public string Firmware;                              //固件版本 
            public string SerialNumber;                      //硬盘序列号 
            public uint Capacity;                                    //硬盘容量 
        } 
        #region 读取序列号

        //---------------------根据硬盘序列号来识别本机----------------------
         
        #region 数据结构 

        // 
        // IDE registers 
        // 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct IdeRegs { 
            /// <summary>
            /// With Pack=1 these eight bytes sit back to back with no padding, and the block is
            /// embedded whole in SendCmdInParams.
            /// </summary>
            public byte bFeaturesReg;                             // Used for specifying SMART "commands". 
            public byte bSectorCountReg;                      // IDE sector count register 
            public byte bSectorNumberReg;                    // IDE sector number register 
            public byte bCylLowReg;                             // IDE low order cylinder value 
            public byte bCylHighReg;                           // IDE high order cylinder value 
            public byte bDriveHeadReg;                         // IDE drive/head register 
            public byte bCommandReg;                          // Actual IDE command. 
            public byte bReserved;                                 // reserved for future use. Must be zero. 
        } 
     
        // 
        // Structure returned by PhysicalDrive IOCTL for several commands 
        // 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct SendCmdInParams { 
            /// <summary>
            /// Pack=1 makes this struct 4 + 8 + 1 + 3 + 16 + 1 = 33 bytes, with no alignment gaps.
            /// </summary>
            public uint cBufferSize;           // Buffer size in bytes 
            public IdeRegs irDriveRegs;       // Structure with drive register values.     
            public byte bDriveNumber;          // Physical drive number to send command to (0,1,2,3). 
            /// <summary>
            /// ByValArray marshals the array inline at exactly SizeConst elements, here 3 bytes,
            /// rather than as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
            public byte[] bReserved;          // Reserved for future expansion. 
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
            public uint[] dwReserved;           // For future use. 
            public byte bBuffer;                // Input buffer. 
        } 
     
        // 
        // Status returned from driver 
        // 
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct DriverStatus {     
            /// <summary>
            /// Packed size is 1 + 1 + 2 + 8 = 12 bytes.
            /// </summary>
            public byte bDriverError;      // Error code from driver, or 0 if no error.    
            public byte bIDEStatus;         // Contents of IDE Error register. Only valid when bDriverError is SMART_IDE_ERROR. 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] bReserved;      // Reserved for future expansion.    
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
            public uint[] dwReserved;       // Reserved for future expansion. 
        } 
     
        [StructLayout(LayoutKind.Sequential, Pack=1)] 
        internal struct SendCmdOutParams { 
            /// <summary>
            /// Packed size is 4 + 12 + 512 = 528 bytes, because IdSector is fixed at 512.
            /// </summary>
            public uint cBufferSize;              // Size of bBuffer in bytes.    
            public DriverStatus DriverStatus;    // Driver status structure.     
            public IdSector bBuffer;               // Buffer of arbitrary length in which to store the data read from the drive. Used for drive identify 信息块
        } 
     
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct GetVersionOutParams { 
            /// <summary>
            /// Packed size is 4 single bytes + 4 + 16 = 24 bytes.
            /// </summary>
            public byte bVersion;           // Binary driver version.     
            public byte bRevision;          // Binary driver revision.     
            public byte bReserved;          // Not used.     
            public byte bIDEDeviceMap;      // Bit map of IDE devices. 
            public uint fCapabilities;        // Bit mask of driver capabilities.    
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
            public uint[] dwReserved;       // For future use.       
        } 
     
        /// <summary>
        /// The declared fields add up to 256 bytes: 94 through sModelNumber, 34 more through
        /// wMultiWordDMA, and the 128-byte reserved block. Size=512 pads the struct to 512 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1,Size=512)]
        internal struct IdSector { 
            public ushort wGenConfig; 
            public ushort wNumCyls; 
            public ushort wReserved; 
            public ushort wNumHeads; 
            public ushort wBytesPerTrack; 
            public ushort wBytesPerSector; 
            public ushort wSectorsPerTrack; 
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=3)]
            public ushort[] wVendorUnique; 
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=20)]
            public byte[] sSerialNumber; 
            public ushort wBufferType; 
            public ushort wBufferSize; 
            public ushort wECCSize; 
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=8)]
            public byte[] sFirmwareRev; 
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=40)]
            public byte[] sModelNumber; 
            public ushort wMoreVendorUnique; 
            public ushort wDoubleWordIO; 
            public ushort wCapabilities; 
            public ushort wReserved1; 
            public ushort wPIOTiming; 
            public ushort wDMATiming; 
            public ushort wBS; 
            public ushort wNumCurrentCyls; 
            public ushort wNumCurrentHeads; 
            public ushort wNumCurrentSectorsPerTrack; 
            public uint ulCurrentSectorCapacity; 
            public ushort wMultSectorStuff; 
            public uint ulTotalAddressableSectors; 
            public ushort wSingleWordDMA;            
            public ushort wMultiWordDMA;               
            [MarshalAs(UnmanagedType.ByValArray,SizeConst=128)]
            public byte[] bReserved;                    
        } 
     
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct TokPriv1Luid 
        { 
            /// <summary>
            /// Pack=1 gives 4 + 8 + 4 = 16 bytes: a count followed by one 8-byte Luid and its Attr
            /// value.
            /// </summary>
            public int Count; 
            public long Luid; 
            public int Attr; 
        } 
        #endregion 
        #endregion

    }
}
