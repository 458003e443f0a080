/*
 * Lets the operator choose which condition names from t_yiwu_zhuangtai apply to a garment, shown
 * 56 to a page in a checkbox list where each row carries its name and a zero-padded running
 * number. Load splits the garment's stored text into zhuangss, which pre-checks matching rows.
 * Each page change saves that page's checks into its zhuang_tai slot and removes those names from
 * zhuangss. Rows are toggled by clicking or by typing their number on the numeric keypad, and the
 * arrow keys change page. Confirm joins zhuangss and every slot with '-' into XmlClass.zhuangtai,
 * calls XmlClass.updatezhuangtai, then clears the value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using launder.launder_class;


namespace launder.收衣管理
{
	/// <summary>
	/// Paged checklist of garment conditions with 56 items per page. Checks are kept per page in
	/// zhuang_tai and written to XmlClass.zhuangtai on confirm.
	/// </summary>
	public class F_Update_Status : System.Windows.Forms.Form
	{
        /// <summary>
        /// Static state: pages is the current page (from 1), totalpages is the page count, and page
        /// is the number of items per page.
        /// </summary>
        static public int pages = 0;
        static public int totalpages = 0;
        static public int page = 0;
        private GroupBox groupBox1;
        private Label label2;
        private GroupBox groupBox4;
        private GroupBox groupBox8;
        private Label label51;
        private bool boolwidth = false;
        private Button btnEnter;
        private Button btnClose;
        private Button shangye;
        private Button xiaye;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private Button button1;
        public delegate void mydlt();
        /// <summary>
        /// Digits typed on the keypad so far. It is cleared after each complete number and on every
        /// page change.
        /// </summary>
        private string Number ="";
        /// <summary>
        /// Source of the page rows. GetClothesztfy takes the table name and the 1-based page
        /// number, and every fill path reads the yiwu_zhuangtai column of the first table it
        /// returns.
        /// </summary>
        private launder.launder_class.Member member = new launder.launder_class.Member();
        /// <summary>
        /// Names of conditions already on the garment, split from XmlClass.zhuangtai.
        /// </summary>
        private System.Collections.ArrayList zhuangss = new System.Collections.ArrayList();



		public F_Update_Status()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the ImageList created in InitializeComponent, and it is disposed
			// only on an explicit Dispose, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(F_Update_Status));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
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
            this.listView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(8, 8);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(600, 488);
            this.listView1.TabIndex = 3;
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
            this.label2.Location = new System.Drawing.Point(128, 252);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 32);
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
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Location = new System.Drawing.Point(8, 109);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 40);
            this.button1.TabIndex = 33;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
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
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(8, 387);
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
            this.groupBox8.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox8.Location = new System.Drawing.Point(8, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(608, 40);
            this.groupBox8.TabIndex = 27;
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
            this.shangye.TabIndex = 7;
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
            this.xiaye.TabIndex = 6;
            this.xiaye.Click += new System.EventHandler(this.xiaye_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(8, 16);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.TabIndex = 0;
            this.label51.Text = "衣物状态";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_Update_Status
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(714, 544);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Update_Status";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物状态";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Update_Status_Closing);
            this.Load += new System.EventHandler(this.F_Update_Status_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Update_Status_KeyUp);
            this.Closed += new System.EventHandler(this.F_Update_Status_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Row count of t_yiwu_zhuangtai, read once in Load. Paging and the custom-condition path
        /// reuse it, so rows added while the form is open do not change the number width or the
        /// keypad limit.
        /// </summary>
        private int status = 0;
        /// <summary>
        /// Used for the count query and for error messages. The static flags cleared in Load live
        /// on the same class.
        /// </summary>
        private local_class local_class = new local_class();


        /// <summary>
        /// 将衣物的中的状态分离出来。
        /// </summary>
        public void zhuangtaiss()
        {
            // Every non-empty piece between '-' is kept, so "a-b-" and "a-b" both keep "a" and "b".
            // "无", saved for no condition, is not a condition.
            int count = System.Text.RegularExpressions.Regex.Matches(launder.launder_class.XmlClass.zhuangtai, "-").Count + 1;
            string[] ss = new string[count];
            if(count>0)
            {
                // Blank or whitespace-only text adds nothing, so zhuangss stays empty and no row
                // is pre-checked from it.
                if (launder.launder_class.XmlClass.zhuangtai.Trim() != "")
                {
                   
                    char[] charSeparators = new char[] { '-' };
                    ss = launder.launder_class.XmlClass.zhuangtai.Split(charSeparators);

                    // Split gives exactly count pieces, because count is the number of '-'
                    // characters plus one, so indexing up to count - 1 stays in range.
                    for (int i = 0; i < count; i++)
                    {
                        // A name that appears twice in the text is added twice, and quchu_zhuangss
                        // removes every copy.
                        if (ss[i] != "" && ss[i] != "无") zhuangss.Add(ss[i]);
                    }
                }

                
            }

        }


        /// <summary>
        /// Each slot is a run of names, each ending in '-', such as "a-b-", and the last slot may
        /// also end with the custom text. Its length is fixed at totalpages in Load, and every
        /// handler indexes it with pages - 1.
        /// </summary>
        private ArrayList zhuang_tai = new ArrayList();

        /// <summary>
        /// Removes the names of the rows shown on the current page from zhuangss, once the page
        /// slot holds that page's checks.
        /// </summary>
        private void quchu_zhuangss()
        {
            // Without this step, a name kept in a slot would be written again from zhuangss on
            // confirm, and a row unchecked on a visited page would still be saved through
            // zhuangss.
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                string a1 = this.listView1.Items[i].Text.Trim();
                // Trim only removes the ends, so the newline between the name and the bracketed
                // number is still there to cut at.
                string id = a1.Substring(0, a1.IndexOf("\n"));
                // ArrayList.Remove drops only the first equal entry, so the loop repeats until no
                // copy is left.
                while (zhuangss.Contains(id))
                {
                    zhuangss.Remove(id);
                }
            }
        }
        /// <summary>
        /// Load resets shared state, counts the rows, makes one empty slot per page and fills page
        /// 1.
        /// </summary>
        private void F_Update_Status_Load(object sender, System.EventArgs e)
        {
            // This must come before the list is filled, because the pre-check below reads
            // zhuangss.
            zhuangtaiss();
            //从数据库获取状态信息
            Number = "";
            // These shared flags are cleared at the start of each session. zhuangtai_zidingyi is
            // emptied so that no earlier custom text is added on paging or confirm.
            launder.launder_class.local_class.ptzhuangtai = false;
            launder.launder_class.local_class.qtzhuangtai = false;
            launder.launder_class.local_class.pyzhuangtai = false;
            launder.launder_class.XmlClass.zhuangtai_zidingyi = "";
            
            // pages is static, so every instance of this form shares the current page number, and
            // it is reset here on each load.
            pages = 0;//当前显示的是第几页的信息
            pages++;
            page = 56; // 为每页显示的数量
            // status holds the total number of condition rows. It sets both the width of the
            // displayed number and the largest number accepted from the keypad.
            status = int.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_zhuangtai", "t_yiwu_zhuangtai", "totalpages").ToString());//数据库条数
            // The page count is the row count divided by 56 and rounded up. For example, 120 rows
            // give 3 pages, and the last page holds 8 rows.
            totalpages = int.Parse(Math.Ceiling((double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_zhuangtai", "t_yiwu_zhuangtai", "totalpages").ToString()) / double.Parse(page.ToString()))).ToString());//多少页

            // zhuang_tai has one slot per page. Each slot holds the names checked on that page, so
            // they survive moving between pages.
            for (int i = 0; i < totalpages; i++)
            {
                zhuang_tai.Add("");
            }
            // pages is always 1 at this point, so Previous always starts disabled, and Load never
            // sets it back to enabled.
            if (pages - 1 == 0)//当页数为零时向上不可用
            {
                shangye.Enabled = false;
            }
            // With 56 rows or fewer, totalpages is 1 and Next is disabled as well. With 57 to 112
            // rows, Next stays enabled.
            if (totalpages - pages == 0)//当总页等于当前页时向下不可用
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // i1 starts at the count of rows on earlier pages, so numbering runs on across pages.
            // Page 2 starts at 57.
            long i1 = (page * (pages - 1));
            long i2 = (page * (pages));
            // ListView.Clear removes the columns as well as the items, while the paging handlers
            // call Items.Clear instead.
            listView1.Clear();
            System.Data.DataSet d = new System.Data.DataSet();
            // Running numbers are assigned in the order these rows come back, so a keypad number
            // names the nth row in that order across all pages.
            d = member.GetClothesztfy("t_yiwu_zhuangtai", pages);
            int total = d.Tables[0].Rows.Count;
            // With no rows on the page, the list stays empty and nothing is pre-checked.
            if (d.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < d.Tables[0].Rows.Count; i++)
                {
                    // i1 is incremented before use, so the first row of page 1 is numbered 1, not
                    // 0.
                    i1 = i1 + 1;
                    string code = i1.ToString();
                    
                    // Numbers are zero-padded to the digit count of status. For example, with 120
                    // rows, item 7 shows as "007". The keypad handler waits for that same number
                    // of digits.
                    if (status <= 9)
                    {
                        code = code;
                    }
                    if (status > 9 && status <= 99)
                    {
                        while (code.Length < 2)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 99 && status <= 999)
                    {
                        while (code.Length < 3)
                        {
                            code = "0" + code;
                        }
                    }
                    // From 1000 rows on, numbers are padded to four digits, which matches the
                    // inputCount of 4 in the keypad handler.
                    if (status > 999)
                    {
                        while (code.Length < 4)
                        {
                            code = "0" + code;
                        }
                    }
                    // Item text is the name, a newline, then the bracketed number. Code that reads
                    // the name back cuts at the first "\n", so this layout must stay.
                    this.listView1.Items.Add(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "\n[" + code + "]");
                    if (zhuangss.Contains(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        // Items are added in row order, so index i here is the row just added.
                        listView1.Items[i].Checked = true;
                    }
                }

            }
            Number = "";
            // The DataSet is only needed while the items are built, so it is disposed before Load
            // returns.
            d.Dispose();
        }


        private void button1_Click(object sender, EventArgs e)
        {
            label2.ResetText();
        }

        #region 确定按钮
        //确定按钮
        private void btnEnter_Click(object sender, EventArgs e)
        {

            // Only the current page's slot is rebuilt from the list. Slots for other pages keep
            // what was saved when leaving them.
            if (listView1.Items.Count > 0)
            {
                // If the list is empty, the slot keeps its earlier value and the loop below adds
                // nothing to it.
                zhuang_tai[pages - 1] = "";
            }
       
            // CheckedItems holds only the checked rows of the page now shown.
            for (int i = 0; i < this.listView1.CheckedItems.Count; i++)
            {
                
                string a1 = this.listView1.CheckedItems[i].Text.Trim();
                // If the text has no "\n", position1 is 0 and Substring(0, -1) throws, so every
                // item must be built with the newline.
                int position1 = a1.IndexOf("\n") + 1; 
                // For the text "name\n[007]", IndexOf gives 4, position1 is 5, and Substring(0, 4)
                // returns "name".
                string id = a1.Substring(0, position1 - 1);
                zhuang_tai[pages - 1] += id + "-";
            }
            // The custom text goes into the last slot only. When confirming from another page, it
            // is already there if the dialog or leaving the last page put it in.
            if (pages == totalpages)
            {
                zhuang_tai[pages - 1] += launder.launder_class.XmlClass.zhuangtai_zidingyi;
            }
            // This runs after the current slot is rebuilt and before the join, so the current
            // page's names are written once, from the slot.
            quchu_zhuangss();
            // Stored names from pages not yet visited are kept, then all page slots are joined in
            // page order.
            launder.launder_class.XmlClass.zhuangtai = "";
            for (int i = 0; i < zhuangss.Count; i++)
            {
                launder.launder_class.XmlClass.zhuangtai += zhuangss[i].ToString() + "-";
            }
            // Example: zhuangss holding "x" and slots "a-", "" and "b-" give "x-a-b-".
            for (int i = 0; i < zhuang_tai.Count; i++)
            {
               
                launder.launder_class.XmlClass.zhuangtai += zhuang_tai[i].ToString();
            }

            // An empty selection is saved as "无" rather than an empty string.
            if (launder.launder_class.XmlClass.zhuangtai=="")
            {
                launder.launder_class.XmlClass.zhuangtai = "无";
            }
            launder.launder_class.XmlClass.updatezhuangtai();
            // The value is cleared after updatezhuangtai, so a later save starts from an empty
            // string.
            launder.launder_class.XmlClass.zhuangtai = "";
            // When XmlClass.state is set, the form stays open and the flag is reset for the next
            // save. Otherwise the form is disposed.
            if (launder.launder_class.XmlClass.state != true)
            {
                

                // Suppressing finalization after Dispose matches the cancel and Escape paths,
                // which close the form the same way.
                this.Dispose();
                GC.SuppressFinalize(this);
            }
            else
            {
                launder.launder_class.XmlClass.state = false;

            }
           

        }
        #endregion

        #region 取消按钮
        //取消按钮
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // btnClose is the form's CancelButton, so Esc on the form also lands here. This path
            // writes nothing to XmlClass.zhuangtai.
            this.Dispose();
            GC.SuppressFinalize(this);
        }
        #endregion


        #region 键盘按下
        /// <summary>
        /// 按下主键盘输入编号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Update_Status_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The number of digits to collect matches the padding width used for the displayed
            // numbers. With 1 to 9 rows, a single key completes a number.
            int inputCount = 1;  //最大长度
            // KeyPreview is on, so the form gets these key-up events even while the list has
            // focus. Only NumPad keys add digits, and the top-row digit keys match none of the
            // branches.
            if (status <= 9)
            {
                inputCount = 1;
            }
            if (status > 9 && status <= 99)
            {
                inputCount = 2;
            }
            if (status > 99 && status <= 999)
            {
                inputCount = 3;
            }
            if (status > 999)
            {
                inputCount = 4;
            }
            //编号
            if (e.KeyData == Keys.NumPad0)//键盘0键事件
            {
                this.Number += "0";
                // The number is checked only once the full width has been typed. Shorter input
                // waits in Number for more keys.
                if (this.Number.Length == inputCount)//执行匹配，输入长度达到最大长度时执行，否则跳过
                {
                    // Numbers above the row count are rejected. Zero passes this check but matches
                    // no item, so the buffer is simply cleared.
                    if (int.Parse(Number) > status)
                    {
                        // Focus moves to btnEnter, so a following Enter press clicks that button
                        // and saves.
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Only rows on the current page can match. A valid number from another
                            // page matches nothing and is discarded without a message.
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                // A matching number toggles the check rather than setting it, so
                                // typing it twice unchecks the row.
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        // Number is cleared whether or not a row matched, so the next key always
                        // starts a fresh number.
                        Number = "";

                    }
                }
            }
            // Same steps as NumPad0, with the digit 1. KeyData includes modifier keys, so a keypad
            // digit pressed with Shift or Ctrl matches no branch.
            if (e.KeyData == Keys.NumPad1)
            {
                this.Number += "1";
                if (this.Number.Length == inputCount)
                {
                    // Number only ever holds keypad digits and is cleared once it reaches
                    // inputCount, which is at most 4, so int.Parse here always gets a short digit
                    // string.
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad2)
            {
                this.Number += "2";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad3)
            {
                this.Number += "3";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad4)
            {
                this.Number += "4";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad5)
            {
                this.Number += "5";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad6)
            {
                this.Number += "6";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad7)
            {
                this.Number += "7";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad8)
            {
                this.Number += "8";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";

                    }
                }
            }
            if (e.KeyData == Keys.NumPad9)
            {
                this.Number += "9";
                if (this.Number.Length == inputCount)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                        // Only the NumPad9 branch returns here. In the other branches the key
                        // handling ends after this if-block anyway.
                        return;

                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (!listView1.Items[i].Checked)
                                {
                                    this.listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    this.listView1.Items[i].Checked = false;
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
        #endregion

       
        
        #region 临时按钮
       //临时按钮
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            launder.launder_class.XmlClass.stateself = true;
            F_shuoming_zidingyi f = new F_shuoming_zidingyi();
            // ShowDialog blocks until the dialog closes, so zhuangtai_zidingyi is read below only
            // after the dialog has finished.
            f.ShowDialog();//弹出自定义状态窗口
            // Names are joined here with the "-" separator that the paging and save paths use.
            zhuang_tai[pages - 1] = "";//将原来list的数据清空，重新赋值。
            // The current page's checks are saved the same way as on paging, before the list is
            // replaced.
            for (int i = 0; i < this.listView1.CheckedItems.Count; i++)
            {

                string a1 = this.listView1.CheckedItems[i].Text.Trim();//获取当前listview单选择的数据并赋值到A`变量上
                int position1 = a1.IndexOf("\n") + 1;  //换行符的位置，之前为状态名称
                string id = a1.Substring(0, position1 - 1);
                zhuang_tai[pages - 1] += id + "-";
            }
            // This must run while listView1 still shows the current page, because it reads the
            // names from the list that is cleared next.
            quchu_zhuangss();

            this.listView1.Items.Clear();//将listview的选项设置为空，为了快速获取最后一页的数据
            // pages jumps to the last page, so the custom text always goes into the last slot.
            pages = totalpages;//最大页数赋值到pages 为了取出最后一页的数据
           
            // zhuangtai_zidingyi was cleared on load, so only custom text entered in this session
            // is added.
            zhuang_tai[pages - 1] += launder.launder_class.XmlClass.zhuangtai_zidingyi; //将临时的自定义衣物状态加入到 最后一页的字符串中。


            // Next ends disabled because pages now equals totalpages. Previous depends only on
            // whether there is more than one page.
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            if (pages - 1 == 0)//当页数为零时向上不可用
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            long i1 = (page * (pages - 1));
            long i2 = (page * (pages));
            this.listView1.Items.Clear();
            System.Data.DataSet d = new System.Data.DataSet();
            // The last page is fetched, and its rows are numbered from 56 × (totalpages − 1) + 1.
            d = member.GetClothesztfy("t_yiwu_zhuangtai", pages);
            if (d.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < d.Tables[0].Rows.Count; i++)
                {
                    i1 = i1 + 1;
                    string code = i1.ToString();
                    if (status <= 9)
                    {
                        code = code;
                    }
                    if (status > 9 && status <= 99)
                    {
                        while (code.Length < 2)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 99 && status <= 999)
                    {
                        while (code.Length < 3)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 999)
                    {
                        while (code.Length < 4)
                        {
                            code = "0" + code;
                        }
                    }
                    this.listView1.Items.Add(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "\n[" + code + "]");

                    // Matching looks for the whole name between "-" separators in the slot.
                    if (("-" + zhuang_tai[pages - 1].ToString()).IndexOf("-" + d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "-") != -1)
                    {
                        // Example: slot "a-b-" becomes "-a-b-", which contains "-b-", so row b is
                        // checked. Row "ab" is not checked, because "-ab-" does not occur.
                        listView1.Items[i].Checked = true;
                    }
                    // Rows already stored on the garment are checked on pages not yet visited.
                    if (zhuangss.Contains(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        // A name still in zhuangss is one that no slot has taken yet.
                        listView1.Items[i].Checked = true;
                    }

                }
            }
            Number = "";
            d.Dispose();
        }
        #endregion

        #region list点击事件，上下页，取消，按下字母按钮z
        //选择LIST的内容
        private void listView1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //判断按下Esc 取消
            if (e.KeyData == Keys.Escape)
            {

                // Escape on the list disposes the form without saving, as the cancel button does.
                this.Dispose();
                GC.SuppressFinalize(this);


            }
            // Z opens the custom-condition dialog, the same as button1.
            if (e.KeyData == Keys.Z)//如果按下Z时执行功能
            {
                button1_Click_1(sender, e);
             }

            
            //判断按下上下键效果
            if (e.KeyData == Keys.Up)//如果按下上时执行向上页面
            {
                if (shangye.Enabled)
                {
                    shangye_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
            if (e.KeyData == Keys.Down)//如果按下下时执行向下页面
            {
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

        #region 下页按钮
        //下页按钮
        private void xiaye_Click(object sender, System.EventArgs e)
        {
            // The current page's checks must be saved into its slot before pages changes, or they
            // are lost when the list is reloaded.
            zhuang_tai[pages - 1] = "";
            for (int i = 0; i < this.listView1.CheckedItems.Count; i++)
            {
                string a1 = this.listView1.CheckedItems[i].Text.Trim();
                int position1 = a1.IndexOf("\n") + 1;  //换行符的位置，之前为状态名称
                string id = a1.Substring(0, position1 - 1);
                zhuang_tai[pages - 1] += id + "-";
            }
            if (pages == totalpages)
            {
                zhuang_tai[pages - 1] += launder.launder_class.XmlClass.zhuangtai_zidingyi;
            }
            // This runs before pages changes, while the list still shows the page being left.
            quchu_zhuangss();
            // The Down key only calls this while xiaye is enabled, which keeps pages within
            // totalpages.
            pages++;
            // Next is disabled on the last page, and Previous is disabled on page 1.
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            if (pages - 1 == 0)//当页数为零时向上不可用
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // As in Load, i1 counts the rows on earlier pages. For pages = 3 it starts at 112, so
            // the first row shows 113.
            long i1 = (page * (pages - 1));
            long i2 = (page * (pages));
            // Items.Clear keeps the columns, and indexes restart at 0, so Items[i] below is always
            // the row just added.
            this.listView1.Items.Clear();
            System.Data.DataSet d = new System.Data.DataSet();
            d = member.GetClothesztfy("t_yiwu_zhuangtai",pages);
            if (d.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < d.Tables[0].Rows.Count; i++)
                {
                    i1 = i1 + 1;
                    string code = i1.ToString();
                    if (status <= 9)
                    {
                        code = code;
                    }
                    if (status > 9 && status <= 99)
                    {
                        while (code.Length < 2)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 99 && status <= 999)
                    {
                        while (code.Length < 3)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 999)
                    {
                        while (code.Length < 4)
                        {
                            code = "0" + code;
                        }
                    }
                    this.listView1.Items.Add(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "\n[" + code + "]");
                    // The slot for the new page was filled on an earlier visit. On a first visit
                    // it is empty, so only zhuangss decides which rows are checked.
                    if (("-" + zhuang_tai[pages - 1].ToString()).IndexOf("-" + d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "-") != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                    // Either test is enough to check a row, and neither can uncheck one.
                    if (zhuangss.Contains(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        listView1.Items[i].Checked = true;
                    }
                }

            }
            Number = "";
            d.Dispose();
        }
        #endregion

        #region 上页按钮
        //上一页
        private void shangye_Click(object sender, System.EventArgs e)
        {
            // Same save step as the next-page handler, run before pages is decremented.
            zhuang_tai[pages - 1] = "";
            for (int i = 0; i < this.listView1.CheckedItems.Count; i++)
            {
                //从其读取信息，然后得到选中的编号，然后从数据库中读取信息。
                string a1 = this.listView1.CheckedItems[i].Text.Trim();
                int position1 = a1.IndexOf("\n") + 1;  //换行符的位置，之前为状态名称
                string id = a1.Substring(0, position1 - 1);
                zhuang_tai[pages - 1] += id + "-";
            }
            // This is true when stepping back from the last page. The slot was just rebuilt from
            // the checks, so the custom text is added again to keep it in the last slot while
            // other pages are shown.
            if (pages == totalpages)
            {
                zhuang_tai[pages - 1] += launder.launder_class.XmlClass.zhuangtai_zidingyi;
            }
            quchu_zhuangss();
            // The Up key only calls this while shangye is enabled, so pages never drops below 1.
            pages--;
            if (pages - 1 == 0)//当页数为零时向上不可用
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // After stepping back, pages is below totalpages, so Next always ends enabled here.
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            long i1 = (page * (pages - 1));
            long i2 = (page * (pages));
            this.listView1.Items.Clear();
            System.Data.DataSet d = new System.Data.DataSet();
            d = member.GetClothesztfy("t_yiwu_zhuangtai", pages);
            if (d.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < d.Tables[0].Rows.Count; i++)
                {
                    i1 = i1 + 1;
                    string code = i1.ToString();
                    if (status <= 9)
                    {
                        code = code;
                    }
                    if (status > 9 && status <= 99)
                    {
                        while (code.Length < 2)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 99 && status <= 999)
                    {
                        while (code.Length < 3)
                        {
                            code = "0" + code;
                        }
                    }
                    if (status > 999)
                    {
                        while (code.Length < 4)
                        {
                            code = "0" + code;
                        }
                    }
                    this.listView1.Items.Add(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "\n[" + code + "]");
                    // On a page visited before, its names were removed from zhuangss when it was
                    // left, so this slot test is what restores its checks.
                    if (("-" + zhuang_tai[pages - 1].ToString()).IndexOf("-" + d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "-") != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                    if (zhuangss.Contains(d.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        listView1.Items[i].Checked = true;
                    }
                }

            }
            Number = "";
            d.Dispose();
        }
        #endregion

        #region 回车确定
        //按下回车执行确定
        private void listView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            

            // Enter saves through the same path as the confirm button.
            if (e.KeyData == Keys.Enter)//如果按下确定时执行确定按钮事件
            {
                // Enter is acted on at KeyDown, while keypad digits are collected at the form's
                // KeyUp.
                btnEnter_Click(sender, e);
    
            }
         
        }
        #endregion

        #region 关闭窗体事件,点击选中当前数据

       private void F_Update_Status_Closed(object sender, EventArgs e)
        {
            // Sets the shared formchange flag when this form closes.
            launder.launder_class.local_class.formchange = true;


            this.Dispose();

        }

        private void F_Update_Status_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }




        /// <summary>
        /// Makes the checks mirror the selection. Each selected row becomes checked and every other
        /// row is unchecked, so earlier checks on the page are lost.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected == true)
                {
                    listView1.Items[i].Checked = true;
                }
                else
                {
                    listView1.Items[i].Checked = false;
                }

            }
        }
        #endregion

        /// <summary>
        /// Selecting an item toggles its checkbox, so clicking a row flips its state.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every row selected when the event fires is flipped, not only the one whose selection
            // just changed. With several rows selected, each change flips all of them.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected == true)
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
