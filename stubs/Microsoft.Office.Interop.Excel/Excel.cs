// Stand-in for Excel automation (Microsoft.Office.Interop.Excel), for its caller launder.launder_class.ExportDataGrid: an
// Application with Workbooks.Add, Worksheets[1], Cells, get_Range, ActiveCell (Font, FormulaR1C1,
// HorizontalAlignment), Range.MergeCells/Value2/EntireColumn.AutoFit, Workbook.Saved/SaveCopyAs,
// Quit, Constants.xlCenter. There is no Excel here: the workbook keeps the cells, merges and
// formats it is given in memory, and SaveCopyAs writes them to the file (.xls, or .xlsx by its
// extension) through the served NPOI package. Not part of the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
    public enum Constants
    {
        xlCenter = -4108,
    }

    public interface Application
    {
        Workbooks Workbooks { get; }
        Range Cells { get; }
        Range ActiveCell { get; }
        Range get_Range(object Cell1, object Cell2);
        void Quit();
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
        bool Saved { get; set; }
        void SaveCopyAs(object Filename);
    }

    public interface Sheets
    {
        /// <summary>The sheet at a 1-based position.</summary>
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        Range get_Range(object Cell1, object Cell2);
    }

    public interface Range
    {
        /// <summary>The one cell at (row, column), 1-based and relative to this range.</summary>
        object this[object RowIndex, object ColumnIndex] { get; }
        object MergeCells { get; set; }
        object Value2 { get; set; }
        object FormulaR1C1 { get; set; }
        object HorizontalAlignment { get; set; }
        object VerticalAlignment { get; set; }
        Font Font { get; }
        Range EntireColumn { get; }
        object AutoFit();
    }

    public interface Font
    {
        object Size { get; set; }
        object Bold { get; set; }
    }

    /// <summary>Excel itself: its workbooks, and the active sheet of the last one added.</summary>
    public class ApplicationClass : Application, Workbooks
    {
        private readonly List<WorkbookImpl> books = new List<WorkbookImpl>();

        public Workbooks Workbooks { get { return this; } }

        /// <summary>
        /// The Template argument is ignored, so every call gives a blank workbook with one sheet,
        /// whereas Excel builds the new workbook from the template or file it is given.
        /// </summary>
        Workbook Workbooks.Add(object Template)
        {
            var b = new WorkbookImpl();
            books.Add(b);
            return b;
        }

        private SheetImpl ActiveSheet
        {
            get
            {
                if (books.Count == 0) throw new InvalidOperationException("No workbook is open");
                return books[books.Count - 1].Sheets[0];
            }
        }

        public Range Cells { get { return ActiveSheet.Cells; } }

        /// <summary>In a new workbook the active cell is A1.</summary>
        public Range ActiveCell { get { return new RangeImpl(ActiveSheet, 1, 1, 1, 1); } }

        public Range get_Range(object Cell1, object Cell2) { return ActiveSheet.get_Range(Cell1, Cell2); }

        /// <summary>
        /// Quit here only drops the kept workbooks, without the save prompt Excel can show for
        /// unsaved ones.
        /// </summary>
        public void Quit() { books.Clear(); }
    }

    internal class WorkbookImpl : Workbook, Sheets
    {
        public readonly List<SheetImpl> Sheets = new List<SheetImpl>();

        public WorkbookImpl()
        {
            Sheets.Add(new SheetImpl("Sheet1"));
        }

        public Sheets Worksheets { get { return this; } }
        /// <summary>
        /// Saved is a plain flag here: edits never set it back to false as they do in Excel.
        /// </summary>
        public bool Saved { get; set; }

        object Sheets.this[object Index]
        {
            get
            {
                // Only a number is taken; a sheet name, which Excel also accepts, fails in
                // Convert.ToInt32.
                int i = Convert.ToInt32(Index);
                if (i < 1 || i > Sheets.Count) throw new ArgumentOutOfRangeException("Index");
                return Sheets[i - 1];
            }
        }

        public void SaveCopyAs(object Filename)
        {
            string path = Convert.ToString(Filename);
            if (string.IsNullOrEmpty(path)) throw new ArgumentException("Filename");
            // The format follows the extension here, while Excel's SaveCopyAs keeps the workbook's
            // own format.
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            WorkbookWriter.Write(this, path);
        }
    }

    internal class Format
    {
        public int R1, C1, R2, C2;
        public string Key;
        public object Value;
    }

    internal class SheetImpl : Worksheet
    {
        /// <summary>
        /// These are the .xls limits; a new Excel workbook has 1048576 rows by 16384 columns, so
        /// addresses past these bounds throw here.
        /// </summary>
        public const int MaxRow = 65536, MaxCol = 256;
        public readonly string Name;
        public readonly SortedDictionary<long, object> Values = new SortedDictionary<long, object>();
        public readonly List<int[]> Merges = new List<int[]>();
        public readonly List<Format> Formats = new List<Format>();
        public readonly List<int[]> AutoFitColumns = new List<int[]>();

        public SheetImpl(string name) { Name = name; }

        public static long Key(int r, int c) { return ((long)r << 16) | (uint)c; }

        public Range Cells { get { return new RangeImpl(this, 1, 1, MaxRow, MaxCol); } }

        public Range get_Range(object Cell1, object Cell2)
        {
            var a = Cell1 as RangeImpl;
            var b = (Cell2 as RangeImpl) ?? a;
            if (a == null) throw new ArgumentException("Cell1 must be a cell of this sheet");
            return new RangeImpl(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }
    }

    internal class RangeImpl : Range, Font
    {
        public readonly SheetImpl Sheet;
        public readonly int R1, C1, R2, C2;

        public RangeImpl(SheetImpl sheet, int r1, int c1, int r2, int c2)
        {
            if (r1 < 1 || c1 < 1 || r2 > SheetImpl.MaxRow || c2 > SheetImpl.MaxCol || r1 > r2 || c1 > c2)
                throw new ArgumentOutOfRangeException("range");
            Sheet = sheet; R1 = r1; C1 = c1; R2 = r2; C2 = c2;
        }

        private bool Single { get { return R1 == R2 && C1 == C2; } }

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = R1 + Convert.ToInt32(RowIndex) - 1, c = C1 + Convert.ToInt32(ColumnIndex) - 1;
                return new RangeImpl(Sheet, r, c, r, c);
            }
        }

        public object MergeCells
        {
            // Only an exact match of a recorded merge reads as merged; in Excel a cell inside a
            // merged area also reads True.
            get { return Sheet.Merges.Exists(m => m[0] == R1 && m[1] == C1 && m[2] == R2 && m[3] == C2); }
            set
            {
                Sheet.Merges.RemoveAll(m => m[0] == R1 && m[1] == C1 && m[2] == R2 && m[3] == C2);
                if (Convert.ToBoolean(value) && !Single) Sheet.Merges.Add(new[] { R1, C1, R2, C2 });
            }
        }

        /// <summary>A 2-D array fills the cells from the top-left; a single value fills every cell of the range.</summary>
        public object Value2
        {
            get
            {
                if (Single) return Get(R1, C1);
                var arr = (object[,])Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++) arr[r - R1 + 1, c - C1 + 1] = Get(r, c);
                return arr;
            }
            set
            {
                var arr = value as Array;
                if (arr != null && arr.Rank == 2)
                {
                    int lr = arr.GetLowerBound(0), lc = arr.GetLowerBound(1);
                    for (int r = R1; r <= R2; r++)
                        for (int c = C1; c <= C2; c++)
                        {
                            int i = lr + r - R1, j = lc + c - C1;
                            // Cells past the end of a smaller array are cleared here, where Excel
                            // fills them with #N/A.
                            Set(r, c, i <= arr.GetUpperBound(0) && j <= arr.GetUpperBound(1) ? arr.GetValue(i, j) : null);
                        }
                }
                else
                {
                    for (int r = R1; r <= R2; r++)
                        for (int c = C1; c <= C2; c++) Set(r, c, value);
                }
            }
        }

        /// <summary>Text is kept as the cell's value (formulas are not evaluated here).</summary>
        public object FormulaR1C1
        {
            get { return Get(R1, C1); }
            set { Value2 = value; }
        }

        public object HorizontalAlignment { get { return GetFormat("halign"); } set { AddFormat("halign", value); } }
        public object VerticalAlignment { get { return GetFormat("valign"); } set { AddFormat("valign", value); } }
        public Font Font { get { return this; } }
        object Font.Size { get { return GetFormat("size"); } set { AddFormat("size", value); } }
        object Font.Bold { get { return GetFormat("bold"); } set { AddFormat("bold", value); } }

        public Range EntireColumn { get { return new RangeImpl(Sheet, 1, C1, SheetImpl.MaxRow, C2); } }

        public object AutoFit()
        {
            // Widths are not measured here: the columns are only recorded and sized when the file
            // is written, while Excel fits them at once.
            Sheet.AutoFitColumns.Add(new[] { C1, C2 });
            return true;
        }

        private object Get(int r, int c)
        {
            object v;
            return Sheet.Values.TryGetValue(SheetImpl.Key(r, c), out v) ? v : null;
        }

        private void Set(int r, int c, object v)
        {
            if (v == null) Sheet.Values.Remove(SheetImpl.Key(r, c));
            else Sheet.Values[SheetImpl.Key(r, c)] = v;
        }

        private void AddFormat(string key, object value)
        {
            Sheet.Formats.Add(new Format { R1 = R1, C1 = C1, R2 = R2, C2 = C2, Key = key, Value = value });
        }

        /// <summary>
        /// An unset format reads as null here, where Excel gives its default, such as False for
        /// Bold.
        /// </summary>
        private object GetFormat(string key)
        {
            object v = null;
            foreach (Format f in Sheet.Formats)
                if (f.Key == key && f.R1 <= R1 && f.C1 <= C1 && f.R2 >= R1 && f.C2 >= C1) v = f.Value;
            return v;
        }
    }
}

