/*
 * Sells a stored-value membership card from this form. bt_chuzhika_Click checks the card type, the
 * number and the payment, and may write the member data onto an IC card. It then inserts the
 * t_huiyuan_faka and t_banka rows and deletes any t_huiyuan_yibuka row for the number, all in one
 * transaction. After commit it prints, may open the cash drawer, plays a voice message and sends
 * an SMS. WritIcCard writes the card through Cls_IC4442 when DcCardfei has no device, and it may
 * overwrite the chukahao box with the number already stored on the card. SqlText doubles single
 * quotes for the values spliced into every SQL string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Maticsoft.DBUtility;
using launder.launder_class;
using System.Text;
using System.Drawing.Printing;
using System.Security.Cryptography;
using launder.短信发送模块;

namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        /// <summary>
        /// 确认出售会员卡
        /// </summary>
        private void bt_chuzhika_Click(object sender, EventArgs e)
        {
            // When local_class.IsBack() returns true, the click ends before any check, prompt or
            // write.
            if (local_class.IsBack())
                return;
            if (chukaming.Text == "")
            {
                local_class.message_stop("请选择卡名称");
                chukaming.Focus();
                return;
            }
            // When LotIssueCard returns true, the handler stops here, so none of the single-card
            // checks, payment prompts, card writes or inserts below run.
            if (LotIssueCard())
            {
                return;
            }

            string fukufangshi = "";
            // A typed number is required only when chufakalei's selected index is not 0; at index
            // 0 an empty chukahao passes this check, and the IC branch may fill it later from the
            // card.
            if (chukahao.Text.Trim() == "" && (chufakalei.SelectedIndex != 0))
            {
                local_class.message_stop("请输入卡号！");
                chukahao.Focus();
                return;
            }
            // p_dataIsNull is compared with zero, so a zero result means no t_kazhong_leixing row
            // with this card name is marked 发行, and the card type is refused.
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "' and faxing='发行'") == 0)
            {
                local_class.message_stop("此卡被禁止发行，请另选卡种!");
                chukaming.Focus();
                return;
            }
            // A match counts as a duplicate only when chukahao is not empty, so an empty number is
            // never rejected here.
            if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(chukahao.Text.Trim()) + "'") != 0)
            {
                if (chukahao.Text.Trim() != "")
                {
                    local_class.message_stop("会员卡号重复，请仔细查看!");
                    chukahao.Focus();
                    return;
                }
            }

            if (radioButton1.Checked)//现金付款
            {
                if (chuxianjinfukuan.Text == "")
                {
                    chuxianjinfukuan.Text = "0";
                }
                fukufangshi = "现金付款";
                double zhaoling;
                zhaoling = Convert.ToDouble(chuxianjinfukuan.Text.Trim()) - Convert.ToDouble(chushoufeijine.Text.Trim());
                if (zhaoling < 0)
                {
                    MessageBox.Show("你的付款金额不足，应付款" + chushoufeijine.Text.Trim() + "元！", "系统提示");
                    chuxianjinfukuan.Focus();
                    return;
                }
                if (MessageBox.Show("应找金额为" + zhaoling.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Same check as the cash path, with the paid amount read from txtchuzhibank and the
            // payment stored as 银联卡付款.
            if (radioButton2.Checked)//银联卡付款
            {
                if (txtchuzhibank.Text == "")
                {
                    txtchuzhibank.Text = "0";
                }
                fukufangshi = "银联卡付款";
                double zhaoling;
                zhaoling = Convert.ToDouble(txtchuzhibank.Text.Trim()) - Convert.ToDouble(chushoufeijine.Text.Trim());
                if (zhaoling < 0)
                {
                    MessageBox.Show("你的付款金额不足，应付款" + chushoufeijine.Text.Trim() + "元！", "系统提示");
                    txtchuzhibank.Focus();
                    return;
                }
                if (MessageBox.Show("应找金额为" + zhaoling.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
            }

            string sql_huiyuan = "";
            // If either month or day is blank, both are cleared, so borth2 becomes just "月日"
            // instead of half a date. For example, month "3" and an empty day gives "月日".
            if (chuyue.Text.Trim() == "" || churi.Text.Trim() == "")
            {
                chuyue.Text = "";
                churi.Text = "";
            }
            // borth2 is stored in f_beizhu2 by the member insert, while the raw month and day go
            // into f_month and f_day.
            borth2 = chuyue.Text.Trim() + "月" + churi.Text.Trim() + "日";
            double shoufeijine = Convert.ToDouble(chushoufeijine.Text.Trim());
            decimal keyongjine = 0;
            decimal zenkuan = 0;
            // An empty bonus box is set to "0" here, before any card write, so WritIcCard later
            // writes "0" and not an empty string.
            if (txtAddMoney.Text == "")
            {
                txtAddMoney.Text = "0";
            }
            // Bonus and usable balance are parsed as decimal; text that is not a number throws
            // FormatException before anything is written.
            zenkuan = Convert.ToDecimal(txtAddMoney.Text);
            keyongjine = Convert.ToDecimal(chukeyongjine.Text.Trim());
            // chengbenfei goes into ka_shishoufei and shoufeijine into banka_jine; both are parsed
            // from chushoufeijine.
            double chengbenfei = Convert.ToDouble(chushoufeijine.Text.Trim());
            // cheap is copied from the card-type row into the member row; a null result becomes an
            // empty string through SqlText.
            string cheap = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "cheap");
            // For IC cards the card is written before the database transaction, so if the insert
            // later throws, the card keeps what was written.
            if (chufakalei.Text.Trim() == "IC卡")
            {

                // An ic_read value of "1" turns the IC module off, per the comment below. The sale
                // then goes ahead without touching the card, so it needs a typed number. If the
                // value is null, nothing is written either.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
                {
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString() == "1")
                    {
                        //不启用IC模块
                        if (chukahao.Text.Trim() == "")
                        {
                            local_class.message_stop("请输入卡号！");
                            chukahao.Focus();
                            return;
                        }
                    }
                    else
                    {
                        // A DcCardfei.IcDev of -1 or lower routes the write to WritIcCard;
                        // otherwise DcCardfei reads the card and the Card fields are checked.
                        if (DcCardfei.IcDev > -1)
                        {
                            DcCardfei.readCard();
                            // The checks after readCard use DcCardfei.m1kaxuliehao and Card's
                            // fields; an empty serial means no card was detected, and Card.Clear
                            // resets the read data before returning.
                            if (DcCardfei.m1kaxuliehao == "")
                            {
                                Card.Clear();
                                local_class.message_erro("没有检测到卡！");
                                return;
                            }
                            // An empty vipShop on the card is refused as an uninitialised card.
                            if (Card.vipShop == "")
                            {
                                Card.Clear();
                                local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                return;
                            }

                            // When the card holds no number, the typed chukahao is used. When it
                            // holds one, that number wins and is copied into chukahao, after the
                            // lost and duplicate checks.
                            string Vipka = Card.vipCard;
                            if (Vipka.Trim() == "")
                            {
                                if (chukahao.Text.Trim() == "")
                                {
                                    MessageBox.Show("请输入卡号！");
                                    Card.Clear();
                                    chukahao.Focus();
                                    return;
                                }
                                Vipka = chukahao.Text.Trim();// 卡内无卡号，可以进行发卡

                            }
                            else
                            {
                                // local_class.huiyuan_kahao is set to the card's number before the
                                // lookup; a guashi of "1" refuses the sale with the lost-card
                                // message.
                                launder_class.local_class.huiyuan_kahao = Card.vipCard;
                                string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + SqlText(launder_class.local_class.huiyuan_kahao) + "'", "t_huiyuan_faka", "guashi");
                                if (guashi == "1")
                                {
                                    Card.Clear();
                                    local_class.message_erro("此卡为挂失状态应当回收！");
                                    return;
                                }
                                // The duplicate check uses the number read from the card and puts
                                // that number into chukahao so the user can see it.
                                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(Vipka) + "'") != 0)
                                {
                                    local_class.message_stop("会员卡号重复，请换卡!");
                                    chukahao.Text = Vipka;
                                    chukahao.Focus();
                                    return;
                                }
                                string cardname = Card.vipCardName;
                                // A non-empty card name on the card means it was issued before;
                                // answering No leaves the card untouched.
                                if (cardname != "")
                                {
                                    if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        Card.Clear();
                                        return;
                                    }
                                }
                                chukahao.Text = Vipka;////卡内有卡号，以卡内卡号为主继续进行发卡
                            }

                            //是否允许充值
                            int flag = 0;
                            if (ckb_yunxuchongzhi.Checked)
                            {
                                flag = 1;
                            }
                            // OutUp gets "1" when ckb_yunxuchongzhi is checked and "0" otherwise.
                            Card.OutUp = flag.ToString();

                            //开始操作的IC卡
                            Card.vipCardName = chukaming.Text.Trim();
                            Card.vipZhekou = chuyouhuibilv.Text.Trim().ToString();
                            Card.vipLeaveMoney = keyongjine.ToString();
                            Card.vipName = chuname.Text.Trim();//姓名
                            Card.vipPhone = chutel.Text.Trim().ToString();
                            Card.vipUseMoney = "0";
                            Card.vipNummber = "0";
                            Card.faka_luming = F_main.luming.Trim().ToString();
                            Card.vipLeaveZeng = zenkuan.ToString();
                            Card.vipCard = chukahao.Text.Trim().ToString();
                            Card.vipKazhong = "储值";
                            // A failed writeCard stops the sale before any database row is
                            // written.
                            if (!DcCardfei.writeCard())
                            {
                                local_class.message_infor("发卡失败，请重新发卡!");
                                return;
                            }
                            chuzhika_type = "IC卡";
                        }
                        else
                        {
                            // WritIcCard sets chuzhika_type itself when it returns true.
                            if (!WritIcCard())
                            {
                                local_class.message_infor("发卡失败，请重新发卡!");
                                return;
                            }
                        }
                    }
                }

            }
            else if (chufakalei.Text.Trim() == "磁条卡")
            {
                // Magnetic cards get no card write; only the type is recorded.
                chuzhika_type = "磁条卡";
            }
            else
            {
                // Any other text in chufakalei refills its items with the two supported types and
                // stops.
                local_class.message_erro("请选择发卡类型！");
                chufakalei.Items.Clear();
                chufakalei.Items.Add("IC卡");
                chufakalei.Items.Add("磁条卡");
                chufakalei.Focus();
                return;
            }

            // cent is a divisor read from the 储值卡 card-type row; empty or null becomes 0. With
            // vipcent 0 the points stay 0, so no division by zero happens. For example, vipcent 10
            // and a chuchongzhijine of 500 gives 50 points, plus any cent already stored on this
            // number. An empty chuchongzhijine makes float.Parse throw.
            string cent = local_class.p_fieldvalue("select cent from t_kazhong_leixing where ka_leixing='储值卡'", "t_kazhong_leixing", "cent");
            if (cent == null || cent == "") cent = "0";
            float vipcent = float.Parse(cent);
            float cherishCard_money = 0;
            if (vipcent != 0)
            {
                if (string.IsNullOrEmpty(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + SqlText(chukahao.Text.Trim()) + "'", "t_huiyuan_faka", "cent")))
                {
                    cherishCard_money = 0;
                }
                else
                {
                    cherishCard_money = float.Parse(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + SqlText(chukahao.Text.Trim()) + "'", "t_huiyuan_faka", "cent").ToString());
                }
                cherishCard_money += (float.Parse(chuchongzhijine.Text.Trim())) / vipcent;
            }
            // Text values go through SqlText, and the two fee fields are bound as parameters.
            // Numbers are spliced with the current culture's ToString. keyongjine fills both
            // ka_keyongfei and kaneiyue, and zenkuan fills f_zengkuan, f_leijizeng and
            // bankazengkuan. huiyuan_shengri receives today's date. fukufangshi is one of the
            // fixed literals above or empty.
            sql_huiyuan = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,ka_yingshoufei,ka_keyongfei,kaneiyue,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,f_zengkuan,cheap,chongzhi_date,password,f_zhekou,banka_fukuan_type,chuzhika_type,faka_luming,banka_dianyuan,f_leijizeng,bankazengkuan,jiezhiriqi,cent,quyu_mingcheng) values('" + SqlText(chukahao.Text.Trim()) + "','" + SqlText(chuname.Text.Trim()) + "','" + SqlText(chukaming.Text.Trim()) + "','储值卡','" + SqlText(chutel.Text.Trim()) + "','" + DateTime.Now.Date.ToString() + "','" + SqlText(chusex.Text.Trim()) + "','" + SqlText(chuadress.Text.Trim()) + "',@ka_chengbenfei," + chengbenfei + ",@ka_yingshoufei," + keyongjine.ToString() + "," + keyongjine.ToString() + ",'" + System.DateTime.Now.ToString() + "','" + SqlText(chushenfenzhenghao.Text.Trim()) + "','" + SqlText(F_main.fendian_name) + "'," + shoufeijine + ",'" + SqlText(chuyue.Text.Trim()) + "','" + SqlText(churi.Text.Trim()) + "','" + SqlText(borth2.ToString()) + "'," + zenkuan + ",'" + SqlText(cheap) + "','" + DateTime.Now.ToString() + "','" + SqlText(chumima.Text.Trim()) + "','" + SqlText(chuyouhuibilv.Text.Trim()) + "','" + fukufangshi + "','" + chuzhika_type + "','" + SqlText(F_main.luming) + "','" + SqlText(launder_class.local_class.login_name) + "'," + zenkuan + "," + zenkuan + ",'" + SqlText(dateTimeqixian.Text) + "'," + cherishCard_money + ",'" + SqlText(Convert.ToString(cbb_chuzhiquyu.SelectedItem)) + "')";

            // The sale record stores the fee and bonus as quoted strings, together with the login
            // name of the operator.
            string saveSql = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type)values('" + SqlText(chukahao.Text) + "','" + SqlText(chuname.Text) + "','" + SqlText(chutel.Text) + "','" + SqlText(chukaming.Text) + "','储值卡','" + shoufeijine + "','" + zenkuan + "','" + SqlText(zuishaochongzhi.Text) + "','" + System.DateTime.Now.ToString() + "','" + SqlText(launder_class.local_class.login_name) + "','" + fukufangshi + "')";
            // Removes this number from t_huiyuan_yibuka in the same transaction as the inserts.
            string delSql = "delete from t_huiyuan_yibuka where kahao='" + SqlText(chukahao.Text) + "'";

            // p_con is a shared connection: it is opened here and closed in finally. ADO.NET's
            // Open throws InvalidOperationException if the connection is already open.
            local_class.p_con.Open();
            SqlTransaction mysqlTransaction = local_class.p_con.BeginTransaction();
            SqlCommand com1 = new SqlCommand();
            com1.Transaction = mysqlTransaction;
            com1.Connection = local_class.p_con;
            SqlCommand com2 = new SqlCommand();
            com2.Transaction = mysqlTransaction;
            com2.Connection = local_class.p_con;
            SqlCommand com3 = new SqlCommand();
            com3.Transaction = mysqlTransaction;
            com3.Connection = local_class.p_con;
            com3.CommandText = saveSql;
            com1.CommandText = sql_huiyuan;
            // The parameters are bound as strings taken from chuchengbenfei and chushoufeijine;
            // SQL Server converts them to the column types.
            com1.Parameters.AddWithValue("@ka_chengbenfei", chuchengbenfei.Text.Trim());
            com1.Parameters.AddWithValue("@ka_yingshoufei", chushoufeijine.Text.Trim());
            com2.CommandText = delSql;
            try
            {
                // The order is member row, then sale record, then delete. Any exception rolls back
                // all three and is rethrown, so printing, SMS and the success message are skipped.
                com1.ExecuteNonQuery();
                com3.ExecuteNonQuery();
                com2.ExecuteNonQuery();
                mysqlTransaction.Commit();
            }
            catch
            {
                mysqlTransaction.Rollback();
                throw;
            }
            finally
            {
                local_class.p_con.Close();
            }
            huiyuan_id = 0;//发行新卡没有主键连接信息，默认赋值0即可，不影响原有功能
            huiyuan_kahao = chukahao.Text.Trim().ToString();//发行新卡存储会员卡号

            #region 卡打印

            // Two control strings beginning with ESC (char 27) are sent through com_send before
            // print(0). The second one carries the fee text and ends with a carriage return.
            string s = (char)27 + "s" + "3";
            com_send(s, s.Length);
            string stop = (char)27 + "Q" + "A" + chushoufeijine.Text.Trim() + (char)13;
            com_send(stop, stop.Length);
            print(0);

            //是否启用钱箱
            string ss = local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview");
            // The cash drawer opens only when chuansongdai.ifview contains 是.
            if (ss.IndexOf("是") != -1)
            {
                Comment.OpenQianXiang();
            }

            #region 语音播报消费信息
            // Zero amounts are left out of the message. For example, balance 500 and bonus 0 gives
            // only the balance part. Any exception from the voice class is swallowed so the sale
            // still completes.
            string voiceMsg = "您的" + chukaming.Text.Trim() + "办理成功,";
            if (keyongjine > 0)
            {
                voiceMsg += "当前卡内余额" + keyongjine.ToString() + "元,";
            }
            if (zenkuan > 0)
            {
                voiceMsg += "赠款余额" + zenkuan.ToString() + "元";
            }
            try
            {
                voiceclass voice = new voiceclass();
                voice.playsound(voiceMsg);

            }
            catch
            {
            }
            #endregion

            //短信息提示
            if (GsmSend.isfakafs == true)
            {
                // For a gateway link, the member row is read back from the database so the SMS
                // uses the stored kaneiyue and bankazengkuan. For the modem link, the GsmSend
                // static fields are set before SendInfo.AutoSend is called.
                if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                {
                    if (GsmSend.GetLinkWays != "短信猫连接")
                    {
                        // If the row is not found, no SMS is sent and the sale still reports
                        // success.
                        string sql = "select * from t_huiyuan_faka where kahao ='" + SqlText(chukahao.Text.Trim()) + "'";
                        DataTable DthuiyuanInfo = Maticsoft.DBUtility.DALSQL.Query(sql).Tables[0];

                        if (DthuiyuanInfo != null && DthuiyuanInfo.Rows.Count > 0)
                        {
                            WangGuanFaSong(DthuiyuanInfo.Rows[0]["ka_name"].ToString(), DthuiyuanInfo.Rows[0]["kaneiyue"].ToString(), DthuiyuanInfo.Rows[0]["bankazengkuan"].ToString(), chutel.Text.Trim());

                        }

                    }
                    else
                    {
                        launder.launder_class.GsmSend.telephone = chutel.Text.Trim();//设置接受者的手机号
                        launder.launder_class.GsmSend.sendtype = "发卡";
                        // GetManOrManmen receives the name and phone, and its result starts the
                        // modem message, followed by the fixed text and GsmSend.fakacontent.
                        string manname = Comment.GetManOrManmen(chuname.Text, chutel.Text.Trim());
                        launder.launder_class.GsmSend.sendinfo = manname + "您好，您卡号为" + chukahao.Text.Trim() + "的" + chukaming.Text.Trim() + "已成功办理,当前卡内余额：" + keyongjine.ToString() + "元,赠款余额" + zenkuan + "元。" + launder.launder_class.GsmSend.fakacontent;
                        //配置短信息信息用于短信发送
                        launder.短信发送模块.SendInfo.AutoSend();
                    }
                }
            }

            // The form is reset after the success message, and ClearKahao leaves chukahao empty
            // whichever card type was used.
            local_class.message_infor("发卡成功！");
            ClearComCopntrol();

            if (chufakalei.Text.Trim() == "IC卡")
            {
                chukahao.Text = "";
            }
            chukahao.SelectAll();
            chukahao.Focus();
            ClearKahao();
            #endregion
        }


        private void ClearKahao()
        {
            // Empties chukahao.
            chukahao.Text = "";
        }

        private static string SqlText(string value)
        {
            // Doubles every single quote so the value stays inside a quoted SQL literal; for
            // example, a'b becomes a''b. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }



        #region 短信发送
        private void WangGuanFaSong(string kaming, string kaneiyue, string shouji)
        {

            // This version's message holds the card name and balance only; it is sent through
            // DuanXinHelp with the GsmSend gateway server, user and password, tagged 发卡.
            string strValue = string.Format("恭喜您已经成为我们的{0}会员,当前卡内余额{1}元。", kaming, kaneiyue);

            launder.短信发送模块.DuanXinHelp xiaoxifasong = new launder.短信发送模块.DuanXinHelp();

            xiaoxifasong.DuanXinFaSong(shouji, strValue, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "发卡");

        }

        private void WangGuanFaSong(string kaming, string kaneiyue, string zkmoney, string shouji)
        {

            // This version adds the bonus amount to the message. The click handler calls it with
            // values read back from t_huiyuan_faka.
            string strValue = string.Format("恭喜您已经成为我们的{0}会员,当前卡内余额{1}元,赠款金额{2}元。", kaming, kaneiyue, zkmoney);

            launder.短信发送模块.DuanXinHelp xiaoxifasong = new launder.短信发送模块.DuanXinHelp();

            xiaoxifasong.DuanXinFaSong(shouji, strValue, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "发卡");

        }
        #endregion



        //写IC卡部分
        private bool WritIcCard()
        {
            // WritIcCard returns true only after every read and write reports 0, and it then sets
            // chuzhika_type. Each failure shows a message, calls IC_Down and IC_ExitComm, and
            // returns false. Writes run one after another with no undo, so a failure midway leaves
            // the earlier fields on the card.
            int m_Device;
            short icdev;
            byte[] rDatabuf = new byte[200];
            //初始化项目
            m_Device = Cls_IC4442.IC_InitComm(100);
            // A handle of 0 or less from IC_InitComm means the reader could not be opened.
            if (m_Device <= 0)
            {
                MessageBox.Show("请检查读卡器连接！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            icdev = Cls_IC4442.IC_InitType(m_Device, 0x10);
            // A nonzero IC_InitType result is reported as "not an SLE4442 card".
            if (icdev != 0)
            {
                MessageBox.Show("不是SLE4442卡");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            icdev = Cls_IC4442.IC_DevBeep(m_Device, 10);
            icdev = Cls_IC4442.IC_Status(m_Device);
            // IC_Status 1 means a reader is connected but has no card; any other nonzero value is
            // treated as a connection error.
            if (icdev == 1)
            {
                MessageBox.Show("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            if (icdev != 0)
            {
                MessageBox.Show("读写器连接错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            icdev = Cls_IC4442.IC_CheckPass_4442hex(m_Device, "66BBEE");
            // The password check must pass before the card accepts the writes that follow.
            if (icdev != 0)
            {
                local_class.message_erro("IC卡校验密码不正确！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            // This trimmed text is compared with F_main.fendian_name, and a match is written back
            // to the card.
            icdev = Cls_IC4442.IC_Read(m_Device, 0x29, 180, rDatabuf);
            if (icdev != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            string icReadMes = System.Text.Encoding.Default.GetString(rDatabuf);
            string icfendianming = icReadMes.Trim().ToString();
            if (icfendianming.ToString() == F_main.fendian_name)
            {
                icdev = Cls_IC4442.IC_Write(m_Device, 30, 0x2d, icfendianming);
                if (icdev != 0)
                {
                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    return false;
                }
            }
            icdev = Cls_IC4442.IC_Read(m_Device, 30, 0x2d, rDatabuf);
            if (icdev != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            string ic_dianming2 = System.Text.Encoding.Default.GetString(rDatabuf);
            // The text before the first NUL is kept; if there is no NUL, the whole trimmed text is
            // used.
            if (ic_dianming2.Trim().IndexOf("\0") == -1)
            {
                ic_dianming2 = ic_dianming2.Trim().ToString();
            }
            else
            {
                ic_dianming2 = ic_dianming2.Substring(0, ic_dianming2.Trim().IndexOf("\0")).Trim();
            }
            // A store name matching F_main.fendian_name is written again at another position;
            // otherwise nothing is written here.
            if (ic_dianming2 == F_main.fendian_name)//判断是不是专用卡，是的话升级
            {
                icdev = Cls_IC4442.IC_Write(m_Device, 30, 25, ic_dianming2);
                if (icdev != 0)
                {

                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    return false;
                }
            }
            //写会员卡号

            string icreadkahao = "";
            // The buffer is cleared first so bytes left from the earlier reads cannot appear in
            // the card number.
            Array.Clear(rDatabuf, 0, rDatabuf.Length);
            icdev = Cls_IC4442.IC_Read(m_Device, 8, 12, rDatabuf); //12字节，读卡号
            if (icdev != 0)
            {
                local_class.message_erro("读卡号错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            icreadkahao = System.Text.Encoding.Default.GetString(rDatabuf);//结束符前为有用信息
            // Substring needs a NUL in the buffer. The buffer is cleared before the read, so a NUL
            // follows the 12 read bytes.
            icreadkahao = icreadkahao.Substring(0, icreadkahao.Trim().IndexOf("\0")).Trim();
            //卡号读出乱码须捡空格
            icreadkahao = icreadkahao.Replace("\uF8F5", "");

            // A blank card number is replaced by the typed chukahao; if both are empty, the write
            // stops. A card that already holds a number is checked for duplicates and for a
            // previous issue, and then its number replaces chukahao.
            if (icreadkahao.Trim() == "")
            {
                if (chukahao.Text == "")
                {
                    MessageBox.Show("请输入卡号！");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    chukahao.Focus();
                    return false;
                }
                icdev = Cls_IC4442.IC_Write(m_Device, 8, 12, chukahao.Text.Trim().ToString());    //12字节，卡号
                if (icdev != 0)
                {
                    MessageBox.Show("写卡号错误！");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    return false;
                }
            }
            else
            {
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(icreadkahao) + "'") != 0)
                {
                    local_class.message_stop("会员卡号重复，请换卡!");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    chukahao.Text = icreadkahao;
                    chukahao.Focus();
                    return false;
                }
                //读卡名
                string readkaming = "";
                // rDatabuf is read again for the card name; a non-empty name means the card was
                // issued before and asks before overwriting.
                icdev = Cls_IC4442.IC_Read(m_Device, 195, 15, rDatabuf);//15字节，读卡名
                if (icdev != 0)
                {
                    local_class.message_erro("读会员卡名错误！");
                    Cls_IC4442.IC_Down(m_Device);
                    Cls_IC4442.IC_ExitComm(m_Device);
                    return false;
                }
                readkaming = System.Text.Encoding.Default.GetString(rDatabuf);
                readkaming = readkaming.Substring(0, readkaming.Trim().IndexOf("\0")).Trim();
                if (readkaming != "")
                {
                    if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                    {
                        Cls_IC4442.IC_Down(m_Device);
                        Cls_IC4442.IC_ExitComm(m_Device);
                        return false;
                    }
                }
                chukahao.Text = icreadkahao;
            }
            //写姓名
            icdev = Cls_IC4442.IC_Write(m_Device, 80, 20, chuname.Text.Trim().ToString());//20字节，姓名
            if (icdev != 0)
            {
                MessageBox.Show("写姓名错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            //写联系方式
            icdev = Cls_IC4442.IC_Write(m_Device, 105, 20, chutel.Text.Trim().ToString());    //20字节，联系方式
            if (icdev != 0)
            {
                MessageBox.Show("写联系方式错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            //写消费次数
            icdev = Cls_IC4442.IC_Write(m_Device, 130, 10, "0");   //消费次数
            if (icdev != 0)
            {
                MessageBox.Show("写消费次数错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            //写IC卡开卡金额
            icdev = Cls_IC4442.IC_Write(m_Device, 145, 15, chukeyongjine.Text.Trim());     //15字节，开卡金额
            if (icdev != 0)
            {
                MessageBox.Show("写剩余金额错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            //写消费金额
            icdev = Cls_IC4442.IC_Write(m_Device, 165, 15, "0");    //消费金额
            if (icdev != 0)
            {
                MessageBox.Show("写消费金额错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            //写折扣
            icdev = Cls_IC4442.IC_Write(m_Device, 185, 5, chuyouhuibilv.Text.Trim().ToString());    //折扣字节
            if (icdev != 0)
            {
                MessageBox.Show("写折扣错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            //写卡名
            icdev = Cls_IC4442.IC_Write(m_Device, 195, 15, chukaming.Text.Trim().ToString());    //会员卡名
            if (icdev != 0)
            {
                MessageBox.Show("写卡名错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            // The card kind is written as 储值 so the card is marked as stored-value.
            icdev = Cls_IC4442.IC_Write(m_Device, 251, 5, "储值");   //会员卡卡种名
            if (icdev != 0)
            {
                MessageBox.Show("写卡种错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            int flag = 0;
            if (ckb_yunxuchongzhi.Checked)
            {
                flag = 1;
            }
            // The recharge flag is written as "1" or "0" from ckb_yunxuchongzhi, the same rule as
            // the DcCardfei path.
            icdev = Cls_IC4442.IC_Write(m_Device, 60, 15, flag.ToString());// 允许充值
            if (icdev != 0)
            {
                MessageBox.Show("写允许充值错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            icdev = Cls_IC4442.IC_Write(m_Device, 218, 26, F_main.luming.Trim());//发卡路名
            if (icdev != 0)
            {
                MessageBox.Show("写路名错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }
            // txtAddMoney was already set to "0" when empty, so the bonus field always receives
            // text.
            icdev = Cls_IC4442.IC_Write(m_Device, 243, 7, txtAddMoney.Text);// 赠款
            if (icdev != 0)
            {
                MessageBox.Show("写赠款错误！");
                Cls_IC4442.IC_Down(m_Device);
                Cls_IC4442.IC_ExitComm(m_Device);
                return false;
            }

            // The success path also closes the device before recording the card type.
            Cls_IC4442.IC_Down(m_Device);
            Cls_IC4442.IC_ExitComm(m_Device);
            chuzhika_type = "IC卡";
            return true;

        }
    }
}
