/*
 * Shows a small centered window with one button; clicking it calls Comment.OpenQianXiang and then
 * closes the window, so each opening of the form makes at most one call.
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
    /// 钱箱
    /// </summary>
    public class F_qianxiang : Form
    {
        public F_qianxiang()
        {
            Text = "打开钱箱";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 90);
            Button bt = new Button();
            bt.Text = "打开钱箱";
            bt.Location = new Point(80, 30);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(bt);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            // Called before Close, so the window stays up until the call returns.
            Comment.OpenQianXiang();
            Close();
        }
    }
}
