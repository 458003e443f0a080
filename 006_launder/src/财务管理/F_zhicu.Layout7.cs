/*
 * Sets the last controls, handlers and form properties, then ends initialization and resumes all
 * layouts.
 */
namespace launder.财务管理
{
    partial class F_zhicu
    {
        private void InitializeComponentPart7() {
            this.groupBox10.Location = new System.Drawing.Point(6, 265);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(788, 80);
            this.groupBox10.TabIndex = 21;
            this.groupBox10.TabStop = false;
            // 
            // txtItemNameGZMC
            // 
            this.txtItemNameGZMC.Location = new System.Drawing.Point(80, 16);
            this.txtItemNameGZMC.Name = "txtItemNameGZMC";
            this.txtItemNameGZMC.ReadOnly = true;
            this.txtItemNameGZMC.Size = new System.Drawing.Size(80, 26);
            this.txtItemNameGZMC.TabIndex = 12;

            this.txthuishoumoneyGZMC.Location = new System.Drawing.Point(80, 48);
            this.txthuishoumoneyGZMC.Name = "txthuishoumoneyGZMC";
            this.txthuishoumoneyGZMC.Size = new System.Drawing.Size(80, 26);
            this.txthuishoumoneyGZMC.TabIndex = 7;
            this.txthuishoumoneyGZMC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txthuishoumoneyGZMC_KeyPress);
            // 
            // txtjieshoupartGZMC
            // 
            this.txtjieshoupartGZMC.Location = new System.Drawing.Point(672, 16);
            this.txtjieshoupartGZMC.Name = "txtjieshoupartGZMC";
            this.txtjieshoupartGZMC.Size = new System.Drawing.Size(104, 26);
            this.txtjieshoupartGZMC.TabIndex = 6;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(184, 48);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(72, 23);
            this.label53.TabIndex = 5;
            this.label53.Text = "审 批 人";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(8, 48);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(72, 23);
            this.label80.TabIndex = 4;
            this.label80.Text = "回收金额";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label81
            // 
            this.label81.Location = new System.Drawing.Point(592, 16);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(72, 23);
            this.label81.TabIndex = 3;
            this.label81.Text = "接收单位";
            this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label82
            // 
            this.label82.Location = new System.Drawing.Point(376, 16);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(72, 23);
            this.label82.TabIndex = 2;
            this.label82.Text = "卖出原因";
            this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label83
            // 
            this.label83.Location = new System.Drawing.Point(184, 16);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(72, 23);
            this.label83.TabIndex = 1;
            this.label83.Text = "卖出数量";
            this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(8, 16);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(72, 23);
            this.label84.TabIndex = 0;
            this.label84.Text = "资产名称";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtnummberGZMC
            // 
            this.txtnummberGZMC.Location = new System.Drawing.Point(264, 16);
            this.txtnummberGZMC.Name = "txtnummberGZMC";
            this.txtnummberGZMC.Size = new System.Drawing.Size(80, 26);
            this.txtnummberGZMC.TabIndex = 4;
            this.txtnummberGZMC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtnummberGZMC_KeyPress);
            // 
            // txtyuanyinGZMC
            // 
            this.txtyuanyinGZMC.Location = new System.Drawing.Point(456, 16);
            this.txtyuanyinGZMC.Name = "txtyuanyinGZMC";
            this.txtyuanyinGZMC.Size = new System.Drawing.Size(112, 26);
            this.txtyuanyinGZMC.TabIndex = 5;
            // 
            // txtpeopleGZMC
            // 
            this.txtpeopleGZMC.Location = new System.Drawing.Point(264, 48);
            this.txtpeopleGZMC.Name = "txtpeopleGZMC";
            this.txtpeopleGZMC.Size = new System.Drawing.Size(80, 26);
            this.txtpeopleGZMC.TabIndex = 8;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dtpdateGZMC);
            this.groupBox11.Controls.Add(this.label85);
            this.groupBox11.Controls.Add(this.button35);
            this.groupBox11.Controls.Add(this.btnAddGZMC);
            this.groupBox11.Controls.Add(this.btnEditGZMC);
            this.groupBox11.Controls.Add(this.btnDeleteGZMC);
            this.groupBox11.Location = new System.Drawing.Point(5, 201);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(790, 64);
            this.groupBox11.TabIndex = 20;
            this.groupBox11.TabStop = false;
            // 
            // dtpdateGZMC
            // 
            this.dtpdateGZMC.Location = new System.Drawing.Point(128, 24);
            this.dtpdateGZMC.Name = "dtpdateGZMC";
            this.dtpdateGZMC.Size = new System.Drawing.Size(136, 26);
            this.dtpdateGZMC.TabIndex = 3;
            this.dtpdateGZMC.Value = new System.DateTime(2007, 7, 11, 0, 0, 0, 0);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(24, 24);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(80, 23);
            this.label85.TabIndex = 4;
            this.label85.Text = "卖出日期";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button35
            // 
            this.button35.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button35.Location = new System.Drawing.Point(688, 16);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(80, 38);
            this.button35.TabIndex = 13;
            this.button35.Text = "退出";
            // 
            // btnAddGZMC
            // 
            this.btnAddGZMC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddGZMC.Location = new System.Drawing.Point(288, 16);
            this.btnAddGZMC.Name = "btnAddGZMC";
            this.btnAddGZMC.Size = new System.Drawing.Size(80, 38);
            this.btnAddGZMC.TabIndex = 10;
            this.btnAddGZMC.Text = "确定";
            this.btnAddGZMC.Click += new System.EventHandler(this.btnAddGZMC_Click);
            // 
            // btnEditGZMC
            // 
            this.btnEditGZMC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditGZMC.Location = new System.Drawing.Point(424, 16);
            this.btnEditGZMC.Name = "btnEditGZMC";
            this.btnEditGZMC.Size = new System.Drawing.Size(80, 38);
            this.btnEditGZMC.TabIndex = 11;
            this.btnEditGZMC.Text = "修改";
            this.btnEditGZMC.Click += new System.EventHandler(this.btnEditGZMC_Click);
            // 
            // btnDeleteGZMC
            // 
            this.btnDeleteGZMC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteGZMC.Location = new System.Drawing.Point(560, 16);
            this.btnDeleteGZMC.Name = "btnDeleteGZMC";
            this.btnDeleteGZMC.Size = new System.Drawing.Size(80, 38);
            this.btnDeleteGZMC.TabIndex = 12;
            this.btnDeleteGZMC.Text = "删除";
            this.btnDeleteGZMC.Click += new System.EventHandler(this.btnDeleteGZMC_Click);
            // 
            // cbbnameGZMC
            // 
            this.cbbnameGZMC.Location = new System.Drawing.Point(106, 9);
            this.cbbnameGZMC.Name = "cbbnameGZMC";
            this.cbbnameGZMC.Size = new System.Drawing.Size(88, 24);
            this.cbbnameGZMC.TabIndex = 17;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn107,
            this.dataColumn108,
            this.dataColumn109,
            this.dataColumn110,
            this.dataColumn111,
            this.dataColumn112,
            this.dataColumn113,
            this.dataColumn114,
            this.dataColumn115});
            this.dataTable2.TableName = "t_gongju_lingqu";
            // 
            // dataColumn107
            // 
            this.dataColumn107.ColumnName = "code";
            // 
            // dataColumn108
            // 
            this.dataColumn108.ColumnName = "lingdate";
            // 
            // dataColumn109
            // 
            this.dataColumn109.ColumnName = "name";
            // 
            // dataColumn110
            // 
            this.dataColumn110.ColumnName = "itemname";
            // 
            // dataColumn111
            // 
            this.dataColumn111.ColumnName = "danwei";
            // 
            // dataColumn112
            // 
            this.dataColumn112.ColumnName = "lingnummber";
            // 
            // dataColumn113
            // 
            this.dataColumn113.ColumnName = "people";
            // 
            // dataColumn114
            // 
            this.dataColumn114.ColumnName = "remark";
            // 
            // dataColumn115
            // 
            this.dataColumn115.ColumnName = "id";
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataset11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // F_zhicu
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(838, 645);
            this.Controls.Add(this.tabControl2);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_zhicu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "店内支出";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_zhicu_Closing);
            this.Closed += new System.EventHandler(this.F_zhicu_Closed);
            this.Load += new System.EventHandler(this.F_zhicu_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_zhicu_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dtrichangzhichu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtyiwu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsrichang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsyiwu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgongzi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dthaocai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgongju)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtshebei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtguzigoumai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtshewei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtguziwei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsgongzi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dshaocai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsgongju)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsshebei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsguzigoumai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsshewei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsguziwei)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbrichang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgrichangzhichu)).EndInit();
            this.dsyiwupeichan.ResumeLayout(false);
            this.dsyiwupeichan.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.gbyiwupeichang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgyiwu)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.gbgongzi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dggongzi)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            this.gbgongju.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dggongju)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage16.ResumeLayout(false);
            this.tabPage16.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dggongjulingqu)).EndInit();
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2gjlq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsgongjulingqu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.tabPage17.ResumeLayout(false);
            this.tabPage17.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dggongjuGJGH)).EndInit();
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgjiechuGJGH)).EndInit();
            this.tabPage27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1GJBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2GJBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsgongjusunsi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            this.groupBox23.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabPage18.ResumeLayout(false);
            this.gbshebei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgshebei)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage19.ResumeLayout(false);
            this.gbshewei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgshewei)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            this.tabPage20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2SBBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1SBBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsshebeisunhuai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable4)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.txt.ResumeLayout(false);
            this.tabPage21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2SBMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1SBMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsshebeimaichu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable5)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabControl5.ResumeLayout(false);
            this.tabPage22.ResumeLayout(false);
            this.gbhaocai.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dghaocai)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage23.ResumeLayout(false);
            this.tabPage23.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2HCLQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dshaocailingqu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable6)).EndInit();
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1HCLQ)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.tabControl6.ResumeLayout(false);
            this.tabPage24.ResumeLayout(false);
            this.gbguzigoumai.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgguzigoumai)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage25.ResumeLayout(false);
            this.gbguwei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgguziwei)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            this.tabPage26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2GZMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1GZMC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsgudingzcmaichu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable7)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
