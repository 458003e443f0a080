/*
 * Works as a pick list in two modes chosen by the constructor. With a pickup query form, it lists
 * unpicked tickets by name, phone or card number. Without one, it lists member cards by the phone
 * or name stored in local_class. Load resets the static results, runs one parameterized query and
 * binds the grid. Selecting a row fills the statics and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 选择会员（按 local_class.huiyuan_xingming / huiyuan_tel 查出的多张会员卡）或
    /// 选择票单（取衣界面按卡号、姓名、手机号查出的未取票单）。
    /// 选中结果放在静态字段 huiyuan_id / MemberId / piaodanhao 中，取消则为 0 和空。
    /// </summary>
    public class F_huiyuanpiaodan : System.Windows.Forms.Form
    {
        public static long huiyuan_id = 0;
        /// <summary>
        /// After any selection, MemberId always equals huiyuan_id.
        /// </summary>
        public static long MemberId = 0;
        public static string piaodanhao = "";

        /// <summary>
        /// Null when the parameterless constructor is used, which selects member-card mode in Load.
        /// </summary>
        private launder.取衣管理.F_quyi_chaxun F_quyi_chaxun;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;

        public F_huiyuanpiaodan()
        {
            InitializeComponent();
        }

        public F_huiyuanpiaodan(launder.取衣管理.F_quyi_chaxun my_form)
        {
            InitializeComponent();
            this.F_quyi_chaxun = my_form;
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "请选择（双击确定）：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Location = new System.Drawing.Point(12, 36);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(560, 280);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(360, 328);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(472, 328);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 32);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // F_huiyuanpiaodan
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(586, 372);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_huiyuanpiaodan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择会员票单";
            this.Load += new System.EventHandler(this.F_huiyuanpiaodan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_huiyuanpiaodan_Load(object sender, EventArgs e)
        {
            // Reset first so a caller never reads a result left over from an earlier dialog.
            huiyuan_id = 0;
            MemberId = 0;
            piaodanhao = "";
            SqlCommand cmd = new SqlCommand();
            if (this.F_quyi_chaxun != null)
            {
                // Radio precedence: name (radioButton2), then phone (radioButton3), otherwise card
                // number from textBox9, which queries the v_piaodan view.
                if (this.F_quyi_chaxun.radioButton2.Checked)
                {
                    // distinct collapses the several garment rows of one ticket into a single
                    // line.
                    cmd.CommandText = "select distinct piaodanhao,huiyuan_id,huiyuan_name,huiyuan_shouji from t_shouyi_kaidan where quzou=0 and huiyuan_name=@value";
                    cmd.Parameters.AddWithValue("@value", this.F_quyi_chaxun.textBox4.Text.Trim());
                }
                else if (this.F_quyi_chaxun.radioButton3.Checked)
                {
                    cmd.CommandText = "select distinct piaodanhao,huiyuan_id,huiyuan_name,huiyuan_shouji from t_shouyi_kaidan where quzou=0 and huiyuan_shouji=@value";
                    cmd.Parameters.AddWithValue("@value", this.F_quyi_chaxun.textBox5.Text.Trim());
                }
                else
                {
                    cmd.CommandText = "select distinct piaodanhao,huiyuan_id,huiyuan_name,huiyuan_shouji from v_piaodan where quzou=0 and huiyuan_kahao=@value";
                    cmd.Parameters.AddWithValue("@value", this.F_quyi_chaxun.textBox9.Text.Trim());
                }
            }
            else if (!string.IsNullOrEmpty(launder.launder_class.local_class.huiyuan_tel))
            {
                cmd.CommandText = "select id,kahao,huiyuan_name,huiyuan_shouji,kazhong from t_huiyuan_faka where huiyuan_shouji=@value and kahao<>''";
                cmd.Parameters.AddWithValue("@value", launder.launder_class.local_class.huiyuan_tel);
            }
            else
            {
                cmd.CommandText = "select id,kahao,huiyuan_name,huiyuan_shouji,kazhong from t_huiyuan_faka where huiyuan_name=@value and kahao<>''";
                // A null name is sent as "", so it can only match empty names.
                cmd.Parameters.AddWithValue("@value", launder.launder_class.local_class.huiyuan_xingming ?? "");
            }
            DataTable dt = new DataTable();
            try
            {
                // Uses the shared local_class connection. The finally block closes it whether or
                // not the fill succeeds.
                cmd.Connection = local_class.p_con;
                new SqlDataAdapter(cmd).Fill(dt);
            }
            catch (Exception err)
            {
                // On error the message is shown and the grid is bound to an empty table.
                local_class.message_erro(err.Message);
            }
            finally
            {
                local_class.p_con.Close();
            }
            this.dataGridView1.DataSource = dt;
        }

        private void Xuanze()
        {
            // With no current row nothing is chosen and the dialog stays open.
            if (this.dataGridView1.CurrentRow == null) return;
            DataRowView row = this.dataGridView1.CurrentRow.DataBoundItem as DataRowView;
            if (row == null) return;
            // The mode is recognised from the result columns: only ticket queries return
            // piaodanhao.
            if (row.Row.Table.Columns.Contains("piaodanhao"))
            {
                piaodanhao = row["piaodanhao"].ToString();
                // A NULL huiyuan_id on a ticket becomes 0.
                huiyuan_id = row["huiyuan_id"] == DBNull.Value ? 0 : Convert.ToInt64(row["huiyuan_id"]);
                MemberId = huiyuan_id;
            }
            else
            {
                MemberId = Convert.ToInt64(row["id"]);
                huiyuan_id = MemberId;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking the header selects nothing.
            if (e.RowIndex >= 0) Xuanze();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Xuanze();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Clears the results again. Closing a modal form this way returns DialogResult.Cancel.
            huiyuan_id = 0;
            MemberId = 0;
            piaodanhao = "";
            this.Close();
        }
    }
}
