/*
 * Code-behind for the form whose designer half builds two buttons, two checkboxes and a list view,
 * and routes the form's Load event and both button clicks to handlers here.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.新功能
{
    public partial class Frm_YiWuRate : Form
    {
        private local_class local_class = new local_class();

        public Frm_YiWuRate()
        {
            // Must run before the form is used, since it creates every control and subscribes the
            // Load and Click handlers below.
            InitializeComponent();
        }

        private void Frm_YiWuRate_Load(object sender, EventArgs e)
        {

        }

        private void bt_update_Click(object sender, EventArgs e)
        {

        }

        private void bt_update_zhuangtai_Click(object sender, EventArgs e)
        {

        }

        private void UpdateYiWuZhuangTai()
        {
        }
    }
}
