// Stand-in for the Alipay scan-to-pay helper (QuadaDor.zhifubaolib), written from its caller
// (Frmzhifu, the payment settings test charge): zhifubaozhifuhelp.ZhiFuBaoXiaDan(order number,
// subject, amount, payment code). No payment host is reachable here, so every charge answers
// unpaid (false); only a test's own call to AnswerPaidForTest makes it answer paid.
// Not part of the program.
using System;

namespace QuadaDor.zhifubaolib
{
    public class zhifubaozhifuhelp
    {
        private static volatile bool answerPaid;

        /// <summary>For tests only: whether charges answer paid from now on.</summary>
        public static void AnswerPaidForTest(bool paid)
        {
            answerPaid = paid;
        }

        /// <summary>Places and pays an order with the customer's payment code; answers whether it was paid.</summary>
        public bool ZhiFuBaoXiaDan(string out_trade_no, string subject, decimal total_amount, string auth_code)
        {
            if (string.IsNullOrEmpty(out_trade_no)) throw new ArgumentException("out_trade_no");
            if (string.IsNullOrEmpty(auth_code) || total_amount <= 0) return false;
            return answerPaid;
        }
    }
}
