/*
 * Shows a "please wait" window. Once it is visible, it backs up the database into the backup
 * folder under the program directory, reports any failure in a message box and then closes itself.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.字典数据
{
    /// <summary>
    /// 退出时备份数据库到程序目录的 backup 文件夹
    /// </summary>
    public class F_shuju_beifen : Form
    {
        public F_shuju_beifen()
        {
            Text = "数据备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "正在备份数据，请稍候……";
            Controls.Add(lab);
            // Shown is used rather than Load so the window and its label are already on screen
            // before the backup blocks the UI thread.
            Shown += new EventHandler(F_shuju_beifen_Shown);
        }

        private void F_shuju_beifen_Shown(object sender, EventArgs e)
        {
            // Lets the label paint before the long Backup call; without it the window can stay
            // blank until the backup is done.
            Application.DoEvents();
            try
            {
                BeifenHelp.Backup(Application.StartupPath + "\\backup");
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败：" + ex.Message);
            }
            // Reached after success or failure alike.
            Close();
        }
    }
}
