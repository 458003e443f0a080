/*
 * Shows a read-only grid of rows from t_shouyi_kaidan where fasong=1, tuiyi=0 and quzou=0, ordered
 * by tiaoxingmahao, and prints them as plain text lines. The Load handler fills the shared table
 * dt, and the print handler reads that same table.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.收衣管理
{
    /// <summary>
    /// 送洗交接单：列出已送洗、未退衣、未取走的全部衣物（按条码排序），可打印
    /// </summary>
    public class F_jiaojie_print : Form
    {
        private DataGridView dataGridView1 = new DataGridView();
        /// <summary>
        /// Filled in the Load handler, so it stays null until the form has loaded.
        /// </summary>
        private DataTable dt;

        public F_jiaojie_print()
        {
            Text = "送洗交接单";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 400);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Button bt = new Button();
            bt.Text = "打印";
            bt.Dock = DockStyle.Bottom;
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(dataGridView1);
            Controls.Add(bt);
            Load += new EventHandler(F_jiaojie_print_Load);
        }

        private void F_jiaojie_print_Load(object sender, EventArgs e)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlDataAdapter da = new SqlDataAdapter("select piaodanhao,tiaoxingmahao,yiwu_name,jiaojieyuan from t_shouyi_kaidan where fasong=1 and tuiyi=0 and quzou=0 order by tiaoxingmahao", con))
            {
                dt = new DataTable();
                // Fill opens and closes the connection by itself.
                da.Fill(dt);
            }
            dataGridView1.DataSource = dt;
        }

        private void bt_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
            // Sends the page to the default printer. HasMorePages is never set, so every row goes
            // onto one page.
            pd.Print();
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float y = 20;
            Font font = new Font("宋体", 9F);
            e.Graphics.DrawString(Text, font, Brushes.Black, 20, y);
            foreach (DataRow r in dt.Rows)
            {
                // Each row sits 16 units below the last, so the first row is at y=36 and the third
                // at y=68.
                y += 16;
                // Joins every column value with two spaces between them.
                e.Graphics.DrawString(string.Join("  ", Array.ConvertAll(r.ItemArray, x => x.ToString())), font, Brushes.Black, 20, y);
            }
        }
    }
}
