/*
 * Wraps a native SMS library loaded through P/Invoke to connect to a serial-port phone or modem
 * and then send, receive and delete text messages, and keeps process-wide static settings and
 * message templates for the rest of the program. Sms_Link opens the connection and records the
 * outcome in isonline, and a send needs that connection in place. Sms_SendNote disconnects and
 * clears isonline when a send fails, so Sms_Link has to run again before the next send.
 * Sms_ReceiveNote copies each successfully received text into ServiceSmsstr. ExitConn closes the
 * connection without ever throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace launder.launder_class
{
    /// <summary>
    /// 短信发送类
    /// </summary>
    public class GsmSend
    {
        #region 引用动态链接库函数声明

        #region 初始化串口
        /// <summary>
        ///  初始化串口 
        /// </summary>
        /// <param name="CopyRight">版权信息</param>
        /// <param name="Com_Port">串口  如为数值类型 则大于等于1 串口如为COM10或COM11则format(111,10)即format(111,Label5.text)  没有Label5 添加后按照提示输入标签文本 输入后再按提示输入参数序号 下标是÷10还是%10的余数，一般是1否则会报错）其余的端口以此类推 </param>
        /// <param name="Com_BaudRate">波特率 数字类型</param>
        /// <param name="Mobile_Type">手机型号类型</param>
        /// <param name="CopyRightToCOM">加密信息</param>
        /// <returns></returns>
         [DllImport("sms.dll", EntryPoint = "Sms_Connection")]
        [STAThread]
        public static extern uint Sms_Connection(string CopyRight, uint Com_Port, uint Com_BaudRate, out string Mobile_Type, out string CopyRightToCOM);
        #endregion

        #region 断开串口
        /// <summary>
        /// 断开串口|
        /// </summary>
        [DllImport("sms.dll", EntryPoint = "Sms_Disconnection")]
        public static extern uint Sms_Disconnection();
        #endregion

        #region 发送短信
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="Sms_TelNum">收短信的手机号码</param>
        /// <param name="Sms_Text">短信的内容</param>
        /// <returns>返回状态值　　1表示发送成功　2表示号码有误　3表示发送失败</returns>
        [DllImport("sms.dll", EntryPoint = "Sms_Send")]
        public static extern uint Sms_Send(string Sms_TelNum, string Sms_Text);
        #endregion

        #region 接收短信
        /// <summary>
        /// 接收短信
        /// </summary>
        /// <param name="Sms_Type">"ALL"代表收所有短信,"REC UNREAD"表示只收新短信</param>
        /// <param name="Sms_Text">短信接收到的信息</param>
        /// <returns>　1表示接收成功　2表示失败/意味着没有短信可接收 具体情况要结合Sms_NewFlag进行判断</returns>
        [DllImport("sms.dll", EntryPoint = "Sms_Receive")]
        public static extern uint Sms_Receive(string Sms_Type, out string Sms_Text);
        #endregion

        #region 删除短信
        /// <summary>
        /// 删除短信
        /// </summary>
        /// <param name="Sms_Index">　短信的编号，靠它来决定删除哪条短信</param>
        /// <returns>　1表示删除成功　　2表示删除失败</returns>
        [DllImport("sms.dll", EntryPoint = "Sms_Delete")]
        public static extern uint Sms_Delete(string Sms_Index);
        #endregion

        #region 启动新短信提示
        /// <summary>
        /// 启动新短信提示
        /// </summary>
        /// <returns>　1表示已经是自动提示　　2表示开启自动提示失败</returns>
        [DllImport("sms.dll", EntryPoint = "Sms_AutoFlag")]
        public static extern uint Sms_AutoFlag();
        #endregion

        #region 检查新短信
        /// <summary>
        /// 检查新短信 
        /// </summary>
        /// <returns>　　1表示新短信的数量　2表示查询失败 3表示没有新短信　</returns>
        [DllImport("sms.dll", EntryPoint = "Sms_NewFlag")]
        public static extern uint Sms_NewFlag();
        #endregion

        #endregion

        public static string SendMessage { get; set; }

        #region 静态变量
        /// <summary>
        /// Overwritten only when Sms_ReceiveNote gets result 1; a failed receive leaves it
        /// unchanged, so it can still hold an earlier message.
        /// </summary>
        public static string ServiceSmsstr = "";//接收短信类容
        public static string sendinfo = "";
        public static string sendtype="";//短信分类:小票短信 充值 发卡，补卡，充值,挂失,红冲,退卡,异常发卡，商贸会员，零售会员
        public static string telephone = "";//sendsms用到手机号码
        public static string huiyuan_id = "";//会员id 根据这个确定 启用的方式有哪几种
        public static string GetLinkWays = "";//获得订购方信息
        /// <summary>
        /// Each is…fs flag below is paired with the …content string that follows it, one pair per
        /// message category.
        /// </summary>
        public static bool isqunfa = false;//是否群发
        public static bool isxiaofeifs = false;//小票短信
        public static string xiaofeicontent = "";
        public static bool isfakafs = false;//发卡短信
        public static string fakacontent = "";
        public static bool isbukafs = false;//补卡短信
        public static string bukacontent = "";
        public static bool ischongzhifs = false;//充值短信
        public static string chongzhicontent = "";
        public static bool isguashifs = false;//挂失短信
        public static string guashicontent = "";
        public static bool istuikafs = false;//退卡短信
        public static string tuikacontent = "";
        public static bool isshangguafs = false;//上挂短信
        public static string shangguacontent = "";
        public static bool isbaoguanfs = false;//保管短信
        public static string baoguancontent = "";
        //以下为系统设置的值
        public static string LinkUser = "";
        public static string LinkPwd = "";
        public static string cmbserver = "";
        public static string cmbport = "";
        /// <summary>
        /// Kept as strings, but Sms_Link takes uint port and baud values, so callers must convert
        /// them first, e.g. "9600" to 9600.
        /// </summary>
        public static string cmbrate = "9600";//波特率
        public static string cmbcomport = "COM1";//com口
        public static string cmbLink = "";//链接方式
        /// <summary>
        /// Set by Sms_Link to the connection result and cleared by Sms_SendNote after a failed
        /// send; ExitConn does not change it.
        /// </summary>
        public static bool isonline = false;
        public static string Code = "";
        public static string Pwd = "";

        #endregion

        #region 退出链接
        /// <summary>
        /// 退出链接
        /// </summary>
        public static void ExitConn()
        {
            // Any exception from the native disconnect, such as a missing DLL, is swallowed so
            // shutdown code can call this unconditionally.
            try
            {
                Sms_Disconnection();
            }
            catch
            {
            }
        }
        #endregion

        #region 端口链接
        /// <summary>
        /// 端口链接
        /// </summary>
        /// <param name="SerialPort">端口</param>
        /// <param name="BaudRate">波特率</param>
        /// <returns></returns>
        public static Boolean Sms_Link(uint SerialPort, uint BaudRate)
        {
            // These two locals only receive the out strings from Sms_Connection; only the uint
            // result decides what Sms_Link returns.
            string RetValue = "";
            string Mtype = "";
            // Passed unchanged as the first Sms_Connection argument on every connect.
            string Copyright = "//示例信息技术有限公司,网址www.sms-vendor.example//";
            try
            {
                // Only a result of 1 counts as connected. Any other code, or an exception such as
                // a missing DLL or entry point, returns false and leaves isonline false.
                if (Sms_Connection(Copyright, SerialPort, BaudRate, out RetValue, out Mtype) == 1)
                {
                    isonline = true;
                    return true;
                }
                isonline = false;
                return false;
            }
            catch
            {
                isonline = false;
                return false;//"服务器未启动";
            }
        }
        #endregion

        #region 发送短信

        /// <summary>
        /// Returns true only when Sms_Send returns 1; per the import's documentation, 2 (bad
        /// number) and 3 (send failure) are both reported here as false.
        /// </summary>
        public static Boolean Sms_SendNote(String Phone, String content)
        {
            try
            {
                if (Sms_Send(Phone, content) == 1)
                    return true;
                // On any result other than 1 the connection is dropped and isonline cleared, so a
                // caller must call Sms_Link again before sending more; an error while
                // disconnecting is ignored.
                try
                {
                    Sms_Disconnection();
                }
                catch
                {
                }
                isonline = false;
                return false;
            }
            catch
            {
                // An exception thrown by Sms_Send itself returns false but neither disconnects nor
                // changes isonline, unlike a non-1 result code.
                return false;
            }
        }
        #endregion

        #region 接收短信

        /// <summary>
        /// ReceiveType goes straight to Sms_Receive, e.g. "ALL" or "REC UNREAD". A false result can
        /// also mean there were no messages to read, which Sms_NewFlag can tell apart.
        /// </summary>
        public static Boolean Sms_ReceiveNote(String ReceiveType , out string content)
        {
            if (Sms_Receive(ReceiveType, out content) == 1)
            {
                ServiceSmsstr = content;
                return true;//"短信接收成功";
            }
            else
            {
                return false;//"读取短信失败";
            }
        }
        #endregion

        #region 删除短信
        /// <summary>
        /// 删除短信
        /// </summary>
        /// <param name="Num">删除短信的编号</param>
        /// <returns></returns>
        public static Boolean Sms_DeleteNote(String Num)
        {
            // Num is the message index as a string, passed unchanged; only a result of 1 counts as
            // deleted, and any other code returns false.
            if (Sms_Delete(Num) == 1)
                return true;// "短信删除成功";
            else
                return false;// "短信删除失败";
        }
        #endregion
    }
}
