/*
 * Sets control layout, binds grid columns to table fields by mapping name, and wires button
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace launder.财务管理
{
	public partial class F_zhicu : System.Windows.Forms.Form
	{
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_zhicu));
            this.dataGridTextBoxColumn31.Width = 110;
            // 
            // dataGridTextBoxColumn32
            // 
            this.dataGridTextBoxColumn32.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn32.Format = "";
            this.dataGridTextBoxColumn32.FormatInfo = null;
            this.dataGridTextBoxColumn32.HeaderText = "花费金额";
            this.dataGridTextBoxColumn32.MappingName = "money";
            this.dataGridTextBoxColumn32.Width = 110;
            // 
            // dataGridTextBoxColumn33
            // 
            this.dataGridTextBoxColumn33.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn33.Format = "";
            this.dataGridTextBoxColumn33.FormatInfo = null;
            this.dataGridTextBoxColumn33.HeaderText = "销售单位";
            this.dataGridTextBoxColumn33.MappingName = "salepeople";
            this.dataGridTextBoxColumn33.Width = 110;
            // 
            // dataGridTextBoxColumn34
            // 
            this.dataGridTextBoxColumn34.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn34.Format = "";
            this.dataGridTextBoxColumn34.FormatInfo = null;
            this.dataGridTextBoxColumn34.HeaderText = "经办人";
            this.dataGridTextBoxColumn34.MappingName = "people";
            this.dataGridTextBoxColumn34.Width = 110;
            // 
            // txtpeopleHCLQ
            // 
            this.txtpeopleHCLQ.Location = new System.Drawing.Point(334, 243);
            this.txtpeopleHCLQ.Name = "txtpeopleHCLQ";
            this.txtpeopleHCLQ.Size = new System.Drawing.Size(100, 26);
            this.txtpeopleHCLQ.TabIndex = 50;
            // 
            // txtremarkHCLQ
            // 
            this.txtremarkHCLQ.Location = new System.Drawing.Point(334, 283);
            this.txtremarkHCLQ.Name = "txtremarkHCLQ";
            this.txtremarkHCLQ.Size = new System.Drawing.Size(100, 26);
            this.txtremarkHCLQ.TabIndex = 45;
            // 
            // txtlingqunummberHCLQ
            // 
            this.txtlingqunummberHCLQ.Location = new System.Drawing.Point(102, 283);
            this.txtlingqunummberHCLQ.Name = "txtlingqunummberHCLQ";
            this.txtlingqunummberHCLQ.Size = new System.Drawing.Size(100, 26);
            this.txtlingqunummberHCLQ.TabIndex = 40;
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.Transparent;
            this.label86.Location = new System.Drawing.Point(254, 243);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(72, 23);
            this.label86.TabIndex = 49;
            this.label86.Text = "领取人";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.Transparent;
            this.label87.Location = new System.Drawing.Point(214, 243);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(16, 23);
            this.label87.TabIndex = 48;
            this.label87.Text = "个";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblnummberHCLQ
            // 
            this.lblnummberHCLQ.BackColor = System.Drawing.Color.Transparent;
            this.lblnummberHCLQ.Location = new System.Drawing.Point(110, 243);
            this.lblnummberHCLQ.Name = "lblnummberHCLQ";
            this.lblnummberHCLQ.Size = new System.Drawing.Size(96, 23);
            this.lblnummberHCLQ.TabIndex = 47;
            this.lblnummberHCLQ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label88
            // 
            this.label88.BackColor = System.Drawing.Color.Transparent;
            this.label88.Location = new System.Drawing.Point(22, 243);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(72, 23);
            this.label88.TabIndex = 46;
            this.label88.Text = "现有数量";
            this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label89
            // 
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Location = new System.Drawing.Point(254, 283);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(72, 23);
            this.label89.TabIndex = 44;
            this.label89.Text = "备注信息";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button43
            // 
            this.button43.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button43.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button43.Location = new System.Drawing.Point(678, 275);
            this.button43.Name = "button43";
            this.button43.Size = new System.Drawing.Size(75, 38);
            this.button43.TabIndex = 43;
            this.button43.Text = "退出";
            // 
            // btnaddHCLQ
            // 
            this.btnaddHCLQ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnaddHCLQ.Location = new System.Drawing.Point(502, 235);
            this.btnaddHCLQ.Name = "btnaddHCLQ";
            this.btnaddHCLQ.Size = new System.Drawing.Size(75, 38);
            this.btnaddHCLQ.TabIndex = 42;
            this.btnaddHCLQ.Text = "确定";
            this.btnaddHCLQ.Click += new System.EventHandler(this.btnaddHCLQ_Click);
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Location = new System.Drawing.Point(214, 283);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(16, 23);
            this.label90.TabIndex = 41;
            this.label90.Text = "个";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label91
            // 
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Location = new System.Drawing.Point(22, 283);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(72, 23);
            this.label91.TabIndex = 39;
            this.label91.Text = "领取数量";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.btnhaocailingqu);
            this.groupBox14.Controls.Add(this.btnsearchHCLQ);
            this.groupBox14.Controls.Add(this.cbbnameHCLQ);
            this.groupBox14.Controls.Add(this.label92);
            this.groupBox14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox14.Location = new System.Drawing.Point(6, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(792, 48);
            this.groupBox14.TabIndex = 38;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "查询";
            // 
            // btnhaocailingqu
            // 
            this.btnhaocailingqu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnhaocailingqu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnhaocailingqu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnhaocailingqu.Location = new System.Drawing.Point(443, 8);
            this.btnhaocailingqu.Name = "btnhaocailingqu";
            this.btnhaocailingqu.Size = new System.Drawing.Size(83, 40);
            this.btnhaocailingqu.TabIndex = 7;
            this.btnhaocailingqu.Text = "领取记录";
            this.btnhaocailingqu.UseVisualStyleBackColor = true;
            this.btnhaocailingqu.Click += new System.EventHandler(this.btnhaocailingqu_Click);
            // 
            // btnsearchHCLQ
            // 
            this.btnsearchHCLQ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnsearchHCLQ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsearchHCLQ.Location = new System.Drawing.Point(248, 8);
            this.btnsearchHCLQ.Name = "btnsearchHCLQ";
            this.btnsearchHCLQ.Size = new System.Drawing.Size(75, 40);
            this.btnsearchHCLQ.TabIndex = 6;
            this.btnsearchHCLQ.Text = "查询";
            this.btnsearchHCLQ.Click += new System.EventHandler(this.btnsearchHCLQ_Click);
            // 
            // cbbnameHCLQ
            // 
            this.cbbnameHCLQ.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbnameHCLQ.Location = new System.Drawing.Point(120, 16);
            this.cbbnameHCLQ.Name = "cbbnameHCLQ";
            this.cbbnameHCLQ.Size = new System.Drawing.Size(96, 24);
            this.cbbnameHCLQ.TabIndex = 5;
            // 
            // label92
            // 
            this.label92.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label92.Location = new System.Drawing.Point(32, 16);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(72, 23);
            this.label92.TabIndex = 4;
            this.label92.Text = "耗材名称";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage14
            // 
            this.tabPage14.BackColor = System.Drawing.Color.White;
            this.tabPage14.Controls.Add(this.tabControl6);
            this.tabPage14.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(830, 619);
            this.tabPage14.TabIndex = 4;
            this.tabPage14.Text = "固资管理";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // tabControl6
            // 
            this.tabControl6.Controls.Add(this.tabPage24);
            this.tabControl6.Controls.Add(this.tabPage25);
            this.tabControl6.Controls.Add(this.tabPage26);
            this.tabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl6.Location = new System.Drawing.Point(0, 0);
            this.tabControl6.Name = "tabControl6";
            this.tabControl6.SelectedIndex = 0;
            this.tabControl6.Size = new System.Drawing.Size(830, 619);
            this.tabControl6.TabIndex = 1;
            this.tabControl6.SelectedIndexChanged += new System.EventHandler(this.tabControl6_SelectedIndexChanged);
            // 
            // tabPage24
            // 
            this.tabPage24.BackColor = System.Drawing.Color.White;
            this.tabPage24.Controls.Add(this.gbguzigoumai);
            this.tabPage24.Location = new System.Drawing.Point(4, 26);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage24.Size = new System.Drawing.Size(822, 589);
            this.tabPage24.TabIndex = 0;
            this.tabPage24.Text = "固资购买";
            this.tabPage24.UseVisualStyleBackColor = true;
            // 
            // gbguzigoumai
            // 
            this.gbguzigoumai.Controls.Add(this.btnguzigoumai);
            this.gbguzigoumai.Controls.Add(this.dgguzigoumai);
            this.gbguzigoumai.Controls.Add(this.groupBox6);
            this.gbguzigoumai.Controls.Add(this.dtpguziboumai);
            this.gbguzigoumai.Controls.Add(this.label51);
            this.gbguzigoumai.Controls.Add(this.button21);
            this.gbguzigoumai.Controls.Add(this.button22);
            this.gbguzigoumai.Controls.Add(this.button23);
            this.gbguzigoumai.Controls.Add(this.button24);
            this.gbguzigoumai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbguzigoumai.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbguzigoumai.Location = new System.Drawing.Point(3, 3);
            this.gbguzigoumai.Name = "gbguzigoumai";
            this.gbguzigoumai.Size = new System.Drawing.Size(816, 583);
            this.gbguzigoumai.TabIndex = 24;
            this.gbguzigoumai.TabStop = false;
            this.gbguzigoumai.Text = "固资购买";
            // 
            // btnguzigoumai
            // 
            this.btnguzigoumai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnguzigoumai.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnguzigoumai.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnguzigoumai.Location = new System.Drawing.Point(640, 16);
            this.btnguzigoumai.Name = "btnguzigoumai";
            this.btnguzigoumai.Size = new System.Drawing.Size(83, 40);
            this.btnguzigoumai.TabIndex = 22;
            this.btnguzigoumai.Text = "购买记录";
            this.btnguzigoumai.UseVisualStyleBackColor = true;
            this.btnguzigoumai.Click += new System.EventHandler(this.btnguzigoumai_Click);
            // 
            // dgguzigoumai
            // 
            this.dgguzigoumai.BackgroundColor = System.Drawing.Color.White;
            this.dgguzigoumai.CaptionVisible = false;
            this.dgguzigoumai.DataMember = "";
            this.dgguzigoumai.DataSource = this.dtguzigoumai;
            this.dgguzigoumai.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgguzigoumai.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgguzigoumai.Location = new System.Drawing.Point(8, 144);
            this.dgguzigoumai.Name = "dgguzigoumai";
            this.dgguzigoumai.ReadOnly = true;
            this.dgguzigoumai.RowHeaderWidth = 15;
            this.dgguzigoumai.Size = new System.Drawing.Size(752, 376);
            this.dgguzigoumai.TabIndex = 21;
            this.dgguzigoumai.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.t_gudingzichanleStyle1});
            this.dgguzigoumai.CurrentCellChanged += new System.EventHandler(this.dgguzigoumai_CurrentCellChanged);
            // 
            // t_gudingzichanleStyle1
            // 
            this.t_gudingzichanleStyle1.DataGrid = this.dgguzigoumai;
            this.t_gudingzichanleStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.gmriqi,
            this.zichanminc,
            this.danweiGZGM,
            this.goumsliang,
            this.dataGridTextBoxColumn4,
            this.huafeijine,
            this.zhelvi,
            this.xiaoshoudanw,
            this.jingbanrena});
            this.t_gudingzichanleStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.t_gudingzichanleStyle1.MappingName = "t_gudingzichan";
            this.t_gudingzichanleStyle1.RowHeaderWidth = 15;
            // 
            // gmriqi
            // 
            this.gmriqi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gmriqi.Format = "";
            this.gmriqi.FormatInfo = null;
            this.gmriqi.HeaderText = "购买日期";
            this.gmriqi.MappingName = "buydate";
            this.gmriqi.NullText = "-";
            this.gmriqi.Width = 75;
            // 
            // zichanminc
            // 
            this.zichanminc.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.zichanminc.Format = "";
            this.zichanminc.FormatInfo = null;
            this.zichanminc.HeaderText = "资产名称";
            this.zichanminc.MappingName = "itemname";
            this.zichanminc.NullText = "-";
            this.zichanminc.Width = 75;
            // 
            // danweiGZGM
            // 
            this.danweiGZGM.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.danweiGZGM.Format = "";
            this.danweiGZGM.FormatInfo = null;
            this.danweiGZGM.HeaderText = "单位";
            this.danweiGZGM.MappingName = "danwei";
            this.danweiGZGM.NullText = "-";
            this.danweiGZGM.Width = 75;
            // 
            // goumsliang
            // 
            this.goumsliang.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumsliang.Format = "";
            this.goumsliang.FormatInfo = null;
            this.goumsliang.HeaderText = "购买数量";
            this.goumsliang.MappingName = "nummber";
            this.goumsliang.NullText = "-";
            this.goumsliang.Width = 75;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "现有数量";
            this.dataGridTextBoxColumn4.MappingName = "nownummber";
            this.dataGridTextBoxColumn4.NullText = "-";
            this.dataGridTextBoxColumn4.Width = 90;
            // 
            // huafeijine
            // 
            this.huafeijine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.huafeijine.Format = "";
            this.huafeijine.FormatInfo = null;
            this.huafeijine.HeaderText = "花费金额";
            this.huafeijine.MappingName = "buymoney";
            this.huafeijine.NullText = "0";
            this.huafeijine.Width = 90;
            // 
            // zhelvi
            // 
            this.zhelvi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.zhelvi.Format = "";
            this.zhelvi.FormatInfo = null;
            this.zhelvi.HeaderText = "折率";
            this.zhelvi.MappingName = "zhelv";
            this.zhelvi.NullText = "-";
            this.zhelvi.Width = 90;
            // 
            // xiaoshoudanw
            // 
            this.xiaoshoudanw.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.xiaoshoudanw.Format = "";
            this.xiaoshoudanw.FormatInfo = null;
            this.xiaoshoudanw.HeaderText = "销售单位";
            this.xiaoshoudanw.MappingName = "salepeople";
            this.xiaoshoudanw.NullText = "-";
            this.xiaoshoudanw.Width = 88;
            // 
            // jingbanrena
            // 
            this.jingbanrena.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.jingbanrena.Format = "";
            this.jingbanrena.FormatInfo = null;
            this.jingbanrena.HeaderText = "经办人";
            this.jingbanrena.MappingName = "people";
            this.jingbanrena.NullText = "-";
            this.jingbanrena.Width = 75;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.txtguzidanwei);
            this.groupBox6.Controls.Add(this.txtguzizhelv);
            this.groupBox6.Controls.Add(this.label52);
            this.groupBox6.Controls.Add(this.txtguzipeople);
            this.groupBox6.Controls.Add(this.txtguzisale);
            this.groupBox6.Controls.Add(this.txtguzimoney);
            this.groupBox6.Controls.Add(this.txtguzinummber);
            this.groupBox6.Controls.Add(this.label54);
            this.groupBox6.Controls.Add(this.label55);
            this.groupBox6.Controls.Add(this.label56);
            this.groupBox6.Controls.Add(this.label57);
            this.groupBox6.Controls.Add(this.label58);
            this.groupBox6.Controls.Add(this.label59);
            this.groupBox6.Controls.Add(this.label60);
            this.groupBox6.Controls.Add(this.cbbfu);
            this.groupBox6.Controls.Add(this.txtguziname);
            this.groupBox6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.Location = new System.Drawing.Point(8, 56);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(752, 80);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            // 
            // txtguzidanwei
            // 
            this.txtguzidanwei.Items.AddRange(new object[] {
            "栋",
            "辆",
            "个",
            "台",
            "座"});
            this.txtguzidanwei.Location = new System.Drawing.Point(288, 16);
            this.txtguzidanwei.Name = "txtguzidanwei";
            this.txtguzidanwei.Size = new System.Drawing.Size(88, 24);
            this.txtguzidanwei.TabIndex = 3;
            this.txtguzidanwei.Text = "幢";
            // 
            // txtguzizhelv
            // 
            this.txtguzizhelv.Location = new System.Drawing.Point(80, 48);
            this.txtguzizhelv.Name = "txtguzizhelv";
            this.txtguzizhelv.Size = new System.Drawing.Size(48, 26);
            this.txtguzizhelv.TabIndex = 6;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(8, 48);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 23);
            this.label52.TabIndex = 14;
            this.label52.Text = "年折率";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtguzipeople
            // 
            this.txtguzipeople.Location = new System.Drawing.Point(464, 48);
            this.txtguzipeople.Name = "txtguzipeople";
            this.txtguzipeople.Size = new System.Drawing.Size(88, 26);
            this.txtguzipeople.TabIndex = 9;
            // 
            // txtguzisale
            // 
            this.txtguzisale.Location = new System.Drawing.Point(288, 48);
            this.txtguzisale.Name = "txtguzisale";
            this.txtguzisale.Size = new System.Drawing.Size(88, 26);
            this.txtguzisale.TabIndex = 8;
            // 
            // txtguzimoney
            // 
            this.txtguzimoney.Location = new System.Drawing.Point(640, 16);
            this.txtguzimoney.Name = "txtguzimoney";
            this.txtguzimoney.Size = new System.Drawing.Size(88, 26);
            this.txtguzimoney.TabIndex = 5;
            // 
            // txtguzinummber
            // 
            this.txtguzinummber.Location = new System.Drawing.Point(464, 16);
            this.txtguzinummber.Name = "txtguzinummber";
            this.txtguzinummber.Size = new System.Drawing.Size(88, 26);
            this.txtguzinummber.TabIndex = 4;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(392, 48);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(64, 23);
            this.label54.TabIndex = 5;
            this.label54.Text = "经办人";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(216, 48);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(72, 23);
            this.label55.TabIndex = 4;
            this.label55.Text = "销售单位";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(568, 16);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(64, 23);
            this.label56.TabIndex = 3;
            this.label56.Text = "金   额";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(392, 16);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(64, 23);
            this.label57.TabIndex = 2;
            this.label57.Text = "数   量";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(216, 16);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(64, 23);
            this.label58.TabIndex = 1;
            this.label58.Text = "单   位";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 16);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(64, 23);
            this.label59.TabIndex = 0;
            this.label59.Text = "名   称";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label60.Location = new System.Drawing.Point(136, 48);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(16, 23);
            this.label60.TabIndex = 9;
            this.label60.Text = "%";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbbfu
            // 
            this.cbbfu.Items.AddRange(new object[] {
            "正",
            "负"});
            this.cbbfu.Location = new System.Drawing.Point(152, 48);
            this.cbbfu.Name = "cbbfu";
            this.cbbfu.Size = new System.Drawing.Size(40, 24);
            this.cbbfu.TabIndex = 7;
            this.cbbfu.Text = "正";
            // 
            // txtguziname
            // 
            this.txtguziname.Items.AddRange(new object[] {
            "房子",
            "汽车",
            "装修"});
            this.txtguziname.Location = new System.Drawing.Point(80, 16);
            this.txtguziname.Name = "txtguziname";
            this.txtguziname.Size = new System.Drawing.Size(120, 24);
            this.txtguziname.TabIndex = 2;
            this.txtguziname.Text = "请选择或输入";
            // 
            // dtpguziboumai
            // 
            this.dtpguziboumai.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpguziboumai.Location = new System.Drawing.Point(136, 24);
            this.dtpguziboumai.Name = "dtpguziboumai";
            this.dtpguziboumai.Size = new System.Drawing.Size(136, 26);
            this.dtpguziboumai.TabIndex = 1;
            this.dtpguziboumai.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label51.Location = new System.Drawing.Point(48, 24);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 23);
            this.label51.TabIndex = 15;
            this.label51.Text = "购买日期";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button21
            // 
            this.button21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button21.BackgroundImage")));
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button21.Location = new System.Drawing.Point(640, 16);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(75, 40);
            this.button21.TabIndex = 13;
            this.button21.Visible = false;
            // 
            // button22
            // 
            this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button22.Location = new System.Drawing.Point(320, 16);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(75, 40);
            this.button22.TabIndex = 10;
            this.button22.Text = "添加";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button23
            // 
            this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button23.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button23.Location = new System.Drawing.Point(424, 16);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(75, 40);
            this.button23.TabIndex = 11;
            this.button23.Text = "修改";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // button24
            // 
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button24.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button24.Location = new System.Drawing.Point(536, 16);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(75, 40);
            this.button24.TabIndex = 12;
            this.button24.Text = "删除";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // tabPage25
            // 
            this.tabPage25.BackColor = System.Drawing.Color.White;
            this.tabPage25.Controls.Add(this.gbguwei);
            this.tabPage25.Location = new System.Drawing.Point(4, 22);
            this.tabPage25.Name = "tabPage25";
            this.tabPage25.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage25.Size = new System.Drawing.Size(822, 594);
            this.tabPage25.TabIndex = 1;
            this.tabPage25.Text = "固资维护";
            this.tabPage25.UseVisualStyleBackColor = true;
            // 
            // gbguwei
            // 
            this.gbguwei.Controls.Add(this.btnguziweihu);
            this.gbguwei.Controls.Add(this.dgguziwei);
            this.gbguwei.Controls.Add(this.groupBox9);
            this.gbguwei.Controls.Add(this.button31);
            this.gbguwei.Controls.Add(this.button32);
            this.gbguwei.Controls.Add(this.button33);
            this.gbguwei.Controls.Add(this.button34);
            this.gbguwei.Controls.Add(this.label72);
            this.gbguwei.Controls.Add(this.dtpguziwei);
            this.gbguwei.Controls.Add(this.dataGrid2);
            this.gbguwei.Controls.Add(this.button30);
            this.gbguwei.Controls.Add(this.cbbzichan);
            this.gbguwei.Controls.Add(this.label71);
            this.gbguwei.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbguwei.Location = new System.Drawing.Point(6, 6);
            this.gbguwei.Name = "gbguwei";
            this.gbguwei.Size = new System.Drawing.Size(792, 575);
            this.gbguwei.TabIndex = 25;
            this.gbguwei.TabStop = false;
            this.gbguwei.Text = "固资维护";
            // 
            // btnguziweihu
            // 
            this.btnguziweihu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnguziweihu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnguziweihu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnguziweihu.Location = new System.Drawing.Point(416, 16);
            this.btnguziweihu.Name = "btnguziweihu";
            this.btnguziweihu.Size = new System.Drawing.Size(85, 35);
            this.btnguziweihu.TabIndex = 20;
            this.btnguziweihu.Text = "维护记录";
            this.btnguziweihu.UseVisualStyleBackColor = true;
            this.btnguziweihu.Click += new System.EventHandler(this.btnguziweihu_Click);
            // 
            // dgguziwei
            // 
            this.dgguziwei.BackgroundColor = System.Drawing.Color.White;
            this.dgguziwei.CaptionVisible = false;
            this.dgguziwei.DataMember = "";
            this.dgguziwei.DataSource = this.dtguziwei;
            this.dgguziwei.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgguziwei.HeaderFont = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgguziwei.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgguziwei.Location = new System.Drawing.Point(8, 312);
            this.dgguziwei.Name = "dgguziwei";
            this.dgguziwei.ReadOnly = true;
            this.dgguziwei.RowHeaderWidth = 20;
            this.dgguziwei.Size = new System.Drawing.Size(752, 257);
            this.dgguziwei.TabIndex = 19;
            this.dgguziwei.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dgguziwei.CurrentCellChanged += new System.EventHandler(this.dgguziwei_CurrentCellChanged);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.dgguziwei;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.weihuriqi,
            this.zichanmingcn1,
            this.weihximxColumn2,
            this.weihfeiyongBoxColumn3,
            this.qitafeiyongoxColumn4,
            this.hejijineoxColumn5,
            this.weihdanwtBoxColumn1,
            this.jinbnanrentBoxColumn2});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "t_gudingzichan_weihu";
            this.dataGridTableStyle1.PreferredColumnWidth = 90;
            this.dataGridTableStyle1.RowHeaderWidth = 20;
            // 
            // weihuriqi
            // 
            this.weihuriqi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.weihuriqi.Format = "";
            this.weihuriqi.FormatInfo = null;
            this.weihuriqi.HeaderText = "维护日期";
            this.weihuriqi.MappingName = "weihudate";
            this.weihuriqi.Width = 120;
            // 
            // zichanmingcn1
            // 
            this.zichanmingcn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.zichanmingcn1.Format = "";
            this.zichanmingcn1.FormatInfo = null;
            this.zichanmingcn1.HeaderText = "资产名称";
            this.zichanmingcn1.MappingName = "itemname";
            this.zichanmingcn1.Width = 90;
            // 
            // weihximxColumn2
            // 
            this.weihximxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.weihximxColumn2.Format = "";
            this.weihximxColumn2.FormatInfo = null;
            this.weihximxColumn2.HeaderText = "维护项目";
            this.weihximxColumn2.MappingName = "weihuname";
            this.weihximxColumn2.Width = 90;
            // 
            // weihfeiyongBoxColumn3
            // 
            this.weihfeiyongBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.weihfeiyongBoxColumn3.Format = "";
            this.weihfeiyongBoxColumn3.FormatInfo = null;
            this.weihfeiyongBoxColumn3.HeaderText = "维护费用";
            this.weihfeiyongBoxColumn3.MappingName = "weihumoney";
            this.weihfeiyongBoxColumn3.Width = 90;
            // 
            // qitafeiyongoxColumn4
            // 
            this.qitafeiyongoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.qitafeiyongoxColumn4.Format = "";
            this.qitafeiyongoxColumn4.FormatInfo = null;
            this.qitafeiyongoxColumn4.HeaderText = "其他费用";
            this.qitafeiyongoxColumn4.MappingName = "qitamoney";
            this.qitafeiyongoxColumn4.Width = 90;
            // 
            // hejijineoxColumn5
            // 
            this.hejijineoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.hejijineoxColumn5.Format = "";
            this.hejijineoxColumn5.FormatInfo = null;
            this.hejijineoxColumn5.HeaderText = "合计金额";
            this.hejijineoxColumn5.MappingName = "totlemoney";
            this.hejijineoxColumn5.Width = 90;
            // 
            // weihdanwtBoxColumn1
            // 
            this.weihdanwtBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.weihdanwtBoxColumn1.Format = "";
            this.weihdanwtBoxColumn1.FormatInfo = null;
            this.weihdanwtBoxColumn1.HeaderText = "维护单位";
            this.weihdanwtBoxColumn1.MappingName = "weihudanwei";
            this.weihdanwtBoxColumn1.Width = 90;
            // 
            // jinbnanrentBoxColumn2
            // 
            this.jinbnanrentBoxColumn2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.jinbnanrentBoxColumn2.Format = "";
            this.jinbnanrentBoxColumn2.FormatInfo = null;
            this.jinbnanrentBoxColumn2.HeaderText = "经办人";
            this.jinbnanrentBoxColumn2.MappingName = "people";
            this.jinbnanrentBoxColumn2.Width = 90;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtzichanpeople);
            this.groupBox9.Controls.Add(this.label73);
            this.groupBox9.Controls.Add(this.label74);
            this.groupBox9.Controls.Add(this.label75);
            this.groupBox9.Controls.Add(this.label76);
            this.groupBox9.Controls.Add(this.label77);
            this.groupBox9.Controls.Add(this.label78);
            this.groupBox9.Controls.Add(this.label79);
            this.groupBox9.Controls.Add(this.txtzichanitem);
            this.groupBox9.Controls.Add(this.txtweifei);
            this.groupBox9.Controls.Add(this.txtzichanqita);
            this.groupBox9.Controls.Add(this.txtzichanheji);
            this.groupBox9.Controls.Add(this.txtweihudanwei);
            this.groupBox9.Controls.Add(this.txtzichanname);
            this.groupBox9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox9.Location = new System.Drawing.Point(8, 224);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(752, 82);
            this.groupBox9.TabIndex = 12;
            this.groupBox9.TabStop = false;
            // 
            // txtzichanpeople
            // 
            this.txtzichanpeople.Location = new System.Drawing.Point(456, 48);
            this.txtzichanpeople.Name = "txtzichanpeople";
            this.txtzichanpeople.Size = new System.Drawing.Size(80, 26);
            this.txtzichanpeople.TabIndex = 9;
            // 
            // label73
            // 
            this.label73.Location = new System.Drawing.Point(8, 16);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(72, 23);
            this.label73.TabIndex = 3;
            this.label73.Text = "资产名称";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label74
            // 
            this.label74.Location = new System.Drawing.Point(200, 16);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(72, 23);
            this.label74.TabIndex = 6;
            this.label74.Text = "维护项目";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(384, 16);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(72, 23);
            this.label75.TabIndex = 4;
            this.label75.Text = "维护费用";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(568, 16);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(72, 23);
            this.label76.TabIndex = 5;
            this.label76.Text = "其他费用";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label77
            // 
            this.label77.Location = new System.Drawing.Point(384, 48);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(72, 23);
            this.label77.TabIndex = 7;
            this.label77.Text = "经 办 人";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label78
            // 
            this.label78.Location = new System.Drawing.Point(8, 48);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(72, 23);
            this.label78.TabIndex = 4;
            this.label78.Text = "合计金额";
            this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(200, 48);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(72, 23);
            this.label79.TabIndex = 4;
            this.label79.Text = "维护单位";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtzichanitem
            // 
            this.txtzichanitem.Location = new System.Drawing.Point(272, 16);
            this.txtzichanitem.Name = "txtzichanitem";
            this.txtzichanitem.Size = new System.Drawing.Size(88, 26);
            this.txtzichanitem.TabIndex = 5;
            // 
            // txtweifei
            // 
            this.txtweifei.Location = new System.Drawing.Point(456, 16);
            this.txtweifei.Name = "txtweifei";
            this.txtweifei.Size = new System.Drawing.Size(80, 26);
            this.txtweifei.TabIndex = 6;
            this.txtweifei.Text = "0";
            // 
            // txtzichanqita
            // 
            this.txtzichanqita.Location = new System.Drawing.Point(640, 16);
            this.txtzichanqita.Name = "txtzichanqita";
            this.txtzichanqita.Size = new System.Drawing.Size(88, 26);
            this.txtzichanqita.TabIndex = 7;
            this.txtzichanqita.Text = "0";
            // 
            // txtzichanheji
            // 
            this.txtzichanheji.Location = new System.Drawing.Point(88, 48);
            this.txtzichanheji.Name = "txtzichanheji";
            this.txtzichanheji.ReadOnly = true;
            this.txtzichanheji.Size = new System.Drawing.Size(88, 26);
            this.txtzichanheji.TabIndex = 4;
            this.txtzichanheji.Text = "0";
            // 
            // txtweihudanwei
            // 
            this.txtweihudanwei.Location = new System.Drawing.Point(272, 48);
            this.txtweihudanwei.Name = "txtweihudanwei";
            this.txtweihudanwei.Size = new System.Drawing.Size(88, 26);
            this.txtweihudanwei.TabIndex = 8;
            // 
            // txtzichanname
            // 
            this.txtzichanname.Location = new System.Drawing.Point(88, 16);
            this.txtzichanname.Name = "txtzichanname";
            this.txtzichanname.ReadOnly = true;
            this.txtzichanname.Size = new System.Drawing.Size(88, 26);
            this.txtzichanname.TabIndex = 13;
            // 
            // button31
            // 
            this.button31.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button31.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button31.Location = new System.Drawing.Point(648, 176);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(75, 40);
            this.button31.TabIndex = 13;
            this.button31.Text = "退出";
            this.button31.Visible = false;
            // 
            // button32
            // 
            this.button32.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button32.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button32.Location = new System.Drawing.Point(528, 176);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(75, 40);
            this.button32.TabIndex = 12;
            this.button32.Text = "删除";
            this.button32.Click += new System.EventHandler(this.button32_Click);
            // 
            // button33
            // 
            this.button33.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button33.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button33.Location = new System.Drawing.Point(416, 176);
            this.button33.Name = "button33";
            this.button33.Size = new System.Drawing.Size(75, 40);
            this.button33.TabIndex = 11;
            this.button33.Text = "修改";
            this.button33.Click += new System.EventHandler(this.button33_Click);
            // 
            // button34
            // 
            this.button34.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button34.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button34.Location = new System.Drawing.Point(312, 176);
            this.button34.Name = "button34";
            this.button34.Size = new System.Drawing.Size(75, 40);
            this.button34.TabIndex = 10;
            this.button34.Text = "添加";
            this.button34.Click += new System.EventHandler(this.button34_Click);
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label72.Location = new System.Drawing.Point(47, 184);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(72, 23);
            this.label72.TabIndex = 6;
            this.label72.Text = "维护日期";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpguziwei
            // 
            this.dtpguziwei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpguziwei.Location = new System.Drawing.Point(135, 184);
            this.dtpguziwei.Name = "dtpguziwei";
            this.dtpguziwei.Size = new System.Drawing.Size(137, 26);
            this.dtpguziwei.TabIndex = 4;
            this.dtpguziwei.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
            // 
            // dataGrid2
            // 
            this.dataGrid2.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid2.CaptionVisible = false;
            this.dataGrid2.DataMember = "";
            this.dataGrid2.DataSource = this.dtguzigoumai;
            this.dataGrid2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid2.Location = new System.Drawing.Point(8, 56);
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.ReadOnly = true;
            this.dataGrid2.RowHeaderWidth = 15;
            this.dataGrid2.Size = new System.Drawing.Size(752, 112);
            this.dataGrid2.TabIndex = 3;
            this.dataGrid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.t_gudingzichan_weihuStyle1});
            this.dataGrid2.CurrentCellChanged += new System.EventHandler(this.dataGrid2_CurrentCellChanged);
            // 
            // t_gudingzichan_weihuStyle1
            // 
            this.t_gudingzichan_weihuStyle1.DataGrid = this.dataGrid2;
            this.t_gudingzichan_weihuStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.goumairiqi,
            this.zichangmingc,
            this.dwoxColumn3,
            this.shuliangBoxColumn4,
            this.huafeijineoxColumn5,
            this.nianzhelv,
            this.salepeopleoxColumn1,
            this.jingbanerextBoxColumn1});
            this.t_gudingzichan_weihuStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.t_gudingzichan_weihuStyle1.MappingName = "t_gudingzichan";
            this.t_gudingzichan_weihuStyle1.RowHeaderWidth = 15;
            // 
            // goumairiqi
            // 
            this.goumairiqi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumairiqi.Format = "";
            this.goumairiqi.FormatInfo = null;
            this.goumairiqi.HeaderText = "购买日期";
            this.goumairiqi.MappingName = "buydate";
            this.goumairiqi.Width = 120;
            // 
            // zichangmingc
            // 
            this.zichangmingc.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.zichangmingc.Format = "";
            this.zichangmingc.FormatInfo = null;
            this.zichangmingc.HeaderText = "资产名称";
            this.zichangmingc.MappingName = "itemname";
            this.zichangmingc.Width = 90;
            // 
            // dwoxColumn3
            // 
            this.dwoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dwoxColumn3.Format = "";
            this.dwoxColumn3.FormatInfo = null;
            this.dwoxColumn3.HeaderText = "单位";
            this.dwoxColumn3.MappingName = "danwei";
            this.dwoxColumn3.Width = 90;
            // 
            // shuliangBoxColumn4
            // 
            this.shuliangBoxColumn4.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.shuliangBoxColumn4.Format = "";
            this.shuliangBoxColumn4.FormatInfo = null;
            this.shuliangBoxColumn4.HeaderText = "数量";
            this.shuliangBoxColumn4.MappingName = "nummber";
            this.shuliangBoxColumn4.Width = 90;
            // 
            // huafeijineoxColumn5
            // 
            this.huafeijineoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.huafeijineoxColumn5.Format = "";
            this.huafeijineoxColumn5.FormatInfo = null;
            this.huafeijineoxColumn5.HeaderText = "花费金额";
            this.huafeijineoxColumn5.MappingName = "buymoney";
            this.huafeijineoxColumn5.Width = 90;
            // 
            // nianzhelv
            // 
            this.nianzhelv.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.nianzhelv.Format = "";
            this.nianzhelv.FormatInfo = null;
            this.nianzhelv.HeaderText = "年折率";
            this.nianzhelv.MappingName = "zhelv";
            this.nianzhelv.Width = 90;
            // 
            // salepeopleoxColumn1
            // 
            this.salepeopleoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.salepeopleoxColumn1.Format = "";
            this.salepeopleoxColumn1.FormatInfo = null;
            this.salepeopleoxColumn1.HeaderText = "销售单位";
            this.salepeopleoxColumn1.MappingName = "salepeople";
            this.salepeopleoxColumn1.Width = 90;
            // 
            // jingbanerextBoxColumn1
            // 
            this.jingbanerextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.jingbanerextBoxColumn1.Format = "";
            this.jingbanerextBoxColumn1.FormatInfo = null;
            this.jingbanerextBoxColumn1.HeaderText = "经办人";
            this.jingbanerextBoxColumn1.MappingName = "people";
            this.jingbanerextBoxColumn1.Width = 90;
            // 
            // button30
            // 
            this.button30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button30.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button30.Location = new System.Drawing.Point(312, 16);
            this.button30.Name = "button30";
            this.button30.Size = new System.Drawing.Size(75, 35);
            this.button30.TabIndex = 2;
            this.button30.Text = "查询";
            this.button30.Click += new System.EventHandler(this.button30_Click);
            // 
            // cbbzichan
            // 
            this.cbbzichan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbzichan.Location = new System.Drawing.Point(128, 24);
            this.cbbzichan.Name = "cbbzichan";
            this.cbbzichan.Size = new System.Drawing.Size(128, 24);
            this.cbbzichan.TabIndex = 1;
            this.cbbzichan.Text = "请输入或选择";
            // 
            // label71
            // 
            this.label71.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(40, 24);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(80, 23);
            this.label71.TabIndex = 0;
            this.label71.Text = "资产名称";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage26
            // 
            this.tabPage26.BackColor = System.Drawing.Color.White;
            this.tabPage26.Controls.Add(this.btnguzimaichu);
            this.tabPage26.Controls.Add(this.dataGrid2GZMC);
            this.tabPage26.Controls.Add(this.button1GZMC);
            this.tabPage26.Controls.Add(this.label1);
            this.tabPage26.Controls.Add(this.dataGrid1GZMC);
            this.tabPage26.Controls.Add(this.groupBox10);
            this.tabPage26.Controls.Add(this.groupBox11);
            this.tabPage26.Controls.Add(this.cbbnameGZMC);
            this.tabPage26.Location = new System.Drawing.Point(4, 22);
            this.tabPage26.Name = "tabPage26";
            this.tabPage26.Size = new System.Drawing.Size(822, 594);
            this.tabPage26.TabIndex = 2;
            this.tabPage26.Text = "固资卖出";
            this.tabPage26.UseVisualStyleBackColor = true;
            // 
            // btnguzimaichu
            // 
            this.btnguzimaichu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnguzimaichu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnguzimaichu.Location = new System.Drawing.Point(429, 1);
            this.btnguzimaichu.Name = "btnguzimaichu";
            this.btnguzimaichu.Size = new System.Drawing.Size(96, 40);
            this.btnguzimaichu.TabIndex = 24;
            this.btnguzimaichu.Text = "卖出记录";
            this.btnguzimaichu.UseVisualStyleBackColor = true;
            this.btnguzimaichu.Click += new System.EventHandler(this.btnguzimaichu_Click);
            // 
            // dataGrid2GZMC
            // 
            this.dataGrid2GZMC.AllowSorting = false;
            this.dataGrid2GZMC.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid2GZMC.CaptionVisible = false;
            this.dataGrid2GZMC.DataMember = "t_gudingzichan";
            this.dataGrid2GZMC.DataSource = this.dsguzigoumai;
            this.dataGrid2GZMC.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid2GZMC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid2GZMC.Location = new System.Drawing.Point(2, 41);
            this.dataGrid2GZMC.Name = "dataGrid2GZMC";
            this.dataGrid2GZMC.ReadOnly = true;
            this.dataGrid2GZMC.Size = new System.Drawing.Size(790, 160);
            this.dataGrid2GZMC.TabIndex = 19;
            this.dataGrid2GZMC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this.dataGrid2GZMC.CurrentCellChanged += new System.EventHandler(this.dataGrid2GZMC_CurrentCellChanged);
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this.dataGrid2GZMC;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn13,
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn5,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn7,
            this.dataGridTextBoxColumn8,
            this.dataGridTextBoxColumn9,
            this.dataGridTextBoxColumn10,
            this.dataGridTextBoxColumn11,
            this.dataGridTextBoxColumn12});
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle2.MappingName = "t_gudingzichan";
            // 
            // dataGridTextBoxColumn13
            // 
            this.dataGridTextBoxColumn13.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn13.Format = "";
            this.dataGridTextBoxColumn13.FormatInfo = null;
            this.dataGridTextBoxColumn13.HeaderText = "购买日期";
            this.dataGridTextBoxColumn13.MappingName = "buydate";
            this.dataGridTextBoxColumn13.NullText = "-";
            this.dataGridTextBoxColumn13.Width = 120;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "固资名称";
            this.dataGridTextBoxColumn1.MappingName = "itemname";
            this.dataGridTextBoxColumn1.NullText = "-";
            this.dataGridTextBoxColumn1.Width = 99;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "单位";
            this.dataGridTextBoxColumn3.MappingName = "danwei";
            this.dataGridTextBoxColumn3.NullText = "-";
            this.dataGridTextBoxColumn3.Width = 99;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "购买数量";
            this.dataGridTextBoxColumn5.MappingName = "nummber";
            this.dataGridTextBoxColumn5.NullText = "-";
            this.dataGridTextBoxColumn5.Width = 99;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "现有数量";
            this.dataGridTextBoxColumn6.MappingName = "nownummber";
            this.dataGridTextBoxColumn6.NullText = "-";
            this.dataGridTextBoxColumn6.Width = 99;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "购买金额";
            this.dataGridTextBoxColumn7.MappingName = "buymoney";
            this.dataGridTextBoxColumn7.NullText = "-";
            this.dataGridTextBoxColumn7.Width = 99;
            // 
            // dataGridTextBoxColumn8
            // 
            this.dataGridTextBoxColumn8.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn8.Format = "";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "折率";
            this.dataGridTextBoxColumn8.MappingName = "zhelv";
            this.dataGridTextBoxColumn8.NullText = "-";
            this.dataGridTextBoxColumn8.Width = 99;
            // 
            // dataGridTextBoxColumn9
            // 
            this.dataGridTextBoxColumn9.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "销售单位";
            this.dataGridTextBoxColumn9.MappingName = "salepeople";
            this.dataGridTextBoxColumn9.NullText = "-";
            this.dataGridTextBoxColumn9.Width = 99;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "经办人";
            this.dataGridTextBoxColumn10.MappingName = "people";
            this.dataGridTextBoxColumn10.NullText = "-";
            this.dataGridTextBoxColumn10.Width = 99;
            // 
            // dataGridTextBoxColumn11
            // 
            this.dataGridTextBoxColumn11.Format = "";
            this.dataGridTextBoxColumn11.FormatInfo = null;
            this.dataGridTextBoxColumn11.MappingName = "id";
            this.dataGridTextBoxColumn11.Width = 0;
            // 
            // dataGridTextBoxColumn12
            // 
            this.dataGridTextBoxColumn12.Format = "";
            this.dataGridTextBoxColumn12.FormatInfo = null;
            this.dataGridTextBoxColumn12.MappingName = "code";
            this.dataGridTextBoxColumn12.Width = 0;
            // 
            // button1GZMC
            // 
            this.button1GZMC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1GZMC.Location = new System.Drawing.Point(290, 1);
            this.button1GZMC.Name = "button1GZMC";
            this.button1GZMC.Size = new System.Drawing.Size(75, 40);
            this.button1GZMC.TabIndex = 18;
            this.button1GZMC.Text = "查询";
            this.button1GZMC.Click += new System.EventHandler(this.button1GZMC_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 23);
            this.label1.TabIndex = 23;
            this.label1.Text = "固资名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGrid1GZMC
            // 
            this.dataGrid1GZMC.AllowSorting = false;
            this.dataGrid1GZMC.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1GZMC.CaptionVisible = false;
            this.dataGrid1GZMC.DataMember = "t_gudingzichan_maichu";
            this.dataGrid1GZMC.DataSource = this.dsgudingzcmaichu;
            this.dataGrid1GZMC.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1GZMC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1GZMC.Location = new System.Drawing.Point(2, 353);
            this.dataGrid1GZMC.Name = "dataGrid1GZMC";
            this.dataGrid1GZMC.ReadOnly = true;
            this.dataGrid1GZMC.RowHeaderWidth = 30;
            this.dataGrid1GZMC.Size = new System.Drawing.Size(792, 224);
            this.dataGrid1GZMC.TabIndex = 22;
            this.dataGrid1GZMC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3});
            this.dataGrid1GZMC.CurrentCellChanged += new System.EventHandler(this.dataGrid1GZMC_CurrentCellChanged);
            // 
            // dsgudingzcmaichu
            // 
            this.dsgudingzcmaichu.DataSetName = "NewDataSet";
            this.dsgudingzcmaichu.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable7});
            // 
            // dataTable7
            // 
            this.dataTable7.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn170,
            this.dataColumn171,
            this.dataColumn172,
            this.dataColumn173,
            this.dataColumn174,
            this.dataColumn175,
            this.dataColumn176,
            this.dataColumn177,
            this.dataColumn178,
            this.dataColumn179,
            this.dataColumn180});
            this.dataTable7.TableName = "t_gudingzichan_maichu";
            // 
            // dataColumn170
            // 
            this.dataColumn170.ColumnName = "saledate";
            // 
            // dataColumn171
            // 
            this.dataColumn171.ColumnName = "itemname";
            // 
            // dataColumn172
            // 
            this.dataColumn172.ColumnName = "danwei";
            // 
            // dataColumn173
            // 
            this.dataColumn173.ColumnName = "buymoney";
            // 
            // dataColumn174
            // 
            this.dataColumn174.ColumnName = "zhemoney";
            // 
            // dataColumn175
            // 
            this.dataColumn175.ColumnName = "nummber";
            // 
            // dataColumn176
            // 
            this.dataColumn176.ColumnName = "salemoney";
            // 
            // dataColumn177
            // 
            this.dataColumn177.ColumnName = "yuanyin";
            // 
            // dataColumn178
            // 
            this.dataColumn178.ColumnName = "buypartment";
            // 
            // dataColumn179
            // 
            this.dataColumn179.ColumnName = "people";
            // 
            // dataColumn180
            // 
            this.dataColumn180.ColumnName = "id";
            // 
            // dataGridTableStyle3
            // 
            this.dataGridTableStyle3.AllowSorting = false;
            this.dataGridTableStyle3.DataGrid = this.dataGrid1GZMC;
            this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn14,
            this.dataGridTextBoxColumn15,
            this.dataGridTextBoxColumn16,
            this.dataGridTextBoxColumn17,
            this.dataGridTextBoxColumn18,
            this.dataGridTextBoxColumn19,
            this.dataGridTextBoxColumn20,
            this.dataGridTextBoxColumn21,
            this.dataGridTextBoxColumn22,
            this.dataGridTextBoxColumn23,
            this.dataGridTextBoxColumn24});
            this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "t_gudingzichan_maichu";
            this.dataGridTableStyle3.RowHeaderWidth = 30;
            // 
            // dataGridTextBoxColumn14
            // 
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.MappingName = "id";
            this.dataGridTextBoxColumn14.Width = 0;
            // 
            // dataGridTextBoxColumn15
            // 
            this.dataGridTextBoxColumn15.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.HeaderText = "卖出日期";
            this.dataGridTextBoxColumn15.MappingName = "saledate";
            this.dataGridTextBoxColumn15.NullText = "-";
            this.dataGridTextBoxColumn15.Width = 110;
            // 
            // dataGridTextBoxColumn16
            // 
            this.dataGridTextBoxColumn16.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn16.Format = "";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "资产名称";
            this.dataGridTextBoxColumn16.MappingName = "itemname";
            this.dataGridTextBoxColumn16.NullText = "-";
            this.dataGridTextBoxColumn16.Width = 99;
            // 
            // dataGridTextBoxColumn17
            // 
            this.dataGridTextBoxColumn17.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn17.Format = "";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "单   位";
            this.dataGridTextBoxColumn17.MappingName = "danwei";
            this.dataGridTextBoxColumn17.NullText = "-";
            this.dataGridTextBoxColumn17.Width = 99;
            // 
            // dataGridTextBoxColumn18
            // 
            this.dataGridTextBoxColumn18.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn18.Format = "";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "购买价格";
            this.dataGridTextBoxColumn18.MappingName = "buymoney";
            this.dataGridTextBoxColumn18.NullText = "-";
            this.dataGridTextBoxColumn18.Width = 99;
            // 
            // dataGridTextBoxColumn19
            // 
            this.dataGridTextBoxColumn19.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn19.Format = "";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "折后价格";
            this.dataGridTextBoxColumn19.MappingName = "zhemoney";
            this.dataGridTextBoxColumn19.NullText = "-";
            this.dataGridTextBoxColumn19.Width = 99;
            // 
            // dataGridTextBoxColumn20
            // 
            this.dataGridTextBoxColumn20.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn20.Format = "";
            this.dataGridTextBoxColumn20.FormatInfo = null;
            this.dataGridTextBoxColumn20.HeaderText = "卖出数量";
            this.dataGridTextBoxColumn20.MappingName = "nummber";
            this.dataGridTextBoxColumn20.NullText = "-";
            this.dataGridTextBoxColumn20.Width = 99;
            // 
            // dataGridTextBoxColumn21
            // 
            this.dataGridTextBoxColumn21.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn21.Format = "";
            this.dataGridTextBoxColumn21.FormatInfo = null;
            this.dataGridTextBoxColumn21.HeaderText = "回收金额";
            this.dataGridTextBoxColumn21.MappingName = "salemoney";
            this.dataGridTextBoxColumn21.NullText = "-";
            this.dataGridTextBoxColumn21.Width = 99;
            // 
            // dataGridTextBoxColumn22
            // 
            this.dataGridTextBoxColumn22.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn22.Format = "";
            this.dataGridTextBoxColumn22.FormatInfo = null;
            this.dataGridTextBoxColumn22.HeaderText = "卖出原因";
            this.dataGridTextBoxColumn22.MappingName = "yuanyin";
            this.dataGridTextBoxColumn22.NullText = "-";
            this.dataGridTextBoxColumn22.Width = 99;
            // 
            // dataGridTextBoxColumn23
            // 
            this.dataGridTextBoxColumn23.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn23.Format = "";
            this.dataGridTextBoxColumn23.FormatInfo = null;
            this.dataGridTextBoxColumn23.HeaderText = "接收单位";
            this.dataGridTextBoxColumn23.MappingName = "buypartment";
            this.dataGridTextBoxColumn23.NullText = "-";
            this.dataGridTextBoxColumn23.Width = 99;
            // 
            // dataGridTextBoxColumn24
            // 
            this.dataGridTextBoxColumn24.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.HeaderText = "审核人";
            this.dataGridTextBoxColumn24.MappingName = "people";
            this.dataGridTextBoxColumn24.NullText = "-";
            this.dataGridTextBoxColumn24.Width = 90;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtItemNameGZMC);
            this.groupBox10.Controls.Add(this.txthuishoumoneyGZMC);
            this.groupBox10.Controls.Add(this.txtjieshoupartGZMC);
            this.groupBox10.Controls.Add(this.label53);
            this.groupBox10.Controls.Add(this.label80);
            this.groupBox10.Controls.Add(this.label81);
            this.groupBox10.Controls.Add(this.label82);
            this.groupBox10.Controls.Add(this.label83);
            this.groupBox10.Controls.Add(this.label84);
            this.groupBox10.Controls.Add(this.txtnummberGZMC);
            this.groupBox10.Controls.Add(this.txtyuanyinGZMC);
            this.groupBox10.Controls.Add(this.txtpeopleGZMC);
        }
	}
}
