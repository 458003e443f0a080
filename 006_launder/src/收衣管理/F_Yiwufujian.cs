/*
 * A checklist dialog for picking the accessories that come with a garment during intake. Load
 * reads the stored selection into fu_jian, counts the rows of t_yiwu_fujiafuwu and fills the list,
 * where each row shows its name and a zero-padded number. The user ticks rows with the mouse, or
 * types a row's number on the numeric keypad. They can also type a new accessory name, which is
 * added to the table. On confirm, the ticked names and the typed text are written into XmlClass
 * fields and saved with XmlClass.updatefujian. The dialog then sets static flags on F_main and
 * local_class to choose the main screen's next intake step. The paging fields are static, and
 * fu_jian holds one string of ticked names for each page index.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using launder.launder_class;

namespace launder.收衣管理
{
	/// <summary>
	/// Borderless, centred form that is dragged by its top panel. The chosen accessories are passed
	/// on through static fields of XmlClass, F_main and Member. KeyPreview is on, so the form's own
	/// key handlers also see keys pressed while the list or the text box has focus.
	/// </summary>
	public class F_Yiwufujian : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label51;
		private bool boolWidth;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private Button bt_ok;
        private TextBox tb_fujian;
        private Panel pan_top;
        private Button bt_esc;
        /// <summary>
        /// Pointer position inside pan_top when the left button went down. pan_top sits at (0, 0),
        /// so these values are also the form's client coordinates, which Form_MouseMove compares
        /// against to work out how far to move the window.
        /// </summary>
        private int _x0;
        private int _y0;
        private local_class local_class = new local_class();
        /// <summary>
        /// Holds the keypad digits typed so far for a row number. It is cleared after each complete
        /// entry, after a rejected entry, when the list is reloaded, and in Load.
        /// </summary>
        private string Number = "";//输入编号
        /// <summary>
        /// One string per page of ticked accessory names joined with no separator, indexed by pages
        /// - 1. It starts out holding the pieces of the stored selection added by loadfujian, and
        /// it stays empty if nothing was stored.
        /// </summary>
        private ArrayList fu_jian = new ArrayList();//选择的衣物附件
        /// <summary>
        /// Row count of t_yiwu_fujiafuwu, read in Load. It sets the padding width of displayed
        /// numbers, the number of keypad digits per entry, and the highest number the keypad
        /// accepts.
        /// </summary>
        private int fujianzongshu = 0;
        /// <summary>
        /// Used by the paging handlers to fetch one page of rows through GetClothesztfy.
        /// </summary>
        Member member = new Member();

		/// <summary>
		/// Only builds the controls; the list contents and the paging state are set up in the Load
		/// handler.
		/// </summary>
		public F_Yiwufujian()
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
			// components owns imageList1, the only component created with the container here, so
			// disposing it releases the image list with the form.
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Yiwufujian));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.bt_esc = new System.Windows.Forms.Button();
            this.tb_fujian = new System.Windows.Forms.TextBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.pan_top = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(4, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1017, 607);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.CheckBoxes = true;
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
            this.listView1.Size = new System.Drawing.Size(1011, 582);
            this.listView1.TabIndex = 2;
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
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.bt_esc);
            this.groupBox8.Controls.Add(this.tb_fujian);
            this.groupBox8.Controls.Add(this.bt_ok);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox8.Location = new System.Drawing.Point(2, 87);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1022, 67);
            this.groupBox8.TabIndex = 26;
            this.groupBox8.TabStop = false;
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
            this.bt_esc.Location = new System.Drawing.Point(615, 19);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(90, 33);
            this.bt_esc.TabIndex = 38;
            this.bt_esc.Text = "退出 ESC";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_ok_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_ok_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // tb_fujian
            // 
            this.tb_fujian.Location = new System.Drawing.Point(399, 22);
            this.tb_fujian.Name = "tb_fujian";
            this.tb_fujian.Size = new System.Drawing.Size(100, 26);
            this.tb_fujian.TabIndex = 37;
            this.tb_fujian.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_fujian_KeyDown);
            // 
            // bt_ok
            // 
            this.bt_ok.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_ok.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_ok.ForeColor = System.Drawing.Color.White;
            this.bt_ok.Location = new System.Drawing.Point(512, 18);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(90, 33);
            this.bt_ok.TabIndex = 36;
            this.bt_ok.Text = "确定";
            this.bt_ok.MouseLeave += new System.EventHandler(this.bt_ok_MouseLeave);
            this.bt_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_ok_MouseMove);
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(306, 25);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.TabIndex = 0;
            this.label51.Text = "衣物附件";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(1106, 10);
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
            this.pan_top.TabIndex = 80;
            this.pan_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.pan_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            // 
            // F_Yiwufujian
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::launder.Properties.Resources.背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 746);
            this.Controls.Add(this.pan_top);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Yiwufujian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物附件";
            this.Load += new System.EventHandler(this.F_Yiwufujian_Load);
            this.Closed += new System.EventHandler(this.F_Yiwufujian_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Yiwufujian_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Yiwufujian_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_Yiwufujian_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Prepares the dialog on each opening. It reads the stored selection and resets the
		/// per-category accessory flags and the custom name. It sets paging to page 1 with 56 rows
		/// per page, counts the rows, fills the list and finally clears the shared selection
		/// string.
		/// </summary>
		private void F_Yiwufujian_Load(object sender, System.EventArgs e)
		{
            // loadfujian must run before XmlClass.fujian is cleared below, because it reads the
            // stored selection from that field.
            loadfujian();
            // These flags and the custom accessory name are reset each time the dialog opens, so
            // nothing from an earlier opening carries into this one.
            local_class.ptfujian = false;
            local_class.qtfujian = false;
            local_class.pyfujian = false;
            XmlClass.fujian_zidingyi = "";
            // Paging restarts at page 1 on every opening because these fields are static and would
            // otherwise keep the values from the last instance.
            pages = 0;
            pages++;
            page = 56;
            // fujianzongshu is the total number of accessory rows and sets how many digits every
            // keypad number has; it is read once on load, so an accessory added later does not
            // change the digit width until the dialog is reopened.
            fujianzongshu = int.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_fujiafuwu", "t_yiwu_fujiafuwu", "totalpages").ToString());
            // Page count is the total rounded up to whole pages of 56, for example 57 rows give 2
            // pages and 56 rows give 1; zero rows give 0 pages.
            totalpages = int.Parse(Math.Ceiling(double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_fujiafuwu", "t_yiwu_fujiafuwu", "totalpages").ToString()) / double.Parse(page.ToString())).ToString());
            // The query has no ORDER BY, so the rows appear in whatever order the database returns
            // them.
            DataSet GuestZone = local_class.p_dataset("select yiwu_fujian  FROM t_yiwu_fujiafuwu ", "t_yiwu_fujiafuwu");
            // The first page shows every row from this query, not just the first 56, so the list
            // can hold more items than one page.
            int num = GuestZone.Tables[0].Rows.Count / 100;
            // With an empty table, no items are added, and the code still goes on to clear Number
            // and XmlClass.fujian.
            if (GuestZone.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < GuestZone.Tables[0].Rows.Count; i++)
                {
                    // Numbers are 1-based and zero-padded to the digit count of the total, for
                    // example with 120 rows the seventh item shows as [007]; the keypad handler
                    // relies on this same width.
                    string number = (i + 1).ToString();
                    // With nine rows or fewer, numbers stay a single digit, for example 7 shows as
                    // [7].
                    if (fujianzongshu <= 9)
                    {
                        number = number;
                    }
                    else if(fujianzongshu > 9 && fujianzongshu <= 99) 
                    {
                        // For 10 to 99 rows the width is two, for example item 5 of 45 shows as
                        // [05]; the loop only adds zeros and never shortens a number.
                        while (number.Length < 2)
                        {
                            number = "0" + number;
                        }
                    } 
                    else if(fujianzongshu > 99 && fujianzongshu <= 999) 
                    {
                        while (number.Length < 3) 
                        {
                            number = "0" + number;
                        }
                    }
                    else if (fujianzongshu > 999) 
                    {
                        // Above 999 rows the width is four; a number that already has four or more
                        // digits is left as it is.
                        while (number.Length < 4) 
                        {
                            number = "0" + number;
                        }
                    }
                    // The display text is the accessory name, a newline, then the bracketed
                    // number; the selection code finds the name by cutting at the first "\n", so
                    // the name itself must not contain a newline.
                    listView1.Items.Add(GuestZone.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + number + "]");
                   
                }              
 
            }
            // Clearing XmlClass.fujian here means the selection saved on OK is built only from
            // what is ticked in this dialog; loadfujian has already copied the earlier value into
            // fu_jian before this point.
            Number = "";
            XmlClass.fujian = "";
            // The DataSet is released once the items are built, since each item keeps its own copy
            // of the text.
            GuestZone.Dispose();
		}
      	/// <summary>
      	/// Escape closes without saving a selection; the Closed handler then sets formchange.
      	/// Because KeyPreview is on, this also works while the list or the text box has focus.
      	/// </summary>
      	private void F_Yiwufujian_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Escape) 
			{
				this.Close();
			}
		}

      

        private void F_Yiwufujian_Resize(object sender, System.EventArgs e)
        {
           
        }

        /// <summary>
        /// Builds the selection from the saved per-page strings in fu_jian, joined by spaces, and
        /// saves it; fu_jian must already hold an entry for the current page.
        /// </summary>
        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            // With at least one item in the list, the current page's entry in fu_jian is reset
            // here, so fu_jian must already have pages entries.
            int valuecount = listView1.Items.Count;
            if (valuecount > 0)
            {

                // The current page's entry is rebuilt from the ticked items; names are
                // concatenated with no separator.
                fu_jian[pages - 1] = "";
            }
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                // Item text is "name\n[number]"; Trim removes only outer whitespace, so the
                // newline between name and number stays.
                string tmp = listView1.CheckedItems[i].Text.Trim();
                // t is one past the newline's index. For "Belt\n[03]" the newline is at 4, t is 5,
                // and Substring(0, 4) gives "Belt".
                int t = tmp.IndexOf("\n") + 1;
                string value = tmp.Substring(0, t - 1);
                fu_jian[pages - 1] += value;
            }

            // Every page's string is joined with a trailing space, for example entries "AB" and
            // "C" give "AB C " before the Trim below.
            for (int j = 0; j < fu_jian.Count; j++)
            {
                XmlClass.fujian = XmlClass.fujian + fu_jian[j] + " ";
            }
            // Trim removes the trailing space from the join, and a result of only spaces becomes
            // empty.
            XmlClass.fujian = XmlClass.fujian.Trim();
            // An empty result is stored as "-" so the saved value is never blank.
            if (XmlClass.fujian == " " || XmlClass.fujian == "")
            {
                XmlClass.fujian = "-";
            }
            // The value is saved before the form is disposed and before the flags for the main
            // screen are set.
            XmlClass.updatefujian();
            this.Dispose();
            System.GC.SuppressFinalize(this);
            Number = "";
            //需放在最后
            local_class.formchange = true;
            // This is the same hand-off as in bt_ok_Click. For each active category, brand is
            // preferred over status, and the chosen flag is cleared once it is passed to F_main.
            if (Member.ptbool == true)
            {
                if (local_class.ptpinpai == true)
                {
                    F_main.pinpai = true;
                    local_class.ptpinpai = false;
                }
                else
                {
                    if (local_class.ptzhuangtai == true)
                    {
                        F_main.status = true;
                        local_class.ptzhuangtai = false;
                    } 
                }
            }
            if (Member.pzbool == true)
            {
                if (local_class.pypinpai == true)
                {
                    F_main.pinpai = true;
                    local_class.pypinpai = false;
                }
                else
                {
                    if (local_class.pyzhuangtai == true)
                    {
                        F_main.status = true;
                        local_class.pyzhuangtai = false;
                    } 
                }
            }
            if (Member.qtbool == true)
            {
                if (local_class.qtpinpai == true)
                {
                    F_main.pinpai = true;
                    local_class.qtpinpai = false;
                }
                else
                {
                    if (local_class.qtzhuangtai == true)
                    {
                        F_main.status = true;
                        local_class.qtzhuangtai = false;
                    } 
                }
            }
            // Set last, after all the step flags, so the main screen reloads its list with
            // everything already decided.
            local_class.jzlistview = true;
        }

        /// <summary>
        /// Stores the typed text as the selection, records "-" for the grid value, and hands the
        /// main screen its next step, which depends on the grid and colour flags of the active
        /// category.
        /// </summary>
        private void btnBack_Click(object sender, System.EventArgs e)
        {
                // The grid value is recorded as "-" before the accessory is saved, which marks
                // that no grid choice was made.
                XmlClass.update_wangge("-");
                XmlClass.fujian = tb_fujian.Text.Trim().ToString();
                XmlClass.updatefujian();
                // The shared field is cleared after saving, so the typed text does not carry into
                // the next garment.
                XmlClass.fujian = "";
                this.Dispose();
                System.GC.SuppressFinalize(this);
                // For each active category the next step is grid if its flag is set, otherwise
                // colour, otherwise service type. Unlike the OK path, none of the category flags
                // are cleared here.
                if (Member.ptbool == true)
                {
                    if (local_class.ptwangge == true)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        if (local_class.ptcolor == true)
                        {
                            F_main.color = true;
                        }
                        else
                        {
                            F_main.ServerType = true;
                        }
                    }
                }
                if (Member.pzbool == true)
                {
                    if (local_class.pywangge == true)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        if (local_class.pycolor == true)
                        {
                            F_main.color = true;
                        }
                        else
                        {
                            F_main.ServerType = true;
                        }
                    }
                }
                if (Member.qtbool == true)
                {
                    if (local_class.qtwangge == true)
                    {
                        F_main.wangge = true;
                    }
                    else
                    {
                        if (local_class.qtcolor == true)
                        {
                            F_main.color = true;
                        }
                        else
                        {
                            F_main.ServerType = true;
                        }
                    }
                }
                Number = "";
       
        }

        /// <summary>
        /// Disposes the form directly, without saving an accessory value or setting any flag for
        /// the main screen.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Saves the ticks on the current page into fu_jian before the list is reloaded, then
        /// re-ticks rows whose name appears in that page's saved string; the match is by substring,
        /// so a name contained in another name is also ticked.
        /// </summary>
        private void xiaye_Click(object sender, System.EventArgs e)
        {
            // With no stored selection loaded, fu_jian has no entry to write to, so the handler
            // does nothing.
            if (fu_jian.Count == 0) return;
            // The ticks on the page being left are saved under the current page index before the
            // list is cleared.
            fu_jian[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string tmp = listView1.CheckedItems[i].Text.Trim();
                int t = tmp.IndexOf("\n") + 1;
                string value = tmp.Substring(0, t - 1);
                fu_jian[pages - 1] += value;
            }

            // pagesize is the number of items before this page, for example 56 on page 2, and is
            // counted up so each row gets its global number.
            long pagesize = page * (pages - 1);
            // pagesize2 is the end of the page, not included, for example 112 on page 2 with 56
            // rows per page.
            long pagesize2 = page * pages;
            string str = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id< t1.order_id ) >= " + pagesize.ToString() + " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < " + pagesize2.ToString() + " order by order_id";
            // Clearing the list first keeps listView1.Items[i] in step with data row i, which the
            // re-tick check below relies on.
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // The rows shown come from member.GetClothesztfy for the current value of pages.
            ds =member.GetClothesztfy("t_yiwu_fujiafuwu",pages);
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // pagesize is incremented before it is formatted, so the first row on page 2
                    // shows 57, not 56.
                    pagesize++;
                    string tmp = pagesize.ToString();
                    if (fujianzongshu <= 9)
                    {
                        tmp = tmp;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (tmp.Length < 2)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (tmp.Length < 3)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (tmp.Length < 4)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + tmp + "]");
                    // A row is ticked again when its name appears anywhere in this page's saved
                    // string of concatenated names.
                    if (fu_jian[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString()) != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
            // A partly typed keypad entry is dropped when the list is reloaded, so it cannot
            // complete against different rows.
            Number = "";
            ds.Dispose();
        }

        private void shangye_Click(object sender, System.EventArgs e)
        {
            // Unlike the next-page handler, there is no empty check here, so fu_jian must already
            // hold an entry for the current page.
            fu_jian[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string tmp = listView1.CheckedItems[i].Text.Trim();
                int t = tmp.IndexOf("\n") + 1;
                string value = tmp.Substring(0, t - 1);
                fu_jian[pages - 1] += value;
            }
            // The page is stepped back only after the current ticks have been saved under the old
            // page index.
            pages--;
            // After the decrement, the offsets describe the new page, for example moving from page
            // 2 to page 1 gives 0 and 56.
            long pagesize = page * (pages - 1);
            long pagesize2 = page * pages;
            string str = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) >= " + pagesize.ToString() + " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < " + pagesize2.ToString() + " order by order_id";
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // The rows for the new page come from member.GetClothesztfy, and their numbers
            // continue from pagesize as in the next-page handler.
            ds = member.GetClothesztfy("t_yiwu_fujiafuwu",pages);
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    pagesize++;
                    string tmp = pagesize.ToString();
                    if (fujianzongshu <= 9)
                    {
                        tmp = tmp;
                    }
                    else if (fujianzongshu > 9 && fujianzongshu <= 99)
                    {
                        while (tmp.Length < 2)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    else if (fujianzongshu > 99 && fujianzongshu <= 999)
                    {
                        while (tmp.Length < 3)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    else if (fujianzongshu > 999)
                    {
                        while (tmp.Length < 4)
                        {
                            tmp = "0" + tmp;
                        }
                    }
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + tmp + "]");
                    // The ticks are restored from the saved string of the page just moved to, not
                    // from the page that was left.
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
        /// After the custom accessory dialog, the list is reloaded with every row, as Load shows
        /// it, and the custom name is added to the saved selection so a row of that name shows as
        /// ticked beside the rows ticked before.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // accessoryself is set before the custom accessory dialog opens.
            XmlClass.accessoryself = true;
            F_shuoming_zidingyi ss = new F_shuoming_zidingyi();
            // ShowDialog blocks until that dialog closes, so XmlClass.fujian_zidingyi is read
            // below only after the user has finished entering it.
            ss.ShowDialog();
            int valuecount = fu_jian.Count;
            // With fu_jian empty, indexing by page would fail, so nothing after the dialog runs.
            if (valuecount == 0) return;
            // The current page's ticks are captured before the list is rebuilt, so they survive
            // the reload.
            fu_jian[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string tmp = listView1.CheckedItems[i].Text.Trim();
                int t = tmp.IndexOf("\n") + 1;
                string value = tmp.Substring(0, t - 1);
                fu_jian[pages - 1] += value;
            }
            // Appending the custom name makes the substring check below tick any row whose name
            // appears in it, including the newly added one.
            fu_jian[pages - 1] += XmlClass.fujian_zidingyi;

                // Numbering starts at the current page's offset even though every row is listed,
                // so on page 1 the numbers match those set in Load.
                long pagesize = page * (pages - 1);
                long pagesize2 = page * pages;
                string str = "SELECT * FROM t_yiwu_fujiafuwu t1 WHERE (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id< t1.order_id ) >= " + pagesize.ToString() + " AND (SELECT count(order_id) FROM t_yiwu_fujiafuwu t2 WHERE t2.order_id < t1.order_id ) < " + pagesize2.ToString() + " order by order_id";
                listView1.Items.Clear();
                DataSet ds = new DataSet();
 
               // Unlike the paging handlers, this reloads every row of the table, the same query
               // as Load.
               ds = local_class.p_dataset("select yiwu_fujian  FROM t_yiwu_fujiafuwu ", "t_yiwu_fujiafuwu");
                if (ds.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        pagesize++;
                        string tmp = pagesize.ToString();
                        if (fujianzongshu <= 9)
                        {
                            tmp = tmp;
                        }
                        else if (fujianzongshu > 9 && fujianzongshu <= 99)
                        {
                            while (tmp.Length < 2)
                            {
                                tmp = "0" + tmp;
                            }
                        }
                        else if (fujianzongshu > 99 && fujianzongshu <= 999)
                        {
                            while (tmp.Length < 3)
                            {
                                tmp = "0" + tmp;
                            }
                        }
                        else if (fujianzongshu > 999)
                        {
                            while (tmp.Length < 4)
                            {
                                tmp = "0" + tmp;
                            }
                        }
                        listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "\n[" + tmp + "]");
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
        /// Handles keypad entry of row numbers and the Z shortcut. Only the numeric keypad keys 0
        /// to 9 add digits, and KeyData is compared exactly, so a digit pressed with a modifier or
        /// on the top row is ignored.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        { 
            // Z opens the custom accessory dialog; the key then still falls through to the digit
            // checks below, none of which match it.
            if (e.KeyData == Keys.Z)
            {
                button1_Click(sender,e);
            }
            // length is the number of digits that completes one keypad entry; digits build up in
            // Number across key presses until that many have been typed.
            int length = 1;
            // Example: with 120 rows the length is 3, so pressing NumPad0, NumPad1, NumPad5 builds
            // "015" and toggles item 15 on page 1.
            if (fujianzongshu <= 9)
            {
                length = 1;
            }
            else if (fujianzongshu > 9 && fujianzongshu <= 99)
            {
                length = 2;
            }
            else if (fujianzongshu > 99 && fujianzongshu <= 999)
            {
                length = 3;
            }
            else if (fujianzongshu > 999)
            {
                length = 4;
            }

            // Each digit branch follows the same steps. It appends the digit and waits until the
            // entry has length digits. It then rejects a number above the row count, and otherwise
            // toggles the matching row.
            if (e.KeyData == Keys.NumPad0)
            {
                Number += "0";
                if (Number.Length == length)
                {
                    // An entry above the total is rejected and the typed digits are dropped; an
                    // entry of all zeros passes this check but matches no item, so it is simply
                    // cleared.
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Items are matched by their global number: page * (pages - 1) +
                            // position on the page, for example item 3 on page 2 with 56 per page
                            // is number 59. A number on another page matches nothing and only
                            // clears the entry.
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                // A matching row is toggled, so typing the same number twice ticks
                                // and then unticks it.
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        // The entry is cleared whether or not a row matched, so the next key
                        // starts a new number.
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad1)
            {
                // Same steps as the NumPad0 branch, with the digit 1; the branches for 2 to 9
                // repeat this pattern.
                Number += "1";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "2";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "3";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "4";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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

                Number += "5";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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

                Number += "6";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                        // This return and the one in the NumPad9 branch end the handler after a
                        // rejected entry; the other branches reach the same end through their else
                        // block.
                        return;
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;

                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "7";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;

                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "8";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;

                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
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
                Number += "9";
                if (Number.Length == length)
                {
                    if (int.Parse(Number) > fujianzongshu)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        listView1.Focus();
                        return;
                    }
                    // In this branch the search runs without an else, because the rejected case
                    // has already returned above.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        if ((page * (pages - 1) + (i + 1)) == int.Parse(Number))
                        {
                            if (listView1.Items[i].Checked == false)
                            {
                                listView1.Items[i].Checked = true;

                            }
                            else
                            {
                                listView1.Items[i].Checked = false;
                            }
                            Number = "";
                            break;
                        }
                    }

                    Number = "";
                }
            }

        }

        private void F_Yiwufujian_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list confirms the same way as the OK button.
            if (e.KeyData == Keys.Return)
            {
                // The same confirm runs for Enter in the text box, so the list and the text box
                // both confirm with Enter.
                bt_ok_Click(sender, e);
            }

        }



        private void F_Yiwufujian_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {   
          
        }

        /// <summary>
        /// The formchange flag is set on every close path, including Escape and the exit button.
        /// </summary>
        private void F_Yiwufujian_Closed(object sender, System.EventArgs e)
        {
            //需放在最后
            local_class.formchange = true;
            // The form is disposed as soon as it has closed, so it cannot be shown again.
            this.Dispose();
       
        }

        /// <summary>
        /// Selecting an item flips its tick, so clicking a row toggles it; an item that stays
        /// selected is flipped again on each later selection change.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item is scanned because the event does not say which item changed. With the
            // ListView default of multi-select, each selected item has its tick flipped.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected)
                {
                    if (listView1.Items[i].Checked == false)
                    {
                        listView1.Items[i].Checked = true;
                    }
                    else
                    {
                        listView1.Items[i].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the typed accessory is stored and added to the table first, then the
        /// ticked names are joined, then the result is saved and the dialog closed.
        /// </summary>
        private void bt_ok_Click(object sender, EventArgs e)
        {
            // An empty text box becomes "-", which is the marker for no typed accessory, and skips
            // the insert below.
            if (tb_fujian.Text.Trim() == "") tb_fujian.Text = "-";
            // fujian2 gets the typed text, or "-" when the box was left empty.
            XmlClass.fujian2 = tb_fujian.Text.Trim().ToString();
            // Only a real typed name is added to the table and recorded as the custom accessory.
            if (tb_fujian.Text.Trim() != "-") 
            {
                XmlClass.accessoryself = true;
                // AddFuJian checks accessoryself, which is set on the line above, so the insert
                // runs on every confirm that has typed text.
                AddFuJian();
                // The custom name is set again after the insert, with the same value AddFuJian
                // already stored.
                XmlClass.fujian_zidingyi = tb_fujian.Text.Trim().ToString();
            }
            int valuecount = listView1.Items.Count;
            // With nothing ticked, the typed text alone becomes the selection; otherwise ticked
            // names are appended to whatever XmlClass.fujian already holds.
            if (listView1.CheckedItems.Count == 0)
            {
                XmlClass.fujian = tb_fujian.Text.Trim();
            }

            // Example: with "Hat" typed and nothing ticked, XmlClass.fujian becomes "Hat". With
            // "Belt" and "Hood" ticked it becomes "Belt-Hood-" before trimming, and the typed text
            // then reaches only fujian2 and the table.
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string tmp = listView1.CheckedItems[i].Text.Trim();
                int t = tmp.IndexOf("\n") + 1;
                // An item whose text has no newline is skipped rather than cut.
                if (t > 0)
                {
                    string value = tmp.Substring(0, t - 1);
                    // Each ticked name is followed by "-", for example "A-B-"; the trailing
                    // separator is cut off below, giving "A-B".
                    XmlClass.fujian = XmlClass.fujian + value + "-";
                }
            }
            if (XmlClass.fujian != "")
            {
                // The final separator is cut only when the string contains a "-"; a value that
                // came from the text box alone has none to remove.
                if (XmlClass.fujian.LastIndexOf("-") != -1)
                {
                    // LastIndexOf removes only the final separator; a name that itself contains
                    // "-" would split into two entries when loadfujian reads it back.
                    XmlClass.fujian = XmlClass.fujian.Substring(0, XmlClass.fujian.LastIndexOf("-"));
                }
            }

            if (XmlClass.fujian == " " || XmlClass.fujian == "")
            {
                // An empty result is stored as "-", so a garment always has some accessory value.
                XmlClass.fujian = "-";
            }
                // The selection is saved before the form closes and before the step flags for the
                // main screen are set.
                XmlClass.updatefujian();
                // The form is closed before the flags below are set.
                this.Close();
                // No finalizer work is left for the form once it has closed.
                System.GC.SuppressFinalize(this);
                Number = "";
                //需放在最后
                local_class.formchange = true;
                // For each garment category flag that is set, the next intake step is chosen:
                // brand if its flag is pending, otherwise status; the pending flag is cleared once
                // handed to F_main.
                if (Member.ptbool == true)
                {
                    if (local_class.ptpinpai == true)
                    {
                        F_main.pinpai = true;
                        local_class.ptpinpai = false;
                    }
                    else
                    {
                        if (local_class.ptzhuangtai == true)
                        {
                            F_main.status = true;
                            local_class.ptzhuangtai = false;
                        } 
                    }
                }
                if (Member.pzbool == true)
                {
                    if (local_class.pypinpai == true)
                    {
                        F_main.pinpai = true;
                        local_class.pypinpai = false;
                    }
                    else
                    {
                        if (local_class.pyzhuangtai == true)
                        {
                            F_main.status = true;
                            local_class.pyzhuangtai = false;
                        } 
                    }
                }
                if (Member.qtbool == true)
                {
                    if (local_class.qtpinpai == true)
                    {
                        F_main.pinpai = true;
                        local_class.qtpinpai = false;
                    }
                    else
                    {
                        if (local_class.qtzhuangtai == true)
                        {
                            F_main.status = true;
                            local_class.qtzhuangtai = false;
                        } 
                    }
                }
                // Set last so the main screen reloads its list after the accessory choice is
                // saved.
                local_class.jzlistview = true;
        }

        private void tb_fujian_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void tb_fujian_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box confirms, so a typed accessory can be saved without leaving
            // the keyboard.
            if (e.KeyData == Keys.Return)
            {
                bt_ok_Click(sender, e);
            } 
        }
        /// <summary>
        /// Adds the typed accessory to the shared table unless a row with the same name already
        /// exists, so it appears in the checklist next time.
        /// </summary>
        void AddFuJian()
        {
            // Nothing is inserted unless accessoryself has been set. bt_ok_Click sets it right
            // before the call, and the custom accessory button sets it before its dialog.
            if (XmlClass.accessoryself == true)
            {
                // Both shared fields take the trimmed text box value, so they match the name that
                // is checked and inserted below.
                XmlClass.fujian2 = tb_fujian.Text.Trim().ToString();
                XmlClass.fujian_zidingyi = tb_fujian.Text.Trim().ToString();
                // Single quotes are doubled because the name is placed inside a quoted SQL string
                // literal.
                string fujianSql = tb_fujian.Text.Trim().Replace("'", "''");
                // A result of 0 means no row with this name was found, which is the only case that
                // adds a new row, so typing an existing name twice adds nothing.
                int value = local_class.p_dataIsNull("select * from t_yiwu_fujiafuwu where  yiwu_fujian='" + fujianSql + "'");
                if (value == 0)
                {
                    int order_id = 0;
                    if (local_class.p_dataIsNull("select * from t_yiwu_fujiafuwu") != 0)
                    {
                        // The new row goes after the current maximum order_id so it sorts last;
                        // with an empty table it gets 1.
                        order_id = int.Parse(local_class.p_fieldvalue("select max(order_id) as order_id from t_yiwu_fujiafuwu", "t_yiwu_fujiafuwu", "order_id").ToString()) + 1;
                    }
                    else
                    {
                        // An empty table gives order_id 1 for the first accessory.
                        order_id++;
                    }
                    string strSQL = "insert into t_yiwu_fujiafuwu(yiwu_fujian,order_id)" +
                                   "values('" + fujianSql + "'," + order_id.ToString() + ")";
                    // The insert runs at once, before the selection is saved, so the new name is
                    // in the table whether or not it ends up ticked.
                    local_class.p_exen(strSQL);
               }
            }
        }
        /// <summary>
        /// Splits the stored selection on '-' into fu_jian. For example "Belt-Hood" gives "Belt"
        /// and "Hood". The paging handlers read entry pages - 1, so on page 1 they match against
        /// "Belt" only.
        /// </summary>
        private void loadfujian()
        {
            // The number of '-' separators decides whether the stored string is split; a string
            // with no '-' but some text still counts as one entry.
            int temp = System.Text.RegularExpressions.Regex.Matches(XmlClass.fujian, "-").Count;
            if (XmlClass.fujian.IndexOf("-") == -1 && XmlClass.fujian != "") temp = 1;
            // With an empty XmlClass.fujian, temp is 0 and fu_jian stays empty, which makes the
            // page handlers that check fu_jian.Count return early.
            string[] i = new string[temp];
            if (temp > 0)
            {
                if (XmlClass.fujian.Trim() != "")
                {
                    char[] strSeparator = new char[] { '-' };
                    // Split on '-' keeps empty pieces, so "a--b" gives three entries, one of them
                    // empty.
                    i = XmlClass.fujian.Split(strSeparator);
                    // Each piece is added in order, so fu_jian[0] corresponds to the first name in
                    // the stored string.
                    for (int k = 0; k < i.Length; k++)
                    {
                        fu_jian.Add(i[k]);
                    }
                    if (i.Length == 0)
                    {
                        fu_jian.Add(XmlClass.fujian);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the OK and exit buttons. The sender is cast to Button, so it must only be
        /// attached to buttons. The image goes back to its resting look when the pointer leaves.
        /// </summary>
        private void bt_ok_MouseLeave(object sender, EventArgs e)
        {
            Button ok = (Button)sender;
            ok.BackgroundImage = Properties.Resources.批量背景1;
        }

        /// <summary>
        /// The hover image is set again on every mouse move over the button, not just once on
        /// entry.
        /// </summary>
        private void bt_ok_MouseMove(object sender, MouseEventArgs e)
        {
            Button ok = (Button)sender;
            ok.BackgroundImage = Properties.Resources.檫试;
        }

        /// <summary>
        /// Closes without saving a selection; the Closed handler still sets formchange.
        /// </summary>
        private void bt_esc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag, and the press point is kept for the offset in
            // Form_MouseMove.
            if (e.Button == MouseButtons.Left)
            {
                _x0 = e.X;
                _y0 = e.Y;
                // Capture keeps mouse events flowing to the form while dragging the borderless
                // window by its top panel.
                Capture = true;
            }
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing capture ends the drag, because Form_MouseMove only moves the window
                // while Capture is true.
                Capture = false;
            }  

        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Capture)
            {
                // The offset from the point pressed is added to the window position, so the window
                // follows the pointer by the same distance.
                int dx = e.X - _x0;
                int dy = e.Y - _y0;
                Location = new Point(Left + dx, Top + dy);
            }
        }

        /// <summary>
        /// These are static, so paging state is shared by every instance and reset in Load: pages
        /// is the current 1-based page, page the page size, totalpages the count.
        /// </summary>
        public static int pages = 0;
        /// <summary>
        /// Set in Load as the row count divided by page and rounded up.
        /// </summary>
        public static int totalpages = 0;
        /// <summary>
        /// Rows per page, set to 56 in Load. It is 0 until a form has loaded, so any offset worked
        /// out from it before then is 0.
        /// </summary>
        public static int page = 0;
	}
}
