/*
 * Event handlers for a form that lends stock items out of t_gongju, edits, deletes and takes back
 * those loans in t_gongju_lingqu, and lists loss and maintenance records. Each write pairs a
 * change to a loan record (lingnummber) with a matching change to the stock count (nownummber),
 * then reloads the grids, filtered by F_main.fendian_name and F_main.luming against the dianming
 * and roadname columns. Grid CurrentCellChanged handlers copy the selected row into labels, text
 * boxes and the fields code, id, danwei and itemnamegjlq, which the button handlers then read, so
 * a row must be selected before a button acts. dataSet1 and dataSet2 are shared: the lending tab
 * fills them from t_gongju and t_gongju_lingqu, while load_dataset refills them from
 * t_gongju_lingqu and t_gongju_sunshi. mxGJBS writes one ledger row to t_mingxitable with an
 * amount split across twelve columns.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.财务管理
{
    public partial class F_zhicu : Form
    {
        /// <summary>
        /// Copies the chosen entry into the combo box's own text; SelectedItem is used without a
        /// null check, so a selection must exist when this fires.
        /// </summary>
        private void txtgongjudanwei_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtgongjudanwei.Text = txtgongjudanwei.SelectedItem.ToString();
        }

        private void txtguzisale_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Writes into txtguzidanwei, not into a control named comboBox1, and likewise reads
        /// SelectedItem without a null check.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtguzidanwei.Text =this.txtguzidanwei.SelectedItem.ToString();
        }

        /// <summary>
        /// Fills the maintenance detail boxes from the selected row of dsshewei; both guards stop
        /// it on an empty table or when the grid has no current row.
        /// </summary>
        private void dgshewei_CurrentCellChanged_1(object sender, EventArgs e)
        {
            if (dsshewei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            else
            {
                if (this.dgshewei.CurrentRowIndex < 0) return;
                // Indexing through DefaultView makes the row number follow the grid's current sort
                // and filter.
                txtsheweiname.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["itemname"].ToString();
                txtsheweiitem.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["weixiuname"].ToString();
                txtweixiumoney.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["weixiumoney"].ToString();
                txtpeijianmoney.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["peijianmoney"].ToString();
                txtqitamoney.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["qitamoney"].ToString();
                txtweixiudanwei.Text = dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["weixiudanwei"].ToString();
                // The total is shown as stored in totlemoney; it is not recomputed from the three
                // amounts above.
                txthejimoney.Text=dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["totlemoney"].ToString();
                txtsheweipeople.Text=dsshewei.Tables[0].DefaultView[dgshewei.CurrentRowIndex]["people"].ToString();

            }
        }
        /// <summary>
        /// Loads both the item rows and the maintenance rows for the item typed in cbbshebei, using
        /// the dianming and roadname fields set when tab 3 is opened; with no item text it leaves
        /// the grids as they are.
        /// </summary>
        private void load_shebei_date()
        {
            if (cbbshebei.Text == "")
            {
                return;
            }
            else
            {
                dsshebei = local_class.p_dataset("select * from t_shebei where itemname='" + cbbshebei.Text + "'  and  dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_shebei");
                // Binding an empty table first drops the old binding before the new view is
                // attached; the same two-step pattern recurs throughout.
                dataGrid1.DataSource = new System.Data.DataTable();
                dataGrid1.DataSource = dsshebei.Tables[0].DefaultView;

                dgshewei.DataSource = new System.Data.DataTable();
                dsshewei = local_class.p_dataset("select * from t_shebei_weixiu  where  itemname='" + cbbshebei.Text + "' and dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_shebei_weixiu");
                dgshewei.DataSource = dsshewei.Tables[0].DefaultView;
            }
        }

        private void gbguwei_Enter(object sender, EventArgs e)
        {

        }

        private void gbrichang_Enter(object sender, EventArgs e)
        {

        }

        private void cbbzhelv_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtsheweipeople_TextChanged(object sender, EventArgs e)
        {

        }

        private void F_zhicu_Closed(object sender, EventArgs e)
        {
           
        }

        private void F_zhicu_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();             
            }
        }

        private void btnsearchgjlq_Click(object sender, EventArgs e)
        {
            // Every button handler first asks local_class.IsBack() and does nothing at all when it
            // returns true.
            if (local_class.IsBack())
            {
                return;
            }
            if (cbbnamegjlq.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择要领取的工具！", "系统提示");
                cbbnamegjlq.Focus();
                return;
            }

            // Single quotes in the item name are doubled for the SQL literal; nownummber<>0 hides
            // stock rows that have nothing left to lend.
            dataSet1 = local_class.p_dataset("select * from t_gongju where itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "' and dianming='" + F_main.fendian_name+"' and roadname='"+F_main.luming+"' and nownummber<>0", "t_gongju");
            dggongjulingqu.DataSource = new System.Data.DataTable();
            dggongjulingqu.DataSource = dataSet1.Tables[0].DefaultView;

            // Lists only loans that still have a positive lingnummber for this item and location.
            dataSet2 = local_class.p_dataset("select * from t_gongju_lingqu where dianming='" + F_main.fendian_name + "' and lingnummber>0 and  itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "' and roadname='" + F_main.luming + "'", "t_gongju_lingqu");
            dataGrid2gjlq.DataSource = new System.Data.DataTable();
            dataGrid2gjlq.DataSource = dataSet2.Tables[0].DefaultView;
        }

        /// <summary>
        /// Lends a quantity of the selected stock row: inserts a loan record and lowers that row's
        /// nownummber by the same amount.
        /// </summary>
        private void btnaddgjlq_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            // An empty label means no stock row was chosen; dggongjulingqu_CurrentCellChanged
            // fills it and every successful write clears it.
            if (lblnummbergjlq.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择要领取的工具！", "系统提示");
                return;
            }
            if (txtpeoplegjlq.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("领取人不能为空！", "系统提示");
                txtpeoplegjlq.Focus();
                return;
            }
            int n;
            // The quantity must parse as a whole number and be non-zero, so decimals typed in are
            // rejected here.
            if (!int.TryParse(txtlingqunummbergjlq.Text, out n) || n == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写领取数量！", "系统提示");
                txtlingqunummbergjlq.Focus();
                return;
            }
            string sd = "0";
            // sd stays "0" when the stock grid is empty, so any positive request then fails the
            // next check; with nownummber 10, asking for 12 is refused.
            if (dataSet1.Tables[0].Rows.Count > 0) sd = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["nownummber"].ToString();
            if (Convert.ToDouble(txtlingqunummbergjlq.Text) > Convert.ToDouble(sd))
            {

                System.Windows.Forms.MessageBox.Show("领取数量超过现有数量！", "系统提示");
                txtlingqunummbergjlq.Focus();
                return;
            }
            // Re-reads the stock count from the same grid row so the subtraction below uses the
            // grid's value rather than older label text.
            lblnummbergjlq.Text = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["nownummber"].ToString();

            danwei=dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["danwei"].ToString();
            itemnamegjlq = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["itemname"].ToString();
            string code = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["code"].ToString();
           
            // The loan keeps the stock row's code, unit and item name; name holds the borrower
            // typed in, people holds the logged-in user, biaoji is set to '1', and lingdate is the
            // current local time as text.
            string b = "insert into t_gongju_lingqu(code,lingdate,name,itemname,danwei,lingnummber,people,remark,dianming,biaoji,roadname)" +
            "values('" + code + "','" + DateTime.Now.ToString() + "','" + txtpeoplegjlq.Text.Trim().Replace("'", "''") + "','" + itemnamegjlq + "','" + danwei +
            "','" + txtlingqunummbergjlq.Text + "','" + launder.launder_class.local_class.login_name + "','" + txtremarkgjlq.Text.Trim().Replace("'", "''") + "','" + F_main.fendian_name + "','1','"+F_main.luming+"')";
            // Example: nownummber 10 and a loan of 3 give dd = 7, written back to the stock row
            // matched by its id.
            int dd = Convert.ToInt32(lblnummbergjlq.Text) - Convert.ToInt32(txtlingqunummbergjlq.Text);
            string c = "update t_gongju set nownummber=" + dd + " where id='" + dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["id"].ToString() + "'";
            // The insert runs before the stock update as two separate calls; a failure in either
            // shows the message and skips the refresh below.
            try
            {
                local_class.p_exen(b);
                local_class.p_exen(c);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("领取失败！", "系统提示");
                return;
            }


            dataSet1 = local_class.p_dataset("select * from t_gongju where itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "' and dianming='" + F_main.fendian_name + "' and roadname='" + F_main.luming + "' and nownummber<>0", "t_gongju");
            dggongjulingqu.DataSource = new System.Data.DataTable();
            dggongjulingqu.DataSource = dataSet1.Tables[0].DefaultView;

            dataSet2 = local_class.p_dataset("select * from t_gongju_lingqu where dianming='" + F_main.fendian_name + "' and   lingnummber>0 and  itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "' and roadname='"+F_main.luming+"'", "t_gongju_lingqu");
            dataGrid2gjlq.DataSource = new System.Data.DataTable();
            dataGrid2gjlq.DataSource = dataSet2.Tables[0].DefaultView;

            // Clearing the label makes the next lend require a fresh row selection.
            lblnummbergjlq.ResetText();
            txtpeoplegjlq.ResetText();
            txtremarkgjlq.ResetText();
            txtlingqunummbergjlq.ResetText();
        }

        /// <summary>
        /// Changes the selected loan's quantity, borrower and remark, and moves stock so the total
        /// of loaned plus on-hand stays the same.
        /// </summary>
        private void button1gjlq_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            // Nothing happens when there are no loan rows to edit.
            if (dataSet2.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (txtpeoplegjlq.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("领取人不能为空！", "系统提示");
                txtpeoplegjlq.Focus();
                return;
            }
            if (txtlingqunummbergjlq.Text == "" || Convert.ToDouble(txtlingqunummbergjlq.Text) == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写领取数量！", "系统提示");
                txtlingqunummbergjlq.Focus();
                return;
            }


            // nummertemp is the quantity the loan currently holds; it goes back into stock before
            // the new quantity is taken out.
            string nummertemp = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["lingnummber"].ToString();
            string code = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["code"].ToString();
            string a = "select * from t_gongju where code='" + code + "'";
            // Reads the live nownummber from t_gongju by code instead of trusting the grid, which
            // may be out of date.
            string nummber = local_class.p_fieldvalue(a, "t_gongju", "nownummber");
            lblnummbergjlq.Text = nummber;
            // Example: loan 3, stock 7, new quantity 5 give 3 + 7 - 5 = 5 left in stock; a new
            // quantity of 11 gives -1 and is refused below.
            string dd = Convert.ToString(Convert.ToDouble(nummertemp) + Convert.ToDouble(nummber) - Convert.ToDouble(txtlingqunummbergjlq.Text));
            if (Convert.ToDouble(dd) < 0)
            {
                System.Windows.Forms.MessageBox.Show("请核对此工具现有数量！", "系统提示");
                txtlingqunummbergjlq.Focus();
                return;
            }


            // The stock update is keyed by code, so every t_gongju row with that code receives the
            // new count.
            string b = "update t_gongju set nownummber='" + (dd) + "' where code='" + code + "'";

            string c = "update t_gongju_lingqu set lingnummber='" + txtlingqunummbergjlq.Text + "',name='" + txtpeoplegjlq.Text.Replace("'", "''") + "',remark='" + txtremarkgjlq.Text.Replace("'", "''") + "' where id='" + dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["id"].ToString() + "'";
            try
            {
                local_class.p_exen(b);
                local_class.p_exen(c);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("修改失败！", "系统提示");
                return;
            }

            txtlingqunummbergjlq.ResetText();
            txtpeoplegjlq.ResetText();
            txtremarkgjlq.ResetText();
            lblnummbergjlq.ResetText();
            dataSet1 = local_class.p_dataset("select * from t_gongju where itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "'  and  dianming='" + F_main.fendian_name + "'  and roadname='"+F_main.luming+"' and nownummber<>0", "t_gongju");
            dggongjulingqu.DataSource = dataSet1.Tables[0].DefaultView;
            // The old rows are cleared before the variable is pointed at a newly fetched set.
            dataSet2.Clear();
            dataSet2 = local_class.p_dataset("select * from t_gongju_lingqu where  dianming='" + F_main.fendian_name + "'    and lingnummber>0  and roadname='"+F_main.luming+"' and  itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "'", "t_gongju_lingqu");
            dataGrid2gjlq.DataSource = new System.Data.DataTable();
            dataGrid2gjlq.DataSource = dataSet2.Tables[0].DefaultView;

        }

        /// <summary>
        /// Deletes the selected loan after an OK/Cancel prompt and returns its whole quantity to
        /// stock.
        /// </summary>
        private void button2gjlq_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (dataSet2.Tables[0].Rows.Count == 0)
            {
                return;
            }
            System.Windows.Forms.DialogResult cc = System.Windows.Forms.MessageBox.Show("确定要删除此条记录吗？", "系统提示",
                System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (cc == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            string nummertemp = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["lingnummber"].ToString();
            string code = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["code"].ToString();
            string a = "select * from t_gongju where code='" + code + "'";
            string nummber = local_class.p_fieldvalue(a, "t_gongju", "nownummber");
            // Example: a loan of 3 with 7 in stock restores nownummber to 10 before the loan row
            // is deleted by id.
            nummber = Convert.ToString(Convert.ToDouble(nummertemp) + Convert.ToDouble(nummber));

            string b = "update t_gongju set nownummber='" + (nummber) + "' where code='" + code + "'";
            string c = "delete from t_gongju_lingqu where id='" + dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["id"].ToString() + "'";
            try
            {
                local_class.p_exen(b);
                local_class.p_exen(c);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("删除失败！", "系统提示");
                return;
            }

            lblnummbergjlq.ResetText();
            txtlingqunummbergjlq.ResetText();
            txtremarkgjlq.ResetText();
            txtpeoplegjlq.ResetText();

            dataSet1 = local_class.p_dataset("select * from t_gongju where itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "' and  dianming='" + F_main.fendian_name + "'  and roadname='"+F_main.luming+"' and nownummber<>0", "t_gongju");
            dggongjulingqu.DataSource = new System.Data.DataTable();
            dggongjulingqu.DataSource = dataSet1.Tables[0].DefaultView;

            dataSet2 = local_class.p_dataset("select * from t_gongju_lingqu where   dianming='" + F_main.fendian_name + "'  and lingnummber>0  and roadname='"+F_main.luming+"' and  itemname='" + cbbnamegjlq.Text.Trim().Replace("'", "''") + "'", "t_gongju_lingqu");
            dataGrid2gjlq.DataSource = new System.Data.DataTable();
            dataGrid2gjlq.DataSource = dataSet2.Tables[0].DefaultView;
        }

        /// <summary>
        /// Caches the selected stock row's count, code, unit, item name and id for the lend
        /// handler; it reads Rows by index, so it follows table order.
        /// </summary>
        private void dggongjulingqu_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet1.Tables[0].Rows.Count == 0)
            {
                return;
            }
            lblnummbergjlq.Text = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["nownummber"].ToString();
            code = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["code"].ToString();
            danwei = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["danwei"].ToString();
            itemnamegjlq = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["itemname"].ToString();
            id = dataSet1.Tables[0].Rows[dggongjulingqu.CurrentRowIndex]["id"].ToString();
        }

        private void dataGrid2gjlq_CurrentCellChanged(object sender, EventArgs e)
        {
            // Stops on an empty set and also when the grid reports no current row (index -1).
            if (dataSet2.Tables[0].Rows.Count == 0 || dataGrid2gjlq.CurrentRowIndex < 0) return;
            string code = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["code"].ToString();
            // The stock label shows the live count from t_gongju, while the boxes below load the
            // loan's own values so the edit button starts from them.
            lblnummbergjlq.Text = local_class.p_fieldvalue("select * from t_gongju where code='" + code + "'", "t_gongju", "nownummber");
            txtpeoplegjlq.Text = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["name"].ToString();
            txtlingqunummbergjlq.Text = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["lingnummber"].ToString();
            txtremarkgjlq.Text = dataSet2.Tables[0].Rows[dataGrid2gjlq.CurrentRowIndex]["remark"].ToString();
        }

        /// <summary>
        /// Prepares each tab when it is shown: tab 1 fills the item list, tab 2 loads open loans,
        /// tab 3 sets the location fields and fills the loss item list.
        /// </summary>
        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl3.SelectedIndex == 1)
            {
                System.Data.DataSet dataset = new System.Data.DataSet();
                // Item names come from all of t_gongju with no location filter, and they are added
                // to the list without clearing it first.
                dataset = local_class.p_dataset("select distinct[itemname] from t_gongju", "t_gongju");
                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                {
                    this.cbbnamegjlq.Items.Add(dataset.Tables[0].Rows[i]["itemname"].ToString());
                }
            }

            if (this.tabControl3.SelectedIndex == 2)
            {
                // lingnummber<>0 keeps only loans that still have items out, for every item at
                // this location.
                dataSet2GH = local_class.p_dataset("select * from t_gongju_lingqu where lingnummber<>0    and  dianming='" + F_main.fendian_name + "'  and roadname='"+F_main.luming+"'", "t_gongju_lingqu");
                dgjiechuGJGH.DataSource = new System.Data.DataTable();
                dgjiechuGJGH.DataSource = dataSet2GH.Tables[0].DefaultView;
            }
            if (this.tabControl3.SelectedIndex == 3)
            {
                // These fields are what load_dataset and load_shebei_date filter on, so tab 3 must
                // be opened before those queries run with the right location.
                dianming = F_main.fendian_name;
                roadname = F_main.luming;
                System.Data.DataSet dataset = new System.Data.DataSet();
                dataset = local_class.p_dataset("select distinct[itemname] from t_gongju_lingqu where  dianming='"+dianming+"' and roadname='"+roadname+"'", "t_gongju");
                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                {
                    this.cbbnameGJBS.Items.Add(dataset.Tables[0].Rows[i]["itemname"].ToString());
                }
                // Sets the date picker to today at midnight.
                dateTimePicker1GJBS.Value = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Takes back part or all of a loan: lowers its lingnummber and adds the same amount to the
        /// stock row with the cached code.
        /// </summary>
        private void button1GJGH_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            // The label is filled only by dgjiechuGJGH_CurrentCellChanged, so empty text means no
            // loan row has been selected yet.
            if (lblchunummberGJGH.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择归还工具！", "系统提示");
                txtnummberGJGH.Focus();
                return;
            }
            int n;
            if (!int.TryParse(txtnummberGJGH.Text, out n) || n == 0)
            {
                System.Windows.Forms.MessageBox.Show("请填写归还数量！", "系统提示");
                txtnummberGJGH.Focus();
                return;
            }
            // The quantity returned may not exceed what the loan still holds.
            if (Convert.ToDouble(txtnummberGJGH.Text) > Convert.ToDouble(lblchunummberGJGH.Text))
            {
                System.Windows.Forms.MessageBox.Show("请核对借出数量！", "系统提示");
                txtnummberGJGH.Focus();
                return;
            }
            // This empty-set guard comes after the checks above, so their messages can still
            // appear when the loan grid holds no rows.
            if (dataSet2GH.Tables[0].Rows.Count == 0) return;
            // Example: 3 out and 2 returned leaves dd = 1 on the loan; returning all 3 leaves 0,
            // which the reload below then hides.
            int dd = Convert.ToInt32(lblchunummberGJGH.Text) - Convert.ToInt32(txtnummberGJGH.Text);

            // Current stock is read fresh by code; with 7 on hand and 2 returned, gg becomes 9.
            int gg = Convert.ToInt32(local_class.p_fieldvalue("select * from t_gongju where code='" + code + "'", "t_gongju", "nownummber"));
            gg += Convert.ToInt32(txtnummberGJGH.Text);

            // The loan row is chosen by the grid's current index, while the stock row uses the
            // code cached when that row was selected.
            string a = "update t_gongju_lingqu set lingnummber=" + dd + " where id='" + dataSet2GH.Tables[0].Rows[dgjiechuGJGH.CurrentRowIndex]["id"].ToString() + "'";

            string c = "update t_gongju set nownummber=" + gg + " where code='" + code + "'";
            try
            {
                local_class.p_exen(a);
                local_class.p_exen(c);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("归还失败！", "系统提示");
                return;
            }
            lblchunummberGJGH.ResetText();
            txtnummberGJGH.ResetText();

            dataSet2GH = local_class.p_dataset("select * from t_gongju_lingqu where lingnummber<>0   and  dianming='" + F_main.fendian_name + "'  and roadname='"+F_main.luming+"'", "t_gongju_lingqu");
            dgjiechuGJGH.DataSource = new System.Data.DataTable();
            dgjiechuGJGH.DataSource = dataSet2GH.Tables[0].DefaultView;

            // dataSet1GH shows only the stock row for the code just returned, so the new count is
            // visible at once.
            dataSet1GH = local_class.p_dataset("select * from t_gongju where code='" + code + "'  and  dianming='" + F_main.fendian_name + "'  and roadname='"+F_main.luming+"'", "t_gongju");
            dggongjuGJGH.DataSource = new System.Data.DataTable();
            dggongjuGJGH.DataSource = dataSet1GH.Tables[0].DefaultView;
        }

        /// <summary>
        /// Caches the selected loan's outstanding quantity, id and code for the return handler; an
        /// index below 0 means no current row.
        /// </summary>
        private void dgjiechuGJGH_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet2GH.Tables[0].Rows.Count == 0)
            {
                return;
            }
            else
            {
                if (dgjiechuGJGH.CurrentRowIndex < 0) return;
                lblchunummberGJGH.Text = dataSet2GH.Tables[0].Rows[dgjiechuGJGH.CurrentRowIndex]["lingnummber"].ToString();
                id = dataSet2GH.Tables[0].Rows[dgjiechuGJGH.CurrentRowIndex]["id"].ToString();
                code = dataSet2GH.Tables[0].Rows[dgjiechuGJGH.CurrentRowIndex]["code"].ToString();
            }
        }
        #region Fun_SelectOnlyNUM
        //限定textbox中只能输入数字和小数点
        private void txtnummberGJGH_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key that is not a digit, punctuation or a control key such as
            // Backspace.
            if (!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                if (char.IsPunctuation(e.KeyChar))
                {
                    // Among punctuation only '.' gets through, and only if the box has no '.' yet;
                    // 12.5 can be typed, while a second '.' is dropped.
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
        }
        #endregion

        /// <summary>
        /// Refills dataSet1 with open loans and dataSet2 with loss records for the item in
        /// cbbnameGJBS, which replaces what the lending tab had loaded into the same variables.
        /// </summary>
        private void load_dataset()
        {
            dataSet1.Clear();
            dataSet2.Clear();
            dataSet2 = local_class.p_dataset("select * from t_gongju_sunshi where itemname='" + cbbnameGJBS.Text + "' and dianming='" + dianming + "' and roadname='" + roadname + "'", "t_gongju_sunshi");
            dataGrid2GJBS.DataSource = dataSet2.Tables[0].DefaultView;
            dataSet1 = local_class.p_dataset("select * from t_gongju_lingqu where itemname='" + cbbnameGJBS.Text + "' and dianming='" + dianming + "' and roadname='" + roadname + "' and lingnummber>0", "t_gongju_lingqu");
            dataGrid1GJBS.DataSource = dataSet1.Tables[0].DefaultView;
        }

        #region GJBS支出

        /// <summary>
        /// Writes one ledger row for item with rumoney split by caiwu.convert into j1 to j12;
        /// before that, the last row of an earlier day gets its y1 to y12 filled from
        /// Caiwu.GetMoney().
        /// </summary>
        private void mxGJBS(string item, string rumoney)
        {
            
            // caiwu.convert returns an array read at indexes 0 to 11, one entry for each j column.
            string[] money = caiwu.convert(rumoney);
            //插入
            string cost2, y, m, d, nowmoney, nownum;
            cost2 = "";
            y = "";
            m = "";
            d = "";
            nowmoney = "";
            nownum = "";
            DateTime nownow = DateTime.Now;
            // Caiwu.GetMingxidate is called with today's date before Caiwu.GetMoney is read below.
            Caiwu.GetMingxidate(nownow.Date);
            cost2 = "";
            y = "";
            m = "";
            d = "";
            // The carry-forward step runs only when t_mingxitable already has rows.
            if (local_class.p_dataIsNull("select * from t_mingxitable") != 0)
            {
                
                   
                    cost2 = Caiwu.GetMoney();
                    // y holds the rudate text of the row with the highest id, taken to be the
                    // latest entry.
                    y = local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)", "t_mingxitable", "rudate");
                    string[] cost1 = new string[12];
                    for (int i = 0; i < 12; i++)
                    {
                        cost1[i] = "";
                    }
                    cost1 = caiwu.convert(cost2);

                    // The dates are compared as strings, so the update runs only when the latest
                    // rudate text differs from today's date text.
                    if (y != DateTime.Now.Date.ToString())
                    {
                        string nnummber = local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='" + y + "'", "t_mingxitable", "id");
                        string aa = "update t_mingxitable set " +
                           "y1='" + cost1[0] + "',y2='" + cost1[1] + "',y3='" + cost1[2] + "',y4='" + cost1[3] + "',y5='" + cost1[4] + "',y6='" + cost1[5] + "',y7='" + cost1[6] + "',y8='" + cost1[7] + "',y9='" + cost1[8] + "',y10='" + cost1[9] + "',y11='" + cost1[10] + "',y12='" + cost1[11] +
                           "' where id=(select max(id) as id from t_mingxitable where rudate='" + y + "')";

                        try
                        {
                            local_class.p_exen(aa);
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
                            return;
                        }
                    }
                
            }

            y = DateTime.Now.Year.ToString();
            m = DateTime.Now.Month.ToString();
            d = DateTime.Now.Day.ToString();

            // The year, month and day columns are filled only for the first row of the day; when
            // today already has a row they are left blank.
            if (local_class.p_dataIsNull("select * from t_mingxitable where rudate='" + DateTime.Now.Date + "'") == 1)
            {
                y = "";
                m = "";
                d = "";
            }

            nowmoney = "";
            nownum = "";
            string aa1 = "insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,jnummber,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12,dianming,roadname)";
            // code takes the bigint field; the d columns are blank with dnummber '0', and the y
            // columns are left blank for a later carry-forward.
            aa1 = aa1 + "values('" + bigint + "','" + DateTime.Now.Date.ToString() + "','" + y + "','" + m + "','" + d + "','" + nowmoney + "','" + nownum + "','" + item + "','" + money[0] + "','" + money[1]
                + "','" + money[2] + "','" + money[3] + "','" + money[4] + "','" + money[5] + "','" + money[6] + "','" + money[7] + "','" + money[8] + "','" + money[9] + "','" + money[10] + "','" + money[11] + "','" + rumoney
                + "','','','','','','','','','','','','','0','','','','','','','','','','','','','" + dianming + "','" + roadname + "')";

            try
            {
                local_class.p_exen(aa1);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
            }

        }
        #endregion

        /// <summary>
        /// Loads the loss and loan grids for the chosen item; with no item chosen it does nothing.
        /// </summary>
        private void button5GHBS_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }
            if (cbbnameGJBS.Text == "")
            {
                return;
            }
            load_dataset();

        }

        

    }
}
