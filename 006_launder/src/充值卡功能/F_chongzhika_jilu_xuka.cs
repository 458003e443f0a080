/*
 * Shows the records of table t_waidianxuka in a read-only grid on a fixed tool window. The
 * constructor's InitializeComponent builds several designer data sets, but only dataSet3 is linked
 * to dataGrid3 and to its table style. When the form loads, that set is replaced by a query result
 * and the grid is rebound to it. Because Load uses fields that InitializeComponent creates, the
 * constructor call must come first.
 */
namespace launder.充值卡功能
{
    using launder.launder_class;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Read-only list of card top-ups. Each time the form loads, it fills dataGrid3 with every row
    /// of t_waidianxuka.
    /// </summary>
    public class F_chongzhika_jilu_xuka : Form
    {
        public DataTable dataTable2;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private Button button4;
        private TabControl tabControl1;
        public DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        public DataSet dataSet2;
        public DataSet dataSet1;
        private TabPage tabPage3;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataGridTextBoxColumn dataGridTextBoxColumn14;
        private DataGridTextBoxColumn dataGridTextBoxColumn15;
        private DataGridTextBoxColumn dataGridTextBoxColumn16;
        private DataGridTextBoxColumn dataGridTextBoxColumn17;
        private DataGridTextBoxColumn dataGridTextBoxColumn18;
        private DataGridTextBoxColumn dataGridTextBoxColumn19;
        private DataGridTextBoxColumn dataGridTextBoxColumn20;
        private DataGridTextBoxColumn dataGridTextBoxColumn21;
        public DataGrid dataGrid3;
        public DataTable dataTable3;
        /// <summary>
        /// Each form instance has its own helper, and Load only calls its p_dataset method with the
        /// SQL text and the table name "t_waidianxuka".
        /// </summary>
        private launder_class.local_class local_class = new launder_class.local_class();
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private Container components = null;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        /// <summary>
        /// This style holds eight text columns of width 120, which adds up to 960 pixels plus a
        /// 15-pixel row header. That is wider than the 784-pixel (0x310) grid, so the grid scrolls
        /// sideways.
        /// </summary>
        private DataGridTableStyle dataGridTableStyle3;
        /// <summary>
        /// Load swaps in a new DataSet, so any reference to the old set taken before loading no
        /// longer matches what the grid shows.
        /// </summary>
        public DataSet dataSet3;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        public DataTable dataTable4;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
        private DataColumn dataColumn33;
        private DataColumn dataColumn34;
        private DataColumn dataColumn35;
        public DataSet dataSet4;
        private DataColumn dataColumn36;
        private DataGridTextBoxColumn dataGridTextBoxColumn22;
        private DataGridTextBoxColumn dataGridTextBoxColumn23;
        private DataGridTextBoxColumn dataGridTextBoxColumn24;
        private DataGridTextBoxColumn dataGridTextBoxColumn25;
        private DataGridTextBoxColumn dataGridTextBoxColumn26;
        private DataGridTextBoxColumn dataGridTextBoxColumn27;
        private DataGridTextBoxColumn dataGridTextBoxColumn28;
        private DataGridTableStyle dataGridTableStyle4;

        public F_chongzhika_jilu_xuka()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// With components always null, only base.Dispose releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// WinForms raises Load once per form instance, before the form is first shown, so this
        /// query runs only once per opening. To see fresh rows, a new instance is needed.
        /// </summary>
        private void F_chongzhika_jilu_Load(object sender, EventArgs e)
        {
            // This clears the designer-built set that the grid is bound to at start. The query
            // result then replaces dataSet3 entirely, so the grid ends up bound to the new set.
            this.dataSet3.Clear();
            // "select *" also returns ka_type, which the table style leaves out, so that column
            // stays hidden.
            string sqlstr = "select * from t_waidianxuka";
            this.dataSet3 = this.local_class.p_dataset(sqlstr, "t_waidianxuka");
            // dataGridTableStyle3 has MappingName "t_waidianxuka", so its headers, widths and
            // column choice apply only if the returned table has that name. Otherwise the grid
            // shows raw column names.
            this.dataGrid3.DataSource = this.dataSet3.Tables[0].DefaultView;
        }

        /// <summary>
        /// button4 is also the CancelButton, so Esc lands here too. Close() is what shuts the form
        /// when it was opened with Show rather than ShowDialog.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout at the
        /// end, so bindings and layout are applied once, after all properties are set. The sizes
        /// are in hex. ClientSize 0x31a by 0x240 is 794 by 576. The tab control fills 792 by 528
        /// starting at y=2, and the 38-pixel-high button at y=536 ends at 574, just inside the
        /// client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataTable2 = new DataTable();
            this.dataColumn9 = new DataColumn();
            this.dataColumn10 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn12 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn14 = new DataColumn();
            this.dataColumn15 = new DataColumn();
            this.dataColumn16 = new DataColumn();
            this.dataColumn17 = new DataColumn();
            this.button4 = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage3 = new TabPage();
            this.dataGrid3 = new DataGrid();
            this.dataTable3 = new DataTable();
            this.dataColumn20 = new DataColumn();
            this.dataColumn21 = new DataColumn();
            this.dataColumn22 = new DataColumn();
            this.dataColumn23 = new DataColumn();
            this.dataColumn24 = new DataColumn();
            this.dataColumn25 = new DataColumn();
            this.dataColumn18 = new DataColumn();
            this.dataColumn26 = new DataColumn();
            this.dataColumn19 = new DataColumn();
            this.dataGridTableStyle3 = new DataGridTableStyle();
            this.dataGridTextBoxColumn14 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn15 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn16 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn17 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn18 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn19 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn20 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn21 = new DataGridTextBoxColumn();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.dataColumn8 = new DataColumn();
            this.dataTable4 = new DataTable();
            this.dataColumn29 = new DataColumn();
            this.dataColumn30 = new DataColumn();
            this.dataColumn31 = new DataColumn();
            this.dataColumn32 = new DataColumn();
            this.dataColumn33 = new DataColumn();
            this.dataColumn34 = new DataColumn();
            this.dataColumn27 = new DataColumn();
            this.dataColumn35 = new DataColumn();
            this.dataColumn28 = new DataColumn();
            this.dataColumn36 = new DataColumn();
            this.dataSet2 = new DataSet();
            this.dataSet1 = new DataSet();
            this.dataSet3 = new DataSet();
            this.dataSet4 = new DataSet();
            this.dataGridTextBoxColumn22 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn23 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn24 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn25 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn26 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn27 = new DataGridTextBoxColumn();
            this.dataGridTextBoxColumn28 = new DataGridTextBoxColumn();
            this.dataGridTableStyle4 = new DataGridTableStyle();
            this.dataTable2.BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.dataGrid3.BeginInit();
            this.dataTable3.BeginInit();
            this.dataTable1.BeginInit();
            this.dataTable4.BeginInit();
            this.dataSet2.BeginInit();
            this.dataSet1.BeginInit();
            this.dataSet3.BeginInit();
            this.dataSet4.BeginInit();
            this.SuspendLayout();
            this.dataTable2.Columns.AddRange(new DataColumn[] { this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12, this.dataColumn13, this.dataColumn14, this.dataColumn15, this.dataColumn16, this.dataColumn17 });
            this.dataTable2.TableName = "t_waidianbanka";
            this.dataColumn9.ColumnName = "kahao";
            this.dataColumn10.ColumnName = "huiyuan_name";
            this.dataColumn11.ColumnName = "phone";
            this.dataColumn12.ColumnName = "ka_name";
            this.dataColumn13.ColumnName = "ka_type";
            this.dataColumn14.ColumnName = "chongzhi";
            this.dataColumn15.ColumnName = "zengkuan";
            this.dataColumn16.ColumnName = "chongzhi_date";
            this.dataColumn17.ColumnName = "chongzhi_fukuan_type";
            this.button4.BackColor = Color.White;
            this.button4.DialogResult = DialogResult.Cancel;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.ForeColor = SystemColors.Highlight;
            this.button4.Location = new Point(0x165, 0x218);
            this.button4.Name = "button4";
            this.button4.Size = new Size(80, 0x26);
            this.button4.TabIndex = 0x15;
            this.button4.Text = "退出";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tabControl1.Location = new Point(0, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x318, 0x210);
            this.tabControl1.TabIndex = 0x13;
            this.tabPage3.BackColor = SystemColors.Highlight;
            this.tabPage3.Controls.Add(this.dataGrid3);
            this.tabPage3.Location = new Point(4, 0x19);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(0x310, 499);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "卡充值记录";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.dataGrid3.BackgroundColor = Color.White;
            this.dataGrid3.CaptionVisible = false;
            this.dataGrid3.DataMember = "";
            this.dataGrid3.DataSource = this.dataTable3;
            this.dataGrid3.Dock = DockStyle.Fill;
            this.dataGrid3.Font = new Font("宋体", 15f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.dataGrid3.HeaderForeColor = SystemColors.ControlText;
            this.dataGrid3.Location = new Point(0, 0);
            this.dataGrid3.Name = "dataGrid3";
            this.dataGrid3.ReadOnly = true;
            this.dataGrid3.RowHeaderWidth = 15;
            this.dataGrid3.Size = new Size(0x310, 499);
            this.dataGrid3.TabIndex = 2;
            this.dataGrid3.TableStyles.AddRange(new DataGridTableStyle[] { this.dataGridTableStyle3 });
            this.dataTable3.Columns.AddRange(new DataColumn[] { this.dataColumn20, this.dataColumn21, this.dataColumn22, this.dataColumn23, this.dataColumn24, this.dataColumn25, this.dataColumn18, this.dataColumn26, this.dataColumn19 });
            this.dataTable3.TableName = "t_waidianxuka";
            this.dataColumn20.ColumnName = "kahao";
            this.dataColumn21.ColumnName = "huiyuan_name";
            this.dataColumn22.ColumnName = "phone";
            this.dataColumn23.ColumnName = "ka_name";
            this.dataColumn24.ColumnName = "ka_type";
            this.dataColumn25.ColumnName = "chongzhi";
            this.dataColumn18.ColumnName = "zengkuan";
            this.dataColumn26.ColumnName = "chongzhi_date";
            this.dataColumn19.ColumnName = "chongzhi_fukuan_type";
            this.dataGridTableStyle3.DataGrid = this.dataGrid3;
            this.dataGridTableStyle3.GridColumnStyles.AddRange(new DataGridColumnStyle[] { this.dataGridTextBoxColumn14, this.dataGridTextBoxColumn15, this.dataGridTextBoxColumn16, this.dataGridTextBoxColumn17, this.dataGridTextBoxColumn18, this.dataGridTextBoxColumn19, this.dataGridTextBoxColumn20, this.dataGridTextBoxColumn21 });
            this.dataGridTableStyle3.HeaderForeColor = SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "t_waidianxuka";
            this.dataGridTableStyle3.RowHeaderWidth = 15;
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.HeaderText = "会员卡号";
            this.dataGridTextBoxColumn14.MappingName = "kahao";
            this.dataGridTextBoxColumn14.Width = 120;
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.HeaderText = "会员姓名";
            this.dataGridTextBoxColumn15.MappingName = "huiyuan_name";
            this.dataGridTextBoxColumn15.Width = 120;
            this.dataGridTextBoxColumn16.Format = "";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "会员电话";
            this.dataGridTextBoxColumn16.MappingName = "phone";
            this.dataGridTextBoxColumn16.Width = 120;
            this.dataGridTextBoxColumn17.Format = "";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "会员卡名";
            this.dataGridTextBoxColumn17.MappingName = "ka_name";
            this.dataGridTextBoxColumn17.Width = 120;
            this.dataGridTextBoxColumn18.Format = "";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "充值金额";
            this.dataGridTextBoxColumn18.MappingName = "chongzhi";
            this.dataGridTextBoxColumn18.Width = 120;
            this.dataGridTextBoxColumn19.Format = "";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "赠款金额";
            this.dataGridTextBoxColumn19.MappingName = "zengkuan";
            this.dataGridTextBoxColumn19.Width = 120;
            this.dataGridTextBoxColumn20.Format = "";
            this.dataGridTextBoxColumn20.FormatInfo = null;
            this.dataGridTextBoxColumn20.HeaderText = "充值日期";
            this.dataGridTextBoxColumn20.MappingName = "chongzhi_date";
            this.dataGridTextBoxColumn20.Width = 120;
            this.dataGridTextBoxColumn21.Format = "";
            this.dataGridTextBoxColumn21.FormatInfo = null;
            this.dataGridTextBoxColumn21.HeaderText = "付款方式";
            this.dataGridTextBoxColumn21.MappingName = "chongzhi_fukuan_type";
            this.dataGridTextBoxColumn21.Width = 120;
            this.dataTable1.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn6, this.dataColumn7, this.dataColumn8 });
            this.dataTable1.TableName = "t_chongzhi_card_jilu";
            this.dataColumn1.ColumnName = "CardID";
            this.dataColumn2.ColumnName = "CardName";
            this.dataColumn3.ColumnName = "CardEnterpriseName";
            this.dataColumn4.ColumnName = "CardEnterpriseCode";
            this.dataColumn5.ColumnName = "CardAmount";
            this.dataColumn6.ColumnName = "CardAmountGive";
            this.dataColumn7.ColumnName = "CardPublishDataTime";
            this.dataColumn8.ColumnName = "CardPublishStaff";
            this.dataTable4.Columns.AddRange(new DataColumn[] { this.dataColumn29, this.dataColumn30, this.dataColumn31, this.dataColumn32, this.dataColumn33, this.dataColumn34, this.dataColumn27, this.dataColumn35, this.dataColumn28, this.dataColumn36 });
            this.dataTable4.TableName = "t_waidiantuika";
            this.dataColumn29.ColumnName = "kahao";
            this.dataColumn30.ColumnName = "huiyuan_name";
            this.dataColumn31.ColumnName = "phone";
            this.dataColumn32.ColumnName = "ka_name";
            this.dataColumn33.ColumnName = "ka_type";
            this.dataColumn34.ColumnName = "chongzhi";
            this.dataColumn27.ColumnName = "zengkuan";
            this.dataColumn35.ColumnName = "chongzhi_date";
            this.dataColumn28.ColumnName = "chongzhi_fukuan_type";
            this.dataColumn36.ColumnName = "kaneiyue";
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet2.Tables.AddRange(new DataTable[] { this.dataTable2 });
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dataTable1 });
            this.dataSet3.DataSetName = "NewDataSet";
            this.dataSet3.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet3.Tables.AddRange(new DataTable[] { this.dataTable3 });
            this.dataSet4.DataSetName = "NewDataSet";
            this.dataSet4.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet4.Tables.AddRange(new DataTable[] { this.dataTable4 });
            this.dataGridTextBoxColumn22.Format = "";
            this.dataGridTextBoxColumn22.FormatInfo = null;
            this.dataGridTextBoxColumn22.HeaderText = "会员卡号";
            this.dataGridTextBoxColumn22.MappingName = "kahao";
            this.dataGridTextBoxColumn22.Width = 120;
            this.dataGridTextBoxColumn23.Format = "";
            this.dataGridTextBoxColumn23.FormatInfo = null;
            this.dataGridTextBoxColumn23.HeaderText = "会员姓名";
            this.dataGridTextBoxColumn23.MappingName = "huiyuan_name";
            this.dataGridTextBoxColumn23.Width = 120;
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.HeaderText = "会员电话";
            this.dataGridTextBoxColumn24.MappingName = "phone";
            this.dataGridTextBoxColumn24.Width = 120;
            this.dataGridTextBoxColumn25.Format = "";
            this.dataGridTextBoxColumn25.FormatInfo = null;
            this.dataGridTextBoxColumn25.HeaderText = "会员卡名";
            this.dataGridTextBoxColumn25.MappingName = "ka_name";
            this.dataGridTextBoxColumn25.Width = 120;
            this.dataGridTextBoxColumn26.Format = "";
            this.dataGridTextBoxColumn26.FormatInfo = null;
            this.dataGridTextBoxColumn26.HeaderText = "卡内余额";
            this.dataGridTextBoxColumn26.MappingName = "chongzhi";
            this.dataGridTextBoxColumn26.Width = 120;
            this.dataGridTextBoxColumn27.Format = "";
            this.dataGridTextBoxColumn27.FormatInfo = null;
            this.dataGridTextBoxColumn27.HeaderText = "赠款金额";
            this.dataGridTextBoxColumn27.MappingName = "zengkuan";
            this.dataGridTextBoxColumn27.Width = 120;
            this.dataGridTextBoxColumn28.Format = "";
            this.dataGridTextBoxColumn28.FormatInfo = null;
            this.dataGridTextBoxColumn28.HeaderText = "退卡日期";
            this.dataGridTextBoxColumn28.MappingName = "chongzhi_date";
            this.dataGridTextBoxColumn28.Width = 120;
            this.dataGridTableStyle4.DataGrid = null;
            this.dataGridTableStyle4.HeaderForeColor = SystemColors.ControlText;
            this.dataGridTableStyle4.MappingName = "t_waidiantuika";
            this.dataGridTableStyle4.RowHeaderWidth = 15;
            base.AutoScaleBaseSize = new Size(6, 14);
            this.BackColor = Color.White;
            base.CancelButton = this.button4;
            base.ClientSize = new Size(0x31a, 0x240);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button4);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = "F_chongzhika_jilu_xuka";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "卡充值记录";
            base.Load += new EventHandler(this.F_chongzhika_jilu_Load);
            this.dataTable2.EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.dataGrid3.EndInit();
            this.dataTable3.EndInit();
            this.dataTable1.EndInit();
            this.dataTable4.EndInit();
            this.dataSet2.EndInit();
            this.dataSet1.EndInit();
            this.dataSet3.EndInit();
            this.dataSet4.EndInit();
            this.ResumeLayout(false);
        }
    }
}
