/*
 * A borderless, always-on-top numeric keypad that builds a number in a read-only text box. The ten
 * digit keys and the point key all go through bt_Click, which allows one point and at most two
 * digits after it. Backspace drops the last character. The caller sets is_pwd before showing the
 * form and reads str_content after it closes. A left drag on the form's own surface moves it:
 * MouseDown records the press point and captures the mouse, MouseMove shifts Location by the
 * offset, and MouseUp releases capture.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace launder.字典数据
{
	/// <summary>
	/// DigitalInput 的摘要说明。
	/// </summary>
	public class F_DigitalInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bt_1;
		private System.Windows.Forms.Button bt_2;
		private System.Windows.Forms.Button bt_4;
		private System.Windows.Forms.Button bt_5;
		private System.Windows.Forms.Button bt_3;
		private System.Windows.Forms.Button bt_6;
		private System.Windows.Forms.Button bt_7;
		private System.Windows.Forms.Button bt_8;
		private System.Windows.Forms.Button bt_9;
		private System.Windows.Forms.Button bt_backspace;
		private System.Windows.Forms.Button bt_close;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.Button bt_0;
		private TextBox tb_content;
		public string str_content = "";
		public bool is_pwd = false;
		private System.Windows.Forms.Button bt_point;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;

		public F_DigitalInput()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing call frees the designer's component container; base.Dispose
			// runs in both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_DigitalInput));
			this.bt_1 = new System.Windows.Forms.Button();
			this.bt_2 = new System.Windows.Forms.Button();
			this.bt_4 = new System.Windows.Forms.Button();
			this.bt_5 = new System.Windows.Forms.Button();
			this.bt_3 = new System.Windows.Forms.Button();
			this.bt_6 = new System.Windows.Forms.Button();
			this.bt_7 = new System.Windows.Forms.Button();
			this.bt_8 = new System.Windows.Forms.Button();
			this.bt_9 = new System.Windows.Forms.Button();
			this.bt_backspace = new System.Windows.Forms.Button();
			this.bt_close = new System.Windows.Forms.Button();
			this.bt_ok = new System.Windows.Forms.Button();
			this.tb_content = new System.Windows.Forms.TextBox();
			this.bt_0 = new System.Windows.Forms.Button();
			this.bt_point = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bt_1
			// 
			this.bt_1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_1.BackgroundImage")));
			this.bt_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_1.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_1.ForeColor = System.Drawing.Color.White;
			this.bt_1.Location = new System.Drawing.Point(3, 62);
			this.bt_1.Name = "bt_1";
			this.bt_1.Size = new System.Drawing.Size(80, 48);
			this.bt_1.TabIndex = 0;
			this.bt_1.Text = "1";
			this.bt_1.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_1.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_2
			// 
			this.bt_2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_2.BackgroundImage")));
			this.bt_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_2.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_2.ForeColor = System.Drawing.Color.White;
			this.bt_2.Location = new System.Drawing.Point(83, 62);
			this.bt_2.Name = "bt_2";
			this.bt_2.Size = new System.Drawing.Size(80, 48);
			this.bt_2.TabIndex = 1;
			this.bt_2.Text = "2";
			this.bt_2.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_2.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_4
			// 
			this.bt_4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_4.BackgroundImage")));
			this.bt_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_4.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_4.ForeColor = System.Drawing.Color.White;
			this.bt_4.Location = new System.Drawing.Point(3, 110);
			this.bt_4.Name = "bt_4";
			this.bt_4.Size = new System.Drawing.Size(80, 48);
			this.bt_4.TabIndex = 2;
			this.bt_4.Text = "4";
			this.bt_4.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_4.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_5
			// 
			this.bt_5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_5.BackgroundImage")));
			this.bt_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_5.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_5.ForeColor = System.Drawing.Color.White;
			this.bt_5.Location = new System.Drawing.Point(83, 110);
			this.bt_5.Name = "bt_5";
			this.bt_5.Size = new System.Drawing.Size(80, 48);
			this.bt_5.TabIndex = 3;
			this.bt_5.Text = "5";
			this.bt_5.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_5.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_3
			// 
			this.bt_3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_3.BackgroundImage")));
			this.bt_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_3.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_3.ForeColor = System.Drawing.Color.White;
			this.bt_3.Location = new System.Drawing.Point(163, 62);
			this.bt_3.Name = "bt_3";
			this.bt_3.Size = new System.Drawing.Size(80, 48);
			this.bt_3.TabIndex = 4;
			this.bt_3.Text = "3";
			this.bt_3.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_3.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_6
			// 
			this.bt_6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_6.BackgroundImage")));
			this.bt_6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_6.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_6.ForeColor = System.Drawing.Color.White;
			this.bt_6.Location = new System.Drawing.Point(163, 110);
			this.bt_6.Name = "bt_6";
			this.bt_6.Size = new System.Drawing.Size(80, 48);
			this.bt_6.TabIndex = 5;
			this.bt_6.Text = "6";
			this.bt_6.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_6.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_7
			// 
			this.bt_7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_7.BackgroundImage")));
			this.bt_7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_7.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_7.ForeColor = System.Drawing.Color.White;
			this.bt_7.Location = new System.Drawing.Point(3, 158);
			this.bt_7.Name = "bt_7";
			this.bt_7.Size = new System.Drawing.Size(80, 48);
			this.bt_7.TabIndex = 6;
			this.bt_7.Text = "7";
			this.bt_7.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_7.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_8
			// 
			this.bt_8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_8.BackgroundImage")));
			this.bt_8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_8.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_8.ForeColor = System.Drawing.Color.White;
			this.bt_8.Location = new System.Drawing.Point(83, 158);
			this.bt_8.Name = "bt_8";
			this.bt_8.Size = new System.Drawing.Size(80, 48);
			this.bt_8.TabIndex = 7;
			this.bt_8.Text = "8";
			this.bt_8.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_8.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_9
			// 
			this.bt_9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_9.BackgroundImage")));
			this.bt_9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_9.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_9.ForeColor = System.Drawing.Color.White;
			this.bt_9.Location = new System.Drawing.Point(163, 158);
			this.bt_9.Name = "bt_9";
			this.bt_9.Size = new System.Drawing.Size(80, 48);
			this.bt_9.TabIndex = 8;
			this.bt_9.Text = "9";
			this.bt_9.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_9.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_backspace
			// 
			this.bt_backspace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_backspace.BackgroundImage")));
			this.bt_backspace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_backspace.ForeColor = System.Drawing.Color.White;
			this.bt_backspace.Location = new System.Drawing.Point(243, 62);
			this.bt_backspace.Name = "bt_backspace";
			this.bt_backspace.Size = new System.Drawing.Size(80, 48);
			this.bt_backspace.TabIndex = 9;
			this.bt_backspace.Text = "退格";
			this.bt_backspace.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_backspace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_backspace.Click += new System.EventHandler(this.bt_backspace_Click);
			// 
			// bt_close
			// 
			this.bt_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_close.BackgroundImage")));
			this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_close.ForeColor = System.Drawing.Color.White;
			this.bt_close.Location = new System.Drawing.Point(243, 110);
			this.bt_close.Name = "bt_close";
			this.bt_close.Size = new System.Drawing.Size(80, 48);
			this.bt_close.TabIndex = 10;
			this.bt_close.Text = "关闭";
			this.bt_close.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
			// 
			// bt_ok
			// 
			this.bt_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_ok.BackgroundImage")));
			this.bt_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_ok.ForeColor = System.Drawing.Color.White;
			this.bt_ok.Location = new System.Drawing.Point(243, 158);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new System.Drawing.Size(80, 96);
			this.bt_ok.TabIndex = 11;
			this.bt_ok.Text = "确定";
			this.bt_ok.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
			// 
			// tb_content
			// 
			this.tb_content.BackColor = System.Drawing.Color.White;
			this.tb_content.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_content.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
			this.tb_content.Location = new System.Drawing.Point(3, 22);
			this.tb_content.MaxLength = 20;
			this.tb_content.Name = "tb_content";
			this.tb_content.ReadOnly = true;
			this.tb_content.Size = new System.Drawing.Size(320, 38);
			this.tb_content.TabIndex = 12;
			// 
			// bt_0
			// 
			this.bt_0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_0.BackgroundImage")));
			this.bt_0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_0.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_0.ForeColor = System.Drawing.Color.White;
			this.bt_0.Location = new System.Drawing.Point(3, 206);
			this.bt_0.Name = "bt_0";
			this.bt_0.Size = new System.Drawing.Size(160, 48);
			this.bt_0.TabIndex = 13;
			this.bt_0.Text = "0";
			this.bt_0.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_0.Click += new System.EventHandler(this.bt_Click);
			// 
			// bt_point
			// 
			this.bt_point.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_point.BackgroundImage")));
			this.bt_point.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bt_point.Font = new System.Drawing.Font("宋体", 25F);
			this.bt_point.ForeColor = System.Drawing.Color.White;
			this.bt_point.Location = new System.Drawing.Point(163, 206);
			this.bt_point.Name = "bt_point";
			this.bt_point.Size = new System.Drawing.Size(80, 48);
			this.bt_point.TabIndex = 14;
			this.bt_point.Text = ".";
			this.bt_point.MouseLeave += new System.EventHandler(this.bt_backspace_MouseLeave);
			this.bt_point.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_backspace_MouseMove);
			this.bt_point.Click += new System.EventHandler(this.bt_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(7, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 15;
			this.label1.Text = "拖动我";
			// 
			// F_DigitalInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(328, 256);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bt_point);
			this.Controls.Add(this.bt_0);
			this.Controls.Add(this.tb_content);
			this.Controls.Add(this.bt_ok);
			this.Controls.Add(this.bt_close);
			this.Controls.Add(this.bt_backspace);
			this.Controls.Add(this.bt_9);
			this.Controls.Add(this.bt_8);
			this.Controls.Add(this.bt_7);
			this.Controls.Add(this.bt_6);
			this.Controls.Add(this.bt_3);
			this.Controls.Add(this.bt_5);
			this.Controls.Add(this.bt_4);
			this.Controls.Add(this.bt_2);
			this.Controls.Add(this.bt_1);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.ForeColor = System.Drawing.SystemColors.Highlight;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "F_DigitalInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "数字录入";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.F_DigitalInput_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.F_DigitalInput_MouseUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.F_DigitalInput_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.F_DigitalInput_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		private void bt_backspace_Click(object sender, System.EventArgs e)
		{
			if (tb_content.Text.Length > 0)
			{
				// Guards against an empty box, where Remove would throw.
				tb_content.Text = tb_content.Text.Remove(tb_content.Text.Length-1,1);
			}
		}

		private void bt_Click(object sender, System.EventArgs e)
		{
            // bt_Click is wired only to the digit and point buttons, so the cast holds and bt.Text
            // is the single character to append.
            Button bt = (Button)sender;

			if(tb_content.Text.IndexOf(".")!=-1)
            {
				int site=tb_content.Text.IndexOf(".");
				// Once a point has been typed, at most two digits may follow it. For "12.34" the
				// point is at 2 and 2+2 < 5, so the tap is ignored; for "12.3", 4 < 4 is false and
				// one more digit is appended.
				if(bt.Text=="." || site+2<tb_content.Text.Length)
				{
					return;
				}
				
				tb_content.Text += bt.Text;
			}
			else
			{
				tb_content.Text += bt.Text;			
			}

		}

		private void bt_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
			// str_content only changes on OK; closing leaves it at its previous value, "" for a
			// new form.
			this.str_content = tb_content.Text;
			this.Close();
		}

		private void F_DigitalInput_Load(object sender, System.EventArgs e)
		{
			// Set is_pwd before the form is shown, because it is read only here during Load.
			if (is_pwd)
			{
				tb_content.PasswordChar = '*';
			}
			else
			{ 
				// '\0' removes the mask, so digits show as typed when is_pwd is false.
				tb_content.PasswordChar = '\0';
			}
		}   

		/////////////////移动窗体/////////////////////////////	
		private int _x0 = 0; //鼠标相对窗体的X坐标
		/// <summary>
		/// _x0 and _y0 hold the press point in form coordinates. They stay fixed for the whole drag
		/// because the form follows the pointer: pressed at (10,5) and moved to (14,5), the offset
		/// is 4, the form moves right 4, and the pointer sits at (10,5) again.
		/// </summary>
		private int _y0 = 0; //鼠标相对窗体的Y坐标

		private void F_DigitalInput_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			if (e.Button == MouseButtons.Left)  //是否按下了左键
			{
				// Record _x0 and _y0

				//用户按下鼠标，得到鼠标所在位置
				_x0 =  e.X;
				_y0 =  e.Y;

				// Capture mouse

				//捕获鼠标，即使用户鼠标指针移出了窗体，依然能得到鼠标移动事件
				//为了实现窗体拖动
				this.Capture = true;
			}
		}

		private void F_DigitalInput_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//如果鼠标在拖动条范围内，则修改鼠标指针为SizeAll形状
			if (e.Y < 20 && e.Y > 0)
			{
				// The SizeAll cursor marks the strip above the text box, where label1 sits.
				// Dragging is not limited to that strip, though: a left press anywhere on the
				// form's bare surface starts it.
				this.Cursor = Cursors.SizeAll;
			}
			else
			{
				this.Cursor = Cursors.Default;
			}

			// Capture is set only by a left press on the form itself. That keeps moves coming
			// after the pointer leaves the form, so a fast drag doesn't drop.
			if (e.Button == MouseButtons.Left && this.Capture)
			{
				int _xOffset;
				int _yOffset;

				// Calculate _xOffset and _yOffset
				//根据按下鼠标时得到的鼠标在窗体中的位置，来计算窗体移动的距离
				//如果没按下鼠标左键，则无需处理
				_xOffset = e.X - _x0;
				_yOffset = e.Y - _y0 ;

				// Move window

				//移动窗体
				this.Location = new System.Drawing.Point(this.Left + _xOffset, this.Top + _yOffset);
			}
		}

		private void F_DigitalInput_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//如果鼠标左键松开，则释放鼠标指针
			//这样才能对鼠标移动事件进行处理，不然是捕获不到的
			if (e.Button == MouseButtons.Left)
			{
				// Releasing capture ends the drag, so later moves no longer shift the form.
				this.Capture = false;
			}
		}
		/////////////////移动窗体结束/////////////////////////////

		private void bt_backspace_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            Button bt = (Button)sender;

			// Every key shares these two handlers for the hover image swap, so sender may be any
			// button.
			bt.BackgroundImage =launder.Properties.Resources.檫试;
		}

		private void bt_backspace_MouseLeave(object sender, System.EventArgs e)
		{
            Button bt = (Button)sender;
            
			bt.BackgroundImage =launder.Properties.Resources.取衣按钮;
		}
	}
}
