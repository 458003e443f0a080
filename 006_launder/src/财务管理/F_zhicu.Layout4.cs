/*
 * Lays out the form's tool-loss, equipment purchase, repair and loss tabs, tying grid columns to
 * data columns by mapping name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;   //access
using System.Data.Sql;

namespace launder.财务管理
{
	public partial class F_zhicu : System.Windows.Forms.Form
	{
		#region 设备报损
		/// <summary>
		/// Only sets properties on existing fields, so every control must already be constructed
		/// before this runs.
		/// </summary>
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_zhicu));
			this.dataGridTextBoxColumn127.Width = 120;
			this.dataGridTextBoxColumn128.Format = "";
			this.dataGridTextBoxColumn128.FormatInfo = null;
			this.dataGridTextBoxColumn128.MappingName = "id";
			this.dataGridTextBoxColumn128.Width = 0;
			this.dataGridTextBoxColumn129.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn129.Format = "";
			this.dataGridTextBoxColumn129.FormatInfo = null;
			this.dataGridTextBoxColumn129.HeaderText = "工具名称";
			this.dataGridTextBoxColumn129.MappingName = "itemname";
			this.dataGridTextBoxColumn129.Width = 110;
			this.dataGridTextBoxColumn130.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn130.Format = "";
			this.dataGridTextBoxColumn130.FormatInfo = null;
			this.dataGridTextBoxColumn130.HeaderText = "损失数量";
			this.dataGridTextBoxColumn130.MappingName = "nummber";
			this.dataGridTextBoxColumn130.Width = 110;
			this.dataGridTextBoxColumn131.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn131.Format = "";
			this.dataGridTextBoxColumn131.FormatInfo = null;
			this.dataGridTextBoxColumn131.HeaderText = "损失原因";
			this.dataGridTextBoxColumn131.MappingName = "yuanyin";
			this.dataGridTextBoxColumn131.Width = 110;
			this.dataGridTextBoxColumn132.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn132.Format = "";
			this.dataGridTextBoxColumn132.FormatInfo = null;
			this.dataGridTextBoxColumn132.HeaderText = "部  门";
			this.dataGridTextBoxColumn132.MappingName = "bumen";
			this.dataGridTextBoxColumn132.Width = 110;
			this.dataGridTextBoxColumn133.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn133.Format = "";
			this.dataGridTextBoxColumn133.FormatInfo = null;
			this.dataGridTextBoxColumn133.HeaderText = "员工名字";
			this.dataGridTextBoxColumn133.MappingName = "yuangong";
			this.dataGridTextBoxColumn133.Width = 110;
			this.dataGridTextBoxColumn134.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn134.Format = "";
			this.dataGridTextBoxColumn134.FormatInfo = null;
			this.dataGridTextBoxColumn134.HeaderText = "赔偿金额";
			this.dataGridTextBoxColumn134.MappingName = "peimoney";
			this.dataGridTextBoxColumn134.Width = 110;
			this.dataGridTextBoxColumn135.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn135.Format = "";
			this.dataGridTextBoxColumn135.FormatInfo = null;
			this.dataGridTextBoxColumn135.HeaderText = "审批人";
			this.dataGridTextBoxColumn135.MappingName = "people";
			this.dataGridTextBoxColumn135.Width = 110;
			this.groupBox23.Controls.Add(this.btngongjubaosun);
			this.groupBox23.Controls.Add(this.button5GHBS);
			this.groupBox23.Controls.Add(this.cbbnameGJBS);
			this.groupBox23.Controls.Add(this.label120);
			this.groupBox23.Location = new System.Drawing.Point(3, 3);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(792, 64);
			this.groupBox23.TabIndex = 6;
			this.groupBox23.TabStop = false;

			this.btngongjubaosun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btngongjubaosun.ForeColor = System.Drawing.SystemColors.Highlight;
			this.btngongjubaosun.Location = new System.Drawing.Point(411, 16);
			this.btngongjubaosun.Name = "btngongjubaosun";
			this.btngongjubaosun.Size = new System.Drawing.Size(82, 40);
			this.btngongjubaosun.TabIndex = 15;
			this.btngongjubaosun.Text = "报损记录";
			this.btngongjubaosun.UseVisualStyleBackColor = true;
			this.btngongjubaosun.Click += new System.EventHandler(this.btngongjubaosun_Click);
			
			this.button5GHBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button5GHBS.Location = new System.Drawing.Point(256, 16);
			this.button5GHBS.Name = "button5GHBS";
			this.button5GHBS.Size = new System.Drawing.Size(75, 40);
			this.button5GHBS.TabIndex = 14;
			this.button5GHBS.Text = "查询";
			this.button5GHBS.Click += new System.EventHandler(this.button5GHBS_Click);
			// 
			// cbbnameGJBS
			// 
			this.cbbnameGJBS.Location = new System.Drawing.Point(88, 24);
			this.cbbnameGJBS.Name = "cbbnameGJBS";
			this.cbbnameGJBS.Size = new System.Drawing.Size(96, 24);
			this.cbbnameGJBS.TabIndex = 8;
			// 
			// label120
			// 
			this.label120.Location = new System.Drawing.Point(8, 24);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(72, 23);
			this.label120.TabIndex = 0;
			this.label120.Text = "工具名称";
			this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.txtItemNameGJBS);
			this.groupBox24.Controls.Add(this.label121);
			this.groupBox24.Controls.Add(this.button52);
			this.groupBox24.Controls.Add(this.button3GJBS);
			this.groupBox24.Controls.Add(this.button2GHBS);
			this.groupBox24.Controls.Add(this.button1GJBS);
			this.groupBox24.Controls.Add(this.dateTimePicker1GJBS);
			this.groupBox24.Controls.Add(this.label122);
			this.groupBox24.Controls.Add(this.txtpeopleGJBS);
			this.groupBox24.Controls.Add(this.label123);
			this.groupBox24.Controls.Add(this.txtmoneyGJBS);
			this.groupBox24.Controls.Add(this.txtnummberGJBS);
			this.groupBox24.Controls.Add(this.cbbfangshiGJBS);
			this.groupBox24.Controls.Add(this.txtyuanyinGJBS);
			this.groupBox24.Controls.Add(this.txtbumenGJBS);
			this.groupBox24.Controls.Add(this.label124);
			this.groupBox24.Controls.Add(this.label125);
			this.groupBox24.Controls.Add(this.label126);
			this.groupBox24.Controls.Add(this.label127);
			this.groupBox24.Controls.Add(this.label128);
			this.groupBox24.Controls.Add(this.txtyuangongGJBS);
			this.groupBox24.Controls.Add(this.label129);
			this.groupBox24.Location = new System.Drawing.Point(3, 243);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(792, 136);
			this.groupBox24.TabIndex = 5;
			this.groupBox24.TabStop = false;
			// 
			// txtItemNameGJBS
			// 
			this.txtItemNameGJBS.Location = new System.Drawing.Point(96, 64);
			this.txtItemNameGJBS.Name = "txtItemNameGJBS";
			this.txtItemNameGJBS.ReadOnly = true;
			this.txtItemNameGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtItemNameGJBS.TabIndex = 15;
			// 
			// label121
			// 
			this.label121.Location = new System.Drawing.Point(16, 64);
			this.label121.Name = "label121";
			this.label121.Size = new System.Drawing.Size(72, 23);
			this.label121.TabIndex = 14;
			this.label121.Text = "工具名称";
			this.label121.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button52
			// 
			this.button52.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button52.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button52.Location = new System.Drawing.Point(664, 16);
			this.button52.Name = "button52";
			this.button52.Size = new System.Drawing.Size(75, 40);
			this.button52.TabIndex = 5;
			this.button52.Text = "退出";
			// 
			// button3GJBS
			// 
			this.button3GJBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button3GJBS.Location = new System.Drawing.Point(536, 16);
			this.button3GJBS.Name = "button3GJBS";
			this.button3GJBS.Size = new System.Drawing.Size(75, 40);
			this.button3GJBS.TabIndex = 4;
			this.button3GJBS.Text = "删除";
			this.button3GJBS.Click += new System.EventHandler(this.button3GJBS_Click);
			// 
			// button2GHBS
			// 
			this.button2GHBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button2GHBS.Location = new System.Drawing.Point(392, 16);
			this.button2GHBS.Name = "button2GHBS";
			this.button2GHBS.Size = new System.Drawing.Size(75, 40);
			this.button2GHBS.TabIndex = 3;
			this.button2GHBS.Text = "修改";
			this.button2GHBS.Click += new System.EventHandler(this.button2GHBS_Click);
			// 
			// button1GJBS
			// 
			this.button1GJBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1GJBS.Location = new System.Drawing.Point(264, 16);
			this.button1GJBS.Name = "button1GJBS";
			this.button1GJBS.Size = new System.Drawing.Size(75, 40);
			this.button1GJBS.TabIndex = 2;
			this.button1GJBS.Text = "确定";
			this.button1GJBS.Click += new System.EventHandler(this.button1GJBS_Click);
			// 
			// dateTimePicker1GJBS
			// 
			this.dateTimePicker1GJBS.Location = new System.Drawing.Point(96, 24);
			this.dateTimePicker1GJBS.Name = "dateTimePicker1GJBS";
			this.dateTimePicker1GJBS.Size = new System.Drawing.Size(136, 26);
			this.dateTimePicker1GJBS.TabIndex = 1;
			this.dateTimePicker1GJBS.Value = new System.DateTime(2007, 6, 23, 0, 0, 0, 0);
			// 
			// label122
			// 
			this.label122.Location = new System.Drawing.Point(8, 24);
			this.label122.Name = "label122";
			this.label122.Size = new System.Drawing.Size(80, 23);
			this.label122.TabIndex = 0;
			this.label122.Text = "损失日期";
			this.label122.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtpeopleGJBS
			// 
			this.txtpeopleGJBS.Location = new System.Drawing.Point(664, 104);
			this.txtpeopleGJBS.Name = "txtpeopleGJBS";
			this.txtpeopleGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtpeopleGJBS.TabIndex = 12;
			// 
			// label123
			// 
			this.label123.Location = new System.Drawing.Point(208, 64);
			this.label123.Name = "label123";
			this.label123.Size = new System.Drawing.Size(72, 23);
			this.label123.TabIndex = 1;
			this.label123.Text = "损失数量";
			this.label123.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtmoneyGJBS
			// 
			this.txtmoneyGJBS.Location = new System.Drawing.Point(488, 104);
			this.txtmoneyGJBS.Name = "txtmoneyGJBS";
			this.txtmoneyGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtmoneyGJBS.TabIndex = 11;
			this.txtmoneyGJBS.Text = "0";
			// 
			// txtnummberGJBS
			// 
			this.txtnummberGJBS.Location = new System.Drawing.Point(288, 64);
			this.txtnummberGJBS.Name = "txtnummberGJBS";
			this.txtnummberGJBS.Size = new System.Drawing.Size(96, 26);
			this.txtnummberGJBS.TabIndex = 2;
			this.txtnummberGJBS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtnummberGJBS_KeyPress);
			// 
			// cbbfangshiGJBS
			// 
			this.cbbfangshiGJBS.Items.AddRange(new object[] {
														"赔偿",
														"不赔偿"});
			this.cbbfangshiGJBS.Location = new System.Drawing.Point(288, 104);
			this.cbbfangshiGJBS.Name = "cbbfangshiGJBS";
			this.cbbfangshiGJBS.Size = new System.Drawing.Size(96, 24);
			this.cbbfangshiGJBS.TabIndex = 13;
			this.cbbfangshiGJBS.Text = "赔偿";
			// 
			// txtyuanyinGJBS
			// 
			this.txtyuanyinGJBS.Location = new System.Drawing.Point(488, 64);
			this.txtyuanyinGJBS.Name = "txtyuanyinGJBS";
			this.txtyuanyinGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtyuanyinGJBS.TabIndex = 3;
			// 
			// txtbumenGJBS
			// 
			this.txtbumenGJBS.Location = new System.Drawing.Point(664, 64);
			this.txtbumenGJBS.Name = "txtbumenGJBS";
			this.txtbumenGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtbumenGJBS.TabIndex = 3;
			// 
			// label124
			// 
			this.label124.Location = new System.Drawing.Point(600, 104);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(56, 23);
			this.label124.TabIndex = 7;
			this.label124.Text = "审批人";
			this.label124.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label125
			// 
			this.label125.Location = new System.Drawing.Point(408, 104);
			this.label125.Name = "label125";
			this.label125.Size = new System.Drawing.Size(72, 23);
			this.label125.TabIndex = 6;
			this.label125.Text = "赔付金额";
			this.label125.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label126
			// 
			this.label126.Location = new System.Drawing.Point(208, 104);
			this.label126.Name = "label126";
			this.label126.Size = new System.Drawing.Size(72, 23);
			this.label126.TabIndex = 5;
			this.label126.Text = "处理方式";
			this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label127
			// 
			this.label127.Location = new System.Drawing.Point(600, 64);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(56, 23);
			this.label127.TabIndex = 3;
			this.label127.Text = "部  门";
			this.label127.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label128
			// 
			this.label128.Location = new System.Drawing.Point(408, 64);
			this.label128.Name = "label128";
			this.label128.Size = new System.Drawing.Size(72, 23);
			this.label128.TabIndex = 2;
			this.label128.Text = "损失原因";
			this.label128.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtyuangongGJBS
			// 
			this.txtyuangongGJBS.Location = new System.Drawing.Point(96, 104);
			this.txtyuangongGJBS.Name = "txtyuangongGJBS";
			this.txtyuangongGJBS.Size = new System.Drawing.Size(88, 26);
			this.txtyuangongGJBS.TabIndex = 9;
			// 
			// label129
			// 
			this.label129.Location = new System.Drawing.Point(16, 104);
			this.label129.Name = "label129";
			this.label129.Size = new System.Drawing.Size(72, 23);
			this.label129.TabIndex = 4;
			this.label129.Text = "员   工";
			this.label129.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage12
			// 
			this.tabPage12.BackColor = System.Drawing.Color.White;
			this.tabPage12.Controls.Add(this.tabControl4);
			this.tabPage12.ForeColor = System.Drawing.SystemColors.Highlight;
			this.tabPage12.Location = new System.Drawing.Point(4, 26);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Size = new System.Drawing.Size(830, 615);
			this.tabPage12.TabIndex = 2;
			this.tabPage12.Text = "设备管理";
			this.tabPage12.UseVisualStyleBackColor = true;
			// 
			// tabControl4
			// 
			this.tabControl4.Controls.Add(this.tabPage18);
			this.tabControl4.Controls.Add(this.tabPage19);
			this.tabControl4.Controls.Add(this.tabPage20);
			this.tabControl4.Controls.Add(this.tabPage21);
			this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl4.Location = new System.Drawing.Point(0, 0);
			this.tabControl4.Name = "tabControl4";
			this.tabControl4.SelectedIndex = 0;
			this.tabControl4.Size = new System.Drawing.Size(830, 615);
			this.tabControl4.TabIndex = 0;
			this.tabControl4.SelectedIndexChanged += new System.EventHandler(this.tabControl4_SelectedIndexChanged);
			// 
			// tabPage18
			// 
			this.tabPage18.BackColor = System.Drawing.Color.White;
			this.tabPage18.Controls.Add(this.gbshebei);
			this.tabPage18.Location = new System.Drawing.Point(4, 26);
			this.tabPage18.Name = "tabPage18";
			this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage18.Size = new System.Drawing.Size(822, 585);
			this.tabPage18.TabIndex = 0;
			this.tabPage18.Text = "设备购买";
			this.tabPage18.UseVisualStyleBackColor = true;
			// 
			// gbshebei
			// 
			this.gbshebei.Controls.Add(this.btnshebeigoumai);
			this.gbshebei.Controls.Add(this.dgshebei);
			this.gbshebei.Controls.Add(this.groupBox5);
			this.gbshebei.Controls.Add(this.dtpshebei);
			this.gbshebei.Controls.Add(this.label42);
			this.gbshebei.Controls.Add(this.button17);
			this.gbshebei.Controls.Add(this.button18);
			this.gbshebei.Controls.Add(this.button19);
			this.gbshebei.Controls.Add(this.button20);
			this.gbshebei.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.gbshebei.Location = new System.Drawing.Point(3, 6);
			this.gbshebei.Name = "gbshebei";
			this.gbshebei.Size = new System.Drawing.Size(813, 575);
			this.gbshebei.TabIndex = 16;
			this.gbshebei.TabStop = false;
			this.gbshebei.Text = "设备购买";
			// 
			// btnshebeigoumai
			// 
			this.btnshebeigoumai.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnshebeigoumai.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnshebeigoumai.ForeColor = System.Drawing.SystemColors.Highlight;
			this.btnshebeigoumai.Location = new System.Drawing.Point(547, 15);
			this.btnshebeigoumai.Name = "btnshebeigoumai";
			this.btnshebeigoumai.Size = new System.Drawing.Size(84, 40);
			this.btnshebeigoumai.TabIndex = 147;
			this.btnshebeigoumai.Text = "购买记录";
			this.btnshebeigoumai.UseVisualStyleBackColor = true;
			this.btnshebeigoumai.Click += new System.EventHandler(this.btnshebeigoumai_Click);
			// 
			// dgshebei
			// 
			this.dgshebei.BackgroundColor = System.Drawing.Color.White;
			this.dgshebei.CaptionFont = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgshebei.CaptionVisible = false;
			this.dgshebei.DataMember = "";
			this.dgshebei.DataSource = this.dtshebei;
			this.dgshebei.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgshebei.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgshebei.Location = new System.Drawing.Point(8, 144);
			this.dgshebei.Name = "dgshebei";
			this.dgshebei.ReadOnly = true;
			this.dgshebei.RowHeaderWidth = 20;
			this.dgshebei.Size = new System.Drawing.Size(754, 425);
			this.dgshebei.TabIndex = 146;
			this.dgshebei.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.t_shebeiableStyle1});
			this.dgshebei.CurrentCellChanged += new System.EventHandler(this.dgshebei_CurrentCellChanged);
			// 
			// t_shebeiableStyle1
			// 
			this.t_shebeiableStyle1.DataGrid = this.dgshebei;
			this.t_shebeiableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.shebeiriqi,
																													this.shebeiname,
																													this.shebendanwei,
																													this.shebeishul,
																													this.dataGridTextBoxColumn30,
																													this.shebeihuafeijine,
																													this.shebeinianzhelv,
																													this.shebeixiaoshoudanwei,
																													this.shebeijinbanre});
			this.t_shebeiableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.t_shebeiableStyle1.MappingName = "t_shebei";
			this.t_shebeiableStyle1.RowHeaderWidth = 20;
			// 
			// shebeiriqi
			// 
			this.shebeiriqi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeiriqi.Format = "";
			this.shebeiriqi.FormatInfo = null;
			this.shebeiriqi.HeaderText = "购买日期";
			this.shebeiriqi.MappingName = "buydate";
			this.shebeiriqi.Width = 120;
			// 
			// shebeiname
			// 
			this.shebeiname.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeiname.Format = "";
			this.shebeiname.FormatInfo = null;
			this.shebeiname.HeaderText = "设备名称";
			this.shebeiname.MappingName = "itemname";
			this.shebeiname.Width = 90;
			// 
			// shebendanwei
			// 
			this.shebendanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebendanwei.Format = "";
			this.shebendanwei.FormatInfo = null;
			this.shebendanwei.HeaderText = "单位";
			this.shebendanwei.MappingName = "danwei";
			this.shebendanwei.Width = 75;
			// 
			// shebeishul
			// 
			this.shebeishul.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeishul.Format = "";
			this.shebeishul.FormatInfo = null;
			this.shebeishul.HeaderText = "购买数量";
			this.shebeishul.MappingName = "nummber";
			this.shebeishul.Width = 75;
			// 
			// dataGridTextBoxColumn30
			// 
			this.dataGridTextBoxColumn30.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn30.Format = "";
			this.dataGridTextBoxColumn30.FormatInfo = null;
			this.dataGridTextBoxColumn30.HeaderText = "现有数量";
			this.dataGridTextBoxColumn30.MappingName = "nownummber";
			this.dataGridTextBoxColumn30.NullText = "-";
			this.dataGridTextBoxColumn30.Width = 75;
			// 
			// shebeihuafeijine
			// 
			this.shebeihuafeijine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeihuafeijine.Format = "";
			this.shebeihuafeijine.FormatInfo = null;
			this.shebeihuafeijine.HeaderText = "花费金额";
			this.shebeihuafeijine.MappingName = "buymoney";
			this.shebeihuafeijine.Width = 75;
			// 
			// shebeinianzhelv
			// 
			this.shebeinianzhelv.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeinianzhelv.Format = "";
			this.shebeinianzhelv.FormatInfo = null;
			this.shebeinianzhelv.HeaderText = "年折率";
			this.shebeinianzhelv.MappingName = "zhelv";
			this.shebeinianzhelv.Width = 75;
			// 
			// shebeixiaoshoudanwei
			// 
			this.shebeixiaoshoudanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeixiaoshoudanwei.Format = "";
			this.shebeixiaoshoudanwei.FormatInfo = null;
			this.shebeixiaoshoudanwei.HeaderText = "销售单位";
			this.shebeixiaoshoudanwei.MappingName = "salepeople";
			this.shebeixiaoshoudanwei.Width = 75;
			// 
			// shebeijinbanre
			// 
			this.shebeijinbanre.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebeijinbanre.Format = "";
			this.shebeijinbanre.FormatInfo = null;
			this.shebeijinbanre.HeaderText = "经办人";
			this.shebeijinbanre.MappingName = "people";
			this.shebeijinbanre.Width = 75;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.txtshebeidanwei);
			this.groupBox5.Controls.Add(this.label43);
			this.groupBox5.Controls.Add(this.txtZhelv);
			this.groupBox5.Controls.Add(this.label44);
			this.groupBox5.Controls.Add(this.txtshebeipeople);
			this.groupBox5.Controls.Add(this.txtshebeisale);
			this.groupBox5.Controls.Add(this.txtshebeimoney);
			this.groupBox5.Controls.Add(this.txtshebeinummber);
			this.groupBox5.Controls.Add(this.label45);
			this.groupBox5.Controls.Add(this.label46);
			this.groupBox5.Controls.Add(this.label47);
			this.groupBox5.Controls.Add(this.label48);
			this.groupBox5.Controls.Add(this.label49);
			this.groupBox5.Controls.Add(this.label50);
			this.groupBox5.Controls.Add(this.cbbzhelv);
			this.groupBox5.Controls.Add(this.txtshebeiname);
			this.groupBox5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox5.Location = new System.Drawing.Point(8, 56);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(752, 80);
			this.groupBox5.TabIndex = 20;
			this.groupBox5.TabStop = false;
			// 
			// txtshebeidanwei
			// 
			this.txtshebeidanwei.Items.AddRange(new object[] {
															  "个",
															  "张",
															  "台"});
			this.txtshebeidanwei.Location = new System.Drawing.Point(296, 16);
			this.txtshebeidanwei.Name = "txtshebeidanwei";
			this.txtshebeidanwei.Size = new System.Drawing.Size(88, 24);
			this.txtshebeidanwei.TabIndex = 3;
			this.txtshebeidanwei.Text = "台";
			// 
			// label43
			// 
			this.label43.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label43.Location = new System.Drawing.Point(144, 48);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(16, 23);
			this.label43.TabIndex = 16;
			this.label43.Text = "%";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtZhelv
			// 
			this.txtZhelv.Location = new System.Drawing.Point(88, 48);
			this.txtZhelv.Name = "txtZhelv";
			this.txtZhelv.Size = new System.Drawing.Size(56, 26);
			this.txtZhelv.TabIndex = 6;
			this.txtZhelv.Text = "0";
			// 
			// label44
			// 
			this.label44.Location = new System.Drawing.Point(8, 48);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(64, 23);
			this.label44.TabIndex = 14;
			this.label44.Text = "年折率";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtshebeipeople
			// 
			this.txtshebeipeople.Location = new System.Drawing.Point(488, 48);
			this.txtshebeipeople.Name = "txtshebeipeople";
			this.txtshebeipeople.Size = new System.Drawing.Size(80, 26);
			this.txtshebeipeople.TabIndex = 9;
			// 
			// txtshebeisale
			// 
			this.txtshebeisale.Location = new System.Drawing.Point(296, 48);
			this.txtshebeisale.Name = "txtshebeisale";
			this.txtshebeisale.Size = new System.Drawing.Size(88, 26);
			this.txtshebeisale.TabIndex = 8;
			// 
			// txtshebeimoney
			// 
			this.txtshebeimoney.Location = new System.Drawing.Point(648, 16);
			this.txtshebeimoney.Name = "txtshebeimoney";
			this.txtshebeimoney.Size = new System.Drawing.Size(88, 26);
			this.txtshebeimoney.TabIndex = 5;
			// 
			// txtshebeinummber
			// 
			this.txtshebeinummber.Location = new System.Drawing.Point(488, 16);
			this.txtshebeinummber.Name = "txtshebeinummber";
			this.txtshebeinummber.Size = new System.Drawing.Size(80, 26);
			this.txtshebeinummber.TabIndex = 4;
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(416, 48);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(64, 23);
			this.label45.TabIndex = 5;
			this.label45.Text = "经办人";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(224, 48);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(72, 23);
			this.label46.TabIndex = 4;
			this.label46.Text = "销售单位";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(584, 16);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(64, 23);
			this.label47.TabIndex = 3;
			this.label47.Text = "金   额";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(416, 16);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(64, 23);
			this.label48.TabIndex = 2;
			this.label48.Text = "数   量";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(232, 16);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(64, 23);
			this.label49.TabIndex = 1;
			this.label49.Text = "单   位";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label50
			// 
			this.label50.Location = new System.Drawing.Point(8, 16);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(64, 23);
			this.label50.TabIndex = 0;
			this.label50.Text = "名   称";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbbzhelv
			// 
			this.cbbzhelv.Items.AddRange(new object[] {
														   "正",
														   "负"});
			this.cbbzhelv.Location = new System.Drawing.Point(160, 48);
			this.cbbzhelv.Name = "cbbzhelv";
			this.cbbzhelv.Size = new System.Drawing.Size(40, 24);
			this.cbbzhelv.TabIndex = 7;
			this.cbbzhelv.Text = "正";
			// 
			// txtshebeiname
			// 
			this.txtshebeiname.Items.AddRange(new object[] {
															   "干洗机",
															   "水洗机",
															   "烘干机",
															   "烫台",
															   "输送线",
															   "电脑"});
			this.txtshebeiname.Location = new System.Drawing.Point(88, 16);
			this.txtshebeiname.Name = "txtshebeiname";
			this.txtshebeiname.Size = new System.Drawing.Size(128, 24);
			this.txtshebeiname.TabIndex = 2;
			this.txtshebeiname.Text = "请选择或输入";
			// 
			// dtpshebei
			// 
			this.dtpshebei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtpshebei.Location = new System.Drawing.Point(135, 24);
			this.dtpshebei.Name = "dtpshebei";
			this.dtpshebei.Size = new System.Drawing.Size(137, 26);
			this.dtpshebei.TabIndex = 1;
			this.dtpshebei.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
			// 
			// label42
			// 
			this.label42.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label42.Location = new System.Drawing.Point(39, 24);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(80, 23);
			this.label42.TabIndex = 15;
			this.label42.Text = "购买日期";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button17
			// 
			this.button17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button17.BackgroundImage")));
			this.button17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button17.Location = new System.Drawing.Point(547, 17);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(75, 40);
			this.button17.TabIndex = 13;
			this.button17.Visible = false;
			// 
			// button18
			// 
			this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button18.Location = new System.Drawing.Point(304, 16);
			this.button18.Name = "button18";
			this.button18.Size = new System.Drawing.Size(75, 40);
			this.button18.TabIndex = 10;
			this.button18.Text = "添加";
			this.button18.Click += new System.EventHandler(this.button18_Click);
			// 
			// button19
			// 
			this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button19.Location = new System.Drawing.Point(385, 15);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(75, 40);
			this.button19.TabIndex = 11;
			this.button19.Text = "修改";
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// button20
			// 
			this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button20.Location = new System.Drawing.Point(466, 16);
			this.button20.Name = "button20";
			this.button20.Size = new System.Drawing.Size(75, 40);
			this.button20.TabIndex = 12;
			this.button20.Text = "删除";
			this.button20.Click += new System.EventHandler(this.button20_Click);
			// 
			// tabPage19
			// 
			this.tabPage19.BackColor = System.Drawing.Color.White;
			this.tabPage19.Controls.Add(this.gbshewei);
			this.tabPage19.Location = new System.Drawing.Point(4, 22);
			this.tabPage19.Name = "tabPage19";
			this.tabPage19.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage19.Size = new System.Drawing.Size(822, 594);
			this.tabPage19.TabIndex = 1;
			this.tabPage19.Text = "设备维修";
			this.tabPage19.UseVisualStyleBackColor = true;
			// 
			// gbshewei
			// 
			this.gbshewei.Controls.Add(this.btnshebeiweixiu);
			this.gbshewei.Controls.Add(this.button29);
			this.gbshewei.Controls.Add(this.cbbshebei);
			this.gbshewei.Controls.Add(this.label62);
			this.gbshewei.Controls.Add(this.dgshewei);
			this.gbshewei.Controls.Add(this.groupBox8);
			this.gbshewei.Controls.Add(this.groupBox7);
			this.gbshewei.Controls.Add(this.dtpshewei);
			this.gbshewei.Controls.Add(this.label61);
			this.gbshewei.Controls.Add(this.button25);
			this.gbshewei.Controls.Add(this.button26);
			this.gbshewei.Controls.Add(this.button27);
			this.gbshewei.Controls.Add(this.button28);
			this.gbshewei.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.gbshewei.Location = new System.Drawing.Point(6, 6);
			this.gbshewei.Name = "gbshewei";
			this.gbshewei.Size = new System.Drawing.Size(810, 575);
			this.gbshewei.TabIndex = 24;
			this.gbshewei.TabStop = false;
			this.gbshewei.Text = "设备维修";
			// 
			// btnshebeiweixiu
			// 
			this.btnshebeiweixiu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnshebeiweixiu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnshebeiweixiu.ForeColor = System.Drawing.SystemColors.Highlight;
			this.btnshebeiweixiu.Location = new System.Drawing.Point(421, 16);
			this.btnshebeiweixiu.Name = "btnshebeiweixiu";
			this.btnshebeiweixiu.Size = new System.Drawing.Size(85, 35);
			this.btnshebeiweixiu.TabIndex = 24;
			this.btnshebeiweixiu.Text = "维修记录";
			this.btnshebeiweixiu.UseVisualStyleBackColor = true;
			this.btnshebeiweixiu.Click += new System.EventHandler(this.btnshebeiweixiu_Click);
			// 
			// button29
			// 
			this.button29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button29.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button29.Location = new System.Drawing.Point(312, 16);
			this.button29.Name = "button29";
			this.button29.Size = new System.Drawing.Size(75, 35);
			this.button29.TabIndex = 2;
			this.button29.Text = "查询";
			this.button29.Click += new System.EventHandler(this.button29_Click);
			// 
			// cbbshebei
			// 
			this.cbbshebei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.cbbshebei.Location = new System.Drawing.Point(144, 24);
			this.cbbshebei.Name = "cbbshebei";
			this.cbbshebei.Size = new System.Drawing.Size(120, 24);
			this.cbbshebei.TabIndex = 1;
			this.cbbshebei.Text = "请输入或选择";
			// 
			// label62
			// 
			this.label62.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label62.Location = new System.Drawing.Point(56, 24);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(72, 23);
			this.label62.TabIndex = 23;
			this.label62.Text = "设备名称";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgshewei
			// 
			this.dgshewei.BackgroundColor = System.Drawing.Color.White;
			this.dgshewei.CaptionVisible = false;
			this.dgshewei.DataMember = "";
			this.dgshewei.DataSource = this.dtshewei;
			this.dgshewei.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgshewei.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgshewei.Location = new System.Drawing.Point(8, 336);
			this.dgshewei.Name = "dgshewei";
			this.dgshewei.ReadOnly = true;
			this.dgshewei.RowHeaderWidth = 20;
			this.dgshewei.Size = new System.Drawing.Size(752, 233);
			this.dgshewei.TabIndex = 22;
			this.dgshewei.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.t_shebei_weixiuableStyle1});
			this.dgshewei.CurrentCellChanged += new System.EventHandler(this.dgshewei_CurrentCellChanged);
			// 
			// t_shebei_weixiuableStyle1
			// 
			this.t_shebei_weixiuableStyle1.DataGrid = this.dgshewei;
			this.t_shebei_weixiuableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																														 this.shebweixshijian,
																														 this.shebmincheng,
																														 this.shebdanwei,
																														 this.weixiufeiyong,
																														 this.peijianjine,
																														 this.qitafeiyong,
																														 this.weixiudanwei,
																														 this.hejijine,
																														 this.shbjinbanren});
			this.t_shebei_weixiuableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.t_shebei_weixiuableStyle1.MappingName = "t_shebei_weixiu";
			this.t_shebei_weixiuableStyle1.RowHeaderWidth = 20;
			// 
			// shebweixshijian
			// 
			this.shebweixshijian.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebweixshijian.Format = "";
			this.shebweixshijian.FormatInfo = null;
			this.shebweixshijian.HeaderText = "维修日期";
			this.shebweixshijian.MappingName = "xiudate";
			this.shebweixshijian.Width = 120;
			// 
			// shebmincheng
			// 
			this.shebmincheng.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebmincheng.Format = "";
			this.shebmincheng.FormatInfo = null;
			this.shebmincheng.HeaderText = "设备名称";
			this.shebmincheng.MappingName = "itemname";
			this.shebmincheng.Width = 90;
			// 
			// shebdanwei
			// 
			this.shebdanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shebdanwei.Format = "";
			this.shebdanwei.FormatInfo = null;
			this.shebdanwei.HeaderText = "维修项目";
			this.shebdanwei.MappingName = "weixiuname";
			this.shebdanwei.Width = 90;
			// 
			// weixiufeiyong
			// 
			this.weixiufeiyong.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.weixiufeiyong.Format = "";
			this.weixiufeiyong.FormatInfo = null;
			this.weixiufeiyong.HeaderText = "维修费用";
			this.weixiufeiyong.MappingName = "weixiumoney";
			this.weixiufeiyong.Width = 90;
			// 
			// peijianjine
			// 
			this.peijianjine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.peijianjine.Format = "";
			this.peijianjine.FormatInfo = null;
			this.peijianjine.HeaderText = "配件金额";
			this.peijianjine.MappingName = "peijianmoney";
			this.peijianjine.Width = 90;
			// 
			// qitafeiyong
			// 
			this.qitafeiyong.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.qitafeiyong.Format = "";
			this.qitafeiyong.FormatInfo = null;
			this.qitafeiyong.HeaderText = "其他费用";
			this.qitafeiyong.MappingName = "qitamoney";
			this.qitafeiyong.Width = 90;
			// 
			// weixiudanwei
			// 
			this.weixiudanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.weixiudanwei.Format = "";
			this.weixiudanwei.FormatInfo = null;
			this.weixiudanwei.HeaderText = "维修单位";
			this.weixiudanwei.MappingName = "weixiudanwei";
			this.weixiudanwei.Width = 90;
			// 
			// hejijine
			// 
			this.hejijine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.hejijine.Format = "";
			this.hejijine.FormatInfo = null;
			this.hejijine.HeaderText = "合计金额";
			this.hejijine.MappingName = "totlemoney";
			this.hejijine.Width = 90;
			// 
			// shbjinbanren
			// 
			this.shbjinbanren.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.shbjinbanren.Format = "";
			this.shbjinbanren.FormatInfo = null;
			this.shbjinbanren.HeaderText = "经办人";
			this.shbjinbanren.MappingName = "people";
			this.shbjinbanren.Width = 75;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.txtsheweiname);
			this.groupBox8.Controls.Add(this.label63);
			this.groupBox8.Controls.Add(this.label64);
			this.groupBox8.Controls.Add(this.label65);
			this.groupBox8.Controls.Add(this.label66);
			this.groupBox8.Controls.Add(this.label67);
			this.groupBox8.Controls.Add(this.label68);
			this.groupBox8.Controls.Add(this.label69);
			this.groupBox8.Controls.Add(this.label70);
			this.groupBox8.Controls.Add(this.txtsheweiitem);
			this.groupBox8.Controls.Add(this.txtweixiumoney);
			this.groupBox8.Controls.Add(this.txtpeijianmoney);
			this.groupBox8.Controls.Add(this.txtqitamoney);
			this.groupBox8.Controls.Add(this.txtweixiudanwei);
			this.groupBox8.Controls.Add(this.txthejimoney);
			this.groupBox8.Controls.Add(this.txtsheweipeople);
			this.groupBox8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox8.Location = new System.Drawing.Point(16, 240);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(744, 88);
			this.groupBox8.TabIndex = 21;
			this.groupBox8.TabStop = false;
			// 
			// txtsheweiname
			// 
			this.txtsheweiname.Location = new System.Drawing.Point(80, 16);
			this.txtsheweiname.Name = "txtsheweiname";
			this.txtsheweiname.ReadOnly = true;
			this.txtsheweiname.Size = new System.Drawing.Size(80, 26);
			this.txtsheweiname.TabIndex = 44;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(8, 16);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(72, 23);
			this.label63.TabIndex = 0;
			this.label63.Text = "设备名称";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point(184, 16);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(72, 24);
			this.label64.TabIndex = 5;
			this.label64.Text = "维修项目";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(360, 16);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(80, 24);
			this.label65.TabIndex = 2;
			this.label65.Text = "维修费用";
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(560, 16);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 24);
			this.label66.TabIndex = 3;
			this.label66.Text = "配件金额";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label67
			// 
			this.label67.Location = new System.Drawing.Point(8, 56);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(72, 24);
			this.label67.TabIndex = 1;
			this.label67.Text = "其他费用";
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label68
			// 
			this.label68.Location = new System.Drawing.Point(184, 56);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(72, 24);
			this.label68.TabIndex = 4;
			this.label68.Text = "维修单位";
			this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label69
			// 
			this.label69.Location = new System.Drawing.Point(368, 56);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(72, 24);
			this.label69.TabIndex = 6;
			this.label69.Text = "合计金额";
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point(560, 56);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(80, 24);
			this.label70.TabIndex = 7;
			this.label70.Text = "经 办 人";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtsheweiitem
			// 
			this.txtsheweiitem.Location = new System.Drawing.Point(256, 16);
			this.txtsheweiitem.Name = "txtsheweiitem";
			this.txtsheweiitem.Size = new System.Drawing.Size(88, 26);
			this.txtsheweiitem.TabIndex = 4;
			// 
			// txtweixiumoney
			// 
			this.txtweixiumoney.Location = new System.Drawing.Point(440, 16);
			this.txtweixiumoney.Name = "txtweixiumoney";
			this.txtweixiumoney.Size = new System.Drawing.Size(80, 26);
			this.txtweixiumoney.TabIndex = 5;
			this.txtweixiumoney.Text = "0";
			// 
			// txtpeijianmoney
			// 
			this.txtpeijianmoney.Location = new System.Drawing.Point(648, 16);
			this.txtpeijianmoney.Name = "txtpeijianmoney";
			this.txtpeijianmoney.Size = new System.Drawing.Size(88, 26);
			this.txtpeijianmoney.TabIndex = 6;
			this.txtpeijianmoney.Text = "0";
			// 
			// txtqitamoney
			// 
			this.txtqitamoney.Location = new System.Drawing.Point(80, 56);
			this.txtqitamoney.Name = "txtqitamoney";
			this.txtqitamoney.Size = new System.Drawing.Size(80, 26);
			this.txtqitamoney.TabIndex = 7;
			this.txtqitamoney.Text = "0";
			// 
			// txtweixiudanwei
			// 
			this.txtweixiudanwei.Location = new System.Drawing.Point(256, 56);
			this.txtweixiudanwei.Name = "txtweixiudanwei";
			this.txtweixiudanwei.Size = new System.Drawing.Size(88, 26);
			this.txtweixiudanwei.TabIndex = 8;
			// 
			// txthejimoney
			// 
			this.txthejimoney.BackColor = System.Drawing.SystemColors.HighlightText;
			this.txthejimoney.Location = new System.Drawing.Point(440, 56);
			this.txthejimoney.Name = "txthejimoney";
			this.txthejimoney.ReadOnly = true;
			this.txthejimoney.Size = new System.Drawing.Size(80, 26);
			this.txthejimoney.TabIndex = 9;
			this.txthejimoney.Text = "0";
			// 
			// txtsheweipeople
			// 
			this.txtsheweipeople.Location = new System.Drawing.Point(648, 56);
			this.txtsheweipeople.Name = "txtsheweipeople";
			this.txtsheweipeople.Size = new System.Drawing.Size(88, 26);
			this.txtsheweipeople.TabIndex = 10;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.dataGrid1);
			this.groupBox7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.groupBox7.Location = new System.Drawing.Point(8, 48);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(752, 152);
			this.groupBox7.TabIndex = 20;
			this.groupBox7.TabStop = false;
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid1.CaptionVisible = false;
			this.dataGrid1.DataMember = "";
			this.dataGrid1.DataSource = this.dtshebei;
			this.dataGrid1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1.Location = new System.Drawing.Point(8, 16);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.ReadOnly = true;
			this.dataGrid1.RowHeaderWidth = 15;
			this.dataGrid1.Size = new System.Drawing.Size(736, 128);
			this.dataGrid1.TabIndex = 3;
			this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.t_shebeiGridTableStyle1});
			this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
			// 
			// t_shebeiGridTableStyle1
			// 
			this.t_shebeiGridTableStyle1.DataGrid = this.dataGrid1;
			this.t_shebeiGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													  this.gumriq,
																													  this.sbmingcheng,
																													  this.danweiolumn3,
																													  this.gmsl,
																													  this.xianyshul,
																													  this.hfjine,
																													  this.xiaosdanw2,
																													  this.jinbr});
			this.t_shebeiGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.t_shebeiGridTableStyle1.MappingName = "t_shebei";
			this.t_shebeiGridTableStyle1.RowHeaderWidth = 15;
			// 
			// gumriq
			// 
			this.gumriq.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.gumriq.Format = "";
			this.gumriq.FormatInfo = null;
			this.gumriq.HeaderText = "购买日期";
			this.gumriq.MappingName = "buydate";
			this.gumriq.Width = 120;
			// 
			// sbmingcheng
			// 
			this.sbmingcheng.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.sbmingcheng.Format = "";
			this.sbmingcheng.FormatInfo = null;
			this.sbmingcheng.HeaderText = "设备名称";
			this.sbmingcheng.MappingName = "itemname";
			this.sbmingcheng.Width = 90;
			// 
			// danweiolumn3
			// 
			this.danweiolumn3.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.danweiolumn3.Format = "";
			this.danweiolumn3.FormatInfo = null;
			this.danweiolumn3.HeaderText = "单位";
			this.danweiolumn3.MappingName = "danwei";
			this.danweiolumn3.Width = 75;
			// 
			// gmsl
			// 
			this.gmsl.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.gmsl.Format = "";
			this.gmsl.FormatInfo = null;
			this.gmsl.HeaderText = "购买数量";
			this.gmsl.MappingName = "nummber";
			this.gmsl.Width = 90;
			// 
			// xianyshul
			// 
			this.xianyshul.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.xianyshul.Format = "";
			this.xianyshul.FormatInfo = null;
			this.xianyshul.HeaderText = "现有数量";
			this.xianyshul.MappingName = "nownummber";
			this.xianyshul.Width = 90;
			// 
			// hfjine
			// 
			this.hfjine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.hfjine.Format = "";
			this.hfjine.FormatInfo = null;
			this.hfjine.HeaderText = "花费金额";
			this.hfjine.MappingName = "buymoney";
			this.hfjine.Width = 90;
			// 
			// xiaosdanw2
			// 
			this.xiaosdanw2.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.xiaosdanw2.Format = "";
			this.xiaosdanw2.FormatInfo = null;
			this.xiaosdanw2.HeaderText = "销售单位";
			this.xiaosdanw2.MappingName = "salepeople";
			this.xiaosdanw2.Width = 90;
			// 
			// jinbr
			// 
			this.jinbr.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.jinbr.Format = "";
			this.jinbr.FormatInfo = null;
			this.jinbr.HeaderText = "经办人";
			this.jinbr.MappingName = "people";
			this.jinbr.Width = 75;
			// 
			// dtpshewei
			// 
			this.dtpshewei.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dtpshewei.Location = new System.Drawing.Point(136, 208);
			this.dtpshewei.Name = "dtpshewei";
			this.dtpshewei.Size = new System.Drawing.Size(136, 26);
			this.dtpshewei.TabIndex = 4;
			this.dtpshewei.Value = new System.DateTime(2009, 3, 9, 0, 0, 0, 0);
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label61.Location = new System.Drawing.Point(40, 208);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(80, 23);
			this.label61.TabIndex = 15;
			this.label61.Text = "维修日期";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button25
			// 
			this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button25.Location = new System.Drawing.Point(656, 200);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(75, 40);
			this.button25.TabIndex = 14;
			this.button25.Text = "退出";
			this.button25.Visible = false;
			// 
			// button26
			// 
			this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button26.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button26.Location = new System.Drawing.Point(304, 200);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(75, 40);
			this.button26.TabIndex = 11;
			this.button26.Text = "添加";
			this.button26.Click += new System.EventHandler(this.button26_Click);
			// 
			// button27
			// 
			this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button27.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button27.Location = new System.Drawing.Point(408, 200);
			this.button27.Name = "button27";
			this.button27.Size = new System.Drawing.Size(75, 40);
			this.button27.TabIndex = 12;
			this.button27.Text = "修改";
			this.button27.Click += new System.EventHandler(this.button27_Click);
			// 
			// button28
			// 
			this.button28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button28.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.button28.Location = new System.Drawing.Point(528, 200);
			this.button28.Name = "button28";
			this.button28.Size = new System.Drawing.Size(75, 40);
			this.button28.TabIndex = 13;
			this.button28.Text = "删除";
			this.button28.Click += new System.EventHandler(this.button28_Click);
			// 
			// tabPage20
			// 
			this.tabPage20.BackColor = System.Drawing.Color.White;
			this.tabPage20.Controls.Add(this.btnshebeisunsi);
			this.tabPage20.Controls.Add(this.dataGrid2SBBS);
			this.tabPage20.Controls.Add(this.button1SBBS);
			this.tabPage20.Controls.Add(this.label93);
			this.tabPage20.Controls.Add(this.dataGrid1SBBS);
			this.tabPage20.Controls.Add(this.groupBox15);
			this.tabPage20.Controls.Add(this.txt);
			this.tabPage20.Controls.Add(this.cbbnameSBBS);
			this.tabPage20.Location = new System.Drawing.Point(4, 22);
			this.tabPage20.Name = "tabPage20";
			this.tabPage20.Size = new System.Drawing.Size(822, 594);
			this.tabPage20.TabIndex = 2;
			this.tabPage20.Text = "设备报损";
			this.tabPage20.UseVisualStyleBackColor = true;
			// 
			// btnshebeisunsi
			// 
			this.btnshebeisunsi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnshebeisunsi.ForeColor = System.Drawing.SystemColors.Highlight;
			this.btnshebeisunsi.Location = new System.Drawing.Point(381, 3);
			this.btnshebeisunsi.Name = "btnshebeisunsi";
			this.btnshebeisunsi.Size = new System.Drawing.Size(89, 38);
			this.btnshebeisunsi.TabIndex = 18;
			this.btnshebeisunsi.Text = "报损记录";
			this.btnshebeisunsi.UseVisualStyleBackColor = true;
			this.btnshebeisunsi.Click += new System.EventHandler(this.btnshebeisunsi_Click);
			// 
			// dataGrid2SBBS
			// 
			this.dataGrid2SBBS.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid2SBBS.CaptionVisible = false;
			this.dataGrid2SBBS.DataMember = "t_shebei";
			this.dataGrid2SBBS.DataSource = this.dsshebei;
			this.dataGrid2SBBS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dataGrid2SBBS.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid2SBBS.Location = new System.Drawing.Point(7, 43);
			this.dataGrid2SBBS.Name = "dataGrid2SBBS";
			this.dataGrid2SBBS.ReadOnly = true;
			this.dataGrid2SBBS.Size = new System.Drawing.Size(792, 160);
			this.dataGrid2SBBS.TabIndex = 13;
			this.dataGrid2SBBS.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									   this.dataGridTableStyle8});
			this.dataGrid2SBBS.CurrentCellChanged += new System.EventHandler(this.dataGrid2SBBS_CurrentCellChanged);
			// 
			// dataGridTableStyle8
			// 
			this.dataGridTableStyle8.DataGrid = this.dataGrid2SBBS;
			this.dataGridTableStyle8.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													  this.dataGridTextBoxColumn66,
																													  this.dataGridTextBoxColumn67,
																													  this.dataGridTextBoxColumn68,
																													  this.dataGridTextBoxColumn69,
																													  this.dataGridTextBoxColumn70,
																													  this.dataGridTextBoxColumn71,
																													  this.dataGridTextBoxColumn72,
																													  this.dataGridTextBoxColumn73,
																													  this.dataGridTextBoxColumn74,
																													  this.dataGridTextBoxColumn75,
																													  this.dataGridTextBoxColumn76});
			this.dataGridTableStyle8.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle8.MappingName = "t_shebei";
			// 
			// dataGridTextBoxColumn66
			// 
			this.dataGridTextBoxColumn66.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn66.Format = "";
			this.dataGridTextBoxColumn66.FormatInfo = null;
			this.dataGridTextBoxColumn66.HeaderText = "购买日期";
			this.dataGridTextBoxColumn66.MappingName = "buydate";
			this.dataGridTextBoxColumn66.Width = 120;
			// 
			// dataGridTextBoxColumn67
			// 
			this.dataGridTextBoxColumn67.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn67.Format = "";
			this.dataGridTextBoxColumn67.FormatInfo = null;
			this.dataGridTextBoxColumn67.HeaderText = "设备名称";
			this.dataGridTextBoxColumn67.MappingName = "itemname";
			this.dataGridTextBoxColumn67.Width = 99;
			// 
			// dataGridTextBoxColumn68
			// 
			this.dataGridTextBoxColumn68.Format = "";
			this.dataGridTextBoxColumn68.FormatInfo = null;
			this.dataGridTextBoxColumn68.HeaderText = "单位";
			this.dataGridTextBoxColumn68.MappingName = "danwei";
			this.dataGridTextBoxColumn68.Width = 99;
			// 
			// dataGridTextBoxColumn69
			// 
			this.dataGridTextBoxColumn69.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn69.Format = "";
			this.dataGridTextBoxColumn69.FormatInfo = null;
			this.dataGridTextBoxColumn69.HeaderText = "购买数量";
			this.dataGridTextBoxColumn69.MappingName = "nummber";
			this.dataGridTextBoxColumn69.Width = 99;
			// 
			// dataGridTextBoxColumn70
			// 
			this.dataGridTextBoxColumn70.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn70.Format = "";
			this.dataGridTextBoxColumn70.FormatInfo = null;
			this.dataGridTextBoxColumn70.HeaderText = "现有数量";
			this.dataGridTextBoxColumn70.MappingName = "nownummber";
			this.dataGridTextBoxColumn70.Width = 99;
			// 
			// dataGridTextBoxColumn71
			// 
			this.dataGridTextBoxColumn71.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn71.Format = "";
			this.dataGridTextBoxColumn71.FormatInfo = null;
			this.dataGridTextBoxColumn71.HeaderText = "购买金额";
			this.dataGridTextBoxColumn71.MappingName = "buymoney";
			this.dataGridTextBoxColumn71.Width = 99;
			// 
			// dataGridTextBoxColumn72
			// 
			this.dataGridTextBoxColumn72.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn72.Format = "";
			this.dataGridTextBoxColumn72.FormatInfo = null;
			this.dataGridTextBoxColumn72.HeaderText = "销售单位";
			this.dataGridTextBoxColumn72.MappingName = "salepeople";
			this.dataGridTextBoxColumn72.Width = 99;
			// 
			// dataGridTextBoxColumn73
			// 
			this.dataGridTextBoxColumn73.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.dataGridTextBoxColumn73.Format = "";
			this.dataGridTextBoxColumn73.FormatInfo = null;
			this.dataGridTextBoxColumn73.HeaderText = "经办人";
			this.dataGridTextBoxColumn73.MappingName = "people";
			this.dataGridTextBoxColumn73.Width = 99;
			// 
			// dataGridTextBoxColumn74
			// 
			this.dataGridTextBoxColumn74.Format = "";
			this.dataGridTextBoxColumn74.FormatInfo = null;
			this.dataGridTextBoxColumn74.MappingName = "dianming";
			this.dataGridTextBoxColumn74.Width = 0;
			// 
			// dataGridTextBoxColumn75
			// 
			this.dataGridTextBoxColumn75.Format = "";
			this.dataGridTextBoxColumn75.FormatInfo = null;
			this.dataGridTextBoxColumn75.MappingName = "id";
			this.dataGridTextBoxColumn75.Width = 0;
			// 
			// dataGridTextBoxColumn76
			// 
			this.dataGridTextBoxColumn76.Format = "";
			this.dataGridTextBoxColumn76.FormatInfo = null;
			this.dataGridTextBoxColumn76.MappingName = "code";
			this.dataGridTextBoxColumn76.Width = 0;
			// 
			// button1SBBS
			// 
			this.button1SBBS.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.button1SBBS.Location = new System.Drawing.Point(271, 3);
			this.button1SBBS.Name = "button1SBBS";
			this.button1SBBS.Size = new System.Drawing.Size(80, 38);
			this.button1SBBS.TabIndex = 12;
			this.button1SBBS.Text = "查询";
			this.button1SBBS.Click += new System.EventHandler(this.button1SBBS_Click);
			// 
			// label93
			// 
			this.label93.Location = new System.Drawing.Point(15, 11);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(80, 23);
			this.label93.TabIndex = 17;
			this.label93.Text = "设备名称";
			this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dataGrid1SBBS
			// 
			this.dataGrid1SBBS.BackgroundColor = System.Drawing.Color.White;
			this.dataGrid1SBBS.CaptionVisible = false;
			this.dataGrid1SBBS.DataMember = "t_shebei_sunhuai";
			this.dataGrid1SBBS.DataSource = this.dsshebeisunhuai;
			this.dataGrid1SBBS.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dataGrid1SBBS.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid1SBBS.Location = new System.Drawing.Point(7, 355);
			this.dataGrid1SBBS.Name = "dataGrid1SBBS";
			this.dataGrid1SBBS.ReadOnly = true;
			this.dataGrid1SBBS.RowHeaderWidth = 30;
			this.dataGrid1SBBS.Size = new System.Drawing.Size(792, 224);
			this.dataGrid1SBBS.TabIndex = 16;
			this.dataGrid1SBBS.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									  this.dataGridTableStyle9});
			this.dataGrid1SBBS.CurrentCellChanged += new System.EventHandler(this.dataGrid1SBBS_CurrentCellChanged);
			// 
			// dsshebeisunhuai
			// 
			this.dsshebeisunhuai.DataSetName = "NewDataSet";
			this.dsshebeisunhuai.Tables.AddRange(new System.Data.DataTable[] {
																				 this.dataTable4});
			// 
			// dataTable4
			// 
			this.dataTable4.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn139,
																			  this.dataColumn140,
																			  this.dataColumn141,
																			  this.dataColumn142,
																			  this.dataColumn143,
																			  this.dataColumn144,
																			  this.dataColumn145,
																			  this.dataColumn146,
																			  this.dataColumn147});
			this.dataTable4.TableName = "t_shebei_sunhuai";
			// 
			// dataColumn139
			// 
			this.dataColumn139.ColumnName = "id";
			// 
			// dataColumn140
			// 
			this.dataColumn140.ColumnName = "itemname";
			// 
			// dataColumn141
			// 
			this.dataColumn141.ColumnName = "yuanyin";
			// 
			// dataColumn142
			// 
			this.dataColumn142.ColumnName = "chuliafangshi";
			// 
			// dataColumn143
			// 
			this.dataColumn143.ColumnName = "peichang";
			// 
			// dataColumn144
			// 
			this.dataColumn144.ColumnName = "people";
			// 
			// dataColumn145
			// 
			this.dataColumn145.ColumnName = "remark";
			// 
			// dataColumn146
			// 
			this.dataColumn146.ColumnName = "sundate";
			// 
			// dataColumn147
			// 
			this.dataColumn147.ColumnName = "code";
			// 
			// dataGridTableStyle9
			// 
			this.dataGridTableStyle9.DataGrid = this.dataGrid1SBBS;
			this.dataGridTableStyle9.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													  this.dataGridTextBoxColumn77,
																													  this.dataGridTextBoxColumn78,
																													  this.dataGridTextBoxColumn79,
																													  this.dataGridTextBoxColumn80,
																													  this.dataGridTextBoxColumn81,
																													  this.dataGridTextBoxColumn82,
																													  this.dataGridTextBoxColumn83,
																													  this.dataGridTextBoxColumn84});
			this.dataGridTableStyle9.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle9.MappingName = "t_shebei_sunhuai";
			this.dataGridTableStyle9.RowHeaderWidth = 30;
		}
		#endregion
	}
}
