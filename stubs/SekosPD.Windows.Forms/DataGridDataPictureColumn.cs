// Stand-in for the DataGrid picture column (namespace SekosPD.Windows.Forms), for its
// caller F_ClothesPrice: DataGridDataPictureColumn (placed by the designer with HeaderText,
// MappingName, NullText, Width) and the static list DataPicture.order_ids, which the form clears
// and then reads as "order_id||picture path" entries. The column paints the picture held in its
// cell (image bytes, or a file path); a double click on one of its cells lets the user pick a
// picture file, which then shows in the cell and is recorded in DataPicture.order_ids with the
// row's order_id. Not part of the program.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SekosPD.Windows.Forms
{
    public static class DataPicture
    {
        /// <summary>Pictures picked in a picture column: "order_id||path" per pick.</summary>
        public static ArrayList order_ids = new ArrayList();
    }

    public class DataGridDataPictureColumn : DataGridColumnStyle
    {
        private DataGrid hooked;

        protected override void Abort(int rowNum) { }

        protected override bool Commit(CurrencyManager dataSource, int rowNum) { return true; }

        /// <summary>Nothing is typed into a picture cell; this only listens for the grid's double click.</summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
            string displayText, bool cellIsVisible)
        {
            DataGrid grid = DataGridTableStyle != null ? DataGridTableStyle.DataGrid : null;
            if (grid != null && grid != hooked)
            {
                if (hooked != null) hooked.DoubleClick -= GridDoubleClick;
                hooked = grid;
                grid.DoubleClick += GridDoubleClick;
            }
        }

        private void GridDoubleClick(object sender, EventArgs e)
        {
            var grid = (DataGrid)sender;
            if (ReadOnly || grid.ReadOnly) return;
            DataGrid.HitTestInfo hit = grid.HitTest(grid.PointToClient(Cursor.Position));
            if (hit.Type != DataGrid.HitTestType.Cell) return;
            if (hit.Column < 0 || hit.Column >= DataGridTableStyle.GridColumnStyles.Count
                || DataGridTableStyle.GridColumnStyles[hit.Column] != this) return;
            var cm = (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
            if (hit.Row >= cm.Count) return;
            var row = cm.List[hit.Row] as DataRowView;
            if (row == null) return;
            using (var dlg = new OpenFileDialog())
            {
                dlg.Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All files|*.*";
                if (dlg.ShowDialog(grid) != DialogResult.OK) return;
                row.Row[MappingName] = File.ReadAllBytes(dlg.FileName);
                object id = row.Row.Table.Columns.Contains("order_id") ? row.Row["order_id"] : null;
                DataPicture.order_ids.Add(Convert.ToString(id) + "||" + dlg.FileName);
                grid.Invalidate();
            }
        }

        protected override int GetMinimumHeight() { return 16; }

        protected override int GetPreferredHeight(Graphics g, object value) { return 48; }

        protected override Size GetPreferredSize(Graphics g, object value) { return new Size(48, 48); }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            g.FillRectangle(SystemBrushes.Window, bounds);
            object value = GetColumnValueAtRow(source, rowNum);
            using (Image img = Load(value))
            {
                if (img == null)
                {
                    if (!string.IsNullOrEmpty(NullText))
                        g.DrawString(NullText, DataGridTableStyle.DataGrid.Font, SystemBrushes.WindowText, bounds);
                    return;
                }
                float scale = Math.Min((float)bounds.Width / img.Width, (float)bounds.Height / img.Height);
                int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                g.DrawImage(img, bounds.X + (bounds.Width - w) / 2, bounds.Y + (bounds.Height - h) / 2, w, h);
            }
        }

        private static Image Load(object value)
        {
            try
            {
                var bytes = value as byte[];
                if (bytes != null && bytes.Length > 0)
                    using (var ms = new MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms));
                var path = value as string;
                if (!string.IsNullOrEmpty(path) && File.Exists(path)) return Image.FromFile(path);
            }
            catch (ArgumentException) { }
            catch (IOException) { }
            return null;
        }
    }
}
