/*
 * Prints the repayment bill receipt for the member card whose number is in the static
 * local_class.huiyuan_kahao, then closes its window. The designer builds a DataSet with one
 * 21-column table, but the Load handler replaces it with the result of a query on
 * t_xinyongka_zhangdan for that card. Load then reads the paper setting from chuansongdai. It
 * picks Nprint for "76", one Crystal report for "80", and otherwise a report chosen from the
 * default printer's name. GetInfo separately turns the first row of a bill table into a one-item
 * Xinyongcard list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace launder.会员卡管理
{
    /// <summary>
    /// Small status window that, on load, prints the repayment bill receipt for the current member
    /// card and then closes itself.
    /// </summary>
    public class F_print_huankuan : Form
    {
        private PrintDialog printDialog1;
        private Label label1;
        /// <summary>
        /// Public and replaced in Load, so the designer-built instance only lives until the form
        /// loads. Anyone reading it afterwards sees the query result.
        /// </summary>
        public System.Data.DataSet RepaymentDataSet;
        public System.Data.DataTable RepaymentTable;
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
        /// <summary>
        /// Instance used for the data queries and the error message. The card number read in Load
        /// is a static member of the same class, so it is not state of this instance.
        /// </summary>
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        /// <summary>
        /// Nothing here assigns a container, so it stays null unless set elsewhere, and Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public F_print_huankuan()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Disposes the container only on an explicit Dispose call (disposing true), then always
        /// lets the base Form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup: a red bold status label fills the 264x93 client area. A DataSet holds
        /// the table t_xinyongka_zhangdan, whose 21 columns have the default string type. The Load
        /// handler is attached, so printing starts before the window is first shown. BeginInit and
        /// EndInit bracket the data objects so their settings apply together.
        /// </summary>
        private void InitializeComponent()
        {
            this.printDialog1 = new PrintDialog();
            this.label1 = new Label();
            this.RepaymentDataSet = new System.Data.DataSet();
            this.RepaymentTable = new System.Data.DataTable();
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
            ((System.ComponentModel.ISupportInitialize)(this.RepaymentDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepaymentTable)).BeginInit();
            base.SuspendLayout();
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 93);
            this.label1.TabIndex = 3;
            this.label1.Text = "正在读取打印数据.....";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.RepaymentDataSet.DataSetName = "NewDataSet";
            this.RepaymentDataSet.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.RepaymentDataSet.Tables.AddRange(new System.Data.DataTable[]
			{
				this.RepaymentTable
			});
            this.RepaymentTable.Columns.AddRange(new System.Data.DataColumn[]
			{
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
				this.dataColumn45
			});
            this.RepaymentTable.TableName = "t_xinyongka_zhangdan";
            this.dataColumn25.ColumnName = "id";
            this.dataColumn26.ColumnName = "huiyuan_id";
            this.dataColumn27.ColumnName = "huiyuan_kahao";
            this.dataColumn28.ColumnName = "huiyuan_name";
            this.dataColumn29.ColumnName = "huiyuan_tel";
            this.dataColumn30.ColumnName = "huankuan_month";
            this.dataColumn31.ColumnName = "kazhong_name";
            this.dataColumn32.ColumnName = "xinyong_edu";
            this.dataColumn33.ColumnName = "xinzuidibl";
            this.dataColumn34.ColumnName = "xiaofeijine";
            this.dataColumn35.ColumnName = "xinzhinanbl";
            this.dataColumn36.ColumnName = "yinghuankuandate";
            this.dataColumn37.ColumnName = "xinzhinajine";
            this.dataColumn38.ColumnName = "huankuan_date";
            this.dataColumn39.ColumnName = "zuidi_jine";
            this.dataColumn40.ColumnName = "yinghuan_jine";
            this.dataColumn41.ColumnName = "shihuan__jine";
            this.dataColumn42.ColumnName = "beizhuxinxi";
            this.dataColumn43.ColumnName = "benqiqiankuan";
            this.dataColumn44.ColumnName = "fukuan_type";
            this.dataColumn45.ColumnName = "dianyuan";
            base.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            base.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(264, 93);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "F_print_huankuan";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印数据";
            base.Load += new System.EventHandler(this.F_print_huankuan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RepaymentDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepaymentTable)).EndInit();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// Builds one receipt item from row 0 only, and an empty table makes Rows[0] throw.
        /// dianming, faka_luming and shangqiqiankuan are not in the designer table, so they must
        /// come from the table passed in.
        /// </summary>
        private List<launder.XSPrint.Xinyongcard> GetInfo(System.Data.DataTable dtemp)
        {
            List<launder.XSPrint.Xinyongcard> list = new List<launder.XSPrint.Xinyongcard>();
            launder.XSPrint.Xinyongcard item = new launder.XSPrint.Xinyongcard();
            // Each value goes through ToString, so a DBNull field becomes an empty string, while a
            // column name the table lacks throws ArgumentException.
            item.Dianming = dtemp.Rows[0]["dianming"].ToString();
            item.Luming = dtemp.Rows[0]["faka_luming"].ToString();
            item.VipName = dtemp.Rows[0]["huiyuan_name"].ToString();
            item.VipPhone = dtemp.Rows[0]["huiyuan_tel"].ToString();
            item.VipKahao = dtemp.Rows[0]["huiyuan_kahao"].ToString();
            item.HuankuanMonth = dtemp.Rows[0]["huankuan_month"].ToString();
            item.Kazhongname = dtemp.Rows[0]["kazhong_name"].ToString();
            item.Xinyongedu = dtemp.Rows[0]["xinyong_edu"].ToString();
            item.Xinzuidibl = dtemp.Rows[0]["xinzuidibl"].ToString();
            item.Shangqiqiankuan = dtemp.Rows[0]["shangqiqiankuan"].ToString();
            item.Huankuandate = dtemp.Rows[0]["huankuan_date"].ToString();
            item.Zuidijine = dtemp.Rows[0]["zuidi_jine"].ToString();
            item.YingHuanjine = dtemp.Rows[0]["yinghuan_jine"].ToString();
            item.Shihuanjine = dtemp.Rows[0]["shihuan_jine"].ToString();
            item.Benqiqiankuan = dtemp.Rows[0]["benqiqiankuan"].ToString();
            item.Fukuantype = dtemp.Rows[0]["fukuan_type"].ToString();
            item.Dianyuan = dtemp.Rows[0]["dianyuan"].ToString();
            list.Add(item);
            return list;
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a single-quoted SQL literal: O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            // Convert.ToString of a null object returns an empty string, so a missing card number
            // produces the literal '' rather than an exception.
            return Convert.ToString(value).Replace("'", "''");
        }
        private void F_print_huankuan_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer-built dataset with the query result, so the layout receives
            // whatever columns t_xinyongka_zhangdan returns. The static local_class.huiyuan_kahao
            // must hold the card number before this form loads.
            this.RepaymentDataSet = this.local_class.p_dataset("select * from t_xinyongka_zhangdan where huiyuan_kahao='" + SqlText(launder.launder_class.local_class.huiyuan_kahao) + "'", "t_xinyongka_zhangdan");
            // The query above and this paper lookup run outside the try, so their failures never
            // reach the printer message below.
            string text = this.local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();
            try
            {
                // "76" and "80" pick a layout by paper width alone. Any other value falls through
                // to choosing by the default printer's name.
                if (text == "76")
                {
                    // Nprint receives the whole dataset. Unlike the Crystal branches, no Close or
                    // Dispose follows here.
                    Nprint nprint = new Nprint();
                    nprint.Cr476(this.RepaymentDataSet);
                }
                else if (text == "80")
                {
                    CrystalReport480 crystalReport = new CrystalReport480();
                    try
                    {
                        crystalReport.SetDataSource(this.RepaymentDataSet);
                        // One copy, collated, pages 1 to 99999, which covers every page of a receipt.
                        crystalReport.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        // The finally releases the report even when PrintToPrinter throws. That
                        // exception still continues to the outer catch.
                        crystalReport.Close();
                        crystalReport.Dispose();
                    }
                }
                else
                {
                    // For example, a default printer named "Receipt GP 80" contains GP but not
                    // BTP, so it gets CrystalReport4. A name with neither substring falls to
                    // CrystalReport4XP.
                    string deaultPrinterName = launder.launder_class.Printer.GetDeaultPrinterName();
                    // BTP is tested before GP, so a printer name containing both gets the BTP
                    // layout. The match is case-sensitive.
                    if (deaultPrinterName.IndexOf("BTP") != -1)
                    {
                        CrystalReport4BT crystalReport4BT = new CrystalReport4BT();
                        try
                        {
                            // Every Crystal branch binds the dataset before printing, because the
                            // report reads its rows from whatever source is set at print time.
                            crystalReport4BT.SetDataSource(this.RepaymentDataSet);
                            crystalReport4BT.PrintToPrinter(1, true, 1, 99999);
                        }
                        finally
                        {
                            crystalReport4BT.Close();
                            crystalReport4BT.Dispose();
                        }
                    }
                    else if (deaultPrinterName.IndexOf("GP") != -1)
                    {
                        CrystalReport4 crystalReport2 = new CrystalReport4();
                        try
                        {
                            crystalReport2.SetDataSource(this.RepaymentDataSet);
                            crystalReport2.PrintToPrinter(1, true, 1, 99999);
                        }
                        finally
                        {
                            crystalReport2.Close();
                            crystalReport2.Dispose();
                        }
                    }
                    else
                    {
                        // Any printer whose name has neither BTP nor GP uses this layout.
                        CrystalReport4XP crystalReport4XP = new CrystalReport4XP();
                        try
                        {
                            crystalReport4XP.SetDataSource(this.RepaymentDataSet);
                            crystalReport4XP.PrintToPrinter(1, true, 1, 99999);
                        }
                        finally
                        {
                            crystalReport4XP.Close();
                            crystalReport4XP.Dispose();
                        }
                    }
                }
            }
            catch
            {
                // Every exception from the printing branches ends here with the same message.
                this.local_class.message_erro("请查看是否安装打印机");
            }
            // Runs after success or failure, so the window never stays open.
            base.Close();
        }
    }
}
