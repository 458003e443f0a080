/*
 * Loads purchase records whose card number belongs to a card with no opening date, then prints
 * them at once with a Crystal Reports layout chosen by the paper value stored in the chuansongdai
 * table. All the work happens in the Load handler, so opening the form is enough to print. The
 * handler queries the records, picks one report class per matching paper value, prints it,
 * releases it, and then closes the form.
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
    //该窗体是用来打印外店消费卡记录
	public class F_PrintOtherShop : System.Windows.Forms.Form
	{		
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.PrintDialog printDialog1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Supplies the database helpers p_dataset, p_dataIsNull and p_fieldvalue that Load relies
		/// on.
		/// </summary>
		private launder_class.local_class local_class=new launder_class.local_class();

        public F_PrintOtherShop()
		{
			InitializeComponent();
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
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.SuspendLayout();
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.DisplayGroupTree = false;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(292, 266);
            this.crystalReportViewer1.TabIndex = 0;
            // 
            // F_PrintOtherShop
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.crystalReportViewer1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "F_PrintOtherShop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印外店卡消费记录";
            this.Load += new System.EventHandler(this.F_PrintOtherShop_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prints purchases by cards with no kaihu_date in t_huiyuan_faka. Per the form's title,
		/// these are cards used at other branches.
		/// </summary>
		private void F_PrintOtherShop_Load(object sender, System.EventArgs e)
		{
			// A blank card number is excluded first, so walk-in purchases without a card never
			// match.
			string sql="select * from t_xiaofei_jilu where huiyuan_kahao <>'' and huiyuan_kahao " +
                 " in(select kahao from t_huiyuan_faka where kaihu_date is null)";
			System.Data.DataSet dataset1=new System.Data.DataSet();
			// The empty DataSet built above is replaced by the one p_dataset returns, with its
			// table named t_xiaofei_jilu.
			dataset1=local_class.p_dataset(sql,"t_xiaofei_jilu");
            // Same paper rule as the members' report: no settings row means A4, and an unmatched
            // paper value prints nothing.
            if (local_class.p_dataIsNull("select * from chuansongdai") != 0)
            {
                // These are separate ifs, not else-ifs, and each one reads paper again. A value of
                // "58" matches only this branch, so exactly one layout prints for any recognised
                // value.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "58")
                {
                    CrpOtherShop58 mmp = new CrpOtherShop58();
                    try
                    {
                        mmp.SetDataSource(dataset1);
                        // One copy, collated; the upper page bound of 99999 is set high enough to
                        // take in every page of the report.
                        mmp.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        // Because this is in a finally block, the report is closed and disposed
                        // even if SetDataSource or printing throws. The exception then leaves
                        // Load, so the Close call at the end is skipped.
                        mmp.Close();
                        mmp.Dispose();
                    }
                }
                // "76" and "80" share the same 76 layout.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "76" || local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "80")                
                {
                    CrpOtherShop76 mmp = new CrpOtherShop76();
                    try
                    {
                        mmp.SetDataSource(dataset1);
                        mmp.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        mmp.Close();
                        mmp.Dispose();
                    }
                }
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "A4")
                {
                    CrpOtherShopA4 mmp = new CrpOtherShopA4();
                    try
                    {
                        mmp.SetDataSource(dataset1);
                        mmp.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        mmp.Close();
                        mmp.Dispose();
                    }
                }
            }
            else
            {
                // Reached when p_dataIsNull reports zero rows in chuansongdai.
                CrpOtherShopA4 mmp = new CrpOtherShopA4();
                try
                {
                    mmp.SetDataSource(dataset1);
                    mmp.PrintToPrinter(1, true, 1, 99999);
                }
                finally
                {
                    mmp.Close();
                    mmp.Dispose();
                }
            }
			// The form closes straight after printing, so the designer's report viewer is never
			// shown.
			this.Close();
		}
	}
}
