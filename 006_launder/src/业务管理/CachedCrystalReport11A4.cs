/*
 * Wraps the CrystalReport11A4 report as a designer component that a Crystal report cache can ask
 * for new report instances. Its cache settings are fixed: it is cacheable, does not share database
 * logon, uses the default timeout and supplies no custom key. Assigning any of these properties
 * has no effect.
 */
namespace launder.业务管理
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// The toolbox icon is the report.bmp resource taken from the assembly that holds
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReport11A4 : System.ComponentModel.Component, ICachedReport
    {
        public CachedCrystalReport11A4()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            // The setter discards its value, so callers always read true.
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
            // Each call builds a new report object. Copying Site places it in the same designer
            // container as this component.
            ReportDocument document = new CrystalReport11A4();
            document.Site = this.Site;
    		return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            String key = null;

            // The request is never read, so the key is null on every call.
            return key;
        }
    }
}
