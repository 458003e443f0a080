/*
 * Issues a new credit-type membership card from the form, writes it to an IC chip card when that
 * type is chosen, and records it in the database. The handler checks the input and confirms
 * payment. It then picks one of three reader paths: the NativeWIN32 MCS/SLE4442 calls when config
 * ic_read is "1", otherwise DcCardfei.writeCard when DcCardfei.IcDev is not -1, otherwise the
 * Cls_IC4442 port calls. After that it inserts the records inside one SQL transaction and sends
 * SMS, display, printer, cash drawer and voice notices. Chip writes happen before the transaction,
 * so a rollback leaves the chip as written. It shares form fields chuzhika_type, borth2, i, str1,
 * huiyuan_id and huiyuan_kahao with the rest of the form.
 */
using launder.launder_class;
using launder.短信发送模块;
using LitJson;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {

         /// <summary>
         /// Each step either returns early after a message (closing the reader on most hardware
         /// failures) or falls through to the next. No database row is written until every
         /// validation and chip write has succeeded.
         /// </summary>
         private void Yinlianka(object sender, EventArgs e)
        {

            // Stays empty when neither payment radio button is checked, and that empty value is
            // then stored as the payment type in both inserted rows.
            string banka_fukuan_type = "";
            // The card number is only required here for non-IC types. An IC card may take its
            // number from the chip in the DcCardfei and Cls_IC4442 paths, so type "IC卡" with an
            // empty box passes this check.
            if ((txtxincardId.Text == ""&&comxincardtype.Text !="IC卡"))
            {
                // Only this branch runs when the check fails; the whole issuing flow sits in the
                // else block.
                local_class.message_stop("请输入卡号！");
                txtxincardId.Focus();
            }
            else
            {
               // A true result from IsBack stops the handler before any further check, with no
               // message from this method.
               if(launder.launder_class.local_class.IsBack()){
                   return;
               }
              
                // A card name is needed before the lookup below, because the lookup uses that name
                // in its filter.
                if (comxincardname.Text == "")
                {
                    local_class.message_stop("请选择卡名称");
                    comxincardname.Focus();
                    return;
                }
                // A count of 0 means no card type with this name carries faxing='发行', so issuing
                // is refused. Single quotes are doubled so the typed name stays inside the SQL
                // string literal.
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "' and faxing='发行'") == 0)
                {
                    // Focus returns to the card-name box so the user can pick another type without
                    // leaving the form.
                    local_class.message_stop("此卡被禁止发行，请另选卡种!");
                    comxincardname.Focus();
                    return;
                }
                 //判断卡号不能重复
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + txtxincardId.Text.Trim().Replace("'", "''") + "'") != 0)
                {
                     
                    // The duplicate error is only raised for a non-blank number. A blank IC number
                    // that matches a blank stored number therefore falls through to the chip
                    // paths, which settle the number later.
                    if (txtxincardId.Text.Trim() != "")
                    {
                        local_class.message_stop("会员卡号重复，请仔细查看!");
                        txtxincardId.Focus();
                        return;
                    }
                  }
                    if (radioButton4.Checked)
                    {
                       
                        if (txtxinxianjin.Text == "") txtxinxianjin.Text = "0";
                        banka_fukuan_type = "现金付款";
                        // Change is paid minus fee. Paid 100 with fee 80 gives 20, shown as
                        // "20.00" by F2; paid 50 with fee 80 gives -30, which is rejected as
                        // short.
                        Double zhao = Convert.ToDouble(txtxinxianjin.Text.Trim()) - Convert.ToDouble(txtxinshoufei.Text.Trim());
                        if (zhao < 0)
                        {
                            // Focus goes back to the cash box so the amount can be corrected and
                            // the button pressed again.
                            MessageBox.Show("你的付款金额不足，应付款" + txtxinshoufei.Text.Trim() + "元！", "系统提示"); txtxinxianjin.Focus();
                            return;
                        }
                        // Cancelling here stops before any hardware or database work, so nothing
                        // has been written yet.
                        if (MessageBox.Show("应找金额为" + zhao.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }

                    }
                    // Bank-card payment uses the same empty-to-"0", shortfall and confirmation
                    // steps as cash, reading from the bank amount box instead.
                    if (radioButton3.Checked)
                    {

                        if (txtxinyinlian.Text == "") txtxinyinlian.Text = "0";
                        banka_fukuan_type = "银联卡付款";
                        // Same formula as the cash branch: entered 200 against fee 200 gives 0,
                        // which passes and shows "0.00".
                        Double zhao = Convert.ToDouble(txtxinyinlian.Text.Trim()) - Convert.ToDouble(txtxinshoufei.Text.Trim());
                        if (zhao < 0)
                        {
                            MessageBox.Show("你的付款金额不足，应付款" + txtxinshoufei.Text.Trim() + "元！", "系统提示"); txtxinyinlian.Focus();
                            return;
                        }
                        if (MessageBox.Show("应找金额为" + zhao.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    //保存数据前的查找
                    string strsql = "";
                    // If either the month or the day is blank, both are cleared so a half birthday
                    // is never stored in f_month and f_day.
                    if ((comxinyue.Text.Trim() == "") || (comxinri.Text.Trim() == ""))
                    {
                        comxinyue.Text = "";
                        comxinri.Text = "";
                    }
                    // borth2 joins month and day, for example 3 and 15 give "3月15日". With both
                    // cleared it becomes "月日", which is still written to f_beizhu2.
                    borth2 = comxinyue.Text.Trim() + "月" + comxinri.Text.Trim() + "日";
                    // shoufei and shifu below are both parsed from the same fee box. shoufei feeds
                    // banka_jine and t_banka.banka, while shifu feeds ka_shishoufei and the
                    // display sequence.
                    double shoufei = Convert.ToDouble(txtxinshoufei.Text.Trim());

                    // kucun is the credit limit as a decimal. It is written to the chip balance,
                    // to ka_keyongfei and to kaneiyue, so a new card starts with its full limit
                    // available.
                    decimal kucun = new decimal(); kucun = Convert.ToDecimal(txtxinxinedu.Text.Trim());
                    // Parsing the fee box again can throw the same FormatException as above if its
                    // text is not numeric.
                    double shifu = Convert.ToDouble(txtxinshoufei.Text.Trim());


                    // Only the IC type touches hardware. "磁条卡" only sets chuzhika_type, and any
                    // other text resets the type list and aborts.
                    if (comxincardtype.Text.Trim() == "IC卡")
                    {
                        // When this lookup returns null, none of the reader branches run and the
                        // flow goes straight to the database insert with chuzhika_type unchanged.
                        if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
                        {
                            // ic_read "1" selects the NativeWIN32 path. Any other value reaches
                            // the else block, which chooses between DcCardfei and Cls_IC4442.
                            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString() == "1")
                            {
                                // Each buffer starts at 256 bytes. pDatabuf and pDatabuf_sTrim are
                                // read into, while the others are replaced by Encoding.GetBytes
                                // results before each write, so their starting size only matters
                                // for the reads.
                                byte[] pDatabuf = new byte[256];					//读写数据缓冲区
                                byte[] pDatabuf_sTrim = new byte[256]; 
                                byte[] pDatabuf_xinyongka_name = new byte[256];
                                byte[]pDatabuf_xingming=new byte[256];
                                byte[]pDatabuf_lianxifangshi=new byte[256];
                                byte[]pDatabuf_xiaofeicishu=new byte[256];
                                byte[]pDatabuf_security=new byte[256];
                                byte[]pDatabuf_shengyujine=new byte[256];
                                byte[]pDatabuf_xiaofeijine=new byte[256];
                                byte[]pDatabuf_zhekou=new byte[256];
                                byte[]pDatabuf_kaming=new byte[256];
                                byte[]pDatabuf_faka_luming=new byte[256];
                                    //初始化端口、波特率(115200)【0--自动搜索串口】
                                    str1 = "";
                                    for (int j = 0; j < 600; j++) str1 = str1 + "";
                                    // i is a form field holding each native return code, and 0
                                    // means success at every step. A nonzero result here leads to
                                    // the branch that shows "请插入卡" after only ExitComm.
                                    i = NativeWIN32.MCS_InitComm(0, 115200);
                                    if (i == 0)
                                    {
                                        // A nonzero result from TestDoor leads to the branch that
                                        // closes the card and port and reports "打开卡失败".
                                        i = NativeWIN32.MCS_TestDoor();
                                        if (i == 0)
                                        {
                                            //设置正确
                                            NativeWIN32.MCS_SetStringMode(0);

                                            //正确返回
                                            i = NativeWIN32.SLE4442_OpenCard(str1);
                                            // A nonzero result from OpenCard leads to the branch
                                            // that reports the card as uninitialised or not from
                                            // this shop.
                                            if (i == 0)
                                            {
                                                //验证IC卡密码，密码长度为3字节
                                                NativeWIN32.MCS_SetStringMode(0);
                                                // The three byte values are passed separately to the
                                                // chip's password check. Any nonzero result aborts
                                                // the issue with an error message.
                                                i = NativeWIN32.SLE4442_VerifyPWD(0x66, 0xBB, 0xEE);
                                                if (i != 0)
                                                {
                                                    local_class.message_erro("IC卡校验密码不正确！");
                                                    return;
                                                }

                                                //读卡芯片写入卡的店名进行验证是不是本店铺做的卡
                                                i = NativeWIN32.SLE4442_ReadChar(41, 180, pDatabuf);
                                              
                                                 // Decodes the 180 bytes read from chip offset 41
                                                 // with the system default ANSI code page, and the
                                                 // result is mirrored into textBox20.
                                                 string fendian_name = Encoding.Default.GetString(pDatabuf);
                                                 textBox20.Text = fendian_name.Trim().ToString();
                                                // A card whose shop name is found at offset 41 has
                                                // that name copied into the 45-byte area at offset
                                                // 30. The read at offset 30 that follows then
                                                // decides acceptance, so a card passes if the name
                                                // is already at 30 or has just been copied there.
                                                if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
                                                {
                                                    NativeWIN32.MCS_SetStringMode(0);//设置正确
                                                  
                                                  
                                                     // PadRight counts characters, not bytes. With
                                                     // double-byte characters the encoded array can be
                                                     // longer than 45, for example 10 Chinese characters
                                                     // plus 35 NULs give 55 bytes, but the write call is
                                                     // given length 45.
                                                     pDatabuf_security = Encoding.Default.GetBytes(fendian_name.PadRight(45, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(30, 45, pDatabuf_security);
                                              
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        // Close the card and port before reporting, so the
                                                        // reader is released for the next attempt.
                                                        local_class.message_erro("IC卡升级失败！");
                                                        return;
                                                    }
                                                }
                                                // This 45-byte area at offset 30 is the one compared
                                                // with F_main.fendian_name. A mismatch goes to the
                                                // "not initialised or not this shop's card" branch.
                                                i = NativeWIN32.SLE4442_ReadChar(30, 45, pDatabuf_sTrim); ;//读写保护芯片内的数据
                                                string fendian_nameok = Encoding.Default.GetString(pDatabuf_sTrim);
                                                textBox20.Text = fendian_nameok.Trim().ToString();
                                                if (textBox20.Text.Trim().ToString() == F_main.fendian_name)
                                                {

                                                    // The card number is checked again because the IC
                                                    // type skipped the earlier empty-number test.
                                                    string card_huiyuanbianhao = txtxincardId.Text.Trim();//卡号
                                                    if (card_huiyuanbianhao == "")
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("请输入卡号！");
                                                        txtxincardId.Focus();
                                                        return;
                                                    }


                                                    NativeWIN32.MCS_SetStringMode(0);//设置正确

                                                    // The chip layout used by both writing paths is:
                                                    // number at 8 (12 bytes), name at 80 (20), phone at
                                                    // 105 (20), use count at 130 (10), balance at 145
                                                    // (15), amount spent at 165 (15), discount at 185
                                                    // (5), card name at 195 (15), road name at 218 (26),
                                                    // gift at 243 (7) and card kind at 251 (5).
                                                    pDatabuf = Encoding.Default.GetBytes(card_huiyuanbianhao.PadRight(12, '\0'));
                                                    // Each write is preceded by MCS_SetStringMode(0).
                                                    // Every failure closes the card, exits the port and
                                                    // returns before any database row exists.
                                                    i = NativeWIN32.SLE4442_WriteChar(8, 12, pDatabuf);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }

                                                    string card_xinyongkaming = txtxinname.Text.Trim();//姓名
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // A three-character Chinese name encodes to 6 bytes,
                                                    // so PadRight to 20 characters yields 23 bytes, of
                                                    // which the write is told to use 20.
                                                    pDatabuf_xinyongka_name = Encoding.Default.GetBytes(card_xinyongkaming.PadRight(20, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(80, 20, pDatabuf_xinyongka_name);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    string card_xingming = txtxintel.Text.Trim();//联系电话
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // This buffer carries the phone text from txtxintel,
                                                    // which goes to offset 105.
                                                    pDatabuf_xingming = Encoding.Default.GetBytes(card_xingming.PadRight(20, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(105, 20, pDatabuf_xingming);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    string card_lianxifangshi = "0";//消费次数
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The use count starts at "0" for a new card.
                                                    pDatabuf_lianxifangshi= Encoding.Default.GetBytes(card_lianxifangshi.PadRight(10, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(130, 10, pDatabuf_lianxifangshi);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }


                                                    // decimal.ToString keeps the scale that was typed:
                                                    // "5000" writes "5000" and "5000.00" writes
                                                    // "5000.00". Both fit within the 15 bytes.
                                                    string card_yue = kucun.ToString();//余额
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    pDatabuf_xiaofeicishu = Encoding.Default.GetBytes(card_yue.PadRight(15, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(145, 15, pDatabuf_xiaofeicishu);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    string card_xiaofeijine = "0";//消费金额
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The amount spent starts at "0"; this buffer
                                                    // carries that value, not a remaining balance.
                                                    pDatabuf_shengyujine = Encoding.Default.GetBytes(card_xiaofeijine.PadRight(15, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(165, 15, pDatabuf_shengyujine);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    string card_zhekou = txtxindazhe.Text.Trim();//折扣
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The discount text is written as typed, limited to
                                                    // 5 bytes at offset 185.
                                                    pDatabuf_xiaofeijine = Encoding.Default.GetBytes(card_zhekou.PadRight(5, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(185, 5, pDatabuf_xiaofeijine);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    string card_kaming = comxincardname.Text.Trim();//卡名
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The card name from comxincardname goes to offset
                                                    // 195. That is the same area the Cls_IC4442 path
                                                    // reads to detect a card that was already issued.
                                                    pDatabuf_zhekou = Encoding.Default.GetBytes(card_kaming.PadRight(15, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(195, 15, pDatabuf_zhekou);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }

                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The road name comes from the static F_main.luming
                                                    // and takes the 26 bytes at offset 218.
                                                    pDatabuf_kaming = Encoding.Default.GetBytes(F_main.luming.PadRight(26, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(218, 26, pDatabuf_kaming);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }


                                                    string card_luming = "0";//赠款
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // The gift amount starts at "0", 7 bytes at offset
                                                    // 243.
                                                    pDatabuf_faka_luming = Encoding.Default.GetBytes(card_luming.PadRight(7, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(243, 7, pDatabuf_faka_luming);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }


                                                    string card_leixing = "信用";//卡种类
                                                    NativeWIN32.MCS_SetStringMode(0);
                                                    // "信用" is two characters, which encode to 4 bytes
                                                    // under a double-byte ANSI page, padded so the
                                                    // 5-byte kind field is filled.
                                                    pDatabuf_xinyongka_name = Encoding.Default.GetBytes(card_leixing.PadRight(5, '\0'));
                                                    i = NativeWIN32.SLE4442_WriteChar(251, 5, pDatabuf_xinyongka_name);
                                                    if (i != 0)
                                                    {
                                                        NativeWIN32.SLE4442_CloseCard();
                                                        NativeWIN32.MCS_ExitComm();
                                                        MessageBox.Show("操作失败");
                                                        return;
                                                    }
                                                    // Records the IC type for the chuzhika_type column.
                                                    // It is only reached after every chip write has
                                                    // returned 0.
                                                    chuzhika_type = "IC卡";


                                                }
                                                else
                                                {
                                                    // Reached when the shop-name area at offset 30 does
                                                    // not match, including right after a failed copy
                                                    // from offset 41.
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

                                    // Only reached after the success path. Every failure branch
                                    // above has already exited the port itself.
                                    NativeWIN32.MCS_ExitComm();

                                }
                                else
                                {
                                    // With ic_read not "1", a DcCardfei.IcDev other than -1
                                    // selects the DcCardfei path. Its values are staged in static
                                    // launder_class.Card fields before writeCard is called.
                                    if (DcCardfei.IcDev != -1)
                                    {
                                        launder_class.Card.vipCardName = comxincardname.Text.Trim();//卡类型
                                        launder_class.Card.vipZhekou = txtxindazhe.Text.Trim().ToString();//会员折扣率
                                        launder_class.Card.vipLeaveMoney = kucun.ToString();//会员余额
                                        launder_class.Card.vipName = txtxinname.Text.Trim();//会员姓名
                                        launder_class.Card.vipPhone = txtxintel.Text.Trim().ToString();//会员电话
                                        launder_class.Card.vipUseMoney = "0";//消费金额
                                        launder_class.Card.vipNummber = "0";//消费次数
                                        // The road name is trimmed here, unlike the native path,
                                        // which pads the raw F_main.luming.
                                        launder_class.Card.faka_luming = F_main.luming.Trim().ToString();//路名
                                        launder_class.Card.vipLeaveZeng = "0";//赠款
                                        launder_class.Card.vipCard = txtxincardId.Text.Trim().ToString();//会员卡号
                                        launder_class.Card.vipKazhong = "信用";//卡种类
                                        // zhenghao comes from vipCard, which was just set from the
                                        // trimmed card-number box. It is therefore empty only when
                                        // that box is empty.
                                        string zhenghao = launder_class.Card.vipCard;
                                        //判断此卡是否已经被使用过了
                                        if (zhenghao.Trim() == "")
                                        {
                                            if (txtxincardId.Text.Trim() == "")
                                            {
                                                // Card.Clear resets the staged static fields so they
                                                // do not carry over into the next attempt.
                                                MessageBox.Show("请输入卡号！"); launder_class.Card.Clear(); txtxincardId.Focus(); return;
                                            }
                                            else
                                            {
                                                zhenghao = txtxincardId.Text.Trim();
                                            }
                                        }
                                        else
                                        {//判断此卡号是否已经用过不能再用了
                                            // Stores the number in the static huiyuan_kahao before
                                            // the lost-card lookup.
                                            launder_class.local_class.huiyuan_kahao = launder_class.Card.vipCard;
                                            // guashi is read from the existing issuance row for
                                            // this number, if there is one.
                                            string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder_class.local_class.huiyuan_kahao.Replace("'", "''") + "'", "t_huiyuan_faka", "guashi");
                                            //挂失卡地话
                                            if (guashi == "1")
                                            {
                                                // A value of "1" aborts with the staged card data
                                                // cleared and the message that the card should be
                                                // taken back.
                                                launder_class.Card.Clear();
                                                local_class.message_erro("此卡为挂失状态应当回收！");
                                                return;
                                            }

                                            // The duplicate check is repeated here for the number
                                            // staged on Card. On a match, the number is shown in
                                            // chukahao and focus goes to the card-number box.
                                            if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + zhenghao.Replace("'", "''") + "'") != 0)
                                            {
                                                local_class.message_stop("会员卡号重复，请换卡!");
                                                chukahao.Text = zhenghao;
                                                txtxincardId.Focus();
                                                return;
                                            }
                                            // This holds the trimmed card name staged above, so
                                            // the overwrite prompt appears whenever that name is
                                            // not blank.
                                            string c_huiyuankaming = launder_class.Card.vipCardName;
                                            //判断此卡是否已经发行过
                                            if (c_huiyuankaming != "")
                                            {
                                                // Answering No clears the staged data and stops
                                                // before writeCard, so the chip is left unchanged.
                                                if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                                {
                                                    launder_class.Card.Clear();
                                                    return;
                                                }
                                            }
                                            // The box is set to the number that will be written,
                                            // so the database rows use the same number.
                                            txtxincardId.Text = zhenghao;
                                        }



                                        //开始写卡
                                        DcCardfei.writeCard();

                                        // chuzhika_type is set right after writeCard, before
                                        // vipShop is checked.
                                        chuzhika_type = "IC卡";
                                        // vipShop is not set anywhere in this handler. An empty
                                        // value aborts after writeCard has already run, but before
                                        // any database row is written.
                                        if (launder_class.Card.vipShop == "")
                                        {
                                            local_class.message_erro("此卡未被初始化，请换张卡操作！");
                                            return;
                                        }





                                    }
                                    else
                                    {
                                        // Fallback path through Cls_IC4442. Every exit after
                                        // InitComm calls IC_Down and then IC_ExitComm on the same
                                        // port number.
                                        int PortNumber = 0;
                                        short Status = 0;
                                        byte[] Data = new byte[200];
                                        //设备初始化
                                        PortNumber = Cls_IC4442.IC_InitComm(100);
                                        // A port number of zero or less means no reader was found;
                                        // the cleanup calls still run with that value.
                                        if (PortNumber <= 0)
                                        {
                                            MessageBox.Show("请检查读卡器连接！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //装载EEPROM类型卡片模块
                                        Status = Cls_IC4442.IC_InitType(PortNumber, 16);
                                        // A nonzero status from loading the card module is
                                        // reported as the card not being an SLE4442.
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("不是SLE4442卡");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //蜂鸣声音
                                        Status = Cls_IC4442.IC_DevBeep(PortNumber, 10);
                                        //测试卡是否存在
                                        Status = Cls_IC4442.IC_Status(PortNumber);
                                        // Status 1 is tested before the general nonzero test, so
                                        // an empty reader gets its own message instead of the
                                        // connection error.
                                        if (Status == 1)
                                        {
                                            MessageBox.Show("连接正确，但读写器内没有插卡！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("读写器连接错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //验证密码
                                        Status = Cls_IC4442.IC_CheckPass_4442hex(PortNumber, "66BBEE");
                                        // Uses the same three byte values as the native path,
                                        // given as a hex string.
                                        if (Status != 0)
                                        {
                                            local_class.message_erro("IC卡校验密码不正确！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //读取卡内店名
                                        Status = Cls_IC4442.IC_Read(PortNumber, 41, 180, Data);
                                        if (Status != 0)
                                        {
                                            local_class.message_erro("读卡错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        // All 200 bytes of Data are decoded. Bytes past the 180
                                        // that were read are still the zeros from the new array.
                                        string str = System.Text.Encoding.Default.GetString(Data);
                                        string fendian_name = str.Trim().ToString();
                                        //说明升过级写过卡
                                        if (fendian_name.ToString() == F_main.fendian_name)
                                        {
                                            // Writes the shop name back into the 45-byte area at
                                            // offset 30 when it matches. Unlike the native path,
                                            // this path does not read that area back afterwards.
                                            Status = Cls_IC4442.IC_Write(PortNumber, 30, 45, fendian_name);
                                            if (Status != 0)
                                            {
                                                local_class.message_erro("IC卡店名升级失败！");

                                                Cls_IC4442.IC_Down(PortNumber);
                                                Cls_IC4442.IC_ExitComm(PortNumber);
                                                return;
                                            }
                                        }
                                        string zhenghao = "";
                                        // Clearing Data leaves no shop-name bytes in the buffer
                                        // for the 12-byte number read. It also makes sure a NUL
                                        // follows those 12 bytes, for the Substring below.
                                        Array.Clear(Data, 0, Data.Length);
                                        Status = Cls_IC4442.IC_Read(PortNumber, 8, 12, Data);
                                        if (Status != 0)
                                        {
                                            local_class.message_erro("读卡号错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        zhenghao = System.Text.Encoding.Default.GetString(Data);
                                        // Cuts the text at the first NUL: "A123" followed by NULs
                                        // gives "A123", and a blank chip gives "".
                                        zhenghao = zhenghao.Substring(0, zhenghao.Trim().IndexOf("\0")).Trim();
                                        //判断此卡是否已经被使用过了
                                        if (zhenghao.Trim() == "")
                                        {
                                            // If both the chip and the box are blank there is
                                            // nothing to issue. Focus goes to chukahao after the
                                            // port is released.
                                            if (txtxincardId.Text.Trim() == "")
                                            {
                                                MessageBox.Show("请输入卡号！");
                                                Cls_IC4442.IC_Down(PortNumber);
                                                Cls_IC4442.IC_ExitComm(PortNumber);
                                                chukahao.Focus(); return;
                                            }
                                            else
                                            {
                                                // A blank chip takes the number typed in the box,
                                                // written to the 12 bytes at offset 8.
                                                Status = Cls_IC4442.IC_Write(PortNumber, 8, 12, txtxincardId.Text.Trim().ToString());
                                                if (Status != 0)
                                                {
                                                    MessageBox.Show("写卡号错误！");
                                                    Cls_IC4442.IC_Down(PortNumber);
                                                    Cls_IC4442.IC_ExitComm(PortNumber);
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {//判断此卡号是否已经用过不能再用了
                                            // The number already on the chip is checked against
                                            // existing issuance rows. The box is filled with it so
                                            // the user can see which number is taken.
                                            if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + zhenghao.Replace("'", "''") + "'") != 0)
                                            {
                                                local_class.message_stop("会员卡号重复，请换卡!");
                                                Cls_IC4442.IC_Down(PortNumber);
                                                Cls_IC4442.IC_ExitComm(PortNumber);
                                                txtxincardId.Text = zhenghao;
                                                txtxincardId.Focus();
                                                return;
                                            }
                                            string c_huiyuankaming = "";
                                            // Reads the 15-byte card-name area. A non-empty name
                                            // means the chip was issued before.
                                            Status = Cls_IC4442.IC_Read(PortNumber, 195, 15, Data);
                                            if (Status != 0)
                                            {
                                                local_class.message_erro("读会员卡名错误！");
                                                Cls_IC4442.IC_Down(PortNumber);
                                                Cls_IC4442.IC_ExitComm(PortNumber);
                                                return;
                                            }
                                            c_huiyuankaming = System.Text.Encoding.Default.GetString(Data);
                                            c_huiyuankaming = c_huiyuankaming.Substring(0, c_huiyuankaming.Trim().IndexOf("\0")).Trim();
                                            //判断此卡是否已经发行过
                                            if (c_huiyuankaming != "")
                                            {
                                                // Answering No releases the port and stops. The chip
                                                // number stays as it was, and nothing else has been
                                                // written.
                                                if (DialogResult.No == MessageBox.Show("此卡已经发行过是否覆盖会员信息!", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk))
                                                {
                                                    Cls_IC4442.IC_Down(PortNumber);
                                                    Cls_IC4442.IC_ExitComm(PortNumber);
                                                    return;
                                                }
                                            }

                                            // The chip number replaces whatever was typed, so the
                                            // database rows match the card.
                                            txtxincardId.Text = zhenghao;
                                        }


                                        //写会员姓名
                                        Status = Cls_IC4442.IC_Write(PortNumber, 80, 20, txtxinname.Text.Trim().ToString());
                                        // The remaining writes follow the same offsets and lengths
                                        // as the native path, passing strings straight to
                                        // IC_Write. Each failure releases the port and aborts.
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写姓名错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }


                                     

                                        //写联系方式
                                        Status = Cls_IC4442.IC_Write(PortNumber, 105, 20, txtxintel.Text.Trim().ToString());
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写联系方式错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //写消费次数
                                        Status = Cls_IC4442.IC_Write(PortNumber, 130, 10, "0");
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写消费次数错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //写剩余金额
                                        Status = Cls_IC4442.IC_Write(PortNumber, 145, 15, kucun.ToString());
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写剩余金额错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //消费金额
                                        Status = Cls_IC4442.IC_Write(PortNumber, 165, 15, "0");
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写消费金额错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //写折扣
                                        Status = Cls_IC4442.IC_Write(PortNumber, 185, 5, txtxindazhe.Text.Trim().ToString());
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写折扣错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //写卡名
                                        Status = Cls_IC4442.IC_Write(PortNumber, 195, 15, comxincardname.Text.Trim().ToString());
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写卡名错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //写路名
                                        Status = Cls_IC4442.IC_Write(PortNumber, 218, 26, F_main.luming.Trim().ToString());
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写路名错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //留位置
                                        Status = Cls_IC4442.IC_Write(PortNumber, 243, 7, "0");
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写赠款错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }
                                        //卡种类
                                        Status = Cls_IC4442.IC_Write(PortNumber, 251, 5, "信用");

                                        // The error message for the card-kind write is the same
                                        // text as the one for the gift write.
                                        if (Status != 0)
                                        {
                                            MessageBox.Show("写赠款错误！");
                                            Cls_IC4442.IC_Down(PortNumber);
                                            Cls_IC4442.IC_ExitComm(PortNumber);
                                            return;
                                        }

                                        // On success the port is released before chuzhika_type is
                                        // set, so the reader is free for the next card.
                                        Cls_IC4442.IC_Down(PortNumber);
                                        Cls_IC4442.IC_ExitComm(PortNumber);
                                        chuzhika_type = "IC卡";

                                    }
                                }
                            }
                        }
                        else if (comxincardtype.Text.Trim() == "磁条卡")
                        {
                            // Magnetic-stripe cards need no hardware step; only the type column
                            // value is set.
                            chuzhika_type = "磁条卡";
                        }
                        else
                        {
                            local_class.message_erro("请选择发卡类型！");
                            // The list is refilled with the two types this handler accepts, so the
                            // user can pick one and retry.
                            comxincardtype.Items.Clear();
                            comxincardtype.Items.Add("磁条卡");
                            comxincardtype.Items.Add("IC卡");
                            comxincardtype.Focus();
                            return;
                        }
                 
                    // kazhong is fixed to '信用卡', f_zengkuan to '0' and cheap to ''. huankuandate
                    // and xin_zhangdan_date both receive the combxinhkri text.
                    strsql = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,ka_yingshoufei,ka_keyongfei,kaneiyue,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,f_zengkuan,cheap,chongzhi_date,password,f_zhekou,banka_fukuan_type,chuzhika_type,faka_luming,banka_dianyuan,huankuandate,xin_zhangdan_date,xin_hk_qixian,xin_zdhk_bilv,xin_hkzn_bilv,xin_xinyonged,quyu_mingcheng) values(@kahao,@huiyuan_name,@ka_name,'信用卡',@huiyuan_shouji,@huiyuan_shengri,@huiyuan_sex,@huiyuan_dizhi,@ka_chengbenfei,@ka_shishoufei,@ka_yingshoufei,@ka_keyongfei,@kaneiyue,@kaihu_date,@shenfenzhenghao,@dianming,@banka_jine,@f_month,@f_day,@f_beizhu2,'0','',@chongzhi_date,@password,@f_zhekou,@banka_fukuan_type,@chuzhika_type,@faka_luming,@banka_dianyuan,@huankuandate,@xin_zhangdan_date,@xin_hk_qixian,@xin_zdhk_bilv,@xin_hkzn_bilv,@xin_xinyonged,@quyu_mingcheng)";
                    // The sales row fixes the type to '信用卡' and sets zengkuan and zuishaochongzhi
                    // to 0. The amount comes from the fee box.
                    string strsql_banak = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type,huankuandate,xin_zhangdan_date,xin_hk_qixian,xin_zdhk_bilv,xin_hkzn_bilv)values(@kahao,@huiyuan_name,@phone,@ka_name,'信用卡',@banka,0,0,@banka_date,@dianyuan,@banka_fukuan_type,@huankuandate,@xin_zhangdan_date,@xin_hk_qixian,@xin_zdhk_bilv,@xin_hkzn_bilv)";
                    //加入了一条语句  就是因为如果卡之前在未领卡中被添加过记录  现在发卡以后应该被删除，由于把挂失等一些不常用的功能放在了卡补办里面  所以这里只能使用删除语句
                    string str_delete = "delete from t_huiyuan_yibuka where kahao=@kahao";
                    // The shared p_con connection is opened here and closed in finally. If it were
                    // already open, Open would throw InvalidOperationException before the
                    // transaction starts.
                    local_class.p_con.Open();
                    // All three commands are enlisted in this transaction. ADO.NET requires
                    // Transaction to be set on every command that uses a connection with a pending
                    // local transaction.
                    SqlTransaction a = local_class.p_con.BeginTransaction();  //事务开始
                    try
                    {
                    SqlCommand cmd = new SqlCommand(); cmd.Transaction = a;
                    cmd.Connection = local_class.p_con;

                    SqlCommand cmd12 = new SqlCommand(); cmd12.Transaction = a;
                    cmd12.Connection = local_class.p_con;
                    SqlCommand cmd13 = new SqlCommand(); cmd13.Transaction = a;
                    cmd13.Connection = local_class.p_con;
                    cmd13.CommandText = str_delete;
                    cmd.CommandText = strsql;
                    cmd12.CommandText = strsql_banak;
                    // AddWithValue infers each parameter type from the value. Text boxes go as
                    // strings, and SQL Server converts them for numeric columns during the insert.
                    cmd.Parameters.AddWithValue("@kahao", txtxincardId.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_name", txtxinname.Text.Trim());
                    cmd.Parameters.AddWithValue("@ka_name", comxincardname.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_shouji", txtxintel.Text.Trim());
                    // The birthday column receives the current time. The typed month and day go to
                    // f_month, f_day and f_beizhu2.
                    cmd.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@huiyuan_sex", comxinsex.Text.Trim());
                    cmd.Parameters.AddWithValue("@huiyuan_dizhi", txtxinaddress.Text.Trim());
                    cmd.Parameters.AddWithValue("@ka_chengbenfei", txtxincardchengben.Text.Trim());
                    // shifu is passed as a double, while the two balance columns below receive the
                    // decimal kucun.
                    cmd.Parameters.AddWithValue("@ka_shishoufei", shifu);
                    cmd.Parameters.AddWithValue("@ka_yingshoufei", txtxinshoufei.Text.Trim());
                    cmd.Parameters.AddWithValue("@ka_keyongfei", kucun);
                    cmd.Parameters.AddWithValue("@kaneiyue", kucun);
                    cmd.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@shenfenzhenghao", txtxinshenfen.Text.Trim());
                    // The null-coalescing is there because a parameter whose value is null is
                    // treated by SqlClient as not supplied, which makes the command fail.
                    cmd.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
                    cmd.Parameters.AddWithValue("@banka_jine", shoufei);
                    cmd.Parameters.AddWithValue("@f_month", comxinyue.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_day", comxinri.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_beizhu2", borth2.ToString());
                    cmd.Parameters.AddWithValue("@chongzhi_date", DateTime.Now.ToString());
                    cmd.Parameters.AddWithValue("@password", txtxinmima.Text.Trim());
                    cmd.Parameters.AddWithValue("@f_zhekou", txtxindazhe.Text.Trim());
                    cmd.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);
                    // chuzhika_type can still be null here when the ic_read lookup returned null
                    // and no reader branch ran.
                    cmd.Parameters.AddWithValue("@chuzhika_type", chuzhika_type ?? "");
                    cmd.Parameters.AddWithValue("@faka_luming", F_main.luming ?? "");
                    cmd.Parameters.AddWithValue("@banka_dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmd.Parameters.AddWithValue("@huankuandate", combxinhkri.Text.Trim());
                    cmd.Parameters.AddWithValue("@xin_zhangdan_date", combxinhkri.Text.Trim());
                    cmd.Parameters.AddWithValue("@xin_hk_qixian", textBox2.Text.Trim());
                    cmd.Parameters.AddWithValue("@xin_zdhk_bilv", txtxinzuidihuankuanbilv.Text.Trim());
                    cmd.Parameters.AddWithValue("@xin_hkzn_bilv", txtxinhkzhinanbilv.Text.Trim());
                    cmd.Parameters.AddWithValue("@xin_xinyonged", txtxinxinedu.Text.Trim());
                    // Convert.ToString returns an empty string for a null SelectedItem, so no area
                    // selection stores ''.
                    cmd.Parameters.AddWithValue("@quyu_mingcheng", Convert.ToString(cbb_xinyongkaquyu.SelectedItem));
                    cmd12.Parameters.AddWithValue("@kahao", txtxincardId.Text.Trim());
                    cmd12.Parameters.AddWithValue("@huiyuan_name", txtxinname.Text.Trim());
                    cmd12.Parameters.AddWithValue("@phone", txtxintel.Text.Trim());
                    cmd12.Parameters.AddWithValue("@ka_name", comxincardname.Text.Trim());
                    cmd12.Parameters.AddWithValue("@banka", shoufei.ToString());
                    cmd12.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
                    cmd12.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name ?? "");
                    cmd12.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);
                    cmd12.Parameters.AddWithValue("@huankuandate", combxinhkri.Text.Trim());
                    cmd12.Parameters.AddWithValue("@xin_zhangdan_date", combxinhkri.Text.Trim());
                    cmd12.Parameters.AddWithValue("@xin_hk_qixian", textBox2.Text.Trim());
                    cmd12.Parameters.AddWithValue("@xin_zdhk_bilv", txtxinzuidihuankuanbilv.Text.Trim());
                    cmd12.Parameters.AddWithValue("@xin_hkzn_bilv", txtxinhkzhinanbilv.Text.Trim());
                    cmd13.Parameters.AddWithValue("@kahao", txtxincardId.Text);
                    // Order is issuance row, then sales row, then removal of any waiting-card row
                    // with this number. A failure in any of them rolls back all three.
                    cmd.ExecuteNonQuery();
                    cmd12.ExecuteNonQuery();
                    cmd13.ExecuteNonQuery();
                    a.Commit();//提交
                    }
                    catch
                    {
                        // The rollback undoes only the database work; the chip keeps what was
                        // written. Rethrowing passes the error to the caller after finally has
                        // closed the connection.
                        a.Rollback();
                        throw;
                    }
                    finally
                    {
                        local_class.p_con.Close();
                    }
                    //把新输入或是已有会员信息打印出来
             
                    huiyuan_id = 0;//因为会员都用卡号去查 所以编号一律为0
                    // Each member is looked up by card number, so huiyuan_kahao carries the key
                    // for the steps that follow.
                    huiyuan_kahao = txtxincardId.Text.Trim().ToString();
                    // SMS is sent only when issuing-time sending is enabled and a link type is
                    // set. A link type other than "短信猫连接" uses the gateway sender, and that type
                    // uses the static GsmSend fields and AutoSend.
                    if (GsmSend.isfakafs)
                    {
                        if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                        {
                            if (GsmSend.GetLinkWays != "短信猫连接")
                            {
                                string sql12 = "select * from t_huiyuan_faka where kahao ='" + txtxincardId.Text.Trim().Replace("'", "''") + "'";
                                // The gateway message takes its card name, balance and gift values
                                // from the row just committed, not from the form.
                                DataTable dt12 = Maticsoft.DBUtility.DALSQL.Query(sql12).Tables[0];
                                // Nothing is sent when the re-read finds no row.
                                if (dt12 != null && dt12.Rows.Count > 0) { WangGuanFaSong(dt12.Rows[0]["ka_name"].ToString(), dt12.Rows[0]["kaneiyue"].ToString(), dt12.Rows[0]["bankazengkuan"].ToString(), txtxintel.Text.Trim()); }
                            }
                            else
                            {
                                GsmSend.telephone = txtxintel.Text.Trim();
                                GsmSend.sendtype = "发卡";
                                string manname = Comment.GetManOrManmen(txtxinname.Text, txtxintel.Text.Trim());
                                // The GSM text uses kucun as the balance and a fixed gift balance
                                // of 0, followed by the configured GsmSend.fakacontent.
                                GsmSend.sendinfo = manname + "您好，您卡号为" + txtxincardId.Text.Trim() + "的" + comxincardname.Text.Trim() + "已成功办理,当前卡内余额：" + kucun.ToString() + "元,赠款余额0元。" + launder.launder_class.GsmSend.fakacontent;

                                SendInfo.AutoSend();

                            }
                        }
                    }
             

                    string a1, a2;
                    // Two escape sequences are sent through com_send with their string lengths.
                    // The second one carries shifu's text and ends with a carriage return.
                    a1 = ((char)27).ToString() + ((char)115).ToString() + "3";
                    com_send(a1, a1.Length);
                    a2 = ((char)27).ToString() + ((char)81).ToString() + ((char)65).ToString() + shifu.ToString() + ((char)13).ToString();
                    com_send(a2, a2.Length);
                    // Printing runs after the display sequences and before the cash-drawer check.
                    print(3);
                    // The drawer opens only when the ifview config value contains "是".
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                        Comment.OpenQianXiang();
                    //语音提示
                    string soundstr;
                    // The spoken text uses the credit-limit box as the current limit.
                    soundstr = "您的" + comxincardname.Text.Trim() + "已办理成功,";
                    soundstr = soundstr + "当前额度为 " + txtxinxinedu.Text.Trim() + "元!";
                    // Voice errors are swallowed, so a missing audio device cannot block the
                    // success message after the records are committed.
                    try
                    {
                        voiceclass vc = new voiceclass();
                        vc.playsound(soundstr);

                    }
                    catch
                    {

                    }
                    local_class.message_infor("发卡成功!");
                    // The form is reset after success, and the card-number box gets focus for the
                    // next card.
                    ClearComCopntrol();//调用调空控件的方法
                    txtxincardId.SelectAll();
                    txtxincardId.Focus();
                    // For IC cards the number box is emptied as well, because the next card number
                    // can come from the chip.
                    if (comxincardtype.Text.Trim() == "IC卡")
                    {
                        txtxincardId.Text = "";
                    }
                }
            }



        
    }
}
