/*
 * Dialog for adding a custom shoe attribute: the user picks a category and types a value. On OK
 * the value is first merged into the XmlClass store for that category, then, if not blank,
 * inserted into t_xie_shuxing through local_class with the next order number for that category's
 * column. Both buttons share the hover handlers, which swap their background images.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;
using launder;

namespace launder.收衣管理{
public class xie_shuxingadd : System.Windows.Forms.Form{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_xiezdy;
		private System.Windows.Forms.Button bt_ok;
		/// <summary>
		/// Public so the caller can preselect a category. No default text is set here, so a box
		/// left empty falls through to the xie_color default.
		/// </summary>
		public System.Windows.Forms.ComboBox AttributeCategoryComboBox;
		private System.Windows.Forms.Label label2;
        private Button bt_esc;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Used only by bt_ok_Click, first for the order-number query and then for the insert.
        /// </summary>
        launder_class.local_class local_class = new local_class();
        public xie_shuxingadd()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing ){
				if (components != null) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xie_shuxingadd));
            this.label1 = new System.Windows.Forms.Label();
            this.tb_xiezdy = new System.Windows.Forms.TextBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.AttributeCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_esc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "属性内容";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // tb_xiezdy
            // 
            this.tb_xiezdy.Location = new System.Drawing.Point(112, 71);
            this.tb_xiezdy.Name = "tb_xiezdy";
            this.tb_xiezdy.Size = new System.Drawing.Size(96, 24);
            this.tb_xiezdy.TabIndex = 1;
            // 
            // bt_ok
            // 
            this.bt_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_ok.BackgroundImage")));
            this.bt_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_ok.ForeColor = System.Drawing.Color.White;
            this.bt_ok.Location = new System.Drawing.Point(224, 16);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 40);
            this.bt_ok.TabIndex = 2;
            this.bt_ok.Text = "确定";
            this.bt_ok.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_ok_MouseMove);
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // AttributeCategoryComboBox
            // 
            this.AttributeCategoryComboBox.Items.AddRange(new object[] {
            "颜色",
            "品牌",
            "附件",
            "状态",
            "特征"});
            this.AttributeCategoryComboBox.Location = new System.Drawing.Point(112, 32);
            this.AttributeCategoryComboBox.Name = "cb_xiezdydalei";
            this.AttributeCategoryComboBox.Size = new System.Drawing.Size(96, 23);
            this.AttributeCategoryComboBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "属性类别";
            // 
            // bt_esc
            // 
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(224, 72);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 40);
            this.bt_esc.TabIndex = 2;
            this.bt_esc.Text = "退出";
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_ok_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // xie_shuxingadd
            // 
            this.AcceptButton = this.bt_ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 17);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(314, 128);
            this.Controls.Add(this.AttributeCategoryComboBox);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.tb_xiezdy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_esc);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xie_shuxingadd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "鞋属性自定义";
            this.Load += new System.EventHandler(this.xie_shuxingadd_Load);
            this.Closed += new System.EventHandler(this.xie_serveradd_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void label1_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Esc also reaches here, because this button is the form's CancelButton.
		/// </summary>
		private void bt_esc_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
            // Column written in t_xie_shuxing. It is always one of five fixed names picked below,
            // never the typed text. Any category outside the list keeps xie_color.
            string tp = "xie_color";
             
            // Matching is on the exact displayed text. A typed category that is not one of the
            // five items updates no XmlClass store at all.
            if (AttributeCategoryComboBox.Text.ToString() == "颜色")
            {
                tp = "xie_color";
                // The local lists are updated before the blank check at the end, so an empty entry
                // still reaches XmlClass. Only the database insert is skipped for it.
                XmlClass.update_color(tb_xiezdy.Text.Trim());
            }
            else if (AttributeCategoryComboBox.Text.ToString() == "品牌")
            {
                tp = "pinpai";
                // 品牌 and 附件 append the text to the stored string as it is, 状态 after a "-".
                XmlClass.pinpai += tb_xiezdy.Text.Trim();
                XmlClass.updatepinpai();
            }
            else if (AttributeCategoryComboBox.Text.ToString() == "特征")
            {
                tp = "tezheng";
                // Unlike 品牌 and 附件, no string is built here: the trimmed text is handed straight
                // to update_wangge.
                XmlClass.update_wangge(tb_xiezdy.Text.Trim());
            }
            else if (AttributeCategoryComboBox.Text.ToString() == "状态")
            {
                tp = "zhuangtai";
                // Example: zhuangtai "A" plus "B" gives "A-B". An empty zhuangtai plus "B" gives
                // "B". A blank entry leaves it unchanged.
                XmlClass.zhuangtai += (string.IsNullOrEmpty(XmlClass.zhuangtai) || tb_xiezdy.Text.Trim() == "" ? "" : "-") + tb_xiezdy.Text.Trim();
                XmlClass.updatezhuangtai();
            }
            else if (AttributeCategoryComboBox.Text.ToString() == "附件")
            {
                tp = "fujian";
                XmlClass.fujian += tb_xiezdy.Text.Trim();
                XmlClass.updatefujian();
            }
            
            if (tb_xiezdy.Text.Trim() != "")
            {
                // Each attribute kind keeps its own order sequence. Only rows whose column for
                // this kind is non-null are counted, and the next value is their max plus one.
                string ord = local_class.p_fieldvalue("select (max(order_id)+1)as order_id from t_xie_shuxing where " + tp + "  is not null", "t_xie_shuxing", "order_id");
                // With no such rows yet the result is empty, and the numbering starts at 0.
                if (ord == "") ord = "0";
                // Single quotes are doubled so a typed apostrophe stays inside the SQL string
                // literal. ord is written as a quoted literal as well.
                local_class.p_exen("insert into t_xie_shuxing(" + tp + ",order_id)values('" + tb_xiezdy.Text.Trim().Replace("'", "''") + "','" + ord + "')");
            }
			// The dialog closes whether or not a row was inserted.
			this.Close();
		}

		private void xie_serveradd_Closed(object sender,System.EventArgs e){
			this.Close();
		}

        private void xie_shuxingadd_Load(object sender, EventArgs e)
        {

        }

        private void bt_ok_MouseMove(object sender, MouseEventArgs e)
        {
            // The cast works because only bt_ok and bt_esc are wired to this handler.
            Button btn = (Button)sender;
            btn.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

        private void bt_esc_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Restores the normal image after the hover image set in bt_ok_MouseMove.
            btn.BackgroundImage = global::launder.Properties.Resources.批量背景1;
        }

	}
}
