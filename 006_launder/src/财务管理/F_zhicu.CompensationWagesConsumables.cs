/*
 * Maintains three sets of records, t_yiwupeichang, t_gongzi and t_haocai, through grid-bound edit
 * forms whose add, change and delete handlers build SQL by string concatenation and run it with
 * local_class.p_exen. Each write handler first checks local_class.IsBack and validates the inputs.
 * It then issues its statements, clears the inputs and reloads that table, filtered by the shared
 * dianming and roadname fields, into its grid. Records are linked to t_mingxitable through a code
 * column: a new time-based code is put in the bigint field, mx is called, and the same code is
 * saved on the record. Edits and deletes first remove the t_mingxitable rows that carry the
 * record's old code. Selecting a grid row copies its columns into the inputs, and the edit
 * handlers read the record through DefaultView at the grid's CurrentRowIndex.
 */
using System;
using System.Data;
using System.Windows.Forms;
using launder.launder_class;
namespace launder.财务管理
{
    public partial class F_zhicu : Form
    {
        /// <summary>
        /// Doubles each single quote so typed text stays inside a quoted SQL literal; for example
        /// O'Neil becomes O''Neil. Null comes back unchanged. Only user-typed text goes through it,
        /// while dianming, roadname, ids and codes are concatenated as they are.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        #region 衣物赔偿
        /// <summary>
        /// Edits the t_yiwupeichang row selected in dgyiwu. The row's old t_mingxitable entries are
        /// replaced by a new code, and then the record itself is updated.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Every write handler in this form stops at once, with no message, when
            // local_class.IsBack() returns true.
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //修改
            if (dsyiwu.Tables[0].Rows.Count == 0) { return; }
            if (txtName.Text == "")
            {
                MessageBox.Show("顾客姓名不能为空！", "系统提示");
                txtName.Focus();
              }
            else 
            {
                // An empty amount is stored as "0" rather than rejected, so only the name and the
                // handler are required fields here.
                if (txtyiwumoney.Text == "") { txtyiwumoney.Text = "0"; }
              
                if (txtyiwupeople.Text == "")
                {
                    MessageBox.Show("经办人不能为空！", "系统提示");
                    txtyiwupeople.Focus();
                  }
                else 
                {
                    // This runs before the update and outside the try block. The old code is read
                    // from the dataset row, so it must be taken before bigint is replaced below.
                    local_class.p_exen("delete from t_mingxitable where code='" + dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["code"].ToString() + "' ");
                    int year = dtpyiwudate.Value.Year; int month = dtpyiwudate.Value.Month;
                    string sql = "";
                    //生成新编号
                    bigint = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                    // bigint now holds the current time as a four-digit year followed by a
                    // two-digit month, day, hour, minute and second, so month 7 becomes 07 and the
                    // code is 14 digits. mx is called with that value already set, and the update
                    // below stores the same value as the record's code.
                    mx(txtName.Text + "衣物赔偿", txtyiwumoney.Text);
                    // Only the text boxes are escaped. The date is concatenated in its default
                    // string form, and addyear and addmonth are unquoted integers taken from the
                    // picker and not from today's date. The WHERE clause matches on id alone.
                    sql = "update t_yiwupeichang set peidate='" + dtpyiwudate.Value.Date + "',name='" + EscapeSqlText(txtName.Text.Trim()) +
                        "',phone='" + EscapeSqlText(txtphone.Text.Trim()) + "',card='" + EscapeSqlText(txtcard.Text.Trim()) + "',fangshi='" + EscapeSqlText(txtfangshi.Text.Trim()) + "',money='" + EscapeSqlText(txtyiwumoney.Text.Trim()) + "',yuanyin='" + EscapeSqlText(txtyuanyin.Text.Trim()) +
                        "',people='" + EscapeSqlText(txtyiwupeople.Text.Trim()) + "',addyear=" + year.ToString() + ",addmonth=" + month.ToString() + " ,code='" + bigint + "' where id='" + dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["id"].ToString() + "'";
                    try
                    {
                        local_class.p_exen(sql);
                        MessageBox.Show("修改成功！", "系统提示");
                    }
                    catch
                    {
                        MessageBox.Show("修改失败！", "系统提示");
                        return;
                    }
                    // The inputs are cleared only after a successful update, because the catch
                    // block returns early. The amount goes back to "0" and not to empty.
                    dtpyiwudate.Value = DateTime.Now.Date;
                    txtName.ResetText();
                    txtphone.ResetText();
                    txtcard.ResetText();
                    txtfangshi.ResetText();
                    txtyiwumoney.Text = "0";
                    txtyiwupeople.ResetText();
                    txtyuanyin.ResetText();
                    // The rows are reloaded from the database so the grid shows the new code.
                    // dsyiwu is replaced, so any DefaultView index taken earlier no longer
                    // applies.
                    dsyiwu = local_class.p_dataset("select * from t_yiwupeichang where dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_yiwupeichang");
                    // The empty DataTable is bound before the new view so the grid lets go of the
                    // old binding before the fresh one is attached. Every reload in this form
                    // repeats this pattern.
                    dgyiwu.DataSource = new DataTable();
                    dgyiwu.DataSource = dsyiwu.Tables[0].DefaultView;
                  }
              }
        }
        /// <summary>
        /// Deletes the selected t_yiwupeichang row and its t_mingxitable entries after an OK/Cancel
        /// confirmation. Pressing Cancel leaves everything unchanged.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //删除
            if (dsyiwu.Tables[0].Rows.Count == 0) { return; }
            if (MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            // The record is matched by id and also by dianming. The t_mingxitable rows are matched
            // only by the code stored on the record.
            string sql = "delete from t_yiwupeichang where id='" + dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["id"].ToString() + "' and dianming='" + dianming + "'";
          string sql1="delete from t_mingxitable where code='" + dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["code"].ToString() + "'";
            // The two statements run in order inside a single try block. If the first one throws,
            // the second is skipped and the form keeps its inputs.
            try
            {
                local_class.p_exen(sql);
                local_class.p_exen(sql1);
            }
            catch
            {
                MessageBox.Show("删除失败！", "系统提示");
                return;

            }
            dtpyiwudate.Value = DateTime.Now.Date;
            txtName.ResetText();
            txtphone.ResetText();
            txtcard.ResetText();
            txtfangshi.ResetText();
            txtyiwumoney.Text = "0";
            txtyiwupeople.ResetText();
            txtyuanyin.ResetText();
            dsyiwu = local_class.p_dataset("select * from t_yiwupeichang where dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_yiwupeichang");
            dgyiwu.DataSource = new DataTable();
            dgyiwu.DataSource = dsyiwu.Tables[0].DefaultView;

        }
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Copies the selected row into the input boxes so that button3 and button4 act on what is
        /// shown. It returns early when the table is empty.
        /// </summary>
        private void dgyiwu_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dsyiwu.Tables[0].Rows.Count == 0) { return; }
            // CurrentRowIndex is negative when the grid has no current row, and indexing the view
            // with it would throw.
            if (dgyiwu.CurrentRowIndex < 0) return;
            // peidate is converted back from its string form. A value that cannot be parsed as a
            // date makes Convert.ToDateTime throw.
            dtpyiwudate.Value = Convert.ToDateTime(dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["peidate"].ToString());
            txtName.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["name"].ToString();
            txtphone.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["phone"].ToString();
            txtyiwupeople.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["people"].ToString();
            txtcard.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["card"].ToString();
            txtyuanyin.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["yuanyin"].ToString();
            txtyiwumoney.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["money"].ToString();
            txtfangshi.Text = dsyiwu.Tables[0].DefaultView[dgyiwu.CurrentRowIndex]["fangshi"].ToString();
        }
        #endregion

        #region 工资提成
        /// <summary>
        /// Swallows every key that is neither Char.IsNumber nor a control key, so Backspace still
        /// works. A decimal point or a minus sign cannot be typed, which keeps these amounts to
        /// non-negative whole numbers when entered by keyboard. The seven handlers that follow
        /// apply the same rule to the other wage boxes.
        /// </summary>
        private void txtjinben_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtjintie_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtjiangjin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtticheng_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtbuzhu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtjiaban_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtkouchu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The net-pay box is also restricted, although its value is normally written by the code
        /// and not typed.
        /// </summary>
        private void txtfafang_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))//是否是数字
            {
                e.Handled = true;
            }
        }
        private void txtkouchu_Leave(object sender, EventArgs e)
        {
            if (txtjinben.Text == "") { txtjinben.Text = "0"; }
            if (txtjintie.Text == "") { txtjintie.Text = "0"; }
            if (txtjiangjin.Text == "") { txtjiangjin.Text = "0"; }
            if (txtticheng.Text == "") { txtticheng.Text = "0"; }
            if (txtbuzhu.Text == "") { txtbuzhu.Text = "0"; }
            if (txtjiaban.Text == "") { txtjiaban.Text = "0"; }
            if (txtkouchu.Text == "") { txtkouchu.Text = "0"; }            
            // Net pay is the sum of the six additions minus the deduction; for example
            // 3000+200+500+0+100+150-80 = 3870.
            txtfafang.Text = Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim()) + Convert.ToDouble(txtjintie.Text.Trim()) + Convert.ToDouble(txtjiangjin.Text.Trim()) + Convert.ToDouble(txtticheng.Text.Trim()) + Convert.ToDouble(txtbuzhu.Text.Trim()) + Convert.ToDouble(txtjiaban.Text.Trim()) - Convert.ToDouble(txtkouchu.Text.Trim()));          
          
        }
        /// <summary>
        /// Adds a wage record. Required fields are checked in order and only the first missing one
        /// is reported; then net pay is recomputed and the record is submitted through
        /// finance.GongziTJ.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //提交
            if (cbbYear.Text.Trim() == "")
            {
                MessageBox.Show("工资发放年不能为空！", "系统提示"); cbbYear.Focus();
               }
            else if (cbbmouth.Text.Trim() == "")
            {
                MessageBox.Show("工资发放月不能为空！", "系统提示"); cbbmouth.Focus(); }
            else if (cbbname.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！", "系统提示"); cbbname.Focus();
            }
            else if (txtjinben.Text.Trim() == "")
            {
                MessageBox.Show("基本工资不能为空！", "系统提示"); txtjinben.Focus();
            }
            else if (txtgongzipeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                txtgongzipeople.Focus();
             }
            else 
            {
                // The basic pay box was already checked as non-empty above, so in practice these
                // lines fill only the optional boxes.
                if (txtjinben.Text == "") { txtjinben.Text = "0"; }
                if (txtjintie.Text == "") { txtjintie.Text = "0"; }
                if (txtjiangjin.Text == "") { txtjiangjin.Text = "0"; }
                if (txtticheng.Text == "") { txtticheng.Text = "0"; }
                if (txtbuzhu.Text == "") { txtbuzhu.Text = "0"; }
                if (txtjiaban.Text == "") { txtjiaban.Text = "0"; }
                if (txtkouchu.Text == "") { txtkouchu.Text = "0"; }
                // Net pay is recomputed here because the deduction box may never have lost focus,
                // so txtkouchu_Leave may not have run.
                txtfafang.Text = Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim()) + Convert.ToDouble(txtjintie.Text.Trim()) + Convert.ToDouble(txtjiangjin.Text.Trim()) + Convert.ToDouble(txtticheng.Text.Trim()) + Convert.ToDouble(txtbuzhu.Text.Trim()) + Convert.ToDouble(txtjiaban.Text.Trim()) - Convert.ToDouble(txtkouchu.Text.Trim()));
                //生成编号
                bigint = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                try
                {
                    // mx and GongziTJ share one try block. If either throws, the failure message
                    // is shown and the inputs are kept for another attempt.
                    mx(cbbname.Text + "工资", txtfafang.Text);
                    // The new bigint is passed as the record's code, together with dianming and
                    // roadname, so a later edit or delete can find its t_mingxitable rows.
                    finance.GongziTJ(cbbYear.Text.Trim(), cbbmouth.Text.Trim(), cbbname.Text.Trim(), txtjinben.Text.Trim(), txtjintie.Text.Trim(), txtjiangjin.Text.Trim(), txtticheng.Text.Trim(), txtbuzhu.Text.Trim(), txtjiaban.Text.Trim(), txtkouchu.Text.Trim(), txtfafang.Text.Trim(), txtgongzipeople.Text.Trim(), dianming, bigint, roadname); MessageBox.Show("提交成功！", "系统提示");
                }
                catch { MessageBox.Show("提交失败！", "系统提示"); return; }
                cbbname.ResetText();
                // After a successful submit the amounts go back to "0" so the Leave sum can run
                // without any empty box.
                txtjinben.ResetText(); txtjinben.Text = "0";
                txtjintie.Text = "0";
                txtjiangjin.Text = "0";
                txtticheng.Text = "0";
                txtbuzhu.Text = "0";
                txtjiaban.Text = "0";
                txtkouchu.Text = "0";
                txtfafang.ResetText();
                txtgongzipeople.ResetText();
                // The reload is filtered like the other grids: only rows for the current dianming
                // and roadname are shown.
                dsgongzi = local_class.p_dataset("select * from t_gongzi where  dianming='" + dianming + "' and roadname='" + roadname + "'", "t_gongzi");
                dggongzi.DataSource = new DataTable();
                dggongzi.DataSource = dsgongzi.Tables[0].DefaultView;
              }
        }
        /// <summary>
        /// Edits the selected t_gongzi row. It uses the same checks and net-pay formula as button6
        /// but sends the row id to finance.GongziXG.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //修改
            if (dsgongzi.Tables[0].Rows.Count == 0) { return; }
            if (cbbYear.Text.Trim() == "")
            {
                MessageBox.Show("工资发放年不能为空！", "系统提示"); cbbYear.Focus();
            }
            else if (cbbmouth.Text.Trim() == "")
            {
                MessageBox.Show("工资发放月不能为空！", "系统提示"); cbbmouth.Focus();
                 }
            else if (cbbname.Text.Trim() == "")
            {
                MessageBox.Show("姓名不能为空！", "系统提示"); cbbname.Focus(); 
            }
            else if (txtjinben.Text.Trim() == "")
            {
                MessageBox.Show("基本工资不能为空！", "系统提示"); txtjinben.Focus(); 
            }
            else if (txtgongzipeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                txtgongzipeople.Focus(); 
            }
            else 
            {
                if (txtjinben.Text == "") { txtjinben.Text = "0"; }
                if (txtjintie.Text == "") { txtjintie.Text = "0"; }
                if (txtjiangjin.Text == "") { txtjiangjin.Text = "0"; }
                if (txtticheng.Text == "") { txtticheng.Text = "0"; }
                if (txtbuzhu.Text == "") { txtbuzhu.Text = "0"; }
                if (txtjiaban.Text == "") { txtjiaban.Text = "0"; }
                if (txtkouchu.Text == "") { txtkouchu.Text = "0"; }
                // The old t_mingxitable rows are removed before the try block, using the code
                // still held in the loaded dataset.
                local_class.p_exen("delete from t_mingxitable where code='" + dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["code"].ToString() + "'");
                bigint = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                // The id is captured before the dataset is reloaded, since the reload replaces
                // dsgongzi.
                string id = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["id"].ToString();
                txtfafang.Text = Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim()) + Convert.ToDouble(txtjintie.Text.Trim()) + Convert.ToDouble(txtjiangjin.Text.Trim()) + Convert.ToDouble(txtticheng.Text.Trim()) + Convert.ToDouble(txtbuzhu.Text.Trim()) + Convert.ToDouble(txtjiaban.Text.Trim()) - Convert.ToDouble(txtkouchu.Text.Trim()));
                try
                {
                    mx(cbbname.Text + "工资", txtfafang.Text);
                    // GongziXG receives the id and the new code, but not dianming or roadname.
                    finance.GongziXG(cbbYear.Text.Trim(), cbbmouth.Text.Trim(), cbbname.Text.Trim(), txtjinben.Text.Trim(), txtjintie.Text.Trim(), txtjiangjin.Text.Trim(), txtticheng.Text.Trim(), txtbuzhu.Text.Trim(), txtjiaban.Text.Trim(), txtkouchu.Text.Trim(), txtfafang.Text.Trim(), txtgongzipeople.Text.Trim(), id, bigint); MessageBox.Show("提交成功！", "系统提示");
                }
                catch { MessageBox.Show("提交失败！", "系统提示"); return; }

                // Here the grid is cleared before the reload, and basic pay is reset to empty, not
                // "0".
                dggongzi.DataSource = new DataTable();
                dsgongzi = local_class.p_dataset("select * from t_gongzi where  dianming='" + dianming + "'  and roadname='" + roadname + "' ", "t_gongzi");
                dggongzi.DataSource = dsgongzi.Tables[0].DefaultView;
                cbbname.ResetText();
                txtjinben.ResetText();
                txtjintie.Text = "0";
                txtjiangjin.Text = "0";
                txtticheng.Text = "0";
                txtbuzhu.Text = "0";
                txtjiaban.Text = "0";
                txtkouchu.Text = "0";
                txtfafang.ResetText();
                txtgongzipeople.ResetText();
              }
        }
        /// <summary>
        /// Deletes the selected wage record after confirmation. Unlike the other write paths, these
        /// statements are not wrapped in try, so a database error propagates out of the handler.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //删除
            if (dsgongzi.Tables[0].Rows.Count == 0) { return; }
            if (MessageBox.Show("确定要删除该记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            string id = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["id"].ToString();
            string sql = "delete from t_gongzi where id='" + id + "' and dianming='" + dianming + "'";
            // The t_mingxitable rows go first, then the t_gongzi row matched by id and dianming.
            local_class.p_exen("delete from t_mingxitable where code='" + dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["code"].ToString() + "' ");
            local_class.p_exen(sql);
            dggongzi.DataSource = new DataTable();
            dsgongzi = local_class.p_dataset("select * from t_gongzi where  dianming='" + dianming + "' and roadname='" + roadname + "'  ", "t_gongzi");
            dggongzi.DataSource = dsgongzi.Tables[0].DefaultView;
            cbbname.ResetText();
            txtjinben.ResetText();
            txtjintie.Text = "0";
            txtjiangjin.Text = "0";
            txtticheng.Text = "0";
            txtbuzhu.Text = "0";
            txtjiaban.Text = "0";
            txtkouchu.Text = "0";
            txtfafang.ResetText();
            txtgongzipeople.ResetText();
        
        }
        private void button5_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Fills the wage inputs from the selected row, mapping the columns nian, mouth, jiben,
        /// jintie, jiangjin, ticheng, buzhu, jiaban, kouchu, shifa and people to their boxes.
        /// </summary>
        private void dggongzi_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dsgongzi.Tables[0].Rows.Count == 0) { return; }
            if (dggongzi.CurrentRowIndex < 0) return;
            cbbYear.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["nian"].ToString();
            cbbmouth.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["mouth"].ToString();
            cbbname.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["name"].ToString();
            txtjinben.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["jiben"].ToString();
            txtjintie.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["jintie"].ToString();
            txtjiangjin.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["jiangjin"].ToString();
            txtticheng.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["ticheng"].ToString();
            txtbuzhu.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["buzhu"].ToString();
            txtjiaban.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["jiaban"].ToString();
            txtkouchu.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["kouchu"].ToString();
            // Net pay is taken from the stored shifa column, not recomputed, so it shows exactly
            // what was saved.
            txtfafang.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["shifa"].ToString();
            txtgongzipeople.Text = dsgongzi.Tables[0].DefaultView[dggongzi.CurrentRowIndex]["people"].ToString();
        }
        #endregion

        #region 耗材购买
        /// <summary>
        /// Adds a t_haocai purchase. The unit price is derived from amount and quantity, and the
        /// remaining stock and money start equal to the purchase.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            if (cbbhaocai.Text == "")
            {
                MessageBox.Show("耗材名称不能为空！", "系统提示");
                cbbhaocai.Focus();
              }
            else if (txthaocainummber.Text == "" || Convert.ToDouble(txthaocainummber.Text) <= 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txthaocainummber.Focus();
              }
            else if (txthaocaimoney.Text == "" || Convert.ToDouble(txthaocaimoney.Text) <= 0)
            {
                MessageBox.Show("购买金额不能为空！", "系统提示");
                txthaocaimoney.Focus();
              }
            else if (txthaocaipeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                txthaocaipeople.Focus();
              }
            else 
            {
                int year = dtpdate.Value.Year; int month = dtpdate.Value.Month;
                string sql = "";
                // The unit price is the amount divided by the quantity; for example 150 / 4 =
                // 37.5. The quantity was checked to be above zero, so the divisor is never zero.
                double salemoney = Convert.ToDouble(txthaocaimoney.Text.Trim()) / Convert.ToDouble(txthaocainummber.Text.Trim());
                //生成编号
                bigint = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                // nownummber and nowmoney start as copies of the purchased quantity and amount.
                // biaoji is set to '1', and the code is the new bigint.
                sql = "insert into t_haocai(code,itemname,danwei,nummber,money,permoney,salepeople,buydate,nownummber,nowmoney,addyear,addmonth,people,dianming,biaoji,roadname)values('" +
                    bigint + "','" + EscapeSqlText(cbbhaocai.Text.Trim()) + "','" + EscapeSqlText(txtDanwei.Text.Trim()) + "','" + EscapeSqlText(txthaocainummber.Text.Trim()) + "','" + EscapeSqlText(txthaocaimoney.Text.Trim()) + "','" + salemoney.ToString() + "','" +
                    EscapeSqlText(txtXiaoshouDanwei.Text.Trim()) + "','" + dtpdate.Value.Date + "','" + EscapeSqlText(txthaocainummber.Text.Trim()) + "','" + EscapeSqlText(txthaocaimoney.Text.Trim()) + "'," + year.ToString() + "," + month.ToString() +
                    ",'" + EscapeSqlText(txthaocaipeople.Text) + "','" + dianming + "','1','" + roadname + "')";
                try
                {
                    // mx runs before the insert. If the insert then fails, the catch only shows a
                    // message and does not return.
                    mx(cbbhaocai.Text + "购买", txthaocaimoney.Text);
                    local_class.p_exen(sql);
                    MessageBox.Show("耗材添加成功！", "系统提示");
                }
                catch { MessageBox.Show("耗材添加失败！", "系统提示"); }
                // The inputs are cleared and the grid is reloaded whether or not the insert
                // succeeded.
                cbbhaocai.ResetText();
                txthaocaimoney.ResetText();
                txtDanwei.ResetText();
                txthaocainummber.ResetText();
                txthaocaipeople.ResetText();
                txtXiaoshouDanwei.ResetText();
                dtpdate.Value = DateTime.Now.Date;
               
                // roadname appears twice in this filter, which matches the same rows as a single
                // condition.
                dshaocai = local_class.p_dataset("select * from t_haocai where  dianming='" + dianming + "' and roadname='" + roadname + "'  and roadname='" + roadname + "'", "t_haocai");
                dghaocai.DataSource = new DataTable();
                dghaocai.DataSource = dshaocai.Tables[0].DefaultView;
              }
        }
        /// <summary>
        /// Edits the selected t_haocai row and carries its unit price and new code over to matching
        /// t_haocai_lingqu rows.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            //修改
            if (dshaocai.Tables[0].Rows.Count == 0) { return; }
            // Only quantity and amount are validated here; the item name and the handler may be
            // empty.
            if (txthaocainummber.Text == "" || Convert.ToDouble(txthaocainummber.Text) <= 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                txthaocainummber.Focus(); 
            }
            else
            {
                int year = dtpdate.Value.Year; int month = dtpdate.Value.Month;
                if (txthaocaimoney.Text.Trim() == "") { MessageBox.Show("购买金额不能为空！", "系统提示"); txthaocaimoney.Focus(); return; }
                // The old code is used for the t_mingxitable delete here and again below to find
                // t_haocai_lingqu rows, so it is always read from the dataset, never from the
                // updated record.
                local_class.p_exen("delete from t_mingxitable where code='" + dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["code"].ToString() + "'");
                bigint = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Hour.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Second.ToString("00");
                //生成编号
                mx(cbbhaocai.Text + "购买", txthaocaimoney.Text);
                // The unit price is recomputed from the new amount and quantity, with the same
                // division as when adding a purchase.
                double salemoney = Convert.ToDouble(txthaocaimoney.Text.Trim()) / Convert.ToDouble(txthaocainummber.Text.Trim());
                // nownummber moves by the change in purchased quantity, and it is listed before
                // nummber so the old quantity is used. For example, stock 6, old quantity 10 and
                // new quantity 12 give 6 + 12 - 10 = 8. nowmoney is simply replaced by the new
                // amount.
                string sql = "update t_haocai set itemname='" + EscapeSqlText(cbbhaocai.Text.Trim()) + "',danwei='" + EscapeSqlText(txtDanwei.Text.Trim()) + "',money='" + EscapeSqlText(txthaocaimoney.Text.Trim()) +
                    "',permoney='" + salemoney.ToString() + "',salepeople='" + EscapeSqlText(txtXiaoshouDanwei.Text.Trim()) + "',people='" + EscapeSqlText(txthaocaipeople.Text.Trim()) + "',nownummber=nownummber+ cast('" + EscapeSqlText(txthaocainummber.Text.Trim()) +
                    "' as decimal)-nummber ,nummber='" + EscapeSqlText(txthaocainummber.Text.Trim()) + "',nowmoney='" + EscapeSqlText(txthaocaimoney.Text.Trim()) + "',buydate='" + dtpdate.Value.Date + "',addyear=" + year.ToString() + ",addmonth=" +
                    month.ToString() + ",code='" + bigint + "' where id='" + dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["id"].ToString() + "'";
                try
                {
                    // The t_haocai_lingqu update runs only when local_class.p_dataIsNull returns a
                    // positive value for a query over the whole table.
                    if (local_class.p_dataIsNull("select * from t_haocai_lingqu ") > 0)
                    {
                        // Matching rows get the new item name and the new code, and their money is
                        // recomputed as quantity times the new unit price cast to decimal(18,2);
                        // for example 3 × 37.5 = 112.50.
                        string sql1 = "update t_haocai_lingqu set  lingmoney=lingnummber * cast( '" + salemoney.ToString() + "'as decimal(18,2)),  itemname='" + EscapeSqlText(cbbhaocai.Text.Trim()) + "',code='" + bigint + "' where code='" + dshaocai.Tables[0].DefaultView[dghaocai.CurrentRowIndex]["code"].ToString() + "'";
                        local_class.p_exen(sql1);
                    }
                   
                    // The t_haocai update comes after the t_haocai_lingqu update; both use codes
                    // that were computed before either ran.
                    local_class.p_exen(sql);
                    MessageBox.Show("保存成功！", "系统提示");

                }
                catch (Exception er)
                {
                    // The exception text is shown before the generic failure message, and the
                    // handler continues to the reset instead of returning.
                    MessageBox.Show(er.Message.ToString());
                    MessageBox.Show("修改失败！", "系统提示");
                }
                // The inputs are reset and the grid is reloaded even after a failed save, so
                // unsaved edits are lost from the form.
                cbbhaocai.ResetText();
                txthaocaimoney.ResetText();
                txtDanwei.ResetText();
                txthaocainummber.ResetText();
                txthaocaipeople.ResetText();
                txtXiaoshouDanwei.ResetText();
                dtpdate.Value = DateTime.Now.Date;
              
                // Reloading replaces dshaocai, so the next edit reads the new code and id from
                // fresh rows.
                dshaocai = local_class.p_dataset("select * from t_haocai where  dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_haocai");
                dghaocai.DataSource = new DataTable();
                dghaocai.DataSource = dshaocai.Tables[0].DefaultView;
              }
        }
        #endregion
    }
}
