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
