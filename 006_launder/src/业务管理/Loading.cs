/*
 * A borderless 300×80 window centred on screen, with one centred label filling it and no taskbar
 * entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace launder.业务管理
{
    /// <summary>
    /// Wait window shown while the settlement form loads its data.
    /// </summary>
    public class Loading : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;

        public Loading()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Name = "label1";
            this.label1.Text = "正在加载数据，请稍候……";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Loading
            // 
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Loading";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.ResumeLayout(false);
        }
    }
}
