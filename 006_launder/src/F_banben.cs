/*
 * Shows the assembly's ProductVersion after the product title in a small centred dialog. Nothing
 * is read or written beyond that one property.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 软件版本
    /// </summary>
    public class F_banben : Form
    {
        public F_banben()
        {
            Text = "软件版本";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "洗衣管理专家  版本 " + Application.ProductVersion;
            Controls.Add(lab);
        }
    }
}
