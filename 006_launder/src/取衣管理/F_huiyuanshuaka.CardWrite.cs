/*
 * Writes a member's remaining balances to a card and keeps the database in step, and also keeps
 * per-category running totals used in the card-swipe discount summary. UpdateCardMemberInfo takes
 * the intended balances from the static Card.vipLeaveMoney and Card.vipLeaveZeng fields and picks
 * a reader path from the ic_read setting and DcCardfei.IcDev. It then writes the card, reads it
 * back into those same static fields and compares them with the intended values. Only on a match
 * does it call UpdateDataBaseMemberInfo, which stores those fields against the card number in
 * txtcard.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Management;
using launder.launder_class;
using System.Data.OleDb;
using example;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {
        #region 会员刷卡汇总优惠

        /// <summary>
        /// Both fields are static, so one value is shared by every open instance of this form.
        /// </summary>
        public static int dazhe_fanwei = 0;
        public static double ka_zhiliujin = 0;

        /// <summary>
        /// Adds jiage to the discounted total of the category in yiwu_dalei. Example: yiwu_dalei
        /// "皮质衣物", zhehou_piyiprice 30 and jiage 12.5 gives 42.5. A category outside the five cases
        /// adds to no total.
        /// </summary>
        private void Set_zhehou_dalei_price(double jiage)//计算衣物对象折扣后价格
        {
            switch (yiwu_dalei)
            {
                case "普通衣物":
                    {
                        zhehou_xiyiprice = zhehou_xiyiprice + jiage; break;
                    }
                case "皮质衣物":
                    {
                        zhehou_piyiprice = zhehou_piyiprice + jiage; break;
                    }
                case "其他衣物":
                    {
                        zhehou_qitaprice = zhehou_qitaprice + jiage; break;
                    }
                case "鞋类美容":
                    {
                        zhehou_xieleiprice = zhehou_xieleiprice + jiage; break;
                    }
                case "特价专区":
                    {
                        zhehou_tejiaprice = zhehou_tejiaprice + jiage; break;
                    }
            }
        }
        /// <summary>
        /// Adds jine to fukuanxianzhi_chongfu_fujia when the card type may not settle the current
        /// category. If no card-type row is found, the lookup gives null and nothing is added. The
        /// match is a substring test, so "鞋类美容" against "普通衣物,皮质衣物" gives -1 and the amount is
        /// added. An empty yiwu_dalei gives 0 and is never added.
        /// </summary>
        private void get_fujia_chongfu(double jine)
        {
            string jiezhang_quanxian = local_class.p_fieldvalue("select jiezhang_quanxian from t_kazhong_leixing  where ka_name='" + (kaname ?? "").Replace("'", "''") + "'", "t_kazhong_leixing", "jiezhang_quanxian");//卡种允许结算物件类别
            if (jiezhang_quanxian != null)
            {
                if (jiezhang_quanxian.IndexOf(yiwu_dalei) == -1)//如果卡种不允许结算该物件类别
                {
                    fukuanxianzhi_chongfu_fujia = fukuanxianzhi_chongfu_fujia + jine;
                }
            }

        }
        #endregion

        private void F_huiyuanshuaka_Closed(object sender, EventArgs e)
        {
            // Releases the reader that the DcCardfei path uses once the form is closed.
            DcCardfei.ExitIC();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            // Restores the normal background that MouseMove replaced while the pointer was over
            // the button.
            bt.BackgroundImage = launder.Properties.Resources.批量背景1;
        }

        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = launder.Properties.Resources.檫试;
        }


        /// <summary>
        /// Returns true only after the card is written and read back with both balances unchanged,
        /// and the database is updated. Every failure shows a message and returns false without
        /// touching the database. The starting balances must be numeric strings, or double.Parse
        /// throws before any write.
        /// </summary>
        private bool UpdateCardMemberInfo()
        {
            bool retBool = false;
            
            double leftMoney0 = double.Parse(Card.vipLeaveMoney);
            double zengKuanMoney0 = double.Parse(Card.vipLeaveZeng);
            
            // A null ic_read means no reader has been chosen, which leads to the error in the else
            // branch.
            if (local_class.p_fieldvalue("select ic_read from chuansongdai", "chuansongdai", "ic_read") != null)
            {
                int icRead = int.Parse(local_class.p_fieldvalue("select ic_read from chuansongdai", "chuansongdai", "ic_read").ToString());

                // When ic_read is 1, the card is written through Card and read back, as on the
                // other readers; the database is updated only when the card holds what was written.
                if (icRead == 1)
                {
                    Card c = new Card();

                    c.writeCard(); //写卡
                    // Blanked first, so a read-back that fails or finds no card cannot pass with
                    // the values that were to be written.
                    Card.vipLeaveMoney = Card.vipLeaveZeng = "";
                    c.readCardJiezhang();
                    if (Card.vipLeaveMoney != "" && Card.vipLeaveZeng != "" && double.Parse(Card.vipLeaveMoney) == leftMoney0 && double.Parse(Card.vipLeaveZeng) == zengKuanMoney0)
                    {
                        UpdateDataBaseMemberInfo();//更新数据库会员信息
                    }
                    else
                    {
                        local_class.message_infor("卡介质金额和数据库金额不匹配,请重收衣服");
                        return false;
                    }
                }
                else
                {

                    // A handle above -1 means the shared DcCardfei device is already open;
                    // otherwise a new DcCard instance does the write and read-back.
                    if (DcCardfei.IcDev > -1)
                    {
                        retBool = DcCardfei.writeCard();
                        if (retBool == true)
                        {
                            DcCardfei.readCard();
                            double leftMoney1 = double.Parse(Card.vipLeaveMoney);
                            double zengKuanMoney1 = double.Parse(Card.vipLeaveZeng);
                            // The check is for exact equality. Example: writing 100.5 and 20 and
                            // reading back 100.5 and 20 gives differences of 0 and 0, so the
                            // database is updated.
                            if (((leftMoney1 - leftMoney0) == 0) & (zengKuanMoney1 - zengKuanMoney0) == 0)
                            {
                                UpdateDataBaseMemberInfo();//更新数据库会员信息
                            }
                            else
                            {
                                local_class.message_infor("卡介质金额和数据库金额不匹配,请重收衣服");
                                return false;
                            }
                        }//更新会员余额
                        else
                        {
                            local_class.message_infor("写卡失败,请重新放卡");
                            return false;
                        }
                    }
                    else
                    {
                        DcCard Dc = new DcCard();

                        retBool = Dc.writeCard();

                        if (retBool == true)
                        {
                            Dc.readCard();
                            double leftMoney1 = double.Parse(Card.vipLeaveMoney);
                            double zengKuanMoney1 = double.Parse(Card.vipLeaveZeng);
                            if (((leftMoney1 - leftMoney0) == 0) & (zengKuanMoney1 - zengKuanMoney0 == 0))
                            {
                                UpdateDataBaseMemberInfo();//更新数据库会员信息
                            }
                            else
                            {
                                local_class.message_infor("卡介质金额和数据库金额不匹配,请重收衣服");
                                return false;
                            }
                        }//更新会员余额
                        else
                        {
                            local_class.message_infor("写卡失败,请重新放卡");
                            return false;
                        }
                    }
                }


            }
            else
            {
                local_class.message_erro("你没有选择读卡器！");
                return false;
            }

            return true;
        }


        //刷新数据库卡里余额
        private void UpdateDataBaseMemberInfo()
        {
            // Runs only after a matching read-back, so the stored values equal the balances just
            // written to the card. Single quotes in the card number are doubled before it goes
            // into the SQL text.
            local_class.p_exen("update t_huiyuan_faka set kaneiyue=" + double.Parse(Card.vipLeaveMoney).ToString() + ",f_zengkuan=" + double.Parse(Card.vipLeaveZeng).ToString() + "   where kahao='" + (txtcard.Text ?? "").Replace("'", "''") + "'");
        }

    }
}
