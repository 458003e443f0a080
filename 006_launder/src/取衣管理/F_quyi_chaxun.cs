/*
 * Builds the garment-pickup form: search inputs, a tab control with result list and grids, payment
 * totals and checkout buttons, print options, and the event-handler wiring.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ThoughtWorks.QRCode.Codec;
using launder.收衣管理;
using launder.Model;
using LitJson;
using System.Data.SqlClient;
using USBPRINTDLL;
using AopSdk.Example;


namespace launder.取衣管理
{
	public partial class F_quyi_chaxun : Form
	{
		/// <summary>
		/// gbmoney, gbyouhuika and gbclose share one location and size, so only the visible panel
		/// shows there; gbyouhuika starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_quyi_chaxun));
			dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn25 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn26 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn27 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn28 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn29 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn30 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn31 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn32 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn33 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn34 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn35 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn36 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label7 = new System.Windows.Forms.Label();
			tabControl1 = new System.Windows.Forms.TabControl();
			tab_chaxun = new System.Windows.Forms.TabPage();
			listview_chaxun = new System.Windows.Forms.ListView();
			columnHeader5 = new System.Windows.Forms.ColumnHeader();
			columnHeader1 = new System.Windows.Forms.ColumnHeader();
			columnHeader2 = new System.Windows.Forms.ColumnHeader();
			columnHeader9 = new System.Windows.Forms.ColumnHeader();
			columnHeader13 = new System.Windows.Forms.ColumnHeader();
			columnHeader12 = new System.Windows.Forms.ColumnHeader();
			columnHeader3 = new System.Windows.Forms.ColumnHeader();
			columnHeader16 = new System.Windows.Forms.ColumnHeader();
			columnHeader7 = new System.Windows.Forms.ColumnHeader();
			columnHeader4 = new System.Windows.Forms.ColumnHeader();
			columnHeader6 = new System.Windows.Forms.ColumnHeader();
			columnHeader10 = new System.Windows.Forms.ColumnHeader();
			columnHeader11 = new System.Windows.Forms.ColumnHeader();
			columnHeader8 = new System.Windows.Forms.ColumnHeader();
			columnHeader14 = new System.Windows.Forms.ColumnHeader();
			columnHeader15 = new System.Windows.Forms.ColumnHeader();
			tab_huiyuan = new System.Windows.Forms.TabPage();
			dgv_huiyuan = new System.Windows.Forms.DataGrid();
			dataTable2 = new System.Data.DataTable();
			dataColumn7 = new System.Data.DataColumn();
			dataColumn14 = new System.Data.DataColumn();
			dataColumn21 = new System.Data.DataColumn();
			dataColumn25 = new System.Data.DataColumn();
			dataColumn27 = new System.Data.DataColumn();
			dataColumn28 = new System.Data.DataColumn();
			dataColumn29 = new System.Data.DataColumn();
			dataColumn30 = new System.Data.DataColumn();
			dataColumn31 = new System.Data.DataColumn();
			dataColumn32 = new System.Data.DataColumn();
			dataColumn33 = new System.Data.DataColumn();
			dataColumn34 = new System.Data.DataColumn();
			dataColumn35 = new System.Data.DataColumn();
			dataColumn36 = new System.Data.DataColumn();
			dataColumn37 = new System.Data.DataColumn();
			dataColumn38 = new System.Data.DataColumn();
			dataColumn39 = new System.Data.DataColumn();
			dataColumn40 = new System.Data.DataColumn();
			dataColumn41 = new System.Data.DataColumn();
			dataColumn42 = new System.Data.DataColumn();
			dataColumn43 = new System.Data.DataColumn();
			dataColumn44 = new System.Data.DataColumn();
			tab_weifu = new System.Windows.Forms.TabPage();
			dgvweifukuan = new System.Windows.Forms.DataGridView();
			tab_xiagua = new System.Windows.Forms.TabPage();
			dgv_guobao = new System.Windows.Forms.DataGrid();
			dataTable1 = new System.Data.DataTable();
			dataColumn1 = new System.Data.DataColumn();
			dataColumn2 = new System.Data.DataColumn();
			dataColumn3 = new System.Data.DataColumn();
			dataColumn4 = new System.Data.DataColumn();
			dataColumn6 = new System.Data.DataColumn();
			dataColumn8 = new System.Data.DataColumn();
			dataColumn9 = new System.Data.DataColumn();
			dataColumn10 = new System.Data.DataColumn();
			dataColumn11 = new System.Data.DataColumn();
			dataColumn12 = new System.Data.DataColumn();
			dataColumn13 = new System.Data.DataColumn();
			dataColumn15 = new System.Data.DataColumn();
			dataColumn16 = new System.Data.DataColumn();
			dataColumn17 = new System.Data.DataColumn();
			dataColumn18 = new System.Data.DataColumn();
			dataColumn19 = new System.Data.DataColumn();
			dataColumn20 = new System.Data.DataColumn();
			dataColumn22 = new System.Data.DataColumn();
			dataColumn23 = new System.Data.DataColumn();
			dataColumn24 = new System.Data.DataColumn();
			dataColumn26 = new System.Data.DataColumn();
			dataColumn5 = new System.Data.DataColumn();
			dataColumn45 = new System.Data.DataColumn();
			dataColumn46 = new System.Data.DataColumn();
			dataColumn47 = new System.Data.DataColumn();
			dataColumn48 = new System.Data.DataColumn();
			dataColumn49 = new System.Data.DataColumn();
			dataColumn50 = new System.Data.DataColumn();
			dataColumn51 = new System.Data.DataColumn();
			dataColumn52 = new System.Data.DataColumn();
			dataColumn53 = new System.Data.DataColumn();
			dataColumn54 = new System.Data.DataColumn();
			dataColumn55 = new System.Data.DataColumn();
			dataColumn56 = new System.Data.DataColumn();
			dataColumn57 = new System.Data.DataColumn();
			dataColumn58 = new System.Data.DataColumn();
			dataColumn59 = new System.Data.DataColumn();
			dataColumn60 = new System.Data.DataColumn();
			dataColumn61 = new System.Data.DataColumn();
			dataColumn62 = new System.Data.DataColumn();
			dataColumn63 = new System.Data.DataColumn();
			dataColumn64 = new System.Data.DataColumn();
			dataColumn65 = new System.Data.DataColumn();
			dataColumn66 = new System.Data.DataColumn();
			dataColumn67 = new System.Data.DataColumn();
			dataColumn68 = new System.Data.DataColumn();
			dataColumn69 = new System.Data.DataColumn();
			dataColumn70 = new System.Data.DataColumn();
			dataColumn71 = new System.Data.DataColumn();
			dataColumn72 = new System.Data.DataColumn();
			dataColumn73 = new System.Data.DataColumn();
			dataColumn74 = new System.Data.DataColumn();
			dataColumn75 = new System.Data.DataColumn();
			dataColumn76 = new System.Data.DataColumn();
			label6 = new System.Windows.Forms.Label();
			dataGridTextBoxColumn40 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn47 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn48 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn51 = new System.Windows.Forms.DataGridTextBoxColumn();
			radioButton4 = new System.Windows.Forms.RadioButton();
			radioButton3 = new System.Windows.Forms.RadioButton();
			radioButton2 = new System.Windows.Forms.RadioButton();
			radioButton1 = new System.Windows.Forms.RadioButton();
			textBox6 = new System.Windows.Forms.TextBox();
			textBox5 = new System.Windows.Forms.TextBox();
			textBox4 = new System.Windows.Forms.TextBox();
			textBox1 = new System.Windows.Forms.TextBox();
			label20 = new System.Windows.Forms.Label();
			textBox20 = new System.Windows.Forms.TextBox();
			dataGridTextBoxColumn53 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataSet3 = new System.Data.DataSet();
			dataGridTextBoxColumn54 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataSet1 = new System.Data.DataSet();
			dataGridTextBoxColumn56 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn57 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn59 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataGridTextBoxColumn60 = new System.Windows.Forms.DataGridTextBoxColumn();
			dataSet2 = new System.Data.DataSet();
			checkBox10 = new System.Windows.Forms.CheckBox();
			lab_xiyi_price = new System.Windows.Forms.Label();
			lab_zhibu_price = new System.Windows.Forms.Label();
			lab_ranse_price = new System.Windows.Forms.Label();
			lab_xiuyi_price = new System.Windows.Forms.Label();
			lab_piyi_price = new System.Windows.Forms.Label();
			lab_fujia_price = new System.Windows.Forms.Label();
			timer1 = new System.Windows.Forms.Timer(components);
			radioButton5 = new System.Windows.Forms.RadioButton();
			textBox9 = new System.Windows.Forms.TextBox();
			button1 = new System.Windows.Forms.Button();
			bt_Rfid = new System.Windows.Forms.Button();
			groupBox4 = new System.Windows.Forms.GroupBox();
			ckQuZou = new System.Windows.Forms.CheckBox();
			issendinfo = new System.Windows.Forms.CheckBox();
			label2 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			textBox2 = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			bt_xianjinjiezhang = new System.Windows.Forms.Button();
			txttype = new System.Windows.Forms.Label();
			txtshimoney = new System.Windows.Forms.Label();
			textBox3 = new System.Windows.Forms.Label();
			tb_hejijine = new System.Windows.Forms.Label();
			txtbili = new System.Windows.Forms.Label();
			txtkalei = new System.Windows.Forms.Label();
			txtcard = new System.Windows.Forms.Label();
			txtphone = new System.Windows.Forms.Label();
			txtname = new System.Windows.Forms.Label();
			button22 = new System.Windows.Forms.Button();
			button12 = new System.Windows.Forms.Button();
			label22 = new System.Windows.Forms.Label();
			label21 = new System.Windows.Forms.Label();
			label18 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			label16 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			label26 = new System.Windows.Forms.Label();
			kalei = new System.Windows.Forms.Label();
			gbmoney = new System.Windows.Forms.GroupBox();
			btnTiaoma = new System.Windows.Forms.Button();
			btnXiyijuan = new System.Windows.Forms.Button();
			button19 = new System.Windows.Forms.Button();
			button5 = new System.Windows.Forms.Button();
			checkBox2 = new System.Windows.Forms.CheckBox();
			ckb_moling = new System.Windows.Forms.CheckBox();
			ckb_sishewuru = new System.Windows.Forms.CheckBox();
			button8 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			gbyouhuika = new System.Windows.Forms.GroupBox();
			button17 = new System.Windows.Forms.Button();
			button21 = new System.Windows.Forms.Button();
			gbclose = new System.Windows.Forms.GroupBox();
			bt_close = new System.Windows.Forms.Button();
			cbbPrintNumbe = new System.Windows.Forms.ComboBox();
			tb_saotiaoma = new System.Windows.Forms.TextBox();
			label19 = new System.Windows.Forms.Label();
			groupBox5 = new System.Windows.Forms.GroupBox();
			groupBox1 = new System.Windows.Forms.GroupBox();
			bt_seephoto = new System.Windows.Forms.Button();
			button13 = new System.Windows.Forms.Button();
			button14 = new System.Windows.Forms.Button();
			button9 = new System.Windows.Forms.Button();
			button3 = new System.Windows.Forms.Button();
			bt_quyi = new System.Windows.Forms.Button();
			panel1 = new System.Windows.Forms.Panel();
			pic_toplogo = new System.Windows.Forms.PictureBox();
			txtCardCode = new System.Windows.Forms.TextBox();
			panel2 = new System.Windows.Forms.Panel();
			groupBox2.SuspendLayout();
			tabControl1.SuspendLayout();
			tab_chaxun.SuspendLayout();
			tab_huiyuan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dgv_huiyuan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataTable2)).BeginInit();
			tab_weifu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dgvweifukuan)).BeginInit();
			tab_xiagua.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dgv_guobao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataSet3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataSet2)).BeginInit();
			groupBox4.SuspendLayout();
			gbmoney.SuspendLayout();
			gbyouhuika.SuspendLayout();
			gbclose.SuspendLayout();
			groupBox5.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pic_toplogo)).BeginInit();
			panel2.SuspendLayout();
			SuspendLayout();
			// 
			// dataGridTextBoxColumn1
			// 
			dataGridTextBoxColumn1.Format = "";
			dataGridTextBoxColumn1.FormatInfo = null;
			dataGridTextBoxColumn1.HeaderText = "票单号";
			dataGridTextBoxColumn1.MappingName = "piaodanhao";
			dataGridTextBoxColumn1.NullText = "";
			dataGridTextBoxColumn1.Width = 80;
			// 
			// dataGridTextBoxColumn2
			// 
			dataGridTextBoxColumn2.Format = "";
			dataGridTextBoxColumn2.FormatInfo = null;
			dataGridTextBoxColumn2.HeaderText = "助记符";
			dataGridTextBoxColumn2.MappingName = "zhujifu";
			dataGridTextBoxColumn2.NullText = "";
			dataGridTextBoxColumn2.Width = 45;
			// 
			// dataGridTextBoxColumn3
			// 
			dataGridTextBoxColumn3.Format = "";
			dataGridTextBoxColumn3.FormatInfo = null;
			dataGridTextBoxColumn3.HeaderText = "会员卡号";
			dataGridTextBoxColumn3.MappingName = "huiyuan_kahao";
			dataGridTextBoxColumn3.NullText = "";
			dataGridTextBoxColumn3.Width = 60;
			// 
			// dataGridTextBoxColumn4
			// 
			dataGridTextBoxColumn4.Format = "";
			dataGridTextBoxColumn4.FormatInfo = null;
			dataGridTextBoxColumn4.HeaderText = "顾客姓名";
			dataGridTextBoxColumn4.MappingName = "guest_name";
			dataGridTextBoxColumn4.NullText = "";
			dataGridTextBoxColumn4.Width = 60;
			// 
			// dataGridTextBoxColumn5
			// 
			dataGridTextBoxColumn5.Format = "";
			dataGridTextBoxColumn5.FormatInfo = null;
			dataGridTextBoxColumn5.HeaderText = "联系方式";
			dataGridTextBoxColumn5.MappingName = "guest_lxfs";
			dataGridTextBoxColumn5.NullText = "";
			dataGridTextBoxColumn5.Width = 60;
			// 
			// dataGridTextBoxColumn6
			// 
			dataGridTextBoxColumn6.Format = "";
			dataGridTextBoxColumn6.FormatInfo = null;
			dataGridTextBoxColumn6.HeaderText = "衣物名称";
			dataGridTextBoxColumn6.MappingName = "yiwu_name";
			dataGridTextBoxColumn6.NullText = "";
			dataGridTextBoxColumn6.Width = 60;
			// 
			// dataGridTextBoxColumn7
			// 
			dataGridTextBoxColumn7.Format = "";
			dataGridTextBoxColumn7.FormatInfo = null;
			dataGridTextBoxColumn7.HeaderText = "服务类别";
			dataGridTextBoxColumn7.MappingName = "server_type";
			dataGridTextBoxColumn7.NullText = "";
			dataGridTextBoxColumn7.Width = 60;
			// 
			// dataGridTextBoxColumn8
			// 
			dataGridTextBoxColumn8.Format = "";
			dataGridTextBoxColumn8.FormatInfo = null;
			dataGridTextBoxColumn8.HeaderText = "应收金额";
			dataGridTextBoxColumn8.MappingName = "yingshou_jine";
			dataGridTextBoxColumn8.NullText = "";
			dataGridTextBoxColumn8.Width = 60;
			// 
			// dataGridTextBoxColumn9
			// 
			dataGridTextBoxColumn9.Format = "";
			dataGridTextBoxColumn9.FormatInfo = null;
			dataGridTextBoxColumn9.HeaderText = "实收金额";
			dataGridTextBoxColumn9.MappingName = "shishou_jine";
			dataGridTextBoxColumn9.NullText = "";
			dataGridTextBoxColumn9.Width = 60;
			// 
			// dataGridTextBoxColumn10
			// 
			dataGridTextBoxColumn10.Format = "";
			dataGridTextBoxColumn10.FormatInfo = null;
			dataGridTextBoxColumn10.HeaderText = "区域名称";
			dataGridTextBoxColumn10.MappingName = "quyu_mingcheng";
			dataGridTextBoxColumn10.NullText = "";
			dataGridTextBoxColumn10.Width = 60;
			// 
			// dataGridTextBoxColumn11
			// 
			dataGridTextBoxColumn11.Format = "";
			dataGridTextBoxColumn11.FormatInfo = null;
			dataGridTextBoxColumn11.HeaderText = "衣挂号";
			dataGridTextBoxColumn11.MappingName = "quyu_yijiahao";
			dataGridTextBoxColumn11.NullText = "";
			dataGridTextBoxColumn11.Width = 50;
			// 
			// dataGridTextBoxColumn12
			// 
			dataGridTextBoxColumn12.Format = "";
			dataGridTextBoxColumn12.FormatInfo = null;
			dataGridTextBoxColumn12.HeaderText = "收衣日期";
			dataGridTextBoxColumn12.MappingName = "shouyi_date";
			dataGridTextBoxColumn12.NullText = "";
			dataGridTextBoxColumn12.Width = 62;
			// 
			// dataGridTextBoxColumn25
			// 
			dataGridTextBoxColumn25.Format = "";
			dataGridTextBoxColumn25.FormatInfo = null;
			dataGridTextBoxColumn25.HeaderText = "票单号";
			dataGridTextBoxColumn25.MappingName = "piaodanhao";
			dataGridTextBoxColumn25.NullText = "";
			dataGridTextBoxColumn25.Width = 80;
			// 
			// dataGridTextBoxColumn26
			// 
			dataGridTextBoxColumn26.Format = "";
			dataGridTextBoxColumn26.FormatInfo = null;
			dataGridTextBoxColumn26.HeaderText = "助记符";
			dataGridTextBoxColumn26.MappingName = "zhujifu";
			dataGridTextBoxColumn26.NullText = "";
			dataGridTextBoxColumn26.Width = 50;
			// 
			// dataGridTextBoxColumn27
			// 
			dataGridTextBoxColumn27.Format = "";
			dataGridTextBoxColumn27.FormatInfo = null;
			dataGridTextBoxColumn27.HeaderText = "会员卡号";
			dataGridTextBoxColumn27.MappingName = "huiyuan_kahao";
			dataGridTextBoxColumn27.NullText = "";
			dataGridTextBoxColumn27.Width = 60;
			// 
			// dataGridTextBoxColumn28
			// 
			dataGridTextBoxColumn28.Format = "";
			dataGridTextBoxColumn28.FormatInfo = null;
			dataGridTextBoxColumn28.HeaderText = "顾客姓名";
			dataGridTextBoxColumn28.MappingName = "guest_name";
			dataGridTextBoxColumn28.NullText = "";
			dataGridTextBoxColumn28.Width = 60;
			// 
			// dataGridTextBoxColumn29
			// 
			dataGridTextBoxColumn29.Format = "";
			dataGridTextBoxColumn29.FormatInfo = null;
			dataGridTextBoxColumn29.HeaderText = "联系方式";
			dataGridTextBoxColumn29.MappingName = "guest_lxfs";
			dataGridTextBoxColumn29.NullText = "";
			dataGridTextBoxColumn29.Width = 60;
			// 
			// dataGridTextBoxColumn30
			// 
			dataGridTextBoxColumn30.Format = "";
			dataGridTextBoxColumn30.FormatInfo = null;
			dataGridTextBoxColumn30.HeaderText = "衣物名称";
			dataGridTextBoxColumn30.MappingName = "yiwu_name";
			dataGridTextBoxColumn30.NullText = "";
			dataGridTextBoxColumn30.Width = 60;
			// 
			// dataGridTextBoxColumn31
			// 
			dataGridTextBoxColumn31.Format = "";
			dataGridTextBoxColumn31.FormatInfo = null;
			dataGridTextBoxColumn31.HeaderText = "服务类别";
			dataGridTextBoxColumn31.MappingName = "server_type";
			dataGridTextBoxColumn31.NullText = "";
			dataGridTextBoxColumn31.Width = 60;
			// 
			// dataGridTextBoxColumn32
			// 
			dataGridTextBoxColumn32.Format = "";
			dataGridTextBoxColumn32.FormatInfo = null;
			dataGridTextBoxColumn32.HeaderText = "应收金额";
			dataGridTextBoxColumn32.MappingName = "yingshou_jine";
			dataGridTextBoxColumn32.NullText = "";
			dataGridTextBoxColumn32.Width = 60;
			// 
			// dataGridTextBoxColumn33
			// 
			dataGridTextBoxColumn33.Format = "";
			dataGridTextBoxColumn33.FormatInfo = null;
			dataGridTextBoxColumn33.HeaderText = "实收金额";
			dataGridTextBoxColumn33.MappingName = "shishou_jine";
			dataGridTextBoxColumn33.NullText = "";
			dataGridTextBoxColumn33.Width = 60;
			// 
			// dataGridTextBoxColumn34
			// 
			dataGridTextBoxColumn34.Format = "";
			dataGridTextBoxColumn34.FormatInfo = null;
			dataGridTextBoxColumn34.HeaderText = "区域名称";
			dataGridTextBoxColumn34.MappingName = "quyu_mingcheng";
			dataGridTextBoxColumn34.NullText = "";
			dataGridTextBoxColumn34.Width = 60;
			// 
			// dataGridTextBoxColumn35
			// 
			dataGridTextBoxColumn35.Format = "";
			dataGridTextBoxColumn35.FormatInfo = null;
			dataGridTextBoxColumn35.HeaderText = "衣挂号";
			dataGridTextBoxColumn35.MappingName = "quyu_yijiahao";
			dataGridTextBoxColumn35.NullText = "";
			dataGridTextBoxColumn35.Width = 45;
			// 
			// dataGridTextBoxColumn36
			// 
			dataGridTextBoxColumn36.Format = "";
			dataGridTextBoxColumn36.FormatInfo = null;
			dataGridTextBoxColumn36.HeaderText = "收衣日期";
			dataGridTextBoxColumn36.MappingName = "shouyi_date";
			dataGridTextBoxColumn36.NullText = "";
			dataGridTextBoxColumn36.Width = 65;
			// 
			// dataGridTextBoxColumn13
			// 
			dataGridTextBoxColumn13.Format = "";
			dataGridTextBoxColumn13.FormatInfo = null;
			dataGridTextBoxColumn13.HeaderText = "票单号";
			dataGridTextBoxColumn13.MappingName = "piaodanhao";
			dataGridTextBoxColumn13.NullText = "";
			dataGridTextBoxColumn13.Width = 80;
			// 
			// dataGridTextBoxColumn14
			// 
			dataGridTextBoxColumn14.Format = "";
			dataGridTextBoxColumn14.FormatInfo = null;
			dataGridTextBoxColumn14.HeaderText = "区域名称";
			dataGridTextBoxColumn14.MappingName = "quyu_mingcheng";
			dataGridTextBoxColumn14.NullText = "";
			dataGridTextBoxColumn14.Width = 60;
			// 
			// groupBox2
			// 
			groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			groupBox2.BackColor = System.Drawing.Color.Transparent;
			groupBox2.Controls.Add(label7);
			groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			groupBox2.ForeColor = System.Drawing.Color.Red;
			groupBox2.Location = new System.Drawing.Point(141, 228);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(81, 60);
			groupBox2.TabIndex = 169;
			groupBox2.TabStop = false;
			// 
			// label7
			// 
			label7.Location = new System.Drawing.Point(344, 120);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(56, 16);
			label7.TabIndex = 93;
			label7.Text = "0";
			label7.Visible = false;
			// 
			// tabControl1
			// 
			tabControl1.Controls.Add(tab_chaxun);
			tabControl1.Controls.Add(tab_huiyuan);
			tabControl1.Controls.Add(tab_weifu);
			tabControl1.Controls.Add(tab_xiagua);
			tabControl1.Location = new System.Drawing.Point(2, 431);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new System.Drawing.Size(1020, 264);
			tabControl1.TabIndex = 1;
			tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(tabControl1_DrawItem);
			tabControl1.SelectedIndexChanged += new System.EventHandler(tabControl1_SelectedIndexChanged);
			// 
			// tab_chaxun
			// 
			tab_chaxun.BackColor = System.Drawing.Color.Transparent;
			tab_chaxun.Controls.Add(listview_chaxun);
			tab_chaxun.Location = new System.Drawing.Point(4, 26);
			tab_chaxun.Name = "tab_chaxun";
			tab_chaxun.Size = new System.Drawing.Size(1012, 234);
			tab_chaxun.TabIndex = 3;
			tab_chaxun.Text = "查询衣物";
			tab_chaxun.UseVisualStyleBackColor = true;
			// 
			// listview_chaxun
			// 
			listview_chaxun.BackColor = System.Drawing.Color.White;
			listview_chaxun.CheckBoxes = true;
			listview_chaxun.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader5,
            columnHeader1,
            columnHeader2,
            columnHeader9,
            columnHeader13,
            columnHeader12,
            columnHeader3,
            columnHeader16,
            columnHeader7,
            columnHeader4,
            columnHeader6,
            columnHeader10,
            columnHeader11,
            columnHeader8,
            columnHeader14,
            columnHeader15});
			listview_chaxun.Dock = System.Windows.Forms.DockStyle.Fill;
			listview_chaxun.Font = new System.Drawing.Font("宋体", 12F);
			listview_chaxun.FullRowSelect = true;
			listview_chaxun.GridLines = true;
			listview_chaxun.HideSelection = false;
			listview_chaxun.Location = new System.Drawing.Point(0, 0);
			listview_chaxun.Name = "listview_chaxun";
			listview_chaxun.ShowItemToolTips = true;
			listview_chaxun.Size = new System.Drawing.Size(1012, 234);
			listview_chaxun.TabIndex = 3;
			listview_chaxun.UseCompatibleStateImageBehavior = false;
			listview_chaxun.View = System.Windows.Forms.View.Details;
			listview_chaxun.MouseClick += new System.Windows.Forms.MouseEventHandler(listview_chaxun_MouseClick);
			// 
			// columnHeader5
			// 
			columnHeader5.Text = "票单号";
			columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			columnHeader5.Width = 110;
			// 
			// columnHeader1
			// 
			columnHeader1.Text = "衣物号";
			columnHeader1.Width = 110;
			// 
			// columnHeader2
			// 
			columnHeader2.Text = "衣物大类";
			columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			columnHeader2.Width = 105;
			// 
			// columnHeader9
			// 
			columnHeader9.Text = "衣物名称";
			columnHeader9.Width = 130;
			// 
			// columnHeader13
			// 
			columnHeader13.Text = "区域";
			columnHeader13.Width = 100;
			// 
			// columnHeader12
			// 
			columnHeader12.Text = "挂点号";
			columnHeader12.Width = 100;
			// 
			// columnHeader3
			// 
			columnHeader3.Text = "洗衣状态";
			columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			columnHeader3.Width = 95;
			// 
			// columnHeader16
			// 
			columnHeader16.Text = "衣物件数";
			columnHeader16.Width = 96;
			// 
			// columnHeader7
			// 
			columnHeader7.Text = "服务项目";
			columnHeader7.Width = 96;
			// 
			// columnHeader4
			// 
			columnHeader4.Text = "服务价格";
			columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			columnHeader4.Width = 110;
			// 
			// columnHeader6
			// 
			columnHeader6.Text = "衣物颜色";
			columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			columnHeader6.Width = 100;
			// 
			// columnHeader10
			// 
			columnHeader10.Text = "衣物品牌";
			columnHeader10.Width = 100;
			// 
			// columnHeader11
			// 
			columnHeader11.Text = "衣物状态";
			columnHeader11.Width = 150;
			// 
			// columnHeader8
			// 
			columnHeader8.Text = "衣物附件";
			columnHeader8.Width = 100;
			// 
			// columnHeader14
			// 
			columnHeader14.Text = "取衣时间";
			columnHeader14.Width = 140;
			// 
			// columnHeader15
			// 
			columnHeader15.Text = "收衣时间";
			columnHeader15.Width = 165;
			// 
			// tab_huiyuan
			// 
			tab_huiyuan.BackColor = System.Drawing.Color.Transparent;
			tab_huiyuan.Controls.Add(dgv_huiyuan);
			tab_huiyuan.Controls.Add(groupBox2);
			tab_huiyuan.Location = new System.Drawing.Point(4, 22);
			tab_huiyuan.Name = "tab_huiyuan";
			tab_huiyuan.Padding = new System.Windows.Forms.Padding(3);
			tab_huiyuan.Size = new System.Drawing.Size(1012, 238);
			tab_huiyuan.TabIndex = 0;
			tab_huiyuan.Text = "同会员衣物";
			tab_huiyuan.UseVisualStyleBackColor = true;
			// 
			// dgv_huiyuan
			// 
			dgv_huiyuan.BackgroundColor = System.Drawing.Color.White;
			dgv_huiyuan.CaptionVisible = false;
			dgv_huiyuan.DataMember = "";
			dgv_huiyuan.DataSource = dataTable2;
			dgv_huiyuan.Dock = System.Windows.Forms.DockStyle.Fill;
			dgv_huiyuan.Font = new System.Drawing.Font("宋体", 12F);
			dgv_huiyuan.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dgv_huiyuan.Location = new System.Drawing.Point(3, 3);
			dgv_huiyuan.Name = "dgv_huiyuan";
			dgv_huiyuan.ReadOnly = true;
			dgv_huiyuan.RowHeaderWidth = 15;
			dgv_huiyuan.Size = new System.Drawing.Size(1006, 232);
			dgv_huiyuan.TabIndex = 0;
			// 
			// dataTable2
			// 
			dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            dataColumn7,
            dataColumn14,
            dataColumn21,
            dataColumn25,
            dataColumn27,
            dataColumn28,
            dataColumn29,
            dataColumn30,
            dataColumn31,
            dataColumn32,
            dataColumn33,
            dataColumn34,
            dataColumn35,
            dataColumn36,
            dataColumn37,
            dataColumn38,
            dataColumn39,
            dataColumn40,
            dataColumn41,
            dataColumn42,
            dataColumn43,
            dataColumn44});
			dataTable2.TableName = "t_shouyi_kaidan";
			// 
			// dataColumn7
			// 
			dataColumn7.ColumnName = "id";
			// 
			// dataColumn14
			// 
			dataColumn14.ColumnName = "piaodanhao";
			// 
			// dataColumn21
			// 
			dataColumn21.ColumnName = "yiwuhao";
			// 
			// dataColumn25
			// 
			dataColumn25.ColumnName = "yiwu_dalei";
			// 
			// dataColumn27
			// 
			dataColumn27.ColumnName = "yiwu_name";
			// 
			// dataColumn28
			// 
			dataColumn28.ColumnName = "yiwu_pinpai";
			// 
			// dataColumn29
			// 
			dataColumn29.ColumnName = "yiwu_color";
			// 
			// dataColumn30
			// 
			dataColumn30.ColumnName = "yiwu_zhuangtai";
			// 
			// dataColumn31
			// 
			dataColumn31.ColumnName = "server_type";
			// 
			// dataColumn32
			// 
			dataColumn32.ColumnName = "yiwu_xiugai";
			// 
			// dataColumn33
			// 
			dataColumn33.ColumnName = "yiwu_xiugai_jiage";
			// 
			// dataColumn34
			// 
			dataColumn34.ColumnName = "quyu_mingcheng";
			// 
			// dataColumn35
			// 
			dataColumn35.ColumnName = "quyu_yijiahao";
			// 
			// dataColumn36
			// 
			dataColumn36.ColumnName = "shouyi_date";
			// 
			// dataColumn37
			// 
			dataColumn37.ColumnName = "quyi_date";
			// 
			// dataColumn38
			// 
			dataColumn38.Caption = "yingshou_jine";
			dataColumn38.ColumnName = "yingshou_jine";
			// 
			// dataColumn39
			// 
			dataColumn39.ColumnName = "shishou_jine";
			// 
			// dataColumn40
			// 
			dataColumn40.ColumnName = "fukuan_type";
			// 
			// dataColumn41
			// 
			dataColumn41.ColumnName = "quzou";
			// 
			// dataColumn42
			// 
			dataColumn42.ColumnName = "yiwu_danjia";
			// 
			// dataColumn43
			// 
			dataColumn43.ColumnName = "tiaoxingmahao";
			// 
			// dataColumn44
			// 
			dataColumn44.ColumnName = "xiyizhuangtai";
			// 
			// tab_weifu
			// 
			tab_weifu.BackColor = System.Drawing.Color.Transparent;
			tab_weifu.Controls.Add(dgvweifukuan);
			tab_weifu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			tab_weifu.Location = new System.Drawing.Point(4, 22);
			tab_weifu.Name = "tab_weifu";
			tab_weifu.Padding = new System.Windows.Forms.Padding(3);
			tab_weifu.Size = new System.Drawing.Size(1012, 238);
			tab_weifu.TabIndex = 1;
			tab_weifu.Text = "未付款衣物";
			tab_weifu.UseVisualStyleBackColor = true;
			// 
			// dgvweifukuan
			// 
			dgvweifukuan.AllowUserToAddRows = false;
			dgvweifukuan.AllowUserToDeleteRows = false;
			dgvweifukuan.AllowUserToOrderColumns = true;
			dgvweifukuan.BackgroundColor = System.Drawing.Color.White;
			dgvweifukuan.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dgvweifukuan.ColumnHeadersHeight = 22;
			dgvweifukuan.Dock = System.Windows.Forms.DockStyle.Fill;
			dgvweifukuan.Location = new System.Drawing.Point(3, 3);
			dgvweifukuan.Name = "dgvweifukuan";
			dgvweifukuan.ReadOnly = true;
			dgvweifukuan.RowHeadersWidth = 15;
			dgvweifukuan.RowTemplate.Height = 23;
			dgvweifukuan.Size = new System.Drawing.Size(1006, 232);
			dgvweifukuan.TabIndex = 2;
			// 
			// tab_xiagua
			// 
			tab_xiagua.BackColor = System.Drawing.Color.Transparent;
			tab_xiagua.Controls.Add(dgv_guobao);
			tab_xiagua.Location = new System.Drawing.Point(4, 22);
			tab_xiagua.Name = "tab_xiagua";
			tab_xiagua.Size = new System.Drawing.Size(1012, 238);
			tab_xiagua.TabIndex = 2;
			tab_xiagua.Text = "已下挂衣物";
			tab_xiagua.UseVisualStyleBackColor = true;
			// 
			// dgv_guobao
			// 
			dgv_guobao.BackgroundColor = System.Drawing.Color.White;
			dgv_guobao.CaptionBackColor = System.Drawing.Color.White;
			dgv_guobao.CaptionVisible = false;
			dgv_guobao.DataMember = "";
			dgv_guobao.DataSource = dataTable2;
			dgv_guobao.Dock = System.Windows.Forms.DockStyle.Fill;
			dgv_guobao.Font = new System.Drawing.Font("宋体", 12F);
			dgv_guobao.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			dgv_guobao.Location = new System.Drawing.Point(0, 0);
			dgv_guobao.Name = "dgv_guobao";
			dgv_guobao.ReadOnly = true;
			dgv_guobao.RowHeaderWidth = 15;
			dgv_guobao.Size = new System.Drawing.Size(1012, 238);
			dgv_guobao.TabIndex = 2;
			// 
			// dataTable1
			// 
			dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            dataColumn1,
            dataColumn2,
            dataColumn3,
            dataColumn4,
            dataColumn6,
            dataColumn8,
            dataColumn9,
            dataColumn10,
            dataColumn11,
            dataColumn12,
            dataColumn13,
            dataColumn15,
            dataColumn16,
            dataColumn17,
            dataColumn18,
            dataColumn19,
            dataColumn20,
            dataColumn22,
            dataColumn23,
            dataColumn24,
            dataColumn26,
            dataColumn5,
            dataColumn45,
            dataColumn46,
            dataColumn47,
            dataColumn48,
            dataColumn49,
            dataColumn50,
            dataColumn51,
            dataColumn52,
            dataColumn53,
            dataColumn54,
            dataColumn55,
            dataColumn56,
            dataColumn57,
            dataColumn58,
            dataColumn59,
            dataColumn60,
            dataColumn61,
            dataColumn62,
            dataColumn63,
            dataColumn64,
            dataColumn65,
            dataColumn66,
            dataColumn67,
            dataColumn68,
            dataColumn69,
            dataColumn70,
            dataColumn71,
            dataColumn72,
            dataColumn73,
            dataColumn74,
            dataColumn75,
            dataColumn76});
			dataTable1.TableName = "t_shouyi_kaidan";
			// 
			// dataColumn1
			// 
			dataColumn1.ColumnName = "id";
			// 
			// dataColumn2
			// 
			dataColumn2.ColumnName = "piaodanhao";
			// 
			// dataColumn3
			// 
			dataColumn3.ColumnName = "yiwuhao";
			// 
			// dataColumn4
			// 
			dataColumn4.ColumnName = "yiwu_dalei";
			// 
			// dataColumn6
			// 
			dataColumn6.ColumnName = "yiwu_name";
			// 
			// dataColumn8
			// 
			dataColumn8.ColumnName = "yiwu_pinpai";
			// 
			// dataColumn9
			// 
			dataColumn9.ColumnName = "yiwu_color";
			// 
			// dataColumn10
			// 
			dataColumn10.ColumnName = "yiwu_zhuangtai";
			// 
			// dataColumn11
			// 
			dataColumn11.ColumnName = "server_type";
			// 
			// dataColumn12
			// 
			dataColumn12.ColumnName = "yiwu_xiugai";
			// 
			// dataColumn13
			// 
			dataColumn13.ColumnName = "yiwu_xiugai_jiage";
			// 
			// dataColumn15
			// 
			dataColumn15.ColumnName = "quyu_mingcheng";
			// 
			// dataColumn16
			// 
			dataColumn16.ColumnName = "quyu_yijiahao";
			// 
			// dataColumn17
			// 
			dataColumn17.ColumnName = "shouyi_date";
			// 
			// dataColumn18
			// 
			dataColumn18.ColumnName = "quyi_date";
			// 
			// dataColumn19
			// 
			dataColumn19.Caption = "yingshou_jine";
			dataColumn19.ColumnName = "yingshou_jine";
			// 
			// dataColumn20
			// 
			dataColumn20.ColumnName = "shishou_jine";
			// 
			// dataColumn22
			// 
			dataColumn22.ColumnName = "fukuan_type";
			// 
			// dataColumn23
			// 
			dataColumn23.ColumnName = "quzou";
			// 
			// dataColumn24
			// 
			dataColumn24.ColumnName = "yiwu_danjia";
			// 
			// dataColumn26
			// 
			dataColumn26.ColumnName = "tiaoxingmahao";
			// 
			// dataColumn5
			// 
			dataColumn5.ColumnName = "xiyizhuangtai";
			// 
			// dataColumn45
			// 
			dataColumn45.ColumnName = "zhibu_price";
			// 
			// dataColumn46
			// 
			dataColumn46.ColumnName = "ranse_price";
			// 
			// dataColumn47
			// 
			dataColumn47.ColumnName = "xiuyi_price";
			// 
			// dataColumn48
			// 
			dataColumn48.ColumnName = "piyi_price";
			// 
			// dataColumn49
			// 
			dataColumn49.ColumnName = "xiyi_price";
			// 
			// dataColumn50
			// 
			dataColumn50.ColumnName = "yiwu_wangge";
			// 
			// dataColumn51
			// 
			dataColumn51.ColumnName = "yiwu_fujian";
			// 
			// dataColumn52
			// 
			dataColumn52.ColumnName = "huiyuan_id";
			// 
			// dataColumn53
			// 
			dataColumn53.ColumnName = "xiyi_yuanjia";
			// 
			// dataColumn54
			// 
			dataColumn54.ColumnName = "zhibu_yuanjia";
			// 
			// dataColumn55
			// 
			dataColumn55.ColumnName = "ranse_yuanjia";
			// 
			// dataColumn56
			// 
			dataColumn56.ColumnName = "piyi_yuanjia";
			// 
			// dataColumn57
			// 
			dataColumn57.ColumnName = "f_beizhu";
			// 
			// dataColumn58
			// 
			dataColumn58.ColumnName = "dangshi";
			// 
			// dataColumn59
			// 
			dataColumn59.ColumnName = "quanxianjin";
			// 
			// dataColumn60
			// 
			dataColumn60.ColumnName = "xiyiquan";
			// 
			// dataColumn61
			// 
			dataColumn61.ColumnName = "dazhe";
			// 
			// dataColumn62
			// 
			dataColumn62.ColumnName = "kaxianjin";
			// 
			// dataColumn63
			// 
			dataColumn63.ColumnName = "kazengkuan";
			// 
			// dataColumn64
			// 
			dataColumn64.ColumnName = "kafujiaxianjin";
			// 
			// dataColumn65
			// 
			dataColumn65.ColumnName = "zhibu";
			// 
			// dataColumn66
			// 
			dataColumn66.ColumnName = "ranse";
			// 
			// dataColumn67
			// 
			dataColumn67.ColumnName = "changguixi";
			// 
			// dataColumn68
			// 
			dataColumn68.ColumnName = "ganxi";
			// 
			// dataColumn69
			// 
			dataColumn69.ColumnName = "shuixi";
			// 
			// dataColumn70
			// 
			dataColumn70.ColumnName = "dantang";
			// 
			// dataColumn71
			// 
			dataColumn71.ColumnName = "qingxi";
			// 
			// dataColumn72
			// 
			dataColumn72.ColumnName = "gaobaoyang";
			// 
			// dataColumn73
			// 
			dataColumn73.ColumnName = "shangguang";
			// 
			// dataColumn74
			// 
			dataColumn74.ColumnName = "guochanjiang";
			// 
			// dataColumn75
			// 
			dataColumn75.ColumnName = "jinkoujiang";
			// 
			// dataColumn76
			// 
			dataColumn76.ColumnName = "zhehou_danjia";
			// 
			// label6
			// 
			label6.Location = new System.Drawing.Point(1051, 463);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(56, 16);
			label6.TabIndex = 93;
			label6.Text = "0";
			label6.Visible = false;
			// 
			// dataGridTextBoxColumn40
			// 
			dataGridTextBoxColumn40.Format = "";
			dataGridTextBoxColumn40.FormatInfo = null;
			dataGridTextBoxColumn40.HeaderText = "收衣日期";
			dataGridTextBoxColumn40.MappingName = "shouyi_date";
			dataGridTextBoxColumn40.NullText = "";
			dataGridTextBoxColumn40.Width = 62;
			// 
			// dataGridTextBoxColumn47
			// 
			dataGridTextBoxColumn47.Format = "";
			dataGridTextBoxColumn47.FormatInfo = null;
			dataGridTextBoxColumn47.HeaderText = "应收金额";
			dataGridTextBoxColumn47.MappingName = "yingshou_jine";
			dataGridTextBoxColumn47.NullText = "";
			dataGridTextBoxColumn47.Width = 60;
			// 
			// dataGridTextBoxColumn48
			// 
			dataGridTextBoxColumn48.Format = "";
			dataGridTextBoxColumn48.FormatInfo = null;
			dataGridTextBoxColumn48.HeaderText = "服务类别";
			dataGridTextBoxColumn48.MappingName = "server_type";
			dataGridTextBoxColumn48.NullText = "";
			dataGridTextBoxColumn48.Width = 60;
			// 
			// dataGridTextBoxColumn51
			// 
			dataGridTextBoxColumn51.Format = "";
			dataGridTextBoxColumn51.FormatInfo = null;
			dataGridTextBoxColumn51.HeaderText = "顾客姓名";
			dataGridTextBoxColumn51.MappingName = "guest_name";
			dataGridTextBoxColumn51.NullText = "";
			dataGridTextBoxColumn51.Width = 60;
			// 
			// radioButton4
			// 
			radioButton4.Location = new System.Drawing.Point(7, 43);
			radioButton4.Name = "radioButton4";
			radioButton4.Size = new System.Drawing.Size(92, 24);
			radioButton4.TabIndex = 72;
			radioButton4.Text = "衣物号";
			radioButton4.Click += new System.EventHandler(radioButton4_Click);
			radioButton4.KeyDown += new System.Windows.Forms.KeyEventHandler(radioButton4_KeyDown);
			// 
			// radioButton3
			// 
			radioButton3.Location = new System.Drawing.Point(7, 135);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new System.Drawing.Size(92, 24);
			radioButton3.TabIndex = 71;
			radioButton3.Text = "电  话";
			radioButton3.Click += new System.EventHandler(radioButton3_Click);
			radioButton3.KeyDown += new System.Windows.Forms.KeyEventHandler(radioButton3_KeyDown);
			// 
			// radioButton2
			// 
			radioButton2.Location = new System.Drawing.Point(7, 103);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(92, 24);
			radioButton2.TabIndex = 70;
			radioButton2.Text = "姓  名";
			radioButton2.Click += new System.EventHandler(radioButton2_Click);
			radioButton2.KeyDown += new System.Windows.Forms.KeyEventHandler(radioButton2_KeyDown);
			// 
			// radioButton1
			// 
			radioButton1.Checked = true;
			radioButton1.Location = new System.Drawing.Point(6, 16);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(92, 24);
			radioButton1.TabIndex = 69;
			radioButton1.TabStop = true;
			radioButton1.Text = "票单号";
			radioButton1.Click += new System.EventHandler(radioButton1_Click);
			radioButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(radioButton1_KeyDown);
			// 
			// textBox6
			// 
			textBox6.BackColor = System.Drawing.Color.White;
			textBox6.ImeMode = System.Windows.Forms.ImeMode.Disable;
			textBox6.Location = new System.Drawing.Point(105, 44);
			textBox6.MaxLength = 20;
			textBox6.Name = "textBox6";
			textBox6.Size = new System.Drawing.Size(104, 26);
			textBox6.TabIndex = 63;
			textBox6.Enter += new System.EventHandler(textBox6_Enter);
			textBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox6_KeyDown);
			textBox6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox6_KeyPress);
			// 
			// textBox5
			// 
			textBox5.BackColor = System.Drawing.Color.White;
			textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
			textBox5.Location = new System.Drawing.Point(105, 134);
			textBox5.MaxLength = 20;
			textBox5.Name = "textBox5";
			textBox5.Size = new System.Drawing.Size(104, 26);
			textBox5.TabIndex = 61;
			textBox5.Enter += new System.EventHandler(textBox5_Enter);
			textBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox5_KeyDown);
			textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox5_KeyPress);
			// 
			// textBox4
			// 
			textBox4.BackColor = System.Drawing.Color.White;
			textBox4.Location = new System.Drawing.Point(105, 104);
			textBox4.MaxLength = 20;
			textBox4.Name = "textBox4";
			textBox4.Size = new System.Drawing.Size(104, 26);
			textBox4.TabIndex = 59;
			textBox4.Enter += new System.EventHandler(textBox4_Enter);
			textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox4_KeyDown);
			textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox4_KeyPress);
			// 
			// textBox1
			// 
			textBox1.BackColor = System.Drawing.Color.White;
			textBox1.Location = new System.Drawing.Point(105, 15);
			textBox1.MaxLength = 20;
			textBox1.Name = "textBox1";
			textBox1.Size = new System.Drawing.Size(104, 26);
			textBox1.TabIndex = 0;
			textBox1.TextChanged += new System.EventHandler(textBox1_TextChanged);
			textBox1.Enter += new System.EventHandler(textBox1_Enter);
			textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox1_KeyDown);
			textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox1_KeyPress);
			// 
			// label20
			// 
			label20.Location = new System.Drawing.Point(522, 73);
			label20.Name = "label20";
			label20.Size = new System.Drawing.Size(16, 23);
			label20.TabIndex = 56;
			label20.Text = "元";
			label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox20
			// 
			textBox20.BackColor = System.Drawing.Color.White;
			textBox20.ImeMode = System.Windows.Forms.ImeMode.Disable;
			textBox20.Location = new System.Drawing.Point(136, 167);
			textBox20.MaxLength = 20;
			textBox20.Name = "textBox20";
			textBox20.Size = new System.Drawing.Size(96, 26);
			textBox20.TabIndex = 54;
			textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			textBox20.Enter += new System.EventHandler(tb_enter);
			textBox20.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox2_KeyDown);
			textBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox2_KeyPress);
			textBox20.KeyUp += new System.Windows.Forms.KeyEventHandler(textBox2_KeyUp);
			// 
			// dataGridTextBoxColumn53
			// 
			dataGridTextBoxColumn53.Format = "";
			dataGridTextBoxColumn53.FormatInfo = null;
			dataGridTextBoxColumn53.HeaderText = "衣物名称";
			dataGridTextBoxColumn53.MappingName = "yiwu_name";
			dataGridTextBoxColumn53.NullText = "";
			dataGridTextBoxColumn53.Width = 60;
			// 
			// dataSet3
			// 
			dataSet3.DataSetName = "NewDataSet";
			dataSet3.Locale = new System.Globalization.CultureInfo("zh-CN");
			// 
			// dataGridTextBoxColumn54
			// 
			dataGridTextBoxColumn54.Format = "";
			dataGridTextBoxColumn54.FormatInfo = null;
			dataGridTextBoxColumn54.HeaderText = "联系方式";
			dataGridTextBoxColumn54.MappingName = "guest_lxfs";
			dataGridTextBoxColumn54.NullText = "";
			dataGridTextBoxColumn54.Width = 60;
			// 
			// dataSet1
			// 
			dataSet1.DataSetName = "NewDataSet";
			dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
			dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            dataTable1});
			// 
			// dataGridTextBoxColumn56
			// 
			dataGridTextBoxColumn56.Format = "";
			dataGridTextBoxColumn56.FormatInfo = null;
			dataGridTextBoxColumn56.HeaderText = "会员卡号";
			dataGridTextBoxColumn56.MappingName = "huiyuan_kahao";
			dataGridTextBoxColumn56.NullText = "";
			dataGridTextBoxColumn56.Width = 60;
			// 
			// dataGridTextBoxColumn57
			// 
			dataGridTextBoxColumn57.Format = "";
			dataGridTextBoxColumn57.FormatInfo = null;
			dataGridTextBoxColumn57.HeaderText = "助记符";
			dataGridTextBoxColumn57.MappingName = "zhujifu";
			dataGridTextBoxColumn57.NullText = "";
			dataGridTextBoxColumn57.Width = 45;
			// 
			// dataGridTextBoxColumn59
			// 
			dataGridTextBoxColumn59.Format = "";
			dataGridTextBoxColumn59.FormatInfo = null;
			dataGridTextBoxColumn59.HeaderText = "实收金额";
			dataGridTextBoxColumn59.MappingName = "shishou_jine";
			dataGridTextBoxColumn59.NullText = "";
			dataGridTextBoxColumn59.Width = 60;
			// 
			// dataGridTextBoxColumn60
			// 
			dataGridTextBoxColumn60.Format = "";
			dataGridTextBoxColumn60.FormatInfo = null;
			dataGridTextBoxColumn60.HeaderText = "衣挂号";
			dataGridTextBoxColumn60.MappingName = "quyu_yijiahao";
			dataGridTextBoxColumn60.NullText = "";
			dataGridTextBoxColumn60.Width = 50;
			// 
			// dataSet2
			// 
			dataSet2.DataSetName = "NewDataSet";
			dataSet2.Locale = new System.Globalization.CultureInfo("zh-CN");
			dataSet2.Tables.AddRange(new System.Data.DataTable[] {
            dataTable2});
			// 
			// checkBox10
			// 
			checkBox10.Location = new System.Drawing.Point(344, -32);
			checkBox10.Name = "checkBox10";
			checkBox10.Size = new System.Drawing.Size(58, 32);
			checkBox10.TabIndex = 176;
			checkBox10.Text = "全选";
			// 
			// lab_xiyi_price
			// 
			lab_xiyi_price.Location = new System.Drawing.Point(1015, 644);
			lab_xiyi_price.Name = "lab_xiyi_price";
			lab_xiyi_price.Size = new System.Drawing.Size(56, 23);
			lab_xiyi_price.TabIndex = 86;
			lab_xiyi_price.Text = "0";
			lab_xiyi_price.Visible = false;
			// 
			// lab_zhibu_price
			// 
			lab_zhibu_price.Location = new System.Drawing.Point(1081, 555);
			lab_zhibu_price.Name = "lab_zhibu_price";
			lab_zhibu_price.Size = new System.Drawing.Size(56, 23);
			lab_zhibu_price.TabIndex = 87;
			lab_zhibu_price.Text = "0";
			lab_zhibu_price.Visible = false;
			// 
			// lab_ranse_price
			// 
			lab_ranse_price.Location = new System.Drawing.Point(1038, 539);
			lab_ranse_price.Name = "lab_ranse_price";
			lab_ranse_price.Size = new System.Drawing.Size(56, 23);
			lab_ranse_price.TabIndex = 88;
			lab_ranse_price.Text = "0";
			lab_ranse_price.Visible = false;
			// 
			// lab_xiuyi_price
			// 
			lab_xiuyi_price.Location = new System.Drawing.Point(1019, 562);
			lab_xiuyi_price.Name = "lab_xiuyi_price";
			lab_xiuyi_price.Size = new System.Drawing.Size(56, 16);
			lab_xiuyi_price.TabIndex = 89;
			lab_xiuyi_price.Text = "0";
			lab_xiuyi_price.Visible = false;
			// 
			// lab_piyi_price
			// 
			lab_piyi_price.Location = new System.Drawing.Point(1105, 600);
			lab_piyi_price.Name = "lab_piyi_price";
			lab_piyi_price.Size = new System.Drawing.Size(56, 23);
			lab_piyi_price.TabIndex = 90;
			lab_piyi_price.Text = "0";
			lab_piyi_price.Visible = false;
			// 
			// lab_fujia_price
			// 
			lab_fujia_price.Location = new System.Drawing.Point(1012, 600);
			lab_fujia_price.Name = "lab_fujia_price";
			lab_fujia_price.Size = new System.Drawing.Size(56, 16);
			lab_fujia_price.TabIndex = 91;
			lab_fujia_price.Text = "0";
			lab_fujia_price.Visible = false;
			// 
			// timer1
			// 
			timer1.Tick += new System.EventHandler(timer1_Tick);
			// 
			// radioButton5
			// 
			radioButton5.Location = new System.Drawing.Point(7, 73);
			radioButton5.Name = "radioButton5";
			radioButton5.Size = new System.Drawing.Size(92, 24);
			radioButton5.TabIndex = 74;
			radioButton5.Text = "卡  号";
			radioButton5.Click += new System.EventHandler(radioButton5_Click);
			// 
			// textBox9
			// 
			textBox9.BackColor = System.Drawing.Color.White;
			textBox9.Location = new System.Drawing.Point(105, 74);
			textBox9.MaxLength = 20;
			textBox9.Name = "textBox9";
			textBox9.Size = new System.Drawing.Size(104, 26);
			textBox9.TabIndex = 73;
			textBox9.Enter += new System.EventHandler(textBox9_Enter);
			textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox9_KeyDown);
			textBox9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox9_KeyPress);
			// 
			// button1
			// 
			button1.BackColor = System.Drawing.Color.Transparent;
			button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button1.ForeColor = System.Drawing.Color.White;
			button1.Location = new System.Drawing.Point(67, 165);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(60, 32);
			button1.TabIndex = 53;
			button1.Text = "查询";
			button1.UseVisualStyleBackColor = false;
			button1.Click += new System.EventHandler(button1_Click);
			// 
			// bt_Rfid
			// 
			bt_Rfid.ForeColor = System.Drawing.SystemColors.ControlText;
			bt_Rfid.Location = new System.Drawing.Point(1031, 47);
			bt_Rfid.Name = "bt_Rfid";
			bt_Rfid.Size = new System.Drawing.Size(24, 23);
			bt_Rfid.TabIndex = 75;
			bt_Rfid.Text = "读";
			bt_Rfid.UseVisualStyleBackColor = true;
			bt_Rfid.Visible = false;
			bt_Rfid.Click += new System.EventHandler(bt_Rfid_Click);
			// 
			// groupBox4
			// 
			groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
			groupBox4.BackColor = System.Drawing.Color.Transparent;
			groupBox4.Controls.Add(ckQuZou);
			groupBox4.Controls.Add(issendinfo);
			groupBox4.Controls.Add(label2);
			groupBox4.Controls.Add(label5);
			groupBox4.Controls.Add(textBox2);
			groupBox4.Controls.Add(label1);
			groupBox4.Controls.Add(label3);
			groupBox4.Controls.Add(label4);
			groupBox4.Controls.Add(bt_xianjinjiezhang);
			groupBox4.Controls.Add(txttype);
			groupBox4.Controls.Add(txtshimoney);
			groupBox4.Controls.Add(textBox3);
			groupBox4.Controls.Add(tb_hejijine);
			groupBox4.Controls.Add(txtbili);
			groupBox4.Controls.Add(txtkalei);
			groupBox4.Controls.Add(txtcard);
			groupBox4.Controls.Add(txtphone);
			groupBox4.Controls.Add(txtname);
			groupBox4.Controls.Add(button22);
			groupBox4.Controls.Add(button12);
			groupBox4.Controls.Add(label22);
			groupBox4.Controls.Add(label21);
			groupBox4.Controls.Add(textBox20);
			groupBox4.Controls.Add(label18);
			groupBox4.Controls.Add(label17);
			groupBox4.Controls.Add(label16);
			groupBox4.Controls.Add(label15);
			groupBox4.Controls.Add(label9);
			groupBox4.Controls.Add(label20);
			groupBox4.Controls.Add(label26);
			groupBox4.ForeColor = System.Drawing.SystemColors.Highlight;
			groupBox4.Location = new System.Drawing.Point(234, 228);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(574, 201);
			groupBox4.TabIndex = 97;
			groupBox4.TabStop = false;
			// 
			// ckQuZou
			// 
			ckQuZou.AutoSize = true;
			ckQuZou.Checked = true;
			ckQuZou.CheckState = System.Windows.Forms.CheckState.Checked;
			ckQuZou.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			ckQuZou.Location = new System.Drawing.Point(442, 135);
			ckQuZou.Name = "ckQuZou";
			ckQuZou.Size = new System.Drawing.Size(95, 20);
			ckQuZou.TabIndex = 204;
			ckQuZou.Text = "取走短信";
			ckQuZou.UseVisualStyleBackColor = true;
			ckQuZou.CheckStateChanged += new System.EventHandler(issendinfo_CheckStateChanged);
			// 
			// issendinfo
			// 
			issendinfo.AutoSize = true;
			issendinfo.Checked = true;
			issendinfo.CheckState = System.Windows.Forms.CheckState.Checked;
			issendinfo.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			issendinfo.Location = new System.Drawing.Point(336, 136);
			issendinfo.Name = "issendinfo";
			issendinfo.Size = new System.Drawing.Size(95, 20);
			issendinfo.TabIndex = 204;
			issendinfo.Text = "消费短信";
			issendinfo.UseVisualStyleBackColor = true;
			issendinfo.CheckStateChanged += new System.EventHandler(issendinfo_CheckStateChanged);
			// 
			// label2
			// 
			label2.Location = new System.Drawing.Point(522, 98);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(16, 23);
			label2.TabIndex = 203;
			label2.Text = "元";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			label5.Location = new System.Drawing.Point(319, 72);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(96, 23);
			label5.TabIndex = 202;
			label5.Text = "应收金额";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBox2
			// 
			textBox2.BackColor = System.Drawing.Color.White;
			textBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
			textBox2.Location = new System.Drawing.Point(1024, 167);
			textBox2.MaxLength = 20;
			textBox2.Name = "textBox2";
			textBox2.Size = new System.Drawing.Size(104, 26);
			textBox2.TabIndex = 201;
			textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			textBox2.Enter += new System.EventHandler(tb_enter);
			textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox2_KeyDown);
			textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox2_KeyPress);
			textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(textBox2_KeyUp);
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(43, 167);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(87, 23);
			label1.TabIndex = 198;
			label1.Text = "顾客付款";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(253, 168);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(16, 23);
			label3.TabIndex = 197;
			label3.Text = "元";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(319, 43);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(96, 23);
			label4.TabIndex = 196;
			label4.Text = "合计金额";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// bt_xianjinjiezhang
			// 
			bt_xianjinjiezhang.BackColor = System.Drawing.Color.Transparent;
			bt_xianjinjiezhang.BackgroundImage = launder.Properties.Resources.取衣按钮;
			bt_xianjinjiezhang.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			bt_xianjinjiezhang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_xianjinjiezhang.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			bt_xianjinjiezhang.ForeColor = System.Drawing.Color.White;
			bt_xianjinjiezhang.Location = new System.Drawing.Point(290, 161);
			bt_xianjinjiezhang.Name = "bt_xianjinjiezhang";
			bt_xianjinjiezhang.Size = new System.Drawing.Size(78, 34);
			bt_xianjinjiezhang.TabIndex = 16;
			bt_xianjinjiezhang.Text = "结账";
			bt_xianjinjiezhang.UseVisualStyleBackColor = false;
			bt_xianjinjiezhang.Click += new System.EventHandler(button3_Click);
			bt_xianjinjiezhang.KeyUp += new System.Windows.Forms.KeyEventHandler(button3_KeyUp);
			// 
			// txttype
			// 
			txttype.AutoSize = true;
			txttype.ForeColor = System.Drawing.Color.Red;
			txttype.Location = new System.Drawing.Point(439, 19);
			txttype.Name = "txttype";
			txttype.Size = new System.Drawing.Size(0, 16);
			txttype.TabIndex = 195;
			// 
			// txtshimoney
			// 
			txtshimoney.AutoSize = true;
			txtshimoney.Location = new System.Drawing.Point(439, 106);
			txtshimoney.Name = "txtshimoney";
			txtshimoney.Size = new System.Drawing.Size(17, 16);
			txtshimoney.TabIndex = 194;
			txtshimoney.Text = "0";
			// 
			// textBox3
			// 
			textBox3.AutoSize = true;
			textBox3.Location = new System.Drawing.Point(439, 76);
			textBox3.Name = "textBox3";
			textBox3.Size = new System.Drawing.Size(17, 16);
			textBox3.TabIndex = 193;
			textBox3.Text = "0";
			// 
			// tb_hejijine
			// 
			tb_hejijine.AutoSize = true;
			tb_hejijine.Location = new System.Drawing.Point(439, 48);
			tb_hejijine.Name = "tb_hejijine";
			tb_hejijine.Size = new System.Drawing.Size(17, 16);
			tb_hejijine.TabIndex = 192;
			tb_hejijine.Text = "0";
			// 
			// txtbili
			// 
			txtbili.AutoSize = true;
			txtbili.Location = new System.Drawing.Point(162, 136);
			txtbili.Name = "txtbili";
			txtbili.Size = new System.Drawing.Size(0, 16);
			txtbili.TabIndex = 191;
			// 
			// txtkalei
			// 
			txtkalei.AutoSize = true;
			txtkalei.Location = new System.Drawing.Point(162, 105);
			txtkalei.Name = "txtkalei";
			txtkalei.Size = new System.Drawing.Size(0, 16);
			txtkalei.TabIndex = 190;
			// 
			// txtcard
			// 
			txtcard.AutoSize = true;
			txtcard.Location = new System.Drawing.Point(162, 76);
			txtcard.Name = "txtcard";
			txtcard.Size = new System.Drawing.Size(0, 16);
			txtcard.TabIndex = 189;
			// 
			// txtphone
			// 
			txtphone.AutoSize = true;
			txtphone.Location = new System.Drawing.Point(162, 48);
			txtphone.Name = "txtphone";
			txtphone.Size = new System.Drawing.Size(0, 16);
			txtphone.TabIndex = 188;
			// 
			// txtname
			// 
			txtname.AutoSize = true;
			txtname.Location = new System.Drawing.Point(162, 19);
			txtname.Name = "txtname";
			txtname.Size = new System.Drawing.Size(0, 16);
			txtname.TabIndex = 187;
			// 
			// button22
			// 
			button22.BackColor = System.Drawing.Color.Transparent;
			button22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button22.BackgroundImage")));
			button22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button22.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button22.ForeColor = System.Drawing.Color.White;
			button22.Location = new System.Drawing.Point(470, 161);
			button22.Name = "button22";
			button22.Size = new System.Drawing.Size(78, 34);
			button22.TabIndex = 186;
			button22.Text = "其他消费";
			button22.UseVisualStyleBackColor = false;
			button22.Click += new System.EventHandler(button22_Click);
			// 
			// button12
			// 
			button12.BackColor = System.Drawing.Color.Transparent;
			button12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button12.BackgroundImage")));
			button12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button12.ForeColor = System.Drawing.Color.White;
			button12.Location = new System.Drawing.Point(380, 161);
			button12.Name = "button12";
			button12.Size = new System.Drawing.Size(78, 34);
			button12.TabIndex = 185;
			button12.Text = "卡结账";
			button12.UseVisualStyleBackColor = false;
			button12.Click += new System.EventHandler(button12_Click);
			// 
			// label22
			// 
			label22.Location = new System.Drawing.Point(43, 133);
			label22.Name = "label22";
			label22.Size = new System.Drawing.Size(87, 23);
			label22.TabIndex = 11;
			label22.Text = "打折比率";
			label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label21
			// 
			label21.Location = new System.Drawing.Point(319, 103);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(96, 23);
			label21.TabIndex = 10;
			label21.Text = "实收金额";
			label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label18
			// 
			label18.Location = new System.Drawing.Point(319, 16);
			label18.Name = "label18";
			label18.Size = new System.Drawing.Size(96, 23);
			label18.TabIndex = 8;
			label18.Text = "付款方式";
			label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			label17.Location = new System.Drawing.Point(43, 102);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(87, 23);
			label17.TabIndex = 3;
			label17.Text = "会员卡名";
			label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			label16.Location = new System.Drawing.Point(43, 73);
			label16.Name = "label16";
			label16.Size = new System.Drawing.Size(87, 23);
			label16.TabIndex = 2;
			label16.Text = "卡    号";
			label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			label15.Location = new System.Drawing.Point(43, 45);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(87, 23);
			label15.TabIndex = 1;
			label15.Text = "电    话";
			label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label9
			// 
			label9.Location = new System.Drawing.Point(43, 16);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(87, 23);
			label9.TabIndex = 0;
			label9.Text = "顾客姓名";
			label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			label26.Location = new System.Drawing.Point(522, 45);
			label26.Name = "label26";
			label26.Size = new System.Drawing.Size(16, 23);
			label26.TabIndex = 56;
			label26.Text = "元";
			label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// kalei
			// 
			kalei.Location = new System.Drawing.Point(6, 136);
			kalei.Name = "kalei";
			kalei.Size = new System.Drawing.Size(184, 23);
			kalei.TabIndex = 58;
			kalei.Visible = false;
			// 
			// gbmoney
			// 
			gbmoney.Anchor = System.Windows.Forms.AnchorStyles.None;
			gbmoney.BackColor = System.Drawing.Color.Transparent;
			gbmoney.Controls.Add(btnTiaoma);
			gbmoney.Controls.Add(btnXiyijuan);
			gbmoney.Controls.Add(kalei);
			gbmoney.Controls.Add(button19);
			gbmoney.Controls.Add(button5);
			gbmoney.Controls.Add(checkBox2);
			gbmoney.Controls.Add(ckb_moling);
			gbmoney.Controls.Add(ckb_sishewuru);
			gbmoney.Controls.Add(button8);
			gbmoney.ForeColor = System.Drawing.SystemColors.ControlText;
			gbmoney.Location = new System.Drawing.Point(814, 229);
			gbmoney.Name = "gbmoney";
			gbmoney.Size = new System.Drawing.Size(200, 201);
			gbmoney.TabIndex = 98;
			gbmoney.TabStop = false;
			// 
			// btnTiaoma
			// 
			btnTiaoma.BackColor = System.Drawing.Color.Transparent;
			btnTiaoma.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTiaoma.BackgroundImage")));
			btnTiaoma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnTiaoma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnTiaoma.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			btnTiaoma.ForeColor = System.Drawing.Color.White;
			btnTiaoma.Location = new System.Drawing.Point(88, 99);
			btnTiaoma.Name = "btnTiaoma";
			btnTiaoma.Size = new System.Drawing.Size(106, 34);
			btnTiaoma.TabIndex = 194;
			btnTiaoma.Text = "微信|支付宝";
			btnTiaoma.UseVisualStyleBackColor = false;
			btnTiaoma.Click += new System.EventHandler(btnTiaoma_Click);
			// 
			// btnXiyijuan
			// 
			btnXiyijuan.BackColor = System.Drawing.Color.Transparent;
			btnXiyijuan.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnXiyijuan.BackgroundImage")));
			btnXiyijuan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnXiyijuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnXiyijuan.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			btnXiyijuan.ForeColor = System.Drawing.Color.White;
			btnXiyijuan.Location = new System.Drawing.Point(98, 15);
			btnXiyijuan.Name = "btnXiyijuan";
			btnXiyijuan.Size = new System.Drawing.Size(91, 34);
			btnXiyijuan.TabIndex = 188;
			btnXiyijuan.Text = "洗衣券";
			btnXiyijuan.UseVisualStyleBackColor = false;
			btnXiyijuan.Click += new System.EventHandler(btnXiyijuan_Click);
			// 
			// button19
			// 
			button19.BackColor = System.Drawing.Color.Transparent;
			button19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button19.BackgroundImage")));
			button19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button19.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button19.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button19.ForeColor = System.Drawing.Color.White;
			button19.Location = new System.Drawing.Point(111, 161);
			button19.Name = "button19";
			button19.Size = new System.Drawing.Size(78, 34);
			button19.TabIndex = 190;
			button19.Text = "退出";
			button19.UseVisualStyleBackColor = false;
			button19.Click += new System.EventHandler(exit_Click);
			// 
			// button5
			// 
			button5.BackColor = System.Drawing.Color.Transparent;
			button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
			button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button5.ForeColor = System.Drawing.Color.White;
			button5.Location = new System.Drawing.Point(98, 51);
			button5.Name = "button5";
			button5.Size = new System.Drawing.Size(91, 33);
			button5.TabIndex = 189;
			button5.Text = "银联卡";
			button5.UseVisualStyleBackColor = false;
			button5.Click += new System.EventHandler(button5_Click);
			// 
			// checkBox2
			// 
			checkBox2.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			checkBox2.ForeColor = System.Drawing.SystemColors.Highlight;
			checkBox2.Location = new System.Drawing.Point(6, 72);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new System.Drawing.Size(99, 24);
			checkBox2.TabIndex = 187;
			checkBox2.Text = "优惠价格";
			// 
			// ckb_moling
			// 
			ckb_moling.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			ckb_moling.ForeColor = System.Drawing.SystemColors.Highlight;
			ckb_moling.Location = new System.Drawing.Point(6, 48);
			ckb_moling.Name = "ckb_moling";
			ckb_moling.Size = new System.Drawing.Size(98, 22);
			ckb_moling.TabIndex = 193;
			ckb_moling.Text = "结账抹零";
			ckb_moling.CheckedChanged += new System.EventHandler(ckb_moling_CheckedChanged);
			// 
			// ckb_sishewuru
			// 
			ckb_sishewuru.Font = new System.Drawing.Font("幼圆", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			ckb_sishewuru.ForeColor = System.Drawing.SystemColors.Highlight;
			ckb_sishewuru.Location = new System.Drawing.Point(6, 23);
			ckb_sishewuru.Name = "ckb_sishewuru";
			ckb_sishewuru.Size = new System.Drawing.Size(98, 22);
			ckb_sishewuru.TabIndex = 192;
			ckb_sishewuru.Text = "四舍五入";
			ckb_sishewuru.CheckedChanged += new System.EventHandler(ckb_moling_CheckedChanged);
			// 
			// button8
			// 
			button8.BackColor = System.Drawing.Color.Transparent;
			button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
			button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button8.ForeColor = System.Drawing.Color.White;
			button8.Location = new System.Drawing.Point(26, 161);
			button8.Name = "button8";
			button8.Size = new System.Drawing.Size(78, 34);
			button8.TabIndex = 77;
			button8.Text = "发卡";
			button8.UseVisualStyleBackColor = false;
			button8.Click += new System.EventHandler(button8_Click);
			button8.KeyUp += new System.Windows.Forms.KeyEventHandler(button8_KeyUp);
			// 
			// button2
			// 
			button2.BackColor = System.Drawing.Color.Transparent;
			button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
			button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button2.ForeColor = System.Drawing.Color.White;
			button2.Location = new System.Drawing.Point(12, 14);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(106, 34);
			button2.TabIndex = 77;
			button2.Text = "打印送衣单";
			button2.UseVisualStyleBackColor = false;
			button2.Click += new System.EventHandler(button2_Click_2);
			button2.KeyUp += new System.Windows.Forms.KeyEventHandler(button8_KeyUp);
			// 
			// gbyouhuika
			// 
			gbyouhuika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			gbyouhuika.BackColor = System.Drawing.Color.Transparent;
			gbyouhuika.Controls.Add(button17);
			gbyouhuika.Controls.Add(button21);
			gbyouhuika.ForeColor = System.Drawing.SystemColors.Highlight;
			gbyouhuika.Location = new System.Drawing.Point(814, 229);
			gbyouhuika.Name = "gbyouhuika";
			gbyouhuika.Size = new System.Drawing.Size(200, 201);
			gbyouhuika.TabIndex = 177;
			gbyouhuika.TabStop = false;
			gbyouhuika.Visible = false;
			// 
			// button17
			// 
			button17.BackColor = System.Drawing.Color.Transparent;
			button17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button17.BackgroundImage")));
			button17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button17.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			button17.Location = new System.Drawing.Point(55, 52);
			button17.Name = "button17";
			button17.Size = new System.Drawing.Size(96, 40);
			button17.TabIndex = 17;
			button17.Text = "结账";
			button17.UseVisualStyleBackColor = false;
			button17.Click += new System.EventHandler(button17_Click);
			// 
			// button21
			// 
			button21.BackColor = System.Drawing.Color.Transparent;
			button21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button21.BackgroundImage")));
			button21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button21.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			button21.Location = new System.Drawing.Point(55, 113);
			button21.Name = "button21";
			button21.Size = new System.Drawing.Size(96, 40);
			button21.TabIndex = 77;
			button21.Text = "退出";
			button21.UseVisualStyleBackColor = false;
			button21.Click += new System.EventHandler(exit_Click);
			// 
			// gbclose
			// 
			gbclose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			gbclose.BackColor = System.Drawing.Color.Transparent;
			gbclose.Controls.Add(bt_close);
			gbclose.ForeColor = System.Drawing.SystemColors.ControlText;
			gbclose.Location = new System.Drawing.Point(814, 229);
			gbclose.Name = "gbclose";
			gbclose.Size = new System.Drawing.Size(200, 201);
			gbclose.TabIndex = 179;
			gbclose.TabStop = false;
			// 
			// bt_close
			// 
			bt_close.BackColor = System.Drawing.Color.Transparent;
			bt_close.BackgroundImage = launder.Properties.Resources.取衣按钮1;
			bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			bt_close.Location = new System.Drawing.Point(58, 72);
			bt_close.Name = "bt_close";
			bt_close.Size = new System.Drawing.Size(88, 64);
			bt_close.TabIndex = 77;
			bt_close.Text = "退出 esc";
			bt_close.UseVisualStyleBackColor = false;
			bt_close.Click += new System.EventHandler(exit_Click);
			// 
			// cbbPrintNumbe
			// 
			cbbPrintNumbe.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			cbbPrintNumbe.Items.AddRange(new object[] {
            "打印一份",
            "打印两份",
            "打印三份",
            "不打印"});
			cbbPrintNumbe.Location = new System.Drawing.Point(442, 19);
			cbbPrintNumbe.Name = "cbbPrintNumbe";
			cbbPrintNumbe.Size = new System.Drawing.Size(88, 24);
			cbbPrintNumbe.TabIndex = 186;
			cbbPrintNumbe.Text = "打印一份";
			cbbPrintNumbe.SelectedIndexChanged += new System.EventHandler(cbbPrintNumbe_SelectedIndexChanged);
			// 
			// tb_saotiaoma
			// 
			tb_saotiaoma.ImeMode = System.Windows.Forms.ImeMode.Disable;
			tb_saotiaoma.Location = new System.Drawing.Point(299, 19);
			tb_saotiaoma.MaxLength = 20;
			tb_saotiaoma.Name = "tb_saotiaoma";
			tb_saotiaoma.Size = new System.Drawing.Size(112, 26);
			tb_saotiaoma.TabIndex = 187;
			tb_saotiaoma.Enter += new System.EventHandler(textBox10_Enter);
			tb_saotiaoma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBox10_KeyPress);
			// 
			// label19
			// 
			label19.Location = new System.Drawing.Point(217, 17);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(76, 23);
			label19.TabIndex = 188;
			label19.Text = "扫码取衣";
			label19.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// groupBox5
			// 
			groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			groupBox5.BackColor = System.Drawing.Color.Transparent;
			groupBox5.Controls.Add(bt_seephoto);
			groupBox5.Controls.Add(button2);
			groupBox5.Controls.Add(button13);
			groupBox5.Controls.Add(cbbPrintNumbe);
			groupBox5.Controls.Add(tb_saotiaoma);
			groupBox5.Controls.Add(label19);
			groupBox5.Controls.Add(checkBox10);
			groupBox5.Controls.Add(button14);
			groupBox5.Controls.Add(button9);
			groupBox5.Location = new System.Drawing.Point(0, 717);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(1022, 55);
			groupBox5.TabIndex = 191;
			groupBox5.TabStop = false;
			// 
			// groupBox1
			// 
			groupBox1.BackColor = System.Drawing.Color.Transparent;
			groupBox1.Controls.Add(button1);
			groupBox1.Controls.Add(button3);
			groupBox1.Controls.Add(radioButton1);
			groupBox1.Controls.Add(textBox4);
			groupBox1.Controls.Add(radioButton5);
			groupBox1.Controls.Add(textBox9);
			groupBox1.Controls.Add(textBox6);
			groupBox1.Controls.Add(radioButton3);
			groupBox1.Controls.Add(bt_quyi);
			groupBox1.Controls.Add(textBox5);
			groupBox1.Controls.Add(radioButton4);
			groupBox1.Controls.Add(textBox1);
			groupBox1.Controls.Add(radioButton2);
			groupBox1.Location = new System.Drawing.Point(6, 228);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(222, 201);
			groupBox1.TabIndex = 200;
			groupBox1.TabStop = false;
			// 
			// bt_seephoto
			// 
			bt_seephoto.BackColor = System.Drawing.Color.Transparent;
			bt_seephoto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_seephoto.BackgroundImage")));
			bt_seephoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			bt_seephoto.Enabled = false;
			bt_seephoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_seephoto.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			bt_seephoto.ForeColor = System.Drawing.Color.White;
			bt_seephoto.Location = new System.Drawing.Point(124, 16);
			bt_seephoto.Name = "bt_seephoto";
			bt_seephoto.Size = new System.Drawing.Size(68, 32);
			bt_seephoto.TabIndex = 190;
			bt_seephoto.Text = "拍照";
			bt_seephoto.UseVisualStyleBackColor = false;
			bt_seephoto.Click += new System.EventHandler(bt_seephoto_Click);
			// 
			// button13
			// 
			button13.BackColor = System.Drawing.Color.Transparent;
			button13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button13.BackgroundImage")));
			button13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button13.ForeColor = System.Drawing.Color.White;
			button13.Location = new System.Drawing.Point(884, 17);
			button13.Name = "button13";
			button13.Size = new System.Drawing.Size(126, 32);
			button13.TabIndex = 93;
			button13.Text = "启动输送线 F11";
			button13.UseVisualStyleBackColor = false;
			button13.Click += new System.EventHandler(button13_Click);
			// 
			// button14
			// 
			button14.BackColor = System.Drawing.Color.Transparent;
			button14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button14.BackgroundImage")));
			button14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button14.Enabled = false;
			button14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button14.ForeColor = System.Drawing.Color.White;
			button14.Location = new System.Drawing.Point(759, 16);
			button14.Name = "button14";
			button14.Size = new System.Drawing.Size(103, 32);
			button14.TabIndex = 95;
			button14.Text = "附加信息 Q";
			button14.UseVisualStyleBackColor = false;
			button14.Visible = false;
			button14.Click += new System.EventHandler(button14_Click);
			// 
			// button9
			// 
			button9.BackColor = System.Drawing.Color.Transparent;
			button9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button9.BackgroundImage")));
			button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button9.Enabled = false;
			button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			button9.ForeColor = System.Drawing.Color.White;
			button9.Location = new System.Drawing.Point(629, 15);
			button9.Name = "button9";
			button9.Size = new System.Drawing.Size(115, 32);
			button9.TabIndex = 85;
			button9.Text = "衣物返洗 F10";
			button9.UseVisualStyleBackColor = false;
			button9.Click += new System.EventHandler(button9_Click);
			// 
			// button3
			// 
			button3.BackColor = System.Drawing.Color.Transparent;
			button3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button3.BackgroundImage")));
			button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			button3.ForeColor = System.Drawing.Color.White;
			button3.Location = new System.Drawing.Point(4, 165);
			button3.Name = "button3";
			button3.Size = new System.Drawing.Size(60, 32);
			button3.TabIndex = 190;
			button3.Text = "读卡";
			button3.UseVisualStyleBackColor = false;
			button3.Click += new System.EventHandler(button3_Click_1);
			// 
			// bt_quyi
			// 
			bt_quyi.BackColor = System.Drawing.Color.Transparent;
			bt_quyi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_quyi.BackgroundImage")));
			bt_quyi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			bt_quyi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			bt_quyi.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			bt_quyi.ForeColor = System.Drawing.Color.White;
			bt_quyi.Location = new System.Drawing.Point(131, 166);
			bt_quyi.Name = "bt_quyi";
			bt_quyi.Size = new System.Drawing.Size(85, 32);
			bt_quyi.TabIndex = 171;
			bt_quyi.Text = "取衣 F12";
			bt_quyi.UseVisualStyleBackColor = false;
			bt_quyi.Click += new System.EventHandler(bt_quyi_Click);
			// 
			// panel1
			// 
			panel1.BackgroundImage = launder.Properties.Resources.dorrazo;
			panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(1022, 70);
			panel1.TabIndex = 192;
			panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(Panel_MouseDown);
			panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(Panel_MouseUp);
			// 
			// pic_toplogo
			// 
			pic_toplogo.BackgroundImage = launder.Properties.Resources.log_beijing;
			pic_toplogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pic_toplogo.Location = new System.Drawing.Point(0, 69);
			pic_toplogo.Name = "pic_toplogo";
			pic_toplogo.Size = new System.Drawing.Size(1024, 163);
			pic_toplogo.TabIndex = 193;
			pic_toplogo.TabStop = false;
			// 
			// txtCardCode
			// 
			txtCardCode.Location = new System.Drawing.Point(13, 34);
			txtCardCode.Name = "txtCardCode";
			txtCardCode.Size = new System.Drawing.Size(136, 26);
			txtCardCode.TabIndex = 196;
			// 
			// panel2
			// 
			panel2.BackColor = System.Drawing.Color.Transparent;
			panel2.Controls.Add(txtCardCode);
			panel2.Location = new System.Drawing.Point(1041, 187);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(200, 100);
			panel2.TabIndex = 197;
			// 
			// F_quyi_chaxun
			// 
			AutoScaleBaseSize = new System.Drawing.Size(9, 19);
			BackColor = System.Drawing.Color.Lavender;
			BackgroundImage = launder.Properties.Resources.背景图;
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			CancelButton = button19;
			ClientSize = new System.Drawing.Size(1022, 768);
			Controls.Add(pic_toplogo);
			Controls.Add(groupBox1);
			Controls.Add(gbmoney);
			Controls.Add(tabControl1);
			Controls.Add(panel2);
			Controls.Add(panel1);
			Controls.Add(groupBox5);
			Controls.Add(bt_Rfid);
			Controls.Add(label6);
			Controls.Add(groupBox4);
			Controls.Add(lab_fujia_price);
			Controls.Add(lab_piyi_price);
			Controls.Add(lab_xiuyi_price);
			Controls.Add(lab_ranse_price);
			Controls.Add(lab_zhibu_price);
			Controls.Add(lab_xiyi_price);
			Controls.Add(gbyouhuika);
			Controls.Add(gbclose);
			DoubleBuffered = true;
			Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			ForeColor = System.Drawing.SystemColors.ControlText;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			KeyPreview = true;
			MinimizeBox = false;
			Name = "F_quyi_chaxun";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "顾客取衣";
			Closed += new System.EventHandler(F_quyi_chaxun_Closed);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(F_quyi_chaxun_FormClosed);
			Load += new System.EventHandler(F_quyi_chaxun_Load);
			Shown += new System.EventHandler(F_quyi_chaxun_Shown);
			KeyDown += new System.Windows.Forms.KeyEventHandler(F_quyi_chaxun_KeyDown);
			KeyUp += new System.Windows.Forms.KeyEventHandler(F_quyi_chaxun_KeyUp);
			MouseMove += new System.Windows.Forms.MouseEventHandler(Form_MouseMove);
			groupBox2.ResumeLayout(false);
			tabControl1.ResumeLayout(false);
			tab_chaxun.ResumeLayout(false);
			tab_huiyuan.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dgv_huiyuan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataTable2)).EndInit();
			tab_weifu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dgvweifukuan)).EndInit();
			tab_xiagua.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dgv_guobao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataSet3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataSet2)).EndInit();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			gbmoney.ResumeLayout(false);
			gbyouhuika.ResumeLayout(false);
			gbclose.ResumeLayout(false);
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pic_toplogo)).EndInit();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
