namespace launder.衣物价格设置
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class F_ClothesPrice : Form
    {
        private ContextMenu contextMenu3 = new ContextMenu();
        private MenuItem menuItem3 = new MenuItem();
        private ContextMenu contextMenu1 = new ContextMenu();
        private MenuItem menuItem1 = new MenuItem();
        private ContextMenu contextMenu2 = new ContextMenu();
        private MenuItem menuItem2 = new MenuItem();
        private ComboBox cmbFunctionArea = new ComboBox();
        private SqlCommand sqlSelectCommand1 = new SqlCommand();
        private SqlCommand sqlInsertCommand1 = new SqlCommand();
        private SqlCommand sqlUpdateCommand1 = new SqlCommand();
        private SqlCommand sqlDeleteCommand1 = new SqlCommand();
        private SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter();
        public Button button1 = new Button();
        public TabControl tabControl1 = new TabControl();
        public TabPage tabPage1 = new TabPage();
        private Button button4;
        public DataGrid dataGrid1 = new DataGrid();
        private Dataset1 dataset11 = new Dataset1();
        private DataGridTableStyle dataGridTableStyle1 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn1 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn3 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn9 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn4 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn6 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn5 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn7 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn8 = new DataGridTextBoxColumn();
        private DataGridBoolColumn dataGridBoolColumn1 = new DataGridBoolColumn();
        private DataGridBoolColumn dataGRidBool_yunxu = new DataGridBoolColumn();
        private DataGridTextBoxColumn dgc_quyu = new DataGridTextBoxColumn();
        public Button bt_setcap = new Button();
        public TabPage tabPage2 = new TabPage();
        private Label label9;
        public DataGrid dataGrid3 = new DataGrid();
        private Dataset3 dataset31 = new Dataset3();
        private DataGridTableStyle dataGridTableStyle3 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn31 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn32 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn33 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn38 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn37 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn36 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn34 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn35 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn39 = new DataGridTextBoxColumn();
        private DataGridBoolColumn dataGridBoolColumn31 = new DataGridBoolColumn();
        private DataGridBoolColumn dataGridBoolpizhi = new DataGridBoolColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn46 = new DataGridTextBoxColumn();
        public TabPage tabPage3 = new TabPage();
        private Label label10;
        public DataGrid dataGrid2 = new DataGrid();
        private Dataset2 dataset21 = new Dataset2();
        private DataGridTableStyle dataGridTableStyle2 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn21 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn22 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn23 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn29 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn24 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn26 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn25 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn27 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn28 = new DataGridTextBoxColumn();
        private DataGridBoolColumn dataGridBoolColumn21 = new DataGridBoolColumn();
        private DataGridBoolColumn dataGridBoolqita = new DataGridBoolColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn47 = new DataGridTextBoxColumn();
        public TabPage tabPage4 = new TabPage();
        private GroupBox gb_zhibu = new GroupBox();
        private Button button2 = new Button();
        private Label label4 = new Label();
        private ComboBox com_zhibudanwu = new ComboBox();
        private TextBox tb_zhibujiage = new TextBox();
        private Label label3 = new Label();
        public DataGrid dg_zhibu = new DataGrid();
        private DataTable t_yiwu_zhibu_price = new DataTable();
        private DataColumn dataColumn1 = new DataColumn();
        private DataColumn dataColumn2 = new DataColumn();
        private DataGridTableStyle dataGridTableStyle4 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn11 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn10 = new DataGridTextBoxColumn();
        private Button bt_exit = new Button();
        public TabPage tabPage5 = new TabPage();
        public Panel pan_xie = new Panel();
        private Button button14 = new Button();
        public Label lab_xieselect = new Label();
        public Button bt_xiename_del = new Button();
        public Button bt_xiename_edit = new Button();
        public Button bt_xiename_add = new Button();
        public TextBox tb_xievalues = new TextBox();
        public TabControl tabcontrol_nameserver = new TabControl();
        private TabPage tabPage6 = new TabPage();
        public DataGrid dg_xieleiname = new DataGrid();
        private DataTable dt_xielei = new DataTable();
        private DataColumn dataColumn3 = new DataColumn();
        private DataColumn dataColumn7 = new DataColumn();
        private DataGridTableStyle dataGridtablestyle_name = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn13 = new DataGridTextBoxColumn();
        private TabPage tabPage13 = new TabPage();
        public DataGrid dg_xie_zhuangtai = new DataGrid();
        private DataTable t_xie_shuxing = new DataTable();
        private DataColumn dataColumn6 = new DataColumn();
        private DataColumn dataColumn8 = new DataColumn();
        private DataColumn dataColumn9 = new DataColumn();
        private DataColumn dataColumn10 = new DataColumn();
        private DataColumn dataColumn11 = new DataColumn();
        private DataColumn dataColumn12 = new DataColumn();
        private DataGridTableStyle dataGridTableStyle12 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn30 = new DataGridTextBoxColumn();
        private TabPage tabPage12 = new TabPage();
        public DataGrid dg_xie_pinpai = new DataGrid();
        private DataGridTableStyle dataGridTableStyle11 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn20 = new DataGridTextBoxColumn();
        public TextBox textBox1 = new TextBox();
        private Label label5 = new Label();
        private Button button7 = new Button();
        private Button button8 = new Button();
        private TabPage tabPage15 = new TabPage();
        public DataGrid dg_xie_tezheng = new DataGrid();
        private DataGridTableStyle dataGridTableStyle10 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn19 = new DataGridTextBoxColumn();
        private TabPage tabPage11 = new TabPage();
        public DataGrid dg_xie_color = new DataGrid();
        private DataGridTableStyle dataGridTableStyle9 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn18 = new DataGridTextBoxColumn();
        private TabPage tabPage7 = new TabPage();
        public DataGrid dg_xie_cashi = new DataGrid();
        private DataTable dt_xieleiserver = new DataTable();
        private DataColumn dataColumn5 = new DataColumn();
        private DataColumn dataColumn4 = new DataColumn();
        private DataGridTableStyle dataGridTableStyle5 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn14 = new DataGridTextBoxColumn();
        private TabPage tabPage9 = new TabPage();
        public DataGrid dg_xie_shangpin = new DataGrid();
        private DataGridTableStyle dataGridTableStyle8 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn17 = new DataGridTextBoxColumn();
        private TabPage tabPage10 = new TabPage();
        public DataGrid dg_xie_xiuli = new DataGrid();
        private DataGridTableStyle dataGridTableStyle7 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn16 = new DataGridTextBoxColumn();
        private TabPage tabPage8 = new TabPage();
        public DataGrid dg_xie_huli = new DataGrid();
        private DataGridTableStyle dataGridTableStyle6 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn15 = new DataGridTextBoxColumn();
        private TabPage tabPage14 = new TabPage();
        public DataGrid dg_xie_fujian = new DataGrid();
        private DataGridTableStyle dataGridTableStyle13 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn40 = new DataGridTextBoxColumn();
        public TabPage tabPage16 = new TabPage();
        public DataGrid dg_youhui = new DataGrid();
        private DataTable dt_xypiyi = new DataTable();
        private DataColumn dataColumn13 = new DataColumn();
        private DataColumn dataColumn14 = new DataColumn();
        private DataColumn dataColumn15 = new DataColumn();
        private DataColumn dataColumn16 = new DataColumn();
        private DataColumn dataColumn17 = new DataColumn();
        private DataColumn dataColumn23 = new DataColumn();
        private DataGridTableStyle dataGridTableStyle14 = new DataGridTableStyle();
        private DataGridTextBoxColumn dataGridTextBoxColumn41 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn42 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn43 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn44 = new DataGridTextBoxColumn();
        private DataGridTextBoxColumn dataGridTextBoxColumn45 = new DataGridTextBoxColumn();
        private Panel panel1 = new Panel();
        private Button button15 = new Button();
        private RadioButton rdb_yh_dingjia = new RadioButton();
        private Label label8 = new Label();
        private Label label6 = new Label();
        private Button button9 = new Button();
        private Button button10 = new Button();
        private Button button11 = new Button();
        private TextBox tb_yh_zhekou = new TextBox();
        private TextBox tb_yh_dingjia = new TextBox();
        private Label tb_yh_name = new Label();
        private RadioButton rdb_yh_zhekou = new RadioButton();
        private Label label2 = new Label();
        public Button bt_clearall = new Button();
        public Button button3 = new Button();
        private ComboBox cbb_quyu_mingcheng = new ComboBox();
        private DataGridTextBoxColumn dataGridTextBoxColumn12 = new DataGridTextBoxColumn();
        private OpenFileDialog openFileDialog1 = new OpenFileDialog();
        private DataSet dataSet1 = new DataSet();
        private SqlCommand sqlSelectCommand2 = new SqlCommand();
        private SqlCommand sqlInsertCommand2 = new SqlCommand();
        private SqlCommand sqlUpdateCommand2 = new SqlCommand();
        private SqlCommand sqlDeleteCommand2 = new SqlCommand();
        private SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter();
        private DataSet dataSet2 = new DataSet();
        private SqlDataAdapter sqlDataAdapter3 = new SqlDataAdapter();
        private SqlCommand sqlDeleteCommand3 = new SqlCommand();
        private SqlCommand sqlInsertCommand3 = new SqlCommand();
        private SqlCommand sqlSelectCommand3 = new SqlCommand();
        private SqlCommand sqlUpdateCommand3 = new SqlCommand();
        private GroupBox groupBox1 = new GroupBox();
        private Button bt_bangzhu;
        private TextBox txt_filepath = new TextBox();
        public Button button6 = new Button();
        private Label label1 = new Label();
        public Button bt_excel = new Button();
        private OpenFileDialog openFileDialog2 = new OpenFileDialog();
        private DataSet ds_xielei = new DataSet();
        private DataTable dt_yhxiyi = new DataTable();
        private DataColumn dataColumn18 = new DataColumn();
        private DataColumn dataColumn19 = new DataColumn();
        private DataColumn dataColumn20 = new DataColumn();
        private DataColumn dataColumn21 = new DataColumn();
        private DataColumn dataColumn22 = new DataColumn();
        private DataColumn dataColumn24 = new DataColumn();
        public Button button5;
        public TextBox TxtRS;
        private Label label13;
        private Label label12;
        public TextBox txtTH;
        private Label label11;
        private Label label7;
        private SekosPD.Windows.Forms.DataGridDataPictureColumn dataGridDataPictureColumn1;
        private SekosPD.Windows.Forms.DataGridDataPictureColumn dataGridDataPictureColumn31;
        private SekosPD.Windows.Forms.DataGridDataPictureColumn dataGridDataPictureColumn21;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_ClothesPrice));
            this.contextMenu3 = new System.Windows.Forms.ContextMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.cmbFunctionArea = new System.Windows.Forms.ComboBox();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button5 = new System.Windows.Forms.Button();
            this.TxtRS = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTH = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dataGrid1 = new System.Windows.Forms.DataGrid();
            this.dataset11 = new launder.Dataset1();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn9 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn6 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn7 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn8 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridBoolColumn1 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGRidBool_yunxu = new System.Windows.Forms.DataGridBoolColumn();
            this.dgc_quyu = new System.Windows.Forms.DataGridTextBoxColumn();
            this.bt_setcap = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.dataGrid3 = new System.Windows.Forms.DataGrid();
            this.dataset31 = new launder.Dataset3();
            this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn31 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn32 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn33 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn38 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn37 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn36 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn34 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn35 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn39 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridBoolColumn31 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridBoolpizhi = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn46 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.dataGrid2 = new System.Windows.Forms.DataGrid();
            this.dataset21 = new launder.Dataset2();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn21 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn22 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn23 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn29 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn24 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn26 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn25 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn27 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn28 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridBoolColumn21 = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridBoolqita = new System.Windows.Forms.DataGridBoolColumn();
            this.dataGridTextBoxColumn47 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gb_zhibu = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.com_zhibudanwu = new System.Windows.Forms.ComboBox();
            this.tb_zhibujiage = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dg_zhibu = new System.Windows.Forms.DataGrid();
            this.t_yiwu_zhibu_price = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataGridTableStyle4 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn11 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn10 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.bt_exit = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pan_xie = new System.Windows.Forms.Panel();
            this.button14 = new System.Windows.Forms.Button();
            this.lab_xieselect = new System.Windows.Forms.Label();
            this.bt_xiename_del = new System.Windows.Forms.Button();
            this.bt_xiename_edit = new System.Windows.Forms.Button();
            this.bt_xiename_add = new System.Windows.Forms.Button();
            this.tb_xievalues = new System.Windows.Forms.TextBox();
            this.tabcontrol_nameserver = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dg_xieleiname = new System.Windows.Forms.DataGrid();
            this.dt_xielei = new System.Data.DataTable();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataGridtablestyle_name = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn13 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.dg_xie_zhuangtai = new System.Windows.Forms.DataGrid();
            this.t_xie_shuxing = new System.Data.DataTable();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataGridTableStyle12 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn30 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dg_xie_pinpai = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle11 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn20 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.dg_xie_tezheng = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle10 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn19 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.dg_xie_color = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle9 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn18 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dg_xie_cashi = new System.Windows.Forms.DataGrid();
            this.dt_xieleiserver = new System.Data.DataTable();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataGridTableStyle5 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn14 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dg_xie_shangpin = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle8 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn17 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.dg_xie_xiuli = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle7 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn16 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dg_xie_huli = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle6 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn15 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.dg_xie_fujian = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle13 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn40 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPage16 = new System.Windows.Forms.TabPage();
            this.dg_youhui = new System.Windows.Forms.DataGrid();
            this.dt_xypiyi = new System.Data.DataTable();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataGridTableStyle14 = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn41 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn42 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn43 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn44 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn45 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button15 = new System.Windows.Forms.Button();
            this.rdb_yh_dingjia = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.tb_yh_zhekou = new System.Windows.Forms.TextBox();
            this.tb_yh_dingjia = new System.Windows.Forms.TextBox();
            this.tb_yh_name = new System.Windows.Forms.Label();
            this.rdb_yh_zhekou = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_clearall = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.cbb_quyu_mingcheng = new System.Windows.Forms.ComboBox();
            this.dataGridTextBoxColumn12 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dataSet1 = new System.Data.DataSet();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter2 = new System.Data.SqlClient.SqlDataAdapter();
            this.dataSet2 = new System.Data.DataSet();
            this.sqlDataAdapter3 = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand3 = new System.Data.SqlClient.SqlCommand();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bt_bangzhu = new System.Windows.Forms.Button();
            this.txt_filepath = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_excel = new System.Windows.Forms.Button();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.ds_xielei = new System.Data.DataSet();
            this.dt_yhxiyi = new System.Data.DataTable();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataGridDataPictureColumn1 = new SekosPD.Windows.Forms.DataGridDataPictureColumn();
            this.dataGridDataPictureColumn31 = new SekosPD.Windows.Forms.DataGridDataPictureColumn();
            this.dataGridDataPictureColumn21 = new SekosPD.Windows.Forms.DataGridDataPictureColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset31)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset21)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gb_zhibu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_zhibu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_yiwu_zhibu_price)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.pan_xie.SuspendLayout();
            this.tabcontrol_nameserver.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xieleiname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xielei)).BeginInit();
            this.tabPage13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_zhuangtai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_xie_shuxing)).BeginInit();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_pinpai)).BeginInit();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_tezheng)).BeginInit();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_color)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_cashi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xieleiserver)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_shangpin)).BeginInit();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_xiuli)).BeginInit();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_huli)).BeginInit();
            this.tabPage14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_fujian)).BeginInit();
            this.tabPage16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_youhui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xypiyi)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds_xielei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_yhxiyi)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu3
            // 
            this.contextMenu3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3});
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 0;
            this.menuItem3.Text = "删除记录";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "删除记录";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2});
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "删除记录";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // cmbFunctionArea
            // 
            this.cmbFunctionArea.Location = new System.Drawing.Point(0, 0);
            this.cmbFunctionArea.Name = "cmbFunctionArea";
            this.cmbFunctionArea.Size = new System.Drawing.Size(121, 20);
            this.cmbFunctionArea.TabIndex = 0;
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapter1.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "t_xiyi", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("id", "id"),
                        new System.Data.Common.DataColumnMapping("dalei", "dalei"),
                        new System.Data.Common.DataColumnMapping("yw_name", "yw_name"),
                        new System.Data.Common.DataColumnMapping("f_name_image", "f_name_image"),
                        new System.Data.Common.DataColumnMapping("puxi", "puxi"),
                        new System.Data.Common.DataColumnMapping("dantang", "dantang"),
                        new System.Data.Common.DataColumnMapping("jingxi", "jingxi"),
                        new System.Data.Common.DataColumnMapping("puran", "puran"),
                        new System.Data.Common.DataColumnMapping("jingran", "jingran"),
                        new System.Data.Common.DataColumnMapping("order_id", "order_id"),
                        new System.Data.Common.DataColumnMapping("changguixi", "changguixi"),
                        new System.Data.Common.DataColumnMapping("dazhe", "dazhe")})});
            this.sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(927, 378);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 32);
            this.button1.TabIndex = 2;
            this.button1.Text = " 保  存  ";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(0, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(982, 649);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.TxtRS);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtTH);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.dataGrid1);
            this.tabPage1.Controls.Add(this.bt_setcap);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(974, 620);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "普通衣物";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // button5
            // 
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Location = new System.Drawing.Point(521, 69);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(66, 30);
            this.button5.TabIndex = 48;
            this.button5.Text = "更改";
            this.button5.Click += new System.EventHandler(this.button5_Click_2);
            // 
            // TxtRS
            // 
            this.TxtRS.Location = new System.Drawing.Point(419, 71);
            this.TxtRS.Name = "TxtRS";
            this.TxtRS.Size = new System.Drawing.Size(93, 26);
            this.TxtRS.TabIndex = 49;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(327, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 16);
            this.label13.TabIndex = 47;
            this.label13.Text = "染色更改为：";
            // 
            // button4
            // 
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Location = new System.Drawing.Point(246, 69);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(66, 30);
            this.button4.TabIndex = 44;
            this.button4.Text = "更改";
            this.button4.Click += new System.EventHandler(this.button4_Click_2);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(586, 76);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(392, 16);
            this.label12.TabIndex = 46;
            this.label12.Text = "（此处更改后将在收衣服务项目处和打印票单上生效）";
            // 
            // txtTH
            // 
            this.txtTH.Location = new System.Drawing.Point(121, 71);
            this.txtTH.Name = "txtTH";
            this.txtTH.Size = new System.Drawing.Size(119, 26);
            this.txtTH.TabIndex = 45;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 76);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 16);
            this.label11.TabIndex = 44;
            this.label11.Text = "常规洗更改为：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(3, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(928, 48);
            this.label7.TabIndex = 43;
            this.label7.Text = "注：\r\n1、修改价格：鼠标点击表格中要修改的价格 所点击价格将会出现蓝色选中 输入要修改的价格后 就会直接保存 然后点击退出即可\r\n2、全角半角：全角状态的数字为１２３,而半角状态的数字为123  输入的数字必须为半角状态 如果为全角请调整为半角 重新输入";
            // 
            // dataGrid1
            // 
            this.dataGrid1.AllowSorting = false;
            this.dataGrid1.AlternatingBackColor = System.Drawing.Color.Blue;
            this.dataGrid1.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid1.CaptionVisible = false;
            this.dataGrid1.ContextMenu = this.contextMenu3;
            this.dataGrid1.DataMember = "";
            this.dataGrid1.DataSource = this.dataset11.t_xiyi;
            this.dataGrid1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid1.ForeColor = System.Drawing.Color.Black;
            this.dataGrid1.GridLineColor = System.Drawing.SystemColors.InfoText;
            this.dataGrid1.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGrid1.HeaderForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGrid1.Location = new System.Drawing.Point(0, 102);
            this.dataGrid1.Name = "dataGrid1";
            this.dataGrid1.RowHeaderWidth = 15;
            this.dataGrid1.Size = new System.Drawing.Size(974, 518);
            this.dataGrid1.TabIndex = 1;
            this.dataGrid1.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.dataGrid1.TabStop = false;
            this.dataGrid1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseDoubleClick);
            this.dataGrid1.Scroll += new System.EventHandler(this.dataGrid1_Scroll);
            this.dataGrid1.DragLeave += new System.EventHandler(this.dataGrid1_DragLeave);
            this.dataGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseUp);
            this.dataGrid1.CurrentCellChanged += new System.EventHandler(this.dataGrid1_CurrentCellChanged);
            this.dataGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid1_MouseDown);
            this.dataGrid1.MouseLeave += new System.EventHandler(this.dataGrid1_MouseLeave);
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataset11.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGridTableStyle1.DataGrid = this.dataGrid1;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridDataPictureColumn1,
            this.dataGridTextBoxColumn9,
            this.dataGridTextBoxColumn4,
            this.dataGridTextBoxColumn6,
            this.dataGridTextBoxColumn5,
            this.dataGridTextBoxColumn7,
            this.dataGridTextBoxColumn8,
            this.dataGridBoolColumn1,
            this.dataGRidBool_yunxu,
            this.dgc_quyu});
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "t_xiyi";
            this.dataGridTableStyle1.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "序号";
            this.dataGridTextBoxColumn1.MappingName = "order_id";
            this.dataGridTextBoxColumn1.NullText = "";
            this.dataGridTextBoxColumn1.Width = 0;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "衣物类别";
            this.dataGridTextBoxColumn2.MappingName = "dalei";
            this.dataGridTextBoxColumn2.NullText = "普通衣物";
            this.dataGridTextBoxColumn2.Width = 95;
            // 
            // dataGridTextBoxColumn3
            // 
            this.dataGridTextBoxColumn3.Format = "";
            this.dataGridTextBoxColumn3.FormatInfo = null;
            this.dataGridTextBoxColumn3.HeaderText = "衣物名称";
            this.dataGridTextBoxColumn3.MappingName = "yw_name";
            this.dataGridTextBoxColumn3.NullText = "";
            this.dataGridTextBoxColumn3.Width = 150;
            // 
            // dataGridTextBoxColumn9
            // 
            this.dataGridTextBoxColumn9.Format = "";
            this.dataGridTextBoxColumn9.FormatInfo = null;
            this.dataGridTextBoxColumn9.HeaderText = "常规洗";
            this.dataGridTextBoxColumn9.MappingName = "changguixi";
            this.dataGridTextBoxColumn9.NullText = "0";
            this.dataGridTextBoxColumn9.Width = 75;
            // 
            // dataGridTextBoxColumn4
            // 
            this.dataGridTextBoxColumn4.Format = "";
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.HeaderText = "干洗";
            this.dataGridTextBoxColumn4.MappingName = "puxi";
            this.dataGridTextBoxColumn4.NullText = "0";
            this.dataGridTextBoxColumn4.Width = 75;
            // 
            // dataGridTextBoxColumn6
            // 
            this.dataGridTextBoxColumn6.Format = "";
            this.dataGridTextBoxColumn6.FormatInfo = null;
            this.dataGridTextBoxColumn6.HeaderText = "水洗";
            this.dataGridTextBoxColumn6.MappingName = "jingxi";
            this.dataGridTextBoxColumn6.NullText = "0";
            this.dataGridTextBoxColumn6.Width = 75;
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "单烫";
            this.dataGridTextBoxColumn5.MappingName = "dantang";
            this.dataGridTextBoxColumn5.NullText = "0";
            this.dataGridTextBoxColumn5.Width = 75;
            // 
            // dataGridTextBoxColumn7
            // 
            this.dataGridTextBoxColumn7.Format = "";
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.HeaderText = "染色";
            this.dataGridTextBoxColumn7.MappingName = "puran";
            this.dataGridTextBoxColumn7.NullText = "0";
            this.dataGridTextBoxColumn7.Width = 75;
            // 
            // dataGridTextBoxColumn8
            // 
            this.dataGridTextBoxColumn8.Format = "";
            this.dataGridTextBoxColumn8.FormatInfo = null;
            this.dataGridTextBoxColumn8.HeaderText = "精染";
            this.dataGridTextBoxColumn8.MappingName = "jingran";
            this.dataGridTextBoxColumn8.NullText = "0";
            this.dataGridTextBoxColumn8.Width = 0;
            // 
            // dataGridBoolColumn1
            // 
            this.dataGridBoolColumn1.AllowNull = false;
            this.dataGridBoolColumn1.HeaderText = "打折";
            this.dataGridBoolColumn1.MappingName = "dazhe";
            this.dataGridBoolColumn1.NullValue = "True";
            this.dataGridBoolColumn1.Width = 55;
            // 
            // dataGRidBool_yunxu
            // 
            this.dataGRidBool_yunxu.AllowNull = false;
            this.dataGRidBool_yunxu.HeaderText = "允许修改价格";
            this.dataGRidBool_yunxu.MappingName = "yunxu_edit";
            this.dataGRidBool_yunxu.NullValue = "True";
            this.dataGRidBool_yunxu.Width = 160;
            // 
            // dgc_quyu
            // 
            this.dgc_quyu.Format = "";
            this.dgc_quyu.FormatInfo = null;
            this.dgc_quyu.HeaderText = "存放区域";
            this.dgc_quyu.MappingName = "quyu_mingcheng";
            this.dgc_quyu.Width = 120;
            // 
            // bt_setcap
            // 
            this.bt_setcap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_setcap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_setcap.Font = new System.Drawing.Font("宋体", 10F);
            this.bt_setcap.Location = new System.Drawing.Point(987, 591);
            this.bt_setcap.Name = "bt_setcap";
            this.bt_setcap.Size = new System.Drawing.Size(75, 30);
            this.bt_setcap.TabIndex = 42;
            this.bt_setcap.Text = "自动设置简拼";
            this.bt_setcap.Visible = false;
            this.bt_setcap.Click += new System.EventHandler(this.bt_setcap_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.dataGrid3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(974, 620);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "皮质衣物";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(3, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(928, 48);
            this.label9.TabIndex = 44;
            this.label9.Text = "注：\r\n1、修改价格：鼠标点击表格中要修改的价格 所点击价格将会出现蓝色选中 输入要修改的价格后 就会直接保存 然后点击退出即可\r\n2、全角半角：全角状态的数字为１２３,而半角状态的数字为123  输入的数字必须为半角状态 如果为全角请调整为半角 重新输入";
            // 
            // dataGrid3
            // 
            this.dataGrid3.AllowSorting = false;
            this.dataGrid3.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGrid3.BackColor = System.Drawing.SystemColors.Info;
            this.dataGrid3.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid3.CaptionVisible = false;
            this.dataGrid3.ContextMenu = this.contextMenu3;
            this.dataGrid3.DataMember = "";
            this.dataGrid3.DataSource = this.dataset31.t_piyi;
            this.dataGrid3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid3.ForeColor = System.Drawing.Color.Black;
            this.dataGrid3.GridLineColor = System.Drawing.Color.DodgerBlue;
            this.dataGrid3.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGrid3.HeaderForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGrid3.Location = new System.Drawing.Point(0, 72);
            this.dataGrid3.Name = "dataGrid3";
            this.dataGrid3.RowHeaderWidth = 15;
            this.dataGrid3.Size = new System.Drawing.Size(974, 549);
            this.dataGrid3.TabIndex = 6;
            this.dataGrid3.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle3});
            this.dataGrid3.TabStop = false;
            this.dataGrid3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid3_MouseUp);
            this.dataGrid3.CurrentCellChanged += new System.EventHandler(this.dataGrid3_CurrentCellChanged);
            this.dataGrid3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid3_MouseDown);
            // 
            // dataset31
            // 
            this.dataset31.DataSetName = "Dataset3";
            this.dataset31.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataset31.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridTableStyle3
            // 
            this.dataGridTableStyle3.AllowSorting = false;
            this.dataGridTableStyle3.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGridTableStyle3.DataGrid = this.dataGrid3;
            this.dataGridTableStyle3.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn31,
            this.dataGridTextBoxColumn32,
            this.dataGridTextBoxColumn33,
            this.dataGridDataPictureColumn31,
            this.dataGridTextBoxColumn38,
            this.dataGridTextBoxColumn37,
            this.dataGridTextBoxColumn36,
            this.dataGridTextBoxColumn34,
            this.dataGridTextBoxColumn35,
            this.dataGridTextBoxColumn39,
            this.dataGridBoolColumn31,
            this.dataGridBoolpizhi,
            this.dataGridTextBoxColumn46});
            this.dataGridTableStyle3.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle3.MappingName = "t_piyi";
            this.dataGridTableStyle3.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn31
            // 
            this.dataGridTextBoxColumn31.Format = "";
            this.dataGridTextBoxColumn31.FormatInfo = null;
            this.dataGridTextBoxColumn31.HeaderText = "序号";
            this.dataGridTextBoxColumn31.MappingName = "order_id";
            this.dataGridTextBoxColumn31.NullText = "";
            this.dataGridTextBoxColumn31.Width = 0;
            // 
            // dataGridTextBoxColumn32
            // 
            this.dataGridTextBoxColumn32.Format = "";
            this.dataGridTextBoxColumn32.FormatInfo = null;
            this.dataGridTextBoxColumn32.HeaderText = "衣物类别";
            this.dataGridTextBoxColumn32.MappingName = "dalei";
            this.dataGridTextBoxColumn32.NullText = "普通衣物";
            this.dataGridTextBoxColumn32.Width = 95;
            // 
            // dataGridTextBoxColumn33
            // 
            this.dataGridTextBoxColumn33.Format = "";
            this.dataGridTextBoxColumn33.FormatInfo = null;
            this.dataGridTextBoxColumn33.HeaderText = "衣物名称";
            this.dataGridTextBoxColumn33.MappingName = "yw_name";
            this.dataGridTextBoxColumn33.NullText = "";
            this.dataGridTextBoxColumn33.Width = 148;
            // 
            // dataGridTextBoxColumn38
            // 
            this.dataGridTextBoxColumn38.Format = "";
            this.dataGridTextBoxColumn38.FormatInfo = null;
            this.dataGridTextBoxColumn38.HeaderText = "清洗";
            this.dataGridTextBoxColumn38.MappingName = "qingxi";
            this.dataGridTextBoxColumn38.NullText = "0";
            this.dataGridTextBoxColumn38.Width = 75;
            // 
            // dataGridTextBoxColumn37
            // 
            this.dataGridTextBoxColumn37.Format = "";
            this.dataGridTextBoxColumn37.FormatInfo = null;
            this.dataGridTextBoxColumn37.HeaderText = "上光";
            this.dataGridTextBoxColumn37.MappingName = "shangguang";
            this.dataGridTextBoxColumn37.NullText = "0";
            this.dataGridTextBoxColumn37.Width = 75;
            // 
            // dataGridTextBoxColumn36
            // 
            this.dataGridTextBoxColumn36.Format = "";
            this.dataGridTextBoxColumn36.FormatInfo = null;
            this.dataGridTextBoxColumn36.HeaderText = "保养";
            this.dataGridTextBoxColumn36.MappingName = "gaobaoyang";
            this.dataGridTextBoxColumn36.NullText = "0";
            this.dataGridTextBoxColumn36.Width = 75;
            // 
            // dataGridTextBoxColumn34
            // 
            this.dataGridTextBoxColumn34.Format = "";
            this.dataGridTextBoxColumn34.FormatInfo = null;
            this.dataGridTextBoxColumn34.HeaderText = "国产浆";
            this.dataGridTextBoxColumn34.MappingName = "guochanjiang";
            this.dataGridTextBoxColumn34.NullText = "0";
            this.dataGridTextBoxColumn34.Width = 75;
            // 
            // dataGridTextBoxColumn35
            // 
            this.dataGridTextBoxColumn35.Format = "";
            this.dataGridTextBoxColumn35.FormatInfo = null;
            this.dataGridTextBoxColumn35.HeaderText = "进口浆";
            this.dataGridTextBoxColumn35.MappingName = "jinkoujiang";
            this.dataGridTextBoxColumn35.NullText = "0";
            this.dataGridTextBoxColumn35.Width = 75;
            // 
            // dataGridTextBoxColumn39
            // 
            this.dataGridTextBoxColumn39.Format = "";
            this.dataGridTextBoxColumn39.FormatInfo = null;
            this.dataGridTextBoxColumn39.Width = 75;
            // 
            // dataGridBoolColumn31
            // 
            this.dataGridBoolColumn31.AllowNull = false;
            this.dataGridBoolColumn31.HeaderText = "打折";
            this.dataGridBoolColumn31.MappingName = "dazhe";
            this.dataGridBoolColumn31.Width = 55;
            // 
            // dataGridBoolpizhi
            // 
            this.dataGridBoolpizhi.AllowNull = false;
            this.dataGridBoolpizhi.HeaderText = "允许修改价格";
            this.dataGridBoolpizhi.MappingName = "yunxu_edit";
            this.dataGridBoolpizhi.NullValue = "True";
            this.dataGridBoolpizhi.Width = 160;
            // 
            // dataGridTextBoxColumn46
            // 
            this.dataGridTextBoxColumn46.Format = "";
            this.dataGridTextBoxColumn46.FormatInfo = null;
            this.dataGridTextBoxColumn46.HeaderText = "存放区域";
            this.dataGridTextBoxColumn46.MappingName = "quyu_mingcheng";
            this.dataGridTextBoxColumn46.Width = 120;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.dataGrid2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(974, 620);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "其他衣物";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(3, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(928, 48);
            this.label10.TabIndex = 44;
            this.label10.Text = "注：\r\n1、修改价格：鼠标点击表格中要修改的价格 所点击价格将会出现蓝色选中 输入要修改的价格后 就会直接保存 然后点击退出即可\r\n2、全角半角：全角状态的数字为１２３,而半角状态的数字为123  输入的数字必须为半角状态 如果为全角请调整为半角 重新输入";
            // 
            // dataGrid2
            // 
            this.dataGrid2.AllowSorting = false;
            this.dataGrid2.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGrid2.BackColor = System.Drawing.SystemColors.Info;
            this.dataGrid2.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid2.CaptionVisible = false;
            this.dataGrid2.ContextMenu = this.contextMenu2;
            this.dataGrid2.DataMember = "";
            this.dataGrid2.DataSource = this.dataset21.t_xiyi;
            this.dataGrid2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGrid2.ForeColor = System.Drawing.Color.Black;
            this.dataGrid2.GridLineColor = System.Drawing.Color.DodgerBlue;
            this.dataGrid2.HeaderBackColor = System.Drawing.SystemColors.Highlight;
            this.dataGrid2.HeaderForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGrid2.Location = new System.Drawing.Point(0, 72);
            this.dataGrid2.Name = "dataGrid2";
            this.dataGrid2.RowHeaderWidth = 15;
            this.dataGrid2.Size = new System.Drawing.Size(974, 547);
            this.dataGrid2.TabIndex = 6;
            this.dataGrid2.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this.dataGrid2.TabStop = false;
            this.dataGrid2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGrid2_MouseUp);
            this.dataGrid2.CurrentCellChanged += new System.EventHandler(this.dataGrid2_CurrentCellChanged);
            this.dataGrid2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGrid2_MouseDown);
            // 
            // dataset21
            // 
            this.dataset21.DataSetName = "Dataset2";
            this.dataset21.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataset21.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.AllowSorting = false;
            this.dataGridTableStyle2.AlternatingBackColor = System.Drawing.SystemColors.Info;
            this.dataGridTableStyle2.DataGrid = this.dataGrid2;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn21,
            this.dataGridTextBoxColumn22,
            this.dataGridTextBoxColumn23,
            this.dataGridDataPictureColumn21,
            this.dataGridTextBoxColumn29,
            this.dataGridTextBoxColumn24,
            this.dataGridTextBoxColumn26,
            this.dataGridTextBoxColumn25,
            this.dataGridTextBoxColumn27,
            this.dataGridTextBoxColumn28,
            this.dataGridBoolColumn21,
            this.dataGridBoolqita,
            this.dataGridTextBoxColumn47});
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle2.MappingName = "t_xiyi";
            this.dataGridTableStyle2.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn21
            // 
            this.dataGridTextBoxColumn21.Format = "";
            this.dataGridTextBoxColumn21.FormatInfo = null;
            this.dataGridTextBoxColumn21.HeaderText = "序号";
            this.dataGridTextBoxColumn21.MappingName = "order_id";
            this.dataGridTextBoxColumn21.NullText = "";
            this.dataGridTextBoxColumn21.Width = 0;
            // 
            // dataGridTextBoxColumn22
            // 
            this.dataGridTextBoxColumn22.Format = "";
            this.dataGridTextBoxColumn22.FormatInfo = null;
            this.dataGridTextBoxColumn22.HeaderText = "衣物类别";
            this.dataGridTextBoxColumn22.MappingName = "dalei";
            this.dataGridTextBoxColumn22.NullText = "普通衣物";
            this.dataGridTextBoxColumn22.Width = 90;
            // 
            // dataGridTextBoxColumn23
            // 
            this.dataGridTextBoxColumn23.Format = "";
            this.dataGridTextBoxColumn23.FormatInfo = null;
            this.dataGridTextBoxColumn23.HeaderText = "衣物名称";
            this.dataGridTextBoxColumn23.MappingName = "yw_name";
            this.dataGridTextBoxColumn23.NullText = "";
            this.dataGridTextBoxColumn23.Width = 147;
            // 
            // dataGridTextBoxColumn29
            // 
            this.dataGridTextBoxColumn29.Format = "";
            this.dataGridTextBoxColumn29.FormatInfo = null;
            this.dataGridTextBoxColumn29.HeaderText = "常规洗";
            this.dataGridTextBoxColumn29.MappingName = "changguixi";
            this.dataGridTextBoxColumn29.NullText = "0";
            this.dataGridTextBoxColumn29.Width = 75;
            // 
            // dataGridTextBoxColumn24
            // 
            this.dataGridTextBoxColumn24.Format = "";
            this.dataGridTextBoxColumn24.FormatInfo = null;
            this.dataGridTextBoxColumn24.HeaderText = "干洗";
            this.dataGridTextBoxColumn24.MappingName = "puxi";
            this.dataGridTextBoxColumn24.NullText = "0";
            this.dataGridTextBoxColumn24.Width = 75;
            // 
            // dataGridTextBoxColumn26
            // 
            this.dataGridTextBoxColumn26.Format = "";
            this.dataGridTextBoxColumn26.FormatInfo = null;
            this.dataGridTextBoxColumn26.HeaderText = "水洗";
            this.dataGridTextBoxColumn26.MappingName = "jingxi";
            this.dataGridTextBoxColumn26.NullText = "0";
            this.dataGridTextBoxColumn26.Width = 75;
            // 
            // dataGridTextBoxColumn25
            // 
            this.dataGridTextBoxColumn25.Format = "";
            this.dataGridTextBoxColumn25.FormatInfo = null;
            this.dataGridTextBoxColumn25.HeaderText = "单烫";
            this.dataGridTextBoxColumn25.MappingName = "dantang";
            this.dataGridTextBoxColumn25.NullText = "0";
            this.dataGridTextBoxColumn25.Width = 75;
            // 
            // dataGridTextBoxColumn27
            // 
            this.dataGridTextBoxColumn27.Format = "";
            this.dataGridTextBoxColumn27.FormatInfo = null;
            this.dataGridTextBoxColumn27.HeaderText = "染色";
            this.dataGridTextBoxColumn27.MappingName = "puran";
            this.dataGridTextBoxColumn27.NullText = "0";
            this.dataGridTextBoxColumn27.Width = 75;
            // 
            // dataGridTextBoxColumn28
            // 
            this.dataGridTextBoxColumn28.Format = "";
            this.dataGridTextBoxColumn28.FormatInfo = null;
            this.dataGridTextBoxColumn28.HeaderText = "精染";
            this.dataGridTextBoxColumn28.MappingName = "jingran";
            this.dataGridTextBoxColumn28.NullText = "0";
            this.dataGridTextBoxColumn28.Width = 0;
            // 
            // dataGridBoolColumn21
            // 
            this.dataGridBoolColumn21.AllowNull = false;
            this.dataGridBoolColumn21.HeaderText = "打折";
            this.dataGridBoolColumn21.MappingName = "dazhe";
            this.dataGridBoolColumn21.NullValue = "True";
            this.dataGridBoolColumn21.Width = 55;
            // 
            // dataGridBoolqita
            // 
            this.dataGridBoolqita.AllowNull = false;
            this.dataGridBoolqita.HeaderText = "允许修改价格";
            this.dataGridBoolqita.MappingName = "yunxu_edit";
            this.dataGridBoolqita.NullValue = "True";
            this.dataGridBoolqita.Width = 160;
            // 
            // dataGridTextBoxColumn47
            // 
            this.dataGridTextBoxColumn47.Format = "";
            this.dataGridTextBoxColumn47.FormatInfo = null;
            this.dataGridTextBoxColumn47.HeaderText = "存放区域";
            this.dataGridTextBoxColumn47.MappingName = "quyu_mingcheng";
            this.dataGridTextBoxColumn47.Width = 120;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.gb_zhibu);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(974, 620);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "织补价格";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gb_zhibu
            // 
            this.gb_zhibu.Controls.Add(this.button2);
            this.gb_zhibu.Controls.Add(this.label4);
            this.gb_zhibu.Controls.Add(this.com_zhibudanwu);
            this.gb_zhibu.Controls.Add(this.tb_zhibujiage);
            this.gb_zhibu.Controls.Add(this.label3);
            this.gb_zhibu.Controls.Add(this.dg_zhibu);
            this.gb_zhibu.Controls.Add(this.bt_exit);
            this.gb_zhibu.ForeColor = System.Drawing.SystemColors.Highlight;
            this.gb_zhibu.Location = new System.Drawing.Point(8, 0);
            this.gb_zhibu.Name = "gb_zhibu";
            this.gb_zhibu.Size = new System.Drawing.Size(963, 633);
            this.gb_zhibu.TabIndex = 39;
            this.gb_zhibu.TabStop = false;
            this.gb_zhibu.Enter += new System.EventHandler(this.gb_zhibu_Enter);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::launder.Properties.Resources.取衣按钮1;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(361, 269);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 30);
            this.button2.TabIndex = 14;
            this.button2.Text = "保存";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(305, 201);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 24);
            this.label4.TabIndex = 8;
            this.label4.Text = "织补单位";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // com_zhibudanwu
            // 
            this.com_zhibudanwu.Items.AddRange(new object[] {
            "/件",
            "/寸",
            "/尺"});
            this.com_zhibudanwu.Location = new System.Drawing.Point(377, 201);
            this.com_zhibudanwu.Name = "com_zhibudanwu";
            this.com_zhibudanwu.Size = new System.Drawing.Size(96, 24);
            this.com_zhibudanwu.TabIndex = 7;
            this.com_zhibudanwu.Text = "/寸";
            // 
            // tb_zhibujiage
            // 
            this.tb_zhibujiage.Location = new System.Drawing.Point(561, 201);
            this.tb_zhibujiage.Name = "tb_zhibujiage";
            this.tb_zhibujiage.Size = new System.Drawing.Size(96, 26);
            this.tb_zhibujiage.TabIndex = 6;
            this.tb_zhibujiage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_zhibujiage_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(489, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "织补价格";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dg_zhibu
            // 
            this.dg_zhibu.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dg_zhibu.CaptionVisible = false;
            this.dg_zhibu.DataMember = "";
            this.dg_zhibu.DataSource = this.t_yiwu_zhibu_price;
            this.dg_zhibu.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_zhibu.Location = new System.Drawing.Point(71, 470);
            this.dg_zhibu.Name = "dg_zhibu";
            this.dg_zhibu.ReadOnly = true;
            this.dg_zhibu.RowHeaderWidth = 15;
            this.dg_zhibu.Size = new System.Drawing.Size(256, 80);
            this.dg_zhibu.TabIndex = 0;
            this.dg_zhibu.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle4});
            this.dg_zhibu.Visible = false;
            // 
            // t_yiwu_zhibu_price
            // 
            this.t_yiwu_zhibu_price.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.t_yiwu_zhibu_price.TableName = "t_yiwu_zhibu_price";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "yw_jiage";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "yw_danwei";
            // 
            // dataGridTableStyle4
            // 
            this.dataGridTableStyle4.DataGrid = this.dg_zhibu;
            this.dataGridTableStyle4.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn11,
            this.dataGridTextBoxColumn10});
            this.dataGridTableStyle4.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle4.MappingName = "t_yiwu_zhibu_price";
            this.dataGridTableStyle4.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn11
            // 
            this.dataGridTextBoxColumn11.Format = "";
            this.dataGridTextBoxColumn11.FormatInfo = null;
            this.dataGridTextBoxColumn11.HeaderText = "衣物价格";
            this.dataGridTextBoxColumn11.MappingName = "yw_jiage";
            this.dataGridTextBoxColumn11.Width = 120;
            // 
            // dataGridTextBoxColumn10
            // 
            this.dataGridTextBoxColumn10.Format = "";
            this.dataGridTextBoxColumn10.FormatInfo = null;
            this.dataGridTextBoxColumn10.HeaderText = "衣物单位";
            this.dataGridTextBoxColumn10.MappingName = "yw_danwei";
            this.dataGridTextBoxColumn10.NullText = "";
            this.dataGridTextBoxColumn10.Width = 120;
            // 
            // bt_exit
            // 
            this.bt_exit.BackgroundImage = global::launder.Properties.Resources.取衣按钮;
            this.bt_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_exit.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.bt_exit.Location = new System.Drawing.Point(529, 269);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(75, 30);
            this.bt_exit.TabIndex = 12;
            this.bt_exit.Text = "退出";
            bt_exit.Click+=new EventHandler(bt_exit_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.pan_xie);
            this.tabPage5.Controls.Add(this.tabcontrol_nameserver);
            this.tabPage5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(974, 620);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "鞋类设置";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // pan_xie
            // 
            this.pan_xie.Controls.Add(this.button14);
            this.pan_xie.Controls.Add(this.lab_xieselect);
            this.pan_xie.Controls.Add(this.bt_xiename_del);
            this.pan_xie.Controls.Add(this.bt_xiename_edit);
            this.pan_xie.Controls.Add(this.bt_xiename_add);
            this.pan_xie.Controls.Add(this.tb_xievalues);
            this.pan_xie.Location = new System.Drawing.Point(304, 136);
            this.pan_xie.Name = "pan_xie";
            this.pan_xie.Size = new System.Drawing.Size(460, 160);
            this.pan_xie.TabIndex = 24;
            // 
            // button14
            // 
            this.button14.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button14.Location = new System.Drawing.Point(359, 96);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(75, 30);
            this.button14.TabIndex = 24;
            this.button14.Text = "退出";
            button14.Click += new EventHandler(bt_exit_Click);
            // 
            // lab_xieselect
            // 
            this.lab_xieselect.Location = new System.Drawing.Point(102, 43);
            this.lab_xieselect.Name = "lab_xieselect";
            this.lab_xieselect.Size = new System.Drawing.Size(80, 23);
            this.lab_xieselect.TabIndex = 23;
            this.lab_xieselect.Text = "鞋名称";
            this.lab_xieselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_xiename_del
            // 
            this.bt_xiename_del.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_xiename_del.Location = new System.Drawing.Point(248, 96);
            this.bt_xiename_del.Name = "bt_xiename_del";
            this.bt_xiename_del.Size = new System.Drawing.Size(75, 30);
            this.bt_xiename_del.TabIndex = 22;
            this.bt_xiename_del.Tag = "delete";
            this.bt_xiename_del.Text = "删除";
            this.bt_xiename_del.Click += new System.EventHandler(this.bt_xieDelClick);
            // 
            // bt_xiename_edit
            // 
            this.bt_xiename_edit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_xiename_edit.Location = new System.Drawing.Point(137, 96);
            this.bt_xiename_edit.Name = "bt_xiename_edit";
            this.bt_xiename_edit.Size = new System.Drawing.Size(75, 30);
            this.bt_xiename_edit.TabIndex = 21;
            this.bt_xiename_edit.Tag = "edit";
            this.bt_xiename_edit.Text = "修改";
            this.bt_xiename_edit.Click += new System.EventHandler(this.bt_xieEditClick);
            // 
            // bt_xiename_add
            // 
            this.bt_xiename_add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_xiename_add.Location = new System.Drawing.Point(26, 96);
            this.bt_xiename_add.Name = "bt_xiename_add";
            this.bt_xiename_add.Size = new System.Drawing.Size(75, 30);
            this.bt_xiename_add.TabIndex = 20;
            this.bt_xiename_add.Tag = "add";
            this.bt_xiename_add.Text = "添加";
            this.bt_xiename_add.Click += new System.EventHandler(this.bt_xieAddClick);
            // 
            // tb_xievalues
            // 
            this.tb_xievalues.Location = new System.Drawing.Point(190, 40);
            this.tb_xievalues.Name = "tb_xievalues";
            this.tb_xievalues.Size = new System.Drawing.Size(168, 26);
            this.tb_xievalues.TabIndex = 19;
            // 
            // tabcontrol_nameserver
            // 
            this.tabcontrol_nameserver.Controls.Add(this.tabPage6);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage13);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage12);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage15);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage11);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage7);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage9);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage10);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage8);
            this.tabcontrol_nameserver.Controls.Add(this.tabPage14);
            this.tabcontrol_nameserver.Location = new System.Drawing.Point(0, 0);
            this.tabcontrol_nameserver.Multiline = true;
            this.tabcontrol_nameserver.Name = "tabcontrol_nameserver";
            this.tabcontrol_nameserver.SelectedIndex = 0;
            this.tabcontrol_nameserver.Size = new System.Drawing.Size(959, 631);
            this.tabcontrol_nameserver.TabIndex = 0;
            this.tabcontrol_nameserver.Tag = "";
            this.tabcontrol_nameserver.SelectedIndexChanged += new System.EventHandler(this.tabcontrol_nameserver_SelectedIndexChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.White;
            this.tabPage6.Controls.Add(this.dg_xieleiname);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(951, 602);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Tag = "t_xie";
            this.tabPage6.Text = "名称";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Click += new System.EventHandler(this.tabPage6_Click);
            // 
            // dg_xieleiname
            // 
            this.dg_xieleiname.BackgroundColor = System.Drawing.Color.White;
            this.dg_xieleiname.CaptionVisible = false;
            this.dg_xieleiname.DataMember = "";
            this.dg_xieleiname.DataSource = this.dt_xielei;
            this.dg_xieleiname.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xieleiname.Location = new System.Drawing.Point(16, 8);
            this.dg_xieleiname.Name = "dg_xieleiname";
            this.dg_xieleiname.ReadOnly = true;
            this.dg_xieleiname.RowHeaderWidth = 15;
            this.dg_xieleiname.Size = new System.Drawing.Size(218, 588);
            this.dg_xieleiname.TabIndex = 0;
            this.dg_xieleiname.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridtablestyle_name});
            this.dg_xieleiname.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xieleiname.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            dg_xieleiname.MouseLeave+=new EventHandler(dg_xieleiname_MouseLeave);
            // 
            // dt_xielei
            // 
            this.dt_xielei.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn7});
            this.dt_xielei.TableName = "t_xie";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "id";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "xie_name";
            this.dataColumn7.DefaultValue = "";
            // 
            // dataGridtablestyle_name
            // 
            this.dataGridtablestyle_name.DataGrid = this.dg_xieleiname;
            this.dataGridtablestyle_name.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn13});
            this.dataGridtablestyle_name.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridtablestyle_name.MappingName = "t_xie";
            this.dataGridtablestyle_name.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn13
            // 
            this.dataGridTextBoxColumn13.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn13.Format = "";
            this.dataGridTextBoxColumn13.FormatInfo = null;
            this.dataGridTextBoxColumn13.HeaderText = "鞋名称";
            this.dataGridTextBoxColumn13.MappingName = "xie_name";
            this.dataGridTextBoxColumn13.NullText = "";
            this.dataGridTextBoxColumn13.Width = 199;
            // 
            // tabPage13
            // 
            this.tabPage13.BackColor = System.Drawing.Color.White;
            this.tabPage13.Controls.Add(this.dg_xie_zhuangtai);
            this.tabPage13.Location = new System.Drawing.Point(4, 21);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(951, 606);
            this.tabPage13.TabIndex = 7;
            this.tabPage13.Tag = "zhuangtai";
            this.tabPage13.Text = "状态";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // dg_xie_zhuangtai
            // 
            this.dg_xie_zhuangtai.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_zhuangtai.CaptionVisible = false;
            this.dg_xie_zhuangtai.DataMember = "";
            this.dg_xie_zhuangtai.DataSource = this.t_xie_shuxing;
            this.dg_xie_zhuangtai.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_zhuangtai.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_zhuangtai.Name = "dg_xie_zhuangtai";
            this.dg_xie_zhuangtai.ReadOnly = true;
            this.dg_xie_zhuangtai.RowHeaderWidth = 15;
            this.dg_xie_zhuangtai.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_zhuangtai.TabIndex = 0;
            this.dg_xie_zhuangtai.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle12});
            this.dg_xie_zhuangtai.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_zhuangtai.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // t_xie_shuxing
            // 
            this.t_xie_shuxing.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn6,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
            this.t_xie_shuxing.TableName = "t_xie_shuxing";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "xie_color";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "zhuangtai";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Column2";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "pinpai";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "fujian";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "tezheng";
            // 
            // dataGridTableStyle12
            // 
            this.dataGridTableStyle12.DataGrid = this.dg_xie_zhuangtai;
            this.dataGridTableStyle12.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn30});
            this.dataGridTableStyle12.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle12.MappingName = "t_xie_shuxing";
            this.dataGridTableStyle12.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn30
            // 
            this.dataGridTextBoxColumn30.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn30.Format = "";
            this.dataGridTextBoxColumn30.FormatInfo = null;
            this.dataGridTextBoxColumn30.HeaderText = "状态";
            this.dataGridTextBoxColumn30.MappingName = "zhuangtai";
            this.dataGridTextBoxColumn30.NullText = "";
            this.dataGridTextBoxColumn30.Width = 199;
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.White;
            this.tabPage12.Controls.Add(this.dg_xie_pinpai);
            this.tabPage12.Controls.Add(this.textBox1);
            this.tabPage12.Controls.Add(this.label5);
            this.tabPage12.Controls.Add(this.button7);
            this.tabPage12.Controls.Add(this.button8);
            this.tabPage12.Location = new System.Drawing.Point(4, 21);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(951, 606);
            this.tabPage12.TabIndex = 6;
            this.tabPage12.Tag = "pinpai";
            this.tabPage12.Text = "品牌";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // dg_xie_pinpai
            // 
            this.dg_xie_pinpai.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_pinpai.CaptionVisible = false;
            this.dg_xie_pinpai.DataMember = "";
            this.dg_xie_pinpai.DataSource = this.t_xie_shuxing;
            this.dg_xie_pinpai.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_pinpai.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_pinpai.Name = "dg_xie_pinpai";
            this.dg_xie_pinpai.ReadOnly = true;
            this.dg_xie_pinpai.RowHeaderWidth = 15;
            this.dg_xie_pinpai.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_pinpai.TabIndex = 19;
            this.dg_xie_pinpai.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle11});
            this.dg_xie_pinpai.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_pinpai.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle11
            // 
            this.dataGridTableStyle11.DataGrid = this.dg_xie_pinpai;
            this.dataGridTableStyle11.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn20});
            this.dataGridTableStyle11.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle11.MappingName = "t_xie_shuxing";
            this.dataGridTableStyle11.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn20
            // 
            this.dataGridTextBoxColumn20.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn20.Format = "";
            this.dataGridTextBoxColumn20.FormatInfo = null;
            this.dataGridTextBoxColumn20.HeaderText = "品牌";
            this.dataGridTextBoxColumn20.MappingName = "pinpai";
            this.dataGridTextBoxColumn20.NullText = "";
            this.dataGridTextBoxColumn20.Width = 199;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(496, 128);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(96, 26);
            this.textBox1.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(424, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 24);
            this.label5.TabIndex = 12;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button7
            // 
            this.button7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button7.BackgroundImage")));
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button7.Location = new System.Drawing.Point(496, 232);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(80, 38);
            this.button7.TabIndex = 17;
            // 
            // button8
            // 
            this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button8.Location = new System.Drawing.Point(496, 192);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(80, 38);
            this.button8.TabIndex = 16;
            // 
            // tabPage15
            // 
            this.tabPage15.BackColor = System.Drawing.Color.White;
            this.tabPage15.Controls.Add(this.dg_xie_tezheng);
            this.tabPage15.Location = new System.Drawing.Point(4, 21);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(951, 606);
            this.tabPage15.TabIndex = 9;
            this.tabPage15.Tag = "tezheng";
            this.tabPage15.Text = "特征";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // dg_xie_tezheng
            // 
            this.dg_xie_tezheng.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_tezheng.CaptionVisible = false;
            this.dg_xie_tezheng.DataMember = "";
            this.dg_xie_tezheng.DataSource = this.t_xie_shuxing;
            this.dg_xie_tezheng.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_tezheng.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_tezheng.Name = "dg_xie_tezheng";
            this.dg_xie_tezheng.ReadOnly = true;
            this.dg_xie_tezheng.RowHeaderWidth = 15;
            this.dg_xie_tezheng.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_tezheng.TabIndex = 0;
            this.dg_xie_tezheng.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle10});
            this.dg_xie_tezheng.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_tezheng.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle10
            // 
            this.dataGridTableStyle10.DataGrid = this.dg_xie_tezheng;
            this.dataGridTableStyle10.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn19});
            this.dataGridTableStyle10.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle10.MappingName = "t_xie_shuxing";
            this.dataGridTableStyle10.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn19
            // 
            this.dataGridTextBoxColumn19.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn19.Format = "";
            this.dataGridTextBoxColumn19.FormatInfo = null;
            this.dataGridTextBoxColumn19.HeaderText = "特征";
            this.dataGridTextBoxColumn19.MappingName = "tezheng";
            this.dataGridTextBoxColumn19.NullText = "";
            this.dataGridTextBoxColumn19.Width = 199;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.White;
            this.tabPage11.Controls.Add(this.dg_xie_color);
            this.tabPage11.Location = new System.Drawing.Point(4, 21);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(951, 606);
            this.tabPage11.TabIndex = 5;
            this.tabPage11.Tag = "xie_color";
            this.tabPage11.Text = "颜色";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // dg_xie_color
            // 
            this.dg_xie_color.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_color.CaptionVisible = false;
            this.dg_xie_color.DataMember = "";
            this.dg_xie_color.DataSource = this.t_xie_shuxing;
            this.dg_xie_color.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_color.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_color.Name = "dg_xie_color";
            this.dg_xie_color.ReadOnly = true;
            this.dg_xie_color.RowHeaderWidth = 15;
            this.dg_xie_color.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_color.TabIndex = 0;
            this.dg_xie_color.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle9});
            this.dg_xie_color.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_color.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle9
            // 
            this.dataGridTableStyle9.DataGrid = this.dg_xie_color;
            this.dataGridTableStyle9.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn18});
            this.dataGridTableStyle9.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle9.MappingName = "t_xie_shuxing";
            this.dataGridTableStyle9.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn18
            // 
            this.dataGridTextBoxColumn18.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn18.Format = "";
            this.dataGridTextBoxColumn18.FormatInfo = null;
            this.dataGridTextBoxColumn18.HeaderText = "颜色";
            this.dataGridTextBoxColumn18.MappingName = "xie_color";
            this.dataGridTextBoxColumn18.NullText = "";
            this.dataGridTextBoxColumn18.Width = 199;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.White;
            this.tabPage7.Controls.Add(this.dg_xie_cashi);
            this.tabPage7.Location = new System.Drawing.Point(4, 21);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(951, 606);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Tag = "t_xieserver";
            this.tabPage7.Text = "擦拭";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dg_xie_cashi
            // 
            this.dg_xie_cashi.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_cashi.CaptionVisible = false;
            this.dg_xie_cashi.DataMember = "";
            this.dg_xie_cashi.DataSource = this.dt_xieleiserver;
            this.dg_xie_cashi.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_cashi.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_cashi.Name = "dg_xie_cashi";
            this.dg_xie_cashi.ReadOnly = true;
            this.dg_xie_cashi.RowHeaderWidth = 15;
            this.dg_xie_cashi.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_cashi.TabIndex = 0;
            this.dg_xie_cashi.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle5});
            this.dg_xie_cashi.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_cashi.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dt_xieleiserver
            // 
            this.dt_xieleiserver.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn4});
            this.dt_xieleiserver.TableName = "t_xieserver";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "xie_serverdalei";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "server_name";
            // 
            // dataGridTableStyle5
            // 
            this.dataGridTableStyle5.DataGrid = this.dg_xie_cashi;
            this.dataGridTableStyle5.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn14});
            this.dataGridTableStyle5.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle5.MappingName = "t_xieserver";
            this.dataGridTableStyle5.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn14
            // 
            this.dataGridTextBoxColumn14.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn14.Format = "";
            this.dataGridTextBoxColumn14.FormatInfo = null;
            this.dataGridTextBoxColumn14.HeaderText = "服务名称";
            this.dataGridTextBoxColumn14.MappingName = "server_name";
            this.dataGridTextBoxColumn14.NullText = "";
            this.dataGridTextBoxColumn14.Width = 199;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.White;
            this.tabPage9.Controls.Add(this.dg_xie_shangpin);
            this.tabPage9.Location = new System.Drawing.Point(4, 21);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(951, 606);
            this.tabPage9.TabIndex = 3;
            this.tabPage9.Tag = "t_xieserver";
            this.tabPage9.Text = "商品";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // dg_xie_shangpin
            // 
            this.dg_xie_shangpin.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_shangpin.CaptionVisible = false;
            this.dg_xie_shangpin.DataMember = "";
            this.dg_xie_shangpin.DataSource = this.dt_xieleiserver;
            this.dg_xie_shangpin.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_shangpin.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_shangpin.Name = "dg_xie_shangpin";
            this.dg_xie_shangpin.ReadOnly = true;
            this.dg_xie_shangpin.RowHeaderWidth = 15;
            this.dg_xie_shangpin.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_shangpin.TabIndex = 0;
            this.dg_xie_shangpin.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle8});
            this.dg_xie_shangpin.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_shangpin.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle8
            // 
            this.dataGridTableStyle8.DataGrid = this.dg_xie_shangpin;
            this.dataGridTableStyle8.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn17});
            this.dataGridTableStyle8.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle8.MappingName = "t_xieserver";
            this.dataGridTableStyle8.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn17
            // 
            this.dataGridTextBoxColumn17.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn17.Format = "";
            this.dataGridTextBoxColumn17.FormatInfo = null;
            this.dataGridTextBoxColumn17.HeaderText = "服务项目";
            this.dataGridTextBoxColumn17.MappingName = "server_name";
            this.dataGridTextBoxColumn17.NullText = "";
            this.dataGridTextBoxColumn17.Width = 199;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.White;
            this.tabPage10.Controls.Add(this.dg_xie_xiuli);
            this.tabPage10.Location = new System.Drawing.Point(4, 21);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(951, 606);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Tag = "t_xieserver";
            this.tabPage10.Text = "修理";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // dg_xie_xiuli
            // 
            this.dg_xie_xiuli.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_xiuli.CaptionVisible = false;
            this.dg_xie_xiuli.DataMember = "";
            this.dg_xie_xiuli.DataSource = this.dt_xieleiserver;
            this.dg_xie_xiuli.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_xiuli.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_xiuli.Name = "dg_xie_xiuli";
            this.dg_xie_xiuli.ReadOnly = true;
            this.dg_xie_xiuli.RowHeaderWidth = 15;
            this.dg_xie_xiuli.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_xiuli.TabIndex = 0;
            this.dg_xie_xiuli.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle7});
            this.dg_xie_xiuli.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_xiuli.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle7
            // 
            this.dataGridTableStyle7.DataGrid = this.dg_xie_xiuli;
            this.dataGridTableStyle7.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn16});
            this.dataGridTableStyle7.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle7.MappingName = "t_xieserver";
            this.dataGridTableStyle7.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn16
            // 
            this.dataGridTextBoxColumn16.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn16.Format = "";
            this.dataGridTextBoxColumn16.FormatInfo = null;
            this.dataGridTextBoxColumn16.HeaderText = "服务名称";
            this.dataGridTextBoxColumn16.MappingName = "server_name";
            this.dataGridTextBoxColumn16.NullText = "";
            this.dataGridTextBoxColumn16.Width = 199;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.White;
            this.tabPage8.Controls.Add(this.dg_xie_huli);
            this.tabPage8.Location = new System.Drawing.Point(4, 21);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(951, 606);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Tag = "t_xieserver";
            this.tabPage8.Text = "护理";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // dg_xie_huli
            // 
            this.dg_xie_huli.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_huli.CaptionVisible = false;
            this.dg_xie_huli.DataMember = "";
            this.dg_xie_huli.DataSource = this.dt_xieleiserver;
            this.dg_xie_huli.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_huli.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_huli.Name = "dg_xie_huli";
            this.dg_xie_huli.ReadOnly = true;
            this.dg_xie_huli.RowHeaderWidth = 15;
            this.dg_xie_huli.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_huli.TabIndex = 2;
            this.dg_xie_huli.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle6});
            this.dg_xie_huli.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_huli.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle6
            // 
            this.dataGridTableStyle6.DataGrid = this.dg_xie_huli;
            this.dataGridTableStyle6.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn15});
            this.dataGridTableStyle6.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle6.MappingName = "t_xieserver";
            this.dataGridTableStyle6.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn15
            // 
            this.dataGridTextBoxColumn15.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn15.Format = "";
            this.dataGridTextBoxColumn15.FormatInfo = null;
            this.dataGridTextBoxColumn15.HeaderText = "服务名称";
            this.dataGridTextBoxColumn15.MappingName = "server_name";
            this.dataGridTextBoxColumn15.NullText = "";
            this.dataGridTextBoxColumn15.Width = 199;
            // 
            // tabPage14
            // 
            this.tabPage14.BackColor = System.Drawing.Color.White;
            this.tabPage14.Controls.Add(this.dg_xie_fujian);
            this.tabPage14.Location = new System.Drawing.Point(4, 21);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(951, 606);
            this.tabPage14.TabIndex = 8;
            this.tabPage14.Tag = "fujian";
            this.tabPage14.Text = "附件";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // dg_xie_fujian
            // 
            this.dg_xie_fujian.BackgroundColor = System.Drawing.Color.White;
            this.dg_xie_fujian.CaptionVisible = false;
            this.dg_xie_fujian.DataMember = "";
            this.dg_xie_fujian.DataSource = this.t_xie_shuxing;
            this.dg_xie_fujian.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_xie_fujian.Location = new System.Drawing.Point(16, 8);
            this.dg_xie_fujian.Name = "dg_xie_fujian";
            this.dg_xie_fujian.ReadOnly = true;
            this.dg_xie_fujian.RowHeaderWidth = 15;
            this.dg_xie_fujian.Size = new System.Drawing.Size(218, 588);
            this.dg_xie_fujian.TabIndex = 0;
            this.dg_xie_fujian.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle13});
            this.dg_xie_fujian.Enter += new System.EventHandler(this.dg_xieleiname_Enter);
            this.dg_xie_fujian.CurrentCellChanged += new System.EventHandler(DG_currentCell);
            // 
            // dataGridTableStyle13
            // 
            this.dataGridTableStyle13.DataGrid = this.dg_xie_fujian;
            this.dataGridTableStyle13.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn40});
            this.dataGridTableStyle13.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle13.MappingName = "t_xie_shuxing";
            this.dataGridTableStyle13.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn40
            // 
            this.dataGridTextBoxColumn40.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.dataGridTextBoxColumn40.Format = "";
            this.dataGridTextBoxColumn40.FormatInfo = null;
            this.dataGridTextBoxColumn40.HeaderText = "附件";
            this.dataGridTextBoxColumn40.MappingName = "fujian";
            this.dataGridTextBoxColumn40.NullText = "";
            this.dataGridTextBoxColumn40.Width = 199;
            // 
            // tabPage16
            // 
            this.tabPage16.BackColor = System.Drawing.Color.White;
            this.tabPage16.Controls.Add(this.dg_youhui);
            this.tabPage16.Controls.Add(this.panel1);
            this.tabPage16.ForeColor = System.Drawing.SystemColors.Highlight;
            this.tabPage16.Location = new System.Drawing.Point(4, 25);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(974, 620);
            this.tabPage16.TabIndex = 5;
            this.tabPage16.Text = "特价专区";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // dg_youhui
            // 
            this.dg_youhui.BackgroundColor = System.Drawing.Color.White;
            this.dg_youhui.CaptionVisible = false;
            this.dg_youhui.DataMember = "";
            this.dg_youhui.DataSource = this.dt_xypiyi;
            this.dg_youhui.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dg_youhui.Location = new System.Drawing.Point(16, 8);
            this.dg_youhui.Name = "dg_youhui";
            this.dg_youhui.ReadOnly = true;
            this.dg_youhui.RowHeaderWidth = 15;
            this.dg_youhui.Size = new System.Drawing.Size(561, 613);
            this.dg_youhui.TabIndex = 26;
            this.dg_youhui.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle14});
            this.dg_youhui.CurrentCellChanged += new System.EventHandler(this.dg_youhui_CurrentCellChanged);
            // 
            // dt_xypiyi
            // 
            this.dt_xypiyi.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn23});
            this.dt_xypiyi.TableName = "t_piyi";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "id";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "dalei";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "yw_name";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "dingjia";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "zhekou";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "youhui_fangshi";
            // 
            // dataGridTableStyle14
            // 
            this.dataGridTableStyle14.DataGrid = this.dg_youhui;
            this.dataGridTableStyle14.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn41,
            this.dataGridTextBoxColumn42,
            this.dataGridTextBoxColumn43,
            this.dataGridTextBoxColumn44,
            this.dataGridTextBoxColumn45});
            this.dataGridTableStyle14.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle14.MappingName = "t_piyi";
            this.dataGridTableStyle14.RowHeaderWidth = 15;
            // 
            // dataGridTextBoxColumn41
            // 
            this.dataGridTextBoxColumn41.Format = "";
            this.dataGridTextBoxColumn41.FormatInfo = null;
            this.dataGridTextBoxColumn41.HeaderText = "大类";
            this.dataGridTextBoxColumn41.MappingName = "dalei";
            this.dataGridTextBoxColumn41.NullText = "";
            this.dataGridTextBoxColumn41.Width = 120;
            // 
            // dataGridTextBoxColumn42
            // 
            this.dataGridTextBoxColumn42.Format = "";
            this.dataGridTextBoxColumn42.FormatInfo = null;
            this.dataGridTextBoxColumn42.HeaderText = "名称";
            this.dataGridTextBoxColumn42.MappingName = "yw_name";
            this.dataGridTextBoxColumn42.NullText = "";
            this.dataGridTextBoxColumn42.Width = 120;
            // 
            // dataGridTextBoxColumn43
            // 
            this.dataGridTextBoxColumn43.Format = "";
            this.dataGridTextBoxColumn43.FormatInfo = null;
            this.dataGridTextBoxColumn43.HeaderText = "定价";
            this.dataGridTextBoxColumn43.MappingName = "dingjia";
            this.dataGridTextBoxColumn43.NullText = "";
            this.dataGridTextBoxColumn43.Width = 90;
            // 
            // dataGridTextBoxColumn44
            // 
            this.dataGridTextBoxColumn44.Format = "";
            this.dataGridTextBoxColumn44.FormatInfo = null;
            this.dataGridTextBoxColumn44.HeaderText = "折扣";
            this.dataGridTextBoxColumn44.MappingName = "zhekou";
            this.dataGridTextBoxColumn44.NullText = "";
            this.dataGridTextBoxColumn44.Width = 130;
            // 
            // dataGridTextBoxColumn45
            // 
            this.dataGridTextBoxColumn45.Format = "";
            this.dataGridTextBoxColumn45.FormatInfo = null;
            this.dataGridTextBoxColumn45.HeaderText = "优惠方式";
            this.dataGridTextBoxColumn45.MappingName = "youhui_fangshi";
            this.dataGridTextBoxColumn45.NullText = "";
            this.dataGridTextBoxColumn45.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button15);
            this.panel1.Controls.Add(this.rdb_yh_dingjia);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.button9);
            this.panel1.Controls.Add(this.button10);
            this.panel1.Controls.Add(this.button11);
            this.panel1.Controls.Add(this.tb_yh_zhekou);
            this.panel1.Controls.Add(this.tb_yh_dingjia);
            this.panel1.Controls.Add(this.tb_yh_name);
            this.panel1.Controls.Add(this.rdb_yh_zhekou);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(583, 101);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(386, 208);
            this.panel1.TabIndex = 25;
            // 
            // button15
            // 
            this.button15.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button15.Location = new System.Drawing.Point(296, 156);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(75, 30);
            this.button15.TabIndex = 28;
            this.button15.Text = "退出";
            button15.Click += new EventHandler(bt_exit_Click);
            // 
            // rdb_yh_dingjia
            // 
            this.rdb_yh_dingjia.Location = new System.Drawing.Point(16, 56);
            this.rdb_yh_dingjia.Name = "rdb_yh_dingjia";
            this.rdb_yh_dingjia.Size = new System.Drawing.Size(72, 24);
            this.rdb_yh_dingjia.TabIndex = 27;
            this.rdb_yh_dingjia.Text = "定价";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(232, 105);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 23);
            this.label8.TabIndex = 26;
            this.label8.Text = "%";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 23);
            this.label6.TabIndex = 25;
            this.label6.Text = "衣物名称";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button9
            // 
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button9.Location = new System.Drawing.Point(204, 156);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(75, 30);
            this.button9.TabIndex = 22;
            this.button9.Tag = "delete";
            this.button9.Text = "删除";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button10
            // 
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button10.Location = new System.Drawing.Point(112, 156);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(75, 30);
            this.button10.TabIndex = 21;
            this.button10.Tag = "edit";
            this.button10.Text = "修改";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button11
            // 
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button11.Location = new System.Drawing.Point(3, 156);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(100, 30);
            this.button11.TabIndex = 20;
            this.button11.Tag = "add";
            this.button11.Text = "导入衣物";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // tb_yh_zhekou
            // 
            this.tb_yh_zhekou.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_yh_zhekou.Location = new System.Drawing.Point(112, 102);
            this.tb_yh_zhekou.Name = "tb_yh_zhekou";
            this.tb_yh_zhekou.Size = new System.Drawing.Size(104, 26);
            this.tb_yh_zhekou.TabIndex = 19;
            this.tb_yh_zhekou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_yh_dingjia_KeyPress);
            this.tb_yh_zhekou.Enter += new System.EventHandler(this.tb_yh_zhekou_Enter);
            // 
            // tb_yh_dingjia
            // 
            this.tb_yh_dingjia.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_yh_dingjia.Location = new System.Drawing.Point(112, 54);
            this.tb_yh_dingjia.Name = "tb_yh_dingjia";
            this.tb_yh_dingjia.Size = new System.Drawing.Size(104, 26);
            this.tb_yh_dingjia.TabIndex = 24;
            this.tb_yh_dingjia.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_yh_dingjia_KeyPress);
            this.tb_yh_dingjia.Enter += new System.EventHandler(this.tb_yh_dingjia_Enter);
            // 
            // tb_yh_name
            // 
            this.tb_yh_name.ForeColor = System.Drawing.Color.Red;
            this.tb_yh_name.Location = new System.Drawing.Point(94, 16);
            this.tb_yh_name.Name = "tb_yh_name";
            this.tb_yh_name.Size = new System.Drawing.Size(209, 23);
            this.tb_yh_name.TabIndex = 25;
            this.tb_yh_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rdb_yh_zhekou
            // 
            this.rdb_yh_zhekou.Location = new System.Drawing.Point(16, 104);
            this.rdb_yh_zhekou.Name = "rdb_yh_zhekou";
            this.rdb_yh_zhekou.Size = new System.Drawing.Size(72, 24);
            this.rdb_yh_zhekou.TabIndex = 27;
            this.rdb_yh_zhekou.Text = "折扣";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(222, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 24);
            this.label2.TabIndex = 26;
            this.label2.Text = "元";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_clearall
            // 
            this.bt_clearall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_clearall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_clearall.Location = new System.Drawing.Point(162, 20);
            this.bt_clearall.Name = "bt_clearall";
            this.bt_clearall.Size = new System.Drawing.Size(119, 30);
            this.bt_clearall.TabIndex = 7;
            this.bt_clearall.Text = "清空全部衣物";
            this.bt_clearall.Click += new System.EventHandler(this.bt_clearall_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button3.Location = new System.Drawing.Point(745, 20);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 30);
            this.button3.TabIndex = 41;
            this.button3.Text = "退出";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // cbb_quyu_mingcheng
            // 
            this.cbb_quyu_mingcheng.Font = new System.Drawing.Font("宋体", 15F);
            this.cbb_quyu_mingcheng.FormattingEnabled = true;
            this.cbb_quyu_mingcheng.Location = new System.Drawing.Point(989, 169);
            this.cbb_quyu_mingcheng.Name = "cbb_quyu_mingcheng";
            this.cbb_quyu_mingcheng.Size = new System.Drawing.Size(120, 28);
            this.cbb_quyu_mingcheng.TabIndex = 43;
            this.cbb_quyu_mingcheng.Visible = false;
            this.cbb_quyu_mingcheng.SelectedIndexChanged += new System.EventHandler(this.cbb_quyu_mingcheng_SelectedIndexChanged);
            // 
            // dataGridTextBoxColumn12
            // 
            this.dataGridTextBoxColumn12.Format = "";
            this.dataGridTextBoxColumn12.FormatInfo = null;
            this.dataGridTextBoxColumn12.Width = 75;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = resources.GetString("openFileDialog1.Filter");
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // sqlDataAdapter2
            // 
            this.sqlDataAdapter2.DeleteCommand = this.sqlDeleteCommand2;
            this.sqlDataAdapter2.InsertCommand = this.sqlInsertCommand2;
            this.sqlDataAdapter2.SelectCommand = this.sqlSelectCommand2;
            this.sqlDataAdapter2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "t_xiyi", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("id", "id"),
                        new System.Data.Common.DataColumnMapping("dalei", "dalei"),
                        new System.Data.Common.DataColumnMapping("yw_name", "yw_name"),
                        new System.Data.Common.DataColumnMapping("puxi", "puxi"),
                        new System.Data.Common.DataColumnMapping("dantang", "dantang"),
                        new System.Data.Common.DataColumnMapping("jingxi", "jingxi"),
                        new System.Data.Common.DataColumnMapping("puran", "puran"),
                        new System.Data.Common.DataColumnMapping("jingran", "jingran"),
                        new System.Data.Common.DataColumnMapping("order_id", "order_id"),
                        new System.Data.Common.DataColumnMapping("changguixi", "changguixi"),
                        new System.Data.Common.DataColumnMapping("f_name_image", "f_name_image"),
                        new System.Data.Common.DataColumnMapping("dazhe", "dazhe")})});
            this.sqlDataAdapter2.UpdateCommand = this.sqlUpdateCommand2;
            // 
            // dataSet2
            // 
            this.dataSet2.DataSetName = "NewDataSet";
            this.dataSet2.Locale = new System.Globalization.CultureInfo("zh-CN");
            // 
            // sqlDataAdapter3
            // 
            this.sqlDataAdapter3.DeleteCommand = this.sqlDeleteCommand3;
            this.sqlDataAdapter3.InsertCommand = this.sqlInsertCommand3;
            this.sqlDataAdapter3.SelectCommand = this.sqlSelectCommand3;
            this.sqlDataAdapter3.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "t_piyi", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("id", "id"),
                        new System.Data.Common.DataColumnMapping("dalei", "dalei"),
                        new System.Data.Common.DataColumnMapping("yw_name", "yw_name"),
                        new System.Data.Common.DataColumnMapping("f_name_image", "f_name_image"),
                        new System.Data.Common.DataColumnMapping("guochanjiang", "guochanjiang"),
                        new System.Data.Common.DataColumnMapping("jinkoujiang", "jinkoujiang"),
                        new System.Data.Common.DataColumnMapping("gaobaoyang", "gaobaoyang"),
                        new System.Data.Common.DataColumnMapping("qingxi", "qingxi"),
                        new System.Data.Common.DataColumnMapping("shangguang", "shangguang"),
                        new System.Data.Common.DataColumnMapping("order_id", "order_id"),
                        new System.Data.Common.DataColumnMapping("quantao", "quantao"),
                        new System.Data.Common.DataColumnMapping("dazhe", "dazhe")})});
            this.sqlDataAdapter3.UpdateCommand = this.sqlUpdateCommand3;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.bt_bangzhu);
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.bt_clearall);
            this.groupBox1.Controls.Add(this.txt_filepath);
            this.groupBox1.Controls.Add(this.button6);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.bt_excel);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Location = new System.Drawing.Point(0, 646);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(982, 75);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // bt_bangzhu
            // 
            this.bt_bangzhu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_bangzhu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_bangzhu.Location = new System.Drawing.Point(627, 20);
            this.bt_bangzhu.Name = "bt_bangzhu";
            this.bt_bangzhu.Size = new System.Drawing.Size(75, 30);
            this.bt_bangzhu.TabIndex = 43;
            this.bt_bangzhu.Text = "帮助";
            this.bt_bangzhu.Click += new System.EventHandler(this.bt_bangzhu_Click);
            // 
            // txt_filepath
            // 
            this.txt_filepath.Location = new System.Drawing.Point(250, 57);
            this.txt_filepath.Name = "txt_filepath";
            this.txt_filepath.ReadOnly = true;
            this.txt_filepath.Size = new System.Drawing.Size(246, 26);
            this.txt_filepath.TabIndex = 4;
            this.txt_filepath.Visible = false;
            // 
            // button6
            // 
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button6.Location = new System.Drawing.Point(317, 20);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(119, 30);
            this.button6.TabIndex = 7;
            this.button6.Text = "导入自设衣物";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(136, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "导入自设衣物";
            this.label1.Visible = false;
            // 
            // bt_excel
            // 
            this.bt_excel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_excel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_excel.Location = new System.Drawing.Point(472, 20);
            this.bt_excel.Name = "bt_excel";
            this.bt_excel.Size = new System.Drawing.Size(119, 30);
            this.bt_excel.TabIndex = 7;
            this.bt_excel.Text = "导出当前衣物";
            this.bt_excel.Click += new System.EventHandler(this.bt_excel_Click);
            // 
            // ds_xielei
            // 
            this.ds_xielei.DataSetName = "NewDataSet";
            this.ds_xielei.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.ds_xielei.Tables.AddRange(new System.Data.DataTable[] {
            this.dt_xielei,
            this.dt_xieleiserver,
            this.t_xie_shuxing});
            // 
            // dt_yhxiyi
            // 
            this.dt_yhxiyi.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn24});
            this.dt_yhxiyi.TableName = "t_xiyi";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "id";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "dalei";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "yw_name";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "dingjia";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "zhekou";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "youhui_fangshi";
            // 
            // dataGridDataPictureColumn1
            // 
            this.dataGridDataPictureColumn1.HeaderText = "图片";
            this.dataGridDataPictureColumn1.MappingName = "f_name_image";
            this.dataGridDataPictureColumn1.NullText = "";
            this.dataGridDataPictureColumn1.Width = 50;
            // 
            // dataGridDataPictureColumn31
            // 
            this.dataGridDataPictureColumn31.HeaderText = "图片";
            this.dataGridDataPictureColumn31.MappingName = "f_name_image";
            this.dataGridDataPictureColumn31.NullText = "";
            this.dataGridDataPictureColumn31.Width = 50;
            // 
            // dataGridDataPictureColumn21
            // 
            this.dataGridDataPictureColumn21.HeaderText = "图片";
            this.dataGridDataPictureColumn21.MappingName = "f_name_image";
            this.dataGridDataPictureColumn21.NullText = "";
            this.dataGridDataPictureColumn21.Width = 50;
            // 
            // F_ClothesPrice
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(987, 703);
            this.Controls.Add(this.cbb_quyu_mingcheng);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_ClothesPrice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物名称设置";
            this.Load += new System.EventHandler(this.F_ClothesPrice_Load);
            this.Closed += new System.EventHandler(this.F_ClothesPrice_Closed);
            this.Shown += new System.EventHandler(this.F_ClothesPrice_Shown);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_ClothesPrice_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.F_ClothesPrice_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset31)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset21)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gb_zhibu.ResumeLayout(false);
            this.gb_zhibu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_zhibu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_yiwu_zhibu_price)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.pan_xie.ResumeLayout(false);
            this.pan_xie.PerformLayout();
            this.tabcontrol_nameserver.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xieleiname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xielei)).EndInit();
            this.tabPage13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_zhuangtai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.t_xie_shuxing)).EndInit();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_pinpai)).EndInit();
            this.tabPage15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_tezheng)).EndInit();
            this.tabPage11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_color)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_cashi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xieleiserver)).EndInit();
            this.tabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_shangpin)).EndInit();
            this.tabPage10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_xiuli)).EndInit();
            this.tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_huli)).EndInit();
            this.tabPage14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_xie_fujian)).EndInit();
            this.tabPage16.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_youhui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_xypiyi)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds_xielei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dt_yhxiyi)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
