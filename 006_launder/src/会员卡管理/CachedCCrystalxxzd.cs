/*
 * Supplies CCrystalxxzd reports to the Crystal Reports caching machinery through ICachedReport.
 * The cache asks CreateReport for a fresh report and reads the fixed settings below. Every setter
 * ignores its value, so the report is always cacheable, never shares database logon info, and
 * always uses the library's default timeout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace launder.会员卡管理
{
    /// <summary>
    /// Summary description for CachedCCrystalxxzd.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCCrystalxxzd : Component, ICachedReport
    {
		public CachedCCrystalxxzd()
		{
		}

		#region ICachedReport Members

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				
			}
		}

		/// <summary>
		/// Each call builds a new report and copies this component's Site onto it, so a report
		/// created inside a designer or container sees the same site services.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			CCrystalxxzd rpt = new CCrystalxxzd();
			rpt.Site = this.Site;
			return rpt;

		}

		/// <summary>
		/// Ignores the request entirely, so every request gets the same null key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key=null;
			// The default cache Key is null. 
			return key;
		}
		#endregion

    }
}
