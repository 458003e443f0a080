/*
 * Sends text messages and checks the remaining message balance through an HTTP gateway whose host
 * and port come from configuration. Each request authenticates with a lowercase hex MD5 of the
 * account name joined to the password, hashed over UTF-8 bytes. GetHtmlFromUrl performs the GET
 * and returns the body, or null on failure. A send writes its outcome to the SendInfojilu table
 * and shows a message box, while the balance methods parse the body as an integer.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
namespace launder.短信发送模块
{
    public class DuanXinHelp
    {
        /// <summary>
        /// 短信网关地址（主机:端口），由 appSettings 的 DuanXinWangGuan 指定，缺省为本机。
        /// </summary>
        public static string WangGuan
        {
            // The local default applies only when the appSettings key is absent.
            get { return System.Configuration.ConfigurationManager.AppSettings["DuanXinWangGuan"] ?? "127.0.0.1:9011"; }
        }
        #region 发送短信
        /// <summary>
        /// 发送短信
        /// </summary>
        public bool DuanXinFaSong(string shoujihao,string content, string uid, string usename,string upwd, string InfoType)
        {
            // Blank or whitespace-only number or content returns false without contacting the
            // gateway or writing a log row.
            if(shoujihao.Trim() == "" || content.Trim() =="")
            {
                return false;
            }
            try
            {
                string username = usename; //用户账号
                // No separator is inserted, so account "abc" with password "123" hashes "abc123".
                string pwdTmp = username + upwd;
                string noteContent = content;
                string mobile = shoujihao;//手机号码
                string PassWordMd5 = MD5Encrypt(pwdTmp);
                // msg is left as a {0} placeholder and filled after encoding; uid and mobile are
                // inserted as given.
                string url = "http://" + WangGuan + "/hy/?uid=" + uid + "&auth=" + PassWordMd5 + "&mobile=" + mobile + "&msg={0}&expid=0";

                // The text is percent-encoded as GBK bytes, while noteContent keeps the unencoded
                // text for the log row.
                Encoding myEncoding = Encoding.GetEncoding("GBK");
                content = HttpUtility.UrlEncode(content, myEncoding);
                url = string.Format(url, content);

                // A null response makes the Trim below throw, which lands in the catch.
                string res = GetHtmlFromUrl(url);
                // A response whose first comma-separated field is exactly 0 counts as success.
                if (res.Trim().Split(',')[0].Trim() == "0")
                {
                    // Single quotes are doubled so the values stay inside their SQL literals. A
                    // null InfoType is stored as empty, and the time uses the current culture's
                    // format.
                    launder_class.local_class.staticp_exen("insert into SendInfojilu(huiyuan_shouji,InfoType,NoteContent,SendResult,SendTime,SendInfoFangshi) values('" + shoujihao.Replace("'", "''") + "','" + (InfoType ?? "").Replace("'", "''") + "','" + noteContent.Replace("'", "''") + "','发送成功','" + System.DateTime.Now.ToString() + "','网关发送')");
                    MessageBox.Show("发送成功！");
                    return true;
                }
                else
                {
                    launder_class.local_class.staticp_exen("insert into SendInfojilu(huiyuan_shouji,InfoType,NoteContent,SendResult,SendTime,SendInfoFangshi) values('" + shoujihao.Replace("'", "''") + "','" + (InfoType ?? "").Replace("'", "''") + "','" + noteContent.Replace("'", "''") + "','发送失败','" + System.DateTime.Now.ToString() + "','网关发送')");
                    MessageBox.Show("发送失败！");
                    return false;
                }
            }
            catch
            {
                // Any exception returns false with no message box and no log row, including a null
                // response or a failed insert.
                return false;
            }
          
        }
        #endregion
        #region 得到条数
        public string GetDuanXianTiaoShu(string uid, string zhanghao, string pwd)
        {
            string username = zhanghao; //用户账号
            string pwdTmp = username + pwd;
            string PassWordMd5 = MD5Encrypt(pwdTmp);
            string url = "http://" + WangGuan + "/hy/m?uid=" + uid + "&auth=" + PassWordMd5;
            string res = GetHtmlFromUrl(url);//得到短信的条数
            int ic =0;
            // TryParse leaves ic at 0 when parsing fails. Only a positive count is reported;
            // otherwise the raw response is appended to the error text, or nothing if the response
            // is null.
            int.TryParse(res,out ic);
            if(ic > 0)
            return "剩余条数："+res+"条！";
            else
                return "查询错误"+res;
        }
        #endregion
        #region 得到条数
        /// <summary>
        /// Returns -1 for anything not positive, so a zero balance looks the same as a failed
        /// query.
        /// </summary>
        public int GetDuanXianTiaoShu1(string uid, string zhanghao, string pwd)
        {
            string username = zhanghao; //用户账号
            string pwdTmp = username + pwd;
            string PassWordMd5 = MD5Encrypt(pwdTmp);
            string url = "http://" + WangGuan + "/hy/m?uid=" + uid + "&auth=" + PassWordMd5;
            string res = GetHtmlFromUrl(url);//得到短信的条数
            int ic = 0;
            int.TryParse(res, out ic);
            if (ic > 0)
                return ic;
            else
                return -1;
        }
        #endregion
        #region 方法实现
        public static string MD5Encrypt(string input)
        {
            return MD5Encrypt(input, new UTF8Encoding());
        }

        #region 获得Html
        /// <summary>
        /// 获得Html
        /// </summary>
        public string GetHtmlFromUrl(string url)
        {
            string strRet = null;
            // A null or blank URL returns null without sending a request.
            if (url == null || url.Trim().ToString() == "")
            {
                return strRet;
            }
            string targeturl = url.Trim().ToString();
            try
            {
                HttpWebRequest hr = (HttpWebRequest)WebRequest.Create(targeturl);
                hr.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
                hr.Method = "GET";
                // Timeout is in milliseconds: 30 × 60000 = 1,800,000 ms, which is 30 minutes.
                hr.Timeout = 30 * 60000;
                WebResponse hs = hr.GetResponse();
                Stream sr = hs.GetResponseStream();
                // The body is decoded with Encoding.Default, the system code page on .NET
                // Framework.
                StreamReader ser = new StreamReader(sr, Encoding.Default);
                strRet = ser.ReadToEnd();
            }
            catch (Exception)
            {
                // Any request or read failure yields null, the same result as a blank URL.
                strRet = null;
            }
            return strRet;
        }
        #endregion

        public static string MD5Encrypt(string input, Encoding encode)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] buf = md5.ComputeHash(encode.GetBytes(input));
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < buf.Length; i++)
                sb.Append(buf[i].ToString("x").PadLeft(2, '0'));
            return sb.ToString();
        }
        #endregion
    }
}
