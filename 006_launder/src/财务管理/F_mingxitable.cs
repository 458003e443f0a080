/*
 * Shows the cash journal table t_mingxitable one page at a time in a read-only grid, with each
 * amount split into one narrow column per digit. Load fetches the first page and the row count,
 * then builds the column layout and a list of grouped headers. Paint draws each group caption over
 * the grid caption bar. The page buttons and the Up and Down keys move currentIndex by pageSize
 * and refill the same table from the stored adapter. Scroll forces a repaint so the painted
 * captions are redrawn.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace launder.财务管理
{
    /// <summary>
    /// 现金流水帐
    /// </summary>
    public class F_mingxitable : Form
    {
        private DataSet dataSet1;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private ArrayList topHeaderColumns;
        private DataGrid dataGrid1;
        private Button button1;
        private Button button2;
        private SqlDataAdapter da;
        private Button button3;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        /// <summary>
        /// Zero-based offset of the first row on the current page; together with pageSize it picks
        /// which rows Fill keeps.
        /// </summary>
        private int currentIndex = 0;
        private int pageSize = 26;
        /// <summary>
        /// Row count taken once at load; next-page clamping compares against it.
        /// </summary>
        private int totalRecords = 0;
        private Container components = null;

        public F_mingxitable()
        {
            InitializeComponent();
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
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataSet1 = new DataSet();
            this.dataGrid1 = new DataGrid();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            ((ISupportInitialize)(this.dataTable1)).BeginInit();
            ((ISupportInitialize)(this.dataSet1)).BeginInit();
            ((ISupportInitialize)(this.dataGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
                this.dataColumn1,
                this.dataColumn2,
                this.dataColumn3,
                this.dataColumn4,
                this.dataColumn5});
            this.dataTable1.TableName = "t_mingxitable";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "addyear";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "addmonth";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "addday";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "pzi";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "phao";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new DataTable[] {
                this.dataTable1});
            // 
            // dataGrid1
            // 
            this.dataGrid1.AlternatingBackColor = SystemColors.MenuText;
            this.dataGrid1.BackColor = SystemColors.MenuText;
            this.dataGrid1.BackgroundColor = SystemColors.Info;
            this.dataGrid1.CaptionBackColor = SystemColors.Control;
            this.dataGrid1.CaptionForeColor = SystemColors.ControlText;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1.HeaderFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1.HeaderForeColor = Color.White;
            this.dataGrid1.Location = new Point(0, 0);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.PreferredColumnWidth = 15;
            this.dataGrid1.ReadOnly = true;
            this.dataGrid1.Size = new Size(790, 528);
            this.dataGrid1.TabIndex = 0;
            this.dataGrid1.Paint += new PaintEventHandler(this.dataGrid1_Paint);
            this.dataGrid1.Scroll += new EventHandler(this.dataGrid1_Scroll);
            // 
            // button1
            // 
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new Point(560, 536);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "退出";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new Point(352, 536);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 35);
            this.button2.TabIndex = 2;
            this.button2.Text = "下页";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = FlatStyle.Popup;
            this.button3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new Point(176, 536);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 35);
            this.button3.TabIndex = 3;
            this.button3.Text = "上页";
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // F_mingxitable
            // 
            this.AutoScaleBaseSize = new Size(6, 14);
            this.BackColor = SystemColors.Highlight;
            this.CancelButton = this.button1;
            this.ClientSize = new Size(794, 576);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGrid1);
            this.ForeColor = SystemColors.ControlLightLight;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "F_mingxitable";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "现金流水帐";
            this.Load += new EventHandler(this.F_mingxitable_Load);
            this.Closed += new EventHandler(this.F_mingxitable_Closed);
            this.KeyDown += new KeyEventHandler(this.F_mingxitable_KeyDown);
            ((ISupportInitialize)(this.dataTable1)).EndInit();
            ((ISupportInitialize)(this.dataSet1)).EndInit();
            ((ISupportInitialize)(this.dataGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        private void F_mingxitable_Load(object sender, EventArgs e)
        {
            dataGrid1.CaptionVisible = true;
            dataGrid1.CaptionText = "";
            // The connection string comes from the ConnectionString application setting.
            SqlConnection conn = new SqlConnection(ConfigurationSettings.AppSettings["ConnectionString"]);
            try
            {
                conn.Open();
                // Kept in a field so the page handlers can refill with the same query; ordering by
                // id keeps page contents stable. Fill opens and closes the connection itself when
                // it is closed, so later refills work after conn.Close.
                da = new SqlDataAdapter("select * from t_mingxitable order by id", conn);
                // Keeps only rows currentIndex to currentIndex+pageSize-1 of the result, rows 0 to
                // 25 on first load.
                da.Fill(dataSet1, currentIndex, pageSize, "t_mingxitable");
                SqlCommand countCommand = new SqlCommand("SELECT Count(*) FROM t_mingxitable", conn);
                totalRecords = (int)countCommand.ExecuteScalar();
                conn.Close();
                dataGrid1.DataSource = dataSet1;
                dataGrid1.DataMember = "t_mingxitable";
            }
            catch (Exception ex)
            {
                // After an error the method still builds the column layout below.
                MessageBox.Show(ex.ToString());
            }

            // 金额按位分列：十亿千百十万千百十元角分
            string[] digitHeaders = { "十", "亿", "千", "百", "十", "万", "千", "百", "十", "元", "角", "分" };

            DataGridTableStyle tableStyle = new DataGridTableStyle();
            tableStyle.RowHeaderWidth = 10;
            DataGridTextBoxColumn yearColumn = AddColumn(tableStyle, "addyear", "年", 50);
            DataGridTextBoxColumn monthColumn = AddColumn(tableStyle, "addmonth", "月", 30);
            DataGridTextBoxColumn dayColumn = AddColumn(tableStyle, "addday", "日", 30);
            DataGridTextBoxColumn voucherWordColumn = AddColumn(tableStyle, "pzi", "字", 20);
            DataGridTextBoxColumn voucherNumberColumn = AddColumn(tableStyle, "phao", "号", 20);
            DataGridTextBoxColumn contentColumn = AddColumn(tableStyle, "content", "摘要", 80);
            // Each call adds twelve 15-pixel columns and returns their combined width, 12 × 15 =
            // 180.
            int debitWidth = AddDigitColumns(tableStyle, "j", digitHeaders);
            int creditWidth = AddDigitColumns(tableStyle, "d", digitHeaders);
            int balanceWidth = AddDigitColumns(tableStyle, "y", digitHeaders);
            // Must equal the table name or the grid ignores this style.
            tableStyle.MappingName = "t_mingxitable";
            dataGrid1.TableStyles.Add(tableStyle);

            // Paint places captions only from each Width, added left to right, so this list must
            // follow the column order.
            topHeaderColumns = new ArrayList();
            // Date group width is 50 + 30 + 30 = 110.
            topHeaderColumns.Add(CreateTopHeader("录入日期", 0, 3, yearColumn.Width + monthColumn.Width + dayColumn.Width));
            topHeaderColumns.Add(CreateTopHeader("凭证", 3, 2, voucherWordColumn.Width + voucherNumberColumn.Width));
            topHeaderColumns.Add(CreateTopHeader("摘要", 5, 1, contentColumn.Width));
            topHeaderColumns.Add(CreateTopHeader("借方", 6, 12, debitWidth));
            topHeaderColumns.Add(CreateTopHeader("贷方", 19, 12, creditWidth));
            topHeaderColumns.Add(CreateTopHeader("余额", 32, 12, balanceWidth));
        }

        private DataGridTextBoxColumn AddColumn(DataGridTableStyle tableStyle, string mappingName, string headerText, int width)
        {
            DataGridTextBoxColumn column = new DataGridTextBoxColumn();
            column.MappingName = mappingName;
            column.HeaderText = headerText;
            column.Width = width;
            column.Alignment = HorizontalAlignment.Center;
            column.WidthChanged += new EventHandler(column_WidthChanged);
            tableStyle.GridColumnStyles.Add(column);
            return column;
        }

        private int AddDigitColumns(DataGridTableStyle tableStyle, string prefix, string[] headers)
        {
            int totalWidth = 0;
            for (int index = 0; index < headers.Length; index++)
            {
                // Mapping names are the prefix plus 1 to 12, e.g. j1 to j12.
                DataGridTextBoxColumn column = AddColumn(tableStyle, prefix + (index + 1), headers[index], 15);
                totalWidth += column.Width;
            }
            return totalWidth;
        }

        private example.TopHeaderColumn CreateTopHeader(string caption, int firstColumn, int columnCount, int width)
        {
            example.TopHeaderColumn header = new example.TopHeaderColumn();
            header.Caption = caption;
            // Records consecutive column indexes, e.g. firstColumn 3 with count 2 gives 3 and 4.
            for (int index = firstColumn; index < firstColumn + columnCount; index++)
            {
                header.ColumnCollection.Add(index);
            }
            header.Width = width;
            return header;
        }

        private void dataGrid1_Paint(object sender, PaintEventArgs e)
        {
            int captionLeft = 0;
            // Starts after the row header so the first group lines up with the first data column.
            int columnLeft = dataGrid1.TableStyles[0].RowHeaderWidth;
            foreach (object item in topHeaderColumns)
            {
                example.TopHeaderColumn header = (example.TopHeaderColumn)item;
                // Centres the caption in its group: for the 110-pixel date group and a 56-pixel
                // caption, left = 10 + (110 − 56) / 2 = 37.
                captionLeft = columnLeft + (header.Width - Convert.ToInt32(e.Graphics.MeasureString(header.Caption, dataGrid1.CaptionFont).Width)) / 2;
                e.Graphics.DrawString(header.Caption, dataGrid1.CaptionFont, new SolidBrush(dataGrid1.CaptionForeColor), captionLeft, 0f);
                // Draws a 2-pixel separator at the group's left edge, across the full grid height.
                if (captionLeft > 0)
                    e.Graphics.DrawLine(new Pen(Color.Black, 2f), columnLeft - 1, 0, columnLeft - 1, dataGrid1.Height);
                columnLeft += header.Width;
            }
            // Closes the last group with a separator at its right edge.
            if (captionLeft < dataGrid1.Width)
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), columnLeft - 1, 0, columnLeft - 1, dataGrid1.Height);
        }

        private void column_WidthChanged(object sender, EventArgs e)
        {
        }

        private void dataGrid1_Scroll(object sender, EventArgs e)
        {
            // A full repaint makes Paint redraw the captions after scrolling.
            dataGrid1.Refresh();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // If the new offset reaches totalRecords, it steps back and reloads the last page;
            // with 60 rows, going from 52 to 78 returns to 52.
            currentIndex += pageSize;
            if (!(currentIndex < totalRecords))
                currentIndex -= pageSize;
            // Cleared first, otherwise the new rows would be added after the old page's rows.
            dataSet1.Tables["t_mingxitable"].Clear();
            da.Fill(dataSet1, currentIndex, pageSize, "t_mingxitable");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Clamped at 0, so on the first page this reloads the same rows.
            currentIndex -= pageSize;
            if (currentIndex < 0)
                currentIndex = 0;
            dataSet1.Tables["t_mingxitable"].Clear();
            da.Fill(dataSet1, currentIndex, pageSize, "t_mingxitable");
        }

        private void F_mingxitable_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the grid: Down shows the next page,
            // Up the previous one.
            if (e.KeyData == Keys.Down)
            {
                button2_Click(sender, e);
            }
            if (e.KeyData == Keys.Up)
            {
                button3_Click(sender, e);
            }
        }

        private void F_mingxitable_Closed(object sender, EventArgs e)
        {
        }
    }
}
