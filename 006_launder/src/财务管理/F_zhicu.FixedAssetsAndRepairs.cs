/*
 * Runs the fixed-asset purchase tab and the equipment-repair tab of the F_zhicu form: it adds,
 * edits and deletes purchase rows in t_gudingzichan and repair rows in t_shebei_weixiu, and posts
 * each change to the t_mingxitable ledger through mx. A purchase gets a code built from the clock,
 * and its sale rows, maintenance rows, depreciation rows and ledger entries are found by that
 * code, so an edit has to move every one of them to the new code. Grid selection handlers copy the
 * current row into the edit boxes, and the edit and delete buttons read that same row back through
 * the shared DataSet fields (dsguzigoumai, dsshewei, dsshebei), so a grid must be bound and have a
 * row selected before those buttons act. After each successful write the boxes are cleared and the
 * grid is queried again; on failure the typed values stay for another try.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace launder.财务管理
{
    public partial class F_zhicu : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds one purchase: checks the boxes, builds a new code, inserts the asset row, posts a
        /// ledger entry through mx, then clears the boxes and reloads the grid.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            // Leaves without touching anything when the static IsBack() check returns true.
            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }

            if (this.txtguziname.Text == "")
            {
                MessageBox.Show("名称不能为空！", "系统提示");
                this.txtguziname.Focus();
                return;
            }
            if (this.txtguzimoney.Text == "")
            {
                MessageBox.Show("购买金额不能为空！", "系统提示");
                this.txtguzimoney.Focus();
                return;
            }
            if (this.txtguzinummber.Text == "" || Convert.ToDouble(this.txtguzinummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                this.txtguzinummber.Focus();
                return;
            }

            // The booking year and month come from dtpdate, while the purchase date stored in
            // buydate comes from dtpguziboumai, so the two can differ.
            int year, month;
            year = this.dtpdate.Value.Year;
            month = this.dtpdate.Value.Month;
            if (this.txtguzizhelv.Text == "")
            {
                this.txtguzizhelv.Text = "0";
            }
            // The sign combo is folded into the text box itself, so "5" with 负 selected is stored
            // as "-5". dgguzigoumai_CurrentCellChanged splits it back into sign and digits.
            if (this.cbbfu.Text == "负")
            {
                this.txtguzizhelv.Text = "-" + this.txtguzizhelv.Text;
            }

            // Builds the record's link code by joining the parts of the current time, each zero
            // padded. The code ties this asset to its ledger, sale and repair rows.
            bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");

            // nownummber starts equal to nummber. The delete handler treats that equality as
            // "nothing sold yet". Text values pass through SqlText; the date and the year and
            // month numbers go in directly.
            string str = "insert into t_gudingzichan(itemname,danwei,nummber,buymoney,zhelv,salepeople,people,buydate,nownummber,addyear,addmonth,dianming,code,biaoji,roadname)values('" + SqlText(this.txtguziname.Text.Trim()) + "','" + SqlText(this.txtguzidanwei.Text.Trim()) + "','" + SqlText(this.txtguzinummber.Text.Trim()) + "','" + SqlText(this.txtguzimoney.Text.Trim()) + "','" + SqlText(this.txtguzizhelv.Text) + "','" + SqlText(this.txtguzisale.Text.Trim()) + "','" + SqlText(this.txtguzipeople.Text.Trim()) + "','" + this.dtpguziboumai.Value.Date.ToString() + "','" + SqlText(this.txtguzinummber.Text.Trim()) + "'," + year.ToString() + "," + month.ToString() + ",'" + SqlText(dianming) + "','" + bigint + "','1','" + SqlText(roadname) + "')";
            try
            {
                this.local_class.p_exen(str);
                // The ledger entry is labelled with the name plus 固资购买. bigint already holds the
                // new code when mx runs, and the edit and delete handlers look this entry up again
                // by that label and code.
                mx(txtguziname.Text + "固资购买", txtguzimoney.Text);
                System.Windows.Forms.MessageBox.Show("添加成功！", "系统提示");
            }
            catch
            {
                // Returns before the reset below, so the user's input stays in the boxes.
                System.Windows.Forms.MessageBox.Show("添加失败", "系统提示");
                return;
            }
            this.dtpguziboumai.Value = System.DateTime.Now.Date;
            this.txtguziname.ResetText();
            this.txtguzinummber.ResetText();
            this.txtguzimoney.ResetText();
            this.txtguzidanwei.ResetText();
            this.txtguzizhelv.ResetText();
            this.txtguzizhelv.ResetText();
            this.txtguzisale.ResetText();
            // The reloaded list is limited to the current dianming and roadname, the same values
            // the insert stored.
            this.dsguzigoumai = this.local_class.p_dataset("select * from t_gudingzichan where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "'", "t_gudingzichan");
            // Binding an empty DataTable first detaches the old view, so the grid takes the new
            // one cleanly.
            this.dgguzigoumai.DataSource = new DataTable();
            this.dgguzigoumai.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
            // Refills the combo through loadcbb_guziweihu_combox so that it reflects the changed
            // table.
            this.loadcbb_guziweihu_combox();
        }

        /// <summary>
        /// Edits the purchase selected in dgguzigoumai. The asset gets a fresh code, and every
        /// linked row in the sibling tables and the ledger is moved from the old code to the new
        /// one.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            // With no rows, CurrentRowIndex would not point into the view that the statements
            // below read from.
            if (this.dsguzigoumai.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (this.txtguziname.Text == "")
            {
                MessageBox.Show("名称不能为空！", "系统提示");
                this.txtguziname.Focus();
                return;
            }
            if (this.txtguzimoney.Text == "")
            {
                MessageBox.Show("购买金额不能为空！", "系统提示");
                this.txtguzimoney.Focus();
                return;
            }
            if (this.txtguzinummber.Text == "" || Convert.ToDouble(this.txtguzinummber.Text) == 0)
            {
                MessageBox.Show("购买数量不能为空！", "系统提示");
                this.txtguzinummber.Focus();
                return;
            }

            int year, month;
            year = this.dtpdate.Value.Year;
            month = this.dtpdate.Value.Month;
            if (this.cbbfu.Text == "负")
            {
                this.txtguzizhelv.Text = "-" + this.txtguzizhelv.Text;
            }

             // The old code is still read from the in-memory row below, because dsguzigoumai is
             // not reloaded until the end, so each statement matches the original value.
             bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");

             // Removes the old purchase ledger entry so that the mx call below leaves one entry
             // under the new code, not two.
             local_class.p_exen("delete from t_mingxitable where content  like '%固资购买%' and    code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "' ");
            // In SQL, the right side of SET sees the values from before the update, so nownummber
            // moves by the change in quantity. Example: nummber 5, nownummber 3, new quantity 8
            // gives 3 + 8 − 5 = 6.
            string str = "update t_gudingzichan set itemname='" + SqlText(this.txtguziname.Text.Trim()) + "',danwei='" + SqlText(this.txtguzidanwei.Text.Trim()) + "',buymoney='" + SqlText(this.txtguzimoney.Text.Trim()) + "',zhelv='" + SqlText(this.txtguzizhelv.Text) + "',salepeople='" + SqlText(this.txtguzisale.Text.Trim()) + "',nownummber=nownummber+ cast('" + SqlText(this.txtguzinummber.Text.Trim()) + "' as decimal )-nummber,people='" + SqlText(this.txtguzipeople.Text.Trim()) + "',nummber='" + SqlText(this.txtguzinummber.Text.Trim()) + "',buydate='" + this.dtpguziboumai.Value.Date.ToString() + "',addyear=" + year.ToString() + ",addmonth=" + month.ToString() + ",code='" + bigint + "' where id='" + SqlText(this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["id"].ToString()) + "'";
            try
            {
                 // Renames and recodes every asset row that shares the old code, this one
                 // included. The update by id later writes the same new code.
                 if (local_class.p_dataIsNull("select * from t_gudingzichan ") > 0)
                {
                    string code = "update t_gudingzichan set   itemname='" + SqlText(txtguziname.Text.Trim()) + "',code='" + bigint + "' where code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(code);
                }

                // Sale rows follow the new name and code, so lookups by code or by item name still
                // find them.
                if (local_class.p_dataIsNull("select * from  t_gudingzichan_maichu ") > 0)
                {
                    string code = "update t_gudingzichan_maichu set  itemname='" + SqlText(txtguziname.Text.Trim()) + "',code='" + bigint + "' where code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(code);
                }

                // Maintenance rows are moved too. This keeps the delete check, which looks for
                // t_gudingzichan_weihu rows by code, matching this asset.
                if (local_class.p_dataIsNull("select * from  t_gudingzichan_weihu ") > 0)
                {
                    string code = "update t_gudingzichan_weihu set  itemname='" + SqlText(txtguziname.Text.Trim()) + "',code='" + bigint + "' where code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'";
                    local_class.p_exen(code);
                }


                // Other 固资 ledger rows keep their last four characters, and the new name is put in
                // front of them. For example, an old name followed by a four-character tag becomes
                // the new name followed by the same tag.
                if (local_class.p_dataIsNull("select * from  t_mingxitable where code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "' and content like '%固资%' ") > 0)
                {
                    string code = "update t_mingxitable set code='" + bigint + "',content='" + SqlText(txtguziname.Text.Trim()) + "'+right(content,4) where code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'   and content like '%固资%' ";
                    local_class.p_exen(code);
            }

                local_class.p_exen(str);
                // Posts the purchase entry again, now with the edited name and amount.
                mx(txtguziname.Text + "固资购买", txtguzimoney.Text);
                System.Windows.Forms.MessageBox.Show("修改成功！", "系统提示");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("修改失败！", "系统提示");
                return;
            }
            this.dtpguziboumai.Value = System.DateTime.Now.Date;
            this.txtguziname.ResetText();
            this.txtguzinummber.ResetText();
            this.txtguzimoney.ResetText();
            this.txtguzidanwei.ResetText();
            this.txtguzizhelv.ResetText();
            this.txtguzizhelv.ResetText();
            this.txtguzisale.ResetText();
            this.dsguzigoumai = this.local_class.p_dataset("select * from t_gudingzichan where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "'", "t_gudingzichan");
            this.dgguzigoumai.DataSource = new DataTable();
            this.dgguzigoumai.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
            this.loadcbb_guziweihu_combox();
        }

        /// <summary>
        /// Deletes the selected purchase, but only while none of it has left stock and it has no
        /// maintenance rows.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }

            if (this.dsguzigoumai.Tables[0].Rows.Count == 0)
            {
                return;
            }
    // Both checks use the row's code. Example: nummber 5 with nownummber 5 and no
    // t_gudingzichan_weihu rows passes; nownummber 4, or any maintenance row, leads to the refusal
    // message.
    if (this.local_class.p_dataIsNull("select * from t_gudingzichan where nownummber=nummber and  code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'") > 0 && this.local_class.p_dataIsNull("select * from t_gudingzichan_weihu where   code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "'") == 0)
            {
                if (System.Windows.Forms.MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }
                try
                {
                    // Dependent rows go first: the purchase ledger entry, then the depreciation
                    // rows in t_shengchanchengben_guzizhefei, then the asset row by id.
                    this.local_class.p_exen("delete from t_mingxitable where    content  like '%固资购买%' and  code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "' ");
                    this.local_class.p_exen("delete from t_shengchanchengben_guzizhefei where   code='" + SqlText(dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["code"].ToString()) + "' ");
                    string str = "delete from t_gudingzichan where id='" + SqlText(this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["id"].ToString()) + "'";
                    this.local_class.p_exen(str);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("删除失败！", "系统提示");
                    return;
                }
                this.dtpguziboumai.Value = System.DateTime.Now.Date;
                this.txtguziname.ResetText();
                this.txtguzinummber.ResetText();
                this.txtguzimoney.ResetText();
                this.txtguzidanwei.ResetText();
                this.txtguzizhelv.ResetText();
                this.txtguzizhelv.ResetText();
                this.txtguzisale.ResetText();
                this.dsguzigoumai = this.local_class.p_dataset("select * from t_gudingzichan where dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "'", "t_gudingzichan");
                this.dgguzigoumai.DataSource = new DataTable();
                this.dgguzigoumai.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
                this.loadcbb_guziweihu_combox();
            }
            else
            {
                MessageBox.Show("固资已卖出或正在维修，不能删除此信息！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Closes the form; nothing typed is saved.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the selected purchase into the edit boxes. The edit and delete buttons act on
        /// this same CurrentRowIndex.
        /// </summary>
        private void dgguzigoumai_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dsguzigoumai.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (this.dgguzigoumai.CurrentRowIndex < 0) return;
            // buydate passes through its string form and Convert.ToDateTime to reach the picker.
            this.dtpguziboumai.Value = Convert.ToDateTime(this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["buydate"].ToString());
            this.txtguziname.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["itemname"].ToString();
            this.txtguzinummber.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["nummber"].ToString();
            this.txtguzidanwei.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["danwei"].ToString();
            string zhelv = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["zhelv"].ToString();
            // Only text after the first "-" is kept. "-5" shows as 负 and "5", while "5" shows as 正
            // and "5", which matches how the add and edit handlers build the value.
            if (zhelv.IndexOf("-") != -1)
            {
                this.cbbfu.Text = "负";
                this.txtguzizhelv.Text = zhelv.Substring(zhelv.IndexOf("-") + 1);
            }
            else
            {
                this.cbbfu.Text = "正";
                this.txtguzizhelv.Text = zhelv;
            }
            this.txtguzimoney.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["buymoney"].ToString();
            this.txtguzipeople.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["people"].ToString();
            this.txtguzisale.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dgguzigoumai.CurrentRowIndex]["salepeople"].ToString();
        }

        /// <summary>
        /// Reloads the equipment lists through load_shebei_date after the IsBack() gate.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }

            this.load_shebei_date();
        }

        /// <summary>
        /// Selecting equipment here fills the name box. The add-repair handler also takes this
        /// row's code, so a row must be selected before adding.
        /// </summary>
        private void dataGrid1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dsshebei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (this.dataGrid1.CurrentRowIndex < 0) return;
            this.txtsheweiname.Text = this.dsshebei.Tables[0].DefaultView[this.dataGrid1.CurrentRowIndex]["itemname"].ToString();
        }

        /// <summary>
        /// Adds a repair for the equipment selected in dataGrid1, then replaces that equipment's
        /// ledger entry with the new total of all its repairs.
        /// </summary>
        private void button26_Click(object sender, EventArgs e)
        {

            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }

            if (this.txtsheweiname.Text == "")
            {
                MessageBox.Show("设备名称不能为空！", "系统提示");
                this.txtsheweiname.Focus();
                return;
            }
            if (this.txtsheweiitem.Text == "")
            {
                MessageBox.Show("维修项目不能为空！", "系统提示");
                this.txtsheweiitem.Focus();
                return;
            }
            if (this.txthejimoney.Text == "")
            {
                MessageBox.Show("合计金额不能为空！", "系统提示");
                this.txthejimoney.Focus();
                return;
            }
            if (this.txtsheweipeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                this.txtsheweipeople.Focus();
                return;
            }
            // Blank cost boxes become "0" so the sum below can parse them.
            if (this.txtweixiumoney.Text == "")
            {
                this.txtweixiumoney.Text = "0";
            }
            if (this.txthejimoney.Text == "")
            {
                this.txthejimoney.Text = "0";
            }
            if (this.txtpeijianmoney.Text == "")
            {
                this.txtpeijianmoney.Text = "0";
            }
            if (this.txtqitamoney.Text == "")
            {
                this.txtqitamoney.Text = "0";
            }

            int year, month;
            year = this.dtpshewei.Value.Year;
            month = this.dtpshewei.Value.Month;
            // The total is always recalculated from its parts, overwriting what was typed.
            // Example: 100 repair + 50 parts + 0 other gives "150".
            this.txthejimoney.Text = System.Convert.ToString((System.Convert.ToDouble(this.txtweixiumoney.Text) + Convert.ToDouble(this.txtpeijianmoney.Text) + Convert.ToDouble(this.txtqitamoney.Text)));

            // Every repair row stores the equipment's code, so all repairs of one piece of
            // equipment share it. dataGrid1 must have a current row here.
            this.bigint = dsshebei.Tables[0].DefaultView[this.dataGrid1.CurrentRowIndex]["code"].ToString();
            // The ledger holds a single 设备维护 entry per code: the old one is deleted, and the fresh
            // sum is posted below.
            local_class.p_exen("delete from t_mingxitable where   content like '%设备维护%' and code='" + SqlText(dsshebei.Tables[0].DefaultView[this.dataGrid1.CurrentRowIndex]["code"].ToString()) + "'");
            string str = "insert into t_shebei_weixiu(itemname,weixiuname,weixiumoney,peijianmoney,qitamoney,weixiudanwei,totlemoney,people,xiudate,addyear,addmonth,code,biaoji,dianming,roadname)values('" + SqlText(this.txtsheweiname.Text.Trim()) + "','" + SqlText(this.txtsheweiitem.Text.Trim()) + "','" + SqlText(this.txtweixiumoney.Text.Trim()) + "','" + SqlText(this.txtpeijianmoney.Text.Trim()) + "','" + SqlText(this.txtqitamoney.Text.Trim()) + "','" + SqlText(this.txtweixiudanwei.Text.Trim()) + "','" + SqlText(this.txthejimoney.Text.Trim()) + "','" + SqlText(this.txtsheweipeople.Text.Trim()) + "','" + this.dtpshewei.Value.ToString() + "'," + year.ToString() + "," + month.ToString() + ",'" + SqlText(this.bigint) + "','1','" + SqlText(dianming) + "','" + SqlText(roadname) + "')";
            try
            {

                this.local_class.p_exen(str);
                // Sums all repair rows with this code, the new one included. Example: existing 150
                // plus new 100 posts "250". An empty result is posted as "0".
                string totlemoney = this.local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_shebei_weixiu where code='" + SqlText(bigint) + "'", "t_shebei_weixiu", "totlemoney");
                if (totlemoney == "") totlemoney = "0";
                mx(txtsheweiname.Text + "设备维护", totlemoney);
                System.Windows.Forms.MessageBox.Show("添加成功", "系统提示");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("添加失败！", "系统提示");
                return;
            }
            this.dtpshewei.Value = System.DateTime.Now.Date;
            this.txtsheweiname.ResetText();
            this.txtsheweiitem.ResetText();
            this.txtweixiudanwei.ResetText();
            this.txtweixiumoney.Text = "0";
            this.txtpeijianmoney.Text = "0";
            this.txtqitamoney.Text = "0";
            this.txthejimoney.ResetText();
            this.txthejimoney.Text = "0";
            this.txtsheweipeople.ResetText();
            this.load_shebei_date();
        }

        /// <summary>
        /// Edits the repair selected in dgshewei, then posts the equipment's ledger entry again
        /// with the recalculated sum.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }
            if (this.dsshewei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (this.txtsheweiname.Text == "")
            {
                MessageBox.Show("设备名称不能为空！", "系统提示");
                this.txtsheweiname.Focus();
                return;
            }
            if (this.txtsheweiitem.Text == "")
            {
                MessageBox.Show("维修项目不能为空！", "系统提示");
                this.txtsheweiitem.Focus();
                return;
            }
            if (this.txtsheweipeople.Text == "")
            {
                MessageBox.Show("经办人不能为空！", "系统提示");
                this.txtsheweipeople.Focus();
                return;
            }
            if (this.txtweixiumoney.Text == "")
            {
                this.txtweixiumoney.Text = "0";
            }
            if (this.txthejimoney.Text == "")
            {
                this.txthejimoney.Text = "0";
            }
            if (this.txtpeijianmoney.Text == "")
            {
                this.txtpeijianmoney.Text = "0";
            }
            if (this.txtqitamoney.Text == "")
            {
                this.txtqitamoney.Text = "0";
            }
            if (this.txthejimoney.Text == "")
            {
                MessageBox.Show("合计金额不能为空！", "系统提示");
                this.txthejimoney.Focus();
                return;
            }
            int year, month;
            year = this.dtpshewei.Value.Year;
            month = this.dtpshewei.Value.Month;
            this.txthejimoney.Text = System.Convert.ToString((System.Convert.ToDouble(this.txtweixiumoney.Text) + Convert.ToDouble(this.txtpeijianmoney.Text) + Convert.ToDouble(this.txtqitamoney.Text)));

            // The update leaves the code as it is, so the sum below still covers the same group of
            // repairs.
            bigint = dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["code"].ToString();
            local_class.p_exen("delete from t_mingxitable where   content like '%设备维护%' and code='" + SqlText(dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["code"].ToString()) + "'");
            // The row is matched by id. The date stored here is the date part only, while the add
            // handler stores the picker's full value.
            string str = "update t_shebei_weixiu set itemname='" + SqlText(this.txtsheweiname.Text.Trim()) + "',weixiuname='" + SqlText(this.txtsheweiitem.Text.Trim()) + "',weixiumoney='" + SqlText(this.txtweixiumoney.Text.Trim()) + "',peijianmoney='" + SqlText(this.txtpeijianmoney.Text.Trim()) + "',qitamoney='" + SqlText(this.txtqitamoney.Text.Trim()) + "',weixiudanwei='" + SqlText(this.txtweixiudanwei.Text.Trim()) + "',totlemoney='" + SqlText(this.txthejimoney.Text.Trim()) + "',people='" + SqlText(this.txtsheweipeople.Text.Trim()) + "',xiudate='" + this.dtpshewei.Value.Date.ToString() + "',addyear=" + year.ToString() + ",addmonth=" + month.ToString() + " where id='" + SqlText(this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["id"].ToString()) + "'";
            try
            {
                this.local_class.p_exen(str);
                string totlemoney = this.local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_shebei_weixiu where code='" + SqlText(bigint) + "'", "t_shebei_weixiu", "totlemoney");
                if (totlemoney == "") totlemoney = "0";
                mx(txtsheweiname.Text + "设备维护", totlemoney);
                System.Windows.Forms.MessageBox.Show("修改成功！", "系统提示");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("修改失败！", "系统提示");
                return;
            }
            this.dtpshewei.Value = System.DateTime.Now.Date;
            this.txtsheweiname.ResetText();
            this.txtsheweiitem.ResetText();
            this.txtweixiudanwei.ResetText();
            this.txtweixiumoney.Text = "0";
            this.txtpeijianmoney.Text = "0";
            this.txtqitamoney.Text = "0";
            this.txthejimoney.ResetText();
            this.txthejimoney.Text = "0";
            this.txtsheweipeople.ResetText();
            this.load_shebei_date();

        }

        /// <summary>
        /// Deletes the selected repair and posts the ledger again for whatever repairs remain under
        /// the same code.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }
            if (this.dsshewei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            // Built before the confirmation, from the row that is selected at that moment.
            string str = "delete from t_shebei_weixiu where id='" + SqlText(this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["id"].ToString()) + "'";
            if (System.Windows.Forms.MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            try
            {
                // The code is read before the row is deleted, so the sum afterwards can still find
                // the remaining repairs.
                bigint = dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["code"].ToString();
                local_class.p_exen("delete from t_mingxitable where   content  like '%设备维护%' and  code='" + SqlText(dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["code"].ToString()) + "'");
                this.local_class.p_exen(str);

                 // When no repairs are left, the sum comes back empty and no entry is posted, so
                 // the ledger keeps no 设备维护 entry for this code. The name comes from
                 // txtsheweiname, which dgshewei_CurrentCellChanged filled.
                 string totlemoney = local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_shebei_weixiu where code='" + SqlText(bigint) + "' ", "t_shebei_weixiu", "totlemoney");
               if(totlemoney!="") mx(txtsheweiname.Text + "设备维护", totlemoney);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("删除失败！", "系统提示");
                return;
            }
            this.dtpshewei.Value = System.DateTime.Now.Date;
            this.txtsheweiname.ResetText();
            this.txtsheweiitem.ResetText();
            this.txtweixiudanwei.ResetText();
            this.txtweixiumoney.Text = "0";
            this.txtpeijianmoney.Text = "0";
            this.txtqitamoney.Text = "0";
            this.txthejimoney.ResetText();
            this.txtsheweipeople.ResetText();
            this.txthejimoney.Text = "0";
            this.load_shebei_date();
        }

        private void txthejimoney_Leave(object sender, EventArgs e)
        {
            this.txthejimoney.Text = System.Convert.ToString((System.Convert.ToDouble(this.txtweixiumoney.Text) + Convert.ToDouble(this.txtpeijianmoney.Text) + Convert.ToDouble(this.txtqitamoney.Text)));
        }

        /// <summary>
        /// Closes the form from the repair tab.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies every field of the selected repair into the boxes. These are the values the edit
        /// handler writes back.
        /// </summary>
        private void dgshewei_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dsshewei.Tables[0].Rows.Count == 0)
            {
                return;
            }
            if (this.dgshewei.CurrentRowIndex < 0) return;
            this.txtsheweiname.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["itemname"].ToString();
            this.dtpshewei.Value = Convert.ToDateTime(this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["xiudate"].ToString());
            this.txtsheweiitem.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["weixiuname"].ToString();
            this.txtweixiumoney.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["weixiumoney"].ToString();
            this.txtpeijianmoney.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["peijianmoney"].ToString();
            this.txtqitamoney.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["qitamoney"].ToString();
            this.txtweixiudanwei.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["weixiudanwei"].ToString();
            this.txthejimoney.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["totlemoney"].ToString();
            this.txtsheweipeople.Text = this.dsshewei.Tables[0].DefaultView[this.dgshewei.CurrentRowIndex]["people"].ToString();
        }

        /// <summary>
        /// Looks up the asset named in cbbzichan and its maintenance rows.
        /// </summary>
        private void button30_Click(object sender, EventArgs e)
        {
            if(launder.launder_class.local_class.IsBack())
            {
                return;
            }

            if (this.cbbzichan.Text == "")
            {
                return;
            }
            // This query filters by item name only, with no dianming or roadname filter. It also
            // replaces dsguzigoumai, the field shared with the purchase grid, so purchase-tab
            // handlers read this result until that grid is reloaded.
            this.dsguzigoumai = this.local_class.p_dataset("select * from t_gudingzichan where itemname='" + SqlText(this.cbbzichan.Text) + "'", "t_gudingzichan");
            this.dataGrid2.DataSource = new DataTable();
            this.dataGrid2.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
            this.dgguziwei.DataSource = new DataTable();
            // Unlike the asset query above, the maintenance rows are limited to the current
            // dianming and roadname.
            this.dsguziwei = this.local_class.p_dataset("select * from t_gudingzichan_weihu  where  itemname='" + SqlText(this.cbbzichan.Text) + "' and dianming='" + SqlText(dianming) + "' and roadname='" + SqlText(roadname) + "' ", "t_gudingzichan_weihu");
            this.dgguziwei.DataSource = this.dsguziwei.Tables[0].DefaultView;
        }

        /// <summary>
        /// Reads from dsguzigoumai, which button30_Click binds to dataGrid2. Only a negative index
        /// is guarded here, not an empty table.
        /// </summary>
        private void dataGrid2_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.dataGrid2.CurrentRowIndex < 0) return;
            this.txtzichanname.Text = this.dsguzigoumai.Tables[0].DefaultView[this.dataGrid2.CurrentRowIndex]["itemname"].ToString();
        }

        /// <summary>
        /// Setting Handled drops the keystroke, so only digits and control keys such as Backspace
        /// get through. The decimal point and the minus sign are rejected, which leaves whole
        /// numbers only.
        /// </summary>
        private void txtweifei_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only rule as txtweifei_KeyPress.
        /// </summary>
        private void txtzichanqita_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-only rule for the total box.
        /// </summary>
        private void txtzichanheji_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

    }
}
