/*
 * Fills a data set with the purchase records picked by the filters on the query form given to the
 * constructor, then prints it with one of three report layouts. The layout depends on the paper
 * value stored in the chuansongdai table. All the work runs in the Load handler in a fixed order:
 * build the SQL, load the data, print, close. The query form has to be passed in, because every
 * filter is read from its text boxes, radio buttons and date pickers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;                  

namespace launder.业务管理
{
	/// <summary>
	/// Prints the purchase records matching the filters on the query form passed in, then closes
	/// itself from Load, so the form only flashes on screen.
	/// </summary>
	public class F_PrintXiaofei : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds the query form the filters are read from; the constructor replaces this initial
        /// instance with the caller's form.
        /// </summary>
        F_gukexiaofei_chaxun F_gukexiaofei_chaxun = new F_gukexiaofei_chaxun();
        //本地类引用
        launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        
        //--------------------------------------------------------------------------------------
		private System.Windows.Forms.PrintDialog printDialog1;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
		private System.Data.DataSet dataSet1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// my_form should be the query form the user filled in, since Load reads its controls
		/// directly and not copies of them.
		/// </summary>
		public F_PrintXiaofei(F_gukexiaofei_chaxun my_form)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            this.F_gukexiaofei_chaxun = my_form;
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
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.dataSet1 = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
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
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // F_PrintXiaofei
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.crystalReportViewer1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "F_PrintXiaofei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印消费记录";
            this.Load += new System.EventHandler(this.F_PrintXiaofei_Load);
            this.Closed += new System.EventHandler(this.F_PrintXiaofei_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.ResumeLayout(false);

		}
		
		#endregion

		private void F_PrintXiaofei_Load(object sender, EventArgs e)
		{           
            // This stays empty if any box has text but none of the three radio buttons is checked;
            // p_dataset then gets an empty query.
            string sql_chaxun="";
            // With card, name and phone all blank, only the date range filters. Otherwise the
            // checked radio button decides which single box is used.
            if (this.F_gukexiaofei_chaxun.textBox1.Text.Trim() == "" && this.F_gukexiaofei_chaxun.textBox4.Text.Trim() == "" && this.F_gukexiaofei_chaxun.textBox5.Text.Trim()=="")
            {
                // The upper bound is the start of the day after the end picker's date, exclusive, so records later on the
                // end day still fall inside. For example, an end of the 5th gives "< the 6th".
                sql_chaxun = "select * from v_xiaofei_jilu where (xiaofeidate >='" + this.F_gukexiaofei_chaxun.dateTimePicker3.Value.Date.ToString() + "' and xiaofeidate <'" + this.F_gukexiaofei_chaxun.dateTimePicker2.Value.Date.AddDays(1).ToString() + "') order by tiaoxingmahao";
            }
            else
            {
                // Only the radio button decides which column is matched, and text in the other
                // boxes is ignored. For example, with radioButton1 checked, a blank card box and a
                // filled name box, the query asks for kahao = ''.
                if (this.F_gukexiaofei_chaxun.radioButton1.Checked)
                {
                    // Doubling single quotes keeps a typed quote inside the SQL string literal.
                    sql_chaxun = "select * from v_xiaofei_jilu where kahao = '" + this.F_gukexiaofei_chaxun.textBox1.Text.Trim().Replace("'", "''") + "' and (xiaofeidate >='" + this.F_gukexiaofei_chaxun.dateTimePicker3.Value.Date.ToString() + "' and xiaofeidate <'" + this.F_gukexiaofei_chaxun.dateTimePicker2.Value.Date.AddDays(1).ToString() + "') order by tiaoxingmahao";
                }
                else if (this.F_gukexiaofei_chaxun.radioButton2.Checked)
                {
                    sql_chaxun = "select * from v_xiaofei_jilu where huiyuan_name = '" + this.F_gukexiaofei_chaxun.textBox4.Text.Trim().Replace("'", "''") + "' and (xiaofeidate >='" + this.F_gukexiaofei_chaxun.dateTimePicker3.Value.Date.ToString() + "' and xiaofeidate <'" + this.F_gukexiaofei_chaxun.dateTimePicker2.Value.Date.AddDays(1).ToString() + "') order by tiaoxingmahao";
                }
                else if (this.F_gukexiaofei_chaxun.radioButton3.Checked)
                {
                    sql_chaxun = "select * from v_xiaofei_jilu where huiyuan_shouji = '" + this.F_gukexiaofei_chaxun.textBox5.Text.Trim().Replace("'", "''") + "' and (xiaofeidate >='" + this.F_gukexiaofei_chaxun.dateTimePicker3.Value.Date.ToString() + "' and xiaofeidate <'" + this.F_gukexiaofei_chaxun.dateTimePicker2.Value.Date.AddDays(1).ToString() + "') order by tiaoxingmahao";
                }
            }
            // Replaces the designer-created dataSet1 with the returned one, whose table is named
            // v_xiaofei_jilu; each report below takes this data set as its source.
            this.dataSet1 = local_class.p_dataset(sql_chaxun, "v_xiaofei_jilu"); 
			//---------------------------------根据纸张大小判断打印------------------------------------
			if (local_class.p_dataIsNull("select * from chuansongdai")!=0)
			{
				// Paper "58" uses the 58 layout, "76" and "80" share the 76 layout, and "A4" uses
				// the full layout. Any other value prints nothing.
				if (local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","paper")=="58")
				{
					//------------------58小票-----------------
					CrpXiaoFeiJiLu58  rpt = new CrpXiaoFeiJiLu58();					
					// The finally block releases the report even if printing throws, but the
					// exception still leaves Load, so the Close call at the end is skipped.
					try
					{
						rpt.SetDataSource(this.dataSet1);
					
						// One copy, collated, pages 1 to 99999, so every page of the report is
						// printed.
						rpt.PrintToPrinter(1,true,1,99999);                          
					}
					finally
					{
						rpt.Close();
						rpt.Dispose();
					}
				}
				// Each test runs the chuansongdai query again rather than reusing an earlier
				// result, so the paper value is read up to four times per Load.
				if (local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","paper")=="76"||local_class.p_fieldvalue("select * from chuansongdai","chuansongdai","paper")=="80")
				{
					//------------------76小票-----------------
					CrpXiaoFeiJiLu76  rpt = new CrpXiaoFeiJiLu76();					
					try
					{
						rpt.SetDataSource(this.dataSet1);
					
						rpt.PrintToPrinter(1,true,1,99999);                          
					}
					finally
					{
						rpt.Close();
						rpt.Dispose();
					}
				}
                // A4 gets the same full layout as the fallback branch, but only when the paper
                // value matches exactly.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "paper") == "A4")
                {
                    //------------------A4打印-----------------
                    CrpXiaoFeiJiLu rpt = new CrpXiaoFeiJiLu();
                    try
                    {
                        rpt.SetDataSource(this.dataSet1);

                        rpt.PrintToPrinter(1, true, 1, 99999);
                    }
                    finally
                    {
                        rpt.Close();
                        rpt.Dispose();
                    }
                }
		
			}
			else
			{
                // When p_dataIsNull returns 0 for chuansongdai, the paper value is never read and
                // the full layout prints.
                CrpXiaoFeiJiLu rpt = new CrpXiaoFeiJiLu();
                try
                {
                    rpt.SetDataSource(this.dataSet1);

                    rpt.PrintToPrinter(1,true,1,99999);   
                }
                finally
                {
                    rpt.Close();
                    rpt.Dispose();
                }
			}
            // Runs after any branch that does not throw, including the case where the paper value
            // matched none of the layouts and nothing printed.
            this.Close();
		}

        /// <summary>
        /// Wired to Closed in InitializeComponent; its body is empty, so closing needs no extra
        /// cleanup here.
        /// </summary>
        private void F_PrintXiaofei_Closed(object sender,System.EventArgs e)
        {
            
 
        }
 
	}
}
