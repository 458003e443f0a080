using System;
using System.Windows.Forms;

namespace launder.会员卡管理
{
    /// <summary>
    /// 会员其他消费。biaohao 为最近一笔其他消费的票单号（F_print_qtxf 按它打印）。
    /// </summary>
    public class F_member_qtxf : Form
    {
        public static string biaohao = "";

        public F_member_qtxf()
        {
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "其他消费";
        }
    }
}
