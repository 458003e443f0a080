/*
 * Settles payment for a whole ticket (piaodanhao) or a single item (tiaoxingmahao), and wires the
 * lookup boxes to Enter keys and radio buttons. The settlement handler first works out the amount
 * still owed and the change, and has the clerk confirm. It then rebuilds each item's discounted
 * price from the t_xitong_dazhe settings and writes it in one SqlTransaction on local_class.p_con:
 * to t_shouyi_kaidan and t_quzou_yiwu for each row, and to t_xiaofei_jilu once. After commit it
 * realigns the received totals, prints and re-runs the lookup through button1_Click. It then
 * speaks a summary and sends a WeChat push, saving a queue record if the push throws. Each
 * Enter-key handler selects its own radio button before calling button1_Click, so the lookup mode
 * follows the box the clerk typed in.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Data.OleDb;
using launder.Model;
using launder.launder_class;

namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : System.Windows.Forms.Form
    {
        // 结帐
        
        private void button3_Click(object sender, System.EventArgs e) //打包取衣
        {

            // When local_class.IsBack() returns true the handler stops before reading any input,
            // so nothing is computed, confirmed or written.
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }

            // A blank amount box is filled from textBox3, so the arithmetic below always has a
            // number and the default is an exact payment of that figure.
            if (textBox20.Text.Trim() == "") //若不输入金额，则默认为全额付款
            {
                textBox20.Text = this.textBox3.Text.Trim();
            }

            // Local flag, set inside the loop when a single-item update has run; after commit it
            // marks every row of the ticket with 单件付款. It is separate from the Is_danjian_jiezhang
            // field, which chooses the single-item or whole-ticket path.
            bool is_danjian_fukuan = false;   //是否是单件结账，单件结账之后该票的整单都可以用现金结账
            // Only the exact text "0" counts as zero here. An empty dataSet1 table means nothing
            // is loaded to settle. Either case clears and refocuses the amount box and writes
            // nothing.
            if (textBox20.Text.Trim().ToString() == "0" || dataSet1.Tables[0].Rows.Count == 0)
            {
                local_class.message_erro("请填写金额！");
                textBox20.Text = "";
                textBox20.Focus();
            }
            else
            {
                string shengyue_money = "0"; //打折卡剩余金额
                float jine;   //实际收款金额
                float zhaoling;//找零
                float fukuanjine;//顾客实际付款


                // txtshimoney is overwritten with the paid amount after each successful
                // settlement. A non-zero value therefore makes later settlements on this form ask
                // the database for the unpaid remainder instead of taking textBox3.
                if (this.txtshimoney.Text.Trim() != "0")
                {
                    System.Double yp = double.Parse(textBox3.Text.Trim());
                    System.Double yp2 = double.Parse(txtshimoney.Text.Trim());
                    if (Is_danjian_jiezhang)
                    {
                        // Sums zhehou_danjia over the rows of this one item (tiaomahao) whose
                        // fukuan_type still contains 未付款. A sum over no rows comes back empty and
                        // becomes "0".
                        shengyue_money = local_class.p_fieldvalue("select sum(zhehou_danjia) as shengyue_money from v_shouyi_kaidan where tiaoxingmahao='" + tiaomahao + "' and fukuan_type like '%未付款%'", "v_shouyi_kaidan", "shengyue_money");
                        if (shengyue_money == "")
                            shengyue_money = "0";
                    }
                    else
                    {
                        // Same remainder, summed over every still-unpaid row of the whole ticket
                        // piaodanhao.
                        shengyue_money = local_class.p_fieldvalue("select sum(zhehou_danjia) as shengyue_money from v_shouyi_kaidan where piaodanhao='" + piaodanhao + "' and fukuan_type like '%未付款%'", "v_shouyi_kaidan", "shengyue_money");
                        if (shengyue_money == "")
                            shengyue_money = "0";
                    }
                }
                else
                {
                    // With txtshimoney at "0", the remainder is taken straight from textBox3.
                    shengyue_money = this.textBox3.Text.Trim();
                }
                // zhaoling is paid minus owed, and jine is paid minus change, which equals the
                // remainder. Example: paid 100 and owed 86 give zhaoling 14 and jine 86. Paid 50
                // gives zhaoling -36 and jine still 86, which the no-checkBox2 branch below
                // rejects.
                zhaoling = float.Parse(textBox20.Text.Trim().ToString()) - float.Parse(shengyue_money);
                jine = float.Parse(textBox20.Text.Trim().ToString()) - zhaoling;//实际付款
                fukuanjine = float.Parse(textBox20.Text.Trim());
                // The single-item warning comes before any write, so answering No leaves the
                // database untouched.
                if (radioButton4.Checked) //如果结账提示选择的是按单件结算
                {
                    DialogResult result = MessageBox.Show("如果单件结账，则此整单衣物必须使用现金结账，是否继续结账", "结账提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (DialogResult.No == result)
                        return;
                }

                // With checkBox2 ticked a short payment is accepted: jine becomes the typed
                // amount, capped at the remainder. Example: owed 86 and paid 50 give jine 50 and
                // zhaoling 0. Paid 100 gives jine 86, and zhaoling stays 14 from the step above.
                if (checkBox2.Checked)   //后付款优惠现金
                {
                    fukuan_type = "后付现金优惠价";
                    jine = float.Parse(textBox20.Text.Trim().ToString());
                    if (jine <= Double.Parse(shengyue_money))//如果金额不足，实际收入按输入金额算
                    {
                        zhaoling = 0;
                    }
                    else
                    {
                        jine = float.Parse(shengyue_money);
                    }
                    // The prompt shows the typed amount and the change with two decimals. Cancel
                    // returns before any write, but fukuan_type has already been set above.
                    if (System.Windows.Forms.MessageBox.Show("顾客付款" + fukuanjine.ToString() + "元\n\n应找" + zhaoling.ToString("F2") + "元", "结帐提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else if (checkBox2.Checked == false)
                {
                    // Without checkBox2 the payment must cover the whole remainder. Here
                    // fukuan_type is set only after the clerk confirms the change.
                    if (fukuanjine >= jine)
                    {
                        if (System.Windows.Forms.MessageBox.Show("顾客付款" + fukuanjine.ToString() + "元\n\n应找" + zhaoling.ToString("F2") + "元", "结帐提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                        {
                            return;
                        }
                        fukuan_type = "后付现金";

                    }
                    else
                    {
                        // A short payment stops here with a message. No transaction has been
                        // opened yet.
                        MessageBox.Show("付款金额不足，不能结帐！", "付款提示");
                        return;
                    }
                }

                // dataSet1 is replaced before the loop with what Get_jiezhang_ds returns for the
                // first row's item code or ticket number. The rows priced and updated below come
                // from that call.
                if (Is_danjian_jiezhang)
                {
                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());
                }
                else
                {
                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());
                }

                // Read once, for the ticket of the first reloaded row. A value of 单件付款 makes the
                // whole-ticket updates below also write danjian_shishou_jine.
                string quyi_beizhu = local_class.p_fieldvalue("select quyi_beizhu from t_shouyi_kaidan where piaodanhao='" + dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString() + "'", "t_shouyi_kaidan", "quyi_beizhu");

                //取得系统折扣

                Double sxzk = 100;//洗衣折扣
                // Rates are percentages: 100 leaves a price unchanged. Each *zh flag turns its
                // rate on when it is 1. These defaults stand when t_xitong_dazhe yields nothing,
                // so every flag is on but every rate is 100 and prices stay at full value.
                Double rszk = 100;//染色折扣
                Double zbzk = 100;//织补折扣
                Double pyzk = 100;//皮衣折扣
                int sxzh = 1;
                int ccgxzh = 1;
                int shzh = 1;
                int gxzh = 1;
                int rszh = 1;
                int djtzh = 1;
                int zbzh = 1;
                int pyzh = 1;
                int qxzh = 1;
                int sgzh = 1;
                int bzzh = 1;
                int jjfzh = 1;
                int gcfzh = 1;
                // Holds the date-window query's result as text. Below, a deadline-bound rate
                // applies only when this is not "0".
                string sfxzk = "0";
                // When this is 1 the rates depend on sfxzk. Any other value applies them
                // regardless of date.
                int xtzkdeadline = 0;
                // A zero from p_dataIsNull on the whole table keeps every default above.
                if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                {
                    // Today is embedded as DateTime.Now.Date.ToString() text in both bounds. A row
                    // counts when its startdate is on or before that text and its enddate on or
                    // after it.
                    sfxzk = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + System.DateTime.Now.Date.ToString() + "' and enddate>='" + System.DateTime.Now.Date.ToString() + "'").ToString();
                    SqlDataReader rd_xtzk = null;
                    rd_xtzk = Member.GetXTZKInform();

                    // Each row read overwrites every flag and rate, so with several rows the last
                    // one returned wins. Columns map to variables as written: for example, qxzh
                    // comes from piyi, sgzh from zhibu and zbzh from qingxi.
                    while (rd_xtzk.Read())
                    {
                        sxzh = System.Convert.ToInt32(rd_xtzk["xiyi"].ToString());
                        qxzh = System.Convert.ToInt32(rd_xtzk["piyi"].ToString());
                        sgzh = System.Convert.ToInt32(rd_xtzk["zhibu"].ToString());
                        rszh = System.Convert.ToInt32(rd_xtzk["ranse"].ToString());
                        ccgxzh = System.Convert.ToInt32(rd_xtzk["changguixi"].ToString());
                        djtzh = System.Convert.ToInt32(rd_xtzk["dantang"].ToString());
                        shzh = System.Convert.ToInt32(rd_xtzk["shuixi"].ToString());
                        gxzh = System.Convert.ToInt32(rd_xtzk["ganxi"].ToString());
                        zbzh = System.Convert.ToInt32(rd_xtzk["qingxi"].ToString());
                        pyzh = System.Convert.ToInt32(rd_xtzk["shangguang"].ToString());
                        bzzh = System.Convert.ToInt32(rd_xtzk["baoyang"].ToString());
                        jjfzh = System.Convert.ToInt32(rd_xtzk["jinkoujiang"].ToString());
                        gcfzh = System.Convert.ToInt32(rd_xtzk["guochanjiang"].ToString());
                        // These parses sit before the try below. A value they cannot parse stops
                        // the click before any connection or transaction is opened.
                        sxzk = double.Parse(rd_xtzk["xiyi_dazhelv"].ToString());
                        rszk = double.Parse(rd_xtzk["ranse_dazhelv"].ToString());
                        zbzk = double.Parse(rd_xtzk["zhibu_dazhelv"].ToString());
                        pyzk = double.Parse(rd_xtzk["piyi_dazhelv"].ToString());
                        xtzkdeadline = int.Parse(rd_xtzk["deadline"].ToString());
                    }
                    // The reader is closed here, before the transaction is started.
                    rd_xtzk.Close();
                }

                #region 结账

                // One connection and one SqlTransaction carry cmd (t_shouyi_kaidan rows), cmd2
                // (t_quzou_yiwu rows) and cmd1 (the t_xiaofei_jilu total). The per-item updates
                // and the total therefore commit or roll back together.
                local_class.p_con.Open();//
                SqlTransaction sqlTran = local_class.p_con.BeginTransaction();//开始事务
                SqlCommand cmd = new SqlCommand();
                cmd.Transaction = sqlTran;
                cmd.Connection = local_class.p_con;

                SqlCommand cmd1 = new SqlCommand();
                cmd1.Transaction = sqlTran;
                cmd1.Connection = local_class.p_con;

                SqlCommand cmd2 = new SqlCommand();
                cmd2.Transaction = sqlTran;
                cmd2.Connection = local_class.p_con;
                try
                {
                    // Each row is one item. Its discounted price jiagongfei is rebuilt from its
                    // parts before its two updates are issued.
                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                    {
                        string xiyi = "0";
                        string zhibu = "0";
                        string ranse = "0";
                        string piyi = "0";
                        string jiagongfei = "0";
                        string changguixi_jiagongfei = "0";
                        string shuixi_jiagongfei = "0";
                        string ganxi_jiagongfei = "0";
                        string dantang_jiagongfei = "0";
                        string qingxi_jiagongfei = "0";
                        string gaobaoyang_jiagongfei = "0";
                        string jinkoujiang_jiagongfei = "0";
                        string guochanjiang_jiagongfei = "0";
                        string shangguang_jiagongfei = "0";


                        // DBNull values become empty strings through ToString. The checks below
                        // turn those into "0" before any double.Parse.
                        xiyi = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                        zhibu = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                        ranse = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                        piyi = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                        jiagongfei = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();


                        changguixi_jiagongfei = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                        ganxi_jiagongfei = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                        shuixi_jiagongfei = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                        dantang_jiagongfei = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                        qingxi_jiagongfei = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                        gaobaoyang_jiagongfei = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                        jinkoujiang_jiagongfei = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                        guochanjiang_jiagongfei = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                        shangguang_jiagongfei = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();

                        if (jiagongfei == "") jiagongfei = "0";
                        if (zhibu == "") zhibu = "0";
                        if (ranse == "") ranse = "0";
                        if (changguixi_jiagongfei == "") changguixi_jiagongfei = "0";
                        if (ganxi_jiagongfei == "") ganxi_jiagongfei = "0";
                        if (shuixi_jiagongfei == "") shuixi_jiagongfei = "0";
                        if (dantang_jiagongfei == "") dantang_jiagongfei = "0";
                        if (qingxi_jiagongfei == "") qingxi_jiagongfei = "0";
                        if (gaobaoyang_jiagongfei == "") gaobaoyang_jiagongfei = "0";
                        if (jinkoujiang_jiagongfei == "") jinkoujiang_jiagongfei = "0";
                        if (guochanjiang_jiagongfei == "") guochanjiang_jiagongfei = "0";
                        if (shangguang_jiagongfei == "") shangguang_jiagongfei = "0";
                        // Base part: yiwu_danjia minus every priced component, leaving what no
                        // discount group covers. xiyi_price and piyi_price are not subtracted.
                        // Each component is then added back, discounted or not. Example:
                        // yiwu_danjia 50, changguixi 20, ranse 10 and the rest 0 give a base of
                        // 20.
                        jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) - double.Parse(changguixi_jiagongfei) - double.Parse(ganxi_jiagongfei) - double.Parse(shuixi_jiagongfei) - double.Parse(dantang_jiagongfei) - double.Parse(qingxi_jiagongfei) - double.Parse(gaobaoyang_jiagongfei) - double.Parse(ranse) - double.Parse(zhibu) - double.Parse(jinkoujiang_jiagongfei) - double.Parse(guochanjiang_jiagongfei) - double.Parse(shangguang_jiagongfei));
                        if (xiyi == "")
                        {
                            xiyi = "0";
                        }
                        if (zhibu == "")
                        {
                            zhibu = "0";
                        }
                        if (ranse == "")
                        {
                            ranse = "0";
                        }
                        if (piyi == "")
                        {
                            piyi = "0";
                        }
                        if (jiagongfei == "")
                        {
                            jiagongfei = "0";
                        }
                        // zhibu and ranse are parsed once here for their own discount steps below.
                        Double zhibu11111 = Double.Parse(zhibu);

                        Double ranse1111 = Double.Parse(ranse);

                        // The changguixi, ganxi, shuixi and dantang parts share rate sxzk under
                        // sxzh, and each part also has its own flag. Example: changguixi 20 with
                        // sxzk 80 and ccgxzh 1 adds 20*80*0.01 = 16, so the running price goes
                        // from 20 to 36.
                        if (sxzh == 1)
                        {
                            if (xtzkdeadline == 1)
                            {
                                // Deadline set and sfxzk not "0": the per-part flags decide which
                                // parts are discounted.
                                if (sfxzk != "0")
                                {
                                    System.Double jiage = 0;
                                    if (ccgxzh == 1)
                                    {
                                        jiage += (System.Double.Parse(changguixi_jiagongfei)) * sxzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(changguixi_jiagongfei);
                                    }
                                    if (gxzh == 1)
                                    {
                                        jiage += (System.Double.Parse(ganxi_jiagongfei)) * sxzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(ganxi_jiagongfei);
                                    }

                                    if (shzh == 1)
                                    {
                                        jiage += (System.Double.Parse(shuixi_jiagongfei)) * sxzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(shuixi_jiagongfei);
                                    }

                                    if (djtzh == 1)
                                    {
                                        jiage += (System.Double.Parse(dantang_jiagongfei)) * sxzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(dantang_jiagongfei);
                                    }

                                    // jiage collects the group so it is added to the running price
                                    // in one parse and re-format.
                                    jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                                }
                                else
                                {
                                    // Deadline set but sfxzk is "0": all four parts are added at
                                    // full price.
                                    System.Double jiage = 0;
                                    jiage += System.Double.Parse(changguixi_jiagongfei);
                                    jiage += System.Double.Parse(ganxi_jiagongfei);
                                    jiage += System.Double.Parse(shuixi_jiagongfei);
                                    jiage += System.Double.Parse(dantang_jiagongfei);
                                    jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                                }
                            }
                            else
                            {
                                // No deadline: the rate applies under the per-part flags
                                // regardless of date.
                                System.Double jiage = 0;
                                if (ccgxzh == 1)
                                {
                                    jiage += (System.Double.Parse(changguixi_jiagongfei)) * sxzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(changguixi_jiagongfei);
                                }
                                if (gxzh == 1)
                                {
                                    jiage += (System.Double.Parse(ganxi_jiagongfei)) * sxzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(ganxi_jiagongfei);
                                }
                                if (shzh == 1)
                                {
                                    jiage += (System.Double.Parse(shuixi_jiagongfei)) * sxzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(shuixi_jiagongfei);
                                }

                                if (djtzh == 1)
                                {
                                    jiage += (System.Double.Parse(dantang_jiagongfei)) * sxzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(dantang_jiagongfei);
                                }
                                jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                            }
                        }
                        else
                        {
                            // sxzh off: the group is added undiscounted, whatever the per-part
                            // flags say.
                            System.Double jiage = 0;
                            jiage += System.Double.Parse(changguixi_jiagongfei);
                            jiage += System.Double.Parse(ganxi_jiagongfei);
                            jiage += System.Double.Parse(shuixi_jiagongfei);
                            jiage += System.Double.Parse(dantang_jiagongfei);
                            jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                        }

                        // zhibu is discounted by zbzk under sgzh with the same deadline rules.
                        // With sgzh off, or a deadline without a current window, it is added at
                        // full price.
                        if (sgzh == 1)
                        {
                            if (xtzkdeadline == 1)
                            {
                                if (sfxzk != "0")
                                {
                                    jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + (zbzk * 0.01 * zhibu11111));
                                }
                                else
                                {
                                    jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + zhibu11111);
                                }
                            }
                            else
                            {
                                jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + (zbzk * 0.01 * zhibu11111));
                            }
                        }
                        else
                        {
                            jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + zhibu11111);
                        }

                        // ranse follows the same pattern with rszk and rszh. Continuing the
                        // example with rszk 90: 36 + 10*90*0.01 = 45.
                        if (rszh == 1)
                        {
                            if (xtzkdeadline == 1)
                            {
                                if (sfxzk != "0")
                                {
                                    jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + (rszk * 0.01 * ranse1111));
                                }
                                else
                                {
                                    jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + ranse1111);
                                }
                            }
                            else
                            {
                                jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + (rszk * 0.01 * ranse1111));
                            }
                        }
                        else
                        {
                            jiagongfei = System.Convert.ToString(double.Parse(jiagongfei) + ranse1111);
                        }

                        // The qingxi, gaobaoyang, guochanjiang, jinkoujiang and shangguang parts
                        // share rate pyzk under qxzh, each with its own flag; gaobaoyang is
                        // switched by bzzh. With this group at 0, the example item ends at 45,
                        // which is written as zhehou_danjia.
                        if (qxzh == 1)
                        {
                            if (xtzkdeadline == 1)
                            {
                                if (sfxzk != "0")
                                {
                                    System.Double jiage = 0;
                                    if (zbzh == 1)
                                    {
                                        jiage += (System.Double.Parse(qingxi_jiagongfei)) * pyzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(qingxi_jiagongfei);
                                    }

                                    if (bzzh == 1)
                                    {
                                        jiage += (System.Double.Parse(gaobaoyang_jiagongfei)) * pyzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(gaobaoyang_jiagongfei);
                                    }

                                    if (gcfzh == 1)
                                    {
                                        jiage += (System.Double.Parse(guochanjiang_jiagongfei)) * pyzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(guochanjiang_jiagongfei);
                                    }

                                    if (jjfzh == 1)
                                    {
                                        jiage += (System.Double.Parse(jinkoujiang_jiagongfei)) * pyzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(jinkoujiang_jiagongfei);
                                    }

                                    if (pyzh == 1)
                                    {
                                        jiage += (System.Double.Parse(shangguang_jiagongfei)) * pyzk * 0.01;
                                    }
                                    else
                                    {
                                        jiage += System.Double.Parse(shangguang_jiagongfei);
                                    }

                                    jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                                }
                                else
                                {
                                    System.Double jiage = 0;
                                    jiage += System.Double.Parse(qingxi_jiagongfei);
                                    jiage += System.Double.Parse(gaobaoyang_jiagongfei);
                                    jiage += System.Double.Parse(guochanjiang_jiagongfei);
                                    jiage += System.Double.Parse(jinkoujiang_jiagongfei);
                                    jiage += System.Double.Parse(shangguang_jiagongfei);
                                    jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                                }
                            }
                            else
                            {
                                System.Double jiage = 0;
                                if (zbzh == 1)
                                {
                                    jiage += (System.Double.Parse(qingxi_jiagongfei)) * pyzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(qingxi_jiagongfei);
                                }

                                if (bzzh == 1)
                                {
                                    jiage += (System.Double.Parse(gaobaoyang_jiagongfei)) * pyzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(gaobaoyang_jiagongfei);
                                }

                                if (gcfzh == 1)
                                {
                                    jiage += (System.Double.Parse(guochanjiang_jiagongfei)) * pyzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(guochanjiang_jiagongfei);
                                }

                                if (jjfzh == 1)
                                {
                                    jiage += (System.Double.Parse(jinkoujiang_jiagongfei)) * pyzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(jinkoujiang_jiagongfei);
                                }

                                if (pyzh == 1)
                                {
                                    jiage += (System.Double.Parse(shangguang_jiagongfei)) * pyzk * 0.01;
                                }
                                else
                                {
                                    jiage += System.Double.Parse(shangguang_jiagongfei);
                                }

                                jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                            }
                        }
                        else
                        {
                            System.Double jiage = 0;
                            jiage += System.Double.Parse(qingxi_jiagongfei);
                            jiage += System.Double.Parse(gaobaoyang_jiagongfei);
                            jiage += System.Double.Parse(guochanjiang_jiagongfei);
                            jiage += System.Double.Parse(jinkoujiang_jiagongfei);
                            jiage += System.Double.Parse(shangguang_jiagongfei);
                            jiagongfei = System.Convert.ToString(System.Double.Parse(jiagongfei) + jiage);
                        }

                        // The same command objects serve every row, so the parameters are cleared
                        // and re-added on each pass. Otherwise each name would be added again.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@piaodanhao", dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString());
                        cmd.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                        cmd.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                        cmd.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                        // yingshou_jine is the whole textBox3 figure, set on every row. Only the
                        // whole-ticket statements use it.
                        cmd.Parameters.AddWithValue("@yingshou_jine", textBox3.Text.Trim());
                        cmd2.Parameters.Clear();
                        cmd2.Parameters.AddWithValue("@piaodanhao", dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString());
                        cmd2.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                        cmd2.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                        cmd2.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                        cmd2.Parameters.AddWithValue("@yingshou_jine", textBox3.Text.Trim());

                        // Single-item path: shishou_jine becomes the ticket's current xiaofei_jine
                        // plus jine. The subquery reads t_xiaofei_jilu before cmd1 adds jine,
                        // because cmd1 runs after the loop. The item is marked 单件付款, and
                        // danjian_shishou_jine records jine.
                        if (Is_danjian_jiezhang)//如果是单件结账，则更新为这件衣物已经结账了
                        {
                            // jine, zhaoling, fukuan_type, jiagongfei and huiyuan_id go into the
                            // SQL text. Names, phone, codes and yingshou_jine are passed as
                            // parameters.
                            cmd.CommandText = "update t_shouyi_kaidan set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+" + jine + ",fukuan_type='" + fukuan_type + "',zhaoling=" + zhaoling + ",zhehou_danjia=" + jiagongfei.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + jine + "',quyi_beizhu='单件付款' where tiaoxingmahao=@tiaoxingmahao";
                            cmd.ExecuteNonQuery();

                            // The t_quzou_yiwu copy also stamps xiaofeidate with the current time
                            // but carries no zhaoling.
                            cmd2.CommandText = "update t_quzou_yiwu set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+" + jine + ",fukuan_type='" + fukuan_type + "',zhehou_danjia=" + jiagongfei.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + jine + "',quyi_beizhu='单件付款' ,xiaofeidate='" + System.DateTime.Now.ToString() + "' where tiaoxingmahao=@tiaoxingmahao";
                            cmd2.ExecuteNonQuery();

                            is_danjian_fukuan = true;
                        }
                        else
                        {
                            // Whole-ticket path: each still-unpaid row gets jine added to its
                            // shishou_jine. Rows already paid are left out by the 未付款 filter, so a
                            // repeat settlement does not touch them.
                            string danjian_jieshou_jine = "";
                            if (quyi_beizhu == "单件付款")
                                danjian_jieshou_jine = " ,danjian_shishou_jine='" + jiagongfei.ToString() + "' ";

                            cmd.CommandText = "update t_shouyi_kaidan set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+" + jine + ",fukuan_type='" + fukuan_type + "',zhaoling=" + zhaoling + ",zhehou_danjia=" + jiagongfei.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " " + danjian_jieshou_jine + "where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                            cmd.ExecuteNonQuery();
                            cmd2.CommandText = "update t_quzou_yiwu set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+" + jine + ",fukuan_type='" + fukuan_type + "',zhehou_danjia=" + jiagongfei.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,xiaofeidate='" + System.DateTime.Now.ToString() + "'" + danjian_jieshou_jine + " where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                            cmd2.ExecuteNonQuery();
                        }
                    }
                    // cmd1 runs once, after the loop, and adds jine to the ticket total in
                    // t_xiaofei_jilu, keyed by the piaodanhao field. Both forms clear
                    // huiyuan_kahao and record login_name as shouyinyuan; only the whole-ticket
                    // form sets yingshou_jine.
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                    cmd1.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                    cmd1.Parameters.AddWithValue("@shouyinyuan", launder.launder_class.local_class.login_name);
                    cmd1.Parameters.AddWithValue("@piaodanhao", piaodanhao);
                    cmd1.Parameters.AddWithValue("@yingshou_jine", textBox3.Text.Trim());
                    if (Is_danjian_jiezhang)
                    {
                        cmd1.CommandText = "update t_xiaofei_jilu set xiaofei_jine=xiaofei_jine+" + jine + ",fukuan_type='" + fukuan_type + "',xiaofeidate='" + System.DateTime.Now.ToString() + "',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                    }
                    else
                    {
                        cmd1.CommandText = "update t_xiaofei_jilu set yingshou_jine=@yingshou_jine,xiaofei_jine=xiaofei_jine+" + jine + ",fukuan_type='" + fukuan_type + "',xiaofeidate='" + System.DateTime.Now.ToString() + "',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                    }
                    cmd1.ExecuteNonQuery();

                    // Commit makes every per-item update and the total visible together. The steps
                    // after it run outside the transaction.
                    sqlTran.Commit();
                    local_class.p_con.Close();

                    // Each unpaid row received the full jine, so this resets shishou_jine on every
                    // paid row of the ticket to the new t_xiaofei_jilu total. Example: two rows
                    // paid together for 86 each hold 86 after the loop, and a total that started
                    // at 0 also becomes 86.
                    local_class.p_exen("update t_shouyi_kaidan set  shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao='" + piaodanhao + "') where piaodanhao='" + piaodanhao + "' and fukuan_type not like '%未付款%'");


                    // After a single-item payment the whole ticket, not only that item, carries
                    // 单件付款. A later whole-ticket settlement reads this through quyi_beizhu.
                    if (is_danjian_fukuan)
                    {
                        local_class.p_exen("update t_shouyi_kaidan set quyi_beizhu='单件付款' where  piaodanhao='" + piaodanhao + "'");
                        local_class.p_exen("update t_quzou_yiwu set quyi_beizhu='单件付款' where  piaodanhao='" + piaodanhao + "'");
                    }
                    
                    // This non-zero value sends the next settlement on this form through the
                    // database remainder query above.
                    txtshimoney.Text = this.textBox20.Text.Trim(); //结账后，将textBox20.Text的值替换给txtshimoney.Text

                    // Two raw strings go to com_send with their own lengths. The second carries
                    // jine as text and ends with character 13.
                    String cmd_left1 = ((char)27).ToString() + "s" + "3";
                    com_send(cmd_left1, cmd_left1.Length);

                    String cmd_50 = (char)27 + "Q" + "A" + jine + (char)13;
                    com_send(cmd_50, cmd_50.Length);


                    local_class.message_infor("结帐成功!");
                    // qianxiang is set before Print() runs.
                    qianxiang = "打开";
                    Print();

                    radioButton1.Checked = true;
                    // radioButton1 is selected first so button1_Click runs its lookup in that
                    // mode.
                    button1_Click(sender, e);

                    // The grid is refilled from t_shouyi_kaidan for the number in textBox1, passed
                    // as a parameter. Setting DataSource to an empty DataTable first drops the old
                    // binding before the new view is bound.
                    String sql_xsjl = "select * from t_shouyi_kaidan where piaodanhao =@piaodanhao ";
                    SqlDataAdapter da_xsjl = new SqlDataAdapter(sql_xsjl, local_class.p_con);
                    da_xsjl.SelectCommand.Parameters.AddWithValue("@piaodanhao", textBox1.Text.Trim());
                    dataSet2 = new DataSet();
                    da_xsjl.Fill(dataSet2, "t_shouyi_kaidan");
                    dgv_huiyuan.DataSource = new DataTable();
                    dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
                    gbmoney.Visible = false;
                    gbclose.Visible = true;

                    // Spoken summary. Each balance is added only when it is above zero, so zero
                    // card or gift balances are left out.
                    string jineString = textBox20.Text.Trim();
                    string text = fukuan_type + "结账成功,";
                    if (float.Parse(jineString) > 0)
                        text += "付款金额为" + jineString + "元";

                    if (double.Parse(kanei_yue.ToString()) > 0)
                        text += "卡内余额为" + kanei_yue.ToString() + "元";
                    if (double.Parse(zengkuan_yue.ToString()) > 0)
                        text += "赠款余额为" + zengkuan_yue.ToString() + "元";

                    // Any failure creating or playing the voice is swallowed, so the settlement
                    // still stands.
                    try
                    {
                        launder.launder_class.voiceclass voice = new launder.launder_class.voiceclass();
                        voice.playsound(text);
                    }
                    catch { }

                    //发送微信消息
                    string Code = "";
                    // Code and Pwd are copied before the push so the catch can tell whether a push
                    // was attempted. An empty Code means no queue record is written.
                    string Pwd = "";
                    try
                    {
                        // A push is sent only when GsmSend.Code is set. JinE is Convert.ToDecimal
                        // of the typed amount, and MenD is t_System's beiyong.
                        if (!String.IsNullOrEmpty(GsmSend.Code))
                        {
                            Code = GsmSend.Code;
                            Pwd = GsmSend.Pwd;
                            using (launder.Push.WeChatPush wp = new launder.Push.WeChatPush())
                            {

                                wp.XiaoFPush(new launder.Push.XiaoFMes
                                {
                                    Code = launder.launder_class.GsmSend.Code,
                                    Pwd = launder.launder_class.GsmSend.Pwd,
                                    CardType = txtkalei.Text,
                                    CardNum = txtcard.Text,
                                    JinESpecified = true,
                                    JinE = Convert.ToDecimal(jineString),
                                    Mobile = txtphone.Text,
                                    KaNJinE = kanei_yue.ToString(),
                                    MenD = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong")
                                });
                            }
                        }
                    }
                    catch
                    {
                        // If the push throws after Code was copied, the same data are saved
                        // through H_WeChatPushBll as an H_WeChatPush with state 6. Some names
                        // differ: KaNJinE is stored as NCardNum and MenD as DianH.
                        if (!string.IsNullOrEmpty(Code))
                        {
                            launder.Model.H_WeChatPush model = new Model.H_WeChatPush();
                            model.state = 6;
                            model.Code = Code;
                            model.Pwd = Pwd;
                            model.CardType = txtkalei.Text;
                            model.CardNum = txtcard.Text;
                            model.JinE = jineString;
                            model.Mobile = txtphone.Text;
                            model.NCardNum = kanei_yue.ToString();
                            model.DianH = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong");
                            launder.Bll.H_WeChatPushBll bll = new launder.Bll.H_WeChatPushBll();
                            bll.Insert(model);
                        }
                    }

                }
                catch (Exception)
                {
                    // After Commit, SqlTransaction.Connection is null, so an exception from the
                    // post-commit steps skips Rollback and only shows the message and closes the
                    // connection. Before Commit, every update of this click is rolled back.
                    if (sqlTran.Connection != null) sqlTran.Rollback();
                    local_class.message_erro("System is error!");
                    local_class.p_con.Close();	//关闭对象
                }

                #endregion
            }
        }

        /// <summary>
        /// Enter (key code 13) in textBox1 selects radioButton1, clears the other three and runs
        /// button1_Click. A text of exactly one space is ignored, but other whitespace still
        /// triggers the lookup.
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (textBox1.Text == " ")
                    return;
                if (textBox1.Text != "")
                {

                    radioButton1.Checked = true;
                    radioButton4.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    button1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same as textBox1_KeyPress, for textBox4 with radioButton2.
        /// </summary>
        private void textBox4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (textBox4.Text == " ")
                    return;
                if (textBox4.Text != "")
                {
                    radioButton2.Checked = true;
                    radioButton4.Checked = false;
                    radioButton1.Checked = false;
                    radioButton3.Checked = false;
                    button1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same as textBox1_KeyPress, for textBox5 with radioButton3.
        /// </summary>
        private void textBox5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (textBox5.Text == " ")
                    return;
                if (textBox5.Text != "")
                {
                    radioButton3.Checked = true;
                    radioButton4.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    button1_Click(sender, e);
                }
            }
        }

        #region 是否为整型数

        /// <summary>
        /// Matches an optional sign followed by any number of digits, so "", "+" and "-" all pass.
        /// In .NET, \d also accepts non-ASCII decimal digits.
        /// </summary>
        public static bool IsInt(string value)
        {
            return Regex.IsMatch(value, @"^[+-]?\d*$");
        }
        #endregion

        /// <summary>
        /// On Enter the radioButton4 lookup is skipped only when the text is both non-integer and
        /// longer than 10 characters; shorter non-integer text still searches. Then, for every key,
        /// non-digit non-control keys are swallowed. Enter, being a control character, passes.
        /// </summary>
        private void textBox6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (textBox6.Text == " ")
                    return;
                if (textBox6.Text != "")
                {
                    if (!IsInt(textBox6.Text.Trim()) && textBox6.Text.Trim().Length > 10)
                        return;
                    else
                    {
                        radioButton4.Checked = true;
                        radioButton1.Checked = false;
                        radioButton2.Checked = false;
                        radioButton3.Checked = false;
                        button1_Click(sender, e);
                    }
                }
            }
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))  //判断按键是否为数字
            {
                e.Handled = true;                            //不是，则对原事件进行处理
            }
        }

        /// <summary>
        /// button1_Click runs only after F_yiwufanxi closes, because ShowDialog blocks until then.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            launder.业务管理.F_yiwufanxi yi = new launder.业务管理.F_yiwufanxi();
            yi.ShowDialog();
            radioButton1.Checked = true;
            button1_Click(sender, e);
        }

        /// <summary>
        /// Each radio button moves focus to its own box: radioButton2 to textBox4, radioButton1 to
        /// textBox1, radioButton3 to textBox5 and radioButton4 to textBox6.
        /// </summary>
        private void radioButton2_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton2.Checked==true)
            this.textBox4.Focus();
        }

        private void radioButton1_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton1.Checked==true)
            this.textBox1.Focus();
        }

        private void radioButton3_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton3.Checked==true)
            this.textBox5.Focus();
        }

        private void radioButton4_Click(object sender, System.EventArgs e)
        {
            if (this.radioButton4.Checked==true)
            this.textBox6.Focus();
        }

        /// <summary>
        /// Allows digits, control keys and at most one '.'. Symbols such as '+' fail the first
        /// test, and other punctuation such as '-' is refused in the else branch.
        /// </summary>
        private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsPunctuation(e.KeyChar) && !Char.IsControl(e.KeyChar)) //判断输入的字符是否是数字、标点、控制符
            {
                e.Handled = true;
            }
            else
            {
                if (Char.IsPunctuation(e.KeyChar)) //判断字符是否为标点
                {
                    if (e.KeyChar == '.')           //判断字符是否为小数点
                    {
                        // LastIndexOf checks the whole current text, selected part included. A
                        // second '.' is refused even when typing would replace a selected first
                        // one.
                        if (((TextBox)sender).Text.LastIndexOf('.') != -1) //判断当前文本框中已经存在的小数点数
                        {
                            e.Handled = true;                              //表示已经存在，所以不再接受字符
                        }

                    }
                    else
                    {
                        e.Handled = true; //表示当前输入的是除数字和小数点之外的其他标点，不进行处理
                    }


                }

            }
        }

        /// <summary>
        /// Refreshes label6 with the current local date and time on each tick.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            label6.Text = System.DateTime.Now.ToString();
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
        }

        private void button13_Click(object sender, System.EventArgs e)
        {
            this.shusongxian();
        }

        /// <summary>
        /// The trimmed textBox1 value is stored in the piaodan field before F_tishi opens modally.
        /// </summary>
        private void button14_Click(object sender, System.EventArgs e)
        {
            piaodan = textBox1.Text.Trim();
            F_tishi f = new F_tishi();
            f.ShowDialog();
        }
        /// <summary>
        /// KeyData equals Keys.Up only when no modifier is held, so Shift+Up and similar
        /// combinations do not run button18_Click.
        /// </summary>
        private void F_quyi_chaxun_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                this.button18_Click(sender, e);
            }
        }

    }
}
