/*
 * Takes stock out of two tables for the branch and road held in F_main.fendian_name and
 * F_main.luming: equipment rows in t_shebei, with outgoing records in t_shebei_maichu, and
 * consumable rows in t_haocai, with outgoing records in t_haocai_lingqu. Each tab has two grids,
 * filled by the same pair of queries. Every add, edit and delete sends a stock change and a record
 * change, then reloads both grids. The CurrentCellChanged handlers copy the selected row into text
 * boxes and form fields, and the button handlers read those values back, so a row has to be
 * selected before a button is pressed. For equipment, the sum of saved sale amounts for a code is
 * recomputed after each change and passed to mx.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;
using System.Data;

namespace launder.财务管理
{
    public partial class F_zhicu : Form
    {
        #region 卖出
        /// <summary>
        /// Builds a sale record for the equipment row selected in dataGrid2SBMC. Purchase data
        /// comes from dataSet2SBMC at the grid's current index, and quantity, date and text come
        /// from the form. It checks neither quantity nor stock itself; btnAddSBMC_Click does that
        /// before calling it.
        /// </summary>
        private void sale()
        {
            string code1 = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["code"].ToString();
            string nummber1 = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["nummber"].ToString();
            string buymoney = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["buymoney"].ToString();
            string danwei = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["danwei"].ToString();


            // Unit cost is the purchase amount divided by the quantity bought, so a partial sale
            // is valued by the units sold: buymoney 1000 for nummber 4 gives 250 each.
            double onemoney = System.Convert.ToDouble(buymoney) / System.Convert.ToDouble(nummber1);

            string zhelv = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["zhelv"].ToString();

            string nownummber = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["nownummber"].ToString();

            DateTime buytime = System.Convert.ToDateTime(dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["buydate"].ToString());
            // With an empty rate nothing is written at all: stock stays the same and no sale row
            // is added, so the caller checks the rate before calling this.
            if (zhelv != "")
            {
                string year = dtpsaleSBMC.Value.Date.Year.ToString();
                string month = dtpsaleSBMC.Value.Date.Month.ToString();

                double zhelv1 = System.Convert.ToDouble(zhelv);

                TimeSpan sss = dtpsaleSBMC.Value.Date.Subtract(buytime);

                // Only the sale side is cut to midnight, so a buydate with a time of day makes the
                // span hours short of whole days, and Days truncates it. Bought at 10:00 and sold
                // two calendar days later gives 1. A sale date before the purchase gives a
                // negative count, and the power below then drops under 1.
                int day = sss.Days;

                // zhelv is taken as a yearly percentage spread over 365 days: 3.65 gives a daily
                // rate of 0.0001.
                double benlv = System.Convert.ToDouble(zhelv) / 36500;

                // Compounds daily. Selling 2 units at 250 over 100 days with zhelv 3.65 gives 500
                // × 1.0001^100 ≈ 505.02. That figure goes to the zhemoney column, and zhe1, the
                // plain cost of the units sold (500 here), goes to buymoney.
                double jishunamount2 = System.Convert.ToDouble(txtnummberSBMC.Text) * onemoney * Math.Pow(1 + benlv, day);
                double zhe1 = onemoney * System.Convert.ToDouble(txtnummberSBMC.Text);

                // The new stock is kept as text because it is spliced into the SQL string; selling
                // 2 of 5 writes '3'.
                nownummber = System.Convert.ToString(System.Convert.ToDouble(nownummber) - System.Convert.ToDouble(txtnummberSBMC.Text));

                // Matched by code, so every t_shebei row sharing this code receives the same new
                // count.
                local_class.p_exen("update t_shebei set nownummber='" + nownummber + "' where code='" + code1 + "'");

                // biaoji is '1' for each new sale row. saledate, addyear and addmonth all come
                // from dtpsaleSBMC rather than the clock, so a back-dated sale is filed under its
                // chosen month.
                string sql = "insert into t_shebei_maichu(saledate,itemname,danwei,buymoney,zhemoney,nummber,salemoney,yuanyin,buypartment,people,code,biaoji,addyear,addmonth,dianming,roadname)values('" + dtpsaleSBMC.Value.Date.ToString() + "','" + SqlText(txtitemnameSBMC.Text) + "','" + danwei + "','" + zhe1.ToString() + "','" + jishunamount2.ToString() + "','" + txtnummberSBMC.Text + "','" + SqlText(txthuimoneySBMC.Text) + "','" + SqlText(txtyuanyinSBMC.Text) + "','" + SqlText(txtjieshouSBMC.Text) + "','" + SqlText(txtpeopleSBMC.Text) + "','" + code1 + "','1','" + year + "','" + month + "','" + F_main.fendian_name + "','" + F_main.luming + "')";
                try
                {
                    local_class.p_exen(sql);
                    MessageBox.Show("卖出成功！", "系统提示");
                }
                catch (Exception ss)
                {
                    // The full exception text goes to Error.error before the user sees the short
                    // failure message.
                    launder.launder_class.Error.error(ss.ToString());
                    MessageBox.Show("卖出失败！", "系统提示");
                }
            }
        }
        #endregion

        #region 事件
        #region 按钮
        /// <summary>
        /// Reloads both equipment grids for the item in cbbnameSBMC. dataGrid1SBMC gets every sale
        /// record of that item, and dataGrid2SBMC gets its stock rows whose nownummber is still
        /// above zero. An empty box queries nothing.
        /// </summary>
        private void button1SBMC_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (cbbnameSBMC.Text == "") return;

            dataSet1SBMC = local_class.p_dataset("select * from t_shebei_maichu where itemname='" + SqlText(cbbnameSBMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'", "t_shebei_maichu");
            dataGrid1SBMC.DataSource = dataSet1SBMC.Tables[0].DefaultView;

            dataSet2SBMC = local_class.p_dataset("select * from t_shebei where nownummber>0 and   dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and  itemname='" + SqlText(cbbnameSBMC.Text) + "'", "t_shebei");
            dataGrid2SBMC.DataSource = dataSet2SBMC.Tables[0].DefaultView;
        }

        /// <summary>
        /// Validates the form, calls sale, then refreshes the sale sum and both grids. These guards
        /// are what stop a sale larger than the stock, because sale only tests the rate.
        /// </summary>
        private void btnAddSBMC_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (txtitemnameSBMC.Text == "")
            {
                MessageBox.Show("请选择要卖出的设备！", "系统提示");
                txtitemnameSBMC.Focus();
                return;
            }
            if (txtnummberSBMC.Text == "" || txtnummberSBMC.Text == "0")
            {
                MessageBox.Show("卖出数量不能为空！", "系统提示");
                txtnummberSBMC.Focus();
                return;
            }
            if (txthuimoneySBMC.Text == "")
            {
                MessageBox.Show("卖出金额不能为空！", "系统提示");
                txthuimoneySBMC.Focus();
                return;
            }
            // Compares with nownummber of the selected stock row as it was loaded, so selling
            // every remaining unit is allowed: 5 of 5 passes, while 6 of 5 is rejected and the box
            // is cleared.
            if (System.Convert.ToDouble(txtnummberSBMC.Text) > System.Convert.ToDouble(dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["nownummber"].ToString()))
            {
                MessageBox.Show("请核对设备现有数量！", "系统提示");
                txtnummberSBMC.ResetText();
                txtnummberSBMC.Focus();
                return;
            }

            // Returning here also stops the summary and reload steps below, which would otherwise
            // still run after sale had written nothing.
            if (dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["zhelv"].ToString() == "")
            {
                MessageBox.Show("该设备折旧率为空，无法卖出！", "系统提示");
                return;
            }

            sale();

            // Read from dataSet2SBMC, which is not reloaded until further down, so the index still
            // points at the item just sold.
            bigint = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["code"].ToString();

            // Earlier summary rows for this code are removed before a fresh sum is taken. mx
            // therefore receives the total of every sale record for the code, not just this sale's
            // amount.
            local_class.p_exen("delete from t_mingxitable where   content  like '%设备卖出%' and  code='" + bigint + "'");

            string total = local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_shebei_maichu where code='" + bigint + "'", "t_shebei_maichu", "salemoney");
            // A sum over no rows comes back empty and is turned into '0', so mx is still called
            // with a number.
            if (total == "")
                total = "0";

            mx(txtitemnameSBMC.Text + "设备卖出", total);

            clearSBMC();

            dataSet1SBMC = local_class.p_dataset("select * from t_shebei_maichu where itemname='" + SqlText(cbbnameSBMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'", "t_shebei_maichu");
            // Binding an empty DataTable first detaches the grid from the old view before the
            // reloaded one is attached; the same pair of steps follows for the stock grid.
            dataGrid1SBMC.DataSource = new DataTable();
            dataGrid1SBMC.DataSource = dataSet1SBMC.Tables[0].DefaultView;

            dataSet2SBMC = local_class.p_dataset("select * from t_shebei where nownummber>0 and   dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and  itemname='" + SqlText(cbbnameSBMC.Text) + "'", "t_shebei");
            dataGrid2SBMC.DataSource = new DataTable();
            dataGrid2SBMC.DataSource = dataSet2SBMC.Tables[0].DefaultView;
        }

        /// <summary>
        /// Edits the sale record selected in dataGrid1SBMC; the form holds its values because
        /// dataGrid1SBMC_CurrentCellChanged copied them in. The stock check uses the current
        /// nownummber from t_shebei rather than the grid. sale_edit then writes the change, and the
        /// same sum and reload steps as in btnAddSBMC_Click follow.
        /// </summary>
        private void btnEditSBMC_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (dataSet1SBMC.Tables[0].Rows.Count == 0) return;
            if (txtitemnameSBMC.Text == "")
            {
                MessageBox.Show("设备名称不能为空！", "系统提示");
                cbbnameSBMC.Focus();
                return;
            }
            if (txtnummberSBMC.Text == "" || txtnummberSBMC.Text == "0")
            {
                MessageBox.Show("卖出数量不能为空！", "系统提示");
                txtnummberSBMC.Focus();
                return;
            }
            if (txthuimoneySBMC.Text == "")
            {
                MessageBox.Show("卖出金额不能为空！", "系统提示");
                txthuimoneySBMC.Focus();
                return;
            }

            string nownummber = local_class.p_fieldvalue("select * from t_shebei where code='" + dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString() + "'", "t_shebei", "nownummber");
            string nummber = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["nummber"].ToString();
            // The record's old quantity counts as available, since it already left stock. With
            // stock 3 and an old quantity of 2, a new quantity of 5 gives 5-3-2=0 and passes,
            // while 6 gives 1 and is rejected.
            if (System.Convert.ToDouble(txtnummberSBMC.Text) - System.Convert.ToDouble(nownummber) - System.Convert.ToDouble(nummber) > 0)
            {
                MessageBox.Show("请核对设备现有数量！", "系统提示");
                txtnummberSBMC.ResetText();
                txtnummberSBMC.Focus();
                return;
            }

            string nummber1 = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["nummber"].ToString();
            string id1 = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["id"].ToString();
            // Captured before sale_edit runs; the summary steps below use this value instead of
            // reading the grid again.
            string code1 = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString();
            sale_edit();

            bigint = code1;

            local_class.p_exen("delete from t_mingxitable where   content  like '%设备卖出%' and  code='" + bigint + "'");

            string total = local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_shebei_maichu where code='" + bigint + "'", "t_shebei_maichu", "salemoney");
            if (total == "")
                total = "0";

            mx(txtitemnameSBMC.Text + "设备卖出", total);

            clearSBMC();

            dataSet1SBMC = local_class.p_dataset("select * from t_shebei_maichu where itemname='" + SqlText(cbbnameSBMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'", "t_shebei_maichu");
            dataGrid1SBMC.DataSource = new DataTable();
            dataGrid1SBMC.DataSource = dataSet1SBMC.Tables[0].DefaultView;

            dataSet2SBMC = local_class.p_dataset("select * from t_shebei where nownummber>0 and   dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and  itemname='" + SqlText(cbbnameSBMC.Text) + "'", "t_shebei");
            dataGrid2SBMC.DataSource = new DataTable();
            dataGrid2SBMC.DataSource = dataSet2SBMC.Tables[0].DefaultView;
        }

        /// <summary>
        /// Deleting a sale puts its quantity back: a current nownummber of 3 from t_shebei plus the
        /// record's nummber of 2 writes 5. The stock update and the record delete are sent in that
        /// order inside one try. Any exception shows a message and skips the form clearing and the
        /// reload.
        /// </summary>
        private void btnDeleteSBMC_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (dataSet1SBMC.Tables[0].Rows.Count == 0) return;
            if (MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            string id1 = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["id"].ToString();
            string nummber = local_class.p_fieldvalue("select * from t_shebei where code='" + dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString() + "'", "t_shebei", "nownummber");
            string nummber1 = Convert.ToString(Convert.ToDouble(nummber) + Convert.ToDouble(dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["nummber"].ToString()));
            try
            {
                local_class.p_exen("update t_shebei set nownummber='" + nummber1 + "' where code='" + dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString() + "'");
                local_class.p_exen("delete from t_shebei_maichu where id='" + id1 + "'");

                // dataSet1SBMC is only reloaded after the try, so the row just deleted can still
                // be read here for its code.
                string c = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString();

                local_class.p_exen("delete from t_mingxitable where   content  like '%设备卖出%' and  code='" + c + "'");

                string total = local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_shebei_maichu where code='" + c + "'", "t_shebei_maichu", "salemoney");

                bigint = c;

                // Unlike add and edit, an empty sum is not turned into '0'. When the last sale for
                // a code is deleted, its summary rows are removed and mx is not called.
                if (total != "")
                    mx(txtitemnameSBMC.Text + "设备卖出", total);

            }
            catch
            {
                MessageBox.Show("删除失败！", "系统提示");
                return;
            }

            clearSBMC();

            dataSet1SBMC = local_class.p_dataset("select * from t_shebei_maichu where itemname='" + SqlText(cbbnameSBMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'", "t_shebei_maichu");
            dataGrid1SBMC.DataSource = dataSet1SBMC.Tables[0].DefaultView;

            dataSet2SBMC = local_class.p_dataset("select * from t_shebei where nownummber>0 and   dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and  itemname='" + SqlText(cbbnameSBMC.Text) + "'", "t_shebei");
            dataGrid2SBMC.DataSource = dataSet2SBMC.Tables[0].DefaultView; ;
        }

        /// <summary>
        /// dataGrid1HCLQ lists stock rows still above zero, and dataGrid2HCLQ lists every issue
        /// record for the item with no date filter.
        /// </summary>
        private void btnsearchHCLQ_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (cbbnameHCLQ.Text == "") return;

            dataSet1HCLQ = local_class.p_dataset("select *  from t_haocai where itemname='" + SqlText(cbbnameHCLQ.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and nownummber>0", "t_haocai");
            dataGrid1HCLQ.DataSource = dataSet1HCLQ.Tables[0].DefaultView;

            dataSet2HCLQ = local_class.p_dataset("select * from t_haocai_lingqu where  itemname='" + SqlText(cbbnameHCLQ.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' ", "t_haocai_lingqu");
            dataGrid2HCLQ.DataSource = dataSet2HCLQ.Tables[0].DefaultView;
        }

        /// <summary>
        /// Issues consumables from the stock row last chosen in dataGrid1HCLQ. codeHCLQ, idHCLQ,
        /// permoneyHCLQ, danweiHCLQ, itemnameHCLQ and lblnummberHCLQ are all filled by
        /// dataGrid1HCLQ_CurrentCellChanged, so an empty label means no stock row has been picked.
        /// </summary>
        private void btnaddHCLQ_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (dataSet1HCLQ.Tables[0].Rows.Count == 0) return;
            if (txtlingqunummberHCLQ.Text == "" || Convert.ToDouble(txtlingqunummberHCLQ.Text) == 0)
            {
                MessageBox.Show("领取数量不能为空！", "系统提示");
                txtlingqunummberHCLQ.Focus();
                return;
            }
            if (txtpeopleHCLQ.Text == "")
            {
                MessageBox.Show("领取人不能为空！", "系统提示");
                txtpeopleHCLQ.Focus();
                return;
            }
            if (lblnummberHCLQ.Text == "")
            {
                MessageBox.Show("请选取要领取的耗材！", "系统提示");
                return;
            }
            // Taking the whole stock is allowed: 5 of 5 passes, 6 of 5 is rejected.
            if (Convert.ToDouble(lblnummberHCLQ.Text) < Convert.ToDouble(txtlingqunummberHCLQ.Text))
            {
                MessageBox.Show("请核对领取数量！", "系统提示");
                txtlingqunummberHCLQ.ResetText();
                txtlingqunummberHCLQ.Focus();
                return;
            }

            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;

            // Remaining stock is worked out from the label, which holds nownummber as loaded when
            // the row was selected, not a fresh read: 5 on hand minus 2 gives '3'.
            string shengyu = Convert.ToString(Convert.ToDouble(lblnummberHCLQ.Text) - Convert.ToDouble(txtlingqunummberHCLQ.Text));

            // The issued value is unit price times quantity, for example 2.5 × 4 = 10.
            double money = Convert.ToDouble(permoneyHCLQ) * Convert.ToDouble(txtlingqunummberHCLQ.Text);

            // The person typed into txtpeopleHCLQ goes to name, and people takes
            // local_class.login_name. lingdate is today's date, and addyear and addmonth are
            // written unquoted as numbers.
            string sql = "insert into t_haocai_lingqu(code,lingdate,name,itemname,danwei,lingnummber,people,remark,dianming,addyear,addmonth,lingmoney,biaoji,roadname)values('" + codeHCLQ + "','" + DateTime.Now.Date.ToString() + "','" + SqlText(txtpeopleHCLQ.Text) + "','" + itemnameHCLQ + "','" + danweiHCLQ + "','" + txtlingqunummberHCLQ.Text + "','" + launder.launder_class.local_class.login_name +
                          "','" + SqlText(txtremarkHCLQ.Text) + "','" + F_main.fendian_name + "'," + year + "," + month + ",'" + money.ToString() + "','1','" + F_main.luming + "')";


            // Stock is matched by row id here, whereas the edit and delete handlers match t_haocai
            // by code.
            string sql1 = "update t_haocai set nownummber='" + shengyu + "' where id='" + idHCLQ + "'";
            try
            {
                // The insert is sent first. An exception from either statement returns before the
                // inputs are cleared, so the user can try again without retyping.
                local_class.p_exen(sql);
                local_class.p_exen(sql1);
            }
            catch
            {
                MessageBox.Show("领取失败！", "系统提示");
                return;
            }
            lblnummberHCLQ.ResetText();
            txtlingqunummberHCLQ.ResetText();
            txtpeopleHCLQ.ResetText();
            txtremarkHCLQ.ResetText();


            dataSet1HCLQ.Clear();
            dataSet2HCLQ.Clear();

            dataSet1HCLQ = local_class.p_dataset("select *  from t_haocai where nownummber>0 and dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and itemname='" + SqlText(cbbnameHCLQ.Text) + "'", "t_haocai");
            dataGrid1HCLQ.DataSource = dataSet1HCLQ.Tables[0].DefaultView;

            dataSet2HCLQ = local_class.p_dataset("select * from t_haocai_lingqu where  itemname='" + SqlText(cbbnameHCLQ.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' ", "t_haocai_lingqu");
            dataGrid2HCLQ.DataSource = dataSet2HCLQ.Tables[0].DefaultView;
        }

        /// <summary>
        /// Changes quantity, person and remark of the issue record selected in dataGrid2HCLQ.
        /// lblnummberHCLQ holds the stock read from t_haocai by dataGrid2HCLQ_CurrentCellChanged.
        /// The new stock is that figure minus the new quantity plus the record's old quantity.
        /// </summary>
        private void button1HCLQ_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (dataSet2HCLQ.Tables[0].Rows.Count == 0) return;
            if (txtlingqunummberHCLQ.Text == "" || Convert.ToDouble(txtlingqunummberHCLQ.Text) == 0)
            {
                MessageBox.Show("领取数量不能为空！", "系统提示");
                txtlingqunummberHCLQ.Focus();
                return;
            }
            if (txtpeopleHCLQ.Text == "")
            {
                MessageBox.Show("领取人不能为空！", "系统提示");
                txtpeopleHCLQ.Focus();
                return;
            }
            if (lblnummberHCLQ.Text == "")
            {
                MessageBox.Show("请选取要领取的耗材！", "系统提示");
                return;
            }

            string shengyu = Convert.ToString(Convert.ToDouble(lblnummberHCLQ.Text) - Convert.ToDouble(txtlingqunummberHCLQ.Text));
            // Taken from the grid row as loaded, so this is the quantity before the edit.
            lingnummberHCLQ = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["lingnummber"].ToString();

            // The price is read again from t_haocai by the record's code, because permoneyHCLQ is
            // only set when a row in dataGrid1HCLQ is chosen.
            double money = Convert.ToDouble(local_class.p_fieldvalue("select * from t_haocai where code='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString() + "'", "t_haocai", "permoney")) * Convert.ToDouble(txtlingqunummberHCLQ.Text);

            // Stock 5, old quantity 3 and new quantity 4 give shengyu 1 and zongshu 4. Stock 1,
            // old 2 and new 5 give -2, which is rejected.
            string zongshu = Convert.ToString(Convert.ToDouble(shengyu) + Convert.ToDouble(lingnummberHCLQ));
            if (Convert.ToDouble(zongshu) < 0)
            {
                MessageBox.Show("请核对现有数量！", "系统提示");
                txtlingqunummberHCLQ.Focus();
                return;
            }
            string sql = "update t_haocai_lingqu set lingnummber='" + txtlingqunummberHCLQ.Text + "',name='" + SqlText(txtpeopleHCLQ.Text) + "',remark='" + SqlText(txtremarkHCLQ.Text.Trim()) + "',lingmoney='" + money.ToString() + "' where id='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["id"].ToString() + "'";

            // Matched by code, so every t_haocai row with this code gets the new count.
            string sql1 = "update t_haocai set nownummber='" + zongshu + "' where code='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString() + "'";

            try
            {
                local_class.p_exen(sql);
                local_class.p_exen(sql1);
            }
            catch
            {
                MessageBox.Show("修改失败！", "系统提示");
                return;
            }
            lblnummberHCLQ.ResetText();
            txtlingqunummberHCLQ.ResetText();
            txtpeopleHCLQ.ResetText();
            txtremarkHCLQ.ResetText();


            dataSet1HCLQ = local_class.p_dataset("select *  from t_haocai where nownummber>0 and dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and itemname='" + SqlText(cbbnameHCLQ.Text) + "'", "t_haocai");
            dataGrid1HCLQ.DataSource = dataSet1HCLQ.Tables[0].DefaultView;

            dataSet2HCLQ = local_class.p_dataset("select * from t_haocai_lingqu where  itemname='" + SqlText(cbbnameHCLQ.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' ", "t_haocai_lingqu");
            dataGrid2HCLQ.DataSource = dataSet2HCLQ.Tables[0].DefaultView;
        }

        /// <summary>
        /// Removes the selected issue record and returns its stored quantity to t_haocai.
        /// Afterwards the record grid is reloaded with a narrower filter than the other handlers
        /// use.
        /// </summary>
        private void button2HCLQ_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack()) return;
            if (dataSet2HCLQ.Tables[0].Rows.Count == 0) return;

            if (MessageBox.Show("确定要删除此条记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            if (txtlingqunummberHCLQ.Text == "")
            {
                // An empty quantity is treated as 0 so the conversions below do not throw. The
                // stock still goes back up by the record's stored quantity.
                txtlingqunummberHCLQ.Text = "0";
            }

            string shengyu = local_class.p_fieldvalue("select * from t_haocai where code='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString() + "'", "t_haocai", "nownummber");
            // The amount returned to stock is the quantity stored in the selected record, not the
            // value in the quantity box, which may have been changed by hand.
            string zongshu = Convert.ToString(Convert.ToDouble(dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["lingnummber"].ToString()) + Convert.ToDouble(shengyu));
            string yuannummber = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["lingnummber"].ToString();


            if (Convert.ToDouble(zongshu) - Convert.ToDouble(txtlingqunummberHCLQ.Text) - Convert.ToDouble(zongshu) > 0)
            {
                MessageBox.Show("请核对修改数量！", "系统提示");
                return;
            }
            // For example, 3 in t_haocai plus a stored quantity of 2 writes '5'.
            string sql = "update t_haocai set nownummber='" + zongshu + "' where code='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString() + "'";
            string sql1 = "delete from t_haocai_lingqu where id='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["id"].ToString() + "'";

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
            // lingcodeHCLQ is emptied along with the inputs, since the record it came from no
            // longer exists.
            lingcodeHCLQ = "";
            txtlingqunummberHCLQ.ResetText();
            txtpeopleHCLQ.ResetText();
            txtremarkHCLQ.ResetText();
            lblnummberHCLQ.ResetText();


            dataSet1HCLQ = local_class.p_dataset("select *  from t_haocai where nownummber>0 and dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' and itemname='" + SqlText(cbbnameHCLQ.Text) + "'", "t_haocai");
            dataGrid1HCLQ.DataSource = dataSet1HCLQ.Tables[0].DefaultView;

            // After a delete the record list is limited to today's lingdate, so it can show fewer
            // rows than the search, add and edit reloads, which have no date filter.
            dataSet2HCLQ = local_class.p_dataset("select * from t_haocai_lingqu where lingdate='" + DateTime.Now.Date.ToString() + "' and itemname='" + SqlText(cbbnameHCLQ.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "' ", "t_haocai_lingqu");
            dataGrid2HCLQ.DataSource = dataSet2HCLQ.Tables[0].DefaultView;
        }
        #endregion
        #region 列表框
        /// <summary>
        /// Only the item name is filled; sale reads everything else straight from dataSet2SBMC at
        /// the same row index.
        /// </summary>
        private void dataGrid2SBMC_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet2SBMC.Tables[0].Rows.Count == 0) return;
            txtitemnameSBMC.Text = dataSet2SBMC.Tables[0].Rows[dataGrid2SBMC.CurrentRowIndex]["itemname"].ToString();
        }

        /// <summary>
        /// Loads the selected sale record into the form for btnEditSBMC_Click. Setting the date
        /// picker from saledate also changes the date that sale would use next.
        /// </summary>
        private void dataGrid1SBMC_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet1SBMC.Tables[0].Rows.Count == 0) return;
            dtpsaleSBMC.Value = Convert.ToDateTime(dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["saledate"].ToString());
            txtitemnameSBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["itemname"].ToString();
            txtnummberSBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["nummber"].ToString();
            txthuimoneySBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["salemoney"].ToString();
            txtpeopleSBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["people"].ToString();
            txtyuanyinSBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["yuanyin"].ToString();
            txtjieshouSBMC.Text = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["buypartment"].ToString();
        }

        /// <summary>
        /// Stores the chosen stock row in form fields for btnaddHCLQ_Click. lblnummberHCLQ shows
        /// its nownummber, the figure the add handler checks against.
        /// </summary>
        private void dataGrid1HCLQ_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet1HCLQ.Tables[0].Rows.Count == 0) return;
            lblnummberHCLQ.Text = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["nownummber"].ToString();
            codeHCLQ = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["code"].ToString();
            danweiHCLQ = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["danwei"].ToString();
            permoneyHCLQ = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["permoney"].ToString();
            itemnameHCLQ = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["itemname"].ToString();
            idHCLQ = dataSet1HCLQ.Tables[0].Rows[dataGrid1HCLQ.CurrentRowIndex]["id"].ToString();
        }

        /// <summary>
        /// Fills the edit fields from the selected issue record. The label shows stock read from
        /// t_haocai by code rather than a grid value, and lingcodeHCLQ keeps the record's code.
        /// </summary>
        private void dataGrid2HCLQ_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataSet2HCLQ.Tables[0].Rows.Count == 0) return;
            txtlingqunummberHCLQ.Text = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["lingnummber"].ToString();
            lingcodeHCLQ = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString();
            txtpeopleHCLQ.Text = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["name"].ToString();
            txtremarkHCLQ.Text = dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["remark"].ToString();
            lblnummberHCLQ.Text = local_class.p_fieldvalue("select * from t_haocai where code='" + dataSet2HCLQ.Tables[0].Rows[dataGrid2HCLQ.CurrentRowIndex]["code"].ToString() + "'", "t_haocai", "nownummber");
        }

        /// <summary>
        /// A click that hits no part of the grid turns off column sorting, and no method here turns
        /// it back on.
        /// </summary>
        private void dataGrid2HCLQ_MouseDown(object sender, MouseEventArgs e)
        {
            DataGrid myGrid = (DataGrid)sender;
            DataGrid.HitTestInfo myHitTest = myGrid.HitTest(e.X, e.Y);
            if (myHitTest.Type.Equals(DataGrid.HitTestType.None))
            {
                myGrid.AllowSorting = false;
            }
        }
        #endregion
        #region 其他事件
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one '.'. Every other punctuation
        /// mark, including '-', is dropped by setting Handled. Char.IsNumber also lets through
        /// numeric characters outside 0-9.
        /// </summary>
        private void txtnummberSBMC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!System.Char.IsNumber(e.KeyChar) && !System.Char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                if (System.Char.IsPunctuation(e.KeyChar))
                {
                    if (e.KeyChar == '.')
                    {
                        // A second '.' is refused whenever the text already contains one anywhere,
                        // so '12.5' cannot take another point.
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

        /// <summary>
        /// The same filter as txtnummberSBMC_KeyPress, applied to the sale amount box.
        /// </summary>
        private void txthuimoneySBMC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!System.Char.IsNumber(e.KeyChar) && !System.Char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            else
            {
                if (System.Char.IsPunctuation(e.KeyChar))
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
        }
        #endregion
        #endregion
    }
}
