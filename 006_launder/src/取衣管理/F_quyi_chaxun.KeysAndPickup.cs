/*
 * Handles keyboard navigation on the pickup query form and carries out the pickup of a ticket's
 * garments. Up and Down in the search radio buttons and their paired text boxes check a radio
 * button and focus its box, which moves between search modes. textBox20's ReadOnly flag works as a
 * mode switch: key-up handlers on buttons set it, and textBox2_KeyDown reads it to decide what
 * Return, Up and Down do. The form's KeyDown closes on Escape and maps F9, F11, F12 and Q to
 * button actions while a ticket number is entered. quyi relies on dataSet2 and dataSet1 being
 * filled beforehand. It records and removes the ticket's lines in one transaction, frees rack
 * slots left empty, then refreshes the grid, prints and resets the inputs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : System.Windows.Forms.Form
    {
        private void button15_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These handlers pair radioButton1 with textBox1, radioButton2 with textBox4, radioButton3
        /// with textBox5, radioButton4 with textBox6 and radioButton5 with textBox9. From the radio
        /// buttons, Up and Down wrap round the first four pairs only, so Up here goes to the fourth
        /// pair.
        /// </summary>
        private void radioButton1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton4.Checked = true;
                textBox6.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton2.Checked = true;
                textBox4.Focus();
            }
        }

        private void radioButton2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton1.Checked = true;
                textBox1.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton3.Checked = true;
                textBox5.Focus();
            }
        }

        private void radioButton3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton2.Checked = true;
                textBox4.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton4.Checked = true;
                textBox6.Focus();
            }
        }

        private void radioButton4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton3.Checked = true;
                textBox5.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                // Down from the fourth pair wraps back to the first, closing the four-step cycle.
                radioButton1.Checked = true;
                textBox1.Focus();
            }
        }

        /// <summary>
        /// Text boxes move along a different ring than the radio buttons. textBox1 steps to
        /// textBox6 or textBox4, but textBox4, textBox5 and textBox6 also lead to the
        /// radioButton5/textBox9 pair; for example, Down from textBox6 goes to textBox9.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton4.Checked = true;
                textBox6.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton2.Checked = true;
                textBox4.Focus();
            }
        }

        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton5.Checked = true;
                textBox9.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton3.Checked = true;
                textBox5.Focus();
            }
        }

        private void textBox5_KeyDown(object sender, KeyEventArgs e)
        {
            // Up goes to the textBox9 pair, so Up from textBox4 and Up from textBox5 reach the
            // same place.
            if (e.KeyData == Keys.Up)
            {
                radioButton5.Checked = true;
                textBox9.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton4.Checked = true;
                textBox6.Focus();
            }
        }

        private void textBox6_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton1.Checked = true;
                textBox1.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton5.Checked = true;
                textBox9.Focus();
            }
        }


        private void textBox2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void button8_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing a key while button8 has focus unlocks textBox20, which switches
            // textBox2_KeyDown into its editable branch where Return runs the cash settlement.
            if (button8.Focused)
            {
                textBox20.ReadOnly = false;
            }
        }

        private void button3_KeyUp(object sender, KeyEventArgs e)
        {
            // The focus test is on bt_xianjinjiezhang; when it has focus on key release, textBox20
            // becomes editable and takes focus so an amount can be typed.
            if (bt_xianjinjiezhang.Focused)
            {
                textBox20.ReadOnly = false;
                textBox20.Focus();
            }
        }

        /// <summary>
        /// Keys are routed by which panel is showing; the two panel checks are independent, so both
        /// can act on one key press.
        /// </summary>
        private void textBox2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (gbyouhuika.Visible == true)
            {
                // There is no key test here: any key while gbyouhuika is showing runs
                // button17_Click, provided button17 is enabled.
                if (button17.Enabled)
                {
                    button17_Click(sender, e);
                }
            }
            if (gbmoney.Visible == true)
            {
                // In read-only mode, Return runs button5_Click, and Up or Down move focus to the
                // buttons whose key-up handlers unlock textBox20.
                if (textBox20.ReadOnly == true)
                {
                    if (e.KeyData == Keys.Return)
                    {
                        if (button5.Enabled)
                        {
                            button5_Click(sender, e);
                        }
                    }
                    if (e.KeyData == Keys.Down)
                    {
                        button8.Focus();
                    }
                    if (e.KeyData == Keys.Up)
                    {
                        bt_xianjinjiezhang.Focus();
                    }
                }
                if (textBox20.ReadOnly == false)
                {
                    // In editable mode, Return runs the cash settlement through button3_Click,
                    // guarded by bt_xianjinjiezhang being enabled.
                    if (e.KeyData == Keys.Return)
                    {
                        if (bt_xianjinjiezhang.Enabled)
                        {
                            button3_Click(sender, e);
                        }
                    }
                    
                    // Down relocks textBox20 and keeps focus on it, so the next Return goes to
                    // button5 instead of the settlement.
                    if (e.KeyData == Keys.Down)
                    {
                        textBox20.ReadOnly = true;
                        textBox20.Focus();
                    }
                    if (e.KeyData == Keys.Up)
                    {
                        button19.Focus();
                    }
                }
            }
        }

        private void button5_KeyUp(object sender, KeyEventArgs e)
        {
            // A key on button5 relocks textBox20 and focuses it, returning textBox2_KeyDown to its
            // read-only branch.
            if (button5.Focused)
            {
                textBox20.ReadOnly = true;
                textBox20.Focus();
            }
        }

        /// <summary>
        /// KeyData includes modifiers, so Shift+Q, Ctrl+F9 and similar combinations match none of
        /// these tests.
        /// </summary>
        private void F_quyi_chaxun_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Escape)
            {
                // Close does not end this method; the tests below still run for the same key.
                Close();
            }
            if (gbclose.Visible == true)
            {
                // Return in one of the search boxes or in tb_saotiaoma ends handling here.
                if (e.KeyData == Keys.Return)
                {
                    if (textBox1.Focused || textBox6.Focused || textBox9.Focused || textBox4.Focused || textBox5.Focused || tb_saotiaoma.Focused)
                    {
                        return;
                    }
                }
            }
            if (gbclose.Visible == true)
            {
                // The shortcuts work only while textBox1 holds an entry: empty text and a single
                // space are rejected, but two spaces pass. Text in the other search boxes does not
                // count.
                if (textBox1.Text != "")
                {
                    if (textBox1.Text != " ")
                    {
                        if (e.KeyData == System.Windows.Forms.Keys.F9)
                        {
                            button6_Click(sender, e);
                        }
                        if (e.KeyData == System.Windows.Forms.Keys.F11)
                        {
                            button13_Click(sender, e);
                        }
                        if (e.KeyData == System.Windows.Forms.Keys.F12)
                        {
                            bt_quyi_Click(sender, e);
                        }
         
                        if (e.KeyData == System.Windows.Forms.Keys.Q)
                        {
                            // Q runs button14_Click only while button14 is visible; quyi hides
                            // button14 again after a pickup.
                            if (button14.Visible == true)
                            {
                                button14_Click(sender, e);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Completes pickup for the ticket in textBox1. If the earlier search left dataSet2 empty,
        /// nothing happens: no prompt and no reset of the inputs.
        /// </summary>
        private void quyi()
        {

            if (dataSet2.Tables[0].Rows.Count == 0)
            {
                return;

            }
            // Cancel leaves everything unchanged, including the inputs.
            if (MessageBox.Show("确认已从挂点上取到所有衣服了吗？", "取衣提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;

            // Reloads the open lines of the entered ticket number only, matched exactly, so that a
            // short entry never collects the lines of other tickets that end with it.
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao='" + textBox1.Text.Trim().Replace("'", "''") + "' ", "t_shouyi_kaidan");

            if (dataSet2.Tables[0].Rows.Count != 0)
            {
                // yijiahao collects the t_quyu_yijiahao ids of the slots this ticket uses;
                // clearing it keeps ids from an earlier pickup out of the release loop after
                // Commit.
                yijiahao.Clear();
                //反挂架,修改状态（反挂架表）
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                {
                    if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "")
                    {
                        // Empty and "0" mean the line is on no slot. The number is parsed as a
                        // long before it goes into the SQL, so "007" is looked up as 7. A slot
                        // shared by several lines is added once per line.
                        if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                        {
                            yijiahao.Add(local_class.p_fieldvalue("select * from t_quyu_yijiahao where quyu_yijiahao=" + long.Parse(dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString()) + " and quyu_mingcheng='" + dataSet2.Tables[0].Rows[i]["quyu_mingcheng"].ToString().Replace("'", "''") + "'", "t_quyu_yijiahao", "id"));
                        }

                    }
                }


                // The shared connection is opened here and closed on each exit path below; the
                // slot lookups above run through other calls before it is opened.
                local_class.p_con.Open();
                SqlTransaction trans = local_class.p_con.BeginTransaction();
                SqlCommand cmd = new SqlCommand();
                cmd.Transaction = trans;
                cmd.Connection = local_class.p_con;
                SqlCommand cmd1 = new SqlCommand();
                cmd1.Transaction = trans;
                cmd1.Connection = local_class.p_con;
                SqlCommand cmd2 = new SqlCommand();
                cmd2.Transaction = trans;
                cmd2.Connection = local_class.p_con;


                try
                {
                    // Each row's values are parsed before its commands run. A parse failure on any
                    // line lands in the catch and rolls back every line of the ticket already
                    // processed.
                    for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                    {
                        string tiaoxingmahao2 = dataSet2.Tables[0].Rows[i]["tiaoxingmahao"].ToString();
                        string yiwu_name = dataSet2.Tables[0].Rows[i]["yiwu_name"].ToString();
                        string yiwu_color = dataSet2.Tables[0].Rows[i]["yiwu_color"].ToString();
                        string yiwu_wangge = dataSet2.Tables[0].Rows[i]["yiwu_wangge"].ToString();
                        float yiwu_danjia = float.Parse(dataSet2.Tables[0].Rows[i]["yiwu_danjia"].ToString());
                        long huiyuan_id = long.Parse(dataSet2.Tables[0].Rows[i]["huiyuan_id"].ToString());
                        string server_type = dataSet2.Tables[0].Rows[i]["server_type"].ToString();
                        string piaodanhao = dataSet2.Tables[0].Rows[i]["piaodanhao"].ToString();
                        string shouyinyuan = dataSet2.Tables[0].Rows[i]["shouyinyuan"].ToString();
                        string jiaojieyuan = dataSet2.Tables[0].Rows[i]["jiaojieyuan"].ToString();
                        string jieshouyuan = dataSet2.Tables[0].Rows[i]["jieshouyuan"].ToString();
                        string shouyi_date = dataSet2.Tables[0].Rows[i]["shouyi_date"].ToString();
                        string fasong_date = dataSet2.Tables[0].Rows[i]["fasong_date"].ToString();
                        string jieshou_date = dataSet2.Tables[0].Rows[i]["jieshou_date"].ToString();
                        string quyi_date = dataSet2.Tables[0].Rows[i]["quyi_date"].ToString();
                        string fukuan_type = dataSet2.Tables[0].Rows[i]["fukuan_type"].ToString();
                        string dianming = dataSet2.Tables[0].Rows[i]["dianming"].ToString();
                        float yingshou_jine =float.Parse( dataSet2.Tables[0].Rows[i]["yingshou_jine"].ToString());
                        float shishou_jine = float.Parse(dataSet2.Tables[0].Rows[i]["shishou_jine"].ToString());

                        // Stamps the logged-in user and the current time, as local-format strings,
                        // on the t_quzou_yiwu row with the same barcode. If no row matches,
                        // nothing is updated and no error is raised.
                        cmd.CommandText = "update t_quzou_yiwu set quyiyuan=@quyiyuan,quyi_shijian=@quyi_shijian,quyi_date=@quyi_date where tiaoxingmahao=@tiaoxingmahao";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@quyiyuan", local_class.login_name.ToString());
                        cmd.Parameters.AddWithValue("@quyi_shijian", DateTime.Now.ToString());
                        cmd.Parameters.AddWithValue("@quyi_date", DateTime.Now.ToString());
                        cmd.Parameters.AddWithValue("@tiaoxingmahao", tiaoxingmahao2);
                        cmd.ExecuteNonQuery();
                        //删除收衣单表中的数据------------------
                        cmd1.CommandText = "delete from t_shouyi_kaidan where tiaoxingmahao=@tiaoxingmahao ";
                        // Deleting the line from t_shouyi_kaidan removes it from the open list;
                        // the slot check after Commit counts on this.
                        cmd1.Parameters.Clear();
                        cmd1.Parameters.AddWithValue("@tiaoxingmahao", tiaoxingmahao2);
                        cmd1.ExecuteNonQuery();
                    }
                    // The update and delete for all lines commit together, or none of them do.
                    trans.Commit();
                    local_class.p_con.Close();

                    //衣架编号修改
                    for (int i = 0; i < yijiahao.Count; i++)
                    {
                        // Each slot's number and area are read back by id in two queries. For
                        // example, if the ticket used slot 12 of area A and another ticket still
                        // has a line there, the slot stays occupied; otherwise it is marked 未占用.
                        int d = Convert.ToInt32(yijiahao[i].ToString());
                        quyu_yijiahao = local_class.p_fieldvalue("select * from t_quyu_yijiahao where id=" + d.ToString() + "", "t_quyu_yijiahao", "quyu_yijiahao");
                        quyu_mingcheng = local_class.p_fieldvalue("select * from t_quyu_yijiahao where id=" + d.ToString() + "", "t_quyu_yijiahao", "quyu_mingcheng");
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quyu_yijiahao='" + quyu_yijiahao.Replace("'", "''") + "' and quyu_mingcheng='" + quyu_mingcheng.Replace("'", "''") + "'") == 0)
                        {
                            // Each slot release runs outside the transaction as its own statement.
                            string sql = "update t_quyu_yijiahao set zhanyong='未占用' where id=" + long.Parse(yijiahao[i].ToString()) + "";
                            local_class.p_exen(sql);
                        }

                    }


                }
                catch
                {
                    // This catch also covers the slot loop, which runs after Commit. A failure
                    // there skips Rollback, since the transaction has already been committed.
                    if (trans.Connection != null) trans.Rollback();
                    // After a failure the grid and inputs keep their state, so the pickup can be
                    // tried again.
                    local_class.message_erro("System is error!");
                    local_class.p_con.Close();
                    return;
                }

                // Unlike the exact reload above, this query matches by suffix. The grid shows
                // every open line whose ticket ends with the entry, newest id first.
                dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "'  order by id desc", "t_shouyi_kaidan");
                dgv_huiyuan.DataSource = new System.Data.DataTable();
                dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
                // dataSet1 is filled elsewhere; button9 is disabled only when neither data set has
                // rows.
                if (dataSet1.Tables[0].Rows.Count == 0 && dataSet2.Tables[0].Rows.Count == 0)
                {

                    button9.Enabled = false;

                }
                try
                {
                    piaodanhao = textBox1.Text.Trim();
                    // These returns skip the resets at the end of the method, leaving textBox20
                    // and the search boxes as they are.
                    if (textBox1.Text == "")
                    {
                        return;
                    }
                    if (textBox1.Text == " ")
                    {
                        return;
                    }
                    // With no rows in dataSet1, the entry is cleared and focus returned without
                    // printing.
                    if (dataSet1.Tables[0].Rows.Count == 0)
                    {
                        textBox1.Text = "";
                        button14.Visible = false;
                        button14.Enabled = true;
                        textBox1.Focus();

                        return;
                    }
                    // A receipt prints only when v_shouyi_kaidan still returns quzou=0 rows for
                    // this exact ticket. The print form is modal, so the drawer step waits until
                    // it closes.
                    if (local_class.p_dataIsNull("select * from v_shouyi_kaidan where quzou=0 and piaodanhao='" + piaodanhao.Replace("'", "''") + "'") != 0)
                    {
                        F_quyi_print F_shangyipin_print = new F_quyi_print();
                        F_shangyipin_print.ShowDialog();

                        if (qianxiang == "打开")
                        {
                            // Both conditions must hold: qianxiang equals 打开, and the ifview value
                            // read from chuansongdai contains 是.
                            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                            {
                                Comment.OpenQianXiang();
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception in this block, including a failed query, is reported as a
                    // printer setting error, and the resets below are skipped.
                    local_class.message_erro("打印机设置错误!");
                    return;
                }
                textBox1.Text = "";
                textBox20.Text = "";
                // textBox3 is reset to "0" rather than emptied.
                textBox3.Text = "0";

                textBox4.Text = "";
                textBox5.Text = "";
                textBox6.Text = "";
            }


            // This is reached both after a completed pickup and when the exact reload found no
            // lines; in the second case the transaction and printing are skipped.
            textBox1.Text = "";
            button14.Visible = false;
            button14.Enabled = true;
            textBox1.Focus();
        }
    }
}
