/*
 * Calls the CloudBackUp service through ServiceCall.Post and turns its JSON reply into a LogReturn
 * whose Data is always a DataTable named "Data". Any failure, whether network, parse or a missing
 * "Code" key, is folded into Code "1" with the exception message, so callers check Code instead of
 * catching.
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

namespace launder.BackUpServers
{
    /// <summary>
    /// 云备份服务（CloudBackUp）的客户端，地址见 AppSettings["BackUpServer"]；
    /// 服务不通时返回 Code "1"
    /// </summary>
    public class BackUpClient : IDisposable
    {
        /// <summary>
        /// Falls back to the local default address when the BackUpServer setting is absent.
        /// </summary>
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
                // JavaScriptSerializer turns JSON objects into Dictionary<string, object> and
                // arrays into ArrayList, which is what the checks below rely on.
                Dictionary<string, object> d = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(r);
                // A reply without "Code" throws KeyNotFoundException here, which lands in the
                // catch block as Code "1".
                lr.Code = Convert.ToString(d["Code"]);
                lr.Message = d.ContainsKey("Message") ? Convert.ToString(d["Message"]) : "";
                DataTable dt = new DataTable("Data");
                object rows;
                if (d.TryGetValue("Data", out rows) && rows is System.Collections.ArrayList)
                {
                    foreach (Dictionary<string, object> row in (System.Collections.ArrayList)rows)
                    {
                        // Columns are the union of all row keys, added as they first appear. Rows
                        // added before a column existed hold DBNull in it.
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
