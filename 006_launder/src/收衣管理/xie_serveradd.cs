/*
 * A dialog for adding a custom shoe service: the user picks a category from a fixed list and types
 * a name, and OK stores a row in t_xieserver, then updates the service-type strings kept in
 * XmlClass. Because the two buttons are the form's accept and cancel buttons, Enter triggers OK
 * and Esc triggers exit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;
using launder;

namespace launder.收衣管理{
public class xie_serveradd : System.Windows.Forms.Form{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tb_xiezdy;
		private System.Windows.Forms.Button bt_ok;
		private System.Windows.Forms.ComboBox cb_xiezdydalei;
		private System.Windows.Forms.Label label2;
        private Button bt_esc;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// One helper instance runs both the order-number query and the insert.
        /// </summary>
        launder_class.local_class local_class = new local_class();
        public xie_serveradd()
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_xiezdy = new System.Windows.Forms.TextBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.cb_xiezdydalei = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "服务名称";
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
            this.bt_ok.BackgroundImage = global::launder.Properties.Resources.批量背景;
            this.bt_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_ok.ForeColor = System.Drawing.Color.Transparent;
            this.bt_ok.Location = new System.Drawing.Point(224, 16);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 40);
            this.bt_ok.TabIndex = 2;
            this.bt_ok.Text = "确定";
            this.bt_ok.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // cb_xiezdydalei
            // 
            this.cb_xiezdydalei.Items.AddRange(new object[] {
            "擦拭",
            "护理",
            "修理",
            "商品"});
            this.cb_xiezdydalei.Location = new System.Drawing.Point(112, 32);
            this.cb_xiezdydalei.Name = "cb_xiezdydalei";
            this.cb_xiezdydalei.Size = new System.Drawing.Size(96, 23);
            this.cb_xiezdydalei.TabIndex = 3;
            this.cb_xiezdydalei.Text = "擦拭";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "服务大类";
            // 
            // bt_esc
            // 
            this.bt_esc.BackgroundImage = global::launder.Properties.Resources.批量背景;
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
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // xie_serveradd
            // 
            this.AcceptButton = this.bt_ok;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 17);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(320, 138);
            this.Controls.Add(this.cb_xiezdydalei);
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
            this.Name = "xie_serveradd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "鞋服务自定义";
            this.Closed += new System.EventHandler(this.xie_serveradd_Closed);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void label1_Click(object sender, EventArgs e)
		{
		
		}

		private void bt_esc_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void bt_ok_Click(object sender, System.EventArgs e)
		{
            // A blank or whitespace-only name skips every write, but the form still closes.
            if (tb_xiezdy.Text.Trim() != "")
            {
                // The next order_id is the category's current maximum plus one; doubling single
                // quotes keeps the text inside the SQL string literal.
                string ord = local_class.p_fieldvalue("select (max(order_id)+1)as order_id from t_xieserver where xie_serverdalei='" + cb_xiezdydalei.Text.Trim().Replace("'", "''") + "'", "t_xieserver", "order_id");
                if (ord == "") ord = "0";
                local_class.p_exen("insert into t_xieserver(xie_serverdalei,server_name,order_id)values('" + cb_xiezdydalei.Text.Trim().Replace("'", "''") + "','" + tb_xiezdy.Text.Trim().Replace("'", "''") + "','" + ord + "')");
                // Trace: with server_type "A", servertype "A" and new name "B", servertype becomes
                // "B", server_type becomes "A," and then "A,B", which updateservertype then saves.
                if (XmlClass.servertype.IndexOf(tb_xiezdy.Text.Trim()) == -1)
                {
                    XmlClass.servertype = tb_xiezdy.Text.Trim();
                }
                if (XmlClass.server_type !="")
                {
                    XmlClass.server_type += ",";
                }  
                XmlClass.server_type += XmlClass.servertype;
                XmlClass.updateservertype();
            }
            this.Close();
		}

		private void xie_serveradd_Closed(object sender,System.EventArgs e){
			this.Close();
		}

        /// <summary>
        /// Both buttons share these hover handlers, which swap the background image while the
        /// pointer is over a button and set another image when it leaves.
        /// </summary>
        private void bt_esc_MouseMove(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

        private void bt_esc_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = global::launder.Properties.Resources.批量背景1;
        }
	}
}
