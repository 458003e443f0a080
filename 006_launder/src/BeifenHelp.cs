/*
 * Runs a full SQL Server BACKUP DATABASE of xiyi into a new file in the given folder and returns
 * that file's path. SQL errors propagate to the caller.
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
    /// 备份数据库 xiyi 到文件（BACKUP DATABASE）
    /// </summary>
    internal static class BeifenHelp
    {
        internal static string Backup(string folder)
        {
            Directory.CreateDirectory(folder);
            // The name is stamped to the second, so two backups started in the same second get the
            // same file name.
            string file = Path.Combine(folder, "xiyi" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("backup database xiyi to disk=@file", con))
            {
                // The path is passed as a parameter. BACKUP DATABASE writes on the database
                // server's own file system, so the folder must exist there too.
                cmd.Parameters.AddWithValue("@file", file);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            return file;
        }
    }
}
