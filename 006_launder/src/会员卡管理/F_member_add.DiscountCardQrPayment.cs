/*
 * Issues discount-type member cards paid through a QR payment dialog, and starts the same QR flow
 * for the other card tab. button10_Click checks the card number, the card type and that the number
 * is not taken, then checks the bank amount and opens Frmweixinzz with Tiaomazhifu2 as its
 * Yinlianfu callback. Tiaomazhifu2 checks again and writes the member row, the issuing log and the
 * removal from t_huiyuan_yibuka in one transaction on the shared connection local_class.p_con.
 * After that it runs voice, SMS and barcode-printer output. button8_Click does the same checks and
 * dialog setup for the chu* controls, with tiaomazhifu3 as the callback.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;
using launder.Zhifuinfo;
using System.Data.SqlClient;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using launder.短信发送模块;

namespace launder.会员卡管理
{
    /// <summary>
    /// 建立会员信息
    /// </summary>
    public partial class F_member_add : Form
    {
        #region 优惠办卡二维码支付方法
        private void button11_Click(object sender, EventArgs e)
        {
            // Only creates a PrintSaoma and calls MyPrintSaoma; no form field is read or changed.
            launder.Zhifuinfo.PrintSaoma sm = new launder.Zhifuinfo.PrintSaoma();
            sm.MyPrintSaoma();
        }

        /// <summary>
        /// Runs a parameterized query on the shared connection local_class.p_con and returns every
        /// row in a new DataTable. SqlDataAdapter.Fill opens a closed connection itself and closes
        /// it again, so callers need not open it. The validation checks below rely on this before
        /// the transaction opens the connection explicitly.
        /// </summary>
        private DataTable QueryWithParameters(string sql, params SqlParameter[] parameters)
        {
            using (SqlCommand cmd = new SqlCommand(sql, local_class.p_con))
            {
                // Every call builds new SqlParameter objects, so none is already attached to
                // another command's collection.
                cmd.Parameters.AddRange(parameters);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            string shoukuanfangshi = "";
            // The else-if chain stops at the first failing check, so only one message is shown and
            // focus goes to the field that failed.
            if (youkahao.Text == "")
            {
                local_class.message_stop("请输入卡号！");
                youkahao.Focus();
            }
            else if (youkaming.Text == "")
            {
                local_class.message_stop("请选择卡类名称");
                youkaming.Focus();
            }
            else if (QueryWithParameters("select * from t_kazhong_leixing where ka_name=@ka_name and faxing='发行'", new SqlParameter("@ka_name", youkaming.Text.Trim())).Rows.Count == 0)
            {
                local_class.message_infor("此卡被禁止发行，请另选卡种!");
                youkaming.Focus();
            }
            else if (QueryWithParameters("select * from t_huiyuan_faka where kahao=@kahao", new SqlParameter("@kahao", youkahao.Text.Trim())).Rows.Count != 0)
            {
                local_class.message_stop("会员卡号重复，请仔细查看!");
            }

            else
            {
                // Bank-card mode is forced on and rdbbank_Click is invoked directly, as if the
                // button were clicked, before the amount check below reads rdbbank.Checked.
                rdbbank.Checked = true;
                rdbbank_Click(sender, e);

                if (rdbbank.Checked)
                {
                    if (txtyinlianka.Text == "")
                    {
                        // An empty amount is stored back as "0", so it fails the check below
                        // whenever the fee is above zero.
                        txtyinlianka.Text = "0";
                    }
                    shoukuanfangshi = "银联卡付款";
                    // Change is the paid amount minus the fee. For example, paid "100" and fee
                    // "80" give 20, shown as "20.00"; paid "50" and fee "80" give -30, which is
                    // rejected.
                    double zhaoqian = Convert.ToDouble(txtyinlianka.Text.Trim()) - Convert.ToDouble(youshoufeijine.Text.Trim());
                    if (zhaoqian < 0)
                    {
                        MessageBox.Show("付款金额不能小于收费金额", "系统提示");
                        txtyinlianka.Focus();
                        return;
                    }
                    if (MessageBox.Show("应找金额为" + zhaoqian.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The dialog receives the fee as a decimal, the 办卡 purpose, the customer and clerk
                // details, and Tiaomazhifu2 wrapped in a DqWeituo. ShowDialog blocks until the
                // dialog closes.
                洗衣收银软件普及版.zhifu.Frmweixinzz ss = new 洗衣收银软件普及版.zhifu.Frmweixinzz();
                ss.Money = Convert.ToDecimal(youshoufeijine.Text.Trim());
                ss.Chuchu = 洗衣收银软件普及版.zhifu.AddFang.办卡;
                ss.InfoUi = new 洗衣收银软件普及版.zhifu.ModalUI();
                ss.InfoUi.Gukename = youname.Text.Trim();
                ss.InfoUi.GukePhone = youtel.Text.Trim();
                ss.InfoUi.Vipkahao = youkahao.Text.Trim();
                ss.InfoUi.Ygname = launder.launder_class.local_class.login_name;
                ss.Yinlianfu = new 洗衣收银软件普及版.zhifu.DqWeituo(Tiaomazhifu2);
                ss.ShowDialog();
            }
        }
        #endregion
        #region 二维码卡办卡成功之后的逻辑操作
        /// <summary>
        /// Callback held by the payment dialog. It repeats every check from button10_Click, so the
        /// card is checked again when the rows are written and not only before the dialog opened.
        /// </summary>
        private void Tiaomazhifu2(object sender, EventArgs e)
        {
            string shoukuanfangshi = "";
            if (youkahao.Text == "")
            {
                local_class.message_stop("请输入卡号！");
                youkahao.Focus();
            }
            else if (youkaming.Text == "")
            {
                local_class.message_stop("请选择卡类名称");
                youkaming.Focus();
            }
            else if (QueryWithParameters("select * from t_kazhong_leixing where ka_name=@ka_name and faxing='发行'", new SqlParameter("@ka_name", youkaming.Text.Trim())).Rows.Count == 0)
            {
                local_class.message_infor("此卡被禁止发行，请另选卡种!");
                youkaming.Focus();
            }
            else if (QueryWithParameters("select * from t_huiyuan_faka where kahao=@kahao", new SqlParameter("@kahao", youkahao.Text.Trim())).Rows.Count != 0)
            {
                local_class.message_stop("会员卡号重复，请仔细查看!");
            }
            else
            {

                // If both radio buttons read as checked, both checks run and shoukuanfangshi ends
                // up as the bank value. Either branch can return early and skip all writes.
                if (rdbmoney.Checked)
                {
                    if (txtmoney.Text == "")
                    {
                        txtmoney.Text = "0";
                    }
                    shoukuanfangshi = "现金付款";
                    double zhaoqian = Convert.ToDouble(txtmoney.Text.Trim()) - Convert.ToDouble(youshoufeijine.Text.Trim());
                    if (zhaoqian < 0)
                    {
                        MessageBox.Show("付款金额不能小于收费金额", "系统提示");
                        txtmoney.Focus();
                        return;
                    }
                    if (MessageBox.Show("应找金额为" + zhaoqian.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                if (rdbbank.Checked)
                {
                    if (txtyinlianka.Text == "")
                    {
                        txtyinlianka.Text = "0";
                    }
                    shoukuanfangshi = "银联卡付款";
                    double zhaoqian = Convert.ToDouble(txtyinlianka.Text.Trim()) - Convert.ToDouble(youshoufeijine.Text.Trim());
                    if (zhaoqian < 0)
                    {
                        MessageBox.Show("付款金额不能小于收费金额", "系统提示");
                        txtyinlianka.Focus();
                        return;

                    }
                    if (MessageBox.Show("应找金额为" + zhaoqian.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        return;
                    }
                }


                // Month and day are kept only as a pair. Month "3" with day "15" gives borth
                // "3月15日", while month "3" with a blank day clears both and gives "月日".
                if (youyue.Text.Trim() == "" || youri.Text.Trim() == "")
                {
                    youyue.Text = "";
                    youri.Text = "";
                }

                borth = youyue.Text.Trim() + "月" + youri.Text.Trim() + "日";
                // The member row is always written with kazhong '优惠卡'. Cost fee, amount received
                // and card amount all take the same fee text.
                string insert_chufake_info = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,password,jiezhiriqi,banka_fukuan_type,faka_luming,banka_dianyuan,f_zhekou,quyu_mingcheng) values(@kahao,@huiyuan_name,@ka_name,'优惠卡',@huiyuan_shouji,@huiyuan_shengri,@huiyuan_sex,@huiyuan_dizhi,@ka_chengbenfei,@ka_shishoufei,@kaihu_date,@shenfenzhenghao,@dianming,@banka_jine,@f_month,@f_day,@f_beizhu2,@password,@jiezhiriqi,@banka_fukuan_type,@faka_luming,@banka_dianyuan,@f_zhekou,@quyu_mingcheng)";
                // Convert.ToString of a null SelectedItem yields an empty string, so no area
                // selected stores "".
                string quyu_mingcheng = Convert.ToString(cbb_youhuikaquyu.SelectedItem);
                // The issuing log fixes ka_type to '优惠卡' and writes 0 for both zengkuan and
                // zuishaochongzhi.
                string insert_banka_jilu = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type)values(@kahao,@huiyuan_name,@phone,@ka_name,'优惠卡',@banka,0,0,@banka_date,@dianyuan,@banka_fukuan_type)";
                // The new card number is removed from t_huiyuan_yibuka in the same transaction.
                string delete_sql = "delete from t_huiyuan_yibuka where kahao=@kahao";
                SqlTransaction mytrasaction = null;
                try
                {
                    // The connection is opened explicitly here because BeginTransaction needs an
                    // open connection, and all three commands share it.
                    local_class.p_con.Open();
                    mytrasaction = local_class.p_con.BeginTransaction();
                    // Each command is bound to the same connection and transaction, so the three
                    // statements commit or roll back together.
                    SqlCommand cmd1 = new SqlCommand();
                    cmd1.Transaction = mytrasaction;
                    cmd1.Connection = local_class.p_con;
                    SqlCommand cmd2 = new SqlCommand();
                    cmd2.Transaction = mytrasaction;
                    cmd2.Connection = local_class.p_con;
                    SqlCommand cmd3 = new SqlCommand();
                    cmd3.Transaction = mytrasaction;
                    cmd3.Connection = local_class.p_con;
                    cmd1.CommandText = insert_chufake_info;
                    cmd1.Parameters.AddWithValue("@kahao", youkahao.Text.Trim());
                    cmd1.Parameters.AddWithValue("@huiyuan_name", youname.Text.Trim());
                    cmd1.Parameters.AddWithValue("@ka_name", youkaming.Text.Trim());
                    cmd1.Parameters.AddWithValue("@huiyuan_shouji", youtel.Text.Trim());
                    cmd1.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.Date.ToString());
                    cmd1.Parameters.AddWithValue("@huiyuan_sex", yousex.Text.Trim());
                    cmd1.Parameters.AddWithValue("@huiyuan_dizhi", youaddress.Text.Trim());
                    cmd1.Parameters.AddWithValue("@ka_chengbenfei", youshoufeijine.Text.Trim());
                    cmd1.Parameters.AddWithValue("@ka_shishoufei", youshoufeijine.Text.Trim());
                    cmd1.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
                    cmd1.Parameters.AddWithValue("@shenfenzhenghao", youshenfenzheng.Text.Trim());
                    cmd1.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
                    cmd1.Parameters.AddWithValue("@banka_jine", youshoufeijine.Text.Trim());
                    cmd1.Parameters.AddWithValue("@f_month", youyue.Text.Trim());
                    cmd1.Parameters.AddWithValue("@f_day", youri.Text.Trim());
                    cmd1.Parameters.AddWithValue("@f_beizhu2", borth.ToString());
                    cmd1.Parameters.AddWithValue("@password", youmima.Text.Trim().ToString());
                    cmd1.Parameters.AddWithValue("@jiezhiriqi", youshiyounianxian.Value.ToString());
                    cmd1.Parameters.AddWithValue("@banka_fukuan_type", shoukuanfangshi);
                    cmd1.Parameters.AddWithValue("@faka_luming", F_main.luming ?? "");
                    cmd1.Parameters.AddWithValue("@banka_dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmd1.Parameters.AddWithValue("@f_zhekou", lblzhelv.Text.Trim());
                    cmd1.Parameters.AddWithValue("@quyu_mingcheng", quyu_mingcheng);
                    cmd2.CommandText = insert_banka_jilu;
                    // The log uses the untrimmed text of number, name, phone and card name, while
                    // the member row uses trimmed values.
                    cmd2.Parameters.AddWithValue("@kahao", youkahao.Text);
                    cmd2.Parameters.AddWithValue("@huiyuan_name", youname.Text);
                    cmd2.Parameters.AddWithValue("@phone", youtel.Text);
                    cmd2.Parameters.AddWithValue("@ka_name", youkaming.Text);
                    cmd2.Parameters.AddWithValue("@banka", youshoufeijine.Text.Trim());
                    cmd2.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
                    cmd2.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmd2.Parameters.AddWithValue("@banka_fukuan_type", shoukuanfangshi);
                    cmd3.CommandText = delete_sql;
                    cmd3.Parameters.AddWithValue("@kahao", youkahao.Text);
                    // Order is member row, then log, then delete. An exception in any of them
                    // jumps to the catch block before Commit, so nothing is kept.
                    cmd1.ExecuteNonQuery();
                    cmd2.ExecuteNonQuery();
                    cmd3.ExecuteNonQuery();
                    mytrasaction.Commit();
                    local_class.p_con.Close();
                    // huiyuan_kahao is set before print(0) is called and after the connection is
                    // closed.
                    huiyuan_kahao = youkahao.Text.Trim().ToString();
                    print(0);
                    // OpenQianXiang runs only when the ifview value read from chuansongdai
                    // contains "是".
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        Comment.OpenQianXiang();
                    }
                }
                catch
                {
                    // Rollback has its own empty catch, so a failed rollback still lets the
                    // connection close. The method then returns, and voice, SMS and printer output
                    // are skipped.
                    if (local_class.p_con.State != ConnectionState.Closed)
                    {
                        try { if (mytrasaction != null) mytrasaction.Rollback(); } catch { }
                        local_class.p_con.Close();
                    }
                    local_class.message_erro("系统出错！");
                    return;
                }
                // With card "金卡" and rate "85" the text becomes "您的金卡已办理成功,当前打折比率为 85%!".
                string str_shuoming = "您的" + youkaming.Text.Trim() + "已办理成功,";
                str_shuoming = str_shuoming + "当前打折比率为 " + lblzhelv.Text.Trim() + "%!";
                try
                {
                    #region 播放语音

                    // Voice errors are swallowed so they cannot stop the SMS and printer steps
                    // after a card was already saved.
                    voiceclass sound = new voiceclass();
                    sound.playsound(str_shuoming);
                    #endregion
                }
                catch { }
                #region SIM卡短信发送提醒

                // SMS runs only when isfakafs is set and a link type is configured. Any type other
                // than "短信猫连接" takes the gateway path.
                if (GsmSend.isfakafs)
                {
                    if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                    {
                        if (GsmSend.GetLinkWays != "短信猫连接")
                        {
                            string strSql = "select * from t_huiyuan_faka where kahao =@kahao";
                            // The new row is read back so that the stored ka_name, kaneiyue and
                            // bankazengkuan values are passed to WangGuanFaSong with the phone
                            // number.
                            DataTable dtYue = QueryWithParameters(strSql, new SqlParameter("@kahao", youkahao.Text.Trim()));
                            if (dtYue != null && dtYue.Rows.Count > 0)
                            {
                                WangGuanFaSong(dtYue.Rows[0]["ka_name"].ToString(), dtYue.Rows[0]["kaneiyue"].ToString(), dtYue.Rows[0]["bankazengkuan"].ToString(), youtel.Text.Trim());
                            }
                        }
                        else
                        {
                            // The modem path works through static GsmSend fields: phone, send type
                            // and message text are set first, then SendInfo.AutoSend is called.
                            GsmSend.telephone = youtel.Text.Trim();
                            string Huiyuan_Name = local_class.p_fieldvalue(" select  huiyuan_name from  t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "huiyuan_name");
                            GsmSend.sendtype = "发卡";
                            string manname = Comment.GetManOrManmen(youname.Text, youtel.Text.Trim());
                            // The message is the greeting from GetManOrManmen, then the card
                            // number, card name and discount rate, then the configured fakacontent
                            // text.
                            GsmSend.sendinfo = manname + "您好，您卡号为" + youkahao.Text.Trim() + "的" + youkaming.Text.Trim() + "已成功办理,当前打折比率为 " + lblzhelv.Text.Trim() + "%!" + GsmSend.fakacontent;
                            SendInfo.AutoSend();

                        }
                    }
                }

                #endregion
                
                #region 条码打印机
                // Three characters, ESC, 's' and '3', are passed to com_send with their length.
                string s3 = "\u001B" + "s" + "3";
                com_send(s3, s3.Length);

                //ESC "Q" "A" n CR
                string s4 = "\u001B" + "Q" + "A" + youshoufeijine.Text.Trim() + '\r';
                // The fee text sits between "ESC Q A" and a carriage return. A fee of "100" gives
                // 7 characters: ESC, Q, A, 1, 0, 0, CR.
                com_send(s4, s4.Length);
                local_class.message_infor("发卡成功!");
                // After the success message the inputs are cleared and the card-number text is
                // selected with focus, ready for the next card.
                ClearComCopntrol();
                youkahao.SelectAll();
                youkahao.Focus();
                #endregion

            }
        }

        #endregion
        #region 优惠办卡现金付款
        private void button9_Click(object sender, EventArgs e)
        {
            // Only creates a PrintSaoma and calls MyPrintSaoma; no form field is read or changed.
            launder.Zhifuinfo.PrintSaoma sm = new launder.Zhifuinfo.PrintSaoma();
            sm.MyPrintSaoma();
        }
        #endregion
        #region 划线支付办卡二维码支付
        private void button8_Click(object sender, EventArgs e)
        {
            // When IsBack returns true the handler returns before any check.
            if (launder.launder_class.local_class.IsBack()) { return; }
            if (chukaming.Text == "")
            {
                local_class.message_stop("请选择卡名称");
                chukaming.Focus();
            }
            else
            {
                // When LotIssueCard returns true the handler returns here and nothing below runs.
                if (LotIssueCard())
                {
                    return;
                }
                string shoukuanfangshi = "";
                #region okcode

                // A card number is required only when chufakalei is not at index 0; at index 0 a
                // blank number passes this check.
                if (chukahao.Text.Trim() == "" && chufakalei.SelectedIndex != 0)
                {
                    local_class.message_stop("请输入卡号！");
                    chukahao.Focus();

                }

                else if (QueryWithParameters("select * from t_kazhong_leixing where ka_name=@ka_name and faxing='发行'", new SqlParameter("@ka_name", chukaming.Text.Trim())).Rows.Count == 0)
                {
                    local_class.message_stop("此卡被禁止发行，请另选卡种!");
                    chukaming.Focus();
                }
                else
                {
                    // A blank number that matches existing rows is not treated as a duplicate;
                    // only a non-blank match stops the handler.
                    if (QueryWithParameters("select * from t_huiyuan_faka where kahao=@kahao", new SqlParameter("@kahao", chukahao.Text.Trim())).Rows.Count != 0)
                    {
                        if (chukahao.Text.Trim() != "")
                        {
                            local_class.message_stop("会员卡号重复，请仔细查看!");
                            chukahao.Focus();
                            return;
                        }

                    }

                    // radioButton2 is forced on and its click handler is invoked directly before
                    // the amount check reads it, as in button10_Click.
                    radioButton2.Checked = true;
                    radioButton2_Click(sender, e);

                    if (radioButton2.Checked)
                    {
                        if (txtchuzhibank.Text == "")
                        {
                            txtchuzhibank.Text = "0";
                        }
                        shoukuanfangshi = "银联卡付款";
                        // For example, paid "200" and fee "150" give change 50, shown as "50.00";
                        // paid "100" and fee "150" give -50 and the message names 150 as the
                        // amount due.
                        double zhaoqian = Convert.ToDouble(txtchuzhibank.Text.Trim()) - Convert.ToDouble(chushoufeijine.Text.Trim());
                        if (zhaoqian < 0)
                        {

                            MessageBox.Show("你的付款金额不足，应付款" + chushoufeijine.Text.Trim() + "元！", "系统提示");
                            txtchuzhibank.Focus();
                            return;

                        }
                        if (MessageBox.Show("应找金额为" + zhaoqian.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Same dialog setup as button10_Click, but with the chu* values and
                    // tiaomazhifu3 as the callback.
                    洗衣收银软件普及版.zhifu.Frmweixinzz ss = new 洗衣收银软件普及版.zhifu.Frmweixinzz();
                    ss.Money = Convert.ToDecimal(chushoufeijine.Text.Trim());
                    ss.Chuchu = 洗衣收银软件普及版.zhifu.AddFang.办卡;
                    ss.InfoUi = new 洗衣收银软件普及版.zhifu.ModalUI();
                    ss.InfoUi.Gukename = chuname.Text.Trim();
                    ss.InfoUi.GukePhone = chutel.Text.Trim();
                    ss.InfoUi.Vipkahao = chukahao.Text.Trim();
                    ss.InfoUi.Ygname = launder.launder_class.local_class.login_name;
                    ss.Yinlianfu = new 洗衣收银软件普及版.zhifu.DqWeituo(tiaomazhifu3);
                    ss.ShowDialog();
                }
                #endregion
            }
        }
        #endregion
    }
}
