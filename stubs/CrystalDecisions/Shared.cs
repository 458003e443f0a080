// Stand-in for the Crystal Reports runtime (namespaces CrystalDecisions.Shared,
// CrystalDecisions.ReportSource, CrystalDecisions.CrystalReports.ViewerObjectModel), for
// the program's callers: the Cached* report wrappers implement ICachedReport, one wrapper names
// ExportOptions in a ToolboxBitmap attribute, and the print code casts an int to PaperSize.
// Not part of the program.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    /// <summary>Paper size of a report; the program casts a printer's RawKind to it, so any int value stands.</summary>
    public enum PaperSize
    {
        DefaultPaperSize = 0,
    }

    /// <summary>Named only as the type of a ToolboxBitmap attribute.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request passed to ICachedReport.GetCustomizedCacheKey.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>The cache time the Cached* wrappers answer (nothing here caches).</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(1);
    }
}

namespace CrystalDecisions.CrystalReports.ViewerObjectModel
{
    // Imported by the wrappers; nothing is used from it.
    internal static class NamespaceMarker
    {
    }
}
