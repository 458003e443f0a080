/*
 * A push message adding a count, its JianSSpecified flag and a string to the PushMes fields;
 * WeChatPush.Send posts all of them by property name.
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

namespace launder.Push
{
    /// <summary>
    /// 取走通知
    /// </summary>
    public class QuZMes : PushMes
    {
        public int JianS { get; set; }
        public bool JianSSpecified { get; set; }
        public string YiW { get; set; }
    }
}
