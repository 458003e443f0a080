/*
 * Shows a small "reading print data" window, then prints a receipt for issuing a member card and
 * closes. On Load it queries the view v_huiyuan_faka for the card number held in
 * F_member_add.huiyuan_kahao and turns the first row into one VipBusiness record through GetInfo.
 * It then picks a print route from the paper value in the chuansongdai table and the printing
 * mode. That route is either NoDriverPrint with the raw dataset, Nprint.CR276, or a FastPrint
 * report template fed with the record list. Callers can set PrintNumber and title before the form
 * loads; only the no-driver route reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace launder.会员卡管理
{
	public class F_print : System.Windows.Forms.Form
	{
		private DataColumn dataColumn11;
		private DataColumn dataColumn12;
		private DataColumn dataColumn13;
		private DataColumn dataColumn10;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private DataColumn dataColumn18;
		private DataColumn dataColumn19;
		private DataColumn dataColumn20;
		private DataColumn dataColumn17;
		private DataColumn dataColumn14;
		private DataColumn dataColumn15;
		private DataColumn dataColumn16;
		private DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn24;
		private System.Windows.Forms.PrintDialog printDialog1;
		/// <summary>
		/// Shared helper used here for the SQL lookups, the printing mode and the error message.
		/// </summary>
		private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
		public System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn21;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Defaults to one copy and is passed to the no-driver printer as dayin_fenshu.
		/// </summary>
		public int PrintNumber = 1;
		private System.ComponentModel.Container components = null;
		private launder.launder_class.INIClass Print_InI = new launder.launder_class.INIClass();
		public string title = "";
		public F_print()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		/// <summary>
		/// Builds a fixed-size window, centred on screen, filled by one red status label. BeginInit
		/// and EndInit bracket the dataset and table setup, so both finish initialising together
		/// after the columns are named.
		/// </summary>
		private void InitializeComponent()
		{
			dataColumn11 = new DataColumn();
			dataColumn12 = new DataColumn();
			dataColumn13 = new DataColumn();
			dataColumn10 = new DataColumn();
			dataColumn7 = new DataColumn();
			dataColumn8 = new DataColumn();
			dataColumn9 = new DataColumn();
			dataColumn18 = new DataColumn();
			dataColumn19 = new DataColumn();
			dataColumn20 = new DataColumn();
			dataColumn17 = new DataColumn();
			dataColumn14 = new DataColumn();
			dataColumn15 = new DataColumn();
			dataColumn16 = new DataColumn();
			dataColumn6 = new DataColumn();
			dataColumn24 = new System.Data.DataColumn();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataColumn23 = new System.Data.DataColumn();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataColumn11
			// 
			dataColumn11.ColumnName = "server_type";
			// 
			// dataColumn12
			// 
			dataColumn12.ColumnName = "yiwu_xiugai";
			// 
			// dataColumn13
			// 
			dataColumn13.ColumnName = "yiwu_xiugai_jiage";
			// 
			// dataColumn10
			// 
			dataColumn10.ColumnName = "yiwu_zhuangtai";
			// 
			// dataColumn7
			// 
			dataColumn7.ColumnName = "yiwu_cailiao";
			// 
			// dataColumn8
			// 
			dataColumn8.ColumnName = "yiwu_pinpai";
			// 
			// dataColumn9
			// 
			dataColumn9.ColumnName = "yiwu_color";
			// 
			// dataColumn18
			// 
			dataColumn18.ColumnName = "quyi_date";
			// 
			// dataColumn19
			// 
			dataColumn19.Caption = "yingshou_jine";
			dataColumn19.ColumnName = "yingshou_jine";
			// 
			// dataColumn20
			// 
			dataColumn20.ColumnName = "shishou_jine";
			// 
			// dataColumn17
			// 
			dataColumn17.ColumnName = "shouyi_date";
			// 
			// dataColumn14
			// 
			dataColumn14.ColumnName = "yiwu_fuwu_dangci";
			// 
			// dataColumn15
			// 
			dataColumn15.ColumnName = "quyu_mingcheng";
			// 
			// dataColumn16
			// 
			dataColumn16.ColumnName = "quyu_yijiahao";
			// 
			// dataColumn6
			// 
			dataColumn6.ColumnName = "yiwu_name";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "yiwu_danjia";
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
			this.dataTable1.Columns.AddRange(new DataColumn[]{dataColumn4,dataColumn5,dataColumn6,dataColumn7,dataColumn8,dataColumn9,dataColumn10,dataColumn11,dataColumn12,dataColumn13,dataColumn14,dataColumn15,dataColumn16,dataColumn17,dataColumn18,dataColumn19,dataColumn20,this.dataColumn21,this.dataColumn22,this.dataColumn23,dataColumn24});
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
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "yiwu_dalei";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "yiwu_leixing";
			// 
			// dataColumn21
			// 
			this.dataColumn21.ColumnName = "beizhuxinxi";
			// 
			// dataColumn22
			// 
			this.dataColumn22.ColumnName = "fukuan_type";
			// 
			// dataColumn23
			// 
			this.dataColumn23.ColumnName = "quzou";
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(264, 93);
			this.label1.TabIndex = 3;
			this.label1.Text = "正在读取打印数据.....";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// F_print
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(264, 93);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "F_print";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "打印数据";
			this.Load += new System.EventHandler(this.F_print_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			this.ResumeLayout(false);

		}

        /// <summary>
        /// 加载增卡数据
        /// </summary>
     private List<XSPrint.VipBusiness> GetInfo(DataTable dtemp)
     {
         // Always returns a list with exactly one record, built from the first row only; any
         // further rows for the same card are ignored.
         List<XSPrint.VipBusiness> list = new List<XSPrint.VipBusiness>();
         XSPrint.VipBusiness print = new XSPrint.VipBusiness();
         // Each value is copied as text with ToString, so a DBNull column becomes empty text. That
         // is why the sum below treats "" as 0.
         print.Vipkahao = dtemp.Rows[0]["kahao"].ToString();               //卡号
         print.VipKaming = dtemp.Rows[0]["ka_name"].ToString();            //卡名
         // The recharge amount and the balance below both read kaneiyue, so the two print the same
         // value.
         print.Chongzhimoney = dtemp.Rows[0]["kaneiyue"].ToString();            //充值金额
         print.Dianming = dtemp.Rows[0]["dayin_dianming"].ToString();      //店名
         print.Dazhebili = dtemp.Rows[0]["ka_dazelv"].ToString();          //打折比例
         print.Kaneimoney = dtemp.Rows[0]["kaneiyue"].ToString(); //卡余额
         print.VipName = dtemp.Rows[0]["huiyuan_name"].ToString();         //持卡人姓名
         print.Viphone = dtemp.Rows[0]["huiyuan_shouji"].ToString();       //手机
         print.Luming = dtemp.Rows[0]["dayin_luming"].ToString();          //路名
         print.HuaikuaiTime = dtemp.Rows[0]["huankuandate"].ToString();    //到期日期
         // The issue date is the print time, not a column of the view, so a reprint on another day
         // shows that day.
         print.BancardOrChongzhiTime = DateTime.Now.ToString("yyyy-MM-dd");//办卡日期
         print.Zengkuaimoney = dtemp.Rows[0]["f_zengkuan"].ToString();//赠款金额
         // Available amount is balance plus gift, e.g. "100" and "20" give "120"; a column with no
         // value (empty text) counts as 0. Both are parsed with double.Parse under the current culture.
         print.KeYongMoney = ((print.Kaneimoney == "" ? 0 : double.Parse(print.Kaneimoney)) + (print.Zengkuaimoney == "" ? 0 : double.Parse(print.Zengkuaimoney))).ToString();//可用金额
         list.Add(print);
         return list;
     }


		/// <summary>
		/// Each branch inside the try, and the catch, ends with Close, so a normal run never leaves
		/// this window open after printing.
		/// </summary>
		private void F_print_Load(object sender, System.EventArgs e)
		{
		    // Replaces the designer-built dataSet1, so the t_shouyi_kaidan table set up in
		    // InitializeComponent never reaches the printers. Quotes in the card number are
		    // doubled so it stays inside the SQL literal.
		    dataSet1 = local_class.p_dataset("select * from v_huiyuan_faka where kahao='" + (F_member_add.huiyuan_kahao + "").Replace("'", "''") + "'", "v_huiyuan_faka");
			// Holds the default printer name reported by the Printer helper.
			string print_aa = launder.launder_class.Printer.GetDeaultPrinterName();
			//选择打印机: 打印机名
			DataTable dtemp = dataSet1.Tables["v_huiyuan_faka"];
		    // Runs before any row check and outside the try, so GetInfo needs at least one row for
		    // the card.
		    List<XSPrint.VipBusiness> list = GetInfo(dtemp);
		    var printcomment = new 打印.PrintComment();
            // Read once before branching; the comparisons below are exact, case-sensitive string
            // matches.
            string chuansongdai_paper = local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();
		    try
		    {
		        // Paper size comes from the chuansongdai table; any value other than 76, 80 or A4
		        // takes the 58 mm branch.
		        if (chuansongdai_paper == "76")
		        {
                    if (local_class.GetDayinMode() == 0) //判断如果使用不带驱动打印，则直接使用后面的函数打印
                    {
                        // Close before return because returning skips the Close at the end.
                        NoDriverPrint(dataSet1);    //不带驱动打印
                        Close();
                        return;
                    }
                    // With a driver on 76 mm paper, CR276 prints from the whole dataSet1 rather
                    // than from the record list built by GetInfo.
                    var print = new Nprint();
                    print.CR276(dataSet1);
		        }
		        else if (chuansongdai_paper == "80")
		        {
                    if (local_class.GetDayinMode() == 0) //判断如果使用不带驱动打印，则直接使用后面的函数打印
                    {
                        NoDriverPrint(dataSet1);    //不带驱动打印
                        Close();
                        return;
                    }
                    // The 80 mm paper uses the faka76.frx template.
                    printcomment.FastPrint(list, "faka76.frx");
		        }
                else if (chuansongdai_paper == "A4")
		        {
		            // The A4 branch never checks GetDayinMode, so A4 always prints through the
		            // template.
		            printcomment.FastPrint(list,"fakaA4.frx");
		        }
		        else
                {
                    if (local_class.GetDayinMode() == 0) //判断如果使用不带驱动打印，则直接使用后面的函数打印
                    {
                        NoDriverPrint(dataSet1);    //不带驱动打印
                        Close();
                        return;
                    }
                    // Covers 58 mm paper and any unrecognised paper value.
                    printcomment.FastPrint(list, "faka58.frx");
		        }
		    }
            catch
            {
                // Any print exception ends here, and the form still closes afterwards.
                local_class.message_erro("请查看是否安装打印机");
            }
			// Reached after a template print or after the catch has shown its message.
			Close();
		}
		/// <summary>
        /// 不带驱动打印
		/// </summary>
		/// <param name="print_ds">打印dataset</param>
		private void NoDriverPrint(DataSet print_ds)
		{
			// The no-driver printer gets the application folder, the full query dataset, the fixed
			// print type 发卡, the title and the copy count. Print is called only after every
			// property is set.
			launder.打印.NoDriverPrint noDriverPrint = new launder.打印.NoDriverPrint();
			noDriverPrint.start_path = Application.StartupPath;
			noDriverPrint.PrintDs = print_ds;
			noDriverPrint.dayin_leixing = "发卡";
			noDriverPrint.Title = title;
			// PrintNumber and title reach only this no-driver path; the template paths ignore
			// them.
			noDriverPrint.dayin_fenshu = PrintNumber;
			noDriverPrint.Print();
		}

		private void label1_Click(object sender, System.EventArgs e)
		{


		}

	}
}
