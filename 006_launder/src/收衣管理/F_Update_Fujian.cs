/*
 * Shows the rows of t_yiwu_fujiafuwu as a paged checkbox ListView and writes the ticked names to
 * XmlClass.fujian. Load counts the rows, splits them into 56-entry pages and gives fu_jian one
 * empty string per page. Before every page change, the ticked names of the current page are saved
 * into that page's slot. After the reload, items whose names appear in the slot are ticked again.
 * Items can be toggled by selection or by typing their zero-padded global number on the keypad,
 * and XmlClass.fujian_zidingyi is attached to the last page's slot. Enter joins all slots and
 * calls XmlClass.updatefujian; Backspace writes an empty value instead and raises one of F_main's
 * flags.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using launder.launder_class;
namespace launder.收衣管理
{
	/// <summary>
	/// Fixed tool window with KeyPreview on. The form-level KeyDown and KeyUp handlers are empty,
	/// so keyboard behaviour comes only from the ListView handlers.
	/// </summary>
	public class F_Update_Fujian:System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label51;
        /// <summary>
        /// Helper used for the row-count query and error messages, and as the holder of the shared
        /// flags this form reads and writes.
        /// </summary>
        private local_class local_class = new local_class();
		private System.Windows.Forms.Button btnEnter;
		private System.Windows.Forms.Button btnClose;
        private bool boolWidth;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ImageList imageList1;
        private Button shangye;
        private Button xiaye;
        /// <summary>
        /// Current page, 1-based. It is static, so every instance shares it, and Load resets it to
        /// 1.
        /// </summary>
        public static int pages=0;//开始页
        /// <summary>
        /// Page count, ceil(row count / page). It is 0 when the table is empty, which leaves
        /// fu_jian with no slots.
        /// </summary>
        public static int totalpages=0;//总页数
        /// <summary>
        /// Page size, set to 56 in Load. An item's global number is page*(pages-1) plus its 1-based
        /// position on the page.
        /// </summary>
        public static int page = 0;

        /// <summary>
        /// Buffer for keypad digits. It is cleared once a full-width number has been handled and
        /// whenever a page is reloaded.
        /// </summary>
        private string Number = "";
       
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// One string per page at index pages-1, holding that page's ticked names joined with no
        /// separator. The last slot may also carry the custom text.
        /// </summary>
        private ArrayList fu_jian = new ArrayList();//所有的页数
        /// <summary>
        /// Total row count. It sets the digit width of item numbers and is the upper bound checked
        /// against keypad input.
        /// </summary>
        private int fujianzongshu = 0;
        private Button button1;
        /// <summary>
        /// Source of the rows for one page, through GetClothesztfy.
        /// </summary>
        Member member = new Member();
		public F_Update_Fujian()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer pattern: the managed components are released only when called from
			// Dispose(), not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(F_Update_Fujian));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.shangye = new System.Windows.Forms.Button();
            this.xiaye = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(8, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(608, 496);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.SystemColors.Control;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(0, 8);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(608, 488);
            this.listView1.TabIndex = 2;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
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
            this.imageList1.ImageSize = new System.Drawing.Size(40, 15);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(120, 268);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 23);
            this.label2.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.Highlight;
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.btnEnter);
            this.groupBox4.Controls.Add(this.btnClose);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox4.Location = new System.Drawing.Point(616, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(96, 536);
            this.groupBox4.TabIndex = 23;
            this.groupBox4.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(8, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 40);
            this.button1.TabIndex = 32;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.BackgroundImage")));
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEnter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.Location = new System.Drawing.Point(8, 248);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 40);
            this.btnEnter.TabIndex = 26;
            this.btnEnter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Highlight;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.btnClose.Location = new System.Drawing.Point(8, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 40);
            this.btnClose.TabIndex = 20;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.SystemColors.Highlight;
            this.groupBox8.Controls.Add(this.shangye);
            this.groupBox8.Controls.Add(this.xiaye);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.groupBox8.Location = new System.Drawing.Point(8, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(608, 40);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
            // 
            // shangye
            // 
            this.shangye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shangye.BackgroundImage")));
            this.shangye.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.shangye.Image = ((System.Drawing.Image)(resources.GetObject("shangye.Image")));
            this.shangye.Location = new System.Drawing.Point(352, 8);
            this.shangye.Name = "shangye";
            this.shangye.Size = new System.Drawing.Size(80, 32);
            this.shangye.TabIndex = 5;
            this.shangye.Click += new System.EventHandler(this.shangye_Click);
            // 
            // xiaye
            // 
            this.xiaye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xiaye.BackgroundImage")));
            this.xiaye.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.xiaye.Image = ((System.Drawing.Image)(resources.GetObject("xiaye.Image")));
            this.xiaye.Location = new System.Drawing.Point(448, 8);
            this.xiaye.Name = "xiaye";
            this.xiaye.Size = new System.Drawing.Size(80, 32);
            this.xiaye.TabIndex = 4;
            this.xiaye.Click += new System.EventHandler(this.xiaye_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 16);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.TabIndex = 0;
            this.label51.Text = "衣物附件";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_Update_Fujian
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(722, 544);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Update_Fujian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物附件";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Update_Fujian_KeyDown);
            this.Closing += new CancelEventHandler(F_Update_Fujian_Closing);
            this.Load += new System.EventHandler(this.F_Update_Fujian_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Update_Fujian_KeyUp);
            this.Closed += new System.EventHandler(this.F_Update_Fujian_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void F_Update_Fujian_Load(object sender, System.EventArgs e)
		{
            // Clears the three accessory flags and any custom text left from a previous opening
            // before the user starts selecting.
            local_class.ptfujian = false;
            local_class.qtfujian = false;
            local_class.pyfujian = false;
            XmlClass.fujian_zidingyi = "";
			// Starts on page 1 with 56 entries per page. These are static fields, so values from
			// an earlier instance are overwritten here.
			pages = 0;
            pages++;
            page = 56;
            // The total is kept separately from the page count because the number width and the
            // keypad range depend on the raw row count.
            fujianzongshu = Int32.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_fujiafuwu", "t_yiwu_fujiafuwu", "totalpages").ToString());
			// Rounds up so that a partial last page still counts. For example, 120 rows / 56 =
			// 2.14, which gives 3 pages.
			totalpages =Int32.Parse(Math.Ceiling(double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_fujiafuwu", "t_yiwu_fujiafuwu", "totalpages").ToString())/ double.Parse(page.ToString())).ToString());
			// Creates one empty slot per page, so later code can index fu_jian[pages-1] directly.
			// An empty table creates no slots.
			for(int i=0;i<totalpages;i++)
			{
				fu_jian.Add("");
			}
			// Page 1 has no previous page. With 0 pages, totalpages-pages is -1, so xiaye stays
			// enabled; xiaye_Click then returns early because fu_jian is empty.
			if(pages-1 == 0)
			{
				shangye.Enabled = false;
			}
			if(totalpages-pages == 0)
			{
				xiaye.Enabled =false;
			}
			else
			{
				xiaye.Enabled = true;
			}
			
			// begin is the number of rows on earlier pages, which is 0 here. It is incremented per
			// row to give each item its 1-based global number.
			long  begin= page*(pages-1);
            long end = page * (pages);

            DataSet ds = new DataSet();
            // Loads the rows of the current page. The items are numbered from begin in the order
            // the rows are returned.
            ds = member.GetClothesztfy("t_yiwu_fujiafuwu", pages);

            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    begin++;
                    string number = begin.ToString();
                    // Pads the number to the digit count of the total: up to 9 rows gives no
                    // padding, 10–99 gives 2 digits, 100–999 gives 3 digits, and above 999 gives 4
                    // digits. For example, with 120 rows the 57th entry shows as "057". The keypad
                    // handler expects this same width.
                    if (fujianzongshu <= 9)
                    {
                        number = number;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (number.Length < 2)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (number.Length < 3)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (number.Length < 4)
                        {
                            number = "0" + number;
                        }
                    }
                    // Item text is the name, a newline, then the bracketed number. The handlers
                    // that save ticks take the name back by cutting at that newline.
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + number + "]");
                }
            }
			Number = "";
			// Empties the result so that btnEnter_Click builds it from the slots alone.
			XmlClass.fujian="";
			ds.Dispose ();
		}

		private void F_Update_Fujian_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

	
		/// <summary>
		/// Saves the current page's ticks, joins every slot into XmlClass.fujian, stores it through
		/// updatefujian and closes the form.
		/// </summary>
		private void btnEnter_Click(object sender, System.EventArgs e)
		{
            int bb = listView1.Items.Count;
            // The slot is only reset when the page shows items. With an empty table fu_jian has no
            // slots, so indexing is skipped.
            if (bb > 0)
            {
                fu_jian[pages - 1] = "";
            }
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                // Trims the item text and keeps everything before the newline, which is the bare
                // name without the "[nn]" suffix.
                string a = listView1.CheckedItems[i].Text.Trim();
                int pp = a.IndexOf("\n") + 1;
                string p = a.Substring(0, pp - 1);
                fu_jian[pages - 1] = fu_jian[pages - 1] + p;
            }
            // The custom text belongs to the last page's slot, so it is attached only when
            // confirming from that page. Other pages already saved it in shangye_Click or
            // button1_Click.
            if (bb > 0 && pages == totalpages)
            {
                fu_jian[pages - 1] = fu_jian[pages - 1] + XmlClass.fujian_zidingyi;
            }
            // Joins the slots with single spaces. Names within one page stay unseparated. For
            // example, slots "AB" and "C" give "AB C ", which is then trimmed.
            for (int y = 0; y < fu_jian.Count; y++)
            {
                XmlClass.fujian = XmlClass.fujian + fu_jian[y].ToString() + " ";
            }
            XmlClass.fujian = XmlClass.fujian.Trim();
            // An empty selection is stored as "-" instead of an empty string.
            if (XmlClass.fujian == " " || XmlClass.fujian == "")
            {
                XmlClass.fujian = "-";
            }
            XmlClass.updatefujian();
			// Closing goes through Dispose, which also raises Closed, where local_class.formchange
			// is set.
			this.Dispose();
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Runs only from the Backspace key in listView1_KeyUp. It stores an empty accessory value,
        /// closes the form and tells F_main which step to show next.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            XmlClass.update_wangge("-");//设置修改链接中填表部分的内容。
            // label2 never receives text in this form, so after ResetText the value written to
            // XmlClass.fujian is empty.
            label2.ResetText();
            XmlClass.fujian = label2.Text.Trim().ToString();
            XmlClass.updatefujian();
            // Clears the shared value after saving, so the empty result does not remain for the
            // next opening.
            XmlClass.fujian = "";
            this.Dispose();
            GC.SuppressFinalize(this);
            #region 玩成
            // For each active mode flag on Member, one F_main flag is set: wangge if that mode's
            // wangge flag is on, otherwise color if its color flag is on, otherwise ServerType.
            // The three checks are independent, so more than one mode can set flags.
            if (Member.ptbool)
            {
                if (local_class.ptwangge)
                {
                    F_main.wangge = true;
                }
                else
                    if (local_class.ptcolor)
                    {
                        F_main.color = true;
                    }
                    else
                    {
                        F_main.ServerType = true;
                    }
            }
            // Same choice for the pzbool mode, using the py-prefixed flags.
            if (Member.pzbool)
            {
                if (local_class.pywangge)
                {
                    F_main.wangge = true;
                }
                else
                    if (local_class.pycolor)
                    {
                        F_main.color = true;
                    }
                    else
                    {
                        F_main.ServerType = true;
                    }
            }
            // Same choice for the qtbool mode, using the qt-prefixed flags.
            if (Member.qtbool)
            {
                if (local_class.qtwangge)
                {
                    F_main.wangge = true;
                }
                else
                    if (local_class.qtcolor)
                    {
                        F_main.color = true;
                    }
                    else
                    {
                        F_main.ServerType = true;
                    }
            }
            #endregion
            // Clears any half-typed keypad number.
            Number = "";
        }

		/// <summary>
		/// Closes without writing anything, so XmlClass.fujian keeps the empty value set in Load.
		/// btnClose is also the form's CancelButton.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
            this.Dispose();
            GC.SuppressFinalize(this);
		}

		private void F_Update_Fujian_KeyDown(object sender, KeyEventArgs e)
		{

		}

        /// <summary>
        /// Moves to the next page. The guard covers the empty-table case, where xiaye can be
        /// enabled but fu_jian has no slots.
        /// </summary>
        private void xiaye_Click(object sender, EventArgs e)
        {
            //上一页，下一页前先保存checkbox里面的的值
            if (fu_jian.Count == 0) return;
            // Rebuilds this page's slot from the current ticks so that unticked items are dropped
            // before leaving the page.
            fu_jian[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string a = listView1.CheckedItems[i].Text.Trim();
                int pp = a.IndexOf("\n") + 1;
                string p = a.Substring(0, pp - 1);
                fu_jian[pages - 1] = fu_jian[pages - 1] + p;
            }
          
            // Advances the page and recalculates both buttons. Reaching the last page disables
            // xiaye, and any page after the first enables shangye.
            pages++;
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // The rows of earlier pages give the starting number. For example, on page 2, begin =
            // 56, so the first item is numbered 57.
            long begin = page * (pages - 1);
            long end = page * pages;
            string sql = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE " +
                         "(SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id< t1.order_id ) >= "
                         + begin.ToString() +
                         " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < "
                        + end.ToString() + " order by order_id";
            // The list is emptied before the new rows are added so that item index i matches row
            // i, which the re-tick below relies on.
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            ds = member.GetClothesztfy("t_yiwu_fujiafuwu", pages);
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    begin++;
                    string number = begin.ToString();
                    if (fujianzongshu <= 9)
                    {
                        number = number;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (number.Length < 2)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (number.Length < 3)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (number.Length < 4)
                        {
                            number = "0" + number;
                        }
                    }
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + number + "]");
                    // Re-ticks an item when its name appears in this page's saved slot. The match
                    // is by substring, because the slot concatenates names without separators.
                    if (fu_jian[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString()) != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
            Number = "";
            ds.Dispose();
        }

        /// <summary>
        /// Moves to the previous page. No empty check is needed because shangye is only enabled
        /// once pages is above 1, which requires slots to exist.
        /// </summary>
        private void shangye_Click(object sender, EventArgs e)
        {
            //上一页，下一页前先保存checkbox里面的的值
            fu_jian[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string a = listView1.CheckedItems[i].Text.Trim();
                int pp = a.IndexOf("\n") + 1;
                string p = a.Substring(0, pp - 1);
                fu_jian[pages - 1] = fu_jian[pages - 1] + p;
            }
            
            // When leaving the last page, its slot also keeps the custom text, because the re-tick
            // step only restores names of listed items.
            if (pages == totalpages)
            {
                fu_jian[pages - 1] = fu_jian[pages - 1] + XmlClass.fujian_zidingyi;
            }
            // Steps back and recalculates both buttons. Returning to page 1 disables shangye.
            pages--;
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // Starting number for the page being loaded. For example, going back to page 1 gives
            // begin = 0, so numbering restarts at 1.
            long begin = page * (pages - 1);
            long end = page * pages;
            string sql = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE " +
                         "(SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) >= "
                         + begin.ToString() +
                         " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < "
                        + end.ToString() + " order by order_id";
            // Cleared before reloading so item indexes line up with row indexes for the re-tick
            // below.
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            ds = member.GetClothesztfy("t_yiwu_fujiafuwu", pages);
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    begin++;
                    string number = begin.ToString();
                    if (fujianzongshu <= 9)
                    {
                        number = number;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (number.Length < 2)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (number.Length < 3)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (number.Length < 4)
                        {
                            number = "0" + number;
                        }
                    }
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + number + "]");
                    // Restores the ticks saved when this page was last left, by substring match
                    // against its slot.
                    if (fu_jian[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString()) != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
            Number = "";
            ds.Dispose();
        }

        /// <summary>
        /// Opens the custom-entry dialog, then jumps to the last page and attaches
        /// XmlClass.fujian_zidingyi to that page's slot. Key Z does the same.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //在最后一页中添加自定义按钮
            if (fu_jian.Count == 0) return;
            // Set before the dialog opens; the flag lives on XmlClass for the dialog and other
            // code to read.
            XmlClass.accessoryself = true;
            F_shuoming_zidingyi f = new F_shuoming_zidingyi();
            // ShowDialog blocks until the dialog closes, so the custom text is read only after the
            // user has finished with it.
            f.ShowDialog();
            // Saves the page the user was on before jumping, so its ticks survive the move to the
            // last page.
            fu_jian[pages - 1] = "";
            //将listview的选中项转入fu_jian[pages-1]中，然后为其追加字符串
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string a = listView1.CheckedItems[i].Text.Trim();
                int pp = a.IndexOf("\n") + 1;
                string p = a.Substring(0, pp - 1);
                fu_jian[pages - 1] = fu_jian[pages - 1] + p;
            }
            // Jumps to the last page. If the user was already there, its slot was just rebuilt
            // from the ticks; otherwise the custom text is added to whatever that slot held.
            pages = totalpages;
            fu_jian[pages - 1] = fu_jian[pages - 1] + XmlClass.fujian_zidingyi;
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // Numbering start for the last page. For example, with 3 pages, begin = 112, so its
            // first item is 113.
            long begin = page * (pages - 1);
            long end = page * pages;
            string sql = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE " +
                        "(SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id< t1.order_id ) >= "
                        + begin.ToString() +
                        " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < "
                       + end.ToString() + " order by order_id";
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            ds = member.GetClothesztfy("t_yiwu_fujiafuwu", pages);
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    begin++;
                    string number = begin.ToString();
                    if (fujianzongshu <= 9)
                    {
                        number = number;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (number.Length < 2)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (number.Length < 3)
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (number.Length < 4)
                        {
                            number = "0" + number;
                        }
                    }
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + number + "]");
                    // Re-ticks the last page's items whose names occur in its slot, which now
                    // includes the custom text.
                    if (fu_jian[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString()) != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
            Number = "";
            ds.Dispose();
        }

        /// <summary>
        /// Keyboard control of the list: Up and Down change page, Backspace runs btnBack_Click,
        /// Escape closes without saving, Z opens the custom entry, and NumPad digits toggle items
        /// by number.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                // Paging by key respects the button state, so the first and last page bounds are
                // never crossed.
                if (shangye.Enabled)
                {
                    shangye_Click(sender, e);
                }
            }
            if (e.KeyData == Keys.Down)
            {
                if (xiaye.Enabled)
                {
                    xiaye_Click(sender, e);
                }
            }
            if (e.KeyData == Keys.Back)
            {
                btnBack_Click(sender,e);
            }
            // Escape closes directly and does not save the current ticks.
            if (e.KeyData == Keys.Escape)
            {
                this.Dispose();
                GC.SuppressFinalize(this);
            }
            if (e.KeyData == Keys.Z)
            {
                button1_Click(sender, e);
            }

            // Digit width of the item numbers, matching the padding used when the list is filled.
            // A number is acted on once exactly this many digits have been typed.
            int i = 1;
            if (fujianzongshu <= 9)
            {
                i = 1;
            }
            else if (fujianzongshu > 9 && fujianzongshu <= 99)
            {
                i = 2;
            }
            else if (fujianzongshu > 99 && fujianzongshu <= 999)
            {
                i = 3;
            }
            else if (fujianzongshu > 999)
            {
                i = 4;
            }
            // Each NumPad digit key runs the same steps: it appends its digit, and once the buffer
            // reaches the width it checks the range, then toggles the item with that global number
            // if it is on the current page.
            if (e.KeyData == Keys.NumPad0)
            {
                Number += "0";
                if (Number.Length == i)
                {
                    // A number above the total is rejected with a message, the buffer is cleared
                    // and focus moves to btnEnter. For example, with 120 rows, typing "130" fails.
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int j = 0; j < listView1.Items.Count; j++)
                        {
                            // Compares each item's global number with the typed one. For example,
                            // on page 2 with 56 per page, typing "060" matches j = 3, because 56 +
                            // 4 = 60. A number on another page, or 0, matches no item and changes
                            // nothing.
                            if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                            {
                                if (listView1.Items[j].Checked == false)
                                {
                                    listView1.Items[j].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[j].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        // Clears the buffer even when no item matched, so the next digits start a
                        // new number.
                        Number = "";
                    }
                }
            }
            else
                if (e.KeyData == Keys.NumPad1)
                {
                    Number += "1";
                    if (Number.Length == i)
                    {
                        // Same range check as the NumPad0 branch.
                        if (int.Parse(Number) > fujianzongshu)
                        {
                            local_class.message_erro(Number + "编号不存在，请重新输入！");
                            Number = "";
                            btnEnter.Focus();
                        }
                        else
                        {
                            for (int j = 0; j < listView1.Items.Count; j++)
                            {
                                // Same global-number match as the NumPad0 branch.
                                if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                {
                                    if (listView1.Items[j].Checked == false)
                                    {
                                        listView1.Items[j].Checked = true;
                                    }
                                    else
                                    {
                                        listView1.Items[j].Checked = false;
                                    }
                                    Number = "";
                                    break;
                                }
                            }
                            Number = "";
                        }
                    }
                }
                else
                    if (e.KeyData == Keys.NumPad2)
                    {
                        Number += "2";
                        if (Number.Length == i)
                        {
                            // Out-of-range numbers are rejected and the buffer is cleared.
                            if (int.Parse(Number) > fujianzongshu)
                            {
                                local_class.message_erro(Number + "编号不存在，请重新输入！");
                                Number = "";
                                btnEnter.Focus();
                            }
                            else
                            {
                                for (int j = 0; j < listView1.Items.Count; j++)
                                {
                                    if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                    {
                                        if (listView1.Items[j].Checked == false)
                                        {
                                            listView1.Items[j].Checked = true;
                                        }
                                        else
                                        {
                                            listView1.Items[j].Checked = false;
                                        }
                                        Number = "";
                                        break;
                                    }
                                }
                                Number = "";
                            }
                        }
                    }
                    else
                        if (e.KeyData == Keys.NumPad3)
                        {
                            Number += "3";
                            if (Number.Length == i)
                            {
                                if (int.Parse(Number) > fujianzongshu)
                                {
                                    local_class.message_erro(Number + "编号不存在，请重新输入！");
                                    Number = "";
                                    btnEnter.Focus();
                                }
                                else
                                {
                                    for (int j = 0; j < listView1.Items.Count; j++)
                                    {
                                        // Toggles the item whose page offset plus position equals
                                        // the typed number.
                                        if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                        {
                                            if (listView1.Items[j].Checked == false)
                                            {
                                                listView1.Items[j].Checked = true;
                                            }
                                            else
                                            {
                                                listView1.Items[j].Checked = false;
                                            }
                                            Number = "";
                                            break;
                                        }
                                    }
                                    Number = "";
                                }
                            }
                        }
                        else
                            if (e.KeyData == Keys.NumPad4)
                            {
                                Number += "4";
                                if (Number.Length == i)
                                {
                                    if (int.Parse(Number) > fujianzongshu)
                                    {
                                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                                        Number = "";
                                        btnEnter.Focus();
                                    }
                                    else
                                    {
                                        for (int j = 0; j < listView1.Items.Count; j++)
                                        {
                                            // Toggles the matching item on the current page only.
                                            if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                            {
                                                if (listView1.Items[j].Checked == false)
                                                {
                                                    listView1.Items[j].Checked = true;
                                                }
                                                else
                                                {
                                                    listView1.Items[j].Checked = false;
                                                }
                                                Number = "";
                                                break;
                                            }
                                        }
                                        Number = "";
                                    }
                                }
                            }
                            else
                                if (e.KeyData == Keys.NumPad5)
                                {
                                    Number += "5";
                                    if (Number.Length == i)
                                    {
                                        if (int.Parse(Number) > fujianzongshu)
                                        {
                                            local_class.message_erro(Number + "编号不存在，请重新输入！");
                                            Number = "";
                                            btnEnter.Focus();
                                        }
                                        else
                                        {
                                            for (int j = 0; j < listView1.Items.Count; j++)
                                            {
                                                // Same match on the current page's global numbers.
                                                if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                                {
                                                    if (listView1.Items[j].Checked == false)
                                                    {
                                                        listView1.Items[j].Checked = true;
                                                    }
                                                    else
                                                    {
                                                        listView1.Items[j].Checked = false;
                                                    }
                                                    Number = "";
                                                    break;
                                                }
                                            }
                                            Number = "";
                                        }
                                    }
                                }
                                else
                                    if (e.KeyData == Keys.NumPad6)
                                    {
                                        Number += "6";
                                        if (Number.Length == i)
                                        {
                                            if (int.Parse(Number) > fujianzongshu)
                                            {
                                                local_class.message_erro(Number + "编号不存在，请重新输入！");
                                                Number = "";
                                                btnEnter.Focus();
                                            }
                                            else
                                            {
                                                for (int j = 0; j < listView1.Items.Count; j++)
                                                {
                                                    // Toggles the matching item, then stops searching.
                                                    if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                                    {
                                                        if (listView1.Items[j].Checked == false)
                                                        {
                                                            listView1.Items[j].Checked = true;
                                                        }
                                                        else
                                                        {
                                                            listView1.Items[j].Checked = false;
                                                        }
                                                        Number = "";
                                                        break;
                                                    }
                                                }
                                                Number = "";
                                            }
                                        }
                                    }
                                    else
                                        if (e.KeyData == Keys.NumPad7)
                                        {
                                            Number += "7";
                                            if (Number.Length == i)
                                            {
                                                if (int.Parse(Number) > fujianzongshu)
                                                {
                                                    local_class.message_erro(Number + "编号不存在，请重新输入！");
                                                    Number = "";
                                                    btnEnter.Focus();
                                                }
                                                else
                                                {
                                                    for (int j = 0; j < listView1.Items.Count; j++)
                                                    {
                                                        // Same match as the other digit branches.
                                                        if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                                        {
                                                            if (listView1.Items[j].Checked == false)
                                                            {
                                                                listView1.Items[j].Checked = true;
                                                            }
                                                            else
                                                            {
                                                                listView1.Items[j].Checked = false;
                                                            }
                                                            Number = "";
                                                            break;
                                                        }
                                                    }
                                                    Number = "";
                                                }
                                            }
                                        }
                                        else
                                            if (e.KeyData == Keys.NumPad8)
                                            {
                                                Number += "8";
                                                if (Number.Length == i)
                                                {
                                                    if (int.Parse(Number) > fujianzongshu)
                                                    {
                                                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                                                        Number = "";
                                                        btnEnter.Focus();
                                                    }
                                                    else
                                                    {
                                                        for (int j = 0; j < listView1.Items.Count; j++)
                                                        {
                                                            // Toggles the matching item if it is on the current
                                                            // page.
                                                            if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                                            {
                                                                if (listView1.Items[j].Checked == false)
                                                                {
                                                                    listView1.Items[j].Checked = true;
                                                                }
                                                                else
                                                                {
                                                                    listView1.Items[j].Checked = false;
                                                                }
                                                                Number = "";
                                                                break;
                                                            }
                                                        }
                                                        Number = "";
                                                    }
                                                }
                                            }
                                            else
                                                if (e.KeyData == Keys.NumPad9)
                                                {
                                                    Number += "9";
                                                    if (Number.Length == i)
                                                    {
                                                        if (int.Parse(Number) > fujianzongshu)
                                                        {
                                                            local_class.message_erro(Number + "编号不存在，请重新输入！");
                                                            Number = "";
                                                            btnEnter.Focus();
                                                        }
                                                        else
                                                        {
                                                            for (int j = 0; j < listView1.Items.Count; j++)
                                                            {
                                                                // Last digit branch, with the same match as the
                                                                // other branches; the buffer is cleared after this
                                                                // check.
                                                                if ((page * (pages - 1)) + (j + 1) == int.Parse(Number))
                                                                {
                                                                    if (listView1.Items[j].Checked == false)
                                                                    {
                                                                        listView1.Items[j].Checked = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        listView1.Items[j].Checked = false;
                                                                    }
                                                                    Number = "";
                                                                    break;
                                                                }
                                                            }
                                                            Number = "";
                                                        }
                                                    }
                                                }

        }

        /// <summary>
        /// Enter confirms from the list, with the same saving and closing as btnEnter.
        /// </summary>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                btnEnter_Click(sender,e);
            }
        }

        private void F_Update_Fujian_Closing(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Sets local_class.formchange when the form closes by any path, then releases the form.
        /// </summary>
        private void F_Update_Fujian_Closed(object sender, EventArgs e)
        {
            local_class.formchange = true;
            this.Dispose();
        }

        /// <summary>
        /// Each time the selection changes, every currently selected item has its tick flipped, so
        /// selecting an item toggles its box without clicking the checkbox itself.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected)
                {
                    if (listView1.Items[i].Checked == true)
                    {
                        listView1.Items[i].Checked = false;
                    }
                    else
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
        }
	}
}
