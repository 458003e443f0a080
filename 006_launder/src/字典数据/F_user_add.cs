using System;
using System.Windows.Forms;

namespace launder.字典数据
{
    /// <summary>
    /// Adds an operator. The rights screens preselect the operator whose code it left behind.
    /// </summary>
    public class F_user_add : System.Windows.Forms.Form
    {
        public static string czy_code = "";//操作员编号

        public F_user_add()
        {
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "F_user_add";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加操作员";
        }
    }
}
