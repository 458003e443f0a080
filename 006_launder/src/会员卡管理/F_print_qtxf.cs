/*
 * Prints the receipt for one "other service" charge and then closes its window. The Load handler
 * replaces the designer DataSet with rows from v_qita_xiaofei that match the receipt number in
 * F_member_qtxf.biaohao. It reads the paper setting and copies the first row into a TongyongModal
 * through GetInfo. Depending on paper and GetDayinMode, it sends the raw dataset to the driverless
 * printer (NoDriverPrint), prints through Nprint, or fills a FastReport template through
 * PrintComment. The public title field must be set before the form loads for the driverless title
 * to carry it. Errors during printing are shown as a message box, and the window closes in every
 * path that reaches the end or an early return.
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
    /// Status window that, on load, prints the receipt for one other-service charge found by
    /// receipt number, then closes itself.
    /// </summary>
    public class F_print_qtxf : Form
    {
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn24;
        private PrintDialog printDialog1;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn1;
        /// <summary>
        /// Public and replaced in Load, so after loading it holds the v_qita_xiaofei result rather
        /// than the designer table.
        /// </summary>
        public System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private Label label1;
        /// <summary>
        /// Codes grouped by prefix: results (1001, 1002 and the 1101–1106 errors), serial stop
        /// bits, parity and flow control, paper-out, print, font and area modes, cut, bitmap and
        /// barcode types, and HRI position. Being const, their values are copied into any code that
        /// reads them.
        /// </summary>
        internal const int POS_SUCCESS = 1001;
        internal const int POS_FAIL = 1002;
        internal const int POS_ERROR_INVALID_HANDLE = 1101;
        internal const int POS_ERROR_INVALID_PARAMETER = 1102;
        internal const int POS_ERROR_NOT_BITMAP = 1103;
        internal const int POS_ERROR_NOT_MONO_BITMAP = 1104;
        internal const int POS_ERROR_BEYONG_AREA = 1105;
        internal const int POS_ERROR_INVALID_PATH = 1106;
        internal const int POS_COM_ONESTOPBIT = 0;
        internal const int POS_COM_ONE5STOPBITS = 1;
        internal const int POS_COM_TWOSTOPBITS = 2;
        internal const int POS_COM_NOPARITY = 0;
        internal const int POS_COM_ODDPARITY = 1;
        internal const int POS_COM_EVENPARITY = 2;
        internal const int POS_COM_MARKPARITY = 3;
        internal const int POS_COM_SPACEPARITY = 4;
        internal const int POS_COM_DTR_DSR = 0;
        internal const int POS_COM_RTS_CTS = 1;
        internal const int POS_COM_XON_XOFF = 2;
        internal const int POS_PAPER_OUT_MODE_CUT = 0;
        internal const int POS_PAPER_OUT_MODE_PEEL = 1;
        internal const int POS_PAPER_OUT_MODE_TEAR = 2;
        internal const int POS_PAPER_OUT_MODE_OTHER = 3;
        internal const int POS_PRINT_MODE_STANDARD = 0;
        internal const int POS_PRINT_MODE_PAGE = 1;
        internal const int POS_PRINT_MODE_BLACK_MARK_LABEL = 2;
        internal const int POS_PRINT_MODE_WHITE_MARK_LABEL = 3;
        internal const int POS_FONT_TYPE_STANDARD = 0;
        internal const int POS_FONT_TYPE_COMPRESSED = 1;
        internal const int POS_FONT_TYPE_UDC = 2;
        internal const int POS_FONT_TYPE_CHINESE = 3;
        internal const int POS_FONT_STYLE_NORMAL = 0;
        internal const int POS_FONT_STYLE_BOLD = 8;
        internal const int POS_FONT_STYLE_THIN_UNDERLINE = 80;
        internal const int POS_FONT_STYLE_THICK_UNDERLINE = 100;
        internal const int POS_FONT_STYLE_UPSIDEDOWN = 200;
        internal const int POS_FONT_STYLE_REVERSE = 400;
        internal const int POS_FONT_STYLE_SMOOTH = 800;
        internal const int POS_FONT_STYLE_CLOCKWISE_90 = 1000;
        internal const int POS_AREA_LEFT_TO_RIGHT = 0;
        internal const int POS_AREA_BOTTOM_TO_TOP = 1;
        internal const int POS_AREA_RIGHT_TO_LEFT = 2;
        internal const int POS_AREA_TOP_TO_BOTTOM = 3;
        internal const int POS_CUT_MODE_FULL = 0;
        internal const int POS_CUT_MODE_PARTIAL = 1;
        internal const int POS_BITMAP_PRINT_NORMAL = 0;
        internal const int POS_BITMAP_PRINT_DOUBLE_WIDTH = 1;
        internal const int POS_BITMAP_PRINT_DOUBLE_HEIGHT = 2;
        internal const int POS_BITMAP_PRINT_QUADRUPLE = 3;
        internal const int POS_BITMAP_MODE_8SINGLE_DENSITY = 0;
        internal const int POS_BITMAP_MODE_8DOUBLE_DENSITY = 1;
        internal const int POS_BITMAP_MODE_24SINGLE_DENSITY = 20;
        internal const int POS_BITMAP_MODE_24DOUBLE_DENSITY = 21;
        internal const int POS_BARCODE_TYPE_UPC_A = 41;
        internal const int POS_BARCODE_TYPE_UPC_E = 42;
        internal const int POS_BARCODE_TYPE_JAN13 = 43;
        internal const int POS_BARCODE_TYPE_JAN8 = 44;
        internal const int POS_BARCODE_TYPE_CODE39 = 45;
        internal const int POS_BARCODE_TYPE_ITF = 46;
        internal const int POS_BARCODE_TYPE_CODEBAR = 47;
        internal const int POS_BARCODE_TYPE_CODE93 = 48;
        internal const int POS_BARCODE_TYPE_CODE128 = 49;
        internal const int POS_HRI_POSITION_NONE = 0;
        internal const int POS_HRI_POSITION_ABOVE = 1;
        internal const int POS_HRI_POSITION_BELOW = 2;
        internal const int POS_HRI_POSITION_BOTH = 3;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.ComponentModel.Container components = null;
        private launder.launder_class.INIClass Print_InI = new launder.launder_class.INIClass();
        /// <summary>
        /// Passed to the driverless printer as its title. It stays "" unless the caller sets it
        /// before the form loads.
        /// </summary>
        public string title = "";
        public F_print_qtxf()
        {
            this.InitializeComponent();
        }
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
        /// Designer setup: a status label fills the 292x86 client area and its Click goes to an
        /// empty handler. dataTable1, named t_shouyi_kaidan, gets 24 string columns, added in
        /// numeric order even though their fields are declared in another order. Load is attached
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.printDialog1 = new PrintDialog();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            base.SuspendLayout();
            this.dataColumn18.ColumnName = "quyi_date";
            this.dataColumn19.Caption = "yingshou_jine";
            this.dataColumn19.ColumnName = "yingshou_jine";
            this.dataColumn20.ColumnName = "shishou_jine";
            this.dataColumn9.ColumnName = "yiwu_color";
            this.dataColumn10.ColumnName = "yiwu_zhuangtai";
            this.dataColumn7.ColumnName = "yiwu_cailiao";
            this.dataColumn8.ColumnName = "yiwu_pinpai";
            this.dataColumn6.ColumnName = "yiwu_name";
            this.dataColumn24.ColumnName = "yiwu_danjia";
            this.dataColumn16.ColumnName = "quyu_yijiahao";
            this.dataColumn17.ColumnName = "shouyi_date";
            this.dataColumn14.ColumnName = "yiwu_fuwu_dangci";
            this.dataColumn15.ColumnName = "quyu_mingcheng";
            this.dataColumn13.ColumnName = "yiwu_xiugai_jiage";
            this.dataColumn2.ColumnName = "piaodanhao";
            this.dataColumn1.ColumnName = "id";
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[]
			{
				this.dataTable1
			});
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[]
			{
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
				this.dataColumn24
			});
            this.dataTable1.TableName = "t_shouyi_kaidan";
            this.dataColumn3.ColumnName = "yiwuhao";
            this.dataColumn4.ColumnName = "yiwu_dalei";
            this.dataColumn5.ColumnName = "yiwu_leixing";
            this.dataColumn11.ColumnName = "server_type";
            this.dataColumn12.ColumnName = "yiwu_xiugai";
            this.dataColumn21.ColumnName = "beizhuxinxi";
            this.dataColumn22.ColumnName = "fukuan_type";
            this.dataColumn23.ColumnName = "quzou";
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 86);
            this.label1.TabIndex = 5;
            this.label1.Text = "正在读取打印数据.....";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            base.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            base.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(292, 86);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "F_print_qtxf";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印其他消费";
            base.Load += new System.EventHandler(this.F_print_qtxf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            base.ResumeLayout(false);
        }
        /// <summary>
        /// Copies row 0 of the view into the generic model's numbered properties. Other rows are
        /// ignored, and an empty table makes Rows[0] throw. The order here fixes which value each
        /// MyPropertyNN holds.
        /// </summary>
        private List<launder.XSPrint.TongyongModal> GetInfo(System.Data.DataTable dtemp)
        {
            launder.XSPrint.TongyongModal item = new launder.XSPrint.TongyongModal();
            // These names are looked up in the view's table. A column it lacks throws
            // ArgumentException, which Load catches and shows as a message.
            item.MyProperty01 = dtemp.Rows[0]["dayin_dianming"].ToString();
            item.MyProperty02 = dtemp.Rows[0]["dayin_luming"].ToString();
            item.MyProperty03 = dtemp.Rows[0]["piaodanhao"].ToString();
            item.MyProperty04 = dtemp.Rows[0]["fuwu_name"].ToString();
            item.MyProperty05 = dtemp.Rows[0]["xiaofei_jine"].ToString();
            item.MyProperty06 = dtemp.Rows[0]["fukuan_type"].ToString();
            item.MyProperty07 = dtemp.Rows[0]["xiaofeidate"].ToString();
            item.MyProperty08 = dtemp.Rows[0]["huiyuan_name"].ToString();
            item.MyProperty09 = dtemp.Rows[0]["huiyuan_shouji"].ToString();
            item.MyProperty10 = dtemp.Rows[0]["huiyuan_kahao"].ToString();
            item.MyProperty11 = dtemp.Rows[0]["kaxianjin"].ToString();
            item.MyProperty12 = dtemp.Rows[0]["kazengkuan"].ToString();
            item.MyProperty13 = dtemp.Rows[0]["xfh_kaneiyue"].ToString();
            item.MyProperty14 = dtemp.Rows[0]["xfh_zengkuanyue"].ToString();
            List<launder.XSPrint.TongyongModal> list = new List<launder.XSPrint.TongyongModal>();
            list.Add(item);
            return list;
        }
        /// <summary>
        /// Doubles single quotes so the value fits inside a single-quoted SQL literal: 12'3 becomes
        /// 12''3. Both values in the load query pass through it.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// The same piaodanhao must equal biaohao and must not contain GetPer. So a biaohao that
        /// itself contains GetPer always yields no rows: biaohao "AB12" with GetPer "B1" returns
        /// nothing.
        /// </summary>
        private void F_print_qtxf_Load(object sender, System.EventArgs e)
        {
            // Replaces the designer dataset, so both printing paths get this view's table, not
            // t_shouyi_kaidan. Rows whose piaodanhao contains F_main.GetPer are excluded, so the
            // query can return no rows.
            this.dataSet1 = this.local_class.p_dataset("select * from v_qita_xiaofei where piaodanhao='" + SqlText(F_member_qtxf.biaohao) + "' and piaodanhao not like '%" + SqlText(F_main.GetPer) + "%'", "v_qita_xiaofei");
            // Both lookups run before the try, so an exception from either leaves Load before the
            // message box and the final Close.
            string deaultPrinterName = launder.launder_class.Printer.GetDeaultPrinterName();
            string text = this.local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();
            // Found by the table name passed to p_dataset. The collection indexer returns null for
            // an unknown name, and GetInfo then throws inside the try.
            System.Data.DataTable dataTable = this.dataSet1.Tables["v_qita_xiaofei"];
            // Created up front but used only by the FastReport branches.
            launder.打印.PrintComment printComment = new launder.打印.PrintComment();
            // GetInfo is called before any branch, so even the driverless and Nprint paths, which
            // don't use its list, end in the catch when the view returns no rows.
            try
            {
                // Inside the try, so an empty result reaches the message box below.
                List<launder.XSPrint.TongyongModal> dataSource = this.GetInfo(dataTable);
                // With "76" paper, mode 0 goes driverless and any other mode uses Nprint. "80" and
                // any unlisted value also honour mode 0. "A4" always uses its FastReport layout.
                if (text == "76")
                {
                    // Mode 0 sends the raw dataset to the driverless printer instead of a layout.
                    if (this.local_class.GetDayinMode() == 0)
                    {
                        this.NoDriverPrint(this.dataSet1);
                        // Close before return because returning skips the Close at the end.
                        base.Close();
                        return;
                    }
                    Nprint nprint = new Nprint();
                    nprint.CRqitaxiaofei76(this.dataSet1);
                }
                else if (text == "80")
                {
                    // The print mode is read again in each branch instead of once, so each paper
                    // value checks it independently.
                    if (this.local_class.GetDayinMode() == 0)
                    {
                        this.NoDriverPrint(this.dataSet1);
                        base.Close();
                        return;
                    }
                    // 80 mm paper is printed with the qita76.frx layout.
                    printComment.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(dataSource, "qita76.frx", false);
                }
                else if (text == "A4")
                {
                    // A4 never consults the print mode, so mode 0 still prints through qitaA4.frx.
                    printComment.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(dataSource, "qitaA4.frx", false);
                }
                else
                {
                    if (this.local_class.GetDayinMode() == 0)
                    {
                        this.NoDriverPrint(this.dataSet1);
                        base.Close();
                        return;
                    }
                    // Every paper value other than 76, 80 and A4 lands on the 58 layout.
                    printComment.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(dataSource, "qita58.frx", false);
                }
            }
            catch (System.Exception ex)
            {
                // Only the exception text is shown. The form still closes afterwards.
                MessageBox.Show(ex.Message.ToString());
            }
            // Reached after printing or after the error message. The mode-0 branches already
            // closed the form before returning.
            base.Close();
        }
        /// <summary>
        /// Hands the dataset to the driverless printer as the "其他" print type, with dayin_fenshu 1
        /// and this form's title.
        /// </summary>
        private void NoDriverPrint(System.Data.DataSet print_ds)
        {
            // A new printer object is built per call, so settings don't carry over between prints.
            launder.打印.NoDriverPrint noDriverPrint = new launder.打印.NoDriverPrint();
            // The executable's folder, passed as the printer's start path.
            noDriverPrint.start_path = Application.StartupPath;
            noDriverPrint.PrintDs = print_ds;
            noDriverPrint.dayin_leixing = "其他";
            // One copy is requested on every call.
            noDriverPrint.dayin_fenshu = 1;
            noDriverPrint.Title = this.title;
            noDriverPrint.Print();
        }

        /// <summary>
        /// Wired in InitializeComponent but empty, so clicking the label does nothing.
        /// </summary>
        private void label1_Click(object sender, System.EventArgs e)
        {

        }
    }
}
