/*
 * Several flags can be set at once, and then each flagged field gets the same text. The caller
 * sets the flags before ShowDialog and reads the fields back only after DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.收衣管理
{
    /// <summary>
    /// Custom note: one line of free text for the garment attribute whose *self flag the caller set
    /// in XmlClass (colour, brand, accessory, state, feature). OK writes the text to that
    /// attribute's XmlClass field, which the caller reads back; Cancel leaves it as it was.
    /// </summary>
    public class F_shuoming_zidingyi : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_zidingyi;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_esc;

        public F_shuoming_zidingyi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tb_zidingyi = new System.Windows.Forms.TextBox();
            this.bt_ok = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 23);
            this.label1.Text = "自定义内容";
            // 
            // tb_zidingyi
            // 
            this.tb_zidingyi.Location = new System.Drawing.Point(96, 21);
            this.tb_zidingyi.Name = "tb_zidingyi";
            this.tb_zidingyi.Size = new System.Drawing.Size(200, 21);
            this.tb_zidingyi.TabIndex = 0;
            // 
            // bt_ok
            // 
            this.bt_ok.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_ok.Location = new System.Drawing.Point(96, 64);
            this.bt_ok.Name = "bt_ok";
            this.bt_ok.Size = new System.Drawing.Size(80, 32);
            this.bt_ok.TabIndex = 1;
            this.bt_ok.Text = "确定";
            this.bt_ok.Click += new System.EventHandler(this.bt_ok_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.Location = new System.Drawing.Point(216, 64);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 32);
            this.bt_esc.TabIndex = 2;
            this.bt_esc.Text = "取消";
            // 
            // F_shuoming_zidingyi
            // 
            this.AcceptButton = this.bt_ok;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(320, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_zidingyi);
            this.Controls.Add(this.bt_ok);
            this.Controls.Add(this.bt_esc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_shuoming_zidingyi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自定义";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            // The text is trimmed once and shared by every flagged field. An empty box still
            // stores an empty string.
            string text = tb_zidingyi.Text.Trim();
            if (XmlClass.colorself)
                XmlClass.color_zidingyi = text;
            if (XmlClass.plateself)
            {
                // Brand is the only attribute that also overwrites its plain field pinpai, not
                // just its custom field.
                XmlClass.pinpai_zidingyi = text;
                XmlClass.pinpai = text;
            }
            if (XmlClass.accessoryself)
                XmlClass.fujian_zidingyi = text;
            if (XmlClass.stateself)
                XmlClass.zhuangtai_zidingyi = text;
            if (XmlClass.wanggeself)
                XmlClass.wangge_zidingyi = text;
            // Setting DialogResult before Close makes the caller's ShowDialog return OK. Cancel
            // gets its result from bt_esc.DialogResult and writes nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
