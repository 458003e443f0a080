/*
 * Base of every push message: WeChatPush.Send reads all public properties, inherited ones
 * included, so these four strings are sent with each subclass.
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
    public class PushMes
    {
        public string Code { get; set; }
        public string Pwd { get; set; }
        public string MenD { get; set; }
        public string Mobile { get; set; }
    }
}
