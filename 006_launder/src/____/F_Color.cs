using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 收衣：为当前衣物选颜色（常用颜色及 t_yiwu_color 中保存的颜色），写入临时衣物数据。
    /// </summary>
    public class F_Color : System.Windows.Forms.Form
    {
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private static readonly string[] changyong = { "白色", "黑色", "灰色", "红色", "黄色", "蓝色", "深蓝", "绿色", "紫色", "粉色", "橙色", "棕色", "咖啡", "米色", "浅驼", "紫红", "花色" };

        public F_Color()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(460, 250);
            this.textBox1.Location = new System.Drawing.Point(12, 276);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 21);
            this.button1.Location = new System.Drawing.Point(224, 272);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(110, 28);
            this.button1.Text = "自定义颜色";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(362, 272);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(110, 28);
            this.button2.Text = "跳过";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(484, 314);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Color";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物颜色";
            this.Load += new System.EventHandler(this.F_Color_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddButton(string color)
        {
            foreach (Control c in this.flowLayoutPanel1.Controls)
                if (c.Text == color) return;
            Button b = new Button();
            b.Size = new Size(80, 36);
            b.Text = color;
            b.Click += new EventHandler(this.color_Click);
            this.flowLayoutPanel1.Controls.Add(b);
        }

        private void F_Color_Load(object sender, EventArgs e)
        {
            foreach (string c in changyong) AddButton(c);
            try
            {
                DataSet ds = local_class.p_dataset("select yiwu_color from t_yiwu_color", "t_yiwu_color");
                foreach (DataRow row in ds.Tables[0].Rows) AddButton(row["yiwu_color"].ToString().Trim());
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
        }

        private void Xuanze(string color)
        {
            if (color == "") return;
            XmlClass.update_color(color);
            this.Close();
        }

        private void color_Click(object sender, EventArgs e)
        {
            Xuanze(((Button)sender).Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Xuanze(this.textBox1.Text.Trim());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
