/*
 * Gives ICachedReport access to Crphuiyuan76 reports. Each CreateReport call builds a new report
 * sharing this component's Site; the cache settings are constants (cacheable, no shared logon
 * info, CachedReportConstants.DEFAULT_TIMEOUT), and no customized key is supplied. Writes to the
 * properties are silently discarded.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrphuiyuan76 : Component, ICachedReport
    {
        public CachedCrphuiyuan76()
        {
        }

        /// <summary>
        /// Returns a new Crphuiyuan76 on every call; nothing is cached by this method.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            Crphuiyuan76 resh = new Crphuiyuan76();
            resh.Site = base.Site;
            return resh;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string str = null;
            return str;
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// Read from CachedReportConstants.DEFAULT_TIMEOUT on each access; the setter stores
        /// nothing.
        /// </summary>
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
