/*
 * Lets the operator settle the amount due partly by voucher and works out the cash still owed. The
 * constructor picks which checkout form's static fields to read and write. The voucher box updates
 * the cash label through Xianjin. Only a confirmed OK stores the cash part and sets F_xyjxj.tuichu
 * to 0; any other close sets it to 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 洗衣券付款。应付金额取自打开它的结账窗体（收衣 F_ShowClother.money，取衣
    /// F_quyi_chaxun.yingfu_jine）；洗衣券不足的部分用现金补，现金部分写回该窗体的 quanxianjin。
    /// 取消时 F_xyjxj.tuichu 为 1。
    /// </summary>
    public class F_xiyijuan : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblyingfu;
        private System.Windows.Forms.Label lblxianjin;
        private System.Windows.Forms.TextBox txtjuan;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private bool quyi = false;
        private double yingfu = 0;
        /// <summary>
        /// Set only on a confirmed OK, so FormClosing can tell a payment from a cancel.
        /// </summary>
        private bool wancheng = false;

        public F_xiyijuan()
        {
            InitializeComponent();
            // 打开它的结账窗体：最近打开的收衣或取衣窗体
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i] is launder.取衣管理.F_quyi_chaxun) { quyi = true; break; }
                if (Application.OpenForms[i] is launder.收衣管理.F_ShowClother) { quyi = false; break; }
            }
            yingfu = quyi ? launder.取衣管理.F_quyi_chaxun.yingfu_jine : launder.收衣管理.F_ShowClother.money;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblyingfu = new System.Windows.Forms.Label();
            this.lblxianjin = new System.Windows.Forms.Label();
            this.txtjuan = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "应付金额：";
            this.lblyingfu.AutoSize = true;
            this.lblyingfu.ForeColor = System.Drawing.Color.Red;
            this.lblyingfu.Location = new System.Drawing.Point(150, 20);
            this.lblyingfu.Name = "lblyingfu";
            this.lblyingfu.Text = "0.00";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "洗衣券金额：";
            this.txtjuan.Location = new System.Drawing.Point(150, 50);
            this.txtjuan.Name = "txtjuan";
            this.txtjuan.Size = new System.Drawing.Size(120, 21);
            this.txtjuan.TextChanged += new System.EventHandler(this.txtjuan_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 88);
            this.label3.Text = "补交现金：";
            this.lblxianjin.AutoSize = true;
            this.lblxianjin.Location = new System.Drawing.Point(150, 88);
            this.lblxianjin.Name = "lblxianjin";
            this.lblxianjin.Text = "0.00";
            this.button1.Location = new System.Drawing.Point(80, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(180, 124);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.Text = "退出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(320, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblyingfu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtjuan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblxianjin);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_xiyijuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "洗衣券付款";
            this.Load += new System.EventHandler(this.F_xiyijuan_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_xiyijuan_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_xiyijuan_Load(object sender, EventArgs e)
        {
            this.lblyingfu.Text = yingfu.ToString("F2");
            // Prefilling the full amount fires TextChanged, so the cash label starts at 0.00.
            this.txtjuan.Text = yingfu.ToString("F2");
            this.txtjuan.SelectAll();
        }

        private double Xianjin()
        {
            double juan;
            if (!double.TryParse(this.txtjuan.Text.Trim(), out juan)) return -1;
            // Returns -1 for text that does not parse, 0 when the voucher covers the amount, and
            // otherwise the rounded shortfall; for example, 58.50 due with a 50 voucher gives
            // 8.50.
            return juan >= yingfu ? 0 : Math.Round(yingfu - juan, 2);
        }

        private void txtjuan_TextChanged(object sender, EventArgs e)
        {
            double xianjin = Xianjin();
            this.lblxianjin.Text = xianjin < 0 ? "" : xianjin.ToString("F2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double xianjin = Xianjin();
            if (xianjin < 0)
            {
                MessageBox.Show("请输入洗衣券金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtjuan.Focus();
                return;
            }
            if (xianjin > 0 && MessageBox.Show("洗衣券金额不足，需补交现金 " + xianjin.ToString("F2") + " 元！\n确定吗？", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            if (quyi)
                launder.取衣管理.F_quyi_chaxun.quanxianjin = xianjin;
            else
                launder.收衣管理.F_ShowClother.quanxianjin = xianjin;
            F_xyjxj.tuichu = 0;
            // Set before Close, so FormClosing does not overwrite the 0 with 1.
            wancheng = true;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_xiyijuan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reached by the exit button, by Esc through CancelButton, or by the title-bar close
            // box.
            if (!wancheng)
                F_xyjxj.tuichu = 1;
        }
    }
}
