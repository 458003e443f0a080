using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// The services of the maker (template messages, backup, push) are called by HTTP POST of the
    /// call's name and arguments to a URL taken from the settings; the defaults point at this
    /// machine (127.0.0.1). A service that does not answer raises WebException, as the callers expect.
    /// </summary>
    internal static class ServiceCall
    {
        internal static string Post(string url, string method, IDictionary<string, object> args)
        {
            string body = new JavaScriptSerializer().Serialize(args);
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url.TrimEnd('/') + "/" + method, body);
            }
        }

        internal static string Setting(string key, string defaultValue)
        {
            string v = ConfigurationManager.AppSettings[key];
            return string.IsNullOrEmpty(v) ? defaultValue : v;
        }
    }
}

namespace launder.mibanserver
{
    /// <summary>
    /// 模板消息与远程备份服务（webservice1.asmx）的客户端，地址见设置 洗衣系统_mibanserver_WebService1
    /// </summary>
    public class WebService1 : IDisposable
    {
        public string Url { get; set; }

        public WebService1()
        {
            Url = launder.Properties.Settings.Default.洗衣系统_mibanserver_WebService1;
        }

        public string Fasongmobanxiaoxi(string Uid, string yuming, string frist, string time, string jiaoyimoney, string moer, string reamrk)
        {
            return ServiceCall.Post(Url, "Fasongmobanxiaoxi", new Dictionary<string, object> { { "Uid", Uid }, { "yuming", yuming }, { "frist", frist }, { "time", time }, { "jiaoyimoney", jiaoyimoney }, { "moer", moer }, { "reamrk", reamrk } });
        }

        public string Fasongyiwushanggua(string Uid, string yuming, string frist, string piaodanhao, string time, string name, string dianhua, string jianshu, string remark)
        {
            return ServiceCall.Post(Url, "Fasongyiwushanggua", new Dictionary<string, object> { { "Uid", Uid }, { "yuming", yuming }, { "frist", frist }, { "piaodanhao", piaodanhao }, { "time", time }, { "name", name }, { "dianhua", dianhua }, { "jianshu", jianshu }, { "remark", remark } });
        }

        /// <summary>
        /// 请服务器备份数据库，FileNameOut 为备份文件名
        /// </summary>
        public bool BackUpDataBase(string dataBaseName, out string FileNameOut)
        {
            string r = ServiceCall.Post(Url, "BackUpDataBase", new Dictionary<string, object> { { "dataBaseName", dataBaseName } });
            Dictionary<string, object> d = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(r);
            FileNameOut = d.ContainsKey("FileNameOut") ? Convert.ToString(d["FileNameOut"]) : "";
            return d.ContainsKey("Result") && Convert.ToBoolean(d["Result"]);
        }

        public void Dispose()
        {
        }
    }
}

namespace launder.BackUpServers
{
    /// <summary>
    /// 云备份服务（CloudBackUp）的客户端，地址见 AppSettings["BackUpServer"]；
    /// 服务不通时返回 Code "1"
    /// </summary>
    public class BackUpClient : IDisposable
    {
        private string url = ServiceCall.Setting("BackUpServer", "http://127.0.0.1:8732/CloudBackUp");

        public LogReturn GetStoreInfo(string signID)
        {
            return Call("GetStoreInfo", new Dictionary<string, object> { { "SignID", signID } });
        }

        public LogReturn ExecuteStore(string sql)
        {
            return Call("ExecuteStore", new Dictionary<string, object> { { "Sql", sql } });
        }

        private LogReturn Call(string method, Dictionary<string, object> args)
        {
            LogReturn lr = new LogReturn();
            try
            {
                string r = ServiceCall.Post(url, method, args);
                Dictionary<string, object> d = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(r);
                lr.Code = Convert.ToString(d["Code"]);
                lr.Message = d.ContainsKey("Message") ? Convert.ToString(d["Message"]) : "";
                DataTable dt = new DataTable("Data");
                object rows;
                if (d.TryGetValue("Data", out rows) && rows is System.Collections.ArrayList)
                {
                    foreach (Dictionary<string, object> row in (System.Collections.ArrayList)rows)
                    {
                        foreach (string c in row.Keys)
                            if (!dt.Columns.Contains(c)) dt.Columns.Add(c);
                        DataRow dr = dt.NewRow();
                        foreach (KeyValuePair<string, object> kv in row)
                            dr[kv.Key] = kv.Value == null ? (object)DBNull.Value : Convert.ToString(kv.Value);
                        dt.Rows.Add(dr);
                    }
                }
                lr.Data = dt;
            }
            catch (Exception ex)
            {
                lr.Code = "1";
                lr.Message = ex.Message;
                lr.Data = new DataTable("Data");
            }
            return lr;
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace launder.Push
{
    /// <summary>
    /// 微信推送服务的客户端，地址见 AppSettings["PushServer"]；服务不通时抛出异常，
    /// 调用方把消息存入 H_WeChatPush 待补发
    /// </summary>
    public class WeChatPush : IDisposable
    {
        private string url = ServiceCall.Setting("PushServer", "http://127.0.0.1:8731/WeChatPush");

        public void XiaoFPush(XiaoFMes mes) { Send("XiaoFPush", mes); }
        public void ShouYPush(ShouYMes mes) { Send("ShouYPush", mes); }
        public void QuZPush(QuZMes mes) { Send("QuZPush", mes); }
        public void GuiSPush(GuiSMes mes) { Send("GuiSPush", mes); }
        public void ChongZPush(ChongZMes mes) { Send("ChongZPush", mes); }

        private void Send(string method, object mes)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            foreach (System.Reflection.PropertyInfo p in mes.GetType().GetProperties())
                args[p.Name] = p.GetValue(mes, null);
            ServiceCall.Post(url, method, args);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class PushMes
    {
        public string Code { get; set; }
        public string Pwd { get; set; }
        public string MenD { get; set; }
        public string Mobile { get; set; }
    }

    /// <summary>
    /// 消费通知
    /// </summary>
    public class XiaoFMes : PushMes
    {
        public string CardType { get; set; }
        public string CardNum { get; set; }
        public decimal? JinE { get; set; }
        public bool JinESpecified { get; set; }
        public string KaNJinE { get; set; }
    }

    /// <summary>
    /// 收衣通知
    /// </summary>
    public class ShouYMes : PushMes
    {
        public string PiaoDH { get; set; }
        public int YiW { get; set; }
        public bool YiWSpecified { get; set; }
        public DateTime QuYSJ { get; set; }
        public bool QuYSJSpecified { get; set; }
    }

    /// <summary>
    /// 取走通知
    /// </summary>
    public class QuZMes : PushMes
    {
        public int JianS { get; set; }
        public bool JianSSpecified { get; set; }
        public string YiW { get; set; }
    }

    /// <summary>
    /// 挂失通知
    /// </summary>
    public class GuiSMes : PushMes
    {
        public string DianH { get; set; }
        public string CradNum { get; set; }
    }

    /// <summary>
    /// 充值通知
    /// </summary>
    public class ChongZMes : PushMes
    {
        public string CardType { get; set; }
        public decimal? ChongZJinE { get; set; }
        public bool ChongZJinESpecified { get; set; }
        public decimal? ZengSJinE { get; set; }
        public bool ZengSJinESpecified { get; set; }
        public string KaNJinE { get; set; }
    }
}

namespace launder.Bll
{
    /// <summary>
    /// 待补发的微信推送消息
    /// </summary>
    public class H_WeChatPushBll
    {
        private launder.Dal.H_WeChatPushDal dal = new launder.Dal.H_WeChatPushDal();

        public int Insert(launder.Model.H_WeChatPush model)
        {
            return dal.Insert(model);
        }
    }
}

namespace launder.短信发送模块
{
    /// <summary>
    /// 短信发送：设置了短信帐号（GsmSend.LinkUser）时经短信网关，否则经短信猫（sms.dll）
    /// </summary>
    public class SendInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tb_tel = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox tb_info = new System.Windows.Forms.TextBox();

        /// <summary>
        /// 发送短信：号码与内容取自 GsmSend.telephone / GsmSend.sendinfo，可修改后发送
        /// </summary>
        public SendInfo()
        {
            Text = "短信发送";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 200);
            tb_tel.Location = new System.Drawing.Point(10, 10);
            tb_tel.Size = new System.Drawing.Size(340, 21);
            tb_tel.Text = GsmSend.telephone;
            tb_info.Location = new System.Drawing.Point(10, 40);
            tb_info.Size = new System.Drawing.Size(340, 110);
            tb_info.Multiline = true;
            tb_info.Text = GsmSend.sendinfo;
            System.Windows.Forms.Button bt = new System.Windows.Forms.Button();
            bt.Text = "发送";
            bt.Location = new System.Drawing.Point(275, 165);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(tb_tel);
            Controls.Add(tb_info);
            Controls.Add(bt);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            GsmSend.telephone = tb_tel.Text.Trim();
            GsmSend.sendinfo = tb_info.Text.Trim();
            AutoSend();
            Close();
        }

        /// <summary>
        /// 连接短信猫端口
        /// </summary>
        public static void connectLinked()
        {
            if (GsmSend.LinkUser.Trim() != "")
            {
                GsmSend.isonline = true;
                GsmSend.GetLinkWays = "短信网关";
                return;
            }
            try
            {
                string type, copyright;
                uint port = uint.Parse(GsmSend.cmbcomport.ToUpper().Replace("COM", ""));
                GsmSend.isonline = GsmSend.Sms_Connection("", port, uint.Parse(GsmSend.cmbrate), out type, out copyright) == 1;
            }
            catch
            {
                GsmSend.isonline = false;
            }
            if (GsmSend.isonline) GsmSend.GetLinkWays = "短信猫连接";
        }

        /// <summary>
        /// 发送 GsmSend.sendinfo 给 GsmSend.telephone
        /// </summary>
        public static void AutoSend()
        {
            if (GsmSend.telephone.Trim() == "" || GsmSend.sendinfo.Trim() == "")
                return;
            if (GsmSend.LinkUser.Trim() != "")
            {
                new DuanXinHelp().DuanXinFaSong(GsmSend.telephone, GsmSend.sendinfo, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, GsmSend.sendtype);
            }
            else if (GsmSend.isonline)
            {
                bool ok = GsmSend.Sms_SendNote(GsmSend.telephone, GsmSend.sendinfo);
                // 记录短信猫发送，同网关发送的记录
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("insert into SendInfojilu(huiyuan_shouji,InfoType,NoteContent,SendResult,SendTime,SendInfoFangshi) values(@shouji,@type,@content,@result,getdate(),'短信猫发送')", con);
                    cmd.Parameters.AddWithValue("@shouji", GsmSend.telephone);
                    cmd.Parameters.AddWithValue("@type", GsmSend.sendtype ?? "");
                    cmd.Parameters.AddWithValue("@content", GsmSend.sendinfo);
                    cmd.Parameters.AddWithValue("@result", ok ? "发送成功" : "发送失败");
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 短信猫收到的新短信存入 GsmSend.ServiceSmsstr
        /// </summary>
        public static void AutojiaruSend()
        {
            if (!GsmSend.isonline || GsmSend.LinkUser.Trim() != "")
                return;
            if (GsmSend.Sms_NewFlag() == 1)
            {
                string text;
                if (GsmSend.Sms_Receive("0", out text) == 1)
                    GsmSend.ServiceSmsstr = text;
            }
        }
    }
}
