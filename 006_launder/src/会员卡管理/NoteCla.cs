/*
 * Wraps the native MDP.dll messaging API behind one static connection handle shared by all
 * instances; the message boxes shown here report SMS send results. The expected order is
 * LoginServer (open, set timeout, log in), then any SenMessage, GetFailList or KeepLink calls,
 * then ExitLink to log out and CloseSk to release the handle. IsOnline tracks the login state that
 * ExitLink and KeepLink check, while sending relies only on the handle. Outcomes are reported
 * through message boxes; only LoginServer's result and GetFailList's failure text are returned.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SqlClient;

namespace launder.会员卡管理
{
    public class NoteCla
    {


        /// <summary>
        /// Static, so every NoteCla instance uses the same connection; 0 means no open connection.
        /// </summary>
        public static int MDPHandle;

        /// <summary>
        /// The Sk functions return an int. SkOpen returns a handle where 0 means failure, and the
        /// methods below treat a 0 status from the other functions as success.
        /// </summary>
        [DllImport("MDP.dll")]
        public static extern int SkOpen(string AHost, int APort);

        [DllImport("MDP.dll")]
        public static extern int SkProxyOpen(string AHost, int APort, int AProxyMode, string AProxyHost, int AProxyPort, string AProxyUser, string AProxyPass);

        [DllImport("MDP.dll")]
        public static extern int SkClose(int AServerHandle);

        [DllImport("MDP.dll")]
        public static extern int SkLogin(int AServerHandle, String AUser, String APass);

        [DllImport("MDP.dll")]
        public static extern int SkKeepAlive(int AServerHandle);

        [DllImport("MDP.dll")]
        public static extern int SkLogout(int AServerHandle);

        [DllImport("MDP.dll")]
        public static extern int SkMultiSend(int AServerHandle, int AContentType, String ATime, String AExNo, String AMobileList, String AMsg, byte[] ASuccessList, byte[] AFailureList, out int ASuccBufSize, out int AFailBufSize);

        [DllImport("MDP.dll")]
        public static extern int SkReceive(int AServerHandle, String AMsgID, byte[] AMsgStr, out int AMsgSize);

        [DllImport("MDP.dll")]
        public static extern int SkModifyPwd(int AServerHandle, String ANewPwd);

        [DllImport("MDP.dll")]
        public static extern int SkCheckContent(int AServerHandle, String AMsg);

        [DllImport("MDP.dll")]
        public static extern int SkQueryAccu(int AServerHandle, out int AFreePointsr);

        [DllImport("MDP.dll")]
        public static extern int SkSwapUserInfo(int AServerHandle, byte[] AUserInfo, out int AUserInfoSize);

        [DllImport("MDP.dll")]
        public static extern int SkQueryServerState(int AServerHandle, out int AServerState);

        [DllImport("MDP.dll")]
        public static extern int SkSetTimeout(int AServerHandle, UInt32 ATimeout);

        public static int return1;
        public static bool IsOnline;
        public static int time = 0;




        /// <summary>
        /// Overwrites the shared handle on every call. Returns true only when both the open and the
        /// login succeed, and only then sets IsOnline. A non-numeric port makes int.Parse throw
        /// before anything is opened.
        /// </summary>
        public Boolean LoginServer(String strserver, String strport, String struser, String strpwd)
        {
            MDPHandle = SkOpen(strserver, int.Parse(strport));
            int status = 0;


            if (MDPHandle != 0)
            {
                // Sets the timeout to 5 * 1000 = 5000 before logging in, so the login call is
                // already bound by it.
                SkSetTimeout(MDPHandle, 5 * 1000);

                status = SkLogin(MDPHandle, struser, strpwd);
                if (status == 0)
                {
                    IsOnline = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Sends without an extension number and returns the failure buffer decoded as GB2312. The
        /// whole 1024-byte buffer is decoded regardless of FBufSize, so unused trailing zero bytes
        /// come back as NUL characters.
        /// </summary>
        public string GetFailList(int ContentType, String SendTime, String SendPhone, String SendMes)
        {
            int SBufSize = 1024;
            int FBufSize = 1024;
            int status = -1;
            byte[] SBuf = new byte[1024];
            byte[] FBuf = new byte[1024];
            // If the native call throws, the message is shown and status stays -1, so the failure
            // box below still appears.
            try
            {
                status = SkMultiSend(MDPHandle, ContentType, SendTime, "", SendPhone, SendMes, SBuf, FBuf, out SBufSize, out FBufSize);
            }
            catch (System.Exception one)
            {
                MessageBox.Show(one.Message);
            }



            if (status == 0)
            {
                MessageBox.Show("短信发送成功!返回状态码是：" + status + "!");
            }
            else
            {
                MessageBox.Show("短信发送失败!返回状态码是：" + status + "!");
            }
            // The decoded text comes from FBuf, which the caller allocated fresh, so nothing
            // carries over from earlier sends.
            return System.Text.Encoding.GetEncoding("gb2312").GetString(FBuf);
        }
        /// <summary>
        /// Does the same send as the four-argument overload, but passes ExNum as the extension
        /// number and reports any status together with its code.
        /// </summary>
        public void SenMessage(int ContentType, String SendTime, String ExNum, String SendPhone, String SendMes)
        {
            int SBufSize = 1024;
            int FBufSize = 1024;
            int status = -1;
            byte[] SBuf = new byte[1024];
            byte[] FBuf = new byte[1024];
            try
            {
                status = SkMultiSend(MDPHandle, ContentType, SendTime, ExNum, SendPhone, SendMes, SBuf, FBuf, out SBufSize, out FBufSize);
            }
            catch (System.Exception one)
            {
                MessageBox.Show(one.Message);
            }

            if (status == 0)
            {
                MessageBox.Show("短信发送成功!返回状态码是：" + status + "!");
            }
            else
            {
                MessageBox.Show("短信发送失败!返回状态码是：" + status + "!");
            }
        }
        /// <summary>
        /// Only statuses 0, -2 and 7035 produce a message here, each with the meaning written in
        /// its text. Any other status, including -1 after an exception, shows nothing further.
        /// </summary>
        public void SenMessage(int ContentType, String SendTime, String SendPhone, String SendMes)
        {


            int SBufSize = 1024;
            int FBufSize = 1024;
            int status = -1;//返回结果
            byte[] SBuf = new byte[1024];
            byte[] FBuf = new byte[1024];
            try
            {
                status = SkMultiSend(MDPHandle, ContentType, SendTime, "", SendPhone, SendMes, SBuf, FBuf, out SBufSize, out FBufSize);
            }
            catch (System.Exception one)
            {
                MessageBox.Show(one.Message);
            }
            if (status == 0)
            {
                MessageBox.Show("短信发送成功!", "信息提示");
            }
            else if (status == -2)
            {
                MessageBox.Show("传递的号码为空或者是传递的发送内容为空！", "信息提示");
            }
            else if (status == 7035)
            {
                MessageBox.Show("短信内容无效！", "信息提示");
            }
        }


        /// <summary>
        /// Logs out only while IsOnline. The handle stays open, so CloseSk is still needed
        /// afterwards, and on a non-zero status IsOnline stays true.
        /// </summary>
        public void ExitLink()
        {
            int status = 0;
            if (IsOnline == true)
            {
                status = SkLogout(MDPHandle);
                if (status == 0)
                {
                    IsOnline = false;

                }
                else
                {
                    MessageBox.Show("退出服务器失败！返回状态码是：" + status);
                }
            }
        }
        /// <summary>
        /// Resetting the handle to 0 makes repeat calls do nothing; SkClose's status is not
        /// checked.
        /// </summary>
        public void CloseSk()
        {
            int status = 0;
            if (MDPHandle != 0)
            {
                status = SkClose(MDPHandle);
                MDPHandle = 0;
            }
        }
        /// <summary>
        /// Sends a keep-alive only while logged in. A 0 status is silent, statuses above 10000 are
        /// reported as keep-alive failures, and other non-zero statuses as check failures.
        /// </summary>
        public void KeepLink()
        {

            if (IsOnline == true)
            {
                int status = SkKeepAlive(MDPHandle);
                if (status == 0)
                {

                }
                else if (status > 10000)
                {
                    MessageBox.Show("保持连接失败!返回的状态码是：" + status + "!");
                }
                else
                    MessageBox.Show("检查失败!返回的状态码是：" + status + "!");
            }
            else
            {
                MessageBox.Show("不在线!");
            }

        }


    }

   
}
