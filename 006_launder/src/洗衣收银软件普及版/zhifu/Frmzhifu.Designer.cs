namespace 洗衣收银软件普及版.zhifu
{
    partial class Frmzhifu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnexit = new System.Windows.Forms.Button();
            this.btnweixin = new System.Windows.Forms.Button();
            this.btnceshiweixin = new System.Windows.Forms.Button();
            this.txtshouquanma = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtfumoney = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtyingyongmishi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtshanghuhao = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGonggonghaoId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnliuyan3 = new System.Windows.Forms.Button();
            this.txtyingyongsiyao = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnliuyan2 = new System.Windows.Forms.Button();
            this.txtyingyonggongyao = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnliuyan1 = new System.Windows.Forms.Button();
            this.txtzhifubaogongyao = new System.Windows.Forms.TextBox();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.txtshouquanmazhifubao = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtmoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAppid = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(671, 322);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnexit);
            this.tabPage1.Controls.Add(this.btnweixin);
            this.tabPage1.Controls.Add(this.btnceshiweixin);
            this.tabPage1.Controls.Add(this.txtshouquanma);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.txtfumoney);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtyingyongmishi);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtshanghuhao);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtGonggonghaoId);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(663, 296);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "微信支付授权及配置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnexit
            // 
            this.btnexit.Location = new System.Drawing.Point(385, 229);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(63, 22);
            this.btnexit.TabIndex = 11;
            this.btnexit.Text = "退出";
            this.btnexit.UseVisualStyleBackColor = true;
            this.btnexit.Click += new System.EventHandler(this.btnexit_Click);
            // 
            // btnweixin
            // 
            this.btnweixin.Location = new System.Drawing.Point(196, 229);
            this.btnweixin.Name = "btnweixin";
            this.btnweixin.Size = new System.Drawing.Size(63, 22);
            this.btnweixin.TabIndex = 10;
            this.btnweixin.Text = "保存配置";
            this.btnweixin.UseVisualStyleBackColor = true;
            this.btnweixin.Click += new System.EventHandler(this.btnweixin_Click);
            // 
            // btnceshiweixin
            // 
            this.btnceshiweixin.Location = new System.Drawing.Point(586, 140);
            this.btnceshiweixin.Name = "btnceshiweixin";
            this.btnceshiweixin.Size = new System.Drawing.Size(63, 22);
            this.btnceshiweixin.TabIndex = 9;
            this.btnceshiweixin.Text = "测试支付";
            this.btnceshiweixin.UseVisualStyleBackColor = true;
            this.btnceshiweixin.Click += new System.EventHandler(this.btnceshiweixin_Click);
            // 
            // txtshouquanma
            // 
            this.txtshouquanma.Location = new System.Drawing.Point(403, 140);
            this.txtshouquanma.Name = "txtshouquanma";
            this.txtshouquanma.Size = new System.Drawing.Size(177, 21);
            this.txtshouquanma.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(332, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "授权码：";
            // 
            // txtfumoney
            // 
            this.txtfumoney.Location = new System.Drawing.Point(109, 140);
            this.txtfumoney.Name = "txtfumoney";
            this.txtfumoney.ReadOnly = true;
            this.txtfumoney.Size = new System.Drawing.Size(177, 21);
            this.txtfumoney.TabIndex = 8;
            this.txtfumoney.Text = "0.01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(38, 143);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "付款金额：";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label4.Location = new System.Drawing.Point(38, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(547, 1);
            this.label4.TabIndex = 4;
            // 
            // txtyingyongmishi
            // 
            this.txtyingyongmishi.Location = new System.Drawing.Point(109, 71);
            this.txtyingyongmishi.Name = "txtyingyongmishi";
            this.txtyingyongmishi.PasswordChar = '*';
            this.txtyingyongmishi.Size = new System.Drawing.Size(471, 21);
            this.txtyingyongmishi.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(38, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "应用密匙：";
            // 
            // txtshanghuhao
            // 
            this.txtshanghuhao.Location = new System.Drawing.Point(403, 34);
            this.txtshanghuhao.Name = "txtshanghuhao";
            this.txtshanghuhao.Size = new System.Drawing.Size(177, 21);
            this.txtshanghuhao.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(332, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "商户号：";
            // 
            // txtGonggonghaoId
            // 
            this.txtGonggonghaoId.Location = new System.Drawing.Point(109, 34);
            this.txtGonggonghaoId.Name = "txtGonggonghaoId";
            this.txtGonggonghaoId.Size = new System.Drawing.Size(177, 21);
            this.txtGonggonghaoId.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(38, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "公众号ID：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnliuyan3);
            this.tabPage2.Controls.Add(this.txtyingyongsiyao);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.btnliuyan2);
            this.tabPage2.Controls.Add(this.txtyingyonggongyao);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.btnliuyan1);
            this.tabPage2.Controls.Add(this.txtzhifubaogongyao);
            this.tabPage2.Controls.Add(this.btnclose);
            this.tabPage2.Controls.Add(this.btnsave);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.txtshouquanmazhifubao);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.txtmoney);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.txtPID);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.txtAppid);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(663, 296);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "支付宝支付授权及配置";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnliuyan3
            // 
            this.btnliuyan3.Location = new System.Drawing.Point(583, 103);
            this.btnliuyan3.Name = "btnliuyan3";
            this.btnliuyan3.Size = new System.Drawing.Size(63, 23);
            this.btnliuyan3.TabIndex = 25;
            this.btnliuyan3.Text = "浏览";
            this.btnliuyan3.UseVisualStyleBackColor = true;
            this.btnliuyan3.Click += new System.EventHandler(this.btnliuyan3_Click);
            // 
            // txtyingyongsiyao
            // 
            this.txtyingyongsiyao.Location = new System.Drawing.Point(106, 105);
            this.txtyingyongsiyao.Name = "txtyingyongsiyao";
            this.txtyingyongsiyao.Size = new System.Drawing.Size(471, 21);
            this.txtyingyongsiyao.TabIndex = 24;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(35, 108);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 23;
            this.label14.Text = "应用私钥：";
            // 
            // btnliuyan2
            // 
            this.btnliuyan2.Location = new System.Drawing.Point(583, 71);
            this.btnliuyan2.Name = "btnliuyan2";
            this.btnliuyan2.Size = new System.Drawing.Size(63, 23);
            this.btnliuyan2.TabIndex = 22;
            this.btnliuyan2.Text = "浏览";
            this.btnliuyan2.UseVisualStyleBackColor = true;
            this.btnliuyan2.Click += new System.EventHandler(this.btnliuyan2_Click);
            // 
            // txtyingyonggongyao
            // 
            this.txtyingyonggongyao.Location = new System.Drawing.Point(106, 73);
            this.txtyingyonggongyao.Name = "txtyingyonggongyao";
            this.txtyingyonggongyao.Size = new System.Drawing.Size(471, 21);
            this.txtyingyonggongyao.TabIndex = 21;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(35, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "应用公钥：";
            // 
            // btnliuyan1
            // 
            this.btnliuyan1.Location = new System.Drawing.Point(588, 265);
            this.btnliuyan1.Name = "btnliuyan1";
            this.btnliuyan1.Size = new System.Drawing.Size(63, 23);
            this.btnliuyan1.TabIndex = 19;
            this.btnliuyan1.Text = "浏览";
            this.btnliuyan1.UseVisualStyleBackColor = true;
            this.btnliuyan1.Visible = false;
            this.btnliuyan1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtzhifubaogongyao
            // 
            this.txtzhifubaogongyao.Location = new System.Drawing.Point(111, 267);
            this.txtzhifubaogongyao.Name = "txtzhifubaogongyao";
            this.txtzhifubaogongyao.Size = new System.Drawing.Size(471, 21);
            this.txtzhifubaogongyao.TabIndex = 18;
            this.txtzhifubaogongyao.Visible = false;
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(395, 230);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(63, 22);
            this.btnclose.TabIndex = 17;
            this.btnclose.Text = "退出";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnsave
            // 
            this.btnsave.Location = new System.Drawing.Point(206, 230);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(63, 22);
            this.btnsave.TabIndex = 16;
            this.btnsave.Text = "保存配置";
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(583, 166);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(63, 22);
            this.button4.TabIndex = 15;
            this.button4.Text = "测试支付";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtshouquanmazhifubao
            // 
            this.txtshouquanmazhifubao.Location = new System.Drawing.Point(400, 166);
            this.txtshouquanmazhifubao.Name = "txtshouquanmazhifubao";
            this.txtshouquanmazhifubao.Size = new System.Drawing.Size(177, 21);
            this.txtshouquanmazhifubao.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(329, 169);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "授权码：";
            // 
            // txtmoney
            // 
            this.txtmoney.Location = new System.Drawing.Point(106, 166);
            this.txtmoney.Name = "txtmoney";
            this.txtmoney.ReadOnly = true;
            this.txtmoney.Size = new System.Drawing.Size(177, 21);
            this.txtmoney.TabIndex = 14;
            this.txtmoney.Text = "0.01";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(35, 169);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "付款金额：";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label12.Location = new System.Drawing.Point(35, 150);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(547, 1);
            this.label12.TabIndex = 10;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(40, 270);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "支付宝公钥：";
            this.label7.Visible = false;
            // 
            // txtPID
            // 
            this.txtPID.Location = new System.Drawing.Point(400, 30);
            this.txtPID.Name = "txtPID";
            this.txtPID.Size = new System.Drawing.Size(177, 21);
            this.txtPID.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(329, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "PID：";
            // 
            // txtAppid
            // 
            this.txtAppid.Location = new System.Drawing.Point(106, 30);
            this.txtAppid.Name = "txtAppid";
            this.txtAppid.Size = new System.Drawing.Size(177, 21);
            this.txtAppid.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(35, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "APPID：";
            // 
            // Frmzhifu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 322);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmzhifu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "支付设置";
            this.Load += new System.EventHandler(this.Frmzhifu_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnexit;
        private System.Windows.Forms.Button btnweixin;
        private System.Windows.Forms.Button btnceshiweixin;
        private System.Windows.Forms.TextBox txtshouquanma;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtfumoney;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtyingyongmishi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtshanghuhao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtGonggonghaoId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox txtshouquanmazhifubao;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtmoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtAppid;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnliuyan3;
        private System.Windows.Forms.TextBox txtyingyongsiyao;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnliuyan2;
        private System.Windows.Forms.TextBox txtyingyonggongyao;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnliuyan1;
        private System.Windows.Forms.TextBox txtzhifubaogongyao;
    }
}
