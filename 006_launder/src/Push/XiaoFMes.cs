/*
 * A push message adding card fields and a nullable amount with its JinESpecified flag;
 * WeChatPush.Send posts them with the PushMes fields, using each property name as the key.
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
}
