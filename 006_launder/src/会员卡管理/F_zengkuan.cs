/*
 * Edits which service items are restricted from using the grant amount, as the window title says,
 * and whether the discount option is allowed. Both values live in static fields of local_class, so
 * the selection outlives the form and is shared with whatever else reads those fields. On Load,
 * each checkbox is ticked when its text occurs anywhere in local_class.zeng_limit, and the combo
 * box is set from local_class.is_Grant_drape. Save rebuilds both fields from the controls and
 * closes. Exit and the Esc key close the form without writing anything.
 */
namespace launder.会员卡管理 {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using launder.launder_class;

    public class F_zengkuan : System.Windows.Forms.Form {
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// The four 洗衣 boxes (this one and the next three) and the other item boxes are persisted
        /// only as their trimmed Text, so renaming a box's text changes what is saved and what Load
        /// matches.
        /// </summary>
        private System.Windows.Forms.CheckBox chchushuixi;
        private System.Windows.Forms.CheckBox chchudantang;
        private System.Windows.Forms.CheckBox chchuganxi;
        private System.Windows.Forms.CheckBox chchuchangguixi;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox chshangguang;
        private System.Windows.Forms.CheckBox chjinkou;
        private System.Windows.Forms.CheckBox chbaoyang;
        private System.Windows.Forms.CheckBox chqingxi;
        private System.Windows.Forms.CheckBox chguochanjiang;
        private System.Windows.Forms.CheckBox chzhibu;
        private System.Windows.Forms.CheckBox chranse;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Items are 否 at index 0 and 是 at index 1; Load selects by index while save compares the
        /// text, so the item order and the 是 literal must stay in step.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Also assigned as the form's CancelButton, so pressing Esc runs the same close path and
        /// leaves local_class untouched.
        /// </summary>
        private System.Windows.Forms.Button bt_esc;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        public F_zengkuan() {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit Dispose, not when called from
            // the finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chchushuixi = new System.Windows.Forms.CheckBox();
            this.chchudantang = new System.Windows.Forms.CheckBox();
            this.chchuganxi = new System.Windows.Forms.CheckBox();
            this.chchuchangguixi = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chguochanjiang = new System.Windows.Forms.CheckBox();
            this.chshangguang = new System.Windows.Forms.CheckBox();
            this.chjinkou = new System.Windows.Forms.CheckBox();
            this.chbaoyang = new System.Windows.Forms.CheckBox();
            this.chqingxi = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chzhibu = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chranse = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chchushuixi);
            this.groupBox9.Controls.Add(this.chchudantang);
            this.groupBox9.Controls.Add(this.chchuganxi);
            this.groupBox9.Controls.Add(this.chchuchangguixi);
            this.groupBox9.Location = new System.Drawing.Point(4, 8);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(104, 176);
            this.groupBox9.TabIndex = 37;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "洗衣";
            // 
            // chchushuixi
            // 
            this.chchushuixi.Location = new System.Drawing.Point(16, 94);
            this.chchushuixi.Name = "chchushuixi";
            this.chchushuixi.Size = new System.Drawing.Size(80, 24);
            this.chchushuixi.TabIndex = 21;
            this.chchushuixi.Text = "水洗";
            // 
            // chchudantang
            // 
            this.chchudantang.Location = new System.Drawing.Point(16, 131);
            this.chchudantang.Name = "chchudantang";
            this.chchudantang.Size = new System.Drawing.Size(80, 24);
            this.chchudantang.TabIndex = 22;
            this.chchudantang.Text = "单烫";
            // 
            // chchuganxi
            // 
            this.chchuganxi.Location = new System.Drawing.Point(16, 57);
            this.chchuganxi.Name = "chchuganxi";
            this.chchuganxi.Size = new System.Drawing.Size(80, 24);
            this.chchuganxi.TabIndex = 20;
            this.chchuganxi.Text = "干洗";
            // 
            // chchuchangguixi
            // 
            this.chchuchangguixi.Location = new System.Drawing.Point(16, 20);
            this.chchuchangguixi.Name = "chchuchangguixi";
            this.chchuchangguixi.Size = new System.Drawing.Size(80, 24);
            this.chchuchangguixi.TabIndex = 19;
            this.chchuchangguixi.Text = "常规洗";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chguochanjiang);
            this.groupBox1.Controls.Add(this.chshangguang);
            this.groupBox1.Controls.Add(this.chjinkou);
            this.groupBox1.Controls.Add(this.chbaoyang);
            this.groupBox1.Controls.Add(this.chqingxi);
            this.groupBox1.Location = new System.Drawing.Point(116, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(104, 176);
            this.groupBox1.TabIndex = 38;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "皮衣";
            // 
            // chguochanjiang
            // 
            this.chguochanjiang.Location = new System.Drawing.Point(16, 136);
            this.chguochanjiang.Name = "chguochanjiang";
            this.chguochanjiang.Size = new System.Drawing.Size(80, 24);
            this.chguochanjiang.TabIndex = 23;
            this.chguochanjiang.Text = "国产浆";
            // 
            // chshangguang
            // 
            this.chshangguang.Location = new System.Drawing.Point(16, 76);
            this.chshangguang.Name = "chshangguang";
            this.chshangguang.Size = new System.Drawing.Size(80, 24);
            this.chshangguang.TabIndex = 21;
            this.chshangguang.Text = "上光";
            // 
            // chjinkou
            // 
            this.chjinkou.Location = new System.Drawing.Point(16, 106);
            this.chjinkou.Name = "chjinkou";
            this.chjinkou.Size = new System.Drawing.Size(80, 24);
            this.chjinkou.TabIndex = 22;
            this.chjinkou.Text = "进口浆";
            // 
            // chbaoyang
            // 
            this.chbaoyang.Location = new System.Drawing.Point(16, 46);
            this.chbaoyang.Name = "chbaoyang";
            this.chbaoyang.Size = new System.Drawing.Size(80, 24);
            this.chbaoyang.TabIndex = 20;
            this.chbaoyang.Text = "保养";
            // 
            // chqingxi
            // 
            this.chqingxi.Location = new System.Drawing.Point(16, 16);
            this.chqingxi.Name = "chqingxi";
            this.chqingxi.Size = new System.Drawing.Size(80, 24);
            this.chqingxi.TabIndex = 19;
            this.chqingxi.Text = "清洗";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chzhibu);
            this.groupBox2.Location = new System.Drawing.Point(224, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(84, 56);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "织补";
            // 
            // chzhibu
            // 
            this.chzhibu.Location = new System.Drawing.Point(10, 24);
            this.chzhibu.Name = "chzhibu";
            this.chzhibu.Size = new System.Drawing.Size(64, 24);
            this.chzhibu.TabIndex = 20;
            this.chzhibu.Text = "织补";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chranse);
            this.groupBox3.Location = new System.Drawing.Point(224, 64);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(84, 56);
            this.groupBox3.TabIndex = 40;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "染色";
            // 
            // chranse
            // 
            this.chranse.Location = new System.Drawing.Point(10, 24);
            this.chranse.Name = "chranse";
            this.chranse.Size = new System.Drawing.Size(64, 24);
            this.chranse.TabIndex = 21;
            this.chranse.Text = "染色";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(53, 184);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 38);
            this.button3.TabIndex = 43;
            this.button3.Text = "保存";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.Color.Transparent;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.Location = new System.Drawing.Point(181, 184);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 44;
            this.bt_esc.Text = "退出";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Location = new System.Drawing.Point(224, 128);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(84, 56);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "打折";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "否",
            "是"});
            this.comboBox1.Location = new System.Drawing.Point(8, 24);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(72, 24);
            this.comboBox1.TabIndex = 0;
            // 
            // F_zengkuan
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(314, 224);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.bt_esc);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox9);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_zengkuan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "以下选中的项为限制使用赠款";
            this.Load += new System.EventHandler(this.F_zengkuan_Load);
            this.Closed += new System.EventHandler(this.F_zengkuan_Closed);
            this.groupBox9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Save: rebuilds the restriction string from the ticked boxes and the discount flag from
        /// the combo box, then closes the form.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e) {
            // Cleared first so that unticked items drop out; each save replaces the string rather
            // than merging with it.
            launder_class.local_class.zeng_limit = "";

            // Texts are appended in this fixed order with no separator, for example ticking 干洗 and
            // 保养 yields "干洗保养".
            if(chchuchangguixi.Checked) launder_class.local_class.zeng_limit += chchuchangguixi.Text.Trim();
            if(chchudantang.Checked) launder_class.local_class.zeng_limit += chchudantang.Text.Trim();
            if(chchuganxi.Checked) launder_class.local_class.zeng_limit += chchuganxi.Text.Trim();
            if(chchushuixi.Checked) launder_class.local_class.zeng_limit += chchushuixi.Text.Trim();
            if(chbaoyang.Checked) launder_class.local_class.zeng_limit += chbaoyang.Text.Trim();
            if(chqingxi.Checked) launder_class.local_class.zeng_limit += chqingxi.Text.Trim();
            if(chjinkou.Checked) launder_class.local_class.zeng_limit += chjinkou.Text.Trim();
            if(chguochanjiang.Checked) launder_class.local_class.zeng_limit += chguochanjiang.Text.Trim();
            if(chshangguang.Checked) launder_class.local_class.zeng_limit += chshangguang.Text.Trim();
            if(chzhibu.Checked) launder_class.local_class.zeng_limit += chzhibu.Text.Trim();
            if(chranse.Checked) launder_class.local_class.zeng_limit += chranse.Text.Trim();

            // SelectedItem is never null here because Load always sets an index before the user
            // can press save.
            if(comboBox1.SelectedItem.ToString()=="是") {
                launder_class.local_class.is_Grant_drape = true;
            } else {
                launder_class.local_class.is_Grant_drape = false;
            }
            this.Close();
        }

        /// <summary>
        /// Restores the checkboxes by substring search in zeng_limit, so a box is ticked if its
        /// text appears anywhere in the stored string, regardless of order.
        /// </summary>
        private void F_zengkuan_Load(object sender, System.EventArgs e) {
            // The search term for this box and for the 染色 box comes from F_main rather than a
            // literal, so those boxes round-trip only if that value matches the box text that save
            // appends.
            if(local_class.zeng_limit.IndexOf(F_main.GetReplace ?? "")!=-1) chchuchangguixi.Checked = true; else chchuchangguixi.Checked=false;
            if(local_class.zeng_limit.IndexOf("单烫")!=-1) chchudantang.Checked = true;	else chchudantang.Checked=false;	
            if(local_class.zeng_limit.IndexOf("干洗")!=-1) chchuganxi.Checked = true; else chchuganxi.Checked=false;		
            if(local_class.zeng_limit.IndexOf("水洗")!=-1) chchushuixi.Checked = true; else chchushuixi.Checked=false;		
            if(local_class.zeng_limit.IndexOf("清洗")!=-1) chqingxi.Checked = true; else chqingxi.Checked=false;
            if(local_class.zeng_limit.IndexOf("国产浆")!=-1) chguochanjiang.Checked = true; else chguochanjiang.Checked=false;		
            if(local_class.zeng_limit.IndexOf("进口浆")!=-1) chjinkou.Checked = true; else chjinkou.Checked=false;		
            if(local_class.zeng_limit.IndexOf("上光")!=-1) chshangguang.Checked = true;	else chshangguang.Checked=false;	
            if(local_class.zeng_limit.IndexOf("保养")!=-1) chbaoyang.Checked = true; else chbaoyang.Checked=false;
            if(local_class.zeng_limit.IndexOf(F_main.GetRS)!=-1) chranse.Checked = true; else chranse.Checked=false;
            if(local_class.zeng_limit.IndexOf("织补")!=-1) chzhibu.Checked = true; else chzhibu.Checked=false;

            // true maps to index 1 (是) and false to index 0 (否).
            if(local_class.is_Grant_drape) comboBox1.SelectedIndex = 1; else comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Closes without touching local_class, so any checkbox changes are discarded.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void F_zengkuan_Closed(object sender, System.EventArgs e) {

        }

    }
}
