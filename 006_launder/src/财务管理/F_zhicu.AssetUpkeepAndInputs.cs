/*
 * Manages the fixed-asset maintenance tab of a finance form and the form's shared input helpers.
 * The add, update and delete buttons write rows to t_gudingzichan_weihu through local_class. After
 * each write they remove matching t_mingxitable rows for the asset code, re-sum totlemoney for
 * that code, and pass the total to mx (or, after a delete, mxGJBS). They then reload dsguziwei and
 * rebind dgguziwei. tabControl1_SelectedIndexChanged must fill dsguziwei and dsguzigoumai before
 * these buttons can index them. The bigint, dianming and roadname fields are shared by every
 * handler, and the Leave handlers keep total boxes equal to the sum of their parts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace launder.财务管理
{
	public partial class F_zhicu : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds a maintenance record for the asset selected in dataGrid2. Validation stops at the
		/// first empty required field and focuses it, so only one message is shown per click. The
		/// inputs are cleared and the grid is reloaded only if the insert and the follow-up steps
		/// all succeed; on failure the method returns early, leaving the typed values in place.
		/// </summary>
		private void button34_Click(object sender, System.EventArgs e)
		{
            // When IsBack() reports true the click does nothing, before any validation or database
            // work.
            if (launder.launder_class.local_class.IsBack() == true)
            {
                return;
            }
			if (this.txtzichanname.Text=="")
			{
				MessageBox.Show("请选择要维护的资产！","系统提示");
				this.txtzichanname.Focus();
			}
			else if (this.txtzichanitem.Text=="")
			{
				MessageBox.Show("维护项目不能为空！","系统提示");
				this.txtzichanitem.Focus();
			}
			else if (this.txtzichanheji.Text=="")
			{
				MessageBox.Show("合计金额不能为空！","系统提示");
				this.txtzichanheji.Focus();
			}
			else if (this.txtzichanpeople.Text=="")
			{
				MessageBox.Show("经办人不能为空！","系统提示");
				this.txtzichanpeople.Focus();
			}
			else
			{
				if (this.txtweifei.Text=="")
				{
					this.txtweifei.Text="0";
				}
				if (this.txtzichanqita.Text=="")
				{
					this.txtzichanqita.Text="0";
				}
				// The stored total is recomputed from the two cost boxes, so whatever was typed in
				// txtzichanheji is replaced. For example, weifei "120" and qita "30" give heji
				// "150".
				this.txtzichanheji.Text=Convert.ToString(Convert.ToDouble(this.txtweifei.Text)+Convert.ToDouble(this.txtzichanqita.Text));
				int year, month;
				string sql;
				year = this.dtpguziwei.Value.Year;
				month=this.dtpguziwei.Value.Month;
                // The asset code comes from the current row of dataGrid2, which the 固资维护 tab binds
                // to dsguzigoumai (t_gudingzichan). The code therefore links this maintenance row
                // to a purchased asset, and a row must be selected in dataGrid2. The value is kept
                // in the shared bigint field for the queries below.
                bigint = dsguzigoumai.Tables[0].DefaultView[dataGrid2.CurrentRowIndex]["code"].ToString();
				// Text values have single quotes doubled so they stay inside their SQL string
				// literals. The date is embedded as its current-culture text, and year and month
				// go in as bare numbers. biaoji is always written as '1' for rows added here.
				sql="insert into t_gudingzichan_weihu(weihudate,itemname,weihuname,weihumoney,qitamoney,totlemoney,weihudanwei,people,addyear,addmonth,code,biaoji,dianming,roadname)values('"+ this.dtpguziwei.Value.Date+"','"+this.txtzichanname.Text.Trim().Replace("'", "''")
					+"','"+this.txtzichanitem.Text.Trim().Replace("'", "''")+"','"+this.txtweifei.Text.Trim()+"','"+this.txtzichanqita.Text.Trim()+"','"+this.txtzichanheji.Text.Trim()+"','"+this.txtweihudanwei.Text.Trim().Replace("'", "''")+"','"+txtzichanpeople.Text.Trim().Replace("'", "''")+"',"+year.ToString()+","+month.ToString()+",'" +bigint.Replace("'", "''") +"','1','"+dianming+"','"+roadname+"')";
			
				// The insert, the detail cleanup, the re-sum and the mx call form one unit. Any
				// exception from them shows "添加失败" and skips the form reset. Steps that already
				// ran are not undone.
				try
				{
					
					local_class.p_exen(sql);
                    // Detail rows whose content contains 固资维护 for this code are deleted before mx
                    // is called with the new total. This prevents earlier totals for the same
                    // asset from piling up beside the new one.
                    local_class.p_exen("delete from t_mingxitable where   content  like '%固资维护%' and  code='" + dsguzigoumai.Tables[0].DefaultView[dataGrid2.CurrentRowIndex]["code"].ToString().Replace("'", "''") + "'");

                    // Sums totlemoney across every maintenance row with this asset code, not only
                    // the one just added. An empty result is replaced by "0" before it is passed
                    // on.
                    string totlemoney = local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_gudingzichan_weihu where code='" + bigint.Replace("'", "''") + "'", "t_gudingzichan_weihu", "totlemoney");
                    if (totlemoney == "")
                        totlemoney = "0";
                    this.mx(this.txtzichanname.Text + "固资维护", totlemoney);
					
					MessageBox.Show("维护添加成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("添加失败！","系统提示");
					return;
				}
				// Resets the picker to today at midnight by round-tripping the date through its
				// string form.
				this.dtpguziwei.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
				this.txtzichanheji.Text="0";
				this.txtzichanqita.Text="0";
				this.txtzichanpeople.ResetText();
				this.txtweifei.Text="0";
                
				this.txtzichanitem.ResetText();
                this.txtzichanname.ResetText();
                this.txtweihudanwei.ResetText();
				// Reloads only records whose itemname equals cbbzichan's text, within the current
				// dianming and roadname. After a save, the grid can therefore show fewer rows than
				// the unfiltered tab load does.
				this.dsguziwei=local_class.p_dataset("select * from t_gudingzichan_weihu  where    itemname='"+this.cbbzichan.Text.Replace("'", "''") + "' and  dianming='"+dianming+ "' and roadname='"+roadname+"' ","t_gudingzichan_weihu");
				// Binding an empty DataTable first detaches the old view, so the grid rebinds
				// cleanly to the freshly loaded dataset's view.
				this.dgguziwei.DataSource=new System.Data.DataTable();
				this.dgguziwei.DataSource=this.dsguziwei.Tables[0].DefaultView;
			}
		}

		/// <summary>
		/// Copies the selected maintenance row into the edit boxes. The update and delete buttons
		/// then act on those box values and on the row's id and code.
		/// </summary>
		private void dgguziwei_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// The two guards stop an empty table or a cleared selection (CurrentRowIndex of -1)
			// from indexing the view.
			if (this.dsguziwei.Tables[0].Rows.Count==0)
			{
				return;
			}
			if (this.dgguziwei.CurrentRowIndex<0)
			{
				return;
			}
			else
			{
				// weihudate is converted through its string form, so it must parse as a date in
				// the current culture.
				this.dtpguziwei.Value = Convert.ToDateTime(this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["weihudate"].ToString());
				this.txtzichanname.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["itemname"].ToString();
				this.txtzichanitem.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["weihuname"].ToString();
				this.txtweifei.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["weihumoney"].ToString();
				this.txtzichanqita.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["qitamoney"].ToString();
				this.txtzichanheji.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["totlemoney"].ToString();
				this.txtweihudanwei.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["weihudanwei"].ToString();
				this.txtzichanpeople.Text=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["people"].ToString();
			}
		}

		/// <summary>
		/// Updates the maintenance record selected in dgguziwei by its id. It applies the same
		/// validation and zero-defaulting as the add button and then follows the same detail
		/// cleanup, re-sum, mx call and reload.
		/// </summary>
		private void button33_Click(object sender, System.EventArgs e)
		{
            if (launder.launder_class.local_class.IsBack() == true)
            {
                return;
            }
			if (this.txtzichanname.Text=="")
			{
				MessageBox.Show("请选择要维护的资产！","系统提示");
				this.txtzichanname.Focus();
			}
			else if (this.txtzichanitem.Text=="")
			{
				MessageBox.Show("维护项目不能为空！","系统提示");
				this.txtzichanitem.Focus();
			}
			else if (this.txtzichanheji.Text=="")
			{
				MessageBox.Show("合计金额不能为空！","系统提示");
				this.txtzichanheji.Focus();
			}
			else if (this.txtzichanpeople.Text=="")
			{
				MessageBox.Show("经办人不能为空！","系统提示");
				this.txtzichanpeople.Focus();
			}
			else
			{
				if (this.txtweifei.Text=="")
				{
					this.txtweifei.Text="0";
				}
				if (this.txtzichanqita.Text=="")
				{
					this.txtzichanqita.Text="0";
				}
				// Nothing happens when dsguziwei has no rows, because there is then no id to
				// update. The whole save, including the form reset, runs inside this block.
				if(this.dsguziwei.Tables[0].Rows.Count>0)
				{
				this.txtzichanheji.Text=Convert.ToString(Convert.ToDouble(this.txtweifei.Text)+Convert.ToDouble(this.txtzichanqita.Text));
				int year, month;
				string sql;
				year = this.dtpguziwei.Value.Year;
				month=this.dtpguziwei.Value.Month;
					// The code is read back from the selected record rather than from dataGrid2,
					// so an update keeps the record attached to its original asset.
					bigint = this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["code"].ToString();

				// The WHERE clause matches on the id of the current grid row. All other columns,
				// code included, are overwritten from the form.
				sql="update t_gudingzichan_weihu set weihudate='"+this.dtpguziwei.Value.Date+"',itemname='"+this.txtzichanname.Text.Trim().Replace("'", "''")+"',weihuname='"+this.txtzichanitem.Text.Trim().Replace("'", "''")+"',weihumoney='"+this.txtweifei.Text.Trim()+"',qitamoney='"+this.txtzichanqita.Text.Trim()+"',totlemoney='"+this.txtzichanheji.Text.Trim()+"',weihudanwei='"+this.txtweihudanwei.Text.Trim().Replace("'", "''")+"',people='"+txtzichanpeople.Text.Trim().Replace("'", "''")+"',addyear="+year.ToString()+",addmonth="+month.ToString()+",code='"+bigint.Replace("'", "''")+ "' where id='" + this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["id"].ToString().Replace("'", "''")+"'";
			
				try
				{
                    // Here the detail rows are removed before the update runs, whereas the add
                    // button removes them after its insert. Either way, mx receives the re-summed
                    // total only after both statements have run.
                    local_class.p_exen("delete from t_mingxitable where   content  like '%固资维护%' and  code='" + dsguziwei.Tables[0].DefaultView[dgguziwei.CurrentRowIndex]["code"].ToString().Replace("'", "''") + "'");

					local_class.p_exen(sql);

                    // The sum is re-read after the update, so an edited amount is reflected. For
                    // example, rows of 150 and 80 with the 80 changed to 100 give 250.
                    string totlemoney = local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_gudingzichan_weihu where code='" + bigint.Replace("'", "''") + "'", "t_gudingzichan_weihu", "totlemoney");
                    if (totlemoney == "")

                        totlemoney = "0";
                    this.mx(this.txtzichanname.Text + "固资维护", totlemoney);
                    MessageBox.Show("修改成功！", "系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
					return;
				}
				this.dtpguziwei.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
				this.txtzichanheji.Text="0";
				this.txtzichanqita.Text="0";
				this.txtzichanpeople.ResetText();
				this.txtweifei.Text="0";
                
				this.txtzichanname.ResetText();
                this.txtzichanitem.ResetText();
                this.txtweihudanwei.ResetText();
                
				this.dsguziwei=local_class.p_dataset("select * from t_gudingzichan_weihu  where   itemname='"+this.cbbzichan.Text.Replace("'", "''") + "' and   dianming='"+dianming+ "' and roadname='" + roadname + "'" ,"t_gudingzichan_weihu");
				this.dgguziwei.DataSource=new System.Data.DataTable();
				this.dgguziwei.DataSource=this.dsguziwei.Tables[0].DefaultView;
				}
			}
		}

		/// <summary>
		/// Deletes the selected maintenance record after the user confirms with OK. It then re-sums
		/// the remaining rows for the same asset code.
		/// </summary>
		private void button32_Click(object sender, System.EventArgs e)
		{
            if (launder.launder_class.local_class.IsBack() == true)
            {
                return;
            }
			// Returns on an empty table, so an empty dataset is never indexed.
			if (this.dsguziwei.Tables[0].Rows.Count==0)
			{
				return;
			}
			else if (MessageBox.Show("确定要删除此条记录吗？","系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.Cancel)
			{
				return;
			}
			// The id is taken from the grid's current row, which dgguziwei_CurrentCellChanged has
			// also copied into the edit boxes.
			string sql="delete from t_gudingzichan_weihu where id='"+this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["id"].ToString().Replace("'", "''")+"'";

			try
			{
				// The code is captured before the delete. The local dataset still holds the
				// removed row until the reload below, so the lookups that follow still see it.
				bigint=this.dsguziwei.Tables[0].DefaultView[this.dgguziwei.CurrentRowIndex]["code"].ToString();
                local_class.p_exen(sql);
                // Detail rows for this code that contain 固资维护 are removed whether or not any
                // maintenance rows remain for the asset.
                local_class.p_exen("delete from t_mingxitable where  content  like '%固资维护%' and  code='" + dsguziwei.Tables[0].DefaultView[dgguziwei.CurrentRowIndex]["code"].ToString().Replace("'", "''") + "' ");
                string totlemoney = local_class.p_fieldvalue("select sum(totlemoney)as totlemoney from t_gudingzichan_weihu where code='" + bigint.Replace("'", "''") + "'", "t_gudingzichan_weihu", "totlemoney");
                // Unlike add and update, an empty sum is not turned into "0". When p_fieldvalue
                // returns an empty string, mxGJBS is skipped; otherwise mxGJBS receives the
                // remaining total. For example, deleting one of two rows, 150 and 80, passes "80".
                if (totlemoney != "")
                    this.mxGJBS(this.txtzichanname.Text + "固资维护", totlemoney);
			}
			catch
			{
				MessageBox.Show("删除失败！","系统提示");
				return;
			}

			// The reset and reload run only after a successful delete, because the catch block
			// returns before reaching them.
			this.dtpguziwei.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
			this.txtzichanheji.Text="0";
			this.txtzichanqita.Text="0";
			this.txtzichanpeople.ResetText();
			this.txtweifei.Text="0";
			
			this.txtzichanname.ResetText();
			this.txtzichanitem.ResetText();
			this.txtweihudanwei.ResetText();
            
			// Uses the same cbbzichan-filtered reload as the add and update buttons.
			this.dsguziwei=local_class.p_dataset("select * from t_gudingzichan_weihu  where  itemname='"+this.cbbzichan.Text.Replace("'", "''") + "' and  dianming='"+dianming+ "' and roadname='" + roadname + "'" ,"t_gudingzichan_weihu");
			this.dgguziwei.DataSource=new System.Data.DataTable();
			this.dgguziwei.DataSource=this.dsguziwei.Tables[0].DefaultView;
		}

		private void button31_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Copies the selected consumables row into the purchase inputs on the 耗材购买 tab. It uses
		/// the same empty-table and negative-index guards as the maintenance grid.
		/// </summary>
		private void dghaocai_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if (this.dshaocai.Tables[0].Rows.Count==0)
			{
				return;
			}
			if (this.dghaocai.CurrentRowIndex<0)
			{
				return;
			}
			else
			{
				// buydate must parse through its string form, in the same way as weihudate above.
				this.dtpdate.Value = Convert.ToDateTime(this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["buydate"].ToString());
				this.cbbhaocai.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["itemname"].ToString();
				this.txtDanwei.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["danwei"].ToString();
				this.txthaocainummber.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["nummber"].ToString();
				this.txthaocaimoney.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["money"].ToString();
				this.txthaocaipeople.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["people"].ToString();
				this.txtXiaoshouDanwei.Text=this.dshaocai.Tables[0].DefaultView[this.dghaocai.CurrentRowIndex]["salepeople"].ToString();
			}
		}

		/// <summary>
		/// Keeps the repair total equal to repair cost plus parts plus other costs. It defaults
		/// each empty box to "0" first so that parsing has text. For example, 200 + 50 + 10 gives
		/// 260.
		/// </summary>
		private void txtqitamoney_Leave(object sender, System.EventArgs e)
		{
			if (txtweixiumoney.Text=="")
			{
				txtweixiumoney.Text="0";
			}
			if (this.txthejimoney.Text=="")
			{
				txthejimoney.Text="0";
			}
			if (this.txtpeijianmoney.Text=="")
			{
				txtpeijianmoney.Text="0";
			}
			if (this.txtqitamoney.Text=="")
			{
				txtqitamoney.Text="0";
			}

			// Any value typed into txthejimoney is overwritten by the sum. Defaulting it to "0"
			// above does not affect the result.
			this.txthejimoney.Text=Convert.ToString(Convert.ToDouble(txtweixiumoney.Text)+Convert.ToDouble(txtpeijianmoney.Text)+Convert.ToDouble(txtqitamoney.Text));
		}

		/// <summary>
		/// Swallows every key that is neither a numeric character nor a control key such as
		/// Backspace. As a result, '.' and '-' cannot be typed into this box.
		/// </summary>
		private void txtguzizhelv_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))  
			{  
				e.Handled   =   true;  
			}  
		}

		private void gbgongzi_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Keeps the maintenance total equal to maintenance cost plus other costs whenever the
		/// other-cost box loses focus. It computes the same sum the add and update buttons compute.
		/// </summary>
		private void txtzichanqita_Leave(object sender, System.EventArgs e)
		{
			if (txtweifei.Text=="")
			{
				this.txtweifei.Text="0";
			}
			if (this.txtzichanqita.Text=="")
			{
				this.txtzichanqita.Text="0";
			}
			this.txtzichanheji.Text=Convert.ToString(Convert.ToDouble(txtweifei.Text)+Convert.ToDouble(txtzichanqita.Text));
		}

		/// <summary>
		/// Recomputes the pay amount from all seven salary boxes when the base-pay box loses focus.
		/// The other salary Leave handlers below repeat this exact computation, so a change to the
		/// formula has to be made in each of them.
		/// </summary>
		private void txtjinben_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			// The six earning components are added and the deduction is subtracted. For example,
			// 3000 + 200 + 500 + 300 + 100 + 150 − 50 gives 4200.
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		/// <summary>
		/// Same zero-defaulting and pay formula as txtjinben_Leave, triggered from the allowance
		/// box.
		/// </summary>
		private void txtjintie_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		private void txtjiangjin_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		private void txtticheng_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		private void txtbuzhu_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		private void txtjiaban_Leave(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtjinben.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

		}

		/// <summary>
		/// Same repair-total computation as txtqitamoney_Leave, triggered when the repair-cost box
		/// loses focus.
		/// </summary>
		private void txtweixiumoney_Leave(object sender, System.EventArgs e)
		{
			if (txtweixiumoney.Text=="")
			{
				txtweixiumoney.Text="0";
			}
			if (this.txthejimoney.Text=="")
			{
				txthejimoney.Text="0";
			}
			if (this.txtpeijianmoney.Text=="")
			{
				txtpeijianmoney.Text="0";
			}
			if (this.txtqitamoney.Text=="")
			{
				txtqitamoney.Text="0";
			}

			this.txthejimoney.Text=Convert.ToString(Convert.ToDouble(txtweixiumoney.Text)+Convert.ToDouble(txtpeijianmoney.Text)+Convert.ToDouble(txtqitamoney.Text));
		}

		private void txtpeijianmoney_Leave(object sender, System.EventArgs e)
		{
			if (txtweixiumoney.Text=="")
			{
				txtweixiumoney.Text="0";
			}
			if (this.txthejimoney.Text=="")
			{
				txthejimoney.Text="0";
			}
			if (this.txtpeijianmoney.Text=="")
			{
				txtpeijianmoney.Text="0";
			}
			if (this.txtqitamoney.Text=="")
			{
				txtqitamoney.Text="0";
			}

			this.txthejimoney.Text=Convert.ToString(Convert.ToDouble(txtweixiumoney.Text)+Convert.ToDouble(txtpeijianmoney.Text)+Convert.ToDouble(txtqitamoney.Text));
		}

		/// <summary>
		/// Same maintenance-total computation as txtzichanqita_Leave, triggered from the
		/// maintenance-cost box.
		/// </summary>
		private void txtweifei_Leave(object sender, System.EventArgs e)
		{
			if (txtweifei.Text=="")
			{
				this.txtweifei.Text="0";
			}
			if (this.txtzichanqita.Text=="")
			{
				this.txtzichanqita.Text="0";
			}
			this.txtzichanheji.Text=Convert.ToString(Convert.ToDouble(txtweifei.Text)+Convert.ToDouble(txtzichanqita.Text));
		}

		/// <summary>
		/// Clicking the picker ticks its checkbox. Checked only has an effect when the picker shows
		/// that checkbox.
		/// </summary>
		private void dateTimePicker1_Click(object sender, System.EventArgs e)
		{
			this.dateTimePicker1.Checked=true;
		}

		private void dateTimePicker2_Click(object sender, System.EventArgs e)
		{
			this.dateTimePicker2.Checked=true;
		}

		private void cbbzichan_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Copies the commission box's trimmed text into the allowance box whenever the allowance
		/// box loses focus, replacing whatever was typed there.
		/// </summary>
		private void txtbuzhu_Leave_1(object sender, System.EventArgs e)
		{
			txtbuzhu.Text=txtticheng.Text.Trim();
		}

		/// <summary>
		/// Loads the dataset for the newly selected tab, matching on the tab's caption text, so
		/// renaming a caption stops that tab's data from loading. Every query is limited to the
		/// current dianming and roadname.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The SelectAll calls select the text of each tab's first input so that typing
            // replaces it.
            if (tabControl1.SelectedTab.Text == "日常支出")
            {
                this.dsrichang = local_class.p_dataset("select * from t_richangzhichu where dianming='" + dianming + "' and roadname='" + roadname + "' ", "t_richangzhichu");
                this.dgrichangzhichu.DataSource = new System.Data.DataTable();
                this.dgrichangzhichu.DataSource = this.dsrichang.Tables[0].DefaultView;
                this.cbbItemName.SelectAll();

            }
            if (tabControl1.SelectedTab.Text == "耗材购买")
            {
                this.dshaocai = local_class.p_dataset("select * from t_haocai where  dianming='" + dianming + "' and roadname='" + roadname + "'", "t_haocai");
                this.dghaocai.DataSource = new System.Data.DataTable();
                this.dghaocai.DataSource = this.dshaocai.Tables[0].DefaultView;
                this.cbbhaocai.SelectAll();
            }
            if (tabControl1.SelectedTab.Text == "衣物赔偿")
            {
                this.dsyiwu = local_class.p_dataset("select * from t_yiwupeichang where dianming='" + dianming + "' and roadname='" + roadname + "'", "t_yiwupeichang");
                this.dgyiwu.DataSource = new System.Data.DataTable();
                this.dgyiwu.DataSource = this.dsyiwu.Tables[0].DefaultView;
            }
            if (tabControl1.SelectedTab.Text == "工资发放")
            {
                this.dsgongzi = local_class.p_dataset("select * from t_gongzi where dianming='" + dianming + "' and roadname='" + roadname + "'", "t_gongzi");
                this.dggongzi.DataSource = new System.Data.DataTable();
                this.dggongzi.DataSource = this.dsgongzi.Tables[0].DefaultView;
                this.cbbname.SelectAll();

            }
            if (tabControl1.SelectedTab.Text == "工具购买")
            {
                this.dsgongju = local_class.p_dataset("select * from t_gongju where dianming='" + dianming + "' and roadname='" + roadname + "' ", "t_gongju");
                this.dggongju.DataSource = new System.Data.DataTable();
                this.dggongju.DataSource = this.dsgongju.Tables[0].DefaultView;
                this.txtgongjuname.SelectAll();
            }
            if (tabControl1.SelectedTab.Text == "设备购买")
            {
                this.dsshebei = local_class.p_dataset("select * from t_shebei where dianming='" + dianming + "' and roadname='" + roadname + "'", "t_shebei");
                this.dgshebei.DataSource = new System.Data.DataTable();
                this.dgshebei.DataSource = this.dsshebei.Tables[0].DefaultView;
                this.txtshebeiname.SelectAll();

            }
            // The repair tab also loads t_shebei into dataGrid1, alongside the repair records, so
            // equipment can be picked.
            if (tabControl1.SelectedTab.Text == "设备维修")
            {
                this.dsshewei = local_class.p_dataset("select * from t_shebei_weixiu  where dianming='" + dianming + "' and roadname='" + roadname + "' ", "t_shebei_weixiu");
                this.dgshewei.DataSource = new System.Data.DataTable();
                this.dgshewei.DataSource = this.dsshewei.Tables[0].DefaultView;
                this.dsshebei = local_class.p_dataset("select * from t_shebei where  dianming='" + dianming + "'  and roadname='" + roadname + "'", "t_shebei");
                this.dataGrid1.DataSource = new System.Data.DataTable();
                this.dataGrid1.DataSource = this.dsshebei.Tables[0].DefaultView;
                this.cbbshebei.SelectAll();
            }
            if (tabControl1.SelectedTab.Text == "固资购买")
            {
                this.dsguzigoumai = local_class.p_dataset("select * from t_gudingzichan  where dianming='" + dianming + "' and roadname='" + roadname + "'", "t_gudingzichan");
                this.dgguzigoumai.DataSource = new System.Data.DataTable();
                this.dgguzigoumai.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
                this.txtguziname.SelectAll();
            }
            // This unfiltered load is the one the maintenance buttons depend on. It fills
            // dsguziwei for dgguziwei and dsguzigoumai for dataGrid2, and button34_Click reads the
            // asset code from dataGrid2.
            if (tabControl1.SelectedTab.Text == "固资维护")
            {
                this.dsguziwei = local_class.p_dataset("select * from t_gudingzichan_weihu   where dianming='" + dianming + "' and roadname='" + roadname + "'", "t_gudingzichan_weihu");
                this.dgguziwei.DataSource = new System.Data.DataTable();
                this.dgguziwei.DataSource = this.dsguziwei.Tables[0].DefaultView;
                this.dsguzigoumai = local_class.p_dataset("select * from t_gudingzichan  where dianming='" + dianming + "' and roadname='" + roadname + "' ", "t_gudingzichan");
                this.dataGrid2.DataSource = new System.Data.DataTable();
                this.dataGrid2.DataSource = this.dsguzigoumai.Tables[0].DefaultView;
                this.cbbzichan.SelectAll();
            }
		}

		/// <summary>
		/// Uses the same digits-and-control-keys filter as txtguzizhelv_KeyPress.
		/// </summary>
		private void txtNummber_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))  
			{  
				e.Handled   =   true;  
			}  
		}

		private void txtMoney_KeyPress_1(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))  
			{  
				e.Handled   =   true;  
			}  
		}

		/// <summary>
		/// Produces the same pay amount as txtjinben_Leave but builds it one term at a time,
		/// writing txtfafang back to text after each addition or subtraction.
		/// </summary>
		private void txtjinben_Leave_1(object sender, System.EventArgs e)
		{
			if (this.txtjinben.Text=="")
			{
				this.txtjinben.Text="0";
			}
			if (this.txtjintie.Text=="")
			{
				this.txtjintie.Text="0";
			}
			if (this.txtjiangjin.Text=="")
			{
				this.txtjiangjin.Text="0";
			}
			if (this.txtticheng.Text=="")
			{
				this.txtticheng.Text="0";
			}
			if (this.txtbuzhu.Text=="")
			{
				this.txtbuzhu.Text="0";
			}
			if (this.txtjiaban.Text=="")
			{
				this.txtjiaban.Text="0";
			}
			if (this.txtkouchu.Text=="")
			{
				this.txtkouchu.Text="0";
			}
			// After the defaults above every box is non-empty, so this block runs on each call.
			if ((this.txtkouchu.Text!="")&&(this.txtjinben.Text!="")&&(this.txtjiangjin.Text!="")&&(this.txtjintie.Text!="")&&(this.txtbuzhu.Text!="")&&(this.txtticheng.Text!="")&&(this.txtjiaban.Text!=""))
			{

			this.txtfafang.Text="0";
			// Starting from "0", each step parses txtfafang, adds the next component and stores
			// the result as text. The deduction comes last, giving 4200 for the example values
			// above.
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtjinben.Text.Trim()));
			
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtjiangjin.Text.Trim()));

			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtjintie.Text.Trim()));

			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtbuzhu.Text.Trim()));

			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtticheng.Text.Trim()));

			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())+Convert.ToDouble(txtjiaban.Text.Trim()));
			
			this.txtfafang.Text=Convert.ToString(Convert.ToDouble(txtfafang.Text.Trim())-Convert.ToDouble(txtkouchu.Text.Trim()));

			}
		}

		/// <summary>
		/// Copies the chosen list item into the combo's text. This relies on an item being
		/// selected, since SelectedItem.ToString() is called directly.
		/// </summary>
		private void txtDepartment_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtDepartment.Text=txtDepartment.SelectedItem.ToString();
		}

		private void txtDanwei_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtDanwei.Text=txtDanwei.SelectedItem.ToString();
		}

		private void txtshebeidanwei_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtshebeidanwei.Text=txtshebeidanwei.SelectedItem.ToString();
		}

	}
}
