/*
 * Lets the user pick a garment brand from a paged list, type a keypad number for one, or choose
 * "no brand". On load it counts the brand table, splits it into pages of 56 and fills the list
 * with each brand name followed by a zero-padded running number. Mouse clicks, the hidden focus
 * button's KeyUp handler (paging, back, close, keypad digits) and the side buttons all end in the
 * same step. The chosen brand goes to XmlClass.pinpai, XmlClass.updatepinpai is called, and the
 * form disposes itself. Static flags on F_main and local_class then tell the main form which step
 * comes next, depending on which of Member's three mode flags is set. Paging state sits in static
 * fields that are reset on every load, and Number collects typed digits until there are enough to
 * look up an item.
 */
#region 〓 实现命名空间系统引用文件 〓
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using launder.launder_class;
using System.Text;
#endregion

namespace launder.收衣管理
{
    /// <summary>
    /// F_Update_Pinpai 的摘要说明。
    /// </summary>
    public class F_Update_Pinpai : System.Windows.Forms.Form
    {
        #region 〓 引用对象实例化 〓
        /// <summary> 
        /// 必need的设计will变数。
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Right-hand column that holds the explanation, no-brand and close buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Despite its prefix this is a GroupBox: the top strip holding the caption, the search
        /// box, the search and clear buttons, and the two paging buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox lblnummb;
        /// <summary>
        /// Clicking it stores the dash that stands for "no brand", saves it and closes the form.
        /// </summary>
        private System.Windows.Forms.Button btnEnter;
        /// <summary>
        /// Also set as the form's CancelButton, so it can be reached without a mouse click.
        /// </summary>
        private System.Windows.Forms.Button btnCLose;
        /// <summary>
        /// Previous-page button. Its Enabled state also decides whether the Up key may page back,
        /// so every page change must keep it current.
        /// </summary>
        private System.Windows.Forms.Button shangye;
        /// <summary>
        /// Next-page button. Its Enabled state likewise gates the Down key.
        /// </summary>
        private System.Windows.Forms.Button xiaye;
        /// <summary>
        /// Set as the list view's LargeImageList, at 40 by 15 pixels.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Container that owns imageList1 and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Opens the brand explanation dialog. The Z key calls the same handler.
        /// </summary>
        private System.Windows.Forms.Button button10;
        /// <summary>
        /// Positioned at x = 864, past the 714-pixel client width, so it lies outside the visible
        /// client area.
        /// </summary>
        private RichTextBox richTextBox1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        /// <summary>
        /// Each item's text carries both the brand name and its page-independent number. Both the
        /// selection handler and the search parse or match that text.
        /// </summary>
        private ListView listView1;
        /// <summary>
        /// Sits inside groupBox2, which is placed at a negative y, so it is off-screen. It still
        /// takes focus and receives every key release the form does not consume.
        /// </summary>
        private Button button1;
        private GroupBox groupBox2;
        /// <summary>
        /// Caption for the search box. Focus is sent to it after an out-of-range keypad number.
        /// </summary>
        private Label lblpinpai;
        private Button bt_clear;
        private Button bt_find;
        /// <summary>
        /// Search text for bt_find. It is matched against item text, so brand names and the
        /// bracketed numbers both match.
        /// </summary>
        private TextBox tb_zhujifu;
        /// <summary>
        /// Instance through which the brand, status, attachment, grid and color flags for the three
        /// modes are read and cleared.
        /// </summary>
        private launder.launder_class.local_class local_class = new local_class();
        /// <summary>
        /// Keypad digits typed so far. Cleared after each lookup, on a range error and whenever the
        /// list is rebuilt.
        /// </summary>
        private string Number = "";                //品牌编号
        /// <summary>
        /// Set once on load from a count query. It fixes the padding width of item numbers, the
        /// number of keypad digits needed and the upper bound for a typed number.
        /// </summary>
        private int pinpaizongshu = 0;             //品牌总数
        /// <summary>
        /// Data access object whose GetClothesztfy call supplies one page of brand rows.
        /// </summary>
        private Member member = new Member();
        /// <summary>
        /// Public and static, so one value is shared by all instances of this form. Page numbers
        /// are 1-based.
        /// </summary>
        public static int pages = 0;               //当前页数
        /// <summary>
        /// Computed on load as the count divided by page, rounded up.
        /// </summary>
        public static int totalpages = 0;          //总页数
        /// <summary>
        /// Fixed at 56 on load. It is used both for the page size and for the numbering offset.
        /// </summary>
        public static int page = 0;                //每页显示的条数
        #endregion

        #region 〓 构造函数 〓

        /// <summary>
        /// 构造函数
        /// </summary>
        public F_Update_Pinpai()
        {
            // The constructor only builds the controls and wires the handlers. The count query and
            // the first page are read later, in the Load handler.
            InitializeComponent();
        }

        #endregion

        #region 〓 析构函数 〓
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. Only then are managed
            // components such as the image list released.
            if (disposing)
            {
                if (components != null)
                {
                    // Releases imageList1, which was created with this container.
                    components.Dispose();
                }
            }
            // The base call releases the form's window and its child controls.
            base.Dispose(disposing);
        }
        #endregion

        #region 〓 Windows 窗体设计器生成的代码 〓

        /// <summary>
        /// 设计器支持need的方法 - 不要使用代码编辑器 修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Update_Pinpai));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnCLose = new System.Windows.Forms.Button();
            this.lblnummb = new System.Windows.Forms.GroupBox();
            this.bt_clear = new System.Windows.Forms.Button();
            this.bt_find = new System.Windows.Forms.Button();
            this.tb_zhujifu = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.shangye = new System.Windows.Forms.Button();
            this.xiaye = new System.Windows.Forms.Button();
            this.lblpinpai = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.lblnummb.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 496);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Control;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(0, 8);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(608, 496);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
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
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.Highlight;
            this.groupBox4.Controls.Add(this.button10);
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.btnEnter);
            this.groupBox4.Controls.Add(this.btnCLose);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox4.Location = new System.Drawing.Point(616, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(96, 536);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // button10
            // 
            this.button10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button10.BackgroundImage")));
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button10.Location = new System.Drawing.Point(8, 110);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(80, 38);
            this.button10.TabIndex = 35;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(0, -32);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 28);
            this.button4.TabIndex = 36;
            // 
            // btnEnter
            // 
            this.btnEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.BackgroundImage")));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEnter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.Location = new System.Drawing.Point(8, 249);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 38);
            this.btnEnter.TabIndex = 26;
            this.btnEnter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCLose
            // 
            this.btnCLose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCLose.BackgroundImage")));
            this.btnCLose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCLose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCLose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCLose.Location = new System.Drawing.Point(8, 388);
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.Size = new System.Drawing.Size(80, 38);
            this.btnCLose.TabIndex = 20;
            this.btnCLose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCLose.Click += new System.EventHandler(this.btnCLose_Click);
            // 
            // lblnummb
            // 
            this.lblnummb.BackColor = System.Drawing.SystemColors.Highlight;
            this.lblnummb.Controls.Add(this.bt_clear);
            this.lblnummb.Controls.Add(this.bt_find);
            this.lblnummb.Controls.Add(this.tb_zhujifu);
            this.lblnummb.Controls.Add(this.groupBox2);
            this.lblnummb.Controls.Add(this.shangye);
            this.lblnummb.Controls.Add(this.xiaye);
            this.lblnummb.Controls.Add(this.lblpinpai);
            this.lblnummb.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.lblnummb.Location = new System.Drawing.Point(8, 0);
            this.lblnummb.Name = "lblnummb";
            this.lblnummb.Size = new System.Drawing.Size(608, 40);
            this.lblnummb.TabIndex = 22;
            this.lblnummb.TabStop = false;
            // 
            // bt_clear
            // 
            this.bt_clear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_clear.Location = new System.Drawing.Point(329, 16);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(75, 23);
            this.bt_clear.TabIndex = 104;
            this.bt_clear.Text = "清空";
            this.bt_clear.UseVisualStyleBackColor = true;
            this.bt_clear.Click += new System.EventHandler(this.bt_clear_Click);
            // 
            // bt_find
            // 
            this.bt_find.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bt_find.Location = new System.Drawing.Point(230, 15);
            this.bt_find.Name = "bt_find";
            this.bt_find.Size = new System.Drawing.Size(75, 23);
            this.bt_find.TabIndex = 103;
            this.bt_find.Text = "查找";
            this.bt_find.UseVisualStyleBackColor = true;
            this.bt_find.Click += new System.EventHandler(this.bt_find_Click);
            // 
            // tb_zhujifu
            // 
            this.tb_zhujifu.Location = new System.Drawing.Point(78, 11);
            this.tb_zhujifu.Name = "tb_zhujifu";
            this.tb_zhujifu.Size = new System.Drawing.Size(134, 26);
            this.tb_zhujifu.TabIndex = 102;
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
            this.shangye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shangye.BackgroundImage")));
            this.shangye.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.shangye.Image = ((System.Drawing.Image)(resources.GetObject("shangye.Image")));
            this.shangye.Location = new System.Drawing.Point(410, 8);
            this.shangye.Name = "shangye";
            this.shangye.Size = new System.Drawing.Size(80, 32);
            this.shangye.TabIndex = 7;
            this.shangye.Click += new System.EventHandler(this.shangye_Click);
            // 
            // xiaye
            // 
            this.xiaye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xiaye.BackgroundImage")));
            this.xiaye.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.xiaye.Image = ((System.Drawing.Image)(resources.GetObject("xiaye.Image")));
            this.xiaye.Location = new System.Drawing.Point(505, 8);
            this.xiaye.Name = "xiaye";
            this.xiaye.Size = new System.Drawing.Size(80, 32);
            this.xiaye.TabIndex = 6;
            this.xiaye.Click += new System.EventHandler(this.xiaye_Click);
            // 
            // lblpinpai
            // 
            this.lblpinpai.Location = new System.Drawing.Point(8, 16);
            this.lblpinpai.Name = "lblpinpai";
            this.lblpinpai.Size = new System.Drawing.Size(72, 20);
            this.lblpinpai.TabIndex = 0;
            this.lblpinpai.Text = "衣物品牌";
            this.lblpinpai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(864, 8);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(112, 520);
            this.richTextBox1.TabIndex = 32;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // F_Update_Pinpai
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnCLose;
            this.ClientSize = new System.Drawing.Size(714, 544);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lblnummb);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Update_Pinpai";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物品牌";
            this.Load += new System.EventHandler(this.F_Update_Pinpai_Load);
            this.Closed += new System.EventHandler(this.F_Update_Pinpai_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Update_Pinpai_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Update_Pinpai_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Update_Pinpai_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.lblnummb.ResumeLayout(false);
            this.lblnummb.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region 〓 窗体加载事件 〓

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">object 类型；表示激发该事件的对象。</param>
        /// <param name="e">System.EventArgs 类型；包含事件数据的对象。</param>
        private void F_Update_Pinpai_Load(object sender, System.EventArgs e)
        {
            #region 设置衣物品牌状态为False
            // Clear the three brand-selection flags on this shared helper each time the window
            // opens, so nothing carries over from an earlier run.
            local_class.ptpinpai = false;
            local_class.qtpinpai = false;
            local_class.pypinpai = false;
            #endregion

            #region 初始化品牌衣物相关数据
            // The paging fields are static and shared by every instance of this form, so they are
            // reset here on each load and start on page 1.
            pages = 0;              //当前页数
            // With pages at 1, pages - 1 is the number of pages that come before the current one,
            // which the numbering offset below relies on.
            pages++;                //假设初始化第一页           
            // Each page holds 56 brands. This same value is used to number items and to map keypad
            // numbers back to rows.
            page = 56;               //每页显示的条数

            //获取品牌总数
            pinpaizongshu = Convert.ToInt32(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_pingpai", "t_yiwu_pingpai", "totalpages").ToString());
            //计算总页数
            totalpages = Convert.ToInt32(Math.Ceiling(double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_pingpai", "t_yiwu_pingpai", "totalpages").ToString()) / page));

            //不需要翻页时
            if ((pages - 1) == 0)
            {
                // On load pages is always 1, so the previous-page button always starts disabled.
                // The designer leaves it enabled, so this line is what turns it off.
                shangye.Enabled = false;
            }
            // The next-page button is enabled only while the current page is not the last one. The
            // same rule is applied after every page change.
            if ((totalpages - pages) == 0)
            {
                // Example: 120 brands give Math.Ceiling(120 / 56.0) = 3 pages. On page 1 the
                // difference is 2, so the button stays enabled. With 40 brands there is one page
                // and the difference is 0, so it is disabled.
                xiaye.Enabled = false;
            }
            else
            {
                // Enabled explicitly because the button keeps whatever state it had, and later
                // page changes switch it both ways.
                xiaye.Enabled = true;

            }
            // This is the number just before the first item on the current page. Page 1 starts
            // after 0, and page 2 starts after 56, so its first item is numbered 57.
            long int_min = page * (pages - 1);
            // The empty DataSet is replaced at once by the one returned for the current page
            // number.
            DataSet ds = new DataSet();
            // The numbering below counts on these rows being the brands of page pages, in display
            // order, with a yiwu_pingpai column.
            ds = member.GetClothesztfy("t_yiwu_pingpai", pages);

            // When the page has no rows the list stays empty. Tables[0] must still exist for this
            // check.
            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // int_min is incremented before it is formatted, so page 1 starts at 1 and not
                    // at 0.
                    int_min++;
                    // The running number is formatted as a string so that leading zeros can be
                    // added.
                    string data = int_min.ToString();
                    // Numbers are zero-padded to the digit count of the total brand count. With
                    // 120 brands, item 57 shows as "057", and that is exactly how many keypad
                    // digits a selection needs.
                    if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                    {
                        // Example: with 40 brands, item 7 becomes "07".
                        while (data.Length < 2)
                        {
                            // One zero is prepended per pass until the width is reached. A number
                            // that is already that wide is left as it is.
                            data = "0" + data;
                        }
                    }
                    // Example: with 120 brands, item 5 becomes "005".
                    if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                    {
                        // Three digits cover every number up to 999.
                        while (data.Length < 3)
                        {
                            data = "0" + data;
                        }
                    }
                    // Example: with 1500 brands, item 57 becomes "0057". Numbers with five or more
                    // digits are never padded.
                    if (pinpaizongshu > 999)
                    {
                        // Four digits match the longest keypad entry that button1_KeyUp accepts.
                        while (data.Length < 4)
                        {
                            data = "0" + data;
                        }
                    }
                    // Each item's text is the brand name, a newline, then the bracketed number.
                    // The selection handler reads back everything before the newline as the brand
                    // name.
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString() + "\n[" + data + "]");
                }
            }
            // Any keypad digits already typed are dropped so that a partly typed number never
            // carries over onto freshly loaded items.
            Number = "";
            // The item texts are separate strings, so the list no longer needs the DataSet once
            // the loop ends.
            ds.Dispose();
            #endregion

            #region 摄入条形码获得焦点
            // Before the form is shown, CanFocus is false, so ActiveControl is set instead. This
            // hidden button must hold focus because all keyboard handling is in its KeyUp handler.
            if (button1.CanFocus)
            {
                button1.Focus();
            }
            else
            {
                // ActiveControl makes button1 the focused control as soon as the form is shown.
                this.ActiveControl = button1;
            }
            #endregion
        }
        #endregion

        #region  listView1获得焦点事件，可进行展开键盘的选择
        /// <summary>
        /// listView1获得焦点事件，可进行展开键盘的选择
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region 读取选中的品牌
            // Only the last selected item wins, because each selected item overwrites the stored
            // brand name.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected == true)
                {
                    // Trim removes only white space at either end. The newline between the name
                    // and the number is kept.
                    string str = listView1.Items[i].Text.Trim();
                    // Example: "ABC\n[05]" has its newline at index 3, so int_index is 4 and the
                    // substring below is "ABC".
                    int int_index = str.IndexOf("\n") + 1;
                    // The brand name is the text before the first newline. The list-filling code
                    // always adds that newline.
                    string str_line = str.Substring(0, int_index - 1);
                    // XmlClass.pinpai is static and holds the chosen brand for the
                    // XmlClass.updatepinpai calls that follow.
                    XmlClass.pinpai = str_line;
                }
            }

            // This flag is set on the path where the explanation dialog leads to brand selection.
            // In that case the brand is only stored and the window closes. The flag is cleared so
            // the next selection takes the normal route.
            if (XmlClass.plate)
            {
                //品牌专用中的说明转到品牌选择，在进行个人选择操作
                XmlClass.plate = false;
                // The brand is saved before the form is disposed, so it is kept even though this
                // branch signals nothing else.
                XmlClass.updatepinpai();
               
                // Disposing here closes the window while the handler is still running. Only static
                // flags are touched after this point.
                this.Dispose();
                GC.SuppressFinalize(this);
            }
            else
            {
                // As in the other branch, the save happens first. The main-form flags below are
                // set only after that.
                XmlClass.updatepinpai();
                //dispose方法释放 form 自身及资源
                this.Dispose();
                GC.SuppressFinalize(this);
                #region 按品牌──状态
                // Each of the three modes asks the main form to open the status step, but only if
                // that mode's status flag is set. The flag is then cleared so the step opens once.
                if (Member.ptbool)
                {
                    // The first mode follows only its own status flag, with the pt prefix.
                    if (local_class.ptzhuangtai)
                    {
                        // F_main.status is a static flag. Setting it asks the main form for the
                        // status step instead of opening it here, which differs from the
                        // explanation path in button10_Click.
                        F_main.status = true;
                        // Clearing it means a later selection will not ask for the status step
                        // again until something sets the flag anew.
                        local_class.ptzhuangtai = false;
                    }
                }
                #endregion

                #region 按品牌──衣物
                // Member.pzbool selects the second mode, whose flags carry the py prefix.
                if (Member.pzbool)
                {
                    // pyzhuangtai is the second mode's status flag and decides whether the status
                    // step is requested.
                    if (local_class.pyzhuangtai)
                    {
                        F_main.status = true;
                        // Cleared so that the request is made only once.
                        local_class.pyzhuangtai = false;
                    }
                }
                #endregion

                #region 按品牌──其它
                // Member.qtbool selects the third mode, whose flags carry the qt prefix. The three
                // mode checks are independent of each other.
                if (Member.qtbool)
                {
                    if (local_class.qtzhuangtai)
                    {
                        // Same request as the other modes, after which the third mode's status
                        // flag is cleared.
                        F_main.status = true;
                        local_class.qtzhuangtai = false;
                    }
                }
                #endregion
            }           
            // This flag asks the main form to reload its list after a brand has been chosen.
            local_class.jzlistview = true;
            #endregion
        }
        #endregion

        #region 关闭窗口回收内存
        /// <summary>
        /// 关闭窗口回收内存
        /// </summary>
        private void btnCLose_Click(object sender, System.EventArgs e)
        {
            //dispose方法释放 form 自身及资源
            this.Dispose();
            // Closing this way leaves XmlClass.pinpai untouched and does not call updatepinpai.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region  无品牌事件
        /// <summary>
        /// 无品牌
        /// </summary>
        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            // A dash is stored to mean "no brand".
            XmlClass.pinpai = "-";
            // The dash is saved through the same call that saves a chosen brand, so later steps
            // see it like any other brand.
            XmlClass.updatepinpai();
            //dispose方法释放 form 自身及资源
            this.Dispose();
            // No F_main flag is set, so unlike the selection handler no next step is requested.
            GC.SuppressFinalize(this);
        }
        #endregion   

        #region 键盘事件
        /// <summary>
        /// KeyUp事件表示键盘抬起
        /// </summary>
        private void F_Update_Pinpai_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// 返回上一步操作
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            #region 设置默认值退出窗体            
            // Going back resets the brand to "no brand" and clears the stored attachment before
            // returning to the previous step.
            XmlClass.pinpai = "-";
            // The dash is saved first so that the brand is reset even when no earlier step is
            // found below.
            XmlClass.updatepinpai();
            // The attachment value is emptied and then saved by the next call.
            XmlClass.fujian = "";
            XmlClass.updatefujian();
            // The form is disposed before the flags are set. The F_main flags are static, so
            // setting them still works.
            this.Dispose();
            #region 返回上一级菜单
            // For each mode, the previous step is chosen in priority order: attachment first, then
            // the grid step, then color. Only the first one whose flag is set is requested from
            // the main form.
            if (Member.ptbool)
            {
                // An attachment step takes precedence. If ptfujian is set, neither the grid nor
                // the color step is requested.
                if (local_class.ptfujian)
                {
                    F_main.fujian = true;
                }
                else
                {
                    // The grid step is asked for only when there is no attachment step.
                    if (local_class.ptwangge)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        // Color is the last fallback. If none of the three flags is set, nothing
                        // is requested and the window simply closes.
                        if (local_class.ptcolor)
                        {
                            F_main.color = true;
                        }
                    }
                }
            }
            // The second mode applies the same order using its py flags.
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
            // The third mode applies the same order using its qt flags. If more than one mode flag
            // is set, each may set its own F_main flag.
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
            #endregion
            #endregion
        }
        #endregion

        #region 上一页翻页
        /// <summary>
        /// 上一页翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shangye_Click(object sender, EventArgs e)
        {
            #region 翻页设置
            // Page changes rebuild the list from the database. The paging, numbering and padding
            // rules are the same as on load.
            pages = pages - 1;

            // This is checked after the decrement. Example: with 3 pages, moving from page 3 to
            // page 2 gives 1, so the next-page button comes back on.
            if ((totalpages - pages) == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // Reaching page 1 turns the previous-page button off, which also stops the Up key from
            // paging back.
            if ((pages - 1) == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }

            // Example: on page 2 the offset is 56, so the first item is numbered 57.
            long int_min = page * (pages - 1);

            //清空listview中的数据项
            listView1.Items.Clear();

            //创建Data
            DataSet ds = new DataSet();
            // Rows are fetched again for the new page number. Nothing from the earlier page is
            // cached.
            ds = member.GetClothesztfy("t_yiwu_pingpai", pages);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    int_min++;
                    string data = int_min.ToString();
                    // The padding width depends on the total brand count and not on the rows of
                    // this page, so the width is the same on every page.
                    if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                    {
                        while (data.Length < 2)
                        {
                            data = "0" + data;
                        }
                    }
                    if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                    {
                        while (data.Length < 3)
                        {
                            data = "0" + data;
                        }
                    }
                    if (pinpaizongshu > 999)
                    {
                        while (data.Length < 4)
                        {
                            data = "0" + data;
                        }
                    }
                    // The text format must stay identical to the one used on load, because the
                    // selection handler and the search depend on it.
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString() + "\n[" + data + "]");
                }
            }
            //释放资源
            Number = "";
            // The partly typed keypad number was already dropped above, so a half-entered number
            // never applies to the new items.
            ds.Dispose();
            #endregion
        }
        #endregion

        #region 下一页翻页
        /// <summary>
        /// 下一页翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xiaye_Click(object sender, EventArgs e)
        {
            #region 翻页设置
            // Going forward follows the same rebuild as going back. The next-page button turns off
            // on reaching the last page.
            pages = pages + 1;
            // Example: with 3 pages, moving from page 2 to page 3 gives 0, so the next-page button
            // turns off.
            if ((totalpages - pages) == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // After any forward move pages is at least 2, so this turns the previous-page button
            // on.
            if ((pages - 1) == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }

            // Example: on page 3 the offset is 112, so numbering resumes at 113.
            long int_min = page * (pages - 1);

            //清空listview中的数据项
            listView1.Items.Clear();

            //创建Data
            DataSet ds = new DataSet();
            // The new page number is passed to the same query used on load and when paging back.
            ds = member.GetClothesztfy("t_yiwu_pingpai", pages);

            if (ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    int_min++;
                    string data = int_min.ToString();
                    if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                    {
                        while (data.Length < 2)
                        {
                            data = "0" + data;
                        }
                    }
                    if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                    {
                        while (data.Length < 3)
                        {
                            data = "0" + data;
                        }
                    }
                    if (pinpaizongshu > 999)
                    {
                        while (data.Length < 4)
                        {
                            data = "0" + data;
                        }
                    }
                    // Each item is built the same way as on load: name, newline, then the
                    // bracketed padded number.
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString() + "\n[" + data + "]");
                }
            }
            //释放资源
            Number = "";
            // The DataSet is released once its rows have been copied into the list.
            ds.Dispose();
            #endregion
        }
        #endregion
       
        #region 品牌专用提示
        /// <summary>
        /// Sets XmlClass.plateself, shows F_shuoming_zidingyi and waits for it to close. It then
        /// acts on what that dialog left in XmlClass.pinpai and XmlClass.plate: it keeps this form
        /// open, saves and closes, or saves, closes and opens the next dialog for the active mode.
        /// The Z key reaches it as well.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            //专用说明区分
            XmlClass.plateself = true;
            //咨询说明询问按钮不可用→品牌专用
            F_shuoming_zidingyi shuoming = new F_shuoming_zidingyi();
            // ShowDialog blocks until the explanation dialog closes, so the checks below see the
            // values it left behind.
            shuoming.ShowDialog();
            // If the dialog left no brand, the dash meaning "no brand" is put in memory. In that
            // case nothing is saved and this window stays open.
            if (XmlClass.pinpai == "")
            {
                XmlClass.pinpai = "-";
            }
            else
            {
                // XmlClass.plate is read and cleared here in the same way as in the selection
                // handler.
                if (XmlClass.plate)
                {
                    //品牌专用中的说明转到品牌选择，在进行个人选择操作
                    XmlClass.plate = false;
                    // The brand from the dialog is saved before this form closes. No next step is
                    // requested on this branch.
                    XmlClass.updatepinpai();

                    this.Dispose();
                    // The method ends here on this branch, so the reload flag below is not set.
                    GC.SuppressFinalize(this);
                }
                else
                {
                    // The brand is saved before any of the following dialogs is opened.
                    XmlClass.updatepinpai();
                    //dispose方法释放 form 自身及资源
                    this.Dispose();
                    // The dialogs below are created and shown after this form has been disposed.
                    GC.SuppressFinalize(this);
                    #region 按品牌──状态
                    // Unlike mouse selection, this path opens the next dialogs directly: the
                    // status dialog if the mode's status flag is set, otherwise the garment-info
                    // dialog. The main form is not signalled.
                    if (Member.ptbool)
                    {
                        // In the first mode the status dialog opens only when ptzhuangtai is set.
                        // There is no fallback dialog in this mode.
                        if (local_class.ptzhuangtai)
                        {
                            // This shows F_Status directly. Unlike the selection handler, the
                            // status flag is not cleared on this path.
                            F_Status zhuangtai = new F_Status();
                            zhuangtai.ShowDialog();
                        }
                    }
                    #endregion

                    #region 按品牌──衣物
                    if (Member.pzbool)
                    {
                        // For the second mode, the status flag chooses between the status dialog
                        // and the garment-info dialog.
                        if (local_class.pyzhuangtai)
                        {
                            F_Status zhuangtai = new F_Status();
                            zhuangtai.ShowDialog();
                        }
                        else
                        {
                            // Shown only when the second mode has no status step.
                            F_shouyi_yiwuxinxi shouyi = new F_shouyi_yiwuxinxi();
                            shouyi.ShowDialog();
                        }
                    }
                    #endregion

                    #region 按品牌──其它
                    if (Member.qtbool)
                    {
                        // The third mode follows the same choice as the second.
                        if (local_class.qtzhuangtai)
                        {
                            F_Status zhuangtai = new F_Status();
                            zhuangtai.ShowDialog();
                        }
                        else
                        {
                            // Shown only when the third mode has no status step.
                            F_shouyi_yiwuxinxi shouyi = new F_shouyi_yiwuxinxi();
                            shouyi.ShowDialog();
                        }
                    }
                    #endregion
                    // This is set after all dialogs above have closed, because each ShowDialog
                    // blocks.
                    local_class.jzlistview = true;
                }
            }
        }
        #endregion

        #region 窗体键盘按下事件
        /// <summary>
        /// Wired to the form's KeyDown. With KeyPreview on, the form sees every key first, and
        /// since this does nothing the keys go on to button1.
        /// </summary>
        private void F_Update_Pinpai_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion

        private void label39_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Wired to the list view but empty. Keyboard selection runs through button1_KeyUp instead.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {

        }



        #region  listView1获得焦点,键被释放时发生
        /// <summary>
        /// listView1获得焦点,键被释放时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion

        #region  设置窗体closing事件：关闭窗体之前发生
        /// <summary>
        /// 设置窗体closing事件：关闭窗体之前发生
        /// </summary>
        private void F_Update_Pinpai_Closing(object sender, CancelEventArgs e)
        {
            //dispose方法释放 form 自身及资源
            this.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 退出按钮
        /// <summary>
        /// Passes the click to btnEnter_Click, so Enter or Space on the focused button1 ends up
        /// exactly like the no-brand button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // This hidden button holds focus, so a click on it, including Enter or Space while
            // focused, stores "no brand" and closes the window.
            btnEnter_Click(sender, e);
            //dispose方法释放 form 自身及资源
            this.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 按钮上的键盘事件
        /// <summary>
        /// Keys are handled only on release, in button1_KeyUp. Nothing happens when a key goes
        /// down.
        /// </summary>
        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Every key release on the focused off-screen button arrives here. Each key is tested in
        /// its own if block. Keypad digits are appended to Number until it has as many characters
        /// as the total count has digits. The number is then range-checked and looked up among the
        /// items of the current page.
        /// </summary>
        private void button1_KeyUp(object sender, KeyEventArgs e)
        {

            #region 按下退格键返回上一步
            // Backspace goes back one step, Esc closes the window, and Up/Down page through the
            // list. Each key is checked separately on key release.
            if (e.KeyData == Keys.Back)
            {
                // btnBack_Click disposes the form. The later checks still run, but none of them
                // match Backspace.
                btnBack_Click(sender, e);
            }
            #endregion

            #region 按下Esc键关闭窗体事件
            // Escape closes the form without saving any brand and without setting any F_main flag.
            if (e.KeyData == Keys.Escape)
            {
                this.Dispose();
                GC.SuppressFinalize(this);
            }
            #endregion

            #region 方向键
            if (e.KeyData == Keys.Up)
            {
                // Up pages back only while the previous-page button is enabled. This stops the
                // page number from going below 1.
                if (shangye.Enabled == true)
                {
                    #region 翻页设置
                    // This rebuild is the same as the one in shangye_Click and must be kept in
                    // step with it.
                    pages = pages - 1;

                    if ((totalpages - pages) == 0)
                    {
                        xiaye.Enabled = false;
                    }
                    else
                    {
                        xiaye.Enabled = true;
                    }
                    if ((pages - 1) == 0)
                    {
                        shangye.Enabled = false;
                    }
                    else
                    {
                        shangye.Enabled = true;
                    }

                    // The numbering offset is taken from the page number after the decrement.
                    long int_min = page * (pages - 1);

                    //清空listview中的数据项
                    listView1.Items.Clear();

                    //创建Data
                    DataSet ds = new DataSet();
                    // A fresh query for the new page replaces the list contents.
                    ds = member.GetClothesztfy("t_yiwu_pingpai", pages);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            int_min++;
                            string data = int_min.ToString();
                            if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                            {
                                while (data.Length < 2)
                                {
                                    data = "0" + data;
                                }
                            }
                            if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                            {
                                while (data.Length < 3)
                                {
                                    data = "0" + data;
                                }
                            }
                            if (pinpaizongshu > 999)
                            {
                                while (data.Length < 4)
                                {
                                    data = "0" + data;
                                }
                            }
                            // The item format must match the other three rebuilds.
                            listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString() + "\n[" + data + "]");
                        }
                    }
                    //释放资源
                    Number = "";
                    #endregion
                }
                else
                {
                    // Returning here does not skip anything, because no later check can match the
                    // Up key.
                    return;
                }
            }
            if (e.KeyData == Keys.Down)
            {
                // Down pages forward only while the next-page button is enabled. This stops the
                // page number from going past the last page.
                if (xiaye.Enabled == true)
                {
                    #region 翻页设置
                    // This is the same rebuild as in xiaye_Click.
                    pages = pages + 1;
                    if ((totalpages - pages) == 0)
                    {
                        xiaye.Enabled = false;
                    }
                    else
                    {
                        xiaye.Enabled = true;
                    }
                    if ((pages - 1) == 0)
                    {
                        shangye.Enabled = false;
                    }
                    else
                    {
                        shangye.Enabled = true;
                    }

                    // Example: on page 2 of 3 the offset is 56, so numbering resumes at 57.
                    long int_min = page * (pages - 1);

                    //清空listview中的数据项
                    listView1.Items.Clear();

                    //创建Data
                    DataSet ds = new DataSet();
                    // The rows for the new page replace the ones just cleared.
                    ds = member.GetClothesztfy("t_yiwu_pingpai", pages);

                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            int_min++;
                            string data = int_min.ToString();
                            if (pinpaizongshu > 9 && pinpaizongshu <= 99)
                            {
                                while (data.Length < 2)
                                {
                                    data = "0" + data;
                                }
                            }
                            if (pinpaizongshu > 99 && pinpaizongshu <= 999)
                            {
                                while (data.Length < 3)
                                {
                                    data = "0" + data;
                                }
                            }
                            if (pinpaizongshu > 999)
                            {
                                while (data.Length < 4)
                                {
                                    data = "0" + data;
                                }
                            }
                            listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_pingpai"].ToString() + "\n[" + data + "]");
                        }
                    }
                    //释放资源
                    Number = "";
                    #endregion
                }
                else
                {
                    // As with Up, returning skips only checks that could not match Down.
                    return;
                }
            }
            #endregion

            #region 按键Z，专用說明

            // The Z key opens the same brand explanation dialog as its button.
            if (e.KeyData == Keys.Z)
            {
                // The key event arguments are passed through as plain EventArgs. button10_Click
                // does not use them.
                this.button10_Click(sender, e);
            }
            #endregion

            #region 按动小键盘进行光标的选择
            // Keypad selection needs exactly as many digits as the total brand count has. For
            // example, 7 brands need 1 digit, 120 brands need 3 digits ("057"), and 1500 brands
            // need 4 digits.
            int int_length;
            //判断编号的位数    
            if (pinpaizongshu <= 9)
            {
                // Nine or fewer brands need a single digit, so one keypad press completes a
                // number.
                int_length = 1;
            }
            else if (pinpaizongshu > 9 && pinpaizongshu <= 99)
            {
                // With 10 to 99 brands two presses are needed. For example, 0 then 7 picks item 7.
                int_length = 2;
            }
            else if (pinpaizongshu > 99 && pinpaizongshu <= 999)
            {
                // With 100 to 999 brands three presses are needed.
                int_length = 3;
            }
            else if (pinpaizongshu > 999)
            {
                // Four digits match the widest padding used in the item text.
                int_length = 4;
            }
            else
            {
                int_length = 1;
            }

            // Each keypad key from 0 to 9 has its own copy of this block, and only the appended
            // digit differs.
            if (e.KeyData == Keys.NumPad0)
            {
                Number = Number + "0";
                // Nothing is looked up before the count is reached. With 120 brands, the presses
                // 0, 5, 7 act only on the third press, giving 57.
                if (Number.Length == int_length)
                {
                    // A number above the brand count is rejected with a message, and the typed
                    // digits are cleared.
                    if (int.Parse(Number) > pinpaizongshu)
                    {
                        // The typed number is shown in the error message before it is cleared.
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        lblpinpai.Focus();
                    }
                    else
                    {
                        // The search covers only the items of the current page. For example, with
                        // 120 brands, typing 100 while on page 1 matches nothing.
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Only items on the current page are matched, by the number shown on
                            // each item. A valid number that belongs to another
                            // page finds no row, and the typed digits are simply cleared.
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                // F_pinpai.pinpaihao is applied to each item, and its result is
                                // compared with the typed value.
                                if (listView1.Items[i].Selected == false)
                                {
                                    // Selecting a row fires the selection handler, which stores
                                    // the brand and closes the window.
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    // Deselecting also raises SelectedIndexChanged. That handler
                                    // then finds no selected item, keeps the previous
                                    // XmlClass.pinpai, saves it and closes the form.
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                // Only the first matching item is toggled.
                                break;
                            }
                        }
                        // The digits are cleared whether or not an item matched, so a failed
                        // lookup starts a fresh number.
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 1.
            if (e.KeyData == Keys.NumPad1)
            {
                Number = Number + "1";
                if (Number.Length == int_length)
                {
                    // Numbers above the total count are rejected before any item is searched.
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 2.
            if (e.KeyData == Keys.NumPad2)
            {
                Number = Number + "2";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 3.
            if (e.KeyData == Keys.NumPad3)
            {
                Number = Number + "3";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }

            // Same as the NumPad0 block, with digit 4.
            if (e.KeyData == Keys.NumPad4)
            {
                Number = Number + "4";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 5.
            if (e.KeyData == Keys.NumPad5)
            {
                Number = Number + "5";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 6.
            if (e.KeyData == Keys.NumPad6)
            {
                Number = Number + "6";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 7.
            if (e.KeyData == Keys.NumPad7)
            {
                Number = Number + "7";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 8.
            if (e.KeyData == Keys.NumPad8)
            {
                Number = Number + "8";
                if (Number.Length == int_length)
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
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            // Same as the NumPad0 block, with digit 9.
            if (e.KeyData == Keys.NumPad9)
            {
                Number = Number + "9";
                if (Number.Length == int_length)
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
                            // As in every digit block, a match toggles the item's selection.
                            // Selecting an item runs the selection handler.
                            if (F_pinpai.pinpaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Selected == false)
                                {
                                    listView1.Items[i].Selected = true;
                                }
                                else
                                {
                                    listView1.Items[i].Selected = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        // The digits are reset after every complete lookup.
                        Number = "";
                    }
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Runs after the form has closed. It sets the static formchange flag, reached through the
        /// type name and not the instance field, and then disposes the form.
        /// </summary>
        private void F_Update_Pinpai_Closed(object sender, EventArgs e)
        {
            // This static flag tells the rest of the program that this window has closed.
            launder.launder_class.local_class.formchange = true;
            //dispose方法释放 form 自身及资源
            this.Dispose();
        }

        /// <summary>
        /// Filters the current list by the text in tb_zhujifu. bt_clear_Click also calls it, with
        /// null arguments, which it does not use.
        /// </summary>
        private void bt_find_Click(object sender, EventArgs e)
        {
            // A local alias for the list view, passed on to getfind.
            ListView listview1 = listView1;
            // The search term is upper-cased and trimmed before matching. Item text is upper-cased
            // as well before it is compared.
            getfind(listview1, tb_zhujifu.Text.ToUpper().Trim());
        }
        public delegate void mydlt();
        /// <summary>
        /// Works on the items already in lv and never queries the database. jianpin is upper-cased
        /// again inside, so callers may pass any case. Matching is a plain substring test. Because
        /// the item text includes the bracketed number, typing "05" also keeps items whose number
        /// contains 05.
        /// </summary>
        private void getfind(ListView lv, string jianpin)
        {
            // An empty term removes nothing and only refreshes the list.
            if (jianpin != "")
            {
                // Only the brands currently on the page are filtered. An item is removed if its
                // text does not contain the term, or if it has a Tag that does not contain the
                // term.
                foreach (ListViewItem item in lv.Items)
                {
                    // The item text is upper-cased so the comparison ignores case for letters.
                    string l1 = item.Text.ToUpper();
                    // Example: the term "AB" keeps "XABY\n[03]" and removes "CDE\n[04]".
                    if (l1.IndexOf(jianpin.ToUpper()) == -1)
                    {
                        // Removal takes the item out of the list view itself. Only a page reload
                        // brings it back.
                        item.Remove();
                    }
                    // Only items that carry a Tag get this second check. Items whose Tag is null
                    // are judged by their text alone.
                    if (item.Tag != null)
                    {
                        string l2 = item.Tag.ToString().ToUpper();
                        if (l2.IndexOf(jianpin.ToUpper()) == -1)
                        {
                            item.Remove();
                        }
                    }
                }
            }
            // Refresh redraws the list after any removals, and also when the term is empty.
            lv.Refresh();
        }

        /// <summary>
        /// Empties the search box and runs the search again with an empty term.
        /// </summary>
        private void bt_clear_Click(object sender, EventArgs e)
        {
            // The box is emptied first, so the search that follows receives an empty term.
            tb_zhujifu.Text = "";
            // This empties the search box and runs the search with an empty term. Items already
            // removed stay removed until the page is loaded again.
            bt_find_Click(null, null);
        }

    }
}
