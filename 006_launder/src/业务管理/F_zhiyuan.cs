using System;
using System.Windows.Forms;

namespace launder.业务管理
{
    /// <summary>
    /// 职员。huiyuan 为真时，会员选择窗口按会员（而非职员）查找。
    /// </summary>
    public class F_zhiyuan : Form
    {
        public static bool huiyuan = false;

        public F_zhiyuan()
        {
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "职员";
        }
    }
}
