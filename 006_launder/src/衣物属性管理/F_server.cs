/*
 * Lets the user choose, for each of three garment categories (普通衣物, 皮质衣物, 其他衣物), which of five
 * intake attributes are switched on, stored as 1 or 0 in the color, wangge, fujian, pinpai and
 * zhuangtai columns of t_server keyed by dalei. On load, each category that has a row fills its
 * group of checkboxes from that row. Clicking 确定 turns the checkboxes into integers and writes
 * each category in turn, inserting or updating. All database access goes through the shared
 * local_class instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
namespace launder.衣物属性管理
{
	public class F_server : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by F_server_Load and button7_Click for every existence check, field read and
		/// write statement the form issues.
		/// </summary>
		private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox ckbcolor;
		private System.Windows.Forms.CheckBox ckbwangge;
		private System.Windows.Forms.CheckBox ckbzhuangtai;
		private System.Windows.Forms.CheckBox ckbpinpai;
		private System.Windows.Forms.CheckBox ckbfujian;
		/// <summary>
		/// Holds 1 or 0 for the 普通衣物 checkboxes. button7_Click overwrites it just before
		/// concatenating it into SQL, so it carries nothing between clicks.
		/// </summary>
		private int color;
		private int wangge;
		private int fujian;
		private int pinpai;
		private int zhuangtai;

		/// <summary>
		/// Same role as the fields above, for the 皮质衣物 tab.
		/// </summary>
		private int pycolor;
		private int pywangge;
		private int pyfujian;
		private int pypinpai;
		private int pyzhuangtai;

		/// <summary>
		/// Same role again, for the 其他衣物 tab.
		/// </summary>
		private int qtcolor;
		private int qtwangge;
		private int qtfujian;
		private int qtpinpai;
		private int qtzhuangtai;		
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox ckbpyfujian;
		private System.Windows.Forms.CheckBox ckbpypinpai;
		private System.Windows.Forms.CheckBox ckbpyzhuangtai;
		private System.Windows.Forms.CheckBox ckbpywangge;
		private System.Windows.Forms.CheckBox ckbpycolor;
		private System.Windows.Forms.CheckBox ckbqtfujian;
		private System.Windows.Forms.CheckBox ckbqtpinpai;
		private System.Windows.Forms.CheckBox ckbqtzhuangtai;
		private System.Windows.Forms.CheckBox ckbqtwangge;
		private System.Windows.Forms.CheckBox ckbqtcolor;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Button bt_esc;
		private System.Windows.Forms.Label label1;
		private bool boolWith = true;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls here; stored settings are read later, in F_server_Load.
		/// </summary>
		public F_server()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_server));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ckbfujian = new System.Windows.Forms.CheckBox();
			this.ckbpinpai = new System.Windows.Forms.CheckBox();
			this.ckbzhuangtai = new System.Windows.Forms.CheckBox();
			this.ckbwangge = new System.Windows.Forms.CheckBox();
			this.ckbcolor = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ckbpyfujian = new System.Windows.Forms.CheckBox();
			this.ckbpypinpai = new System.Windows.Forms.CheckBox();
			this.ckbpyzhuangtai = new System.Windows.Forms.CheckBox();
			this.ckbpywangge = new System.Windows.Forms.CheckBox();
			this.ckbpycolor = new System.Windows.Forms.CheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ckbqtfujian = new System.Windows.Forms.CheckBox();
			this.ckbqtpinpai = new System.Windows.Forms.CheckBox();
			this.ckbqtzhuangtai = new System.Windows.Forms.CheckBox();
			this.ckbqtwangge = new System.Windows.Forms.CheckBox();
			this.ckbqtcolor = new System.Windows.Forms.CheckBox();
			this.button7 = new System.Windows.Forms.Button();
			this.bt_esc = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.ckbfujian);
			this.groupBox1.Controls.Add(this.ckbpinpai);
			this.groupBox1.Controls.Add(this.ckbzhuangtai);
			this.groupBox1.Controls.Add(this.ckbwangge);
			this.groupBox1.Controls.Add(this.ckbcolor);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(442, 208);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// ckbfujian
			// 
			this.ckbfujian.Location = new System.Drawing.Point(288, 40);
			this.ckbfujian.Name = "ckbfujian";
			this.ckbfujian.Size = new System.Drawing.Size(96, 24);
			this.ckbfujian.TabIndex = 4;
			this.ckbfujian.Text = "衣物附件";
			// 
			// ckbpinpai
			// 
			this.ckbpinpai.Location = new System.Drawing.Point(24, 120);
			this.ckbpinpai.Name = "ckbpinpai";
			this.ckbpinpai.Size = new System.Drawing.Size(96, 24);
			this.ckbpinpai.TabIndex = 3;
			this.ckbpinpai.Text = "衣物品牌";
			// 
			// ckbzhuangtai
			// 
			this.ckbzhuangtai.Location = new System.Drawing.Point(160, 120);
			this.ckbzhuangtai.Name = "ckbzhuangtai";
			this.ckbzhuangtai.Size = new System.Drawing.Size(104, 24);
			this.ckbzhuangtai.TabIndex = 2;
			this.ckbzhuangtai.Text = "衣物状态";
			// 
			// ckbwangge
			// 
			this.ckbwangge.Location = new System.Drawing.Point(160, 40);
			this.ckbwangge.Name = "ckbwangge";
			this.ckbwangge.Size = new System.Drawing.Size(96, 24);
			this.ckbwangge.TabIndex = 1;
			this.ckbwangge.Text = "衣物特征";
			// 
			// ckbcolor
			// 
			this.ckbcolor.Location = new System.Drawing.Point(24, 40);
			this.ckbcolor.Name = "ckbcolor";
			this.ckbcolor.Size = new System.Drawing.Size(104, 24);
			this.ckbcolor.TabIndex = 0;
			this.ckbcolor.Text = "衣物颜色";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(473, 252);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.White;
			this.tabPage1.Controls.Add(this.richTextBox1);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.ForeColor = System.Drawing.SystemColors.Highlight;
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(465, 223);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "普通衣物";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.HighlightText;
			this.richTextBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.richTextBox1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.richTextBox1.Location = new System.Drawing.Point(598, -13);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(104, 288);
			this.richTextBox1.TabIndex = 49;
			this.richTextBox1.Text = "根据需要设置收衣流程，在（衣物颜色、衣物特征、衣物附件、衣物品牌、衣物状态）前面的“□”中点击选择，选好后点确定，收衣流程随时可修改。";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.White;
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.ForeColor = System.Drawing.SystemColors.Highlight;
			this.tabPage2.Location = new System.Drawing.Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(465, 223);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "皮质衣物";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.ckbpyfujian);
			this.groupBox2.Controls.Add(this.ckbpypinpai);
			this.groupBox2.Controls.Add(this.ckbpyzhuangtai);
			this.groupBox2.Controls.Add(this.ckbpywangge);
			this.groupBox2.Controls.Add(this.ckbpycolor);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(449, 208);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			// 
			// ckbpyfujian
			// 
			this.ckbpyfujian.Location = new System.Drawing.Point(288, 40);
			this.ckbpyfujian.Name = "ckbpyfujian";
			this.ckbpyfujian.Size = new System.Drawing.Size(96, 24);
			this.ckbpyfujian.TabIndex = 4;
			this.ckbpyfujian.Text = "衣物附件";
			// 
			// ckbpypinpai
			// 
			this.ckbpypinpai.Location = new System.Drawing.Point(24, 120);
			this.ckbpypinpai.Name = "ckbpypinpai";
			this.ckbpypinpai.Size = new System.Drawing.Size(96, 24);
			this.ckbpypinpai.TabIndex = 3;
			this.ckbpypinpai.Text = "衣物品牌";
			// 
			// ckbpyzhuangtai
			// 
			this.ckbpyzhuangtai.Location = new System.Drawing.Point(160, 120);
			this.ckbpyzhuangtai.Name = "ckbpyzhuangtai";
			this.ckbpyzhuangtai.Size = new System.Drawing.Size(96, 24);
			this.ckbpyzhuangtai.TabIndex = 2;
			this.ckbpyzhuangtai.Text = "衣物状态";
			// 
			// ckbpywangge
			// 
			this.ckbpywangge.Location = new System.Drawing.Point(160, 40);
			this.ckbpywangge.Name = "ckbpywangge";
			this.ckbpywangge.Size = new System.Drawing.Size(104, 24);
			this.ckbpywangge.TabIndex = 1;
			this.ckbpywangge.Text = "衣物特征";
			// 
			// ckbpycolor
			// 
			this.ckbpycolor.Location = new System.Drawing.Point(24, 40);
			this.ckbpycolor.Name = "ckbpycolor";
			this.ckbpycolor.Size = new System.Drawing.Size(96, 24);
			this.ckbpycolor.TabIndex = 0;
			this.ckbpycolor.Text = "衣物颜色";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.White;
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.ForeColor = System.Drawing.SystemColors.Highlight;
			this.tabPage3.Location = new System.Drawing.Point(4, 25);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(465, 223);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "其他衣物";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ckbqtfujian);
			this.groupBox3.Controls.Add(this.ckbqtpinpai);
			this.groupBox3.Controls.Add(this.ckbqtzhuangtai);
			this.groupBox3.Controls.Add(this.ckbqtwangge);
			this.groupBox3.Controls.Add(this.ckbqtcolor);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(449, 208);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// ckbqtfujian
			// 
			this.ckbqtfujian.Location = new System.Drawing.Point(288, 40);
			this.ckbqtfujian.Name = "ckbqtfujian";
			this.ckbqtfujian.Size = new System.Drawing.Size(96, 24);
			this.ckbqtfujian.TabIndex = 4;
			this.ckbqtfujian.Text = "衣物附件";
			// 
			// ckbqtpinpai
			// 
			this.ckbqtpinpai.Location = new System.Drawing.Point(24, 120);
			this.ckbqtpinpai.Name = "ckbqtpinpai";
			this.ckbqtpinpai.Size = new System.Drawing.Size(96, 24);
			this.ckbqtpinpai.TabIndex = 3;
			this.ckbqtpinpai.Text = "衣物品牌";
			// 
			// ckbqtzhuangtai
			// 
			this.ckbqtzhuangtai.Location = new System.Drawing.Point(160, 120);
			this.ckbqtzhuangtai.Name = "ckbqtzhuangtai";
			this.ckbqtzhuangtai.Size = new System.Drawing.Size(104, 24);
			this.ckbqtzhuangtai.TabIndex = 2;
			this.ckbqtzhuangtai.Text = "衣物状态";
			// 
			// ckbqtwangge
			// 
			this.ckbqtwangge.Location = new System.Drawing.Point(160, 40);
			this.ckbqtwangge.Name = "ckbqtwangge";
			this.ckbqtwangge.Size = new System.Drawing.Size(96, 24);
			this.ckbqtwangge.TabIndex = 1;
			this.ckbqtwangge.Text = "衣物特征";
			// 
			// ckbqtcolor
			// 
			this.ckbqtcolor.Location = new System.Drawing.Point(24, 40);
			this.ckbqtcolor.Name = "ckbqtcolor";
			this.ckbqtcolor.Size = new System.Drawing.Size(96, 24);
			this.ckbqtcolor.TabIndex = 0;
			this.ckbqtcolor.Text = "衣物颜色";
			// 
			// button7
			// 
			this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
			this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button7.ForeColor = System.Drawing.Color.White;
			this.button7.Location = new System.Drawing.Point(132, 259);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(80, 38);
			this.button7.TabIndex = 4;
			this.button7.Text = "确定";
			this.button7.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
			this.button7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// bt_esc
			// 
			this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
			this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_esc.ForeColor = System.Drawing.Color.White;
			this.bt_esc.Location = new System.Drawing.Point(255, 259);
			this.bt_esc.Name = "bt_esc";
			this.bt_esc.Size = new System.Drawing.Size(80, 38);
			this.bt_esc.TabIndex = 5;
			this.bt_esc.Text = "退出";
			this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
			this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
			this.bt_esc.Click += new System.EventHandler(this.button8_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F);
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(2, 306);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(461, 36);
			this.label1.TabIndex = 52;
			this.label1.Text = "操作流程\r\n根据需要设置收衣流程，在（衣物颜色、衣物特征、衣物附件、衣物品牌、衣物状态）\r\n前面的“口”中单击选择，选好后点确定，收衣流程随时可改。";
			// 
			// F_server
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.bt_esc;
			this.ClientSize = new System.Drawing.Size(473, 352);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_esc);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ForeColor = System.Drawing.SystemColors.Highlight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "F_server";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "收衣流程设置";
			this.Load += new System.EventHandler(this.F_server_Load);
			this.Closed += new System.EventHandler(this.F_server_Closed);
			this.groupBox1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Handles each category on its own. A category without a row leaves its five boxes at the
		/// designer default of unchecked. A category with a row costs one existence query plus five
		/// separate field reads. Any stored value other than the string "1", such as "0" or an
		/// empty string, clears the box.
		/// </summary>
		private void F_server_Load(object sender, System.EventArgs e)
		{
            

            // A non-zero result counts as an existing row. With color "1" and the rest "0", only
            // ckbcolor ends up checked.
            if(local_class.p_dataIsNull("select * from t_server where dalei='普通衣物'")!=0)
            { 
				//普通设置点击
				if(local_class.p_fieldvalue("select * from t_server where dalei='普通衣物'",
					"t_server","color")=="1")
				{
					ckbcolor.Checked=true;
				}
				else
				{
					ckbcolor.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='普通衣物'",
					"t_server","wangge")=="1")
				{
					ckbwangge.Checked=true;
				}
				else
				{
					ckbwangge.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='普通衣物'",
					"t_server","pinpai")=="1")
				{
					ckbpinpai.Checked=true;
				}
				else
				{
					ckbpinpai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='普通衣物'",
					"t_server","zhuangtai")=="1")
				{
					ckbzhuangtai.Checked=true;
				}
				else
				{
					ckbzhuangtai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='普通衣物'",
					"t_server","fujian")=="1")
				{
					ckbfujian.Checked=true;
				}
				else
				{
					ckbfujian.Checked=false;
				}
			}
            // Same pattern for the 皮质衣物 row, feeding the py checkboxes.
            if (local_class.p_dataIsNull("select * from t_server where dalei='皮质衣物'") != 0)
            { 
				//皮质衣物点击
				if(local_class.p_fieldvalue("select * from t_server where dalei='皮质衣物'",
					"t_server","color")=="1")
				{
					ckbpycolor.Checked=true;
				}
				else
				{
					ckbpycolor.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='皮质衣物'",
					"t_server","wangge")=="1")
				{
					ckbpywangge.Checked=true;
				}
				else
				{
					ckbpywangge.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='皮质衣物'",
					"t_server","pinpai")=="1")
				{
					ckbpypinpai.Checked=true;
				}
				else
				{
					ckbpypinpai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='皮质衣物'",
					"t_server","zhuangtai")=="1")
				{
					ckbpyzhuangtai.Checked=true;
				}
				else
				{
					ckbpyzhuangtai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='皮质衣物'",
					"t_server","fujian")=="1")
				{
					ckbpyfujian.Checked=true;
				}
				else
				{
					ckbpyfujian.Checked=false;
				}
			}
            // Same pattern for the 其他衣物 row, feeding the qt checkboxes.
            if (local_class.p_dataIsNull("select * from t_server where dalei='其他衣物'") != 0)
            { 
				//其他衣物
				if(local_class.p_fieldvalue("select * from t_server where dalei='其他衣物'",
					"t_server","color")=="1")
				{
					ckbqtcolor.Checked=true;
				}
				else
				{
					ckbqtcolor.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='其他衣物'",
					"t_server","wangge")=="1")
				{
					ckbqtwangge.Checked=true;
				}
				else
				{
					ckbqtwangge.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='其他衣物'",
					"t_server","pinpai")=="1")
				{
					ckbqtpinpai.Checked=true;
				}
				else
				{
					ckbqtpinpai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='其他衣物'",
					"t_server","zhuangtai")=="1")
				{
					ckbqtzhuangtai.Checked=true;
				}
				else
				{
					ckbqtzhuangtai.Checked=false;
				}
				if(local_class.p_fieldvalue("select * from t_server where dalei='其他衣物'",
					"t_server","fujian")=="1")
				{
					ckbqtfujian.Checked=true;
				}
				else
				{
					ckbqtfujian.Checked=false;
				}
			}
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			return;
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			return;
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void button6_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Writes the categories in a fixed order: 普通衣物, then 皮质衣物, then 其他衣物. If p_exen throws,
		/// the handler shows 设置失败 and returns at once. Categories already written stay saved, later
		/// ones are skipped, and the form stays open.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			
			// Turns the five boxes into ints. For example, only ckbcolor and ckbfujian checked
			// gives color=1, wangge=0, zhuangtai=0, pinpai=0, fujian=1.
			if(ckbcolor.Checked)
			{
				color=1;
			}
			else
			{
				color=0;
			}
			if(ckbwangge.Checked)
			{
				wangge=1;
			}
			else
			{
				wangge=0;
			}
			if(ckbzhuangtai.Checked)
			{
				zhuangtai=1;
			}
			else
			{
				zhuangtai=0;
			}
			if(ckbpinpai.Checked)
			{
				pinpai=1;
			}
			else
			{
				pinpai=0;
			}
			if(ckbfujian.Checked)
			{
				fujian=1;
			}
			else
			{
				fujian=0;
			}
            // A zero result is handled as "no row for this category", so an insert is built; any
            // other result takes the update branch.
            if (local_class.p_dataIsNull("select * from t_server where dalei='普通衣物'") == 0)
            { 
				// Values follow the column list dalei, color, wangge, fujian, pinpai, zhuangtai.
				// fujian comes before pinpai here, unlike the order the checkboxes were read. With
				// the example above the text ends in values('普通衣物',1,0,1,0,0).
				string sql="insert into t_server(dalei,color,wangge,fujian,pinpai,zhuangtai)"+
					"values('普通衣物',"+color.ToString()+","+wangge.ToString()+","+fujian.ToString()+
					","+pinpai.ToString()+","+zhuangtai.ToString()+")";
				try
				{
					local_class.p_exen(sql);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			else
			{
				// Filters only on dalei, so every row carrying this category name gets the same
				// five values.
				string sq="update t_server set color="+color.ToString()+",wangge="+wangge.ToString()+
					",fujian="+fujian.ToString()+",pinpai="+pinpai.ToString()+
					",zhuangtai="+zhuangtai.ToString()+" where dalei='普通衣物'";
				try
				{
					local_class.p_exen(sq);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			//皮质衣物
			if(ckbpycolor.Checked)
			{
				pycolor=1;
			}
			else
			{
				pycolor=0;
			}
			if(ckbpywangge.Checked)
			{
				pywangge=1;
			}
			else
			{
				pywangge=0;
			}
			if(ckbpyzhuangtai.Checked)
			{
				pyzhuangtai=1;
			}
			else
			{
				pyzhuangtai=0;
			}
			if(ckbpypinpai.Checked)
			{
				pypinpai=1;
			}
			else
			{
				pypinpai=0;
			}
			if(ckbpyfujian.Checked)
			{
				pyfujian=1;
			}
			else
			{
				pyfujian=0;
			}
            // Same insert-or-update choice for 皮质衣物, using the py fields.
            if (local_class.p_dataIsNull("select * from t_server where dalei='皮质衣物'") == 0)
            { 
				// Same column order as the 普通衣物 insert, so the fujian value precedes pinpai.
				string sql="insert into t_server(dalei,color,wangge,fujian,pinpai,zhuangtai)"+
					"values('皮质衣物',"+pycolor.ToString()+","+pywangge.ToString()+","+pyfujian.ToString()+
					","+pypinpai.ToString()+","+pyzhuangtai.ToString()+")";
				try
				{
					local_class.p_exen(sql);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			else
			{
				// Updates every 皮质衣物 row with the py values.
				string sq="update t_server set color="+pycolor.ToString()+",wangge="+pywangge.ToString()+
					",fujian="+pyfujian.ToString()+",pinpai="+pypinpai.ToString()+
					",zhuangtai="+pyzhuangtai.ToString()+" where dalei='皮质衣物'";
				try
				{
					local_class.p_exen(sq);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			
			//其他衣物
			if(ckbqtcolor.Checked)
			{
				qtcolor=1;
			}
			else
			{
				qtcolor=0;
			}
			if(ckbqtwangge.Checked)
			{
				qtwangge=1;
			}
			else
			{
				qtwangge=0;
			}
			if(ckbqtzhuangtai.Checked)
			{
				qtzhuangtai=1;
			}
			else
			{
				qtzhuangtai=0;
			}
			if(ckbqtpinpai.Checked)
			{
				qtpinpai=1;
			}
			else
			{
				qtpinpai=0;
			}
			if(ckbqtfujian.Checked)
			{
				qtfujian=1;
			}
			else
			{
				qtfujian=0;
			}
            // Same insert-or-update choice for 其他衣物, using the qt fields.
            if (local_class.p_dataIsNull("select * from t_server where dalei='其他衣物'") == 0)
            {
				// Same column order as the other inserts.
				string sql="insert into t_server(dalei,color,wangge,fujian,pinpai,zhuangtai)"+
					"values('其他衣物',"+qtcolor.ToString()+","+qtwangge.ToString()+","+qtfujian.ToString()+
					","+qtpinpai.ToString()+","+qtzhuangtai.ToString()+")";
				try
				{
					local_class.p_exen(sql);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			else
			{
				// Updates every 其他衣物 row with the qt values.
				string sq="update t_server set color="+qtcolor.ToString()+",wangge="+qtwangge.ToString()+
					",fujian="+qtfujian.ToString()+",pinpai="+qtpinpai.ToString()+
					",zhuangtai="+qtzhuangtai.ToString()+" where dalei='其他衣物'";
				try
				{
					local_class.p_exen(sq);
				}
				catch
				{
					System.Windows.Forms.MessageBox.Show("设置失败","系统提示");
					return;
				}
			}
			
			// Reached only after all three writes succeed. The message tells the user the new flow
			// applies from the next intake.
			local_class.message_infor("流程设置成功,下次收衣生效!");
			Close();
		}

		/// <summary>
		/// Wired to bt_esc's Click. bt_esc is also the form's CancelButton, so pressing Esc closes
		/// the form the same way.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Disposes the form as soon as it has closed. Calling Show on this instance afterwards
		/// would throw ObjectDisposedException.
		/// </summary>
		private void F_server_Closed(object sender, System.EventArgs e)
		{
			base.Dispose();
		}

		/// <summary>
		/// Shared by button7 and bt_esc, which are the only controls wired to it, so the cast to
		/// Button holds. Restores the normal background when the pointer leaves.
		/// </summary>
		private void bt_esc_MouseLeave(object sender, System.EventArgs e)
		{
			Button b = (Button)sender;
			b.BackgroundImage = global::launder.Properties.Resources.批量背景1;         
		}

		/// <summary>
		/// Runs on every mouse move over either button and swaps in the hover background.
		/// MouseLeave puts the normal one back.
		/// </summary>
		private void bt_esc_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Button b = (Button)sender;
			b.BackgroundImage = global::launder.Properties.Resources.檫试;
		}

	}
}
