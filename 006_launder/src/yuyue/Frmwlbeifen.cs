/*
 * Opens a small window that, once shown, writes a backup into the backup folder under the
 * program's start directory. It shows any exception's message and then closes itself either way.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.yuyue
{
    /// <summary>
    /// 网络数据库备份到本地
    /// </summary>
    public class Frmwlbeifen : Form
    {
        public Frmwlbeifen()
        {
            Text = "网络数据备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            // The backup runs on Shown rather than in the constructor, so the window is on screen
            // before the work blocks.
            Shown += new EventHandler(Frmwlbeifen_Shown);
        }

        private void Frmwlbeifen_Shown(object sender, EventArgs e)
        {
            try
            {
                BeifenHelp.Backup(Application.StartupPath + "\\backup");
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败：" + ex.Message);
            }
            Close();
        }
    }
}
