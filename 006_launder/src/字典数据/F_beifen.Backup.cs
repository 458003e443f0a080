using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.字典数据
{
    public partial class F_beifen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Backs up database to the file path on the server the program is connected to, moving
        /// bar from 0 to 100. An error is thrown on to the caller, so a failed backup stops what
        /// comes after it.
        /// </summary>
        private void BackUPDB(string server, string database, string path, ProgressBar bar)
        {
            bar.Value = 0;
            using (SqlCommand command = new SqlCommand("BACKUP DATABASE [" + database.Replace("]", "]]") + "] TO DISK = @filename", local_class.p_con))
            {
                command.Parameters.AddWithValue("@filename", path);
                command.CommandTimeout = 0;
                local_class.p_con.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    local_class.p_con.Close();
                }
            }
            bar.Value = 100;
        }
    }
}
