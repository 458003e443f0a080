/*
 * Grid subclass that exposes the protected horizontal scroll bar through a public HScrollBar
 * property.
 */
using System.Windows.Forms;

namespace launder.财务管理
{
    public class myDataGrid : DataGrid
    {
        public ScrollBar HScrollBar
        {
            get
            {
                return this.HorizScrollBar;
            }
        }

        public myDataGrid()
        {
        }
    }
}
