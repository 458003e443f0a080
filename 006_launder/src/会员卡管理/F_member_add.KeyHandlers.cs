/*
 * Wires keyboard navigation for the member-card entry form, plus two leave handlers that fill in
 * derived money fields. Enter in the chu- and you- prefixed fields moves focus forward, mostly to
 * the card-name box of that group. A few arrow keys move focus and also flip the payment radio
 * buttons. At tab-control and form level, F7 to F9 pick a card page, Enter runs that page's issue
 * handler, and Escape cancels or closes. Selecting a page checks that a card kind of the matching
 * type is set up for issue, and closes the form if none is.
 */
using System;
using System.Windows.Forms;

namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        #region 优惠卡界面
        /* 优惠卡界面 */
        private void txtmoney_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes the modifier keys, so Shift+Up or Ctrl+Right do not match these
            // exact comparisons.
            if (e.KeyData == Keys.Up)
            {
                youkahao.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                // Moving right also checks rdbbank, which keeps the chosen payment method in step
                // with the box that has focus; txtyinlianka_KeyDown mirrors this with rdbmoney on
                // Left.
                rdbbank.Checked = true;
                txtyinlianka.Focus();
            }
        }

        private void txtyinlianka_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Left)
            {
                rdbmoney.Checked = true;
                txtmoney.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                youmima.Focus();
            }
        }

        private void chusex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is the carriage return that Enter produces in KeyPress; these handlers step
            // focus through the chu-prefixed fields toward chukahao.
            if (e.KeyChar == (char)13)
            {
                chutel.Focus();
            }
        }

        private void chuyue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                churi.Focus();
            }
        }

        private void churi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                chukaming.Focus();
            }
        }

        private void chukaming_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                chukahao.Focus();
            }
        }


        /*优卡 */



        private void yousex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The you-prefixed group has the same Enter chain: yousex to youtel, youyue to youri,
            // youri to youkaming, and youkaming to youkahao.
            if (e.KeyChar == (char)13)
            {
                youtel.Focus();
            }
        }

        private void youyue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                youri.Focus();
            }
        }

        private void youri_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                youkaming.Focus();
            }
        }

        private void youkaming_KeyPress(object sender, KeyPressEventArgs e)
        {


            if (e.KeyChar == (char)13)
            {
                youkahao.Focus();
            }
        }

        private void txtmoney_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// 选项卡事件 退出界面跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape on page 0 runs button4_Click, and on any other page, index 2 included, it
            // runs button2_Click.
            if (e.KeyData == Keys.Escape)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    this.button4_Click(sender, e);
                }
                else
                {
                    this.button2_Click(sender, e);
                }
            }
            // Enter runs the issue handler of the selected page; an index outside 0 to 2 does
            // nothing.
            if (e.KeyData == Keys.Enter)
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    bt_chuzhika_Click(sender, e);
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    this.button1_Click(sender, e);
                }
                else if (tabControl1.SelectedIndex == 2)
                {
                    bt_writecard_Click(sender, e);
                }
            }
            // F7, F8 and F9 select pages 0, 1 and 2, which raises tabControl1_SelectedIndexChanged
            // and its card-type check when the page actually changes.
            if (e.KeyData == Keys.F7)
            {
                tabControl1.SelectedIndex = 0;
            }
            if (e.KeyData == Keys.F8)
            {
                tabControl1.SelectedIndex = 1;
            }
            if (e.KeyData == Keys.F9)
            {
                tabControl1.SelectedIndex = 2;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                // Each page runs local_class.p_dataIsNull on t_kazhong_leixing for card kinds of
                // its type marked for issue; a result of 0 shows the setup hint and closes the
                // form.
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='储值卡' and faxing='发行'") == 0)
                {
                    local_class.message_infor("没有可发行的储值卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置 ");
                    this.Close();
                }
                chuname.Focus();
            }
            if (tabControl1.SelectedIndex == 1)
            {
                // CancelButton makes Escape click button2 on this page and button6 on page 2; page
                // 0 leaves CancelButton as it was before.
                this.CancelButton = this.button2;
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='优惠卡' and faxing='发行'") == 0)
                {
                    local_class.message_infor("没有可发行的优惠卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置 ");
                    this.Close();
                }
                youname.Focus();
            }
            if (tabControl1.SelectedIndex == 2)
            {
                this.CancelButton = this.button6;
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='信用卡' and faxing='发行'") == 0)
                {
                    local_class.message_infor("没有可发行的信用卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置 ");
                    this.Close();
                }
                txtxinname.Focus();
            }
        }

        private void F_member_add_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode ignores modifiers, so Ctrl+F7 also reaches btnchuzhika_Click; null is passed
            // for both of its arguments.
            if (e.KeyCode == Keys.F7)
            {
                btnchuzhika_Click(null,null);
            }
            else if (e.KeyCode == Keys.F8)
            {
                btnyouhuika_Click(null, null);
            }
            else if (e.KeyCode == Keys.F9)
            {
                btnxinyongka_Click(null, null);
            }
            // Enter is dispatched by which panel is visible, not by tab index. The panels are
            // tested as palchuzhika, then palyouhuika, then palxinyongka, so the first visible one
            // wins.
            if (e.KeyData == Keys.Enter)
            {
                if (palchuzhika.Visible == true)
                {
                    bt_chuzhika_Click(sender, e);
                }
                else if (palyouhuika.Visible == true)
                {
                    this.button1_Click(sender, e);
                }
                else if (palxinyongka.Visible == true)
                {
                    this.bt_writecard_Click(sender, e);
                }
            }
            if (e.KeyData == Keys.Escape)
            {
                // Escape here closes the form directly, without the per-page buttons used in
                // tabControl1_KeyDown.
                this.Close();
            }
        }

        private void youri_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                youtel.Focus();
            }
            // Enter is also handled in youri_KeyPress, which moves to the same youkaming box.
            if (e.KeyData == Keys.Enter)
            {
                youkaming.Focus();
            }
        }
        #endregion 优惠卡界面


        private void chuname_KeyPress(object sender, KeyPressEventArgs e)
        {
            // chuname, chutel, chushenfenzhenghao and chuadress each jump straight to chukaming on
            // Enter, skipping the fields between them.
            if (e.KeyChar == (char)13)
            {
                chukaming.Focus();
            }
        }

        private void chutel_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                chukaming.Focus();
            }
        }

        private void chushenfenzhenghao_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                chukaming.Focus();
            }
        }

        private void chuadress_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                chukaming.Focus();
            }
        }

        private void youname_KeyPress(object sender, KeyPressEventArgs e)
        {

            // The you-prefixed fields youname, youtel, youshenfenzheng and youaddress likewise all
            // jump to youkaming on Enter.
            if (e.KeyChar == (char)13)
            {
                youkaming.Focus();
            }
        }

        private void youtel_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                youkaming.Focus();
            }
        }

        private void youshenfenzheng_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                youkaming.Focus();
            }
        }

        private void youaddress_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)13)
            {
                youkaming.Focus();
            }
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The available balance equals the top-up amount. The total fee adds the card cost, so a
        /// 100 top-up with a 10 cost fee gives a fee of 110. A message is shown if either box holds
        /// non-numeric text or if the cost fee box is empty.
        /// </summary>
        private void chuchongzhijine_Leave(object sender, EventArgs e)
        {
            if (chuchongzhijine.Text.Trim() != "")
            {
                float keyong;
                double chongzhi, chengben;
                // The top-up text is parsed twice, as a float for the shown balance and as a
                // double for the fee sum; any failed parse returns before any field is written.
                if (!float.TryParse(chuchongzhijine.Text.Trim(), out keyong) || !double.TryParse(this.chuchongzhijine.Text.Trim(), out chongzhi) || !double.TryParse(this.chuchengbenfei.Text.Trim(), out chengben))
                {
                    local_class.message_infor("请输入正确的金额！");
                    return;
                }
                this.chukeyongjine.Text = Convert.ToString(keyong);
                this.chushoufeijine.Text = Convert.ToString(chongzhi + chengben);
                // The fee goes into the payment box of the selected method, chuxianjinfukuan for
                // radioButton1 and txtchuzhibank for radioButton2; with neither checked, no
                // payment box changes.
                if (radioButton1.Checked)
                {
                    chuxianjinfukuan.Text = this.chushoufeijine.Text.Trim();
                }
                else if (radioButton2.Checked)
                {
                    txtchuzhibank.Text = this.chushoufeijine.Text.Trim();     //银联刷卡付款
                }

            }
        }

        /// <summary>
        /// This handler only tests that the added-money box is non-empty, but it recomputes the
        /// balance and fee from the top-up and cost fee boxes rather than from the added-money box.
        /// Boxes that do not hold a number leave both as they are.
        /// </summary>
        private void txtAddMoney_Leave(object sender, EventArgs e)
        {
            float keyong;
            double chongzhi, chengben;
            // The && chain stops at the first false test, so an empty txtAddMoney skips all
            // parsing, and a failed parse shows no message.
            if (txtAddMoney.Text.Trim() != "" && float.TryParse(chuchongzhijine.Text.Trim(), out keyong) && double.TryParse(this.chuchongzhijine.Text.Trim(), out chongzhi) && double.TryParse(this.chuchengbenfei.Text.Trim(), out chengben))
            {
                // For example, a top-up of 50 with a cost fee of 5 gives a balance of 50 and a fee
                // of 55, the same as chuchongzhijine_Leave, but no payment box is filled.
                this.chukeyongjine.Text = Convert.ToString(keyong);
                this.chushoufeijine.Text = Convert.ToString(chongzhi + chengben);
            }
        }

        private void chufakalei_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // tabControl1_SelectedIndexChanged makes button6 the CancelButton on page 2, so Escape
            // there also ends up here and closes the form.
            this.Close();
        }

    }
}
