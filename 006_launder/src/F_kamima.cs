/*
 * Asks for the member card password in a modal dialog. The OK button, which Enter also triggers,
 * checks the entry against local_class.password. Only a match clears passfanhui. Every other way
 * of closing goes through FormClosing, which sets passfanhui: the cancel button, Esc and the
 * title-bar close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 输入会员卡密码。要比对的密码由调用方放在 local_class.password 中；
    /// 取消或关闭时 local_class.passfanhui 为 true，调用方据此停止付款。
    /// </summary>
    public class F_kamima : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Set only after a correct entry, so FormClosing can tell a confirmed close from a cancel.
        /// </summary>
        private bool tongguo = false;

        public F_kamima()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Text = "请输入卡密码：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(150, 21);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(70, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(170, 64);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // F_kamima
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(300, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_kamima";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员卡密码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_kamima_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both sides are trimmed and a null stored password counts as empty.
            if (this.textBox1.Text.Trim() != (launder.launder_class.local_class.password ?? "").Trim())
            {
                MessageBox.Show("密码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The dialog stays open with the wrong entry selected, so it can be retyped at
                // once.
                this.textBox1.SelectAll();
                this.textBox1.Focus();
                return;
            }
            tongguo = true;
            launder.launder_class.local_class.passfanhui = false;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_kamima_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!tongguo)
                launder.launder_class.local_class.passfanhui = true;
        }
    }
}
