/*
 * Shows a small modal form where the user types a darning quantity and picks a unit, then turns
 * the quantity into two amounts. Confirming multiplies the quantity by XmlClass.zhibu_danjia and
 * XmlClass.yuanJia and stores the results in the static fields zhubujine and
 * DarningOriginalAmount. Callers read those statics and the public textBox1 after the form closes.
 * Exiting sets the text box to "0" and leaves the statics as they were.
 */
using launder.launder_class;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace launder.收衣管理
{
    public class yiwu_zhibuchicun : System.Windows.Forms.Form
    {
        private Button button2;
        public TextBox textBox1;
        /// <summary>
        /// Static, so the value outlives the form and is shared by every instance until the next
        /// confirmed entry overwrites it.
        /// </summary>
        public static double zhubujine;//织补金额
        public static double DarningOriginalAmount;//织补原金额
        private Label label2;
        private GroupBox groupBox1;
        private Button button1;
        private ComboBox comboBox2;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.ComponentModel.Container components = null;
        public yiwu_zhibuchicun()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

         
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            button2 = new Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            label2 = new Label();
            groupBox1 = new GroupBox();
            comboBox2 = new ComboBox();
            button1 = new Button();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            button2.BackColor = System.Drawing.Color.Transparent;
            button2.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
            button2.BackgroundImageLayout = ImageLayout.Stretch;
            button2.DialogResult = DialogResult.Cancel;
            button2.FlatStyle = FlatStyle.Flat;
            button2.ForeColor = SystemColors.ButtonHighlight;
            button2.Location = new Point(150, 112);
            button2.Name = "button2";
            button2.Size = new Size(80, 38);
            button2.TabIndex = 7;
            button2.Text = "退出";
            button2.UseVisualStyleBackColor = false;
            button2.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(53, 64);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(131, 26);
            this.textBox1.TabIndex = 5;
            // 
            // label2
            // 
            label2.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            label2.Location = new System.Drawing.Point(50, 25);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(177, 32);
            label2.TabIndex = 8;
            label2.Text = "请输入织补数量";
            label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(comboBox2);
            groupBox1.Controls.Add(button2);
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(this.textBox1);
            groupBox1.Controls.Add(label2);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(292, 176);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            // 
            // comboBox2
            // 
            comboBox2.Items.AddRange(new object[] {
            "件",
            "寸",
            "尺"});
            comboBox2.Location = new Point(192,64);
            comboBox2.Name = "comboBox2";
            comboBox2.Size = new Size(54, 24);
            comboBox2.TabIndex = 9;
            comboBox2.Text="寸";
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.Transparent;
            button1.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
            button1.BackgroundImageLayout = ImageLayout.Stretch;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            button1.ForeColor = SystemColors.ButtonHighlight;
            button1.Location = new Point(46, 113);
            button1.Name = "button1";
            button1.Size = new Size(80, 38);
            button1.TabIndex = 6;
            button1.Text = "确定";
            button1.UseVisualStyleBackColor = false;
            button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
            button1.Click += new System.EventHandler(this.button1_Click);
          
            // 
            // yiwu_zhibuchicun
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = button2;
            ClientSize = new System.Drawing.Size(292, 176);
            this.Controls.Add(groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "yiwu_zhibuchicun";
            StartPosition = FormStartPosition.CenterScreen;
            this.Text = "织补数量设置";
            this.Load += new System.EventHandler(this.yiwu_zhibuchicun_Load);
            this.Closed += new System.EventHandler(this.yiwu_zhibuchicun_Closed);
            this.KeyUp += new KeyEventHandler(yiwu_zhibuchicun_KeyUp);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Validates the quantity, computes both amounts and closes.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show("织补尺寸不能为空！", "系统提示");
                textBox1.Focus();
            }
            else if (textBox1.Text.Trim() != "")
            {
                double shuliang;
                if (!double.TryParse(textBox1.Text.Trim(), out shuliang))
                {
                    MessageBox.Show("织补数量必须是数字！", "系统提示");
                    textBox1.Focus();
                    return;
                }
                // For example, a unit price of 5 and a quantity of 3 give 15; negative or
                // fractional numbers pass TryParse and are used as given.
                zhubujine = launder.launder_class.XmlClass.zhibu_danjia * shuliang;
                DarningOriginalAmount = launder.launder_class.XmlClass.yuanJia * shuliang;
                Close();
            }
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Setting "0" tells the caller that no quantity was entered; the static amounts keep
            // their earlier values.
            textBox1.Text = "0";
            Close();
        }

        private void yiwu_zhibuchicun_Load(object sender, System.EventArgs e)
        {
            ControlBox = false;//窗体上的关闭按钮不可用

            // The saved unit from yw_danwei replaces the default "寸" only when p_dataIsNull
            // returns nonzero for the price table.
            if (local_class.p_dataIsNull("select * from t_yiwu_zhibu_price") != 0)
            {
                this.comboBox2.Text = local_class.p_fieldvalue("select * from t_yiwu_zhibu_price", "t_yiwu_zhibu_price", "yw_danwei");
            }

           
        }

        private void yiwu_zhibuchicun_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys first; Enter only moves focus to the confirm
            // button and does not click it.
            if (e.KeyData == Keys.Enter) 
            {
                button1.Focus();
            }

            if (e.KeyData == Keys.Escape)
            {
                button2_Click(sender,e);
            }

        }

        private void yiwu_zhibuchicun_Closed(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Shared by both buttons, so sender is the button whose image is swapped.
        /// </summary>
        private void button1_MouseLeave(object sender,System.EventArgs e) 
        {

            Button a = (Button)sender;
            a.BackgroundImage = global::launder.Properties.Resources.批量背景1;
        }

        private void button1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
        {
            Button a = (Button)sender;
            a.BackgroundImage = global::launder.Properties.Resources.檫试;

        }
    }
}
