/*
 * Records, edits and deletes tool-loss and equipment-damage entries, and edits equipment sale
 * entries, by building SQL text and running it through local_class. Picking a grid row copies its
 * fields into the input boxes, and the buttons later read those boxes and the grid's
 * CurrentRowIndex. After each write, the handlers re-sum the compensation for the affected code,
 * delete the matching t_mingxitable rows and pass the new total to mxGJBS or mx, then clear the
 * inputs and reload. The shared fields bigint, dianming and roadname carry the current code and
 * location between steps. dianming and roadname are set when tab index 2 of tabControl4 is
 * selected, and Load_dataset and the damage insert use them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace launder.财务管理
{
	/// <summary>
	/// F_zhicu 的摘要说明。
	/// </summary>
	public partial class F_zhicu : System.Windows.Forms.Form
	{
		/// <summary>
		/// Adds a loss record for the selected row of dataGrid1GJBS (dataSet1). Checks run in
		/// order, and only the first failing one shows a message. Loss value is permoney times
		/// quantity: permoney 12.5 and quantity 2 give sunmoney 25. Writes go in this order: insert
		/// the loss row, clear the code's 工具赔偿 detail rows, sum peimoney, update the issue row and
		/// the tool row, then call mxGJBS with the new total.
		/// </summary>
		private void button1GJBS_Click(object sender, System.EventArgs e)
		{
			// Every button handler in this form returns at once when IsBack() is true, before any
			// checks or writes.
			if(launder_class.local_class.IsBack())
			{return;}
			// Guards the CurrentRowIndex lookups below, which need at least one row in the view.
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
			}
			if(txtItemNameGJBS.Text =="")
			{
				MessageBox.Show("请选择工具！","系统提示");
				txtItemNameGJBS.Focus();
			}
			else if(txtpeopleGJBS.Text =="")
			{
				MessageBox.Show("审批人不能为空！","系统提示");
				txtpeopleGJBS.Focus();
			}
			else if(txtyuangongGJBS.Text =="")
			{
				MessageBox.Show("员工名字不能为空！","系统提示");
				txtyuangongGJBS.Focus();
			}
			else if((txtnummberGJBS.Text =="") || (Convert.ToDouble(txtnummberGJBS.Text) ==0))
			{
				MessageBox.Show("损失数量不能为空！","系统提示");
				txtnummberGJBS.Focus();
			}
			else if(Convert.ToDouble(txtnummberGJBS.Text) > Convert.ToDouble(dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["lingnummber"].ToString()))
			{
				// The quantity may not exceed the lingnummber shown in the selected grid row. With
				// lingnummber 3, entering 3 passes and leaves 0, while entering 4 is rejected.
				MessageBox.Show("请核对损失数量","系统提示");
				txtnummberGJBS.Focus();
			}
			else
			{
				// addyear and addmonth come from the clock, and sundate is today's date, so a tool
				// loss cannot be backdated.
				int year = DateTime.Now.Year;
				int month = DateTime.Now.Month;
				// Placeholder only. The try block replaces it with the summed peimoney.
				string money = "0"; 
				// Unit price comes from t_gongju by the selected row's code, not from the grid.
				string permoney = local_class.p_fieldvalue("select * from t_gongju where code='"+dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju","permoney");
				double sunmoney = Convert.ToDouble(permoney) * Convert.ToDouble(txtnummberGJBS.Text);
				string code = dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString();
				// Text inputs go through SqlText, while dianming, roadname and the computed
				// numbers are concatenated directly. biaoji is always '1', and ling_id ties the
				// loss to the issue row's id so edit and delete can restore its quantity.
				string sql = "insert into t_gongju_sunshi(code,itemname,nummber,yuanyin,bumen,yuangong,fangshi,peimoney,people,sundate,addyear,addmonth,sunmoney,biaoji,dianming,roadname,ling_id)values('" + SqlText(code) + "','" + SqlText(txtItemNameGJBS.Text.Trim()) + "','" + SqlText(txtnummberGJBS.Text.Trim()) + "','" + SqlText(txtyuanyinGJBS.Text.Trim()) + "','" + SqlText(txtbumenGJBS.Text.Trim()) + "','" + SqlText(txtyuangongGJBS.Text.Trim()) + "','" +SqlText(cbbfangshiGJBS.Text.Trim())+"','" + SqlText(txtmoneyGJBS.Text.Trim()) + "','" + SqlText(txtpeopleGJBS.Text.Trim()) + "','" + System.DateTime.Now.Date.ToString() + "'," + year.ToString() + "," + month.ToString() + ",'" + sunmoney.ToString() + "','1','" + dianming + "','" + roadname + "','" + SqlText(dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["id"].ToString()) + "')";
				// Running total of losses on the tool. An empty value counts as 0, so stored 5
				// plus entered 2 gives "7".
				string sunnummber = local_class.p_fieldvalue("select * from t_gongju where code='"+dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju","sunnummber");
				if(sunnummber=="")
					sunnummber = "0";
				sunnummber = Convert.ToString(Convert.ToDouble(txtnummberGJBS.Text) + Convert.ToDouble(sunnummber));
				// Re-reads lingnummber from the database rather than the grid, then subtracts the
				// loss: 3 - 2 = "1".
				string lingnummber = local_class.p_fieldvalue("select * from t_gongju_lingqu where id='"+dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["id"].ToString()+"'","t_gongju_lingqu","lingnummber");
				lingnummber = Convert.ToString(Convert.ToDouble(lingnummber) - Convert.ToDouble(txtnummberGJBS.Text));
				string sqlLING = "update t_gongju_lingqu set lingnummber='" + lingnummber + "' where id='" + dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["id"].ToString() + "'";
				// bigint is shared with the other handlers, and each of them overwrites it before
				// use.
				bigint = dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString();
				// Each p_exen call runs on its own, so if a later step throws, the statements
				// before it stay applied and only the failure message is shown.
				try
				{
					//tianjia
					local_class.p_exen(sql);
					// delete
					local_class.p_exen("delete from t_mingxitable where   content  like '%工具赔偿%' and  code='" + dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString() + "'");
					// Runs after the insert, so the sum includes the new row's peimoney. A null
					// sum comes back as "" and becomes "0".
					money =local_class.p_fieldvalue("select sum(peimoney)as peimoney from t_gongju_sunshi where code='"+code+"'","t_gongju_sunshi","peimoney");
					if(money=="")
						money="0";
					string sqlupdate = "update t_gongju set sunnummber='" + sunnummber + "',peimoney='" + money + "' where code='" + dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["code"].ToString() + "'";
					// The issue-row update runs only after the insert and detail delete have
					// succeeded.
					local_class.p_exen(sqlLING);
					local_class.p_exen(sqlupdate);
					// The delete above removed this code's rows whose content contains 工具赔偿, the
					// same suffix passed here with the fresh total.
					mxGJBS(txtItemNameGJBS.Text + "工具赔偿",money);
					MessageBox.Show("提交成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("提交失败！","系统提示");
				}
				// No return in the catch, so the inputs are cleared and the grids reloaded whether
				// or not the submit succeeded.
				txtyuangongGJBS.ResetText();
				txtyuanyinGJBS.ResetText();
				txtpeopleGJBS.ResetText();
				// The compensation box goes back to "0" rather than empty.
				txtmoneyGJBS.Text= "0";
				txtbumenGJBS.ResetText();
				txtnummberGJBS.ResetText();
				txtItemNameGJBS.ResetText();
				load_dataset();
			}
		}

		/// <summary>
		/// Updates the selected loss row of dataGrid2GJBS (dataSet2) and adjusts the running totals
		/// by the change in quantity. Tool total = stored - old + new: 7 - 2 + 3 = 8. Issue
		/// quantity = stored - new + old: 1 - 3 + 2 = 0 is accepted, while a new quantity of 4
		/// gives -1 and is rejected.
		/// </summary>
		private void button2GHBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			if(dataSet2.Tables[0].Rows.Count == 0)
			{
				return;
			}
			int year = DateTime.Now.Year;
			int month = DateTime.Now.Month;
			// Quantity is the only input checked here. An empty approver or employee is written as
			// is.
			if(txtnummberGJBS.Text =="")
			{
				MessageBox.Show("损失数量不能为空！","系统提示");
				txtnummberGJBS.Focus();
				return;
			}
			string permoney = local_class.p_fieldvalue("select * from t_gongju where code='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju","permoney");
			double sunmoney = Convert.ToDouble(permoney) * Convert.ToDouble(txtnummberGJBS.Text);
			// Matches on the loss row's id and leaves code and ling_id unchanged, so the loss
			// stays attached to the same tool and issue row.
			string sql = "update t_gongju_sunshi set itemname='" + SqlText(txtItemNameGJBS.Text) + "',nummber='" + SqlText(txtnummberGJBS.Text) +"',yuanyin='" + SqlText(txtyuanyinGJBS.Text) + "',bumen='" + SqlText(txtbumenGJBS.Text) + "',yuangong='" + SqlText(txtyuangongGJBS.Text) + "',fangshi='"+SqlText(cbbfangshiGJBS.Text)+"',peimoney='" + SqlText(txtmoneyGJBS.Text) + "',sunmoney='" + sunmoney.ToString() + "',people='" + SqlText(txtpeopleGJBS.Text) + "' where id='" + SqlText(dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["id"].ToString()) + "'";
			string sunnummberall = local_class.p_fieldvalue("select * from t_gongju where code='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju","sunnummber");
			// The quantity saved before this edit, taken from the grid row and not from the text
			// box.
			string sunnummberone = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["nummber"].ToString();
			sunnummberall=Convert.ToString(Convert.ToDouble(sunnummberall)-Convert.ToDouble(sunnummberone)+Convert.ToDouble(txtnummberGJBS.Text));
			// Looks up the issue row through the loss row's ling_id.
			string lingnummber = local_class.p_fieldvalue("select * from t_gongju_lingqu where id='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["ling_id"].ToString()+"'","t_gongju_lingqu","lingnummber");
			lingnummber = Convert.ToString(Convert.ToDouble(lingnummber) - Convert.ToDouble(txtnummberGJBS.Text) + Convert.ToDouble(sunnummberone));
			// A negative result stops the edit before any SQL runs.
			if(Convert.ToDouble(lingnummber)<0)
			{
				MessageBox.Show("请核对损失数量！","系统提示");
			}
			else
			{
				string sqlling = "update t_gongju_lingqu set lingnummber='" + lingnummber + "' where id='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["ling_id"].ToString() + "'";
				// bigint, not the grid, supplies the code for the sum query below.
				bigint = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString();
				try
				{
					// The loss row is updated first so the peimoney sum below sees the edited
					// amount.
					local_class.p_exen(sql);
					local_class.p_exen(sqlling);
					// delete
					local_class.p_exen("delete from t_mingxitable where   content  like '%工具赔偿%' and  code='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString() + "'");
					string chazhao = local_class.p_fieldvalue("select sum(peimoney)as peimoney from t_gongju_sunshi where code='"+bigint+"'","t_gongju_sunshi","peimoney");
					if(chazhao=="")
						chazhao="0";
					local_class.p_exen("update t_gongju set sunnummber='" + sunnummberall + "',peimoney='" + chazhao + "' where code='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString() + "'");
					mxGJBS(txtItemNameGJBS.Text+"工具赔偿",chazhao);
					MessageBox.Show("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
					// On failure the inputs keep their values, so the user can retry.
					return;
				}
				txtyuangongGJBS.ResetText();
				txtyuanyinGJBS.ResetText();
				txtpeopleGJBS.ResetText();
				txtmoneyGJBS.Text= "0";
				// Unlike add and delete, this does not clear txtItemNameGJBS.
				txtnummberGJBS.ResetText();
				txtbumenGJBS.ResetText();
				load_dataset();
			}

		}

		/// <summary>
		/// Deletes the selected loss row and gives its quantity back. Issue quantity becomes stored
		/// plus lost (0 + 2 = 2), and the tool total becomes stored minus lost (8 - 2 = 6).
		/// </summary>
		private void button3GJBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			if(dataSet2.Tables[0].Rows.Count == 0)
			{
				return;
			}
			if(MessageBox.Show("确定要删除此条记录吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
			{return;}
			string sunnummberone = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["nummber"].ToString();
			string lingnumber = local_class.p_fieldvalue("select * from t_gongju_lingqu where id='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["ling_id"].ToString()+"'","t_gongju_lingqu","lingnummber");
			string sunnumber = local_class.p_fieldvalue("select * from t_gongju where code='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju","sunnummber");
			string lost = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["nummber"].ToString();
			sunnumber = Convert.ToString(Convert.ToDouble(sunnumber)-Convert.ToDouble(lost));
			sunnummberone = Convert.ToString(Convert.ToDouble(sunnummberone) + Convert.ToDouble(lingnumber));
			string sqlling = "update t_gongju_lingqu set lingnummber='" + sunnummberone + "' where id='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["ling_id"].ToString() + "'";
			string sql = "delete from t_gongju_sunshi where id='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["id"].ToString() + "'";
			try
			{
				// The issue row is restored before the loss row is removed, while the grid row is
				// still available for ling_id.
				local_class.p_exen(sqlling);
				local_class.p_exen(sql);
				// delete
				local_class.p_exen("delete from t_mingxitable where   content  like '%工具赔偿%' and  code='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString() + "'");
				// Summed after the delete, so the removed row's peimoney is gone from the total.
				string chazhao = local_class.p_fieldvalue("select sum(peimoney)as peimoney from t_gongju_sunshi where code='"+dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString()+"'","t_gongju_sunshi","peimoney");
				if(chazhao!="")
				{
					// Uses txtItemNameGJBS, which dataGrid2GJBS_CurrentCellChanged filled from the
					// selected row.
					mxGJBS(txtItemNameGJBS.Text+"工具赔偿",chazhao);
					local_class.p_exen("update t_gongju set sunnummber='" + sunnumber + "',peimoney='" + chazhao + "' where code='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString() + "'");
				}
				else
				{
					// With no loss rows left, the sum is empty: both totals are set to 0 and
					// mxGJBS is not called, so no detail row is written for the code.
					local_class.p_exen("update t_gongju set sunnummber=0,peimoney=0 where code='" + dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["code"].ToString() + "'");
				}
			}
			catch
			{
				MessageBox.Show("删除失败！","系统提示");
				return;
			}
			txtyuangongGJBS.ResetText();
			txtyuanyinGJBS.ResetText();
			txtpeopleGJBS.ResetText();
			txtmoneyGJBS.Text= "0";
			txtnummberGJBS.ResetText();
			txtbumenGJBS.ResetText();
			txtItemNameGJBS.ResetText();
			load_dataset();
		}

		/// <summary>
		/// Fills only the item name, since a new loss takes its other inputs from the user.
		/// </summary>
		private void dataGrid1GJBS_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
			}
			txtItemNameGJBS.Text = dataSet1.Tables[0].DefaultView[dataGrid1GJBS.CurrentRowIndex]["itemname"].ToString();
		}

		/// <summary>
		/// Loads every editable field of the selected loss row, so edit and delete work from the
		/// saved values. Indexing goes through DefaultView, matching the handlers.
		/// </summary>
		private void dataGrid2GJBS_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(dataSet2.Tables[0].Rows.Count == 0)
			{
				return;
			}
			txtItemNameGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["itemname"].ToString();
			txtnummberGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["nummber"].ToString();
			txtyuanyinGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["yuanyin"].ToString();
			txtbumenGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["bumen"].ToString();
			txtyuangongGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["yuangong"].ToString();
			txtpeopleGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["people"].ToString();
			txtmoneyGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["peimoney"].ToString();
			cbbfangshiGJBS.Text = dataSet2.Tables[0].DefaultView[dataGrid2GJBS.CurrentRowIndex]["fangshi"].ToString();
		}

		/// <summary>
		/// Accepts digits, control keys such as backspace, and one '.'. Every other punctuation
		/// mark, and any symbol or letter, is swallowed. char.IsNumber accepts any Unicode numeric
		/// character, not only 0-9. Pasted text does not pass through KeyPress.
		/// </summary>
		private void txtnummberGJBS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(!char.IsNumber(e.KeyChar) && !char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled=true;
			}
			else if(char.IsPunctuation(e.KeyChar))
			{
				if(e.KeyChar=='.')
				{
					// A second '.' is refused whenever the box already holds one, including one
					// inside a selection the key would replace.
					if(((TextBox)sender).Text.LastIndexOf('.')!=-1)
					{
						e.Handled=true;
					}
				}
				else
				{
					e.Handled=true;
				}
			}
		}

		/// <summary>
		/// Resets the damage inputs. The date goes to today and the compensation box to "0" rather
		/// than empty.
		/// </summary>
		private void clearSBBS()
		{
			itemnameSBBS.ResetText();
			dtpdateSBBS.Value = DateTime.Now.Date;
			txtpeopleSBBS.ResetText();
			txtyuanyinSBBS.ResetText();
			txtmoneySBBS.Text = "0";
			txtremarkSBBS.ResetText();
		}

		/// <summary>
		/// Reloads both damage grids for the item chosen in cbbnameSBBS and the current
		/// dianming/roadname. dataGrid2SBBS lists equipment rows with nownummber &gt; 0, and
		/// dataGrid1SBBS lists existing damage records.
		/// </summary>
		private void Load_dataset()
		{
			// The cleared sets are then replaced by new ones from p_dataset, and each grid is
			// rebound to the new set.
			dataSet1SBBS.Clear();
			dataSet2SBBS.Clear();
			dataSet2SBBS = local_class.p_dataset("select * from t_shebei where nownummber>0 and itemname='"+SqlText(cbbnameSBBS.Text)+"' and dianming='"+dianming+"' and roadname='"+roadname+"' ","t_shebei");
			dataGrid2SBBS.DataSource = dataSet2SBBS.Tables[0].DefaultView;
			dataSet1SBBS = local_class.p_dataset("select * from t_shebei_sunhuai where itemname='"+SqlText(cbbnameSBBS.Text)+"' and  dianming='"+dianming+"' and roadname='"+roadname+"' ","t_shebei_sunhuai");
			dataGrid1SBBS.DataSource = dataSet1SBBS.Tables[0].DefaultView;
		}

		private void button1SBBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			// Nothing is loaded until an item is chosen.
			if(cbbnameSBBS.Text=="")
			{
				return;
			}
			Load_dataset();
		}

		/// <summary>
		/// Adds a damage record for the selected equipment row. Unlike tool losses, year, month and
		/// sundate come from dtpdateSBBS, so the date can be picked.
		/// </summary>
		private void btnAddSBBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			if(itemnameSBBS.Text=="")
			{
				MessageBox.Show("请选择损坏的设备！","系统提示");
				itemnameSBBS.Focus();
			}
			else if(txtyuanyinSBBS.Text=="")
			{
				MessageBox.Show("损坏原因不能为空！","系统提示");
				txtyuanyinSBBS.Focus();
			}
			else if(txtpeopleSBBS.Text=="")
			{
				MessageBox.Show("经办人不能为空！","系统提示");
				txtpeopleSBBS.Focus();
			}
			else
			{
				int year = dtpdateSBBS.Value.Year;
				int month = dtpdateSBBS.Value.Month;
				// Needed because the item name can be set by hand while the equipment grid is
				// empty, and CurrentRowIndex would then have no row.
				if(dataSet2SBBS.Tables.Count == 0 || dataSet2SBBS.Tables[0].Rows.Count == 0)
				{
					MessageBox.Show("请选择损坏的设备！","系统提示");
					return;
				}
				string sbcode = dataSet2SBBS.Tables[0].DefaultView[dataGrid2SBBS.CurrentRowIndex]["code"].ToString();
				bigint = sbcode;
				string sql = "insert into t_shebei_sunhuai(itemname,yuanyin,chuliafangshi,peichang,people,remark,sundate,addyear,addmonth,dianming,biaoji,code,roadname)values('" + SqlText(itemnameSBBS.Text.Trim()) + "','" + SqlText(txtyuanyinSBBS.Text.Trim()) + "','" + SqlText(cbbfangshiSBBS.Text.Trim())+"','" + SqlText(txtmoneySBBS.Text.Trim()) + "','" + SqlText(txtpeopleSBBS.Text.Trim()) + "','" + SqlText(txtremarkSBBS.Text.Trim()) + "','" + dtpdateSBBS.Value.ToString() + "'," + year.ToString() + "," + month.ToString() + ",'" + dianming + "','1','" + SqlText(sbcode) + "','"+roadname+"')";
				try
				{
					local_class.p_exen(sql);
					// delete
					local_class.p_exen("delete from t_mingxitable where   content  like '%设备损坏%' and  code='"+sbcode+"'");
					string money =local_class.p_fieldvalue("select sum(peichang)as peichang from t_shebei_sunhuai where code='"+bigint+"'","t_shebei_sunhuai","peichang");
					if(money=="")
						money = "0";
					mx(itemnameSBBS.Text+"设备损坏",money);
					MessageBox.Show("添加成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("添加失败！","系统提示");
					return;
				}
				clearSBBS();
				Load_dataset();
			}
		}

		/// <summary>
		/// Rewrites the selected damage record by id, using the same delete, re-sum and mx sequence
		/// as the add.
		/// </summary>
		private void btnEditSBBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			if(dataSet1SBBS.Tables[0].Rows.Count == 0)
			{
				return;
			}
			
			if(itemnameSBBS.Text=="")
			{
				MessageBox.Show("请选择修改的设备！","系统提示");
				// The check is on itemnameSBBS, but focus goes to cbbnameSBBS.
				cbbnameSBBS.Focus();
			}
			else if(txtyuanyinSBBS.Text=="")
			{
				MessageBox.Show("损坏原因不能为空！","系统提示");
				txtyuanyinSBBS.Focus();
			}
			else if(txtpeopleSBBS.Text=="")
			{
				MessageBox.Show("经办人不能为空！","系统提示");
				txtpeopleSBBS.Focus();
			}
			else
			{
				int year = dtpdateSBBS.Value.Year;
				int month = dtpdateSBBS.Value.Month;
				// Takes the code from the damage row, so the sum and detail rows follow that
				// record's equipment.
				bigint = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["code"].ToString();
				string sql = "update t_shebei_sunhuai set itemname='" + SqlText(itemnameSBBS.Text.Trim()) + "',yuanyin='" + SqlText(txtyuanyinSBBS.Text.Trim()) + "',chuliafangshi='"+SqlText(cbbfangshiSBBS.Text.Trim())+"',peichang='" + SqlText(txtmoneySBBS.Text.Trim()) + "',people='" + SqlText(txtpeopleSBBS.Text.Trim()) + "',remark='" + SqlText(txtremarkSBBS.Text.Trim()) + "',sundate='" + dtpdateSBBS.Value.ToString() + "',addyear=" + year.ToString() + ",addmonth=" + month.ToString() + " where id='" + SqlText(dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["id"].ToString()) + "'";
				try
				{
					local_class.p_exen(sql);
					// delete
					local_class.p_exen("delete from t_mingxitable where code='" + bigint + "'  and content like '%设备损坏%'");

					string money =local_class.p_fieldvalue("select sum(peichang)as peichang from t_shebei_sunhuai where code='"+bigint+"'","t_shebei_sunhuai","peichang");
					if(money=="")
						money = "0";
					mx(itemnameSBBS.Text+"设备损坏",money);
					MessageBox.Show("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
					return;
				}
				clearSBBS();
				Load_dataset();
			}
		}

		/// <summary>
		/// Removes the detail rows first, then the record, then re-sums what is left for the code.
		/// </summary>
		private void btnDeleteSBBS_Click(object sender, System.EventArgs e)
		{
			if(launder_class.local_class.IsBack())
			{return;}
			if(dataSet1SBBS.Tables[0].Rows.Count == 0)
			{
				return;
			}
			if(MessageBox.Show("确定要删除此条记录吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
			{return;}
			bigint = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["code"].ToString();
			try
			{
				local_class.p_exen("delete from t_mingxitable where code='" + bigint + "'  and content like '%设备损坏%' ");
				string sql = "delete from t_shebei_sunhuai where id='" + dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["id"].ToString() + "'";
				local_class.p_exen(sql);

				string money =local_class.p_fieldvalue("select sum(peichang)as peichang from t_shebei_sunhuai where code='"+bigint+"'","t_shebei_sunhuai","peichang");
				// If no damage rows remain for the code, mx is not called and no 设备损坏 detail row
				// is written back.
				if(money!="")
					mx(itemnameSBBS.Text+"设备损坏",money);
			}
			catch
			{
				MessageBox.Show("删除失败！","系统提示");
				return;
			}
			clearSBBS();
			Load_dataset();
		}

		private void dataGrid2SBBS_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Guards the CurrentRowIndex lookup when the equipment grid is empty.
			if(dataSet2SBBS.Tables[0].Rows.Count == 0)
			{
				return;
			}
			itemnameSBBS.Text = dataSet2SBBS.Tables[0].DefaultView[dataGrid2SBBS.CurrentRowIndex]["itemname"].ToString();
		}

		/// <summary>
		/// Copies the saved record into the inputs. sundate goes through a string and
		/// Convert.ToDateTime back into the picker.
		/// </summary>
		private void dataGrid1SBBS_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(dataSet1SBBS.Tables[0].Rows.Count == 0)
			{
				return;
			}
			itemnameSBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["itemname"].ToString();
			txtyuanyinSBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["yuanyin"].ToString();
			cbbfangshiSBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["chuliafangshi"].ToString();
			txtmoneySBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["peichang"].ToString();
			txtpeopleSBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["people"].ToString();
			txtremarkSBBS.Text = dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["remark"].ToString();
			dtpdateSBBS.Value = Convert.ToDateTime(dataSet1SBBS.Tables[0].DefaultView[dataGrid1SBBS.CurrentRowIndex]["sundate"].ToString());
		}

		/// <summary>
		/// Copies the chosen item into Text, which Load_dataset uses as its filter.
		/// </summary>
		private void cbbnameSBBS_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			cbbnameSBBS.Text = cbbnameSBBS.SelectedItem.ToString();
		}

		/// <summary>
		/// Index 2 opens the damage page. It sets dianming and roadname from F_main, then fills
		/// cbbnameSBBS with that location's equipment names and shows all of its damage records.
		/// </summary>
		private void tabControl4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(tabControl4.SelectedIndex==2)
			{
				dianming = F_main.fendian_name;
				roadname = F_main.luming;
				DataSet setname = new DataSet();
				setname = local_class.p_dataset("select * from t_shebei where dianming='"+dianming+"' and roadname='"+roadname+"'","t_shebei");
				for(int i=0;i<setname.Tables[0].Rows.Count;i++)
				{
					cbbnameSBBS.Items.Add(setname.Tables[0].Rows[i]["itemname"].ToString());
				}
				dtpdateSBBS.Value = DateTime.Now.Date;
				dataSet1SBBS = local_class.p_dataset("select * from t_shebei_sunhuai where  dianming='"+dianming+"' and roadname='"+roadname+"' ","t_shebei_sunhuai");
				dataGrid1SBBS.DataSource = dataSet1SBBS.Tables[0].DefaultView;
			}
			// Index 3 opens the sale page. The equipment list here is not filtered by dianming or
			// roadname.
			if(tabControl4.SelectedIndex==3)
			{
				DataSet datamc = new DataSet();
				datamc = local_class.p_dataset("select * from t_shebei","t_shebei");
				for(int i=0;i<datamc.Tables[0].Rows.Count;i++)
				{
					cbbnameSBMC.Items.Add(datamc.Tables[0].Rows[i]["itemname"].ToString());
				}
				dtpsaleSBMC.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
			}
		}

		/// <summary>
		/// Updates the selected sale row and the equipment stock. Unit cost is buymoney / nummber,
		/// so 1000 over 4 gives 250. If zhelv is empty, nothing is written and no message is shown.
		/// Indexes Tables[0].Rows directly rather than DefaultView.
		/// </summary>
		private void sale_edit()
		{
			string code = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["code"].ToString();
			string nummber = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'","t_shebei","nummber");
			string buymoney = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'","t_shebei","buymoney");
			double onemoney = Convert.ToDouble(buymoney) / Convert.ToDouble(nummber);
			string zhelv = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'","t_shebei","zhelv");
			string nownummber = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'","t_shebei","nownummber");
			string onenummber = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["nummber"].ToString();
			string id = dataSet1SBMC.Tables[0].Rows[dataGrid1SBMC.CurrentRowIndex]["id"].ToString();
			// Read before the zhelv check, so a buydate that cannot be converted throws even when
			// nothing would be written.
			DateTime buydate = Convert.ToDateTime(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'","t_shebei","buydate"));
			if(zhelv!="")
			{
				string addyear = dtpsaleSBMC.Value.Date.Year.ToString();
				string addmonth = dtpsaleSBMC.Value.Date.Month.ToString();
				// Whole days from the buy date to the sale date, which is negative when the sale
				// date is earlier.
				TimeSpan na = dtpsaleSBMC.Value.Date.Subtract(buydate);
				int day = na.Days;
				// Daily factor from zhelv. zhelv 3.65 gives z = 0.0001, and 2 units at 250 over
				// 100 days give 500 × 1.0001^100 ≈ 505.02.
				double z = Convert.ToDouble(zhelv) / 36500;
				double shengji = Convert.ToDouble(txtnummberSBMC.Text) * onemoney * System.Math.Pow(1+z,day);
				double onegongjumoney = onemoney * Convert.ToDouble(txtnummberSBMC.Text) ;
				// Stock adds back the row's previous quantity and subtracts the new one: 5 + 2 - 3
				// = 4.
				nownummber = Convert.ToString(Convert.ToDouble(nownummber) + Convert.ToDouble(onenummber) - Convert.ToDouble(txtnummberSBMC.Text));
				// buymoney stores the plain cost (unit × quantity), and zhemoney stores the
				// compounded value.
				string sql = "update t_shebei_maichu set saledate='"+dtpsaleSBMC.Value.Date.ToString()+"',itemname='"+SqlText(txtitemnameSBMC.Text)+"',buymoney='"+onegongjumoney.ToString()+"',zhemoney='"+shengji.ToString()+"',nummber='"+SqlText(txtnummberSBMC.Text)+"',salemoney='"+SqlText(txthuimoneySBMC.Text)+"',yuanyin='"+SqlText(txtyuanyinSBMC.Text)+"',buypartment='"+SqlText(txtjieshouSBMC.Text)+"',people='"+SqlText(txtpeopleSBMC.Text)+"',addyear='"+addyear+"',addmonth='"+addmonth+"' where id='" + SqlText(id) + "'";
				try
				{
					local_class.p_exen(sql);
					local_class.p_exen("update t_shebei set nownummber='"+nownummber+"' where code='"+code+"'");
					MessageBox.Show ("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show ("修改失败！","系统提示");
				}
			}
		}

		/// <summary>
		/// Resets the sale inputs, with the sale date set to today.
		/// </summary>
		private void clearSBMC()
		{
			dtpsaleSBMC.Value = Convert.ToDateTime(DateTime.Now.Date.ToString());
			txtitemnameSBMC.ResetText();
			txtnummberSBMC.ResetText();
			txthuimoneySBMC.ResetText();
			txtpeopleSBMC.ResetText();
			txtjieshouSBMC.ResetText();
			txtyuanyinSBMC.ResetText();
		}
	}
}
