// Stand-in for Microsoft SQL Server (stubs/SqlServer): OPENDATASOURCE / OPENROWSET to an Excel
// workbook through 'Microsoft.Jet.OLEDB.4.0' ("Excel 5.0"), done with NPOI: a sheet is read into a
// temporary table (first row = column names, numbers as float, text as nvarchar(255)), and
// INSERT INTO the sheet appends rows under its header.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SqlServerStandIn
{
    public static class Excel
    {
        static SqlError JetError(string what) =>
            new SqlError(7399, $"The OLE DB provider \"Microsoft.Jet.OLEDB.4.0\" for linked server \"(null)\" reported an error. {what}");

        static string FilePath(Session s, OpenDataSourceTable t)
        {
            var m = Regex.Match(t.ConnectionString ?? "", @"(?:Data Source|Database)\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            if (!m.Success || m.Groups[1].Value.Trim().Length == 0) throw JetError("The data source was not given.");
            string p = m.Groups[1].Value.Trim();
            string mapped = s.Engine.MapPath(p);
            if (!File.Exists(mapped) && File.Exists(p)) mapped = p;
            return mapped;
        }

        static string SheetName(string sheet) => sheet.EndsWith("$") ? sheet.Substring(0, sheet.Length - 1) : sheet;

        static IWorkbook Open(string path)
        {
            if (!File.Exists(path)) throw new SqlError(7303, "Cannot initialize the data source object of OLE DB provider \"Microsoft.Jet.OLEDB.4.0\" for linked server \"(null)\".");
            using var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // WorkbookFactory also opens .xlsx workbooks here, which the Jet 4.0 provider named in
            // the connection string cannot read.
            try { return WorkbookFactory.Create(fs); }
            catch (Exception e) { throw JetError("External table is not in the expected format. " + e.Message); }
        }

        static ISheet Sheet(IWorkbook wb, string sheet)
        {
            string name = SheetName(sheet);
            for (int i = 0; i < wb.NumberOfSheets; i++)
                if (string.Equals(wb.GetSheetName(i), name, StringComparison.OrdinalIgnoreCase)) return wb.GetSheetAt(i);
            throw JetError($"The Microsoft Jet database engine could not find the object '{sheet}'. Make sure the object exists and that you spell its name and the path name correctly.");
        }

        static object CellValue(ICell c)
        {
            if (c == null) return null;
            var type = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    // Date-formatted cells come back as formatted text. Because of the column
                    // typing further down, a date column becomes nvarchar(255) here, where Jet
                    // gives it a datetime column.
                    if (DateUtil.IsCellDateFormatted(c)) return Conv.FormatDate(c.DateCellValue ?? DateTime.MinValue, SqlType.DateTime);
                    return c.NumericCellValue;
                case CellType.String: { string s = c.StringCellValue; return s; }
                case CellType.Boolean: return c.BooleanCellValue ? 1L : 0L;
                default: return null;
            }
        }

        /// <summary>Reads the sheet into a temporary table of the session; returns its name.</summary>
        public static string LoadSheet(Interpreter ip, Session s, OpenDataSourceTable t, out List<ColumnMeta> cols)
        {
            string path = FilePath(s, t);
            var wb = Open(path);
            var sh = Sheet(wb, t.Sheet);
            var header = sh.GetRow(sh.FirstRowNum);
            cols = new List<ColumnMeta>();
            var names = new List<string>();
            if (header != null)
            {
                for (int i = 0; i < header.LastCellNum; i++)
                {
                    var v = CellValue(header.GetCell(i));
                    string n = v == null ? "F" + (i + 1) : Conv.ToStringValue(v, Conv.Guess(v)).Trim();
                    if (n.Length == 0) n = "F" + (i + 1);
                    names.Add(n);
                }
            }
            var rows = new List<object[]>();
            for (int r = sh.FirstRowNum + 1; r <= sh.LastRowNum; r++)
            {
                var row = sh.GetRow(r);
                var vals = new object[names.Count];
                bool any = false;
                for (int i = 0; i < names.Count; i++)
                {
                    vals[i] = row == null ? null : CellValue(row.GetCell(i));
                    if (vals[i] is string str && str.Length == 0) vals[i] = null;
                    if (vals[i] != null) any = true;
                }
                if (any) rows.Add(vals);
            }
            for (int i = 0; i < names.Count; i++)
            {
                // Every loaded row decides the column type here, and one text value among numbers
                // makes the whole column text. Jet by default samples only the first eight rows.
                bool numeric = rows.Any(r => r[i] is double) && rows.All(r => r[i] == null || r[i] is double);
                cols.Add(new ColumnMeta { Name = names[i], Type = numeric ? SqlType.Float : SqlType.NVarChar(255) });
            }
            string table = "#xls_" + SheetName(t.Sheet);
            var q = Translator.Q(table);
            var defs = cols.Select(c => Ddl.ColumnDdl(c));
            Session.Exec(s.Con, $"DROP TABLE IF EXISTS temp.{q}; CREATE TEMP TABLE {q} ({string.Join(", ", defs)})");
            foreach (var r in rows)
            {
                using var cmd = s.Con.CreateCommand();
                cmd.CommandText = $"INSERT INTO {q} VALUES ({string.Join(", ", cols.Select((c, i) => "@v" + i))})";
                for (int i = 0; i < cols.Count; i++)
                {
                    object v = r[i];
                    if (v != null && cols[i].Type.IsString && !(v is string)) v = Conv.ToStringValue(v, Conv.Guess(v));
                    cmd.Parameters.AddWithValue("@v" + i, v ?? DBNull.Value);
                }
                cmd.ExecuteNonQuery();
            }
            return table;
        }

        /// <summary>INSERT INTO OPENDATASOURCE(...)...[sheet$] (cols) SELECT/VALUES: appends rows under the header.</summary>
        public static long InsertInto(Interpreter ip, Session s, OpenDataSourceTable t, InsertStmt ins)
        {
            string path = FilePath(s, t);
            var wb = Open(path);
            var sh = Sheet(wb, t.Sheet);
            var header = sh.GetRow(sh.FirstRowNum) ?? throw JetError("The sheet has no header row.");
            var headerNames = new List<string>();
            for (int i = 0; i < header.LastCellNum; i++)
            {
                var v = CellValue(header.GetCell(i));
                headerNames.Add(v == null ? "" : Conv.ToStringValue(v, Conv.Guess(v)).Trim());
            }
            var target = (ins.Columns ?? headerNames).Select(n =>
            {
                int idx = headerNames.FindIndex(h => string.Equals(h, n, StringComparison.OrdinalIgnoreCase));
                if (idx < 0) throw JetError($"The INSERT INTO statement contains the following unknown field name: '{n}'.");
                return idx;
            }).ToList();
            // the rows to write
            var rows = new List<object[]>();
            if (ins.Values != null)
            {
                foreach (var r in ins.Values) rows.Add(r.Select(e => ip.Eval(e).value).ToArray());
            }
            else if (ins.Query != null)
            {
                var tr = new Translator(ip);
                var plan = tr.Select(ins.Query, null, true);
                using var cmd = ip.Command(plan.Sql, tr);
                using var rd = cmd.ExecuteReader();
                var cols = Interpreter.ResolveColumns(plan.Cols, rd, new List<object[]>());
                while (rd.Read())
                {
                    var vals = new object[rd.FieldCount];
                    rd.GetValues(vals);
                    for (int i = 0; i < vals.Length; i++)
                    {
                        if (vals[i] is DBNull) vals[i] = null;
                        else if (i < cols.Count && (cols[i].Type.Kind == TK.Decimal || cols[i].Type.Kind == TK.Money)) vals[i] = Convert.ToDouble(vals[i]);
                        else if (i < cols.Count && cols[i].Type.IsDateTime && vals[i] is string ds) vals[i] = Conv.ParseDate(ds);
                    }
                    rows.Add(vals);
                }
            }
            else throw JetError("Operation must use an updateable query.");
            int next = sh.LastRowNum + 1;
            // LastRowNum counts a trailing empty row; write under the last row holding data
            while (next - 1 > sh.FirstRowNum)
            {
                var last = sh.GetRow(next - 1);
                if (last != null && Enumerable.Range(0, headerNames.Count).Any(i => CellValue(last.GetCell(i)) != null)) break;
                next--;
            }
            foreach (var r in rows)
            {
                var row = sh.GetRow(next) ?? sh.CreateRow(next);
                next++;
                for (int i = 0; i < target.Count && i < r.Length; i++)
                {
                    var cell = row.GetCell(target[i]) ?? row.CreateCell(target[i]);
                    switch (r[i])
                    {
                        case null: cell.SetBlank(); break;
                        case long l: cell.SetCellValue((double)l); break;
                        case double d: cell.SetCellValue(d); break;
                        case DateTime dt: cell.SetCellValue(dt); break;
                        case byte[] b: cell.SetCellValue(Convert.ToBase64String(b)); break;
                        default: cell.SetCellValue(Convert.ToString(r[i])); break;
                    }
                }
            }
            string tmp = path + ".tmp";
            using (var fs = new FileStream(tmp, FileMode.Create, FileAccess.Write)) wb.Write(fs, false);
            File.Move(tmp, path, true);
            return rows.Count;
        }
    }
}
