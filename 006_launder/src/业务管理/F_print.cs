/*
 * Prints the settlement slip for one jiezhang_danhao when the form loads, showing only a
 * "正在读取打印数据" label meanwhile. Load reads the public fields jiezhang_danhao, title and PrintNumber,
 * so they need their values before the form is shown, and it queries t_fendian_zhangdan for that
 * number, the logged-in login_name and F_main.fendian_name. GetInfo and GetInfo2 flatten the first
 * result row into two one-item lists of TongyongModal whose numbered string properties a
 * FastReport template fills. The paper value in chuansongdai picks the template, and for any paper
 * but A4 a GetDayinMode of 0 hands the raw DataSet to NoDriverPrint instead. The form closes
 * itself after printing or after an error message.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using launder.launder_class;
using System.Data;
using System.IO.Ports;
using launder.打印;

namespace launder.业务管理
{
	public class F_print : System.Windows.Forms.Form
	{
        private System.Data.DataColumn dataColumn13;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn10;
        /// <summary>
        /// The designer builds a t_shouyi_kaidan table here, but Load assigns the query result to
        /// this field, so what gets printed has the t_fendian_zhangdan columns, not this schema.
        /// </summary>
        public System.Data.DataSet dataSet1;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private launder.launder_class.local_class local_class = new local_class();
        private INIClass Print_InI = new INIClass(); //用来显示返回的路径名称
        private System.Windows.Forms.Label label1;
        private F_zhiyuanjiezhang F_zhiyuanjiezhang;//结账主窗体


        /// <summary>
        /// Copy count; only the NoDriverPrint path passes it on (as dayin_fenshu), while the
        /// FastReport calls below do not take it.
        /// </summary>
        public int PrintNumber = 1; //打印数量
        /// <summary>
        /// Key of the settlement query in Load; it is escaped through SqlText before being placed
        /// in the SQL.
        /// </summary>
        public string jiezhang_danhao = "";//结账单号
        public string dianming = "";//店名
        /// <summary>
        /// Passed on as Title only on the NoDriverPrint path.
        /// </summary>
        public string title = ""; //标题名称
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public F_print()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.dataColumn13 = new System.Data.DataColumn();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "yiwu_xiugai_jiage";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "server_type";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "yiwu_cailiao";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "yiwu_pinpai";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "yiwu_zhuangtai";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24});
            this.dataTable1.TableName = "t_shouyi_kaidan";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "id";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "piaodanhao";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "yiwuhao";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "yiwu_dalei";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "yiwu_leixing";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "yiwu_name";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "yiwu_color";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "yiwu_xiugai";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "yiwu_fuwu_dangci";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "quyu_mingcheng";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "quyu_yijiahao";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "shouyi_date";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "quyi_date";
            // 
            // dataColumn19
            // 
            this.dataColumn19.Caption = "yingshou_jine";
            this.dataColumn19.ColumnName = "yingshou_jine";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "shishou_jine";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "beizhuxinxi";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "fukuan_type";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "quzou";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "yiwu_danjia";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 98);
            this.label1.TabIndex = 7;
            this.label1.Text = "正在读取打印数据.....";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // F_print
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 98);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.Closed += new System.EventHandler(this.F_print_Closed);
            this.Load += new System.EventHandler(this.F_print_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Reads only Rows[0], so an empty table would throw; Load returns early when no row
        /// matches. Builds one model for the header, the shouyi and quyi service income and the
        /// other-spending sections, and returns it as a single-item list because the generic print
        /// call takes lists.
        /// </summary>
        private List<launder.XSPrint.TongyongModal> GetInfo(DataTable dtemp)
        {
            launder.XSPrint.TongyongModal _TongyongModal = new launder.XSPrint.TongyongModal();
            System.Collections.Generic.List<launder.XSPrint.TongyongModal> _List_TongyongModal = new System.Collections.Generic.List<launder.XSPrint.TongyongModal>();
            //标题
            _TongyongModal.MyProperty01 = dtemp.Rows[0]["dianming"].ToString();//店名
            _TongyongModal.MyProperty02 =dtemp.Rows[0]["luming"].ToString();//路名
            // Left empty on purpose by this code; the template gets a blank string for it.
            _TongyongModal.MyProperty03 = "";//路明ADM
            _TongyongModal.MyProperty04 =dtemp.Rows[0]["jiezhang_danhao"].ToString();//结账单号
            _TongyongModal.MyProperty05 =dtemp.Rows[0]["piaodan_num"].ToString();//票单数
            _TongyongModal.MyProperty06 =dtemp.Rows[0]["yiwu_num"].ToString();//衣物数
            _TongyongModal.MyProperty07 =dtemp.Rows[0]["heji_zonge"].ToString();//总合

            //收衣
            _TongyongModal.MyProperty08 =dtemp.Rows[0]["shouyi_piaodan"].ToString();//收衣票单
            _TongyongModal.MyProperty09 =dtemp.Rows[0]["shouyi_count"].ToString();//票单数

            //取衣
            _TongyongModal.MyProperty10 =dtemp.Rows[0]["quyi_piaodan"].ToString();//取衣票单
            _TongyongModal.MyProperty11 =dtemp.Rows[0]["quyi_count"].ToString();//取衣票单数

            //服务收入
            _TongyongModal.MyProperty12 = dtemp.Rows[0]["shouyi"].ToString();//收衣字段
            //收衣服务
           decimal rettemp=0;
           // TryParse leaves rettemp at 0 when the text is not a number, and a DBNull cell gives
           // "" through ToString, so such a total counts as zero. For example shouyi "0" or ""
           // blanks properties 13 to 19, while "25.5" fills them with labelled amounts such as
           // 现金付款：10元.
           decimal.TryParse(_TongyongModal.MyProperty12,out rettemp);
           if (rettemp<=0)
           {
                 _TongyongModal.MyProperty13="";//空
                 _TongyongModal.MyProperty14="";//空
                 _TongyongModal.MyProperty15="";//空
                 _TongyongModal.MyProperty16="";//空
                 _TongyongModal.MyProperty17="";//空
                 _TongyongModal.MyProperty18="";//空
                 _TongyongModal.MyProperty19="";//空
            }
           else
           {
                 _TongyongModal.MyProperty13="现金付款："+dtemp.Rows[0]["shouyi_xianjin"].ToString()+"元";//现金付款
                 _TongyongModal.MyProperty14="优惠卡付款："+dtemp.Rows[0]["shouyi_youhui"].ToString()+"元";//优惠卡付款
                 _TongyongModal.MyProperty15="储值卡付款："+dtemp.Rows[0]["shouyi_chuzhi"].ToString()+"元";//储值卡付款
                 _TongyongModal.MyProperty16="银联卡付款："+dtemp.Rows[0]["shouyi_yinlian"].ToString()+"元";//银联卡付款
                 _TongyongModal.MyProperty17="赠款付款："+dtemp.Rows[0]["shouyizengkuan"].ToString()+"元";//赠款付款
                 _TongyongModal.MyProperty18="信用卡付款："+dtemp.Rows[0]["shouyi_xinyong"].ToString()+"元";//信用卡付款
                 _TongyongModal.MyProperty19="洗衣券付款："+dtemp.Rows[0]["shouyi_xiyiquan"].ToString()+"元";//洗衣券付款
            }
            //取衣服务
            _TongyongModal.MyProperty20=dtemp.Rows[0]["quyi"].ToString();
            // rettemp is reused; TryParse overwrites it (with 0 on failure), so nothing carries
            // over from the shouyi section.
            decimal.TryParse(_TongyongModal.MyProperty20,out rettemp);
            if (rettemp<=0)
            {
                 _TongyongModal.MyProperty21="";
                 _TongyongModal.MyProperty22="";
                 _TongyongModal.MyProperty23="";
                 _TongyongModal.MyProperty24="";
                 _TongyongModal.MyProperty25="";
                 _TongyongModal.MyProperty26="";
                 _TongyongModal.MyProperty27="";
            }
            else
            {
                 _TongyongModal.MyProperty21="现金付款："+dtemp.Rows[0]["quyi_xianjin"].ToString()+"元";
                 _TongyongModal.MyProperty22="优惠卡付款："+dtemp.Rows[0]["quyi_youhui"].ToString()+"元";
                 _TongyongModal.MyProperty23="储值卡付款："+dtemp.Rows[0]["quyi_chuzhi"].ToString()+"元";
                 _TongyongModal.MyProperty24="银联卡付款："+dtemp.Rows[0]["quyi_yinlian"].ToString()+"元";
                 _TongyongModal.MyProperty25="赠款付款："+dtemp.Rows[0]["quyizengkuan"].ToString()+"元";
                 _TongyongModal.MyProperty26="信用卡付款："+dtemp.Rows[0]["quyi_xinyong"].ToString()+"元";
                 _TongyongModal.MyProperty27="洗衣券付款："+dtemp.Rows[0]["quyixiyiquan"].ToString()+"元";

           }     

           //还款金额
               _TongyongModal.MyProperty28=dtemp.Rows[0]["huankuanjine"].ToString();//还款金额
               //其它消费 
                 _TongyongModal.MyProperty29=dtemp.Rows[0]["qitaxiaofei"].ToString();//其它消费金额
           // Other spending has only five payment lines, in a different order from the sections
           // above: 储值卡 comes before 信用卡 and 优惠卡 comes after.
           decimal.TryParse(_TongyongModal.MyProperty29,out rettemp);
           if (rettemp<=0)
           {
                _TongyongModal.MyProperty30="";
                _TongyongModal.MyProperty31="";
                _TongyongModal.MyProperty32="";
                _TongyongModal.MyProperty33="";
                _TongyongModal.MyProperty34="";
           }
           else
           {
                _TongyongModal.MyProperty30="现金付款："+dtemp.Rows[0]["qitaxianjin"].ToString()+"元";
                _TongyongModal.MyProperty31="储值卡付款："+dtemp.Rows[0]["qitachuzhi"].ToString()+"元";
                _TongyongModal.MyProperty32="信用卡付款："+dtemp.Rows[0]["qitaxinyong"].ToString()+"元";
                _TongyongModal.MyProperty33="优惠卡付款："+dtemp.Rows[0]["qitayouhui"].ToString()+"元";
                _TongyongModal.MyProperty34="银联卡付款："+dtemp.Rows[0]["qitayinlian"].ToString()+"元";

           }

           // Passed through unparsed; GetInfo2 carries the card payment detail.
           _TongyongModal.MyProperty35=dtemp.Rows[0]["banka_count"].ToString();

           _List_TongyongModal.Add(_TongyongModal);
           return _List_TongyongModal;


        }

        /// <summary>
        /// Builds the second data source from the same Rows[0]: card issue, card renewal,
        /// replacement fee and refund sections, each blanked when its total parses to zero or less,
        /// followed by pass-through totals, the cashier and the two settlement times.
        /// </summary>
        private List<launder.XSPrint.TongyongModal> GetInfo2(DataTable dtemp)
        {
            launder.XSPrint.TongyongModal _TongyongModal = new launder.XSPrint.TongyongModal();
            System.Collections.Generic.List<launder.XSPrint.TongyongModal> _List_TongyongModal = new System.Collections.Generic.List<launder.XSPrint.TongyongModal>();
            //办卡金额
                _TongyongModal.MyProperty01=dtemp.Rows[0]["bankajine"].ToString();//办卡金额
            decimal rettemp=0;
            decimal.TryParse(_TongyongModal.MyProperty01,out rettemp);
            if (rettemp<=0)
            {
                _TongyongModal.MyProperty02="";
                _TongyongModal.MyProperty03="";
                _TongyongModal.MyProperty04="";
            }
            else
            {
                _TongyongModal.MyProperty02="现金付款："+dtemp.Rows[0]["banka_xianjin"].ToString()+"元";//办卡付现
                _TongyongModal.MyProperty03="银联卡付款："+dtemp.Rows[0]["banka_yinlian"].ToString()+"元";//办卡付银联
                _TongyongModal.MyProperty04="赠款付款："+dtemp.Rows[0]["f_zengkuan"].ToString()+"元";//办卡赠款


            }
                    
            //续卡金额
            _TongyongModal.MyProperty05=dtemp.Rows[0]["xukajine"].ToString();//续卡金额
            decimal.TryParse(_TongyongModal.MyProperty05,out rettemp);
            if (rettemp<=0)
            {
                _TongyongModal.MyProperty06="";
                _TongyongModal.MyProperty07="";
            }
            else
            {
                _TongyongModal.MyProperty06="现金付款："+dtemp.Rows[0]["xuka_xianjin"].ToString()+"元";//续卡付现
                _TongyongModal.MyProperty07="银联卡付款："+dtemp.Rows[0]["xuka_yinlian"].ToString()+"元";//续卡付银联
            }
            //补卡服务费
                _TongyongModal.MyProperty08=dtemp.Rows[0]["buka_shoufei"].ToString();//补卡服务费
            decimal.TryParse(_TongyongModal.MyProperty08,out rettemp);   
            if (rettemp<=0)
            {
                _TongyongModal.MyProperty09="";
                _TongyongModal.MyProperty10="";
            }
            else
            {
                _TongyongModal.MyProperty09="现金付款："+dtemp.Rows[0]["buka_xianjin"].ToString()+"元";//补卡服务费付现
                _TongyongModal.MyProperty10="银联卡付款："+dtemp.Rows[0]["buka_yinlian"].ToString()+"元";//补卡服务费付银联
            }                   

            //退款
                _TongyongModal.MyProperty11=dtemp.Rows[0]["tuikuan"].ToString();//退款金额
                decimal.TryParse(_TongyongModal.MyProperty11,out rettemp);
            if (rettemp<=0)
            {
                _TongyongModal.MyProperty12="";
                _TongyongModal.MyProperty13="";
                _TongyongModal.MyProperty14="";
                _TongyongModal.MyProperty15="";
                _TongyongModal.MyProperty16="";
                _TongyongModal.MyProperty17="";


            }
            else
            {
                _TongyongModal.MyProperty12="现金退款："+dtemp.Rows[0]["tuikuan_xianjin"].ToString()+"元";//现金退款
                _TongyongModal.MyProperty13="优惠卡退款："+dtemp.Rows[0]["tuikuan_youhui"].ToString()+"元";//优惠卡退款
                _TongyongModal.MyProperty14="储蓄卡退款："+dtemp.Rows[0]["tuikuan_chuzhi"].ToString()+"元";//储蓄卡退款
                _TongyongModal.MyProperty15="信用卡退款："+dtemp.Rows[0]["tuikuanxinyong"].ToString()+"元";//信用卡退款
                _TongyongModal.MyProperty16="赠款退款："+dtemp.Rows[0]["tuizeng"].ToString()+"元";//赠款退款
                _TongyongModal.MyProperty17="银联卡退款："+dtemp.Rows[0]["tuikuan_yinlian"].ToString()+"元";//银联卡退款           
            }

            //未付款，洗衣券，银联卡，其它收费
            _TongyongModal.MyProperty18=dtemp.Rows[0]["f_weifukuan"].ToString();//未付款
            // The remaining fields are copied unchanged even when zero or empty; the two dates
            // come from ToString, so their format follows the current culture.
            _TongyongModal.MyProperty19=dtemp.Rows[0]["xiyijuan"].ToString();//洗衣券
            _TongyongModal.MyProperty20=dtemp.Rows[0]["yinlianka"].ToString();//银联卡            
            //其它收取
            _TongyongModal.MyProperty21=dtemp.Rows[0]["qitashouru"].ToString();//其它收取金额
            //其它退款
            _TongyongModal.MyProperty22=dtemp.Rows[0]["tuika_jine"].ToString();//退款金额
            //现金差额
            _TongyongModal.MyProperty23=dtemp.Rows[0]["xianjin_zonge"].ToString();//现金差额
            //结账员
            _TongyongModal.MyProperty24=dtemp.Rows[0]["jiezhangyuan"].ToString();//结账员
            //时间
            _TongyongModal.MyProperty25=dtemp.Rows[0]["sc_jiezhang_date"].ToString();//上次日结时间
            _TongyongModal.MyProperty26=dtemp.Rows[0]["jiezhang_date"].ToString();//本次结账时间

            _List_TongyongModal.Add(_TongyongModal);
            return _List_TongyongModal;
        }

        /// <summary>
        /// Convert.ToString turns null into an empty string, and each single quote is doubled so
        /// the value stays inside the '...' literal it is placed in: a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void F_print_Load(object sender, System.EventArgs e)
        {
            //查询本次日结账目
            this.dataSet1 = local_class.p_dataset("select * from t_fendian_zhangdan where jiezhang_danhao='" + SqlText(jiezhang_danhao) + "' and jiezhangyuan='" + SqlText(launder_class.local_class.login_name) + "' and dianming='" + SqlText(F_main.fendian_name) + "'", "t_fendian_zhangdan");
            // With no matching settlement nothing is printed, and this path returns without
            // closing the form.
            if (this.dataSet1.Tables[0].Rows.Count == 0) return;
            string _defaultPrinter = launder.launder_class.Printer.GetDeaultPrinterName();
            //查看串口打印的 纸张大小
            string _chuansongdai_paper = this.local_class.p_fieldvalue("select paper from chuansongdai", "chuansongdai", "paper").ToString();
            DataTable _dataTable = dataSet1.Tables[0];
           
            // Both lists are built before the paper value is checked, and outside the try, so a
            // column missing from the row throws out of Load without going through message_erro.
            List<launder.XSPrint.TongyongModal> _list_ModelPrint = GetInfo(_dataTable);
            List<launder.XSPrint.TongyongModal> _list_ModelPrint2 = GetInfo2(_dataTable);
            launder.打印.PrintComment _FastPrint = new launder.打印.PrintComment();
            
            try
            {
                // 76 and 80 share the jiezhang76.frx template, A4 uses jiezhangA4.frx, and every
                // other value, an empty one included, falls to jiezhang58.frx.
                if (_chuansongdai_paper == "76")
                {
                    // A mode of 0 sends thermal paper down the driverless path instead of
                    // FastReport. The form is closed and returns without reaching Close below.
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(dataSet1);
                        this.Close();
                        return;
                    }
                    _FastPrint.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(_list_ModelPrint, _list_ModelPrint2, "jiezhang76.frx", false);

                }
                else if (_chuansongdai_paper == "80")
                {
                    // Same mode check as for 76; mode 0 prints without FastReport and closes here.
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(dataSet1);
                        this.Close();
                        return;
                    }
                    _FastPrint.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(_list_ModelPrint, _list_ModelPrint2, "jiezhang76.frx", false);
                }
                else if (_chuansongdai_paper == "A4")
                {
                    // A4 has no GetDayinMode check, so this branch uses FastReport whatever the
                    // mode.
                    _FastPrint.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(_list_ModelPrint, _list_ModelPrint2, "jiezhangA4.frx", false);

                }
                else
                {
                    // The fallback paper checks the mode the same way as 76 and 80.
                    if (local_class.GetDayinMode() == 0)
                    {
                        NoDriverPrint(dataSet1);
                        this.Close();
                        return;
                    }
                    _FastPrint.FastPrint4Fanxing<launder.XSPrint.TongyongModal>(_list_ModelPrint, _list_ModelPrint2, "jiezhang58.frx", false);

                }
            }
            catch (Exception err)
            {
                // An exception from any print call, NoDriverPrint included, is shown here, and
                // execution then reaches the Close below.
                local_class.message_erro(err.Message.ToString());
            }
            this.Close();
        }

        private void F_print_Closed(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #region ========IE内核=============
        /// <summary>
        /// Takes the whole DataSet rather than the model lists, and passes it on with the startup
        /// path, the 结账单 type label, title and the PrintNumber copy count before calling Print.
        /// </summary>
        private void NoDriverPrint(DataSet print_ds)
        {
            launder.打印.NoDriverPrint _App_Classs = new NoDriverPrint();
            _App_Classs.start_path = Application.StartupPath;
            _App_Classs.PrintDs = print_ds;
            _App_Classs.dayin_leixing = "结账单";
            _App_Classs.Title = title;
            _App_Classs.dayin_fenshu = this.PrintNumber;
            _App_Classs.Print();
        }
        #endregion
    }
}
