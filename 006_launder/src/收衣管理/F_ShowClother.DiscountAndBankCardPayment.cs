/*
 * Settles an intake ticket on this form by discount card or bank card, and handles the member card
 * write, member points, pickup SMS, keyboard moves between the payment controls, garment column
 * edits and rack selection. A checkout handler checks the amount in txtfukuan against lblYingshou
 * and sets the shared fields fukuan_type, money and zhaoling. It then calls accesstosql, speaks
 * the result, sends the SMS, prints and closes, in that order. State is shared through form fields
 * and through static members of Card, Member, local_class, XmlClass and F_shouyi_yiwuxinxi, which
 * outlive this form, so the Closing handler resets some of them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;
using System.Threading;
using launder.短信发送模块;
using launder.Properties;
namespace launder.收衣管理
{
    public partial class F_ShowClother : Form
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null value passes through unchanged. Otherwise each single quote is doubled so the
            // value stays inside a quoted SQL literal, for example O'Neil becomes O''Neil.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取衣物件数
        /// </summary>
        /// <param name="pdh"></param>
        /// <returns></returns>
        private int Getyiwujianshu(string pdh)
        {
            // Adds up jianshu over every order row of the ticket, so a ticket with rows of 2 and 3
            // pieces gives 5.
            string sql = "select sum(jianshu) as shuliang from t_shouyi_kaidan where piaodanhao ='"+SqlEscape(pdh)+"'";
            string sjianshu = local_class.p_fieldvalue(sql, "tab", "shuliang");
            // An empty result, as with a ticket that has no rows, counts as zero pieces instead of
            // making double.Parse throw.
            double  jiashu = double.Parse(sjianshu == "" ? "0" : sjianshu);
            // The cast drops any fraction rather than rounding, so a sum of 4.9 would give 4.
            return (int)jiashu;

        }
        /// <summary>
        /// Builds the spending SMS from the card number, amount spent, balance, gift balance and
        /// the shop phone in Comment.CurrentDianPhone. It sends the text through DuanXinHelp with
        /// the GsmSend link settings under the category 消费.
        /// </summary>
        private void WangGuanFaSong(string kahao, string xiaofei, string yue,
            string zkjine, string tel)
        {
            // Only the last three characters are kept for the text, so 10023456 becomes 456. A
            // number of three characters or fewer is used whole.
            if (kahao.Length > 3)
            {
                kahao = kahao.Substring(kahao.Length - 3);
            }
            string strCent =
                    string.Format("您尾号为{0}的卡已成功消费{1}元,当前卡内余额{2}元,赠款余额{3}元,如有异议请致电{4}",
                        kahao, xiaofei, yue, zkjine, Comment.CurrentDianPhone);

            (new DuanXinHelp()).DuanXinFaSong(tel, strCent, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, "消费");

        }

        /// <summary>
        /// Writes the new balances to the member card, checks them, and only then updates the
        /// database. It returns true only when a card was written, verified and saved. Every
        /// failure path shows a message and returns false with the database row unchanged. The card
        /// code is picked from the ic_read setting and then from DcCardfei.IcDev.
        /// </summary>
        private bool UpdateCardMemberInfo()
        {
            bool flag = false;
           
            // Card.vipLeaveMoney and Card.vipLeaveZeng hold the balances about to be written. They
            // are copied as numbers here because the card calls below overwrite those statics.
            // double.Parse throws if either is empty or not numeric.
            double old_yue = double.Parse(Card.vipLeaveMoney);
            double old_zeng = double.Parse(Card.vipLeaveZeng);
            // No ic_read value means no reader has been configured. Control then goes to the error
            // at the end and the card is never touched.
            if (local_class.p_fieldvalue("select ic_read from chuansongdai", "chuansongdai", "ic_read") != null)
            {
                // Reader selection comes from chuansongdai.ic_read. A value of 1 uses
                // Card.writeCard, and the card is read back as on the other readers.
                int ic_read = int.Parse(local_class.p_fieldvalue("select ic_read from chuansongdai", "chuansongdai", "ic_read").ToString());
                if (ic_read == 1)
                {
                    Card ca = new Card();
                    ca.writeCard();
                    // Blanked first, so a read-back that fails or finds no card cannot pass with
                    // the values that were to be written.
                    Card.vipLeaveMoney = Card.vipLeaveZeng = "";
                    ca.readCard();
                    if (Card.vipLeaveMoney != "" && Card.vipLeaveZeng != "" && double.Parse(Card.vipLeaveMoney) == old_yue && double.Parse(Card.vipLeaveZeng) == old_zeng)
                    {
                        UpdateDataBaseMemberInfo();
                    }
                    else
                    {
                        local_class.message_infor("卡介质金额和数据库金额不匹配,请处理");
                        return false;
                    }
                }
                else
                {
                    // A DcCardfei.IcDev of zero or more selects the DcCardfei write; a negative
                    // value falls through to DcCard.
                    if (DcCardfei.IcDev > -1)
                    {
                        flag = DcCardfei.WriteCard_XiaoFei();
                        if (flag)
                        {
                            // The card is read back after the write so the comparison below uses
                            // what is actually on the card.
                            DcCardfei.readCard();
                            // The one-second pause blocks the form's thread before the read-back
                            // result is checked.
                            Thread.Sleep(1000);
                            // An empty card type after the read-back counts as no card on the
                            // reader, and the payment fails.
                            if (Card.vipKazhong == "")
                            {
                                local_class.message_infor("写卡失败,请重新放卡");
                                return false;
                            }

                            double write_yue = double.Parse(Card.vipLeaveMoney);
                            double write_zeng = double.Parse(Card.vipLeaveZeng);
                            // The card is re-read after writing, and its balance and gift balance
                            // must equal the values captured before the write, old_yue and
                            // old_zeng. Only then is the database row updated. Any mismatch
                            // leaves the database untouched and fails the payment.
                            if (write_yue - old_yue == 0 & write_zeng - old_zeng == 0)
                            {
                                UpdateDataBaseMemberInfo();
                            }
                            else
                            {
                                local_class.message_infor("卡介质金额和数据库金额不匹配,请处理");
                                return false;
                            }
                        }
                        else
                        {
                            local_class.message_infor("写卡失败,请重新放卡");
                            return false;
                        }
                    }
                    else
                    {
                        // This path has no separate read after writeCard, and the comparison uses
                        // whatever Card values writeCard leaves behind.
                        DcCard dccard = new DcCard();
                        flag = dccard.writeCard();
                        if (flag)
                        {
                            double write_yue = double.Parse(Card.vipLeaveMoney);
                            double write_zeng = double.Parse(Card.vipLeaveZeng);

                            if (write_yue - old_yue == 0 & write_zeng - old_zeng == 0)
                            {
                               
                                UpdateDataBaseMemberInfo();
                            }
                            else
                            {
                                // Same check as the DcCardfei path, but on a mismatch the message
                                // asks the user to redo the intake rather than to handle it.
                                local_class.message_infor("卡介质金额和数据库金额不匹配,请重收衣服");
                                return false;
                            }
                        }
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
        
        /// <summary>
        /// Copies the balances now held in Card into the member row for the card number in txtCard.
        /// It relies on UpdateCardMemberInfo having verified them first.
        /// </summary>
        private void UpdateDataBaseMemberInfo()
        {
            local_class.p_exen("update t_huiyuan_faka set kaneiyue=" + double.Parse(Card.vipLeaveMoney) + ",f_zengkuan=" + double.Parse(Card.vipLeaveZeng) + " where kahao='" + SqlEscape(txtCard.Text) + "'");
        }

        /// <summary>
        /// Checkout by discount card. It picks the payment kind and amount, checks the card
        /// password, works out change, and then runs the shared save, voice, SMS, print and close
        /// sequence.
        /// </summary>
        private void btnyouhui_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            // Change is reset on each click so an aborted earlier attempt cannot leave a stale
            // amount.
            zhaoling = 0.0;
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
                return;
            }

            // Unchecked means regular price. Paying less than the amount due, after the user
            // confirms, is booked as the unpaid kind with money 0, and the amount due is reset to
            // the full total.
            if (chyouhui.Checked == false)
            {
                if (txtfukuan.Text == "" || double.Parse(txtfukuan.Text) < double.Parse(lblYingshou.Text.Trim()))
                {
                    if (MessageBox.Show("你支付的金额不足为未付款方式!确定要结帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        btnyouhui.Focus();
                        return;
                    }

                    this.txtfukuan.Text = "0";
                    this.lblYingshou.Text = this.lblTotleMoney.Text.Trim();
                    fukuan_type = "优惠卡未付款";
                    money = 0;
                }
            }
            else
            {
                // With the discount-price box checked an amount is required, and money becomes
                // whatever was typed, even if it is below the amount due.
                if (txtfukuan.Text == "" || txtfukuan.Text == "0")
                {
                    local_class.message_erro("你用的是优惠卡优惠价结帐请输入金额！");
                    txtfukuan.Focus();
                    return;
                }

                fukuan_type = "优惠卡付款优惠价";
                if (MessageBox.Show("你用的是优惠卡优惠价结帐!确定要结帐吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    btnyouhui.Focus();
                    return;
                }
                money = double.Parse(txtfukuan.Text.Trim());
            }

            // The password is read by card number. A null result skips the password step entirely.
            string password = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlEscape(this.txtCard.Text.Trim()) + "'", "t_huiyuan_faka", "password");
            if (password != null)
            {
                // The password dialog opens only when a non-empty password is stored, and the
                // stored value is put in local_class.password for it to check against.
                if (password != "")
                {
                    local_class.password = local_class.p_fieldvalue("select password from t_huiyuan_faka where kahao='" + SqlEscape(this.txtCard.Text.Trim()) + "'", "t_huiyuan_faka", "password");
                    F_kamima f_kamima = new F_kamima();
                    f_kamima.ShowDialog();
                }
                // local_class.passfanhui set by the password dialog aborts the checkout. It is
                // cleared first so the next attempt starts fresh, and it is checked even when no
                // dialog was shown.
                if (local_class.passfanhui)
                {
                    local_class.passfanhui = false;
                    return;
                }
            }

            // Paying at least the amount due overrides the kind chosen above, including the
            // discount-price kind. Example: due 86.50, paid 100 gives money 86.50 and change
            // 13.50, shown with two decimals. With discount price, due 60 and 70 typed becomes
            // 优惠卡付款 with money 60 and change 10. With 50 typed it stays discount price with money
            // 50.
            if (double.Parse(txtfukuan.Text.Trim()) >= double.Parse(lblYingshou.Text.Trim()))
            {
                // The button is disabled while the change prompt is open so a second click cannot
                // start another checkout; Cancel enables it again.
                this.btnyouhui.Enabled = false;

                fukuan_type = "优惠卡付款";
                money = double.Parse(lblYingshou.Text.Trim());
                zhaoling = double.Parse(txtfukuan.Text.Trim()) - double.Parse(lblYingshou.Text.Trim());
                if (MessageBox.Show("应找金额 " + zhaoling.ToString("F2") + " 元!\n确定要结帐吗？", "结帐提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                    DialogResult.Cancel)
                {
                    this.btnyouhui.Enabled = true;
                    return;
                }
            }
            this.btnyouhui.Enabled = false;
            btnyouhui.Focus();
            // The save runs before the voice, SMS and print steps, which read the ticket
            // afterwards.
            accesstosql();
            
            string strv = fukuan_type + "结账成功,";
            // An amount of zero, as in the unpaid case, is left out of the spoken text.
            if (money > 0)
            {
                strv = strv + "付款金额为" + money.ToString() + "元";
            }
            // Any failure in speech is swallowed so the checkout still goes on to SMS, printing
            // and closing.
            try
            {
                launder_class.voiceclass sv = new launder_class.voiceclass();
                sv.playsound(strv);
            }
            catch
            { }
            SendShouYiDuanXinWay();
            print();
            Close();
        }

        /// <summary>
        /// Sends the intake SMS for the current ticket. The checkbox state is saved to settings on
        /// every call, whether or not a message goes out.
        /// </summary>
        private void SendShouYiDuanXinWay()
        {
            Settings.Default.ShouYi = cbShouYi.Checked;
            Settings.Default.Save();
            if (cbShouYi.Checked)
            {
                // A message is sent only when a link method is configured, the method is not
                // 短信猫连接, and the phone passes Comment.IsTellset. A bad number shows a box and
                // sends nothing.
                if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                {
                    if (GsmSend.GetLinkWays != "短信猫连接")
                    {
                        if (Comment.IsTellset(txtPhone.Text.Trim()))
                        {
                            // The ticket number comes from the static
                            // F_shouyi_yiwuxinxi.p_piaodanhao, and the piece count is summed from
                            // the database. Both checkout handlers call this after accesstosql.
                            int  jianshu = Getyiwujianshu(F_shouyi_yiwuxinxi.p_piaodanhao);
                            string strMessage = string.Format("您的票单号为{0}的衣物,共{1}件已经交给本店服务，请妥善保管此短信.", F_shouyi_yiwuxinxi.p_piaodanhao, jianshu);
                           
                            new DuanXinHelp().DuanXinFaSong(txtPhone.Text.Trim(), strMessage, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, "收衣");
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("手机号码格式不正确、短信发送取消");
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Checkout by bank card. The confirmation comes before the amount check, so a short
        /// payment is refused only after the user has confirmed.
        /// </summary>
        private void btn_unionpay_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
                return;
            }
            zhaoling = 0.0;
            if (MessageBox.Show("你选择的是银联卡付款方式\n确定要结帐吗？", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // Unchecked means full price: paying less than the amount due is refused and txtfukuan
            // is made editable so the amount can be corrected.
            if (checkBox2.Checked == false)
            {
                if (this.txtfukuan.Text == "" || double.Parse(txtfukuan.Text) < double.Parse(this.lblYingshou.Text.Trim()))
                {
                    local_class.message_infor("您付款金额不足！");
                    txtfukuan.ReadOnly = false;
                    return;
                }

                fukuan_type = "银联卡付款";
                money = System.Convert.ToDouble(this.lblYingshou.Text);//银联卡付款是真实收款金额
            }
            else
            {
                fukuan_type = "银联卡付款优惠价";
                money = double.Parse(txtfukuan.Text.Trim());//银联卡付款优惠价实收是输入的金额
            }
            // Read-only on txtfukuan marks bank-card mode for the key handler below, where Enter
            // then starts this checkout again.
            txtfukuan.ReadOnly = true;

            // jiezhang is set here before the save. Of the handlers in this file, only this one
            // sets it.
            jiezhang = true;
            this.btn_unionpay.Enabled = false;
            accesstosql();

            string strv = fukuan_type + "结账成功,";
            if (money > 0)
            {
                strv = strv + "付款金额为" + money.ToString() + "元";
            }

            try
            {
                launder_class.voiceclass sv = new launder_class.voiceclass();
                sv.playsound(strv);
            }
            catch
            { }
            SendShouYiDuanXinWay();
            print();
            Close();
            txtfukuan.ReadOnly = true;
        }

        /// <summary>
        /// Member's flags and xuka live beyond this form, so clearing them on close keeps the next
        /// checkout from inheriting them.
        /// </summary>
        private void F_ShowClother_Closing(object sender, CancelEventArgs e)
        {
            xuka = "";
            Member.ptbool = false;
            Member.pzbool = false;
            Member.qtbool = false;
        }

        private void btnYinlianka_KeyUp(object sender, KeyEventArgs e)
        {
            // The check is on btn_unionpay2, whichever button raised the event. Focus goes back to
            // the amount box in read-only, bank-card mode.
            if (btn_unionpay2.Focused == true)
            {
                txtfukuan.ReadOnly = true;
                txtfukuan.Focus();
            }
        }

        private void btnXiyijuan_KeyUp(object sender, KeyEventArgs e)
        {
            // Keying on this button puts the amount box back into editable, cash mode without
            // moving focus.
            if (btnXiyijuan.Focused == true)
            {
                txtfukuan.ReadOnly = false;
            }
        }

        private void btnMoney_KeyUp(object sender, KeyEventArgs e)
        {
            if (btnMoney.Focused == true)
            {
                txtfukuan.Focus();
            }
        }

        /// <summary>
        /// From the delete button, focus moves into the garment list with its first item selected
        /// and highlighted, or back to the amount box when the list is empty.
        /// </summary>
        private void btnDelete_KeyUp(object sender, KeyEventArgs e)
        {
            if (btnDelete.Focused == true)
            {
                if (this.listView1.Items.Count != 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
                else
                {
                    txtfukuan.Focus();
                }
            }

            // Left moves focus through btn_unionpay2 and then straight to txtfukuan, so focus ends
            // on the amount box.
            if (e.KeyData == Keys.Left)
            {
                this.btn_unionpay2.Focus();
                txtfukuan.Focus();
            }
        }

        /// <summary>
        /// Unlike the other close paths in this file, this one clears F_shouyi_yiwuxinxi.isshouyi
        /// before closing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            F_shouyi_yiwuxinxi.isshouyi = false;
            this.Close();
        }

        private void btnyouhui_KeyUp(object sender, KeyEventArgs e)
        {
            if (btnyouhui.Focused == true)
            {
                txtfukuan.Focus();
            }
        }

        private void btn_unionpay_KeyUp(object sender, KeyEventArgs e)
        {
            if (btn_unionpay.Focused == true)
            {
                txtfukuan.ReadOnly = true;
                txtfukuan.Focus();
            }
        }

        private void button10_KeyUp(object sender, KeyEventArgs e)
        {
            if (btn_delete1.Focused == true)
            {
                if (this.listView1.Items.Count != 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
                else
                {
                    txtfukuan.Focus();
                }
            }
        }

        private void button4_KeyUp(object sender, KeyEventArgs e)
        {
            if (button4.Focused == true)
            {
                if (this.listView1.Items.Count != 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
                else
                {
                    txtfukuan.Focus();
                }
            }
        }

        private void btnchuxu_KeyUp(object sender, KeyEventArgs e)
        {
            if (btnchuxu.Focused == true)
            {
                txtfukuan.Focus();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void F_ShowClother_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Routes keys in the amount box by which payment group is visible. The checks are separate
        /// ifs, so every visible group is handled. ReadOnly on txtfukuan acts as the mode switch:
        /// editable means the cash or discount-card action, read-only means the bank-card action.
        /// </summary>
        private void txtfukuan_KeyDown(object sender, KeyEventArgs e)
        {
            // F8 runs the checkBox1 click handler whatever group is shown.
            if (e.KeyData == Keys.F8)
            {
                checkBox1_Click(sender, e);
            }
            if (gb_xianjin.Visible == true)
            {
                // A ticket with zero pieces cannot be settled. Focus moves to the group's main
                // button and the key is not handled further.
                if (lbltotleNum.Text == "0")
                {
                    local_class.message_infor("衣物件数为空，不能结帐!");
                    btnMoney.Focus();
                    return;
                }

                if (txtfukuan.ReadOnly == false)
                {
                    // Enter pays in cash through btnMoney_Click, and only while btnMoney is
                    // enabled, so a finished checkout cannot run twice.
                    if (e.KeyData == Keys.Return)
                    {
                        if (this.btnMoney.Enabled == true)
                        {
                            btnMoney_Click(sender, e);
                        }
                    }
                    if (e.KeyData == Keys.Right)
                    {
                        btnXiyijuan.Focus();
                    }
                }
                if (txtfukuan.ReadOnly == true)
                {
                    // In read-only mode Enter pays by bank card, gated on btn_unionpay2 being
                    // enabled.
                    if (e.KeyData == Keys.Return)
                    {
                        if (this.btn_unionpay2.Enabled == true)
                        {
                            btn_unionpay_Click(sender, e);
                        }
                    }
                    // Right and Left both leave bank-card mode by making the box editable again
                    // and moving focus to a neighbouring button.
                    if (e.KeyData == Keys.Right)
                    {
                        btnDelete.Focus();
                        txtfukuan.ReadOnly = false;
                    }
                    if (e.KeyData == Keys.Left)
                    {
                        txtfukuan.ReadOnly = false;
                        btnXiyijuan.Focus();
                    }
                }
                if (btnDelete.Focused == true)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
            }
            if (gb_youhuika.Visible == true)
            {
                if (lbltotleNum.Text == "0")
                {
                    local_class.message_infor("衣物件数为空，不能结帐!");
                    btnyouhui.Focus();
                    return;
                }

                // In the discount-card group the same ReadOnly switch picks between bank card
                // (read-only) and discount card (editable).
                if (txtfukuan.ReadOnly == true)
                {
                    if (e.KeyData == Keys.Return)
                    {
                        if (this.btn_unionpay.Enabled == true)
                        {
                            btn_unionpay_Click(sender, e);
                        }
                    }
                    if (e.KeyData == Keys.Left)
                    {
                        btnyouhui.Focus();
                    }
                    if (e.KeyData == Keys.Right)
                    {
                        button4.Focus();
                        txtfukuan.ReadOnly = false;
                    }
                }

                else if (txtfukuan.ReadOnly == false)
                {
                    if (e.KeyData == Keys.Return)
                    {
                        if (this.btnyouhui.Enabled == true)
                        {
                            btnyouhui_Click(sender, e);
                        }
                    }
                    // Right from the focused box switches to bank-card mode. Focus passes through
                    // btn_unionpay and returns to the box, which is now read-only.
                    if (e.KeyData == Keys.Right && txtfukuan.Focused)
                    {
                        btn_unionpay.Focus();
                        txtfukuan.ReadOnly = true;
                        txtfukuan.Focus();
                    }
                }

                if (button4.Focused == true)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
            }
            if (gb_chuzhika.Visible == true)
            {
                if (lbltotleNum.Text == "0")
                {
                    local_class.message_infor("衣物件数为空，不能结帐!");
                    btnchuxu.Focus();
                    return;
                }
                // The stored-value group has no mode switch: Enter pays with bt_chuzhika_Click
                // while btnchuxu is enabled.
                if (e.KeyData == Keys.Return)
                {
                    if (this.btnchuxu.Enabled == true)
                    {
                        bt_chuzhika_Click(sender, e);
                    }
                }
                if (e.KeyData == Keys.Right)
                {
                    this.btn_delete1.Focus();
                }
                if (btn_delete1.Focused)
                {
                    if (this.listView1.Items.Count != 0)
                    {
                        listView1.Items[0].Selected = true;
                        listView1.Items[0].BackColor = Color.LightBlue;
                        this.listView1.Focus();
                    }
                    else
                    {
                        txtfukuan.Focus();
                    }
                }
                if (btn_delete1.Focused == true)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    this.listView1.Focus();
                }
            }
        }

        /// <summary>
        /// Maps the chosen text to a copy count of 1, 2 or 3. Any other text gives 0.
        /// </summary>
        private void cbbPrintNumbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbbPrintNumbe.Text == "打印一份")
            {
                this.PrintNumber = 1;
            }
            else if (this.cbbPrintNumbe.Text == "打印两份")
            {
                this.PrintNumber = 2;
            }
            else if (this.cbbPrintNumbe.Text == "打印三份")
            {
                this.PrintNumber = 3;
            }
            else
            {
                this.PrintNumber = 0;
            }
        }

        private void txtxiyi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter jumps to the cash button only for a stored-value card used without a
                // physical card.
                if (kazhong == "储值卡" && Member.chuzhika_type == "无卡")
                {
                    btnMoney.Focus();
                }
            }
        }

        /// <summary>
        /// Clicking header 8 to 12 edits that field of the selected garment in a dialog. The
        /// garment number goes in through local_class.p_yiwu_hao from sub-item 1. Afterwards the
        /// list is reloaded from shouyi_kaidan.xml and focus returns to the amount box.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Column indexes are compared as strings, so 8 means the ninth column. With no row
            // selected an error is shown and no dialog opens.
            if (e.Column.ToString() == "8")
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    local_class.message_erro("请选取衣物！");
                    return;
                }
                local_class.p_yiwu_hao = this.listView1.SelectedItems[0].SubItems[1].Text;
                F_Update_Color fcolor = new F_Update_Color();
                fcolor.ShowDialog();
                xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                XmlClass.zidingyi = false;
                txtfukuan.Focus();
            }
            else if (e.Column.ToString() == "9")
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    local_class.message_erro("请选取衣物！");
                    return;
                }
                local_class.p_yiwu_hao = this.listView1.SelectedItems[0].SubItems[1].Text;
                F_Wangge fwangge = new F_Wangge();
                fwangge.ShowDialog();
                xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                XmlClass.zidingyi = false;
                txtfukuan.Focus();
            }
            else if (e.Column.ToString() == "10")
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    local_class.message_erro("请选取衣物！");
                    return;
                }
                local_class.p_yiwu_hao = this.listView1.SelectedItems[0].SubItems[1].Text;
                F_Yiwufujian fyiwufujian = new F_Yiwufujian();
                fyiwufujian.ShowDialog();
                // XmlClass.fujian is cleared after the dialog so its value does not carry over to
                // the next garment.
                XmlClass.fujian = "";
                xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                XmlClass.zidingyi = false;
                txtfukuan.Focus();
            }
            else if (e.Column.ToString() == "11")
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    local_class.message_erro("请选取衣物！");
                    return;
                }
                local_class.p_yiwu_hao = this.listView1.SelectedItems[0].SubItems[1].Text;
                F_pinpai fpinpai = new F_pinpai();
                fpinpai.ShowDialog();
                xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                XmlClass.zidingyi = false;
                txtfukuan.Focus();
            }
            else if (e.Column.ToString() == "12")
            {
                if (listView1.SelectedItems.Count == 0)
                {
                    local_class.message_erro("请选取衣物！");
                    return;
                }
                local_class.p_yiwu_hao = this.listView1.SelectedItems[0].SubItems[1].Text;
                F_Status fstatus = new F_Status();
                fstatus.ShowDialog();
                // XmlClass.zhuangtai is cleared in the same way after the status dialog.
                XmlClass.zhuangtai = "";
                xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                XmlClass.zidingyi = false;
                txtfukuan.Focus();
            }
        }

        /// <summary>
        /// Opens the other-expense dialog for the member and then refreshes the member figures on
        /// this form from the database.
        /// </summary>
        private void btn_OtherExpense(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            // The reader is shut with ExitIC while the dialog is open and started again with
            // InitIC once it closes.
            DcCardfei.ExitIC();
            launder.会员卡管理.F_member_qtxf qtxf = new launder.会员卡管理.F_member_qtxf();
            qtxf.ShowDialog();
            DcCardfei.InitIC();
            if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim()) + "'") != 0)
            {
                Member.xiaofeicishu = local_class.p_fieldvalue("select xiaofeicishu from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "xiaofeicishu").ToString();
                Member.ka_leixing = local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "kazhong");
                // For a credit card the spending total comes from kaneixiaofei; for other card
                // types it comes from xiaofeijine.
                if (Member.ka_leixing != "信用卡")
                {
                    Member.xiaofeijine = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "xiaofeijine").ToString();
                }
                else
                {
                    Member.xiaofeijine = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "kaneixiaofei").ToString();
                }

                Member.leavezeng = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "f_zengkuan").ToString();
                // An empty gift balance is shown as 0.
                if (Member.leavezeng == "")
                { Member.leavezeng = "0"; }
                Member.kaneiyue = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + SqlEscape(txtCard.Text.Trim().ToString()) + "'", "t_huiyuan_faka", "kaneiyue").ToString();
                lab_zengkuanyue.Text = Member.leavezeng;
                lblcishu.Text = Member.xiaofeicishu;
                lblleijixiaofei.Text = Member.xiaofeijine;
                lblshengyu.Text = Member.kaneiyue;
            }

        }

        /// <summary>
        /// On a region change, records the region, loads its free racks, pre-selects the first one
        /// and rebinds the rack list. The NewPaiXuWay result is used if it returns one; otherwise
        /// free racks are queried in region and rack order.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlClass.update_quyu_mingcheng(this.cbb_quyu.Text.Trim());
            DataSet dset = NewPaiXuWay(this.cbb_quyu.Text.Trim());
            if (dset == null) dset = local_class.p_dataset("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_mingcheng='" + SqlEscape(this.cbb_quyu.Text.Trim()) + "' order by quyu_mingcheng,quyu_yijiahao", "t_quyu_yijiahao");
            // With no free rack in the region, the rack list keeps its old binding and no rack
            // number is stored.
            if (dset.Tables[0].Rows.Count != 0)
            {
                XmlClass.update_quyu_yijiahao(dset.Tables[0].Rows[0]["quyu_yijiahao"].ToString());
                this.comboBox1.DataSource = dset.Tables["t_quyu_yijiahao"].DefaultView;
                this.comboBox1.DisplayMember = "quyu_yijiahao";
                this.comboBox1.ValueMember = "quyu_yijiahao";

            }

            xmlclass.read_listview(this.listView1, "shouyi_kaidan.xml");
            // The editor array is rebuilt with 13 entries: entries 2 and 3 are the region and rack
            // combo boxes and every other entry is the comment text box.
            Editors = new Control[] { this.textBoxComment, 
            this.textBoxComment,
            this.cbb_quyu,
            this.comboBox1,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            };
        }

        /// <summary>
        /// Leaving the rack box stores the typed rack number. If that rack is free, its region is
        /// stored as well. The list is then reloaded and the box cleared.
        /// </summary>
        private void comboBox1_Leave(object sender, EventArgs e)
        {
            XmlClass.update_quyu_yijiahao(this.comboBox1.Text.Trim());
            if (local_class.p_dataIsNull("select zhanyong from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao='" + SqlEscape(this.comboBox1.Text.Trim()) + "'") != 0)
            {
                XmlClass.update_quyu_mingcheng(local_class.p_fieldvalue("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao='" + SqlEscape(this.comboBox1.Text.Trim()) + "'", "t_quyu_yijiahao", "quyu_mingcheng"));
            }
            xmlclass.read_listview(this.listView1, "shouyi_kaidan.xml");
            Editors = new Control[] { this.textBoxComment, 
            this.textBoxComment,
            this.cbb_quyu,
            this.comboBox1,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            this.textBoxComment,
            };
            this.comboBox1.Text = "";
        }

        private void comboBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter does the same as leaving the box but keeps the typed text.
        /// </summary>
        private void comboBox1_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == 13)
            {
                XmlClass.update_quyu_yijiahao(this.comboBox1.Text.Trim());
                if (local_class.p_dataIsNull("select zhanyong from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao='" + SqlEscape(this.comboBox1.Text.Trim()) + "'") != 0)
                {
                    XmlClass.update_quyu_mingcheng(local_class.p_fieldvalue("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao='" + SqlEscape(this.comboBox1.Text.Trim()) + "'", "t_quyu_yijiahao", "quyu_mingcheng"));
                }
                xmlclass.read_listview(this.listView1, "shouyi_kaidan.xml");
                Editors = new Control[] { this.textBoxComment, 
                this.textBoxComment,
                this.cbb_quyu,
                this.comboBox1,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                this.textBoxComment,
                };
            }
        }

        /// <summary>
        /// Adds points for this visit to the member row found by id. Nothing happens when
        /// t_jifen_shezhi has no rows or the card type is empty. Each card type has its own rate,
        /// amount per point, and a zero rate skips the division.
        /// </summary>
        void jifen_sheze(string kazhong, string yingshoujine, string zhehoujia,
            string huiyuan_id)
        {
            launder_class.local_class local = new launder_class.local_class();
            if (local.p_dataIsNull("select id  from t_jifen_shezhi") > 0)
            {
                if (kazhong != "")
                {
                    // double.Parse throws if the member's cent value is empty or not numeric.
                    double old_jifen = double.Parse(local.p_fieldvalue("select cent from t_huiyuan_faka  where  id='" + SqlEscape(huiyuan_id) + "'", "t_huiyuan_faka", "cent"));
                    if (kazhong == "优惠卡")
                    {
                        double youhui = double.Parse
                            (local.p_fieldvalue("select youhui_xiaofei  from t_jifen_shezhi", "t_jifen_shezhi", "youhui_xiaofei"));
                        if (youhui != 0)
                        {
                            // Example: a rate of 10 gives 12 points for a due amount of 120 and 9
                            // points for a discounted price of 90.
                            Huiyuan_Cent = double.Parse(yingshoujine) / youhui;//消费获得的积分
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / youhui;//当次消费赠送的积分
                        }

                        // The discount-card type is set even when its rate is zero. The other two
                        // types set theirs only with a non-zero rate.
                        Huiyuan_Cent_Type = "优惠卡消费积分";
                    }
                    else if (kazhong == "储值卡")
                    {
                        double chuzhi = double.Parse
                            (local.p_fieldvalue("select chuzhi_xiaofei  from t_jifen_shezhi", "t_jifen_shezhi", "chuzhi_xiaofei"));
                        if (chuzhi != 0)
                        {
                            Huiyuan_Cent = double.Parse(yingshoujine) / chuzhi;
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / chuzhi;
                            Huiyuan_Cent_Type = "储值卡消费积分";
                        }
                    }
                    else
                    {
                        double xinyong = double.Parse
                            (local.p_fieldvalue("select xinyong_xiaofei  from t_jifen_shezhi", "t_jifen_shezhi", "xinyong_xiaofei"));
                        if (xinyong != 0)
                        {
                            Huiyuan_Cent = double.Parse(yingshoujine) / xinyong;
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / xinyong;
                            Huiyuan_Cent_Type = "信用卡消费积分";
                        }
                    }

                    // Only the points from the discounted price are added to the stored total.
                    // Huiyuan_Cent is kept in its field and not written here.
                    old_jifen = old_jifen + Huiyuan_DangeCent;
                    local.p_exen("update t_huiyuan_faka set cent='" + old_jifen.ToString() + "'  where id='" + SqlEscape(huiyuan_id) + "'");
                }

            }
        }

        /// <summary>
        /// 金额四舍五入
        /// </summary>
        /// <param name="money">金额</param>
        private double MoneyRound(double money, int mode)
        {
            // mode 0 rounds half away from zero and any other value truncates.
            // The unit comes from LoadRoundUnit, and 角 means one decimal place, otherwise whole
            // yuan.
            if (mode == 0)
            {
                // Example for mode 0: in 角, 12.45 rounds to 12.5; in whole yuan, 12.5 gives 13 and
                // -12.5 gives -13.
                if (LoadRoundUnit(false) == "角")
                {
                    return Math.Round(money, 1, MidpointRounding.AwayFromZero);
                }
                else
                {
                    return Math.Round(money, 0, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                if (LoadRoundUnit(true) == "角")
                {
                    // Example: 12.67 becomes 126.7, then 126, then about 12.6. Multiplying by 0.1
                    // can leave a small binary error in the result.
                    double roundValue = (int)(money * 10);
                    roundValue = roundValue * 0.1;
                    return (roundValue);
                }
                else
                {
                    // Truncation goes toward zero, so 12.67 gives 12 and -12.67 gives -12.
                    return ((int)money);
                }
            }
        }
    }
}
