/*
 * Sets only the title, a centered start position and a 600×400 client area; it adds no controls
 * and no data access.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.业务管理
{
    /// <summary>
    /// 数据查询
    /// </summary>
    public class F_search_data : Form
    {
        public F_search_data()
        {
            Text = "数据查询";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 400);
        }
    }
}
