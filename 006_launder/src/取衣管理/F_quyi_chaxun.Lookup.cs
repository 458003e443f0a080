/*
 * Handles one pickup lookup on the form. A single click handler reads whichever search mode is
 * checked: ticket number, member card, name, phone or item barcode. It turns the typed text into
 * the query `sql1` for items whose `quzou` is 0, then fills the member details, amounts, item
 * list, grid and button visibility from that query. The fields `sql1` and `huiyuan_id` carry the
 * search result from the branch that sets them into all the later steps. When a card, name or
 * phone matches tickets, the modal `F_huiyuanpiaodan` dialog is shown, and the ticket it leaves in
 * its static fields is used. Results are also left in fields such as `piaodanhao`, `tiaomahao`,
 * `hejijine`, `Is_weifukuan` and the static `XmlClass` values for other handlers to read.
 */
using launder.launder_class;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;


namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs one full search. The first block resets state, then exactly one branch of the
        /// radio-button chain builds `sql1` and sets `huiyuan_id`. If `sql1` returns rows, the fill
        /// block sets amounts and panels depending on whether any row is unpaid. After that the
        /// list, grid and button states are refreshed. Every early `return` leaves the list and
        /// grid as they were from the previous search.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Clears the previous search's flags and query so that the later `sql1 == ""` test and
            // the `huiyuan_id != 0` tests reflect only this click.
            checkBox2.Checked = false;
            sql1 = "";
            huiyuan_id = 0;

            // Column 5 is shrunk to zero further down when the `show_guadian` setting is "False".
            // Restoring it to 100 here undoes that hiding from an earlier search.
            listview_chaxun.Columns[5].Width = 100;
            Is_danjian_jiezhang = false;
            string show_guadian = "";
            Is_weifukuan = false;
            //根据票单号查询
            if (radioButton1.Checked == true && textBox1.Text != "" && textBox1.Text != " ")
            {
                if (textBox1.Text == " " || textBox1.Text == "") return;
                // Uses a contains match on the ticket number and loads every row, collected or
                // not, so the code can tell an unknown ticket apart from one whose items are all
                // taken.
                string sql_dj_twmahao = "select * from t_shouyi_kaidan where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%'";
                dataSet2 = local_class.p_dataset(sql_dj_twmahao, "t_shouyi_kaidan");
                // `p_dataset` can return a set with no tables or a table with no rows. Both cases
                // are treated as an unknown ticket.
                if (dataSet2.Tables.Count == 0)
                {
                    local_class.message_infor("票单号有误，请您重新核对！");
                    return;
                }
                if (dataSet2.Tables[0].Rows.Count == 0)
                {
                    local_class.message_infor("票单号有误，请您重新核对！");
                    return;
                }
                if (dataSet2.Tables[0].Rows.Count > 0)
                {
                    // Counts collected rows. For example, 3 rows with `quzou` "1", "1", "1" give 3
                    // == 3, so the handler reports everything as taken and stops. With "1", "0",
                    // "1" the count is 2, so the search continues.
                    int count_status = 0;
                    for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                    {
                        if (dataSet2.Tables[0].Rows[i]["quzou"].ToString() == "1")
                        {
                            count_status += 1;
                        }

                    }
                    if (count_status == dataSet2.Tables[0].Rows.Count)
                    {
                        local_class.message_infor("此衣物已经取走!");
                        return;

                    }
                }
                else
                {
                    MessageBox.Show("此票单号暂无衣服可取。或手机号不正确");
                }
                // `like '%text'` has no trailing wildcard, so this is a suffix match: typing the
                // last digits of a ticket finds it. The values come from the first returned row.
                if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'") != 0)
                {
                    // `textBox1` is overwritten with the full ticket number first. The next three
                    // queries re-read `textBox1`, so they already search with that full number.
                    textBox1.Text = local_class.p_fieldvalue("select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "piaodanhao").ToString();
                    huiyuan_id = Int64.Parse(local_class.p_fieldvalue("select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "huiyuan_id").ToString());
                    sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'";
                    // Puts the barcode of the first uncollected item on that ticket into the
                    // barcode box. It uses a contains match rather than the suffix match above.
                    textBox6.Text = local_class.p_fieldvalue("select tiaoxingmahao from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%'", "t_shouyi_kaidan", "tiaoxingmahao").ToString();
                }
                else
                {
                    // Reached when no uncollected row ends with the typed text. If no row at all
                    // ends with it, the handler ends here, after the check below.
                    if (local_class.p_dataIsNull("select id from t_shouyi_kaidan where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'") == 0)
                    {
                        if (local_class.p_dataIsNull("select id from t_quzou_yiwu where not exists(select id from t_shouyi_kaidan where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%')") != 0)//检索已取走衣物
                        {
                            // The `1=2` condition returns the table's columns with no rows, which
                            // empties the list view before the message is shown.
                            sql1 = "select * from t_shouyi_kaidan where  1=2 ";
                            dataSet1 = local_class.p_dataset(sql1, "t_shouyi_kaidan");
                            LoadListView(dataSet1);
                            local_class.message_infor("此衣物已经取走!");
                            textBox1.SelectAll();
                        }
                        return;
                    }
                    // Rows ending with the text exist but none is uncollected. The ticket and
                    // member id still come from the first such row. Because `sql1` keeps the
                    // `quzou=0` filter, it can return nothing, in which case the fill block below
                    // is skipped.
                    textBox1.Text = local_class.p_fieldvalue("select piaodanhao from t_shouyi_kaidan where  piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "piaodanhao").ToString();
                    huiyuan_id = Int64.Parse(local_class.p_fieldvalue("select huiyuan_id from t_shouyi_kaidan where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "huiyuan_id").ToString());
                    sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "'";
                }
                piaodanhao = textBox1.Text.Trim();
            }
            else if (radioButton5.Checked == true && textBox9.Text != "" && textBox9.Text != " ")//会员卡号
            {
                // The card search goes through the view `v_piaodan`, which carries
                // `huiyuan_kahao`, and compares the card number exactly.
                string sql_huiyuankahao = "select * from v_piaodan where quzou=0  and huiyuan_kahao ='" + Sql_text(textBox9.Text.Trim().ToString()) + "'";
                if (local_class.p_dataIsNull(sql_huiyuankahao) != 0)
                {
                    if (int.Parse(local_class.p_fieldvalue("select count(piaodanhao) as num from v_piaodan where quzou=0  and huiyuan_kahao = '" + Sql_text(textBox9.Text.Trim().ToString()) + "'", "v_piaodan", "num").ToString()) >= 1)
                    {
                        // The dialog is modal and reports back through the static fields
                        // `huiyuan_id` and `piaodanhao`. A zero id or an empty ticket is taken as
                        // no selection, so the state is cleared and the handler stops before
                        // touching the form.
                        F_huiyuanpiaodan F = new F_huiyuanpiaodan(this);
                        F.ShowDialog();
                        if (F_huiyuanpiaodan.huiyuan_id != 0 && F_huiyuanpiaodan.piaodanhao != "")
                        {
                            huiyuan_id = F_huiyuanpiaodan.huiyuan_id;
                            sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao ='" + Sql_text(F_huiyuanpiaodan.piaodanhao) + "'";
                        }
                        else
                        {
                            huiyuan_id = 0;
                            sql1 = "";
                            return;
                        }
                    }
                    else
                    {
                        // Finds the member id from the card table, limited to members with at
                        // least one row in `t_shouyi_kaidan`. A null result ends the handler with
                        // nothing loaded.
                        object huiyuan_id_tmp = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao = '" + Sql_text(textBox9.Text.Trim().ToString()) + "' and (id in (select huiyuan_id from t_shouyi_kaidan))", "t_huiyuan_faka", "id");
                        if (huiyuan_id_tmp == null) return;
                        huiyuan_id = Int64.Parse(huiyuan_id_tmp.ToString());
                        sql1 = "select * from t_shouyi_kaidan where quzou=0  and huiyuan_id ='" + huiyuan_id.ToString() + "'";
                    }
                }
                else
                {
                    MessageBox.Show("此卡号暂无衣服可取。或手机号不正确");
                }
            }
            else if (radioButton2.Checked == true && textBox4.Text != "" && textBox4.Text != " ")//姓名
            {
                // The name search matches `huiyuan_name` exactly, so partial names find nothing.
                string sql_name = "select * from t_shouyi_kaidan where quzou=0  and huiyuan_name = '" + Sql_text(textBox4.Text.Trim().ToString()) + "'";
                if (local_class.p_dataIsNull(sql_name) != 0)
                {
                    if (int.Parse(local_class.p_fieldvalue("select count(piaodanhao) as num from t_shouyi_kaidan where quzou=0  and huiyuan_name = '" + Sql_text(textBox4.Text.Trim().ToString()) + "'", "t_shouyi_kaidan", "num").ToString()) >= 1)
                    {
                        F_huiyuanpiaodan F = new F_huiyuanpiaodan(this);
                        F.ShowDialog();
                        if (F_huiyuanpiaodan.huiyuan_id != 0 && F_huiyuanpiaodan.piaodanhao != "")
                        {
                            huiyuan_id = F_huiyuanpiaodan.huiyuan_id;
                            sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao ='" + Sql_text(F_huiyuanpiaodan.piaodanhao) + "'";
                        }
                        else
                        {
                            huiyuan_id = 0;
                            sql1 = "";
                            return;
                        }
                    }
                    else
                    {
                        sql1 = "select * from t_shouyi_kaidan where quzou=0  and huiyuan_name = '" + Sql_text(textBox4.Text.Trim().ToString()) + "'";
                    }
                }
                else
                {
                    MessageBox.Show("此姓名暂无衣服可取。或手机号不正确");
                }
            }
            else if (radioButton3.Checked == true && textBox5.Text != "" && textBox5.Text != " ")//手机号
            {
                string sql_mobile = "select * from t_shouyi_kaidan where quzou=0  and huiyuan_shouji = '" + Sql_text(textBox5.Text.Trim().ToString()) + "'";
                if (local_class.p_dataIsNull(sql_mobile) != 0)
                {
                    // Counts distinct tickets for the phone number, so several items on one ticket
                    // count once.
                    if (int.Parse(local_class.p_fieldvalue("select count(distinct piaodanhao) as num from t_shouyi_kaidan where quzou=0  and huiyuan_shouji = '" + Sql_text(textBox5.Text.Trim().ToString()) + "'", "t_shouyi_kaidan", "num").ToString()) >= 1)
                    {
                        F_huiyuanpiaodan F = new F_huiyuanpiaodan(this);
                        F.ShowDialog();
                        if (F_huiyuanpiaodan.huiyuan_id != 0 && F_huiyuanpiaodan.piaodanhao != "")
                        {
                            huiyuan_id = F_huiyuanpiaodan.huiyuan_id;
                            sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao ='" + Sql_text(F_huiyuanpiaodan.piaodanhao) + "'";
                        }
                        else
                        {
                            huiyuan_id = 0;
                            sql1 = "";
                            return;
                        }
                    }
                    else
                    {
                        // The existence query already selects the uncollected rows for this phone,
                        // so it is reused as `sql1`.
                        sql1 = sql_mobile;
                    }
                }
                else
                {
                    MessageBox.Show("此手机号暂无衣服可取。或手机号不正确");
                }
            }
            else if (radioButton4.Checked == true && textBox6.Text != "" && textBox6.Text != " ")
            {
                // Returns only when the text is both rejected by `IsInt` and longer than 10
                // characters. For example, "ABCDEFGHIJK" (11 characters, non-numeric) stops here,
                // while "AB12" continues.
                if (!IsInt(textBox6.Text.Trim()) && textBox6.Text.Trim().Length > 10) return;
                // This flag switches the amount block to per-item values, and it later hides
                // `btnXiyijuan`, `button5` and `button12`.
                Is_danjian_jiezhang = true;//单件结帐
                //查询送洗衣物
                if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quzou=0  and tiaoxingmahao = '" + Sql_text(textBox6.Text.Trim()) + "'") != 0)
                {
                    huiyuan_id = Int64.Parse(local_class.p_fieldvalue("select * from t_shouyi_kaidan where quzou=0  and tiaoxingmahao = '" + Sql_text(textBox6.Text.Trim()) + "'", "t_shouyi_kaidan", "huiyuan_id").ToString());
                    sql1 = "select * from t_shouyi_kaidan where quzou=0  and tiaoxingmahao ='" + Sql_text(textBox6.Text.Trim().ToString()) + "'";

                }
                else
                {
                    // Falls back to a contains match. The first match's full barcode replaces the
                    // typed text, and `sql1` then suffix-matches that full code.
                    if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quzou=0  and tiaoxingmahao like '%" + Sql_text(textBox6.Text.Trim()) + "%'") != 0)
                    {
                        textBox6.Text = local_class.p_fieldvalue("select tiaoxingmahao from t_shouyi_kaidan where quzou=0  and tiaoxingmahao like '%" + Sql_text(textBox6.Text.Trim()) + "%'", "t_shouyi_kaidan", "tiaoxingmahao").ToString();
                    }
                    else
                    {
                        MessageBox.Show("此衣物号暂无衣服可取。或手机号不正确");
                        return;
                    }
                    sql1 = "select * from t_shouyi_kaidan where quzou=0  and tiaoxingmahao like '%" + Sql_text(textBox6.Text.Trim()) + "'";
                }
                // `tiaomahao` keys the per-item price lookups and the remaining-balance sum
                // further down.
                tiaomahao = textBox6.Text.Trim();
            }
            else
            {
                // Reached when no mode is checked, or when the checked mode's box is empty or a
                // single space.
                return;
            }
            // The card, name and phone branches leave `sql1` empty after their "nothing to
            // collect" message, so the handler stops here without reloading the list.
            if (sql1 == "") return;
            if (local_class.p_dataIsNull(sql1) != 0)
            {
                // The first row of `sql1` decides the ticket for everything that follows. For a
                // barcode search this puts the item's ticket number into `textBox1`.
                textBox1.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "piaodanhao").ToString();
                piaodanhao = textBox1.Text.Trim();
                button9.Enabled = true;
                // Copies the member's name and phone into the search boxes. If no member row has
                // this id, for example when `huiyuan_id` is 0, the boxes keep whatever was typed.
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where id =" + huiyuan_id.ToString()) != 0)
                {
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name").ToString() != "")
                    {
                        textBox4.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name").ToString();
                    }
                    else
                    {
                        textBox4.Text = "";
                    }
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji").ToString() != "")
                    {
                        textBox5.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji").ToString();
                    }
                    else
                    {
                        textBox5.Text = "";
                    }
                }

                // `hejijine` is the sum of `yiwu_danjia` in `t_quzou_yiwu` over tickets containing
                // the ticket text. It is shown as the total only for whole-ticket searches.
                hejijine = Double.Parse(local_class.p_fieldvalue("select sum(yiwu_danjia) as hejijine from t_quzou_yiwu where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%'", "t_shouyi_kaidan", "hejijine").ToString());
                // For a single item, the amounts come from that item's row. For example,
                // `zhehou_danjia` 45 gives `textBox3` "45.00". An empty `danjian_shishou_jine`
                // becomes "0". An unpaid `fukuan_type` forces the received amount to "0" whatever
                // is stored.
                if (Is_danjian_jiezhang)
                {
                    textBox3.Text = double.Parse(local_class.p_fieldvalue("select * from t_shouyi_kaidan where tiaoxingmahao='" + Sql_text(tiaomahao) + "'", "t_shouyi_kaidan", "zhehou_danjia")).ToString("F2");
                    string shishou_jine = local_class.p_fieldvalue("select * from t_shouyi_kaidan where tiaoxingmahao='" + Sql_text(tiaomahao) + "'", "t_shouyi_kaidan", "danjian_shishou_jine");
                    if (shishou_jine == "") shishou_jine = "0";
                    tb_hejijine.Text = double.Parse(local_class.p_fieldvalue("select * from t_shouyi_kaidan where tiaoxingmahao='" + Sql_text(tiaomahao) + "'", "t_shouyi_kaidan", "yiwu_danjia")).ToString("F2");
                    string fukuan_type = local_class.p_fieldvalue("select fukuan_type from t_shouyi_kaidan where tiaoxingmahao='" + Sql_text(tiaomahao) + "'", "t_shouyi_kaidan", "fukuan_type");
                    if (fukuan_type.IndexOf("未付款") != -1)
                    {
                        txtshimoney.Text = "0";
                    }
                    else
                    {
                        txtshimoney.Text = double.Parse(shishou_jine).ToString("F2");
                    }
                }
                else
                {
                    // The amount already received is summed only over rows whose payment type is
                    // not unpaid. It is filtered by ticket text, or by member id when the ticket
                    // box is empty.
                    string sql_shishoujine = " select sum(danjian_shishou_jine)as shishou_jine  from t_quzou_yiwu ";
                    string shouyijine = "0";
                    if (textBox1.Text.Trim() != "")
                    {
                        sql_shishoujine = sql_shishoujine + " where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%'  and fukuan_type not like '%未付款%'";
                    }
                    else
                    {
                        sql_shishoujine = sql_shishoujine + " where huiyuan_id='" + this.huiyuan_id.ToString() + "'  and fukuan_type not like '%未付款%'";
                    }
                    if (local_class.p_dataIsNull(sql_shishoujine) != 0)
                    {
                        shouyijine = local_class.p_fieldvalue(sql_shishoujine, "t_quzou_yiwu", "shishou_jine");
                    }
                    else
                    {
                        shouyijine = "0";
                    }
                    // The barcode and the amount due are taken from the first row of `sql1`.
                    this.textBox6.Text = local_class.p_fieldvalue(sql1, "t_quzou_yiwu", "tiaoxingmahao");
                    this.textBox3.Text = double.Parse(local_class.p_fieldvalue(sql1, "t_quzou_yiwu", "yingshou_jine")).ToString("F2");
                    if (shouyijine != "" && shouyijine != null)
                    {
                        this.txtshimoney.Text = shouyijine;
                    }
                    else
                    {
                        this.txtshimoney.Text = "0";
                    }

                    tb_hejijine.Text = hejijine.ToString("F2");
                }

                // Fills the member panel only when a member id was found. Rows without a member
                // leave these boxes as they were from the previous search.
                if (huiyuan_id != 0)
                {
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name") != "")
                    {
                        this.txtname.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name");
                    }
                    else
                    {
                        this.txtname.Text = "";
                    }
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "chuzhika_type") != "")
                    {
                        this.kalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "chuzhika_type");
                    }
                    else
                    {
                        this.kalei.Text = "";
                    }
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji") != "")
                    {
                        this.txtphone.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji");
                    }
                    else
                    {
                        this.txtphone.Text = "";
                    }
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kahao") != "")
                    {
                        this.txtcard.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kahao");
                    }
                    else
                    {
                        this.txtcard.Text = "";
                    }
                    if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kazhong") != "")
                    {
                        this.txtkalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kazhong");
                    }
                    else
                    {
                        this.txtkalei.Text = "";
                    }
                    // The discount rate `ka_dazelv` comes from the view `v_huiyuan_faka`. If the
                    // member has no row there, the box is cleared.
                    if (local_class.p_dataIsNull("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString()) != 0)
                    {
                        if (local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString(), "v_huiyuan_faka", "ka_dazelv") != "")
                        {
                            this.txtbili.Text = local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString(), "v_huiyuan_faka", "ka_dazelv");
                        }
                        else
                        {
                            this.txtbili.Text = "";
                        }
                    }
                    else
                    {
                        this.txtbili.Text = "";
                    }
                    // The payment type shown is the first row's. Later steps test this box for the
                    // unpaid marker to decide whether to apply the member discount.
                    if (local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type") == "")
                    {
                        this.txttype.Text = "";
                    }
                    else
                    {
                        this.txttype.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type");
                    }



                }

                // Appending an `and` condition works because every `sql1` that reaches here
                // already has a `where` clause. One unpaid row is enough to mark the whole result
                // unpaid.
                if (local_class.p_dataIsNull(sql1 + "  and  fukuan_type like '%未付款%'") != 0)
                    Is_weifukuan = true;
                if (Is_weifukuan == true)
                {
                    local_class.message_infor("此票单号未结帐，请结帐后才能取衣!");
                    // When the `show_guadian` setting is the string "False", column 5 of the list
                    // is hidden by giving it zero width.
                    if (local_class.p_fieldvalue("select show_guadian from chuansongdai", "chuansongdai", "show_guadian") != null)
                    {
                        string guadian = local_class.p_fieldvalue("select show_guadian from chuansongdai", "chuansongdai", "show_guadian").ToString();
                        if (guadian == "False")
                        {
                            listview_chaxun.Columns[5].Width = 0;
                        }
                    }
                    string kazhong;
                    string ka_name;
                    // The card type is read even when `huiyuan_id` is 0. It decides which payment
                    // panel is shown below.
                    kazhong = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "kazhong");
                    ka_name = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "ka_name");
                    if (huiyuan_id != 0)
                    {
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name") != "")
                        {
                            this.txtname.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_name");
                        }
                        else
                        {
                            this.txtname.Text = "";
                        }
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "chuzhika_type") != "")
                        {
                            this.kalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "chuzhika_type");
                        }
                        else
                        {
                            this.kalei.Text = "";
                        }
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji") != "")
                        {
                            this.txtphone.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "huiyuan_shouji");
                        }
                        else
                        {
                            this.txtphone.Text = "";
                        }
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kahao") != "")
                        {
                            this.txtcard.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kahao");
                        }
                        else
                        {
                            this.txtcard.Text = "";
                        }
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kazhong") != "")
                        {
                            this.txtkalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id.ToString(), "t_huiyuan_faka", "kazhong");
                        }
                        else
                        {
                            this.txtkalei.Text = "";
                        }
                        if (local_class.p_dataIsNull("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString()) != 0)
                        {
                            if (local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString(), "v_huiyuan_faka", "ka_dazelv") != "")
                            {
                                this.txtbili.Text = local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id.ToString(), "v_huiyuan_faka", "ka_dazelv");
                            }
                            else
                            {
                                this.txtbili.Text = "";
                            }
                        }
                        else
                        {
                            this.txtbili.Text = "";
                        }
                        if (local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type") == "")
                        {
                            this.txttype.Text = "";
                        }
                        else
                        {
                            this.txttype.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type");
                        }
                        // From here on this applies only to unpaid results with a member. The
                        // ticket is re-read from `sql1`, and the five category prices are taken
                        // from the first row of that ticket.
                        piaodanhao = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "piaodanhao").ToString();
                        lab_zhibu_price.Text = local_class.p_fieldvalue("select zhibu_price from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "zhibu_price").ToString();
                        lab_ranse_price.Text = local_class.p_fieldvalue("select ranse_price from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "ranse_price").ToString();
                        lab_piyi_price.Text = local_class.p_fieldvalue("select piyi_price from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "piyi_price").ToString();
                        lab_xiyi_price.Text = local_class.p_fieldvalue("select xiyi_price from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "xiyi_price").ToString();
                        lab_fujia_price.Text = local_class.p_fieldvalue("select fujia_price from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "fujia_price").ToString();
                        // Each value is the ticket-wide sum of one column, stored in static
                        // `XmlClass` fields so that other code can read them after this handler
                        // returns.
                        XmlClass.changguixi = double.Parse(local_class.p_fieldvalue("select sum(changguixi) as changguixi from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "changguixi").ToString());
                        XmlClass.ganxi = double.Parse(local_class.p_fieldvalue("select sum(ganxi) as ganxi from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "ganxi").ToString());
                        XmlClass.shuixi = double.Parse(local_class.p_fieldvalue("select sum(shuixi) as shuixi from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "shuixi").ToString());
                        XmlClass.dantang = double.Parse(local_class.p_fieldvalue("select sum(dantang) as dantang from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "dantang").ToString());
                        XmlClass.zhibu = double.Parse(local_class.p_fieldvalue("select sum(zhibu) as zhibu from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "zhibu").ToString());
                        XmlClass.ranse = double.Parse(local_class.p_fieldvalue("select sum(ranse) as ranse from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "ranse").ToString());
                        XmlClass.qingxi = double.Parse(local_class.p_fieldvalue("select sum(qingxi) as qingxi from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "qingxi").ToString());
                        XmlClass.gaobaoyang = double.Parse(local_class.p_fieldvalue("select sum(gaobaoyang) as gaobaoyang from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "gaobaoyang").ToString());
                        XmlClass.shangguang = double.Parse(local_class.p_fieldvalue("select sum(shangguang) as shangguang from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "shangguang").ToString());
                        XmlClass.guochanjiang = double.Parse(local_class.p_fieldvalue("select sum(guochanjiang) as guochanjiang from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "guochanjiang").ToString());
                        XmlClass.jinkoujiang = double.Parse(local_class.p_fieldvalue("select sum(jinkoujiang) as jinkoujiang from t_shouyi_kaidan where piaodanhao ='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "jinkoujiang").ToString());
                        // Each remainder is the category price minus its listed sub-amounts. For
                        // example, `xiyi_price` 100 with `changguixi` 30, `ganxi` 20, `shuixi` 0
                        // and `dantang` 10 gives `undazhe_xiyi` = 40.
                        XmlClass.undazhe_xiyi = double.Parse(lab_xiyi_price.Text.Trim().ToString()) - XmlClass.changguixi - XmlClass.ganxi - XmlClass.shuixi - XmlClass.dantang;
                        XmlClass.undazhe_piyi = double.Parse(lab_piyi_price.Text.Trim().ToString()) - XmlClass.qingxi - XmlClass.gaobaoyang - XmlClass.shangguang - XmlClass.jinkoujiang - XmlClass.guochanjiang;
                        XmlClass.undazhe_ranse = double.Parse(lab_ranse_price.Text.Trim().ToString()) - XmlClass.ranse;
                        XmlClass.undazhe_zhibu = double.Parse(lab_zhibu_price.Text.Trim().ToString()) - XmlClass.zhibu;
                        // `undazhejine` adds the four remainders and the `fujia` price. For
                        // example, 40 + 0 + 15 + 0 + 5 = 60.
                        undazhejine = XmlClass.undazhe_xiyi + XmlClass.undazhe_piyi + XmlClass.undazhe_ranse + XmlClass.undazhe_zhibu + double.Parse(lab_fujia_price.Text.Trim().ToString());
                    }

                    // No card type: the cash panel is shown. `checkBox2` appears only when the
                    // `is_youhui_jizhang` setting is "True" and the ticket's pickup note is not
                    // "单件付款" ("pay per item").
                    if (kazhong == "" || kazhong == null)
                    {
                        Load_youhui_function(kazhong);
                        if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "is_youhui_jizhang") != null)//是否开启优惠结账
                        {
                            show_guadian = local_class.p_fieldvalue("select quyi_beizhu from t_shouyi_kaidan where piaodanhao='" + Sql_text(piaodanhao) + "'", "t_shouyi_kaidan", "quyi_beizhu");
                            string is_youhui_jizhang = "False";
                            is_youhui_jizhang = local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "is_youhui_jizhang").ToString();
                            if (is_youhui_jizhang == "True" && show_guadian.Trim() != "单件付款")
                            {
                                checkBox2.Visible = true;
                            }
                            else
                            {
                                checkBox2.Visible = false;
                                checkBox2.Checked = false;
                            }
                        }
                        gbmoney.Visible = true;
                        gbyouhuika.Visible = false;
                        gbclose.Visible = false;
                    }
                    if (kazhong == "储值卡" && Is_weifukuan == false)
                    {
                        gbmoney.Visible = false;
                        gbyouhuika.Visible = false;
                        gbclose.Visible = false;
                        textBox20.ReadOnly = true;
                    }
                    if (kazhong == "优惠卡" && Is_weifukuan == false)
                    {
                        gbyouhuika.Visible = true;
                        gbmoney.Visible = false;
                        gbclose.Visible = false;
                        Load_youhui_function(kazhong);
                    }
                    // For unpaid results, the remaining-balance label and box `textBox20` are made
                    // visible.
                    label1.Visible = true;
                    textBox20.Visible = true;
                    label3.Visible = true;
                }
                else
                {
                    // Nothing is unpaid, so only the closing panel is shown. For a whole-ticket
                    // search, the received amount is replaced by the consumption record's
                    // `xiaofei_jine` for this ticket.
                    gbclose.Visible = true;
                    label1.Visible = false;
                    textBox20.Visible = false;
                    label3.Visible = false;

                    gbyouhuika.Visible = false;
                    gbmoney.Visible = false;
                    if (!Is_danjian_jiezhang)
                    {
                        txtshimoney.Text = local_class.p_fieldvalue("select * from t_xiaofei_jilu where piaodanhao='" + Sql_text(textBox1.Text.Trim()) + "'", "t_xiaofei_jilu", "xiaofei_jine");
                    }
                }
                // This "0" stays only when the received amount is "0". Otherwise it is replaced by
                // the unpaid balance near the end of the handler.
                textBox20.Text = "0";
                // Runs after the card-type panels above, so for unpaid results the cash panel and
                // the cash-settle button end up visible regardless of the card type.
                if (Is_weifukuan == true)
                {
                    gbmoney.Visible = true;
                    gbyouhuika.Visible = false;
                    gbclose.Visible = false;
                    bt_xianjinjiezhang.Visible = true;
                }
                else
                {
                    bt_xianjinjiezhang.Visible = false;
                }
                ExistPhoto();//添加取衣照片

            }
            // Runs even when `sql1` matched no rows, which leaves the list empty. Rows are listed
            // newest first by `id`.
            dataSet1 = local_class.p_dataset(sql1 + " order by id desc", "t_shouyi_kaidan");
            LoadListView(dataSet1);

            // The grid shows every row whose ticket contains the ticket text, collected items
            // included, unlike the list above. A null result is re-queried once.
            string sql_dj = "select * from t_shouyi_kaidan where piaodanhao like '%" + Sql_text(textBox1.Text.Trim()) + "%'";
            dataSet2 = local_class.p_dataset(sql_dj, "t_shouyi_kaidan");
            if (dataSet2 == null)
            {
                dataSet2 = local_class.p_dataset(sql_dj, "t_shouyi_kaidan");
            }

            dgv_huiyuan.DataSource = new System.Data.DataTable();
            dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
            // Concatenates the `com` value of every rack (`quyu_yijiahao`) used by these rows,
            // skipping "0". For example, racks giving "" and "COM3" produce "COM3", which enables
            // `button13`.
            string com = "";
            for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
            {
                if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                {
                    com += local_class.p_fieldvalue("select com from t_quyu_yijiahao where quyu_yijiahao='" + Sql_text(dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString()) + "'", "t_quyu_yijiahao", "com").ToString();
                }
            }
            if (com.IndexOf("COM") != -1)
            {
                button13.Enabled = true;
            }
            else
            {
                button13.Enabled = false;
            }
            // If any row of the exact ticket has a non-null `f_beizhu`, `button14` is shown and
            // its click handler is run at once with null sender and event arguments.
            if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where piaodanhao='" + Sql_text(textBox1.Text.Trim()) + "' and f_beizhu IS NOT NULL") != 0)
            {
                button14.Enabled = true;
                button14.Visible = true;
                button14_Click(null, null);
            }


            // For a single-item search, these three buttons are hidden. For a ticket search, they
            // are shown only when no `t_quzou_yiwu` row of the exact ticket has a paid payment
            // type.
            if (Is_danjian_jiezhang)
            {
                btnXiyijuan.Visible = false;
                button5.Visible = false;
                button12.Visible = false;
            }
            else
            {
                string sql_wfk = " select id  from t_quzou_yiwu where piaodanhao ='" + Sql_text(piaodanhao) + "'  and fukuan_type not like '%未付款%' ";
                string fukuan_type_wfk = local_class.p_fieldvalue(sql_wfk, "t_shouyi_kaidan", "id");
                // A missing id comes back as "" or null and is treated as "0". For example, a
                // ticket whose rows are all unpaid finds no id, so the buttons are shown.
                if (fukuan_type_wfk == "" || fukuan_type_wfk == null) fukuan_type_wfk = "0";
                if (fukuan_type_wfk == "0")
                {
                    btnXiyijuan.Visible = true;
                    button5.Visible = true;
                    button12.Visible = true;
                }
                else
                {
                    btnXiyijuan.Visible = false;
                    button5.Visible = false;
                    button12.Visible = false;
                }
            }
            string kazhong_zhekou;
            kazhong_zhekou = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "kazhong");
            // Keeps the amount due before any discount in `yuan_heji_jine`, then discounts it by
            // the member's card type only when the shown payment type contains "未付款" ("unpaid").
            yuan_heji_jine = textBox3.Text;
            // `txttype` is refreshed only when `huiyuan_id` is non-zero, so for a search without a
            // member this test reads the value left from an earlier search.
            if (txttype.Text.IndexOf("未付款") != -1)
            {
                textBox3.Text = Guke_xiaofei_zhekou(kazhong_zhekou, double.Parse(textBox3.Text.Trim())).ToString("F2");
                yuan_yingshoujine = textBox3.Text.Trim();
            }
            // When something has already been received, `textBox20` shows the sum of
            // `zhehou_danjia` over the unpaid rows. For example, two unpaid items at 30 and 45.5
            // give 75.5. An empty sum shows "0".
            if (this.txtshimoney.Text.Trim() != "0")
            {
                double yingshou = Double.Parse(textBox3.Text.Trim());
                double shishou = Double.Parse(txtshimoney.Text.Trim());
                double shengyue = yingshou - shishou;
                string ss_shengyue;
                if (Is_danjian_jiezhang)
                {
                    ss_shengyue = local_class.p_fieldvalue("select sum(zhehou_danjia) as shengyue_money from v_shouyi_kaidan where tiaoxingmahao='" + Sql_text(tiaomahao) + "' and fukuan_type like '%未付款%'", "v_shouyi_kaidan", "shengyue_money");
                    if (ss_shengyue == "") ss_shengyue = "0";
                }
                else
                {
                    ss_shengyue = local_class.p_fieldvalue("select sum(zhehou_danjia) as shengyue_money from v_shouyi_kaidan where piaodanhao='" + Sql_text(piaodanhao) + "' and fukuan_type like '%未付款%'", "v_shouyi_kaidan", "shengyue_money");
                    if (ss_shengyue == "") ss_shengyue = "0";
                }
                textBox20.Text = ss_shengyue;
            }
            // Switches back to the first tab. Any exception from that is shown in a message box
            // instead of being thrown.
            try
            {
                tabControl1.SelectedIndex = 0;
            }
            catch (Exception s)
            {
                MessageBox.Show(s.Message.ToString());
            }
        }

        /// <summary>
        /// Prepares text for embedding between single quotes in SQL: null becomes "" and each
        /// single quote is doubled. For example, O'Neil becomes O''Neil, which the database reads
        /// back as O'Neil.
        /// </summary>
        private static string Sql_text(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }
    }
}
