/*
 * Shows an empty window titled 服务项目设置, centred on screen with a 500 by 300 client area. The
 * constructor sets only these three properties and adds no controls.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.衣物属性管理
{
    /// <summary>
    /// 服务项目设置
    /// </summary>
    public class Frm_ServItems : Form
    {
        public Frm_ServItems()
        {
            Text = "服务项目设置";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(500, 300);
        }
    }
}
