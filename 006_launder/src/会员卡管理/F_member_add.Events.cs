/*
 * Handles events for the member-card issuing form. There are three card pages: stored-value,
 * credit and RFID counted cards. Card-type lookups fill the fee and limit boxes. KeyPress filters
 * keep the amount boxes numeric. Leave handlers normalise card numbers. The payment radio buttons
 * move the fee between the cash box and the bank-card box. The save paths write either to an IC
 * card through DcCardfei or to the database inside a transaction, one transaction per card number
 * when issuing in batch. Closing the form clears the shared card-number fields and releases the IC
 * reader.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using launder.launder_class;
using System.Data.SqlClient;
using System.Data.OleDb;
using launder.Zhifuinfo;
using 洗衣收银软件普及版.zhifu;
using 洗衣收银软件普及版;

namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        #region  根据卡号查询信用卡信息
        private void comxincardname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection does nothing. The form is left unchanged until a card name is
            // actually chosen.
            if (comxincardname.Text!="")
            {
                // The details group is moved and resized before the lookup runs, so it is
                // repositioned even when the card type is then reported missing.
                groupBox14.Location = new Point(6, 121);
                groupBox14.Height = 256;
                // p_dataIsNull is used here as a row count. Zero means no card type with this name
                // exists, and the else branch reports that. Single quotes are doubled so the name
                // can sit inside the quoted SQL literal.
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'") != 0)
                {
                    txtxinxinedu.ReadOnly = false;
                    textBox2.ReadOnly = false;
                    txtxinmima.ReadOnly = false;
                    combxinhkri.Enabled = true;
                    // Each box is filled by its own query against the same card-type row. The
                    // fields are issuing fee, repayment term, available limit, minimum recharge,
                    // discount rate, deposit and validity unit.
                    txtxincardchengben.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "faka_shoufei");
                    textBox2.Text = local_class.p_fieldvalue("select huankuan_qixian from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "huankuan_qixian");
                    txtxinxinedu.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "ka_keyongjine");
                    txtxinzuidihuankuanbilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "zuishaochongzhi");
                    txtxindazhe.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "ka_dazelv");
                    txtxinhkzhinanbilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "ka_zhiliujin");
                    combxinhkri.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "unityouxiaoqi");
                    // The charge starts equal to the card-type issuing fee. The charge is then
                    // copied only into the payment box that matches the selected payment method.
                    txtxinshoufei.Text = txtxincardchengben.Text.Trim().ToString();
                    if (radioButton4.Checked)
                    {
                        txtxinxianjin.Text = txtxinshoufei.Text.Trim();
                    }
                    else if (radioButton3.Checked)
                    {
                        txtxinyinlian.Text = txtxinshoufei.Text.Trim();
                    }
                }
                else
                {
                    local_class.message_erro("对不起，没有此种信用卡！");
                    comxincardname.Focus();
                }
            }

           
        }
        #endregion
      #region 信用卡数字输入验证
        private void txtxinxinedu_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            // Allows only digits, control keys (such as Backspace) and at most one '.'. For
            // example, typing "12.5" succeeds, but a second '.' or a '-' is swallowed. Symbols
            // such as '+' are neither number nor punctuation, so the first branch rejects them.
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    // A '.' is blocked if the box text already contains one. This keeps the value
                    // to a single decimal point.
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
           
        }

        private void txtxinxianjin_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        
        }

        private void txtxinyinlian_KeyPress(object sender, KeyPressEventArgs e)
        {
          
            // Uses the same numeric filter for the bank-card amount. This box is later parsed in
            // button3_Click to work out the change.
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
          
        }
        #endregion
      #region  全角转半角
     
        /// <summary>
        /// Converts full-width characters to their half-width ASCII forms. The ideographic space
        /// U+3000 (12288) becomes an ordinary space. Characters U+FF01 to U+FF5E are shifted down
        /// by 65248. For example, full-width '１' (65297) becomes '1' (49). All other characters
        /// pass through unchanged.
        /// </summary>
        public string ToDBC(string input)
        {

            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    continue;
                }
                // The bounds are exclusive, so exactly 65281 to 65374 are mapped. These map onto
                // ASCII 33 to 126, the printable characters after space.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }
      #endregion 
        #region 储值卡卡号验证

        private void chukahao_Leave(object sender, EventArgs e)
        {
            // The stored-value card number is first converted to half-width. Then '?', ';', single
            // quotes, '/' and ',' are stripped, which leaves a number that can be compared in the
            // duplicate-card queries.
            chukahao.Text = ToDBC(chukahao.Text.Trim()).Replace("?", "").Replace(";", "").Replace("'", "").Replace("/", "").Replace(",", "");

        }
      #endregion 
        #region 信用卡卡号验证
        private void txtxincardId_Leave(object sender, EventArgs e)
        {
            // The credit-card number is normalised on leaving the box in the same way: half-width
            // conversion followed by removal of separator characters.
            txtxincardId.Text = ToDBC(txtxincardId.Text.Trim()).Replace(";", "").Replace("?", "").Replace("：", "？").Replace("'", "").Replace("/", "").Replace(",", "");
            

        }
        #endregion


        #region 信用卡有效期

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
           
            // The repayment-term box takes the same numeric filter: digits, control keys and one
            // '.'.
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
          
        }
        #endregion
        #region  20和21信用卡有效期
        private void textBox2_Leave(object sender, EventArgs e)
        {
            // A blank repayment term is turned into "0", so the box never holds an empty string
            // after the user leaves it.
            if (textBox2.Text.Trim() == "")
            {
                textBox2.Text = "0";
            }
            if (textBox2.Text.Trim() == "0")
            {
            }
            else
            {
            }
        }
        #endregion
        #region 打印发卡收据
        private void combodayin_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen text to the receipt copy count stored in PrintNumber. "打印一份" gives
            // 1, "打印两份" gives 2 and "打印三份" gives 3. Any other text gives 0.
            ComboBox cbx = (ComboBox)sender;
            if (cbx.Text == "打印一份")
            {
                PrintNumber = 1;
            }
            else if (cbx.Text == "打印两份")
            {
                PrintNumber = 2;
            }
            else if (cbx.Text == "打印三份")
            {
                PrintNumber = 3;

            }
            else PrintNumber = 0;
        }
        #endregion
        #region 密码和会员年龄
        private void Nummbei_IS_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Used for the password and age boxes. It applies the same digit, control-key and
            // single-'.' filter as the amount boxes.
            if (!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {

                e.Handled = true;

            }
            else if (char.IsPunctuation(e.KeyChar))
            {

                if (e.KeyChar == '.')
                {

                    if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
        #endregion



        #region 付款方式切换
        /// <summary>
        /// Each payment-method click clears the other method's box and puts the whole fee into its
        /// own. The amount is therefore never split between cash and bank card. This one is for the
        /// credit-card page, paying by bank card.
        /// </summary>
        private void radioButton3_Click(object sender, EventArgs e)
        {
            txtxinxianjin.Text = "";
            txtxinyinlian.Text = txtxinshoufei.Text.Trim();
        }
        /// <summary>
        /// Switches the second page to bank-card payment. The box holding the page's fee is copied
        /// into txtyinlianka.
        /// </summary>
        private void rdbbank_Click(object sender, EventArgs e)
        {
            txtmoney.Text = "";
            txtyinlianka.Text = youshoufeijine.Text.Trim();
        }

        /// <summary>
        /// Switches the stored-value page to bank-card payment. This matters because InsertInto
        /// records radioButton1 as cash and treats anything else as bank card.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            chuxianjinfukuan.Text = "";
            txtchuzhibank.Text = chushoufeijine.Text.Trim();
        }

        /// <summary>
        /// Switches the stored-value page to cash. This is the branch InsertInto records as "现金付款".
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            txtchuzhibank.Text = "";
            chuxianjinfukuan.Text = chushoufeijine.Text.Trim();
        }
        /// <summary>
        /// Switches the second page to cash, moving the fee out of the bank-card box.
        /// </summary>
        private void rdbmoney_Click(object sender, EventArgs e)
        {
            txtyinlianka.Text = "";
            txtmoney.Text = youshoufeijine.Text.Trim();
        }

        /// <summary>
        /// Switches the credit-card page to cash. button3_Click also calls this directly after
        /// forcing radioButton4 on.
        /// </summary>
        private void radioButton4_Click(object sender, EventArgs e)
        {
            txtxinyinlian.Text = "";
            txtxinxianjin.Text = txtxinshoufei.Text.Trim();
        }
        #endregion

        private void F_member_add_Closed(object sender, EventArgs e)
        {

        }

        #region 中文输入换成英文输入
        private void chuxianjinfukuan_Enter(object sender, EventArgs e)
        {
            // Delegates to local_class.SetNumberShow when the cash box receives focus, so number
            // entry is set up before typing starts.
            local_class.SetNumberShow(sender, e);
        }
        #endregion

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }


        #region 保存并退出
        #region 储值卡保存
        private void bt_Rfidsave_Click(object sender, EventArgs e)
        {
            #region  正向判断
            // The checks run in order, and the first failure stops the save. An empty card number
            // comes first, then a card number already present in t_huiyuan_faka. Only then is the
            // IC card written.
            if (tb_Rfidkahao.Text == "")
            {
                local_class.message_stop("请输入卡号！");
                tb_Rfidkahao.Focus();
            }
            else if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + tb_Rfidkahao.Text.Trim().Replace("'", "''") + "'") != 0)
            {
                local_class.message_stop("会员卡号重复，请仔细查看!");
                tb_Rfidkahao.Focus();
            }
            else if (DcCardfei.IcDev != -1)
            {
                // The card data travels through the static Card fields, which DcCardfei.writeCard
                // reads. All of them must be set before writeCard is called.
                Card.vipZhekou = "0";
                Card.vipLeaveMoney = "0";
                Card.vipName = tb_Rfidname.Text.Trim();
                Card.vipShop = tb_Rfiddanwei.Text;
                Card.vipPhone = tb_Rfidtel.Text.Trim().ToString();
                Card.vipUseMoney = "0";
                Card.vipNummber = num_Rfidcishu.Value.ToString();
                Card.faka_luming = F_main.luming.Trim().ToString();
                Card.vipLeaveZeng = "0";
                Card.vipCard = tb_Rfidkahao.Text.Trim();
                Card.vipKazhong = "计次";
                // The expiry date is stored in vipCardName with a trailing "@" appended.
                Card.vipCardName = dt_Rfidqixian.Value.ToString() + "@";
                // This overwrites the earlier "0", so the price from num_jiage is the balance
                // written to the card.
                Card.vipLeaveMoney = num_jiage.Value.ToString();

                // A failed write returns before chuzhika_type is set and before the form is
                // cleared. The entered data therefore stays available for another attempt.
                if (DcCardfei.writeCard() == false)
                {
                    return;
                }
                chuzhika_type = "IC卡";
                local_class.message_infor("发卡成功!");
                tb_Rfidkahao.Focus();
                ClearComCopntrol();
            }

            #endregion
        }
        #endregion
        private void bt_Rfidesc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion





        #region  储值卡发卡
        /// <summary>
        /// Fills an area combo box. "无" is always added first. After it come the distinct
        /// quyu_mingcheng values from rows marked '未占用'.
        /// </summary>
        private void LoadQuYu(ComboBox cbb)
        {
            cbb.Items.Clear();
            cbb.Items.Add("无");
            DataSet ds = local_class.p_dataset("select  quyu_mingcheng from t_quyu_yijiahao where zhanyong='未占用' group by quyu_mingcheng", "t_quyu_yijiahao");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string quyu = ds.Tables[0].Rows[i][0].ToString();
                cbb.Items.Add(quyu);
            }
            // Index 0 is always "无", so the box starts at "no area" even when the query returns no
            // rows.
            cbb.SelectedIndex = 0;
        }

        #region 发卡新增事务
        /// <summary>
        /// 写入一张储值卡的发卡与办卡记录
        /// </summary>
        private void InsertInto(string kahao)
        {


            // The birthday text is built from the month and day boxes. For example, "3" and "15"
            // give "3月15日", which is saved as f_beizhu2.
            borth2 = chuyue.Text.Trim() + "月" + churi.Text.Trim() + "日";

            string banka_fukuan_type = "";
            // Cash is recorded only when radioButton1 is checked. Every other state is recorded as
            // bank-card payment.
            if (radioButton1.Checked == true)
            {
                banka_fukuan_type = "现金付款";
            }
            else
            {
                banka_fukuan_type = "银联卡付款";
            }

            // The amounts are parsed before the connection opens. Non-numeric text throws a
            // FormatException here, with nothing opened or written.
            double ka_shishoufei = Convert.ToDouble(chushoufeijine.Text.Trim());
            decimal ka_keyongfei;
            ka_keyongfei = 0;
            decimal k_zeng;
            k_zeng = 0;
            // A blank bonus box is written back as "0" on the form itself, so the next
            // Convert.ToDecimal succeeds.
            if (txtAddMoney.Text == "")
            {
                txtAddMoney.Text = "0";
            }
            k_zeng = Convert.ToDecimal(txtAddMoney.Text);
            ka_keyongfei = Convert.ToDecimal(chukeyongjine.Text.Trim());

            // The amount actually charged (ka_shishoufei), the amount due (ka_yingshoufei) and the
            // issuing amount (banka_jine) all come from chushoufeijine. They are therefore always
            // equal for a new card.
            double ka_yingshoufei = Convert.ToDouble(chushoufeijine.Text.Trim());

            // The discount (cheap) is read from the card type chosen by name. A null result is
            // later stored as an empty string.
            string cheap = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + chukaming.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "cheap");//取折扣
            string sql1 = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,ka_yingshoufei,ka_keyongfei,kaneiyue,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,f_zengkuan,cheap,chongzhi_date,password,f_zhekou,banka_fukuan_type,chuzhika_type,faka_luming,banka_dianyuan,f_leijizeng,bankazengkuan,jiezhiriqi,cent,quyu_mingcheng) ";
            sql1 += "values(@kahao,@huiyuan_name,@ka_name,'储值卡',@huiyuan_shouji,@huiyuan_shengri,@huiyuan_sex,@huiyuan_dizhi,@ka_chengbenfei,@ka_shishoufei,@ka_yingshoufei,@ka_keyongfei,@kaneiyue,@kaihu_date,@shenfenzhenghao,@dianming,@banka_jine,@f_month,@f_day,@f_beizhu2,@f_zengkuan,@cheap,@chongzhi_date,@password,@f_zhekou,@banka_fukuan_type,'磁条卡',@faka_luming,@banka_dianyuan,@f_leijizeng,@bankazengkuan,@jiezhiriqi,0,@quyu_mingcheng)";

            string sql2 = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type)";
            sql2 += "values(@kahao,@huiyuan_name,@phone,@ka_name,'储值卡',@banka,@zengkuan,@zuishaochongzhi,@banka_date,@dianyuan,@banka_fukuan_type)";
            //删除报损中相应的数据
            string sqlup = "delete from t_huiyuan_yibuka where kahao=@kahao";
            #region 操作
            // p_con is shared across local_class and must be closed on entry. Open on an
            // already-open connection throws before any transaction starts.
            this.local_class.p_con.Open();
            SqlTransaction sqltran = this.local_class.p_con.BeginTransaction();
            try
            {
            // All three commands share one connection and one transaction. The issue record, the
            // card-application record and the deletion therefore commit or roll back together.
            SqlCommand mycom = new SqlCommand();
            mycom.Transaction = sqltran;
            mycom.Connection = this.local_class.p_con;
            SqlCommand mycom1 = new SqlCommand();
            mycom1.Transaction = sqltran;
            mycom1.Connection = this.local_class.p_con;
            SqlCommand mycom2 = new SqlCommand();
            mycom2.Transaction = sqltran;
            mycom2.Connection = this.local_class.p_con;

            mycom2.CommandText = sql2;
            mycom.CommandText = sql1;
            mycom1.CommandText = sqlup;

            mycom.Parameters.AddWithValue("@kahao", kahao);
            mycom.Parameters.AddWithValue("@huiyuan_name", chuname.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_name", chukaming.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_shouji", chutel.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.Date.ToString());
            mycom.Parameters.AddWithValue("@huiyuan_sex", chusex.Text.Trim());
            mycom.Parameters.AddWithValue("@huiyuan_dizhi", chuadress.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_chengbenfei", chuchengbenfei.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_shishoufei", ka_shishoufei.ToString());
            mycom.Parameters.AddWithValue("@ka_yingshoufei", chushoufeijine.Text.Trim());
            mycom.Parameters.AddWithValue("@ka_keyongfei", ka_keyongfei.ToString());
            // The in-card balance starts equal to the available amount taken from chukeyongjine.
            mycom.Parameters.AddWithValue("@kaneiyue", ka_keyongfei.ToString());
            mycom.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
            mycom.Parameters.AddWithValue("@shenfenzhenghao", chushenfenzhenghao.Text.Trim());
            mycom.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
            mycom.Parameters.AddWithValue("@banka_jine", ka_yingshoufei.ToString());
            mycom.Parameters.AddWithValue("@f_month", chuyue.Text.Trim());
            mycom.Parameters.AddWithValue("@f_day", churi.Text.Trim());
            mycom.Parameters.AddWithValue("@f_beizhu2", borth2.ToString());
            mycom.Parameters.AddWithValue("@f_zengkuan", k_zeng.ToString());
            mycom.Parameters.AddWithValue("@cheap", cheap ?? "");
            mycom.Parameters.AddWithValue("@chongzhi_date", DateTime.Now.ToString());
            mycom.Parameters.AddWithValue("@password", chumima.Text.Trim());
            mycom.Parameters.AddWithValue("@f_zhekou", chuyouhuibilv.Text.Trim());
            mycom.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);
            mycom.Parameters.AddWithValue("@faka_luming", F_main.luming ?? "");
            mycom.Parameters.AddWithValue("@banka_dianyuan", launder_class.local_class.login_name ?? "");
            // The same bonus value goes into f_zengkuan, f_leijizeng and bankazengkuan, since the
            // running bonus total of a new card is just its opening bonus.
            mycom.Parameters.AddWithValue("@f_leijizeng", k_zeng.ToString());
            mycom.Parameters.AddWithValue("@bankazengkuan", k_zeng.ToString());
            mycom.Parameters.AddWithValue("@jiezhiriqi", dateTimeqixian.Text);
            // LoadQuYu selects "无"; an area box left with no item gives an empty area.
            mycom.Parameters.AddWithValue("@quyu_mingcheng", Convert.ToString(cbb_chuzhiquyu.SelectedItem));

            mycom2.Parameters.AddWithValue("@kahao", kahao);
            mycom2.Parameters.AddWithValue("@huiyuan_name", chuname.Text);
            mycom2.Parameters.AddWithValue("@phone", chutel.Text);
            mycom2.Parameters.AddWithValue("@ka_name", chukaming.Text);
            mycom2.Parameters.AddWithValue("@banka", ka_shishoufei.ToString());
            mycom2.Parameters.AddWithValue("@zengkuan", k_zeng.ToString());
            mycom2.Parameters.AddWithValue("@zuishaochongzhi", zuishaochongzhi.Text);
            mycom2.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
            mycom2.Parameters.AddWithValue("@dianyuan", local_class.login_name ?? "");
            mycom2.Parameters.AddWithValue("@banka_fukuan_type", banka_fukuan_type);

            mycom1.Parameters.AddWithValue("@kahao", kahao);

            // Execution order is issue insert, then application insert, then delete. A failure in
            // any of them jumps to the catch block, which undoes the earlier ones.
            mycom.ExecuteNonQuery();
            mycom2.ExecuteNonQuery();
            mycom1.ExecuteNonQuery();
            sqltran.Commit();
            }
            catch
            {
                // The rollback is followed by a rethrow, so the caller sees the exception. finally
                // still closes the shared connection.
                sqltran.Rollback();
                throw;
            }
            finally
            {
                this.local_class.p_con.Close();
            }
            // huiyuan_id is reset only after a successful commit. When an exception is thrown this
            // line is skipped.
            huiyuan_id = 0;
            #endregion
        }
        #endregion
        #region 批量发卡
        private bool LotIssueCard()
        {
            // An empty list returns false without asking the user.
            if (CardList.Count == 0) return false;
            if (MessageBox.Show("确定要进行批量发卡吗?", "系统提示",
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question)
                == DialogResult.OK)
            {
                // Each card number is inserted in its own transaction. If one throws, the cards
                // already inserted stay committed and the exception leaves this method. The list
                // is then not cleared and the form not reset.
                for (int i = 0; i < CardList.Count; i++)
                {
                    InsertInto(CardList[i].ToString());
                }
                local_class.message_infor("发卡成功!");
                CardList.Clear();
                ClearComCopntrol();
                return true;
            }
            else
                return false;
        }

        #endregion
        #endregion
        private void F_member_add_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the form controls through com_rest and clears the shared card-number fields
            // once the form has closed.
            com_rest(); kahao = ""; huiyuan_kahao = "";


        }

        private void groupBox7_Enter(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chuyouhuibilv_Click(object sender, EventArgs e)
        {

        }

        private void label65_Click(object sender, EventArgs e)
        {

        }

        private void chukeyongjine_Click(object sender, EventArgs e)
        {

        }

        private void dateTimeqixian_Click(object sender, EventArgs e)
        {

        }

        private void chushoufeijine_Click(object sender, EventArgs e)
        {

        }

        private void chuxianjinfukuan_TextChanged(object sender, EventArgs e)
        {

        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label53_Click(object sender, EventArgs e)
        {

        }

        private void label76_Click(object sender, EventArgs e)
        {

        }

        private void label77_Click(object sender, EventArgs e)
        {

        }

        private void label82_Click(object sender, EventArgs e)
        {

        }

        private void button7_Click(object sender, EventArgs e)
        {

        }

        private void groupBox10_Enter(object sender, EventArgs e)
        {

        }


        private void btnbucao_Click(object sender, EventArgs e)
        {

            // Brings the panel for issuing a replacement card to the front, over the other panels.
            palbucao.BringToFront();
        }


        private void btnyouhuika_Click(object sender, EventArgs e)
        {
            // The three page buttons each show one card-type panel and hide the other two, so
            // exactly one page is visible. This one shows the discount-card panel.
            palyouhuika.Visible = true;
            palxinyongka.Visible = false;
            palchuzhika.Visible = false;
            setselectback();
           


        }

        private void setselectback()
        {
           
        }

        

        private void btnxinyongka_Click(object sender, EventArgs e)
        {
            // Shows the credit-card panel and hides the stored-value and discount panels.
            palxinyongka.Visible = true;
            palchuzhika.Visible = false;
            palyouhuika.Visible = false;
            setselectback();
           
        }

        private void btnchuzhika_Click(object sender, EventArgs e)
        {
            // Shows the stored-value panel and hides the credit-card and discount panels.
            palchuzhika.Visible = true;
            palxinyongka.Visible = false;
            palyouhuika.Visible = false;
            setselectback();

        }

        private void F_member_add_Shown(object sender, EventArgs e)
        {
            // Forces a repaint as soon as the form is first shown.
            this.Refresh();
        }
        private void btnxinyongka_MouseMove(object sender, MouseEventArgs e)
        {
            // Shared hover handler for the page buttons. Each button swaps its own background
            // image on hover and restores the normal image on MouseLeave.
            Button btn = (Button)sender;
            btn.BackgroundImage = launder.Properties.Resources.檫试;

        }

        private void btnxinyongka_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = launder.Properties.Resources.取衣按钮;
        }

        private void F_member_add_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which runs FormClosing and then FormClosed.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void bt_pilaingfaka_Click(object sender, EventArgs e)
        {
            // When local_class.IsBack returns true the click does nothing. Otherwise the card name
            // is required before batch issuing can start.
            if (local_class.IsBack())
            {

            }
            else if (chukaming.Text == "")
            {
                local_class.message_stop("请选择卡名称");
                chukaming.Focus();
            }
            else
            {
                // The previous batch is discarded before the dialog supplies a new list.
                CardList.Clear();
                // Any issuing type whose text contains "IC" is refused, because batch issuing
                // writes only database records and no physical card.
                if (chufakalei.Text.IndexOf("IC") != -1)
                {
                    local_class.message_infor("IC卡不支持批量发卡");
                    return;
                }

                Frm_LotIssueCard lotIssueForm = new Frm_LotIssueCard();
                lotIssueForm.ShowDialog();
                // Takes whatever card numbers the batch dialog collected. An empty list makes
                // LotIssueCard return without any prompt.
                this.CardList = lotIssueForm.CardList;
                LotIssueCard();
                return;
            }
        }

        private void F_member_add_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears every shared card-number field, including pub_huiyuan_kahao, and calls
            // DcCardfei.ExitIC while the form is closing.
            kahao = ""; huiyuan_kahao = ""; pub_huiyuan_kahao = "";
            DcCardfei.ExitIC();
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {


        }

        private void LoadOutUp()
        {
            string StartUpPath;
            StartUpPath = System.Windows.Forms.Application.StartupPath;//startUp路径
            // The setting is read from RoundUnit.ini in the application start-up folder.
            this.Print_InI.inipath = StartUpPath + "\\RoundUnit.ini";
            if (Print_InI.ExistINIFile() == true)
            {
                // Only the exact value "是" under section OutUp, key Value, shows and ticks the
                // checkbox. Any other value, or a missing file, hides and unticks it.
                string str = Print_InI.IniReadValue("OutUp", "Value");
                if (str == "是")
                {
                    this.ckb_yunxuchongzhi.Checked = true;
                    this.ckb_yunxuchongzhi.Visible = true;
                }
                else
                {
                    ckb_yunxuchongzhi.Checked = false;
                    ckb_yunxuchongzhi.Visible = false;
                }
            }
            else
            {
                ckb_yunxuchongzhi.Checked = false;
                ckb_yunxuchongzhi.Visible = false;
            }
        }

        private void SendInfo_Click(object sender, EventArgs e)
        {

        }

        private void issendinfo_CheckStateChanged(object sender, EventArgs e)
        {
            // The three send-message checkboxes mirror each other and GsmSend.isfakafs. Setting
            // another box's Checked raises its handler in turn. The chain stops because assigning
            // an unchanged value raises no further event. The isload guard skips all of this while
            // isload is false.
            if (isload == true)
            {
                
                GsmSend.isfakafs = issendinfo.Checked;
                issendinfoy.Checked = issendinfo.Checked;
                issendinfox.Checked = issendinfo.Checked;
            }
        }

        private void issendinfoy_CheckStateChanged(object sender, EventArgs e)
        {
            if (isload == true)
            {
                
                // Same mirroring, triggered from the second page's checkbox.
                GsmSend.isfakafs = issendinfoy.Checked;
                issendinfo.Checked = issendinfoy.Checked;
                issendinfox.Checked = issendinfoy.Checked ;
            }
        }

        private void issendinfox_CheckStateChanged(object sender, EventArgs e)
        {
            if (isload == true)
            {
               
                // Same mirroring, triggered from the third page's checkbox.
                GsmSend.isfakafs = issendinfox.Checked;
                issendinfoy.Checked = issendinfox.Checked;
                issendinfo.Checked = issendinfox.Checked;
            }
        }

        private void button7_Click_1(object sender, EventArgs e)
        {
            // Creates a PrintSaoma and runs its MyPrintSaoma print routine.
            PrintSaoma saoma = new PrintSaoma();
            saoma.MyPrintSaoma();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string banka_fukuan_type = "";
            // The credit-card checks run in order. First, a card number is required unless the
            // card type is "IC卡". Then a card name must be chosen. Then that card type must be
            // marked '发行'.
            if (local_class.IsBack())
            {

            }
            #region 初始化1

            else if (this.txtxincardId.Text == "" && this.comxincardtype.Text != "IC卡")//加入必选约束
            {
                local_class.message_stop("请输入卡号！");
                this.txtxincardId.Focus();
            }
            else if (this.comxincardname.Text == "")
            {
                local_class.message_stop("请选择卡名称");
                comxincardname.Focus();
            }
            else if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + comxincardname.Text.Trim().Replace("'", "''") + "' and faxing='发行'") == 0)
            {
                local_class.message_stop("此卡被禁止发行，请另选卡种!");
                comxincardname.Focus();
            }
            #endregion
            #region 正向判断1
            else
            {
                // The duplicate check matters only when a card number was typed. An IC card issued
                // with an empty number passes through.
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" +
                    this.txtxincardId.Text.Trim().Replace("'", "''") + "'") != 0)
                {

                    if (this.txtxincardId.Text.Trim() != "")
                    {
                        local_class.message_stop("会员卡号重复，请仔细查看!");
                        this.txtxincardId.Focus();
                        return;
                    }
                }
                // Payment is forced to cash, and the click handler is called directly so the fee
                // moves into the cash box. Setting Checked alone does not run the Click handler.
                this.radioButton4.Checked = true;
                this.radioButton4_Click(sender, e);
                // The bank-card branch runs only if radioButton3 is still checked at this point. A
                // blank amount counts as 0.
                if (this.radioButton3.Checked == true)
                {
                    if (this.txtxinyinlian.Text == "")
                    {
                        this.txtxinyinlian.Text = "0";
                    }
                    banka_fukuan_type = "银联卡付款";
                    // The change is the amount paid minus the fee. For example, paying 100 against
                    // a fee of 80 gives 20, shown as "20.00". Paying 50 against 80 gives -30,
                    // which stops the save.
                    double zhaoling = Convert.ToDouble(this.txtxinyinlian.Text.Trim()) - Convert.ToDouble(this.txtxinshoufei.Text.Trim());

                    if (zhaoling < 0)
                    {
                        MessageBox.Show("你的付款金额不足，应付款" + this.txtxinshoufei.Text.Trim() + "元！", "系统提示");
                        this.txtxinyinlian.Focus();
                        return;
                    }

                    if (MessageBox.Show("应找金额为" + zhaoling.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
        == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // The payment dialog receives the fee, the card-application mode, the customer
                // details and a callback to Yinlianka. Everything after this depends on that
                // dialog.
                Frmweixinzz frmwexin = new Frmweixinzz();
                frmwexin.Money = Convert.ToDecimal(this.txtxinshoufei.Text.Trim());
                frmwexin.Chuchu = AddFang.办卡;
                frmwexin.InfoUi = new ModalUI()
                {
                    Gukename = this.txtxinname.Text.Trim(),
                    GukePhone = this.txtxintel.Text.Trim(),
                    Vipkahao = this.txtxincardId.Text.Trim(),
                    Ygname = local_class.login_name
                };
                frmwexin.Yinlianfu = new DqWeituo(this.Yinlianka);
                frmwexin.ShowDialog();
            }
            #endregion
        }
    }
}
