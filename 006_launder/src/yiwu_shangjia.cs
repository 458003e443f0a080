/*
 * Builds only a centered 400 by 200 window titled 衣物上架; no controls, data access or event handlers
 * are attached, so showing it displays an empty frame.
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
    /// 衣物上架
    /// </summary>
    public class yiwu_shangjia : Form
    {
        public yiwu_shangjia()
        {
            Text = "衣物上架";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
        }
    }
}
