/*
 * As soon as the window is shown it asks for a folder, then backs up the database there through
 * BeifenHelp.Backup. On success it shows the value Backup returns; on failure it shows the
 * exception message.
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
    /// 备份数据库到选定的文件夹（U 盘）
    /// </summary>
    public class F_upan_beifen : Form
    {
        public F_upan_beifen()
        {
            Text = "U盘备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Shown += new EventHandler(F_upan_beifen_Shown);
        }

        private void F_upan_beifen_Shown(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // Cancelling the folder dialog skips the backup entirely.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        MessageBox.Show("备份成功：" + BeifenHelp.Backup(fbd.SelectedPath));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("备份失败：" + ex.Message);
                    }
                }
            }
            // The form closes whether the backup ran, failed or was cancelled.
            Close();
        }
    }
}
