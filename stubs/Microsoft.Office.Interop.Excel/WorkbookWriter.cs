// Stand-in for Excel automation (Microsoft.Office.Interop.Excel): writes a kept workbook to a
// file through the served NPOI package (.xlsx by extension, else the .xls format).
// Not part of the program.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    internal static class WorkbookWriter
    {
        public static void Write(WorkbookImpl book, string path)
        {
            IWorkbook wb = path.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase)
                ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (SheetImpl s in book.Sheets)
            {
                ISheet sheet = wb.CreateSheet(s.Name);
                foreach (var kv in s.Values)
                {
                    int r = (int)(kv.Key >> 16), c = (int)(kv.Key & 0xFFFF);
                    IRow row = sheet.GetRow(r - 1) ?? sheet.CreateRow(r - 1);
                    ICell cell = row.CreateCell(c - 1);
                    object v = kv.Value;
                    if (v is bool) cell.SetCellValue((bool)v);
                    else if (v is DateTime) cell.SetCellValue((DateTime)v);
                    else if (v is IConvertible && IsNumber(v)) cell.SetCellValue(Convert.ToDouble(v));
                    else cell.SetCellValue(Convert.ToString(v));
                    ICellStyle st = StyleFor(wb, styles, s, r, c);
                    if (st != null) cell.CellStyle = st;
                }
                foreach (int[] m in s.Merges)
                    sheet.AddMergedRegion(new CellRangeAddress(m[0] - 1, m[2] - 1, m[1] - 1, m[3] - 1));
                int lastCol = 0;
                foreach (var kv in s.Values) lastCol = Math.Max(lastCol, (int)(kv.Key & 0xFFFF));
                foreach (int[] cols in s.AutoFitColumns)
                    for (int c = cols[0]; c <= Math.Min(cols[1], lastCol); c++)
                    {
                        try { sheet.AutoSizeColumn(c - 1); }
                        catch (Exception) { /* no font metrics available: keep the default width */ }
                    }
            }
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                wb.Write(fs);
        }

        private static bool IsNumber(object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return true;
            }
            return false;
        }

        private static ICellStyle StyleFor(IWorkbook wb, Dictionary<string, ICellStyle> cache, SheetImpl s, int r, int c)
        {
            object bold = null, size = null, halign = null, valign = null;
            foreach (Format f in s.Formats)
            {
                if (r < f.R1 || r > f.R2 || c < f.C1 || c > f.C2) continue;
                switch (f.Key)
                {
                    case "bold": bold = f.Value; break;
                    case "size": size = f.Value; break;
                    case "halign": halign = f.Value; break;
                    case "valign": valign = f.Value; break;
                }
            }
            if (bold == null && size == null && halign == null && valign == null) return null;
            string key = bold + "|" + size + "|" + halign + "|" + valign;
            ICellStyle st;
            if (cache.TryGetValue(key, out st)) return st;
            st = wb.CreateCellStyle();
            if (bold != null || size != null)
            {
                IFont font = wb.CreateFont();
                if (bold != null) font.IsBold = Convert.ToBoolean(bold);
                if (size != null) font.FontHeightInPoints = Convert.ToDouble(size);
                st.SetFont(font);
            }
            // Only xlCenter is carried into the file; any other alignment value leaves the cell at
            // its default, where Excel would apply it.
            if (halign != null && Convert.ToInt32(halign) == (int)Constants.xlCenter) st.Alignment = HorizontalAlignment.Center;
            if (valign != null && Convert.ToInt32(valign) == (int)Constants.xlCenter) st.VerticalAlignment = VerticalAlignment.Center;
            cache.Add(key, st);
            return st;
        }
    }
}
