/*
 * Collects the filter for a settlement printout. On load it fills comboBox4 with each distinct
 * cashier found in t_fendian_zhangdan. Print passes this form to F_PrintHuiYuan, which reads the
 * public radio buttons, combo box and date pickers. Date mode is checked at start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.业务管理
{
    /// <summary>
    /// Account statistics: the filter (a date range, one cashier, or all) that F_PrintHuiYuan reads back
    /// when it prints the settlement records.
    /// </summary>
    public class F_jiezhang_tongji : System.Windows.Forms.Form
    {
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.ComboBox comboBox4;
        /// <summary>
        /// Instance used only by the Load handler to run the cashier query.
        /// </summary>
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        public System.Windows.Forms.DateTimePicker dateTimePicker3;
        public System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public F_jiezhang_tongji()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(20, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 24);
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "按日期";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(20, 54);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(90, 24);
            this.radioButton2.Text = "按结账员";
            // 
            // comboBox4
            // 
            this.comboBox4.Location = new System.Drawing.Point(120, 54);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(200, 20);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(20, 88);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(90, 24);
            this.radioButton3.Text = "全部";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 21);
            this.label1.Text = "开始日期";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(120, 122);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(200, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.Text = "结束日期";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(120, 156);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(200, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(120, 200);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.Text = "打印";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(230, 200);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // F_jiezhang_tongji
            // 
            this.ClientSize = new System.Drawing.Size(350, 250);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "F_jiezhang_tongji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账目统计";
            this.Load += new System.EventHandler(this.F_jiezhang_tongji_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_jiezhang_tongji_Load(object sender, EventArgs e)
        {
            // distinct ensures each cashier appears once, even if they have many settlement rows.
            System.Data.DataSet ds = local_class.p_dataset("select distinct jiezhangyuan from t_fendian_zhangdan", "t_fendian_zhangdan");
            foreach (System.Data.DataRow row in ds.Tables[0].Rows)
            {
                // Items are appended without clearing first, so the list is filled only once per
                // Load.
                comboBox4.Items.Add(row["jiezhangyuan"].ToString());
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The print form receives this instance and reads its public controls while the dialog
            // is open.
            F_PrintHuiYuan f = new F_PrintHuiYuan(this);
            f.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
