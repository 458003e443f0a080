// Stand-in for the Alipay scan-to-pay helper (QuadaDor.zhifubaolib), for its caller
// (Frmzhifu, the payment settings test charge): zhifubaozhifuhelp.ZhiFuBaoXiaDan(order number,
// subject, amount, payment code). No payment host is reachable here, so every charge answers
// unpaid (false). Not part of the program.
using System;

namespace QuadaDor.zhifubaolib
{
    public class zhifubaozhifuhelp
    {
        /// <summary>Places and pays an order with the customer's payment code; answers whether it was paid.</summary>
        public bool ZhiFuBaoXiaDan(string out_trade_no, string subject, decimal total_amount, string auth_code)
        {
            if (string.IsNullOrEmpty(out_trade_no)) throw new ArgumentException("out_trade_no");
            return false;
        }
    }
}
