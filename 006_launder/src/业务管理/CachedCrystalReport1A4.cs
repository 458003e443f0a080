/*
 * Supplies CrystalReport1A4 instances to a Crystal report cache through this component. Its
 * settings are constants: cacheable, no shared database logon, default timeout and no custom key.
 * Setters accept values but keep none of them.
 */
namespace launder.业务管理
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReport1A4 : System.ComponentModel.Component, ICachedReport
    {
        public CachedCrystalReport1A4()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always true. The empty setter means the designer or cache code cannot disable
            // caching.
            get { return true; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report object is built per call. It gets this component's Site so it sits in
            // the same designer container.
            ReportDocument document = new CrystalReport1A4();
            document.Site = this.Site;
    		return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is not inspected, so null comes back for every request.
            String key = null;

            return key;
        }
    }
}
