/*
 * Builds the registration form in code. At construction, its label shows the machine code from
 * F_main.GetHDid. The static GetHDid lets other code read the same code without opening the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 注册：本机识别码
    /// </summary>
    public class F_ConnDatabase2 : Form
    {
        public F_ConnDatabase2()
        {
            Text = "软件注册";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            Label lab = new Label();
            lab.AutoSize = true;
            lab.Location = new Point(20, 40);
            lab.Text = "本机识别码：" + GetHDid();
            Controls.Add(lab);
        }

        /// <summary>
        /// 本机识别码：硬盘序列号
        /// </summary>
        public static string GetHDid()
        {
            return F_main.GetHDid();
        }
    }
}
