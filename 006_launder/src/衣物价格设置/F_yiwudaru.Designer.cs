namespace launder.衣物价格设置
{
    partial class F_yiwudaru
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_yiwudaru));
            this.rdb_update = new System.Windows.Forms.RadioButton();
            this.rdb_insert = new System.Windows.Forms.RadioButton();
            this.bt_enter = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // rdb_update
            // 
            this.rdb_update.Location = new System.Drawing.Point(32, 16);
            this.rdb_update.Name = "rdb_update";
            this.rdb_update.Size = new System.Drawing.Size(104, 24);
            this.rdb_update.TabIndex = 1;
            this.rdb_update.Text = "更新导入";
            this.toolTip1.SetToolTip(this.rdb_update, "更新重名衣物,并导入新设置的衣物");
            // 
            // rdb_insert
            // 
            this.rdb_insert.Checked = true;
            this.rdb_insert.Location = new System.Drawing.Point(32, 56);
            this.rdb_insert.Name = "rdb_insert";
            this.rdb_insert.Size = new System.Drawing.Size(104, 24);
            this.rdb_insert.TabIndex = 2;
            this.rdb_insert.TabStop = true;
            this.rdb_insert.Text = "插入导入";
            this.toolTip1.SetToolTip(this.rdb_insert, "只导入新设置的衣物（重名衣物不导入）");
            // 
            // bt_enter
            // 
            this.bt_enter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_enter.BackgroundImage")));
            this.bt_enter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_enter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_enter.ForeColor = System.Drawing.Color.White;
            this.bt_enter.Location = new System.Drawing.Point(152, 8);
            this.bt_enter.Name = "bt_enter";
            this.bt_enter.Size = new System.Drawing.Size(72, 32);
            this.bt_enter.TabIndex = 3;
            this.bt_enter.Text = "确定";
            this.bt_enter.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_enter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_enter.Click += new System.EventHandler(this.bt_enter_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(152, 48);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(72, 32);
            this.bt_esc.TabIndex = 4;
            this.bt_esc.Text = "取消";
            this.bt_esc.MouseLeave += new System.EventHandler(this.bt_esc_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 8000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 100;
            // 
            // F_yiwudaru
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(250, 96);
            this.Controls.Add(this.bt_esc);
            this.Controls.Add(this.bt_enter);
            this.Controls.Add(this.rdb_insert);
            this.Controls.Add(this.rdb_update);
            this.Font = new System.Drawing.Font("宋体", 12F);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_yiwudaru";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物导入";
            this.Load += new System.EventHandler(this.F_yiwudaru_Load);
            this.Closed += new System.EventHandler(this.F_yiwudaru_Closed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_enter;
        private System.Windows.Forms.Button bt_esc;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdb_update;
        private System.Windows.Forms.RadioButton rdb_insert;
    }
}
