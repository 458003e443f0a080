/*
 * A text box with a drop-down grid of member matches. Typing matches the text with LIKE against
 * the DtDataSourse columns listed in ClomnName, and the control grows from MinSize to MaxSize to
 * show the matching rows. Arrow keys move the grid selection from inside the text box, and Enter
 * or a click copies the chosen row into the text box and Rtn and raises GetPhone. ShiFouChaZhao
 * gates the search: it is set true while a chosen value is written back, so that write does not
 * search again, and false afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using launder.Dal;
using launder.收衣管理;


namespace launder.garneVel
{
    public partial class UcComBox4Phone : UserControl
    {
        /// <summary>
        /// Index of the cell whose value is written into the text box when a row is chosen; Rindex
        /// does the same for Rtn.
        /// </summary>
        public int JianIndex = 0;
        /// <summary>
        /// Raised with null arguments when Enter is pressed while no list is showing.
        /// </summary>
        public EventHandler EnterClick = null;
        /// <summary>
        /// The collapsed size shows only the text box; the expanded size equals the designer size
        /// and reveals the grid below it.
        /// </summary>
        Size MinSize = new Size(125, 32);
        Size MaxSize = new Size(289, 140);
        public int HeightDgv = 100;

        /// <summary>
        /// Each name becomes one LIKE test, so the list must be set before a search and must hold
        /// real DtDataSourse column names, or the DataView filter throws.
        /// </summary>
        public List<string> ClomnName { get; set; }



        /// <summary>
        /// GetPhone receives the chosen row as a SelInfo first argument; txtCharge fires on every
        /// text change, before any search.
        /// </summary>
        public event DelGetPhone GetPhone;
        public event DelGetPhone txtCharge;

        public int Rindex { get; set; }

        public string Rtn { get; set; }

        /// <summary>
        /// InitDGV sets this true, so no search runs until a selection or outside code sets it
        /// false.
        /// </summary>
        public bool ShiFouChaZhao { get; set; }

        public string ShowTextItem { get; set; }

        /// <summary>
        /// True while the text box has focus, kept by its Enter and Leave handlers.
        /// </summary>
        public bool BlForsed { get; set; }
        public UcComBox4Phone()
        {
            InitializeComponent();
            InitDGV();
        }
        /// <summary>
        /// Reads and writes the inner text box, so setting it raises TextChanged and may run a
        /// search.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        /// <summary>
        /// 向窗体外部公开的填发项内容
        /// </summary>
        public string RellValueText
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
            }
        }

        /// <summary>
        /// 公开datatable数据源
        /// </summary>
        public System.Data.DataTable DtDataSourse { get; set; }

        /// <summary>
        /// 初始化DGV
        /// </summary>
        public void InitDGV()
        {
            Size = MinSize;
            dataGridView1.ReadOnly = true;
            dataGridView1.Visible = false;
            dataGridView1.ScrollBars = ScrollBars.Vertical;
            ShiFouChaZhao = true;
        }

        /// <summary>
        /// 让TEXT框获得焦点
        /// </summary>
        public void SetTextFocus()
        {
            this.textBox1.Focus();
            this.textBox1.Select();
            this.textBox1.SelectAll();
        }

        /// <summary>
        /// 在列表点击事件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (txtCharge != null)
            {
                txtCharge.Invoke(sender, e);
            }
            if (textBox1.Text.Trim().Length == 0)
            {
                Size = MinSize;
                dataGridView1.Visible = false;
            }
            else
            {
                /*当输入的事件改变时开始检索符合条件的项*/
                if (Comment.ShiFouCaoZuo && !ShiFouChaZhao && textBox1.Text.Trim() != "输入手机号匹配")
                {
                    if (DtDataSourse != null && DtDataSourse.Rows.Count > 0)
                    {
                        String ss = string.Empty;

                        String changdu = textBox1.Text;
                        // Strips characters that act as wildcards or brackets in a DataView LIKE
                        // pattern and doubles quotes so the text stays inside the quoted literal;
                        // the untrimmed text is used.
                        changdu = changdu.Replace("[", "").Replace("]", "").Replace("*", "").Replace("%", "").Replace("'", "''");
                        string filter = string.Empty;
                        foreach (string str in ClomnName)
                        {
                            // With ClomnName {"huiyuan_name","kahao"} and input 138 this builds
                            // "huiyuan_name like '%138%' or kahao like '%138%' or ", and the
                            // Substring below cuts the trailing "or ".
                            filter += str + string.Format(" like '%{0}%' or ", changdu);
                        }
                        // An empty ClomnName leaves filter empty, where Substring would throw, so
                        // the method returns with the list as it was.
                        if (filter.Length < 3) return;
                        filter = filter.Substring(0, filter.Length - 3);// 把最后一个or去掉

                        // ShowTextItem serves as the sort expression; binding the view fills the
                        // three designer columns by DataPropertyName.
                        DataView dv = new DataView(DtDataSourse, filter, ShowTextItem, DataViewRowState.CurrentRows);
                        dataGridView1.DataSource = dv;
                        if (dv.Count == 0)
                        {
                            Size = MinSize;
                            dataGridView1.Visible = false;
                        }
                        else
                        {

                            Size = MaxSize;
                            textBox1.Size = new Size(120, 26);
                            dataGridView1.Visible = true;

                        }
                    }
                    else
                    {
                        Size = MinSize;
                        dataGridView1.Visible = false;
                    }
                }
                else
                {
                    Size = MinSize;
                    dataGridView1.Visible = false;
                }
            }
        }

        private void textBox1_MouseEnter(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GetXuanValue();
        }

        /*获得具体选择是的值*/
        private void GetXuanValue()
        {
            if (dataGridView1.Rows.Count > 0 && dataGridView1.Visible) /*如果在下拉出现的前提下*/
            {
                if (dataGridView1.SelectedRows.Count > 0) //已经有选中的行
                {
                    object ob = dataGridView1.SelectedRows[0].Cells[JianIndex].Value;
                    if (ob != null)
                    {
                        // ShiFouChaZhao goes true before the text is written, so the TextChanged
                        // this raises collapses the list instead of searching again.
                        Rtn = dataGridView1.SelectedRows[0].Cells[Rindex].Value == null ? "" : dataGridView1.SelectedRows[0].Cells[Rindex].Value.ToString();
                        ShiFouChaZhao = true;
                        this.textBox1.Text = ob.ToString();
                        this.textBox1.SelectionStart = this.textBox1.Text.Length;
                        // Cells 2, 0 and 1 are read by position, matching the designer order of
                        // name, phone and card number, so reordering columns changes what is
                        // reported.
                        SelInfo a = new SelInfo()
                            {
                                SelKahao = dataGridView1.SelectedRows[0].Cells[2].Value == null ? "" : dataGridView1.SelectedRows[0].Cells[2].Value.ToString(),
                                SelName = dataGridView1.SelectedRows[0].Cells[0].Value == null ? "" : dataGridView1.SelectedRows[0].Cells[0].Value.ToString(),
                                SelPhone = dataGridView1.SelectedRows[0].Cells[1].Value == null ? "" : dataGridView1.SelectedRows[0].Cells[1].Value.ToString()

                            };

                        // A GetPhone handler must be attached, since it is invoked without a null
                        // check.
                        GetPhone.Invoke(a, null);

                    }
                    this.Size = MinSize;
                    dataGridView1.Visible = false;
                    ShiFouChaZhao = false;
                }
            }
            else //下拉项没有出来， 
            {
                if (EnterClick != null)
                {
                    EnterClick.Invoke(null, null);
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /*在文本框输入时，处理上下的动作*/
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) /*往上移动*/
            {
                if (dataGridView1.Rows.Count > 0) /*判断至少有一行*/
                {
                    // Assumes a row is selected; Up does nothing on the first row and Down nothing
                    // on the last, and each move scrolls the new row to the top of the view.
                    int index = dataGridView1.SelectedRows[0].Index; /*获得选择的第一行*/
                    if (index != 0)
                    {
                        index--;
                        if (index >= 0)
                        {
                            dataGridView1.ClearSelection(); /*先清空选择行*/
                            dataGridView1.Rows[index].Selected = true; /*选中前一行*/
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[index].Index; /*并且开始滚动到它*/
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Down) /*往下移动*/
            {
                if (dataGridView1.Rows.Count > 0) /*判断至少有一行*/
                {
                    int index = dataGridView1.SelectedRows[0].Index;
                    if (index != dataGridView1.Rows.Count - 1)
                    {
                        index++;
                        if (index < dataGridView1.Rows.Count)
                        {
                            dataGridView1.ClearSelection(); /*先清空选择行*/
                            dataGridView1.Rows[index].Selected = true;
                            dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows[index].Index; /*并且开始滚动到它*/
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter picks the highlighted row, or raises EnterClick when no list is open.
                GetXuanValue();
            }
        }

        private void textBox1_Leave(object sender, EventArgs e)
        {

            BlForsed = false;
        }

        /// <summary>
        /// Collapses the list when focus leaves the whole control, so it does not stay open over
        /// other fields.
        /// </summary>
        private void UcComBox_Leave(object sender, EventArgs e)
        {
            if (dataGridView1.Visible)
            {
                Size = MinSize;
                dataGridView1.Visible = false;
            }
        }

        private void UcComBox_Load(object sender, EventArgs e)
        {

        }

        private void UcComBox_Load_1(object sender, EventArgs e)
        {
            // Keeps the grid from adding a column for every table field when the DataView is
            // bound, so only the three designer columns appear.
            dataGridView1.AutoGenerateColumns = false;


        }

        private void textBox1_Enter(object sender, EventArgs e)
        {
            BlForsed = true;
        }
    }
}
