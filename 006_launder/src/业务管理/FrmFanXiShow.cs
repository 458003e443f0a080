/*
 * Lets the user give each garment being sent back for rewashing a free hanging point. On Load it
 * lists garments by TiaoMaHao, or else by PiaoDanHao, and fills the area list. Picking an area
 * refills the free points, and button3 writes the chosen area and point into the selected row.
 * button1 copies the rows into FanKunData and closes with OK only when every row has a point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace launder.业务管理
{
    /// <summary>
    /// 返洗衣物的新挂点：一件衣物（或一张票单的各件衣物）一行。
    /// </summary>
    public class FanKunXinXi
    {
        public string TiaoMaHao { get; set; }
        public string QuYu { get; set; }
        public string GuaDian { get; set; }
    }

    /// <summary>
    /// 返洗：为按条码（TiaoMaHao）或票单（PiaoDanHao）找到的衣物选区域和空闲挂点，
    /// 确定后结果在 FanKunData 中，DialogResult 为 OK。
    /// </summary>
    public class FrmFanXiShow : System.Windows.Forms.Form
    {
        public string TiaoMaHao = "";
        public string PiaoDanHao = "";
        /// <summary>
        /// Cleared and rebuilt on each confirm click, one entry per list row in row order.
        /// </summary>
        public List<FanKunXinXi> FanKunData = new List<FanKunXinXi>();
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;

        public FrmFanXiShow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.columnHeader1.Text = "条码号";
            this.columnHeader1.Width = 130;
            this.columnHeader2.Text = "衣物名称";
            this.columnHeader2.Width = 140;
            this.columnHeader3.Text = "区域";
            this.columnHeader3.Width = 120;
            this.columnHeader4.Text = "挂点";
            this.columnHeader4.Width = 100;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4 });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(520, 220);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 248);
            this.label1.Text = "区域：";
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(60, 244);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(130, 20);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(204, 248);
            this.label2.Text = "挂点：";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(252, 244);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(100, 20);
            this.button3.Location = new System.Drawing.Point(370, 240);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 28);
            this.button3.Text = "设为挂点";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button1.Location = new System.Drawing.Point(332, 284);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(442, 284);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(544, 326);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFanXiShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "返洗挂点";
            this.Load += new System.EventHandler(this.FrmFanXiShow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs a query on local_class.p_con with at most one parameter; a null name runs it
        /// without parameters. The connection is closed in finally even when Fill throws, so the
        /// exception still reaches the caller and the connection is left closed.
        /// </summary>
        private DataTable Chaxun(string sql, string name, string value)
        {
            DataTable dt = new DataTable();
            SqlCommand cmd = new SqlCommand(sql, local_class.p_con);
            if (name != null) cmd.Parameters.AddWithValue(name, value);
            try
            {
                new SqlDataAdapter(cmd).Fill(dt);
            }
            finally
            {
                local_class.p_con.Close();
            }
            return dt;
        }

        private void FrmFanXiShow_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable yiwu;
                // A non-empty TiaoMaHao wins, so PiaoDanHao is used only when TiaoMaHao is null or
                // empty.
                if (!string.IsNullOrEmpty(TiaoMaHao))
                    yiwu = Chaxun("select tiaoxingmahao,yiwu_name from t_shouyi_kaidan where tiaoxingmahao=@value", "@value", TiaoMaHao);
                else
                    yiwu = Chaxun("select tiaoxingmahao,yiwu_name from t_shouyi_kaidan where piaodanhao=@value", "@value", PiaoDanHao);
                foreach (DataRow row in yiwu.Rows)
                {
                    ListViewItem item = new ListViewItem(row["tiaoxingmahao"].ToString());
                    item.SubItems.Add(row["yiwu_name"].ToString());
                    // Subitem 2 holds the area and subitem 3 the point; an empty subitem 3 marks
                    // the row as unassigned, which button1 checks.
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    this.listView1.Items.Add(item);
                }
                // Preselects the first row so button3 can assign to it at once.
                if (this.listView1.Items.Count != 0) this.listView1.Items[0].Selected = true;
                DataTable quyu = Chaxun("select distinct quyu_mingcheng from t_quyu_yijiahao", null, null);
                foreach (DataRow row in quyu.Rows) this.comboBox1.Items.Add(row["quyu_mingcheng"].ToString());
                // Setting SelectedIndex from -1 to 0 raises SelectedIndexChanged, which fills
                // comboBox2 with the first area's free points.
                if (this.comboBox1.Items.Count != 0) this.comboBox1.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox2.Items.Clear();
            try
            {
                // The null test is needed because in SQL a comparison with <> alone never matches
                // rows whose zhanyong is null.
                DataTable dt = Chaxun("select quyu_yijiahao from t_quyu_yijiahao where quyu_mingcheng=@value and (zhanyong is null or zhanyong<>'占用') order by quyu_yijiahao", "@value", this.comboBox1.Text);
                foreach (DataRow row in dt.Rows)
                {
                    string guadian = row["quyu_yijiahao"].ToString();
                    bool yixuan = false;
                    // Hides points already given to any row for this same area. For example, if a
                    // row holds area A and point 05, then 05 is not offered while A is shown.
                    foreach (ListViewItem item in this.listView1.Items)
                        if (item.SubItems[2].Text == this.comboBox1.Text && item.SubItems[3].Text == guadian) yixuan = true;
                    if (!yixuan) this.comboBox2.Items.Add(guadian);
                }
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
            // Runs even after an error. When no point is left, comboBox2 stays empty and button3
            // returns early.
            if (this.comboBox2.Items.Count != 0) this.comboBox2.SelectedIndex = 0;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0 || this.comboBox2.Text == "") return;
            ListViewItem item = this.listView1.SelectedItems[0];
            item.SubItems[2].Text = this.comboBox1.Text;
            item.SubItems[3].Text = this.comboBox2.Text;
            // Refreshing drops the point just used. It also shows again a point this row held
            // earlier in the same area.
            comboBox1_SelectedIndexChanged(null, null);
            // With MultiSelect off, selecting the next row moves the selection there; on the last
            // row the selection stays put.
            if (item.Index + 1 < this.listView1.Items.Count)
                this.listView1.Items[item.Index + 1].Selected = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count == 0) return;
            FanKunData.Clear();
            foreach (ListViewItem item in this.listView1.Items)
            {
                // One row without a point stops the confirm. FanKunData may then hold only the
                // earlier rows, but DialogResult is not set to OK.
                if (item.SubItems[3].Text == "")
                {
                    MessageBox.Show("请为每件衣物选择挂点！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                FanKunData.Add(new FanKunXinXi { TiaoMaHao = item.Text, QuYu = item.SubItems[2].Text, GuaDian = item.SubItems[3].Text });
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
