using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace launder.衣物价格设置
{
    /// <summary>
    /// 导入优惠衣物：从普通衣物（t_xiyi）和皮质衣物（t_piyi）中勾选，设为优惠衣物（is_youhuiyiwu=1）。
    /// </summary>
    public class F_daoruyouhui_yiwu : Form
    {
        private F_ClothesPrice f_clothesprice;
        private DataGridView dataGridView1;
        private Button btnok;
        private Button btnclose;

        public F_daoruyouhui_yiwu(F_ClothesPrice f)
        {
            f_clothesprice = f;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btnok = new Button();
            this.btnclose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Location = new Point(10, 10);
            this.dataGridView1.Size = new Size(520, 330);
            this.btnok.Location = new Point(340, 350);
            this.btnok.Size = new Size(90, 28);
            this.btnok.Text = "导入";
            this.btnok.Click += new EventHandler(this.btnok_Click);
            this.btnclose.Location = new Point(440, 350);
            this.btnclose.Size = new Size(90, 28);
            this.btnclose.Text = "关闭";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.ClientSize = new Size(540, 390);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btnclose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导入优惠衣物";
            this.Load += new EventHandler(this.F_daoruyouhui_yiwu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private static SqlConnection Con()
        {
            return new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
        }

        private void F_daoruyouhui_yiwu_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            new SqlDataAdapter("select cast(0 as bit) as xuanze, 't_xiyi' as biao, id, dalei, yw_name, dingjia from t_xiyi where isnull(is_youhuiyiwu,0)=0 union all select cast(0 as bit) as xuanze, 't_piyi' as biao, id, dalei, yw_name, dingjia from t_piyi where isnull(is_youhuiyiwu,0)=0", Con()).Fill(dt);
            dataGridView1.DataSource = dt;
            for (int i = 1; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dataGridView1.DataSource;
            int n = 0;
            using (SqlConnection con = Con())
            {
                con.Open();
                foreach (DataRow row in dt.Rows)
                {
                    if (row["xuanze"] != DBNull.Value && (bool)row["xuanze"])
                    {
                        string biao = row["biao"].ToString() == "t_piyi" ? "t_piyi" : "t_xiyi";
                        SqlCommand cmd = new SqlCommand("update " + biao + " set is_youhuiyiwu=1 where id=@id", con);
                        cmd.Parameters.AddWithValue("@id", row["id"]);
                        n += cmd.ExecuteNonQuery();
                    }
                }
            }
            MessageBox.Show("已导入 " + n.ToString() + " 种衣物！");
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
