// Stand-in for the WeChat scan-to-pay helper (QuadaDor.zhifulib), for its caller
// (Frmzhifu, the payment settings test charge): zhifuhelper.TiaoMaZhiFu(order number, payment
// code, amount). No payment host is reachable here, so every charge answers unpaid (false).
// Not part of the program.
using System;

namespace QuadaDor.zhifulib
{
    public class zhifuhelper
    {
        /// <summary>Charges the customer's payment code (barcode pay); answers whether it was paid.</summary>
        public bool TiaoMaZhiFu(string out_trade_no, string auth_code, decimal total_fee)
        {
            if (string.IsNullOrEmpty(out_trade_no)) throw new ArgumentException("out_trade_no");
            return false;
        }
    }
}
