/*
 * Holds the single static flag that F_xiyijuan sets whenever it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 洗衣券付款的退出标志：正常为 0，洗衣券付款被取消时为 1。
    /// </summary>
    public class F_xyjxj
    {
        public static int tuichu = 0;
    }
}
