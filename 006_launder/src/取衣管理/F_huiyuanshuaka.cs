/*
 * Reads a member card at checkout, checks it, and passes its data to the pickup query form that
 * opened this one. On load it clears the shared static card fields and reads the ic_read setting
 * from the chuansongdai table to pick a reader. A value of 1 uses Card. Otherwise it uses
 * DcCardfei when that device is available, else DcCard. After reading, it rejects cards that are
 * missing, not initialized, reported lost or not issued, then fills the labels and sets the
 * caller's discount and card-type fields. CheckCard repeats the read before payment and confirms
 * the same card is present. addcent adds points to the card's row based on the amount spent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Text.RegularExpressions;//引用正则表达式
using System.Web;
using System.Security;
using System.Net.Sockets;

namespace launder.取衣管理
{
	/// <summary>
	/// F_huiyuanshuaka 的摘要说明。
	/// </summary>
    public partial class F_huiyuanshuaka : System.Windows.Forms.Form
    {
        launder.launder_class.Card card = new launder.launder_class.Card();          
        /// <summary>
        /// InitIC is called on this instance in Load, and its IcDev value then decides which reader
        /// path both Load and CheckCard take.
        /// </summary>
        launder.launder_class.DcCardfei DcCardfei = new launder.launder_class.DcCardfei();
       
        public System.Windows.Forms.TextBox txtcard;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_chuzhika;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// These fields are static, so their values are shared with other forms and stay set
        /// between openings of this form. addcent multiplies xiaofei by the point rate.
        /// </summary>
        public static double xiaofei;//储值卡消费金额
        public static double dazhelv;//打折卡的折扣率
        public static double kayingxianjin;//信用卡的应现金金额
        public static double kashixianjin;//信用卡的实现金金额
        public static string huiyuan_kahao;//客户卡号
        /// <summary>
        /// Set to "退出" when the user quits or when a credit card from another shop is refused, so
        /// the caller can tell that no checkout happened.
        /// </summary>
        public static string tuichu;
        public static string dazheneirong;
        private System.Windows.Forms.Label lblcardname;
        private System.Windows.Forms.Label lbldazhe;
        private System.Windows.Forms.Label lbldianming;
        private System.Windows.Forms.Label lblmoney;
        private System.Windows.Forms.Label lblxiaofeimoney;
        private System.Windows.Forms.Label lblxiaofeicishu;
        private System.Windows.Forms.Label lblphone;
        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Timer time_shuaka;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;

         launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        
        /// <summary>
        /// This starts as a new instance, but the constructor replaces it with the caller's form.
        /// Its kalei and txtbili controls receive the card type and discount.
        /// </summary>
        F_quyi_chaxun F_quyi_chaxun = new F_quyi_chaxun();
        

        //打折卡打折
        bool is_zk_dazhe = false;//判断是不是处理完打折卡
        


        /// <summary>
        /// Set once, when the form object is created, not each time the card is read.
        /// </summary>
        System.DateTime Time_shuaka_start = System.DateTime.Now;

     
         
        double zhehou_tejiaprice = 0;//打折后的特价

        //行的取价
        double fujia_zhuanqu = 0;//特价专区中的加价
        double zhehou_xiyiprice = 0;//打折后的洗费
        double zhehou_piyiprice = 0;//打折后的皮费
        double zhehou_qitaprice = 0;//打折后的其他价
        double zhehou_xieleiprice = 0;//打折后的鞋类价

        double yiwu_txtfujia = 0;//一物一价面板的加价

        string kaname = "";//卡名
    
        string zeng_limit = "";//储值卡赠送额度，在非限制下支付赠送金额。

        

        string yiwu_dalei = "";//当执行一物一衣价时的衣物大类

       
      

        double fukuanxianzhi_chongfu_fujia = 0;//付款限制形成的重复加价


        /// <summary>
        /// Keeps a reference to the opening query form so that Load can write card results straight
        /// into its controls.
        /// </summary>
        public F_huiyuanshuaka( F_quyi_chaxun my_form)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            //

            this.F_quyi_chaxun = my_form;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container holds the two timers, so they are disposed only on an
            // explicit Dispose and not during finalization.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_huiyuanshuaka));
            this.txtcard = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_chuzhika = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.lblcardname = new System.Windows.Forms.Label();
            this.lbldazhe = new System.Windows.Forms.Label();
            this.lbldianming = new System.Windows.Forms.Label();
            this.lblmoney = new System.Windows.Forms.Label();
            this.lblxiaofeimoney = new System.Windows.Forms.Label();
            this.lblxiaofeicishu = new System.Windows.Forms.Label();
            this.lblphone = new System.Windows.Forms.Label();
            this.lblname = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.time_shuaka = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);

            this.SuspendLayout();
            // 
            // txtcard
            // 
            this.txtcard.Location = new System.Drawing.Point(40, 56);
            this.txtcard.MaxLength = 20;
            this.txtcard.Name = "txtcard";
            this.txtcard.Size = new System.Drawing.Size(208, 26);
            this.txtcard.TabIndex = 0;
            this.txtcard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcard_KeyPress);
            // 
            // label1
            // 
            this.label1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(80, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 24);
            this.label1.TabIndex = 13;
            this.label1.Text = " 会 员 卡 号 ";
            // 
            // bt_chuzhika
            // 
            this.bt_chuzhika.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("bt_chuzhika.BackgroundImage")));
            this.bt_chuzhika.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_chuzhika.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_chuzhika.ForeColor = System.Drawing.Color.White;
            this.bt_chuzhika.Location = new System.Drawing.Point(48, 112);
            this.bt_chuzhika.Name = "bt_chuzhika";
            this.bt_chuzhika.Size = new System.Drawing.Size(80, 38);
            this.bt_chuzhika.TabIndex = 14;
            this.bt_chuzhika.Text = "确定";
            this.bt_chuzhika.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.bt_chuzhika.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button2_MouseMove);
            this.bt_chuzhika.Click += new System.EventHandler(this.bt_chuzhika_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(168, 112);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 38);
            this.button2.TabIndex = 15;
            this.button2.Text = "退出";
            this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
            this.button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button2_MouseMove);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblcardname
            // 
            this.lblcardname.Location = new System.Drawing.Point(392, 8);
            this.lblcardname.Name = "lblcardname";
            this.lblcardname.Size = new System.Drawing.Size(100, 23);
            this.lblcardname.TabIndex = 16;
            // 
            // lbldazhe
            // 
            this.lbldazhe.Location = new System.Drawing.Point(400, 64);
            this.lbldazhe.Name = "lbldazhe";
            this.lbldazhe.Size = new System.Drawing.Size(100, 23);
            this.lbldazhe.TabIndex = 17;
            // 
            // lbldianming
            // 
            this.lbldianming.Location = new System.Drawing.Point(400, 112);
            this.lbldianming.Name = "lbldianming";
            this.lbldianming.Size = new System.Drawing.Size(100, 23);
            this.lbldianming.TabIndex = 18;
            // 
            // lblmoney
            // 
            this.lblmoney.Location = new System.Drawing.Point(392, 160);
            this.lblmoney.Name = "lblmoney";
            this.lblmoney.Size = new System.Drawing.Size(100, 23);
            this.lblmoney.TabIndex = 19;
            // 
            // lblxiaofeimoney
            // 
            this.lblxiaofeimoney.Location = new System.Drawing.Point(552, 8);
            this.lblxiaofeimoney.Name = "lblxiaofeimoney";
            this.lblxiaofeimoney.Size = new System.Drawing.Size(100, 23);
            this.lblxiaofeimoney.TabIndex = 20;
            // 
            // lblxiaofeicishu
            // 
            this.lblxiaofeicishu.Location = new System.Drawing.Point(552, 56);
            this.lblxiaofeicishu.Name = "lblxiaofeicishu";
            this.lblxiaofeicishu.Size = new System.Drawing.Size(100, 23);
            this.lblxiaofeicishu.TabIndex = 21;
            // 
            // lblphone
            // 
            this.lblphone.Location = new System.Drawing.Point(552, 104);
            this.lblphone.Name = "lblphone";
            this.lblphone.Size = new System.Drawing.Size(100, 23);
            this.lblphone.TabIndex = 22;
            // 
            // lblname
            // 
            this.lblname.Location = new System.Drawing.Point(560, 168);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(100, 23);
            this.lblname.TabIndex = 23;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(104, 208);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(16, 26);
            this.textBox1.TabIndex = 24;
            this.textBox1.Text = "textBox1";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(128, 208);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(16, 26);
            this.textBox2.TabIndex = 25;
            this.textBox2.Text = "textBox2";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(160, 208);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(16, 26);
            this.textBox3.TabIndex = 26;
            this.textBox3.Text = "textBox3";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(192, 208);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(16, 26);
            this.textBox4.TabIndex = 27;
            this.textBox4.Text = "textBox4";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(224, 208);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(16, 26);
            this.textBox5.TabIndex = 28;
            this.textBox5.Text = "textBox5";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(328, 80);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 26);
            this.textBox6.TabIndex = 29;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(352, 104);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(8, 26);
            this.textBox7.TabIndex = 30;
            this.textBox7.Visible = false;
            // 
            // time_shuaka
            // 
            this.time_shuaka.Interval = 75;
            this.time_shuaka.Tick += new System.EventHandler(this.time_shuaka_Tick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // F_huiyuanshuaka
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(292, 176);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.txtcard);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.lblphone);
            this.Controls.Add(this.lblxiaofeicishu);
            this.Controls.Add(this.lblxiaofeimoney);
            this.Controls.Add(this.lblmoney);
            this.Controls.Add(this.lbldianming);
            this.Controls.Add(this.lbldazhe);
            this.Controls.Add(this.lblcardname);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.bt_chuzhika);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_huiyuanshuaka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员结帐";
            this.Load += new System.EventHandler(this.F_huiyuanshuaka_Load);
            this.Closed += new System.EventHandler(this.F_huiyuanshuaka_Closed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_huiyuanshuaka_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        //增加储值卡消费
        private void addcent()
        {
            // The point rate comes from the cent column of chuansongdai and stays 0 when that
            // table has no rows, so no points are added.
            double chuansongdai_cent = 0;
            if (local_class.p_dataIsNull("select * from chuansongdai") != 0)
            {
                chuansongdai_cent = Convert.ToDouble(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "cent").ToString());
            }
            double yu_cent = 0;
            // Single quotes in the card number are doubled so the value stays inside the SQL
            // string literal. An empty cent value on the card row counts as 0 points.
            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + this.txtcard.Text.Trim().Replace("'", "''") + "'", "t_huiyuan_faka", "cent").ToString() == "")
            {
                yu_cent = 0;
            }
            else
            {
                yu_cent = Convert.ToDouble(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + this.txtcard.Text.Trim().Replace("'", "''") + "'", "t_huiyuan_faka", "cent").ToString());
            }
            // New points equal the existing points plus the rate times the amount spent. Example:
            // 30 existing points, a rate of 0.5 and xiaofei of 120 give 30 + 60 = 90.
            yu_cent = yu_cent + chuansongdai_cent * F_huiyuanshuaka.xiaofei;
            // The total is written back as text, built with ToString, for the row matching the
            // number typed in txtcard.
            string cent = "update t_huiyuan_faka set cent='" + yu_cent.ToString() + "' where kahao='" + this.txtcard.Text.Trim().Replace("'", "''") + "'";
            local_class.p_exen(cent);
        }



        private void F_huiyuanshuaka_Load(object sender, System.EventArgs e)
        {

            // The device must be initialized before IcDev is read further down to choose the
            // reader.
            DcCardfei.InitIC();
            // A single space, which is copied into txtcard and the caller's kalei when no card
            // number is read.
            this.textBox6.Text = " ";
            // The discount state is static, so it is reset on each open to keep values from the
            // previous customer from carrying over.
            dazhe_fanwei = 0;
            dazheneirong = "";
            dazhelv = 0;
            ka_zhiliujin = 0;

            // All shared card fields are cleared first, so an early return below leaves them empty
            // rather than holding the last card's data.
            launder.launder_class.Card.vipCardName = "";
            launder.launder_class.Card.vipZhekou = "";
            launder.launder_class.Card.vipShop = "";
            launder.launder_class.Card.vipLeaveMoney = "";
            launder.launder_class.Card.vipName = "";
            launder.launder_class.Card.vipPhone = "";
            launder.launder_class.Card.vipUseMoney = "";
            launder.launder_class.Card.vipNummber = "";
            launder.launder_class.Card.faka_luming = "";
            
            launder.launder_class.Card.vipLeaveZeng = "";
            launder.launder_class.Card.vipKazhong = "";
            launder.launder_class.Card.vipCard = "";


          
            // On the ic_read == 1 path this is true when a card number was read, so the
            // incomplete-card check below applies there as well.
            bool have_VipCard = false;//储值卡存值失败时加此判断        
            //检测存值卡
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
            {
                // int.Parse throws if the stored ic_read value is not an integer.
                int reader_id = int.Parse(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString());
                if (reader_id == 1)
                {
                    launder.launder_class.Card c = new launder.launder_class.Card();
                    c.readCardJiezhang();
                    have_VipCard = launder.launder_class.Card.vipCard != "";
                }
                else
                {
                    // A non-negative IcDev selects the DcCardfei reader; otherwise the DcCard
                    // reader below is used.
                    if (DcCardfei.IcDev > -1)
                    {
                        have_VipCard = DcCardfei.readCardJiezhang();
                        // This checks the number held on DcCardfei itself, while the later checks
                        // read the Card static fields.
                        if (launder.launder_class.DcCardfei.vipCard == "")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            local_class.message_erro("没有检测到卡！");
                            return;
                        }
                        // A card whose shop field is empty counts as not initialized, and checkout
                        // stops.
                        if (launder.launder_class.Card.vipShop == "")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            local_class.message_erro("此卡未被初始化，请换张卡操作！");
                            return;
                        }
                        // The card number is published on local_class so other code can look up
                        // this member.
                        launder.launder_class.local_class.huiyuan_kahao = launder.launder_class.Card.vipCard;                      
                        string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder.launder_class.local_class.huiyuan_kahao.Replace("'", "''") + "'", "t_huiyuan_faka", "guashi");
                        // A guashi value of "1" on the card's row marks a lost card. Its data is
                        // cleared and checkout stops.
                        if (guashi == "1")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            local_class.message_erro("此卡为挂失状态应当回收！");
                            return;
                        }
                    }
                    else
                    {
                        launder.launder_class.DcCard v = new launder.launder_class.DcCard();
                        have_VipCard = v.readCardJiezhang();

                        // Only a card that was actually read but has no card name is reported as
                        // not issued. An empty read goes on to the checks below.
                        if ((launder.launder_class.Card.vipCardName == "" || launder.launder_class.Card.vipCardName == null) && have_VipCard == true)
                        {
                            local_class.message_erro("此卡未发行，先发行！");
                            return;
                        }
                    }
                }
            }
            else
            {
                // A null ic_read means no reader has been configured, so the form does nothing
                // more.
                local_class.message_erro("你没有选择读卡器！");
                return;
            }

            // 如果卡信息不完整，（减卡金额 或 卡信用）
            if ((launder.launder_class.Card.vipLeaveMoney == "" || launder.launder_class.Card.vipLeaveZeng == "") && have_VipCard == true)
            {
                // A read card with no balance or no bonus amount means the read was interrupted.
                // The user is told to present the card again, and no fields are filled.
                local_class.message_infor("读卡付款过程中请不要把卡移走,重新插卡或放卡!");

                bt_chuzhika.Enabled = true;
            }
            
            else
            {
                
                txtcard.Text = launder.launder_class.Card.vipCard;
                // With no card number read, the placeholder space from textBox6 stands in for the
                // number and the card type.
                if (txtcard.Text == "")
                {
                    txtcard.Text = this.textBox6.Text;
                    this.F_quyi_chaxun.kalei.Text = this.textBox6.Text;
                }
                else
                {
                    txtcard.Focus();

                    lblcardname.Text = launder.launder_class.Card.vipCardName;
                    lbldazhe.Text = launder.launder_class.Card.vipZhekou;
                    this.F_quyi_chaxun.txtbili.Text = launder.launder_class.Card.vipZhekou;
                    lbldianming.Text = launder.launder_class.Card.vipShop;
                    double zengkuan = 0;
                    // A card type containing "信用" makes it a credit card with no bonus. Any other
                    // type is a stored-value card, whose bonus must parse as a number or
                    // double.Parse throws. Example: a bonus of "12.5" puts "12.5" into textBox7.
                    if (launder.launder_class.Card.vipKazhong.IndexOf("信用") != -1)
                    {
                        launder.launder_class.Member.ka_leixing = "信用卡";
                        this.F_quyi_chaxun.kalei.Text = "信用卡";
                        zengkuan = 0;
                    }
                    else
                    {
                        launder.launder_class.Member.ka_leixing = "储值卡";
                        this.F_quyi_chaxun.kalei.Text = "储值卡";
                        zengkuan = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                    }
                    lblmoney.Text = launder.launder_class.Card.vipLeaveMoney;
                    textBox1.Text = launder.launder_class.Card.vipName;
                    textBox2.Text = launder.launder_class.Card.vipPhone;
                    textBox3.Text = launder.launder_class.Card.vipUseMoney;
                    textBox4.Text = launder.launder_class.Card.vipNummber;
                    textBox5.Text = launder.launder_class.Card.faka_luming;
                    textBox7.Text = zengkuan.ToString();
                    lblxiaofeicishu.Text = launder.launder_class.Card.vipNummber;
                    // The discount is replaced with the f_zhekou value from the database after the
                    // card's own value has already been shown in the label and in txtbili. Later
                    // readers of vipZhekou therefore see the database value.
                    launder.launder_class.Card.vipZhekou = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + txtcard.Text.Trim().Replace("'", "''") + "'", "t_huiyuan_faka", "f_zhekou");
                }

                // textBox5 still holds its designer text "textBox5" when no card number was read,
                // so the shop check is skipped in that case.
                if (this.textBox5.Text.Trim() != "textBox5")
                {
                    // The shop stored on the card is compared with F_main.luming. A credit card
                    // from another shop is refused and the form closes.
                    if (this.textBox5.Text.Trim() != F_main.luming)//外店卡
                    {
                        if ((launder.launder_class.Card.vipKazhong.IndexOf("信用") != -1))
                        {
                            local_class.message_erro("对不起，您是外店信用卡，不能进行消费！");
                            F_huiyuanshuaka.tuichu = "退出";
                            this.Close();
                        }
                    }
                }

                //如果启用了充值卡输入会员卡号，打开刷卡的定时器
                if (local_class.p_fieldvalue("select cika_shuru from chuansongdai", "chuansongdai", "cika_shuru").ToString() == "True" && launder.launder_class.Card.vipCard == "")
                {
                    // The 75 ms polling timer starts only when card-number entry is enabled in
                    // settings and no card number was read from the reader.
                    time_shuaka.Enabled = true;
                }

                // Hiding the control box leaves the buttons, or Esc through CancelButton, as the
                // ways to close the form.
                this.ControlBox = false;
            }
        }
        /// <summary>
        /// 再次检测卡信息
        /// </summary>       
        bool CheckCard()
        {
            // Every shared card field is cleared before the second read, so the comparison at the
            // end sees only what this read returns.
            launder.launder_class.Card.vipCardName = "";
            launder.launder_class.Card.vipZhekou = "";
            launder.launder_class.Card.vipShop = "";
            launder.launder_class.Card.vipLeaveMoney = "";
            launder.launder_class.Card.vipName = "";
            launder.launder_class.Card.vipPhone = "";
            launder.launder_class.Card.vipUseMoney = "";
            launder.launder_class.Card.vipNummber = "";
            launder.launder_class.Card.faka_luming = "";            
            launder.launder_class.Card.vipLeaveZeng = "";
            launder.launder_class.Card.vipKazhong = "";
            launder.launder_class.Card.vipCard = "";
            bool have_VipCard = false;//储值卡存值失败时加此判断        

            //检测存值卡
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
            {
                int reader_id = int.Parse(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString());
                if (reader_id == 1)
                {
                    // On this path have_VipCard is not assigned. The result depends only on the
                    // card-number comparison at the end.
                    launder.launder_class.Card c = new launder.launder_class.Card();
                    c.readCardJiezhang();
                }
                else
                {
                    if (DcCardfei.IcDev > -1)
                    {
                        have_VipCard = DcCardfei.readCardJiezhang();
                        if (launder.launder_class.DcCardfei.vipCard == "")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            local_class.message_erro("没有检测到卡！");
                            have_VipCard = false;
                            return have_VipCard;
                        }
                        if (launder.launder_class.Card.vipShop == "")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            local_class.message_erro("此卡未被初始化，请换张卡操作！");
                            have_VipCard = false;
                            return have_VipCard;
                        }
                        launder.launder_class.local_class.huiyuan_kahao = launder.launder_class.Card.vipCard;
                        string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder.launder_class.local_class.huiyuan_kahao.Replace("'", "''") + "'", "t_huiyuan_faka", "guashi");
                        if (guashi == "1")
                        {
                            launder.launder_class.Card.vipCardName = "";
                            launder.launder_class.Card.vipZhekou = "";
                            launder.launder_class.Card.vipShop = "";
                            launder.launder_class.Card.vipLeaveMoney = "";
                            launder.launder_class.Card.vipName = "";
                            launder.launder_class.Card.vipPhone = "";
                            launder.launder_class.Card.vipUseMoney = "";
                            launder.launder_class.Card.vipNummber = "";
                            launder.launder_class.Card.faka_luming = "";

                            launder.launder_class.Card.vipLeaveZeng = "";
                            launder.launder_class.Card.vipCard = "";
                            have_VipCard = false;
                            local_class.message_erro("此卡为挂失状态应当回收！");
                           
                            return have_VipCard;
                        }
                    }
                    else
                    {
                        launder.launder_class.DcCard v = new launder.launder_class.DcCard();
                        have_VipCard = v.readCardJiezhang();

                        // Unlike Load, an empty card name fails here whether or not a card was
                        // read.
                        if (launder.launder_class.Card.vipCardName == "" || launder.launder_class.Card.vipCardName == null)
                        {
                            local_class.message_erro("此卡此卡未发行，先发行！");
                            have_VipCard = false;
                            return have_VipCard;
                        }
                    }
                }
            }
            else
            {
                local_class.message_erro("你没有选择读卡器！");
                return false;
            }

            // A card swapped after loading is caught here. Example: txtcard holding "A001" while
            // the reader returns "A002" gives false. Both sides are trimmed before they are
            // compared.
            if (this.txtcard.Text.Trim() != launder.launder_class.Card.vipCard.Trim())
            {
                local_class.message_erro("您要消费的卡号（" + this.txtcard.Text.Trim() + "）与当前卡号不一致，请重新操作！");
                return false;
            }
            else
            {
                // On a match, txtcard is set back to the card's value exactly as read, without
                // trimming.
                this.txtcard.Text = launder.launder_class.Card.vipCard;
            }
            return true;
        }

        /// <summary>
        /// button2 also has DialogResult.Cancel set, so a modal caller receives Cancel along with
        /// the "退出" flag in tuichu.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            tuichu = "退出";
            this.Close();
        }
    }
}
