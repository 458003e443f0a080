/*
 * Handles the events of a garment price form. Three grids of garment rows (dataset11 and dataset21
 * on t_xiyi, dataset31 on t_piyi) toggle their checkbox columns on click, check names when the
 * current cell changes, and delete rows from the in-memory table through a context menu, using the
 * counters putongnum, qitanum and piyinum as row limits. Other tabs hold darning prices, shoe
 * names, services and attributes, which are written straight to the database as SQL. A
 * special-offers tab reads and updates rows from t_xiyi, t_piyi and t_xie. An Excel import is set
 * up by button6_Click and run by F_ClothesPrice_Closed, and Excel_Save exports to a copied
 * template.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;


using System.IO;
namespace launder.衣物价格设置
{
	public partial class F_ClothesPrice : System.Windows.Forms.Form
	{
		//关闭界面时，当B_daoru 为真时，说明已经选中文件，并点击导入按钮后有了将要导入的路径
		private void F_ClothesPrice_Closed(object sender, System.EventArgs e)
		{
			//打开前先判断导入文件是否存在，是否被已经打开，
			string temp=filepath;
			// Because of short-circuit evaluation, Is_daoru runs only after button6_Click has set
			// B_daoru. Is_daoru then checks that the file exists and can be opened. If it fails,
			// its message box has already been shown and no import happens.
			if(B_daoru&&Is_daoru(temp))
			{
				// ShowDialog blocks until the import form closes, so bt_setcap_Click below runs
				// after the import has finished.
				F_yiwudaru daoruForm=new F_yiwudaru(temp);
				daoruForm.ShowDialog();
			}
            // Runs on every close, whether or not an import happened, and passes null for both
            // arguments.
            bt_setcap_Click(null, null);
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, which runs button1_Click, and then Closed, which runs the
			// import step.
			this.Close();
		}
		private void F_ClothesPrice_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Every path that closes the form comes through here, so button1_Click runs before
			// F_ClothesPrice_Closed looks at B_daoru.
			button1_Click(sender,e);
		}
		private void dataGrid1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Columns 10 and 11 hold true/false values and are flipped by a single click, but only
			// when their column style is editable and the click left the current cell in that
			// column. For example, a cell showing "False" becomes true. Any exception, such as a
			// grid with no table style, is shown in a message box.
			try
			{
				if(dataGrid1.TableStyles[0].GridColumnStyles[10].ReadOnly==false)
				{
					if(dataGrid1.CurrentCell.ColumnNumber==10)
					{
						// The value is compared through ToString. A bool cell gives "True" or
						// "False", while a DBNull cell (as on a new row) gives "", matches neither
						// branch, and is left unchanged.
						if(dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),10].ToString()=="False")
						{
							dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),10] = true;
						}
						else if(dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),10].ToString()=="True")
						{
							dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),10] = false;
						}	
					}
				}
				if(dataGrid1.TableStyles[0].GridColumnStyles[11].ReadOnly==false)
				{
					if(dataGrid1.CurrentCell.ColumnNumber==11)
					{
						if(dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),11].ToString()=="False")
						{
							dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),11] = true;
						}
						else if(dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),11].ToString()=="True")
						{
							dataGrid1[Convert.ToInt32(dataGrid1.CurrentCell.RowNumber),11] = false;
						}	
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// order_id is cleared on every cell change and gets a value only when column 3 becomes
		/// current. It then holds the row's column 0 value. Leaving for any column other than 2
		/// checks the name in column 2: an empty name or a duplicate shows a message and moves
		/// focus back to the name cell.
		/// </summary>
		private void dataGrid1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			order_id=0;
			// Called before any check, so it still runs when validation returns early.
			cbb_CurrentCbbShow(dataGrid1);
			// The empty catch ends the check without a message when it fails. For example, a name
			// containing a single quote makes the Select filter invalid, and a non-numeric column
			// 0 makes int.Parse throw.
			try
			{
				if(dataGrid1.CurrentCell.ColumnNumber==3)
				{
					order_id=int.Parse(dataGrid1[dataGrid1.CurrentCell.RowNumber,0].ToString());
				}
				if(dataGrid1.CurrentCell.ColumnNumber!=2)
				{
					if(dataGrid1[dataGrid1.CurrentCell.RowNumber,2].ToString()=="")
					{
						local_class.message_infor("衣物名称不能为空");
						GetFocus1(dataGrid1.CurrentCell.RowNumber,2);
						return;
					}
					DataRow[] dr=dataset11.Tables["t_xiyi"].Select("yw_name='"+dataGrid1[dataGrid1.CurrentCell.RowNumber,2].ToString()+"'");
					// Two or more rows with this name means the name is used by another row
					// besides this one.
					if(dr.Length>1)
					{
						local_class.message_infor("衣物名称重复");
						GetFocus1(dataGrid1.CurrentCell.RowNumber,2);
						return;
					}
					else if(dr.Length==1)
					{
						// With exactly one match, a current row index at or past Rows.Count is the
						// grid's new-row slot. That row is not in the table yet, so the one match
						// must belong to another row. For example, with 8 rows, index 8 with one
						// match is reported as a duplicate.
						if(dataGrid1.CurrentRowIndex>=dataset11.Tables["t_xiyi"].Rows.Count)
						{
							local_class.message_infor("衣物名称重复");
							GetFocus1(dataGrid1.CurrentCell.RowNumber,2);
							return;
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Same checkbox toggle as dataGrid1_MouseUp but with no try block, so an exception here is
		/// not caught by this handler.
		/// </summary>
		private void dataGrid2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			if(dataGrid2.TableStyles[0].GridColumnStyles[10].ReadOnly==false)
			{
				if(dataGrid2.CurrentCell.ColumnNumber==10)
				{
					if(dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),10].ToString()=="False")
					{
						dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),10] = true;
					}
					else if(dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),10].ToString()=="True")
					{
						dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),10] = false;
					}	
				}
			}
			if(dataGrid2.TableStyles[0].GridColumnStyles[11].ReadOnly==false)
			{
				if(dataGrid2.CurrentCell.ColumnNumber==11)
				{
					if(dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),11].ToString()=="False")
					{
						dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),11] = true;
					}
					else if(dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),11].ToString()=="True")
					{
						dataGrid2[Convert.ToInt32(dataGrid2.CurrentCell.RowNumber),11] = false;
					}	
				}
			}
		}
		private void dataGrid2_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Skips everything for a negative index or one more than two past the row count. For
			// example, with 5 rows, index 6 continues and index 7 returns.
			if(dataGrid2.CurrentRowIndex>dataset21.Tables["t_xiyi"].Rows.Count+1||dataGrid2.CurrentRowIndex<0)return;
			cbb_CurrentCbbShow(dataGrid2);
			// Column 11 and beyond skip validation. Because the reset comes after this return,
			// order_id keeps its earlier value in that case.
			if(dataGrid2.CurrentCell.ColumnNumber>10)return;
			order_id=0;
			try
			{
				if(dataGrid2.CurrentCell.ColumnNumber==3)
				{
					order_id=int.Parse(dataGrid2[dataGrid2.CurrentCell.RowNumber,0].ToString());
				}
				if(dataGrid2.CurrentCell.ColumnNumber!=2)
				{
					if(dataGrid2[dataGrid2.CurrentCell.RowNumber,2].ToString()=="")
					{
						local_class.message_infor("衣物名称不能为空");
						GetFocus2(dataGrid2.CurrentCell.RowNumber,2);
						return;
					}
					// Same duplicate-name logic as dataGrid1_CurrentCellChanged, run against
					// dataset21.
					DataRow[] dr=dataset21.Tables["t_xiyi"].Select("yw_name='"+dataGrid2[dataGrid2.CurrentCell.RowNumber,2].ToString() +"'");
					if(dr.Length>1)
					{
						local_class .message_infor("衣物名称重复");
						GetFocus2(dataGrid2.CurrentCell.RowNumber,2);
						return;
					}
					else if(dr.Length==1)
					{
						if(dataGrid2.CurrentRowIndex>=dataset21.Tables["t_xiyi"].Rows.Count)
						{
							local_class.message_infor("衣物名称重复");
							GetFocus2(dataGrid2.CurrentCell.RowNumber,2);
							return;
						}
					}
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Forwards with null arguments, so button1_Click receives a null sender on this path.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			button3_Click_1(null, null);
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			// Runs button1_Click itself, and Close then runs it again through
			// F_ClothesPrice_Closing.
			button1_Click(sender,e);
			this.Close();
		}

		private void button3_Click_1(object sender, System.EventArgs e)
		{
			button1_Click(sender,e);
			this.Close();
		}

		/// <summary>
		/// Checkbox toggle for the leather grid. Column 11 is handled before column 10, and there
		/// is no try block.
		/// </summary>
		private void dataGrid3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(dataGrid3.TableStyles[0].GridColumnStyles[11].ReadOnly==false)
			{
				if(dataGrid3.CurrentCell.ColumnNumber==11)
				{
					if(dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),11].ToString()=="False")
					{
						dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),11] = true;
					}
					else if(dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),11].ToString()=="True")
					{
						dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),11] = false;
					}	
				}
			}
			if(dataGrid3.TableStyles[0].GridColumnStyles[10].ReadOnly==false)
			{
				if(dataGrid3.CurrentCell.ColumnNumber==10)
				{
					if(dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),10].ToString()=="False")
					{
						dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),10] = true;
					}
					else if(dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),10].ToString()=="True")
					{
						dataGrid3[Convert.ToInt32(dataGrid3.CurrentCell.RowNumber),10] = false;
					}	
				}
			}
		}

		/// <summary>
		/// Unlike dataGrid2, order_id is reset and cbb_CurrentCbbShow runs before the row-range
		/// guard, so both happen even when the guard returns.
		/// </summary>
		private void dataGrid3_CurrentCellChanged(object sender, System.EventArgs e)
		{
			order_id=0;
			cbb_CurrentCbbShow(dataGrid3);
			if(dataGrid3.CurrentRowIndex>dataset31.Tables["t_piyi"].Rows.Count+1||dataGrid3.CurrentRowIndex<0)return;
			if(dataGrid3.CurrentCell.ColumnNumber>10)return;
			try
			{
				if(dataGrid3.CurrentCell.ColumnNumber==3)
				{
					order_id=int.Parse(dataGrid3[dataGrid3.CurrentCell.RowNumber,0].ToString());
				}
				if(dataGrid3.CurrentCell.ColumnNumber!=2)
				{
					if(dataGrid3[dataGrid3.CurrentCell.RowNumber,2].ToString()=="")
					{
						local_class.message_infor("衣物名称不能为空");
						GetFocus3(dataGrid3.CurrentCell.RowNumber,2);
						return;
					}
					// Validates against t_piyi in dataset31 rather than t_xiyi.
					DataRow[] dr=dataset31.Tables["t_piyi"].Select("yw_name='"+dataGrid3[dataGrid3.CurrentCell.RowNumber,2].ToString() +"'");
					if(dr.Length>1)
					{
						local_class.message_infor("衣物名称重复");
						GetFocus3(dataGrid3.CurrentCell.RowNumber,2);
						return;
					}
					else if(dr.Length==1)
					{
						if(dataGrid3.CurrentRowIndex>=dataset31.Tables["t_piyi"].Rows.Count)
						{
							local_class.message_infor("衣物名称重复");
							GetFocus3(dataGrid3.CurrentCell.RowNumber,2);
							return;
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// putongnum is the highest row index allowed to be deleted. If the current row is past it,
		/// it is first recomputed as Rows.Count-1 and checked again. For example, with 8 rows and
		/// current index 7, putongnum becomes 7 and the delete goes ahead; current index 8 (the
		/// new-row slot) returns.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if(dataGrid1.CurrentRowIndex<0)return;//加这个比insert到最后一条记录的前一条会出问题
			if(dataGrid1.CurrentRowIndex>putongnum)
			{
				putongnum=dataset11.Tables["t_xiyi"].Rows.Count-1;
			}
			if(dataGrid1.CurrentRowIndex>putongnum)return;

			// The binding manager gives the DataRowView the grid shows as current, so the right
			// row is deleted even if the view's order differs from the table's.
			BindingManagerBase bm=this.BindingContext[dataGrid1.DataSource];
			DataRowView dr=(DataRowView)bm.Current;
			// DataRow.Delete removes a row added since the last AcceptChanges; any other row is
			// marked Deleted and stays in Rows until changes are accepted.
			dr.Row.Delete();
			DataSet ds=dataset11.GetChanges();
			// The counter is lowered after the delete so the limit follows the shrinking list
			// until the next recompute.
			putongnum--;
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			//弹出菜单事件中判断选中的是哪一个表中的数据
			if(dataGrid2.CurrentRowIndex<0)return;//加这个比insert到最后一条记录的前一条会出问题
			// Same range logic as menuItem1_Click, with qitanum as the limit for dataset21.
			if(dataGrid2.CurrentRowIndex>qitanum)
			{
				qitanum=dataset21.Tables["t_xiyi"].Rows.Count-1;
			}
			if(dataGrid2.CurrentRowIndex>qitanum)return;

			BindingManagerBase bm=this.BindingContext[dataGrid2.DataSource];
			DataRowView dr=(DataRowView)bm.Current;
			dr.Row.Delete();
			DataSet ds=dataset21.GetChanges();
			qitanum--;
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			//弹出菜单事件中判断选中的是哪一个表中的数据
			if(dataGrid3.CurrentRowIndex<0)return;//加这个比insert到最后一条记录的前一条会出问题
			// Same range logic, with piyinum as the limit for the t_piyi table in dataset31.
			if(dataGrid3.CurrentRowIndex>piyinum)
			{
				piyinum=dataset31.Tables["t_piyi"].Rows.Count-1;
			}
			if(dataGrid3.CurrentRowIndex>piyinum)return;

			BindingManagerBase bm=this.BindingContext[dataGrid3.DataSource];
			DataRowView dr=(DataRowView)bm.Current;
			dr.Row.Delete();
			DataSet ds=dataset31.GetChanges();
			piyinum--;
		}

		private void dataGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Left or right press, if the current row is within 0..qitanum, makes it the only selected
		/// row. A right press then moves the selection to the row under the pointer.
		/// </summary>
		private void dataGrid2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//保证行的存在，即排除选中最后一行以下的区域后产生不正确的判断
			if(dataGrid2.CurrentRowIndex>qitanum||dataGrid2.CurrentRowIndex<0)return;
			//使单一选中点击的行
			dataGrid2.Select(dataGrid2.CurrentRowIndex);

			if( e.Button== MouseButtons.Right )
			{
                
				// HitTest gives -1 outside any row. That and rows past qitanum are ignored, so the
				// context menu keeps acting on the earlier row.
				int row= dataGrid2.HitTest(e.X,e.Y).Row;
				if(row < 0 || row > qitanum) return;
				
				dataGrid2.UnSelect(dataGrid2.CurrentRowIndex);
				dataGrid2.Select(row);
				// Setting CurrentRowIndex moves the binding manager's Current, which
				// menuItem2_Click deletes. Selecting the row alone would leave the delete on the
				// old current row.
				dataGrid2.CurrentRowIndex=row;
			}
		}

		/// <summary>
		/// Same right-click row handling as dataGrid2_MouseDown, limited by piyinum.
		/// </summary>
		private void dataGrid3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//保证行的存在，即排除选中最后一行以下的区域后产生不正确的判断
			if(dataGrid3.CurrentRowIndex>piyinum||dataGrid3.CurrentRowIndex<0)return;
			//使单一选中点击的行
			dataGrid3.Select(dataGrid3.CurrentRowIndex);

			if( e.Button== MouseButtons.Right )
			{
				int row= dataGrid3.HitTest(e.X,e.Y).Row;
				if(row < 0 || row > piyinum) return;
				
				dataGrid3.UnSelect(dataGrid3.CurrentRowIndex);
				dataGrid3.Select(row);
				dataGrid3.CurrentRowIndex=row;
			}
		}

		private void dataGrid1_DragLeave(object sender, System.EventArgs e)
		{
			dataGrid1.UnSelect(dataGrid1.CurrentRowIndex);
		}

		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Tabs are told apart by their caption text, so renaming a tab caption changes which
			// branch runs.
			if(tabControl1.SelectedTab.Text=="织补价格")
			{
				ds_zhibu=local_class.dgRepain(ds_zhibu,dg_zhibu,"t_yiwu_zhibu_price");
				// Price and unit are filled from the first darning row only when there is one;
				// otherwise the text boxes keep their old contents.
				if(ds_zhibu.Tables[0].Rows.Count!=0)
				{
					tb_zhibujiage.Text=ds_zhibu.Tables[0].Rows[0]["yw_jiage"].ToString();
					com_zhibudanwu.Text=ds_zhibu.Tables[0].Rows[0]["yw_danwei"].ToString();
				}

			}
            else if (tabControl1.SelectedTab.Text == "鞋类设置")
            {
                tabcontrol_nameserver_SelectedIndexChanged(null, null);
            }
            else if (tabControl1.SelectedTab.Text == "特价专区")
            {
                Load_youhuizhuanqu();
            }
			// The combo box is hidden on every tab switch, whichever branch ran.
			cbb_quyu_mingcheng.Visible=false;
		}
		/// <summary>
		/// Digits and control keys pass. The only punctuation allowed is '.', and only when the
		/// whole text has no '.' yet and is not blank. For example, "12" then '.' gives "12.",
		/// while a second '.' in "12.5", a '.' in an empty box, or a ',' are all dropped.
		/// </summary>
		private void tb_zhibujiage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//只能数字和标点符号，且只能有一个小数点，且不能以小数点开头

			if (!char.IsNumber(e.KeyChar) &&!char.IsPunctuation(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			else
			{
				if (char.IsPunctuation(e.KeyChar))
				{
					if(e.KeyChar=='.')
					{
						if(((TextBox)sender).Text.LastIndexOf('.') != -1 || ((TextBox)sender).Text.Trim()=="")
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
		/// Deletes one darning price row from the database and then reloads the tab. The reload
		/// only happens while the selected tab caption is 织补价格, because
		/// tabControl1_SelectedIndexChanged checks it.
		/// </summary>
		private void bt_del_Click(object sender, System.EventArgs e)
		{
			if(dg_zhibu.CurrentRowIndex==-1)return;
			if( ds_zhibu.Tables[0].Rows.Count == 0 )
			{
				local_class.message_infor("数据库中已无记录！");
			}
			else
			{
				if (MessageBox.Show("确定要删除这条记录？", "注意", MessageBoxButtons.OKCancel,MessageBoxIcon.Question).Equals(DialogResult.Cancel)) return;
				// The row is found by the grid's current row index, which assumes the grid shows
				// ds_zhibu rows in table order. The cast requires id to be an Int32 column.
				int id=(int)ds_zhibu.Tables[0].Rows[dg_zhibu.CurrentRowIndex]["id"];
				string sql="delete from t_yiwu_zhibu_price where id="+id;
				local_class.p_delete(sql,"删除数据"); 
				tabControl1_SelectedIndexChanged(null,null);
			}
		}

		private void bt_exit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			
		}

		
		/// <summary>
		/// button1_Click runs before the dialog. If txt_filepath ends up non-empty, whether from
		/// this pick or an earlier one, B_daoru is set and the form closes. F_ClothesPrice_Closed
		/// then runs the import.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			button1_Click(sender,e);
			
			openFileDialog1.Filter="数据文件(*.xls)|*.xls";
			openFileDialog1.InitialDirectory="d:\\";
			if(openFileDialog1.ShowDialog()==DialogResult.OK)
			{
				if(openFileDialog1.FileName.Trim()!="")
				{
					filepath=openFileDialog1.FileName;
					txt_filepath.Text=filepath;
					
				}
			}
			if(txt_filepath.Text.Trim()!="")
			{
				B_daoru=true;
				this.Close();
			}
		}
		/// <summary>
		/// Returns true only when the file exists and _lopen can open it read-write with no share
		/// restriction. A failure returns HFILE_ERROR, which is taken to mean the file is open
		/// elsewhere. The handle is closed at once, since the open only tests access.
		/// </summary>
		private bool Is_daoru(string path)
		{ 
			if(System.IO.File.Exists(path) ==false)
			{
				MessageBox.Show("衣物文件不存在，请选择衣物文件!", "系统提示!",MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			IntPtr vHandle =_lopen(path, OF_READWRITE | OF_SHARE_DENY_NONE); 
			if (vHandle == HFILE_ERROR) 
			{ 
				MessageBox.Show("请先关闭衣物价格设置的文件!", "系统提示!",MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			} 
			CloseHandle(vHandle); 
			return true;
		}
		private void bt_clearall_Click(object sender, System.EventArgs e)
		{
			// Removes every row of t_xiyi and t_piyi, which hold the ordinary, other and leather
			// garments. Closing then runs the Closing and Closed handlers as usual.
			if(	 DialogResult.Yes==MessageBox.Show("确定要清空衣物（普通，皮质，其他）信息吗？!", "清空提示!", MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation ))
			{
				local_class.p_exen("delete  from t_xiyi");
				local_class.p_exen("delete  from t_piyi");
                MessageBox.Show("衣物信息清空完毕，请重新设置衣物信息", "系统提示!",MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.Close();
			}
		}

		private void bt_excel_Click(object sender, System.EventArgs e)
		{
			// button1_Click runs before the confirmation, so it happens even when the export is
			// cancelled.
			button1_Click(sender,e);
			if(MessageBox.Show("确定要导出衣物信息吗？","导出提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question).Equals(DialogResult.Cancel)) return;

			SaveFileDialog saveDialog=new SaveFileDialog();
			saveDialog.InitialDirectory="d:\\";
			saveDialog.Filter="数据文件(*.xls)|*.xls";
			saveDialog.FileName="导出的衣物名称价格";
			if(saveDialog.ShowDialog()==DialogResult.OK)
			{
				string path=saveDialog.FileName.Trim();
				
				Excel_Save(path);
			}
		}
		/// <summary>
		/// The bundled template in the startup folder is copied over the chosen file (overwrite
		/// on). Any copy failure, including a missing template, shows the file-in-use message and
		/// stops. The three inserts then fill the template's sheets through OpenDataSource, which
		/// SQL Server evaluates, so the path is opened from the database server's side.
		/// </summary>
		private void Excel_Save(string path)
		{
			string path2=System.Windows.Forms.Application.StartupPath+"\\导出的衣物名称价格.xls";
			try
			{
				System.IO.File.Copy(path2,path,true);
			}
			catch
			{
				local_class.message_infor("文件正在使用，无法覆盖，请先关闭文件后重新操作");
				return;
			}
			// The path sits inside a quoted SQL literal, so its quotes are doubled.
			string sqlPath=EscapeSqlText(path);
			local_class.p_exen("insert   into OpenDataSource( 'Microsoft.Jet.OLEDB.4.0','Data Source="+sqlPath+";User ID=Admin;Password=;Extended properties=Excel 5.0')...[普通衣物$] (衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格,染色价格)select  yw_name,changguixi,puxi,jingxi,dantang,puran   from   t_xiyi  where dalei='普通衣物' order by order_id ");
			local_class.p_exen("insert   into OpenDataSource( 'Microsoft.Jet.OLEDB.4.0','Data Source="+sqlPath+";User ID=Admin;Password=;Extended properties=Excel 5.0')...[皮质衣物$] ( 衣物名称,清洗价格,上光价格,保养价格,国产浆价格,进口浆价格)select  yw_name,qingxi,shangguang,gaobaoyang,guochanjiang,jinkoujiang  from   t_piyi  where dalei='皮质衣物'  order by order_id ");
			local_class.p_exen("insert   into OpenDataSource( 'Microsoft.Jet.OLEDB.4.0','Data Source="+sqlPath+";User ID=Admin;Password=;Extended properties=Excel 5.0')...[其他衣物$] (衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格,染色价格)select  yw_name,changguixi,puxi,jingxi,dantang,puran   from   t_xiyi  where dalei='其他衣物'  order by order_id ");
			MessageBox.Show("衣物信息导出完毕，请查看导出文件", "系统提示!",MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		//SQL字符串常量中的单引号转义
		private static string EscapeSqlText(string value)
		{
			// A null value is returned as null. For example, O'Brien becomes O''Brien, which SQL
			// reads back as one quote.
			if (value == null) return value;
			return value.Replace("'", "''");
		}

        private void dg_xieleiname_MouseLeave(object sender, EventArgs e)
        {
            if (dg_xieleiname.CurrentRowIndex == -1) return;
                dg_xieleiname.UnSelect(dg_xieleiname.CurrentRowIndex);
        }

        /// <summary>
        /// The page Tag names the table, or for attribute pages a column of t_xie_shuxing.
        /// select_datagrid becomes the last DataGrid on the page. The rows are renumbered and then
        /// reloaded into that grid.
        /// </summary>
        private void tabcontrol_nameserver_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sql="";
            string tablename = "";
            TabPage tp = tabcontrol_nameserver.SelectedTab;
            tablename = tp.Tag.ToString();
            foreach (Control item in tp.Controls)
            {
                if (item is DataGrid)
                {
                    select_datagrid = (DataGrid)item;
                }
            }
            if (select_datagrid == null) return;

            // Read before the reload and passed to Set_xieOrder_id.
            int select_order_id = select_datagrid.CurrentCell.RowNumber;

            string strWhere = ""; 
            
            if (tablename == "t_xieserver")
            {
                // Service pages share t_xieserver and are split by the page caption, used as the
                // category value.
                strWhere = " where xie_serverdalei='" + EscapeSqlText(tp.Text.Trim()) + "' order by order_id ";
                lab_xieselect.Text = "服务名称";
            }
            else if (tablename == "t_xie")
            {
                lab_xieselect.Text = "鞋名称";
                strWhere= "   order by order_id ";
            }
            else
            {
                lab_xieselect.Text = tp.Text.Trim();
                // For an attribute page with Tag X, the query becomes "select * from t_xie_shuxing
                // where X<> '' order by order_id", so only rows that have a value in that column
                // are listed.
                strWhere = " where  " + tablename + "<> ''    order by order_id ";
                tablename = "t_xie_shuxing";
            }
            sql = "select * from " + tablename + strWhere; 
            Set_xieOrder_id(select_order_id, sql, tablename);
            LoadDg_datasouce(select_datagrid, sql,tablename);
            
        }
       
        /// <summary>
        /// EditDs is replaced on every load. bt_xieEditClick and bt_xieDelClick index its rows by
        /// the grid's row number, so they depend on the grid showing the rows in this order.
        /// </summary>
        private void LoadDg_datasouce(DataGrid dg,string sql,string tablename)
        {
            EditDs = local_class.p_dataset(sql, tablename);
            dg.DataSource = new DataTable();
            // The grid is bound to the DefaultView of the newly loaded table.
            dg.DataSource = EditDs.Tables[0].DefaultView;
        }

        /// <summary>
        /// Inserts the text box value on the current page with order_id set to the current grid
        /// row. The insert runs only if no row with the same value exists. The page reload then
        /// renumbers order_id into a 0-based sequence.
        /// </summary>
        private void bt_xieAddClick(object sender, EventArgs e)
        {
            if (tb_xievalues.Text.Trim() == "") return; 

            string xieserver_dalei_name = EscapeSqlText(tabcontrol_nameserver.SelectedTab.Text.Trim());
            string tablename = tabcontrol_nameserver.SelectedTab.Tag.ToString();
            string sql = "";
            string sql_is_has = "";
            string xievalue = EscapeSqlText(tb_xievalues.Text.Trim());
            TabPage tp = tabcontrol_nameserver.SelectedTab;
            //编辑选项卡中， 获取选项卡中的表格DataGrid
            foreach (Control item in tp.Controls)
            {
                if (item is DataGrid)
                {
                    select_datagrid = (DataGrid)item;
                }
            }
            if (select_datagrid == null) return;
            
            int select_order_id = select_datagrid.CurrentCell.RowNumber;

            if (tablename == "t_xieserver")
            {
                sql = "insert into t_xieserver(xie_serverdalei,server_name,order_id)"
                + "values('" + xieserver_dalei_name + "','" + xievalue + "','" + select_order_id.ToString() + "')";


                sql_is_has = "select id from t_xieserver where xie_serverdalei='" + xieserver_dalei_name + "' and server_name='" + xievalue + "'";

            }
            else if (tablename == "t_xie")
            {
                sql = "insert into t_xie(xie_name,order_id)"
               + "values('" + xievalue + "','" + select_order_id.ToString() + "')";


                sql_is_has = "select id from t_xie where  xie_name='" + xievalue + "'";

            }
            else
            {
                sql = "insert into t_xie_shuxing(" + tablename + ",order_id)"
               + "values('" + xievalue + "','" + select_order_id.ToString() + "')";


                sql_is_has = "select id from t_xie_shuxing where  " + tablename + "='" + xievalue + "'";
            }
            // p_dataIsNull is compared against 0 here, and against >= 1 in the edit checks, to
            // tell whether the lookup query found a row.
            if (local_class.p_dataIsNull(sql_is_has) == 0)
            {
                local_class.p_exen(sql);

            }
            else
            {
                local_class.message_infor(lab_xieselect.Text.Trim() + "不能重复");
            }
            tabcontrol_nameserver_SelectedIndexChanged(null, null);

        }
        //重新设置数据库表中的order_id值
        private void Set_xieOrder_id(int insert_order_id, string select_sql, string table)
        {
            DataSet ds = local_class.p_dataset(select_sql, table);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string id = ds.Tables[0].Rows[i]["id"].ToString();
                int n = insert_order_id + i+1;
                local_class.p_exen("update " + table + " set order_id='" + i.ToString() + "' where id='" + id + "' ");

            }
        }
        /// <summary>
        /// Renames the selected row. The new value is checked against the whole table, or against
        /// the category for services, so entering the row's unchanged value also counts as existing
        /// and is refused.
        /// </summary>
        private void bt_xieEditClick(object sender, EventArgs e)
        {
            if (tb_xievalues.Text.Trim() == "") return; 
            if (select_datagrid == null) return;
            if (EditDs.Tables[0].Rows.Count == 0) return; 

            int db_select = select_datagrid.CurrentCell.RowNumber;
            // db_select is the grid's row number and is used as an index into EditDs, matching the
            // order LoadDg_datasouce loaded.
            string id = EditDs.Tables[0].Rows[db_select]["id"].ToString();

            string tablename = tabcontrol_nameserver.SelectedTab.Tag.ToString();
            string sql = "";
            string xievalue = EscapeSqlText(tb_xievalues.Text.Trim());
            if (tablename == "t_xieserver")
            {
                string xieserver_dalei_name = EscapeSqlText(tabcontrol_nameserver.SelectedTab.Text.Trim());
                if (local_class.p_dataIsNull("select  id  from t_xieserver where  xie_serverdalei='" + xieserver_dalei_name + "' and server_name='" + xievalue + "'") >= 1)
                {
                    local_class.message_infor("此服务名称已经存在，请仔细查看!");
                    return;
                }
                sql = "update   t_xieserver set server_name='" + xievalue + "' where xie_serverdalei='" + xieserver_dalei_name + "' and  id='" + id + "'";
            }
            else if (tablename == "t_xie")
            {
                if (local_class.p_dataIsNull("select  id  from t_xie where xie_name='" + xievalue + "' ") >= 1)
                {
                    local_class.message_infor("此鞋类名称已经存在，请仔细查看!");
                    return;
                }
                sql = "update   t_xie set xie_name='" + xievalue + "' where id='" + id + "'";
            }
            else
            {
                string shuxing = tablename;
                if (local_class.p_dataIsNull("select  id  from t_xie_shuxing where " + shuxing + "='" + xievalue + "' ") >= 1)
                {
                    local_class.message_infor("此属性名称已经存在，请仔细查看!");
                    return;
                }
                sql = "update   t_xie_shuxing set " + shuxing + "='" + xievalue + "' where id='" + id + "'";
            }
            local_class.p_exen(sql);
            local_class.message_infor("修改成功！");
            tabcontrol_nameserver_SelectedIndexChanged(null, null);
            
        }

        /// <summary>
        /// Deletes the selected row by id after confirmation. For services the category must also
        /// match the current page caption.
        /// </summary>
        private void bt_xieDelClick(object sender, EventArgs e)
        {
            if (select_datagrid == null) return;
            if (EditDs.Tables[0].Rows.Count == 0) return; 
            
            if (MessageBox.Show("确定删除该信息？", "删除提示", MessageBoxButtons.OKCancel,MessageBoxIcon.Question) == DialogResult.Cancel) return;

            int db_select = select_datagrid.CurrentCell.RowNumber; 

            string id = EditDs.Tables[0].Rows[db_select]["id"].ToString();
            
            string tablename = tabcontrol_nameserver.SelectedTab.Tag.ToString();
            string sql ="";

            if (tablename == "t_xieserver")
            {
                string xieserver_dalei_name = EscapeSqlText(tabcontrol_nameserver.SelectedTab.Text.Trim());
                sql = " delete  from   t_xieserver  where xie_serverdalei='" + xieserver_dalei_name + "' and  id='" + id + "'";
            }
            else if (tablename == "t_xie")
            {
                sql = "delete from     t_xie   where id='" + id + "'";
            }
            else
            {
                string shuxing = tablename;
                sql = "delete from    t_xie_shuxing  where id='" + id + "'";
            }
            local_class.p_exen(sql);
            local_class.message_infor("删除成功！");
            tabcontrol_nameserver_SelectedIndexChanged(null,null);
        }

        //DataGrid currentcellchanged触发
        private void DG_currentCell(object sender, EventArgs e)
        {
            if (select_datagrid != null)
            {
                int r=select_datagrid.CurrentCell.RowNumber;
                int c=select_datagrid.CurrentCell.ColumnNumber;
                string s= select_datagrid[r,c].ToString();
                tb_xievalues.Text = s;
            }
        }

        private void button11_Click(object sender, EventArgs e)
        {
            button1_Click(sender,e);
            // This form is passed to the dialog. After it closes, the specials list is reloaded.
            F_daoruyouhui_yiwu d = new F_daoruyouhui_yiwu(this);
            d.ShowDialog();
            Load_youhuizhuanqu();

        }
        /// <summary>
        /// Both queries alias their table as t_piyi and select the same five columns in the same
        /// order. That lets the leather rows be appended to zong_ds by ItemArray position. zong_ds
        /// is rebuilt on every call.
        /// </summary>
        public void Load_youhuizhuanqu()
        {
            //加载普通衣物
            zong_ds=local_class.p_dataset("select dalei,yw_name,dingjia,zhekou,youhui_fangshi from t_xiyi  as t_piyi where is_youhuiyiwu=1","t_piyi");
            //加载皮质衣物
            DataSet dp = local_class.p_dataset("select dalei,yw_name,dingjia,zhekou,youhui_fangshi from t_piyi  as t_piyi  where is_youhuiyiwu=1", "t_piyi");
            //把皮质衣物加载到zong－ds表内
            for (int i = 0; i < dp.Tables[0].Rows.Count; i++)
            {
                zong_ds.Tables[0].Rows.Add(dp.Tables[0].Rows[i].ItemArray);
            }
            //加载到datagrid中显示

            dg_youhui.DataSource = zong_ds.Tables[0].DefaultView;
        }

        private void dg_youhui_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dg_youhui.CurrentRowIndex != -1)
            {
                int index = dg_youhui.CurrentRowIndex;
                tb_yh_name.Text = dg_youhui[index, 1].ToString();
                tb_yh_dingjia.Text=dg_youhui[index, 2].ToString();
                tb_yh_zhekou.Text=dg_youhui[index, 3].ToString();
                string zhekou_dingjia=dg_youhui[index, 4].ToString();
                // Only the exact text 定价 selects fixed-price mode; any other value, including
                // empty, selects discount mode.
                if (zhekou_dingjia == "定价")
                {
                    rdb_yh_dingjia.Checked = true;
                }
                else
                {
                    rdb_yh_zhekou.Checked = true;
                }
            }
        }

        /// <summary>
        /// Writes either the discount or the fixed price, together with the matching mode, to the
        /// row with this category and name. An empty input for the chosen mode returns without
        /// updating.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (dg_youhui.CurrentRowIndex != -1)
            {
                int index = dg_youhui.CurrentRowIndex;
                string dalei = dg_youhui[index, 0].ToString();
                string yw_name = EscapeSqlText(dg_youhui[index, 1].ToString());
                string dingjia = tb_yh_dingjia.Text .Trim();
                string zhekou = tb_yh_zhekou.Text.Trim();
                string sql = "";           //已更新语句(仅修改定价和折扣)
                string sql2 = "";            //更新语句(也要修改定价是否方式)

                if (rdb_yh_zhekou.Checked)
                {
                    if (zhekou == "") return;
                    sql = "zhekou='" + EscapeSqlText(zhekou) + "',youhui_fangshi='折扣'";
                }
                else
                {
                    if (dingjia == "") return;
                    sql = "dingjia='" + EscapeSqlText(dingjia) + "', youhui_fangshi='定价'";
                }
                // The category only chooses among fixed SQL texts here, so dalei reaches the SQL
                // only as one of these exact values. For any other category no statement runs, but
                // the success message and reload still follow.
                if (dalei == "普通衣物")
                {
                    local_class.p_exen("update t_xiyi set  " + sql + " where dalei='" + dalei + "' and yw_name='" + yw_name + "'");
                }
                else if(dalei == "皮质衣物")
                {
                    local_class.p_exen("update t_piyi set  " + sql + "  where dalei='" + dalei + "' and yw_name='" + yw_name + "'");
                }
                else if (dalei == "其他衣物")
                {
                    local_class.p_exen("update t_xiyi set  " + sql + "  where dalei='" + dalei + "' and yw_name='" + yw_name + "'");
                }

                else if (dalei == "鞋类美容")
                {
                    // Shoe rows are matched on xie_name instead of yw_name.
                    local_class.p_exen("update t_xie set  " +sql +" where dalei='" + dalei + "' and xie_name='" + yw_name + "'");
                }
                MessageBox.Show("更新成功");
                Load_youhuizhuanqu();
            }
        }
	}
}
