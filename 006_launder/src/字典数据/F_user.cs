/*
 * Sets up the 店内员工 window and holds two public static strings, logincode and loginname; nothing in
 * this class assigns them.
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
    /// 操作员管理
    /// </summary>
    public class F_user : Form
    {
        public static string logincode = "";
        public static string loginname = "";

        public F_user()
        {
            Text = "店内员工";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 300);
        }
    }
}
