namespace launder.新功能
{
    partial class Frm_YiWuRate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.bt_update = new System.Windows.Forms.Button();
            this.ckb_rate = new System.Windows.Forms.CheckBox();
            this.ckb_date = new System.Windows.Forms.CheckBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.bt_update_zhuangtai = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bt_update
            // 
            this.bt_update.Location = new System.Drawing.Point(185, 164);
            this.bt_update.Name = "bt_update";
            this.bt_update.Size = new System.Drawing.Size(75, 23);
            this.bt_update.TabIndex = 0;
            this.bt_update.Text = "更新";
            this.bt_update.UseVisualStyleBackColor = true;
            this.bt_update.Click += new System.EventHandler(this.bt_update_Click);
            // 
            // ckb_rate
            // 
            this.ckb_rate.AutoSize = true;
            this.ckb_rate.Location = new System.Drawing.Point(36, 12);
            this.ckb_rate.Name = "ckb_rate";
            this.ckb_rate.Size = new System.Drawing.Size(72, 16);
            this.ckb_rate.TabIndex = 1;
            this.ckb_rate.Text = "频率排列";
            this.ckb_rate.UseVisualStyleBackColor = true;
            // 
            // ckb_date
            // 
            this.ckb_date.AutoSize = true;
            this.ckb_date.Location = new System.Drawing.Point(152, 12);
            this.ckb_date.Name = "ckb_date";
            this.ckb_date.Size = new System.Drawing.Size(96, 16);
            this.ckb_date.TabIndex = 2;
            this.ckb_date.Text = "最后使用排列";
            this.ckb_date.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(36, 34);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(121, 97);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // bt_update_zhuangtai
            // 
            this.bt_update_zhuangtai.Location = new System.Drawing.Point(330, 188);
            this.bt_update_zhuangtai.Name = "bt_update_zhuangtai";
            this.bt_update_zhuangtai.Size = new System.Drawing.Size(98, 64);
            this.bt_update_zhuangtai.TabIndex = 4;
            this.bt_update_zhuangtai.Text = "更新衣物状态";
            this.bt_update_zhuangtai.UseVisualStyleBackColor = true;
            this.bt_update_zhuangtai.Click += new System.EventHandler(this.bt_update_zhuangtai_Click);
            // 
            // Frm_YiWuRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 311);
            this.Controls.Add(this.bt_update_zhuangtai);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.ckb_date);
            this.Controls.Add(this.ckb_rate);
            this.Controls.Add(this.bt_update);
            this.Name = "Frm_YiWuRate";
            this.Text = "衣物频率";
            this.Load += new System.EventHandler(this.Frm_YiWuRate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_update;
        private System.Windows.Forms.CheckBox ckb_rate;
        private System.Windows.Forms.CheckBox ckb_date;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button bt_update_zhuangtai;
    }
}
