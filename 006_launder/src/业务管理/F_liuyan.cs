/*
 * Lists unread messages from t_remark (ok=0) addressed to "全部" or to the current login name,
 * earliest reminder date first. Adding inserts a row with ok=0, and marking as read sets ok=1 on
 * the selected row's id. Both actions then reload the grid. Every command gets a new SqlConnection
 * from Con(), and Exec opens and closes it around a non-query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.业务管理
{
    /// <summary>
    /// 留言提醒：列出给本操作员（或“全部”）的未阅留言，可新增留言、标记已阅。
    /// </summary>
    public class F_liuyan : Form
    {
        private DataGridView dataGridView1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtcontent;
        private ComboBox cb_people;
        private DateTimePicker dtp_lookdate;
        private Button btnadd;
        private Button btnok;
        private Button btnclose;

        public F_liuyan()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtcontent = new TextBox();
            this.cb_people = new ComboBox();
            this.dtp_lookdate = new DateTimePicker();
            this.btnadd = new Button();
            this.btnok = new Button();
            this.btnclose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Location = new Point(10, 10);
            this.dataGridView1.Size = new Size(560, 220);
            this.label1.Location = new Point(10, 243);
            this.label1.Size = new Size(70, 20);
            this.label1.Text = "留言内容：";
            this.txtcontent.Location = new Point(85, 240);
            this.txtcontent.Size = new Size(485, 21);
            this.label2.Location = new Point(10, 273);
            this.label2.Size = new Size(70, 20);
            this.label2.Text = "提醒对象：";
            this.cb_people.Location = new Point(85, 270);
            this.cb_people.Size = new Size(150, 20);
            this.label3.Location = new Point(250, 273);
            this.label3.Size = new Size(70, 20);
            this.label3.Text = "提醒日期：";
            this.dtp_lookdate.Location = new Point(325, 270);
            this.dtp_lookdate.Size = new Size(150, 21);
            this.btnadd.Location = new Point(85, 305);
            this.btnadd.Size = new Size(90, 28);
            this.btnadd.Text = "留言";
            this.btnadd.Click += new EventHandler(this.btnadd_Click);
            this.btnok.Location = new Point(185, 305);
            this.btnok.Size = new Size(90, 28);
            this.btnok.Text = "已阅";
            this.btnok.Click += new EventHandler(this.btnok_Click);
            this.btnclose.Location = new Point(285, 305);
            this.btnclose.Size = new Size(90, 28);
            this.btnclose.Text = "关闭";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.ClientSize = new Size(580, 345);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtcontent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_people);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtp_lookdate);
            this.Controls.Add(this.btnadd);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btnclose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "留言提醒";
            this.Load += new EventHandler(this.F_liuyan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_liuyan_Load(object sender, EventArgs e)
        {
            // Clearing first means a repeated Load does not duplicate names. "全部" goes at index 0,
            // so the default target is everyone.
            cb_people.Items.Clear();
            cb_people.Items.Add("全部");
            DataTable users = new DataTable();
            // SqlDataAdapter.Fill opens the closed connection itself and closes it again
            // afterwards.
            new SqlDataAdapter(new SqlCommand("select login_name from pub_login_user", Con())).Fill(users);
            for (int i = 0; i < users.Rows.Count; i++)
            {
                cb_people.Items.Add(users.Rows[i]["login_name"].ToString());
            }
            cb_people.SelectedIndex = 0;
            LoadLiuyan();
        }

        private void LoadLiuyan()
        {
            // The column aliases become the grid headers. 编号 (id) must stay first because
            // btnok_Click reads Cells[0].
            using (SqlCommand cmd = new SqlCommand("select id as 编号, f_content as 内容, f_people as 留言人, f_date as 留言时间, f_lookpeople as 提醒对象, f_lookdate as 提醒日期 from t_remark where ok=0 and (f_lookpeople=@all or f_lookpeople=@name) order by f_lookdate", Con()))
            {
                cmd.Parameters.AddWithValue("@all", "全部");
                // A null login name becomes "", which matches only rows whose f_lookpeople is
                // empty, besides the "全部" rows.
                cmd.Parameters.AddWithValue("@name", local_class.login_name ?? "");
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                dataGridView1.DataSource = dt;
            }
        }

        private void btnadd_Click(object sender, EventArgs e)
        {
            // Content made only of spaces is rejected as empty.
            if (txtcontent.Text.Trim() == "")
            {
                MessageBox.Show("请输入留言内容！");
                return;
            }
            using (SqlCommand cmd = new SqlCommand("insert into t_remark(f_lookdate,f_lookpeople,ok,f_content,f_people,f_date) values(@f_lookdate,@f_lookpeople,0,@f_content,@f_people,@f_date)", Con()))
            {
                // .Date drops the time, so the reminder date is stored as midnight of the picked
                // day.
                cmd.Parameters.AddWithValue("@f_lookdate", dtp_lookdate.Value.Date);
                // Text is used rather than SelectedItem, so a name typed into the box is stored as
                // it is.
                cmd.Parameters.AddWithValue("@f_lookpeople", cb_people.Text);
                cmd.Parameters.AddWithValue("@f_content", txtcontent.Text.Trim());
                cmd.Parameters.AddWithValue("@f_people", local_class.login_name ?? "");
                cmd.Parameters.AddWithValue("@f_date", DateTime.Now);
                Exec(cmd);
            }
            txtcontent.Text = "";
            // Reloading shows the new message only if it is addressed to "全部" or to the current
            // user.
            LoadLiuyan();
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows.
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            using (SqlCommand cmd = new SqlCommand("update t_remark set ok=1 where id=@id", Con()))
            {
                // Cells[0] is the id column because of the column order in the select statement.
                cmd.Parameters.AddWithValue("@id", dataGridView1.CurrentRow.Cells[0].Value);
                Exec(cmd);
            }
            LoadLiuyan();
        }

        private static SqlConnection Con()
        {
            return new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
        }

        private static void Exec(SqlCommand cmd)
        {
            // Exec closes the connection only if it opened it, and the finally block closes it
            // even when ExecuteNonQuery throws.
            bool open = cmd.Connection.State == ConnectionState.Open;
            if (!open) cmd.Connection.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                if (!open) cmd.Connection.Close();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
