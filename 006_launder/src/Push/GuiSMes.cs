/*
 * A push message adding two strings to PushMes; WeChatPush.Send posts them by property name, so
 * the spelling CradNum is the key sent.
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
    /// 挂失通知
    /// </summary>
    public class GuiSMes : PushMes
    {
        public string DianH { get; set; }
        public string CradNum { get; set; }
    }
}
