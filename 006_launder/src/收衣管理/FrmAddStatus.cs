/*
 * Both status tables are read from one XML file into ds, and the names from the table chosen by
 * is_default are shown in the list. Add and delete change only the list. Save replaces that
 * table's rows with the list and writes the whole DataSet back, so the other table is rewritten
 * from what was loaded. is_default must be set before Load, because Load sets the title from it
 * and TableName reads it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace launder.收衣管理
{
    /// <summary>
    /// Set states: edits the default (is_default true) or the usual garment states kept in
    /// DefaultStatus.xml beside the program, tables DefaultStatus and UsuallyStatus, name in the
    /// first column. F_Status reloads the list from that file after the dialog.
    /// </summary>
    public class FrmAddStatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is read through TableName at load and at save. Changing it in between would save
        /// the list into the other table.
        /// </summary>
        public bool is_default = true;
        private DataSet ds = new DataSet();
        private System.Windows.Forms.TextBox tb_status;
        private System.Windows.Forms.Button bt_add;
        private System.Windows.Forms.ListBox lb_status;
        private System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_esc;

        public FrmAddStatus()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.tb_status = new System.Windows.Forms.TextBox();
            this.bt_add = new System.Windows.Forms.Button();
            this.lb_status = new System.Windows.Forms.ListBox();
            this.bt_delete = new System.Windows.Forms.Button();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tb_status
            // 
            this.tb_status.Location = new System.Drawing.Point(12, 12);
            this.tb_status.Name = "tb_status";
            this.tb_status.Size = new System.Drawing.Size(180, 21);
            this.tb_status.TabIndex = 0;
            // 
            // bt_add
            // 
            this.bt_add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_add.Location = new System.Drawing.Point(204, 10);
            this.bt_add.Name = "bt_add";
            this.bt_add.Size = new System.Drawing.Size(75, 25);
            this.bt_add.TabIndex = 1;
            this.bt_add.Text = "添加";
            this.bt_add.Click += new System.EventHandler(this.bt_add_Click);
            // 
            // lb_status
            // 
            this.lb_status.ItemHeight = 12;
            this.lb_status.Location = new System.Drawing.Point(12, 44);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(180, 208);
            this.lb_status.TabIndex = 2;
            // 
            // bt_delete
            // 
            this.bt_delete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_delete.Location = new System.Drawing.Point(204, 44);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(75, 25);
            this.bt_delete.TabIndex = 3;
            this.bt_delete.Text = "删除";
            this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
            // 
            // bt_save
            // 
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_save.Location = new System.Drawing.Point(204, 190);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 25);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "保存";
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.Location = new System.Drawing.Point(204, 226);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(75, 25);
            this.bt_esc.TabIndex = 5;
            this.bt_esc.Text = "关闭";
            // 
            // FrmAddStatus
            // 
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(292, 264);
            this.Controls.Add(this.tb_status);
            this.Controls.Add(this.bt_add);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.bt_delete);
            this.Controls.Add(this.bt_save);
            this.Controls.Add(this.bt_esc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置状态";
            this.Load += new System.EventHandler(this.FrmAddStatus_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private string FilePath
        {
            get { return Application.StartupPath + "\\DefaultStatus.xml"; }
        }

        private string TableName
        {
            get { return is_default ? "DefaultStatus" : "UsuallyStatus"; }
        }

        private void FrmAddStatus_Load(object sender, EventArgs e)
        {
            this.Text = is_default ? "设置默认状态" : "设置常用状态";
            if (System.IO.File.Exists(FilePath))
            {
                // With XmlReadMode.Auto, an inline schema is used when present and inferred
                // otherwise.
                ds.ReadXml(FilePath, XmlReadMode.Auto);
            }
            // Both tables are ensured, not just the shown one, so each exists in ds with a first
            // column when the row loop below and bt_save_Click's row[0] use it.
            foreach (string name in new string[] { "DefaultStatus", "UsuallyStatus" })
            {
                if (!ds.Tables.Contains(name))
                {
                    ds.Tables.Add(name);
                }
                // A table read with no columns, such as an empty element, gets a name column so
                // that row[0] is valid.
                if (ds.Tables[name].Columns.Count == 0)
                {
                    ds.Tables[name].Columns.Add("name");
                }
            }
            foreach (DataRow row in ds.Tables[TableName].Rows)
            {
                lb_status.Items.Add(row[0].ToString());
            }
        }

        private void bt_add_Click(object sender, EventArgs e)
        {
            string name = tb_status.Text.Trim();
            // Empty and duplicate names are ignored silently. Contains compares the exact trimmed
            // string, so a difference in case or inner spaces makes a new entry.
            if (name == "" || lb_status.Items.Contains(name))
            {
                return;
            }
            lb_status.Items.Add(name);
            tb_status.ResetText();
        }

        private void bt_delete_Click(object sender, EventArgs e)
        {
            if (lb_status.SelectedIndex >= 0)
            {
                lb_status.Items.RemoveAt(lb_status.SelectedIndex);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            DataTable table = ds.Tables[TableName];
            // Rows are rebuilt in list order, so adds and deletes reach the table only here.
            // Closing without saving discards them.
            table.Rows.Clear();
            foreach (object item in lb_status.Items)
            {
                DataRow row = table.NewRow();
                row[0] = item.ToString();
                table.Rows.Add(row);
            }
            // This overwrites the file with both tables.
            ds.WriteXml(FilePath);
            MessageBox.Show("保存成功！", "系统提示");
        }
    }
}
