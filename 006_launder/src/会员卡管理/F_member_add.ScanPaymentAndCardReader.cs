/*
 * Issues a stored-value member card after payment. The form is checked first, payment is taken by
 * cash or bank card, and card data can be written to an IC card through one of two reader paths.
 * The member record, the top-up record and the removal of any pending row for the card number are
 * then saved in one database transaction. After the save the code sends serial commands that carry
 * the fee, prints, plays a spoken message and can send an SMS. The static fields hold member
 * values shared by every instance of the form, and NativeWIN32 declares entry points in a card
 * reader DLL and a receipt printer DLL.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;//com口用到的类
namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        /// <summary>
        /// Static, so all open instances of this form share it. The issue path resets it to 0 after
        /// every successful save.
        /// </summary>
        public static long huiyuan_id = 0;
        /// <summary>
        /// Static card-number holder shared across form instances. It starts as an empty string.
        /// </summary>
        public static string pub_huiyuan_kahao = "";

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: O'Neil
        /// becomes O''Neil. A null input comes back as null. The lookup queries in this file build
        /// their text with it, while the inserts use parameters instead.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 条码支付发卡
        /// <summary>
        /// Runs in a fixed order: form checks, duplicate checks, payment confirmation, IC card
        /// write, points calculation, a transactional save, and then peripherals and notifications.
        /// Every early return before the transaction leaves the database untouched.
        /// </summary>
        private void tiaomazhifu3(object sender, EventArgs e)//条码支付
        {
            // When IsBack reports true, the whole issue is skipped before any field is read.
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            } 
                //判断是否选择类型
                if (chukaming.Text == "")
                {
                    // A card name is required because the later lookups of the discount setting
                    // and the issue flag are keyed by it.
                    local_class.message_stop("请选择卡名称");
                    chukaming.Focus();
                return;
                }
            
            // When LotIssueCard reports true, this method stops here and the single-card path
            // below is not used.
            if (LotIssueCard()) return;
         
                // Holds the payment method label that goes into both the member insert and the
                // top-up insert. It stays empty when neither payment option is checked.
                string hexiaozhifu = "";
                // The card number may be left blank only when the first card kind in chufakalei is
                // selected. Every other kind needs a number at this point.
                if (chukahao.Text.Trim() == "" && chufakalei.SelectedIndex != 0)
                {
                    local_class.message_stop("请输入卡号！");
                    chukahao.Focus();
                    return;
                }
            //判断IC卡类型是否存在禁止发行
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + SqlLiteral(chukaming.Text.Trim()) + "' and faxing='发行'") == 0)
                {
                    local_class.message_stop("此卡被禁止发行，请另选卡种!");
                    chukaming.Focus();
                    return;
                }
                // The duplicate check only matters for a non-empty number. A blank number that
                // matches a stored blank kahao is allowed to pass.
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlLiteral(chukahao.Text.Trim()) + "'") != 0)
                {
                    if (chukahao.Text.Trim() != "")
                    {
                        local_class.message_stop("会员卡号重复，请仔细查看!");
                        chukahao.Focus();
                        return;
                    }
                }//判断会员卡号是否重复
                    //结算
                    string sql000 = "";
                    double chongzhijine;
                    decimal leavemoney, leavezeng;
                    double chengbenfei;
                    string ka_cheap;
                    float cent;
                    float jifen;
                    // Cash path. An empty payment box is treated as 0, and change is paid minus
                    // fee. For example, paying 120 against a fee of 110 gives jinetemp 10 and the
                    // prompt shows 10.00. A negative result stops the issue, and Cancel on the
                    // prompt also stops it.
                    if (radioButton1.Checked)
                    {
                        if (chuxianjinfukuan.Text == "")
                        {
                            chuxianjinfukuan.Text = "0";

                        }
                        hexiaozhifu = "现金付款";
                        double jinetemp = Convert.ToDouble(chuxianjinfukuan.Text.Trim()) - Convert.ToDouble(chushoufeijine.Text.Trim());
                        if (jinetemp < 0)
                        {
                            MessageBox.Show("你的付款金额不足，应付款" + chushoufeijine.Text.Trim() + "元！", "系统提示");
                            chuxianjinfukuan.Focus();
                            return;
                        }
                        if (MessageBox.Show("应找金额为" + jinetemp.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    // Same check for bank card payment. Both options are tested with separate ifs,
                    // so only the checked radio button sets hexiaozhifu and shows a prompt.
                    if (radioButton2.Checked)
                    {
                        if (txtchuzhibank.Text == "")
                        {
                            txtchuzhibank.Text = "0";
                        }
                        hexiaozhifu = "银联卡付款";
                        double jinetemp = Convert.ToDouble(txtchuzhibank.Text.Trim()) - Convert.ToDouble(chushoufeijine.Text.Trim());
                        if (jinetemp < 0)
                        {
                            MessageBox.Show("你的付款金额不足，应付款" + chushoufeijine.Text.Trim() + "元！", "系统提示");
                            txtchuzhibank.Focus();
                            return;
                        }
                        if (MessageBox.Show("应找金额为" + jinetemp.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    
                    // If either birthday part is missing, both parts are cleared, so no half date
                    // is stored. borth2 then becomes just the two unit characters with nothing
                    // between them.
                    if (chuyue.Text.Trim() == "" || churi.Text.Trim() == "")
                    {
                        chuyue.Text = "";
                        churi.Text = "";

                    }
                    borth2 =chuyue.Text.Trim() + "月" + churi.Text.Trim() + "日";
                    // chongzhijine and chengbenfei both come from the total fee box, which already
                    // holds top-up plus cost fee. They are not the raw top-up amount or the raw
                    // cost fee.
                    chongzhijine = Convert.ToDouble(chushoufeijine.Text.Trim());
                    leavemoney = 0;
                    leavezeng = 0;
                    if (txtAddMoney.Text=="")
                    {
                        txtAddMoney.Text="0";
                    }
                    // The bonus amount comes from txtAddMoney, with blank treated as 0. The
                    // spendable balance comes from chukeyongjine, which the Leave handlers fill
                    // from the top-up amount.
                    leavezeng = Convert.ToDecimal(txtAddMoney.Text);
                    leavemoney = Convert.ToDecimal(chukeyongjine.Text.Trim());
                    chengbenfei = Convert.ToDouble(chushoufeijine.Text.Trim());
                    // Reads the cheap column of the selected card kind. It is stored as-is, or as
                    // an empty string if the lookup gives null.
                    ka_cheap = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlLiteral(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "cheap");
                    // IC cards go through the reader logic. Magnetic stripe cards only set the
                    // card type. Any other value shows an error, refills the two choices and
                    // stops.
                    if (chufakalei.Text.Trim() == "IC卡")
                    {
                        // The ic_read setting picks the path. A value of "1" skips writing and
                        // only requires a typed card number. Any other value writes the card. If
                        // the setting is null, the IC block is skipped entirely.
                        if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
                        {
                            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString() != "1")
                            {
                                // A non-negative IcDev selects the DcCardfei reader. Otherwise
                                // WritIcCard handles the write.
                                if(DcCardfei.IcDev>-1)
                                {
                                    DcCardfei.readCard();
                                    // An empty serial number after readCard means no card was
                                    // detected. The shared Card buffer is cleared, so stale data
                                    // cannot be written to the next card.
                                    if (launder.launder_class.DcCardfei.m1kaxuliehao == "")
                                    {
                                        launder.launder_class.Card.Clear();
                                        local_class.message_erro("没有检测到卡！");
                                        return;
                                    }

                                    if (launder.launder_class.Card.vipShop == "")
                                    {
                                        launder.launder_class.Card.Clear();
                                        local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                        return;
                                    }
                                    // If the card has no stored number, the typed number is used.
                                    // If it has one, the stored number replaces the typed one,
                                    // after checks for a lost card and a duplicate.
                                    string Temp_CardId = launder.launder_class.Card.vipCard;//这张卡的信息
                                    if (Temp_CardId.Trim() == "")
                                    {
                                        if (chukahao.Text.Trim() == "")
                                        {
                                            System.Windows.Forms.MessageBox.Show("请输入卡号！");
                                            launder.launder_class.Card.Clear();
                                            chukahao.Focus();
                                            return;
                                        }
                                        Temp_CardId = chukahao.Text.Trim();
                                    }
                                    else
                                    {
                                        // The shared huiyuan_kahao is set to the card's number
                                        // before the loss and duplicate checks, so it keeps that
                                        // value even when those checks stop the issue.
                                        launder.launder_class.local_class.huiyuan_kahao = launder.launder_class.Card.vipCard;
                                        string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + SqlLiteral(launder.launder_class.local_class.huiyuan_kahao) + "'", "t_huiyuan_faka", "guashi");
                                        // A guashi value of "1" marks the number as reported lost.
                                        // That card is refused, and the buffer is cleared.
                                        if (guashi == "1")
                                        {
                                            launder.launder_class.Card.Clear();
                                            local_class.message_erro("此卡为挂失状态应当回收！");
                                            return;
                                        }
                                        if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlLiteral(Temp_CardId) + "'") != 0)
                                        {
                                            local_class.message_stop("会员卡号重复，请换卡!");
                                            chukahao.Text = Temp_CardId;
                                            chukahao.Focus();
                                            return;
                                        }
                                        string vipCardName = launder.launder_class.Card.vipCardName;
                                        // A non-empty card name on the chip means the card was
                                        // issued before. Answering No keeps its contents and stops
                                        // the issue.
                                        if (vipCardName != "")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                            {
                                                launder.launder_class.Card.Clear();
                                                return;
                                            }
                                        }
                                        chukahao.Text = Temp_CardId;
                                    }
                                    int OutUp;
                                    // The checkbox is written to the card as "1" or "0".
                                    if (ckb_yunxuchongzhi.Checked == true)
                                    {
                                        OutUp = 1;
                                    }
                                    else
                                    {
                                        OutUp = 0;
                                    }
                                    // The Card fields are filled in full before writeCard. Usage
                                    // money and usage count start at "0", and the kind is fixed to
                                    // stored-value.
                                    launder.launder_class.Card.OutUp = OutUp.ToString();
                                    launder.launder_class.Card.vipCardName = chukaming.Text.Trim();
                                    launder.launder_class.Card.vipZhekou = chuyouhuibilv.Text.Trim().ToString();
                                    launder.launder_class.Card.vipLeaveMoney = leavemoney.ToString();
                                    launder.launder_class.Card.vipName = chuname.Text.Trim();
                                    launder.launder_class.Card.vipPhone = chutel.Text.Trim().ToString();
                                    launder.launder_class.Card.vipUseMoney = "0";
                                    launder.launder_class.Card.vipNummber = "0";
                                    launder.launder_class.Card.faka_luming = F_main.luming.Trim().ToString();
                                    launder.launder_class.Card.vipLeaveZeng = leavezeng.ToString();
                                    launder.launder_class.Card.vipCard = chukahao.Text.Trim().ToString();
                                    launder.launder_class.Card.vipKazhong = "储值";
                                    // A failed write stops the issue before any database change,
                                    // so the card and the database stay unchanged.
                                    if (!DcCardfei.writeCard())
                                    {
                                        local_class.message_infor("发卡失败，请重新发卡!");
                                        return;
                                    }
                                    chuzhika_type = "IC卡";
                                }
                                else
                                {
                                    if(!WritIcCard())
                                    {
                                        local_class.message_infor("发卡失败，请重新发卡!");
                                        return;
                                    }
                                }
                            }
                            else if (chukahao.Text.Trim() == "")
                            {
                                local_class.message_stop("请输入卡号！");
                                chukahao.Focus();
                                return;
                            }
                        }
                    }
                    else if (chufakalei.Text.Trim() == "磁条卡")
                    {
                        chuzhika_type = "磁条卡";
                    }
                    else
                    {
                        local_class.message_erro("请选择发卡类型！");
                        chufakalei.Items.Clear();
                        chufakalei.Items.Add("IC卡");
                        chufakalei.Items.Add("磁条卡");
                        chufakalei.Focus();
                        return;
                    }
                    // cent is the points divisor for stored-value cards, and a blank value means
                    // 0. For example, cent 10 and a top-up of 100 add 10 points to any points
                    // already stored for this card number. With cent 0, jifen stays 0 and no
                    // division is done.
                    string centtext = local_class.p_fieldvalue("select cent from t_kazhong_leixing where ka_leixing='储值卡'", "t_kazhong_leixing", "cent").ToString();
                    if (centtext == null || centtext == "")
                    {
                        centtext = "0";
                    }
                    cent = float.Parse(centtext);
                    jifen = 0;
                    if (cent != 0)
                    {
                        if (local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + SqlLiteral(chukahao.Text.Trim()) + "'", "t_huiyuan_faka", "cent") == null)
                        {
                            jifen = 0;
                        }
                        else
                        {
                            jifen = float.Parse(local_class.p_fieldvalue("select cent from t_huiyuan_faka where kahao='" + SqlLiteral(chukahao.Text.Trim()) + "'", "t_huiyuan_faka", "cent").ToString());
                        }
                        jifen += float.Parse(chuchongzhijine.Text.Trim()) / cent;
                    }
                    // The member insert fixes kazhong to the stored-value literal. Every other
                    // column is a parameter filled below.
                    sql000 = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,ka_yingshoufei,ka_keyongfei,kaneiyue,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,f_zengkuan,cheap,chongzhi_date,password,f_zhekou,banka_fukuan_type,chuzhika_type,faka_luming,banka_dianyuan,f_leijizeng,bankazengkuan,jiezhiriqi,cent,quyu_mingcheng) values(";
                    sql000 = sql000 + "@kahao,@huiyuan_name,@ka_name,'储值卡',@huiyuan_shouji,@huiyuan_shengri,@huiyuan_sex,@huiyuan_dizhi,";
                    sql000 = sql000 + "@ka_chengbenfei,@ka_shishoufei,@ka_yingshoufei,@ka_keyongfei,@kaneiyue,@kaihu_date,@shenfenzhenghao,@dianming,@banka_jine,";
                    sql000 = sql000 + "@f_month,@f_day,@f_beizhu2,@f_zengkuan,@cheap,@chongzhi_date,@password,@f_zhekou,@banka_fukuan_type,@chuzhika_type,";
                    sql000 = sql000 + "@faka_luming,@banka_dianyuan,@f_leijizeng,@bankazengkuan,@jiezhiriqi,@cent,@quyu_mingcheng)";
                    // Top-up history row for the same card. Its kind is fixed to the stored-value
                    // literal.
                    string chongzhi = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type)values(";
                    chongzhi += "@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@banka,@zengkuan,@zuishaochongzhi,@banka_date,@dianyuan,@banka_fukuan_type)";

                    // Removes any row in t_huiyuan_yibuka for this card number as part of the same
                    // save.
                    string deleteyuding = "delete from t_huiyuan_yibuka where kahao=@kahao";
                    //执行同时保存数据
                    local_class.p_con.Open();
                    // All three commands share this one connection and transaction, so the member
                    // row, the top-up row and the delete either all commit or all roll back. Any
                    // IC card write above already happened before the transaction and is outside
                    // it.
                    System.Data.SqlClient.SqlTransaction tran = local_class.p_con.BeginTransaction();
                    try
                    {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Transaction = tran;
                    cmd.Connection = local_class.p_con;
                    SqlCommand cmdyuding = new SqlCommand();
                    cmdyuding.Transaction = tran;
                    cmdyuding.Connection = local_class.p_con;
                    SqlCommand cmdchongzhi = new SqlCommand();
                    cmdchongzhi.Transaction = tran;
                    cmdchongzhi.Connection = local_class.p_con;
                    cmdchongzhi.CommandText = chongzhi;
                    cmd.CommandText = sql000;
                    cmdyuding.CommandText = deleteyuding;
                    cmd.Parameters.AddWithValue("@kahao", chukahao.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_name", chuname.Text.Trim());
                    cmd.Parameters.AddWithValue("@ka_name", chukaming.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_shouji", chutel.Text.Trim());
                    // The huiyuan_shengri column gets today's date. The birthday the user typed
                    // goes into f_month, f_day and f_beizhu2.
                    cmd.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.Date.ToString());
                    cmd.Parameters.AddWithValue("@huiyuan_sex", chusex.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_dizhi", chuadress.Text.Trim());
                    cmd.Parameters.AddWithValue("@ka_chengbenfei", Convert.ToDecimal(chuchengbenfei.Text.Trim()));
                    // ka_shishoufei receives the total fee as a double, and ka_yingshoufei
                    // receives the same box parsed as a decimal.
                    cmd.Parameters.AddWithValue("@ka_shishoufei", chengbenfei);
                    cmd.Parameters.AddWithValue("@ka_yingshoufei", Convert.ToDecimal(chushoufeijine.Text.Trim()));
                    // The spendable balance goes into both ka_keyongfei and kaneiyue. The bonus
                    // below goes into f_zengkuan, f_leijizeng and bankazengkuan.
                    cmd.Parameters.AddWithValue("@ka_keyongfei", leavemoney);
                    cmd.Parameters.AddWithValue("@kaneiyue", leavemoney);
                    cmd.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@shenfenzhenghao", chushenfenzhenghao.Text.Trim());
                    cmd.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
                    cmd.Parameters.AddWithValue("@banka_jine", chongzhijine);
                    cmd.Parameters.AddWithValue("@f_month", chuyue.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_day", churi.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_beizhu2", borth2.ToString());
                    cmd.Parameters.AddWithValue("@f_zengkuan", leavezeng);
                    cmd.Parameters.AddWithValue("@cheap", ka_cheap ?? "");
                    cmd.Parameters.AddWithValue("@chongzhi_date", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@password", chumima.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_zhekou", chuyouhuibilv.Text.Trim());
                    cmd.Parameters.AddWithValue("@banka_fukuan_type", hexiaozhifu);
                    cmd.Parameters.AddWithValue("@chuzhika_type", chuzhika_type ?? "");
                    cmd.Parameters.AddWithValue("@faka_luming", F_main.luming ?? "");
                    cmd.Parameters.AddWithValue("@banka_dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmd.Parameters.AddWithValue("@f_leijizeng", leavezeng);
                    cmd.Parameters.AddWithValue("@bankazengkuan", leavezeng);
                    cmd.Parameters.AddWithValue("@jiezhiriqi", dateTimeqixian.Text);
                    cmd.Parameters.AddWithValue("@cent", jifen);
                    // SelectedItem may be null, and Convert.ToString then gives an empty string.
                    cmd.Parameters.AddWithValue("@quyu_mingcheng", Convert.ToString(cbb_chuzhiquyu.SelectedItem));
                    cmdchongzhi.Parameters.AddWithValue("@kahao", chukahao.Text);
                    cmdchongzhi.Parameters.AddWithValue("@huiyuan_name", chuname.Text);
                    cmdchongzhi.Parameters.AddWithValue("@phone", chutel.Text);
                    cmdchongzhi.Parameters.AddWithValue("@ka_name", chukaming.Text);
                    cmdchongzhi.Parameters.AddWithValue("@banka", chongzhijine.ToString());
                    cmdchongzhi.Parameters.AddWithValue("@zengkuan", leavezeng.ToString());
                    cmdchongzhi.Parameters.AddWithValue("@zuishaochongzhi", zuishaochongzhi.Text);
                    cmdchongzhi.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
                    cmdchongzhi.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmdchongzhi.Parameters.AddWithValue("@banka_fukuan_type", hexiaozhifu);
                    cmdyuding.Parameters.AddWithValue("@kahao", chukahao.Text);
                    // The member insert runs first, then the top-up record, then the delete. An
                    // exception in any of them reaches the catch and rolls back all three.
                    cmd.ExecuteNonQuery();
                    cmdchongzhi.ExecuteNonQuery();
                    cmdyuding.ExecuteNonQuery();
                    tran.Commit();
                    }
                    catch
                    {
                        // Rolls back and rethrows, so none of the steps after the save run when
                        // the save fails. The finally block still closes the shared connection.
                        tran.Rollback();
                        throw;
                    }
                    finally
                    {
                        local_class.p_con.Close();
                    }
                    // Reset after every successful issue. huiyuan_kahao then gets the number just
                    // saved.
                    huiyuan_id = 0;
                    //需要会员卡号
                    huiyuan_kahao = chukahao.Text.Trim().ToString();
                    // Two escape-prefixed commands go out through com_send, each with its own
                    // length. The second one carries the total fee text and ends with a carriage
                    // return.
                    string s = ((char)(27)).ToString() + "s" + "3";
                    com_send(s,s.Length);
                    string sa = (char)(27) + "Q" + "A" + chushoufeijine.Text.Trim() + (char)(13);
                    com_send(sa, sa.Length);

                    print(0);
                    // OpenQianXiang runs only when the ifview setting contains 是.
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        launder.Comment.OpenQianXiang();
                    }
                    // The spoken message adds the balance and the bonus only when each is above
                    // zero. For example, balance 100 and bonus 0 mention only the balance.
                    string voiceresult = ("您的" + chukaming.Text.Trim() + "办理成功,");
                    if (leavemoney > 0)
                    {
                        voiceresult += "当前卡内余额" + leavemoney.ToString() + "元,";
                    }
                    if (leavezeng > 0)
                    {
                        voiceresult += "赠款余额" + leavezeng.ToString() + "元";
                    }
                    // Errors from the voice player are swallowed, so a sound failure cannot stop
                    // the steps that follow.
                    try
                    {
                        launder.launder_class.voiceclass vc = new launder.launder_class.voiceclass();
                        vc.playsound(voiceresult);
                    }
                    catch { }
                    // An SMS is sent only when isfakafs is set and a link mode is configured. For
                    // any mode other than 短信猫连接, the saved row is read back and its stored name,
                    // balance and bonus are passed to WangGuanFaSong.
                    if (launder.launder_class.GsmSend.isfakafs)
                    {
                        if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                        {
                            if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                            {
                                string sqlvipinfo = "select * from t_huiyuan_faka where kahao ='" + SqlLiteral(chukahao.Text.Trim()) + "'";
                                System.Data.DataTable dtvipinfo = Maticsoft.DBUtility.DALSQL.Query(sqlvipinfo).Tables[0];
                                if (dtvipinfo != null && dtvipinfo.Rows.Count > 0)
                                {
                                    WangGuanFaSong(dtvipinfo.Rows[0]["ka_name"].ToString(), dtvipinfo.Rows[0]["kaneiyue"].ToString(),dtvipinfo.Rows[0]["bankazengkuan"].ToString(), chutel.Text.Trim());
                                }
                            }
                            else
                            {
                                // The SMS modem path fills the shared GsmSend fields (phone, type
                                // and message text with the configured suffix) before AutoSend
                                // reads them.
                                launder.launder_class.GsmSend.telephone = chutel.Text.Trim();//手机号
                                launder.launder_class.GsmSend.sendtype = "发卡";
                                string manname = Comment.GetManOrManmen(chuname.Text, chutel.Text.Trim());
                                launder.launder_class.GsmSend.sendinfo = manname + "您好，您卡号为" + chukahao.Text.Trim() + "的" + chukaming.Text.Trim() + "已成功办理,当前卡内余额：" + leavemoney.ToString() + "元,赠款余额" + leavezeng.ToString() + "元。" + launder.launder_class.GsmSend.fakacontent;//保存好要发送出的内容
                                launder.短信发送模块.SendInfo.AutoSend();
                            }
                        }
                    }
                    local_class.message_infor("发卡成功！");
                    // After the controls are cleared, the IC path also blanks the card number,
                    // because the next card supplies its own number. Focus returns to the number
                    // box for the next issue.
                    ClearComCopntrol();//清空所有控件
                    if (chufakalei.Text.Trim() == "IC卡")
                    {
                        chukahao.Text = "";
                    }
                    chukahao.SelectAll();
                    chukahao.Focus();
        }
        #endregion

        /// <summary>
        /// P/Invoke declarations. The MCS_SR.dll entries drive the SLE4442 card reader and the
        /// POSDLL.dll entries drive the printer. Each call goes straight to the native DLL, so that
        /// DLL must be found at runtime or the call throws DllNotFoundException.
        /// </summary>
        public class NativeWIN32
        {
            /* --------------------------------------------------------------
             * Common Usage
             * --------------------------------------------------------------*/

            /********************************************************************
             * function name:  MCS_InitComm
             * direction    :  Export Function
             * description  :  set serial port and baud rate
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "MCS_InitComm", SetLastError = true)]
            public static extern short MCS_InitComm(byte bPort, uint dwCommBaudRate);


            /********************************************************************
             * function name:  MCS_ExitComm
             * direction    :  Export Function
             * description  :  close serial
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "MCS_ExitComm", SetLastError = true)]
            public static extern bool MCS_ExitComm();


            /********************************************************************
             * function name:  MCS_TestDoor
             * direction    :  Export Function
             * description  :  check whether SW1 has been pulled out by user
                               before power on, should call this function whenever
                               it's at fresh reset status.
                               Note: don't call this function after power on.
             * return   : 0: SW1 has been pulled out; 1: SW1 has not been pulled out
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "MCS_TestDoor", SetLastError = true)]
            public static extern short MCS_TestDoor();


            /********************************************************************
             * function name:  SLE4442_OpenCard
             * direction    :  Export Function
             * description  :  reset card
             * argument
                    bATR size   ===>  to receive ATR data
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "SLE4442_OpenCard", SetLastError = true)]
            public static extern short SLE4442_OpenCard([MarshalAs(UnmanagedType.LPTStr)]string bATR);


            /********************************************************************
             * function name:  SLE4442_VerifyPWD
             * direction    :  Export Function
             * description  :  verify PWD
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "SLE4442_VerifyPWD", SetLastError = true)]
            public static extern short SLE4442_VerifyPWD(byte bPassWord1, byte bPassWord2, byte bPassWord3);


            /********************************************************************
             * function name:  SLE4442_ReadPWD
             * direction    :  Export Function
             * description  :  read PWD
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_ReadPWD([Out, MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);


            /********************************************************************
             * function name:  SLE4442_WritePWD
             * direction    :  Export Function
             * description  :  write PWD
             * return   : 0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_WritePWD([MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);


            /********************************************************************
            * function name:  SLE4442_ReadChar
            * direction    :  Export Function
            * description  :  read data from memory
            * return   :  0: failure; 1: success
            ********************************************************************/
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_ReadChar(int wAddr, int wLength, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] bReadData);


            /********************************************************************
            * function name:  SLE4442_WriteChar
            * direction    :  Export Function
            * description  :  write data in memory
            * return   :  0: failure; 1: success
            ********************************************************************/
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_WriteChar(int wAddr, int wLength, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] bWriteData);




            /********************************************************************
             * function name:  MCS_SetStringMode
             * direction    :  Export Function
             * description  :  set Ascii or hex mode
             * return       :  0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "MCS_SetStringMode", SetLastError = true)]
            public static extern bool MCS_SetStringMode(byte bStringMode);


            /********************************************************************
             * function name:  SLE4442_CloseCard
             * direction    :  Export Function
             * description  :  close card
             * return   :   0: failure; 1: success
             ********************************************************************/
            [DllImport("MCS_SR.dll", EntryPoint = "SLE4442_CloseCard", SetLastError = true)]
            public static extern bool SLE4442_CloseCard();


            /* --------------------------------------------------------------
                 * POSPrint FUNCTION
             * --------------------------------------------------------------*/
            [DllImport("POSDLL.dll", EntryPoint = "POS_KickOutDrawer", SetLastError = true)]
            public static extern int POS_KickOutDrawer(int nID, int nOnTimes, int nOffTimes);

            /// <summary>
            /// CharSet.Ansi and LPStr marshal the port name as a null-terminated ANSI string. The
            /// five int arguments are passed through unchanged.
            /// </summary>
            [DllImport("POSDLL.dll", EntryPoint = "POS_Open", CharSet = CharSet.Ansi)]
            public static extern int POS_Open([MarshalAs(UnmanagedType.LPStr)]string pszPortName, int nComBaudrate, int nComDataBits, int nComStopBits, int nComParity, int nComFlowControl);

            /// <summary>
            /// As with every POSDLL entry here, the int result is returned raw, and callers must
            /// interpret it themselves.
            /// </summary>
            [DllImport("POSDLL.dll", EntryPoint = "POS_CutPaper", SetLastError = true)]
            public static extern int POS_CutPaper(int nMode, int nDistance);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetRightSpacing", SetLastError = true)]
            public static extern int POS_SetRightSpacing(int nMode);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetLineSpacing", SetLastError = true)]
            public static extern int POS_SetLineSpacing(int nDistance);

            [DllImport("POSDLL.dll", EntryPoint = "POS_FeedLine")]
            public static extern int POS_FeedLine();

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetCharSetAndCodePage")]
            public static extern int POS_SetCharSetAndCodePage(int nCharSet);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetMotionUnit")]
            public static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetMode")]
            public static extern int POS_SetMode(int nPrintMode);

            /// <summary>
            /// SetLastError lets a caller read the native error code through
            /// Marshal.GetLastWin32Error right after the call.
            /// </summary>
            [DllImport("POSDLL.dll", EntryPoint = "POS_Reset", SetLastError = true)]
            public static extern int POS_Reset();

            [DllImport("POSDLL.dll", EntryPoint = "POS_Close", SetLastError = true)]
            public static extern int POS_Close();
        };


    }
}
