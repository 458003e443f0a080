/*
 * Prints a statement of the rows in t_fendian_zhangdan as soon as the form loads, then closes
 * itself. The filter comes from whichever radio button is checked on the F_jiezhang_tongji form
 * passed to the constructor: a date range from two of its date pickers, the name in comboBox4, or
 * no filter at all. The rows are loaded into dataSet1 through local_class. The paper value stored
 * in the chuansongdai table then picks which Crystal Reports document (Crphuiyuan58, Crphuiyuan76
 * or CrphuiyuanA4) receives that data and is sent to the printer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using launder.launder_class;

namespace launder.业务管理
{
	public class F_PrintHuiYuan : System.Windows.Forms.Form
	{		
		/// <summary>
		/// The instance created here is replaced by the constructor argument, so the load handler
		/// reads the caller's radio buttons, date pickers and comboBox4 as they stand at the moment
		/// this form loads.
		/// </summary>
		private F_jiezhang_tongji F_jiezhang_tongji=new F_jiezhang_tongji();//账目统计窗体
		private System.Data.DataSet dataSet1;
        private System.Windows.Forms.PrintDialog printDialog1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private launder_class.local_class local_class=new launder.launder_class.local_class();

		public F_PrintHuiYuan(F_jiezhang_tongji my_form)
		{
			InitializeComponent();
			this.F_jiezhang_tongji=my_form;
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dataSet1 = new System.Data.DataSet();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // F_PrintHuiYuan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(304, 198);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "F_PrintHuiYuan";
            this.Text = "会员帐目";
            this.Closed += new System.EventHandler(this.F_PrintHuiYuan_Closed);
            this.Load += new System.EventHandler(this.F_PrintHuiYuan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private void F_PrintHuiYuan_Load(object sender, System.EventArgs e)
		{
			string sql="";
            if (this.F_jiezhang_tongji.radioButton1.Checked)
            {
                // The upper bound is midnight of the day after dateTimePicker2, compared with <,
                // so the whole end day is included: choosing day 3 to day 5 gives jiezhang_date >=
                // day 3 00:00 and < day 6 00:00; both dates go through ToString, so the literal
                // uses the current culture's date format.
                sql = "select * from t_fendian_zhangdan where jiezhang_date >='" + this.F_jiezhang_tongji.dateTimePicker3.Value.Date.ToString() + "' and jiezhang_date <'" + this.F_jiezhang_tongji.dateTimePicker2.Value.Date.AddDays(1).ToString() + "'";
            }
            if (this.F_jiezhang_tongji.radioButton2.Checked)
            {
                // Each single quote is doubled so the name stays inside the quoted literal, e.g.
                // a'b becomes 'a''b'.
                sql = "select * from t_fendian_zhangdan where jiezhangyuan ='" + this.F_jiezhang_tongji.comboBox4.Text.Trim().ToString().Replace("'", "''") + "'";
            }
            // The three checks run in order and each overwrites sql, so if more than one button
            // were checked the last one would win; with none checked sql stays empty when it
            // reaches p_dataset.
            if (this.F_jiezhang_tongji.radioButton3.Checked)
            {
                sql = "select * from t_fendian_zhangdan";
            }

            this.dataSet1 = local_class.p_dataset(sql, "t_fendian_zhangdan");
            // The paper value only decides the report when p_dataIsNull gives a nonzero result for
            // chuansongdai; otherwise the else branch prints the A4 report, and a stored value
            // other than 58, 76, 80 or A4 prints nothing.
            if (local_class.p_dataIsNull("select * from chuansongdai") != 0)
            {
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "58")
                {
                    Crphuiyuan58 mmm = new Crphuiyuan58();
                    try
                    {
                        mmm.SetDataSource(this.dataSet1);
                        // One collated copy of pages 1 to 99999.
                        mmm.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        // The finally block closes and disposes the report even when printing
                        // throws; the exception then leaves Load and the Close below is skipped.
                        mmm.Close();
                        mmm.Dispose();
                    }
                }
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "76" || local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "80")
                {
                    Crphuiyuan76 mmm = new Crphuiyuan76();
                    try
                    {
                        mmm.SetDataSource(this.dataSet1);
                        mmm.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        mmm.Close();
                        mmm.Dispose();
                    }
                }
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "A4")
                {
                    CrphuiyuanA4 mmm = new CrphuiyuanA4();
                    try
                    {
                        mmm.SetDataSource(this.dataSet1);
                        mmm.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        mmm.Close();
                        mmm.Dispose();
                    }
                }
            }
            else
            {
                CrphuiyuanA4 mmm = new CrphuiyuanA4();
                try
                {
                    mmm.SetDataSource(this.dataSet1);
                    mmm.PrintToPrinter(1, true, 1, 99999);
                }
                finally
                {
                    mmm.Close();
                    mmm.Dispose();
                }
            }
			// Closing from inside Load ends the form as soon as the print call returns.
			this.Close();
		}

		private void F_PrintHuiYuan_Closed(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
