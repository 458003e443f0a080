/*
 * Holds payment settings in static string fields, kept only in memory and shared program-wide;
 * each stays null until assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    /// <summary>
    /// 支付配置（内存中）
    /// </summary>
    public static class Zhifucomment
    {
        public static string WeixinAppid;
        public static string WeixinMCHID;
        public static string WeixnKey;
        public static string ZhifubaoAppid;
        public static string ZhifubaoAcid;
    }
}
