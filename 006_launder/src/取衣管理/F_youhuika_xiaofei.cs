/*
 * Lets a cashier pay for an order on the F_quyi_chaxun screen by swiping a 优惠卡 member card, and
 * writes the amount and change back to that screen. VipChargeMoney runs every step in order: it
 * matches the swiped number against the order's card, asks for the card password, checks for a
 * replaced or expired card, loads the card's rate row, and prices the order by the shop-wide mode
 * stored in t_xitong_dazhe. It then asks the cashier to confirm, opens F_youhuika_fukuan and
 * closes the form. State is shared through public statics (xiaofei, huiyuan_kahao, tuichu and
 * others), through local_class statics and through the XmlClass item amounts. Load resets part of
 * that state each time the form opens. Mode 1 overwrites the XmlClass amounts in place, and
 * HuanyuanJiage puts the saved copies back when that payment is abandoned.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using launder.launder_class;
using Excel = Microsoft.Office.Interop.Excel;//导入Excel组件
namespace launder.取衣管理
{
    /// <summary>
    /// F_youhuika_xiaofei 的摘要说明。
    /// </summary>
    public class F_youhuika_xiaofei : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives the card number, typed or swiped. Enter in this box runs the same payment path
        /// as the confirm button, and every comparison and CardXiaofei call reads its trimmed text.
        /// </summary>
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The p_fieldvalue and p_dataIsNull lookups and message_erro go through this instance. The
        /// shared values password, passfanhui and huiyuan_id are reached through the class itself
        /// instead.
        /// </summary>
        private launder_class.local_class local_class = new launder.launder_class.local_class();

        /// <summary>
        /// The constructor replaces this with the screen that opened the form, so the instance
        /// created here is never the one read or written.
        /// </summary>
        private F_quyi_chaxun F_quyi_chaxun = new F_quyi_chaxun();

        /// <summary>
        /// Holds the amount to charge. Load sets it to 0, the pricing sets it, and it is written to
        /// the order screen when payment completes. Being static, it keeps its last value after the
        /// form closes.
        /// </summary>
        public static double xiaofei;
        /// <summary>
        /// Load sets this to 0. The pricing code works with a local of the same name, so the rate
        /// it reads never lands here.
        /// </summary>
        public static double dazhelv;
        /// <summary>
        /// Holds the trimmed card number of the most recent attempt that got past the expiry step.
        /// Load does not clear it.
        /// </summary>
        public static string huiyuan_kahao;
        /// <summary>
        /// Holds the eleven XmlClass item amounts as they were before mode 1 discounted them, in
        /// the fixed order HuanyuanJiage restores them. It is null whenever no mode 1 snapshot is
        /// pending.
        /// </summary>
        private double[] xmlyuanjia;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The confirm button; its Click handler calls VipChargeMoney.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Tells the order screen how this form ended: "" after a completed payment and "退出" from
        /// the exit button. Load does not reset it, so it keeps the previous form's value until one
        /// of those two paths runs.
        /// </summary>
        public static string tuichu;
        /// <summary>
        /// Load clears this to an empty string; nothing else in this form assigns it.
        /// </summary>
        public static string dazheneirong;
        /// <summary>
        /// The exit button. Its Click is wired to button2_Click, which closes the form without
        /// charging.
        /// </summary>
        private System.Windows.Forms.Button bt_esc;

        /// <summary>
        /// InitializeComponent runs first, so the controls exist before anything else touches them.
        /// The parent screen is only stored here; nothing is read from it until a payment is
        /// confirmed.
        /// </summary>
        public F_youhuika_xiaofei(F_quyi_chaxun my_from)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // All order data is read from and written back to this parent screen, so it must be
            // the screen that opened this form.
            this.F_quyi_chaxun = my_from;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose. On the finalizer
            // path only the base class cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    // Disposing the container also releases any components it tracks for this
                    // form.
                    components.Dispose();
                }
            }
            // The base Form call always runs, whether or not components was created.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_esc = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.bt_esc.BackgroundImage = global::launder.Properties.Resources.批量背景1;
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(106, 112);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 11;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.HighlightText;
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(40, 64);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(216, 26);
            this.textBox1.TabIndex = 9;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("楷体_GB2312", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(72, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 24);
            this.label1.TabIndex = 8;
            this.label1.Text = "请刷入会员卡号";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Info;
            this.button1.Location = new System.Drawing.Point(104, 184);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 35);
            this.button1.TabIndex = 10;
            this.button1.Text = "确认付款";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // F_youhuika_xiaofei
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 176);
            this.Controls.Add(this.bt_esc);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_youhuika_xiaofei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "优惠卡消费";
            this.Load += new System.EventHandler(this.F_youhuika_xiaofei_Load);
            this.Closed += new System.EventHandler(this.F_youhuika_xiaofei_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Runs each time the form is loaded, before the cashier can swipe. Every payment attempt
        /// in that opening therefore starts from these reset values.
        /// </summary>
        private void F_youhuika_xiaofei_Load(object sender, System.EventArgs e)
        {
            // These statics are shared across all instances, so they are cleared on every open.
            // This stops a previous payment's amount from leaking into this one.
            xiaofei = 0;          
            // dazheneirong and dazhelv are cleared the same way here. huiyuan_kahao and tuichu are
            // not reset, so they hold whatever the previous use left.
            dazheneirong = "";
            dazhelv = 0;
        }

        /// <summary>
        /// The confirm button and Enter in the card box both end up here, so every check and every
        /// price calculation lives in one place.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // All the work happens in VipChargeMoney. Any early return from it leaves the form
            // open so the cashier can try again or exit.
            VipChargeMoney();  
        }

        /// <summary>
        /// Runs the checks in a fixed order (card match, password, empty input, replaced card,
        /// expiry, member lookup, card type) before any pricing. It then prices the order into
        /// textBox20, rounds the result into xiaofei, confirms with the cashier and hands off to
        /// the payment form. Any failed step returns early with the form still open. Only a
        /// completed payment writes textBox3, sets tuichu and closes the form.
        /// </summary>
        private void VipChargeMoney()
        {
            // The swiped card must equal the card already entered on the order screen. Both sides
            // are trimmed, so surrounding spaces do not matter.
            if (this.F_quyi_chaxun.txtcard.Text.Trim() != textBox1.Text.Trim())
            {
                // The message is shown before the box is cleared, so the cashier sees why the
                // swipe was refused.
                MessageBox.Show("对不起，您不能用别人的卡！", "系统提示");
                // Clearing the box and focusing it lets the next swipe land in an empty field
                // instead of being appended to the rejected number.
                textBox1.ResetText();
                textBox1.Focus();
                // Nothing has been queried yet, so this return leaves all shared state untouched.
                return;
            }            
            // Single quotes are doubled so the card number stays inside the SQL string literal.
            string kahao = textBox1.Text.Trim().Replace("'", "''");
            // p_fieldvalue takes the query, a table name and the column to return. Here it gives
            // the card's password column from t_huiyuan_faka.
            string password = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao + "'", "t_huiyuan_faka", "password");
            // A null password means no issued-card row was found, and the password step is
            // skipped. An empty password means the card has none set.
            if (password != null)
            {
                // The dialog opens only for a non-empty password. A card with an empty password
                // goes straight on to the passfanhui check.
                if (password != "")
                {
                    // The password is read a second time and stored in the static
                    // local_class.password before F_kamima is created. That static is the only
                    // value this method hands to the dialog.
                    launder_class.local_class.password = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao + "'", "t_huiyuan_faka", "password");
                    F_kamima k = new F_kamima();
                    // ShowDialog blocks until F_kamima closes, so passfanhui is read only after
                    // the dialog has finished.
                    k.ShowDialog();
                }
                // The password dialog sets passfanhui to stop the payment. The flag is cleared
                // before returning so the next attempt is not blocked by the same setting.
                if (launder_class.local_class.passfanhui)
                {
                    // This check also runs when the card has no password. In that case the payment
                    // stops only if passfanhui was left true by an earlier attempt.
                    launder_class.local_class.passfanhui = false;
                    // Returning here leaves the card box as typed, so the same card can be tried
                    // again with the password.
                    return;
                }
            }
            // An empty card number stops here quietly. The match check above passes for empty
            // input when the order screen's card box is also empty.
            if (textBox1.Text.Trim() == "")
                return;

            else if (local_class.p_dataIsNull("select * from t_huiyuan_yibuka where kahao='" + kahao + "'") != 0)
            {
                // A nonzero result from t_huiyuan_yibuka marks a card that has been replaced.
                // message_erro reports it, and the method stops before any date or pricing lookup.
                local_class.message_erro("此卡为已补过卡状态应当回收！"); return;
            }
            ///过期        
                DateTime yinriqi = Convert.ToDateTime(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao + "'", "t_huiyuan_faka", "jiezhiriqi"));
                // If the operator declines to extend the expired card, the method carries on to
                // pricing. Pricing then takes the undiscounted path.
                if (yinriqi < DateTime.Now.Date)
                {
                    // The test is strictly earlier than today, so a card ending today is not
                    // offered an extension here. The pricing step later requires a date after
                    // today, so such a card is charged the undiscounted amounts.
                    if (MessageBox.Show("此卡使用期限已到，是否蓄日期？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // The extension form receives this form as its argument and is shown
                        // modally.
                        会员卡管理.F_youhuika_xuka youhui = new 会员卡管理.F_youhuika_xuka(this);
                        // Execution resumes only after the extension form has closed, so closeForm
                        // already holds its final value when read.
                        youhui.ShowDialog();
                        // The extension form signals with closeForm that this payment should stop.
                        if (youhui.closeForm)
                            return;
                    }
                }
            // The same query on the v_huiyuan_faka view is reused for the existence check, the
            // member id and the card type, so all three come from one card number.
            string w = "select * from v_huiyuan_faka where kahao='" + kahao + "'";
                // This static is set before the member check below, so it holds the card number
                // even when the member is not found.
                huiyuan_kahao = textBox1.Text.Trim();
            // A zero result means the view has no row for this card number.
            if (local_class.p_dataIsNull(w) == 0)
            {
                // Returning here leaves huiyuan_kahao already set to the unmatched number.
                MessageBox.Show("此会员不存在!", "系统提示");
                return;
            }
            // This static member id is shared with other forms and is overwritten on every swipe.
            launder_class.local_class.huiyuan_id = long.Parse(local_class.p_fieldvalue(w, "v_huiyuan_faka", "id").ToString());
            // h1 is the card type from the view. Only the exact text 优惠卡 continues to pricing.
            string h1 = local_class.p_fieldvalue(w, "v_huiyuan_faka", "kazhong").ToString();
            // Only 优惠卡 reaches pricing and payment. Any other card type leaves the method with
            // nothing written and the form still open.
            if (h1 == "优惠卡")
            {
                // kname is the card's ka_name. It selects the rate row in t_kazhong_leixing and is
                // passed to CardXiaofei in modes 1 and 2.
                string kname = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao + "'", "v_huiyuan_faka", "ka_name").ToString();
                // These read the raw amounts shown on the order screen. A blank or non-numeric
                // label throws.
                double xiyi_undazhe = double.Parse(this.F_quyi_chaxun.lab_xiyi_price.Text.Trim());;//洗衣不打折金额
                // These label values, together with xiyi_undazhe and fujia_undazhe, feed only the
                // branch for a card whose end date is not after today, where they are summed as
                // they are.
                double zhibu_undazhe = double.Parse(this.F_quyi_chaxun.lab_zhibu_price.Text.Trim());; //制布折后金额
                double ranse_undazhe = double.Parse(this.F_quyi_chaxun.lab_ranse_price.Text.Trim());; //染色折后金额 
                // Each label is trimmed before parsing, so surrounding spaces are accepted.
                double piyi_undazhe = double.Parse(this.F_quyi_chaxun.lab_piyi_price.Text.Trim());;//皮衣不打折金额
                double fujia_undazhe = double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim());;//附件不打折金额
                double zonge_undazhe = double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim());;//不打折总打折额
                // This local hides the static field of the same name, so the card rate read below
                // never reaches F_youhuika_xiaofei.dazhelv. The static keeps the 0 set in Load.
                // Rates here are the percent of the price that is paid: 100 means full price and
                // 80 means 80%.
                double dazhelv = 100;//会员卡默认打折率
                // Each category rate starts at 100, so a card type with no row in
                // t_kazhong_leixing prices every category at full price wherever these rates are
                // used.
                double xiyi_dazhelv = 100;//洗衣打折率
                double zhibu_dazhelv = 100;//制布打折率
                double ranse_dazhelv = 100;//染色打折率
                double piyi_dazhelv = 100;//皮衣打折率
                // Per-item-type flags from the card row. They are passed with each item amount to
                // youhuika_type or chuzhika_type in mode 0, and as a full set to youhuika or
                // chuzhika in modes 1 and 2.
                bool changguixi = true;
                bool dantang = true;
                bool shuixi = true;
                bool ganxi = true;
                bool qingxi = true;
                bool shangguang = true;
                bool baoyang = true;
                // guochanjiang and jinkoujiang are read from the row in the opposite order to how
                // they are declared. Each is still matched by column name, so the order has no
                // effect.
                bool guochanjiang = true;
                bool jinkoujiang = true;

                // Category-level flags, used only in the full-set calls to youhuika and chuzhika.
                bool xiyi = true;//洗衣打折标记
                bool ranse = true;//染色打折标记
                bool zhibu = true;//制布打折标记
                bool piyi = true;//皮衣打折标记
                // Stays an empty string unless the card row supplies zeng_limit.
                string zeng_limit = "";
                //
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + kname.Replace("'", "''") + "'") != 0)
                {
                    // The reader is fetched only when t_kazhong_leixing has a row for kname.
                    // Otherwise every rate and flag keeps its default.
                    SqlDataReader dr_dazhe = null;
                    // GetCardInform returns an open SqlDataReader for the card type's rate row.
                    // The reader must be closed after reading.
                    dr_dazhe = Member.GetCardInform(kname);
                    // If several rows come back, the last row's values win. If none come back,
                    // every rate stays 100 and every flag stays true.
                    while (dr_dazhe.Read())
                    {                     
                        // double.Parse throws on a blank or null column, so every rate column in
                        // the row must hold a number.
                        dazhelv = double.Parse(dr_dazhe["ka_dazelv"].ToString());//会员卡默认打折率
                        // Convert.ToBoolean on text accepts only "True" or "False", in any case,
                        // and throws for "1" or "0". The flag columns must therefore render as
                        // those words.
                        xiyi = Convert.ToBoolean(dr_dazhe["xiyi"].ToString());
                        piyi = Convert.ToBoolean(dr_dazhe["piyi"].ToString());
                        zhibu = Convert.ToBoolean(dr_dazhe["zhibu"].ToString());
                        ranse = Convert.ToBoolean(dr_dazhe["ranse"].ToString());
                        changguixi = Convert.ToBoolean(dr_dazhe["changguixi"].ToString());
                        dantang = Convert.ToBoolean(dr_dazhe["dantang"].ToString());
                        shuixi = Convert.ToBoolean(dr_dazhe["shuixi"].ToString());
                        ganxi = Convert.ToBoolean(dr_dazhe["ganxi"].ToString());
                        qingxi = Convert.ToBoolean(dr_dazhe["qingxi"].ToString());
                        shangguang = Convert.ToBoolean(dr_dazhe["shangguang"].ToString());
                        baoyang = Convert.ToBoolean(dr_dazhe["baoyang"].ToString());
                        jinkoujiang = Convert.ToBoolean(dr_dazhe["jinkoujiang"].ToString());
                        guochanjiang = Convert.ToBoolean(dr_dazhe["guochanjiang"].ToString());
                        // The category rates use the same percent-paid scale as ka_dazelv; for
                        // example, 85 means 85% of the amount is charged.
                        xiyi_dazhelv = double.Parse(dr_dazhe["xiyi_zhelv"].ToString());//会员卡洗衣打折率
                        ranse_dazhelv = double.Parse(dr_dazhe["ranse_zhelv"].ToString());//会员卡染色打折率
                        zhibu_dazhelv = double.Parse(dr_dazhe["zhibu_zhelv"].ToString());//会员卡制布打折率
                        piyi_dazhelv = double.Parse(dr_dazhe["piyi_zhelv"].ToString());//会员卡皮衣打折率
                        // zeng_limit is read as text without parsing, so a null column becomes an
                        // empty string.
                        zeng_limit = dr_dazhe["zeng_limit"].ToString();
                    }
                    // The reader is closed before the many lookups that follow run.
                    dr_dazhe.Close();
                    string dqsql = "select * from t_huiyuan_faka where kahao='" + kahao + "'";
                    // The end date is read again here instead of reusing yinriqi. Any date written
                    // to the card row while the extension form was open is therefore picked up.
                    DateTime jiezhiriqi = Convert.ToDateTime(local_class.p_fieldvalue(dqsql, "t_huiyuan_faka", "jiezhiriqi"));
                    // This stays 1 when t_xitong_dazhe has no row. The modes are 0, 1, 2 and 3,
                    // and any other stored value falls to the final else, which charges
                    // undiscounted prices.
                    int dazhefanwei = 1;//折扣范围 （0：全店业务；1：独立业务；3：用卡折扣）
                    //
                    if (jiezhiriqi > DateTime.Now.Date)
                    {
                        // The shop-wide mode is read only when t_xitong_dazhe has a row. int.Parse
                        // throws if dazhe_fanwei is blank.
                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                        {
                            // Modes 0, 2 and 3 can only come from this value, because the default
                            // is 1.
                            dazhefanwei = int.Parse(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "dazhe_fanwei").ToString());
                        }
                        //***************
                        //折扣范围 （0：全部不打折；1独立折率；2各自卡折率）
                        if (dazhefanwei == 3)    //用卡折扣 //用卡折扣独立打折优先级
                        {
                            // Each part starts at 0 and is set by its own category block. All four
                            // parts are then added with the accessory amount.
                            double lg_undazhe = 0;//衣物金额
                            double zb_undazhe = 0;//制布金额
                            double rs_undazhe = 0;//染色金额
                            double pi_undazhe = 0;//皮衣金额
                            // Reaching mode 3 already required a row in this table, so this check
                            // matches the one made when the mode was read.
                            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)//衣物
                            {
                                // The flag is compared as the text "1". Any other value, including
                                // "True", takes the full-price branch.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi") == "1")
                                {
                                    //洗衣折扣
                                    double xiyi_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));//衣物折扣                        
                                    // A deadline of "1" means the promotion only holds inside its
                                    // startdate to enddate window. Any other value applies the
                                    // rate with no window.
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//衣物有期限
                                    {
                                        // A count of 0 means today falls outside the startdate to
                                        // enddate window, so the promotion no longer applies and
                                        // full price is charged.
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {////期限已过  全价  
                                            // Full price is the undazhe_xiyi amount plus the four
                                            // washing item amounts with no rate applied.
                                            lg_undazhe = XmlClass.undazhe_xiyi //不打折金额
                                                       + XmlClass.changguixi + XmlClass.ganxi + XmlClass.shuixi + XmlClass.dantang;
                                        }
                                        else
                                        {///有期限有限期内
                                            // Each washing amount is scaled by rate times 0.01.
                                            // For example, undazhe_xiyi 20, changguixi 50 and
                                            // ganxi 30 at rate 80 give 20 + 40 + 24 = 84.
                                            lg_undazhe = XmlClass.undazhe_xiyi //不打折金额
                                                       + XmlClass.changguixi * xiyi_dazhelv1 * 0.01 + XmlClass.ganxi * xiyi_dazhelv1 * 0.01 + XmlClass.shuixi * xiyi_dazhelv1 * 0.01 + XmlClass.dantang * xiyi_dazhelv1 * 0.01;
                                        }
                                    }
                                    else
                                    {////有折率无期限                                    
                                        // With no window, the promotion rate always applies to the
                                        // four washing amounts. undazhe_xiyi is still added
                                        // unscaled.
                                        lg_undazhe = XmlClass.undazhe_xiyi //不打折金额
                                                   + XmlClass.changguixi * xiyi_dazhelv1 * 0.01 + XmlClass.ganxi * xiyi_dazhelv1 * 0.01 + XmlClass.shuixi * xiyi_dazhelv1 * 0.01 + XmlClass.dantang * xiyi_dazhelv1 * 0.01;
                                    }
                                }
                                else
                                {//洗衣全价
                                    // The promotion is off for washing, so the same full-price sum
                                    // is charged as when the window has passed.
                                    lg_undazhe = XmlClass.undazhe_xiyi //不打折金额
                                    + XmlClass.changguixi + XmlClass.ganxi + XmlClass.shuixi + XmlClass.dantang;
                                }
                            }
                            // Unlike the washing block, this lookup is not guarded by a row-count
                            // check.
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu") == "1")//制布
                            {
                                //制布折扣
                                double zhibu_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));//制布折扣
                                // The deadline flag and the date window are the same shop-wide
                                // values for every category. They are re-queried here rather than
                                // reused from the washing block.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//制布有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {///期限过，不折扣
                                        // undazhe_zhibu is always added at full price. Only
                                        // XmlClass.zhibu carries the rate. For example, 10 + 40 ×
                                        // 100% = 50 when the window has passed.
                                        zb_undazhe = XmlClass.undazhe_zhibu + XmlClass.zhibu;//不打折金额
                                    }
                                    else
                                    {///期限内，折扣
                                        // For example, undazhe_zhibu 10 and zhibu 40 at rate 75
                                        // give 10 + 30 = 40.
                                        zb_undazhe = XmlClass.undazhe_zhibu + XmlClass.zhibu * zhibu_dazhelv1 * 0.01;//不打折金额
                                    }
                                }
                                else
                                {//// 无期限，折扣
                                    zb_undazhe = XmlClass.undazhe_zhibu + XmlClass.zhibu * zhibu_dazhelv1 * 0.01;//不打折金额
                                }
                            }
                            else
                            {///不折扣
                                // With the promotion off for cloth, both cloth amounts are charged
                                // in full.
                                zb_undazhe = XmlClass.undazhe_zhibu + XmlClass.zhibu;//不打折金额
                            }
                            // Dyeing follows the same pattern as cloth, with undazhe_ranse added
                            // unscaled and only XmlClass.ranse carrying the rate.
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse") == "1")//染色
                            {
                                //染色折扣
                                double ranse_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));//染色折扣
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//染色有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {
                                        // An expired window charges the full dyeing amount.
                                        rs_undazhe = XmlClass.undazhe_ranse + XmlClass.ranse;//不打折金额
                                    }
                                    else
                                    {
                                        // For example, ranse 60 at rate 50 contributes 30, plus
                                        // undazhe_ranse.
                                        rs_undazhe = XmlClass.undazhe_ranse + XmlClass.ranse * ranse_dazhelv1 * 0.01;//不打折金额
                                    }
                                }
                                else
                                {
                                    rs_undazhe = XmlClass.undazhe_ranse + XmlClass.ranse * ranse_dazhelv1 * 0.01;//不打折金额
                                }
                            }
                            else
                            {
                                rs_undazhe = XmlClass.undazhe_ranse + XmlClass.ranse;//不打折金额
                            }
                            // Leather pricing covers five item amounts: qingxi, gaobaoyang,
                            // guochanjiang, jinkoujiang and shangguang.
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi") == "1")//皮衣
                            {
                                //皮衣折扣
                                double piyi_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));//皮衣折扣
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//皮衣有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {/// 期限过
                                        // An expired window sums all five leather amounts and
                                        // undazhe_piyi at full price.
                                        pi_undazhe = XmlClass.undazhe_piyi + XmlClass.qingxi + XmlClass.gaobaoyang + XmlClass.guochanjiang + XmlClass.jinkoujiang + XmlClass.shangguang;//不打折金额
                                    }
                                    else
                                    {/// 期限内，折扣
                                        // Each of the five leather amounts is scaled separately.
                                        // For example, qingxi 100 and shangguang 20 at rate 90
                                        // give 90 + 18, plus the other three scaled the same way.
                                        pi_undazhe = XmlClass.undazhe_piyi + XmlClass.qingxi * piyi_dazhelv1 * 0.01 + XmlClass.gaobaoyang * piyi_dazhelv1 * 0.01 + XmlClass.guochanjiang * piyi_dazhelv1 * 0.01 + XmlClass.jinkoujiang * piyi_dazhelv1 * 0.01 + XmlClass.shangguang * piyi_dazhelv1 * 0.01;
                                    }
                                }
                                else
                                {///无期限，折扣
                                    pi_undazhe = XmlClass.undazhe_piyi + XmlClass.qingxi * piyi_dazhelv1 * 0.01 + XmlClass.gaobaoyang * piyi_dazhelv1 * 0.01 + XmlClass.guochanjiang * piyi_dazhelv1 * 0.01 + XmlClass.jinkoujiang * piyi_dazhelv1 * 0.01 + XmlClass.shangguang * piyi_dazhelv1 * 0.01;
                                }
                            }
                            else
                            {////不折扣
                                // With the promotion off for leather, all five amounts plus
                                // undazhe_piyi are charged in full.
                                pi_undazhe = XmlClass.undazhe_piyi + XmlClass.qingxi + XmlClass.gaobaoyang + XmlClass.guochanjiang + XmlClass.jinkoujiang + XmlClass.shangguang;//不打折金额
                            }
                            // The total also adds the accessory amount, which is never discounted.
                            this.F_quyi_chaxun.textBox20.Text = System.Convert.ToString(lg_undazhe + zb_undazhe + rs_undazhe + pi_undazhe + double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim().ToString()));
                        }
                        //****************
                        //折扣范围 （0：全部不打折；1独立折率；2各自卡折率）
                        else if (dazhefanwei == 2)    //各自卡折扣
                        {
                            // Mode 2 takes the XmlClass amounts unchanged and passes them, the
                            // screen's undazhejine and the card's flags and rates to CardXiaofei,
                            // which returns the total.
                            if (h1 != "")
                            {
                                if (h1 != "储值卡")
                                {

                                    // youhuika and chuzhika receive every item amount, the
                                    // undiscounted extra, the card flags and the card rates, and
                                    // return the priced total.
                                    this.F_quyi_chaxun.textBox20.Text = CardXiaofei.youhuika(textBox1.Text.Trim(), kname, "0", XmlClass.changguixi, XmlClass.ganxi, XmlClass.shuixi, XmlClass.dantang, XmlClass.ranse, XmlClass.zhibu, XmlClass.qingxi, XmlClass.gaobaoyang, XmlClass.shangguang, XmlClass.guochanjiang, XmlClass.jinkoujiang, F_quyi_chaxun.undazhejine, xiyi, changguixi, shuixi, dantang, ganxi, ranse, zhibu, piyi, qingxi, shangguang, baoyang, jinkoujiang, guochanjiang, dazhelv, xiyi_dazhelv, ranse_dazhelv, zhibu_dazhelv, piyi_dazhelv).ToString();
                                }
                                else
                                {
                                    // chuzhika gets the same arguments as youhuika. Its result is
                                    // converted to text before being checked.
                                    string YOUHUI_PRICE = CardXiaofei.chuzhika(textBox1.Text.Trim(), kname, "0", XmlClass.changguixi, XmlClass.ganxi, XmlClass.shuixi, XmlClass.dantang, XmlClass.ranse, XmlClass.zhibu, XmlClass.qingxi, XmlClass.gaobaoyang, XmlClass.shangguang, XmlClass.guochanjiang, XmlClass.jinkoujiang, F_quyi_chaxun.undazhejine, xiyi, changguixi, shuixi, dantang, ganxi, ranse, zhibu, piyi, qingxi, shangguang, baoyang, jinkoujiang, guochanjiang, dazhelv, xiyi_dazhelv, ranse_dazhelv, zhibu_dazhelv, piyi_dazhelv).ToString();
                                    // A result of "-1" from chuzhika stops the payment and leaves
                                    // the order screen's total unchanged.
                                    if (YOUHUI_PRICE == "-1")
                                        return;
                                    // Only a result other than "-1" is written to the order
                                    // screen's total.
                                    this.F_quyi_chaxun.textBox20.Text = YOUHUI_PRICE;
                                }
                                           
                            }
                            else
                            {
                                // When the card type is blank, no rate is applied and the screen's
                                // label amounts are simply summed.
                                this.F_quyi_chaxun.textBox20.Text = System.Convert.ToString(double.Parse(this.F_quyi_chaxun.lab_xiyi_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_zhibu_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_piyi_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_ranse_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim().ToString()));
                            }


                        }
                        //折扣范围 （0：全部不打折；1独立折率；2各自卡折率）
                        else if (dazhefanwei == 1)    //独立打折
                        {
                            // The snapshot must be taken before any of the writes below.
                            // HuanyuanJiage relies on this exact element order to put each amount
                            // back.
                            xmlyuanjia = new double[] { XmlClass.changguixi, XmlClass.ganxi, XmlClass.shuixi, XmlClass.dantang, XmlClass.zhibu, XmlClass.ranse, XmlClass.qingxi, XmlClass.gaobaoyang, XmlClass.guochanjiang, XmlClass.jinkoujiang, XmlClass.shangguang };
                            // If the washing block is skipped here, the cloth, dyeing and leather
                            // lookups below still run against the same table.
                            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                            {
                                // Unlike modes 0 and 3, this mode changes no local part total. It
                                // rescales the XmlClass amounts and leaves the card pricing below
                                // to combine them.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi") == "1")
                                {
                                    //洗衣折扣
                                    double xiyi_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));//衣物折扣                        
                                    // When the window has passed, the empty branch leaves the
                                    // washing amounts at their current values.
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//衣物有期限
                                    {
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {////期限已过  全价  
                                        }
                                        else
                                        {///有期限有限期内
                                            // In this mode the promotion is applied by overwriting
                                            // the shared XmlClass amounts in place. The discounted
                                            // values stay there for any later code that reads
                                            // them, and the card pricing below starts from them.
                                            // For example, a changguixi of 50 at rate 80 becomes
                                            // 40 before youhuika sees it.
                                            XmlClass.changguixi = XmlClass.changguixi * xiyi_dazhelv1 * 0.01;
                                            // ganxi, shuixi and dantang are scaled by the same
                                            // washing rate as changguixi.
                                            XmlClass.ganxi = XmlClass.ganxi * xiyi_dazhelv1 * 0.01;
                                            XmlClass.shuixi = XmlClass.shuixi * xiyi_dazhelv1 * 0.01;
                                            XmlClass.dantang = XmlClass.dantang * xiyi_dazhelv1 * 0.01;
                                        }
                                    }
                                    else
                                    {////有折率无期限
                                        // With no window, the washing rate is applied every time
                                        // this mode runs.
                                        XmlClass.changguixi = XmlClass.changguixi * xiyi_dazhelv1 * 0.01;
                                        XmlClass.ganxi = XmlClass.ganxi * xiyi_dazhelv1 * 0.01;
                                        XmlClass.shuixi = XmlClass.shuixi * xiyi_dazhelv1 * 0.01;
                                        XmlClass.dantang = XmlClass.dantang * xiyi_dazhelv1 * 0.01;
                                        //洗、干、水、淡四类物品各自按折率处理
                                    }
                                }
                                else
                                {//洗衣全价
                                }
                            }
                            //制布
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu") == "1")
                            {
                                //制布折扣
                                double zhibu_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));//制布折扣
                                // The same deadline flag as the washing block decides whether the
                                // date window is checked.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//制布有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {///期限过，不折扣

                                    }
                                    else
                                    {///期限内，折扣
                                        // For example, zhibu 40 at rate 75 becomes 30 before the
                                        // card pricing sees it.
                                        XmlClass.zhibu = XmlClass.zhibu * zhibu_dazhelv1 * 0.01;
                                    }
                                }
                                else
                                {//// 无期限，折扣
                                    XmlClass.zhibu = XmlClass.zhibu * zhibu_dazhelv1 * 0.01;
                                }
                            }
                            else
                            {///不折扣
                            }
                            //染色
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse") == "1")
                            {
                                //染色折扣
                                double ranse_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));//染色折扣
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//染色有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {

                                    }
                                    else
                                    {
                                        // For example, ranse 60 at rate 50 becomes 30.
                                        XmlClass.ranse = XmlClass.ranse * ranse_dazhelv1 * 0.01;
                                    }
                                }
                                else
                                {
                                    XmlClass.ranse = XmlClass.ranse * ranse_dazhelv1 * 0.01;
                                }
                            }
                            else
                            {
                            }
                            //皮衣
                            if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi") == "1")
                            {
                                //皮衣折扣
                                double piyi_dazhelv1 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));//皮衣折扣
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")//皮衣有期限
                                {
                                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                    {/// 期限过

                                    }
                                    else
                                    {/// 期限内，折扣
                                        // All five leather amounts are overwritten here, and each
                                        // one is in the snapshot, so all of them can be restored.
                                        XmlClass.qingxi = XmlClass.qingxi * piyi_dazhelv1 * 0.01;
                                        XmlClass.gaobaoyang = XmlClass.gaobaoyang * piyi_dazhelv1 * 0.01;
                                        XmlClass.guochanjiang = XmlClass.guochanjiang * piyi_dazhelv1 * 0.01;
                                        XmlClass.jinkoujiang = XmlClass.jinkoujiang * piyi_dazhelv1 * 0.01;
                                        XmlClass.shangguang = XmlClass.shangguang * piyi_dazhelv1 * 0.01;
                                    }
                                }
                                else
                                {///无期限，折扣
                                    // With no window, the leather rate is applied every time this
                                    // mode runs.
                                    XmlClass.qingxi = XmlClass.qingxi * piyi_dazhelv1 * 0.01;
                                    XmlClass.gaobaoyang = XmlClass.gaobaoyang * piyi_dazhelv1 * 0.01;
                                    XmlClass.guochanjiang = XmlClass.guochanjiang * piyi_dazhelv1 * 0.01;
                                    XmlClass.jinkoujiang = XmlClass.jinkoujiang * piyi_dazhelv1 * 0.01;
                                    XmlClass.shangguang = XmlClass.shangguang * piyi_dazhelv1 * 0.01;
                                }
                            }
                            else
                            {////不折扣
                            }
                            // These are the XmlClass amounts after the promotion above has been
                            // applied to them, so the card rate is applied on top of any
                            // promotion.
                            if (h1 != "")
                            {
                                if (h1 != "储值卡")
                                {
                                    // The card rates are applied by youhuika on top of the
                                    // discounted amounts. The result goes straight into textBox20.
                                    this.F_quyi_chaxun.textBox20.Text = CardXiaofei.youhuika(textBox1.Text.Trim(), kname, "0", XmlClass.changguixi, XmlClass.ganxi, XmlClass.shuixi, XmlClass.dantang, XmlClass.ranse, XmlClass.zhibu, XmlClass.qingxi, XmlClass.gaobaoyang, XmlClass.shangguang, XmlClass.guochanjiang, XmlClass.jinkoujiang, F_quyi_chaxun.undazhejine, xiyi, changguixi, shuixi, dantang, ganxi, ranse, zhibu, piyi, qingxi, shangguang, baoyang, jinkoujiang, guochanjiang, dazhelv, xiyi_dazhelv, ranse_dazhelv, zhibu_dazhelv, piyi_dazhelv).ToString();
                                }
                                else
                                {
                                    // chuzhika is given the already discounted amounts, just like
                                    // youhuika.
                                    string YOUHUI_PRICE = CardXiaofei.chuzhika(textBox1.Text.Trim(), kname, "0", XmlClass.changguixi, XmlClass.ganxi, XmlClass.shuixi, XmlClass.dantang, XmlClass.ranse, XmlClass.zhibu, XmlClass.qingxi, XmlClass.gaobaoyang, XmlClass.shangguang, XmlClass.guochanjiang, XmlClass.jinkoujiang, F_quyi_chaxun.undazhejine, xiyi, changguixi, shuixi, dantang, ganxi, ranse, zhibu, piyi, qingxi, shangguang, baoyang, jinkoujiang, guochanjiang, dazhelv, xiyi_dazhelv, ranse_dazhelv, zhibu_dazhelv, piyi_dazhelv).ToString();
                                    if (YOUHUI_PRICE == "-1")
                                    {
                                        // The discounted amounts are put back from the snapshot
                                        // before leaving, so a later attempt starts from the
                                        // original prices.
                                        HuanyuanJiage();
                                        return;
                                    }
                                    // On success the snapshot stays pending. It is used only if
                                    // the cashier cancels the confirmation.
                                    this.F_quyi_chaxun.textBox20.Text = YOUHUI_PRICE;
                                }
                            }
                            else
                            {
                                // The undazhejine amount is added as is, with no rate applied.
                                this.F_quyi_chaxun.textBox20.Text = System.Convert.ToString(XmlClass.changguixi + XmlClass.ganxi + XmlClass.shuixi + XmlClass.dantang + XmlClass.ranse + XmlClass.zhibu + XmlClass.qingxi + XmlClass.gaobaoyang + XmlClass.shangguang + XmlClass.guochanjiang + XmlClass.jinkoujiang + F_quyi_chaxun.undazhejine);
                            }
                        }
                        //折扣范围 （0：全部不打折；1独立折率；2各自卡折率）
                        else if (dazhefanwei == 0)    //全店不折扣
                        {
                            // Each part starts at 0. If its branch below assigns nothing, for
                            // example a blank card type, that part adds nothing to the total.
                            double lg_undazhe = 0;
                            // Like lg_undazhe, this part can stay 0 when its branch is skipped.
                            double zb_undazhe = 0;
                            double rs_undazhe = 0;
                            double pi_undazhe = 0;
                            // If t_xitong_dazhe had no row, the mode would not have been read as
                            // 0, so this check matches the earlier one.
                            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)//给衣物计价
                            {
                                // For each category, this mode compares the promotion rate with
                                // the card's own category rate and charges whichever is lower.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi") == "1")
                                {
                                    // The promotion rate is copied into a local so it can be
                                    // forced to 100 for an expired window without touching the
                                    // stored value.
                                    double xiyi_dazhelv2 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));//衣物折扣                        
                                    // Only a deadline of "1" can force the rate to 100. Without a
                                    // window the stored promotion rate is compared as it is.
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")
                                    {
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {
                                            // An expired promotion counts as full price (100), so
                                            // the card rate wins whenever it is below 100.
                                            xiyi_dazhelv2 = 100;
                                        }
                                    }
                                    // A higher promotion rate means the customer would pay more
                                    // under the promotion than under the card. In that case the
                                    // card rate prices each item type instead. For example, with a
                                    // promotion of 90 and a card rate of 80, the card gives the
                                    // larger saving.
                                    if (xiyi_dazhelv2 > xiyi_dazhelv)
                                    {//当促销折率大于卡折率的时候
                                        if (h1 != "")
                                        {
                                            if (h1 != "储值卡")  //优惠卡
                                            {
                                                // youhuika_type takes the card number, one item's
                                                // flag, the category rate and that item's amount,
                                                // and returns that item's charge. Each washing item
                                                // is priced separately.
                                                double a1 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), changguixi, xiyi_dazhelv, XmlClass.changguixi);
                                                double a3 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), shuixi, xiyi_dazhelv, XmlClass.shuixi);
                                                double a4 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), ganxi, xiyi_dazhelv, XmlClass.ganxi);
                                                double a2 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), dantang, xiyi_dazhelv, XmlClass.dantang);

                                                // a1 to a4 are only summed, so their numbering order
                                                // has no effect. undazhe_xiyi is added without any
                                                // rate.
                                                lg_undazhe = a1 + a2 + a3 + a4 + XmlClass.undazhe_xiyi;
                                            }
                                            else
                                            {
                                                // chuzhika_type is called with the same arguments as
                                                // youhuika_type, one item at a time.
                                                double a1 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), changguixi, xiyi_dazhelv, XmlClass.changguixi);
                                                double a3 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), shuixi, xiyi_dazhelv, XmlClass.shuixi);
                                                double a4 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), ganxi, xiyi_dazhelv, XmlClass.ganxi);
                                                double a2 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), dantang, xiyi_dazhelv, XmlClass.dantang);

                                                lg_undazhe = a1 + a2 + a3 + a4 + XmlClass.undazhe_xiyi;
                                            }
                                        }
                                        else
                                        {
                                            // This branch prices the four washing items with
                                            // chuzhika_type, using the same item flags and rate.
                                            double a1 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), changguixi, xiyi_dazhelv, XmlClass.changguixi);
                                            double a3 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), shuixi, xiyi_dazhelv, XmlClass.shuixi);
                                            double a4 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), ganxi, xiyi_dazhelv, XmlClass.ganxi);
                                            double a2 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), dantang, xiyi_dazhelv, XmlClass.dantang);

                                            lg_undazhe = a1 + a2 + a3 + a4 + XmlClass.undazhe_xiyi;
                                        }

                                    }
                                    else
                                    {
                                        // When the promotion is at or below the card rate, the
                                        // promotion rate alone prices the four washing types. For
                                        // example, 60 at rate 80 gives 48.
                                        lg_undazhe = XmlClass.undazhe_xiyi//不打折金额
                                                            + XmlClass.changguixi * xiyi_dazhelv2 * 0.01 + XmlClass.ganxi * xiyi_dazhelv2 * 0.01 + XmlClass.shuixi * xiyi_dazhelv2 * 0.01 + XmlClass.dantang * xiyi_dazhelv2 * 0.01;
                                    }
                                }
                                else
                                {
                                    // With the promotion off for washing, the card rate is used
                                    // directly, without any comparison.
                                    if (h1 != "")
                                    {
                                        if (h1 != "储值卡")  //优惠卡
                                        {
                                            double a1 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), changguixi, xiyi_dazhelv, XmlClass.changguixi);
                                            double a3 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), shuixi, xiyi_dazhelv, XmlClass.shuixi);
                                            double a4 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), ganxi, xiyi_dazhelv, XmlClass.ganxi);
                                            double a2 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), dantang, xiyi_dazhelv, XmlClass.dantang);

                                            // undazhe_xiyi is added without a rate, as in every
                                            // other washing path.
                                            lg_undazhe = a1 + a2 + a3 + a4 + XmlClass.undazhe_xiyi;
                                        }
                                        else
                                        {
                                            double a1 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), changguixi, xiyi_dazhelv, XmlClass.changguixi);
                                            double a3 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), shuixi, xiyi_dazhelv, XmlClass.shuixi);
                                            double a4 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), ganxi, xiyi_dazhelv, XmlClass.ganxi);
                                            double a2 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), dantang, xiyi_dazhelv, XmlClass.dantang);

                                            lg_undazhe = a1 + a2 + a3 + a4 + XmlClass.undazhe_xiyi;
                                        }
                                    }
                                }
                                // The cloth block repeats the washing pattern with a single item,
                                // XmlClass.zhibu, and undazhe_zhibu added unscaled.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu") == "1")//给制布计价
                                {
                                    // The local copy lets an expired window force the rate to 100
                                    // without affecting the stored value.
                                    double zhibu_dazhelv2 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));//制布折扣
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")
                                    {
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {
                                            // With the rate forced to 100, any card cloth rate
                                            // under 100 wins the comparison below.
                                            zhibu_dazhelv2 = 100;
                                        }
                                    }
                                    // For example, a promotion of 90 against a card rate of 70
                                    // gives the card path. A promotion of 60 against 70 takes the
                                    // promotion path.
                                    if (zhibu_dazhelv2 > zhibu_dazhelv)
                                    {//当促销折率大于卡折率的时候
                                        // If the promotion wins but h1 is blank, neither branch
                                        // here assigns, and the cloth part stays 0.
                                        if (h1 != "")
                                        {
                                            if (h1 != "储值卡")  //优惠卡
                                            {
                                                // Only the zhibu flag and the zhibu amount are
                                                // passed. undazhe_zhibu is added after the call.
                                                double a5 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), zhibu, zhibu_dazhelv, XmlClass.zhibu);

                                                zb_undazhe = a5 + XmlClass.undazhe_zhibu;
                                            }
                                            else
                                            {
                                                double a5 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), zhibu, zhibu_dazhelv, XmlClass.zhibu);

                                                zb_undazhe = a5 + XmlClass.undazhe_zhibu;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // When the promotion is at or below the card rate, the
                                        // cloth amount is priced with the promotion rate alone.
                                        zb_undazhe = XmlClass.zhibu * zhibu_dazhelv2 * 0.01 + XmlClass.undazhe_zhibu;
                                    }
                                }
                                else
                                {
                                    // With the promotion off for cloth, the card's cloth rate
                                    // prices the zhibu amount directly.
                                    if (h1 != "")
                                    {
                                        if (h1 != "储值卡")  //优惠卡
                                        {
                                            double a5 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), zhibu, zhibu_dazhelv, XmlClass.zhibu);
                                            zb_undazhe = a5 + XmlClass.undazhe_zhibu;
                                        }
                                        else
                                        {
                                            double a5 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), zhibu, zhibu_dazhelv, XmlClass.zhibu);
                                            zb_undazhe = a5 + XmlClass.undazhe_zhibu;
                                        }
                                    }
                                }
                                // Leather is priced before dyeing in this mode. The parts are
                                // independent, so the order does not change the total.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi") == "1")//给皮衣计价
                                {
                                    // The local copy is forced to 100 below when the window has
                                    // passed.
                                    double piyi_dazhelv2 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));//皮衣折扣
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")
                                    {
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {
                                            piyi_dazhelv2 = 100;
                                        }
                                    }
                                    // Higher means dearer, because the rates are the percent paid.
                                    // For example, a promotion of 95 against a card rate of 85
                                    // prices each leather item through the card.
                                    if (piyi_dazhelv2 > piyi_dazhelv)
                                    {//当促销折率大于卡折率的时候
                                        if (h1 != "")
                                        {
                                            if (h1 != "储值卡")  //优惠卡
                                            {
                                                // Each of the five leather items is priced one at a
                                                // time with its own flag and the card's leather
                                                // rate.
                                                double a6 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), qingxi, piyi_dazhelv, XmlClass.qingxi);
                                                double a7 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), shangguang, piyi_dazhelv, XmlClass.shangguang);
                                                double a8 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), jinkoujiang, piyi_dazhelv, XmlClass.jinkoujiang);
                                                double a9 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), guochanjiang, piyi_dazhelv, XmlClass.guochanjiang);
                                                // The baoyang flag is paired with the gaobaoyang
                                                // amount.
                                                double a10 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), baoyang, piyi_dazhelv, XmlClass.gaobaoyang);
                                                // The sum includes undazhe_piyi at full price. The
                                                // order of a6 to a10 has no effect.
                                                pi_undazhe = a6 + a7 + a9 + a8 + a10 + XmlClass.undazhe_piyi;
                                            }
                                            else
                                            {
                                                // chuzhika_type is called per leather item with the
                                                // same arguments, including the baoyang and
                                                // gaobaoyang pairing.
                                                double a6 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), qingxi, piyi_dazhelv, XmlClass.qingxi);
                                                double a7 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), shangguang, piyi_dazhelv, XmlClass.shangguang);
                                                double a8 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), jinkoujiang, piyi_dazhelv, XmlClass.jinkoujiang);
                                                double a9 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), guochanjiang, piyi_dazhelv, XmlClass.guochanjiang);
                                                double a10 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), baoyang, piyi_dazhelv, XmlClass.gaobaoyang);
                                                pi_undazhe = a6 + a7 + a9 + a8 + a10 + XmlClass.undazhe_piyi;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the promotion is at or below the card rate, the
                                        // promotion rate alone prices the leather items.
                                        pi_undazhe = XmlClass.undazhe_piyi
                                                        + XmlClass.qingxi * piyi_dazhelv2 * 0.01 + XmlClass.gaobaoyang * piyi_dazhelv2 * 0.01 + XmlClass.guochanjiang * piyi_dazhelv2 * 0.01
                                         + XmlClass.jinkoujiang * piyi_dazhelv2 * 0.01 + XmlClass.shangguang * piyi_dazhelv2 * 0.01;
                                    }
                                }
                                else
                                {
                                    // With the promotion off for leather, the card's leather rate
                                    // prices all five items directly.
                                    if (h1 != "")
                                    {
                                        if (h1 != "储值卡")  //优惠卡
                                        {
                                            // Same per-item card pricing as the branch where the
                                            // promotion rate is higher.
                                            double a6 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), qingxi, piyi_dazhelv, XmlClass.qingxi);
                                            double a7 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), shangguang, piyi_dazhelv, XmlClass.shangguang);
                                            double a8 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), jinkoujiang, piyi_dazhelv, XmlClass.jinkoujiang);
                                            double a9 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), guochanjiang, piyi_dazhelv, XmlClass.guochanjiang);
                                            double a10 = CardXiaofei.youhuika_type(textBox1.Text.Trim(), baoyang, piyi_dazhelv, XmlClass.gaobaoyang);
                                            pi_undazhe = a6 + a7 + a9 + a8 + a10 + XmlClass.undazhe_piyi;
                                        }
                                        else
                                        {
                                            double a6 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), qingxi, piyi_dazhelv, XmlClass.qingxi);
                                            double a7 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), shangguang, piyi_dazhelv, XmlClass.shangguang);
                                            double a8 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), jinkoujiang, piyi_dazhelv, XmlClass.jinkoujiang);
                                            double a9 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), guochanjiang, piyi_dazhelv, XmlClass.guochanjiang);
                                            double a10 = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), baoyang, piyi_dazhelv, XmlClass.gaobaoyang);
                                            pi_undazhe = a6 + a7 + a9 + a8 + a10 + XmlClass.undazhe_piyi;
                                        }
                                    }
                                }
                                // The dyeing block follows the same rules with a single item,
                                // XmlClass.ranse.
                                if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse") == "1")//给染色计价
                                {
                                    // The local copy is forced to 100 below when the window has
                                    // passed.
                                    double ranse_dazhelv2 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));//染色折扣
                                    if (local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline") == "1")
                                    {
                                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'") == 0)
                                        {
                                            ranse_dazhelv2 = 100;
                                        }
                                    }
                                    // For example, with the window expired (forced to 100) and a
                                    // card dyeing rate of 80, the card path prices ranse.
                                    if (ranse_dazhelv2 > ranse_dazhelv)
                                    {//当促销折率大于卡折率的时候
                                        if (h1 != "")
                                        {
                                            if (h1 != "储值卡")  //优惠卡
                                            {
                                                // The card-priced dyeing amount is added to
                                                // undazhe_ranse, which carries no rate.
                                                rs_undazhe = CardXiaofei.youhuika_type(textBox1.Text.Trim(), ranse, ranse_dazhelv, XmlClass.ranse) + XmlClass.undazhe_ranse;//不打折金额
                                            }
                                            else
                                            {
                                                rs_undazhe = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), ranse, ranse_dazhelv, XmlClass.ranse) + XmlClass.undazhe_ranse;//不打折金额
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // When the promotion is at or below the card rate, the
                                        // promotion rate alone prices the dyeing amount.
                                        rs_undazhe = XmlClass.ranse * ranse_dazhelv2 * 0.01 + XmlClass.undazhe_ranse;//不打折金额
                                    }

                                }
                                else
                                {
                                    // With the promotion off for dyeing, the card's dyeing rate
                                    // prices XmlClass.ranse directly.
                                    if (h1 != "")
                                    {
                                        if (h1 != "储值卡")  //优惠卡
                                        {
                                            rs_undazhe = CardXiaofei.youhuika_type(textBox1.Text.Trim(), ranse, ranse_dazhelv, XmlClass.ranse) + XmlClass.undazhe_ranse;//不打折金额
                                        }
                                        else
                                        {
                                            rs_undazhe = CardXiaofei.chuzhika_type(textBox1.Text.Trim(), ranse, ranse_dazhelv, XmlClass.ranse) + XmlClass.undazhe_ranse;//不打折金额
                                        }
                                    }
                                }
                            }
                            // The accessory amount is added at full price, the same as in mode 3.
                            this.F_quyi_chaxun.textBox20.Text = System.Convert.ToString(lg_undazhe + zb_undazhe + rs_undazhe + pi_undazhe + double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim().ToString()));

                        }
                        else
                        {
                            // Any mode other than 0 to 3 charges the plain label amounts with no
                            // discount.
                            this.F_quyi_chaxun.textBox20.Text = System.Convert.ToString(double.Parse(this.F_quyi_chaxun.lab_xiyi_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_zhibu_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_piyi_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_ranse_price.Text.Trim().ToString()) + double.Parse(this.F_quyi_chaxun.lab_fujia_price.Text.Trim().ToString()));
                        }
                        // Rounding happens after the text round-trip, to two decimals. For
                        // example, 37.456 becomes 37.46.
                        xiaofei = Math.Round(double.Parse(this.F_quyi_chaxun.textBox20.Text.Trim().ToString()), 2);
                        //*****************
                    }
                    else
                    {
                        // A card whose end date is today or earlier lands here. It is charged the
                        // raw amounts from the order screen, with no card or promotion rate applied.
                        xiaofei = xiyi_undazhe + zhibu_undazhe + ranse_undazhe + piyi_undazhe + fujia_undazhe;
                    }
                }
                //***************************************

                if (MessageBox.Show("你用的是优惠卡\n你应支付" + Math.Round(xiaofei, 2) + "元!", "支付提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Only a pending mode 1 snapshot is restored. textBox20 keeps the total
                    // written during pricing, and xiaofei keeps its value until the next attempt
                    // or the next Load.
                    HuanyuanJiage();
                    return;
                }

                // The payment form receives this form as its argument.
                F_youhuika_fukuan f_youhui = new F_youhuika_fukuan(this);
                // ShowDialog blocks until the payment form closes. The code below then runs
                // whichever way that form was closed.
                f_youhui.ShowDialog();
                // For this payment type the amount typed on the payment form replaces the computed
                // price.
                if (F_quyi_chaxun.fukuan_type == "优惠卡后付款优惠价")
                {
                    // double.Parse throws if the payment form's amount box is blank or not a
                    // number.
                    xiaofei = double.Parse(f_youhui.txtfukuan.Text.Trim().ToString());
                }
                // The final amount and the change are written back to the order screen before this
                // form closes.
                this.F_quyi_chaxun.textBox3.Text = xiaofei.ToString();
                // The change is copied as text from the payment form's label, with no parsing.
                this.F_quyi_chaxun.youhuika_zhaoling = f_youhui.lblyingzhao.Text.Trim().ToString();
                // textBox3 and textBox20 both end up with the same final amount, which replaces
                // any total written during pricing.
                this.F_quyi_chaxun.textBox20.Text = xiaofei.ToString();
                // An empty tuichu tells the order screen that payment went through. The exit
                // button sets "退出" instead.
                tuichu = "";
                // Closing here skips the mode 1 snapshot restore, so discounted XmlClass amounts
                // stay in place after a completed payment.
                this.Close();
                return;
            }
        }

        /// <summary>
        /// Puts back the XmlClass amounts saved before mode 1 discounted them. Each index matches
        /// the order the snapshot array was built in.
        /// </summary>
        private void HuanyuanJiage()
        {
            // Outside mode 1, or after one restore, there is nothing to put back, so the call does
            // nothing.
            if (xmlyuanjia == null)
                return;
            // Indices 0 to 3 are the four washing amounts, 4 and 5 are cloth and dyeing, and 6 to
            // 10 are the five leather amounts.
            XmlClass.changguixi = xmlyuanjia[0];
            XmlClass.ganxi = xmlyuanjia[1];
            XmlClass.shuixi = xmlyuanjia[2];
            XmlClass.dantang = xmlyuanjia[3];
            XmlClass.zhibu = xmlyuanjia[4];
            XmlClass.ranse = xmlyuanjia[5];
            XmlClass.qingxi = xmlyuanjia[6];
            XmlClass.gaobaoyang = xmlyuanjia[7];
            XmlClass.guochanjiang = xmlyuanjia[8];
            XmlClass.jinkoujiang = xmlyuanjia[9];
            XmlClass.shangguang = xmlyuanjia[10];
            // Clearing the snapshot means a second call cannot restore stale amounts over newer
            // ones.
            xmlyuanjia = null;
        }

        /// <summary>
        /// Runs for each character typed or received from a card reader into textBox1.
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Pressing Enter, for example at the end of a card swipe, confirms the same way as the
            // button.
            if (e.KeyChar == (char)13)
            {
                // The key event arguments are passed on as plain EventArgs. button1_Click ignores
                // both arguments.
                button1_Click(sender, e);
            }

        }

        /// <summary>
        /// Leaves without charging. xiaofei is not reset here, so it keeps whatever an earlier
        /// attempt in this opening computed.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // The card box is cleared before closing, so the public textBox1 holds no number once
            // the form is gone.
            textBox1.ResetText();
            // "退出" tells the order screen that the customer left without paying.
            tuichu = "退出";
            // Closing this way writes nothing to the order screen. A pending mode 1 snapshot is
            // not restored on this path.
            this.Close();
       }

        /// <summary>
        /// Nothing runs on close. The statics keep their values after the form is gone.
        /// </summary>
        private void F_youhuika_xiaofei_Closed(object sender, System.EventArgs e)
        {
           
        }

    }
}
