/*
 * Sets up a Windows Forms form with three helper objects, empty string fields and twelve empty
 * DataSets, all created when the form is built. The constructor builds the designer controls, then
 * walks the whole control tree and gives each DataGrid it finds an extra table style. Dispose
 * frees the designer components before the base form.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace launder.财务管理
{
    public partial class F_zhicu : Form
    {
        private launder.launder_class.Finance finance = new launder.launder_class.Finance();
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private launder.launder_class.Caiwu caiwu = new launder.launder_class.Caiwu();

        /// <summary>
        /// These string fields all start as empty strings, not null.
        /// </summary>
        string dianming = "";
        string roadname = "";
        string bigint = "";
        string code = "";
        string danwei = "";
        string id = "";
        string itemnamegjlq = "";
        string codeHCLQ = "";
        string danweiHCLQ = "";
        string permoneyHCLQ = "";
        string itemnameHCLQ = "";
        string idHCLQ = "";
        string lingcodeHCLQ = "";
        string lingnummberHCLQ = "";

        /// <summary>
        /// Each DataSet exists from construction and holds no tables until code fills it.
        /// </summary>
        DataSet dataSet1 = new DataSet();
        DataSet dataSet2 = new DataSet();
        DataSet dataSet2GH = new DataSet();
        DataSet dataSet1GH = new DataSet();
        DataSet dataSet1SBBS = new DataSet();
        DataSet dataSet2SBBS = new DataSet();
        DataSet dataSet1SBMC = new DataSet();
        DataSet dataSet2SBMC = new DataSet();
        DataSet dataSet1HCLQ = new DataSet();
        DataSet dataSet2HCLQ = new DataSet();
        DataSet dataSet2GZMC = new DataSet();
        DataSet dataSet1GZMC = new DataSet();
        public F_zhicu()
        {
            // This must run first, because the walk below only finds controls it created.
            InitializeComponent();
            // Each grid is first bound to an empty table of no name, then to its list. Under Mono
            // that first binding clears the columns of the grid's current table style, so each grid
            // gets an empty style of no name for it.
            var controls = new System.Collections.Generic.Stack<Control>(new Control[] { this });
            // The explicit stack gives a walk without recursion, and every child is pushed, so
            // grids inside nested containers are reached too.
            while (controls.Count > 0)
                foreach (Control c in controls.Pop().Controls)
                {
                    controls.Push(c);
                    // This adds a style and leaves any existing styles in place.
                    if (c is DataGrid) ((DataGrid)c).TableStyles.Add(new DataGridTableStyle());
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // This runs whether disposing is true or false.
            base.Dispose(disposing);
        }
    }
}
