/*
 * Keeps the tool (t_gongju), equipment (t_shebei) and consumable (t_haocai) records of the form,
 * with every reload filtered by the dianming and roadname fields. Selecting a row in dggongju or
 * dgshebei copies it into the text boxes. The edit and delete handlers then read both those boxes
 * and the same grid row through CurrentRowIndex, so a row must be selected before they run. The
 * tool and equipment add and edit handlers build a fresh time-based code in the shared bigint
 * field, and the edits move related tables and t_mingxitable from the old code to the new one.
 * After a successful change the handler clears the inputs and reloads the matching dataset field
 * (dsgongju, dsshebei, dshaocai) into its grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

using launder.launder_class;

namespace launder.财务管理
{
	public partial class F_zhicu : System.Windows.Forms.Form
	{
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b, and null becomes an empty string. In this file every text value
        /// spliced into SQL goes through here, except the numbers and dates the code builds itself.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Deletes the selected consumable from t_haocai, together with every t_mingxitable row
        /// that shares its code. This is allowed only while that code's nownummber still equals
        /// nummber; otherwise a message says the consumable has already been collected.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // When local_class.IsBack() returns true, this handler and the other add, edit and
            // delete handlers here stop before changing anything.
            if (local_class.IsBack())
            {
                return;
            }
            // With an empty table there is no row for CurrentRowIndex to point at, so the handler
            // stops.
            if (dshaocai.Tables[0].Rows.Count == 0)
            {
                return;
            }

            // The result of p_dataIsNull is used as a row count: above zero means the selected
            // code still has nownummber equal to nummber, and that is the only case in which
            // deletion goes ahead.
            if (local_class.p_dataIsNull("select * from t_haocai where nownummber=nummber and  code='" + SqlText(dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["code"].ToString()) + "'") > 0)
            {


                if (MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                try
                {
                    // This delete matches by id and also by dianming. The t_mingxitable delete
                    // below matches only by code, without the content filter that the tool and
                    // equipment deletes add.
                    local_class.p_exen("delete from t_haocai where id='" + SqlText(dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["id"].ToString()) + "' and dianming='" + SqlText(dianming) + "'");
                    
                    local_class.p_exen("delete from t_mingxitable where code='" + SqlText(dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["code"].ToString()) + "'");

                    
                }
                catch
                {
                    // A failure in either delete lands here. If the first delete succeeded and the
                    // second threw, the t_haocai row is already gone when this message shows.
                    MessageBox.Show("删除失败！", "系统提示");
                }
            }
            else
            {
                MessageBox.Show("耗材已领取，不能删除此信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }

            // Both branches reach this point, so even the not-allowed message is followed by
            // clearing the inputs and reloading. Only the early returns skip it.
            cbbhaocai.ResetText();

            txthaocaimoney.ResetText();
            txtDanwei.ResetText();
            txthaocainummber.ResetText();
            txthaocaipeople.ResetText();
            txtXiaoshouDanwei.ResetText();
            dtpdate.Value = DateTime.Now.Date;

            // Only rows matching the current dianming and roadname values are loaded back into
            // dshaocai.
            dshaocai = local_class.p_dataset("select * from t_haocai where  dianming='" + SqlText(dianming) + "'  and roadname='" + SqlText(roadname) + "'", "t_haocai");
            // The grid is pointed at an empty table before the new view, so it drops its binding
            // to the old dataset before it binds the freshly loaded one.
            dghaocai.DataSource = new DataTable();
            dghaocai.DataSource = dshaocai.Tables[0].DefaultView;
        }

        private void button9_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace. A decimal point or minus
        /// sign cannot be typed, so values typed here are whole numbers.
        /// </summary>
        private void txtgongjumoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter as txtgongjumoney_KeyPress, so the quantity typed here is a whole
        /// number.
        /// </summary>
        private void txtgongjunummber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds a tool purchase. After the checks it computes the unit price, builds a new code in
        /// bigint and calls mx, then finance.GongJuGM with the form values, dianming and roadname.
        /// On success it clears the inputs and reloads dsgongju.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (txtgongjuname.Text == "")
            {
                MessageBox.Show("工具名称不能为空！", "系统提示");
                // FindForm returns the containing form and does not move the focus; the other
                // checks here call Focus instead.
                txtgongjuname.FindForm();
                return;
            }
            if (txtgongjunummber.Text == "" || Convert.ToDouble(txtgongjunummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txtgongjunummber.Focus();
                return;
            }
            if (txtgongjumoney.Text.Trim() == "")
            {
                MessageBox.Show("购买金额不能为空！", "系统提示");
                txtgongjumoney.Focus();
                return;
            }
            if (txtgongjupeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                txtgongjupeople.Focus();
                return;
            }
            string year = dtpgongju.Value.Year.ToString();
            string month = dtpgongju.Value.Month.ToString();
            string dangeprice = Convert.ToString(Convert.ToDouble(txtgongjumoney.Text.Trim()) / Convert.ToInt32(txtgongjunummber.Text.Trim()));
            // The new code is made from the current year, month, day, hour, minute and second,
            // each zero padded. The same value is passed to GongJuGM below.
            bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
            // mx runs before GongJuGM, so if GongJuGM throws, mx has already been called by the
            // time the failure message appears.
            try
            {
                mx(txtgongjuname.Text + "工具购买", txtgongjumoney.Text);
                finance.GongJuGM(dtpgongju.Value.Date, txtgongjuname.Text.Trim(), txtgongjudanwei.Text.Trim(), txtgongjunummber.Text.Trim(), txtgongjumoney.Text.Trim(), dangeprice, txtgongjusale.Text.Trim(), txtgongjupeople.Text.Trim(), bigint, year, month,dianming,roadname);

                MessageBox.Show("工具购买成功！", "系统提示");
            }
            catch
            {
                MessageBox.Show("购买添加失败！", "系统提示");
                // Returning here keeps the entered values in the boxes and skips the reload.
                return;
            }
            txtgongjunummber.ResetText();
            txtgongjuname.ResetText();
            txtgongjumoney.ResetText();
            txtgongjudanwei.ResetText();
            txtgongjusale.ResetText();
            txtgongjupeople.ResetText();

            dsgongju = local_class.p_dataset("select * from t_gongju where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "' ", "t_gongju");
            dggongju.DataSource = new DataTable();
            dggongju.DataSource = dsgongju.Tables[0].DefaultView;
        }

        /// <summary>
        /// Edits the selected tool. It removes the old purchase row from t_mingxitable and makes a
        /// new code. It then moves rows of t_gongju_lingqu, t_gongju_sunshi and t_mingxitable from
        /// the old code to the new one under the new name. Finally it hands the update to
        /// finance.GongJuXG with the row id and the new code.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (dsgongju.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (txtgongjuname.Text == "")
            {
                MessageBox.Show("工具名称不能为空！", "系统提示");
                txtgongjuname.FindForm();
                return;
            }
            if (txtgongjunummber.Text == "" || Convert.ToDouble(txtgongjunummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txtgongjunummber.Focus();
                return;
            }
            if (txtgongjumoney.Text.Trim() == "")
            {
                MessageBox.Show("购买金额不能为空！", "系统提示");
                txtgongjumoney.Focus();
                return;
            }

            string year = dtpgongju.Value.Year.ToString();
            string month = dtpgongju.Value.Month.ToString();
            string dangeprice = Convert.ToString(Convert.ToDouble(txtgongjumoney.Text.Trim()) / Convert.ToInt32(txtgongjunummber.Text.Trim()));
            // The id and the old code are read from the row still selected in the grid. dsgongju
            // is not reloaded until the end, so every later lookup of the old code sees this same
            // row.
            string id = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["id"].ToString();
            // This delete runs before the try, so an exception from it is not caught by this
            // handler. The filter on 工具购买 leaves the other t_mingxitable rows of this code in
            // place for the update further down.
            local_class.p_exen("delete from t_mingxitable where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "' and content like '%工具购买%' ");
            // Same fourteen-digit time format as in button16_Click. Two saves within the same
            // second produce the same code.
            bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
            try
            {
                mx(txtgongjuname.Text + "工具购买", txtgongjumoney.Text);
                // The count covers all rows of t_gongju_lingqu, not only those with the old code.
                // So the update runs whenever the table is non-empty, and its WHERE on code
                // decides which rows change.
                if (local_class.p_dataIsNull("select * from t_gongju_lingqu ") > 0)
                {
                    string shengchanlingy = "update t_gongju_lingqu set   itemname='" + SqlText(txtgongjuname.Text.Trim()) + "',code='" + SqlText(bigint) + "' where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(shengchanlingy);
                }
                if (local_class.p_dataIsNull("select * from  t_gongju_sunshi ") > 0)
                {
                    string gesunshi = "update t_gongju_sunshi set  itemname='" + SqlText(txtgongjuname.Text.Trim()) + "',code='" + SqlText(bigint) + "' where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(gesunshi);
                }
                if (local_class.p_dataIsNull("select * from  t_mingxitable where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "' and content like '%工具%' ") > 0)
                {
                    // Rows of the old code whose content contains 工具 get the new code. Their
                    // content becomes the new name followed by the last four characters of the old
                    // content, so a four-character ending is kept behind the new name.
                    string gesunshi = "update t_mingxitable set code='" + SqlText(bigint) + "', content='" + SqlText(txtgongjuname.Text.Trim()) + "'+right(content,4)  where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "'   and content like '%工具%' ";
                    local_class.p_exen(gesunshi);
                }
                // GongJuXG receives the row id and the new bigint. The year and month come from
                // dtpgongju, not from the current time.
                finance.GongJuXG(dtpgongju.Value.Date, txtgongjuname.Text.Trim(), txtgongjudanwei.Text.Trim(), txtgongjunummber.Text.Trim(), txtgongjumoney.Text.Trim(), dangeprice, txtgongjusale.Text.Trim(), txtgongjupeople.Text.Trim(), id, year, month, bigint);

                MessageBox.Show("修改成功！", "系统提示");
            }
            catch
            {
                MessageBox.Show("修改失败！", "系统提示");
                // Returning keeps the entered values and skips the reload.
                return;
            }
            txtgongjunummber.ResetText();
            txtgongjuname.ResetText();
            txtgongjumoney.ResetText();
            txtgongjudanwei.ResetText();
            txtgongjusale.ResetText();
            txtgongjupeople.ResetText();

            dsgongju = local_class.p_dataset("select * from t_gongju where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "' ", "t_gongju");
            dggongju.DataSource = new DataTable();
            dggongju.DataSource = dsgongju.Tables[0].DefaultView;
        }

        /// <summary>
        /// Deletes the selected tool and its 工具购买 rows in t_mingxitable, but only while nownummber
        /// equals nummber for its code; otherwise it asks for the collected tools to be returned
        /// first. Unlike the consumable delete, clearing and reloading happen only in the allowed
        /// branch, and no try wraps the deletes.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (dsgongju.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (local_class.p_dataIsNull("select * from t_gongju where nownummber=nummber and  code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "'") > 0)
            {

                if (MessageBox.Show("确定要删除该记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                string id = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["id"].ToString();
                string deletestring = "delete from t_gongju where id='" + SqlText(id) + "' and dianming='" + SqlText(dianming) + "'";
                local_class.p_exen(deletestring);
                // Only purchase rows are removed; other t_mingxitable rows with this code remain.
                string deletestring1 = "delete from t_mingxitable where code='" + SqlText(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["code"].ToString()) + "'  and content like '%工具购买%' ";
                local_class.p_exen(deletestring1);
               

                txtgongjunummber.ResetText();
                txtgongjuname.ResetText();
                txtgongjumoney.ResetText();
                txtgongjudanwei.ResetText();
                txtgongjusale.ResetText();
                txtgongjupeople.ResetText();

                dsgongju = local_class.p_dataset("select * from t_gongju where dianming='" + SqlText(dianming) + "'  and roadname='" + SqlText(roadname) + "' ", "t_gongju");
                dggongju.DataSource = new DataTable();
                dggongju.DataSource = dsgongju.Tables[0].DefaultView;
            }
            else
            {
                MessageBox.Show("工具已领取，请将领取工具归还，才能删除此信息", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
            }

        }

        private void button13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same digit-only filter. Because the minus sign is blocked here, the sign of zhelv comes
        /// from cbbzhelv instead.
        /// </summary>
        private void txtZhelv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for the equipment quantity.
        /// </summary>
        private void txtshebeinummber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Same digit-only filter for the equipment amount.
        /// </summary>
        private void txtshebeimoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds an equipment row straight into t_shebei, with nummber and nownummber both set to
        /// the entered quantity and biaoji set to '1', then calls mx. Whether the insert succeeds
        /// or fails, the inputs are cleared and both dgshebei and cbbshebei are reloaded.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (txtshebeiname.Text == "")
            {
                MessageBox.Show("设备名称不能为空！", "系统提示");
                txtshebeiname.Focus();
                return;
                
            }
            if (txtshebeinummber.Text == "" || Convert.ToDouble(txtshebeinummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txtshebeinummber.Focus();
                return;
            }
            if (txtshebeimoney.Text == "")
            {
                MessageBox.Show("购买金额不能不能为空！", "系统提示");
                txtshebeimoney.Focus();
                return;
            }
            if (txtZhelv.Text == "")
            {
                MessageBox.Show("折率不能为空！", "系统提示");
                txtZhelv.Focus();
                return;
            }
            // This is the same bigint field the tool handlers use. It is set before the insert
            // text is built because the insert reads it as the new code.
            this.bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
            if (txtZhelv.Text == "")
            {
                txtZhelv.Text = "0";
            }
            // The sign is written into the text box itself. With cbbzhelv showing 负 and txtZhelv
            // holding 5, txtZhelv becomes -5, and that string is stored in zhelv.
            // dgshebei_CurrentCellChanged splits it apart again.
            if (cbbzhelv.Text == "负")
            {
                txtZhelv.Text = "-" + txtZhelv.Text;
            }
            int year = dtpshebei.Value.Year;
            int month = dtpshebei.Value.Month;
            // Here the quantity is parsed as a double; for example, 100 and 3 give 33.333…. The
            // result is spliced into the SQL as the double's default string.
            double dangeprice = Convert.ToDouble(txtshebeimoney.Text.Trim()) / Convert.ToDouble(txtshebeinummber.Text.Trim());
            string sqlstring = "";
            // Year and month go in as unquoted numbers. buydate uses the date's default ToString
            // text, which follows the current culture.
            sqlstring = "insert into t_shebei(buydate,itemname,danwei,danjia,nummber,nownummber,buymoney,zhelv,salepeople,people,addyear,addmonth,dianming,code,biaoji,roadname)values('" + dtpshebei.Value.Date.ToString() + "','" + SqlText(txtshebeiname.Text.Trim()) + "','" + SqlText(txtshebeidanwei.Text.Trim()) + "','" + dangeprice + "','" + SqlText(txtshebeinummber.Text.Trim()) + "','" + SqlText(txtshebeinummber.Text.Trim()) + "','" + SqlText(txtshebeimoney.Text.Trim()) + "','" + SqlText(txtZhelv.Text) + "','" + SqlText(txtshebeisale.Text.Trim()) + "','" + SqlText(txtshebeipeople.Text.Trim()) + "'," + year + "," + month + ",'" + SqlText(dianming) + "','" + SqlText(bigint) + "','1','" + SqlText(roadname) + "')";
            try
            {

                // mx runs only after the insert succeeded, because an exception from the insert
                // skips it.
                local_class.p_exen(sqlstring);
                mx(txtshebeiname.Text + "设备购买", txtshebeimoney.Text);
                
                MessageBox.Show("添加成功！", "系统提示");
            }
            catch
            {
                MessageBox.Show("添加失败！", "系统提示");
            }
            // Runs after both success and failure, so a failed add also clears the entered values.
            dtpshebei.Value = DateTime.Now.Date;
            txtshebeiname.ResetText();
            txtshebeinummber.ResetText();
            txtshebeipeople.ResetText();
            txtshebeisale.ResetText();
            txtZhelv.ResetText();
            txtshebeimoney.ResetText();
            txtshebeidanwei.ResetText();
            dsshebei = local_class.p_dataset("select * from t_shebei where dianming='" + SqlText(dianming) + "'  and roadname='" + SqlText(roadname) + "'", "t_shebei");
            dgshebei.DataSource = new DataTable();
            dgshebei.DataSource = dsshebei.Tables[0].DefaultView;
            loadcbb_shebei_combox();

        }

        /// <summary>
        /// Fills cbbshebei with every distinct itemname of t_shebei. The query has no filter, so
        /// names from all dianming and roadname values appear.
        /// </summary>
        private void loadcbb_shebei_combox()
        {
            DataSet ds = new DataSet();
            ds = local_class.p_dataset("select Distinct[itemname] from t_shebei ", "t_shebei");
            cbbshebei.Items.Clear();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                cbbshebei.Items.Add(ds.Tables[0].Rows[i]["itemname"].ToString());
            }
        }
        /// <summary>
        /// Fills cbbzichan the same way from the distinct itemname values of t_gudingzichan, again
        /// without a filter.
        /// </summary>
        private void loadcbb_guziweihu_combox()
        {
            DataSet ds = new DataSet();
            ds = local_class.p_dataset("select Distinct[itemname] from t_gudingzichan", "t_gudingzichan");
            cbbzichan.Items.Clear();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                cbbzichan.Items.Add(ds.Tables[0].Rows[i]["itemname"].ToString());
            }
        }
        /// <summary>
        /// Edits the selected equipment. It removes its old 设备购买 row from t_mingxitable and moves
        /// rows of t_shebei_maichu, t_shebei_sunhuai, t_shebei_weixiu and t_mingxitable from the
        /// old code to a new one. It then updates t_shebei by id and calls mx.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (dsshebei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (txtshebeiname.Text == "")
            {
                MessageBox.Show("设备名称不能为空！", "系统提示");
                txtshebeiname.Focus();
                return;
            }
            if (txtshebeinummber.Text == "" || Convert.ToDouble(txtshebeinummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txtshebeinummber.Focus();
                return;
            }
            if (txtshebeimoney.Text == "")
            {
                MessageBox.Show("购买金额不能不能为空！", "系统提示");
                txtshebeimoney.Focus();
                return;
            }
            if (txtZhelv.Text == "")
            {
                MessageBox.Show("折率不能为空！", "系统提示");
                txtZhelv.Focus();
                return;
            }
            if (txtZhelv.Text == "")
            {
                txtZhelv.Text = "0";
            }
            if (cbbzhelv.Text == "负")
            {
                txtZhelv.Text = "-" + txtZhelv.Text;
            }

            this.bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
            // Uses the old code from the still-selected row. It runs before the try, so its
            // exceptions are not caught here.
            local_class.p_exen("delete from t_mingxitable where  content like '%设备购买%' and code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "' ");

            int year = dtpshebei.Value.Year;
            int month = dtpshebei.Value.Month;
            double dangeprice = Convert.ToDouble(txtshebeimoney.Text.Trim()) / Convert.ToDouble(txtshebeinummber.Text.Trim());
            // nownummber shifts by the change in quantity. With nummber 10, nownummber 7 and a new
            // quantity of 12, it becomes 7 + 12 - 10 = 9. SQL evaluates the right side against the
            // row as it was before the update, so nummber there is still 10 even though the same
            // statement sets it to 12. The WHERE matches by id, so changing code in this statement
            // does not change which row is hit.
            string sqlstring = "update t_shebei set buydate='" + dtpshebei.Value.Date.ToString() + "',itemname='" + SqlText(txtshebeiname.Text.Trim()) + "',danwei='" + SqlText(txtshebeidanwei.Text.Trim()) + "',danjia='" + dangeprice + "',nownummber=nownummber+ cast('" + SqlText(txtshebeinummber.Text.Trim()) + "' as decimal )-nummber,buymoney='" + SqlText(txtshebeimoney.Text.Trim()) + "',zhelv='" + SqlText(txtZhelv.Text) + "',salepeople='" + SqlText(txtshebeisale.Text.Trim()) + "',people='" + SqlText(txtshebeipeople.Text.Trim()) + "',addyear=" + year + " ,nummber='" + SqlText(txtshebeinummber.Text.Trim()) + "',addmonth=" + month + ",code='" + SqlText(bigint) + "' where id ='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["id"].ToString()) + "'";

            try
            {
                // As in the tool edit, the check only asks whether the whole table has rows; the
                // WHERE on the old code picks the rows to change.
                if (local_class.p_dataIsNull("select * from t_shebei_maichu ") > 0)
                {
                    string shengchanlingy = "update t_shebei_maichu set   itemname='" + SqlText(txtshebeiname.Text.Trim()) + "',code='" + SqlText(bigint) + "' where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(shengchanlingy);
                }
                if (local_class.p_dataIsNull("select * from  t_shebei_sunhuai ") > 0)
                {
                    string gesunshi = "update t_shebei_sunhuai set  itemname='" + SqlText(txtshebeiname.Text.Trim()) + "',code='" + SqlText(bigint) + "' where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(gesunshi);
                }
                if (local_class.p_dataIsNull("select * from  t_shebei_weixiu ") > 0)
                {
                    string gesunshi = "update t_shebei_weixiu set  itemname='" + SqlText(txtshebeiname.Text.Trim()) + "',code='" + SqlText(bigint) + "' where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(gesunshi);
                }
                if (local_class.p_dataIsNull("select * from  t_mingxitable where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "' and content like '%设备%' ") > 0)
                {
                    // Same content rule as the tool edit: the new name followed by the last four
                    // characters of the old content, for rows whose content contains 设备.
                    string gesunshi = "update t_mingxitable set code='" + SqlText(bigint) + "',content='" + SqlText(txtshebeiname.Text.Trim()) + "'+right(content,4) where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'   and content like '%设备%' ";
                    local_class.p_exen(gesunshi);
                }

                // The main update runs after the related tables are moved to the new code, and mx
                // runs only if this update succeeds.
                local_class.p_exen(sqlstring);
                mx(txtshebeiname.Text + "设备购买", txtshebeimoney.Text);
                
                MessageBox.Show("修改成功！", "系统提示");
            }
            catch
            {
                MessageBox.Show("修改失败！", "系统提示");
            }
            dtpshebei.Value = DateTime.Now.Date;
            txtshebeiname.ResetText();
            txtshebeinummber.ResetText();
            txtshebeipeople.ResetText();
            txtshebeisale.ResetText();
            txtZhelv.ResetText();
            txtshebeimoney.ResetText();
            txtshebeidanwei.ResetText();
            dsshebei = local_class.p_dataset("select * from t_shebei where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "' ", "t_shebei");
            // Unlike the other reloads, the grid is not first pointed at an empty table here.
            dgshebei.DataSource = dsshebei.Tables[0].DefaultView;
            loadcbb_shebei_combox();

        }

        /// <summary>
        /// Deletes the selected equipment: the t_shebei row, the rows of
        /// t_shengchanchengben_shebeizhefei with its code, and its 设备购买 rows in t_mingxitable.
        /// Afterwards the grid and combo box are reloaded.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (dsshebei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // Both lookups use the same code. The first count must be above zero and the second
            // exactly zero; otherwise the message says the equipment has been sold or is under
            // repair.
            if (local_class.p_dataIsNull("select * from t_shebei where nownummber=nummber and  code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'") > 0 && local_class.p_dataIsNull("select * from t_shebei_weixiu where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'") == 0)
            {

                if (MessageBox.Show("确定要删除该记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                string id = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["id"].ToString();
                string deletestring = "delete from t_shebei where id='" + SqlText(id) + "' and dianming='" + SqlText(dianming) + "'";
                local_class.p_exen(deletestring);
                local_class.p_exen("delete from t_shengchanchengben_shebeizhefei where code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'");
                string deletestring1 = "delete from t_mingxitable where  code='" + SqlText(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["code"].ToString()) + "'  and content like '%设备购买%' ";
                local_class.p_exen(deletestring1);
                dtpshebei.Value = System.DateTime.Now.Date;
                txtshebeiname.ResetText();
                txtshebeinummber.ResetText();
                txtshebeipeople.ResetText();
                txtshebeisale.ResetText();
                txtZhelv.ResetText();
                txtshebeimoney.ResetText();
                txtshebeidanwei.ResetText();

                dsshebei = local_class.p_dataset("select * from t_shebei where dianming='" + SqlText(dianming) + "'  and roadname='" + SqlText(roadname) + "' ", "t_shebei");
                dgshebei.DataSource = new DataTable();
                dgshebei.DataSource = dsshebei.Tables[0].DefaultView;
                loadcbb_shebei_combox();
            }
            else
            {
                MessageBox.Show("设备已卖出或正在维修，不能删除此信息!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// Copies the selected t_shebei row into the inputs that button18_Click and button19_Click
        /// read. The guards skip an empty table and a negative row index, which the grid reports
        /// when no row is current.
        /// </summary>
        private void dgshebei_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dsshebei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (dgshebei.CurrentRowIndex < 0) return;
            // buydate goes through its string form and back through Convert.ToDateTime, so that
            // text must parse in the current culture.
            dtpshebei.Value = Convert.ToDateTime(dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["buydate"].ToString());
            txtshebeiname.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["itemname"].ToString();
            txtshebeidanwei.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["danwei"].ToString();
            txtshebeinummber.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["nummber"].ToString();
            txtshebeimoney.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["buymoney"].ToString();
            string zhelv = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["zhelv"].ToString();
            // Reverses the sign handling of the save handlers. For example, -5 sets cbbzhelv to 负
            // and txtZhelv to 5, while a value without a minus sets 正 and is copied unchanged.
            if (zhelv.IndexOf("-") != -1)
            {

                cbbzhelv.Text = "负";
                txtZhelv.Text = zhelv.Substring(zhelv.IndexOf("-") + 1);
            }
            else
            {
                cbbzhelv.Text = "正";
                txtZhelv.Text = zhelv;

            }
            txtshebeisale.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["salepeople"].ToString();
            txtshebeipeople.Text = dsshebei.Tables[0].DefaultView[dgshebei.CurrentRowIndex]["people"].ToString();
        }

        /// <summary>
        /// Copies the selected t_gongju row into the tool inputs that button16_Click and
        /// button15_Click read; tools have no zhelv sign to split.
        /// </summary>
        private void dggongju_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dsgongju.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (dggongju.CurrentRowIndex < 0) return;
            dtpgongju.Value = Convert.ToDateTime(dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["buydate"].ToString());
            txtgongjuname.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["itemname"].ToString();

            txtgongjudanwei.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["danwei"].ToString();
            txtgongjunummber.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["nummber"].ToString();
            txtgongjumoney.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["buymoney"].ToString();
            txtgongjusale.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["salepeople"].ToString();
            txtgongjupeople.Text = dsgongju.Tables[0].DefaultView[dggongju.CurrentRowIndex]["people"].ToString();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same digit-only filter as the other amount boxes.
        /// </summary>
        private void txtDanjia_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Same digit-only filter for this quantity box.
        /// </summary>
        private void txtguzinummber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only filter for this amount box.
        /// </summary>
        private void txtguzimoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(char.IsNumber(e.KeyChar)) && !(char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }
    }
}
