namespace launder.收衣管理
{
    partial class xie_xinxi
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListView lv_xie_info;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button bt_zidingyi;
        private System.Windows.Forms.Button bt_esc;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xie_xinxi));
            this.lv_xie_info = new System.Windows.Forms.ListView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_zidingyi = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_xie_info
            // 
            this.lv_xie_info.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv_xie_info.BackColor = System.Drawing.SystemColors.Window;
            this.lv_xie_info.CheckBoxes = true;
            this.lv_xie_info.Location = new System.Drawing.Point(9, 5);
            this.lv_xie_info.MultiSelect = false;
            this.lv_xie_info.Name = "lv_xie_info";
            this.lv_xie_info.Size = new System.Drawing.Size(345, 279);
            this.lv_xie_info.TabIndex = 0;
            this.lv_xie_info.UseCompatibleStateImageBehavior = false;
            this.lv_xie_info.View = System.Windows.Forms.View.List;
            this.lv_xie_info.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lv_xie_info_KeyUp);
            this.lv_xie_info.Click += new System.EventHandler(this.lv_xie_info_Click);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 296);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.bt_zidingyi);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.bt_esc);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Location = new System.Drawing.Point(362, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(96, 296);
            this.panel1.TabIndex = 2;
            // 
            // bt_zidingyi
            // 
            this.bt_zidingyi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_zidingyi.BackgroundImage")));
            this.bt_zidingyi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_zidingyi.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_zidingyi.ForeColor = System.Drawing.Color.White;
            this.bt_zidingyi.Location = new System.Drawing.Point(8, 65);
            this.bt_zidingyi.Name = "bt_zidingyi";
            this.bt_zidingyi.Size = new System.Drawing.Size(80, 38);
            this.bt_zidingyi.TabIndex = 0;
            this.bt_zidingyi.Text = "自定义";
            this.bt_zidingyi.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_zidingyi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_zidingyi.Click += new System.EventHandler(this.bt_zidingyi_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(8, 128);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 40);
            this.button2.TabIndex = 0;
            this.button2.Text = "确定";
            this.button2.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(8, 193);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 0;
            this.bt_esc.Text = "退出";
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.button3_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(20, 1);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // xie_xinxi
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 17);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(458, 296);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lv_xie_info);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xie_xinxi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "信息";
            this.Load += new System.EventHandler(this.xie_xinxi_Load);
            this.Closed += new System.EventHandler(this.xie_xinxi_Closed);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
