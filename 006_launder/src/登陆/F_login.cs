/*
 * Handles operator login for the F_main passed to the constructor. Picking or leaving a code fills
 * the name and, when flagged, a remembered password. Login checks the code together with
 * p_jiami(password) against pub_login_user. On success it stores the operator in local_class
 * statics, fills F_main's status bar, loads permissions and opens today's notes. Three failures in
 * one process exit the application. 退出 only closes the form once local_class.zhuxiao is true;
 * otherwise it kills matching processes and exits. Load also reads the mbfs and wz settings to
 * switch template sending on or off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;
using launder.Properties;
using System.Configuration;
using launder.登陆;
using System.Data.SqlClient;

namespace launder.登陆
{
    public class F_login : Form
    {
        /// <summary>
        /// This instance runs the queries and message boxes, while login_code, zhuxiao and similar
        /// values are shared statics.
        /// </summary>
        private local_class local_class = new local_class();
        public static DataSet pzdataSet;
        public static DataSet ptdataSet;
        public static DataSet qtdataSet;
        /// <summary>
        /// Because it is static, the count survives reopening the form in the same process. A
        /// successful login resets it to 0.
        /// </summary>
        static int dl_count = 0;//记录操作员登录失败次数
        public static int id = 0;
        /// <summary>
        /// The constructor replaces this with its argument, and the status-bar labels written at
        /// login belong to that form.
        /// </summary>
        private F_main F_main = new F_main();

        private System.ComponentModel.IContainer components;
        private TextBox txtPassword;
        private Label label3;
        private Label label2;
        private Label label1;
        private Timer timer1;
        private ComboBox cb_code;
        private Label label4;
        private Button button1;
        private Button button2;
        private PictureBox pictureBox1;
        private PictureBox pic_shuzi;
        private TextBox txtname;
        private Label label5;
        private Label label6;
        private CheckBox chkRememberPwd;
        private Label label7;
        private Button button3;

        public F_login(F_main my_from)
        {
            InitializeComponent();
            this.F_main = my_from;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new Timer(this.components);
            this.cb_code = new ComboBox();
            this.txtPassword = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.pictureBox1 = new PictureBox();
            this.pic_shuzi = new PictureBox();
            this.txtname = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.chkRememberPwd = new CheckBox();
            this.label7 = new Label();
            this.button3 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_shuzi)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // cb_code
            // 
            this.cb_code.BackColor = SystemColors.Menu;
            this.cb_code.Font = new Font("宋体", 13F);
            this.cb_code.ImeMode = ImeMode.Disable;
            this.cb_code.Location = new Point(208, 98);
            this.cb_code.Name = "cb_code";
            this.cb_code.Size = new Size(168, 25);
            this.cb_code.TabIndex = 0;
            this.cb_code.SelectedIndexChanged += new EventHandler(this.cb_code_SelectedIndexChanged);
            this.cb_code.Enter += new EventHandler(this.cb_code_Enter_1);
            this.cb_code.KeyPress += new KeyPressEventHandler(this.cb_code_KeyPress);
            this.cb_code.Leave += new EventHandler(this.cb_code_Leave);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new Font("宋体", 13F);
            this.txtPassword.Location = new Point(208, 134);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(139, 27);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Enter += new EventHandler(this.cb_code_Enter);
            this.txtPassword.KeyPress += new KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = SystemColors.HighlightText;
            this.label3.Location = new Point(90, 136);
            this.label3.Name = "label3";
            this.label3.Size = new Size(112, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "操作员密码：";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = SystemColors.HighlightText;
            this.label2.Location = new Point(90, 173);
            this.label2.Name = "label2";
            this.label2.Size = new Size(112, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "操作员名称：";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = SystemColors.HighlightText;
            this.label1.Location = new Point(90, 99);
            this.label1.Name = "label1";
            this.label1.Size = new Size(112, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "操作员编号：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("宋体", 10F);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(382, 100);
            this.label4.Name = "label4";
            this.label4.Size = new Size(120, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "默认编号：001";
            // 
            // button1
            // 
            this.button1.BackColor = Color.Transparent;
            this.button1.BackgroundImage = Resources.btn;
            this.button1.BackgroundImageLayout = ImageLayout.Stretch;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = SystemColors.WindowFrame;
            this.button1.Location = new Point(208, 224);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 33);
            this.button1.TabIndex = 3;
            this.button1.Text = "登陆";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button1.MouseLeave += new EventHandler(this.button1_MouseLeave);
            this.button1.MouseMove += new MouseEventHandler(this.button1_MouseMove);
            // 
            // button2
            // 
            this.button2.BackColor = Color.Transparent;
            this.button2.BackgroundImage = Resources.btn;
            this.button2.BackgroundImageLayout = ImageLayout.Stretch;
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = SystemColors.WindowFrame;
            this.button2.Location = new Point(301, 224);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 33);
            this.button2.TabIndex = 4;
            this.button2.Text = "退出";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button2.MouseLeave += new EventHandler(this.button2_MouseLeave);
            this.button2.MouseMove += new MouseEventHandler(this.button2_MouseMove);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Resources.洗衣管理;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Location = new Point(35, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(62, 51);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // pic_shuzi
            // 
            this.pic_shuzi.BackColor = Color.Transparent;
            this.pic_shuzi.BackgroundImage = Resources.密码;
            this.pic_shuzi.BackgroundImageLayout = ImageLayout.Stretch;
            this.pic_shuzi.Location = new Point(349, 134);
            this.pic_shuzi.Name = "pic_shuzi";
            this.pic_shuzi.Size = new Size(26, 25);
            this.pic_shuzi.TabIndex = 9;
            this.pic_shuzi.TabStop = false;
            this.pic_shuzi.Click += new EventHandler(this.pic_shuzi_Click);
            // 
            // txtname
            // 
            this.txtname.Font = new Font("宋体", 13F);
            this.txtname.Location = new Point(208, 173);
            this.txtname.Name = "txtname";
            this.txtname.ReadOnly = true;
            this.txtname.Size = new Size(167, 27);
            this.txtname.TabIndex = 2;
            this.txtname.TabStop = false;
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("宋体", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(91, 41);
            this.label5.Name = "label5";
            this.label5.Size = new Size(221, 36);
            this.label5.TabIndex = 11;
            this.label5.Text = "洗衣管理专家 2015V1.0";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("宋体", 18F);
            this.label6.ForeColor = SystemColors.ButtonHighlight;
            this.label6.Location = new Point(303, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(73, 30);
            this.label6.TabIndex = 12;
            this.label6.Text = "V8.0";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkRememberPwd
            // 
            this.chkRememberPwd.AutoSize = true;
            this.chkRememberPwd.BackColor = Color.Transparent;
            this.chkRememberPwd.Font = new Font("宋体", 10F);
            this.chkRememberPwd.ForeColor = Color.White;
            this.chkRememberPwd.Location = new Point(385, 176);
            this.chkRememberPwd.Name = "chkRememberPwd";
            this.chkRememberPwd.Size = new Size(82, 18);
            this.chkRememberPwd.TabIndex = 13;
            this.chkRememberPwd.Text = "记住密码";
            this.chkRememberPwd.UseVisualStyleBackColor = false;
            this.chkRememberPwd.CheckedChanged += new EventHandler(this.chkRememberPwd_CheckedChanged);
            this.chkRememberPwd.Click += new EventHandler(this.chkRememberPwd_Click);
            // 
            // label7
            // 
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("宋体", 10F);
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(382, 134);
            this.label7.Name = "label7";
            this.label7.Size = new Size(120, 23);
            this.label7.TabIndex = 50;
            this.label7.Text = "默认密码：888";
            // 
            // button3
            // 
            this.button3.BackColor = Color.Transparent;
            this.button3.BackgroundImage = Resources.btn;
            this.button3.BackgroundImageLayout = ImageLayout.Stretch;
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button3.ForeColor = SystemColors.WindowFrame;
            this.button3.Location = new Point(84, 224);
            this.button3.Name = "button3";
            this.button3.Size = new Size(98, 33);
            this.button3.TabIndex = 51;
            this.button3.Text = "在线帮助";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.label70_Click);
            // 
            // F_login
            // 
            this.AutoScaleBaseSize = new Size(6, 14);
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = Resources.背景1;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.CancelButton = this.button2;
            this.ClientSize = new Size(507, 306);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkRememberPwd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.pic_shuzi);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cb_code);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.DoubleBuffered = true;
            this.ForeColor = SystemColors.HighlightText;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "操作员登录";
            this.TopMost = true;
            this.Load += new EventHandler(this.F_login_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_shuzi)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // zhuxiao becomes true only after a successful login, so an operator who is already in
            // just closes this dialog.
            if (launder.launder_class.local_class.zhuxiao == true)
            {
                this.Close();
            }
            else
            {
                string f = Application.AllowQuit.ToString();

                try
                {
                    Process[] processes = Process.GetProcesses();
                    foreach (Process process in processes)
                    {
                        // ToUpper leaves the Chinese text unchanged, so this is a plain substring
                        // match, and it can include the running process itself.
                        if (process.ProcessName.ToUpper().IndexOf("洗衣系统") != -1)
                        {
                            process.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from Kill (access denied, for example) ends the loop early, but
                    // Application.Exit still runs.
                    MessageBox.Show(ex.Message.ToString());

                }
                Application.Exit();

            }
        }

        private void button1_Click(object sender, EventArgs e)

        {
            // The login time is stamped before validation, so a failed attempt also updates
            // NowDate.
            launder_class.local_class.NowDate = System.DateTime.Now;
            if (cb_code.Text.Trim() != "")//操作员编号不为空
            {
                // Both values have their single quotes doubled, and the typed password goes
                // through p_jiami before being compared with login_pass. Zero matching rows counts
                // as a failure.
                if (this.local_class.p_dataIsNull("select * from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "' and login_pass='" + this.local_class.p_jiami(this.txtPassword.Text.Trim()).Replace("'", "''") + "'") == 0)
                {
                    this.local_class.message_infor("操作员登录失败，请重试！");
                    this.cb_code.Focus();
                    this.cb_code.SelectAll();
                    dl_count = dl_count + 1;
                    // The count starts at 0 and rises by one per failure, so the third failure is
                    // the one that equals 3 and exits.
                    if (dl_count == 3)
                    {
                        MessageBox.Show("您尝试的登录密码已满3次，\n\n为了安全，系统将自动退出！", "系统提示");
                        Application.Exit();
                    }
                }
                else
                {
                    dl_count = 0;
                    local_class.login_code = this.cb_code.Text.Trim();//保存登录操作员编号
                    local_class.login_name = this.txtname.Text.Trim();//保存登录操作员姓名
                    local_class.login_mima = this.txtPassword.Text.Trim();//保存登录操作员密码
                    F_main.toolbianhao.Text = "操作员编号： " + launder.launder_class.local_class.login_code;//将登录用户编号显示在窗体底端
                    F_main.toolname.Text = "操作员姓名： " + launder.launder_class.local_class.login_name;//将登录用户姓名显示在窗体底端
                    F_main.tooltime.Text = DateTime.Now.ToString();//将登录时间显示在窗体底端
                    //试用版数据量控制
                    DataSet dscl   = local_class.p_dataset("select * from t_shouyi_kaidan", "t_shouyi_kaidan");
                    // These limits run after the statics and status bar are filled. Returning here
                    // leaves the form open with zhuxiao still false. Reaching 500 kaidan rows or
                    // 100 banka rows blocks login.
                    if (dscl.Tables[0].Rows.Count >=500)
                    {
                        MessageBox.Show("软件试用期已到，请购买正版软件 000-00000000");
                        return;
                    }
                    DataSet  dsclbanka   = local_class.p_dataset("select * from t_banka", "t_banka");
                        if (dsclbanka.Tables[0].Rows.Count >= 100)
                        {
                            MessageBox.Show("软件试用期已到，请购买正版软件 000-00000000");
                            return;
                        }

                    // F_main's permission string is taken from the quanxian column of this
                    // operator's row.
                    launder.F_main.quanxian = local_class.p_fieldvalue("select * from pub_login_user where login_code='" + launder.launder_class.local_class.login_code.Replace("'", "''") + "'", "pub_login_user", "quanxian");
                    string sdata;
                    sdata = launder.launder_class.local_class.login_name;
                    string sql;
                    string strname, sdata1;
                    strname = "全部";
                    sdata1 = sdata;
                    // Selects unfinished notes (ok=0) addressed to 全部 or to this operator's name
                    // for today. Any match opens F_liuyan without blocking.
                    sql = "select * from t_remark where ok=0 and ((f_lookpeople='" + strname + "') or(f_lookpeople='" + sdata1 + "')) and f_lookdate='" + DateTime.Now.Date + "'";
                    DataSet ds = local_class.p_dataset(sql, "t_remark");
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        业务管理.F_liuyan frm = new 业务管理.F_liuyan();
                        frm.Show();
                    }
                    // From now on, 退出 on a later login form only closes that form.
                    launder.launder_class.local_class.zhuxiao = true;
                    launder.F_main.luming = "试用";
                    // The remember flag is saved before closing. RememberPwd opens its own
                    // SqlConnection.
                    this.RememberPwd();
                    this.Close();
                }
            }
            else
            {
                this.local_class.message_stop("操作员编号不能为空！");
                this.cb_code.Focus();
            }
        }

        private void F_login_Load(object sender, EventArgs e)
        {
            this.cb_code.Focus();
            // The border style is None, and with ControlBox off the form can be left only through
            // its buttons.
            this.ControlBox = false;//禁用右上角的退出按钮
            load_UserCode();
            cb_code.Focus();
            cb_code.SelectAll();

            InitMobanfasong();

        }

        private void InitMobanfasong()
        {
            try
            {
                var item = System.Configuration.ConfigurationManager.AppSettings["mbfs"];
                if (item != null && item.ToString() == "1")
                {
                    var serverurl = System.Configuration.ConfigurationManager.AppSettings["wz"].ToString();

                    var mbfsurl = string.Format("http://{0}/webservice1.asmx",serverurl);
                    
                    Properties.Settings.Default.洗衣系统_mibanserver_WebService1 = mbfsurl;
                    Properties.Settings.Default.Save();
                    Comment.Fasongmuban = true;
                }
                else
                {
                    Comment.Fasongmuban = false;
                }
            }
            catch
            {
                Comment.Fasongmuban = false;

            }
        }

        private void cb_code_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtPassword.SelectAll();
            }
            // Every key press restarts timer1, which moves focus to the password once the typed
            // code exists. Enter only selects the password text.
            timer1.Enabled = true;//检测操作员编号是否存在
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter logs in only when the password isn't blank, while the 登陆 button runs
                // button1_Click either way.
                if (this.txtPassword.Text.Trim() != "")
                {
                    this.button1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// An unknown code clears the code and name and refocuses the combo. A known code fills the
        /// read-only name box. When IsRememberPwd parses to 1, it also copies login_pass into the
        /// password box and ticks the checkbox. A null or non-numeric value parses to 0.
        /// </summary>
        private void cb_code_Leave(object sender, EventArgs e)
        {
            if (cb_code.Text.Trim() != "")
            {
                if (this.local_class.p_dataIsNull("select * from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'") == 0)
                {
                    this.local_class.message_infor("该操作员编号不存在！");
                    this.cb_code.ResetText();
                    this.txtname.ResetText();
                    this.cb_code.Focus();
                }
                else
                {
                    this.txtname.Text = this.local_class.p_fieldvalue("select login_name from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "login_name");
                    this.txtPassword.Focus();
                    this.txtPassword.SelectAll();
                    var _IsRememberPwd = this.local_class.p_fieldvalue("select IsRememberPwd from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "IsRememberPwd");
                    int _IsRememberPwd2 = 0;
                    int.TryParse(_IsRememberPwd, out _IsRememberPwd2);
                    if (_IsRememberPwd2 == 1)
                    {
                        var pwd = this.local_class.p_fieldvalue("select login_pass from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "login_pass");
                        this.txtPassword.Text = pwd;
                        chkRememberPwd.Checked = true;
                    }
                    else
                    {
                        chkRememberPwd.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// With no interval set, the timer ticks every 100 ms and queries the database until the
        /// current code matches a row, then stops itself. An unknown code keeps it running.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.local_class.p_dataIsNull("select * from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'") != 0)
            {
                this.txtPassword.Focus();
                this.txtPassword.SelectAll();
                timer1.Enabled = false;
            }
        }

        private void load_UserCode()
        {
            cb_code.Items.Clear();
            DataSet ds = this.local_class.p_dataset("select  login_code from   pub_login_user", "pub_login_user");

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                cb_code.Items.Add(ds.Tables[0].Rows[i]["login_code"].ToString());
            }
            // When more than one code exists, 001 is left out of the list, but it can still be
            // typed.
            if (this.cb_code.Items.Count > 1)
            {
                this.cb_code.Items.Remove("001");
            }
        }

        /// <summary>
        /// This repeats cb_code_Leave's checks when a code is picked from the list, so both paths
        /// fill the name and the remembered password.
        /// </summary>
        private void cb_code_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_code.Text.Trim() != "")
            {
                if (this.local_class.p_dataIsNull("select * from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'") == 0)
                {
                    this.local_class.message_infor("该操作员编号不存在！");
                    this.cb_code.ResetText();
                    this.txtname.ResetText();
                    this.cb_code.Focus();
                }
                else
                {
                    this.txtname.Text = this.local_class.p_fieldvalue("select login_name from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "login_name");
                    this.txtPassword.Focus();
                    this.txtPassword.SelectAll();
                    var _IsRememberPwd = this.local_class.p_fieldvalue("select IsRememberPwd from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "IsRememberPwd");
                    int _IsRememberPwd2 = 0;
                    int.TryParse(_IsRememberPwd, out _IsRememberPwd2);
                    if (_IsRememberPwd2 == 1)
                    {
                        var pwd = this.local_class.p_fieldvalue("select login_pass from pub_login_user where login_code='" + this.cb_code.Text.Trim().Replace("'", "''") + "'", "pub_login_user", "login_pass");
                        this.txtPassword.Text = pwd;
                        chkRememberPwd.Checked = true;
                    }
                    else
                    {
                        chkRememberPwd.Checked = false;
                    }
                }
            }
        }

        private void cb_code_Enter(object sender, EventArgs e)
        {
            // The flag is true only for the duration of the call, so SetNumberShow treats the
            // password box as a password field and other boxes as plain.
            local_class.is_pwd = true;

            local_class.SetNumberShow(sender, e);

            local_class.is_pwd = false;
        }

        private void cb_code_Enter_1(object sender, EventArgs e)
        {

            local_class.SetNumberShow(sender, e);
        }

        private void button1_MouseMove(object sender, MouseEventArgs e)
        {
            button1.BackgroundImage = Resources.btnselect;
        }

        private void button1_MouseLeave(object sender, EventArgs e)
        {
            button1.BackgroundImage = Resources.btn;
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            button2.BackgroundImage = Resources.btn;
        }

        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            button2.BackgroundImage = Resources.btnselect;
        }

        /// <summary>
        /// Opens the digit pad for the password box when it has focus, and for the code box
        /// otherwise. It copies that box's text in, then back after the modal pad closes, and
        /// disposes the pad.
        /// </summary>
        private void pic_shuzi_Click(object sender, EventArgs e)
        {
            launder.字典数据.F_DigitalInput f_Digital = new launder.字典数据.F_DigitalInput();
            int w;
            int h;
            if (this.txtPassword.Focused)
            {
                f_Digital.is_pwd = true;

                TextBox t = this.txtPassword;
                f_Digital.str_content = t.Text;

                Point point;
                //调整小键盘显示的位置
                point = new Point();

                point = t.PointToClient(t.Location);

                // The pad goes to the right of and above the box, shifted by the PointToClient
                // offset. For example, an offset of (0,0) with Left 208 and Width 139 gives w =
                // 379. Negative values are clamped to 0.
                w = -point.X + t.Left + t.Width + 32;

                h = -point.Y - f_Digital.Height + t.Top + 65;

                if (w < 0)
                {
                    w = 0;
                }
                if (h < 0)
                {
                    h = 0;
                }
                f_Digital.Location = new Point(w, h);

                f_Digital.ShowDialog();
                t.Text = f_Digital.str_content;
            }
            else
            {
                f_Digital.is_pwd = false;
                ComboBox c = this.cb_code;
                f_Digital.str_content = c.Text;

                Point point;
                //调整小键盘显示的位置
                point = new Point();
                point = c.PointToClient(c.Location);

                w = -point.X + c.Left + c.Width + 32;
                h = -point.Y - f_Digital.Height + c.Top + 65;

                if (w < 0)
                {
                    w = 0;
                }
                if (h < 0)
                {
                    h = 0;
                }

                f_Digital.Location = new Point(w, h);

                f_Digital.ShowDialog();
                c.Text = f_Digital.str_content;

                // A non-empty code moves focus on to the password box.
                if (cb_code.Text.Trim() != "")
                {
                    this.txtPassword.Focus();
                }
            }
            f_Digital.Dispose();
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        /// <returns></returns>
        public int RememberPwd()
        {
            // Writes 1 or 0 into IsRememberPwd for the code in cb_code through a parameter, and
            // returns 1 when at least one row changed, else 0. The connection string comes from
            // the ConnectionString setting. Because cb_code.Text is used untrimmed, a code with
            // surrounding spaces updates no row and returns 0.
            int isSuccess = 0;
            string strConn = ConfigurationManager.AppSettings["ConnectionString"];
            SqlConnection conn = new SqlConnection(strConn);
            conn.Open();
            var num = chkRememberPwd.CheckState == System.Windows.Forms.CheckState.Checked ? 1 : 0;
            string strSql = "Update pub_login_user Set IsRememberPwd = '" + num.ToString() + "' Where login_code = @login_code";
            SqlCommand cmd = new SqlCommand(strSql, conn);
            cmd.Parameters.AddWithValue("@login_code", cb_code.Text);
            // 获得受影响的记录行数
            int iRows = cmd.ExecuteNonQuery();
            if (iRows > 0)
            {
                isSuccess = 1;
            }

            conn.Close();
            return isSuccess;
        }

        private void chkRememberPwd_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkRememberPwd_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {
            try
            {
                var value = System.Configuration.ConfigurationManager.AppSettings["ZaiXianZhuCe"].ToString();
                System.Diagnostics.Process.Start(value);
                return;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("错误");
            }
        }

        /// <summary>
        /// Bound to the 在线帮助 button, this opens the KeFu setting through Process.Start. On any
        /// exception, including a missing setting, the message shows the value read so far, which
        /// is empty when the setting is missing.
        /// </summary>
        private void label70_Click(object sender, EventArgs e)
        {
            var value = "";
            try
            {
                value = System.Configuration.ConfigurationManager.AppSettings["KeFu"].ToString();
                System.Diagnostics.Process.Start(value);
                return;

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("浏览器版本较低，客服连接：" + value);
            }
        }
    }
}
