/*
 * Gives the Crystal Reports caching layer, through ICachedReport, a factory for CR_TuiKuan76.
 * CreateReport builds the report. The properties report fixed settings: cacheable, database logon
 * not shared, and the library's default timeout.
 */
namespace N业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ToolboxBitmap takes the designer icon named report.bmp from the resources of the assembly
    /// that defines ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_TuiKuan76 : Component, ICachedReport
    {
        public CachedCR_TuiKuan76()
        {
        }

        /// <summary>
        /// Each call returns a new, separate instance, which the caller has to close. The
        /// component's Site is copied onto it so it joins the same container as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CR_TuiKuan76 report1 = new CR_TuiKuan76();
            report1.Site = base.Site;
            return report1;
        }

        /// <summary>
        /// Returns null for every request, so no request-specific part is added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string text1 = null;
            return text1;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
    }
}
