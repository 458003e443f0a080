/*
 * Builds part of the form's layout, including grid column styles, input boxes and buttons for
 * equipment damage, equipment sales, and consumable purchase and collection tabs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using AopSdk.util;
using LitJson;
using ThoughtWorks.QRCode.Codec;
using ThoughtWorks.QRCode.Codec.Data;
using System.Management;
using Maticsoft.DBUtility;//Please add references

namespace launder.财务管理
{
	public partial class F_zhicu : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each table style applies only if its MappingName matches the bound DataTable's name; the
		/// zero-width id and code columns stay bound to their fields but are not visible.
		/// </summary>
		private void InitializeComponentPart5()
		{
     System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_zhicu));
     this.dataGridTextBoxColumn77.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn77.Format = "";
     this.dataGridTextBoxColumn77.FormatInfo = null;
     this.dataGridTextBoxColumn77.HeaderText = "项目名称";
     this.dataGridTextBoxColumn77.MappingName = "itemname";
     this.dataGridTextBoxColumn77.Width = 115;
     this.dataGridTextBoxColumn78.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn78.Format = "";
     this.dataGridTextBoxColumn78.FormatInfo = null;
     this.dataGridTextBoxColumn78.HeaderText = "损坏原因";
     this.dataGridTextBoxColumn78.MappingName = "yuanyin";
     this.dataGridTextBoxColumn78.Width = 115;
     this.dataGridTextBoxColumn79.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn79.Format = "";
     this.dataGridTextBoxColumn79.FormatInfo = null;
     this.dataGridTextBoxColumn79.HeaderText = "处理方式";
     this.dataGridTextBoxColumn79.MappingName = "chuliafangshi";
     this.dataGridTextBoxColumn79.Width = 115;
     this.dataGridTextBoxColumn80.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn80.Format = "";
     this.dataGridTextBoxColumn80.FormatInfo = null;
     this.dataGridTextBoxColumn80.HeaderText = "赔偿金额";
     this.dataGridTextBoxColumn80.MappingName = "peichang";
     this.dataGridTextBoxColumn80.Width = 115;
     this.dataGridTextBoxColumn81.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn81.Format = "";
     this.dataGridTextBoxColumn81.FormatInfo = null;
     this.dataGridTextBoxColumn81.HeaderText = "经 办 人";
     this.dataGridTextBoxColumn81.MappingName = "people";
     this.dataGridTextBoxColumn81.Width = 115;
     this.dataGridTextBoxColumn82.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn82.Format = "";
     this.dataGridTextBoxColumn82.FormatInfo = null;
     this.dataGridTextBoxColumn82.HeaderText = "备注信息";
     this.dataGridTextBoxColumn82.MappingName = "remark";
     this.dataGridTextBoxColumn82.Width = 115;
     this.dataGridTextBoxColumn83.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
     this.dataGridTextBoxColumn83.Format = "";
     this.dataGridTextBoxColumn83.FormatInfo = null;
     this.dataGridTextBoxColumn83.HeaderText = "损坏日期";
     this.dataGridTextBoxColumn83.MappingName = "sundate";
     this.dataGridTextBoxColumn83.Width = 120;
     this.dataGridTextBoxColumn84.Format = "";
     this.dataGridTextBoxColumn84.FormatInfo = null;
     this.dataGridTextBoxColumn84.MappingName = "code";
     this.dataGridTextBoxColumn84.Width = 0;
            this.groupBox15.Controls.Add(this.cbbfangshiSBBS);
            this.groupBox15.Controls.Add(this.itemnameSBBS);
            this.groupBox15.Controls.Add(this.label94);
            this.groupBox15.Controls.Add(this.label95);
            this.groupBox15.Controls.Add(this.label96);
            this.groupBox15.Controls.Add(this.label97);
            this.groupBox15.Controls.Add(this.label98);
            this.groupBox15.Controls.Add(this.label99);
            this.groupBox15.Controls.Add(this.txtyuanyinSBBS);
            this.groupBox15.Controls.Add(this.txtmoneySBBS);
            this.groupBox15.Controls.Add(this.txtpeopleSBBS);
            this.groupBox15.Controls.Add(this.txtremarkSBBS);
            this.groupBox15.Location = new System.Drawing.Point(7, 267);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(792, 80);
            this.groupBox15.TabIndex = 15;
            this.groupBox15.TabStop = false;
            // 
            // cbbfangshiSBBS
            // 
            this.cbbfangshiSBBS.Items.AddRange(new object[] {
            "赔偿",
            "不赔偿"});
            this.cbbfangshiSBBS.Location = new System.Drawing.Point(488, 16);
            this.cbbfangshiSBBS.Name = "cbbfangshiSBBS";
            this.cbbfangshiSBBS.Size = new System.Drawing.Size(88, 24);
            this.cbbfangshiSBBS.TabIndex = 5;
            this.cbbfangshiSBBS.Text = "赔偿";
            // 
            // itemnameSBBS
            // 
            this.itemnameSBBS.BackColor = System.Drawing.SystemColors.Window;
            this.itemnameSBBS.Location = new System.Drawing.Point(88, 16);
            this.itemnameSBBS.Name = "itemnameSBBS";
            this.itemnameSBBS.ReadOnly = true;
            this.itemnameSBBS.Size = new System.Drawing.Size(88, 26);
            this.itemnameSBBS.TabIndex = 11;
            // 
            // label94
            // 
            this.label94.Location = new System.Drawing.Point(208, 48);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(72, 23);
            this.label94.TabIndex = 5;
            this.label94.Text = "备    注";
            this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(16, 48);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(72, 23);
            this.label95.TabIndex = 4;
            this.label95.Text = "经 办 人";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(624, 16);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(72, 23);
            this.label96.TabIndex = 3;
            this.label96.Text = "赔偿金额";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(416, 16);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(72, 23);
            this.label97.TabIndex = 2;
            this.label97.Text = "处理方式";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(208, 16);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(72, 23);
            this.label98.TabIndex = 1;
            this.label98.Text = "损坏原因";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(16, 16);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(72, 23);
            this.label99.TabIndex = 0;
            this.label99.Text = "设备名称";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtyuanyinSBBS
            // 
            this.txtyuanyinSBBS.Location = new System.Drawing.Point(280, 16);
            this.txtyuanyinSBBS.Name = "txtyuanyinSBBS";
            this.txtyuanyinSBBS.Size = new System.Drawing.Size(120, 26);
            this.txtyuanyinSBBS.TabIndex = 4;
            // 
            // txtmoneySBBS
            // 
            this.txtmoneySBBS.Location = new System.Drawing.Point(696, 16);
            this.txtmoneySBBS.Name = "txtmoneySBBS";
            this.txtmoneySBBS.Size = new System.Drawing.Size(75, 26);
            this.txtmoneySBBS.TabIndex = 6;
            this.txtmoneySBBS.Text = "0";
            // 
            // txtpeopleSBBS
            // 
            this.txtpeopleSBBS.Location = new System.Drawing.Point(88, 48);
            this.txtpeopleSBBS.Name = "txtpeopleSBBS";
            this.txtpeopleSBBS.Size = new System.Drawing.Size(88, 26);
            this.txtpeopleSBBS.TabIndex = 7;
            // 
            // txtremarkSBBS
            // 
            this.txtremarkSBBS.Location = new System.Drawing.Point(280, 48);
            this.txtremarkSBBS.Name = "txtremarkSBBS";
            this.txtremarkSBBS.Size = new System.Drawing.Size(120, 26);
            this.txtremarkSBBS.TabIndex = 8;
            // 
            // txt
            // 
            this.txt.Controls.Add(this.dtpdateSBBS);
            this.txt.Controls.Add(this.label100);
            this.txt.Controls.Add(this.button40);
            this.txt.Controls.Add(this.btnAddSBBS);
            this.txt.Controls.Add(this.btnEditSBBS);
            this.txt.Controls.Add(this.btnDeleteSBBS);
            this.txt.Location = new System.Drawing.Point(7, 203);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(792, 64);
            this.txt.TabIndex = 14;
            this.txt.TabStop = false;
            // 
            // dtpdateSBBS
            // 
            this.dtpdateSBBS.Location = new System.Drawing.Point(104, 24);
            this.dtpdateSBBS.Name = "dtpdateSBBS";
            this.dtpdateSBBS.Size = new System.Drawing.Size(136, 26);
            this.dtpdateSBBS.TabIndex = 3;
            this.dtpdateSBBS.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(8, 24);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(80, 23);
            this.label100.TabIndex = 4;
            this.label100.Text = "损坏日期";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button40
            // 
            this.button40.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button40.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button40.Location = new System.Drawing.Point(696, 16);
            this.button40.Name = "button40";
            this.button40.Size = new System.Drawing.Size(80, 38);
            this.button40.TabIndex = 13;
            this.button40.Text = "退出";
            // 
            // btnAddSBBS
            // 
            this.btnAddSBBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSBBS.Location = new System.Drawing.Point(264, 16);
            this.btnAddSBBS.Name = "btnAddSBBS";
            this.btnAddSBBS.Size = new System.Drawing.Size(80, 38);
            this.btnAddSBBS.TabIndex = 10;
            this.btnAddSBBS.Text = "确定";
            this.btnAddSBBS.Click += new System.EventHandler(this.btnAddSBBS_Click);
            // 
            // btnEditSBBS
            // 
            this.btnEditSBBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEditSBBS.Location = new System.Drawing.Point(408, 16);
            this.btnEditSBBS.Name = "btnEditSBBS";
            this.btnEditSBBS.Size = new System.Drawing.Size(80, 38);
            this.btnEditSBBS.TabIndex = 11;
            this.btnEditSBBS.Text = "修改";
            this.btnEditSBBS.Click += new System.EventHandler(this.btnEditSBBS_Click);
            // 
            // btnDeleteSBBS
            // 
            this.btnDeleteSBBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteSBBS.Location = new System.Drawing.Point(552, 16);
            this.btnDeleteSBBS.Name = "btnDeleteSBBS";
            this.btnDeleteSBBS.Size = new System.Drawing.Size(80, 38);
            this.btnDeleteSBBS.TabIndex = 12;
            this.btnDeleteSBBS.Text = "删除";
            this.btnDeleteSBBS.Click += new System.EventHandler(this.btnDeleteSBBS_Click);
            // 
            // cbbnameSBBS
            // 
            this.cbbnameSBBS.Location = new System.Drawing.Point(111, 11);
            this.cbbnameSBBS.Name = "cbbnameSBBS";
            this.cbbnameSBBS.Size = new System.Drawing.Size(96, 24);
            this.cbbnameSBBS.TabIndex = 11;
            this.cbbnameSBBS.SelectedIndexChanged += new System.EventHandler(this.cbbnameSBBS_SelectedIndexChanged);
            // 
            // tabPage21
            // 
            this.tabPage21.BackColor = System.Drawing.Color.White;
            this.tabPage21.Controls.Add(this.btnshebeimaichu);
            this.tabPage21.Controls.Add(this.dataGrid2SBMC);
            this.tabPage21.Controls.Add(this.button1SBMC);
            this.tabPage21.Controls.Add(this.label101);
            this.tabPage21.Controls.Add(this.cbbnameSBMC);
            this.tabPage21.Controls.Add(this.dataGrid1SBMC);
            this.tabPage21.Controls.Add(this.groupBox16);
            this.tabPage21.Controls.Add(this.groupBox17);
            this.tabPage21.Location = new System.Drawing.Point(4, 22);
            this.tabPage21.Name = "tabPage21";
            this.tabPage21.Size = new System.Drawing.Size(822, 594);
            this.tabPage21.TabIndex = 3;
            this.tabPage21.Text = "设备卖出";
            this.tabPage21.UseVisualStyleBackColor = true;
            // 
            // btnshebeimaichu
            // 
            this.btnshebeimaichu.BackColor = System.Drawing.Color.White;
            this.btnshebeimaichu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnshebeimaichu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnshebeimaichu.Location = new System.Drawing.Point(385, 3);
            this.btnshebeimaichu.Name = "btnshebeimaichu";
            this.btnshebeimaichu.Size = new System.Drawing.Size(96, 37);
            this.btnshebeimaichu.TabIndex = 23;
            this.btnshebeimaichu.Text = "卖出记录";
            this.btnshebeimaichu.UseVisualStyleBackColor = false;
            this.btnshebeimaichu.Click += new System.EventHandler(this.btnshebeimaichu_Click);
            // 
            // dataGrid2SBMC
            // 
            this.dataGrid2SBMC.AllowSorting = false;
            this.dataGrid2SBMC.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid2SBMC.CaptionVisible = false;
            this.dataGrid2SBMC.DataMember = "t_shebei";
            this.dataGrid2SBMC.DataSource = this.dsshebei;
            this.dataGrid2SBMC.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid2SBMC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid2SBMC.Location = new System.Drawing.Point(8, 42);
            this.dataGrid2SBMC.Name = "dataGrid2SBMC";
            this.dataGrid2SBMC.ReadOnly = true;
            this.dataGrid2SBMC.Size = new System.Drawing.Size(792, 160);
            this.dataGrid2SBMC.TabIndex = 22;
            this.dataGrid2SBMC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle6});
            this.dataGrid2SBMC.CurrentCellChanged += new System.EventHandler(this.dataGrid2SBMC_CurrentCellChanged);
            // 
            // dataGridTableStyle6
            // 
            this.dataGridTableStyle6.DataGrid = this.dataGrid2SBMC;
            this.dataGridTableStyle6.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn44,
            this.dataGridTextBoxColumn45,
            this.dataGridTextBoxColumn46,
            this.dataGridTextBoxColumn47,
            this.dataGridTextBoxColumn48,
            this.dataGridTextBoxColumn49,
            this.dataGridTextBoxColumn50,
            this.dataGridTextBoxColumn51,
            this.dataGridTextBoxColumn52,
            this.dataGridTextBoxColumn53,
            this.dataGridTextBoxColumn54});
            this.dataGridTableStyle6.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle6.MappingName = "t_shebei";
            // 
            // dataGridTextBoxColumn44
            // 
            this.dataGridTextBoxColumn44.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn44.Format = "";
            this.dataGridTextBoxColumn44.FormatInfo = null;
            this.dataGridTextBoxColumn44.HeaderText = "购买日期";
            this.dataGridTextBoxColumn44.MappingName = "buydate";
            this.dataGridTextBoxColumn44.Width = 120;
            // 
            // dataGridTextBoxColumn45
            // 
            this.dataGridTextBoxColumn45.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn45.Format = "";
            this.dataGridTextBoxColumn45.FormatInfo = null;
            this.dataGridTextBoxColumn45.HeaderText = "设备名称";
            this.dataGridTextBoxColumn45.MappingName = "itemname";
            this.dataGridTextBoxColumn45.Width = 90;
            // 
            // dataGridTextBoxColumn46
            // 
            this.dataGridTextBoxColumn46.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn46.Format = "";
            this.dataGridTextBoxColumn46.FormatInfo = null;
            this.dataGridTextBoxColumn46.HeaderText = "单位";
            this.dataGridTextBoxColumn46.MappingName = "danwei";
            this.dataGridTextBoxColumn46.Width = 90;
            // 
            // dataGridTextBoxColumn47
            // 
            this.dataGridTextBoxColumn47.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn47.Format = "";
            this.dataGridTextBoxColumn47.FormatInfo = null;
            this.dataGridTextBoxColumn47.HeaderText = "购买数量";
            this.dataGridTextBoxColumn47.MappingName = "nummber";
            this.dataGridTextBoxColumn47.Width = 90;
            // 
            // dataGridTextBoxColumn48
            // 
            this.dataGridTextBoxColumn48.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn48.Format = "";
            this.dataGridTextBoxColumn48.FormatInfo = null;
            this.dataGridTextBoxColumn48.HeaderText = "现有数量";
            this.dataGridTextBoxColumn48.MappingName = "nownummber";
            this.dataGridTextBoxColumn48.Width = 90;
            // 
            // dataGridTextBoxColumn49
            // 
            this.dataGridTextBoxColumn49.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn49.Format = "";
            this.dataGridTextBoxColumn49.FormatInfo = null;
            this.dataGridTextBoxColumn49.HeaderText = "购买金额";
            this.dataGridTextBoxColumn49.MappingName = "buymoney";
            this.dataGridTextBoxColumn49.Width = 90;
            // 
            // dataGridTextBoxColumn50
            // 
            this.dataGridTextBoxColumn50.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn50.Format = "";
            this.dataGridTextBoxColumn50.FormatInfo = null;
            this.dataGridTextBoxColumn50.HeaderText = "折率";
            this.dataGridTextBoxColumn50.MappingName = "zhelv";
            this.dataGridTextBoxColumn50.Width = 90;
            // 
            // dataGridTextBoxColumn51
            // 
            this.dataGridTextBoxColumn51.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn51.Format = "";
            this.dataGridTextBoxColumn51.FormatInfo = null;
            this.dataGridTextBoxColumn51.HeaderText = "销售单位";
            this.dataGridTextBoxColumn51.MappingName = "salepeople";
            this.dataGridTextBoxColumn51.Width = 90;
            // 
            // dataGridTextBoxColumn52
            // 
            this.dataGridTextBoxColumn52.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn52.Format = "";
            this.dataGridTextBoxColumn52.FormatInfo = null;
            this.dataGridTextBoxColumn52.HeaderText = "经办人";
            this.dataGridTextBoxColumn52.MappingName = "people";
            this.dataGridTextBoxColumn52.Width = 90;
            // 
            // dataGridTextBoxColumn53
            // 
            this.dataGridTextBoxColumn53.Format = "";
            this.dataGridTextBoxColumn53.FormatInfo = null;
            this.dataGridTextBoxColumn53.MappingName = "id";
            this.dataGridTextBoxColumn53.Width = 0;
            // 
            // dataGridTextBoxColumn54
            // 
            this.dataGridTextBoxColumn54.Format = "";
            this.dataGridTextBoxColumn54.FormatInfo = null;
            this.dataGridTextBoxColumn54.MappingName = "code";
            this.dataGridTextBoxColumn54.Width = 0;
            // 
            // button1SBMC
            // 
            this.button1SBMC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1SBMC.Location = new System.Drawing.Point(272, 2);
            this.button1SBMC.Name = "button1SBMC";
            this.button1SBMC.Size = new System.Drawing.Size(80, 38);
            this.button1SBMC.TabIndex = 21;
            this.button1SBMC.Text = "查询";
            this.button1SBMC.Click += new System.EventHandler(this.button1SBMC_Click);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(16, 10);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(80, 23);
            this.label101.TabIndex = 20;
            this.label101.Text = "设备名称";
            this.label101.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbbnameSBMC
            // 
            this.cbbnameSBMC.Location = new System.Drawing.Point(120, 10);
            this.cbbnameSBMC.Name = "cbbnameSBMC";
            this.cbbnameSBMC.Size = new System.Drawing.Size(96, 24);
            this.cbbnameSBMC.TabIndex = 19;
            // 
            // dataGrid1SBMC
            // 
            this.dataGrid1SBMC.AllowSorting = false;
            this.dataGrid1SBMC.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1SBMC.CaptionVisible = false;
            this.dataGrid1SBMC.DataMember = "t_shebei_maichu";
            this.dataGrid1SBMC.DataSource = this.dsshebeimaichu;
            this.dataGrid1SBMC.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1SBMC.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1SBMC.Location = new System.Drawing.Point(8, 354);
            this.dataGrid1SBMC.Name = "dataGrid1SBMC";
            this.dataGrid1SBMC.ReadOnly = true;
            this.dataGrid1SBMC.RowHeaderWidth = 30;
            this.dataGrid1SBMC.Size = new System.Drawing.Size(792, 224);
            this.dataGrid1SBMC.TabIndex = 18;
            this.dataGrid1SBMC.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle7});
            this.dataGrid1SBMC.CurrentCellChanged += new System.EventHandler(this.dataGrid1SBMC_CurrentCellChanged);
            // 
            // dsshebeimaichu
            // 
            this.dsshebeimaichu.DataSetName = "NewDataSet";
            this.dsshebeimaichu.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable5});
            // 
            // dataTable5
            // 
            this.dataTable5.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn148,
            this.dataColumn149,
            this.dataColumn150,
            this.dataColumn151,
            this.dataColumn152,
            this.dataColumn153,
            this.dataColumn154,
            this.dataColumn155,
            this.dataColumn156,
            this.dataColumn157,
            this.dataColumn158,
            this.dataColumn159});
            this.dataTable5.TableName = "t_shebei_maichu";
            // 
            // dataColumn148
            // 
            this.dataColumn148.ColumnName = "id";
            // 
            // dataColumn149
            // 
            this.dataColumn149.ColumnName = "saledate";
            // 
            // dataColumn150
            // 
            this.dataColumn150.ColumnName = "itemname";
            // 
            // dataColumn151
            // 
            this.dataColumn151.ColumnName = "danwei";
            // 
            // dataColumn152
            // 
            this.dataColumn152.ColumnName = "buymoney";
            // 
            // dataColumn153
            // 
            this.dataColumn153.ColumnName = "zhemoney";
            // 
            // dataColumn154
            // 
            this.dataColumn154.ColumnName = "nummber";
            // 
            // dataColumn155
            // 
            this.dataColumn155.ColumnName = "salemoney";
            // 
            // dataColumn156
            // 
            this.dataColumn156.ColumnName = "yuanyin";
            // 
            // dataColumn157
            // 
            this.dataColumn157.ColumnName = "buypartment";
            // 
            // dataColumn158
            // 
            this.dataColumn158.ColumnName = "people";
            // 
            // dataColumn159
            // 
            this.dataColumn159.ColumnName = "code";
            // 
            // dataGridTableStyle7
            // 
            this.dataGridTableStyle7.DataGrid = this.dataGrid1SBMC;
            this.dataGridTableStyle7.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn55,
            this.dataGridTextBoxColumn56,
            this.dataGridTextBoxColumn57,
            this.dataGridTextBoxColumn58,
            this.dataGridTextBoxColumn59,
            this.dataGridTextBoxColumn60,
            this.dataGridTextBoxColumn61,
            this.dataGridTextBoxColumn62,
            this.dataGridTextBoxColumn63,
            this.dataGridTextBoxColumn64,
            this.dataGridTextBoxColumn65});
            this.dataGridTableStyle7.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle7.MappingName = "t_shebei_maichu";
            this.dataGridTableStyle7.RowHeaderWidth = 30;
            // 
            // dataGridTextBoxColumn55
            // 
            this.dataGridTextBoxColumn55.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn55.Format = "";
            this.dataGridTextBoxColumn55.FormatInfo = null;
            this.dataGridTextBoxColumn55.HeaderText = "卖出日期";
            this.dataGridTextBoxColumn55.MappingName = "saledate";
            this.dataGridTextBoxColumn55.Width = 120;
            // 
            // dataGridTextBoxColumn56
            // 
            this.dataGridTextBoxColumn56.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn56.Format = "";
            this.dataGridTextBoxColumn56.FormatInfo = null;
            this.dataGridTextBoxColumn56.HeaderText = "设备名称";
            this.dataGridTextBoxColumn56.MappingName = "itemname";
            this.dataGridTextBoxColumn56.Width = 90;
            // 
            // dataGridTextBoxColumn57
            // 
            this.dataGridTextBoxColumn57.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn57.Format = "";
            this.dataGridTextBoxColumn57.FormatInfo = null;
            this.dataGridTextBoxColumn57.HeaderText = "购买金额";
            this.dataGridTextBoxColumn57.MappingName = "buymoney";
            this.dataGridTextBoxColumn57.Width = 90;
            // 
            // dataGridTextBoxColumn58
            // 
            this.dataGridTextBoxColumn58.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn58.Format = "";
            this.dataGridTextBoxColumn58.FormatInfo = null;
            this.dataGridTextBoxColumn58.HeaderText = "折后价格";
            this.dataGridTextBoxColumn58.MappingName = "zhemoney";
            this.dataGridTextBoxColumn58.Width = 90;
            // 
            // dataGridTextBoxColumn59
            // 
            this.dataGridTextBoxColumn59.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn59.Format = "";
            this.dataGridTextBoxColumn59.FormatInfo = null;
            this.dataGridTextBoxColumn59.HeaderText = "回收金额";
            this.dataGridTextBoxColumn59.MappingName = "salemoney";
            this.dataGridTextBoxColumn59.Width = 90;
            // 
            // dataGridTextBoxColumn60
            // 
            this.dataGridTextBoxColumn60.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn60.Format = "";
            this.dataGridTextBoxColumn60.FormatInfo = null;
            this.dataGridTextBoxColumn60.HeaderText = "卖出数量";
            this.dataGridTextBoxColumn60.MappingName = "nummber";
            this.dataGridTextBoxColumn60.Width = 90;
            // 
            // dataGridTextBoxColumn61
            // 
            this.dataGridTextBoxColumn61.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn61.Format = "";
            this.dataGridTextBoxColumn61.FormatInfo = null;
            this.dataGridTextBoxColumn61.HeaderText = "卖出原因";
            this.dataGridTextBoxColumn61.MappingName = "yuanyin";
            this.dataGridTextBoxColumn61.Width = 90;
            // 
            // dataGridTextBoxColumn62
            // 
            this.dataGridTextBoxColumn62.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn62.Format = "";
            this.dataGridTextBoxColumn62.FormatInfo = null;
            this.dataGridTextBoxColumn62.HeaderText = "购买单位";
            this.dataGridTextBoxColumn62.MappingName = "buypartment";
            this.dataGridTextBoxColumn62.Width = 90;
            // 
            // dataGridTextBoxColumn63
            // 
            this.dataGridTextBoxColumn63.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn63.Format = "";
            this.dataGridTextBoxColumn63.FormatInfo = null;
            this.dataGridTextBoxColumn63.HeaderText = "经 办 人";
            this.dataGridTextBoxColumn63.MappingName = "people";
            this.dataGridTextBoxColumn63.Width = 90;
            // 
            // dataGridTextBoxColumn64
            // 
            this.dataGridTextBoxColumn64.Format = "";
            this.dataGridTextBoxColumn64.FormatInfo = null;
            this.dataGridTextBoxColumn64.MappingName = "id";
            this.dataGridTextBoxColumn64.Width = 0;
            // 
            // dataGridTextBoxColumn65
            // 
            this.dataGridTextBoxColumn65.Format = "";
            this.dataGridTextBoxColumn65.FormatInfo = null;
            this.dataGridTextBoxColumn65.MappingName = "code";
            this.dataGridTextBoxColumn65.Width = 0;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.txtitemnameSBMC);
            this.groupBox16.Controls.Add(this.txtpeopleSBMC);
            this.groupBox16.Controls.Add(this.txthuimoneySBMC);
            this.groupBox16.Controls.Add(this.txtjieshouSBMC);
            this.groupBox16.Controls.Add(this.txtyuanyinSBMC);
            this.groupBox16.Controls.Add(this.txtnummberSBMC);
            this.groupBox16.Controls.Add(this.label102);
            this.groupBox16.Controls.Add(this.label103);
            this.groupBox16.Controls.Add(this.label104);
            this.groupBox16.Controls.Add(this.label105);
            this.groupBox16.Controls.Add(this.label106);
            this.groupBox16.Controls.Add(this.label107);
            this.groupBox16.Location = new System.Drawing.Point(12, 266);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(788, 80);
            this.groupBox16.TabIndex = 17;
            this.groupBox16.TabStop = false;
            // 
            // txtitemnameSBMC
            // 
            this.txtitemnameSBMC.Location = new System.Drawing.Point(88, 16);
            this.txtitemnameSBMC.Name = "txtitemnameSBMC";
            this.txtitemnameSBMC.ReadOnly = true;
            this.txtitemnameSBMC.Size = new System.Drawing.Size(88, 26);
            this.txtitemnameSBMC.TabIndex = 12;
            // 
            // txtpeopleSBMC
            // 
            this.txtpeopleSBMC.Location = new System.Drawing.Point(288, 48);
            this.txtpeopleSBMC.Name = "txtpeopleSBMC";
            this.txtpeopleSBMC.Size = new System.Drawing.Size(88, 26);
            this.txtpeopleSBMC.TabIndex = 11;
            // 
            // txthuimoneySBMC
            // 
            this.txthuimoneySBMC.Location = new System.Drawing.Point(88, 48);
            this.txthuimoneySBMC.Name = "txthuimoneySBMC";
            this.txthuimoneySBMC.Size = new System.Drawing.Size(88, 26);
            this.txthuimoneySBMC.TabIndex = 10;
            this.txthuimoneySBMC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txthuimoneySBMC_KeyPress);
            // 
            // txtjieshouSBMC
            // 
            this.txtjieshouSBMC.Location = new System.Drawing.Point(680, 16);
            this.txtjieshouSBMC.Name = "txtjieshouSBMC";
            this.txtjieshouSBMC.Size = new System.Drawing.Size(88, 26);
            this.txtjieshouSBMC.TabIndex = 9;
            // 
            // txtyuanyinSBMC
            // 
            this.txtyuanyinSBMC.Location = new System.Drawing.Point(480, 16);
            this.txtyuanyinSBMC.Name = "txtyuanyinSBMC";
            this.txtyuanyinSBMC.Size = new System.Drawing.Size(88, 26);
            this.txtyuanyinSBMC.TabIndex = 8;
            // 
            // txtnummberSBMC
            // 
            this.txtnummberSBMC.Location = new System.Drawing.Point(288, 16);
            this.txtnummberSBMC.Name = "txtnummberSBMC";
            this.txtnummberSBMC.Size = new System.Drawing.Size(88, 26);
            this.txtnummberSBMC.TabIndex = 7;
            this.txtnummberSBMC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtnummberSBMC_KeyPress);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(216, 48);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(72, 23);
            this.label102.TabIndex = 6;
            this.label102.Text = "审 批 人";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(16, 48);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(72, 23);
            this.label103.TabIndex = 5;
            this.label103.Text = "回收金额";
            this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(608, 16);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(72, 23);
            this.label104.TabIndex = 4;
            this.label104.Text = "接收单位";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(408, 16);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(72, 23);
            this.label105.TabIndex = 3;
            this.label105.Text = "卖出原因";
            this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(216, 16);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(72, 23);
            this.label106.TabIndex = 2;
            this.label106.Text = "卖出数量";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(16, 16);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(72, 23);
            this.label107.TabIndex = 0;
            this.label107.Text = "设备名称";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.dtpsaleSBMC);
            this.groupBox17.Controls.Add(this.label108);
            this.groupBox17.Controls.Add(this.button41);
            this.groupBox17.Controls.Add(this.btnAddSBMC);
            this.groupBox17.Controls.Add(this.btnEditSBMC);
            this.groupBox17.Controls.Add(this.btnDeleteSBMC);
            this.groupBox17.Location = new System.Drawing.Point(11, 202);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(789, 64);
            this.groupBox17.TabIndex = 16;
            this.groupBox17.TabStop = false;
            // 
            // dtpsaleSBMC
            // 
            this.dtpsaleSBMC.Location = new System.Drawing.Point(104, 24);
            this.dtpsaleSBMC.Name = "dtpsaleSBMC";
            this.dtpsaleSBMC.Size = new System.Drawing.Size(136, 26);
            this.dtpsaleSBMC.TabIndex = 2;
            this.dtpsaleSBMC.Value = new System.DateTime(2007, 6, 7, 0, 0, 0, 0);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(16, 24);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(72, 23);
            this.label108.TabIndex = 4;
            this.label108.Text = "卖出日期";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button41
            // 
            this.button41.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button41.Location = new System.Drawing.Point(688, 16);
            this.button41.Name = "button41";
            this.button41.Size = new System.Drawing.Size(80, 38);
            this.button41.TabIndex = 13;
            this.button41.Text = "退出";
            // 
            // btnAddSBMC
            // 
            this.btnAddSBMC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSBMC.Location = new System.Drawing.Point(264, 16);
            this.btnAddSBMC.Name = "btnAddSBMC";
            this.btnAddSBMC.Size = new System.Drawing.Size(80, 38);
            this.btnAddSBMC.TabIndex = 10;
            this.btnAddSBMC.Text = "确定";
            this.btnAddSBMC.Click += new System.EventHandler(this.btnAddSBMC_Click);
            // 
            // btnEditSBMC
            // 
            this.btnEditSBMC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditSBMC.Location = new System.Drawing.Point(400, 16);
            this.btnEditSBMC.Name = "btnEditSBMC";
            this.btnEditSBMC.Size = new System.Drawing.Size(80, 38);
            this.btnEditSBMC.TabIndex = 11;
            this.btnEditSBMC.Text = "修改";
            this.btnEditSBMC.Click += new System.EventHandler(this.btnEditSBMC_Click);
            // 
            // btnDeleteSBMC
            // 
            this.btnDeleteSBMC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSBMC.Location = new System.Drawing.Point(544, 16);
            this.btnDeleteSBMC.Name = "btnDeleteSBMC";
            this.btnDeleteSBMC.Size = new System.Drawing.Size(80, 38);
            this.btnDeleteSBMC.TabIndex = 12;
            this.btnDeleteSBMC.Text = "删除";
            this.btnDeleteSBMC.Click += new System.EventHandler(this.btnDeleteSBMC_Click);
            // 
            // tabPage13
            // 
            this.tabPage13.BackColor = System.Drawing.Color.White;
            this.tabPage13.Controls.Add(this.tabControl5);
            this.tabPage13.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(830, 619);
            this.tabPage13.TabIndex = 3;
            this.tabPage13.Text = "耗材管理";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabControl5
            // 
            this.tabControl5.Controls.Add(this.tabPage22);
            this.tabControl5.Controls.Add(this.tabPage23);
            this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl5.Location = new System.Drawing.Point(0, 0);
            this.tabControl5.Name = "tabControl5";
            this.tabControl5.SelectedIndex = 0;
            this.tabControl5.Size = new System.Drawing.Size(830, 619);
            this.tabControl5.TabIndex = 0;
            this.tabControl5.SelectedIndexChanged += new System.EventHandler(this.tabControl5_SelectedIndexChanged);
            // 
            // tabPage22
            // 
            this.tabPage22.BackColor = System.Drawing.Color.White;
            this.tabPage22.Controls.Add(this.gbhaocai);
            this.tabPage22.Location = new System.Drawing.Point(4, 26);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage22.Size = new System.Drawing.Size(822, 589);
            this.tabPage22.TabIndex = 0;
            this.tabPage22.Text = "耗材购买";
            this.tabPage22.UseVisualStyleBackColor = true;
            // 
            // gbhaocai
            // 
            this.gbhaocai.Controls.Add(this.btnhaocaigoumai);
            this.gbhaocai.Controls.Add(this.dghaocai);
            this.gbhaocai.Controls.Add(this.groupBox4);
            this.gbhaocai.Controls.Add(this.dtpdate);
            this.gbhaocai.Controls.Add(this.label28);
            this.gbhaocai.Controls.Add(this.button9);
            this.gbhaocai.Controls.Add(this.button10);
            this.gbhaocai.Controls.Add(this.button11);
            this.gbhaocai.Controls.Add(this.button12);
            this.gbhaocai.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbhaocai.Location = new System.Drawing.Point(6, 6);
            this.gbhaocai.Name = "gbhaocai";
            this.gbhaocai.Size = new System.Drawing.Size(813, 582);
            this.gbhaocai.TabIndex = 31;
            this.gbhaocai.TabStop = false;
            this.gbhaocai.Text = "耗材购买";
            // 
            // btnhaocaigoumai
            // 
            this.btnhaocaigoumai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnhaocaigoumai.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnhaocaigoumai.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnhaocaigoumai.Location = new System.Drawing.Point(549, 15);
            this.btnhaocaigoumai.Name = "btnhaocaigoumai";
            this.btnhaocaigoumai.Size = new System.Drawing.Size(84, 40);
            this.btnhaocaigoumai.TabIndex = 142;
            this.btnhaocaigoumai.Text = "购买记录";
            this.btnhaocaigoumai.UseVisualStyleBackColor = true;
            this.btnhaocaigoumai.Visible = false;
            this.btnhaocaigoumai.Click += new System.EventHandler(this.btnhaocaigoumai_Click);
            // 
            // dghaocai
            // 
            this.dghaocai.BackgroundColor = System.Drawing.Color.White;
            this.dghaocai.CaptionVisible = false;
            this.dghaocai.DataMember = "";
            this.dghaocai.DataSource = this.dthaocai;
            this.dghaocai.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dghaocai.HeaderFont = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dghaocai.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dghaocai.Location = new System.Drawing.Point(8, 152);
            this.dghaocai.Name = "dghaocai";
            this.dghaocai.ReadOnly = true;
            this.dghaocai.RowHeaderWidth = 20;
            this.dghaocai.Size = new System.Drawing.Size(752, 426);
            this.dghaocai.TabIndex = 141;
            this.dghaocai.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.t_haocaiTableStyle1});
            this.dghaocai.CurrentCellChanged += new System.EventHandler(this.dghaocai_CurrentCellChanged);
            this.dghaocai.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dghaocai_Navigate);
            // 
            // t_haocaiTableStyle1
            // 
            this.t_haocaiTableStyle1.DataGrid = this.dghaocai;
            this.t_haocaiTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.goumaidate,
            this.haocaimingchenga,
            this.goumaidanwei,
            this.goumaishuliang,
            this.dataGridTextBoxColumn29,
            this.goumaijine,
            this.xiaoshoudanwei,
            this.jingbanren});
            this.t_haocaiTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.t_haocaiTableStyle1.MappingName = "t_haocai";
            this.t_haocaiTableStyle1.RowHeaderWidth = 20;
            // 
            // goumaidate
            // 
            this.goumaidate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumaidate.Format = "";
            this.goumaidate.FormatInfo = null;
            this.goumaidate.HeaderText = "购买日期";
            this.goumaidate.MappingName = "buydate";
            this.goumaidate.NullText = "-";
            this.goumaidate.Width = 120;
            // 
            // haocaimingchenga
            // 
            this.haocaimingchenga.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.haocaimingchenga.Format = "";
            this.haocaimingchenga.FormatInfo = null;
            this.haocaimingchenga.HeaderText = "耗材名称";
            this.haocaimingchenga.MappingName = "itemname";
            this.haocaimingchenga.NullText = "-";
            this.haocaimingchenga.Width = 99;
            // 
            // goumaidanwei
            // 
            this.goumaidanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumaidanwei.Format = "";
            this.goumaidanwei.FormatInfo = null;
            this.goumaidanwei.HeaderText = "单 位";
            this.goumaidanwei.MappingName = "danwei";
            this.goumaidanwei.NullText = "-";
            this.goumaidanwei.Width = 99;
            // 
            // goumaishuliang
            // 
            this.goumaishuliang.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumaishuliang.Format = "";
            this.goumaishuliang.FormatInfo = null;
            this.goumaishuliang.HeaderText = "数 量";
            this.goumaishuliang.MappingName = "nummber";
            this.goumaishuliang.NullText = "0";
            this.goumaishuliang.Width = 99;
            // 
            // dataGridTextBoxColumn29
            // 
            this.dataGridTextBoxColumn29.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn29.Format = "";
            this.dataGridTextBoxColumn29.FormatInfo = null;
            this.dataGridTextBoxColumn29.HeaderText = "现有数量";
            this.dataGridTextBoxColumn29.MappingName = "nownummber";
            this.dataGridTextBoxColumn29.NullText = "0";
            this.dataGridTextBoxColumn29.Width = 99;
            // 
            // goumaijine
            // 
            this.goumaijine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.goumaijine.Format = "";
            this.goumaijine.FormatInfo = null;
            this.goumaijine.HeaderText = "花费金额";
            this.goumaijine.NullText = "-";
            this.goumaijine.Width = 99;
            // 
            // xiaoshoudanwei
            // 
            this.xiaoshoudanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.xiaoshoudanwei.Format = "";
            this.xiaoshoudanwei.FormatInfo = null;
            this.xiaoshoudanwei.HeaderText = "销售单位";
            this.xiaoshoudanwei.MappingName = "salepeople";
            this.xiaoshoudanwei.NullText = "-";
            this.xiaoshoudanwei.Width = 99;
            // 
            // jingbanren
            // 
            this.jingbanren.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.jingbanren.Format = "";
            this.jingbanren.FormatInfo = null;
            this.jingbanren.HeaderText = "经办人";
            this.jingbanren.MappingName = "people";
            this.jingbanren.NullText = "-";
            this.jingbanren.Width = 113;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtDanwei);
            this.groupBox4.Controls.Add(this.cbbhaocai);
            this.groupBox4.Controls.Add(this.txthaocaipeople);
            this.groupBox4.Controls.Add(this.txtXiaoshouDanwei);
            this.groupBox4.Controls.Add(this.txthaocaimoney);
            this.groupBox4.Controls.Add(this.txthaocainummber);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(8, 56);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(752, 88);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            // 
            // txtDanwei
            // 
            this.txtDanwei.Items.AddRange(new object[] {
            "桶",
            "件",
            "卷",
            "元",
            "个",
            "张"});
            this.txtDanwei.Location = new System.Drawing.Point(352, 16);
            this.txtDanwei.Name = "txtDanwei";
            this.txtDanwei.Size = new System.Drawing.Size(112, 24);
            this.txtDanwei.TabIndex = 3;
            this.txtDanwei.Text = "桶";
            // 
            // cbbhaocai
            // 
            this.cbbhaocai.Items.AddRange(new object[] {
            "四氯乙烯",
            "石油",
            "衣架",
            "裤夹",
            "手提袋",
            "罩衣袋",
            "条码纸",
            "标签纸",
            "装订针"});
            this.cbbhaocai.Location = new System.Drawing.Point(88, 16);
            this.cbbhaocai.Name = "cbbhaocai";
            this.cbbhaocai.Size = new System.Drawing.Size(128, 24);
            this.cbbhaocai.TabIndex = 2;
            this.cbbhaocai.Text = "请选择或输入";
            // 
            // txthaocaipeople
            // 
            this.txthaocaipeople.Location = new System.Drawing.Point(624, 53);
            this.txthaocaipeople.Name = "txthaocaipeople";
            this.txthaocaipeople.Size = new System.Drawing.Size(112, 26);
            this.txthaocaipeople.TabIndex = 7;
            // 
            // txtXiaoshouDanwei
            // 
            this.txtXiaoshouDanwei.Location = new System.Drawing.Point(88, 53);
            this.txtXiaoshouDanwei.Name = "txtXiaoshouDanwei";
            this.txtXiaoshouDanwei.Size = new System.Drawing.Size(128, 26);
            this.txtXiaoshouDanwei.TabIndex = 5;
            // 
            // txthaocaimoney
            // 
            this.txthaocaimoney.Location = new System.Drawing.Point(352, 53);
            this.txthaocaimoney.Name = "txthaocaimoney";
            this.txthaocaimoney.Size = new System.Drawing.Size(112, 26);
            this.txthaocaimoney.TabIndex = 6;
            // 
            // txthaocainummber
            // 
            this.txthaocainummber.Location = new System.Drawing.Point(624, 14);
            this.txthaocainummber.Name = "txthaocainummber";
            this.txthaocainummber.Size = new System.Drawing.Size(112, 26);
            this.txthaocainummber.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(552, 56);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 23);
            this.label29.TabIndex = 5;
            this.label29.Text = "经办人";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(16, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(72, 23);
            this.label30.TabIndex = 4;
            this.label30.Text = "销售单位";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(272, 56);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 23);
            this.label31.TabIndex = 3;
            this.label31.Text = "金   额";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(552, 17);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 23);
            this.label32.TabIndex = 2;
            this.label32.Text = "数   量";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(272, 17);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 23);
            this.label33.TabIndex = 1;
            this.label33.Text = "单   位";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(16, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 23);
            this.label34.TabIndex = 0;
            this.label34.Text = "名   称";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpdate
            // 
            this.dtpdate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpdate.Location = new System.Drawing.Point(136, 24);
            this.dtpdate.Name = "dtpdate";
            this.dtpdate.Size = new System.Drawing.Size(136, 26);
            this.dtpdate.TabIndex = 1;
            this.dtpdate.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(39, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 23);
            this.label28.TabIndex = 15;
            this.label28.Text = "购买日期";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button9
            // 
            this.button9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button9.BackgroundImage")));
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button9.Location = new System.Drawing.Point(549, 15);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 40);
            this.button9.TabIndex = 11;
            this.button9.Visible = false;
            // 
            // button10
            // 
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button10.Location = new System.Drawing.Point(296, 15);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 40);
            this.button10.TabIndex = 8;
            this.button10.Text = "添加";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button11.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button11.Location = new System.Drawing.Point(384, 15);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 40);
            this.button11.TabIndex = 9;
            this.button11.Text = "修改";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button12.Location = new System.Drawing.Point(468, 15);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 40);
            this.button12.TabIndex = 10;
            this.button12.Text = "删除";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // tabPage23
            // 
            this.tabPage23.BackColor = System.Drawing.Color.White;
            this.tabPage23.Controls.Add(this.label132);
            this.tabPage23.Controls.Add(this.button42);
            this.tabPage23.Controls.Add(this.button2HCLQ);
            this.tabPage23.Controls.Add(this.button1HCLQ);
            this.tabPage23.Controls.Add(this.groupBox12);
            this.tabPage23.Controls.Add(this.groupBox13);
            this.tabPage23.Controls.Add(this.txtpeopleHCLQ);
            this.tabPage23.Controls.Add(this.txtremarkHCLQ);
            this.tabPage23.Controls.Add(this.txtlingqunummberHCLQ);
            this.tabPage23.Controls.Add(this.label86);
            this.tabPage23.Controls.Add(this.label87);
            this.tabPage23.Controls.Add(this.lblnummberHCLQ);
            this.tabPage23.Controls.Add(this.label88);
            this.tabPage23.Controls.Add(this.label89);
            this.tabPage23.Controls.Add(this.button43);
            this.tabPage23.Controls.Add(this.btnaddHCLQ);
            this.tabPage23.Controls.Add(this.label90);
            this.tabPage23.Controls.Add(this.label91);
            this.tabPage23.Controls.Add(this.groupBox14);
            this.tabPage23.Location = new System.Drawing.Point(4, 22);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage23.Size = new System.Drawing.Size(822, 590);
            this.tabPage23.TabIndex = 1;
            this.tabPage23.Text = "耗材领取";
            this.tabPage23.UseVisualStyleBackColor = true;
            // 
            // label132
            // 
            this.label132.BackColor = System.Drawing.Color.Transparent;
            this.label132.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label132.ForeColor = System.Drawing.Color.Red;
            this.label132.Location = new System.Drawing.Point(12, 540);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(787, 44);
            this.label132.TabIndex = 58;
            this.label132.Text = "选择耗材名称点查询查出耗材信息，点击耗材信息，输入领取人、领取数量、备注信息点确定。\r\n修改领取信息：在领取耗材框中点击耗材信息，修改好后点修改。\r\n删除领取信息：在领取耗材框中点击耗材信息，点删除。";
            // 
            // button42
            // 
            this.button42.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.button42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button42.Location = new System.Drawing.Point(734, -93);
            this.button42.Name = "button42";
            this.button42.Size = new System.Drawing.Size(32, 96);
            this.button42.TabIndex = 55;
            this.button42.Text = "操作说明";
            this.button42.UseVisualStyleBackColor = false;
            this.button42.Visible = false;
            // 
            // button2HCLQ
            // 
            this.button2HCLQ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2HCLQ.Location = new System.Drawing.Point(502, 275);
            this.button2HCLQ.Name = "button2HCLQ";
            this.button2HCLQ.Size = new System.Drawing.Size(75, 38);
            this.button2HCLQ.TabIndex = 54;
            this.button2HCLQ.Text = "删除";
            this.button2HCLQ.Click += new System.EventHandler(this.button2HCLQ_Click);
            // 
            // button1HCLQ
            // 
            this.button1HCLQ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1HCLQ.Location = new System.Drawing.Point(678, 235);
            this.button1HCLQ.Name = "button1HCLQ";
            this.button1HCLQ.Size = new System.Drawing.Size(75, 38);
            this.button1HCLQ.TabIndex = 53;
            this.button1HCLQ.Text = "修改";
            this.button1HCLQ.Click += new System.EventHandler(this.button1HCLQ_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.BackColor = System.Drawing.Color.Transparent;
            this.groupBox12.Controls.Add(this.dataGrid2HCLQ);
            this.groupBox12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox12.Location = new System.Drawing.Point(6, 315);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(792, 222);
            this.groupBox12.TabIndex = 52;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "领取耗材";
            // 
            // dataGrid2HCLQ
            // 
            this.dataGrid2HCLQ.AllowSorting = false;
            this.dataGrid2HCLQ.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid2HCLQ.CaptionVisible = false;
            this.dataGrid2HCLQ.DataMember = "t_haocai_lingqu";
            this.dataGrid2HCLQ.DataSource = this.dshaocailingqu;
            this.dataGrid2HCLQ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid2HCLQ.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid2HCLQ.Location = new System.Drawing.Point(8, 16);
            this.dataGrid2HCLQ.Name = "dataGrid2HCLQ";
            this.dataGrid2HCLQ.ReadOnly = true;
            this.dataGrid2HCLQ.RowHeaderWidth = 30;
            this.dataGrid2HCLQ.Size = new System.Drawing.Size(776, 200);
            this.dataGrid2HCLQ.TabIndex = 0;
            this.dataGrid2HCLQ.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle5});
            this.dataGrid2HCLQ.CurrentCellChanged += new System.EventHandler(this.dataGrid2HCLQ_CurrentCellChanged);
            this.dataGrid2HCLQ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid2HCLQ_MouseDown);
            // 
            // dshaocailingqu
            // 
            this.dshaocailingqu.DataSetName = "NewDataSet";
            this.dshaocailingqu.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable6});
            // 
            // dataTable6
            // 
            this.dataTable6.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn160,
            this.dataColumn161,
            this.dataColumn162,
            this.dataColumn163,
            this.dataColumn164,
            this.dataColumn165,
            this.dataColumn166,
            this.dataColumn167,
            this.dataColumn168,
            this.dataColumn169});
            this.dataTable6.TableName = "t_haocai_lingqu";
            // 
            // dataColumn160
            // 
            this.dataColumn160.ColumnName = "id";
            // 
            // dataColumn161
            // 
            this.dataColumn161.ColumnName = "code";
            // 
            // dataColumn162
            // 
            this.dataColumn162.ColumnName = "lingdate";
            // 
            // dataColumn163
            // 
            this.dataColumn163.ColumnName = "name";
            // 
            // dataColumn164
            // 
            this.dataColumn164.ColumnName = "itemname";
            // 
            // dataColumn165
            // 
            this.dataColumn165.ColumnName = "danwei";
            // 
            // dataColumn166
            // 
            this.dataColumn166.ColumnName = "lingnummber";
            // 
            // dataColumn167
            // 
            this.dataColumn167.ColumnName = "people";
            // 
            // dataColumn168
            // 
            this.dataColumn168.ColumnName = "remark";
            // 
            // dataColumn169
            // 
            this.dataColumn169.ColumnName = "dianming";
            // 
            // dataGridTableStyle5
            // 
            this.dataGridTableStyle5.DataGrid = this.dataGrid2HCLQ;
            this.dataGridTableStyle5.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn35,
            this.dataGridTextBoxColumn36,
            this.dataGridTextBoxColumn37,
            this.dataGridTextBoxColumn38,
            this.dataGridTextBoxColumn39,
            this.dataGridTextBoxColumn40,
            this.dataGridTextBoxColumn41,
            this.dataGridTextBoxColumn42,
            this.dataGridTextBoxColumn43});
            this.dataGridTableStyle5.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle5.MappingName = "t_haocai_lingqu";
            this.dataGridTableStyle5.RowHeaderWidth = 30;
            // 
            // dataGridTextBoxColumn35
            // 
            this.dataGridTextBoxColumn35.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn35.Format = "";
            this.dataGridTextBoxColumn35.FormatInfo = null;
            this.dataGridTextBoxColumn35.HeaderText = "领取日期";
            this.dataGridTextBoxColumn35.MappingName = "lingdate";
            this.dataGridTextBoxColumn35.Width = 120;
            // 
            // dataGridTextBoxColumn36
            // 
            this.dataGridTextBoxColumn36.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn36.Format = "";
            this.dataGridTextBoxColumn36.FormatInfo = null;
            this.dataGridTextBoxColumn36.HeaderText = "领取人";
            this.dataGridTextBoxColumn36.MappingName = "name";
            this.dataGridTextBoxColumn36.Width = 110;
            // 
            // dataGridTextBoxColumn37
            // 
            this.dataGridTextBoxColumn37.Format = "";
            this.dataGridTextBoxColumn37.FormatInfo = null;
            this.dataGridTextBoxColumn37.HeaderText = "耗材名称";
            this.dataGridTextBoxColumn37.MappingName = "itemname";
            this.dataGridTextBoxColumn37.Width = 110;
            // 
            // dataGridTextBoxColumn38
            // 
            this.dataGridTextBoxColumn38.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn38.Format = "";
            this.dataGridTextBoxColumn38.FormatInfo = null;
            this.dataGridTextBoxColumn38.HeaderText = "单  位";
            this.dataGridTextBoxColumn38.MappingName = "danwei";
            this.dataGridTextBoxColumn38.Width = 110;
            // 
            // dataGridTextBoxColumn39
            // 
            this.dataGridTextBoxColumn39.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn39.Format = "";
            this.dataGridTextBoxColumn39.FormatInfo = null;
            this.dataGridTextBoxColumn39.HeaderText = "领取数量";
            this.dataGridTextBoxColumn39.MappingName = "lingnummber";
            this.dataGridTextBoxColumn39.Width = 110;
            // 
            // dataGridTextBoxColumn40
            // 
            this.dataGridTextBoxColumn40.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn40.Format = "";
            this.dataGridTextBoxColumn40.FormatInfo = null;
            this.dataGridTextBoxColumn40.HeaderText = "经办人";
            this.dataGridTextBoxColumn40.MappingName = "people";
            this.dataGridTextBoxColumn40.Width = 110;
            // 
            // dataGridTextBoxColumn41
            // 
            this.dataGridTextBoxColumn41.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn41.Format = "";
            this.dataGridTextBoxColumn41.FormatInfo = null;
            this.dataGridTextBoxColumn41.HeaderText = "备注信息";
            this.dataGridTextBoxColumn41.MappingName = "remark";
            this.dataGridTextBoxColumn41.Width = 120;
            // 
            // dataGridTextBoxColumn42
            // 
            this.dataGridTextBoxColumn42.Format = "";
            this.dataGridTextBoxColumn42.FormatInfo = null;
            this.dataGridTextBoxColumn42.MappingName = "id";
            this.dataGridTextBoxColumn42.Width = 0;
            // 
            // dataGridTextBoxColumn43
            // 
            this.dataGridTextBoxColumn43.Format = "";
            this.dataGridTextBoxColumn43.FormatInfo = null;
            this.dataGridTextBoxColumn43.MappingName = "code";
            this.dataGridTextBoxColumn43.Width = 0;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dataGrid1HCLQ);
            this.groupBox13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox13.Location = new System.Drawing.Point(6, 51);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(792, 184);
            this.groupBox13.TabIndex = 51;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "现有耗材";
            // 
            // dataGrid1HCLQ
            // 
            this.dataGrid1HCLQ.AllowSorting = false;
            this.dataGrid1HCLQ.BackColor = System.Drawing.Color.White;
            this.dataGrid1HCLQ.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1HCLQ.CaptionVisible = false;
            this.dataGrid1HCLQ.DataMember = "t_haocai";
            this.dataGrid1HCLQ.DataSource = this.dshaocai;
            this.dataGrid1HCLQ.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1HCLQ.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGrid1HCLQ.Location = new System.Drawing.Point(8, 16);
            this.dataGrid1HCLQ.Name = "dataGrid1HCLQ";
            this.dataGrid1HCLQ.ReadOnly = true;
            this.dataGrid1HCLQ.RowHeaderWidth = 30;
            this.dataGrid1HCLQ.Size = new System.Drawing.Size(776, 168);
            this.dataGrid1HCLQ.TabIndex = 0;
            this.dataGrid1HCLQ.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle4});
            this.dataGrid1HCLQ.CurrentCellChanged += new System.EventHandler(this.dataGrid1HCLQ_CurrentCellChanged);
            // 
            // dataGridTableStyle4
            // 
            this.dataGridTableStyle4.DataGrid = this.dataGrid1HCLQ;
            this.dataGridTableStyle4.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn25,
            this.dataGridTextBoxColumn26,
            this.dataGridTextBoxColumn27,
            this.dataGridTextBoxColumn28,
            this.dataGridTextBoxColumn31,
            this.dataGridTextBoxColumn32,
            this.dataGridTextBoxColumn33,
            this.dataGridTextBoxColumn34});
            this.dataGridTableStyle4.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle4.MappingName = "t_haocai";
            this.dataGridTableStyle4.RowHeaderWidth = 30;
            // 
            // dataGridTextBoxColumn25
            // 
            this.dataGridTextBoxColumn25.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn25.Format = "";
            this.dataGridTextBoxColumn25.FormatInfo = null;
            this.dataGridTextBoxColumn25.HeaderText = "购买日期";
            this.dataGridTextBoxColumn25.MappingName = "buydate";
            this.dataGridTextBoxColumn25.Width = 120;
            // 
            // dataGridTextBoxColumn26
            // 
            this.dataGridTextBoxColumn26.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn26.Format = "";
            this.dataGridTextBoxColumn26.FormatInfo = null;
            this.dataGridTextBoxColumn26.HeaderText = "耗材名称";
            this.dataGridTextBoxColumn26.MappingName = "itemname";
            this.dataGridTextBoxColumn26.Width = 110;
            // 
            // dataGridTextBoxColumn27
            // 
            this.dataGridTextBoxColumn27.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn27.Format = "";
            this.dataGridTextBoxColumn27.FormatInfo = null;
            this.dataGridTextBoxColumn27.HeaderText = "单  位";
            this.dataGridTextBoxColumn27.MappingName = "danwei";
            this.dataGridTextBoxColumn27.Width = 110;
            // 
            // dataGridTextBoxColumn28
            // 
            this.dataGridTextBoxColumn28.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn28.Format = "";
            this.dataGridTextBoxColumn28.FormatInfo = null;
            this.dataGridTextBoxColumn28.HeaderText = "购买数量";
            this.dataGridTextBoxColumn28.MappingName = "nummber";
            this.dataGridTextBoxColumn28.Width = 110;
            // 
            // dataGridTextBoxColumn31
            // 
            this.dataGridTextBoxColumn31.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn31.Format = "";
            this.dataGridTextBoxColumn31.FormatInfo = null;
            this.dataGridTextBoxColumn31.HeaderText = "现有数量";
            this.dataGridTextBoxColumn31.MappingName = "nownummber";
        }
}
}
