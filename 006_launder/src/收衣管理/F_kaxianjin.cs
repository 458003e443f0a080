/*
 * Takes the extra cash due when the member card cannot cover the bill. The amount owed comes from
 * the F_ShowClother form passed to the constructor, and the result goes back into that form's
 * kashixianjin. kashixianjin is zeroed on load, so closing the dialog any way other than 确定 leaves
 * it at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.收衣管理
{
    /// <summary>
    /// 卡内余额不足时补交现金：应补金额为 F_ShowClother.kayingxianjin。
    /// 收款后 kashixianjin 为所补现金；取消时保持 0（调用方按未付款处理）。
    /// </summary>
    public class F_kaxianjin : System.Windows.Forms.Form
    {
        private F_ShowClother F_ShowClother;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblyingfu;
        private System.Windows.Forms.Label lblzhaoling;
        private System.Windows.Forms.TextBox txtfukuan;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

        public F_kaxianjin(F_ShowClother my_form)
        {
            InitializeComponent();
            this.F_ShowClother = my_form;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblyingfu = new System.Windows.Forms.Label();
            this.lblzhaoling = new System.Windows.Forms.Label();
            this.txtfukuan = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "卡内余额不足，应补现金：";
            this.lblyingfu.AutoSize = true;
            this.lblyingfu.ForeColor = System.Drawing.Color.Red;
            this.lblyingfu.Location = new System.Drawing.Point(180, 20);
            this.lblyingfu.Name = "lblyingfu";
            this.lblyingfu.Text = "0.00";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Text = "实收现金：";
            this.txtfukuan.Location = new System.Drawing.Point(180, 50);
            this.txtfukuan.Name = "txtfukuan";
            this.txtfukuan.Size = new System.Drawing.Size(120, 21);
            this.txtfukuan.TextChanged += new System.EventHandler(this.txtfukuan_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 88);
            this.label3.Text = "找零：";
            this.lblzhaoling.AutoSize = true;
            this.lblzhaoling.Location = new System.Drawing.Point(180, 88);
            this.lblzhaoling.Name = "lblzhaoling";
            this.lblzhaoling.Text = "0.00";
            this.button1.Location = new System.Drawing.Point(90, 124);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(190, 124);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.Text = "取消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(340, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblyingfu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtfukuan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblzhaoling);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_kaxianjin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "卡+现金付款";
            this.Load += new System.EventHandler(this.F_kaxianjin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_kaxianjin_Load(object sender, EventArgs e)
        {
            this.F_ShowClother.kashixianjin = 0;
            this.lblyingfu.Text = F_ShowClother.kayingxianjin.ToString("F2");
            // The box is prefilled with the exact amount and selected, so typing replaces it and
            // Enter (AcceptButton) accepts exact payment.
            this.txtfukuan.Text = F_ShowClother.kayingxianjin.ToString("F2");
            this.txtfukuan.SelectAll();
        }

        private void txtfukuan_TextChanged(object sender, EventArgs e)
        {
            double fukuan;
            // Unparsable input leaves the previous change figure on screen. For example, 50
            // tendered against 37.5 owed shows 12.50, and 30 shows -7.50.
            if (double.TryParse(this.txtfukuan.Text.Trim(), out fukuan))
                this.lblzhaoling.Text = (fukuan - F_ShowClother.kayingxianjin).ToString("F2");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double fukuan;
            // Both sides are rounded to two places, so 37.499 tendered against 37.50 owed rounds
            // to 37.50 and passes.
            if (!double.TryParse(this.txtfukuan.Text.Trim(), out fukuan) || Math.Round(fukuan, 2) < Math.Round(F_ShowClother.kayingxianjin, 2))
            {
                MessageBox.Show("实收现金不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtfukuan.SelectAll();
                this.txtfukuan.Focus();
                return;
            }
            // This records the amount owed, not the amount tendered; any excess is only displayed
            // as change.
            this.F_ShowClother.kashixianjin = F_ShowClother.kayingxianjin;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.F_ShowClother.kashixianjin = 0;
            this.Close();
        }
    }
}
