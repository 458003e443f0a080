/*
 * Runs the fixed-asset sale tab of F_zhicu and the buttons that open the record-list forms. A name
 * chosen in cbbnameGZMC loads the in-stock assets of that name into dataGrid2GZMC and their
 * earlier sales into dataGrid1GZMC; selecting rows there fills the inputs. Adding, editing or
 * deleting a sale adjusts nownummber of the asset in t_gudingzichan and writes
 * t_gudingzichan_maichu. It then deletes the 固资卖出 detail rows in t_mingxitable for the asset code
 * and rebuilds them from the summed salemoney. The shared form field bigint carries the asset code
 * into that rebuild.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;
using System.Data.SqlClient;

namespace launder.财务管理
{
	/// <summary>
	/// 固定资产卖出的摘要说明。
	/// </summary>
	public partial class F_zhicu : System.Windows.Forms.Form
	{
		#region 固定资产维护
		//固定资产维护
        private void tabControl5_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab index 1 adds every distinct t_haocai item name to cbbnameHCLQ, one entry per
            // name.
            if (tabControl5.SelectedIndex == 1)
            {
                System.Data.DataSet dataset_haocai = new System.Data.DataSet();
                dataset_haocai = local_class.p_dataset("select distinct[itemname] from t_haocai", "t_haocai");
                for (int i = 0; i < dataset_haocai.Tables[0].Rows.Count; i++)
                {
                    this.cbbnameHCLQ.Items.Add(dataset_haocai.Tables[0].Rows[i]["itemname"].ToString());
                }
            }

        }
        private void dghaocai_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
        {

        }
		#endregion

		#region 固定资产卖出
		#region 资产卖出自定义方法

		/// <summary>
		/// Clears both sale datasets, then reloads them, both limited to F_main.fendian_name and
		/// F_main.luming. Assets with the name in cbbnameGZMC and a nownummber above 0 go into
		/// dataGrid2GZMC. All sales of that name go into dataGrid1GZMC.
		/// </summary>
		private void load_DataSet_DateGZMC()
		{

			this.dataSet1GZMC.Clear();
			this.dataSet2GZMC.Clear();
            dataSet2GZMC = local_class.p_dataset("select * from t_gudingzichan where itemname='" + sqlText(cbbnameGZMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'    and nownummber>0", "t_gudingzichan");
			dataGrid2GZMC.DataSource = new System.Data.DataTable();
			dataGrid2GZMC.DataSource = dataSet2GZMC.Tables[0].DefaultView;


			dataSet1GZMC =local_class.p_dataset("select * from t_gudingzichan_maichu  where  itemname='" + sqlText(cbbnameGZMC.Text) + "' and  dianming='" + F_main.fendian_name + "'  and roadname='" + F_main.luming + "'","t_gudingzichan_maichu");
			dataGrid1GZMC.DataSource = new System.Data.DataTable();
			dataGrid1GZMC.DataSource = dataSet1GZMC.Tables[0].DefaultView;
		}
		/// <summary>
		/// Resets only the sale inputs; the grids and the chosen name stay as they are.
		/// </summary>
		private void clearGZMC()
		{
			//清空文本框及下拉列表框
			dtpdateGZMC.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
			txtItemNameGZMC.ResetText();
			txtnummberGZMC.ResetText();
			txtjieshoupartGZMC.ResetText();
			txthuishoumoneyGZMC.ResetText();
			txtyuanyinGZMC.ResetText();
			txtpeopleGZMC.ResetText();
		}
        //固定资产卖出保存
		private void saleGZMC()
		{
			// Sale details are taken from the asset row selected in dataGrid2GZMC. btnAddGZMC has
			// already checked the quantity against that row's nownummber.
			string code =dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["code"].ToString();
			string nummber =dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["nummber"].ToString();
			string buymoney = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["buymoney"].ToString();
			string danwei = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["danwei"].ToString();
			// Unit cost is buymoney / nummber, for example 1000 / 4 = 250. A nummber of 0 makes
			// this double division give infinity or NaN rather than throw.
			double buymoney_one = Convert.ToDouble(buymoney) / Convert.ToDouble(nummber);
			string zhelv =dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["zhelv"].ToString();
			string nownummber = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["nownummber"].ToString();
			// These locals hide the form's dianming and roadname fields, so the sale row takes
			// shop and road from the asset row.
			string dianming = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["dianming"].ToString();
			string roadname = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["roadname"].ToString();
			DateTime buydate =Convert.ToDateTime (dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["buydate"].ToString());
			// With a blank zhelv nothing is saved and no message is shown. The caller still
			// rebuilds the detail rows.
			if (zhelv != "")
			{
				string year = dtpdateGZMC.Value.Date.Year.ToString();
				string month = dtpdateGZMC.Value.Date.Month.ToString();
				// days counts whole days from buydate to the sale date. A sale dated before the
				// purchase gives a negative count.
				TimeSpan ts =(dtpdateGZMC.Value.Date.Subtract(buydate)) ; 
				int days= ts.Days;
				// zhelv / 36500 is compounded once per elapsed day. For example, 2 units at 250
				// with zhelv 10 over 365 days give 500 × (1 + 10/36500)^365 ≈ 552.58 as zhemoney.
				double yuelv = Convert.ToDouble(zhelv) / 36500; 
				double zhemoney = Convert.ToDouble (txtnummberGZMC.Text)* buymoney_one *Math.Pow(1+yuelv,days); 
				// buymoney for the sale row is the cost share of the units sold, 250 × 2 = 500 in
				// that example.
				double buymoney_salemoney = buymoney_one*Convert.ToDouble(txtnummberGZMC.Text); 
				// The units sold are subtracted from the stock left, for example 4 - 2 = 2, and
				// the result is written to the asset row before the sale row is inserted.
				nownummber = Convert.ToString(Convert.ToDouble(nownummber) - Convert.ToDouble(txtnummberGZMC.Text)); 
				local_class.p_exen("update t_gudingzichan set nownummber='" + nownummber + "' where code='" + code + "'");
				// Amounts are stored in the double's string form. User text passes through
				// sqlText, and code, danwei, shop and road come from the asset row.
				string sql = "insert into t_gudingzichan_maichu(saledate,itemname,danwei,buymoney,zhemoney,nummber,salemoney,yuanyin,buypartment,people,biaoji,code,addyear,addmonth,dianming,roadname)values('" 
					+ dtpdateGZMC.Value.Date.ToString()+ "','" + sqlText(txtItemNameGZMC.Text)+ "','"+danwei + "','" 
                    +buymoney_salemoney.ToString() + "','" + zhemoney.ToString() + "','"+ txtnummberGZMC.Text+ "','"
					+ sqlText(txthuishoumoneyGZMC.Text)+ "','" + sqlText(txtyuanyinGZMC.Text)+ "','" + sqlText(txtjieshoupartGZMC.Text)+ "','"+ sqlText(txtpeopleGZMC.Text)+ "','1','"
					+ code+ "','"+ year + "','" + month + "','" + dianming + "','" + roadname + "')";
				//存入数据据
				try
				{
					local_class.p_exen(sql);
					MessageBox.Show("卖出成功！","系统提示");
				}
				catch(Exception e)
				{
					// Error.error receives the full exception text before the failure message is
					// shown.
					Error.error(e.ToString());
					MessageBox.Show("卖出失败！","系统提示");
				}
			}
           
		}

        //编辑保存
		private void sale_editGZMC()
		{
			//获取当前记录的id查询表
			string code =dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["code"].ToString();

			// The edited sale's asset is looked up again by code, so the purchase data come from
			// the database, not from dataGrid2GZMC. Each field is read by its own query.
			string nummber =local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","nummber");
			string buymoney = local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","buymoney");
			double buymoney_one = Convert.ToDouble(buymoney) / Convert.ToDouble(nummber);
			string zhelv =local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","zhelv");
			string nownummber =local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","nownummber");
			// nummber_old is the quantity the sale held before this edit. It is taken from the
			// loaded dataset, not re-read.
			string nummber_old =dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["nummber"].ToString();
			string id  = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["id"].ToString();
			DateTime buydate =Convert.ToDateTime (local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","buydate"));
			if (zhelv != "")
			{
				// Same zhemoney and cost-share computation as saleGZMC, with the sale date taken
				// from the picker.
				TimeSpan ts =(dtpdateGZMC.Value.Date.Subtract(buydate)) ; 
				int days= ts.Days;
				double yuelv = Convert.ToDouble(zhelv) / 36500; 
				double zhemoney = Convert.ToDouble (txtnummberGZMC.Text)* buymoney_one *Math.Pow(1+yuelv,days); 
				double buymoney_salemoney = buymoney_one*Convert.ToDouble(txtnummberGZMC.Text);

				// Stock gets the old quantity back and loses the new one: with 2 left, 2 sold
				// before and 3 now, 2 + 2 - 3 = 1.
				nownummber = Convert.ToString(Convert.ToDouble(nownummber) + Convert.ToDouble(nummber_old) - Convert.ToDouble(txtnummberGZMC.Text)); 
                  local_class.p_exen("update t_gudingzichan set nownummber='" + nownummber + "' where code='" + code + "'");
				// Only the date, amounts, quantity, salemoney, yuanyin, buypartment and people
				// change. itemname, danwei, code, addyear and addmonth keep their saved values.
				string sql ="update t_gudingzichan_maichu set saledate='"
					+ dtpdateGZMC.Value.Date.ToString()+"',buymoney='"+buymoney_salemoney .ToString ()+"',zhemoney='"
					+ zhemoney.ToString()+ "',nummber='"+ txtnummberGZMC.Text+"',salemoney='"
					+ sqlText(txthuishoumoneyGZMC.Text)+ "',yuanyin='" + sqlText(txtyuanyinGZMC.Text)+ "',buypartment='"
					+ sqlText(txtjieshoupartGZMC.Text)+ "',people='"+ sqlText(txtpeopleGZMC.Text)+ "' where id='"+id+"'";
				//存入数据据
				try
				{
					local_class.p_exen(sql);
					MessageBox.Show("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
				}
			}
           
		}

		#endregion

        //查询
		private void button1GZMC_Click(object sender, System.EventArgs e)
		{ 
			// An empty name loads nothing, and the grids keep their previous contents.
			if(this.cbbnameGZMC.Text=="")
			{}
			else
				this.load_DataSet_DateGZMC();
		}

        //保存
		private void btnAddGZMC_Click(object sender, System.EventArgs e)
		{
			// Checks run in order and stop at the first failure. The zero test runs only when the
			// box is not empty, because || stops at the first true operand.
			if (local_class.IsBack())
				return ;
			if (this.txtItemNameGZMC.Text=="")
			{
				MessageBox.Show("请选择固定资产名称！","系统提示");
				this.txtItemNameGZMC.Focus();
			}
			else if(this.txtnummberGZMC.Text=="" || Convert.ToDouble(this.txtnummberGZMC.Text)==0)
			{
				MessageBox.Show("卖出数量不能为空！","系统提示");
				this.txtnummberGZMC.Focus();
			}
			else if(this.txtpeopleGZMC.Text=="")
			{
				MessageBox.Show("审批人不能为空！","系统提示");
				this.txtpeopleGZMC.Focus();
			}
            else if (Convert.ToDouble(txtnummberGZMC.Text) > Convert.ToDouble(dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["nownummber"].ToString()))
			{
                // Reached when the quantity is above the selected asset's nownummber, for example
                // 3 against 2. The quantity box is cleared. dataGrid2GZMC must have a selected row
                // for this check.
                MessageBox.Show("请核对该资产现有数量！", "系统提示");
				this.txtnummberGZMC.ResetText();
				this.txtnummberGZMC.Focus();
			}
			else
			{
				string code =dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["code"].ToString();
				// bigint is a form field shared with the other handlers; here it holds the asset
				// code for the detail rebuild.
				bigint=code;

				// saleGZMC returns nothing, so the rebuild below runs whether or not a sale row
				// was written.
				this.saleGZMC();
				// Removes every 固资卖出 detail row for the code, then writes one through mx with the
				// summed salemoney of all its sales, or 0 when the sum is empty.
				local_class.p_exen("delete from t_mingxitable where   content  like '%固资卖出%' and  code='"+bigint+"'");
				string salemoney=local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_gudingzichan_maichu where code='"+bigint+"'","t_gudingzichan_maichu","salemoney");
                if (salemoney == "") salemoney = "0"; 
				mx(this.txtItemNameGZMC.Text+"固资卖出",salemoney);
				this.clearGZMC();
				// The reload shows the reduced stock, and an asset with nownummber now 0 drops out
				// of dataGrid2GZMC.
				this.load_DataSet_DateGZMC();
			}
		}

        //编辑保存
		private void btnEditGZMC_Click(object sender, System.EventArgs e)
		{
			if (local_class.IsBack())
				return ;
			if (this.txtItemNameGZMC.Text=="")
			{
				MessageBox.Show("请选择固定资产名称！","系统提示");
				this.txtItemNameGZMC.Focus();
			}
			else if(this.txtnummberGZMC.Text=="" || Convert.ToDouble(this.txtnummberGZMC.Text)==0)
			{
				MessageBox.Show("卖出数量不能为空！","系统提示");
				this.txtnummberGZMC.Focus();
			}
			else if(this.txtpeopleGZMC.Text=="")
			{
				MessageBox.Show("审批人不能为空！","系统提示");
				this.txtpeopleGZMC.Focus();
			}
			else
			{
                // Editing needs a sale row; with an empty sales table the click ends silently.
                if (!(dataSet1GZMC.Tables[0].Rows.Count > 0)) return;
				string nummber_old =dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["nummber"].ToString() ;
				string nownummber_old = "0";
                // With no asset row listed, the available stock counts as 0; an asset whose
                // nownummber reached 0 is not loaded. Otherwise the stock is read from the row
                // selected in dataGrid2GZMC, while sale_editGZMC reads it by the sale's code.
                if (dataSet2GZMC.Tables[0].Rows.Count >0) nownummber_old = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["nownummber"].ToString();
				// The new quantity may use the old one plus the current stock. New 5, old 2 and
				// stock 2 give 5 - 2 - 2 = 1 > 0, which is refused; new 4 gives 0 and is allowed.
				if (Convert.ToDouble(this.txtnummberGZMC.Text) - Convert.ToDouble(nummber_old) - Convert.ToDouble(nownummber_old) > 0)
				{
					MessageBox.Show("请核对该资产现有数量！","系统提示");
					this.txtnummberGZMC.Focus();
				}
				else
				{

					// After the edit, the code is read from the still-loaded sale row for the
					// detail rebuild, which follows the same steps as adding.
					this.sale_editGZMC();
                    string code = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["code"].ToString(); 
					bigint=code;
                    local_class.p_exen("delete from t_mingxitable where   content  like '%固资卖出%' and  code='" + bigint + "'");
					string salemoney=local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_gudingzichan_maichu where code='"+bigint+"'","t_gudingzichan_maichu","salemoney");
                    if (salemoney == "") salemoney = "0"; 
					mx(this.txtItemNameGZMC.Text+"固资卖出",salemoney);
					this.clearGZMC();
					this.load_DataSet_DateGZMC();
				}
			}
		}

        //删除记录
		private void btnDeleteGZMC_Click(object sender, System.EventArgs e)
		{
			
			if (local_class.IsBack())
				return ;
            // Deleting needs a sale row, and the confirmation comes after that check.
            if (dataSet1GZMC.Tables[0].Rows.Count == 0)
            {
                return;
            }
			if (MessageBox.Show ("确定要删除此条记录吗？","系统提示",MessageBoxButtons.OKCancel  ,MessageBoxIcon .Question )== DialogResult.Cancel)
			{
				return;
			}
			
			// Deleting returns the sold units to stock: 1 left + 3 sold = 4.
			string id = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["id"].ToString();
            string nownummber_old = local_class.p_fieldvalue("select * from t_gudingzichan where code='" + dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["code"].ToString() + "'", "t_gudingzichan", "nownummber");
			string nummber=dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["nummber"].ToString();
			string nownummber_new = Convert.ToString(Convert.ToDouble(nownummber_old) + Convert.ToDouble(nummber));
			try
			{
                // Stock is updated first, then the sale row is deleted, then the detail rows are
                // rebuilt. A failure partway leaves the earlier steps in place.
                local_class.p_exen("update t_gudingzichan set nownummber='" + nownummber_new + "' where code='" + dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["code"].ToString() + "'");
                string code =dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["code"].ToString();
				bigint=code;
                local_class.p_exen("delete from t_gudingzichan_maichu where id='" + id + "'");
                local_class.p_exen("delete from t_mingxitable where   content  like '%固资卖出%' and  code='" + bigint + "'");
				string salemoney=local_class.p_fieldvalue("select sum(salemoney)as salemoney from t_gudingzichan_maichu where code='"+bigint+"'","t_gudingzichan_maichu","salemoney");
                // When the remaining sum is empty nothing is written, so the code keeps no 固资卖出
                // detail row.
                if (salemoney != "") mx(this.txtItemNameGZMC.Text + "固资卖出", salemoney);  
			}
			catch
			{
				MessageBox.Show("删除失败！","系统提示");
				return ;
			}
			this.clearGZMC();
			this.load_DataSet_DateGZMC();
		}
		#endregion

		#region 格式输入
		//固定资产
		private void txtnummberGZMC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// A '.' is refused when the text already holds one anywhere; for example '12.5'
			// rejects a second point. '-' and ',' count as punctuation and are refused too.
			if( !(char.IsNumber(e.KeyChar)) && !(char.IsPunctuation(e.KeyChar)) && !(char.IsControl(e.KeyChar)
				) )
			{
				//按下的不是数字,句点和控制键～～
				e.Handled = true; //是，则指示此事件已被处理过,并且不再处理 
			}
			else if(char.IsPunctuation(e.KeyChar))   //如果是按下句点键～～
			{
				if(e.KeyChar == '.') //如果是小数点则要先判断一下是否已有加入了小数点
				{
					if( !(((System.Windows.Forms.TextBox)sender).Text.LastIndexOf('.')== -1) )  //是则提示已有小数点句点存在:
					{
						//已有小数点存在
						e.Handled = true;
					}
				}
					//如果是按下句点键而不是小数点就提示：
				else
				{
					//按下的是除小数点以外的句点符号或其它控制字符
					e.Handled = true;
				}
			}
		}
		/// <summary>
		/// Same keystroke filter for the salemoney box.
		/// </summary>
		private void txthuishoumoneyGZMC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( !(char.IsNumber(e.KeyChar)) && !(char.IsPunctuation(e.KeyChar)) && !(char.IsControl(e.KeyChar)
				) )
			{
				//按下的不是数字,句点和控制键～～
				e.Handled = true; //是，则指示此事件已被处理过,并且不再处理 
			}
			else if(char.IsPunctuation(e.KeyChar))   //如果是按下句点键～～
			{
				if(e.KeyChar == '.') //如果是小数点则要先判断一下是否已有加入了小数点
				{
					if( !(((System.Windows.Forms.TextBox)sender).Text.LastIndexOf('.')== -1) )  //是则提示已有小数点句点存在:
					{
						//已有小数点存在
						e.Handled = true;
					}
				}
					//如果是按下句点键而不是小数点就提示：
				else
				{
					//按下的是除小数点以外的句点符号或其它控制字符
					e.Handled = true;
				}
			}
		}
        #endregion

        #region 窗体加载
        //固定资产卖出
        private void tabControl6_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Tab index 2 sets today's date and adds one cbbnameGZMC entry per t_gudingzichan row,
            // from every shop. A name bought several times therefore appears that many times.
            if (this.tabControl6.SelectedIndex == 2)
            {
                this.dtpdateGZMC.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
                System.Data.DataSet ds = new System.Data.DataSet();
                ds = local_class.p_dataset("select * from t_gudingzichan ", "t_gudingzichan");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    this.cbbnameGZMC.Items.Add(ds.Tables[0].Rows[i]["itemname"].ToString());
                }
            }

        }
        /// <summary>
        /// Selecting an asset row copies its name into txtItemNameGZMC, which is the field
        /// btnAddGZMC checks first.
        /// </summary>
        private void dataGrid2GZMC_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (dataSet2GZMC.Tables[0].Rows.Count == 0)
            {
            }
            else
                this.txtItemNameGZMC.Text = dataSet2GZMC.Tables[0].Rows[dataGrid2GZMC.CurrentRowIndex]["itemname"].ToString();
        }
        /// <summary>
        /// Selecting a sale loads it into the inputs for btnEditGZMC; saledate must parse under the
        /// current culture.
        /// </summary>
        private void dataGrid1GZMC_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (dataSet1GZMC.Tables[0].Rows.Count == 0)
            {
            }
            else
            {
                this.dtpdateGZMC.Value = Convert.ToDateTime(dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["saledate"].ToString());
                this.txtItemNameGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["itemname"].ToString();
                this.txtnummberGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["nummber"].ToString();
                this.txtjieshoupartGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["buypartment"].ToString();
                this.txtpeopleGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["people"].ToString();
                this.txtyuanyinGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["yuanyin"].ToString();
                this.txthuishoumoneyGZMC.Text = dataSet1GZMC.Tables[0].Rows[dataGrid1GZMC.CurrentRowIndex]["salemoney"].ToString();
            }
        }
        #endregion
        private void dgyiwu_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
        {

        }

        /// <summary>
        /// Each of these buttons checks IsBack, then opens its record-list form modally; the click
        /// returns only after that form closes.
        /// </summary>
        private void btnzhichu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_richangzhichu_show frm = new F_richangzhichu_show();
            frm.ShowDialog();
        }

        private void btnpeichang_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            // F_yiwupeichang_show lists t_yiwupeichang for the F_main shop and road.
            F_yiwupeichang_show frm = new F_yiwupeichang_show();
            frm.ShowDialog();
        }

        private void btngongzifafang_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_gongzi_show frm = new F_gongzi_show();
            frm.ShowDialog();
        }

        private void btngongjugoumai_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_gongju_show frm = new F_gongju_show();
            frm.ShowDialog();
        }

        private void btngongjubaosun_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_gongju_sunshi_show frm = new F_gongju_sunshi_show();
            frm.ShowDialog();
        }

        private void btnshebeigoumai_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_shebei_show frm = new F_shebei_show();
            frm.ShowDialog();
        }

        private void btnshebeiweixiu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_shebeiweixiu_show frm = new F_shebeiweixiu_show();
            frm.ShowDialog();
        }

        private void btnshebeisunsi_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_shebeisunhuai_show frm = new F_shebeisunhuai_show();
            frm.ShowDialog();
        }

        private void btnshebeimaichu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            // Same IsBack check and modal display, for the equipment sale list.
            F_shebeisale_show frm = new F_shebeisale_show();
            frm.ShowDialog();
        }

        private void btnhaocaigoumai_Click(object sender, EventArgs e)
        {
           
        }

        private void btnhaocailingqu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_haocai_lingqu_show frm = new F_haocai_lingqu_show();
            frm.ShowDialog();
        }

        private void btnguzigoumai_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_gudingzichan_show frm = new F_gudingzichan_show();
            frm.ShowDialog();
        }

        private void btnguziweihu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            F_gudingzichan_weihu_show frm = new F_gudingzichan_weihu_show();
            frm.ShowDialog();
        }

        private void btnguzimaichu_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
                return;
            // Same IsBack check and modal display, for the fixed-asset sale list filled by this
            // tab.
            F_gudingzichan_sale_show frm = new F_gudingzichan_sale_show();
            frm.ShowDialog();
        }

        private void gbyiwupeichang_Enter(object sender, EventArgs e)
        {

        }

        private void gbgongju_Enter(object sender, EventArgs e)
        {

        }

        private void dggongzi_Navigate(object sender, NavigateEventArgs ne)
        {

        }

        private void label130_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {

        }

        private void tabPage16_Click(object sender, EventArgs e)
        {

        }
	}
}
