/*
 * Shows a read-only grid of whatever DataTable the caller places in dt, kept above other windows.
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
    /// 预约下单提醒：显示新的预约
    /// </summary>
    public class FrmYuyue : Form
    {
        /// <summary>
        /// Must be assigned before the form is shown, because it is bound only once in Load;
        /// reassigning it later has no effect, and null leaves the grid empty.
        /// </summary>
        public DataTable dt;
        private DataGridView dataGridView1 = new DataGridView();

        public FrmYuyue()
        {
            Text = "预约下单提醒";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 240);
            TopMost = true;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            Load += new EventHandler(FrmYuyue_Load);
        }

        private void FrmYuyue_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = dt;
        }
    }
}
