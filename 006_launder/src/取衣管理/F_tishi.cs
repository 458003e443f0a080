/*
 * Shows the notes for each item of the pickup screen's current order in a read-only box. On load
 * it reads the barcode, name and f_beizhu of rows for F_quyi_chaxun.piaodan that have a non-null
 * note. It writes one line per item.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.取衣管理
{
    /// <summary>
    /// 附加信息：显示取衣界面当前票单（F_quyi_chaxun.piaodan）各件衣物的备注 f_beizhu。
    /// </summary>
    public class F_tishi : System.Windows.Forms.Form
    {
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;

        public F_tishi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(400, 200);
            this.button1.Location = new System.Drawing.Point(322, 222);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(424, 264);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_tishi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "附加信息";
            this.Load += new System.EventHandler(this.F_tishi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// On a query error, the message is shown and the box stays empty; the shared connection is
        /// always closed.
        /// </summary>
        private void F_tishi_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            SqlCommand cmd = new SqlCommand("select tiaoxingmahao,yiwu_name,f_beizhu from t_shouyi_kaidan where piaodanhao=@piaodanhao and f_beizhu IS NOT NULL", local_class.p_con);
            cmd.Parameters.AddWithValue("@piaodanhao", F_quyi_chaxun.piaodan ?? "");
            try
            {
                new SqlDataAdapter(cmd).Fill(dt);
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
            finally
            {
                local_class.p_con.Close();
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                sb.AppendLine(row["tiaoxingmahao"].ToString() + " " + row["yiwu_name"].ToString() + "：" + row["f_beizhu"].ToString());
            }
            this.textBox1.Text = sb.ToString();
        }

        /// <summary>
        /// This button is both the accept and the cancel button, so Enter or Esc also closes the
        /// form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
