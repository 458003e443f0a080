/*
 * On load, the caller's amount and business are shown. Pressing 收款 sends the scanned code and a
 * fresh order number to the WeChat or Alipay helper, chosen by the radio buttons. Only a true
 * result fires the Yinlianfu callback and closes the dialog with OK. A false result or an
 * exception shows a message and leaves the dialog open for another scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 洗衣收银软件普及版.zhifu
{
    /// <summary>
    /// 条码支付：扫顾客的付款码，用微信或支付宝收 Money；收款成功才调用 Yinlianfu。
    /// </summary>
    public class Frmweixinzz : Form
    {
        /// <summary>
        /// Money and Chuchu must be set before ShowDialog, because Load formats them into the
        /// amount label.
        /// </summary>
        public decimal Money;
        public AddFang Chuchu;
        public ModalUI InfoUi;
        public DqWeituo Yinlianfu;

        private Label lblmoney;
        private Label label1;
        private TextBox txtshouquanma;
        private RadioButton rdbweixin;
        private RadioButton rdbzhifubao;
        private Button btnzhifu;
        private Button btnclose;

        public Frmweixinzz()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblmoney = new Label();
            this.label1 = new Label();
            this.txtshouquanma = new TextBox();
            this.rdbweixin = new RadioButton();
            this.rdbzhifubao = new RadioButton();
            this.btnzhifu = new Button();
            this.btnclose = new Button();
            this.SuspendLayout();
            this.lblmoney.Location = new Point(20, 15);
            this.lblmoney.Size = new Size(300, 20);
            this.label1.Location = new Point(20, 45);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "付款码：";
            this.txtshouquanma.Location = new Point(100, 42);
            this.txtshouquanma.Size = new Size(220, 21);
            this.rdbweixin.Location = new Point(100, 72);
            this.rdbweixin.Size = new Size(80, 20);
            this.rdbweixin.Text = "微信";
            this.rdbweixin.Checked = true;
            this.rdbzhifubao.Location = new Point(190, 72);
            this.rdbzhifubao.Size = new Size(80, 20);
            this.rdbzhifubao.Text = "支付宝";
            this.btnzhifu.Location = new Point(100, 105);
            this.btnzhifu.Size = new Size(90, 28);
            this.btnzhifu.Text = "收款";
            this.btnzhifu.Click += new EventHandler(this.btnzhifu_Click);
            this.btnclose.Location = new Point(200, 105);
            this.btnclose.Size = new Size(90, 28);
            this.btnclose.Text = "关闭";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.ClientSize = new Size(350, 150);
            this.Controls.Add(this.lblmoney);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtshouquanma);
            this.Controls.Add(this.rdbweixin);
            this.Controls.Add(this.rdbzhifubao);
            this.Controls.Add(this.btnzhifu);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "扫码支付";
            this.Load += new EventHandler(this.Frmweixinzz_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Frmweixinzz_Load(object sender, EventArgs e)
        {
            this.lblmoney.Text = Chuchu.ToString() + " 应收金额：" + Money.ToString("0.00");
        }

        private void btnzhifu_Click(object sender, EventArgs e)
        {
            string code = txtshouquanma.Text.Trim();
            if (code == "")
            {
                MessageBox.Show("请扫描顾客付款码！");
                return;
            }
            bool flag = false;
            try
            {
                if (rdbweixin.Checked)
                {
                    QuadaDor.zhifulib.zhifuhelper dd = new QuadaDor.zhifulib.zhifuhelper();
                    // Guid in "N" format gives 32 hex digits with no dashes, new on every press,
                    // so a retry after a failure is sent as a new order.
                    flag = dd.TiaoMaZhiFu(Guid.NewGuid().ToString("N"), code, Money);
                }
                else
                {
                    QuadaDor.zhifubaolib.zhifubaozhifuhelp foo = new QuadaDor.zhifubaolib.zhifubaozhifuhelp();
                    // The Alipay helper also receives the business name, and it takes the code as
                    // the last argument, unlike the WeChat call.
                    flag = foo.ZhiFuBaoXiaDan(Guid.NewGuid().ToString("N"), Chuchu.ToString(), Money, code);
                }
            }
            catch (Exception ex)
            {
                // An exception leaves flag false, so "支付失败！" follows the error text.
                MessageBox.Show(ex.Message);
            }
            if (flag)
            {
                MessageBox.Show("支付成功！");
                if (Yinlianfu != null)
                {
                    // The callback runs before the form closes, while the dialog is still modal.
                    Yinlianfu(this, EventArgs.Empty);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("支付失败！");
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
