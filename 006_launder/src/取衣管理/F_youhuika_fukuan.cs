/*
 * Takes payment for a discount-card charge. The amount due is read from xiaofei on the
 * F_youhuika_xiaofei form passed to the constructor, and the cashier types the amount handed over.
 * Change is recomputed on every keystroke. When 确定 is pressed and the amount covers the charge,
 * the change is stored in public static zhaoling1, which outlives the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.取衣管理
{
    /// <summary>
    /// 优惠卡付款：应付为 F_youhuika_xiaofei.xiaofei，输入实付后算出应找；
    /// 应找金额同时放在静态 zhaoling1 中。
    /// </summary>
    public class F_youhuika_fukuan : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reset to 0 on every load and set to the rounded change only after 确定 accepts the
        /// payment; an exact payment also leaves 0.
        /// </summary>
        public static double zhaoling1 = 0;
        public System.Windows.Forms.TextBox txtfukuan;
        public System.Windows.Forms.Label lblyingzhao;
        private System.Windows.Forms.Label lblyingfu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Holds the form given to the constructor; its xiaofei is read again on load, on each edit
        /// and on confirm, never copied into this form.
        /// </summary>
        private F_youhuika_xiaofei F_youhuika_xiaofei;

        public F_youhuika_fukuan(F_youhuika_xiaofei my_form)
        {
            InitializeComponent();
            this.F_youhuika_xiaofei = my_form;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblyingfu = new System.Windows.Forms.Label();
            this.lblyingzhao = new System.Windows.Forms.Label();
            this.txtfukuan = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "应付金额：";
            this.lblyingfu.AutoSize = true;
            this.lblyingfu.ForeColor = System.Drawing.Color.Red;
            this.lblyingfu.Location = new System.Drawing.Point(130, 20);
            this.lblyingfu.Name = "lblyingfu";
            this.lblyingfu.Text = "0.00";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "实付金额：";
            this.txtfukuan.Location = new System.Drawing.Point(130, 50);
            this.txtfukuan.Name = "txtfukuan";
            this.txtfukuan.Size = new System.Drawing.Size(120, 21);
            this.txtfukuan.TextChanged += new System.EventHandler(this.txtfukuan_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 88);
            this.label3.Text = "应找金额：";
            this.lblyingzhao.AutoSize = true;
            this.lblyingzhao.Location = new System.Drawing.Point(130, 88);
            this.lblyingzhao.Name = "lblyingzhao";
            this.lblyingzhao.Text = "0.00";
            this.button1.Location = new System.Drawing.Point(100, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(290, 170);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblyingfu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtfukuan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblyingzhao);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_youhuika_fukuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "优惠卡付款";
            this.Load += new System.EventHandler(this.F_youhuika_fukuan_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_youhuika_fukuan_Load(object sender, EventArgs e)
        {
            zhaoling1 = 0;
            // Two decimals with F2, e.g. a due of 12.5 shows as "12.50".
            this.lblyingfu.Text = Math.Round(F_youhuika_xiaofei.xiaofei, 2).ToString("F2");
            // Pre-filling the exact due raises TextChanged, so the change label starts at 0.00.
            this.txtfukuan.Text = Math.Round(F_youhuika_xiaofei.xiaofei, 2).ToString("F2");
            // Selected so the first keystroke replaces the pre-filled amount.
            this.txtfukuan.SelectAll();
        }

        private void txtfukuan_TextChanged(object sender, EventArgs e)
        {
            double fukuan;
            // Unparsable text leaves the last shown change in place; an amount below the due shows
            // a negative change while typing.
            if (double.TryParse(this.txtfukuan.Text.Trim(), out fukuan))
                this.lblyingzhao.Text = Math.Round(fukuan - F_youhuika_xiaofei.xiaofei, 2).ToString("F2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double fukuan;
            // Both sides are rounded to cents before comparing, so a due of 9.999 (shown as 10.00)
            // is covered by 10.
            if (!double.TryParse(this.txtfukuan.Text.Trim(), out fukuan) || Math.Round(fukuan, 2) < Math.Round(F_youhuika_xiaofei.xiaofei, 2))
            {
                MessageBox.Show("实付金额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtfukuan.SelectAll();
                this.txtfukuan.Focus();
                return;
            }
            // Change uses the unrounded due and is rounded after subtracting, e.g. paying 50 for
            // 37.8 gives 12.20.
            zhaoling1 = Math.Round(fukuan - F_youhuika_xiaofei.xiaofei, 2);
            this.lblyingzhao.Text = zhaoling1.ToString("F2");
            this.Close();
        }
    }
}
