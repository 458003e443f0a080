/*
 * Shows a modal balance notice after a stored-value card payment. Callers fill the public labels
 * and may set show_time before showing the form. On load, a positive show_time starts a one-second
 * timer, which counts down on the button caption and closes the form at zero. Pressing the button
 * stops the timer and closes the form at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.提示
{
    /// <summary>
    /// 储值卡消费后的余额提示：显示卡号、姓名、电话及消费前、本次、消费后的卡内金额与赠款，
    /// show_time 秒后自动关闭（0 表示不自动关闭）。
    /// </summary>
    public class F_huiyuanyue_tishi : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Label lab_kahao;
        public System.Windows.Forms.Label lab_name;
        public System.Windows.Forms.Label lab_tel;
        public System.Windows.Forms.Label lab_qian_kajine;
        public System.Windows.Forms.Label lab_qian_zengkuanjine;
        public System.Windows.Forms.Label lab_kajine;
        public System.Windows.Forms.Label lab_zengkuanjine;
        public System.Windows.Forms.Label lab_hou_kajine;
        public System.Windows.Forms.Label lab_hou_zengkuanjine;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 显示秒数
        /// </summary>
        public int show_time = 0;

        public F_huiyuanyue_tishi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates an auto-sized label at a fixed position and adds it to the form. Value labels
        /// are kept in fields so callers can fill them; caption labels are discarded.
        /// </summary>
        private Label AddLabel(string text, int x, int y)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new Point(x, y);
            l.Text = text;
            this.Controls.Add(l);
            return l;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            AddLabel("卡号：", 20, 20);
            AddLabel("姓名：", 20, 50);
            AddLabel("电话：", 20, 80);
            AddLabel("消费前卡内金额：", 20, 115);
            AddLabel("消费前赠款金额：", 20, 145);
            AddLabel("本次消费卡内金额：", 20, 180);
            AddLabel("本次消费赠款金额：", 20, 210);
            AddLabel("消费后卡内金额：", 20, 245);
            AddLabel("消费后赠款金额：", 20, 275);
            this.lab_kahao = AddLabel("", 160, 20);
            this.lab_name = AddLabel("", 160, 50);
            this.lab_tel = AddLabel("", 160, 80);
            this.lab_qian_kajine = AddLabel("0.00", 160, 115);
            this.lab_qian_zengkuanjine = AddLabel("0.00", 160, 145);
            this.lab_kajine = AddLabel("0.00", 160, 180);
            this.lab_zengkuanjine = AddLabel("0.00", 160, 210);
            this.lab_hou_kajine = AddLabel("0.00", 160, 245);
            this.lab_hou_zengkuanjine = AddLabel("0.00", 160, 275);
            this.lab_hou_kajine.ForeColor = System.Drawing.Color.Red;
            this.lab_hou_zengkuanjine.ForeColor = System.Drawing.Color.Red;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(110, 310);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.Text = "确定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // F_huiyuanyue_tishi
            // 
            this.AcceptButton = this.button1;
            this.ClientSize = new System.Drawing.Size(320, 360);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_huiyuanyue_tishi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员余额提示";
            this.Load += new System.EventHandler(this.F_huiyuanyue_tishi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_huiyuanyue_tishi_Load(object sender, EventArgs e)
        {
            // A zero or negative show_time never starts the timer, so only the button closes the
            // form.
            if (show_time > 0)
            {
                this.button1.Text = "确定(" + show_time.ToString() + ")";
                this.timer1.Start();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: with show_time 3, the caption reads 2, 1 and then 0, and the form closes on
            // the third tick, about three seconds after loading.
            show_time--;
            this.button1.Text = "确定(" + show_time.ToString() + ")";
            if (show_time <= 0)
            {
                this.timer1.Stop();
                this.Close();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stopping first means no later tick touches the countdown once the user has closed
            // the form.
            this.timer1.Stop();
            this.Close();
        }
    }
}
