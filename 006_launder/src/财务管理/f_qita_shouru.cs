/*
 * Records, edits and deletes "other income" entries. Each entry is a row in t_qita_shouru and has
 * a matching line in the ledger table t_mingxitable. Add and edit check the inputs, save the row
 * through finance, then call mx to write the ledger line. load_qita refills the grid after every
 * change, and picking a grid row copies its values back into the inputs. The shared field bigint
 * links the two writes: each button handler must set it before calling mx, because mx inserts it
 * as the ledger line's code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using launder;
using launder.launder_class;
namespace launder.财务管理
{
	public class F_qita_shouru : System.Windows.Forms.Form
	{
		/// <summary>
		/// Code of the entry being saved. btnAdd_Click builds a new one and btnEdit_Click reuses
		/// the selected row's code. mx reads it as the ledger code, so it must be set before mx
		/// runs.
		/// </summary>
		private string bigint;
		private System.Windows.Forms.GroupBox gbrichang;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DataGrid dgrichangzhichu;
		private System.Windows.Forms.GroupBox dsyiwupeichan;
		private System.Windows.Forms.TextBox txtPeople;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.Data.DataTable dtrichangzhichu;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		/// <summary>
		/// The DataGrid applies these column styles only when MappingName matches the bound table's
		/// name. load_qita loads its data under the same name, "t_qita_shouru".
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle t_richangzhichueStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn kdate;
		private System.Windows.Forms.DataGridTextBoxColumn enddate;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn3;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn4;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn5;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn6;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn7;
		/// <summary>
		/// load_qita replaces this designer data set with a freshly loaded one. From then on the
		/// grid shows that set's default view.
		/// </summary>
		private System.Data.DataSet dsqita;
		private System.Windows.Forms.DateTimePicker shourudate;
		private System.Windows.Forms.TextBox itemmoney;
		private System.Windows.Forms.ComboBox itemname;
		private System.Data.DataColumn dataColumn8;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public F_qita_shouru()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
	/// <summary>
	/// local_class runs the SQL strings built in this form, finance saves and updates income rows,
	/// and caiwu turns amount text into the string arrays that mx writes.
	/// </summary>
	launder_class.local_class local_class=new local_class();
	launder_class.Finance finance=new Finance();
	launder_class.Caiwu caiwu=new Caiwu();
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. The helper objects above are not
			// disposed by this form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.gbrichang = new System.Windows.Forms.GroupBox();
			this.dgrichangzhichu = new System.Windows.Forms.DataGrid();
			this.dtrichangzhichu = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.t_richangzhichueStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.enddate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.kdate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dsyiwupeichan = new System.Windows.Forms.GroupBox();
			this.txtPeople = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.itemmoney = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.itemname = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.shourudate = new System.Windows.Forms.DateTimePicker();
			this.dsqita = new System.Data.DataSet();
			this.gbrichang.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgrichangzhichu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtrichangzhichu)).BeginInit();
			this.dsyiwupeichan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsqita)).BeginInit();
			this.SuspendLayout();
			// 
			// gbrichang
			// 
			this.gbrichang.Controls.Add(this.dgrichangzhichu);
			this.gbrichang.Controls.Add(this.dsyiwupeichan);
			this.gbrichang.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.gbrichang.Location = new System.Drawing.Point(12, 0);
			this.gbrichang.Name = "gbrichang";
			this.gbrichang.Size = new System.Drawing.Size(780, 576);
			this.gbrichang.TabIndex = 3;
			this.gbrichang.TabStop = false;
			// 
			// dgrichangzhichu
			// 
			this.dgrichangzhichu.BackgroundColor = System.Drawing.Color.White;
			this.dgrichangzhichu.CaptionVisible = false;
			this.dgrichangzhichu.DataMember = "";
			this.dgrichangzhichu.DataSource = this.dtrichangzhichu;
			this.dgrichangzhichu.Font = new System.Drawing.Font("宋体", 12F);
			this.dgrichangzhichu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgrichangzhichu.Location = new System.Drawing.Point(8, 120);
			this.dgrichangzhichu.Name = "dgrichangzhichu";
			this.dgrichangzhichu.ReadOnly = true;
			this.dgrichangzhichu.RowHeaderWidth = 15;
			this.dgrichangzhichu.Size = new System.Drawing.Size(768, 440);
			this.dgrichangzhichu.TabIndex = 3;
			this.dgrichangzhichu.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																										this.t_richangzhichueStyle1});
			this.dgrichangzhichu.CurrentCellChanged += new System.EventHandler(this.dgrichangzhichu_CurrentCellChanged);
			// 
			// dtrichangzhichu
			// 
			this.dtrichangzhichu.Columns.AddRange(new System.Data.DataColumn[] {
																				   this.dataColumn1,
																				   this.dataColumn2,
																				   this.dataColumn3,
																				   this.dataColumn4,
																				   this.dataColumn5,
																				   this.dataColumn6,
																				   this.dataColumn7,
																				   this.dataColumn8});
			this.dtrichangzhichu.TableName = "t_qita_shouru";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "itemname";
			this.dataColumn1.DataType = typeof(System.DateTime);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "itemmoney";
			this.dataColumn2.DataType = typeof(System.DateTime);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "shouru_date";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "addyear";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "addmonth";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "addday";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "people";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "code";
			// 
			// t_richangzhichueStyle1
			// 
			this.t_richangzhichueStyle1.AllowSorting = false;
			this.t_richangzhichueStyle1.DataGrid = this.dgrichangzhichu;
			this.t_richangzhichueStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													 this.enddate,
																													 this.dataGridTextBoxColumn3,
																													 this.dataGridTextBoxColumn4,
																													 this.dataGridTextBoxColumn5,
																													 this.dataGridTextBoxColumn6,
																													 this.kdate,
																													 this.dataGridTextBoxColumn7});
			this.t_richangzhichueStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.t_richangzhichueStyle1.MappingName = "t_qita_shouru";
			this.t_richangzhichueStyle1.PreferredColumnWidth = 90;
			this.t_richangzhichueStyle1.RowHeaderWidth = 15;
			// 
			// enddate
			// 
			this.enddate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.enddate.Format = "";
			this.enddate.FormatInfo = null;
			this.enddate.HeaderText = "年";
			this.enddate.MappingName = "addyear";
			this.enddate.NullText = "";
			this.enddate.Width = 75;
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "月";
			this.dataGridTextBoxColumn3.MappingName = "addmonth";
			this.dataGridTextBoxColumn3.NullText = "";
			this.dataGridTextBoxColumn3.Width = 75;
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "日";
			this.dataGridTextBoxColumn4.MappingName = "addday";
			this.dataGridTextBoxColumn4.NullText = "";
			this.dataGridTextBoxColumn4.Width = 75;
			// 
			// dataGridTextBoxColumn5
			// 
			this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn5.Format = "";
			this.dataGridTextBoxColumn5.FormatInfo = null;
			this.dataGridTextBoxColumn5.HeaderText = "收入名称";
			this.dataGridTextBoxColumn5.MappingName = "itemname";
			this.dataGridTextBoxColumn5.NullText = "";
			this.dataGridTextBoxColumn5.Width = 130;
			// 
			// dataGridTextBoxColumn6
			// 
			this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn6.Format = "";
			this.dataGridTextBoxColumn6.FormatInfo = null;
			this.dataGridTextBoxColumn6.HeaderText = "收入金额";
			this.dataGridTextBoxColumn6.MappingName = "itemmoney";
			this.dataGridTextBoxColumn6.NullText = "";
			this.dataGridTextBoxColumn6.Width = 120;
			// 
			// kdate
			// 
			this.kdate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.kdate.Format = "";
			this.kdate.FormatInfo = null;
			this.kdate.HeaderText = "收入日期";
			this.kdate.MappingName = "shouru_date";
			this.kdate.NullText = "";
			this.kdate.Width = 150;
			// 
			// dataGridTextBoxColumn7
			// 
			this.dataGridTextBoxColumn7.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn7.Format = "";
			this.dataGridTextBoxColumn7.FormatInfo = null;
			this.dataGridTextBoxColumn7.HeaderText = "经办人";
			this.dataGridTextBoxColumn7.MappingName = "people";
			this.dataGridTextBoxColumn7.NullText = "";
			this.dataGridTextBoxColumn7.Width = 124;
			// 
			// dsyiwupeichan
			// 
			this.dsyiwupeichan.Controls.Add(this.txtPeople);
			this.dsyiwupeichan.Controls.Add(this.label5);
			this.dsyiwupeichan.Controls.Add(this.itemmoney);
			this.dsyiwupeichan.Controls.Add(this.label4);
			this.dsyiwupeichan.Controls.Add(this.label2);
			this.dsyiwupeichan.Controls.Add(this.btnAdd);
			this.dsyiwupeichan.Controls.Add(this.btnEdit);
			this.dsyiwupeichan.Controls.Add(this.btnDelete);
			this.dsyiwupeichan.Controls.Add(this.btnClose);
			this.dsyiwupeichan.Controls.Add(this.itemname);
			this.dsyiwupeichan.Controls.Add(this.label7);
			this.dsyiwupeichan.Controls.Add(this.shourudate);
			this.dsyiwupeichan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dsyiwupeichan.Location = new System.Drawing.Point(8, 8);
			this.dsyiwupeichan.Name = "dsyiwupeichan";
			this.dsyiwupeichan.Size = new System.Drawing.Size(768, 104);
			this.dsyiwupeichan.TabIndex = 1;
			this.dsyiwupeichan.TabStop = false;
			// 
			// txtPeople
			// 
			this.txtPeople.Location = new System.Drawing.Point(672, 21);
			this.txtPeople.Name = "txtPeople";
			this.txtPeople.Size = new System.Drawing.Size(88, 26);
			this.txtPeople.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(600, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 23);
			this.label5.TabIndex = 8;
			this.label5.Text = "经 办 人";
			// 
			// itemmoney
			// 
			this.itemmoney.Location = new System.Drawing.Point(504, 21);
			this.itemmoney.Name = "itemmoney";
			this.itemmoney.Size = new System.Drawing.Size(80, 26);
			this.itemmoney.TabIndex = 7;
			this.itemmoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemmoney_KeyPress);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(432, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "收入金额";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(216, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 23);
			this.label2.TabIndex = 0;
			this.label2.Text = "收入名称";
			// 
			// btnAdd
			// 
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAdd.Location = new System.Drawing.Point(168, 56);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 40);
			this.btnAdd.TabIndex = 10;
			this.btnAdd.Text = "添加";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEdit.Location = new System.Drawing.Point(296, 56);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 40);
			this.btnEdit.TabIndex = 11;
			this.btnEdit.Text = "修改";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDelete.Location = new System.Drawing.Point(424, 56);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 40);
			this.btnDelete.TabIndex = 12;
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClose.Location = new System.Drawing.Point(544, 56);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 40);
			this.btnClose.TabIndex = 13;
			this.btnClose.Text = "退出";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// itemname
			// 
			this.itemname.Location = new System.Drawing.Point(296, 23);
			this.itemname.Name = "itemname";
			this.itemname.Size = new System.Drawing.Size(120, 24);
			this.itemname.TabIndex = 4;
			this.itemname.Text = "请输入";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label7.Location = new System.Drawing.Point(8, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 23);
			this.label7.TabIndex = 7;
			this.label7.Text = "收入时间";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// shourudate
			// 
			this.shourudate.CustomFormat = "yyyy-MM-dd";
			this.shourudate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.shourudate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.shourudate.Location = new System.Drawing.Point(80, 21);
			this.shourudate.Name = "shourudate";
			this.shourudate.Size = new System.Drawing.Size(118, 26);
			this.shourudate.TabIndex = 6;
			this.shourudate.Value = new System.DateTime(2011, 7, 18, 0, 0, 0, 0);
			// 
			// dsqita
			// 
			this.dsqita.DataSetName = "NewDataSet";
			this.dsqita.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dsqita.Tables.AddRange(new System.Data.DataTable[] {
																		this.dtrichangzhichu});
			// 
			// F_qita_shouru
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(794, 576);
			this.Controls.Add(this.gbrichang);
			this.ForeColor = System.Drawing.SystemColors.Highlight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_qita_shouru";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "其他收入";
			this.Load += new System.EventHandler(this.F_qita_shouru_Load);
			this.Closed += new System.EventHandler(this.F_qita_shouru_Closed);
			this.gbrichang.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgrichangzhichu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtrichangzhichu)).EndInit();
			this.dsyiwupeichan.ResumeLayout(false);
			this.dsyiwupeichan.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsqita)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Doubles single quotes so text can sit inside a quoted SQL literal. A null input is
		/// returned as null.
		/// </summary>
		private static string sqlText(string value)
		{
			return value==null?null:value.Replace("'","''");
		}
		/// <summary>
		/// Writes a ledger line for an income amount. If the ledger already has rows, the y1..y12
		/// columns of the newest row for the last recorded day are first overwritten with the
		/// converted current balance. Then the new line is inserted with type "3". A failed
		/// statement shows a message and stops.
		/// </summary>
		private void mx(string item,string rumoney)
		{
			// The amount is split into an array of which mx uses entries 0 to 11. Each entry is
			// quoted before it goes into the insert.
			string[] money=caiwu.convert(rumoney);
			for (int k=0;k<money.Length;k++) money[k]=sqlText(money[k]);
			string culture,d,e,g,h,i;
			DateTime date=DateTime.Now;
			Caiwu.GetMingxidate(date.Date);	
			culture="";
		
			if (local_class.p_dataIsNull("select * from t_mingxitable")!=0)	
			{	
				string[] y=new string[12];
				for (int a=0;a<12;a++) y[a]="";
				culture=Caiwu.GetMoney() ;
				// lastday is the rudate of the row with the highest id, i.e. the most recently
				// inserted ledger line.
				string lastday=local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)","t_mingxitable","rudate");	
				// y holds the running balance from Caiwu.GetMoney, split the same way as the
				// income amount.
				y=caiwu.convert(culture);		
				for (int k=0;k<y.Length;k++) y[k]=sqlText(y[k]);
				// Compares the stored date text with today's date as text. The rewrite happens
				// only when the newest ledger line is not from today.
				if (lastday!= DateTime.Now.Date.ToString())
				{		
					string smaxid=local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='"+sqlText(lastday)+"'","t_mingxitable","id");		
					string sql="update t_mingxitable set y1='"+y[0]+"',y2='"+y[1]+"',y3='"+y[2]+"',y4='"+y[3]+"',y5='"+y[4]+"',y6='"+y[5]+"',y7='"+y[6]+"',y8='"+y[7]+"',y9='"+y[8]+"',y10='"+y[9]+"',y11='"+y[10]+"',y12='"+y[11]+"' where id=(select max(id) as id from t_mingxitable where rudate='"+sqlText(lastday)+"')";
					try
					{
						local_class.p_exen(sql);
					}
					catch
					{
						MessageBox.Show("提交失败！", "系统提示");
						return;		
					}
				}
			}	
			//收款
			d=shourudate.Value.Year.ToString();
			e=shourudate.Value.Month.ToString();
			g=shourudate.Value.Day.ToString();
			h="";

			//记录收入流水
			i="insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,jnummber,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12,biaoji)";
			// Stores the entry date as separate year, month and day, while rudate holds the day of
			// insertion.
			i=i+"values('"+bigint+"','"+System.DateTime.Now.Date+"','"+d+"','"+e+"','"+g+"','"+h+"','"+h+"','"+sqlText(item)+"','','','','','','','','','','','','','0','";
			// j1..j12 take the split amount and dnummber the raw amount text. The d and y column
			// groups stay empty, and jnummber is '0'. The y columns of this line are filled by a
			// later mx call on another day, through the update above.
			i=i+money[0]+"','"+money[1]+"','"+money[2]+"','"+money[3]+"','"+money[4]+"','"+money[5]+"','"+money[6];
			i=i+"','"+money[7]+"','"+money[8]+"','"+money[9]+"','"+money[10]+"','"+money[11]+"','"+sqlText(rumoney);
			i=i+"','','','','','','','','','','','','','3')";
			try
			{
				local_class.p_exen(i);		
			}
			catch
			{
				MessageBox.Show("提交失败！", "系统提示");
				return;		
			}
		}
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Stops before any check when local_class.IsBack() reports true. Edit and delete use
			// the same guard.
			if(launder.launder_class.local_class.IsBack()){return;}
			// Only an empty string is refused. The combo box's initial text "请输入" counts as a
			// name.
			if (itemname.Text=="")
			{
				MessageBox.Show("收入名称不能为空", "系统提示");
				itemname.Focus();
				return;
			}
			if (itemmoney.Text=="")
			{
				MessageBox.Show("收入金额不能为空！","系统提示");
				itemmoney.Focus();
				return;
			}
			if (this.txtPeople.Text=="")
			{
				MessageBox.Show("经办人不能为空！", "系统提示");
				txtPeople.Focus();
				return;
			}

			if (shourudate.Checked==false)
			{
				MessageBox.Show("请选择时间！", "系统提示");
				shourudate.Focus();
				return;
			}
			else
			{
			// The row code is the picked date followed by the current time, each part zero padded.
			// For example, 2014-8-21 picked at 9:37:05 gives "20140821093705". The same code keys
			// both the income row and its ledger line.
			this.bigint=shourudate.Value.Year.ToString()+shourudate.Value.Month.ToString("00")+shourudate.Value.Day.ToString("00")+System.DateTime.Now.Hour.ToString("00")+System.DateTime.Now.Minute.ToString("00")+System.DateTime.Now.Second.ToString("00");
			// Unpadded parts of the picked date, passed alongside the short date string.
			string year=shourudate.Value.Year.ToString();
			string month=shourudate.Value.Month.ToString();
			string day=shourudate.Value.Day.ToString();
			try
			{
				// A failure only shows a message. The form is still cleared and the list reloaded
				// either way.
				finance.Qitashouru_tijiao(itemname.Text,itemmoney.Text,shourudate.Value.Date.ToShortDateString(),bigint,System.DateTime.Now.ToString(),year,month,day,"3",this.txtPeople.Text);
				mx(itemname.Text,itemmoney.Text);
			}
			catch
			{
				MessageBox.Show("提交失败！", "系统提示");
			}
			clear();
			this.load_qita();
			}
		}
		/// <summary>
		/// Empties the three text inputs after each add or edit, whether or not the save succeeded.
		/// </summary>
		private void clear()
		{
			this.itemname.ResetText();
			this.itemmoney.ResetText();
			txtPeople.ResetText();
			// Resets the date to today so the next entry does not inherit the previous row's date.
			shourudate.Value=System.DateTime.Now.Date;
		}
		private void load_qita()
		{
			// Lists only entries dated on or after the latest settlement date. When no settlement
			// exists, the subquery is null and every entry is listed.
			dsqita=local_class.p_dataset("select * from t_qita_shouru where (rudate >=(select max(jiezhang_date) from t_fendian_zhangdan))  or (select max(jiezhang_date) from t_fendian_zhangdan) is null ","t_qita_shouru");
			// The grid binds to the default view, so CurrentRowIndex elsewhere indexes rows of
			// this view.
			dgrichangzhichu.DataSource=dsqita.Tables[0].DefaultView;
		}
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(launder.launder_class.local_class.IsBack()){return;}
			if (this.itemname.Text=="")
			{
				MessageBox.Show("收入名称不能为空", "系统提示");
				itemname.Focus();
				return;
			}
			if (this.itemmoney.Text=="")
			{
				MessageBox.Show("收入金额不能为空！","系统提示");
				itemmoney.Focus();
				return;
			}
			if (this.txtPeople.Text=="")
			{
				MessageBox.Show("经办人不能为空！", "系统提示");
				txtPeople.Focus();
				return;
			}

			if (shourudate.Checked==false)
			{
				MessageBox.Show("请选择时间！", "系统提示");
				shourudate.Focus();
				return;
			}

			else
			{
			// Does nothing when the list is empty or no row is current, so the row lookups below
			// never index out of range.
			if(dsqita.Tables[0].Rows.Count==0||dgrichangzhichu.CurrentRowIndex<0)
			{
				return;}
			
			// The selected row's code identifies which stored entry the edit replaces.
			string code=dsqita.Tables[0].DefaultView[this.dgrichangzhichu.CurrentRowIndex]["code"].ToString();
			string year=shourudate.Value.Year.ToString();
			string month=shourudate.Value.Month.ToString();
			string day=shourudate.Value.Day.ToString();
			try
			{
				// The year, month and day are read from the picker, so an edit can move an entry
				// to another date while keeping its code.
				finance.Qitashouru_xiugai(itemname.Text,itemmoney.Text,shourudate.Value.Date.ToShortDateString(),code,System.DateTime.Now.ToString(),year,month,day,"3",this.txtPeople.Text);
				// Ledger lines carrying this code are removed once the edit is saved. The edit keeps
				// the same code, so the saved entry and its rebuilt ledger stay tied to one key.
				local_class.p_exen("delete from t_mingxitable where code='"+sqlText(code)+"'  ");
				// Setting bigint to the existing code makes mx write the new ledger line under the
				// old key.
				bigint=code;
				mx(itemname.Text,itemmoney.Text);
			}
			catch
			{
				MessageBox.Show("修改失败！", "系统提示");
			}
			clear();
			this.load_qita();
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
		if(launder.launder_class.local_class.IsBack()){return;}
			if(dsqita.Tables[0].Rows.Count==0)
			{
				return;}

			// Only OK continues. Cancel leaves both tables untouched.
			if (MessageBox.Show("确定要删除此记录吗？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.Cancel)
				return;	

			string id=dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["id"].ToString();
			// Removes the ledger lines first, then the income row, both matched by code. If the
			// second delete throws, the income row remains without its ledger lines.
			local_class.p_exen("delete from t_mingxitable where code='"+sqlText(dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString())+"' ");

			local_class.p_exen("delete from t_qita_shouru where code='"+sqlText(dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString())+"'");

			this.clear();
			this.load_qita();
			

		}


		/// <summary>
		/// This button is also the form's CancelButton, so pressing Escape closes the form the same
		/// way.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void dgrichangzhichu_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// Copies the row the grid shows as current into the input fields.
			shourudate.Value = Convert.ToDateTime(dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["shouru_date"].ToString());
			// The text fields are filled straight from the view row, so a later edit saves exactly
			// these values unless they are changed.
			itemname.Text=dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["itemname"].ToString();
			this.txtPeople.Text=this.dsqita.Tables[0].DefaultView[this.dgrichangzhichu.CurrentRowIndex]["people"].ToString();
			itemmoney.Text=dsqita.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["itemmoney"].ToString();
		}

		private void F_qita_shouru_Load(object sender, System.EventArgs e)
		{
			// The picker starts at the current date and time, replacing the fixed value set in the
			// designer, before the grid is filled.
			shourudate.Value=System.DateTime.Now;
			load_qita();
		}

		private void itemmoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Lets through only digits, control keys and a single decimal point. Any other
			// punctuation is rejected.
			if(! (char.IsNumber(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsControl(e.KeyChar))){
				// Marking the key as handled drops the character from the text box.
				e.Handled=true;
			}else if(char.IsPunctuation(e.KeyChar)){
				if(e.KeyChar=='.'){
					// A second point is refused once the text already contains one.
					if(((TextBox)sender).Text.LastIndexOf('.')!=-1){
						e.Handled=true;
					}
				}else{
					e.Handled=true;
				}
			}
		}

		/// <summary>
		/// Runs after the form has already closed, whether by the exit button, Escape or the window
		/// frame.
		/// </summary>
		private void F_qita_shouru_Closed(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
