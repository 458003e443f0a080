/*
 * Issues a new credit-type member card from the add-member form. bt_writecard_Click checks the
 * typed card details and the payment, may write the member data onto an IC card through one of
 * three reader routes, then records the issue with three statements in one database transaction.
 * The route depends on the ic_read value in chuansongdai and on DcCardfei.IcDev: the MCS/SLE4442
 * calls when ic_read is "1", the static Card fields plus DcCardfei.writeCard when IcDev is not -1,
 * and the Cls_IC4442 calls otherwise. The method shares form fields declared elsewhere in the
 * partial class, such as borth2, chuzhika_type, huiyuan_id and huiyuan_kahao, and static state in
 * local_class, Card and GsmSend. After the commit it sends a notice, drives the receipt printer,
 * may call Comment.OpenQianXiang, speaks a confirmation and resets the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;

namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        /// <summary>
        /// The method is one long chain of guards. Each failed check or reader error shows a
        /// message and returns, and only a run that passes all of them reaches the transaction and
        /// the steps after issue. Card writes come before any database work, so a card can already
        /// hold new data when a later step stops the method.
        /// </summary>
        private void bt_writecard_Click(object sender, EventArgs e)
        {
            // Only the cash branch or the 银联 branch sets this value. If neither radio button is
            // checked, the empty string is stored as the payment type in both inserts.
            string banka_fukuan_type;
            banka_fukuan_type = "";
            // A typed number is required here only for card types other than "IC卡", because the IC
            // routes can take the number from the card itself. A blank number for an IC card is
            // checked again inside the chosen reader route.
            if (txtxincardId.Text == "" && comxincardtype.Text != "IC卡")
            {
                local_class.message_stop("请输入卡号！");
                txtxincardId.Focus();
                return;
            }
            // Stops without a message whenever local_class.IsBack() returns true.
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }
            // Only an exactly empty name is rejected, because the text is not trimmed in this
            // test.
            if (comxincardname.Text == "")
            {
                local_class.message_stop("请选择卡名称");
                comxincardname.Focus();
                return;
            }
            // Stops unless t_kazhong_leixing has a row for this ka_name with faxing='发行', and a
            // result of 0 from p_dataIsNull counts as no such row. Single quotes are doubled
            // before the text goes into the literal, so a name A'B appears as A''B in the SQL.
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "' and faxing='发行'") == 0)
            {
                local_class.message_stop("此卡被禁止发行，请另选卡种!");
                comxincardname.Focus();
                return;
            }
            // A kahao that already exists in t_huiyuan_faka blocks the issue only when the trimmed
            // number is non-blank. For a blank IC number the query still runs, but the inner test
            // lets it through.
            if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + txtxincardId.Text.Trim().Replace("'", "''") + "'") != 0)
            {
                if (txtxincardId.Text.Trim() != "")
                {
                    local_class.message_stop("会员卡号重复，请仔细查看!");
                    txtxincardId.Focus();
                    return;
                }
            }
            if (radioButton4.Checked)
            {
                if (txtxinxianjin.Text == "")
                {
                    txtxinxianjin.Text = "0";
                }
                banka_fukuan_type = "现金付款";
                double zhouzhuan = System.Convert.ToDouble(txtxinxianjin.Text.Trim()) - System.Convert.ToDouble(txtxinshoufei.Text.Trim());
                if (zhouzhuan < 0)
                {
                    MessageBox.Show("你的付款金额不足，应付款" + txtxinshoufei.Text.Trim() + "元！", "系统提示");
                    txtxinxianjin.Focus();
                    return;
                }
                else
                {
                    // Choosing Cancel here aborts before any card or database write.
                    if (MessageBox.Show("应找金额为" + zhouzhuan.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        return;
                }
            }
            // Same check as the cash branch, but against the 银联 amount box. The two tests are
            // separate ifs, so when both buttons are checked this one runs last and its payment
            // type is the one stored.
            if (radioButton3.Checked)
            {
                if (txtxinyinlian.Text == "")
                {
                    txtxinyinlian.Text = "0";
                }
                banka_fukuan_type = "银联卡付款";
                double zhouzhuan = System.Convert.ToDouble(txtxinyinlian.Text.Trim()) - System.Convert.ToDouble(txtxinshoufei.Text.Trim());
                if (zhouzhuan < 0)
                {
                    MessageBox.Show("你的付款金额不足，应付款" + txtxinshoufei.Text.Trim() + "元！", "系统提示");
                    txtxinyinlian.Focus();
                    return;
                }
                else
                {
                    if (MessageBox.Show("应找金额为" + zhouzhuan.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        return;
                }
            }
            string sql, huiyuan_go, huiyuan_go2;
            sql = "";
            // Month and day are kept only as a pair. If either is blank both are cleared, so
            // borth2 becomes "月日"; month 3 with day 15 gives "3月15日". The same two boxes also fill
            // f_month and f_day in the member row.
            if (comxinyue.Text.Trim() == "" || comxinri.Text.Trim() == "")
            {
                comxinyue.Text = "";
                comxinri.Text = "";
            }
            borth2 = comxinyue.Text.Trim() + "月" + comxinri.Text.Trim() + "日";
            // f_chongzhi and xin both hold the fee from txtxinshoufei, while xinyonged holds the
            // credit limit from txtxinxinedu as a decimal. xinyonged is written to the card as the
            // remaining balance and stored as ka_keyongfei and kaneiyue. Non-numeric text in
            // either box makes Convert throw, and this method does not catch it.
            double f_chongzhi;
            f_chongzhi = Convert.ToDouble(txtxinshoufei.Text.Trim());
            decimal xinyonged;
            xinyonged = 0;
            xinyonged = Convert.ToDecimal(txtxinxinedu.Text.Trim());
            double xin;
            xin = Convert.ToDouble(txtxinshoufei.Text.Trim());
            // Card hardware is used only for the type "IC卡". "磁条卡" only records the type, and any
            // other text stops with a message.
            if (comxincardtype.Text.Trim() == "IC卡")
            {
                // When ic_read is null, no reader route runs and no card is written. In that case
                // chuzhika_type keeps whatever value the field already held when the inserts run.
                // The value "1" selects the MCS/SLE4442 calls, and any other value falls through
                // to the DcCardfei or Cls_IC4442 route.
                if ((local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read")) != null)
                {
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString() == "1")
                    {
                        int nRet;
                        // nRet starts non-zero so that it counts as a failure until a native call
                        // sets it. The three pin bytes are passed to SLE4442_VerifyPWD below.
                        nRet = 10;
                        byte pin_1, pin_2, pin_3;
                        pin_1 = 0x66;
                        pin_2 = 0xbb;
                        pin_3 = 0xee;
                        str1 = "";
                        for (int n = 0; n < 600; n++)
                        {
                            str1 += "";
                        }
                        nRet = 10;
                        // The calls nest in this order: InitComm, then TestDoor, then OpenCard.
                        // Each else branch undoes only what its level opened, which is why the
                        // InitComm failure branch calls MCS_ExitComm but not SLE4442_CloseCard.
                        nRet = NativeWIN32.MCS_InitComm(0, 115200);
                        if (nRet == 0)  //打开成功返回值为0
                        {
                            nRet = NativeWIN32.MCS_TestDoor();
                            if (nRet == 0)
                            {
                                // MCS_SetStringMode(0) is called again before each native read or
                                // write in this route. Keep that pattern when adding a card field.
                                NativeWIN32.MCS_SetStringMode(0);
                                nRet = NativeWIN32.SLE4442_OpenCard(str1);
                                if (nRet == 0)
                                {
                                    NativeWIN32.MCS_SetStringMode(0);
                                    // A non-zero result means the card did not accept the three
                                    // pin bytes, and the issue stops.
                                    nRet = NativeWIN32.SLE4442_VerifyPWD(pin_1, pin_2, pin_3);
                                    if (nRet != 0)
                                    {
                                        local_class.message_erro("IC卡校验密码不正确！");
                                        return;
                                    }
                                    // Each buffer is 256 bytes. The two reads below fill
                                    // dianmingdata and dianmingdata2, and the other buffers are
                                    // replaced by an encoded field value just before each write.
                                    byte[] dianmingdata = new byte[256];
                                    byte[] dianmingdata2 = new byte[256];
                                    byte[] huiyuanname = new byte[256];
                                    byte[] huiyuancardid = new byte[256];
                                    byte[] huiyuanphonenum = new byte[256];
                                    byte[] huiyuanleaveMoney = new byte[256];
                                    byte[] huiyuanxiaofeicishu = new byte[256];
                                    byte[] huiyuanzhekou = new byte[256];
                                    byte[] huiyuankazhong = new byte[256];
                                    byte[] f_miyao = new byte[256];
                                    byte[] f_bankazengkuan = new byte[256];
                                    byte[] f_bankafukuantype = new byte[256];

                                    // Reads 180 bytes from 0x29 (41), the same range that the
                                    // Cls_IC4442 route reads with IC_Read(iDev, 41, 180). The
                                    // decoded and trimmed text goes into textBox20 and is compared
                                    // with F_main.fendian_name. On a match it is written back at
                                    // 0x1E (30) with length 0x2D (45), the area checked next.
                                    nRet = NativeWIN32.SLE4442_ReadChar(0x29, 180, dianmingdata);
                                    String ss = Encoding.Default.GetString(dianmingdata);
                                    textBox20.Text = ss.Trim().ToString();
                                    if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
                                    {
                                        NativeWIN32.MCS_SetStringMode(0);
                                        dianmingdata = System.Text.Encoding.Default.GetBytes(ss.PadRight(45, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x1E, 0x2D, dianmingdata);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            local_class.message_erro("IC卡升级失败！");
                                            return;
                                        }
                                    }
                                    // This is the second gate. The text at 0x1E is read back, and
                                    // the member fields are written only when it equals
                                    // F_main.fendian_name; otherwise the card is closed and the
                                    // not-initialised message is shown. A card passes either
                                    // because it already held the name at 0x1E or because the step
                                    // above has just copied it there.
                                    nRet = NativeWIN32.SLE4442_ReadChar(0x1E, 0x2D, dianmingdata2);
                                    String ss1 = Encoding.Default.GetString(dianmingdata2);
                                    textBox20.Text = ss1.Trim().ToString();
                                    if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
                                    {
                                        string huiyuan_kahao, huiyuan_name, huiyuan_tel, huiyuan_leavemoney, huiyuan_laveri, huiyuan_zhekou, ka_type, huiyuan_zengkuan, huiyuanxincardname;
                                        // The typed number is required here even though it was
                                        // optional for IC cards at the top. This route writes the
                                        // typed number and never reads a number from the card.
                                        huiyuan_kahao = txtxincardId.Text.Trim();
                                        if (huiyuan_kahao == "")
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("请输入卡号！");
                                            txtxincardId.Focus();
                                            return;
                                        }
                                        NativeWIN32.MCS_SetStringMode(0);
                                        // Each field is encoded with Encoding.Default, padded with
                                        // '\0' and written at a fixed offset and length. The
                                        // layout matches the Cls_IC4442 route in decimal: number
                                        // 0x08/0x0C = 8/12, name 0x50/0x14 = 80/20, phone 0x69 =
                                        // 105/20, count 0x82 = 130/10, balance 0x91 = 145/15,
                                        // spend 0xA5 = 165/15, discount 0xB9 = 185/5, card name
                                        // 0xC3 = 195/15, luming 0xDA = 218/26, bonus 0xF3 = 243/7,
                                        // and "信用" at 0xFB = 251/5.
                                        huiyuancardid = System.Text.Encoding.Default.GetBytes(huiyuan_kahao.PadRight(12, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x08, 0x0C, huiyuancardid);
                                        // Every write below fails in the same way: close the card,
                                        // exit the port, show the message and return. Fields
                                        // written before the failure stay on the card, and no
                                        // database row is added.
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        huiyuan_name = txtxinname.Text.Trim();
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuanname = System.Text.Encoding.Default.GetBytes(huiyuan_name.PadRight(20, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x50, 0x14, huiyuanname);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        huiyuan_tel = txtxintel.Text.Trim();
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuanphonenum = System.Text.Encoding.Default.GetBytes(huiyuan_tel.PadRight(20, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x69, 0x14, huiyuanphonenum);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        // The purchase count on a new card starts at "0".
                                        huiyuan_laveri = "0";
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuanxiaofeicishu = System.Text.Encoding.Default.GetBytes(huiyuan_laveri.PadRight(10, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x82, 0x0A, huiyuanxiaofeicishu);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        // The balance field on the card gets the credit limit, not
                                        // the fee. A limit typed as "500" is written as "500".
                                        huiyuan_leavemoney = xinyonged.ToString();
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuanleaveMoney = System.Text.Encoding.Default.GetBytes(huiyuan_leavemoney.PadRight(15, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0x91, 0x0F, huiyuanleaveMoney);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        //消费金额清零
                                        ka_type = "0";
                                        NativeWIN32.MCS_SetStringMode(0);
                                        // Sets the spend total to "0", reusing the count buffer
                                        // variable for the encoded bytes.
                                        huiyuanxiaofeicishu = System.Text.Encoding.Default.GetBytes(ka_type.PadRight(15, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xA5, 0x0F, huiyuanxiaofeicishu);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        huiyuan_zhekou = txtxindazhe.Text.Trim();
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuanzhekou = System.Text.Encoding.Default.GetBytes(huiyuan_zhekou.PadRight(5, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xB9, 0x05, huiyuanzhekou);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        huiyuanxincardname = comxincardname.Text.Trim();
                                        NativeWIN32.MCS_SetStringMode(0);
                                        huiyuankazhong = System.Text.Encoding.Default.GetBytes(huiyuanxincardname.PadRight(15, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xC3, 0x0F, huiyuankazhong);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        NativeWIN32.MCS_SetStringMode(0);
                                        // Writes F_main.luming to the 26-byte field at 0xDA. The
                                        // DcCardfei route sends the same value as faka_luming, and
                                        // the Cls_IC4442 route writes it at 218.
                                        f_miyao = System.Text.Encoding.Default.GetBytes(F_main.luming.PadRight(26, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xDA, 0x1A, f_miyao);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        huiyuan_zengkuan = "0";
                                        NativeWIN32.MCS_SetStringMode(0);
                                        f_bankazengkuan = System.Text.Encoding.Default.GetBytes(huiyuan_zengkuan.PadRight(7, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xF3, 0x07, f_bankazengkuan);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        // Marks the card as the "信用" kind in the last field, at
                                        // 0xFB with length 5.
                                        string ka_type_xinyong_file = "信用";
                                        NativeWIN32.MCS_SetStringMode(0);
                                        f_bankafukuantype = System.Text.Encoding.Default.GetBytes(ka_type_xinyong_file.PadRight(5, '\0'));
                                        nRet = NativeWIN32.SLE4442_WriteChar(0xFB, 0x05, f_bankafukuantype);
                                        if (nRet != 0)
                                        {
                                            NativeWIN32.SLE4442_CloseCard();
                                            NativeWIN32.MCS_ExitComm();
                                            MessageBox.Show("操作失败");
                                            return;
                                        }
                                        // chuzhika_type becomes "IC卡" only after every field above
                                        // has been written.
                                        chuzhika_type = "IC卡";
                                    }
                                    else
                                    {
                                        NativeWIN32.SLE4442_CloseCard();
                                        NativeWIN32.MCS_ExitComm();
                                        local_class.message_erro("对不起，此卡未被初始化或者不是本店卡!");
                                        return;
                                    }
                                }
                                else
                                {
                                    NativeWIN32.SLE4442_CloseCard();
                                    NativeWIN32.MCS_ExitComm();
                                    local_class.message_erro("对不起，此卡未被初始化或者不是本店卡!");
                                    return;
                                }
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("打开卡失败！");
                                return;
                            }
                        }
                        else
                        {
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("请插入卡！");
                            return;
                        }
                        // Closes the port after the member fields have been written.
                        NativeWIN32.MCS_ExitComm();
                    }
                    else
                    {
                        // In the DcCardfei route, any IcDev other than -1 counts as an available
                        // device. The member data is staged in the static Card fields for
                        // DcCardfei.writeCard: the balance is the credit limit, spend, count and
                        // bonus are "0", and vipKazhong is "信用".
                        if (DcCardfei.IcDev != -1)
                        {
                            launder.launder_class.Card.vipCardName = comxincardname.Text.Trim();
                            launder.launder_class.Card.vipZhekou = txtxindazhe.Text.Trim().ToString();
                            launder.launder_class.Card.vipLeaveMoney = xinyonged.ToString();
                            launder.launder_class.Card.vipName = txtxinname.Text.Trim();
                            launder.launder_class.Card.vipPhone = txtxintel.Text.Trim().ToString();
                            launder.launder_class.Card.vipUseMoney = "0";
                            launder.launder_class.Card.vipNummber = "0";//消费次数清0
                            launder.launder_class.Card.faka_luming = F_main.luming.Trim().ToString();
                            launder.launder_class.Card.vipLeaveZeng = "0";
                            launder.launder_class.Card.vipCard = txtxincardId.Text.Trim().ToString();
                            launder.launder_class.Card.vipKazhong = "信用";
                            // huiyuanka comes from vipCard, which was just set from the trimmed
                            // number box. The blank test therefore matches a blank box, and in
                            // that case Card.Clear runs before the method stops.
                            string huiyuanka = launder.launder_class.Card.vipCard;
                            if (huiyuanka.Trim() == "")
                            {
                                if (txtxincardId.Text.Trim() == "")
                                {
                                    MessageBox.Show("请输入卡号！");
                                    launder.launder_class.Card.Clear();
                                    txtxincardId.Focus();
                                    return;
                                }
                                huiyuanka = txtxincardId.Text.Trim();
                            }
                            else
                            {
                                // Stores the number in local_class.huiyuan_kahao and looks up
                                // guashi for that kahao. The value "1" stops the issue and clears
                                // the staged Card data.
                                launder.launder_class.local_class.huiyuan_kahao = launder.launder_class.Card.vipCard; //自增加卡返回的卡号赋值
                                string guashizhuangtai = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder.launder_class.local_class.huiyuan_kahao.Replace("'", "''") + "'", "t_huiyuan_faka", "guashi");
                                if (guashizhuangtai == "1")
                                {
                                    launder.launder_class.Card.Clear();
                                    local_class.message_erro("此卡为挂失状态应当回收！");
                                    return;
                                }
                                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + huiyuanka.Replace("'", "''") + "'") != 0)
                                {
                                    local_class.message_stop("会员卡号重复，请换卡!");
                                    chukahao.Text = huiyuanka;
                                    txtxincardId.Focus();
                                    return;
                                }
                                // A non-empty staged card name makes the method ask before
                                // overwriting. Answering No clears Card and stops.
                                string doname = launder.launder_class.Card.vipCardName;
                                if (doname != "")
                                {
                                    if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        launder.launder_class.Card.Clear();
                                        return;
                                    }
                                }
                                txtxincardId.Text = huiyuanka; //赋值卡号
                            }

                            // The vipShop test comes after writeCard, so it reads Card.vipShop as
                            // writeCard left it. An empty value stops the method before the
                            // database inserts, with chuzhika_type already set to "IC卡".
                            DcCardfei.writeCard();
                            chuzhika_type = "IC卡";
                            if (launder.launder_class.Card.vipShop == "")
                            {
                                local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                return;
                            }
                        }
                        else
                        {
                            // The Cls_IC4442 route needs a positive handle from IC_InitComm(100).
                            // Every exit from here on, including a failed InitComm, calls IC_Down
                            // and IC_ExitComm with that handle.
                            int iDev = 0;
                            short ret = 0;
                            byte[] PIN = new byte[200];
                            iDev = Cls_IC4442.IC_InitComm(100);
                            if (iDev <= 0)
                            {
                                MessageBox.Show("请检查读卡器连接！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_InitType(iDev, 16);  //验证是不是sle4442卡
                            if (ret != 0)
                            {
                                MessageBox.Show("不是SLE4442卡");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_DevBeep(iDev, 10);    //读写器会发出声音 成功则会发出两次声音 失败发出一次声音
                            // A status of 1 means the reader is connected but has no card, any
                            // other non-zero value is reported as a connection error, and 0
                            // continues.
                            ret = Cls_IC4442.IC_Status(iDev);        //判断卡在不在读卡器中
                            if (ret == 1)
                            {
                                MessageBox.Show("连接正确，但读写器内没有插卡！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            else if (ret != 0)
                            {
                                MessageBox.Show("读写器连接错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            // This route passes the pin as a hex string to IC_CheckPass_4442hex,
                            // while the MCS route passes three separate bytes.
                            ret = Cls_IC4442.IC_CheckPass_4442hex(iDev, "66BBEE");  //验证密码
                            if (ret != 0)
                            {
                                local_class.message_erro("IC卡校验密码不正确！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            // Same shop-name step as the MCS route: 180 bytes from offset 41 are
                            // decoded, trimmed and compared with F_main.fendian_name, and on a
                            // match the text is copied to offset 30 with length 45. Unlike the MCS
                            // route, no second read of offset 30 gates the writes here.
                            ret = Cls_IC4442.IC_Read(iDev, 41, 180, PIN);
                            if (ret != 0)
                            {
                                local_class.message_erro("读卡错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            string ss1 = Encoding.Default.GetString(PIN);
                            string ss = ss1.Trim().ToString();  //先调用下店名
                            if (ss.ToString() == F_main.fendian_name)
                            {
                                ret = Cls_IC4442.IC_Write(iDev, 30, 45, ss);  //卡名升级(把原有店名写到升级字段)
                                if (ret != 0)
                                {
                                    local_class.message_erro("IC卡店名升级失败！");
                                    Cls_IC4442.IC_Down(iDev);
                                    Cls_IC4442.IC_ExitComm(iDev);
                                    return;
                                }
                            }
                            string ss2 = "";
                            // The buffer still holds the 180 bytes just read. Without this clear,
                            // bytes after the 12-byte number would remain, and the '\0' search
                            // below could end past the number.
                            Array.Clear(PIN, 0, PIN.Length);
                            ret = Cls_IC4442.IC_Read(iDev, 8, 12, PIN);   //读8~19共12字节数据 卡号
                            if (ret != 0)
                            {
                                local_class.message_erro("读卡号错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ss2 = Encoding.Default.GetString(PIN);
                            // The number ends at the first '\0'. For example, "A1001" followed by
                            // zeros decodes to "A1001\0\0…", IndexOf returns 5, and the number is
                            // "A1001".
                            ss2 = ss2.Substring(0, ss2.Trim().IndexOf("\0")).Trim();
                            // A blank number means a fresh card, so the typed number is written at
                            // offset 8 with length 12. A card that already holds a number keeps
                            // it: that number is checked against t_huiyuan_faka and then replaces
                            // the text in the number box.
                            if (ss2.Trim() == "")
                            {
                                if (txtxincardId.Text.Trim() == "")
                                {
                                    MessageBox.Show("请输入卡号！");
                                    Cls_IC4442.IC_Down(iDev);
                                    Cls_IC4442.IC_ExitComm(iDev);
                                    chukahao.Focus();
                                    return;
                                }
                                ret = Cls_IC4442.IC_Write(iDev, 8, 12, txtxincardId.Text.Trim().ToString());
                                if (ret != 0)
                                {
                                    MessageBox.Show("写卡号错误！");
                                    Cls_IC4442.IC_Down(iDev);
                                    Cls_IC4442.IC_ExitComm(iDev);
                                    return;
                                }
                            }
                            else
                            {
                                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + ss2.Replace("'", "''") + "'") != 0)
                                {
                                    local_class.message_stop("会员卡号重复，请换卡!");
                                    Cls_IC4442.IC_Down(iDev);
                                    Cls_IC4442.IC_ExitComm(iDev);
                                    txtxincardId.Text = ss2;
                                    txtxincardId.Focus();
                                    return;
                                }
                                string huiyuan_name = "";
                                // Reads the 15-byte card-name field at 195 and cuts it at the same
                                // '\0'. A non-blank name means the card was issued before, so the
                                // operator must confirm the overwrite.
                                ret = Cls_IC4442.IC_Read(iDev, 195, 15, PIN);   //读卡名
                                if (ret != 0)
                                {
                                    local_class.message_erro("读会员卡名错误！");
                                    Cls_IC4442.IC_Down(iDev);
                                    Cls_IC4442.IC_ExitComm(iDev);
                                    return;
                                }
                                huiyuan_name = Encoding.Default.GetString(PIN);
                                huiyuan_name = huiyuan_name.Substring(0, huiyuan_name.Trim().IndexOf("\0")).Trim();
                                if (huiyuan_name != "")
                                {
                                    if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                    {
                                        Cls_IC4442.IC_Down(iDev);
                                        Cls_IC4442.IC_ExitComm(iDev);
                                        return;
                                    }
                                }
                                txtxincardId.Text = ss2;
                            }
                            // From here the member fields are written at the decimal offsets of
                            // the MCS layout. The card name goes to 195, the field read above.
                            ret = Cls_IC4442.IC_Write(iDev, 80, 20, txtxinname.Text.Trim().ToString());   //会员姓名
                            if (ret != 0)
                            {
                                MessageBox.Show("写姓名错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 105, 20, txtxintel.Text.Trim().ToString());   //会员电话
                            if (ret != 0)
                            {
                                MessageBox.Show("写联系方式错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 130, 10, "0");             //会员消费次数
                            if (ret != 0)
                            {
                                MessageBox.Show("写消费次数错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 145, 15, xinyonged.ToString());     //会员剩余金额
                            if (ret != 0)
                            {
                                MessageBox.Show("写剩余金额错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 165, 15, "0");                 //会员消费金额
                            if (ret != 0)
                            {
                                MessageBox.Show("写消费金额错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 185, 5, txtxindazhe.Text.Trim().ToString());    //会员打折
                            if (ret != 0)
                            {
                                MessageBox.Show("写折扣错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 195, 15, comxincardname.Text.Trim().ToString());   //卡名
                            if (ret != 0)
                            {
                                MessageBox.Show("写卡名错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 218, 26, F_main.luming.Trim().ToString());    //路名
                            if (ret != 0)
                            {
                                MessageBox.Show("写路名错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 243, 7, "0");   //赠款
                            if (ret != 0)
                            {
                                MessageBox.Show("写赠款错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            ret = Cls_IC4442.IC_Write(iDev, 251, 5, "信用");
                            if (ret != 0)
                            {
                                MessageBox.Show("写赠款错误！");
                                Cls_IC4442.IC_Down(iDev);
                                Cls_IC4442.IC_ExitComm(iDev);
                                return;
                            }
                            // On success the handle is released, and the card type is then
                            // recorded for the inserts.
                            Cls_IC4442.IC_Down(iDev);
                            Cls_IC4442.IC_ExitComm(iDev);
                            chuzhika_type = "IC卡";
                        }
                    }
                }
            }
            else if (comxincardtype.Text.Trim() == "磁条卡")
            {
                // A magnetic-stripe card needs no reader work, so only chuzhika_type is set.
                chuzhika_type = "磁条卡";
            }
            else
            {
                // Any other type text stops here. The combo items are rebuilt with the two
                // supported types, so the user can pick one.
                local_class.message_erro("请选择发卡类型！");
                comxincardtype.Items.Clear();
                comxincardtype.Items.Add("磁条卡");
                comxincardtype.Items.Add("IC卡");
                comxincardtype.Focus();
                return;
            }
            // Convert.ToString returns an empty string when nothing is selected, so quyu_mingcheng
            // never holds null.
            string quyu_mingcheng = Convert.ToString(cbb_xinyongkaquyu.SelectedItem);
            // The member row fixes kazhong to '信用卡', f_zengkuan to '0' and cheap to an empty
            // string, and takes every other value from a parameter. ka_keyongfei and kaneiyue both
            // get the credit limit, ka_shishoufei and banka_jine both get the fee, and
            // huankuandate and xin_zhangdan_date both get combxinhkri.
            sql = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong," +
                    "huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei," +
                    "ka_shishoufei,ka_yingshoufei,ka_keyongfei,kaneiyue,kaihu_date," +
                    "shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2," +
                    "f_zengkuan,cheap,chongzhi_date,password,f_zhekou,banka_fukuan_type," +
                    "chuzhika_type,faka_luming,banka_dianyuan,huankuandate,xin_zhangdan_date," +
                    "xin_hk_qixian,xin_zdhk_bilv,xin_hkzn_bilv,xin_xinyonged,quyu_mingcheng) values(@kahao," +
                    "@huiyuan_name," +
                    "@ka_name," +
                    "'信用卡'," +

                    "@huiyuan_shouji," +
                    "@huiyuan_shengri," +
                    "@huiyuan_sex," +
                    "@huiyuan_dizhi," +
                    "@ka_chengbenfei," +
                    "@ka_shishoufei," +
                    "@ka_yingshoufei," +
                    "@ka_keyongfei," +
                    "@kaneiyue," +
                    "@kaihu_date," +

                    "@shenfenzhenghao," +
                    "@dianming," +
                    "@banka_jine," +
                    "@f_month," +
                    "@f_day," +
                    "@f_beizhu2," +
                    "'0'," +
                    "''," +
                    "@chongzhi_date," +
                    "@password," +

                    "@f_zhekou," +
                    "@banka_fukuan_type," +
                    "@chuzhika_type," +
                    "@faka_luming," +
                    "@banka_dianyuan," +
                    "@huankuandate," +
                    "@xin_zhangdan_date," +

                    "@xin_hk_qixian," +
                    "@xin_zdhk_bilv," +
                    "@xin_hkzn_bilv," +
                    "@xin_xinyonged," +
                    "@quyu_mingcheng)";

            // The t_banka row records the same issue with the fee in banka and 0 for zengkuan and
            // zuishaochongzhi. Its repayment columns repeat the values given to the member row.
            huiyuan_go = "insert into t_banka(" +
                "kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi," +
                "banka_date,dianyuan,banka_fukuan_type,huankuandate,xin_zhangdan_date," +
                "xin_hk_qixian,xin_zdhk_bilv,xin_hkzn_bilv)" +
                "values(@kahao," +
                "@huiyuan_name," +
                "@phone," +
                "@ka_name," +
                "'信用卡'," +
                "@banka," +
                " " + "0" + "," +
                " " + "0" + "," +
                "@banka_date," +
                "@dianyuan," +
                "@banka_fukuan_type," +
                "@huankuandate," +
                "@xin_zhangdan_date," +

                "@xin_hk_qixian," +
                "@xin_zdhk_bilv," +
                "@xin_hkzn_bilv" +
                ")";

            // Removes any t_huiyuan_yibuka rows for this number inside the same transaction.
            huiyuan_go2 = "delete from t_huiyuan_yibuka where kahao=@kahao";

            // All three commands share local_class.p_con and one transaction, so they take effect
            // together or not at all. The connection must be closed when this runs, because
            // calling Open on an open SqlConnection throws.
            local_class.p_con.Open();
            SqlTransaction Trans = local_class.p_con.BeginTransaction();
            SqlCommand mycom = new SqlCommand();
            mycom.Transaction = Trans;
            mycom.Connection = local_class.p_con;
            SqlCommand mycom1 = new SqlCommand();
            mycom1.Transaction = Trans;
            mycom1.Connection = local_class.p_con;
            SqlCommand mycom2 = new SqlCommand();
            mycom2.Transaction = Trans;
            mycom2.Connection = local_class.p_con;
            mycom2.CommandText = huiyuan_go2;
            mycom.CommandText = sql;
            mycom1.CommandText = huiyuan_go;

            // AddWithValue infers each SQL type from the .NET value: trimmed strings for the text
            // boxes, double for xin and f_chongzhi, and decimal for xinyonged.
            // DateTime.Now.ToString() supplies the dates as text in the current culture's format.
            mycom.Parameters.AddWithValue("@kahao", txtxincardId.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_name", txtxinname.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_name", comxincardname.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_shouji", txtxintel.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.ToString());
            mycom.Parameters.AddWithValue("@huiyuan_sex", comxinsex.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_dizhi", txtxinaddress.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_chengbenfei", txtxincardchengben.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_shishoufei", xin);
            mycom.Parameters.AddWithValue("@ka_yingshoufei", txtxinshoufei.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_keyongfei", xinyonged);
            mycom.Parameters.AddWithValue("@kaneiyue", xinyonged);
            mycom.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
            mycom.Parameters.AddWithValue("@shenfenzhenghao", txtxinshenfen.Text.Trim());
            // Static values that may be null fall back to an empty string, here and for
            // chuzhika_type, luming and login_name. This way every parameter carries a value when
            // the command runs.
            mycom.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
            mycom.Parameters.AddWithValue("@banka_jine", f_chongzhi);
            mycom.Parameters.AddWithValue("@f_month", comxinyue.Text.Trim());
            mycom.Parameters.AddWithValue("@f_day", comxinri.Text.Trim());
            mycom.Parameters.AddWithValue("@f_beizhu2", borth2.ToString());
            mycom.Parameters.AddWithValue("@chongzhi_date", DateTime.Now.ToString());
            mycom.Parameters.AddWithValue("@password", txtxinmima.Text.Trim());
            mycom.Parameters.AddWithValue("@f_zhekou", txtxindazhe.Text.Trim());
            mycom.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);
            mycom.Parameters.AddWithValue("@chuzhika_type", chuzhika_type ?? "");
            mycom.Parameters.AddWithValue("@faka_luming", F_main.luming ?? "");
            mycom.Parameters.AddWithValue("@banka_dianyuan", launder.launder_class.local_class.login_name ?? "");
            mycom.Parameters.AddWithValue("@huankuandate", combxinhkri.Text.Trim());
            mycom.Parameters.AddWithValue("@xin_zhangdan_date", combxinhkri.Text.Trim());
            mycom.Parameters.AddWithValue("@xin_hk_qixian", textBox2.Text.Trim());
            mycom.Parameters.AddWithValue("@xin_zdhk_bilv", txtxinzuidihuankuanbilv.Text.Trim());
            mycom.Parameters.AddWithValue("@xin_hkzn_bilv", txtxinhkzhinanbilv.Text.Trim());
            mycom.Parameters.AddWithValue("@xin_xinyonged", txtxinxinedu.Text.Trim());
            mycom.Parameters.AddWithValue("@quyu_mingcheng", quyu_mingcheng);

            mycom1.Parameters.AddWithValue("@kahao", txtxincardId.Text.Trim());
            mycom1.Parameters.AddWithValue("@huiyuan_name", txtxinname.Text.Trim());
            mycom1.Parameters.AddWithValue("@phone", txtxintel.Text.Trim());
            mycom1.Parameters.AddWithValue("@ka_name", comxincardname.Text.Trim());
            mycom1.Parameters.AddWithValue("@banka", xin.ToString());
            mycom1.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
            mycom1.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name ?? "");
            mycom1.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);
            mycom1.Parameters.AddWithValue("@huankuandate", combxinhkri.Text.Trim());
            mycom1.Parameters.AddWithValue("@xin_zhangdan_date", combxinhkri.Text.Trim());
            mycom1.Parameters.AddWithValue("@xin_hk_qixian", textBox2.Text.Trim());
            mycom1.Parameters.AddWithValue("@xin_zdhk_bilv", txtxinzuidihuankuanbilv.Text.Trim());
            mycom1.Parameters.AddWithValue("@xin_hkzn_bilv", txtxinhkzhinanbilv.Text.Trim());

            mycom2.Parameters.AddWithValue("@kahao", txtxincardId.Text);

            // The commands run in order: member row, then t_banka row, then the delete. Any
            // exception rolls back all three and is rethrown to the caller, and the finally block
            // closes the connection either way. A rollback does not undo anything already written
            // to the card.
            try
            {
                mycom.ExecuteNonQuery();
                mycom1.ExecuteNonQuery();
                mycom2.ExecuteNonQuery();
                Trans.Commit();
            }
            catch
            {
                Trans.Rollback();
                throw;
            }
            finally
            {
                local_class.p_con.Close();
            }

            // After the commit, huiyuan_id is reset to 0 and the issued number is stored in
            // huiyuan_kahao for other code in the form.
            huiyuan_id = 0;
            huiyuan_kahao = txtxincardId.Text.Trim().ToString();

            // A notice is sent only when GsmSend.isfakafs is set and a link way is configured. For
            // any link other than "短信猫连接", the method re-reads the inserted row and passes its
            // ka_name, kaneiyue and bankazengkuan to WangGuanFaSong. For "短信猫连接", it builds the
            // text here and hands it over through GsmSend's static fields.
            if (launder.launder_class.GsmSend.isfakafs)
            {
                if (!string.IsNullOrEmpty(launder.launder_class.GsmSend.GetLinkWays))
                {
                    if (launder.launder_class.GsmSend.GetLinkWays != "短信猫连接")
                    {
                        string wangguahuiyuan = "select * from t_huiyuan_faka where kahao ='" + txtxincardId.Text.Trim().Replace("'", "''") + "'";
                        DataTable wangguatable2 = Maticsoft.DBUtility.DALSQL.Query(wangguahuiyuan).Tables[0];
                        if (wangguatable2 != null && wangguatable2.Rows.Count > 0)
                        {
                            WangGuanFaSong(wangguatable2.Rows[0]["ka_name"].ToString(), wangguatable2.Rows[0]["kaneiyue"].ToString(), wangguatable2.Rows[0]["bankazengkuan"].ToString(), txtxintel.Text.Trim());
                        }
                    }
                    else
                    {
                        launder.launder_class.GsmSend.telephone = txtxintel.Text.Trim();
                        launder.launder_class.GsmSend.sendtype = "发卡";
                        string manname = Comment.GetManOrManmen(txtxinname.Text, txtxintel.Text.Trim());
                        // The message gives the greeting from Comment.GetManOrManmen, the number,
                        // the card name, xinyonged as the balance and a bonus balance of 0,
                        // followed by GsmSend.fakacontent.
                        launder.launder_class.GsmSend.sendinfo = manname + "您好，您卡号为" + txtxincardId.Text.Trim() + "的" + comxincardname.Text.Trim() + "已成功办理,当前卡内余额：" + xinyonged.ToString() + "元,赠款余额0元。" + launder.launder_class.GsmSend.fakacontent;
                        launder.短信发送模块.SendInfo.AutoSend();
                    }
                }
            }

            //打印小票
            string str0 = ((char)27).ToString() + ((char)115).ToString() + ((char)51);
            // str0 is built from character codes starting with ESC (27) and is sent with its
            // length. The second sequence carries the fee xin after ESC, "Q" and "A", ends with a
            // carriage return, and is also sent through com_send before print(3).
            com_send(str0, str0.Length);
            string str2;
            str2 = (char)27 + "Q" + "A" + xin.ToString() + "\r";
            com_send(str2, str2.Length);

            print(3);

            // Calls Comment.OpenQianXiang when the ifview setting contains "是". The lookup result
            // is used without a null test here.
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
            {
                Comment.OpenQianXiang();
            }

            // The spoken text names the card and the credit limit. Any exception from voiceclass
            // is swallowed, so speech cannot block the success message or the form reset.
            string ttsstring;
            ttsstring = "您的" + comxincardname.Text.Trim() + "已办理成功,";
            ttsstring = ttsstring + "当前额度为 " + txtxinxinedu.Text.Trim() + "元!";
            try
            {
                launder.launder_class.voiceclass ttsobj;
                ttsobj = new launder.launder_class.voiceclass();
                ttsobj.playsound(ttsstring);
            }
            catch
            {
            }
            local_class.message_infor("发卡成功!");
            ClearComCopntrol();
            txtxincardId.SelectAll();
            txtxincardId.Focus();

            // For IC cards the number box is emptied after the reset, so the next issue starts
            // with a blank number, which the IC routes accept.
            if (comxincardtype.Text.Trim() == "IC卡")
            {
                txtxincardId.Text = "";
            }
        }
    }
}
