/*
 * A push message adding a string, an int and a DateTime, each value-type field paired with a
 * ...Specified bool; WeChatPush.Send posts them with the PushMes fields, and an unset QuYSJ goes
 * out as DateTime.MinValue, not null.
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
}
