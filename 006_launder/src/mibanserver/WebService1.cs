/*
 * Client for the service at Url, which the constructor copies from the settings and callers may
 * change. Each method packs its arguments into a dictionary keyed by parameter name and posts it
 * with ServiceCall.Post. The two send methods return the raw reply text, and BackUpDataBase parses
 * its reply as JSON.
 */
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
            // These keys, spelled as written here (frist, reamrk), are what the server receives:
            // renaming a C# parameter leaves the request unchanged, but editing a key changes it.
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
            // A reply without FileNameOut gives an empty name, and one without Result counts as
            // failure; Result may be a JSON boolean or text such as "true".
            FileNameOut = d.ContainsKey("FileNameOut") ? Convert.ToString(d["FileNameOut"]) : "";
            return d.ContainsKey("Result") && Convert.ToBoolean(d["Result"]);
        }

        public void Dispose()
        {
        }
    }
}
