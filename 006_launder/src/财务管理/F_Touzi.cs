/*
 * Records two kinds of entries in t_zhangmu: a "touzi" entry adds its amount to a running total,
 * and a "tizi" entry subtracts it. That total is stored in z_totle and read back from the row with
 * the highest id. Every add or edit also writes a matching row to t_mingxitable through mxtz or
 * mx, and the two rows are tied together by the timestamp text kept in the field bigint. Deletes
 * and edits find the t_mingxitable rows through that same code. The radio buttons choose which
 * pair of text boxes can be edited, and picking a grid row loads that row back into the boxes.
 * guzizhe separately computes twelve monthly values for each row of t_gudingzichan and inserts or
 * updates them in t_shengchanchengben_guzizhefei.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace launder.财务管理
{
	public partial class F_Touzi : System.Windows.Forms.Form
	{
		/// <summary>
		/// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
		/// "O'Neil" becomes "O''Neil". A null input returns null, which string concatenation then
		/// writes as nothing.
		/// </summary>
		private static string sqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		/// <summary>
		/// 建立明细表
		/// </summary>
		/// <param name="item">项名</param>
		/// <param name="rumoney">金额</param>
		private void mx(String item,String rumoney)
		{
			// The amount is split by caiwu.convert into an array that is read at indexes 0 to 11.
			// In this method those parts fill d1..d12, j1..j12 are left empty and jnummber is '0'.
			string[] y=caiwu.convert(rumoney);
			string datacode;
			string addyear1;
			string dayv;
			string datev;
			string year1;
			datacode = "";
			dayv = "";
			launder.launder_class.Caiwu.GetMingxidate(System.DateTime.Now.Date);
			// A non-zero result is taken to mean the table already has rows, matching
			// btnAdd_Click, where zero means nothing is recorded yet.
			if ( local_class.p_dataIsNull("select * from t_mingxitable") != 0 )
			{
                datacode = launder.launder_class.Caiwu.GetMoney();
                    // dayv holds the rudate of the most recently inserted row, which is the row
                    // with the highest id.
                    dayv = local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)", "t_mingxitable", "rudate");
				string[] y3 = new string[12];
				for(int k=0;k<12;k++)
				{
					y3[k]="";
				}
				y3=caiwu.convert(datacode);
				// The comparison is made on text, so it only matches when rudate reads back in the
				// same format that DateTime.ToString produces. When the latest row is from an
				// earlier day, the last row of that day gets its y1..y12 rewritten from GetMoney.
				if(dayv != System.DateTime.Now.Date.ToString())
				{
					local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='"+sqlText(dayv)+"'","t_mingxitable","id");
                            // The update is aimed at the highest id carrying that earlier rudate,
                            // so only one row is changed.
                            string updatesql = "update t_mingxitable set y1='" + y3[0] + "',y2='" + y3[1] + "',y3='" + y3[2] + "',y4='" + y3[3] + "',y5='" + y3[4] + "',y6='" + y3[5] + "',y7='" + y3[6] + "',y8='" + y3[7] + "',y9='" + y3[8] + "',y10='" + y3[9] + "',y11='" + y3[10] + "',y12='" + y3[11] + "' where id=(select max(id) as id from t_mingxitable where rudate='" + sqlText(dayv) + "')";

						try
						{
							local_class.p_exen(updatesql);
						}
						catch
						{
							MessageBox.Show("提交失败！","系统提示");
							// Returning here skips the insert below, so no ledger row is written
							// for this amount.
							return;
						}
				}
			}
			// These date parts are not zero-padded, so March is stored as "3".
			addyear1 = System.DateTime.Now.Year.ToString();
			year1 = System.DateTime.Now.Month.ToString();
			dayv = System.DateTime.Now.Day.ToString();
			// A result of 1 means today already has rows, and then the year, month and day columns
			// are left blank. Only the first row of each day carries them.
			if(local_class.p_dataIsNull("select * from t_mingxitable where rudate='"+System.DateTime.Now.Date+"'") == 1)
			{
				addyear1 = "";
				year1 = "";
				dayv = "";
			}
			datev = "";
			// code is taken from bigint, so the caller must set bigint first. btnAdd_Click and
			// button1_Click both do this before calling here.
			string mx1 = "insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,jnummber,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12)"+
				"values('"+bigint+"','"+System.DateTime.Now.Date+
				"','"+addyear1+"','"+year1+"','"+dayv+"','"+datev+"','"+datev+"','"+sqlText(item)+"','','','','','','','','','','','','','0','"+y[0]+"','"+y[1]+"','"+y[2]+"','"+y[3]+"','"+y[4]+"','"+y[5]+"','"+y[6]+"','"+y[7]+"','"+y[8]+"','"+y[9]+"','"+y[10]+"','"+y[11]+"','"+sqlText(rumoney)+"','','','','','','','','','','','','')";
			   // A failed insert only shows a message and does not throw, so the caller carries on
			   // and still writes its t_zhangmu row.
			   try
			   {
				   local_class.p_exen(mx1);
			   }
			   catch
			   {
				   MessageBox.Show("提交失败！","系统提示");
			   }
		}
		/// <summary>
		/// Same steps as mx, except that the amount parts go into j1..j12, jnummber holds the
		/// amount, and d1..d12 are empty with dnummber set to '0'.
		/// </summary>
		private void mxtz(String item,String rumoney)
		{
			string[] y=caiwu.convert(rumoney);
			string datacode;
			string addyear1;
			string dayv;
			string datev;
			string year1;
			datacode = "";
			dayv = "";
			launder.launder_class.Caiwu.GetMingxidate(System.DateTime.Now.Date);
			if ( local_class.p_dataIsNull("select * from t_mingxitable") != 0 )
			{
                datacode = launder.launder_class.Caiwu.GetMoney();
                    dayv = local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)", "t_mingxitable", "rudate");
				string[] y3 = new string[12];
				for(int k=0;k<12;k++)
				{
					y3[k]="";
				}
				y3=caiwu.convert(datacode);
				if(dayv != System.DateTime.Now.Date.ToString())
				{
					local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='"+sqlText(dayv)+"'","t_mingxitable","id");
                        string updatesql = "update t_mingxitable set y1='" + y3[0] + "',y2='" + y3[1] + "',y3='" + y3[2] + "',y4='" + y3[3] + "',y5='" + y3[4] + "',y6='" + y3[5] + "',y7='" + y3[6] + "',y8='" + y3[7] + "',y9='" + y3[8] + "',y10='" + y3[9] + "',y11='" + y3[10] + "',y12='" + y3[11] + "' where id=(select max(id) as id from t_mingxitable where rudate='" + sqlText(dayv) + "')";
					try
					{
						local_class.p_exen(updatesql);
					}
				 catch
				 {
					 MessageBox.Show("提交失败！","系统提示");
					 return;
				 }
				}
			}
			addyear1 = System.DateTime.Now.Year.ToString();
			year1 = System.DateTime.Now.Month.ToString();
			dayv = System.DateTime.Now.Day.ToString();
			if(local_class.p_dataIsNull("select * from t_mingxitable where rudate='"+System.DateTime.Now.Date+"'") == 1)
			{
				addyear1 = "";
				year1 = "";
				dayv = "";
			}
			datev = "";
			string mx1 = "insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,jnummber,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12)"+
				"values('"+bigint+"','"+System.DateTime.Now.Date+
				"','"+addyear1+"','"+year1+"','"+dayv+"','"+datev+"','"+datev+"','"+sqlText(item)+"','"+y[0]+"','"+y[1]+"','"+y[2]+"','"+y[3]+"','"+y[4]+"','"+y[5]+"','"+y[6]+"','"+y[7]+"','"+y[8]+"','"+y[9]+"','"+y[10]+"','"+y[11]+"','"+sqlText(rumoney)+"','','','','','','','','','','','','','0','','','','','','','','','','','','')";
			   try
			   {
				   local_class.p_exen(mx1);
			   }
			   catch
			   {
				   MessageBox.Show("提交失败！","系统提示");
			   }
		}
		/// <summary>
		/// 清空文本
		/// </summary>
		private void clear()
		{
			// Puts the form back into "touzi" mode and blanks all five input boxes. The grid data
			// is left as it is.
			radioButton1.Checked=true;
			txtremark.ResetText();
			txttouzi.ResetText();
			txttoupeople.ResetText();
			txttizi.ResetText();
			txttipeople.ResetText();
		}
		/// <summary>
		/// 关闭窗体
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCLose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Removes the selected t_zhangmu row together with every t_mingxitable row that shares its
		/// code. The z_totle stored in other rows is not recalculated.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
			}
			if(MessageBox.Show("确定要删除吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.Cancel)
			{
				return;
			}
			string deletesql = "";
			deletesql = "delete from t_zhangmu where id='"+sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["id"].ToString())+"'";
			// The row is addressed through DefaultView at CurrentRowIndex, which follows any
			// sorting the grid has applied to the view.
			local_class.p_exen("delete from t_mingxitable where code='"+sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["code"].ToString())+"'");
			local_class.p_exen(deletesql);
			clear();
			dataSet1=local_class.p_dataset("select * from t_zhangmu","t_zhangmu");
			// The grid is first bound to an empty table so that setting the new view afterwards
			// replaces the old binding.
			dataGrid1.DataSource=new System.Data.DataTable();
			dataGrid1.DataSource=dataSet1.Tables[0].DefaultView;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
            }
        }

        /// <summary>
        /// Sets which boxes are editable from the initial radio state, then loads every t_zhangmu
        /// row into the grid.
        /// </summary>
        private void F_Touzi_Load(object sender, System.EventArgs e)
        {
			if(radioButton1.Checked == true)
			{
				txttizi.ReadOnly = true;
				txttipeople.ReadOnly = true;
				txttouzi.ReadOnly = false;
				txttoupeople.ReadOnly = false;
			}
			if(radioButton2.Checked == true)
			{
				txttizi.ReadOnly = false;
				txttipeople.ReadOnly = false;
				txttouzi.ReadOnly = true;
				txttoupeople.ReadOnly = true;
			}
            dataSet1 = local_class.p_dataset("select * from t_zhangmu", "t_zhangmu");
            dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;
        }

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			string year1,month1,updatesql;
			year1 = System.DateTime.Now.Year.ToString();
			month1 = System.DateTime.Now.Month.ToString();
			// The code is year, month, day, hour, minute and second joined as text, each part zero
			// padded. The same value is written into both t_zhangmu and t_mingxitable so the two
			// can be matched up.
			bigint = System.DateTime.Now.Year.ToString()+System.DateTime.Now.Month.ToString("00")+
				System.DateTime.Now.Day.ToString("00")+System.DateTime.Now.Hour.ToString("00")+System.DateTime.Now.Minute.ToString("00")+System.DateTime.Now.Second.ToString("00");

			updatesql = "";
			if(radioButton1.Checked == true)
			{
				if(txttouzi.Text == "")
				{
					MessageBox.Show("请填写投资金额！","系统提示");
					txttouzi.Focus();
					return;
				}
				if(txttoupeople.Text == "")
				{
					MessageBox.Show("请填写投资人！","系统提示");
					txttoupeople.Focus();
					return;
				}

				//统计投资金额的总金额
				double zhongjiner = 0;
				// When the table is empty the running total starts from 0.
				if(local_class.p_dataIsNull("select * from t_zhangmu") == 0)
				{
					zhongjiner = 0;
				}
				else
				{
					// The new total builds on the z_totle of the row with the highest id. For
					// example, a last total of 5000 plus an entry of 1200 is stored as 6200.
					zhongjiner = Convert.ToDouble((local_class.p_fieldvalue("select * from t_zhangmu where id=(select max(id) as id from t_zhangmu)","t_zhangmu","z_totle")));
				}
				//对于投资进行复试记账
				this.mxtz("投资",txttouzi.Text);
				zhongjiner = zhongjiner + Convert.ToDouble(txttouzi.Text);
				// A "touzi" row stores '0' in z_tizou, an empty z_tizoup, biaoji '1' and rdb
				// 'touzi'. Dates are written as DateTime text in the current culture.
				updatesql = "insert into t_zhangmu(code,z_touzi,z_touzip,z_touzi_date,z_tizou,z_tizoup,z_totle,addyear,addmonth,caozuodate,z_remark,biaoji,rdb)"+
					"values('"+bigint+"','"+sqlText(txttouzi.Text)+
					"','"+sqlText(txttoupeople.Text)+"','"+System.DateTime.Now.Date+"','0','','"+zhongjiner+"','"+year1+"','"+month1+"','"+System.DateTime.Now.Date+
					"','"+sqlText(txtremark.Text)+"','1','touzi')";
			}
			if(radioButton2.Checked == true)
			{
				if(txttipeople.Text == "")
				{
					MessageBox.Show("请填写提走人姓名！","系统提示");
					txttipeople.Focus();
					return;
				}
				if(txttizi.Text=="")
				{
					MessageBox.Show("请填写提走金额！","系统提示");
					txttizi.Focus();
					return;
				}
				//统计投资金额的总金额
				double zhongjiner = 0;
				// A "tizi" entry is refused while t_zhangmu has no rows at all.
				if(local_class.p_dataIsNull("select * from t_zhangmu") == 0)
				{
					MessageBox.Show("您还没有投资，不能进行提资操作！","系统提示");
                    return;
				}
				else
				{
					zhongjiner = Convert.ToDouble((local_class.p_fieldvalue("select * from t_zhangmu where id=(select max(id) as id from t_zhangmu)","t_zhangmu","z_totle")));
				}
				//对于提资进行复式记账
				this.mx("提资",txttizi.Text);
				// For example, a last total of 6200 minus 700 is stored as 5500. Nothing here
				// stops the result from going below zero.
				zhongjiner = zhongjiner - Convert.ToDouble(txttizi.Text);
				updatesql = "insert into t_zhangmu(code,z_touzi,z_touzip,z_tizou_date,z_tizou,z_tizoup,z_totle,addyear,addmonth,caozuodate,z_remark,biaoji,rdb)"+
					"values('"+bigint+"','0','','"+System.DateTime.Now.Date+"','"+sqlText(txttizi.Text)+
					"','"+sqlText(txttipeople.Text)+"','"+zhongjiner+"','"+year1+"','"+month1+"','"+System.DateTime.Now.Date+
					"','"+sqlText(txtremark.Text)+"','1','tizi')";
			}
			try
			{
				// The t_zhangmu insert runs after the ledger row has already been written by mx or
				// mxtz, so a failure here leaves that ledger row in place.
				local_class.p_exen(updatesql);
				MessageBox.Show("操作成功！","系统提示");
			}
			catch
			{
				MessageBox.Show("操作失败！","系统提示");
				return;
			}
			
			clear();
			dataSet1=local_class.p_dataset("select * from t_zhangmu","t_zhangmu");
			dataGrid1.DataSource=new System.Data.DataTable();
			dataGrid1.DataSource=dataSet1.Tables[0].DefaultView;
		}

		/// <summary>
		/// Loads the selected row into the boxes and matching mode. Any rdb value other than
		/// "touzi" is treated as "tizi".
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
			}
			if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["rdb"].ToString() == "touzi")
			{
				radioButton1.Checked = true;
				txttizi.ReadOnly = true;
				txttipeople.ReadOnly = true;
				txttouzi.ReadOnly = false;
				txttoupeople.ReadOnly = false;
				txttouzi.Text = dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_touzi"].ToString();
				txttoupeople.Text = dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_touzip"].ToString();
			}
			else
			{
				radioButton2.Checked = true;
				txttouzi.ReadOnly = true;
				txttoupeople.ReadOnly = true;
				txttizi.ReadOnly = false;
				txttipeople.ReadOnly = false;
				txttipeople.Text = dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_tizoup"].ToString();
				txttizi.Text = dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_tizou"].ToString();
			}
			txtremark.Text = dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_remark"].ToString();
		}

		/// <summary>
		/// Accepts digits, control keys such as Backspace, and '.' only if the box has no '.' yet.
		/// Every other key is swallowed. char.IsNumber also accepts non-ASCII numeric characters,
		/// not just 0 to 9.
		/// </summary>
		private void txttouzi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( ! char.IsNumber(e.KeyChar) && ! char.IsPunctuation(e.KeyChar) && ! char.IsControl(e.KeyChar) )
			{
				e.Handled = true;
			}
			else if( char.IsPunctuation(e.KeyChar) )
			{
				if( e.KeyChar == '.' )
				{
					// This looks at the whole current text, so a second dot is refused even when
					// the existing dot is selected and would be replaced.
					if( ((TextBox)(sender)).Text.LastIndexOf('.') != -1 )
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

		/// <summary>
		/// Applies the same key filter as txttouzi_KeyPress to the other amount box.
		/// </summary>
		private void txttizi_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( ! char.IsNumber(e.KeyChar) && ! char.IsPunctuation(e.KeyChar) && ! char.IsControl(e.KeyChar) )
			{
				e.Handled = true;
			}
			else if( char.IsPunctuation(e.KeyChar) )
			{
				if( e.KeyChar == '.' )
				{
					if( ((TextBox)(sender)).Text.LastIndexOf('.') != -1 )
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

		/// <summary>
		/// Reads the state after the click. The boxes of the mode being switched off are made
		/// read-only and cleared. radioButton2_Click runs the same code.
		/// </summary>
		private void radioButton1_Click(object sender, System.EventArgs e)
		{
			if(radioButton1.Checked == true)
			{
				txttizi.ReadOnly = true;
				txttipeople.ReadOnly = true;
				txttizi.ResetText();
				txttipeople.ResetText();
				txttouzi.ReadOnly = false;
				txttoupeople.ReadOnly = false;
			}
			if(radioButton2.Checked == true)
			{
				txttizi.ReadOnly = false;
				txttipeople.ReadOnly = false;
				txttouzi.ReadOnly = true;
				txttoupeople.ReadOnly = true;
				txttouzi.ResetText();
				txttoupeople.ResetText();
			}
		}

		private void radioButton2_Click(object sender, System.EventArgs e)
		{
			if(radioButton1.Checked == true)
			{
				txttizi.ReadOnly = true;
				txttipeople.ReadOnly = true;
				txttizi.ResetText();
				txttipeople.ResetText();
				txttouzi.ReadOnly = false;
				txttoupeople.ReadOnly = false;
			}
			if(radioButton2.Checked == true)
			{
				txttizi.ReadOnly = false;
				txttipeople.ReadOnly = false;
				txttouzi.ReadOnly = true;
				txttoupeople.ReadOnly = true;
				txttouzi.ResetText();
				txttoupeople.ResetText();
			}
		}

		private void F_Touzi_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Having no where clause, this marks every t_zhangmu row with biaoji '2', while new
			// rows are inserted with '1'.
			this.local_class.p_exen("update t_zhangmu set biaoji='2'");
		}

		/// <summary>
		/// Edits the selected row in place. It removes the old ledger rows by the old code, writes
		/// a fresh ledger row under a new bigint, and then updates the row with that new code.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(dataSet1.Tables[0].Rows.Count == 0)
			{
				return;
			}
			this.bigint = System.DateTime.Now.Year.ToString()+System.DateTime.Now.Month.ToString("00")+
				System.DateTime.Now.Day.ToString("00")+System.DateTime.Now.Hour.ToString("00")+System.DateTime.Now.Minute.ToString("00")+System.DateTime.Now.Second.ToString("00");
			//对于投资进行修改
			if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["rdb"].ToString() == "touzi")
			{
				// An entry cannot be switched between kinds. The selected mode must match the
				// row's rdb.
				if(radioButton2.Checked == true)
				{
					MessageBox.Show("您不能换成此选择！","系统提示");
					return;
				}
				double zhongjiner = 0;
				if(txttouzi.Text == "")
				{
					MessageBox.Show("请填写投资金额！","系统提示");
					txttouzi.Focus();
					return;
				}
				zhongjiner = Convert.ToDouble(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_totle"].ToString());
				double zhongjiner_one = Convert.ToDouble(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_touzi"].ToString());
				// Only the row's own total is adjusted, by the difference between the new and old
				// amounts. For example, with z_totle 6200 and z_touzi 1200 edited to 1500, the
				// result is 6200 + 1500 - 1200 = 6500. Rows stored after it keep their totals.
				zhongjiner = zhongjiner + Convert.ToDouble(txttouzi.Text) - zhongjiner_one;
				string updatesql = "update t_zhangmu set z_touzi='"+sqlText(txttouzi.Text)+"',code='"+bigint+"',z_touzip='"+sqlText(txttoupeople.Text.Trim())+
					"',z_remark='"+sqlText(txtremark.Text.Trim())+"',z_totle='"+zhongjiner.ToString()+"' where id='"+sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["id"].ToString())+"'";
				try
				{
					// The delete must use the code still held in the grid row, before updatesql
					// gives the row the new bigint. mxtz catches its own errors, so the update
					// still runs if the ledger insert fails.
					local_class.p_exen("delete from t_mingxitable where code='"+ sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["code"].ToString()) +"'");
					this.mxtz("投资",txttouzi.Text);
					local_class.p_exen(updatesql);
					MessageBox.Show("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
					return;
				}
			}
			//对于提资进行修改
			if(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["rdb"].ToString() == "tizi")
			{
				if(radioButton1.Checked == true)
				{
					MessageBox.Show("您不能换成此选择！","系统提示");
					return;
				}
				double zhongjiner = 0;
				if(txttizi.Text == "")
				{
					MessageBox.Show("请填写提走金额！","系统提示");
					txttizi.Focus();
					return;
				}
				zhongjiner = Convert.ToDouble(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_totle"].ToString());
				double zhongjiner_one = Convert.ToDouble(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["z_tizou"].ToString());
				// Works the opposite way from a "touzi" edit. For example, with z_totle 5500 and
				// z_tizou 700 edited to 500, the result is 5500 - 500 + 700 = 5700.
				zhongjiner = zhongjiner - Convert.ToDouble(txttizi.Text) + zhongjiner_one;
				string updatesql = "update t_zhangmu set z_tizou='"+sqlText(txttizi.Text)+"',code='"+bigint+"',z_tizoup='"+sqlText(txttipeople.Text.Trim())+
					"',z_remark='"+sqlText(txtremark.Text.Trim())+"',z_totle='"+zhongjiner.ToString()+"' where id='"+sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["id"].ToString())+"'";
				try
				{
					// As in the other branch, the old ledger rows are removed by the old code
					// before mx writes one under the new bigint.
					local_class.p_exen("delete from t_mingxitable where code='"+ sqlText(dataSet1.Tables[0].DefaultView[dataGrid1.CurrentRowIndex]["code"].ToString()) +"'");
					this.mx("提资",txttizi.Text);
					local_class.p_exen(updatesql);
					MessageBox.Show("修改成功！","系统提示");
				}
				catch
				{
					MessageBox.Show("修改失败！","系统提示");
					return;
				}
			}
			dataSet1=local_class.p_dataset("select * from t_zhangmu","t_zhangmu");
			dataGrid1.DataSource=new System.Data.DataTable();
			dataGrid1.DataSource=dataSet1.Tables[0].DefaultView;
		}

		private void tabPage3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// For each t_gudingzichan row bought in or before luruyear, this builds twelve monthly
		/// values. Each value is -base * (1 + r)^n * r, where r is the monthly rate and n counts
		/// months since the purchase month. The twelve values are then stored under the asset's
		/// code.
		/// </summary>
		private void guzizhe(int luruyear)
		{
		    System.Data.DataSet guzidt = new System.Data.DataSet();
			// The datepart(yy, ...) function ties this query to SQL Server syntax.
			guzidt = local_class.p_dataset("select * from t_gudingzichan where datepart(yy,buydate)<='"+luruyear.ToString()+"'","t_shebei");
			int dtsum;
			string code,itemname;
			dtsum = guzidt.Tables[0].Rows.Count;
			for(int i=0;i<dtsum;i++)
			{
				//对于每一项进行计算
				code = sqlText(guzidt.Tables[0].Rows[i]["code"].ToString());
				itemname = sqlText(guzidt.Tables[0].Rows[i]["itemname"].ToString());
				//年数
				DateTime buydate=Convert.ToDateTime(local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","buydate"));
				double zhelv;
				string zhelv2;
				int year1,year2,beginmonth,endmonth,jsmonth;
				double buymoney,nummbers,nownummbers,zhejiu;
				zhelv=0;
				zhelv2=local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","zhelv");
				buymoney=Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","buymoney"));
				nownummbers=Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","nownummber"));
				nummbers=Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='"+code+"'","t_gudingzichan","nummber"));
				// Base value = nownummbers * buymoney / nummbers. For example, 2 of 4 units bought for
				// 8000 give 4000.
				zhejiu=nownummbers*buymoney/nummbers;
				double[] zhe=new double[12];
				for(int k=0;k<12;k++)
				{
					zhe[k]=0;
				}
				// An empty zhelv leaves the rate at 0, so every monthly value comes out as 0. A
				// stored 6 gives 6/12/100 = 0.005 per month.
				if(zhelv2 != "")
				{
					zhelv=Convert.ToDouble(zhelv2)/12/100;
				}
				year1 = buydate.Year;
				beginmonth = buydate.Month;
				endmonth = buydate.Month;
				//按月计算年限，而不是年
				year2 = luruyear-year1;
				jsmonth=0;
				// For the purchase year itself, months before the purchase month stay 0.
				// beginmonth moves forward by one each time it matches, so each later month also
				// matches. For example, with a purchase in March, a base of 4000 and a rate of
				// 0.005, March gets -20 and April gets about -20.1.
				if(year1 == luruyear)
				{
					// In the current year, the loop stops at the current month, so the later
					// months stay 0.
					if(year1 == System.DateTime.Now.Year)
					{
						for(int m=0;m<System.DateTime.Now.Month;m++)
						{
							if(m+1 == beginmonth)
							{
								zhe[m]=(-1)*zhejiu*Math.Pow(1+zhelv,jsmonth)*zhelv;
								beginmonth=beginmonth+1;
								jsmonth=jsmonth+1;
							}
						}
					}
					else
					{
						for(int m=0;m<12;m++)
						{
							if(m+1 == beginmonth)
							{
								zhe[m]=(-1)*zhejiu*Math.Pow(1+zhelv,jsmonth)*zhelv;
								beginmonth=beginmonth+1;
								jsmonth=jsmonth+1;
							}
						}
					}
				}
				if(year1 != luruyear)
				{
					// Counts the months from the purchase month to January of luruyear. For
					// example, a purchase in October 2020 with luruyear 2022 gives 2*12 - 10 + 1 =
					// 15.
					jsmonth=year2*12-endmonth+1;
					if(luruyear == System.DateTime.Now.Year)
					{
						for(int m=0;m<System.DateTime.Now.Month;m++)
						{
							zhe[m]=(-1)*zhejiu*Math.Pow(1+zhelv,jsmonth)*zhelv;
							jsmonth=jsmonth+1;
						}
					}
                    else if (luruyear < System.DateTime.Now.Year)
                    {
                        for (int m = 0; m < 12; m++)
                        {
                            zhe[m] = (-1) * zhejiu * Math.Pow(1 + zhelv, jsmonth) * zhelv;
                            jsmonth = jsmonth + 1;
                        }
                    }
                    else
                    {
                        // A luruyear later than the current year gets twelve zeros.
                        for (int m = 0; m < 12; m++)
                        {
                            zhe[m] = 0;
                        }
                    }
				}
				//写入到数据表中
				string insertsql = "";
				// A result of 0 means this code has no row yet, so one is inserted. Otherwise the
				// existing row is overwritten, including totleyear, which keeps a single row per
				// code.
				if(local_class.p_dataIsNull("select * from t_shengchanchengben_guzizhefei where code='"+code+"'") == 0)
				{
					// The doubles are turned into text using the current culture's number format.
					insertsql = "insert into t_shengchanchengben_guzizhefei(code,itemname,jan,feb,mar,apr,may,jun,jul,aug,sep,oct,nov,dece,totleyear)values('"+code+
						"','"+itemname+"','"+zhe[0]+"','"+zhe[1]+"','"+zhe[2]+"','"+zhe[3]+"','"+zhe[4]+"','"+zhe[5]+
						"','"+zhe[6]+"','"+zhe[7]+"','"+zhe[8]+"','"+zhe[9]+"','"+zhe[10]+"','"+zhe[11]+
						"','"+luruyear.ToString()+"')";
				}
				else
				{
					insertsql = "update t_shengchanchengben_guzizhefei set itemname='"+itemname+"',jan='"+zhe[0]+"',feb='"+zhe[1]+"',mar='"+zhe[2]+"',apr='"+zhe[3]+"',may='"+zhe[4]+
						"',jun='"+zhe[5]+"',jul='"+zhe[6]+"',aug='"+zhe[7]+"',sep='"+zhe[8]+"',oct='"+zhe[9]+"',nov='"+zhe[10]+
						"',dece='"+zhe[11]+"',totleyear='"+luruyear.ToString()+"' where code='"+code+"'";
				}
				local_class.p_exen(insertsql);
				for(int k=0;k<12;k++)
				{
					zhe[k]=0;
				}
			}//以上为最外面的一个循环
		}
	}
}
