/*
 * Declares the success-callback signature used for Frmweixinzz.Yinlianfu, and a plain holder for
 * customer and staff details that the payment form exposes as InfoUi.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    /// <summary>
    /// 支付成功后回调
    /// </summary>
    public delegate void DqWeituo(object sender, EventArgs e);

    /// <summary>
    /// 顾客与店员信息
    /// </summary>
    public class ModalUI
    {
        public string Gukename { get; set; }
        public string GukePhone { get; set; }
        public string Vipkahao { get; set; }
        public string Ygname { get; set; }
    }
}
