/*
 * A push message that adds card and amount fields to PushMes; WeChatPush.Send posts every public
 * property by name, so the ...Specified flags and null amounts are sent exactly as set.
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
