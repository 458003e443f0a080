/*
 * Passes a pending WeChat push record straight to H_WeChatPushDal.Insert and returns that call's
 * integer result unchanged.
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
