/*
 * Issues member cards from this form. Choosing a card type fills the fee, discount, bonus and
 * expiry fields from t_kazhong_leixing. The discount-card button checks the input and the payment,
 * then writes the member row, the issue record and a delete from t_huiyuan_yibuka in one
 * transaction on the shared local_class.p_con connection. After the commit it stores the card
 * number in huiyuan_kahao, and print reads that value to print receipts, maybe open the cash
 * drawer and record the copy count. Voice and SMS notices, two ESC-prefixed strings sent through
 * com_send and clearing of the entry boxes follow. The other handlers move focus between fields
 * with the arrow and Enter keys.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;
using System.Xml;
using System.Threading;
using launder.短信发送模块;
using Maticsoft.DBUtility;
namespace launder.会员卡管理
{
    public partial class F_member_add : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal in the
        /// concatenated queries below, so a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region 卡类型类
        /// <summary>
        /// Runs when the stored-value card type changes. A nonzero result from p_dataIsNull counts
        /// as the type existing. Each setting is then read with its own query on the same trimmed
        /// name and copied into the form. An unknown name shows an error and puts focus back on the
        /// combo box.
        /// </summary>
        private void chukaming_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'") != 0)
            {

                //---储值卡充值金额,是否能编辑修改金额
                string ischongzhi = local_class.p_fieldvalue("select chongzhi_IsEdit from t_kazhong_leixing  where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "chongzhi_IsEdit");
                // The flag comes back as text, so only the exact string True unlocks the recharge
                // amount. Any other value, including an empty one, disables the box so the type's
                // preset amount is used.
                if (ischongzhi == "True")
                {  //---可以编辑储值金额
                    chuchongzhijine.Enabled = true;
                    chuchongzhijine.BackColor = Color.White;
                    chuchongzhijine.ForeColor = Color.Black;
                    chuchongzhijine.BorderStyle = BorderStyle.Fixed3D;
                    chuchongzhijine.ReadOnly = false;
                }
                else
                {
                    chuchongzhijine.Enabled = false;   //--不是可以编辑储值金额，只能选择卡种预置金额
                }

                // The password box is made editable for every known card type, whatever the two
                // edit flags say.
                chumima.BackColor = Color.White;
                chumima.ForeColor = Color.Black;
                chumima.BorderStyle = BorderStyle.Fixed3D;
                chumima.ReadOnly = false;

                //---赠款是否能编辑修改
                string iszengkuan = local_class.p_fieldvalue("select zengkuan_IsEdit from t_kazhong_leixing  where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "zengkuan_IsEdit");
                // Same text comparison as the recharge flag: only True lets the bonus amount be
                // edited.
                if (iszengkuan == "True")
                {
                    txtAddMoney.Enabled = true;
                    txtAddMoney.ReadOnly = false;
                    txtAddMoney.BackColor = Color.White;
                    txtAddMoney.ForeColor = Color.Black;
                    txtAddMoney.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    txtAddMoney.Enabled = false;
                }

                // These reads fill the cost fee, usable amount, minimum recharge, discount rate
                // and recharge amount. The recharge amount replaces whatever the user typed, even
                // when its box is editable.
                chuchengbenfei.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei");
                chukeyongjine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_keyongjine");
                zuishaochongzhi.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "zuishaochongzhi");
                chuyouhuibilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_dazelv");
                chuchongzhijine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_shoufeijine");
                string iscountnumber = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "cheap");

                // The total charge is recharge plus cost fee, so 100 and 10 give 110. Both boxes
                // must hold numeric text, because double.Parse throws otherwise and nothing in
                // this handler catches it.
                chushoufeijine.Text = Convert.ToString(double.Parse(chuchongzhijine.Text.Trim().ToString()) + double.Parse(chuchengbenfei.Text.Trim().ToString()));

                // The total is copied into the payment box of the selected method. If neither
                // radio button is checked, neither box changes.
                if (radioButton1.Checked)
                {

                    chuxianjinfukuan.Text = chushoufeijine.Text.Trim();
                }
                else if (radioButton2.Checked)
                {

                    txtchuzhibank.Text = chushoufeijine.Text.Trim();
                }

                //--赠款
                label30.Visible = true;
                txtAddMoney.Visible = true;
                // The bonus box is shown for every known type and preloaded from the money column,
                // even when editing it is disabled.
                txtAddMoney.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "money");

                //--会员期限
                string isqixian = local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "is_qixian").ToString();

                // Only a type whose is_qixian flag is the text True shows an expiry date. Any
                // other value hides and disables the picker.
                if (isqixian == "True")
                {
                    label12.Visible = true;
                    dateTimeqixian.Visible = true;
                    dateTimeqixian.Enabled = true;
                    string qixian = local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "endyear").ToString();

                    // The term is applied only when endyear is numeric. Otherwise the picker keeps
                    // whatever date it already had.
                    if (IsNumeric(qixian))
                    {
                        string danwei = local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='" + EscapeSqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "qixian_danwei").Trim().ToString();

                        // The unit is matched by substring in the order year, month, week, and the
                        // first match wins. For example, endyear 2 with unit 周 gives today plus 14
                        // days. A unit containing none of the three leaves the date unchanged.
                        if (danwei.IndexOf("年") != -1)
                        {
                            dateTimeqixian.Text = DateTime.Now.AddYears(Convert.ToInt32(qixian)).ToShortDateString();
                        }
                        else if (danwei.IndexOf("月") != -1)
                        {
                            dateTimeqixian.Text = DateTime.Now.AddMonths(Convert.ToInt32(qixian)).ToShortDateString();
                        }
                        else if (danwei.IndexOf("周") != -1)
                        {
                            dateTimeqixian.Text = DateTime.Now.AddDays(Convert.ToInt32(qixian) * 7).ToShortDateString();
                        }
                    }

                }
                else
                {
                    label12.Visible = false;
                    dateTimeqixian.Visible = false;
                    dateTimeqixian.Enabled = false;
                }
            }
            else
            {
                local_class.message_erro("对不起，没有此种储值卡！");
                chukaming.Focus();
            }
        }
        #endregion

        /// <summary>
        /// 储值卡打印
        /// </summary>
        private void print(int blog)
        {
            // Prints PrintNumber receipt copies, each in its own modal form set to a single copy.
            // The first is titled as the customer copy, the second as the stub, and every later
            // one as the finance copy. blog 3 selects F_printxin and any other value selects
            // F_print. Afterwards the card is looked up by huiyuan_kahao, so that field must be
            // set before the call.
            if (blog == 3)
            {
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_printxin f1 = new F_printxin();
                    f1.PrintNumber = 1;
                    if (i == 0)
                    {
                        f1.title = "(顾客联)";
                    }
                    else if (i == 1)
                    {
                        f1.title = "(存根联)";
                    }
                    else
                    {
                        f1.title = "(财务联)";
                    }
                    // ShowDialog blocks until the print form closes, so the copies come out one
                    // after another.
                    f1.ShowDialog();
                    Application.DoEvents();
                    // Inside the loop i is always below PrintNumber, so the one-second pause
                    // follows every copy, including the last.
                    if (i != PrintNumber)
                    {
                        Thread.Sleep(1000);
                    } 
                }
            }
            else
            {
                // Same copy titling as the branch above, using the F_print form.
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_print f1 = new F_print();
                    f1.PrintNumber = 1;
                    if (i == 0)
                    {
                        f1.title = "(顾客联)";
                    }
                    else if (i == 1)
                    {
                        f1.title = "(存根联)";
                    }
                    else
                    {
                        f1.title = "(财务联)";
                    }
                    f1.ShowDialog();
                    Application.DoEvents();
                    if (i != PrintNumber)
                    {
                        Thread.Sleep(1000);
                    } 
                }
            }
            // Reads the amount actually charged for the card just issued. The drawer opens only
            // when that amount is above zero and the ifview setting in chuansongdai contains 是.
            DataSet dset = local_class.p_dataset("select * from v_huiyuan_faka where kahao='" + EscapeSqlText(huiyuan_kahao) + "'", "v_huiyuan_faka");
            if (dset.Tables[0].Rows.Count > 0)
            {
                string shifujine = dset.Tables[0].Rows[0]["ka_shishoufei"].ToString();
                // double.Parse needs a numeric ka_shishoufei value; an empty one throws.
                if (double.Parse(shifujine) > 0)//实付金额大于0应开钱箱
                {
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        launder.Comment.OpenQianXiang();
                    } 
                }
            }

           
			
            // Records the copy count as text in FKPrintNumber.xml in the startup folder, replacing
            // any earlier file. Counts 0 to 3 each have their own text, and any other count leaves
            // the file as it was. A failed save shows a message instead of throwing.
            if (PrintNumber == 1)
            {
                try
                {
                    XmlDocument xmldoc=new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>打印一份</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\FKPrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 2)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>打印两份</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\FKPrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 3)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>打印三份</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\FKPrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 0)
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>不打印</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\FKPrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }

            }
        }

        #region 顾客储值卡按钮事件
        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Issues a discount card. The checks run in order and the first failure stops the click:
        /// empty card number, empty card type, a type not marked 发行 in t_kazhong_leixing, and a
        /// card number already in t_huiyuan_faka. Only after these pass is the payment checked and
        /// the data written.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string laiyuan = "";
            if (youkahao.Text == "")
            {
                local_class.message_stop("请输入卡号！");
                youkahao.Focus();
            }
            else if (youkaming.Text == "")
            {
                local_class.message_stop("请选择卡类名称");
                youkaming.Focus();
            }
            else if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "' and faxing='发行'") == 0)
            {
                local_class.message_infor("此卡被禁止发行，请另选卡种!");
                youkaming.Focus();
            }
            else if (local_class.p_dataIsNull("select * from t_huiyuan_faka where kahao='" + EscapeSqlText(youkahao.Text.Trim()) + "'") != 0)
            {
                local_class.message_stop("会员卡号重复，请仔细查看!");
            }
            else
            {
                // Cash payment treats an empty amount as 0. Change is paid minus fee, so paid 50
                // with a fee of 30 shows 20.00 for confirmation. A negative result or Cancel ends
                // the click before anything is written.
                if (rdbmoney.Checked)
                {
                    if (txtmoney.Text == "")
                    {
                        txtmoney.Text = "0";                
                    }
                    laiyuan = "现金付款";
                    double retuntmoney = Convert.ToDouble(txtmoney.Text.Trim()) - Convert.ToDouble(youshoufeijine.Text.Trim());
                    if (retuntmoney < 0)
                    {
                        MessageBox.Show("付款金额不能小于收费金额", "系统提示");
                        txtmoney.Focus();
                        return;
                    }
                    else
                    {
                        if (MessageBox.Show("应找金额为" + retuntmoney.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                
                }
                // Bank-card payment follows the same rule using the bank box. The two checks are
                // separate ifs. If neither method is selected, laiyuan stays empty and no amount
                // is checked.
                if (rdbbank.Checked)
                {
                    if (txtyinlianka.Text == "")
                    {
                        txtyinlianka.Text = "0";
                       
                    }
                    laiyuan = "银联卡付款";
                    double retuntmoney = Convert.ToDouble(txtyinlianka.Text.Trim()) - Convert.ToDouble(youshoufeijine.Text.Trim());
                    if (retuntmoney < 0)
                    {
                        MessageBox.Show("付款金额不能小于收费金额", "系统提示");
                        txtyinlianka.Focus();
                        return;
                    }
                    else
                    {
                        if (MessageBox.Show("应找金额为" + retuntmoney.ToString("F2") + "元确定付款吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    
                }


            //---------------------------------------------------------生日转换-------------------
                if (youyue.Text.Trim() == "" || youri.Text.Trim() == "")
                {
                    youyue.Text = "";
                    youri.Text = "";
                }
                // Builds the birthday text stored in f_beizhu2, so month 3 and day 15 give 3月15日.
                // When either part is missing, both are cleared first and only 月日 remains.
                borth = youyue.Text.Trim()+"月"+youri.Text.Trim()+"日";
                string shengri = borth.ToString();
                // Convert.ToString turns an empty selection into an empty string for
                // quyu_mingcheng.
                string quyu = Convert.ToString(cbb_youhuikaquyu.SelectedItem);
                
                // The member row is inserted with the fixed kind 优惠卡, and the fee is used as cost
                // fee, charged amount and issue amount.
                string strcon = "insert into t_huiyuan_faka(kahao,huiyuan_name,ka_name,kazhong,huiyuan_shouji,huiyuan_shengri,huiyuan_sex,huiyuan_dizhi,ka_chengbenfei,ka_shishoufei,kaihu_date,shenfenzhenghao,dianming,banka_jine,f_month,f_day,f_beizhu2,password,jiezhiriqi,banka_fukuan_type,faka_luming,banka_dianyuan,f_zhekou,quyu_mingcheng)"
                    + " values(@kahao,@huiyuan_name,@ka_name,'优惠卡',@huiyuan_shouji,@huiyuan_shengri,@huiyuan_sex,@huiyuan_dizhi,@ka_chengbenfei,@ka_shishoufei,@kaihu_date,@shenfenzhenghao,@dianming,@banka_jine,@f_month,@f_day,@f_beizhu2,@password,@jiezhiriqi,@banka_fukuan_type,@faka_luming,@banka_dianyuan,@f_zhekou,@quyu_mingcheng)";
                // The issue record stores bonus and minimum recharge as 0 for this card kind.
                string strconbanka = "insert into t_banka(kahao,huiyuan_name,phone,ka_name,ka_type,banka,zengkuan,zuishaochongzhi,banka_date,dianyuan,banka_fukuan_type)"
                + "values(@kahao,@huiyuan_name,@phone,@ka_name,'优惠卡',@banka,0,0,@banka_date,@dianyuan,@banka_fukuan_type)";

                // Removes any row with this card number from t_huiyuan_yibuka inside the same
                // transaction.
                string bandongka = "delete from t_huiyuan_yibuka where kahao=@kahao";
                //--数据库事物---------
                SqlTransaction trans = null;
                try
                {
                    // All three commands share local_class.p_con and one transaction, so the
                    // writes are either all committed or rolled back in the catch. The connection
                    // has to be closed on entry, because SqlConnection.Open throws when it is
                    // already open.
                    local_class.p_con.Open();
                    trans = local_class.p_con.BeginTransaction();

                    SqlCommand sqlcom1 = new SqlCommand();
                    sqlcom1.Transaction = trans;
                    sqlcom1.Connection = local_class.p_con;
                    SqlCommand sqlcom2 = new SqlCommand();
                    sqlcom2.Transaction = trans;
                    sqlcom2.Connection = local_class.p_con;

                    SqlCommand sqlcom3 = new SqlCommand();
                    sqlcom3.Transaction = trans;
                    sqlcom3.Connection = local_class.p_con;

                    sqlcom1.CommandText = strcon;
                    sqlcom1.Parameters.AddWithValue("@kahao", youkahao.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@huiyuan_name", youname.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@ka_name", youkaming.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@huiyuan_shouji", youtel.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@huiyuan_shengri", DateTime.Now.Date.ToString());
                    sqlcom1.Parameters.AddWithValue("@huiyuan_sex", yousex.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@huiyuan_dizhi", youaddress.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@ka_chengbenfei", youshoufeijine.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@ka_shishoufei", youshoufeijine.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@kaihu_date", DateTime.Now.ToString());
                    sqlcom1.Parameters.AddWithValue("@shenfenzhenghao", youshenfenzheng.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@dianming", F_main.fendian_name + "");
                    sqlcom1.Parameters.AddWithValue("@banka_jine", youshoufeijine.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@f_month", youyue.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@f_day", youri.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@f_beizhu2", shengri);
                    sqlcom1.Parameters.AddWithValue("@password", youmima.Text.Trim().ToString());
                    // The expiry comes from the picker that youkaming_SelectedIndexChanged sets,
                    // which is 100 years ahead for a type with no term.
                    sqlcom1.Parameters.AddWithValue("@jiezhiriqi", youshiyounianxian.Value.ToString());
                    sqlcom1.Parameters.AddWithValue("@banka_fukuan_type", laiyuan);
                    sqlcom1.Parameters.AddWithValue("@faka_luming", F_main.luming + "");
                    sqlcom1.Parameters.AddWithValue("@banka_dianyuan", launder.launder_class.local_class.login_name + "");
                    sqlcom1.Parameters.AddWithValue("@f_zhekou", lblzhelv.Text.Trim());
                    sqlcom1.Parameters.AddWithValue("@quyu_mingcheng", quyu);
                    sqlcom2.CommandText = strconbanka;
                    sqlcom2.Parameters.AddWithValue("@kahao", youkahao.Text);
                    sqlcom2.Parameters.AddWithValue("@huiyuan_name", youname.Text);
                    sqlcom2.Parameters.AddWithValue("@phone", youtel.Text);
                    sqlcom2.Parameters.AddWithValue("@ka_name", youkaming.Text);
                    sqlcom2.Parameters.AddWithValue("@banka", youshoufeijine.Text.Trim());
                    sqlcom2.Parameters.AddWithValue("@banka_date", DateTime.Now.ToString());
                    sqlcom2.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name + "");
                    sqlcom2.Parameters.AddWithValue("@banka_fukuan_type", laiyuan);
                    sqlcom3.CommandText = bandongka;
                    sqlcom3.Parameters.AddWithValue("@kahao", youkahao.Text);

                    // Executed in order: member row, issue record, then the removal. Commit
                    // happens only after all three succeed.
                    sqlcom1.ExecuteNonQuery();
                    sqlcom2.ExecuteNonQuery();
                    sqlcom3.ExecuteNonQuery();
                    trans.Commit();
                    local_class.p_con.Close();

                    // huiyuan_kahao must be set before print, which looks the card up by it to
                    // decide on the cash drawer.
                    huiyuan_kahao = youkahao.Text.Trim().ToString();
                    // 0 selects the F_print form.
                    print(0);
                    // This drawer check looks only at the ifview setting, not at the amount
                    // charged as the check inside print does.
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        launder.Comment.OpenQianXiang();
                    }                
                }
                catch
                {
                    // Anything thrown in the try lands here, including failures while printing
                    // after the commit. A rollback is tried only while the connection is not
                    // closed, and a failing rollback is ignored. The error message is shown and
                    // the click ends, skipping the notices and clearing below.
                    if (local_class.p_con.State != ConnectionState.Closed)
                    {
                        try { if (trans != null) trans.Rollback(); } catch { }
                        local_class.p_con.Close();
                    }
                    local_class.message_erro("系统出错！");
                    return;
                }

                // The spoken confirmation names the card type and the discount rate from lblzhelv
                // followed by a percent sign. Any failure in the voice class is ignored.
                string speakstr = "您的" + youkaming.Text.Trim() + "已办理成功,";
                speakstr = speakstr + "当前打折比率为 " + lblzhelv.Text.Trim() + "%!";

                try
                {
                    voiceclass vc = new voiceclass();
                    vc.playsound(speakstr);
                }
                catch { }

                #region 短信发送

                // SMS is sent only when the issue-notice flag is on and a link method is set. Any
                // method other than 短信猫连接 goes through WangGuanFaSong with values read from the
                // new row. The modem path fills GsmSend's static fields, and these must all be set
                // before SendInfo.AutoSend runs.
                if (GsmSend.isfakafs == true)
                {
                    if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                    {
                        if (GsmSend.GetLinkWays != "短信猫连接")
                        {
                          string strSql= "select * from t_huiyuan_faka where kahao ='" + EscapeSqlText(youkahao.Text.Trim()) + "'";
                          // The query reads the row just committed, so the card name, kaneiyue and
                          // bankazengkuan passed on are what the database holds for the new card.
                          DataTable dtUser = DALSQL.Query(strSql).Tables[0];
                          if (dtUser != null && dtUser.Rows.Count > 0)
                          {
                              WangGuanFaSong(dtUser.Rows[0]["ka_name"].ToString(), dtUser.Rows[0]["kaneiyue"].ToString(),dtUser.Rows[0]["bankazengkuan"].ToString(), youtel.Text.Trim());                                 
                          }
                            
                        }
                        else
                        {
                            GsmSend.telephone = youtel.Text.Trim();
                            string HuiYuanName = local_class.p_fieldvalue(" select  huiyuan_name from  t_huiyuan_faka where id='" + EscapeSqlText(huiyuan_id.ToString()) + "'", "t_huiyuan_faka", "huiyuan_name");
                            GsmSend.sendtype = "发卡";
                            // The greeting comes from Comment.GetManOrManmen using the name and
                            // phone, and the configured GsmSend.fakacontent text is appended after
                            // the rate.
                            string manname = Comment.GetManOrManmen(youname.Text, youtel.Text.Trim());
                            GsmSend.sendinfo = manname + "您好，您卡号为" + youkahao.Text.Trim() + "的" + youkaming.Text.Trim() + "已成功办理,当前打折比率为 " + lblzhelv.Text.Trim()
                                + "%!" + GsmSend.fakacontent;
                            SendInfo.AutoSend();
                        }


                    }
                }
                #endregion

                string dz_string = string.Empty;

                // Two strings go through com_send, each starting with character 27 (ESC). The
                // first is the fixed sequence s3, and the second is QA followed by the fee and a
                // carriage return (character 13). Each call is given the full string length.
                char kkzhe = (char)27;
                dz_string = kkzhe + "s" + "3";
                com_send(dz_string, dz_string.Length);

                char wtt = (char)27;
                string wtt_string = wtt + "Q" + "A" + youshoufeijine.Text.Trim() + (char)13;
                com_send(wtt_string, wtt_string.Length);
                // After success the entry boxes are cleared and focus returns to the card number,
                // ready for the next card.
                local_class.message_infor("发卡成功!");
                ClearComCopntrol();
                youkahao.SelectAll();
                youkahao.Focus();
            }
        }
        /// <summary>
        /// Clears every TextBox inside the six group boxes. Other controls, such as combo boxes and
        /// date pickers, keep their values.
        /// </summary>
        private void ClearComCopntrol()
        {
            ClearTextBox(groupBox4);
            ClearTextBox(groupBox5);
            ClearTextBox(groupBox13);
            ClearTextBox(groupBox12);
            ClearTextBox(groupBox6);
            ClearTextBox(groupBox8);
        }
        /// <summary>
        ///清空TextBox里的的控件
        /// </summary>
        /// <param name="control"></param>
        private void ClearTextBox(Control control)
        {
            // A TextBox is cleared and not searched further. Any other control is walked
            // recursively through its children, so boxes nested in panels inside a group box are
            // cleared too.
            TextBox textBox = control as TextBox;
            if (textBox != null)
            {
                textBox.Text = "";
            }
            else
            {
                foreach (Control childControl in control.Controls)
                {
                    ClearTextBox(childControl);
                }
            }
        }
        private void yuyintishis()
        {
        }
        #endregion

        #region 获取卡类型
        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the discount-card fields from the chosen type: fee, discount rate and expiry. An
        /// unknown name changes nothing here, and the issue button rejects it later.
        /// </summary>
        private void youkaming_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "'") != 0)
            {
                this.youshoufeijine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei");
                //------会员期限
                string nianxian = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "endyear");
                this.lblzhelv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_dazelv");

                // The fee is read a second time and copied into the payment box of the selected
                // method, so the default payment equals the fee and the change starts at 0.
                youshoufeijine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + EscapeSqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei");
                if (rdbmoney.Checked)
                {
                    txtmoney.Text = youshoufeijine.Text.Trim();
                }
                else if (rdbbank.Checked)
                {
                    txtyinlianka.Text = youshoufeijine.Text.Trim();
                }
                // endyear is taken as a whole number of years with no unit, so 2 gives today plus
                // two years. 无期 means no term and sets a date 100 years ahead with the picker
                // hidden. Any other non-numeric text makes Convert.ToInt32 throw.
                if (nianxian != "无期")
                {
                    youshiyounianxian.Value = Convert.ToDateTime(DateTime.Now.Date.AddYears(Convert.ToInt32(nianxian)).ToString());
                    youshiyounianxian.Visible = true;
                }
                else
                {
                    youshiyounianxian.Value = Convert.ToDateTime(DateTime.Now.Date.AddYears(100).ToString());
                    youshiyounianxian.Visible = false;
                }
            }
        }
        #endregion

        #region 录入顾客，储值卡资料
        #region 顾客资料
        /// <summary>
        /// These handlers move focus across the stored-value customer fields as if they were laid
        /// out in a grid, and Enter from any of them jumps to the card type box. Keys are compared
        /// through KeyData, so a key pressed together with a modifier such as Shift does not match.
        /// </summary>
        private void chuname_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                chushenfenzhenghao.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                chusex.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }

        private void chusex_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                chuadress.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                chutel.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chuname.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }

        private void chutel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                chuyue.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chusex.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }

        private void chushenfenzhenghao_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chuname.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                chuadress.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }

        private void chuadress_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Up)
            {
                chusex.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                chuyue.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chushenfenzhenghao.Focus();
            }
        }

        private void chuyue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chutel.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                churi.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chuadress.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }

        private void churi_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chutel.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chuyue.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                chukaming.Focus();
            }
        }
        #endregion
        #region 储值卡
        private void chukaming_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Down also selects cash payment before focusing the cash box, so the payment mode follows
        /// the field the user moves to.
        /// </summary>
        private void chukahao_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton1.Checked = true;
                chuxianjinfukuan.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                chumima.Focus();
            }
        }

        private void chumima_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chukaming.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton1.Checked = true;
                chuxianjinfukuan.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                chukahao.Focus();
            }
        }

        private void chuxianjinfukuan_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chukaming.Focus();
            }
            // Right switches to bank payment and its box, and Left from the bank box switches back
            // to cash.
            if (e.KeyData == Keys.Right)
            {
                radioButton2.Checked = true;
                txtchuzhibank.Focus();
            }
        }

        private void txtchuzhibank_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                chumima.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                radioButton1.Checked = true;
                chuxianjinfukuan.Focus();
            }
        }
        #endregion

        #region 优惠卡资料
        /// <summary>
        /// The discount-card fields use the same grid movement, and Enter from any customer field
        /// goes to the card type box.
        /// </summary>
        private void youname_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Right)
            {
                yousex.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youshenfenzheng.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void yousex_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Right)
            {
                youtel.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youaddress.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                youname.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void youtel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Left)
            {
                yousex.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youyue.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void youshenfenzheng_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                youname.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                youaddress.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youkaming.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void youaddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                yousex.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youkaming.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                youshenfenzheng.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                youyue.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void youyue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                youtel.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                youkaming.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                youaddress.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                youri.Focus();
            }
            if (e.KeyData == Keys.Return)
            {
                youkaming.Focus();
            }
        }

        private void youkaming_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Down selects cash payment and moves to the cash amount, the same as the stored-value
        /// card fields.
        /// </summary>
        private void youkahao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                youkaming.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                rdbmoney.Checked = true;
                txtmoney.Focus();
            }
            if (e.KeyData == Keys.Right)
            {
                youmima.Focus();
            }
        }

        private void youmima_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                youkaming.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                rdbmoney.Checked = true;
                txtmoney.Focus();
            }
            if (e.KeyData == Keys.Left)
            {
                youkahao.Focus();
            }
        }
        #endregion
        #endregion
    }
}
