using System;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.ViewerObjectModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace launder.取衣管理
{
	/// <summary>
	/// Summary description for CachedCrystalReport1BT.
	/// </summary>
	[ToolboxBitmap( typeof( ExportOptions ), "report.bmp" )]
	public class CachedCrystalReport1BT : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		/// <summary>
		/// Only the wrapper is constructed here. Each BT report document is built later, one per
		/// CreateReport call.
		/// </summary>
		public CachedCrystalReport1BT()
		{
		}

		/// <summary>
		/// Indicate whether caching setting is enabled for this report,
		/// by default it is true.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable 
		{
			get
			{
				return true;
			}
			// Assignments are ignored, so caching stays enabled whatever a caller or the designer
			// sets.
			set
			{
			}
		}

		/// <summary>
		/// indicate whether to share the report cache across users,
		/// by default it is false
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			// Assignments are ignored, so database logon information is never shared between
			// cached instances.
			set
			{
			}
		}
 
		/// <summary>
		/// how long the report is cached in seconds.
		/// by default it is CachedReportConstants.DEFAULT_TIMEOUT
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut 
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			// Assignments are ignored, so the timeout is always the library default.
			set
			{
			}
		}
    
		/// <summary>
		/// Create a new instance of report document.
		/// </summary>
		/// <returns>ReportDocument</returns>
		///<exception>exception can be thrown if failed to create report document</exception>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CrystalReport1BT rpt = new CrystalReport1BT();
			// Passing this component's Site gives the new report the same design-time container
			// context as the wrapper.
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Get custom cache key, it is combined with request context to uniquely
		/// identify a cached report.
		/// Derived class can override this method to consume any request 
		/// parameters to provide a custom cache key.
		/// </summary>
		/// <param name="request">request context</param>
		/// <returns>custom cache key</returns>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null key adds nothing, so the cache key comes from the request context alone.
			string key = null;
			return key;
		}
	}
}
