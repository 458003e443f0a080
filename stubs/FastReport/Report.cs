// Stand-in for the FastReport report engine (namespace FastReport; FastReport.Data, .Utils,
// .Export.Pdf and .Export.RichText are only imported by the program), for its callers
// (PrintComment.FastPrint and the XSPrint printing class): Load a template, RegisterData,
// Prepare, PrintSettings.ShowDialog, Print. It lays nothing out: Print prepares the report from the
// registered data and writes the template's name and those rows to the spool folder
// (LAUNDER_SPOOL, see stubs/README.md). Not part of the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using LaunderStubs;

namespace FastReport
{
    public class PrintSettings
    {
        private bool showDialog = true;
        /// <summary>Whether Print asks first; this stand-in has no print dialog, so it never asks.</summary>
        public bool ShowDialog
        {
            get { return showDialog; }
            set { showDialog = value; }
        }
    }

    public class Report : Component
    {
        private readonly List<KeyValuePair<string, IEnumerable>> data = new List<KeyValuePair<string, IEnumerable>>();
        private readonly PrintSettings printSettings = new PrintSettings();
        private string fileName;

        public PrintSettings PrintSettings
        {
            get { return printSettings; }
        }

        /// <summary>Loads a template file (.frx); a missing file throws, as it would in the engine.</summary>
        public void Load(string fileName)
        {
            if (fileName == null) throw new ArgumentNullException("fileName");
            if (!File.Exists(fileName)) throw new FileNotFoundException("Report template not found", fileName);
            File.ReadAllBytes(fileName);
            this.fileName = fileName;
        }

        /// <summary>Registers a business-object list as a data source under the name the template uses.</summary>
        public void RegisterData(IEnumerable data, string name)
        {
            if (name == null) throw new ArgumentNullException("name");
            this.data.RemoveAll(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            this.data.Add(new KeyValuePair<string, IEnumerable>(name, data));
        }

        /// <summary>Prepares the report from the registered data; Print lays out nothing here, so only a template is needed.</summary>
        public bool Prepare()
        {
            if (fileName == null) throw new InvalidOperationException("No report template loaded");
            return true;
        }

        /// <summary>Prepares the report from the registered data and writes it to the spool folder.</summary>
        public void Print()
        {
            if (fileName == null) throw new InvalidOperationException("No report template loaded");
            var sb = new StringBuilder();
            string name = Path.GetFileName(fileName.Replace('\\', '/'));
            sb.Append("report: ").Append(name).Append('\n');
            foreach (var source in data)
            {
                sb.Append("data: ").Append(source.Key).Append('\n');
                if (source.Value == null) continue;
                foreach (object item in source.Value) sb.Append(Describe(item)).Append('\n');
            }
            StubPaths.WriteSpoolText("fastreport-" + Path.GetFileNameWithoutExtension(name), sb.ToString());
        }

        /// <summary>A row: a plain value as it is, an object as name=value for each public property and field.</summary>
        private static string Describe(object item)
        {
            if (item == null) return "";
            Type t = item.GetType();
            if (t.IsPrimitive || item is string || item is decimal || item is DateTime)
                return Format(item);
            var parts = new List<string>();
            foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.GetIndexParameters().Length == 0 && p.CanRead)
                    parts.Add(p.Name + "=" + Format(p.GetValue(item, null)));
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                parts.Add(f.Name + "=" + Format(f.GetValue(item)));
            return string.Join("\t", parts.ToArray());
        }

        private static string Format(object v)
        {
            if (v == null || v is DBNull) return "";
            var f = v as IFormattable;
            string s = f != null ? f.ToString(null, CultureInfo.InvariantCulture) : v.ToString();
            return s.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}

// Namespaces the program imports and uses nothing from.
namespace FastReport.Data { internal static class NamespaceMarker { } }
namespace FastReport.Utils { internal static class NamespaceMarker { } }
namespace FastReport.Export.Pdf { internal static class NamespaceMarker { } }
namespace FastReport.Export.RichText { internal static class NamespaceMarker { } }
