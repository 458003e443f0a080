/*
 * Wraps a native SMS gateway library behind static methods that share one connection handle
 * (MDPHandle) and an online flag (IsOnline), and adds a separate HTTP path that posts SMS content
 * to a web endpoint. LoginServer opens a connection and logs in. The balance query and content
 * check log in only when IsOnline is false. The send methods use whatever handle is already stored
 * and clear IsOnline on any nonzero result, so the next lazy call logs in again. KeepLink
 * refreshes the session, ExitLink logs out and CloseSk releases the handle; results reach the user
 * as message boxes or as returned status strings.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
namespace launder.launder_class
{
    /// <summary>
    /// All state is static, so every caller in the process shares one gateway session; the usual
    /// order is to obtain a handle (LoginServer or a lazy-login method), then send or query, then
    /// log out and close.
    /// </summary>
    public class NoteCla
    {
        //21 MDP.dll函数定义
       [DllImport("MDP.dll")]
       public static extern int SkOpen(string AHost,int APort);
       [DllImport("MDP.dll")]
       public static extern int SkProxyOpen(string AHost, int APort,int AProxyMode, string AProxyHost,int AProxyPort, string AProxyUser, string AProxyPass);
       [DllImport("MDP.dll")]
       public static extern int SkClose(int AServerHandle);
       [DllImport("MDP.dll")]
       public static extern int SkLogin(int AServerHandle,string AUser, string APass);
       [DllImport("MDP.dll")]
       public static extern int SkKeepAlive(int AServerHandle);
       [DllImport("MDP.dll")]
       public static extern int SkLogout(int AServerHandle);
       [DllImport("MDP.dll")]
       public static extern int SkMultiSend(int AServerHandle,int AContentType,string ATime, string AExNo,string  AMobileList, string AMsg, byte[] ASuccessList, byte[]  AFailureList, out int ASuccBufSize, out int AFailBufSize);
       [DllImport("MDP.dll")]
       public static extern int SkReceive(int AServerHandle,string AMsgID, byte[] AMsgStr, out int AMsgSize);
       [DllImport("MDP.dll")]
       public static extern int SkModifyPwd(int AServerHandle,string ANewPwd);
       [DllImport("MDP.dll")]
       private static extern int SkCheckContent(int AServerHandle, string AMsg);
       [DllImport("MDP.dll")]
       public static extern int SkQueryAccu(int AServerHandle, out int AFreePointsr);
       [DllImport("MDP.dll")]
       public static extern int SkSwapUserInfo(int AServerHandle, byte[] AUserInfo, out int AUserInfoSize);
       [DllImport("MDP.dll")]
       public static extern int SkQueryServerState(int AServerHandle, out int AServerState);
       [DllImport("MDP.dll")]
       public static extern int SkSetTimeout(int AServerHandle, uint ATimeout);
       public static int return1;
       System.Text.StringBuilder sbTemp = new System.Text.StringBuilder();
       //21 MDP.dll定义变量
       public static int MDPHandle;
        /// <summary>
        /// 向服务器请求是否在线
        /// </summary>
       public static bool IsOnline;
       public static int time=0;
        /// <summary>
        /// 查询短信账户的余额
        /// </summary>
        /// <param name="strserver">连接的服务器</param>
        /// <param name="strport">端口</param>
        /// <param name="struser">登陆账户</param>
        /// <param name="strpwd">密码</param>
       public static int SkQueryAccucx(string strserver,string strport,string struser,string strpwd)
        {
            // The method returns this balance, not the native status, so it stays 0 whenever login
            // fails.
            int AFreePoints = 0;
            int iReturn = 0;
            if(IsOnline)
            {
                iReturn=SkQueryAccu(MDPHandle, out AFreePoints);
                }
            else
            {
                // An existing handle is reused and a new connection is opened only when none is
                // held; int.Parse throws on a non-numeric port string.
                if(MDPHandle == 0)
                {
                    MDPHandle = SkOpen(strserver, int.Parse(strport));
                }
                   
                    iReturn = SkLogin(MDPHandle, struser, strpwd);
                    if(iReturn==0)
                    {
                        iReturn=SkQueryAccu(MDPHandle, out AFreePoints);
                        IsOnline = true;
                    }
                    else
                    {
                        IsOnline = false;
                        // Only these login codes show a message; any other nonzero code returns 0
                        // with no message.
                        switch(iReturn)
                        {
                            case 7010:
                                MessageBox.Show("账号有误 请核实！");
                                break;
                            case 7011:
                                MessageBox.Show("密码有误 请核实！");
                                break;
                            case 7012:
                                MessageBox.Show("账号无效 请核实！");
                                break;
                            case 7032:
                                MessageBox.Show("账号已停用 请核实！");
                                break;
                            case 7020:
                                MessageBox.Show("费用不足 请核实！");
                                break;
                            case 10060:
                                MessageBox.Show("连接失败 请核实！");
                                break ; 
                        }
                    }
                }
            return AFreePoints;
            }
        /// <summary>
        /// 检验短信发送内容
        /// </summary>
       public static  int SkCheckContentwais(string strserver,string strport,string struser,string strpwd,string senddatasrt)
        {
            int AFreePoints = 0;
            int iReturn = 0;
            // When already online, 7035 gets its own message; in the login path below, any nonzero
            // check result gets one generic message instead.
            if(IsOnline)
            {
                iReturn=SkCheckContent(MDPHandle,senddatasrt);
                if (iReturn==0)
                {
                    MessageBox.Show("短信内容合法！");
                }
                else if (iReturn==7035)
                {
                    MessageBox.Show("短信内容无效！");
                }
                else
                {
                    MessageBox.Show("验证失败！");
                }
            }
            else
            {
                if(MDPHandle == 0)
                {
                    MDPHandle = SkOpen(strserver, int.Parse(strport));
                }
                   
                    iReturn = SkLogin(MDPHandle, struser, strpwd);
                    if(iReturn==0)
                    {
                        iReturn = SkCheckContent(MDPHandle,senddatasrt ); 
                        if (iReturn==0)
                        {
                            MessageBox.Show("短信内容合法！");
                        }
                        else 
                        {
                            MessageBox.Show("短信内容包含非法无效字符！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("登陆失败！");
                    }
                }
            // Returns the last native status: the check result, or the login code when login
            // failed.
            return iReturn;
            
            }
         /// <summary>
       /// 登陆短信平台
         /// </summary>
         public static string LoginServer(string strserver,string strport,string struser,string strpwd)
         {
             string result = "";
             // A new connection is always opened here, replacing whatever handle MDPHandle held.
             MDPHandle = SkOpen(strserver, int.Parse(strport));
             int i = 0;
             if(MDPHandle!=0)
                {
                    // The timeout is set on the handle before login so that the login call is
                    // bounded by it.
                    SkSetTimeout(MDPHandle, 5000);
                    i = SkLogin(MDPHandle,struser,strpwd);
                    // The numeric code is preloaded so that a failure code not listed below comes
                    // back as its digits, for example 7099 returns "7099".
                    result = i.ToString();
                    if(i==0)
                    {
                        IsOnline = true;
                        result = "连接成功";
                    }
                    else
                    {
                        IsOnline = false;
                        switch(i)
                        {
                            case 7010:
                                result = "账号有误 请核实！";
                                break;
                            case  7011:
                                result = "密码有误 请核实！";
                                break;
                            case 7012:
                                result = "账号无效 请核实！";
                                break;
                            case 7032:
                                result = "账号已停用 请核实！";
                                break;
                            case  7020:
                                result = "费用不足 请核实！";
                                break;
                            case 10060:
                                result = "连接失败 请核实！";
                                break ;
                        }
                    }
                }
             else
             {
                 // Reached when SkOpen returns 0, in which case no login is attempted.
                 result = "连接失败";
             }
             return result ;
         }

        /// <summary>
        /// 发送短信
        /// </summary>
        public static string GetFailList(int ContentType, string SendTime, string SendPhone, string SendMes)
        {

            int succ_buf_size = 1024;
            int fail_buf_size = 1024;
            int SkRet = -1;
            byte[] succ_buf = new byte[1024];
            byte[] fail_buf = new byte[1024];

            //多人群发-带失败号码列表返回
            try
            {
                // An empty string is passed as the extension number.
                SkRet = NoteCla.SkMultiSend(MDPHandle, ContentType, SendTime, "", SendPhone, SendMes, succ_buf, fail_buf, out succ_buf_size, out fail_buf_size);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // If the call threw, SkRet is still -1, so the failure branch also runs and clears
            // IsOnline.
            if (SkRet == 0)
                MessageBox.Show("短信发送成功!返回状态码是：" + SkRet.ToString() + "!");
            else
            {
                IsOnline = false;
                MessageBox.Show("短信发送失败!返回状态码是：" + SkRet.ToString() + "!");
            }
            // The full 1024-byte failure buffer is decoded with the GB2312 code page and returned
            // after the message box is shown.
            String failList = System.Text.Encoding.GetEncoding("gb2312").GetString(fail_buf);

            return failList;
        }
        public static void SenMessage(int ContentType, string SendTime, string ExNum, string SendPhone, string SendMes)
        {
            int succ_buf_size = 1024;
            int fail_buf_size = 1024;
            int SkRet = -1;
            byte[] succ_buf = new byte[1024];
            byte[] fail_buf = new byte[1024];

            //多人群发-带失败号码列表返回
            try
            {
                // Same flow as GetFailList, but it passes the caller's extension number and
                // discards both result buffers.
                SkRet = NoteCla.SkMultiSend(MDPHandle, ContentType, SendTime, ExNum, SendPhone, SendMes, succ_buf, fail_buf, out succ_buf_size, out fail_buf_size);
            } catch (Exception ex)
            {
                MessageBox.Show (ex .Message );
            }
            if (SkRet == 0)
                MessageBox.Show("短信发送成功!返回状态码是：" + SkRet.ToString() + "!");
            else
            {
                IsOnline = false;
                MessageBox.Show("短信发送失败!返回状态码是：" + SkRet.ToString() + "!");
            }
        }
        /// <summary>
        /// 单次发送短信
        /// </summary>
        public static string  SenMessage(int ContentType, string SendTime, string SendPhone, string SendMes)
        {
            string Result="";
            int succ_buf_size = 1024;
            int fail_buf_size = 1024;
            int SkRet = -1;
            byte[] succ_buf = new byte[1024];
            byte[] fail_buf = new byte[1024];

            //多人群发-带失败号码列表返回
            try
            {
                SkRet = NoteCla.SkMultiSend(MDPHandle, ContentType, SendTime, "", SendPhone, SendMes, succ_buf, fail_buf, out succ_buf_size, out fail_buf_size);
            }
            catch (Exception ex)
            {
                // SkRet is still -1 after an exception, which falls to the default case below, so
                // the exception text is what gets returned.
                Result = ex.ToString();
            }
            if (SkRet == 0)
            {
                Result = "发送成功";
            }
            else
            {
                IsOnline = false;
                // Only -2 and 7035 have messages; any other nonzero code returns an empty string
                // unless exception text was set.
                switch (SkRet)
                {
                    case -2:
                        Result = "传递的号码为空或者是传递的发送内容为空！";
                        break;
                    case 7035:
                        Result = "短信内容无效！";
                        break;
                    default:
                        break;
                 }
            }
            return Result;
        }
        /// <summary>
        /// 退出MDP服务器
        /// </summary>
        public static void ExitLink()
        {
            int SkRet = 0;

            // Logout runs only while the session is marked online and leaves MDPHandle open;
            // CloseSk is what releases the handle.
            if (IsOnline)
            {
                //退出MDP服务器
                SkRet = NoteCla.SkLogout(MDPHandle);
                if (SkRet == 0)
                    IsOnline = false;
                else
                    MessageBox.Show("退出服务器失败！返回状态码是：" + SkRet.ToString());
            }

        }
        /// <summary>
        /// 关闭短信
        /// </summary>
        public static void CloseSk()
        {
            int SkRet = 0;

            if (MDPHandle != 0)
            {
                //关闭MDP连接
                SkRet = NoteCla.SkClose(MDPHandle);
                // The handle is reset and IsOnline is cleared whatever SkClose returns, so the
                // next lazy call opens a fresh connection.
                MDPHandle = 0;
                IsOnline = false;
            }

        }
        /// <summary>
        /// 保持短信连接
        /// </summary>
        public static void KeepLink()
        { 
            // The keep-alive is sent only while online; a failed ping clears IsOnline so the next
            // query or check logs in again.
            if (IsOnline)
            {
                int SkRet = NoteCla.SkKeepAlive(MDPHandle);
                if (SkRet == 0)
                {
                    IsOnline = true;//状态为连接

                }
                else
                {
                    IsOnline = false;
                }
            }
        }
        public static string doPostRequest(string url, byte [] bData)
        {
            // An empty string comes back if creating or writing the request throws, and also if
            // reading the response throws.
            String result=string.Empty ;
            HttpWebRequest webReq;
            HttpWebResponse webRes;
            try
            {
                webReq = (HttpWebRequest)WebRequest.Create(url);
                // HttpWebRequest.Timeout is in milliseconds, so this is five seconds.
                webReq.Timeout = 5000;
                webReq.Method = "POST";
                webReq.ContentType = "application/x-www-form-urlencoded";
                webReq.ContentLength = bData.Length;
                Stream sReq = webReq.GetRequestStream();
                sReq.Write(bData, 0, bData.Length);
                sReq.Close();
            }
            catch (Exception) { return result; }

            try
            {
                webRes = (HttpWebResponse)webReq.GetResponse();
                // The reply is read as ASCII, which keeps the status digits that post matches on.
                StreamReader sRes = new StreamReader(webRes.GetResponseStream(), System.Text.Encoding.ASCII);
                result = sRes.ReadToEnd();
                sRes.Close();
                webRes.Close();
            }
            catch (Exception) { }
            return result;
        }
        public static String Send_Message(String content)
        {
            //UTF-8 encode content
            String content_encode;
            // HttpUtility.UrlEncode uses UTF-8 by default and yields only ASCII characters, so
            // post can turn the text into bytes with the ASCII encoder without loss.
            content_encode = HttpUtility.UrlEncode(content);

            return post(content_encode);
        }
        //HTTP Get
        public static string GetData(string Url, string theData)
        {
            // theData is appended after '?' unchanged, so it must already be URL-encoded; any
            // network error propagates to the caller.
            HttpWebRequest HttpWRequest = (HttpWebRequest)WebRequest.Create(Url + "?" + theData);
            HttpWRequest.Method = "GET";
            HttpWRequest.ContentType = "text/html;charset=gb2312";
            HttpWebResponse HttpWResponse = (HttpWebResponse)HttpWRequest.GetResponse();
            Stream SM = HttpWResponse.GetResponseStream();
            // The response body is decoded as GB2312.
            StreamReader StreamReader = new StreamReader(SM, System.Text.Encoding.GetEncoding("gb2312"));
            String ReturnValue = StreamReader.ReadToEnd();
            StreamReader.Close();
            SM.Close();
            return (ReturnValue);
        }
        public static string post(string sbTemp)
        {
            string strResult = "";
            // sbTemp is expected to be URL-encoded already; calling ToString on a string returns
            // the same text.
            byte[] b = System.Text.Encoding.ASCII.GetBytes(sbTemp.ToString());
            string result = doPostRequest("http://crm.cicenz.com/ImmEntSmsSendAction.do?", b);
            // Any reply that contains the character 1 counts as success, for example "1" or "10".
            // Otherwise only the exact replies 0, 2, 3 and 4 map to messages, and an empty reply
            // from a failed request returns an empty string.
            if (result.IndexOf("1") != -1)
            {
                strResult = "短信发送成功";
            }
            else
            {
                // This clears the shared IsOnline flag, so the next native query or check logs in
                // again.
                IsOnline = false;
                switch (result)
                {
                    case "0":
                        strResult = "短信发送失败！";
                        break;
                    case "2":
                        strResult = "短信余额不足！";
                        break;
                    case "3":
                        strResult = "用户校验失败！";
                        break;
                    case "4":
                        strResult = "内容包含敏感词！";
                        break;
                 }
            }
            return strResult;
        }


    }
}
