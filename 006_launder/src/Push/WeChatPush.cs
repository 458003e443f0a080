/*
 * Client for the push service: each public method names a remote operation and hands its message
 * to Send. Send flattens the message into a name-to-value dictionary and posts it through
 * ServiceCall.Post to the address that each instance reads once from the PushServer setting.
 * Failures are not caught here, so they reach the caller.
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
    /// 微信推送服务的客户端，地址见 AppSettings["PushServer"]；服务不通时抛出异常，
    /// 调用方把消息存入 H_WeChatPush 待补发
    /// </summary>
    public class WeChatPush : IDisposable
    {
        private string url = ServiceCall.Setting("PushServer", "http://127.0.0.1:8731/WeChatPush");

        public void XiaoFPush(XiaoFMes mes) { Send("XiaoFPush", mes); }
        public void ShouYPush(ShouYMes mes) { Send("ShouYPush", mes); }
        public void QuZPush(QuZMes mes) { Send("QuZPush", mes); }
        public void GuiSPush(GuiSMes mes) { Send("GuiSPush", mes); }
        public void ChongZPush(ChongZMes mes) { Send("ChongZPush", mes); }

        private void Send(string method, object mes)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            // GetProperties returns public instance properties including inherited ones, so the
            // PushMes fields go along, and null values are sent as null.
            foreach (System.Reflection.PropertyInfo p in mes.GetType().GetProperties())
                args[p.Name] = p.GetValue(mes, null);
            ServiceCall.Post(url, method, args);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
