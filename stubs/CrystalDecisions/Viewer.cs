// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms), for
// the two forms that place it (F_PrintOtherShop, F_PrintXiaofei). A plain control holding the
// properties those forms set. Not part of the program.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private BorderStyle borderStyle = BorderStyle.None;

        public int ActiveViewIndex { get; set; }
        public bool DisplayGroupTree { get; set; }
        public string SelectionFormula { get; set; }
        public object ReportSource { get; set; }

        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, System.Drawing.SystemColors.ControlDark,
                    ButtonBorderStyle.Solid);
        }
    }
}
