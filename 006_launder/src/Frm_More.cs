/*
 * Shows a borderless popup filled by a single close button, and closes the popup as soon as it
 * loses focus.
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
    /// 主界面“更多”菜单
    /// </summary>
    public class Frm_More : Form
    {
        public F_main frm_main;

        public Frm_More()
        {
            FormBorderStyle = FormBorderStyle.None;
            // Manual placement means the opener must set Location before showing it.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(160, 60);
            Button bt = new Button();
            bt.Text = "关闭";
            bt.Dock = DockStyle.Fill;
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(bt);
            // Reusing the button handler makes a click anywhere else dismiss the popup.
            Deactivate += new EventHandler(bt_Click);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
