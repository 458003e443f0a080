/*
 * Asks whether to top up the card or pay the shortfall in cash, and reports the choice in
 * is_chongzhi once the form closes. Calling Noquanxian before showing the form disables top-up and
 * changes the prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.收衣管理
{
    /// <summary>
    /// 卡内余额不足的提示：选“充值”时 is_chongzhi 为 true。
    /// 无“会员充值”权限的员工调用 Noquanxian 后不能选充值。
    /// </summary>
    public class MessageTiShi : System.Windows.Forms.Form
    {
        /// <summary>
        /// This stays false when the form is closed by Escape (which clicks the cash button as
        /// CancelButton), by the title bar, or by the cash button.
        /// </summary>
        public bool is_chongzhi = false;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public MessageTiShi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 40);
            this.label1.Text = "卡内余额不足，是否充值？\n选“现金”则不足部分用现金支付。";
            this.button1.Location = new System.Drawing.Point(60, 76);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.Text = "充值";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(170, 76);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Text = "现金";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageTiShi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统提示";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 无充值权限：不能选充值
        /// </summary>
        public void Noquanxian()
        {
            this.button1.Enabled = false;
            this.label1.Text = "卡内余额不足，您没有会员充值权限。\n不足部分用现金支付。";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            is_chongzhi = true;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            is_chongzhi = false;
            this.Close();
        }
    }
}
