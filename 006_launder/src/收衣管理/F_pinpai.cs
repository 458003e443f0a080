/*
 * Shows a paged list of garment brands from t_yiwu_pingpai and records the one the user picks.
 * Each page comes from member.GetClothesztfy with the page number and a sort column, which is
 * order_id, cishu or zuihou_date. LoadListViewNumber numbers the items across pages and sets the
 * page buttons from the table's total count. A brand is chosen by clicking an item, by typing its
 * number on the keypad, or by typing text in tb_zhujifu and confirming. Typed text is also saved
 * as a new brand when no row has that name. Each choice writes XmlClass.pinpai, raises the brand's
 * use count, closes the form, and sets static flags on F_main and local_class for whichever of the
 * pt, pz and qt modes Member marks as active.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using launder.launder_class;
using System.Data;


namespace launder.收衣管理
{
    /// <summary>
    /// 收衣/退衣 衣物品牌
    /// </summary>
    public class F_pinpai : System.Windows.Forms.Form
    {
        #region 变量
        /// <summary>
        /// Current 1-based page number. It is static, so every instance shares it. Load and the
        /// sort check boxes set it to 1, and the page buttons move it by one before they reload.
        /// </summary>
        public static int pages = 0;
        /// <summary>
        /// 总页数
        /// </summary>
        public static int totalpages = 0;
        /// <summary>
        /// 每页显示记录数
        /// </summary>
        public static int page = 0;
        /// <summary>
        /// A delegate type with no parameters and no return value.
        /// </summary>
        public delegate void mydlt();
        #endregion

        #region 实例化
        /// <summary>
        /// 本地
        /// </summary>
        local_class local_class = new local_class();
        /// <summary>
        /// Buffer of keypad digits typed so far. It is cleared on load, after each complete number,
        /// and after a rejected number.
        /// </summary>
        private string Number = "";
        /// <summary>
        /// Total number of rows in t_yiwu_pingpai, refreshed on every LoadListViewNumber. It sets
        /// the zero-pad width of the item labels and the keypad digit count, and it is the upper
        /// bound for a typed number. It counts the whole table, not just what the filter leaves on
        /// screen.
        /// </summary>
        private int pinpaizongshu = 0;
        /// <summary>
        /// Page source. The DataSet it returns is read for its first table's yiwu_pingpai and
        /// zhujifu columns.
        /// </summary>
        Member member = new Member();
        #endregion

        #region 构造
        /// <summary>
        /// 衣物品牌
        /// </summary>
        public F_pinpai()
        {
            // Builds the controls and wires every handler. The list itself is filled later, in the
            // Load handler.
            InitializeComponent();
        }
        #endregion

        #region 关闭
        /// <summary>
        /// Several handlers call Dispose directly, and the Closing and Closed handlers call it as
        /// well, so this method can be reached more than once for one form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components owns imageList1, which InitializeComponent creates with this
                    // container.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 控件
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// The toolbar group box. It holds the brand text box, confirm and exit buttons, page
        /// buttons, sort check boxes and the hidden group box.
        /// </summary>
        private System.Windows.Forms.GroupBox lblnummb;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button shangye;
        private System.Windows.Forms.Button xiaye;
        /// <summary>
        /// Set as listView1's LargeImageList with 40x15 images. It spaces the items in the list's
        /// default large-icon view.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed at x = 1173, which is past the form's 1024-pixel client width.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// Shows one page of brands. Each item's text is "name\n[number]" and its Tag holds the
        /// zhujifu value.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        /// <summary>
        /// The off-screen focus target described in F_pinpai_Load. Clicking it confirms the same
        /// way as btnEnter.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblpinpai;
        /// <summary>
        /// Filter box and custom-brand entry. Each text change filters the visible items, and
        /// confirm saves its text as the brand.
        /// </summary>
        private System.Windows.Forms.TextBox tb_zhujifu;
        /// <summary>
        /// Sorts by zuihou_date, the last-used time. It is mutually exclusive with ckb_rate.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_time;
        /// <summary>
        /// Sorts by cishu, the use count. It is mutually exclusive with ckb_time.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_rate;
        private System.Windows.Forms.Panel pan_top;
        /// <summary>
        /// Exit button. Its DialogResult is Cancel.
        /// </summary>
        private System.Windows.Forms.Button bt_esc;
        #endregion

        #region 加载
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_pinpai_Load(object sender, System.EventArgs e)
        {
            // These flags are cleared each time the dialog opens.
            local_class.ptpinpai = false;
            // Each mode has its own pinpai flag, and all three are reset here.
            local_class.qtpinpai = false;
            local_class.pypinpai = false;
            // The dialog always opens on page 1 in order_id order.
            pages = 1;
           // This empty DataSet is replaced on the next line by the query result.
           DataSet ds = new DataSet();
           // The first page of brands in default order, which is also the order used when neither
           // sort box is checked.
           ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "order_id");
           // Rebuilds the item list and also recomputes pinpaizongshu, totalpages and the Enabled
           // state of the page buttons.
           LoadListViewNumber(ds);
            // Drops any digits left over from an earlier keypad entry, so the first key typed
            // starts a fresh number.
            Number = "";
            // The items already hold strings taken from the rows, so the DataSet is no longer
            // needed once the list is built.
            ds.Dispose();
            // button1 sits inside groupBox2 at a negative Y, off the visible area, and only serves
            // as a focus target. Because KeyPreview is true, keypad digits still reach
            // F_pinpai_KeyUp while it has focus.
            if (button1.CanFocus)
            {
                button1.Focus();
            }
            else
            {
                // During Load the form is not yet visible, so CanFocus is false. Setting
                // ActiveControl makes button1 the focused control once the form is shown.
                ActiveControl = button1;
            }
        }

        #region 加载品牌
        /// <summary>
        /// 加载品牌
        /// </summary>
        /// <param name="ds"></param>
        private void LoadListViewNumber(DataSet ds)
        {
            // Page size. Keypad numbering, the startRow offset and the page count all depend on
            // this value, so they change together when it changes.
            page = 108;
            // p_fieldvalue runs the query and returns the totalpages column, despite the name
            // holding a row count. The value is parsed through its string form.
            pinpaizongshu = int.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_pingpai", "t_yiwu_pingpai","totalpages").ToString());
            // Total pages is the brand count divided by the page size, rounded up. For example,
            // 250 brands at 108 per page gives ceil(2.31) = 3.
            totalpages = int.Parse(Math.Ceiling(double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_pingpai", "t_yiwu_pingpai", "totalpages").ToString()) / double.Parse(page.ToString())).ToString());
            // The previous-page button is enabled only when we are not on page 1. The next-page
            // button is enabled only when we are not on the last page. listView1_KeyUp checks
            // these Enabled flags to decide whether Up or Down may page.
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // The next-page button is disabled only when the current page equals totalpages. An
            // empty table gives totalpages = 0 against pages = 1, so it stays enabled in that
            // case.
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // startRow is the global number of the row just before this page. It is incremented
            // before each item, so the first item on page 2 gets 109.
            long startRow = page * (pages - 1);
            // The global number of the last row on a full page. On page 2 it is 216.
            long endRow = page * pages;
            // When the query returns no rows, the list is left as it was, not cleared.
            if (ds.Tables[0].Rows.Count != 0)
            {
                // The old page is cleared only once there are new rows to show.
                listView1.Items.Clear();
                // Rows are taken in the order the query returned them, so numbering follows the
                // active sort.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Incremented before use, so page 1 numbers its items from 1, not 0.
                    startRow++;
                    string tag = startRow.ToString();
                    // The label number is zero-padded to the digit count of the total. With 150
                    // brands, row 7 shows "[007]". F_pinpai_KeyUp waits for the same number of
                    // digits before it selects.
                    if (pinpaizongshu <= 9)
                    {
                        tag = tag;
                    }
                    else if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                    {
                        // For 10 to 99 brands the width is 2. Row 5 becomes "05".
                        while (tag.Length < 2)
                        {
                            tag = "0" + tag;
                        }
                    }
                    else if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                    {
                        // For 100 to 999 brands the width is 3. Row 42 becomes "042".
                        while (tag.Length < 3)
                        {
                            tag = "0" + tag;
                        }
                    }
                    else if (pinpaizongshu > 999)
                    {
                        // Every total above 999 uses a width of 4. Row 42 becomes "0042".
                        while (tag.Length < 4)
                        {
                            tag = "0" + tag;
                        }
                    }
                    // The item text is the brand name, a newline, then "[number]". SelectItem and
                    // listView1_MouseDown recover the brand by cutting the text at the first "\n".
                    // A brand name that itself contains a newline would be cut short.
                    ListViewItem lvi = new ListViewItem(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString()+ "\n[" + tag + "]");
                    // Tag holds the zhujifu value. getfind matches typed text against it as well
                    // as against the visible text.
                    lvi.Tag = ds.Tables[0].Rows[i]["zhujifu"].ToString();
                    // Items are appended in row order, so the on-screen numbers rise from left to
                    // right.
                    listView1.Items.Add (lvi);
                }
            }
        }
        #endregion

        #region 未知
        /// <summary>
        /// Wired to SelectedIndexChanged but does nothing. Choosing an item is handled in
        /// listView1_MouseDown.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region 返回按钮
        /// <summary>
        /// Disposes the form without setting any XmlClass value. SuppressFinalize tells the garbage
        /// collector not to run the finalizer for this object.
        /// </summary>
        private void btnCLose_Click(object sender, System.EventArgs e)
        {

            // Dispose is called here rather than Close.
            this.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 确定
        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            // An empty box becomes "-". Only a non "-" value is saved as a new brand and marks
            // plateself.
            if (tb_zhujifu.Text.Trim() == "")
                tb_zhujifu.Text = "-";
            // All three XmlClass brand fields receive the same trimmed text, which may be "-".
            XmlClass.pinpai_zidingyi = tb_zhujifu.Text.Trim();
            XmlClass.pinpai1 = tb_zhujifu.Text.Trim();
            XmlClass.pinpai = tb_zhujifu.Text.Trim();

            if (tb_zhujifu.Text.Trim() != "-")
            {
                // Only typed text that is a real brand sets plateself. The "-" placeholder leaves
                // it as it was.
                XmlClass.plateself = true;
                // AddPinPai reads the text box again and inserts the brand only if no row has
                // exactly this name.
                AddPinPai();
            }
            // Usage is counted under the typed text even when it is "-". The update only affects a
            // row whose name is an exact match.
            UpdateYiWupinpai(XmlClass.pinpai_zidingyi);
            // Called only after pinpai holds the value chosen above.
            XmlClass.updatepinpai();
            // Close raises Closing and Closed, and both dispose the form. The statements after it
            // still run, because they change only static state and the local_class field. Unlike
            // SelectItem, this path does not check XmlClass.plate.
            this.Close();
            GC.SuppressFinalize(this);
            // Also set by F_pinpai_Closed. Here it is set again after Close has returned.
            local_class.formchange = true;
            // Each of the pt/pz/qt modes has its own zhuangtai flag. F_main.status asks the main
            // form for its status step, and the flag is cleared so that the step is requested
            // once.
            if (Member.ptbool)
            {
                if (local_class.ptzhuangtai)
                {
                    F_main.status = true;
                    local_class.ptzhuangtai = false;
                }
            }
            // The three mode checks are independent. If more than one mode is active, each can
            // consume its own zhuangtai flag.
            if (Member.pzbool)
            {
                if (local_class.pyzhuangtai)
                {
                    F_main.status = true;
                    local_class.pyzhuangtai = false;
                }
            }
            if (Member.qtbool)
            {
                if (local_class.qtzhuangtai)
                {
                    F_main.status = true;
                    local_class.qtzhuangtai = false;
                }
            }
            // Set whether or not any status flag was raised above.
            local_class.jzlistview = true;
        }
        #endregion

        #region 快捷键
        private void F_pinpai_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This is how many keypad digits make a complete number. It must match the zero
            // padding in LoadListViewNumber, so that the typed "07" lines up with the label "[07]"
            // when there are 10 to 99 brands. Selection fires as soon as this many digits have
            // been typed, so a 1-digit brand number cannot be entered on its own once there are
            // more than 9 brands.
            int pinpaizongshu_num = 1;
            if (pinpaizongshu <= 9)
            {
                pinpaizongshu_num = 1;
            }
            else if (pinpaizongshu > 9 && pinpaizongshu <= 99)
            {
                pinpaizongshu_num = 2;
            }
            else if (pinpaizongshu > 99 && pinpaizongshu <= 999)
            {
                pinpaizongshu_num = 3;
            }
            else if (pinpaizongshu > 999)
            {
                pinpaizongshu_num = 4;
            }
            // Only the numeric keypad keys count. The digit keys on the main keyboard are ignored
            // here. The NumPad1 to NumPad9 branches below repeat this logic with their own digit.
            if (e.KeyData == Keys.NumPad0)
            {
                // Worked example with 150 brands, which gives a width of 3. Pressing 0, 0 and 7
                // builds "0", "00" and then "007". At that point 7 ≤ 150, so the item labelled
                // [007] on the current page is selected.
                Number += "0";
                // Digits build up in Number across key presses. Nothing is checked until the
                // length reaches the width of the total count.
                if (Number.Length == pinpaizongshu_num)
                {
                    // Numbers above the total brand count are rejected and the buffer is cleared,
                    // so the next digit starts a new number.
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        // Example with 150 brands: typing 2, 0, 0 gives 200 > 150, which is
                        // rejected with a message that quotes "200".
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        // Moves focus away from the list after the error message.
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Keypad numbers run across pages. The number typed must equal the
                            // number shown on the item, not its position on the current page.
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                // SelectItem sets the brand and closes the form. The break stops
                                // the search after the first match.
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        // The buffer is cleared even when no item on the current page matched.
                        // Typing the number of a brand on another page therefore selects nothing
                        // and starts over.
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad1)
            {
                // The same steps as the NumPad0 branch, with digit 1.
                Number += "1";
                if (Number.Length == pinpaizongshu_num)
                {
                    // With 9 or fewer brands a single digit completes the number. Typing 0 then
                    // parses to 0, which passes this check, but no item is labelled 0, so nothing
                    // is selected.
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad2)
            {
                // The same steps as the NumPad0 branch, with digit 2.
                Number += "2";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad3)
            {
                // The same steps as the NumPad0 branch, with digit 3.
                Number += "3";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad4)
            {
                // The same steps as the NumPad0 branch, with digit 4.
                Number += "4";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad5)
            {
                // The same steps as the NumPad0 branch, with digit 5.
                Number += "5";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad6)
            {
                // The same steps as the NumPad0 branch, with digit 6.
                Number += "6";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad7)
            {
                // The same steps as the NumPad0 branch, with digit 7.
                Number += "7";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad8)
            {
                // The same steps as the NumPad0 branch, with digit 8.
                Number += "8";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad9)
            {
                // The same steps as the NumPad0 branch, with digit 9.
                Number += "9";
                if (Number.Length == pinpaizongshu_num)
                {
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                SelectItem(listView1.Items[i]);
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
        }
        #endregion

        #region NO
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Going back resets the brand to "-" and clears fujian. The next step flagged is
            // fujian, then wangge, then color, whichever of these the active mode has enabled
            // first.
            XmlClass.pinpai = "-";
            // Called only after pinpai has been set back to "-".
            XmlClass.updatepinpai();
            XmlClass.fujian = "";
            XmlClass.updatefujian();
            // The form is disposed before the flags are set. The flags that follow are static
            // state and still take effect.
            this.Dispose();
            if (Member.ptbool)
            {
                if (local_class.ptfujian)
                {
                    // Within one mode, the else chain means only the first enabled step is
                    // flagged.
                    F_main.fujian = true;

                }
                else
                {
                    if (local_class.ptwangge)
                    {
                        F_main.wangge = true;

                    }
                    else
                    {
                        if (local_class.ptcolor)
                        {
                            F_main.color = true;
                        }

                    }

                }
            }
            // Each mode is checked independently, so when several modes are active, each can flag
            // its own next step.
            if (Member.pzbool)
            {
                if (local_class.pyfujian)
                {
                    F_main.fujian = true;
                }
                else
                {
                    if (local_class.pywangge)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        if (local_class.pycolor)
                        {
                            F_main.color = true;
                        }
                    }
                }
            }
            // The qt mode follows the same fujian, wangge, color order.
            if (Member.qtbool)
            {
                if (local_class.qtfujian)
                {
                    F_main.fujian = true;
                }
                else
                {
                    if (local_class.qtwangge)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        if (local_class.qtcolor)
                        {
                            F_main.color = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shangye_Click(object sender, EventArgs e)
        {
            // The button is disabled on page 1, and the Up key checks that state first, so this
            // never goes below 1 through those paths.
            pages = pages - 1;
            DataSet ds = null;
            if (ckb_rate.Checked)
            {
                // With a sort box checked, the list is built here and built again below from the
                // same DataSet. Both builds give the same items.
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "cishu");
                LoadListViewNumber(ds);
            }
            else if (ckb_time.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "zuihou_date");
                LoadListViewNumber(ds);
            }
            else
            {
                // With neither box checked, the list is built only by the call below.
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "order_id");
            }
            int datacount = ds.Tables[0].Rows.Count;

            // Reloading also recomputes the button states for the new page number.
            LoadListViewNumber(ds);
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xiaye_Click(object sender, EventArgs e)
        {
            // Paging keeps the active sort. When neither box is checked, order_id is used.
            pages = pages + 1;
            // The same flow as shangye_Click, moving forward one page.
            DataSet ds = null;
            if (ckb_rate.Checked)
            {
                // The rate sort wins when both boxes are checked, although the CheckedChanged
                // handlers keep that from happening.
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "cishu");
                LoadListViewNumber(ds);
            }
            else if (ckb_time.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "zuihou_date");
                LoadListViewNumber(ds);
            }
            else
            {
                ds = member.GetClothesztfy("t_yiwu_pingpai", pages, "order_id");
            }
            int datacount = ds.Tables[0].Rows.Count;
            // On the last page this disables xiaye, which also stops the Down key from paging
            // further.
            LoadListViewNumber(ds);
        }
        #endregion

        /// <summary>
        /// plateself is set before the custom-entry dialog opens. After it closes, XmlClass.pinpai
        /// is read to decide what happens next.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            XmlClass.plateself = true;
            F_shuoming_zidingyi shuoming_zidingyi = new F_shuoming_zidingyi();
            shuoming_zidingyi.ShowDialog();
            // An empty result from the custom dialog is stored as "-", and the dialog stays open.
            if (XmlClass.pinpai == "")
            {
                // An empty result becomes "-", but this branch neither saves it nor closes this
                // form.
                XmlClass.pinpai = "-";
            }
            else
            {
                // This takes the same plate and non-plate routing as SelectItem, except that it
                // opens the status or garment-info dialog directly instead of setting
                // F_main.status.
                if (XmlClass.plate)
                {
                    XmlClass.plate = false;
                    XmlClass.updatepinpai();
                    // The form is disposed, and the method goes on using only static state.
                    this.Dispose();
                    GC.SuppressFinalize(this);
                }
                else
                {
                    XmlClass.updatepinpai();
                    this.Dispose();
                    GC.SuppressFinalize(this);
                    // Unlike the pz and qt branches, pt mode opens nothing when ptzhuangtai is
                    // false.
                    if (Member.ptbool)
                    {
                        if (local_class.ptzhuangtai)
                        {
                            // F_Status is shown modally after this form has been disposed. Its
                            // zhuangtai flag is left unchanged here.
                            F_Status F_Status = new F_Status();
                            F_Status.ShowDialog();
                        }
                    }
                    if (Member.pzbool)
                    {
                        if (local_class.pyzhuangtai)
                        {
                            F_Status F_Status = new F_Status();
                            F_Status.ShowDialog();
                        }
                        else
                        {
                            // When pz mode has no status step, the garment-info dialog is opened
                            // instead.
                            F_shouyi_yiwuxinxi yiwuxinxi = new F_shouyi_yiwuxinxi();
                            yiwuxinxi.ShowDialog();
                        }
                    }
                    if (Member.qtbool)
                    {
                        if (local_class.qtzhuangtai)
                        {
                            F_Status F_Status = new F_Status();
                            F_Status.ShowDialog();
                        }
                        else
                        {
                            F_shouyi_yiwuxinxi yiwuxinxi = new F_shouyi_yiwuxinxi();
                            yiwuxinxi.ShowDialog();
                        }
                    }
                    // Set only on the non-plate branch.
                    local_class.jzlistview = true;
                }

            }
        }



        #region 方向控制
        /// <summary>
        /// Wired to the form's KeyDown but empty. Keypad entry is handled on KeyUp.
        /// </summary>
        private void F_pinpai_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }
      
        /// <summary>
        /// An empty click handler.
        /// </summary>
        private void label39_Click(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region 回车键
        private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Return confirms with whatever is in the text box, not with the highlighted item.
            if (e.KeyData == Keys.Return)
            {
                // The KeyEventArgs is passed through as the plain EventArgs that btnEnter_Click
                // expects.
                btnEnter_Click(sender, e);
            }
        }

        private void listView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Because KeyPreview is true, F_pinpai_KeyUp has already run for this key by the time
            // this handler sees it.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
                GC.SuppressFinalize(this);
            }
            // Up and Down arrow keys page the list, and only when the matching page button is
            // enabled.
            if (e.KeyData == Keys.Up)
            {
                // Mirrors the page button. On page 1 the Up key does nothing.
                if (shangye.Enabled)
                {
                    shangye_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
            if (e.KeyData == Keys.Down)
            {
                // On the last page the Down key does nothing.
                if (xiaye.Enabled)
                {
                    xiaye_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposing happens inside the Closing event, and the close is never cancelled here.
        /// </summary>
        private void F_pinpai_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Dispose();
            GC.SuppressFinalize(this);
        }



        /// <summary>
        /// btnEnter_Click already closes the form. The second Close call here has no further
        /// effect, because Close on a disposed form returns without doing anything.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // When the Return key reaches button1, this confirms with the text box contents, the
            // same as btnEnter.
            btnEnter_Click(sender, e);
            this.Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Wired to button1's KeyDown but empty. Keypad input reaches F_pinpai_KeyUp through
        /// KeyPreview.
        /// </summary>
        private void button1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }
        #endregion

        private void button1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every path that goes through Close, so formchange is set even when the user
        /// exits without choosing.
        /// </summary>
        private void F_pinpai_Closed(object sender, System.EventArgs e)
        {
            local_class.formchange = true;
            // A further Dispose after the one in F_pinpai_Closing.
            this.Dispose();
        }

        /// <summary>
        /// Runs on every edit. It also runs when btnEnter_Click replaces an empty box with "-".
        /// </summary>
        private void tb_zhujifu_TextChanged(object sender, System.EventArgs e)
        {
            ListView lv = this.listView1;
            // Filtering narrows step by step. Deleting a character does not bring back items an
            // earlier, longer filter removed. Only an empty box reloads the page.
            getfind(lv, tb_zhujifu.Text.ToUpper().Trim());
        }

        private void getfind(ListView lv, string jianpin)
        {
            // Filtering only removes items from what is shown. Clearing the box reloads page 1 in
            // order_id order, which drops any paging or sort choice made earlier.
            if (jianpin != "")
            {
                // Each item is tested against the current input. Items that fail are removed from
                // the ListView.
                foreach (ListViewItem lvi in lv.Items)
                {
                    string s = lvi.Text;
                    // The Tag is not upper-cased, so a match on the zhujifu value succeeds only
                    // where the stored value is in upper case.
                    string p = lvi.Tag.ToString();
                    // An item stays when the upper-cased input appears in either the upper-cased
                    // display text or the Tag.
                    if ((s.ToUpper().IndexOf(jianpin.ToUpper()) == -1) && (p.IndexOf(jianpin.ToUpper()) == -1))
                    {
                        // Removal only affects the display. The table and the paging counts are
                        // unchanged.
                        lvi.Remove();
                        continue;
                    }
                  
                }
            }
            else
            {
                // Called with null arguments. F_pinpai_Load does not use sender or e.
                F_pinpai_Load(null, null);
            }
            // Redraws the list after the removals.
            lv.Refresh();
        }

        /// <summary>The keypad number shown in brackets at the end of a brand item's text.</summary>
        internal static int pinpaihao(ListViewItem item)
        {
            // Example: "Nike\n[007]". The last "[" and "]" give start 6 and end 9, so the
            // substring is "007", which parses to 7. Using the last brackets keeps any brackets
            // inside the brand name from interfering.
            string str = item.Text;
            int start = str.LastIndexOf("[") + 1;
            int end = str.LastIndexOf("]");
            return int.Parse(str.Substring(start, end - start));
        }

        /// <summary>
        /// An empty handler.
        /// </summary>
        private void Ckb_Checked(object sender, System.EventArgs e)
        {
        }
        #region  数据库交互
        private void UpdateYiWupinpai(string name)
        {
            // cishu counts uses and zuihou_date holds the last use. These are the columns that the
            // frequency and time sorts order by. isnull turns a NULL count into 0 before it is
            // incremented. The date is written in the machine's current culture format.
            local_class.p_exen("update  t_yiwu_pingpai set cishu=isnull(cishu,0) +1,zuihou_date='" + DateTime.Now.ToString() + "' where yiwu_pingpai='" + SqlText(name) + "'");
        }

        /// <summary>
        /// Returns "" for null. Otherwise each single quote in the value becomes two.
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a brand name such as O'Neil inside the SQL string
            // literal.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion

        private void ckb_rate_CheckedChanged(object sender, System.EventArgs e)
        {
            // The two sort options exclude each other. Unchecking the other box raises its own
            // CheckedChanged handler, which reloads once more. Both handlers reset to page 1.
            if (ckb_rate.Checked)
            {
                // Unchecking ckb_time raises ckb_time_CheckedChanged, which reloads with the rate
                // sort before this handler reloads again.
                ckb_time.Checked = false;
            }
            pages = 1;
            // Clearing first means an empty query result leaves the list empty. LoadListViewNumber
            // alone would keep the old items.
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // The rate sort comes first, then time, then order_id when both boxes are unchecked.
            ds = member.GetClothesztfy("t_yiwu_pingpai", pages, ckb_rate.Checked ? "cishu" : (ckb_time.Checked ? "zuihou_date" : "order_id"));
            LoadListViewNumber(ds);
        }

        private void ckb_time_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ckb_time.Checked)
            {
                // Unchecking ckb_rate raises its handler, which reloads with the time sort before
                // this handler reloads.
                ckb_rate.Checked = false;
            }
            pages = 1;
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // The time sort comes first here, then rate, then order_id.
            ds = member.GetClothesztfy("t_yiwu_pingpai", pages, ckb_time.Checked ? "zuihou_date" : (ckb_rate.Checked ? "cishu" : "order_id"));
            LoadListViewNumber(ds);
        }

        private void AddPinPai()
        {
            // These are the same values btnEnter_Click has already stored.
            XmlClass.pinpai = tb_zhujifu.Text.Trim().ToString();
            XmlClass.pinpai_zidingyi = tb_zhujifu.Text.Trim().ToString();

            // A new brand row is inserted only when this query finds no rows.
            int count = local_class.p_dataIsNull("select * from t_yiwu_pingpai where  yiwu_pingpai='" + SqlText(tb_zhujifu.Text.Trim()) + "'");
            // The match is on the exact name, after trimming the text box.
            if (count == 0)
            {
                // Starts at 0 and is raised to at least 1 below.
                int new_order_id = 0;
                // The new brand gets max(order_id) + 1. When the table is empty it gets 1, so the
                // default order_id sort places it last.
                if (local_class.p_dataIsNull("select * from t_yiwu_pingpai") != 0)
                {
                    // isnull makes max return 0 when every order_id is NULL, so the new brand then
                    // gets 1. With a maximum of 57 it gets 58.
                    new_order_id = int.Parse(local_class.p_fieldvalue("select isnull(max(order_id),0) as order_id from t_yiwu_pingpai", "t_yiwu_pingpai", "order_id").ToString()) + 1;
                }
                else
                {
                    // Only reached for an empty table, and it makes the value 1.
                    new_order_id++;
                }
                // Only the name and order_id are written, so cishu starts as NULL. The
                // UpdateYiWupinpai call that follows in btnEnter_Click turns it into 1 through
                // isnull.
                string sql = "insert into t_yiwu_pingpai(yiwu_pingpai,order_id)values('" + SqlText(tb_zhujifu.Text.Trim()) + "'," + new_order_id.ToString() + ")";
                // The statement runs through the same local_class.p_exen helper as the usage
                // update.
                local_class.p_exen(sql);
            }
        }

        /// <summary>
        /// Hooked to btnEnter, bt_esc, xiaye and shangye. The cast assumes the sender is always a
        /// Button.
        /// </summary>
        private void xiaye_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared hover handler for the buttons. The background image is swapped on move and
            // restored on leave.
            Button temp = (Button)sender;
            temp.BackgroundImage = Properties.Resources.檫试;
        }

        private void xiaye_MouseLeave(object sender, System.EventArgs e)
        {
            Button temp = (Button)sender;
            // Restores the normal background that InitializeComponent set on these buttons.
            temp.BackgroundImage = Properties.Resources.批量背景1;
        }

        /// <summary>
        /// Closing also raises the Closed handler, so formchange is set on this path as well.
        /// </summary>
        private void bt_esc_Click(object sender, System.EventArgs e)
        {
            // bt_esc has DialogResult.Cancel. Closing raises F_pinpai_Closing and F_pinpai_Closed,
            // which dispose the form and set formchange.
            this.Close();
        }

        private void SelectItem(ListViewItem lvi)
        {
            // When lvi is null, XmlClass.pinpai keeps its earlier value, but the update and close
            // steps below still run.
            if (lvi != null)
            {
                string s = lvi.Text;
                // The brand name is everything before the first newline. LoadListViewNumber always
                // adds one, so IndexOf never returns -1 here.
                int t = s.IndexOf("\n")+1;
                // Example: "Nike\n[007]". IndexOf gives 4, so t is 5 and Substring(0, 4) is
                // "Nike".
                string c = s.Substring(0, t-1);
                XmlClass.pinpai = c.ToString(); 
                // Raises cishu and sets zuihou_date for the chosen name, which feeds the frequency
                // and time sorts.
                UpdateYiWupinpai(c);

            }
            // When XmlClass.plate is set, the flag is cleared and the dialog closes without
            // touching the status flags. Otherwise the caller's status step is flagged for
            // whichever of the pt/pz/qt modes is active.
            if (XmlClass.plate)
            {
                // The plate flag is consumed here, so it applies to one selection only.
                XmlClass.plate = false;
                XmlClass.updatepinpai();
                this.Close();
                GC.SuppressFinalize(this);
            }
            else
            {
                // Called after pinpai was set above. The form is closed before the mode flags are
                // set.
                XmlClass.updatepinpai();
                this.Close();
                GC.SuppressFinalize(this);
                if (Member.ptbool)
                {
                    if (local_class.ptzhuangtai)
                    {
                        F_main.status = true;
                        local_class.ptzhuangtai = false;
                    }
                }
                if (Member.pzbool)
                {
                    if (local_class.pyzhuangtai)
                    {
                        F_main.status = true;
                        local_class.pyzhuangtai = false;
                    }
                }
                if (Member.qtbool)
                {
                    if (local_class.qtzhuangtai)
                    {
                        F_main.status = true;
                        local_class.qtzhuangtai = false;
                    }
                }
            }
            // Set on both branches here. listView1_MouseDown sets it only on the non-plate branch.
            local_class.jzlistview = true;
        }

        /// <summary>
        /// Selection happens as soon as a mouse button is pressed over an item, whichever button it
        /// is.
        /// </summary>
        private void listView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ListView lv = (ListView)sender;
            // GetItemAt returns null for a press on empty space, and such a press does nothing.
            ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                string s = lvi.Text;
                // The same cut as in SelectItem: the text up to the "\n" that LoadListViewNumber
                // adds is the brand name.
                int t = s.IndexOf("\n")+1;
                // The same cut as in SelectItem. "Nike\n[007]" gives "Nike".
                string c = s.Substring(0, t-1);
                XmlClass.pinpai = c.ToString();
                UpdateYiWupinpai(c);
                // This repeats SelectItem's plate and non-plate handling for the item under the
                // cursor.
                if (XmlClass.plate)
                {
                    XmlClass.plate = false;
                    XmlClass.updatepinpai();
                    this.Close();
                    GC.SuppressFinalize(this);
                }
                else
                {
                    XmlClass.updatepinpai();
                    this.Close();
                    GC.SuppressFinalize(this);
                    if (Member.ptbool)
                    {
                        if (local_class.ptzhuangtai)
                        {
                            F_main.status = true;
                            local_class.ptzhuangtai = false;
                        }
                    }
                    if (Member.pzbool)
                    {
                        if (local_class.pyzhuangtai)
                        {
                            F_main.status = true;
                            local_class.pyzhuangtai = false;
                        }
                    }
                    if (Member.qtbool)
                    {
                        if (local_class.qtzhuangtai)
                        {
                            F_main.status = true;
                            local_class.qtzhuangtai = false;
                        }
                    }
                    // Set only when plate was false.
                    local_class.jzlistview = true;
                }
            }
        }
        #region 组件代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_pinpai));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnEnter = new System.Windows.Forms.Button();
            this.lblnummb = new System.Windows.Forms.GroupBox();
            this.bt_esc = new System.Windows.Forms.Button();
            this.ckb_time = new System.Windows.Forms.CheckBox();
            this.ckb_rate = new System.Windows.Forms.CheckBox();
            this.xiaye = new System.Windows.Forms.Button();
            this.tb_zhujifu = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.shangye = new System.Windows.Forms.Button();
            this.lblpinpai = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pan_top = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.lblnummb.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(3, 157);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1016, 608);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("宋体", 9F);
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(3, 22);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1010, 583);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 500;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 500;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 500;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 500;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 500;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 500;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(40, 15);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnEnter
            // 
            this.btnEnter.BackgroundImage = global::launder.Properties.Resources.批量背景1;
            this.btnEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnEnter.Location = new System.Drawing.Point(319, 15);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(90, 33);
            this.btnEnter.TabIndex = 26;
            this.btnEnter.Text = "确定";
            this.btnEnter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnter.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.btnEnter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xiaye_MouseMove);
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // lblnummb
            // 
            this.lblnummb.BackColor = System.Drawing.Color.Transparent;
            this.lblnummb.Controls.Add(this.bt_esc);
            this.lblnummb.Controls.Add(this.ckb_time);
            this.lblnummb.Controls.Add(this.ckb_rate);
            this.lblnummb.Controls.Add(this.btnEnter);
            this.lblnummb.Controls.Add(this.xiaye);
            this.lblnummb.Controls.Add(this.tb_zhujifu);
            this.lblnummb.Controls.Add(this.groupBox2);
            this.lblnummb.Controls.Add(this.shangye);
            this.lblnummb.Controls.Add(this.lblpinpai);
            this.lblnummb.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblnummb.Location = new System.Drawing.Point(3, 87);
            this.lblnummb.Name = "lblnummb";
            this.lblnummb.Size = new System.Drawing.Size(1016, 64);
            this.lblnummb.TabIndex = 22;
            this.lblnummb.TabStop = false;
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.Color.Transparent;
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(417, 15);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(90, 33);
            this.bt_esc.TabIndex = 105;
            this.bt_esc.Text = "退出 ESC";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xiaye_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // ckb_time
            // 
            this.ckb_time.AutoSize = true;
            this.ckb_time.Location = new System.Drawing.Point(810, 20);
            this.ckb_time.Name = "ckb_time";
            this.ckb_time.Size = new System.Drawing.Size(123, 20);
            this.ckb_time.TabIndex = 104;
            this.ckb_time.Text = "使用时间排序";
            this.ckb_time.UseVisualStyleBackColor = true;
            this.ckb_time.CheckedChanged += new System.EventHandler(this.ckb_time_CheckedChanged);
            // 
            // ckb_rate
            // 
            this.ckb_rate.AutoSize = true;
            this.ckb_rate.Location = new System.Drawing.Point(711, 20);
            this.ckb_rate.Name = "ckb_rate";
            this.ckb_rate.Size = new System.Drawing.Size(91, 20);
            this.ckb_rate.TabIndex = 103;
            this.ckb_rate.Text = "频率排序";
            this.ckb_rate.UseVisualStyleBackColor = true;
            this.ckb_rate.CheckedChanged += new System.EventHandler(this.ckb_rate_CheckedChanged);
            // 
            // xiaye
            // 
            this.xiaye.BackColor = System.Drawing.Color.Transparent;
            this.xiaye.BackgroundImage = global::launder.Properties.Resources.批量背景1;
            this.xiaye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xiaye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xiaye.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.xiaye.Location = new System.Drawing.Point(613, 15);
            this.xiaye.Name = "xiaye";
            this.xiaye.Size = new System.Drawing.Size(90, 33);
            this.xiaye.TabIndex = 6;
            this.xiaye.Text = "下页";
            this.xiaye.UseVisualStyleBackColor = false;
            this.xiaye.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.xiaye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xiaye_MouseMove);
            this.xiaye.Click += new System.EventHandler(this.xiaye_Click);
            // 
            // tb_zhujifu
            // 
            this.tb_zhujifu.Location = new System.Drawing.Point(164, 18);
            this.tb_zhujifu.Name = "tb_zhujifu";
            this.tb_zhujifu.Size = new System.Drawing.Size(147, 26);
            this.tb_zhujifu.TabIndex = 102;
            this.tb_zhujifu.TextChanged += new System.EventHandler(this.tb_zhujifu_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Location = new System.Drawing.Point(200, -144);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 108);
            this.groupBox2.TabIndex = 101;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(48, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 100;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.button1_KeyUp);
            this.button1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button1_KeyDown);
            // 
            // shangye
            // 
            this.shangye.BackgroundImage = global::launder.Properties.Resources.批量背景1;
            this.shangye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.shangye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shangye.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.shangye.Location = new System.Drawing.Point(515, 15);
            this.shangye.Name = "shangye";
            this.shangye.Size = new System.Drawing.Size(90, 33);
            this.shangye.TabIndex = 7;
            this.shangye.Text = "上页";
            this.shangye.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.shangye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.xiaye_MouseMove);
            this.shangye.Click += new System.EventHandler(this.shangye_Click);
            // 
            // lblpinpai
            // 
            this.lblpinpai.Location = new System.Drawing.Point(84, 20);
            this.lblpinpai.Name = "lblpinpai";
            this.lblpinpai.Size = new System.Drawing.Size(72, 20);
            this.lblpinpai.TabIndex = 0;
            this.lblpinpai.Text = "衣物品牌";
            this.lblpinpai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(1173, 13);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(112, 520);
            this.richTextBox1.TabIndex = 32;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // pan_top
            // 
            this.pan_top.BackColor = System.Drawing.Color.Transparent;
            this.pan_top.BackgroundImage = global::launder.Properties.Resources.wuhao;
            this.pan_top.Location = new System.Drawing.Point(0, 0);
            this.pan_top.Name = "pan_top";
            this.pan_top.Size = new System.Drawing.Size(1024, 81);
            this.pan_top.TabIndex = 76;
            // 
            // F_pinpai
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = global::launder.Properties.Resources.背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 746);
            this.Controls.Add(this.pan_top);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lblnummb);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_pinpai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物品牌";
            this.Load += new System.EventHandler(this.F_pinpai_Load);
            this.Closed += new System.EventHandler(this.F_pinpai_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_pinpai_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_pinpai_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_pinpai_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.lblnummb.ResumeLayout(false);
            this.lblnummb.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
