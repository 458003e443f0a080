/*
 * Loads, when the form opens, the t_gongju rows whose dianming and roadname match the shop and
 * road names held in F_main, and shows them in a read-only grid filling the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.财务管理
{
    /// <summary>
    /// Tool purchase records: lists the rows of t_gongju of this shop and road (opened from the in-
    /// shop expenses form F_zhicu).
    /// </summary>
    public class F_gongju_show : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGrid dataGrid1;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();

        public F_gongju_show()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid1
            // 
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.TabIndex = 0;
            // 
            // F_gongju_show
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dataGrid1);
            this.Name = "F_gongju_show";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工具购买记录";
            this.Load += new System.EventHandler(this.F_gongju_show_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        private void F_gongju_show_Load(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter("select * from t_gongju where dianming=@dianming and roadname=@roadname", local_class.p_con);
                // A null shop or road name is sent as an empty string, so the query still runs and
                // matches only rows holding an empty value.
                adapter.SelectCommand.Parameters.AddWithValue("@dianming", launder.F_main.fendian_name ?? "");
                adapter.SelectCommand.Parameters.AddWithValue("@roadname", launder.F_main.luming ?? "");
                adapter.Fill(ds, "t_gongju");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示");
                // On error the grid stays unbound, but the finally block still closes the
                // connection.
                return;
            }
            finally
            {
                local_class.p_con.Close();
            }
            // Fill creates the table even with no matching rows, so Tables[0] exists and the grid
            // is simply empty.
            dataGrid1.DataSource = ds.Tables[0].DefaultView;
        }
    }
}
