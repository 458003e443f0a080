/*
 * Checks out a clothing drop-off ticket against a member's stored-value or credit card, then
 * saves, announces and prints the ticket. The click handler builds the next ticket number and asks
 * for confirmation. When the member's card type is IC卡 it reads and matches a chip card. It then
 * asks for the card password and splits the amount due between card balance, gift balance and
 * cash, offering a top-up when both balances fall short. Chip-card results go into the static Card
 * fields and UpdateCardMemberInfo, and the other cards are written through UpdateCardBalance,
 * which opens and closes the shared local_class.p_con itself, as GetCardField does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.Data.OleDb;
using launder.launder_class;

namespace launder.收衣管理
{
    /// <summary>
    /// 收衣
    /// </summary>
    public partial class F_ShowClother : Form
    {
        /// <summary>
        /// 会员储值卡结帐按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_chuzhika_Click(object sender, EventArgs e)
        {
            // When local_class.IsBack() returns true the click does nothing at all, so no ticket
            // number is built and no card is touched.
            if (launder.launder_class.local_class.IsBack()) return;
            // The previous ticket number is blanked before the new one is built from the
            // t_liushuihao counter.
            F_shouyi_yiwuxinxi.p_piaodanhao = "";
            // Ticket number is the stored counter plus one, zero-padded to six digits. Example:
            // stored "41" becomes "42" and then "000042". An empty counter starts at "1".
            string pp = local_class.p_fieldvalue("select piaodan_hao from t_liushuihao", "t_liushuihao", "piaodan_hao");
            if (string.IsNullOrEmpty(pp))
            {
                pp = "1";
            }
            else
            {
                // Convert.ToInt32 throws on counter text that is not a whole number, which ends
                // the click before any dialog appears.
                pp = Convert.ToString(Convert.ToInt32(pp) + 1);
            }
            // jipao is how many zeros to prepend. "42" has length 2, so jipao is 4 and the loop
            // below adds four zeros.
            int jipao = 6 - pp.Length;
            if (jipao > 0)
            {

            }
            else
            {
                jipao = 6 - jipao - pp.Length + 1;
            }
            for (int i = 0; i < jipao; i++)
            {
                pp = "0" + pp;
            }
            // piaohao keeps the bare padded number. p_piaodanhao, set next, holds it with the
            // prefix and is read again later in this method for the item count, the push messages
            // and the SMS.
            F_shouyi_yiwuxinxi.piaohao = pp;
            // The full ticket number carries the branch prefix from F_main.GetPer.
            F_shouyi_yiwuxinxi.p_piaodanhao = F_main.GetPer + pp;
            // Reset before each checkout so a cancelled attempt leaves no change behind.
            zhaoling = 0;
            // kanei_yue2 is the card balance quoted in the success message, the push and the SMS.
            // A path that never assigns it leaves it at 0.
            double kanei_yue2 = 0;
            // Cancelling returns focus to btnchuxu, and the ticket number built above stays in the
            // static fields.
            if (MessageBox.Show("是否结帐？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                btnchuxu.Focus();
                return;
            }
            else
            {
                // double.Parse throws on empty or non-numeric surcharge text, before any card is
                // read. This local copy is the surcharge used by the discount formulas, and it is
                // reduced on the shortfall paths below.
                double fujia_kafujiaxianjin = double.Parse(txtfujia.Text.Trim());
                // Only the exact card type text IC卡 takes the chip-reader path. Every other value
                // goes to the branch that reads balances from the t_huiyuan_faka row.
                if (launder.launder_class.Member.chuzhika_type == "IC卡")
                {

                    // Cleared so a failed read cannot leave the previous card's number to be
                    // matched.
                    launder.launder_class.Card.vipCard = "";
                    
                    // The ic_read setting in chuansongdai chooses the reader. A null value stops
                    // with an error, 1 uses the Card reader, and any other number uses DcCardfei
                    // or DcCard.
                    if (local_class.p_fieldvalue("select ic_read from chuansongdai","chuansongdai","ic_read") != null)
                    {
                        // The setting is queried a second time here, and int.Parse throws if it is
                        // not integer text.
                        int hu = int.Parse(local_class.p_fieldvalue("select ic_read from chuansongdai","chuansongdai","ic_read").ToString());
                        if (hu == 1)
                        {
                            Card card1 = new Card();
                            // The result of card1.readCard is not checked. Because vipCard was
                            // blanked above, a failed read shows up later as a card-number
                            // mismatch.
                            card1.readCard();
                            // Pauses after the read so the card fields are filled before they are
                            // checked.
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                        {
                            // DcCardfei is used when its IcDev is above -1. Otherwise a new DcCard
                            // does the read.
                            if (DcCardfei.IcDev > -1)
                            {
                                DcCardfei.readCard();
                                System.Threading.Thread.Sleep(1000);
                                // An empty m1kaxuliehao after the read means no card was found.
                                // CardClear runs before each error message on this path.
                                if (launder.launder_class.DcCardfei.m1kaxuliehao == "")
                                {
                                    CardClear();
                                    local_class.message_erro("没有检测到卡！");
                                    return;
                                }
                                // An empty vipShop after a read is treated as an uninitialised
                                // card and stops checkout.
                                if (Card.vipShop == "")
                                {
                                    CardClear();
                                    local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                    return;
                                }
                                // huiyuan_kahao takes the chip's card number, so the lost-card
                                // lookup below uses the card that was actually read.
                                launder.launder_class.local_class.huiyuan_kahao = launder.launder_class.Card.vipCard;
                                // guashi "1" marks the card as reported lost, and checkout is
                                // refused.
                                string guashi = GetCardField("guashi", launder.launder_class.local_class.huiyuan_kahao);
                                if (guashi == "1")
                                {
                                    CardClear();
                                    local_class.message_erro("此卡为挂失状态应当回收！");
                                    return;
                                }
                            }
                            else
                            {
                                // When DcCard.readCard returns false the click ends without any
                                // message from this method.
                                DcCard dc = new DcCard();
                                if (!dc.readCard())
                                    return;
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    else
                    {
                        local_class.message_erro("你没有选择读卡器！");
                        return;
                    }
                    // The chip read must match the card chosen on the form, so the wrong card can
                    // never be charged.
                    if (txtCard.Text.Trim() != Card.vipCard.Trim())
                    {
                        local_class.message_erro("您要消费的卡号（" + txtCard.Text.Trim() + "）与当前卡号不一致，请重新操作！");
                        return;
                    }
                    // After the match, both lblIC and txtCard hold the chip's number. lblIC is
                    // tested again before the balance logic.
                    lblIC.Text = Card.vipCard;
                    txtCard.Text = Card.vipCard;
                    // An empty chip number ends the click silently here.
                    if (lblIC.Text == "") return;
                }
                // A null password means no card row matched, and the prompt is skipped. An empty
                // password also skips the prompt. The passfanhui flag is set when the dialog is
                // cancelled, and it is cleared here before returning.
                string password = GetCardField("password", txtCard.Text.Trim());
                if (password != null)
                {
                    if (password != "")
                    {
                        // The password is queried again and stored in local_class.password.
                        // F_kamima then runs modally before the cancel flag is checked.
                        launder.launder_class.local_class.password = GetCardField("password", txtCard.Text.Trim());
                        F_kamima f = new F_kamima();
                        f.ShowDialog();
                    }
                    if (launder.launder_class.local_class.passfanhui)
                    {
                        launder.launder_class.local_class.passfanhui = false;
                        return;
                    }
                }
                // chuzhi_kahao and kalei are blanked so that only a top-up chosen during this
                // checkout sets them again.
                launder.launder_class.local_class.chuzhi_kahao = "";
                launder.launder_class.local_class.kalei = "";
                // vipZhekou comes from the database row of the typed card number, not from the
                // chip.
                launder.launder_class.Card.vipZhekou = GetCardField("f_zhekou", txtCard.Text.Trim());
                if (launder.launder_class.Member.chuzhika_type == "IC卡")
                {
                    if (lblIC.Text != "")
                    {
                        // Besides trimming, full-width spaces are removed from the chip's card
                        // type before it is tested for emptiness and for 信用.
                        launder.launder_class.Card.vipKazhong = launder.launder_class.Card.vipKazhong.Trim().Replace("　", "");
                        launder.launder_class.Card.vipLeaveMoney = launder.launder_class.Card.vipLeaveMoney.Trim();
                        double canShu;
                        // TryParse is used so that an unreadable balance leads to the move-card
                        // message instead of an exception.
                        bool isDouble = double.TryParse(launder.launder_class.Card.vipLeaveMoney,out canShu);
                        // Empty card-type or balance text means the card was moved during the
                        // read.
                        if (launder.launder_class.Card.vipKazhong == "" || !isDouble)
                        {
                            local_class.message_infor("结账付款过程中请不要把卡移走,重新插卡或放卡!");
                            return;
                        }
                        // ka_zhiliujin is held back on the card and cannot be spent. Every later
                        // "balance left" figure has it subtracted here, and it is put back as the
                        // remaining balance when the card is emptied.
                        double kanei_yue_ka = double.Parse(launder.launder_class.Card.vipLeaveMoney) - ka_zhiliujin;
                        // CardZeng is the gift balance available for this checkout. It is replaced
                        // below by whatever is left after the draw.
                        double CardZeng = 0;
                        // The card type is taken from the chip data. A type containing 信用 is a
                        // credit card and has no gift balance.
                        if (launder.launder_class.Card.vipKazhong.IndexOf("信用") != -1)
                        {
                            launder.launder_class.Member.ka_leixing = "信用卡";
                            CardZeng = 0;
                        }
                        else
                        {
                            launder.launder_class.Member.ka_leixing = "储值卡";
                            // double.Parse throws if the chip's gift balance text is empty or not
                            // a number.
                            CardZeng = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                        }
                        // zhou is the divisor in the percentage conversions below, so 80 turns a
                        // 40 shortfall into 50. A zero value makes those divisions infinite.
                        double zhou = GetZheKouByCardNum(txtKalei.Text.Trim());
                        // The surcharge in fujia_zhuanqu is settled separately in cash through
                        // F_kaxianjin, so it is taken out of the amount the card has to cover.
                        double kai = double.Parse(lblYingshou.Text.Trim()) - fujia_zhuanqu;
                        // shengyu is the card balance left after paying kai. Example: a
                        // reserve-adjusted balance of 60 and kai of 100 give -40, a shortfall of
                        // 40.
                        double shengyu = kanei_yue_ka - kai;
                        // ka_leixing was just set to either 储值卡 or 信用卡, so the else branch of this
                        // test is the credit-card path.
                        if (launder.launder_class.Member.ka_leixing == "储值卡")
                        {
                            // hmPConsume2 is the amount to take from the gift balance to cover the
                            // shortfall.
                            double hmPConsume2;
                            if (shengyu < 0)
                            {
                                // CardMoney holds the gift balance after the draw, and kanei_yue3
                                // holds how much of the gift balance was actually spent.
                                double CardMoney = 0;
                                double kanei_yue3 = 0;
                                hmPConsume2 = 0;
                                // fukuanxianzhi_chongfu_fujia is deducted from the surcharge
                                // before the shortfall is worked out. This value is also used by
                                // the discount formulas below.
                                fujia_kafujiaxianjin -= fukuanxianzhi_chongfu_fujia;
                                // When dazhe_fanwei is 3, the gift balance covers the shortfall
                                // one for one, with no discount conversion.
                                if (dazhe_fanwei == 3)
                                {
                                    // Example: shengyu of -40 gives a gift draw of 40.
                                    hmPConsume2 = -shengyu;
                                }
                                else
                                {
                                    // When is_zk_dazhe is false, the discount conversion is done
                                    // here on the draw. When it is true, the raw shortfall is
                                    // drawn and the conversion is applied later to the cash part.
                                    if (!is_zk_dazhe)
                                    {
                                        // A kai larger than the surcharge means part of the bill
                                        // is not surcharge and may need converting.
                                        if (kai - fujia_kafujiaxianjin > 0)
                                        {
                                            if (kai - fujia_kafujiaxianjin - kanei_yue_ka > 0)
                                            {
                                                // This is the part of the shortfall not covered by
                                                // the card balance or the surcharge, turned back
                                                // into its undiscounted amount by dividing by
                                                // zhou/100. Example: kai 100, card balance 60,
                                                // surcharge 0, zhou 80 gives (40*100)/80 = 50 taken
                                                // from the gift balance.
                                                hmPConsume2 = Math.Round(((kai - kanei_yue_ka - fujia_kafujiaxianjin) * 100) / zhou, 2) + fujia_kafujiaxianjin;
                                            }
                                            else
                                            {
                                                // Here the shortfall is no more than the surcharge,
                                                // so there is no conversion. Example: kai 100,
                                                // balance 95 and surcharge 10 give -5 rounded plus
                                                // 10, which is 5, the plain shortfall.
                                                hmPConsume2 = Math.Round(kai - kanei_yue_ka - fujia_kafujiaxianjin, 2) + fujia_kafujiaxianjin;
                                            }
                                        }
                                        else
                                        {
                                            // When kai is at or below the surcharge, the draw
                                            // again works out to the plain shortfall, kai minus
                                            // the card balance.
                                            hmPConsume2 = Math.Round(kai - kanei_yue_ka - fujia_kafujiaxianjin, 2) + fujia_kafujiaxianjin;
                                        }
                                    }
                                    else
                                    {
                                        // Example: kai 100 and balance 60 draw a raw 40 from the
                                        // gift balance.
                                        hmPConsume2 = kai - kanei_yue_ka;
                                    }
                                }
                                // With zeng_limt_jine set, the gift balance is not drawn on. The
                                // whole shortfall becomes cash due, and the gift balance stays
                                // unchanged.
                                if (zeng_limt_jine > 0)
                                {
                                    // CardMoney and then CardZeng keep the full gift balance, and
                                    // kanei_yue3 is zeroed because nothing is taken from it.
                                    CardMoney = CardZeng;
                                    if (!is_zk_dazhe)
                                    {
                                        // Without is_zk_dazhe the draw already includes any
                                        // conversion, so it is the cash due as it stands.
                                        kayingxianjin = hmPConsume2;
                                    }
                                    else
                                    {
                                        // With is_zk_dazhe the non-surcharge part is converted
                                        // now. Example: draw 40, surcharge 0 and zhou 80 give a
                                        // cash due of 50.
                                        kayingxianjin = Math.Round(((hmPConsume2 - fujia_kafujiaxianjin) * 100) / zhou, 2) + fujia_kafujiaxianjin;
                                    }
                                    kanei_yue3 = 0;
                                    CardZeng = CardMoney;
                                }
                                else
                                {
                                    // Otherwise the gift balance pays first. If it is negative
                                    // afterwards, the remainder becomes cash due, the gift balance
                                    // is emptied, and kanei_yue3 records how much of the gift
                                    // balance was used.
                                    CardMoney = CardZeng - hmPConsume2;
                                    // Example: a gift balance of 30 and a draw of 50 give
                                    // CardMoney of -20. The cash due is then 20, kanei_yue3 is 30,
                                    // and the gift balance ends at 0.
                                    if (CardMoney < 0)
                                    {
                                        if (!is_zk_dazhe)
                                        {
                                            kayingxianjin = -CardMoney;
                                        }
                                        else
                                        {
                                            // A cash part no larger than the surcharge is charged
                                            // as it is, without the discount conversion.
                                            if (-CardMoney - fujia_kafujiaxianjin < 0)
                                            {
                                                kayingxianjin = -CardMoney;
                                            }
                                            else
                                            {
                                                // Example: a remainder of 30, surcharge 10 and zhou
                                                // 80 give (20*100)/80 = 25, plus 10, so 35 cash is
                                                // due.
                                                kayingxianjin = Math.Round(((-CardMoney - fujia_kafujiaxianjin) * 100) / zhou, 2) + fujia_kafujiaxianjin;
                                            }
                                        }
                                        CardMoney = 0;
                                        kanei_yue3 = CardZeng;
                                        CardZeng = 0;
                                    }
                                    else
                                    {
                                        // Example: a gift balance of 80 and a draw of 50 leave
                                        // CardMoney at 30. No cash is due, and the whole draw
                                        // counts as gift spent.
                                        kayingxianjin = 0;
                                        kanei_yue3 = hmPConsume2;
                                        CardZeng = CardMoney;
                                    }
                                }
                                // If the card balance plus the gift draw would exceed the ticket
                                // total, the gift draw is recomputed against the total instead.
                                // The gift balance is re-read from the database so the first
                                // attempt leaves no trace.
                                if (kanei_yue_ka + hmPConsume2 > System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()))
                                {
                                    // double.Parse throws if the card row is missing, because
                                    // GetCardField then returns null.
                                    CardZeng = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                    // Here shengyu is the positive gap between the ticket total
                                    // and the card balance. Example: total 120 and balance 60 give
                                    // a draw of 60.
                                    shengyu = System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()) - kanei_yue_ka;
                                    hmPConsume2 = shengyu;
                                    // This repeats the gift-or-cash split used for the first draw,
                                    // now on the capped amount.
                                    if (zeng_limt_jine > 0)
                                    {
                                        CardMoney = CardZeng;
                                        if (!is_zk_dazhe)
                                        {
                                            kayingxianjin = hmPConsume2;
                                        }
                                        else
                                        {
                                            kayingxianjin = Math.Round(((hmPConsume2 - fujia_kafujiaxianjin) * 100) / zhou, 2) + fujia_kafujiaxianjin;
                                        }
                                        kanei_yue3 = 0;
                                        CardZeng = CardMoney;
                                    }
                                    else
                                    {
                                        CardMoney = CardZeng - hmPConsume2;
                                        // Example: a re-read gift balance of 50 and a capped draw
                                        // of 60 give CardMoney of -10. That means 10 cash due, 50
                                        // of gift spent, and the gift balance set to 0.
                                        if (CardMoney < 0)
                                        {
                                            if (!is_zk_dazhe)
                                            {
                                                kayingxianjin = -CardMoney;
                                            }
                                            else
                                            {
                                                kayingxianjin = Math.Round(((-CardMoney - fujia_kafujiaxianjin) * 100) / zhou, 2) + fujia_kafujiaxianjin;
                                            }
                                            CardMoney = 0;
                                            kanei_yue3 = CardZeng;
                                            CardZeng = 0;
                                        }
                                        else
                                        {
                                            kayingxianjin = 0;
                                            kanei_yue3 = hmPConsume2;
                                            CardZeng = CardMoney;
                                        }
                                    }
                                }
                                // A non-zero kayingxianjin means the card and gift balances could
                                // not cover the bill. The member is offered a top-up, or the rest
                                // is paid in cash.
                                if (kayingxianjin != 0)
                                {
                                    // The cap test is made again. If it holds, the cash due is the
                                    // ticket total less the card balance and the gift spent.
                                    // Example: total 120, balance 60 and gift spent 30 give 30.
                                    if (kanei_yue_ka + hmPConsume2 > System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()))
                                    {
                                        kayingxianjin = System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()) - kanei_yue_ka - kanei_yue3;
                                    }
                                    // A zero cash due cannot reach this point. A negative figure
                                    // skips the prompt and takes the branch that empties the card
                                    // and gift balances.
                                    if (kayingxianjin > 0)
                                    {
                                        // MessageTiShi's is_chongzhi, read after the dialog
                                        // closes, chooses between a top-up and paying the rest in
                                        // cash.
                                        MessageTiShi f = new MessageTiShi();
                                        // Staff without the 会员充值 right still see the prompt, but
                                        // MessageTiShi is switched to its no-permission mode.
                                        if (!F_main.quanxian.Contains("会员充值"))
                                        {
                                            f.Noquanxian();
                                        }
                                        f.ShowDialog();
                                        bool gou = f.is_chongzhi;
                                        if (gou)
                                        {
                                            //IC卡充次充值
                                            launder.launder_class.local_class.chuzhi_kahao = lblIC.Text.Trim();
                                            launder.launder_class.local_class.kalei = "IC卡";
                                            // The reader is released before the top-up dialogs run
                                            // and started again after them, so those dialogs can
                                            // use the device in between.
                                            DcCardfei.ExitIC();
                                            // Which top-up form to use depends on whether any
                                            // t_chongzhika_info rows exist.
                                            if (local_class.p_dataIsNull("select  * from  t_chongzhika_info") != 0)
                                            {
                                                launder.充值卡功能.F_zongdian_xuka cong = new  launder.充值卡功能.F_zongdian_xuka();
                                                cong.ShowDialog();
                                            }
                                            else
                                            {
                                                launder.会员卡管理.F_member_xuka xuka = new  launder.会员卡管理.F_member_xuka();
                                                xuka.ShowDialog();
                                            }
                                            // InitIC runs after either top-up form closes, before
                                            // the card is read again.
                                            DcCardfei.InitIC();

                                            // After topping up, the card is read again so the new
                                            // balance on the chip is the one charged.
                                            if (launder.launder_class.Card.vipCard != null)
                                            {
                                                // The re-read repeats the reader choice and the
                                                // no-card, uninitialised and lost-card checks of the
                                                // first read.
                                                if (local_class.p_fieldvalue("select ic_read from chuansongdai","chuansongdai","ic_read") != null)
                                                {
                                                    int hu = int.Parse(local_class.p_fieldvalue("select ic_read from chuansongdai","chuansongdai","ic_read").ToString());
                                                    if (hu == 1)
                                                    {
                                                        Card card2 = new Card();
                                                        card2.readCard();
                                                        System.Threading.Thread.Sleep(1000);
                                                    }
                                                    else
                                                    {
                                                        if (DcCardfei.IcDev > -1)
                                                        {
                                                            DcCardfei.readCard();
                                                            System.Threading.Thread.Sleep(1000);
                                                            if (launder.launder_class.DcCardfei.m1kaxuliehao == "")
                                                            {
                                                                CardClear();
                                                                local_class.message_erro("没有检测到卡！");
                                                                return;
                                                            }
                                                            if (Card.vipShop == "")
                                                            {
                                                                CardClear();
                                                                local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                                                return;
                                                            }
                                                            launder.launder_class.local_class.huiyuan_kahao = Card.vipCard;
                                                            string guashi = GetCardField("guashi", launder.launder_class.local_class.huiyuan_kahao);
                                                            if (guashi == "1")
                                                            {
                                                                CardClear();
                                                                local_class.message_erro("此卡为挂失状态应当回收！");
                                                                return;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            DcCard dc = new DcCard();
                                                            dc.readCard();
                                                            System.Threading.Thread.Sleep(1000);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    local_class.message_erro("你没有选择读卡器！");
                                                    return;
                                                }

                                                // The labels now show the chip balances after the
                                                // top-up.
                                                lblshengyu.Text = Card.vipLeaveMoney.ToString();
                                                lab_zengkuanyue.Text = Card.vipLeaveZeng.ToString();
                                                // The amount due, less the surcharge, must fit in
                                                // the new balance after the reserve is held back.
                                                // Otherwise checkout stops with the card left as it
                                                // was read.
                                                if (Convert.ToDouble(Card.vipLeaveMoney) - double.Parse(lblYingshou.Text.Trim()) - ka_zhiliujin + fujia_zhuanqu < 0)
                                                {
                                                    local_class.message_infor("卡内金额不足！");
                                                    return;
                                                }
                                                // The full amount due, surcharge included, is taken
                                                // from the card balance text and stored with two
                                                // decimals. The surcharge is given back below if it
                                                // is paid in cash.
                                                Card.vipLeaveMoney = (Convert.ToDouble(Card.vipLeaveMoney) - double.Parse(lblYingshou.Text.Trim())).ToString("0.00");
                                                // vipUseMoney and vipNummber are running totals of
                                                // spend and visits on the card. Each is kept as text
                                                // and converted for the addition.
                                                Card.vipUseMoney = Convert.ToString(Convert.ToDouble(Card.vipUseMoney) + double.Parse(lblYingshou.Text.Trim()));
                                                Card.vipNummber = Convert.ToString(Convert.ToDouble(Card.vipNummber) + 1);
                                                double ka_yingfu = double.Parse(lblYingshou.Text) - fujia_zhuanqu;
                                                // vipUseMoney already includes the full amount due
                                                // at this point, so the card part is compared with
                                                // that running total.
                                                if (ka_yingfu <= double.Parse(Card.vipUseMoney))
                                                {
                                                    kaxianjin = ka_yingfu;
                                                }
                                                else
                                                {
                                                    kaxianjin = 0;
                                                }
                                                fukuan_type = "储值卡付款";
                                                if (fujia_zhuanqu > 0)
                                                {
                                                    kashixianjin = 0;
                                                    this.fukuan_type = "储值+赠款+现金";
                                                    // The surcharge is added back to the card balance,
                                                    // because it is collected in cash instead.
                                                    Card.vipLeaveMoney = Convert.ToString(Convert.ToDouble(Card.vipLeaveMoney) + fujia_zhuanqu);

                                                    // kayingxianjin is set to the surcharge.
                                                    // kashixianjin was zeroed first, so a dialog closed
                                                    // without payment reads as 0.
                                                    kayingxianjin = fujia_zhuanqu;
                                                    F_kaxianjin k = new F_kaxianjin(this);
                                                    k.ShowDialog();
                                                    // A kashixianjin of 0 after F_kaxianjin means no
                                                    // cash was taken. The sale is then recorded as
                                                    // unpaid, the visit count is rolled back, and the
                                                    // amount due is reset to the full total.
                                                    if (this.kashixianjin == 0)
                                                    {
                                                        this.fukuan_type = "储值卡未付款";
                                                        txtfukuan.Text = "0";
                                                        kaxianjin = 0;
                                                        // kanei_yue keeps the card balance text with the
                                                        // surcharge added back, and lblYingshou returns to
                                                        // the ticket total.
                                                        kanei_yue = double.Parse(Card.vipLeaveMoney);
                                                        zengkuan_yue = double.Parse(Card.vipLeaveZeng);
                                                        lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                                        Card.vipNummber = Convert.ToString(Convert.ToDouble(Card.vipNummber) - 1);
                                                        money = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    // Without a surcharge, the balance after deduction
                                                    // becomes kanei_yue and the card pays the whole
                                                    // amount.
                                                    kanei_yue_ka = Convert.ToDouble(Card.vipLeaveMoney);
                                                    kafujiaxianjin = 0;
                                                    kanei_yue = kanei_yue_ka;
                                                    zengkuan_yue = double.Parse(Card.vipLeaveZeng);
                                                    kazengkuan = 0;
                                                    // money is just kaxianjin here, because the cash and
                                                    // gift parts were set to 0.
                                                    money = kaxianjin + kafujiaxianjin + kazengkuan;
                                                    Card.vipUseMoney = Convert.ToString(Convert.ToDouble(Card.vipUseMoney) + kafujiaxianjin + kazengkuan);
                                                    // When UpdateCardMemberInfo returns false, the click
                                                    // ends before the ticket is saved and the button
                                                    // stays enabled.
                                                    if (!UpdateCardMemberInfo()) return;
                                                }
                                            }

                                        }
                                        else
                                        {

                                            // kashixianjin is zeroed before F_kaxianjin so that a
                                            // dialog closed without payment reads as 0.
                                            kashixianjin = 0;
                                            double jiajian = kayingxianjin;

                                            // Only one rounding option may be used at a time.
                                            // Ticking one disables the other.
                                            if (ckb_moling.Checked)
                                            {
                                                ckb_sishewuru.Enabled = false;
                                            }

                                            if (ckb_sishewuru.Checked)
                                            {
                                                ckb_moling.Enabled = false;
                                            }
                                            // MoneyRound mode 0 is used for 四舍五入 and mode 1 for
                                            // 抹零, applied to the cash part only.
                                            if (ckb_sishewuru.Checked)
                                            {
                                                jiajian = MoneyRound(jiajian, 0);
                                            }
                                            if (ckb_moling.Checked)
                                            {
                                                jiajian = MoneyRound(jiajian, 1);
                                            }
                                            // With a surcharge, the surcharge is added to both the
                                            // card balance text and the cash due, and it is taken
                                            // out of kaxianjin.
                                            if (fujia_zhuanqu > 0)
                                            {
                                                kashixianjin = 0;
                                                this.fukuan_type = "储值+赠款+现金";
                                                Card.vipLeaveMoney = Convert.ToString(Convert.ToDouble(Card.vipLeaveMoney) + fujia_zhuanqu);
                                                kayingxianjin = kayingxianjin + fujia_zhuanqu;
                                                kaxianjin = kaxianjin - fujia_zhuanqu;
                                            }
                                            F_kaxianjin f1 = new F_kaxianjin(this);
                                            f1.ShowDialog();
                                            // No cash taken means the sale is unpaid. The balances
                                            // are re-read from the database, because the card
                                            // fields were already changed above.
                                            if (this.kashixianjin == 0)
                                            {
                                                this.fukuan_type = "储值卡未付款";
                                                kaxianjin = 0;
                                                txtfukuan.Text = "0";
                                                // The database row still holds the balances from
                                                // before checkout, because nothing has been written
                                                // on this path yet.
                                                kanei_yue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                                                zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                                lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                                money = 0;
                                            }
                                            else
                                            {
                                                // Cash paid the rest, so the card is left with only
                                                // the reserve and the gift balance left after the
                                                // draw. money is the sum of card, gift and cash.
                                                launder.launder_class.Card.vipLeaveMoney = ka_zhiliujin.ToString();
                                                launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) + 1);
                                                launder.launder_class.Card.vipLeaveZeng = Convert.ToString(CardMoney);
                                                this.fukuan_type = "储值+赠款+现金";
                                                // Example: a card part of 60, gift spent of 30 and
                                                // cash of 35 give money of 125.
                                                money = kanei_yue_ka + kanei_yue3 + kashixianjin;
                                                kafujiaxianjin = kashixianjin;
                                                kaxianjin = kanei_yue_ka;
                                                kazengkuan = kanei_yue3;
                                                if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                                kanei_yue = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                                zengkuan_yue = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                                                // The spend total grows by the card, cash and gift
                                                // parts just assigned, so 60, 35 and 30 add 125.
                                                launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) + kaxianjin + kafujiaxianjin + kazengkuan);
                                                if (!UpdateCardMemberInfo()) return;
                                            }
                                        }

                                    }
                                    else
                                    {
                                        //以下是卡内或者赠款或者现金加赠款支付完了
                                        launder.launder_class.Card.vipLeaveMoney = ka_zhiliujin.ToString();
                                        // Example: a card part of 60 and a gift draw of 40 add 100
                                        // to the spend total and make money 100.
                                        launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) + kanei_yue_ka + hmPConsume2);
                                        launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) + 1);
                                        // The gift balance left after the draw, CardZeng, is what
                                        // goes back on the card.
                                        launder.launder_class.Card.vipLeaveZeng = Convert.ToString(CardZeng);
                                        this.fukuan_type = "储值+赠款";
                                        money = kanei_yue_ka + hmPConsume2;
                                        kafujiaxianjin = 0;
                                        kaxianjin = kanei_yue_ka;
                                        kazengkuan = hmPConsume2;
                                        if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                        kanei_yue = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                        zengkuan_yue = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                                        // kanei_yue2 is the reserve, which is what the card keeps
                                        // after it is emptied.
                                        kanei_yue2 = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                        if (!UpdateCardMemberInfo()) return;
                                    }
                                }
                                else
                                {
                                    // The card alone covered the bill, which can only happen here
                                    // when dazhe_fanwei is 3 or a surcharge left no shortfall. The
                                    // card is emptied to the reserve.
                                    launder.launder_class.Card.vipLeaveZeng = Convert.ToString(CardZeng);
                                    launder.launder_class.Card.vipLeaveMoney = ka_zhiliujin.ToString();
                                    kafujiaxianjin = 0;
                                    kaxianjin = kanei_yue_ka;
                                    this.fukuan_type = "储值+赠款";
                                    kazengkuan = hmPConsume2;
                                    launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) + 1);
                                    if (fujia_zhuanqu > 0)
                                    {
                                        this.fukuan_type = "储值+赠款+现金";
                                        kashixianjin = 0;
                                        kafujiaxianjin = fujia_zhuanqu;
                                        // With a surcharge paid in cash, the card balance text is
                                        // set to 0 rather than to the reserve.
                                        launder.launder_class.Card.vipLeaveMoney = "0";
                                        kayingxianjin = fujia_zhuanqu;
                                        F_kaxianjin k = new F_kaxianjin(this);
                                        k.ShowDialog();
                                        // When cash is declined, the balances shown on screen
                                        // before checkout are restored to the card fields, and the
                                        // visit count and spend are rolled back.
                                        if (this.kashixianjin == 0)
                                        {
                                            this.fukuan_type = "储值卡未付款";
                                            txtfukuan.Text = "0";
                                            kafujiaxianjin = 0;
                                            launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) - 1);
                                            kaxianjin = 0;
                                            kazengkuan = 0;
                                            // The balances shown on the labels before checkout are
                                            // taken as the card's figures again.
                                            kanei_yue = double.Parse(lblshengyu.Text.Trim());
                                            zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                            launder.launder_class.Card.vipLeaveMoney = lblshengyu.Text.Trim();
                                            launder.launder_class.Card.vipLeaveZeng = zengkuan_yue.ToString();
                                            // lblYingshou is subtracted from the spend total
                                            // before lblYingshou is reset to the ticket total.
                                            launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) - double.Parse(lblYingshou.Text.Trim()));
                                            lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                        }
                                        kanei_yue = double.Parse(lblshengyu.Text.Trim()) - kaxianjin;
                                        zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                    }
                                    // When the surcharge cash was declined, all three parts are 0
                                    // here, so this adds nothing.
                                    launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) + kaxianjin + kafujiaxianjin + kazengkuan);
                                    money = kaxianjin + kazengkuan + kafujiaxianjin;
                                    if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                    // This assignment replaces the kanei_yue values set in the
                                    // surcharge step, so the card balance text decides the stored
                                    // figure.
                                    kanei_yue = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                    zengkuan_yue = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                                    kanei_yue2 = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                    if (!UpdateCardMemberInfo()) return;
                                }
                            }
                            else
                            {
                                // The card balance covers the whole amount due, so it is charged
                                // directly and stored with two decimals.
                                launder.launder_class.Card.vipLeaveMoney = (Convert.ToDouble(launder.launder_class.Card.vipLeaveMoney) - double.Parse(lblYingshou.Text.Trim())).ToString("0.00");
                                launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) + 1);
                                if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                this.fukuan_type = "储值卡付款";

                                kafujiaxianjin = 0;
                                // The card part is the whole amount due until a surcharge is split
                                // off below.
                                kaxianjin = Convert.ToDouble(lblYingshou.Text.Trim());
                                kanei_yue = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                zengkuan_yue = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                                kazengkuan = 0;
                                if (fujia_zhuanqu > 0)
                                {
                                    kashixianjin = 0;
                                    fukuan_type = "储值+赠款+现金";
                                    // The surcharge is returned to the card balance text, because
                                    // it is collected in cash.
                                    Card.vipLeaveMoney = Convert.ToString(Convert.ToDouble(Card.vipLeaveMoney) + fujia_zhuanqu);
                                    kayingxianjin = fujia_zhuanqu;

                                    F_kaxianjin k = new F_kaxianjin(this);
                                    k.ShowDialog();
                                    // Example: an amount due of 150 with a surcharge of 20 gives a
                                    // card part of 130 and a cash part of 20.
                                    kaxianjin = kaxianjin - fujia_zhuanqu;
                                    kafujiaxianjin = fujia_zhuanqu;
                                    // kanei_yue is the label balance less the card part. For a
                                    // label balance of 200 and a card part of 130, that is 70.
                                    kanei_yue = double.Parse(lblshengyu.Text.Trim()) - kaxianjin;
                                    zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                    // No cash taken for the surcharge. Card balance and visit
                                    // count go back to the figures shown before checkout.
                                    if (this.kashixianjin == 0)
                                    {
                                        this.fukuan_type = "储值卡未付款";
                                        txtfukuan.Text = "0";
                                        money = 0;
                                        kaxianjin = 0;
                                        kafujiaxianjin = 0;
                                        kanei_yue = double.Parse(lblshengyu.Text.Trim());
                                        zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                        launder.launder_class.Card.vipLeaveMoney = lblshengyu.Text.Trim();
                                        launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) - 1);
                                        lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                    }
                                }
                                // For an unpaid surcharge every part is 0 here, so the spend total
                                // is left unchanged.
                                launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) + kaxianjin + kafujiaxianjin + kazengkuan);
                                money = kaxianjin + kafujiaxianjin + kazengkuan;
                                if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                // kanei_yue2 takes the card balance text, which includes any
                                // surcharge given back.
                                kanei_yue2 = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                if (!UpdateCardMemberInfo()) return;
                            }
                        }
                        else
                        {
                            // A credit card must cover the amount due outright. It is never topped
                            // up or topped off with gift money.
                            if (shengyu > 0)
                            {
                                // A shengyu of exactly 0 counts as not enough, so the balance must
                                // be above the amount due less the surcharge.
                                fukuan_type = "信用卡付款";

                                // The whole amount due, surcharge included, is taken from the
                                // credit balance.
                                launder.launder_class.Card.vipLeaveMoney = (Convert.ToDouble(launder.launder_class.Card.vipLeaveMoney) - double.Parse(lblYingshou.Text.Trim())).ToString("0.00");
                                launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) + 1);
                                kaxianjin = Convert.ToDouble(lblYingshou.Text.Trim());
                                kafujiaxianjin = 0;
                                kazengkuan = 0;
                                if (fujia_zhuanqu > 0)
                                {
                                    kashixianjin = 0;
                                    kayingxianjin = fujia_zhuanqu;
                                    // Example: a balance after the charge of 350 and a surcharge
                                    // of 20 give xinjin of 330 and a card balance text of 370.
                                    double xinjin = Convert.ToDouble(launder.launder_class.Card.vipLeaveMoney) - fujia_zhuanqu;
                                    launder.launder_class.Card.vipLeaveMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipLeaveMoney) + fujia_zhuanqu);
                                    kafujiaxianjin = kayingxianjin;
                                    kaxianjin = xinjin;
                                    // The kaxianjin and kafujiaxianjin set here only feed the
                                    // spend total below. kaxianjin is reset to the amount due
                                    // afterwards.
                                    F_kaxianjin k = new F_kaxianjin(this);
                                    k.ShowDialog();
                                    // If the surcharge cash is declined, the credit charge is
                                    // marked unpaid and the balances are re-read from the
                                    // database.
                                    if (this.kashixianjin == 0)
                                    {
                                        this.fukuan_type = "储值卡未付款";
                                        launder.launder_class.Card.vipNummber = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipNummber) - 1);
                                        // The amount due is taken back off the spend total.
                                        launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) - double.Parse(lblYingshou.Text.Trim()));
                                        txtfukuan.Text = "0";
                                        lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                        money = 0;
                                        kafujiaxianjin = 0;
                                        kaxianjin = 0;
                                        kazengkuan = 0;
                                        kanei_yue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                                        zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                    }
                                }

                                // The parts are added to the spend total. Then kaxianjin and
                                // kafujiaxianjin are set to the amount due and 0 for the money
                                // figure.
                                launder.launder_class.Card.vipUseMoney = Convert.ToString(Convert.ToDouble(launder.launder_class.Card.vipUseMoney) + kaxianjin + kafujiaxianjin + kazengkuan);
                                kafujiaxianjin = 0;
                                kaxianjin = Convert.ToDouble(lblYingshou.Text.Trim());
                                if (launder.launder_class.Card.vipLeaveMoney == "") launder.launder_class.Card.vipLeaveMoney = "0";
                                kanei_yue = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                zengkuan_yue = double.Parse(launder.launder_class.Card.vipLeaveZeng);
                                kazengkuan = 0;
                                // money ends as lblYingshou, which is the ticket total once the
                                // surcharge cash was declined.
                                money = kaxianjin + kafujiaxianjin + kazengkuan;
                                kanei_yue2 = double.Parse(launder.launder_class.Card.vipLeaveMoney);
                                if (!UpdateCardMemberInfo()) return;
                            }
                            else
                            {
                                local_class.message_erro("你的信用卡余额不足，请用现金支付!");
                                CardClear();
                                // The member's spend figures are reset before the sale switches to
                                // cash.
                                launder.launder_class.Member.xiaofeicishu = "0";
                                launder.launder_class.Member.zuihoutime = "";
                                launder.launder_class.Member.xiaofeijine = "0";
                                launder.launder_class.Member.huiyuan_id = 0;
                                launder.launder_class.Member.leavezeng = "0";
                                // The card panel is hidden and the payment box is opened for a
                                // cash amount.
                                gb_chuzhika.Visible = false;
                                txtfukuan.ReadOnly = false;
                                txtfukuan.Visible = true;
                                txtfukuan.Text = "0";
                                // A row for the member with no card is added to t_huiyuan_faka.
                                // scope_identity returns its new id as bigint, which the cast to
                                // long relies on.
                                string sql_upadte = "insert into t_huiyuan_faka(huiyuan_name,huiyuan_shouji,dianming,faka_luming) values(@huiyuan_name,@huiyuan_shouji,@dianming,@faka_luming) SELECT CAST(scope_identity() AS bigint)";
                                SqlCommand comm_update = new SqlCommand(sql_upadte, local_class.p_con);
                                comm_update.Parameters.AddWithValue("@huiyuan_name", Convert.ToString((object)launder.launder_class.Member.huiyuan_name));
                                comm_update.Parameters.AddWithValue("@huiyuan_shouji", Convert.ToString((object)launder.launder_class.Member.huiyuan_shouji));
                                comm_update.Parameters.AddWithValue("@dianming", Convert.ToString((object)F_main.fendian_name));
                                comm_update.Parameters.AddWithValue("@faka_luming", Convert.ToString((object)F_main.luming));
                                // The shared connection is opened directly for the insert and
                                // closed after ExecuteScalar.
                                local_class.p_con.Open();
                                long huiyuan_ids = (long)comm_update.ExecuteScalar();
                                local_class.p_con.Close();
                                // huiyuan_id is then looked up from the row whose huiyuan_id
                                // column equals the new identity. long.Parse throws if no such row
                                // exists.
                                launder.launder_class.Member.huiyuan_id = long.Parse(local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_id = " + huiyuan_ids.ToString(), "t_huiyuan_faka", "id"));
                                launder.launder_class.Member.chuzhika_type = "无卡";
                                // F_ShowClother_Load is called with the same sender and e to
                                // rebuild the form, and the click returns without saving the
                                // ticket.
                                F_ShowClother_Load(sender, e);
                                return;
                            }

                        }
                    }
                    else
                    {
                        // A card type that is neither credit nor stored-value cannot be checked
                        // out.
                        local_class.message_erro("支付失败，请重新支付!");
                        return;
                    }
                }
                else
                {
                    // kazhong chooses between stored-value and credit handling. On this path the
                    // balances come from the database row, not from a reader.
                    if (kazhong == "储值卡")
                    {
                        // ka_zhiliujin is held back on the card, as on the chip-card path.
                        double kaneiye = double.Parse(GetCardField("kaneiyue", txtCard.Text)) - ka_zhiliujin;
                        // The gift balance and discount come from the database row. double.Parse
                        // throws if the row is missing or a column is empty.
                        double kazengkuan3 = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                        double kazhekou3 = double.Parse(GetCardField("f_zhekou", txtCard.Text));
                        // fujiaguoda is the amount due less the surcharge, which is the part the
                        // card must cover.
                        double fujiaguoda = double.Parse(lblYingshou.Text.Trim()) - fujia_zhuanqu;
                        // Example: a balance of 60 after the reserve and fujiaguoda of 100 give
                        // shengyu of -40.
                        double shengyu = kaneiye - fujiaguoda;
                        if (shengyu < 0)
                        {
                            double CardMoney = 0;
                            double kanei_yue3 = 0;
                            // cur_cika plays the same role as the gift draw on the chip path.
                            double cur_cika = 0;
                            fujia_kafujiaxianjin -= fukuanxianzhi_chongfu_fujia;
                            if (dazhe_fanwei == 3)
                            {
                                cur_cika = -shengyu;
                            }
                            else
                            {
                                if (!is_zk_dazhe)
                                {
                                    if (fujiaguoda - fujia_kafujiaxianjin > 0)
                                    {
                                        if (fujiaguoda - fujia_kafujiaxianjin - kaneiye > 0)
                                        {
                                            // Same shortfall rule as the chip-card path, using the
                                            // magnetic card's stored discount. Example: fujiaguoda
                                            // 100, kaneiye 60, kazhekou3 80 gives 50.
                                            cur_cika = Math.Round(((fujiaguoda - kaneiye - fujia_kafujiaxianjin) * 100) / kazhekou3, 2) + fujia_kafujiaxianjin;
                                        }
                                        else
                                        {
                                            cur_cika = Math.Round(fujiaguoda - kaneiye - fujia_kafujiaxianjin, 2) + fujia_kafujiaxianjin;
                                        }
                                    }
                                    else
                                    {
                                        cur_cika = Math.Round(fujiaguoda - kaneiye - fujia_kafujiaxianjin, 2) + fujia_kafujiaxianjin;
                                    }
                                }
                                else
                                {
                                    // With is_zk_dazhe the raw shortfall is drawn, and kazhekou3
                                    // is applied to the cash part afterwards.
                                    cur_cika = fujiaguoda - kaneiye;
                                }
                            }
                            if (zeng_limt_jine > 0)
                            {
                                // With zeng_limt_jine set, the gift balance is left whole and the
                                // draw becomes cash due.
                                CardMoney = kazengkuan3;
                                if (!is_zk_dazhe)
                                {
                                    kayingxianjin = cur_cika;
                                }
                                else
                                {
                                    kayingxianjin = Math.Round(((cur_cika - fujia_kafujiaxianjin) * 100) / kazhekou3, 2) + fujia_kafujiaxianjin;
                                }
                                kanei_yue3 = 0;
                                kazengkuan3 = CardMoney;
                            }
                            else
                            {
                                // Example: a gift balance of 30 and a draw of 50 give CardMoney of
                                // -20. The cash due is then 20, the gift spent is 30, and the gift
                                // balance ends at 0.
                                CardMoney = kazengkuan3 - cur_cika;
                                if (CardMoney < 0)
                                {
                                    if (!is_zk_dazhe)
                                    {
                                        kayingxianjin = -CardMoney;
                                    }
                                    else
                                    {
                                        if (-CardMoney - fujia_kafujiaxianjin < 0)
                                        {
                                            kayingxianjin = -CardMoney;
                                        }
                                        else
                                        {
                                            kayingxianjin = Math.Round(((-CardMoney - fujia_kafujiaxianjin) * 100) / kazhekou3, 2) + fujia_kafujiaxianjin;
                                        }
                                    }
                                    CardMoney = 0;
                                    kanei_yue3 = kazengkuan3;
                                    kazengkuan3 = 0;
                                }
                                else
                                {
                                    kayingxianjin = 0;
                                    kanei_yue3 = cur_cika;
                                    kazengkuan3 = CardMoney;
                                }
                            }
                            // Same cap against the ticket total as on the chip-card path. The gift
                            // balance is re-read before it is recomputed.
                            if (kaneiye + cur_cika > System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()))
                            {
                                // kazengkuan3 is re-read so that the first split has no effect on
                                // the recomputation.
                                kazengkuan3 = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                shengyu = System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()) - kaneiye;
                                cur_cika = shengyu;
                                if (zeng_limt_jine > 0)
                                {
                                    CardMoney = kazengkuan3;
                                    if (!is_zk_dazhe)
                                    {
                                        kayingxianjin = cur_cika;
                                    }
                                    else
                                    {
                                        kayingxianjin = Math.Round(((cur_cika - fujia_kafujiaxianjin) * 100) / kazhekou3, 2) + fujia_kafujiaxianjin;
                                    }
                                    kanei_yue3 = 0;
                                    kazengkuan3 = CardMoney;
                                }
                                else
                                {
                                    CardMoney = kazengkuan3 - cur_cika;
                                    if (CardMoney < 0)
                                    {
                                        if (!is_zk_dazhe)
                                        {
                                            kayingxianjin = -CardMoney;
                                        }
                                        else
                                        {
                                            kayingxianjin = Math.Round(((-CardMoney - fujia_kafujiaxianjin) * 100) / kazhekou3, 2) + fujia_kafujiaxianjin;
                                        }
                                        CardMoney = 0;
                                        kanei_yue3 = kazengkuan3;
                                        kazengkuan3 = 0;
                                    }
                                    else
                                    {
                                        kayingxianjin = 0;
                                        kanei_yue3 = cur_cika;
                                        kazengkuan3 = CardMoney;
                                    }
                                }
                            }
                            if (kayingxianjin != 0)
                            {
                                // This is the same second cap test as on the chip path. The cash
                                // due becomes the total less the card balance and less the gift
                                // spent.
                                if (kaneiye + cur_cika > System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()))
                                {
                                    kayingxianjin = System.Convert.ToDouble(lblTotleMoney.Text.Trim().ToString()) - kaneiye - kanei_yue3;
                                }
                                if (kayingxianjin > 0)
                                {
                                    MessageTiShi f = new MessageTiShi();
                                    if (!F_main.quanxian.Contains("会员充值"))
                                    {
                                        f.Noquanxian();
                                    }
                                    f.ShowDialog();
                                    bool gou = f.is_chongzhi;
                                    // After a top-up, the new balance is read from the database
                                    // and must cover the amount due less the surcharge. Otherwise
                                    // checkout stops.
                                    if (gou)
                                    {
                                        //磁条卡充值
                                        launder.launder_class.local_class.kalei = "磁条卡";
                                        launder.launder_class.local_class.chuzhi_kahao = txtCard.Text.Trim();
                                        DcCardfei.ExitIC();
                                        launder.会员卡管理.F_member_xuka xuka = new  launder.会员卡管理.F_member_xuka();
                                        xuka.ShowDialog();
                                        DcCardfei.InitIC();

                                        this.fukuan_type = "储值卡付款";
                                        // kaneiye is the topped-up balance from the database less
                                        // the reserve.
                                        kaneiye = double.Parse(GetCardField("kaneiyue", txtCard.Text)) - ka_zhiliujin;
                                        kaneiye = double.Parse(GetCardField("kaneiyue", txtCard.Text)) - ka_zhiliujin;


                                        // The labels are refreshed with the new stored balances.
                                        lblshengyu.Text = (GetCardField("kaneiyue", txtCard.Text));
                                        lab_zengkuanyue.Text = (GetCardField("f_zengkuan", txtCard.Text));
                                        // Example: a topped-up balance of 300, reserve 10 and
                                        // fujiaguoda 150 leave kaneiye at 140, and kanei_yue
                                        // becomes 150.
                                        kaneiye = kaneiye - fujiaguoda;
                                        if (kaneiye < 0)
                                        {
                                            local_class.message_infor("卡内金额不足！");
                                            return;
                                        }
                                        kafujiaxianjin = 0;
                                        kaxianjin = Convert.ToDouble(lblYingshou.Text.Trim());
                                        kanei_yue = kaneiye + ka_zhiliujin;
                                        zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                        kazengkuan = 0;
                                        if (fujia_zhuanqu > 0)
                                        {
                                            fukuan_type = "储值+赠款+现金";
                                            kashixianjin = 0;
                                            kayingxianjin = fujia_zhuanqu;
                                            kafujiaxianjin = kayingxianjin;
                                            // The card part is fujiaguoda, and the surcharge is
                                            // the cash part.
                                            kaxianjin = fujiaguoda;
                                            kafujiaxianjin = fujia_zhuanqu;
                                            F_kaxianjin k = new F_kaxianjin(this);
                                            k.ShowDialog();
                                            if (this.kashixianjin == 0)
                                            {
                                                this.fukuan_type = "储值卡未付款";
                                                txtfukuan.Text = "0";
                                                lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                                money = 0;
                                                kafujiaxianjin = 0;
                                                kaxianjin = 0;
                                                kazengkuan = 0;
                                                // Nothing has been written on this path yet, so the
                                                // database still has the balances from after the
                                                // top-up.
                                                kanei_yue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                                                zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                            }
                                        }
                                        money = kaxianjin + kafujiaxianjin + kazengkuan;
                                        // null leaves the gift balance unchanged, because only the
                                        // card balance moved on this path.
                                        UpdateCardBalance(txtCard.Text, kanei_yue.ToString(), null);
                                        kanei_yue2 = kanei_yue;
                                    }
                                    else
                                    {
                                        this.kashixianjin = 0;
                                        if (fujia_zhuanqu > 0)
                                        {
                                            kashixianjin = 0;
                                            // kayingxianjin already holds the shortfall cash due,
                                            // and the surcharge is added to it. kafujiaxianjin is
                                            // set to the same sum.
                                            kayingxianjin += fujia_zhuanqu;
                                            kafujiaxianjin = kayingxianjin;
                                        }
                                        F_kaxianjin f1 = new F_kaxianjin(this);
                                        f1.ShowDialog();
                                        if (this.kashixianjin == 0)
                                        {
                                            this.fukuan_type = "储值卡未付款";
                                            txtfukuan.Text = "0";
                                            lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                            money = 0;
                                            kafujiaxianjin = 0;
                                            kaxianjin = 0;
                                            kazengkuan = 0;
                                            kanei_yue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                                            zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                        }
                                        else
                                        {
                                            this.fukuan_type = "储值+赠款+现金";
                                            // The cash taken becomes kafujiaxianjin, the card part
                                            // is the balance above the reserve, and kanei_yue3 is
                                            // the gift spent.
                                            kafujiaxianjin = kashixianjin;
                                            kaxianjin = kaneiye;
                                            kazengkuan = kanei_yue3;
                                            // kanei_yue is the reserve left on the card.
                                            kanei_yue = ka_zhiliujin;
                                            zengkuan_yue = kazengkuan3;
                                            money = kaxianjin + kafujiaxianjin + kazengkuan;
                                            // The card drops to the reserve, and the gift balance
                                            // is set to whatever the shortfall left.
                                            UpdateCardBalance(txtCard.Text, ka_zhiliujin, kazengkuan3);
                                            kanei_yue2 = kanei_yue;
                                        }
                                    }
                                }
                                else
                                {
                                    //以下是卡内或者赠款或者现金加赠款支付完了
                                    this.fukuan_type = "储值+赠款";
                                    // This is reached when kayingxianjin is below zero. The card
                                    // part is the balance above the reserve, and cur_cika is the
                                    // gift draw.
                                    kafujiaxianjin = 0;
                                    kaxianjin = kaneiye;
                                    kazengkuan = cur_cika;
                                    kanei_yue = ka_zhiliujin;
                                    zengkuan_yue = kazengkuan3;
                                    money = kaxianjin + kafujiaxianjin + kazengkuan;
                                    UpdateCardBalance(txtCard.Text, ka_zhiliujin, kazengkuan3);
                                    kanei_yue2 = kanei_yue;
                                }
                            }
                            else
                            {
                                // This is reached when the cash due works out to exactly 0, as
                                // when the gift balance covers the whole draw.
                                this.fukuan_type = "储值+赠款";
                                kafujiaxianjin = 0;
                                kaxianjin = kaneiye;
                                kazengkuan = cur_cika;
                                kanei_yue = ka_zhiliujin;
                                zengkuan_yue = kazengkuan3;
                                if (fujia_zhuanqu > 0)
                                {
                                    this.fukuan_type = "储值+赠款+现金";
                                    kashixianjin = 0;
                                    kayingxianjin = fujia_zhuanqu;
                                    F_kaxianjin k = new F_kaxianjin(this);
                                    k.ShowDialog();
                                    // kafujiaxianjin is set to the surcharge after the dialog, and
                                    // it is zeroed again if no cash was taken.
                                    kafujiaxianjin = fujia_zhuanqu;
                                    if (this.kashixianjin == 0)
                                    {
                                        this.fukuan_type = "储值卡未付款";
                                        txtfukuan.Text = "0";
                                        lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                        money = 0;
                                        kafujiaxianjin = 0;
                                        kaxianjin = 0;
                                        kazengkuan = 0;
                                        kanei_yue = double.Parse(lblshengyu.Text.Trim());
                                        zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                    }

                                }
                                money = kaxianjin + kafujiaxianjin + kazengkuan;
                                // Both balances are written here. For an unpaid surcharge they are
                                // the label values shown before checkout.
                                UpdateCardBalance(txtCard.Text, kanei_yue, zengkuan_yue);
                                kanei_yue2 = kanei_yue;
                            }
                        }
                        else
                        {
                            fukuan_type = "储值卡付款";

                            kafujiaxianjin = 0;
                            kaxianjin = Convert.ToDouble(lblYingshou.Text.Trim());
                            kazengkuan = 0;
                            // kanei_yue adds the reserve back. Example: balance 200, reserve 10
                            // and fujiaguoda 150 give shengyu of 40 and kanei_yue of 50.
                            kanei_yue = shengyu + ka_zhiliujin;
                            zengkuan_yue = kazengkuan3;
                            if (fujia_zhuanqu > 0)
                            {
                                kashixianjin = 0;
                                fukuan_type = "储值+赠款+现金";
                                kayingxianjin = fujia_zhuanqu;
                                F_kaxianjin k = new F_kaxianjin(this);
                                k.ShowDialog();
                                // After the dialog, the surcharge is split off from the card part
                                // and counted as cash.
                                kaxianjin = kaxianjin - fujia_zhuanqu;
                                kafujiaxianjin = fujia_zhuanqu;

                                if (this.kashixianjin == 0)
                                {

                                    this.fukuan_type = "储值卡未付款";
                                    txtfukuan.Text = "0";
                                    lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                    money = 0;
                                    kaxianjin = 0;
                                    kafujiaxianjin = 0;
                                    kanei_yue = double.Parse(lblshengyu.Text.Trim());
                                    zengkuan_yue = double.Parse(lab_zengkuanyue.Text.Trim());
                                }
                            }
                            money = kaxianjin + kafujiaxianjin + kazengkuan;
                            // Only kaneiyue is written. When the surcharge cash was declined,
                            // kanei_yue is the label balance shown before checkout.
                            UpdateCardBalance(txtCard.Text, kanei_yue.ToString(), null);
                            kanei_yue2 = kanei_yue;
                        }
                    }
                    else
                    {
                        // On this path the credit balance is not reduced by the reserve.
                        double selectkaneiyue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                        double lbl_yingshou = double.Parse(lblYingshou.Text.Trim());
                        // Example: a credit balance of 100 and an amount due of 150 with a
                        // surcharge of 20 give 100 - 130 = -30, so the sale switches to cash.
                        double shengyu = selectkaneiyue - (lbl_yingshou - fujia_zhuanqu);
                        // A credit card with too little balance switches to cash. Member fields
                        // and the selected items are cleared, a card-less member row is added, and
                        // the form is reloaded.
                        if (shengyu < 0)
                        {
                            local_class.message_erro("你的信用卡余额不足，请用现金支付!");
                            launder.launder_class.Member.kahao = "";
                            launder.launder_class.Member.cardName = "";
                            launder.launder_class.Member.chuzhika_type = "";
                            launder.launder_class.Member.xiaofeicishu = "0";
                            launder.launder_class.Member.zuihoutime = "";
                            launder.launder_class.Member.xiaofeijine = "0";
                            launder.launder_class.Member.huiyuan_id = 0;
                            gb_chuzhika.Visible = false;
                            txtfukuan.Text = "0";
                            lblTotleMoney.Text = "0";
                            // ids is cleared along with the total, before the card-less member row
                            // is added and the form is reloaded.
                            ids.Clear();
                            txtfukuan.ReadOnly = false;
                            string sql_upadte = "insert into t_huiyuan_faka(huiyuan_name,huiyuan_shouji,dianming,faka_luming) values(@huiyuan_name,@huiyuan_shouji,@dianming,@faka_luming) SELECT CAST(scope_identity() AS bigint)";
                            SqlCommand comm_update = new SqlCommand(sql_upadte, local_class.p_con);
                            comm_update.Parameters.AddWithValue("@huiyuan_name", Convert.ToString((object)launder.launder_class.Member.huiyuan_name));
                            comm_update.Parameters.AddWithValue("@huiyuan_shouji", Convert.ToString((object)launder.launder_class.Member.huiyuan_shouji));
                            comm_update.Parameters.AddWithValue("@dianming", Convert.ToString((object)F_main.fendian_name));
                            comm_update.Parameters.AddWithValue("@faka_luming", Convert.ToString((object)F_main.luming));
                            local_class.p_con.Open();
                            long huiyuan_ids = (long)comm_update.ExecuteScalar();
                            local_class.p_con.Close();
                            launder.launder_class.Member.huiyuan_id = long.Parse(local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_id = " + huiyuan_ids.ToString(), "t_huiyuan_faka", "id"));
                            launder.launder_class.Member.chuzhika_type = "无卡";
                            F_ShowClother_Load(sender, e);
                            return;
                        }
                        else
                        {
                            fukuan_type = "信用卡付款";
                            // money starts as the amount due and becomes the card part.
                            money = Convert.ToDouble(lblYingshou.Text.Trim());
                            kayingxianjin = 0;
                            kafujiaxianjin = 0;
                            kaxianjin = money;
                            kazengkuan = 0;
                            // shengyu is what is left on the credit card after the amount due less
                            // the surcharge.
                            kanei_yue = shengyu;

                            if (fujia_zhuanqu > 0)
                            {
                                kashixianjin = 0;
                                // kayingxianjin was just zeroed, so the cash due is the surcharge
                                // alone.
                                kayingxianjin += fujia_zhuanqu;
                                kafujiaxianjin = kayingxianjin;
                                kaxianjin = money;

                                F_kaxianjin k = new F_kaxianjin(this);
                                k.ShowDialog();
                                if (this.kashixianjin == 0)
                                {
                                    this.fukuan_type = "信用卡未付款";
                                    txtfukuan.Text = "0";
                                    lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                                    money = 0;
                                    kafujiaxianjin = 0;
                                    kaxianjin = 0;
                                    kazengkuan = 0;
                                    kanei_yue = double.Parse(GetCardField("kaneiyue", txtCard.Text));
                                    zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                                }

                            }
                            money = kaxianjin + kafujiaxianjin + kazengkuan;
                            // zengkuan_yue is taken from the database for every credit checkout on
                            // this path.
                            zengkuan_yue = double.Parse(GetCardField("f_zengkuan", txtCard.Text));
                            // kanei_yue holds the stored balance again when cash is declined, so
                            // the credit balance is reduced only for a paid sale.
                            UpdateCardBalance(txtCard.Text, kanei_yue.ToString(), null);
                            kanei_yue2 = kanei_yue;
                        }

                    }
                }
                // Card balances are already written at this point, so the button is disabled to
                // prevent a second charge before saving the ticket.
                this.btnchuxu.Enabled = false;
                // accesstosql saves the ticket only after the payment step above has finished
                // without returning.
                accesstosql();
                // The message starts with fukuan_type, so an unpaid sale is reported with its 未付款
                // type.
                string s = fukuan_type + "结账成功,";
                if (money > 0)
                {
                    // The amount and the balance are added only when money is above 0.
                    s = s + "付款金额为" + money.ToString() + "元,卡内余额为" + kanei_yue2.ToString() + "元";
                }
                // The item count is read after accesstosql so it counts the items just saved under
                // this ticket number.
                int numberss = Getyiwujianshu(F_shouyi_yiwuxinxi.p_piaodanhao);
                // code and pwd are declared outside the try so that the catch can store them with
                // the queued notices.
                string code = "";
                string pwd = "";
                // Push messages are sent only when a GsmSend code is set. If a push throws, the
                // catch stores the payment notice as state 6 and the drop-off notice as state 8
                // through H_WeChatPushBll.
                try
                {
                    
                    code = launder.launder_class.GsmSend.Code;
                    if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.Code))
                    {
                        code = launder.launder_class.GsmSend.Code;
                        pwd = launder.launder_class.GsmSend.Pwd;
                        // The WeChatPush object is disposed when the using block ends, also when a
                        // push throws.
                        using (Push.WeChatPush wechat= new Push.WeChatPush())
                        {
                            // The beiyong column of t_System is sent as the shop field of both
                            // messages.
                            string diandh = local_class.p_fieldvalue("select beiyong from t_System ","t_System","beiyong");
                            // The payment push is sent only when money is above 0, while the
                            // drop-off push goes out for every ticket.
                            if (money > 0)
                            {
                                wechat.XiaoFPush(new Push.XiaoFMes()
                                {
                                    Code = launder.launder_class.GsmSend.Code,
                                    Pwd = launder.launder_class.GsmSend.Pwd,
                                    CardType = txtKalei.Text,
                                    CardNum = txtCard.Text,
                                    JinESpecified = true,
                                    JinE = Convert.ToDecimal(money),
                                    Mobile = txtPhone.Text.Trim(),
                                    KaNJinE = kanei_yue2.ToString(),
                                    MenD = diandh
                                });
                            }
                            wechat.ShouYPush(new Push.ShouYMes()
                            {
                                Code = launder.launder_class.GsmSend.Code,
                                Pwd = launder.launder_class.GsmSend.Pwd,
                                MenD = diandh,
                                Mobile = txtPhone.Text.Trim(),
                                PiaoDH = F_shouyi_yiwuxinxi.p_piaodanhao,
                                YiW = numberss,
                                QuYSJSpecified = true,
                                YiWSpecified = true,
                                QuYSJ = dateTimePicker1.Value
                            });
                        }
                      
                    }
                }
                catch (Exception)
                {
                    // Any exception from the push block lands here. The t_System lookup is
                    // repeated because the local from the try is out of scope.
                    string diandh = local_class.p_fieldvalue("select beiyong from t_System ","t_System","beiyong");
                    if (money > 0)
                    {
                        // The payment notice is stored only with a non-empty code, while the
                        // drop-off record is inserted in every case.
                        if (!string.IsNullOrEmpty(code))
                        {
                            launder.Model.H_WeChatPush wechatmodel = new Model.H_WeChatPush();
                            wechatmodel.state = 6;
                            wechatmodel.Code = code;
                            wechatmodel.Pwd = pwd;
                            wechatmodel.CardType = txtKalei.Text;
                            wechatmodel.CardNum = txtCard.Text;
                            wechatmodel.JinE = money.ToString();
                            wechatmodel.Mobile = txtPhone.Text.Trim();
                            wechatmodel.NCardNum = kanei_yue2.ToString();
                            wechatmodel.DianH = diandh;
                            launder.Bll.H_WeChatPushBll wechatbll = new Bll.H_WeChatPushBll();
                            wechatbll.Insert(wechatmodel);
                        }
                    }
                    
                    launder.Model.H_WeChatPush wechatmodel1 = new Model.H_WeChatPush();
                    wechatmodel1.state = 8;
                    wechatmodel1.Code = code;
                    wechatmodel1.Pwd = pwd;
                    wechatmodel1.DianH = diandh;
                    wechatmodel1.Mobile = txtPhone.Text.Trim();
                    // For the drop-off record, the fields are reused to hold the ticket number,
                    // the item count and the pickup time.
                    wechatmodel1.CardType = F_shouyi_yiwuxinxi.p_piaodanhao;
                    wechatmodel1.CardNum = numberss.ToString();
                    wechatmodel1.JinE = dateTimePicker1.Value.ToString();
                    launder.Bll.H_WeChatPushBll wechatbll1 = new launder.Bll.H_WeChatPushBll();
                    wechatbll1.Insert(wechatmodel1);
                }

                // The spending SMS goes through the gateway unless the link is the SMS modem, in
                // which case it is queued for AutoSend. The gift balance is re-read so the message
                // shows the stored figure.
                if (launder_class.GsmSend.isxiaofeifs)
                {
                    // An empty GetLinkWays means no SMS link is set, and no spending SMS is sent.
                    if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                    {
                        string zengkuan_yue_shuaxin = GetCardField("f_zengkuan", txtCard.Text);
                        if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                        {
                            WangGuanFaSong(txtCard.Text.Trim(), money.ToString(), kanei_yue2.ToString(), zengkuan_yue_shuaxin, txtPhone.Text.Trim());
                        }
                        else
                        {
                            launder.launder_class.GsmSend.sendtype = "消费";
                            launder.launder_class.GsmSend.telephone = txtPhone.Text.Trim();
                            // The result of GetManOrManmen, computed from the name and phone,
                            // opens the message text.
                            string xingbie = Comment.GetManOrManmen(txtName.Text, txtPhone.Text.Trim());
                            launder.launder_class.GsmSend.sendinfo = xingbie + "您好，您卡号为" + txtCard.Text.Trim() + "的" + txtKalei.Text.Trim() + "已成功消费:" + money.ToString() + "元, 卡内余额" + kanei_yue2.ToString() + "元赠款余额" + zengkuan_yue_shuaxin + "." + launder.launder_class.GsmSend.xiaofeicontent;
                            // AutoSend is called after sendtype, telephone and sendinfo are
                            // filled.
                            launder.短信发送模块.SendInfo.AutoSend();
                        }
                    }
                }
                // The drop-off SMS choice is saved so it stays ticked next time.
                Properties.Settings.Default.ShouYi = cbShouYi.Checked;
                Properties.Settings.Default.Save();
                // The drop-off SMS is sent only through the gateway. With the SMS modem link,
                // nothing is sent here.
                if (cbShouYi.Checked)
                {//短信
                    if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                    {
                        if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                        {
                            // The prefixed ticket number and the item count fill the two
                            // placeholders.
                            string content = string.Format("您的票单号为{0}的衣物,共{1}件已经交给本店服务，请妥善保管此短信.", F_shouyi_yiwuxinxi.p_piaodanhao, numberss);
                            launder.短信发送模块.DuanXinHelp helps = new launder.短信发送模块.DuanXinHelp();
                            // The server, user and password come from GsmSend, and 收衣 is passed as
                            // the last argument.
                            helps.DuanXinFaSong(txtPhone.Text.Trim(), content, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "收衣");
                        }
                    }
                }
                // The receipt is printed before the form closes, while the form's figures are
                // still set.
                print();
                // The form closes right after printing.
                this.Close();
            }
        }

        /// <summary>
        /// Reads one column of the card row whose kahao matches. It returns null when no row
        /// matches. The column name is joined into the SQL text, so callers must pass only a fixed
        /// column name. The shared connection is opened here and always closed in finally, so it
        /// must be closed when this is called.
        /// </summary>
        private string GetCardField(string column, string kahao)
        {
            // Example: the column kaneiyue gives select kaneiyue from t_huiyuan_faka where
            // kahao=@kahao.
            SqlCommand comm = new SqlCommand("select " + column + " from t_huiyuan_faka where kahao=@kahao", local_class.p_con);
            // A null card number is sent as an empty string.
            comm.Parameters.AddWithValue("@kahao", kahao ?? "");
            local_class.p_con.Open();
            try
            {
                object value = comm.ExecuteScalar();
                // ExecuteScalar returns null when no row matches. A row holding a database NULL
                // gives an empty string through Convert.ToString.
                return value == null ? null : Convert.ToString(value);
            }
            finally
            {
                local_class.p_con.Close();
            }
        }

        /// <summary>
        /// Sets the card's kaneiyue. f_zengkuan is written only when zengkuan is not null, so
        /// passing null leaves the gift balance as it is. Like GetCardField, this opens and closes
        /// the shared connection itself.
        /// </summary>
        private void UpdateCardBalance(string kahao, object kaneiyue, object zengkuan)
        {
            // Example: a non-null zengkuan gives update t_huiyuan_faka set
            // kaneiyue=@kaneiyue,f_zengkuan=@f_zengkuan where kahao=@kahao.
            string sql = "update t_huiyuan_faka set kaneiyue=@kaneiyue" + (zengkuan != null ? ",f_zengkuan=@f_zengkuan" : "") + " where kahao=@kahao";
            SqlCommand comm = new SqlCommand(sql, local_class.p_con);
            // Callers pass either text, such as kanei_yue.ToString(), or a double, such as
            // ka_zhiliujin. AddWithValue infers the parameter type from the value's runtime type.
            comm.Parameters.AddWithValue("@kaneiyue", kaneiyue);
            if (zengkuan != null) comm.Parameters.AddWithValue("@f_zengkuan", zengkuan);
            comm.Parameters.AddWithValue("@kahao", kahao ?? "");
            local_class.p_con.Open();
            try
            {
                // The affected row count is not used, so an unknown card number updates nothing
                // and raises no error.
                comm.ExecuteNonQuery();
            }
            finally
            {
                local_class.p_con.Close();
            }
        }
    }
}
