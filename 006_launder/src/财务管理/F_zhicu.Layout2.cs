namespace launder.财务管理
{
    partial class F_zhicu
    {
        /// <summary>
        /// The data tables and sets of the expense pages, and the daily expenses, garment compensation
        /// and wage payment pages of tabControl1 (expense management); Part3 goes on with button6.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // dtrichangzhichu
            // 
            this.dtrichangzhichu.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn1,
                        this.dataColumn2,
                        this.dataColumn3,
                        this.dataColumn4,
                        this.dataColumn5,
                        this.dataColumn6,
                        this.dataColumn7,
                        this.dataColumn8,
                        this.dataColumn9,
                        this.dataColumn10});
            this.dtrichangzhichu.TableName = "t_richangzhichu";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "kdate";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "edate";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "name";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "shuliang";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "danwei";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "jine";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "people";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "id";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "code";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "dianming";
            // 
            // dtyiwu
            // 
            this.dtyiwu.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn11,
                        this.dataColumn12,
                        this.dataColumn13,
                        this.dataColumn14,
                        this.dataColumn15,
                        this.dataColumn16,
                        this.dataColumn17,
                        this.dataColumn18,
                        this.dataColumn19,
                        this.dataColumn20});
            this.dtyiwu.TableName = "t_yiwupeichang";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "peidate";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "name";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "phone";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "card";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "fangshi";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "money";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "yuanyin";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "people";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "id";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "code";
            // 
            // dtgongzi
            // 
            this.dtgongzi.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn21,
                        this.dataColumn22,
                        this.dataColumn23,
                        this.dataColumn24,
                        this.dataColumn25,
                        this.dataColumn26,
                        this.dataColumn27,
                        this.dataColumn28,
                        this.dataColumn29,
                        this.dataColumn30,
                        this.dataColumn31,
                        this.dataColumn32,
                        this.dataColumn33,
                        this.dataColumn34,
                        this.dataColumn35});
            this.dtgongzi.TableName = "t_gongzi";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "nian";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "mouth";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "name";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "jiben";
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "jintie";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "jiangjin";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "ticheng";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "buzhu";
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "jiaban";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "kouchu";
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "shifa";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "people";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "id";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "code";
            // 
            // dataColumn35
            // 
            this.dataColumn35.ColumnName = "dianming";
            // 
            // dthaocai
            // 
            this.dthaocai.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn36,
                        this.dataColumn37,
                        this.dataColumn38,
                        this.dataColumn39,
                        this.dataColumn40,
                        this.dataColumn41,
                        this.dataColumn42,
                        this.dataColumn43,
                        this.dataColumn44,
                        this.dataColumn45,
                        this.dataColumn46,
                        this.dataColumn47,
                        this.dataColumn104});
            this.dthaocai.TableName = "t_haocai";
            // 
            // dataColumn36
            // 
            this.dataColumn36.ColumnName = "buydate";
            // 
            // dataColumn37
            // 
            this.dataColumn37.ColumnName = "itemname";
            // 
            // dataColumn38
            // 
            this.dataColumn38.ColumnName = "danwei";
            // 
            // dataColumn39
            // 
            this.dataColumn39.ColumnName = "nummber";
            // 
            // dataColumn40
            // 
            this.dataColumn40.ColumnName = "nownummber";
            // 
            // dataColumn41
            // 
            this.dataColumn41.ColumnName = "money";
            // 
            // dataColumn42
            // 
            this.dataColumn42.ColumnName = "permoney";
            // 
            // dataColumn43
            // 
            this.dataColumn43.ColumnName = "salepeople";
            // 
            // dataColumn44
            // 
            this.dataColumn44.ColumnName = "people";
            // 
            // dataColumn45
            // 
            this.dataColumn45.ColumnName = "id";
            // 
            // dataColumn46
            // 
            this.dataColumn46.ColumnName = "code";
            // 
            // dataColumn47
            // 
            this.dataColumn47.ColumnName = "nowmoney";
            // 
            // dataColumn104
            // 
            this.dataColumn104.ColumnName = "dianming";
            // 
            // dtgongju
            // 
            this.dtgongju.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn48,
                        this.dataColumn49,
                        this.dataColumn50,
                        this.dataColumn51,
                        this.dataColumn52,
                        this.dataColumn53,
                        this.dataColumn54,
                        this.dataColumn55,
                        this.dataColumn56,
                        this.dataColumn57,
                        this.dataColumn105,
                        this.dataColumn106});
            this.dtgongju.TableName = "t_gongju";
            // 
            // dataColumn48
            // 
            this.dataColumn48.ColumnName = "buydate";
            // 
            // dataColumn49
            // 
            this.dataColumn49.ColumnName = "itemname";
            // 
            // dataColumn50
            // 
            this.dataColumn50.ColumnName = "danwei";
            // 
            // dataColumn51
            // 
            this.dataColumn51.ColumnName = "nummber";
            // 
            // dataColumn52
            // 
            this.dataColumn52.ColumnName = "nownummber";
            // 
            // dataColumn53
            // 
            this.dataColumn53.ColumnName = "sunnummber";
            // 
            // dataColumn54
            // 
            this.dataColumn54.ColumnName = "buymoney";
            // 
            // dataColumn55
            // 
            this.dataColumn55.ColumnName = "permoney";
            // 
            // dataColumn56
            // 
            this.dataColumn56.ColumnName = "salepeople";
            // 
            // dataColumn57
            // 
            this.dataColumn57.ColumnName = "people";
            // 
            // dataColumn105
            // 
            this.dataColumn105.ColumnName = "id";
            // 
            // dataColumn106
            // 
            this.dataColumn106.ColumnName = "code";
            // 
            // dtshebei
            // 
            this.dtshebei.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn58,
                        this.dataColumn59,
                        this.dataColumn60,
                        this.dataColumn61,
                        this.dataColumn62,
                        this.dataColumn63,
                        this.dataColumn64,
                        this.dataColumn65,
                        this.dataColumn66,
                        this.dataColumn67,
                        this.dataColumn68,
                        this.dataColumn69});
            this.dtshebei.TableName = "t_shebei";
            // 
            // dataColumn58
            // 
            this.dataColumn58.ColumnName = "buydate";
            // 
            // dataColumn59
            // 
            this.dataColumn59.ColumnName = "itemname";
            // 
            // dataColumn60
            // 
            this.dataColumn60.ColumnName = "danwei";
            // 
            // dataColumn61
            // 
            this.dataColumn61.ColumnName = "danjia";
            // 
            // dataColumn62
            // 
            this.dataColumn62.ColumnName = "nummber";
            // 
            // dataColumn63
            // 
            this.dataColumn63.ColumnName = "nownummber";
            // 
            // dataColumn64
            // 
            this.dataColumn64.ColumnName = "buymoney";
            // 
            // dataColumn65
            // 
            this.dataColumn65.ColumnName = "zhelv";
            // 
            // dataColumn66
            // 
            this.dataColumn66.ColumnName = "salepeople";
            // 
            // dataColumn67
            // 
            this.dataColumn67.ColumnName = "people";
            // 
            // dataColumn68
            // 
            this.dataColumn68.ColumnName = "id";
            // 
            // dataColumn69
            // 
            this.dataColumn69.ColumnName = "code";
            // 
            // dtguzigoumai
            // 
            this.dtguzigoumai.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn70,
                        this.dataColumn71,
                        this.dataColumn72,
                        this.dataColumn73,
                        this.dataColumn74,
                        this.dataColumn75,
                        this.dataColumn76,
                        this.dataColumn77,
                        this.dataColumn78,
                        this.dataColumn79,
                        this.dataColumn80,
                        this.dataColumn81});
            this.dtguzigoumai.TableName = "t_gudingzichan";
            // 
            // dataColumn70
            // 
            this.dataColumn70.ColumnName = "buydate";
            // 
            // dataColumn71
            // 
            this.dataColumn71.ColumnName = "itemname";
            // 
            // dataColumn72
            // 
            this.dataColumn72.ColumnName = "danwei";
            // 
            // dataColumn73
            // 
            this.dataColumn73.ColumnName = "nummber";
            // 
            // dataColumn74
            // 
            this.dataColumn74.ColumnName = "nownummber";
            // 
            // dataColumn75
            // 
            this.dataColumn75.ColumnName = "buymoney";
            // 
            // dataColumn76
            // 
            this.dataColumn76.ColumnName = "zhelv";
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "salepeople";
            // 
            // dataColumn78
            // 
            this.dataColumn78.ColumnName = "people";
            // 
            // dataColumn79
            // 
            this.dataColumn79.ColumnName = "id";
            // 
            // dataColumn80
            // 
            this.dataColumn80.ColumnName = "code";
            // 
            // dataColumn81
            // 
            this.dataColumn81.ColumnName = "dianming";
            // 
            // dtshewei
            // 
            this.dtshewei.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn82,
                        this.dataColumn83,
                        this.dataColumn84,
                        this.dataColumn85,
                        this.dataColumn86,
                        this.dataColumn87,
                        this.dataColumn88,
                        this.dataColumn89,
                        this.dataColumn90,
                        this.dataColumn91,
                        this.dataColumn92,
                        this.dataColumn93});
            this.dtshewei.TableName = "t_shebei_weixiu";
            // 
            // dataColumn82
            // 
            this.dataColumn82.ColumnName = "xiudate";
            // 
            // dataColumn83
            // 
            this.dataColumn83.ColumnName = "itemname";
            // 
            // dataColumn84
            // 
            this.dataColumn84.ColumnName = "weixiuname";
            // 
            // dataColumn85
            // 
            this.dataColumn85.ColumnName = "weixiumoney";
            // 
            // dataColumn86
            // 
            this.dataColumn86.ColumnName = "peijianmoney";
            // 
            // dataColumn87
            // 
            this.dataColumn87.ColumnName = "qitamoney";
            // 
            // dataColumn88
            // 
            this.dataColumn88.ColumnName = "weixiudanwei";
            // 
            // dataColumn89
            // 
            this.dataColumn89.ColumnName = "totlemoney";
            // 
            // dataColumn90
            // 
            this.dataColumn90.ColumnName = "people";
            // 
            // dataColumn91
            // 
            this.dataColumn91.ColumnName = "id";
            // 
            // dataColumn92
            // 
            this.dataColumn92.ColumnName = "code";
            // 
            // dataColumn93
            // 
            this.dataColumn93.ColumnName = "dianming";
            // 
            // dtguziwei
            // 
            this.dtguziwei.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn94,
                        this.dataColumn95,
                        this.dataColumn96,
                        this.dataColumn97,
                        this.dataColumn98,
                        this.dataColumn99,
                        this.dataColumn100,
                        this.dataColumn101,
                        this.dataColumn102,
                        this.dataColumn103});
            this.dtguziwei.TableName = "t_gudingzichan_weihu";
            // 
            // dataColumn94
            // 
            this.dataColumn94.ColumnName = "weihudate";
            // 
            // dataColumn95
            // 
            this.dataColumn95.ColumnName = "itemname";
            // 
            // dataColumn96
            // 
            this.dataColumn96.ColumnName = "weihuname";
            // 
            // dataColumn97
            // 
            this.dataColumn97.ColumnName = "weihumoney";
            // 
            // dataColumn98
            // 
            this.dataColumn98.ColumnName = "qitamoney";
            // 
            // dataColumn99
            // 
            this.dataColumn99.ColumnName = "totlemoney";
            // 
            // dataColumn100
            // 
            this.dataColumn100.ColumnName = "weihudanwei";
            // 
            // dataColumn101
            // 
            this.dataColumn101.ColumnName = "people";
            // 
            // dataColumn102
            // 
            this.dataColumn102.ColumnName = "id";
            // 
            // dataColumn103
            // 
            this.dataColumn103.ColumnName = "code";
            // 
            // dsrichang
            // 
            this.dsrichang.DataSetName = "NewDataSet";
            this.dsrichang.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsrichang.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtrichangzhichu});
            // 
            // dsyiwu
            // 
            this.dsyiwu.DataSetName = "NewDataSet";
            this.dsyiwu.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsyiwu.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtyiwu});
            // 
            // dsgongzi
            // 
            this.dsgongzi.DataSetName = "NewDataSet";
            this.dsgongzi.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsgongzi.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtgongzi});
            // 
            // dshaocai
            // 
            this.dshaocai.DataSetName = "NewDataSet";
            this.dshaocai.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dshaocai.Tables.AddRange(new System.Data.DataTable[] {
                        this.dthaocai});
            // 
            // dsgongju
            // 
            this.dsgongju.DataSetName = "NewDataSet";
            this.dsgongju.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsgongju.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtgongju});
            // 
            // dsshebei
            // 
            this.dsshebei.DataSetName = "NewDataSet";
            this.dsshebei.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsshebei.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtshebei});
            // 
            // dsguzigoumai
            // 
            this.dsguzigoumai.DataSetName = "NewDataSet";
            this.dsguzigoumai.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsguzigoumai.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtguzigoumai});
            // 
            // dsshewei
            // 
            this.dsshewei.DataSetName = "NewDataSet";
            this.dsshewei.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsshewei.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtshewei});
            // 
            // dsguziwei
            // 
            this.dsguziwei.DataSetName = "NewDataSet";
            this.dsguziwei.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dsguziwei.Tables.AddRange(new System.Data.DataTable[] {
                        this.dtguziwei});
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(824, 609);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.gbrichang);
            this.tabPage1.Location = new System.Drawing.Point(4, 29);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(816, 576);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "日常支出";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // gbrichang
            // 
            this.gbrichang.Controls.Add(this.label130);
            this.gbrichang.Controls.Add(this.btnzhichu);
            this.gbrichang.Controls.Add(this.label7);
            this.gbrichang.Controls.Add(this.dateTimePicker1);
            this.gbrichang.Controls.Add(this.label8);
            this.gbrichang.Controls.Add(this.dateTimePicker2);
            this.gbrichang.Controls.Add(this.dgrichangzhichu);
            this.gbrichang.Controls.Add(this.dsyiwupeichan);
            this.gbrichang.Controls.Add(this.btnAdd);
            this.gbrichang.Controls.Add(this.btnEdit);
            this.gbrichang.Controls.Add(this.btnDelete);
            this.gbrichang.Controls.Add(this.btnClose);
            this.gbrichang.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbrichang.Location = new System.Drawing.Point(3, 6);
            this.gbrichang.Name = "gbrichang";
            this.gbrichang.Size = new System.Drawing.Size(807, 566);
            this.gbrichang.TabIndex = 24;
            this.gbrichang.TabStop = false;
            this.gbrichang.Text = "日常支出";
            this.gbrichang.Enter += new System.EventHandler(this.gbrichang_Enter);
            // 
            // label130
            // 
            this.label130.BackColor = System.Drawing.Color.Transparent;
            this.label130.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label130.ForeColor = System.Drawing.Color.Red;
            this.label130.Location = new System.Drawing.Point(8, 527);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(792, 32);
            this.label130.TabIndex = 147;
            this.label130.Text = "选择开始日期和结束日期，输入支出项目、单位、数量、金额、经办人后点添加。\r\n修改或删除：在下方列表中点击一条支出记录，修改后点修改，或点删除。";
            this.label130.Click += new System.EventHandler(this.label130_Click);
            // 
            // btnzhichu
            // 
            this.btnzhichu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnzhichu.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnzhichu.Location = new System.Drawing.Point(720, 16);
            this.btnzhichu.Name = "btnzhichu";
            this.btnzhichu.Size = new System.Drawing.Size(84, 40);
            this.btnzhichu.TabIndex = 146;
            this.btnzhichu.Text = "支出记录";
            this.btnzhichu.Click += new System.EventHandler(this.btnzhichu_Click);
            this.btnzhichu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnzhichu.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "开始日期";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker1.Location = new System.Drawing.Point(80, 22);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowCheckBox = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 26);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.Click += new System.EventHandler(this.dateTimePicker1_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(212, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 23);
            this.label8.TabIndex = 2;
            this.label8.Text = "结束日期";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker2.Location = new System.Drawing.Point(284, 22);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowCheckBox = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(130, 26);
            this.dateTimePicker2.TabIndex = 3;
            this.dateTimePicker2.Click += new System.EventHandler(this.dateTimePicker2_Click);
            // 
            // dgrichangzhichu
            // 
            this.dgrichangzhichu.BackgroundColor = System.Drawing.Color.White;
            this.dgrichangzhichu.CaptionVisible = false;
            this.dgrichangzhichu.DataMember = "";
            this.dgrichangzhichu.DataSource = this.dtrichangzhichu;
            this.dgrichangzhichu.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgrichangzhichu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgrichangzhichu.Location = new System.Drawing.Point(8, 160);
            this.dgrichangzhichu.Name = "dgrichangzhichu";
            this.dgrichangzhichu.ReadOnly = true;
            this.dgrichangzhichu.RowHeaderWidth = 30;
            this.dgrichangzhichu.Size = new System.Drawing.Size(792, 360);
            this.dgrichangzhichu.TabIndex = 145;
            this.dgrichangzhichu.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                        this.dstyle_richangzhichu});
            this.dgrichangzhichu.CurrentCellChanged += new System.EventHandler(this.dgrichangzhichu_CurrentCellChanged);
            // 
            // dstyle_richangzhichu
            // 
            this.dstyle_richangzhichu.DataGrid = this.dgrichangzhichu;
            this.dstyle_richangzhichu.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                        this.richangkaidate,
                        this.richangenddate,
                        this.richangxiangmu,
                        this.richangshuliang,
                        this.richangdanwei,
                        this.richangjie,
                        this.richangjingbanren});
            this.dstyle_richangzhichu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dstyle_richangzhichu.MappingName = "t_richangzhichu";
            this.dstyle_richangzhichu.RowHeaderWidth = 30;
            // 
            // richangkaidate
            // 
            this.richangkaidate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangkaidate.Format = "";
            this.richangkaidate.FormatInfo = null;
            this.richangkaidate.HeaderText = "开始日期";
            this.richangkaidate.MappingName = "kdate";
            this.richangkaidate.NullText = "-";
            this.richangkaidate.Width = 100;
            // 
            // richangenddate
            // 
            this.richangenddate.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangenddate.Format = "";
            this.richangenddate.FormatInfo = null;
            this.richangenddate.HeaderText = "结束日期";
            this.richangenddate.MappingName = "edate";
            this.richangenddate.NullText = "-";
            this.richangenddate.Width = 100;
            // 
            // richangxiangmu
            // 
            this.richangxiangmu.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangxiangmu.Format = "";
            this.richangxiangmu.FormatInfo = null;
            this.richangxiangmu.HeaderText = "支出项目";
            this.richangxiangmu.MappingName = "name";
            this.richangxiangmu.NullText = "-";
            this.richangxiangmu.Width = 120;
            // 
            // richangshuliang
            // 
            this.richangshuliang.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangshuliang.Format = "";
            this.richangshuliang.FormatInfo = null;
            this.richangshuliang.HeaderText = "数量";
            this.richangshuliang.MappingName = "shuliang";
            this.richangshuliang.NullText = "-";
            this.richangshuliang.Width = 75;
            // 
            // richangdanwei
            // 
            this.richangdanwei.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangdanwei.Format = "";
            this.richangdanwei.FormatInfo = null;
            this.richangdanwei.HeaderText = "单位";
            this.richangdanwei.MappingName = "danwei";
            this.richangdanwei.NullText = "-";
            this.richangdanwei.Width = 75;
            // 
            // richangjie
            // 
            this.richangjie.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangjie.Format = "";
            this.richangjie.FormatInfo = null;
            this.richangjie.HeaderText = "金额";
            this.richangjie.MappingName = "jine";
            this.richangjie.NullText = "-";
            this.richangjie.Width = 90;
            // 
            // richangjingbanren
            // 
            this.richangjingbanren.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.richangjingbanren.Format = "";
            this.richangjingbanren.FormatInfo = null;
            this.richangjingbanren.HeaderText = "经办人";
            this.richangjingbanren.MappingName = "people";
            this.richangjingbanren.NullText = "-";
            this.richangjingbanren.Width = 88;
            // 
            // dsyiwupeichan
            // 
            this.dsyiwupeichan.Controls.Add(this.txtDepartment);
            this.dsyiwupeichan.Controls.Add(this.txtPeople);
            this.dsyiwupeichan.Controls.Add(this.label5);
            this.dsyiwupeichan.Controls.Add(this.txtMoney);
            this.dsyiwupeichan.Controls.Add(this.label4);
            this.dsyiwupeichan.Controls.Add(this.txtNummber);
            this.dsyiwupeichan.Controls.Add(this.label2);
            this.dsyiwupeichan.Controls.Add(this.label3);
            this.dsyiwupeichan.Controls.Add(this.label6);
            this.dsyiwupeichan.Controls.Add(this.cbbItemName);
            this.dsyiwupeichan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dsyiwupeichan.Location = new System.Drawing.Point(8, 64);
            this.dsyiwupeichan.Name = "dsyiwupeichan";
            this.dsyiwupeichan.Size = new System.Drawing.Size(792, 88);
            this.dsyiwupeichan.TabIndex = 12;
            this.dsyiwupeichan.TabStop = false;
            this.dsyiwupeichan.Text = "";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Items.AddRange(new object[] {
                        "个",
                        "次",
                        "月"});
            this.txtDepartment.Location = new System.Drawing.Point(336, 16);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(120, 24);
            this.txtDepartment.TabIndex = 3;
            this.txtDepartment.SelectedIndexChanged += new System.EventHandler(this.txtDepartment_SelectedIndexChanged);
            // 
            // txtPeople
            // 
            this.txtPeople.Location = new System.Drawing.Point(336, 56);
            this.txtPeople.Name = "txtPeople";
            this.txtPeople.Size = new System.Drawing.Size(120, 26);
            this.txtPeople.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(272, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 23);
            this.label5.TabIndex = 5;
            this.label5.Text = "经办人";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMoney
            // 
            this.txtMoney.Location = new System.Drawing.Point(88, 56);
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.Size = new System.Drawing.Size(128, 26);
            this.txtMoney.TabIndex = 5;
            this.txtMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMoney_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "金   额";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtNummber
            // 
            this.txtNummber.Location = new System.Drawing.Point(608, 16);
            this.txtNummber.Name = "txtNummber";
            this.txtNummber.Size = new System.Drawing.Size(120, 26);
            this.txtNummber.TabIndex = 4;
            this.txtNummber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNummber_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(536, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "数   量";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(272, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "单   位";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "支出项目";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbbItemName
            // 
            this.cbbItemName.Location = new System.Drawing.Point(88, 16);
            this.cbbItemName.Name = "cbbItemName";
            this.cbbItemName.Size = new System.Drawing.Size(128, 24);
            this.cbbItemName.TabIndex = 2;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(424, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 40);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEdit.Location = new System.Drawing.Point(504, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 40);
            this.btnEdit.TabIndex = 9;
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Location = new System.Drawing.Point(584, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 40);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(664, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 40);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.gbyiwupeichang);
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(816, 576);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "衣物赔偿";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gbyiwupeichang
            // 
            this.gbyiwupeichang.Controls.Add(this.btnpeichang);
            this.gbyiwupeichang.Controls.Add(this.dgyiwu);
            this.gbyiwupeichang.Controls.Add(this.groupBox3);
            this.gbyiwupeichang.Controls.Add(this.dtpyiwudate);
            this.gbyiwupeichang.Controls.Add(this.label9);
            this.gbyiwupeichang.Controls.Add(this.button1);
            this.gbyiwupeichang.Controls.Add(this.button2);
            this.gbyiwupeichang.Controls.Add(this.button3);
            this.gbyiwupeichang.Controls.Add(this.button4);
            this.gbyiwupeichang.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbyiwupeichang.Location = new System.Drawing.Point(3, 6);
            this.gbyiwupeichang.Name = "gbyiwupeichang";
            this.gbyiwupeichang.Size = new System.Drawing.Size(807, 566);
            this.gbyiwupeichang.TabIndex = 25;
            this.gbyiwupeichang.TabStop = false;
            this.gbyiwupeichang.Text = "衣物赔偿";
            this.gbyiwupeichang.Enter += new System.EventHandler(this.gbyiwupeichang_Enter);
            // 
            // btnpeichang
            // 
            this.btnpeichang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnpeichang.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpeichang.Location = new System.Drawing.Point(720, 16);
            this.btnpeichang.Name = "btnpeichang";
            this.btnpeichang.Size = new System.Drawing.Size(84, 40);
            this.btnpeichang.TabIndex = 146;
            this.btnpeichang.Text = "赔偿记录";
            this.btnpeichang.Click += new System.EventHandler(this.btnpeichang_Click);
            this.btnpeichang.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btnpeichang.UseVisualStyleBackColor = true;
            // 
            // dgyiwu
            // 
            this.dgyiwu.BackgroundColor = System.Drawing.Color.White;
            this.dgyiwu.CaptionVisible = false;
            this.dgyiwu.DataMember = "";
            this.dgyiwu.DataSource = this.dtyiwu;
            this.dgyiwu.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgyiwu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgyiwu.Location = new System.Drawing.Point(8, 160);
            this.dgyiwu.Name = "dgyiwu";
            this.dgyiwu.ReadOnly = true;
            this.dgyiwu.RowHeaderWidth = 30;
            this.dgyiwu.Size = new System.Drawing.Size(792, 360);
            this.dgyiwu.TabIndex = 145;
            this.dgyiwu.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                        this.dataGyiwupeichang});
            this.dgyiwu.CurrentCellChanged += new System.EventHandler(this.dgyiwu_CurrentCellChanged);
            this.dgyiwu.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dgyiwu_Navigate);
            // 
            // dataGyiwupeichang
            // 
            this.dataGyiwupeichang.DataGrid = this.dgyiwu;
            this.dataGyiwupeichang.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                        this.yiwu_peishangriqi,
                        this.yiwuhuiyuanname,
                        this.yiwutel,
                        this.yiwupeishangkahao,
                        this.yiwupeishangfangshi,
                        this.yiwupeishangjine,
                        this.yiwupeishangyuanyin,
                        this.yiwu_jingbanren});
            this.dataGyiwupeichang.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGyiwupeichang.MappingName = "t_yiwupeichang";
            this.dataGyiwupeichang.RowHeaderWidth = 30;
            // 
            // yiwu_peishangriqi
            // 
            this.yiwu_peishangriqi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwu_peishangriqi.Format = "";
            this.yiwu_peishangriqi.FormatInfo = null;
            this.yiwu_peishangriqi.HeaderText = "赔偿日期";
            this.yiwu_peishangriqi.MappingName = "peidate";
            this.yiwu_peishangriqi.NullText = "-";
            this.yiwu_peishangriqi.Width = 100;
            // 
            // yiwuhuiyuanname
            // 
            this.yiwuhuiyuanname.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwuhuiyuanname.Format = "";
            this.yiwuhuiyuanname.FormatInfo = null;
            this.yiwuhuiyuanname.HeaderText = "顾客姓名";
            this.yiwuhuiyuanname.MappingName = "name";
            this.yiwuhuiyuanname.NullText = "-";
            this.yiwuhuiyuanname.Width = 80;
            // 
            // yiwutel
            // 
            this.yiwutel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwutel.Format = "";
            this.yiwutel.FormatInfo = null;
            this.yiwutel.HeaderText = "电话";
            this.yiwutel.MappingName = "phone";
            this.yiwutel.NullText = "-";
            this.yiwutel.Width = 100;
            // 
            // yiwupeishangkahao
            // 
            this.yiwupeishangkahao.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwupeishangkahao.Format = "";
            this.yiwupeishangkahao.FormatInfo = null;
            this.yiwupeishangkahao.HeaderText = "卡号";
            this.yiwupeishangkahao.MappingName = "card";
            this.yiwupeishangkahao.NullText = "-";
            this.yiwupeishangkahao.Width = 90;
            // 
            // yiwupeishangfangshi
            // 
            this.yiwupeishangfangshi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwupeishangfangshi.Format = "";
            this.yiwupeishangfangshi.FormatInfo = null;
            this.yiwupeishangfangshi.HeaderText = "赔偿方式";
            this.yiwupeishangfangshi.MappingName = "fangshi";
            this.yiwupeishangfangshi.NullText = "-";
            this.yiwupeishangfangshi.Width = 80;
            // 
            // yiwupeishangjine
            // 
            this.yiwupeishangjine.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwupeishangjine.Format = "";
            this.yiwupeishangjine.FormatInfo = null;
            this.yiwupeishangjine.HeaderText = "赔偿金额";
            this.yiwupeishangjine.MappingName = "money";
            this.yiwupeishangjine.NullText = "-";
            this.yiwupeishangjine.Width = 80;
            // 
            // yiwupeishangyuanyin
            // 
            this.yiwupeishangyuanyin.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwupeishangyuanyin.Format = "";
            this.yiwupeishangyuanyin.FormatInfo = null;
            this.yiwupeishangyuanyin.HeaderText = "赔偿原因";
            this.yiwupeishangyuanyin.MappingName = "yuanyin";
            this.yiwupeishangyuanyin.NullText = "-";
            this.yiwupeishangyuanyin.Width = 120;
            // 
            // yiwu_jingbanren
            // 
            this.yiwu_jingbanren.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.yiwu_jingbanren.Format = "";
            this.yiwu_jingbanren.FormatInfo = null;
            this.yiwu_jingbanren.HeaderText = "经办人";
            this.yiwu_jingbanren.MappingName = "people";
            this.yiwu_jingbanren.NullText = "-";
            this.yiwu_jingbanren.Width = 80;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtyiwupeople);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtyiwumoney);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.txtcard);
            this.groupBox3.Controls.Add(this.txtphone);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtName);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.txtfangshi);
            this.groupBox3.Controls.Add(this.txtyuanyin);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(8, 64);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 88);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "";
            // 
            // txtyiwupeople
            // 
            this.txtyiwupeople.Location = new System.Drawing.Point(696, 56);
            this.txtyiwupeople.Name = "txtyiwupeople";
            this.txtyiwupeople.Size = new System.Drawing.Size(88, 26);
            this.txtyiwupeople.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(624, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 23);
            this.label10.TabIndex = 7;
            this.label10.Text = "经办人";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtyiwumoney
            // 
            this.txtyiwumoney.Location = new System.Drawing.Point(520, 56);
            this.txtyiwumoney.Name = "txtyiwumoney";
            this.txtyiwumoney.Size = new System.Drawing.Size(96, 26);
            this.txtyiwumoney.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(440, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 23);
            this.label11.TabIndex = 6;
            this.label11.Text = "赔偿金额";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtcard
            // 
            this.txtcard.Location = new System.Drawing.Point(520, 16);
            this.txtcard.Name = "txtcard";
            this.txtcard.Size = new System.Drawing.Size(96, 26);
            this.txtcard.TabIndex = 3;
            // 
            // txtphone
            // 
            this.txtphone.Location = new System.Drawing.Point(304, 16);
            this.txtphone.Name = "txtphone";
            this.txtphone.Size = new System.Drawing.Size(128, 26);
            this.txtphone.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(440, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 23);
            this.label12.TabIndex = 2;
            this.label12.Text = "卡   号";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(224, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 23);
            this.label13.TabIndex = 1;
            this.label13.Text = "电   话";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 23);
            this.label14.TabIndex = 0;
            this.label14.Text = "顾客姓名";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(88, 16);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(128, 26);
            this.txtName.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 23);
            this.label15.TabIndex = 3;
            this.label15.Text = "赔偿方式";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtfangshi
            // 
            this.txtfangshi.Location = new System.Drawing.Point(88, 56);
            this.txtfangshi.Name = "txtfangshi";
            this.txtfangshi.Size = new System.Drawing.Size(128, 26);
            this.txtfangshi.TabIndex = 4;
            // 
            // txtyuanyin
            // 
            this.txtyuanyin.Location = new System.Drawing.Point(304, 56);
            this.txtyuanyin.Name = "txtyuanyin";
            this.txtyuanyin.Size = new System.Drawing.Size(128, 26);
            this.txtyuanyin.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(224, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 23);
            this.label16.TabIndex = 4;
            this.label16.Text = "赔偿原因";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpyiwudate
            // 
            this.dtpyiwudate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpyiwudate.Location = new System.Drawing.Point(96, 24);
            this.dtpyiwudate.Name = "dtpyiwudate";
            this.dtpyiwudate.Size = new System.Drawing.Size(136, 26);
            this.dtpyiwudate.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 23);
            this.label9.TabIndex = 6;
            this.label9.Text = "赔偿日期";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(604, 16);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 40);
            this.button1.TabIndex = 11;
            this.button1.Text = "关闭";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(304, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 40);
            this.button2.TabIndex = 8;
            this.button2.Text = "添加";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Location = new System.Drawing.Point(401, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 40);
            this.button3.TabIndex = 9;
            this.button3.Text = "修改";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(507, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 40);
            this.button4.TabIndex = 10;
            this.button4.Text = "删除";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.gbgongzi);
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(816, 576);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "工资发放";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // gbgongzi
            // 
            this.gbgongzi.Controls.Add(this.btngongzifafang);
            this.gbgongzi.Controls.Add(this.dggongzi);
            this.gbgongzi.Controls.Add(this.groupBox2);
            this.gbgongzi.Controls.Add(this.label17);
            this.gbgongzi.Controls.Add(this.cbbYear);
            this.gbgongzi.Controls.Add(this.label18);
            this.gbgongzi.Controls.Add(this.cbbmouth);
            this.gbgongzi.Controls.Add(this.button5);
            this.gbgongzi.Controls.Add(this.button6);
            this.gbgongzi.Controls.Add(this.button7);
            this.gbgongzi.Controls.Add(this.button8);
            this.gbgongzi.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gbgongzi.Location = new System.Drawing.Point(3, 6);
            this.gbgongzi.Name = "gbgongzi";
            this.gbgongzi.Size = new System.Drawing.Size(807, 566);
            this.gbgongzi.TabIndex = 26;
            this.gbgongzi.TabStop = false;
            this.gbgongzi.Text = "工资发放";
            this.gbgongzi.Enter += new System.EventHandler(this.gbgongzi_Enter);
            // 
            // btngongzifafang
            // 
            this.btngongzifafang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btngongzifafang.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btngongzifafang.Location = new System.Drawing.Point(720, 16);
            this.btngongzifafang.Name = "btngongzifafang";
            this.btngongzifafang.Size = new System.Drawing.Size(84, 40);
            this.btngongzifafang.TabIndex = 146;
            this.btngongzifafang.Text = "发放记录";
            this.btngongzifafang.Click += new System.EventHandler(this.btngongzifafang_Click);
            this.btngongzifafang.ForeColor = System.Drawing.SystemColors.Highlight;
            this.btngongzifafang.UseVisualStyleBackColor = true;
            // 
            // dggongzi
            // 
            this.dggongzi.BackgroundColor = System.Drawing.Color.White;
            this.dggongzi.CaptionVisible = false;
            this.dggongzi.DataMember = "";
            this.dggongzi.DataSource = this.dtgongzi;
            this.dggongzi.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dggongzi.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dggongzi.Location = new System.Drawing.Point(8, 200);
            this.dggongzi.Name = "dggongzi";
            this.dggongzi.ReadOnly = true;
            this.dggongzi.RowHeaderWidth = 30;
            this.dggongzi.Size = new System.Drawing.Size(792, 320);
            this.dggongzi.TabIndex = 145;
            this.dggongzi.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                        this.gggt_gongzi});
            this.dggongzi.CurrentCellChanged += new System.EventHandler(this.dggongzi_CurrentCellChanged);
            this.dggongzi.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dggongzi_Navigate);
            // 
            // gggt_gongzi
            // 
            this.gggt_gongzi.DataGrid = this.dggongzi;
            this.gggt_gongzi.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                        this.gongzinian,
                        this.gongziyue,
                        this.gongziyuangongname,
                        this.gongzijibengongzi,
                        this.gongzijintie,
                        this.gongzijiangjin,
                        this.gongziticheng,
                        this.gongzibuzhu,
                        this.gongzijiaban,
                        this.sskouchu,
                        this.gongzishifa,
                        this.gongzijingbanren});
            this.gggt_gongzi.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gggt_gongzi.MappingName = "t_gongzi";
            this.gggt_gongzi.RowHeaderWidth = 30;
            // 
            // gongzinian
            // 
            this.gongzinian.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzinian.Format = "";
            this.gongzinian.FormatInfo = null;
            this.gongzinian.HeaderText = "年";
            this.gongzinian.MappingName = "nian";
            this.gongzinian.NullText = "-";
            this.gongzinian.Width = 50;
            // 
            // gongziyue
            // 
            this.gongziyue.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongziyue.Format = "";
            this.gongziyue.FormatInfo = null;
            this.gongziyue.HeaderText = "月";
            this.gongziyue.MappingName = "mouth";
            this.gongziyue.NullText = "-";
            this.gongziyue.Width = 40;
            // 
            // gongziyuangongname
            // 
            this.gongziyuangongname.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongziyuangongname.Format = "";
            this.gongziyuangongname.FormatInfo = null;
            this.gongziyuangongname.HeaderText = "员工姓名";
            this.gongziyuangongname.MappingName = "name";
            this.gongziyuangongname.NullText = "-";
            this.gongziyuangongname.Width = 80;
            // 
            // gongzijibengongzi
            // 
            this.gongzijibengongzi.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzijibengongzi.Format = "";
            this.gongzijibengongzi.FormatInfo = null;
            this.gongzijibengongzi.HeaderText = "基本工资";
            this.gongzijibengongzi.MappingName = "jiben";
            this.gongzijibengongzi.NullText = "-";
            this.gongzijibengongzi.Width = 70;
            // 
            // gongzijintie
            // 
            this.gongzijintie.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzijintie.Format = "";
            this.gongzijintie.FormatInfo = null;
            this.gongzijintie.HeaderText = "津贴";
            this.gongzijintie.MappingName = "jintie";
            this.gongzijintie.NullText = "-";
            this.gongzijintie.Width = 60;
            // 
            // gongzijiangjin
            // 
            this.gongzijiangjin.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzijiangjin.Format = "";
            this.gongzijiangjin.FormatInfo = null;
            this.gongzijiangjin.HeaderText = "奖金";
            this.gongzijiangjin.MappingName = "jiangjin";
            this.gongzijiangjin.NullText = "-";
            this.gongzijiangjin.Width = 60;
            // 
            // gongziticheng
            // 
            this.gongziticheng.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongziticheng.Format = "";
            this.gongziticheng.FormatInfo = null;
            this.gongziticheng.HeaderText = "提成";
            this.gongziticheng.MappingName = "ticheng";
            this.gongziticheng.NullText = "-";
            this.gongziticheng.Width = 60;
            // 
            // gongzibuzhu
            // 
            this.gongzibuzhu.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzibuzhu.Format = "";
            this.gongzibuzhu.FormatInfo = null;
            this.gongzibuzhu.HeaderText = "补助";
            this.gongzibuzhu.MappingName = "buzhu";
            this.gongzibuzhu.NullText = "-";
            this.gongzibuzhu.Width = 60;
            // 
            // gongzijiaban
            // 
            this.gongzijiaban.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzijiaban.Format = "";
            this.gongzijiaban.FormatInfo = null;
            this.gongzijiaban.HeaderText = "加班";
            this.gongzijiaban.MappingName = "jiaban";
            this.gongzijiaban.NullText = "-";
            this.gongzijiaban.Width = 60;
            // 
            // sskouchu
            // 
            this.sskouchu.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.sskouchu.Format = "";
            this.sskouchu.FormatInfo = null;
            this.sskouchu.HeaderText = "扣除";
            this.sskouchu.MappingName = "kouchu";
            this.sskouchu.NullText = "-";
            this.sskouchu.Width = 60;
            // 
            // gongzishifa
            // 
            this.gongzishifa.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzishifa.Format = "";
            this.gongzishifa.FormatInfo = null;
            this.gongzishifa.HeaderText = "实发";
            this.gongzishifa.MappingName = "shifa";
            this.gongzishifa.NullText = "-";
            this.gongzishifa.Width = 70;
            // 
            // gongzijingbanren
            // 
            this.gongzijingbanren.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.gongzijingbanren.Format = "";
            this.gongzijingbanren.FormatInfo = null;
            this.gongzijingbanren.HeaderText = "经办人";
            this.gongzijingbanren.MappingName = "people";
            this.gongzijingbanren.NullText = "-";
            this.gongzijingbanren.Width = 70;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbbname);
            this.groupBox2.Controls.Add(this.lbbb);
            this.groupBox2.Controls.Add(this.txtfafang);
            this.groupBox2.Controls.Add(this.txtkouchu);
            this.groupBox2.Controls.Add(this.txtjiaban);
            this.groupBox2.Controls.Add(this.txtbuzhu);
            this.groupBox2.Controls.Add(this.txtgongzipeople);
            this.groupBox2.Controls.Add(this.txtticheng);
            this.groupBox2.Controls.Add(this.txtjiangjin);
            this.groupBox2.Controls.Add(this.txtjintie);
            this.groupBox2.Controls.Add(this.txtjinben);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(8, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(792, 128);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // cbbname
            // 
            this.cbbname.Location = new System.Drawing.Point(88, 16);
            this.cbbname.Name = "cbbname";
            this.cbbname.Size = new System.Drawing.Size(104, 24);
            this.cbbname.TabIndex = 0;
            // 
            // lbbb
            // 
            this.lbbb.Location = new System.Drawing.Point(8, 16);
            this.lbbb.Name = "lbbb";
            this.lbbb.Size = new System.Drawing.Size(72, 23);
            this.lbbb.TabIndex = 0;
            this.lbbb.Text = "员工姓名";
            this.lbbb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(200, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 23);
            this.label19.TabIndex = 1;
            this.label19.Text = "基本工资";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtjinben
            // 
            this.txtjinben.Location = new System.Drawing.Point(280, 16);
            this.txtjinben.Name = "txtjinben";
            this.txtjinben.Size = new System.Drawing.Size(104, 26);
            this.txtjinben.TabIndex = 1;
            this.txtjinben.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtjinben_KeyPress);
            this.txtjinben.Leave += new System.EventHandler(this.txtjinben_Leave);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(392, 16);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 23);
            this.label20.TabIndex = 2;
            this.label20.Text = "津   贴";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtjintie
            // 
            this.txtjintie.Location = new System.Drawing.Point(472, 16);
            this.txtjintie.Name = "txtjintie";
            this.txtjintie.Size = new System.Drawing.Size(104, 26);
            this.txtjintie.TabIndex = 2;
            this.txtjintie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtjintie_KeyPress);
            this.txtjintie.Leave += new System.EventHandler(this.txtjintie_Leave);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(584, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(72, 23);
            this.label21.TabIndex = 3;
            this.label21.Text = "奖   金";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtjiangjin
            // 
            this.txtjiangjin.Location = new System.Drawing.Point(664, 16);
            this.txtjiangjin.Name = "txtjiangjin";
            this.txtjiangjin.Size = new System.Drawing.Size(104, 26);
            this.txtjiangjin.TabIndex = 3;
            this.txtjiangjin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtjiangjin_KeyPress);
            this.txtjiangjin.Leave += new System.EventHandler(this.txtjiangjin_Leave);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 56);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(72, 23);
            this.label22.TabIndex = 4;
            this.label22.Text = "提   成";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtticheng
            // 
            this.txtticheng.Location = new System.Drawing.Point(88, 56);
            this.txtticheng.Name = "txtticheng";
            this.txtticheng.Size = new System.Drawing.Size(104, 26);
            this.txtticheng.TabIndex = 4;
            this.txtticheng.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtticheng_KeyPress);
            this.txtticheng.Leave += new System.EventHandler(this.txtticheng_Leave);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(200, 56);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(72, 23);
            this.label23.TabIndex = 5;
            this.label23.Text = "补   助";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtbuzhu
            // 
            this.txtbuzhu.Location = new System.Drawing.Point(280, 56);
            this.txtbuzhu.Name = "txtbuzhu";
            this.txtbuzhu.Size = new System.Drawing.Size(104, 26);
            this.txtbuzhu.TabIndex = 5;
            this.txtbuzhu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbuzhu_KeyPress);
            this.txtbuzhu.Leave += new System.EventHandler(this.txtbuzhu_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(392, 56);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(72, 23);
            this.label24.TabIndex = 6;
            this.label24.Text = "加   班";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtjiaban
            // 
            this.txtjiaban.Location = new System.Drawing.Point(472, 56);
            this.txtjiaban.Name = "txtjiaban";
            this.txtjiaban.Size = new System.Drawing.Size(104, 26);
            this.txtjiaban.TabIndex = 6;
            this.txtjiaban.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtjiaban_KeyPress);
            this.txtjiaban.Leave += new System.EventHandler(this.txtjiaban_Leave);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(584, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(72, 23);
            this.label25.TabIndex = 7;
            this.label25.Text = "扣   除";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtkouchu
            // 
            this.txtkouchu.Location = new System.Drawing.Point(664, 56);
            this.txtkouchu.Name = "txtkouchu";
            this.txtkouchu.Size = new System.Drawing.Size(104, 26);
            this.txtkouchu.TabIndex = 7;
            this.txtkouchu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtkouchu_KeyPress);
            this.txtkouchu.Leave += new System.EventHandler(this.txtkouchu_Leave);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 96);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(72, 23);
            this.label26.TabIndex = 8;
            this.label26.Text = "实   发";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtfafang
            // 
            this.txtfafang.Location = new System.Drawing.Point(88, 96);
            this.txtfafang.Name = "txtfafang";
            this.txtfafang.Size = new System.Drawing.Size(104, 26);
            this.txtfafang.TabIndex = 8;
            this.txtfafang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtfafang_KeyPress);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(200, 96);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 23);
            this.label27.TabIndex = 9;
            this.label27.Text = "经办人";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtgongzipeople
            // 
            this.txtgongzipeople.Location = new System.Drawing.Point(280, 96);
            this.txtgongzipeople.Name = "txtgongzipeople";
            this.txtgongzipeople.Size = new System.Drawing.Size(104, 26);
            this.txtgongzipeople.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 23);
            this.label17.TabIndex = 6;
            this.label17.Text = "年";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // cbbYear
            // 
            this.cbbYear.Location = new System.Drawing.Point(40, 24);
            this.cbbYear.Name = "cbbYear";
            this.cbbYear.Size = new System.Drawing.Size(80, 24);
            this.cbbYear.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(128, 24);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 23);
            this.label18.TabIndex = 7;
            this.label18.Text = "月";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // cbbmouth
            // 
            this.cbbmouth.Location = new System.Drawing.Point(160, 24);
            this.cbbmouth.Name = "cbbmouth";
            this.cbbmouth.Size = new System.Drawing.Size(64, 24);
            this.cbbmouth.TabIndex = 2;
            // 
            // button5
            // 
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button5.Location = new System.Drawing.Point(632, 16);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 40);
            this.button5.TabIndex = 12;
            this.button5.Text = "关闭";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button6.Location = new System.Drawing.Point(296, 16);
            this.button6.Name = "button6";
        }
    }
}
