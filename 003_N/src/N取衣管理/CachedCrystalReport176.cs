/*
 * Implements ICachedReport so the Crystal Reports cache can obtain CrystalReport176 instances.
 * CreateReport constructs one per call. The properties state the caching rules: always cacheable,
 * database logon not shared between reports, and the library's default timeout.
 */
namespace N取衣管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReport176 : Component, ICachedReport
    {
        public CachedCrystalReport176()
        {
        }

        /// <summary>
        /// Hands the new report the same Site as this component. A separate object is returned each
        /// time, never a shared one.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CrystalReport176 report1 = new CrystalReport176();
            report1.Site = base.Site;
            return report1;
        }

        /// <summary>
        /// The result is null whatever the request holds, so this adds nothing to the cache key.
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

        /// <summary>
        /// The getter is fixed at false and the setter is empty, so logon details cannot be made
        /// shared by assignment.
        /// </summary>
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
