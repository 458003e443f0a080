/*
 * Settles payment for the items loaded in dataSet1 and writes it to the ticket tables.
 * button5_Click checks the amount entered in textBox20 against what is still due and reloads the
 * items. It then prices each item with the rates in t_xitong_dazhe and updates t_shouyi_kaidan,
 * t_quzou_yiwu and t_xiaofei_jilu inside one transaction on local_class.p_con. After commit it
 * refreshes the grid, sends the amount through com_send, prints and announces the result. The
 * handlers share form state with the rest of the partial class, such as dataSet1,
 * Is_danjian_jiezhang, piaodanhao, fukuan_type and huiyuan_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;

using launder.launder_class;
using System.Data.SqlClient;


namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : Form
    {
        #region 结账 - 改
         /// <summary>
         /// Works from three text boxes: textBox3 holds the amount charged (written as
         /// yingshou_jine), txtshimoney what was already paid, and textBox20 what the customer pays
         /// now. Any return before the transaction starts leaves the database unchanged.
         /// </summary>
         private void button5_Click(object sender, EventArgs e)
         {
             // When IsBack returns true, the handler stops before any amount is read.
             if (launder.launder_class.local_class.IsBack())
             {
                 return;
             }

             float danjian_shishou_jine;
            float yingshou = 0;
            float shishou = 0;
            // Both parses run before the amount check below, so these boxes must hold numbers even
            // when checkout is refused.
            yingshou = float.Parse(txtshimoney.Text.Trim());
            // youhuihou is what is still due: the amount in textBox3 less what txtshimoney says is
            // already paid.
            double youhuihou = float.Parse(this.textBox3.Text.Trim()) - yingshou;
            ///银联卡虚拟余额

            if (this.textBox20.Text.Trim().ToString() != "0" && dataSet1.Tables[0].Rows.Count != 0)
            {
                // jine is the change, and danjian_shishou_jine is the part of the payment applied
                // to the ticket. With textBox3 at 100, txtshimoney at 30 and textBox20 at 80,
                // youhuihou is 70, jine is 10 and danjian_shishou_jine is 70.
                float jine = float.Parse(this.textBox20.Text.Trim().ToString()) - (float.Parse(this.textBox3.Text.Trim().ToString()) - yingshou);
                danjian_shishou_jine = float.Parse(this.textBox20.Text.Trim().ToString()) - jine;
                shishou= float.Parse(this.textBox20.Text.Trim());
                #region 明细    
                String sql_yu = "select * from t_shouyi_kaidan where piaodanhao='" + dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString() + "'";
                // The items are reloaded from the database before the amount check. A single item
                // is reloaded by its barcode, otherwise the whole ticket by the first row's ticket
                // number. A cancel below returns with dataSet1 already replaced.
                if (Is_danjian_jiezhang)
                {
                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());

                }
                else {

                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());
                
                }
               
                // When the payment covers the amount due, textBox20 is overwritten with the due
                // amount in two decimals. Later reads of textBox20 then see 70.00 rather than 80
                // in the example above.
                if (shishou >= youhuihou)
                {
                    this.textBox20.Text = youhuihou.ToString("F2");
                   
                    // Cancelling here returns before any database write.
                    if (MessageBox.Show("顾客付款" + shishou.ToString() + "元\n\n应找" + jine.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) { return; }
                 
                    // This payment type text reaches every update below through the @fukuan_type
                    // parameter.
                    fukuan_type = "银联卡后付款";

                }
                else
                {
                    // An underpayment is only accepted with checkBox2 ticked. In that case the
                    // whole payment counts as applied and no change is given. For example, 50 paid
                    // against 70 due applies 50, with jine 0.
                    if (checkBox2.Checked)
                    {
                        fukuan_type = "银联卡后付款优惠价";
                        danjian_shishou_jine = float.Parse(textBox20.Text.Trim().ToString());
                        jine = 0;
                        if (MessageBox.Show("顾客付款" + shishou.ToString() + "元\n\n应找" + jine.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) { return; }

                    }
                    else
                    {
                        // Without checkBox2, an underpayment stops here, before any write.
                        MessageBox.Show("付款金额不足，不能结帐！", "付款提示");
                        return;
                    }
                }
                #endregion
                #region 赠送金额扣除
                #region 打折相关
                double xiyi_dazhelv = 0;
                double zhiyi_dazhelv = 0;
                double ranse_dazhelv = 0;
                double piyi_dazhelv = 0;
                string xiyi = "";
                string zhiyi = "";
                string ranse = "";
                string piyi = "";
                string huiyuan_flag = "";
                string deadline = "";
              
                // Discount settings are read only when t_xitong_dazhe has rows. Otherwise every
                // flag stays empty and no group is discounted below. Each field is fetched by a
                // separate query.
                if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                {
                    xiyi = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi").ToString();
                    xiyi_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));
                    zhiyi = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu").ToString();
                    zhiyi_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));
                    ranse = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse").ToString();
                    ranse_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));
                    piyi = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi").ToString();
                    piyi_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));
                    deadline = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline").ToString();
                    // huiyuan_flag holds, as text, the result for rows whose start and end dates
                    // include today. The checks below treat "0" as being outside the discount
                    // period.
                    huiyuan_flag = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'").ToString();
                }
                #endregion
                // All three commands run on the shared p_con inside one transaction. The item
                // updates and the ticket record are then committed or rolled back together.
                SqlConnection cn = local_class.p_con;
                cn.Open();
                SqlTransaction str = cn.BeginTransaction();
                SqlCommand com = new SqlCommand();
                com.Transaction = str;
                com.Connection = cn;
                SqlCommand com1 = new SqlCommand();
                com1.Transaction = str;
                com1.Connection = cn;
                SqlCommand com2 = new SqlCommand();
                com2.Transaction = str;
                com2.Connection = cn;
                try
                {
                    // The shared parameters are added once per command, before the loop. Only the
                    // values of @row_piaodanhao and @tiaoxingmahao change per row, because adding
                    // them again would duplicate the names. @fukuan_type takes its value now,
                    // after the branch above has set it.
                    foreach (SqlCommand cmd in new SqlCommand[] { com, com1, com2 })
                    {
                        cmd.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                        cmd.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                        cmd.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                        cmd.Parameters.AddWithValue("@row_piaodanhao", "");
                        cmd.Parameters.AddWithValue("@tiaoxingmahao", "");
                        cmd.Parameters.AddWithValue("@yingshou_jine", textBox3.Text.Trim());
                    }
                    // Only com1 gets @shouyinyuan and @piaodanhao, for the ticket-level update
                    // after the loop.
                    com1.Parameters.AddWithValue("@shouyinyuan", launder.launder_class.local_class.login_name ?? "");
                    com1.Parameters.AddWithValue("@piaodanhao", piaodanhao ?? "");

                    // Each loaded item row is priced and written on its own. com1 runs only once,
                    // after the loop.
                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                    {
                        string jine_xiyi = "0"; string jine_shuixi = "0"; string jine_ganxi = "0"; string jine_dantang = "0"; string jine_changgui = "0"; string jine_gaobao = "0"; string jine_piyi = "0";
                        string jine_guochanjiang = "0"; string jine_jinkoujiang = "0"; string jine_qingxi = "0"; string jine_shangguang = "0";
                        string jine_yiwu = "0"; string jine_zhibu = "0"; string jine_ranse = "0"; string jine_qita = "0";
                        // Blank cells become "0" so that the double.Parse calls below do not fail
                        // on empty prices.
                        jine_changgui = LingIfBlank(dataSet1.Tables[0].Rows[i]["changguixi"]);
                        jine_ganxi = LingIfBlank(dataSet1.Tables[0].Rows[i]["ganxi"]);
                        jine_shuixi = LingIfBlank(dataSet1.Tables[0].Rows[i]["shuixi"]);
                        jine_dantang = LingIfBlank(dataSet1.Tables[0].Rows[i]["dantang"]);
                        jine_qingxi = LingIfBlank(dataSet1.Tables[0].Rows[i]["qingxi"]);
                        jine_gaobao = LingIfBlank(dataSet1.Tables[0].Rows[i]["gaobaoyang"]);
                        jine_ranse = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();
                        jine_zhibu = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                        jine_jinkoujiang = LingIfBlank(dataSet1.Tables[0].Rows[i]["jinkoujiang"]);
                        jine_guochanjiang = LingIfBlank(dataSet1.Tables[0].Rows[i]["guochanjiang"]);
                        jine_shangguang = LingIfBlank(dataSet1.Tables[0].Rows[i]["shangguang"]);
                        jine_xiyi = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                        jine_zhibu = LingIfBlank(dataSet1.Tables[0].Rows[i]["zhibu"]);
                        jine_ranse = LingIfBlank(dataSet1.Tables[0].Rows[i]["ranse"]);
                        jine_piyi = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                        jine_yiwu = LingIfBlank(dataSet1.Tables[0].Rows[i]["yiwu_danjia"]);

                        // The base price is the unit price yiwu_danjia less every itemized extra.
                        // Each extra group is then added back, either discounted or at full price.
                        jine_qita = Convert.ToString(double.Parse(jine_yiwu) - double.Parse(jine_changgui) - double.Parse(jine_ganxi) - double.Parse(jine_shuixi)
                            - double.Parse(jine_dantang) - double.Parse(jine_qingxi) - double.Parse(jine_gaobao) - double.Parse(jine_ranse) - double.Parse(jine_zhibu) - double.Parse(jine_jinkoujiang)
                            - double.Parse(jine_guochanjiang) - double.Parse(jine_shangguang));
                        if (jine_xiyi == "")
                        {
                            jine_xiyi = "0";
                        }
                        if (jine_zhibu == "")
                        {
                            jine_zhibu = "0";
                        }
                        if (jine_ranse == "")
                        {
                            jine_ranse = "0";
                        }
                        if (jine_piyi == "")
                        {
                            jine_piyi = "0";
                        }
                        if (jine_qita == "")
                        {
                            jine_qita = "0";
                        }
                        #region 打折处理
                        // Four groups are priced separately. They are washing (changguixi, ganxi,
                        // shuixi, dantang), zhibu, ranse, and piyi (qingxi, gaobaoyang,
                        // jinkoujiang, guochanjiang, shangguang).
                        double jine_xiyi_zhehou = double.Parse(jine_changgui) + double.Parse(jine_ganxi) + double.Parse(jine_shuixi) + double.Parse(jine_dantang); double jine_zhibu_zhehou = double.Parse(jine_zhibu); double jine_ranse_zhehou = double.Parse(jine_ranse);
                        double jine_piyi_zhehou = double.Parse(jine_qingxi) + double.Parse(jine_gaobao) + double.Parse(jine_jinkoujiang) + double.Parse(jine_guochanjiang) + double.Parse(jine_shangguang);
                        double jine_qita_zhehou = double.Parse(jine_qita);
                        // A group is discounted when its flag is "1" and either deadline is not
                        // "1" or today lies in a discount period. Rates are percentages, so a rate
                        // of 80 multiplies the group by 0.8.
                        if (xiyi == "1")
                        {
                            if (deadline == "1")
                            {
                                if (huiyuan_flag != "0")
                                {
                                    jine_xiyi_zhehou = xiyi_dazhelv * 0.01 * jine_xiyi_zhehou;
                                }
                                else
                                {
                                    jine_xiyi_zhehou = jine_xiyi_zhehou;
                                }
                            }
                            else
                            {
                                jine_xiyi_zhehou = xiyi_dazhelv * 0.01 * jine_xiyi_zhehou;
                            }

                        }
                        else
                        {
                            jine_xiyi_zhehou = jine_xiyi_zhehou;
                        }
                        if (zhiyi == "1")
                        {
                            if (deadline == "1")
                            {
                                if (huiyuan_flag != "0")
                                {
                                    jine_zhibu_zhehou = zhiyi_dazhelv * 0.01 * jine_zhibu_zhehou;
                                }
                                else
                                {
                                    jine_zhibu_zhehou = jine_zhibu_zhehou;
                                }
                            }
                            else
                            {
                                jine_zhibu_zhehou = zhiyi_dazhelv * 0.01 * jine_zhibu_zhehou;
                            }

                        }
                        else
                        {
                            jine_zhibu_zhehou = jine_zhibu_zhehou;
                        }
                        if (ranse == "1")
                        {
                            if (deadline == "1")
                            {
                                if (huiyuan_flag != "0")
                                {
                                    jine_ranse_zhehou = ranse_dazhelv * 0.01 * jine_ranse_zhehou;
                                }
                                else
                                {
                                    jine_ranse_zhehou = jine_ranse_zhehou;
                                }
                            }
                            else
                            {
                                jine_ranse_zhehou = ranse_dazhelv * 0.01 * jine_ranse_zhehou;
                            }

                        }
                        else
                        {
                            jine_ranse_zhehou = jine_ranse_zhehou;
                        }
                        if (piyi == "1")
                        {
                            if (deadline == "1")
                            {
                                if (huiyuan_flag != "0")
                                {
                                    jine_piyi_zhehou = piyi_dazhelv * 0.01 * jine_piyi_zhehou;
                                }
                                else
                                {
                                    jine_piyi_zhehou =jine_piyi_zhehou;
                                }
                            }
                            else
                            {
                                jine_piyi_zhehou = piyi_dazhelv * 0.01 * jine_piyi_zhehou;
                            }

                        }
                        else
                        {
                            jine_piyi_zhehou = jine_piyi_zhehou;
                        }
                        #endregion

                        // The discounted unit price is the base plus the four groups. With
                        // yiwu_danjia 60, ranse 20, a ranse rate of 50 and no other extras, the
                        // base is 40, ranse becomes 10 and zhehou_danjia is 50.
                        jine_qita_zhehou += jine_xiyi_zhehou + jine_ranse_zhehou + jine_piyi_zhehou + jine_zhibu_zhehou;
                        // Only com and com2 get this row's ticket number and barcode. com1 keeps
                        // the empty values set before the loop.
                        com.Parameters["@row_piaodanhao"].Value = dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString();
                        com.Parameters["@tiaoxingmahao"].Value = dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString();
                        com2.Parameters["@row_piaodanhao"].Value = dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString();
                        com2.Parameters["@tiaoxingmahao"].Value = dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString();
                        if (Is_danjian_jiezhang)
                        {
                            // For a single item, shishou_jine is the ticket's xiaofei_jine plus
                            // this payment. The subquery runs before com1 updates t_xiaofei_jilu
                            // after the loop, so it sees the value from before this checkout.
                            com.CommandText = "update t_shouyi_kaidan set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@row_piaodanhao)+" + danjian_shishou_jine.ToString() + ",fukuan_type=@fukuan_type,zhaoling=" + jine.ToString() + ",zhehou_danjia=" + jine_qita_zhehou.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + danjian_shishou_jine.ToString() + "' where tiaoxingmahao=@tiaoxingmahao";
                            com.ExecuteNonQuery();
                            // t_quzou_yiwu adds the current textBox20 value. After a full payment
                            // this is the due amount set above, not the cash handed over.
                            com2.CommandText = "update t_quzou_yiwu set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@row_piaodanhao)+" + float.Parse(this.textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,zhehou_danjia=" + jine_qita_zhehou.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + danjian_shishou_jine.ToString() + "',xiaofeidate='" + DateTime.Now.ToString() + "'  where tiaoxingmahao=@tiaoxingmahao";
                            com2.ExecuteNonQuery();
                        }
                        else
                        {
                            // For a whole ticket, the applied amount is added to shishou_jine.
                            // Only rows whose fukuan_type still contains 未付款 are touched, so items
                            // settled in an earlier checkout keep their values.
                            com.CommandText = "update t_shouyi_kaidan set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+" + danjian_shishou_jine.ToString() + ",zhaoling=" + jine.ToString() + ",zhehou_danjia=" + jine_qita_zhehou.ToString() + ",huiyuan_name=@huiyuan_name,fukuan_type=@fukuan_type,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                            com.ExecuteNonQuery();
                            com2.CommandText = "update t_quzou_yiwu set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+" + float.Parse(this.textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,zhehou_danjia=" + jine_qita_zhehou.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=" + huiyuan_id.ToString() + " ,xiaofeidate='" + DateTime.Now.ToString() + "'  where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                            com2.ExecuteNonQuery();
                        }
                    }
                    #region  单件结账
                    // The ticket record gets danjian_shishou_jine added to xiaofei_jine. A
                    // whole-ticket checkout also overwrites yingshou_jine with the @yingshou_jine
                    // value.
                    if (Is_danjian_jiezhang)
                    {
                        com1.CommandText = "update t_xiaofei_jilu set xiaofei_jine=xiaofei_jine+" + danjian_shishou_jine.ToString() + ",fukuan_type=@fukuan_type,xiaofeidate='" + DateTime.Now.ToString() + "',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                    }
                    else
                    {
                        com1.CommandText = "update t_xiaofei_jilu set yingshou_jine=@yingshou_jine,xiaofei_jine=xiaofei_jine+" + danjian_shishou_jine.ToString() + ",fukuan_type=@fukuan_type,xiaofeidate='" + DateTime.Now.ToString() + "',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                    }
                    #endregion
                    com1.ExecuteNonQuery();
                    str.Commit();
                    local_class.p_con.Close();
                    // This runs outside the committed transaction, as a separate call. Every paid
                    // item of the ticket takes the ticket's updated xiaofei_jine as its
                    // shishou_jine.
                    local_class.p_exen("update t_shouyi_kaidan set  shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao='" + piaodanhao + "') where piaodanhao='" + piaodanhao + "' and fukuan_type not like '%未付款%'");
                    // txtshimoney now shows textBox20. That is the due amount after a full
                    // payment, or the amount paid when checkBox2 allowed an underpayment.
                    txtshimoney.Text = this.textBox20.Text;
                    // Two command strings go out through com_send, each sent with its own length.
                    // The second carries the amount now in txtshimoney and ends with a carriage
                    // return.
                    string test1 = '\x001B'.ToString() + 's'.ToString() + '3'.ToString();
                    com_send(test1, test1.Length);
                    string str1 = '\x1b'.ToString() + 'Q'.ToString() + 'A'.ToString() + txtshimoney.Text.Trim() + '\r';
                    com_send(str1, str1.Length);
                    // fukuan_jine is read before Print and the reload below. This is the amount
                    // announced at the end.
                    string fukuan_jine = textBox20.Text;
                    local_class.message_infor("结帐成功!");
                    qianxiang = "不打开";

                     Print();
                        radioButton1.Checked = true;
                        // radioButton1 is checked first so that button1_Click searches in that
                        // mode. The grid is then rebound to the ticket typed in textBox1.
                        button1_Click(sender, e);
                        string sqli = "select * from t_shouyi_kaidan where piaodanhao =@piaodanhao ";
                        SqlCommand cmdi = new SqlCommand(sqli, local_class.p_con);
                        cmdi.Parameters.AddWithValue("@piaodanhao", textBox1.Text.Trim());
                        dataSet2 = new DataSet();
                        new SqlDataAdapter(cmdi).Fill(dataSet2, "t_shouyi_kaidan");
                        // Binding an empty table first clears the old view before the new one is
                        // set.
                        dgv_huiyuan.DataSource = new System.Data.DataTable();
                        this.dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
                        #region 播报余额

                        // The announcement always names the payment type. The amount paid,
                        // kanei_yue and zengkuan_yue are each added only when above zero.
                        String s = fukuan_type + "结账成功,";
                        if (float.Parse(fukuan_jine)>0)
                        {
                            s = s + "付款金额为" + fukuan_jine + "元";
                        }
                        if (kanei_yue > 0) {
                            s = s + "卡内余额为" + kanei_yue.ToString() + "元";
                        }
                        if (zengkuan_yue > 0) {
                            s = s + "赠款余额为" + zengkuan_yue.ToString() + "元";
                        }
                        // Speech failures are swallowed so that a checkout that has already
                        // committed is not reported as an error.
                        try
                        {
                            voiceclass voice = new voiceclass();
                            voice.playsound(s);//语音朗读 
                        }
                        catch
                        {
                        }
                        #endregion
                }
                catch
                {
                   // A committed transaction's Connection is null. Errors from the steps after
                   // Commit, such as printing or refreshing, are therefore reported without a
                   // rollback, and the written payment stays.
                   if (str.Connection != null) str.Rollback();
                   local_class.message_erro("System is error!");
                   local_class.p_con.Close();
                }
                #endregion
            }
            else
            {
                // Reached when textBox20 is exactly "0" or no item rows are loaded. Nothing is
                // written in that case.
                local_class.message_erro("请刷入金额！");
            }
        }
        #endregion
        #region 办卡 - 改
        /// <summary>
        /// Guarded by IsBack like checkout. It opens the member dialog modally and, once that
        /// closes, reloads the list through button1_Click in the radioButton1 mode.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }

            launder.会员卡管理.F_member_add f_zengsong = new launder.会员卡管理.F_member_add();
            f_zengsong.ShowDialog();
            radioButton1.Checked = true;
            button1_Click(sender, e);
        }
        #endregion
        /// <summary>
        /// Convert.ToString turns both null and DBNull into "", so both become "0". Only empty text
        /// is replaced. Whitespace or other text passes through unchanged to the callers'
        /// double.Parse.
        /// </summary>
        private static string LingIfBlank(object v)
        {
            string s = Convert.ToString(v);
            return s == "" ? "0" : s;
        }
        #region 退出
        private void exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

      
    }
}
