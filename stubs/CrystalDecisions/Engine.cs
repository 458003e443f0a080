// Stand-in for the Crystal Reports runtime (namespace CrystalDecisions.CrystalReports.Engine),
// for the program's callers: the generated report wrappers (ReportClass subclasses with
// SectionN accessors over ReportDefinition.Sections[i]) and the print code (SetDataSource,
// OpenSubreport, PrintOptions.PaperSize, PrintToPrinter). There are no .rpt layouts here, so a
// report does not lay anything out: it keeps the data bound to it, and PrintToPrinter writes the
// report's name and the rows bound to it and to its subreports to the spool folder
// (LAUNDER_SPOOL, see stubs/README.md). Not part of the program.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using CrystalDecisions.Shared;
using LaunderStubs;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report: keeps its bound data and its subreports; prints them to the spool folder.</summary>
    public class ReportDocument : Component
    {
        private readonly List<DataTable> tables = new List<DataTable>();
        private readonly Dictionary<string, ReportDocument> subreports =
            new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);
        private readonly ReportDefinition definition = new ReportDefinition();
        private readonly PrintOptions printOptions = new PrintOptions();
        private string subreportName;

        /// <summary>The report's name as written to the spool: the subreport name, else the type name.</summary>
        internal virtual string ReportName
        {
            get { return subreportName ?? GetType().Name; }
        }

        public ReportDefinition ReportDefinition
        {
            get { return definition; }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        /// <summary>Binds a copy of every table of the data set, replacing what was bound before.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException("dataSet");
            tables.Clear();
            foreach (DataTable t in dataSet.Tables) tables.Add(t.Copy());
        }

        /// <summary>Binds a copy of the table, replacing what was bound before.</summary>
        public void SetDataSource(DataTable dataTable)
        {
            if (dataTable == null) throw new ArgumentNullException("dataTable");
            tables.Clear();
            tables.Add(dataTable.Copy());
        }

        /// <summary>The subreport of that name; the same object on every call, so data bound to it stays.</summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            if (subreportName == null) throw new ArgumentNullException("subreportName");
            ReportDocument sub;
            if (!subreports.TryGetValue(subreportName, out sub))
            {
                sub = new ReportDocument();
                sub.subreportName = subreportName;
                subreports.Add(subreportName, sub);
            }
            return sub;
        }

        /// <summary>
        /// Writes one spool file per copy: the report's name, the paper size, then every bound table
        /// (name, column names, one line per row, values separated by tabs), then each subreport.
        /// The page range is written as given; without a layout there are no pages to pick from.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            if (nCopies < 1) throw new ArgumentOutOfRangeException("nCopies");
            var sb = new StringBuilder();
            sb.Append("report: ").Append(ReportName).Append('\n');
            sb.Append("paper: ").Append(printOptions.PaperSize.ToString()).Append('\n');
            sb.Append("pages: ").Append(startPageN).Append('-').Append(endPageN).Append('\n');
            AppendData(sb, "");
            for (int i = 0; i < nCopies; i++)
                StubPaths.WriteSpoolText("crystal-" + Safe(ReportName), sb.ToString());
        }

        /// <summary>Lets go of the bound data and the subreports; the report can be bound again.</summary>
        public void Close()
        {
            tables.Clear();
            subreports.Clear();
        }

        private void AppendData(StringBuilder sb, string indent)
        {
            foreach (DataTable t in tables)
            {
                sb.Append(indent).Append("table: ").Append(t.TableName).Append('\n');
                var names = new List<string>();
                foreach (DataColumn c in t.Columns) names.Add(c.ColumnName);
                sb.Append(indent).Append(string.Join("\t", names.ToArray())).Append('\n');
                foreach (DataRow r in t.Rows)
                {
                    if (r.RowState == DataRowState.Deleted) continue;
                    var vals = new List<string>();
                    foreach (object v in r.ItemArray) vals.Add(Format(v));
                    sb.Append(indent).Append(string.Join("\t", vals.ToArray())).Append('\n');
                }
            }
            foreach (ReportDocument sub in subreports.Values)
            {
                sb.Append(indent).Append("subreport: ").Append(sub.ReportName).Append('\n');
                sub.AppendData(sb, indent + "  ");
            }
        }

        private static string Format(object v)
        {
            if (v == null || v is DBNull) return "";
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            var f = v as IFormattable;
            string s = f != null ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
            return s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        private static string Safe(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name) sb.Append(char.IsLetterOrDigit(c) || c == '-' || c == '_' ? c : '_');
            return sb.ToString();
        }
    }

    /// <summary>Base of the generated typed report wrappers.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        internal override string ReportName
        {
            get
            {
                string r = ResourceName;
                return string.IsNullOrEmpty(r) ? base.ReportName : r;
            }
        }
    }

    public class ReportDefinition
    {
        private readonly SectionCollection sections = new SectionCollection();
        public SectionCollection Sections
        {
            get { return sections; }
        }
    }

    /// <summary>The report's sections. Without a layout the count is unknown, so every index the
    /// wrappers ask for answers a section (made on first use and kept).</summary>
    public class SectionCollection
    {
        private readonly List<Section> items = new List<Section>();
        public Section this[int index]
        {
            get
            {
                if (index < 0) throw new ArgumentOutOfRangeException("index");
                while (items.Count <= index) items.Add(new Section());
                return items[index];
            }
        }
    }

    public class Section
    {
        internal Section() { }
    }

    public class PrintOptions
    {
        public PaperSize PaperSize { get; set; }
    }
}
