/*
 * Holds three string settings for WeChat payment as plain auto-properties, with no validation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    /// <summary>
    /// 微信支付配置
    /// </summary>
    public class WeixinModal
    {
        public string APPID { get; set; }
        public string MCHID { get; set; }
        public string KEY { get; set; }
    }
}
