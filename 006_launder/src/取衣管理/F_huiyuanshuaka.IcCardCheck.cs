/*
 * Reads a member IC card with the reader type stored in chuansongdai.ic_read. It refuses cards
 * that are missing, uninitialised, of a credit kind or marked lost in t_huiyuan_faka. For a
 * permitted card from another store that has no row yet, it writes the card's data into
 * t_huiyuan_faka. Card data is passed through the static Card fields that are read after each
 * readCard call, and every refusal clears those fields before showing its message. Text and
 * numbers taken from the card reach the SQL strings only through SqlText and SqlNumber.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {
        /// <summary>
        /// The reader is chosen by chuansongdai.ic_read. The value 1 uses a Card instance. Any
        /// other number uses the DcCardfei path when IcDev is above -1, and a DcCard instance
        /// otherwise. Only the DcCardfei path runs the refusal checks. All three paths then
        /// continue with the static Card fields.
        /// </summary>
        public void button8_Click(object sender, EventArgs e)//IC卡验卡
        {
            string kahao = "";
            if (kahao == "" || kahao == " ")
            {
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
                {
                    // ic_read is parsed before the try, so a non-numeric value throws out of the
                    // handler and does not reach the silent catch.
                    int reader_id = int.Parse(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString());
                    try
                    {
                        if (reader_id == 1)
                        {
                            Card n = new Card();
                            n.readCard();
                        }
                        else
                        {
                            if (DcCardfei.IcDev > -1)//德川读卡器
                            {
                                DcCardfei.readCard();
                                // An empty m1kaxuliehao after readCard is taken to mean no card
                                // was presented.
                                if (DcCardfei.m1kaxuliehao == "")
                                {
                                    // Every refusal clears the same eleven static fields. Code
                                    // elsewhere that reads Card afterwards, such as
                                    // bt_chuzhika_Click for IC cards, then finds empty values
                                    // instead of the refused card's data.
                                    Card.vipCardName = "";
                                    Card.vipZhekou = "";
                                    Card.vipShop = "";
                                    Card.vipLeaveMoney = "";
                                    Card.vipName = "";
                                    Card.vipPhone = "";
                                    Card.vipUseMoney = "";
                                    Card.vipNummber = "";
                                    Card.faka_luming = "";
                                    Card.vipLeaveZeng = "";
                                    Card.vipCard = "";
                                    local_class.message_erro("没有检测到卡！");
                                    return;
                                }
                                // An empty vipShop after a successful read is what marks a card as
                                // not initialised.
                                if (Card.vipShop == "")
                                {
                                    Card.vipCardName = "";
                                    Card.vipZhekou = "";
                                    Card.vipShop = "";
                                    Card.vipLeaveMoney = "";
                                    Card.vipName = "";
                                    Card.vipPhone = "";
                                    Card.vipUseMoney = "";
                                    Card.vipNummber = "";
                                    Card.faka_luming = "";
                                    Card.vipLeaveZeng = "";
                                    Card.vipCard = "";
                                    local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                    return;
                                }
                                // Any card kind that contains "信用" anywhere in its text is refused
                                // here.
                                if (Card.vipKazhong.IndexOf("信用") != -1)
                                {
                                    Card.vipCardName = "";
                                    Card.vipZhekou = "";
                                    Card.vipShop = "";
                                    Card.vipLeaveMoney = "";
                                    Card.vipName = "";
                                    Card.vipPhone = "";
                                    Card.vipUseMoney = "";
                                    Card.vipNummber = "";
                                    Card.faka_luming = "";
                                    Card.vipLeaveZeng = "";
                                    Card.vipCard = "";
                                    local_class.message_erro("信用卡不能使用！");
                                    return;
                                }
                                // huiyuan_kahao is set before the lost-card test. A lost card
                                // therefore leaves its number there even though the Card fields
                                // are then cleared.
                                local_class.huiyuan_kahao = Card.vipCard;
                                string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + SqlText(local_class.huiyuan_kahao) + "'", "t_huiyuan_faka", "guashi");
                                // Only the exact text "1" refuses the card. An empty or missing
                                // guashi lets it through.
                                if (guashi == "1")
                                {
                                    Card.vipCardName = "";
                                    Card.vipZhekou = "";
                                    Card.vipShop = "";
                                    Card.vipLeaveMoney = "";
                                    Card.vipName = "";
                                    Card.vipPhone = "";
                                    Card.vipUseMoney = "";
                                    Card.vipNummber = "";
                                    Card.faka_luming = "";
                                    Card.vipLeaveZeng = "";
                                    Card.vipCard = "";
                                    local_class.message_erro("此卡为挂失状态应当回收！");
                                    return;
                                }
                            }
                            else
                            {
                                DcCard n = new DcCard();
                                n.readCard();
                            }
                        }
                    }
                    catch
                    {
                        // Any exception from the readers or the checks ends the handler silently.
                        // The Card fields are left as the failing step left them.
                        return;
                    }
                    // The refusal paths have already returned by now. This test also stops the
                    // Card-instance and DcCard paths when their read produced no card name.
                    if (Card.vipCardName == null || Card.vipCardName == "")
                        return;
                    string ka_name = Card.vipCardName.Trim();
                    kahao = Card.vipCard.Trim();
                    // A count of 0 is taken as "no row", so only a card missing from
                    // t_huiyuan_faka goes further. A card already on file is not touched by this
                    // handler.
                    if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlText(kahao.Trim()) + "'") == 0)
                    {
                        string bdlr = "是";
                        if (local_class.p_dataIsNull("select * from chuansongdai") != 0)
                        {
                            bdlr = local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "other");
                        }
                        string ss = "select * from t_huiyuan_faka where kahao='" + SqlText(kahao.Trim()) + "'";
                        // Only a card whose faka_luming differs from F_main.luming reaches the
                        // insert. A card of this store without a row gets nothing written.
                        if (Card.faka_luming.Trim() != F_main.luming)//外店卡
                        {
                            // Waidian_IS_yunxu decides from the card's faka_luming. A false result
                            // refuses the card, with a separate message when faka_luming is empty.
                            if (!Waidian_IS_yunxu(Card.faka_luming.Trim()))//不允许
                            {
                                if (Card.faka_luming.Trim() == "")
                                {
                                    local_class.message_erro("此卡未发行，请先发行！");
                                }
                                else
                                {
                                    local_class.message_erro("对不起，您是外店卡，不能进行消费！");
                                }
                                return;
                            }
                            string exen = "";
                            if (local_class.p_dataIsNull(ss) == 0)
                            {
                                // The new row fixes kazhong to '储值卡' and chuzhika_type to 'IC卡'.
                                // bt_chuzhika_Click later checks chuzhika_type for "IC卡" to read
                                // balances from the card instead of the table. vipUseMoney fills
                                // both xiaofeijine and kaneixiaofei. The three numeric columns go
                                // through SqlNumber, so an unreadable number is stored as NULL.
                                exen = "insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,huiyuan_shouji,kaneiyue,xiaofeicishu,dianming,ka_name,f_zhekou,xiaofeijine,chuzhika_type,faka_luming,f_zengkuan,kaneixiaofei) values('" + SqlText(kahao) + "','" + SqlText(Card.vipName.Trim()) + "','储值卡','" + SqlText(Card.vipPhone.Trim()) + "'," + SqlNumber(Card.vipLeaveMoney.Trim()) + "," + SqlNumber(Card.vipNummber.Trim()) + ",'" + SqlText(Card.vipShop.Trim()) + "','" + SqlText(Card.vipCardName.Trim()) + "','" + SqlText(Card.vipZhekou.Trim()) + "','" + SqlText(Card.vipUseMoney.Trim()) + "','IC卡','" + SqlText(Card.faka_luming.Trim()) + "'," + SqlNumber(Card.vipLeaveZeng.Trim()) + ",'" + SqlText(Card.vipUseMoney.Trim()) + "')";
                            }
                            else
                            {
                                exen = "update t_huiyuan_faka set huiyuan_name='" + SqlText(Card.vipName.Trim()) + "',kazhong='储值卡',huiyuan_shouji='" + SqlText(Card.vipPhone.Trim()) + "',kaneiyue=" + SqlNumber(Card.vipLeaveMoney.Trim()) + ",xiaofeicishu=" + SqlNumber(Card.vipNummber.Trim()) + ",dianming='" + SqlText(Card.vipShop.Trim()) + "',ka_name='" + SqlText(Card.vipCardName.Trim()) + "',f_zhekou='" + SqlText(Card.vipZhekou.Trim()) + "',xiaofeijine='" + SqlText(Card.vipUseMoney.Trim()) + "',faka_luming='" + SqlText(Card.faka_luming.Trim()) + "',f_zengkuan=" + SqlNumber(Card.vipLeaveZeng.Trim()) + ",kaneixiaofei='" + SqlText(Card.vipUseMoney.Trim()) + "' where kahao='" + SqlText(kahao.Trim()) + "'";
                            }
                            local_class.p_exen(exen);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Doubles each single quote so card text can sit inside a quoted SQL literal, and turns
        /// null into an empty string. Example: a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Renders a number for pasting unquoted into SQL. It is parsed and written back with the
        /// invariant culture, so the result does not depend on the machine's locale. Text that
        /// fails to parse gives the bare word NULL, which stores SQL NULL. Example: "1,200.50"
        /// gives 1200.50. "12,5" gives 125, because the comma is accepted as a thousands separator.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "NULL";
        }
    }
}
