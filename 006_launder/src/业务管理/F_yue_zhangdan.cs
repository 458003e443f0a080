/*
 * Shows every row of t_month_jiezhangdan, newest id first, in a read-only grid filling the window.
 * GetF_yue_zhangdan returns one shared instance and builds a new one only when none exists or the
 * last was disposed. The grid is filled in the Load event.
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
    /// 月账单（只开一个）
    /// </summary>
    public class F_yue_zhangdan : Form
    {
        private static F_yue_zhangdan instance;
        private DataGridView dataGridView1 = new DataGridView();

        public static F_yue_zhangdan GetF_yue_zhangdan()
        {
            if (instance == null || instance.IsDisposed)
                instance = new F_yue_zhangdan();
            return instance;
        }

        public F_yue_zhangdan()
        {
            Text = "月账单";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 400);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            Load += new EventHandler(F_yue_zhangdan_Load);
        }

        private void F_yue_zhangdan_Load(object sender, EventArgs e)
        {
            // Binds the first table of the returned DataSet, so the grid's columns follow whatever
            // columns the table has.
            dataGridView1.DataSource = new local_class().p_dataset("select * from t_month_jiezhangdan order by id desc", "t_month_jiezhangdan").Tables[0];
        }
    }
}
