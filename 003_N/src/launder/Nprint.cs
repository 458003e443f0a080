/*
 * Prints reports from several parts of the program. Each public method creates its own report
 * object, binds the data it is given, prints it, and releases it in a finally block. No fields or
 * other state are shared, so the methods can be called in any order and as often as needed.
 */
using N取衣管理;
using N会员卡管理;
using N业务管理;

namespace launder
{
    /// <summary>
    /// Each method fills one report from prepared data, prints one copy, collated, pages 1 to
    /// 99999, which in practice means every page, and then closes the report.
    /// </summary>
    public class Nprint
	{
		public void CR376(System.Data.DataSet ds)
		{
			// The report is built before the try, so a constructor that throws leaves nothing to
			// close. Once the report exists, Close and Dispose run even if binding or printing
			// throws, and that exception still reaches the caller.
			N会员卡管理.CrystalReport376 cr376 = new N会员卡管理.CrystalReport376();
			try
			{
				cr376.SetDataSource(ds);
				cr376.PrintToPrinter(1, true, 1, 99999);
			}
			finally
			{
				cr376.Close();
				cr376.Dispose();
			}
		}
		public void CR276(System.Data.DataSet ds)
		{
            CrystalReport276 cr276 = new CrystalReport276();
            try
            {
                cr276.SetDataSource(ds);
                cr276.PrintToPrinter(1, true, 1, 99999);
            }
            finally
            {
                cr276.Close();
                cr276.Dispose();
            }
		}
		public void CR176(System.Data.DataSet ds)
		{
			// This is the CrystalReport176 in N会员卡管理, not the N取衣管理 class of the same name printed
			// by CR176quyi. The namespace is written out because both namespaces are imported.
			N会员卡管理.CrystalReport176 cr176= new N会员卡管理.CrystalReport176();
			try
			{
				cr176.SetDataSource(ds);
				cr176.PrintToPrinter(1, true, 1, 99999);
			}
			finally
			{
				cr176.Close();
				cr176.Dispose();
			}
		}
		public void Ctk76( System.Data.DataSet ds)
		{
			N会员卡管理.Crystuikuan76 ctk = new N会员卡管理.Crystuikuan76();		
			try
			{
				ctk.SetDataSource(ds);
				ctk.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				ctk.Close();
				ctk.Dispose();
			}
		}
		public void CRqitaxiaofei76(System.Data.DataSet ds)
		{
			N会员卡管理.CR_qitaxiaofei76 crqtkxf=new N会员卡管理.CR_qitaxiaofei76();
			try
			{
				crqtkxf.SetDataSource(ds);
				crqtkxf.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				crqtkxf.Close();
				crqtkxf.Dispose();
			}
		}
        public void Cr476 (System.Data.DataSet ds)
		{
			N会员卡管理.CrystalReport476 crm=new N会员卡管理.CrystalReport476();
			try
			{
				crm.SetDataSource(ds);
				crm.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				crm.Close();
				crm.Dispose();
			}
		}
		/// <summary>
		/// Unlike the other methods, this one takes a single DataTable and binds it directly rather
		/// than a DataSet.
		/// </summary>
		public void Cry76(System.Data.DataTable dt)
		{
			N会员卡管理.Crystal76 cry=new N会员卡管理.Crystal76();
			try
			{
				cry.SetDataSource(dt);
				cry.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				cry.Close();
				cry.Dispose();
			}
		}
		public void Shouyijiezhang76(System.Data.DataSet ds1,System.Data.DataSet ds2)
		{
			launder.收衣管理.shouyijiezhang76 syjz76=new launder.收衣管理.shouyijiezhang76();
			try
			{
				// The subreport CrystalReport1-1.rpt gets the v_shouyi_kaidan table from ds2,
				// while the main report gets the same-named table from ds1. The two data sets
				// therefore feed different parts of one printout, and both are expected to carry
				// that table.
				syjz76.OpenSubreport("CrystalReport1-1.rpt").SetDataSource(ds2.Tables["v_shouyi_kaidan"]);
				syjz76.SetDataSource(ds1.Tables["v_shouyi_kaidan"]);
				syjz76.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				syjz76.Close();
				syjz76.Dispose();
			}
		}
		public void CR376shouyi(System.Data.DataSet ds)
		{
			launder.收衣管理.CrystalReport376 cr376=new launder.收衣管理.CrystalReport376();
			try
			{
				cr376.SetDataSource(ds);
				cr376.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				cr376.Close();
				cr376.Dispose();
			}
		}
        public void CRZhiyuanjiezhang(System.Data.DataSet ds)
        {
            launder.业务管理.CR_ZhiYuanJieZhang76 crzhijz = new launder.业务管理.CR_ZhiYuanJieZhang76();
            try
            {
                crzhijz.SetDataSource(ds);
                crzhijz.PrintToPrinter(1, true, 1, 99999);
            }
            finally
            {
                crzhijz.Close();
                crzhijz.Dispose();
            }
        }
		public void CR176quyi(System.Data.DataSet ds)
		{
			N取衣管理.CrystalReport176 cr1=new N取衣管理.CrystalReport176();
			try
			{
				// Binds only the v_shouyi_kaidan table, not the whole data set, to the N取衣管理
				// report with twenty sections.
				cr1.SetDataSource(ds.Tables["v_shouyi_kaidan"]);
				cr1.PrintToPrinter(1,true,1,99999);
			}
			finally
			{
				cr1.Close();
				cr1.Dispose();
			}
		}
        public void CRTuiKuan76(System.Data.DataSet ds)
        {
            // Prints the CR_TuiKuan76 layout, with the whole DataSet bound as its data source.
            N业务管理.CR_TuiKuan76 cr = new N业务管理.CR_TuiKuan76();
            try
            {
                cr.SetDataSource(ds);
                cr.PrintToPrinter(1, true, 1, 99999);
            }
            finally
            {
                cr.Close();
                cr.Dispose();
            }
        }
    }
}
