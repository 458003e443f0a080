// Stand-in for the editable ListView control (namespace ListViewEx, class ListViewEx), written
// from its caller F_ShowClother: DoubleClickActivation, the SubItemClicked event
// (SubItemEventHandler, SubItemEventArgs.Item/SubItem), StartEditing(editor, item, subItem) and
// EndEditing(accept). A ListView in details view: a click (or a double click when
// DoubleClickActivation is set) on a cell raises SubItemClicked; StartEditing lays the given
// editor control over that cell; EndEditing copies the editor's text into the cell when accepted
// and hides the editor. Enter accepts, Escape cancels, leaving the editor accepts.
// Not part of the program.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEx
{
    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }
        public int SubItem { get; private set; }
    }

    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public class ListViewEx : ListView
    {
        private Control editor;
        private ListViewItem editItem;
        private int editSubItem;

        public ListViewEx()
        {
            FullRowSelect = true;
            View = View.Details;
        }

        /// <summary>Editing starts on a double click instead of a single click.</summary>
        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;

        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            var h = SubItemClicked;
            if (h != null) h(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!DoubleClickActivation && e.Button == MouseButtons.Left) RaiseAt(e.Location);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DoubleClickActivation) RaiseAt(PointToClient(Cursor.Position));
        }

        private void RaiseAt(Point p)
        {
            ListViewHitTestInfo hit = HitTest(p);
            if (hit.Item == null) return;
            int sub = hit.SubItem != null ? hit.Item.SubItems.IndexOf(hit.SubItem) : ColumnAt(p.X);
            if (sub < 0) return;
            OnSubItemClicked(new SubItemEventArgs(hit.Item, sub));
        }

        private int ColumnAt(int x)
        {
            int left = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                left += Columns[i].Width;
                if (x < left) return i;
            }
            return -1;
        }

        /// <summary>Lays the editor over the cell, fills it with the cell's text and focuses it.</summary>
        public void StartEditing(Control c, ListViewItem item, int subItem)
        {
            if (c == null || item == null) return;
            EndEditing(true);
            while (item.SubItems.Count <= subItem) item.SubItems.Add("");
            Rectangle cell = item.SubItems[subItem].Bounds;
            if (subItem == 0 && Columns.Count > 0) cell.Width = Columns[0].Width;
            Rectangle r = RectangleToScreen(cell);
            if (c.Parent != null) r = c.Parent.RectangleToClient(r);
            c.Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 20), c.Height);
            c.Text = item.SubItems[subItem].Text;
            editor = c;
            editItem = item;
            editSubItem = subItem;
            c.Visible = true;
            c.BringToFront();
            c.Focus();
            c.Leave += EditorLeave;
            c.KeyPress += EditorKeyPress;
        }

        /// <summary>Ends editing: with accept, the editor's text goes into the cell. The editor is hidden.</summary>
        public void EndEditing(bool AcceptChanges)
        {
            Control c = editor;
            if (c == null) return;
            editor = null;
            c.Leave -= EditorLeave;
            c.KeyPress -= EditorKeyPress;
            if (AcceptChanges && editItem != null && editSubItem < editItem.SubItems.Count)
                editItem.SubItems[editSubItem].Text = c.Text;
            editItem = null;
            c.Visible = false;
        }

        private void EditorLeave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return) { EndEditing(true); e.Handled = true; }
            else if (e.KeyChar == (char)Keys.Escape) { EndEditing(false); e.Handled = true; }
        }
    }
}
