/*
 * Names the business a scan payment belongs to. Frmweixinzz shows this name and passes it to the
 * Alipay order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    /// <summary>
    /// 扫码支付的来源（业务）
    /// </summary>
    public enum AddFang
    {
        办卡,
        充值,
        取衣,
        收衣
    }
}
