using System;
using System.Windows.Forms;

namespace launder.业务管理
{
    /// <summary>
    /// The earlier main settlement window. The new settlement form and the receipt print
    /// read the shop name from it.
    /// </summary>
    public class F_zhiyuanjiezhang : System.Windows.Forms.Form
    {
        public static string dianming = launder.F_main.fendian_name;//店名

        public F_zhiyuanjiezhang()
        {
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "F_zhiyuanjiezhang";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职员结账";
        }
    }
}
