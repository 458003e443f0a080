/*
 * Shows a help image in a centered window with two image buttons: 返回 closes only this window,
 * while 退出 exits the application and kills processes with a matching name. Both buttons share the
 * hover handlers that swap their background image.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 注册帮助
    /// </summary>
    public class zhuce_help : Form
    {
        private Button button3;
        private Button button4;
        private System.ComponentModel.IContainer components = null;

        public zhuce_help()
        {
            InitializeComponent();
        }
        private void button3_Click(object sender, EventArgs e)
        {
            Application.Exit();
            // After Application.Exit, each running process whose name matches is killed.
            foreach (Process p in Process.GetProcesses())
            {
                // ToUpper leaves the Chinese name unchanged, so this is an exact match.
                if (p.ProcessName.ToUpper().Equals("洗衣系统"))
                {
                    p.Kill();

                }
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //鼠标滑过按钮关闭时的变化
        private void button3_MouseMove(object sender, MouseEventArgs e)
        {
            // The cast holds because only button3 and button4 are wired to this handler.
            Button bt = (Button)sender;
            bt.BackgroundImage = Properties.Resources.檫试;
        }
        private void button3_MouseLeave(object sender, EventArgs e)
        {

            Button bt = (Button)sender;
            // Leaving sets 批量背景1, not the 批量背景 image set at startup.
            bt.BackgroundImage = Properties.Resources.批量背景1;
        }

        private void zhuce_help_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button3 = new Button();
            this.button4 = new Button();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.BackColor = Color.Transparent;
            this.button3.BackgroundImage = Properties.Resources.批量背景;
            this.button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.button3.ForeColor = Color.White;
            this.button3.Location = new Point(474, 509);
            this.button3.Name = "button3";
            this.button3.Size = new Size(110, 35);
            this.button3.TabIndex = 18;
            this.button3.Text = "退出";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.button3.MouseLeave += new EventHandler(this.button3_MouseLeave);
            this.button3.MouseMove += new MouseEventHandler(this.button3_MouseMove);
            // 
            // button4
            // 
            this.button4.BackColor = Color.Transparent;
            this.button4.BackgroundImage = Properties.Resources.批量背景;
            this.button4.BackgroundImageLayout = ImageLayout.Stretch;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("宋体", 15F, FontStyle.Bold);
            this.button4.ForeColor = Color.White;
            this.button4.Location = new Point(149, 509);
            this.button4.Name = "button4";
            this.button4.Size = new Size(110, 35);
            this.button4.TabIndex = 17;
            this.button4.Text = "返回";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.button4.MouseLeave += new EventHandler(this.button3_MouseLeave);
            this.button4.MouseMove += new MouseEventHandler(this.button3_MouseMove);
            // 
            // zhuce_help
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.如何注册1;
            this.ClientSize = new Size(792, 566);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "zhuce_help";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "注册帮助";
            this.Load += new EventHandler(this.zhuce_help_Load);
            this.ResumeLayout(false);
        }
    }
}
