/*
 * Looks up laundry order rows for the code typed into the owning F_yiwufanxi form and prints a
 * "返洗" receipt from them, then closes itself. The constructor stores the owner form. On Load, the
 * owner's radio buttons choose whether the text box is matched against tiaoxingmahao or
 * piaodanhao. GetInfo and GetInfo2 turn the rows into TongyongModal lists. The paper value read
 * from chuansongdai, together with local_class.GetDayinMode, then picks either a report template,
 * Nprint, or driverless printing. While this runs, the form shows only a centred "loading" label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;
using launder.打印;
using launder.XSPrint;

namespace launder.业务管理
{
	/// <summary>
	/// Fixed-size, centred form with no minimize or maximize box; its only visible control is
	/// label1, docked to fill it.
	/// </summary>
	public class F_print_fanxi : System.Windows.Forms.Form
	{
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn15;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn19;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn14;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn20;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn23;
		private System.Data.DataColumn dataColumn24;
		private System.Windows.Forms.Label label1;


		//本地类引用
		launder.launder_class.local_class local_class = new launder.launder_class.local_class();
		private System.ComponentModel.Container components = null;
		launder.launder_class.INIClass Print_InI = new INIClass();


		//--------------------------------------------------------------------------------------
		private System.Windows.Forms.PrintDialog printDialog1;
		/// <summary>
		/// Public, but Load overwrites it with the p_dataset query result. Its table is then named
		/// "v_shouyi_kaidan", not the designer's "t_shouyi_kaidan".
		/// </summary>
		public System.Data.DataSet dataSet1;
		/// <summary>
		/// Owner form passed to the constructor; Load reads its radioButton1, radioButton2 and
		/// textBox1, so it must not be null.
		/// </summary>
		private F_yiwufanxi F_yiwufanxi;
		/// <summary>
		/// Load also replaces this with the result of the detail query built from the same text
		/// box.
		/// </summary>
		public System.Data.DataSet dataSet2;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn26;
		private System.Data.DataColumn dataColumn27;
		private System.Data.DataColumn dataColumn28;
		private System.Data.DataColumn dataColumn29;
		private System.Data.DataColumn dataColumn30;
		private System.Data.DataColumn dataColumn31;
		private System.Data.DataColumn dataColumn32;
		private System.Data.DataColumn dataColumn33;
		private System.Data.DataColumn dataColumn34;
		private System.Data.DataColumn dataColumn35;
		private System.Data.DataColumn dataColumn36;
		private System.Data.DataColumn dataColumn37;
		private System.Data.DataColumn dataColumn38;
		private System.Data.DataColumn dataColumn39;
		private System.Data.DataColumn dataColumn40;
		private System.Data.DataColumn dataColumn41;
		private System.Data.DataColumn dataColumn42;
		private System.Data.DataColumn dataColumn43;
		private System.Data.DataColumn dataColumn44;
		private System.Data.DataColumn dataColumn45;
		private System.Data.DataColumn dataColumn46;
		private System.Data.DataColumn dataColumn47;
		private System.Data.DataColumn dataColumn48;
        /// <summary>
        /// Empty unless set before Load runs; it is copied into NoDriverPrint.Title when driverless
        /// printing is used.
        /// </summary>
        public string title = "";

		public F_print_fanxi(F_yiwufanxi my_from)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Must be assigned after InitializeComponent and before the form is shown, because the
			// Load handler dereferences it.
			this.F_yiwufanxi =my_from;

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.dataSet1 = new System.Data.DataSet();
			this.dataSet2 = new System.Data.DataSet();
			this.dataTable2 = new System.Data.DataTable();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.dataColumn36 = new System.Data.DataColumn();
			this.dataColumn37 = new System.Data.DataColumn();
			this.dataColumn38 = new System.Data.DataColumn();
			this.dataColumn39 = new System.Data.DataColumn();
			this.dataColumn40 = new System.Data.DataColumn();
			this.dataColumn41 = new System.Data.DataColumn();
			this.dataColumn42 = new System.Data.DataColumn();
			this.dataColumn43 = new System.Data.DataColumn();
			this.dataColumn44 = new System.Data.DataColumn();
			this.dataColumn45 = new System.Data.DataColumn();
			this.dataColumn46 = new System.Data.DataColumn();
			this.dataColumn47 = new System.Data.DataColumn();
			this.dataColumn48 = new System.Data.DataColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
			this.SuspendLayout();
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "yiwu_name";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "yiwu_leixing";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "yiwu_dalei";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "fukuan_type";
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "quyu_mingcheng";
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "yiwu_xiugai";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "yiwu_color";
			// 
			// dataColumn19
			// 
			this.dataColumn19.Caption = "yingshou_jine";
			this.dataColumn19.ColumnName = "yingshou_jine";
			// 
			// dataColumn18
			// 
			this.dataColumn18.ColumnName = "quyi_date";
			// 
			// dataColumn17
			// 
			this.dataColumn17.ColumnName = "shouyi_date";
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6,
																			  this.dataColumn7,
																			  this.dataColumn8,
																			  this.dataColumn9,
																			  this.dataColumn10,
																			  this.dataColumn11,
																			  this.dataColumn12,
																			  this.dataColumn13,
																			  this.dataColumn14,
																			  this.dataColumn15,
																			  this.dataColumn16,
																			  this.dataColumn17,
																			  this.dataColumn18,
																			  this.dataColumn19,
																			  this.dataColumn20,
																			  this.dataColumn21,
																			  this.dataColumn22,
																			  this.dataColumn23,
																			  this.dataColumn24});
			this.dataTable1.TableName = "t_shouyi_kaidan";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "id";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "piaodanhao";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "yiwuhao";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "yiwu_cailiao";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "yiwu_pinpai";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "yiwu_zhuangtai";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "server_type";
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "yiwu_xiugai_jiage";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "yiwu_fuwu_dangci";
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "quyu_yijiahao";
			// 
			// dataColumn20
			// 
			this.dataColumn20.ColumnName = "shishou_jine";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "beizhuxinxi";
			// 
			// dataColumn23
			// 
			this.dataColumn23.ColumnName = "quzou";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "yiwu_danjia";
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(292, 101);
			this.label1.TabIndex = 5;
			this.label1.Text = "正在读取打印数据.....";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable1});
			// 
			// dataSet2
			// 
			this.dataSet2.DataSetName = "NewDataSet";
			this.dataSet2.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet2.Tables.AddRange(new System.Data.DataTable[] {
																		  this.dataTable2});
			// 
			// dataTable2
			// 
			this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn25,
																			  this.dataColumn26,
																			  this.dataColumn27,
																			  this.dataColumn28,
																			  this.dataColumn29,
																			  this.dataColumn30,
																			  this.dataColumn31,
																			  this.dataColumn32,
																			  this.dataColumn33,
																			  this.dataColumn34,
																			  this.dataColumn35,
																			  this.dataColumn36,
																			  this.dataColumn37,
																			  this.dataColumn38,
																			  this.dataColumn39,
																			  this.dataColumn40,
																			  this.dataColumn41,
																			  this.dataColumn42,
																			  this.dataColumn43,
																			  this.dataColumn44,
																			  this.dataColumn45,
																			  this.dataColumn46,
																			  this.dataColumn47,
																			  this.dataColumn48});
			this.dataTable2.TableName = "t_shouyi_kaidan";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "id";
			// 
			// dataColumn26
			// 
			this.dataColumn26.ColumnName = "piaodanhao";
			// 
			// dataColumn27
			// 
			this.dataColumn27.ColumnName = "yiwuhao";
			// 
			// dataColumn28
			// 
			this.dataColumn28.ColumnName = "yiwu_dalei";
			// 
			// dataColumn29
			// 
			this.dataColumn29.ColumnName = "yiwu_leixing";
			// 
			// dataColumn30
			// 
			this.dataColumn30.ColumnName = "yiwu_name";
			// 
			// dataColumn31
			// 
			this.dataColumn31.ColumnName = "yiwu_cailiao";
			// 
			// dataColumn32
			// 
			this.dataColumn32.ColumnName = "yiwu_pinpai";
			// 
			// dataColumn33
			// 
			this.dataColumn33.ColumnName = "yiwu_color";
			// 
			// dataColumn34
			// 
			this.dataColumn34.ColumnName = "yiwu_zhuangtai";
			// 
			// dataColumn35
			// 
			this.dataColumn35.ColumnName = "server_type";
			// 
			// dataColumn36
			// 
			this.dataColumn36.ColumnName = "yiwu_xiugai";
			// 
			// dataColumn37
			// 
			this.dataColumn37.ColumnName = "yiwu_xiugai_jiage";
			// 
			// dataColumn38
			// 
			this.dataColumn38.ColumnName = "yiwu_fuwu_dangci";
			// 
			// dataColumn39
			// 
			this.dataColumn39.ColumnName = "quyu_mingcheng";
			// 
			// dataColumn40
			// 
			this.dataColumn40.ColumnName = "quyu_yijiahao";
			// 
			// dataColumn41
			// 
			this.dataColumn41.ColumnName = "shouyi_date";
			// 
			// dataColumn42
			// 
			this.dataColumn42.ColumnName = "quyi_date";
			// 
			// dataColumn43
			// 
			this.dataColumn43.Caption = "yingshou_jine";
			this.dataColumn43.ColumnName = "yingshou_jine";
			// 
			// dataColumn44
			// 
			this.dataColumn44.ColumnName = "shishou_jine";
			// 
			// dataColumn45
			// 
			this.dataColumn45.ColumnName = "beizhuxinxi";
			// 
			// dataColumn46
			// 
			this.dataColumn46.ColumnName = "fukuan_type";
			// 
			// dataColumn47
			// 
			this.dataColumn47.ColumnName = "quzou";
			// 
			// dataColumn48
			// 
			this.dataColumn48.ColumnName = "yiwu_danjia";
			// 
			// F_print_fanxi
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(292, 101);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_print_fanxi";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "正在读取打印数据.....";
			this.Load += new System.EventHandler(this.F_print_fanxi_Load);
			this.Closed += new System.EventHandler(this.F_print_fanxi_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.F_print_fanxi_Closing);
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		//取主信息
		private List<TongyongModal> GetInfo(System.Data.DataTable dtemp)
		{
			// Maps each row to one TongyongModal, filling 35 properties in fixed positions. Along
			// the way it sums the unit price, discounted price, paid amount and item count across
			// rows.
			List<TongyongModal> tlist = new List<TongyongModal>();
			double quanbu_heji =0;
			double quanbu_zhehou_jine = 0;
			double quanbu_shishou_jine = 0;
			double quanbu_jianshu = 0;
			for (int i = 0; i < dtemp.Rows.Count; i++)
			{
				TongyongModal hl = new TongyongModal();
				hl.MyProperty01 = dtemp.Rows[i]["dayin_dianming"].ToString();
				hl.MyProperty02 = dtemp.Rows[i]["dayin_luming"].ToString();
				hl.MyProperty03 = dtemp.Rows[i]["lianxidizhi"].ToString();
				hl.MyProperty04 = dtemp.Rows[i]["lianxidianhua"].ToString();
				hl.MyProperty05 = dtemp.Rows[i]["piaodanhao"].ToString();
				hl.MyProperty06 = dtemp.Rows[i]["shouyi_date"].ToString();
				hl.MyProperty07 = dtemp.Rows[i]["quyi_date"].ToString();
				hl.MyProperty08 = dtemp.Rows[i]["tiaoxingmahao"].ToString();
				hl.MyProperty09 = dtemp.Rows[i]["yiwu_name"].ToString();
				hl.MyProperty10 = dtemp.Rows[i]["yiwu_color"].ToString();
				hl.MyProperty11 = dtemp.Rows[i]["yiwu_wangge"].ToString();
				hl.MyProperty12 = dtemp.Rows[i]["yiwu_danjia"].ToString();
				// yiwu_danjia, jianshu, zhehou_danjia and danjian_shishou_jine must each parse as
				// a number. GetInfo is called before the try block in Load, so a parse exception
				// here is not caught by that block's handler.
				quanbu_heji += double.Parse(hl.MyProperty12);
				hl.MyProperty13 = dtemp.Rows[i]["yiwu_pinpai"].ToString();
				hl.MyProperty14 = dtemp.Rows[i]["yiwu_fujian"].ToString();
				hl.MyProperty15 = dtemp.Rows[i]["yiwu_zhuangtai"].ToString();
				hl.MyProperty16 = dtemp.Rows[i]["server_type"].ToString();
				hl.MyProperty17 = dtemp.Rows[i]["jianshu"].ToString();
				quanbu_jianshu += double.Parse(hl.MyProperty17);
				hl.MyProperty18 = dtemp.Rows[i]["shouyinyuan"].ToString();
				hl.MyProperty19 = dtemp.Rows[i]["fukuan_type"].ToString();
				hl.MyProperty20 = dtemp.Rows[i]["ka_name"].ToString();
				// MyProperty21 is left blank here and filled with the grand total in the second
				// loop.
				hl.MyProperty21 = "";
				hl.MyProperty22 = "";
				hl.MyProperty23 = dtemp.Rows[i]["zhehou_danjia"].ToString();
				hl.MyProperty24 = dtemp.Rows[i]["danjian_shishou_jine"].ToString();
				quanbu_zhehou_jine += double.Parse(hl.MyProperty23);
				quanbu_shishou_jine += double.Parse(hl.MyProperty24);
                // The discount label is printed only for a positive value: "30" gives "活动期价：30",
                // while "", "0" or a negative value gives an empty string.
                if (dtemp.Rows[i]["zhe_zonge"].ToString()!= "" && double.Parse(dtemp.Rows[i]["zhe_zonge"].ToString()) > 0)
                    hl.MyProperty25 = "活动期价：" + dtemp.Rows[i]["zhe_zonge"].ToString();
                else
                    hl.MyProperty25 = "";
				
				hl.MyProperty26 = "";
				// TryParse leaves each value at 0 when the cell text is not a number, for example
				// an empty string from a DBNull cell.
				object o1 = dtemp.Rows[i]["quanxianjin"];
				object o2 = dtemp.Rows[i]["kaxianjin"];
				object o3 = dtemp.Rows[i]["kazengkuan"].ToString();
				object o4 = dtemp.Rows[i]["xiyiquan"].ToString();
				double value1 = 0;
				double value2 = 0;
				double value3 = 0;
				double value4 = 0;

				if (o1 != null)
				{
					double.TryParse(o1.ToString(), out value1);
				}
				if (o2 != null)
				{
					double.TryParse(o2.ToString(), out value2);
				}

				if (o3 != null)
				{
					double.TryParse(o3.ToString(), out value3);
				}
				if (o4 != null)
				{
					double.TryParse(o4.ToString(), out value4);
				}
				hl.MyProperty27 = "";
				hl.MyProperty28 = "";
                hl.MyProperty29 = "";
                // The recharge and bonus labels follow the same rule as the discount label:
                // non-empty and greater than zero, otherwise "".
                if (dtemp.Rows[i]["kaneiyue"].ToString()!="" && double.Parse(dtemp.Rows[i]["kaneiyue"].ToString())>0)
                    hl.MyProperty30 = "充值金额：" + dtemp.Rows[i]["kaneiyue"].ToString();
                else
                hl.MyProperty30 = "";

                if(dtemp.Rows[i]["f_zengkuan"].ToString()!="" && double.Parse(dtemp.Rows[i]["f_zengkuan"].ToString())>0)
                hl.MyProperty31="赠款金额：" + dtemp.Rows[i]["f_zengkuan"].ToString();
                else
                hl.MyProperty31="";

				if (dtemp.Rows[i]["kahao"].ToString() != "")
					hl.MyProperty32 = "会员卡号：" + dtemp.Rows[i]["kahao"].ToString();
				else
					hl.MyProperty32 = "";
				hl.MyProperty33 = dtemp.Rows[i]["huiyuan_name"].ToString();
				hl.MyProperty34 = dtemp.Rows[i]["huiyuan_shouji"].ToString();
				hl.MyProperty35 = dtemp.Rows[i]["gongsijianjie"].ToString();
				tlist.Add(hl);
			}

			// Overwrites per-row fields with the totals on every element. For example, two rows
			// with yiwu_danjia 20 and 35 give MyProperty21 = "55" on both. The per-row values of
			// MyProperty17, 23 and 24 are lost.
			for (int i = 0; i < tlist.Count; i++)
			{
				TongyongModal hh = tlist[i];
				hh.MyProperty21 = quanbu_heji.ToString();
				hh.MyProperty24 = quanbu_shishou_jine.ToString();
				hh.MyProperty23 = quanbu_zhehou_jine.ToString();
				hh.MyProperty17 = quanbu_jianshu.ToString();
			}

			return tlist;
		}
		//取明细
		private List<TongyongModal> GetInfo2(System.Data.DataTable dtemp)
		{
			// Produces exactly one element per input row, even when both notes are blank, so it
			// matches GetInfo's list element for element.
			List<TongyongModal> tlist = new List<TongyongModal>();

			for (int i = 0; i < dtemp.Rows.Count; i++)
			{
				TongyongModal hl = new TongyongModal();
				object o1 = dtemp.Rows[i]["baozhi_jine"];
				// An empty or whitespace cell is rejected before double.Parse runs. Otherwise a
				// nonzero amount yields "barcode  name  保值金额：amount".
				if (o1 != null&&o1.ToString().Trim()!=""&&double.Parse(o1.ToString())!=0)
				{
					hl.MyProperty01 = dtemp.Rows[i]["tiaoxingmahao"].ToString() + "  " +
						dtemp.Rows[i]["yiwu_name"].ToString()
						 + "  保值金额：" + dtemp.Rows[i]["baozhi_jine"].ToString();
				}
				else
				{
					hl.MyProperty01 = "";
				}
				object o2 = dtemp.Rows[i]["jiaji_shijian"];
				// Any non-blank urgent time is printed as-is, with no numeric check.
				if (o2 != null && o2.ToString().Trim()!="")
				{
					hl.MyProperty02 = dtemp.Rows[i]["tiaoxingmahao"].ToString() + "  " +
					dtemp.Rows[i]["yiwu_name"].ToString()
					 + "  加急时间：" + dtemp.Rows[i]["jiaji_shijian"].ToString();
				}
				else
					hl.MyProperty02 = "";
				hl.MyProperty03 = "";
				hl.MyProperty04 = "";
				hl.MyProperty05 = "";

				tlist.Add(hl);
			}


			return tlist;
		}
		/// <summary>
		/// Runs the lookup, builds both lists and prints. The form closes itself after every print
		/// path and after a caught error.
		/// </summary>
		private void F_print_fanxi_Load(object sender, EventArgs e)
		{
			string sql_chaxun2="";
			// If neither radio button is checked, sql_chaxun2 stays "" and dataSet1 keeps the
			// designer-built dataset. Quotes in the input are doubled so the text stays inside the
			// SQL literal.
			if (this.F_yiwufanxi.radioButton1.Checked)
			{
				this.dataSet1=local_class.p_dataset("select * from v_shouyi_kaidan where tiaoxingmahao='" + this.F_yiwufanxi.textBox1.Text.Trim().Replace("'", "''") + "'", "v_shouyi_kaidan");
				// The detail query keeps only rows whose service type contains 加急 or 保值, or whose
				// quyu_mingcheng and quyu_yijiahao are both not '0'.
				sql_chaxun2 = "select * from v_shouyi_kaidan where tiaoxingmahao='" + this.F_yiwufanxi.textBox1.Text.Trim().Replace("'", "''") + "' and (server_type like '%加急%'" +
                "     or  (quyu_mingcheng<>'0' and quyu_yijiahao<>'0') or server_type like '%保值%') order by tiaoxingmahao";
			}
			else if (this.F_yiwufanxi.radioButton2.Checked)
			{
				this.dataSet1 = local_class.p_dataset("select * from v_shouyi_kaidan where piaodanhao='" + this.F_yiwufanxi.textBox1.Text.Trim().Replace("'", "''") + "'", "v_shouyi_kaidan");
				sql_chaxun2 = "select * from v_shouyi_kaidan where piaodanhao='" + this.F_yiwufanxi.textBox1.Text.Trim().Replace("'", "''") + "' and (server_type like '%加急%'" +
                    "  or  (quyu_mingcheng<>'0' and quyu_yijiahao<>'0') or server_type like '%保值%') order by tiaoxingmahao";
			}
			//处理明细数据集
			this.dataSet2 = local_class.p_dataset(sql_chaxun2, "v_shouyi_kaidan");
			// With no matching rows, this returns before any Close call, so the form stays open
			// showing the loading label.
			if (dataSet1.Tables[0].Rows.Count == 0) return;
			string printername = launder_class.Printer.GetDeaultPrinterName();
			// The paper value selects the print path: "76", "80", "A4", or anything else for the
			// 58 template.
			string caizhi = local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();


			System.Data.DataTable table1 = dataSet1.Tables["v_shouyi_kaidan"];
			// Both lists are built from the same dataSet1 table, so GetInfo2 sees the same rows as
			// GetInfo, not the filtered dataSet2 rows.
			System.Data.DataTable table2 = dataSet1.Tables["v_shouyi_kaidan"];

			List<TongyongModal> list1 = GetInfo(table1);
			List<TongyongModal> list2 = GetInfo2(table2);

			PrintComment pc = new PrintComment();
			try
			{
				if (caizhi == "76")
				{
                    // Mode 0 means driverless printing. It closes the form and returns, which
                    // skips the final Close call.
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(this.dataSet1);
                        this.Close();
                        return;
                    }
					Nprint print_superSLK = new Nprint();
					// On this path, only dataSet1 is passed to Nprint; the two lists are not used.
					print_superSLK.CR176quyi(this.dataSet1);
				}
				else if (caizhi == "80")
				{
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(this.dataSet1);
                        this.Close();
                        return;
                    }
					// Paper "80" uses the fanxi76.frx template.
					pc.FastPrint4Fanxing<TongyongModal>(list1, list2, "fanxi76.frx", false);
				}
                else if (caizhi == "A4")
                {
                    // A4 never checks GetDayinMode, so it always uses the template even when mode
                    // 0 is set.
                    pc.FastPrint4Fanxing<TongyongModal>(list1, list2, "fanxiA4.frx", false);
                }
                else
				{
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(this.dataSet1);
                        this.Close();
                        return;
                    }
					// Any other paper value, including an empty one, prints with the fanxi58.frx
					// template.
					pc.FastPrint4Fanxing<TongyongModal>(list1, list2, "fanxi58.frx", false);
				}

			}
			catch
			{
				// Any exception from the print calls lands here and is reported with the same
				// printer-installation message.
				local_class.message_erro("请查看是否安装打印机");
			}
			this.Close();
		}

		private void F_print_fanxi_Closed(object sender, System.EventArgs e)
		{
			// Calls Close again from the Closed event.
			this.Close();
		}

		private void F_print_fanxi_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

		}
        /// <summary>
        /// Prints the raw dataset with the external driverless printer, labelled "返洗", one copy.
        /// The application startup path is given as its working base.
        /// </summary>
        private void NoDriverPrint(System.Data.DataSet print_ds)
        {
            launder.打印.NoDriverPrint noDriverPrint = new launder.打印.NoDriverPrint();
            noDriverPrint.start_path = Application.StartupPath;
            noDriverPrint.PrintDs = print_ds;
            noDriverPrint.Title = this.title;
            noDriverPrint.dayin_leixing = "返洗";
            noDriverPrint.dayin_fenshu = 1;
            noDriverPrint.Print();
        }
	}
}
