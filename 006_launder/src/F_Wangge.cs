/*
 * Lets the user pick a garment pattern from a fixed list of buttons or type a custom one. A
 * non-empty choice is saved through XmlClass.update_wangge and closes the form. The skip button,
 * or Esc through CancelButton, closes the form without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 收衣：为当前衣物选网格（花纹），写入临时衣物数据。
    /// </summary>
    public class F_Wangge : System.Windows.Forms.Form
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private static readonly string[] changyong = { "纯色", "格子", "条纹", "竖条", "横条", "花纹", "印花", "圆点", "迷彩", "提花", "拼色" };

        public F_Wangge()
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
            this.button1.Text = "自定义网格";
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
            this.Name = "F_Wangge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物网格";
            this.Load += new System.EventHandler(this.F_Wangge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddButton(string color)
        {
            // Skips a name that already has a button, so duplicate names add nothing.
            foreach (Control c in this.flowLayoutPanel1.Controls)
                if (c.Text == color) return;
            Button b = new Button();
            b.Size = new Size(80, 36);
            b.Text = color;
            b.Click += new EventHandler(this.color_Click);
            this.flowLayoutPanel1.Controls.Add(b);
        }

        private void F_Wangge_Load(object sender, EventArgs e)
        {
            foreach (string c in changyong) AddButton(c);
        }

        private void Xuanze(string color)
        {
            // A blank choice does nothing and leaves the form open, so an empty custom entry is
            // ignored.
            if (color == "") return;
            XmlClass.update_wangge(color);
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
