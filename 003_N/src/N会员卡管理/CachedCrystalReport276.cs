/*
 * Lets the Crystal Reports cache create CrystalReport276 on demand through ICachedReport. The
 * interface members either construct a fresh report or return constant caching settings:
 * cacheable, no shared database logon, default timeout.
 */
namespace N会员卡管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReport276 : Component, ICachedReport
    {
        public CachedCrystalReport276()
        {
        }

        /// <summary>
        /// Builds a new CrystalReport276 on every call and passes it this component's Site.
        /// Disposing it is left to whoever receives it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CrystalReport276 report1 = new CrystalReport276();
            report1.Site = base.Site;
            return report1;
        }

        /// <summary>
        /// No custom key is produced for any request, because null is returned unconditionally.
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
            // The setter discards the value, so IsCacheable cannot be switched off at run time.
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
