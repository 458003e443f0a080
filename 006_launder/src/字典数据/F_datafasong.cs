/*
 * Sets up the 数据导出 window with a title, a centred position and a 400×200 client area; it has no
 * controls or handlers.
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
    /// 本店数据导出
    /// </summary>
    public class F_datafasong : Form
    {
        public F_datafasong()
        {
            Text = "数据导出";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
        }
    }
}
