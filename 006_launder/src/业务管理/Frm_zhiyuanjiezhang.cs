/*
 * Runs a staff settlement over the period from the last saved settlement up to the moment the form
 * loads. On load it recomputes garment counts and money totals with aggregate queries, writes them
 * into the jine column of t_treeview rows, and rebuilds the left tree from those rows. Selecting a
 * tree node turns the node's full path into a detail query shown in the grid. The settle button
 * reads the stored totals back from t_treeview, inserts one t_fendian_zhangdan row inside a
 * transaction, copies per-card amounts into treeview_kainfo, and then prints. The period strings,
 * settlement number, refund flag and two running totals are form state that the loaders set and
 * read in a fixed order.
 */
using launder.launder_class;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace launder.业务管理
{
    public partial class Frm_zhiyuanjiezhang :Form
    {
        public Frm_zhiyuanjiezhang()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// Copied from F_main once, when this class is first used, so later changes to
        /// F_main.fendian_name do not reach it. Printdata hands this copy to each print form, while
        /// JieZhang and Printdata's lookup query read F_main.fendian_name directly.
        /// </summary>
        public static string dianming = F_main.fendian_name;

                /// <summary>
                /// Copied from F_main.luming in the same one-time way. The other-branch filters
                /// below read F_main.luming directly, not this copy.
                /// </summary>
                public static string luming = F_main.luming;

                #region  初始化
        /// <summary>
        /// Data helper behind every query in this form. JieZhang also opens, uses and closes its
        /// p_con connection directly to run the settlement transaction.
        /// </summary>
        local_class local_class = new local_class();
        //表示 是否是退款 界面
        bool is_tuikuan = false;
        public static float chuka_jine = 0;

                public static float zheka_jine = 0;
        public static string chuka_num;
        public static string zheka_num;
        public static string buka_num;
        /// <summary>
        /// Settlement number, built in Form1_Load from the load time as a twelve-digit yyMMddHHmmss
        /// string. It becomes the jiezhang_danhao of the inserted t_fendian_zhangdan row, the
        /// piaodanhao key of the treeview_kainfo rows and the value handed to every print form, so
        /// it must be set before JieZhang runs.
        /// </summary>
        string jiezhang_danhao = "";
//公本费
        public static float gongbenfei = 0;

                /// <summary>
                /// The period bounds are kept as text. time_start is the last settlement time (or
                /// one year back), and time_end is the load time taken from lab_end. Every
                /// statistic and detail query embeds these strings, mostly through cast(... as
                /// datetime). Both stay fixed for the life of the form.
                /// </summary>
                string time_start;
        string time_end;
      
        /// <summary>
        /// Supplies the data reader that waidianka_tongji walks to label the other-branch card
        /// node.
        /// </summary>
        launder.launder_class.ZhangdanMingxi zhangdan = new launder.launder_class.ZhangdanMingxi();
        /// <summary>
        /// Waiting window that Form1_Load shows before the statistics queries and closes after the
        /// tree is built.
        /// </summary>
        Loading  load=new  Loading();
        //原始票单
        string _sqlyiwushouyi_text = "select piaodanhao as 票单号,yiwu_dalei as 衣物大类,yiwu_name as 衣物名称 ,shouyi_date as 收衣时间,shouyinyuan as 收银员  ,yiwu_pinpai  as 衣物品牌,yiwu_color as 衣物颜色,jianshu as 衣物件数,yiwu_wangge as 衣物特征,yiwu_zhuangtai as 衣物状态,server_type as 服务项目,yiwu_fujian as 衣物附件,quyu_mingcheng as 区域名称,quyu_yijiahao as 区域衣架号,tiaoxingmahao as 衣物号,quyi_date as 取衣时间,xiyizhuangtai as 洗衣状态,shouyinyuan as 收银员,jiaojieyuan as 送洗员,jieshouyuan as 上挂员,quyiyuan as 取衣员,quyi_shijian as 取走时间 ,jieshou_date as 接收时间,jiaji_shijian as 加急时间,SongxiID as 送洗ID  from t_quzou_yiwu";
        /// <summary>
        /// Base selects for the garment detail grids. LoadTreeViewNodeSelected appends a WHERE on
        /// the date column that matches the chosen node (pick-up, rewash or refund time). The
        /// Chinese aliases become the grid's column headers.
        /// </summary>
        string _sqlyiwuquyi_text = "select piaodanhao as 票单号,yiwu_dalei as 衣物大类,yiwu_name as 衣物名称,quyi_shijian as 取走时间,quyiyuan as 取衣员 ,yiwu_pinpai  as 衣物品牌,yiwu_color as 衣物颜色,jianshu as 衣物件数,yiwu_wangge as 衣物特征,yiwu_zhuangtai as 衣物状态,server_type as 服务项目,yiwu_fujian as 衣物附件,tiaoxingmahao as 衣物号,shouyi_date as 收衣时间,quyi_date as 取衣时间,xiyizhuangtai as 洗衣状态,shouyinyuan as 收银员,jiaojieyuan as 送洗员,jieshouyuan as 上挂员 ,jieshou_date as 接收时间,jiaji_shijian as 加急时间,SongxiID as 送洗ID from t_quzou_yiwu";
        string _sqlyiwufanyi_text = "select piaodanhao as 票单号,yiwu_dalei as 衣物大类,yiwu_name as 衣物名称,fanxi_date as 返洗时间,fanxiyuan as 返洗员 ,yiwu_pinpai  as 衣物品牌,yiwu_color as 衣物颜色,jianshu as 衣物件数,yiwu_wangge as 衣物特征,yiwu_zhuangtai as 衣物状态,server_type as 服务项目,yiwu_fujian as 衣物附件,quyu_mingcheng as 区域名称,quyu_yijiahao as 区域衣架号,tiaoxingmahao as 衣物号,shouyi_date as 收衣时间,quyi_date as 取衣时间,xiyizhuangtai as 洗衣状态,shouyinyuan as 收银员,jiaojieyuan as 送洗员,jieshouyuan as 上挂员,quyiyuan as 取衣员,quyi_shijian as 取走时间 ,jieshou_date as 接收时间,jiaji_shijian as 加急时间,SongxiID as 送洗ID from t_quzou_yiwu";
        string _sqlyiwutuiyi_text = "select piaodanhao as 票单号,yiwu_dalei as 衣物大类,yiwu_name as 衣物名称 ,tuikuan_date as  退款时间,tuikuanyuan as 退款员,  yiwu_pinpai  as 衣物品牌,yiwu_color as 衣物颜色,jianshu as 衣物件数,yiwu_wangge as 衣物特征,yiwu_zhuangtai as 衣物状态,server_type as 服务项目,yiwu_fujian as 衣物附件,quyu_mingcheng as 区域名称,quyu_yijiahao as 区域衣架号,tiaoxingmahao as 衣物号,shouyi_date as 收衣时间,quyi_date as 取衣时间,xiyizhuangtai as 洗衣状态,shouyinyuan as 收银员,jiaojieyuan as 送洗员,jieshouyuan as 上挂员,quyiyuan as 取衣员,quyi_shijian as 取走时间 ,jieshou_date as 接收时间,jiaji_shijian as 加急时间,SongxiID as 送洗ID from t_quzou_yiwu";
       
        /// <summary>
        /// Consumption-record select used for most account nodes. LoadTreeViewNodeSelected resets
        /// the field to this text at the start of each call, because its pick-up branch overwrites
        /// it with a version that reports qy_xiaofeidate as the consumption time.
        /// </summary>
        string _sqlv_xiaofeijilu = "select  kahao as 顾客卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,piaodanhao  as 票单号,tiaoxingmahao  as 衣物号,fukuan_type  as 付款方式,yiwu_danjia  as 衣物单价,yingshou_jine  as 应收金额,xiaofei_jine  as 实收金额,xiaofeidate  as 消费时间,shouyinyuan  as 收银员,quanxianjin  as 洗衣券附加现金,xiyiquan  as 洗衣券消费,kaxianjin  as 卡内消费,kazengkuan  as 赠款消费,kafujiaxianjin  as 卡附加现金,zhehou_danjia   as 折后单价,kazhong as 卡种, ka_name as 卡名 from   v_xiaofei_jilu  ";
        /// <summary>
        /// Refund select for account nodes whose path contains 退款. It is filtered by tuikuan_date
        /// and tuikuan like '%退款%' instead of the consumption dates.
        /// </summary>
        string _sqlv_tuikuanjilu = "select  kahao as 顾客卡号,huiyuanname as 顾客姓名 ,huiyuanshouji  as 顾客电话,piaodanhao  as 票单号,tiaoxingmahao  as 衣物号,tuikuan  as 退款方式,tuikuan_date  as 退款时间,tuikuan_jine  as 退款金额,kazhong as 卡种, ka_name as 卡名 from   v_xiaofei_jilu  ";
        /// <summary>
        /// The four member selects serve the 办卡, 充值, 补卡 and 退卡 nodes. Each one gets a between
        /// filter on its own date column in the 会员分类 branch.
        /// </summary>
        string _sqlv_banka = " select ka_type as 卡种, ka_name as 卡名, kahao as 卡号,huiyuan_name as 顾客姓名 ,banka_fukuan_type  as 付款方式,banka  as 办卡金额,zengkuan  as 赠款金额,banka_date  as 办卡时间,dianyuan  as 办卡员 from   t_banka  ";
        string _sqlv_xuka = " select ka_name as 卡名, kahao as 卡号,huiyuan_name as 顾客姓名 ,phone  as 顾客电话,chongzhi_fukuan_type  as 付款方式,chongzhi  as 充值金额,zengkuan  as 赠款金额,xkh_kaneiyue  as 充值后卡内余额,xkh_zengkuanyue as 充值后赠款余额, chongzhi_date  as 充值时间,dianyuan  as 充值店员 from   t_xuka   ";
        string _sqlv_buka="select kazhong as 卡名, kahao as 原卡号,xian_kahao as 现卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,buka_fukuan_type  as 付款方式,buka_shoufei  as 补卡金额, buka_date  as 补卡时间,buka_dianyuan  as 补卡店员,huiyuan_sex  as 性别,huiyuan_shengri  as 生日,huiyuan_dizhi  as 地址   from   v_buka  ";
        string _sqlv_tuika = "select kazhong as 卡名, kahao as 卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,tuikuan_jine  as 退卡金额, huishou_date  as 退卡时间,huishou_dianyuan  as 退卡店员,huiyuan_sex  as 性别,huiyuan_shengri  as 生日,huiyuan_dizhi  as 地址   from   t_huiyuan_huishou  ";
        /// <summary>
        /// Other-income select. Its detail filter compares rudate with the period strings directly,
        /// without a cast.
        /// </summary>
        string _sql_qitashouru = " select  itemname as 收入名称 ,itemmoney  as 收入金额,shouru_date as 收入实际,rudate as 记录时间,people as 操作员  from  t_qita_shouru ";
        /// <summary>
        /// Repayment select for the 还款 member node, filtered on huankuan_date.
        /// </summary>
        string _sql_huankuan = "  select  huiyuan_kahao as 会员卡号,huiyuan_name as 会员姓名,huiyuan_tel as 会员电话,kazhong_name as 卡种,xinyong_edu as 信用额度,xiaofeijine as 消费金额,yinghuankuandate as 应还日期,huankuan_date as 还款日期,yinghuan_jine as 应还金额,shihuan__jine as 实还金额,benqiqiankuan as 本期欠款,dianyuan  as 操作员,fukuan_type  as 付款方式,jifen  as 积分 from t_xinyongka_zhangdan  ";
        /// <summary>
        /// Select over v_waidianka_xiaofei. Only the 外店消费 branch uses it, and that branch supplies
        /// its own full WHERE clause.
        /// </summary>
        string _sqlv_waidiankajilu = "select faka_luming as 分店代码, huiyuan_kahao as 顾客卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,piaodanhao  as 票单号 ,fukuan_type  as 付款方式,yingshou_jine  as 应收金额,xiaofei_jine  as 实收金额,xiaofeidate  as 消费时间,shouyinyuan  as 收银员,quanxianjin  as 洗衣券附加现金,xiyiquan  as 洗衣券消费,kaxianjin  as 卡内消费,kazengkuan  as 赠款消费,kafujiaxianjin  as 卡附加现金 from   v_waidianka_xiaofei  ";
       

        #endregion
        //现金总额
        double xianzjin_zonge = 0;
        //营业额
        double yingye_zonge = 0;
        #region 窗体加载事件
        /// <summary>
        /// The order of steps matters. The period bounds and the settlement number come first
        /// because every query uses them. LoadData then fills t_treeview and the tree. Only after
        /// that is the first clothing node selected, which fires AfterSelect and loads its grid.
        /// LoadPrint runs last and sets the print-count combo from saved settings.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // A waiting window shows while the queries below run (on this thread: Mono's windows
            // take no second UI thread).
            load.Show();


            #region 结账时间初始化
                //上次结账时间
         string t = local_class.p_fieldvalue("select max(jiezhang_date)as jiezhang_date from t_fendian_zhangdan  ", "t_fendian_zhangdan", "jiezhang_date").ToString();
        
                // With no earlier settlement the max() comes back empty, so the period starts
                // exactly one year before now. A form opened in year Y therefore starts at the
                // same moment of year Y-1.
                if (t == "" || t == null)
                {
                    t = DateTime.Now.AddYears(-1).ToString();
                }
            // Substring(2) of a four-digit year keeps its last two digits. For example, a year
            // ending in 31 gives "31".
            string qian_4 = DateTime.Now.Year.ToString().Substring(2);
                int month = DateTime.Now.Month;
                string month2;
                int day = DateTime.Now.Day;
                string day2;
                int hours = DateTime.Now.Hour;
                string hours2;
                int minutes = DateTime.Now.Minute;
                string minutes2;
                int seconds = DateTime.Now.Second;
                string seconds2;
                // Each part below is padded to two digits, so with a four-digit year the number is
                // always twelve characters long. Example: year part 31, month 3, day 5, time
                // 9:07:02 give 310305090702.
                if (month <= 9)
                    month2 = "0" + month.ToString();
                else
                    month2 = month.ToString();
                if (day <= 9)
                    day2 = "0" + day.ToString();
                else
                    day2 = day.ToString();
                if (hours <= 9)
                    hours2 = "0" + hours.ToString();
                else
                    hours2 = hours.ToString();
                if (minutes <= 9)
                    minutes2 = "0" + minutes.ToString();
                else
                    minutes2 = minutes.ToString();
                if (seconds <= 9)
                    seconds2 = "0" + seconds.ToString();
                else
                    seconds2 = seconds.ToString();

                // This is the order the pieces are joined in: year, month, day, hour, minute,
                // second.
                string date = qian_4 + month2 + day2 + hours2 + minutes2 + seconds2;
                jiezhang_danhao = date;
                // The labels show the period. lab_end.Text is reused as time_end and later stored
                // as jiezhang_date, so the label, the queries and the saved row all carry the
                // identical string.
                lab_start.Text = t;
                lab_end.Text = DateTime.Now.ToString();


                // These fields are assigned before LoadData because all of its queries read them.
                time_start = t;
                time_end = lab_end.Text;
            #endregion

            // DoEvents lets the waiting window paint before the long run of queries, since all of
            // that work stays on the UI thread.
            Application.DoEvents();
            local_class.InsertStrutTreeViewKaInFo();
            LoadData();

            Application.DoEvents();
             //选择要显示统计数据的类型
             if (tree_list.Nodes[0].Nodes.Count > 0)
            {
                // Selecting the first clothing child fires tree_list_AfterSelect, so the grid
                // opens filled. The Count check avoids an index error when LoadNode added no
                // children because every clothing count was zero.
                tree_list.SelectedNode = tree_list.Nodes[0].Nodes[0];
             }
            // The waiting window closes only after all statistics and tree nodes are in place.
            load.Close();
            // Shows the logged-in name. JieZhang stores the same login_name as the settler of the
            // saved row.
            label10.Text = local_class.login_name;
            this.Select();
            this.TopLevel = true;
            // Runs after the tree is loaded. It replaces the designer's default combo text with
            // the saved print count.
            LoadPrint();

        }
            #endregion
        #region 统计事件
        //加载代码
        void LoadData()
        {
            // Resets jine on every t_treeview row with id 75 or above before the loaders run. A
            // row the loaders do not rewrite then shows no amount, because LoadNode skips rows
            // whose jine is 0.
            local_class.p_exen("update t_treeview  set jine=0 where id>=75  ");
            // The loaders must run before LoadTreeView. They write the t_treeview amounts that
            // LoadTreeView reads, and Load_ZhangMuType builds xianzjin_zonge. LoadTreeView in turn
            // builds yingye_zonge while it walks the rows.
            Load_YiWuType();
            Load_ZhangMuType();
          
            // Builds the tree and sums revenue as a side effect, so the revenue label can only be
            // set after this call.
            LoadTreeView();
           
            // Cash uses default double formatting and revenue uses two decimals. JieZhang inserts
            // both label texts into the settlement row unquoted, so they must stay plain numbers.
            lab_xianjinzonge.Text = xianzjin_zonge.ToString();
            lab_yingyee.Text = yingye_zonge.ToString("F2");
        }
        //加载衣物的统计
        void Load_YiWuType()
        {
            // Ticket counts use count(distinct piaodanhao) and piece counts use sum(jianshu). Each
            // is taken over t_quzou_yiwu filtered by the date column of one event: receipt,
            // pick-up, rewash or refund. The *Money variables hold piece counts, not money.
            double shouyi_yiwuCount;
            double quyi_yiwuCount, quyi_yiwuMoney;
            double fanxi_yiwuCount, fanxi_yiwuMoney;
            double tuikuan_yiwuCount, tuikuan_yiwuMoney;
            double totle_yiwuCount;


            // isnull(...,0) makes an empty period return 0, so double.Parse always receives a
            // number. between includes both ends of the period.
            double yiwucount = double.Parse(local_class.p_fieldvalue("select  isnull(sum(jianshu),0)as jianshu from t_quzou_yiwu  where shouyi_date between cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as datetime) ", "t_quzou_yiwu", "jianshu"));
            shouyi_yiwuCount = double.Parse(local_class.p_fieldvalue("select   isnull(count (distinct(piaodanhao)),0)as jianshu  from t_quzou_yiwu  where shouyi_date between cast('" + time_start + "' as datetime)   and  cast( '" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));
            quyi_yiwuCount = double.Parse(local_class.p_fieldvalue("select  isnull(count (distinct(piaodanhao)),0)as jianshu from t_quzou_yiwu  where quyi_shijian between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as  datetime)", "t_quzou_yiwu", "jianshu"));
            quyi_yiwuMoney = double.Parse(local_class.p_fieldvalue("select   isnull(sum(jianshu),0)as jianshu from t_quzou_yiwu  where quyi_shijian between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));

            fanxi_yiwuCount = double.Parse (local_class.p_fieldvalue("select  isnull(count (distinct(piaodanhao)),0)as jianshu from t_quzou_yiwu  where fanxi_date between cast('" + time_start + "' as datetime)  and   cast('" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));
            fanxi_yiwuMoney = double.Parse (local_class.p_fieldvalue("select isnull(sum(jianshu),0) as jianshu from t_quzou_yiwu  where fanxi_date between cast('" + time_start + "' as datetime)   and   cast('" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));

            ///取出退衣的数量
            tuikuan_yiwuCount = double.Parse(local_class.p_fieldvalue("select   isnull(count (distinct(piaodanhao)),0)as jianshu from t_quzou_yiwu  where tuikuan_date between cast('" + time_start + "' as datetime)   and   cast('" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));
            tuikuan_yiwuMoney = double.Parse(local_class.p_fieldvalue("select  isnull(sum(jianshu),0)as jianshu from t_quzou_yiwu  where tuikuan_date between cast('" + time_start + "'  as datetime)  and   cast('" + time_end + "' as datetime)", "t_quzou_yiwu", "jianshu"));

            // The overall figure adds the four ticket counts, not the piece counts. Example: 10
            // received, 8 picked-up, 1 refunded and 2 rewashed tickets give 21.
            totle_yiwuCount = shouyi_yiwuCount + quyi_yiwuCount + tuikuan_yiwuCount + fanxi_yiwuCount; ;
            string cmdtext = "";
            // Each amount goes to the t_treeview row whose id is the matching t_yiwuType constant.
            // Ticket and piece rows for the same event are separate ids.
            cmdtext += "update t_treeview  set jine='" + totle_yiwuCount.ToString() + "' where id=" + (int)t_yiwuType.总件数.件数 + "";
            cmdtext += "update t_treeview  set jine='" + shouyi_yiwuCount.ToString() + "' where id=" + (int)t_yiwuType.收衣.票单 + "";
            cmdtext += "update t_treeview  set jine='" + quyi_yiwuCount.ToString() + "' where id=" + (int)t_yiwuType.取衣.票单 + "";
          
            cmdtext += "update t_treeview  set jine='" + tuikuan_yiwuCount.ToString() + "' where id=" + (int)t_yiwuType.退衣.票单 + "";
            cmdtext += "update t_treeview  set jine='" + fanxi_yiwuCount.ToString() + "' where id=" + (int)t_yiwuType.返洗.票单 + "";

            cmdtext += "update t_treeview  set jine='" + yiwucount.ToString() + "' where id=" + (int)t_yiwuType.收衣.件数 + "";
            cmdtext += "update t_treeview  set jine='" + quyi_yiwuMoney.ToString() + "' where id=" + (int)t_yiwuType.取衣.件数 + "";
        
            cmdtext += "update t_treeview  set jine='" + tuikuan_yiwuMoney.ToString() + "' where id=" + (int)t_yiwuType.退衣.件数 + "";
            cmdtext += "update t_treeview  set jine='" + fanxi_yiwuMoney.ToString() + "' where id=" + (int)t_yiwuType.返洗.件数 + "";
            // All nine updates are sent together in one p_exen call.
            local_class.p_exen(cmdtext);
        }
        /// <summary>
        /// The call order matters. Load_ZhangMu_TuiKuan switches is_tuikuan on and back off around
        /// its own sums, which changes how both sum helpers behave. Every loader adds to
        /// xianzjin_zonge, so each must run exactly once per LoadData.
        /// </summary>
        void Load_ZhangMuType()
        {
            double t;
            //加载收衣
            double t1 = Load_ZhangMu_ShouYi();
            //加载取衣
            double t2 = Load_ZhangMu_QuYi();
            //加载其他
            double t3;
            //加载退款
            double t4 = Load_ZhangMu_TuiKuan();
            //加载其他
            t3 = Load_ZhangMu_QiTa();
            //加载其他收入
            double qitamoney = double.Parse(local_class.p_fieldvalue("select isnull(sum(itemmoney),0) as itemmoney from t_qita_shouru where rudate>=cast('" + time_start + "' as datetime) and rudate<=cast('" + time_end + "' as datetime)", "t_qita_shouru", "itemmoney"));
            //添加进现金总额
            xianzjin_zonge += qitamoney;
            //加载未付款
            double weifukuan_money = double.Parse(local_class.p_fieldvalue("select isnull(sum(yingshou_jine),0) as yingshou_jine from t_xiaofei_jilu where fukuan_type like '%未付款%'  and xiaofeidate between  cast('" + time_start + "' as datetime)  and  cast('" + time_end + "' as  datetime)  ", "t_xiaofei_jilu", "yingshou_jine"));
            //加载会员统计
            double huiyuan_zhangmu = Load_Member();
            // The account total is receipt + pick-up + other − refunds + other income + unpaid.
            // Example: 500 + 300 + 100 − 50 + 20 + 30 = 900. The member total from Load_Member has
            // its own row and is not part of t.
            t = t1 + t2 + t3-t4 + qitamoney + weifukuan_money;

            // These rows are written after the section loaders have written theirs. is_bottom=1 on
            // other income and unpaid marks them as positive leaves for the revenue sum in
            // LoadNode.
            string cmdtext = "update t_treeview  set jine='" + t.ToString() + "'where id=" + (int)t_zhangmu.总额.总额 + "";
            cmdtext += "update t_treeview  set jine='" + qitamoney.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.其他收入.其他收入 + "";
            cmdtext += "update t_treeview  set jine='" + weifukuan_money.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.未付款.未付款 + "";
            local_class.p_exen(cmdtext);

        }




        /*******************************************************************
        * 功能描述：加载收衣统计
        **********************************************************************/
        double Load_ZhangMu_ShouYi()
        {
            // Covers receipt-time payments. Every filter keeps ticket numbers containing
            // F_main.GetPer and payment types without '后', which Load_ZhangMu_QuYi handles
            // instead. Stored-value and gift amounts go through Load_DSZhangMuSum, which also
            // writes one child row per card name; the rest use the three-argument sum.
            double all, money1, money2, money3, money4, money5, money6;
            string sqlWhere;

            //储值卡消费
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type)   <=0    and    fukuan_type like '%储值%' ";
            // Writes the per-card children under the stored-value row and returns their total.
            // That total becomes money1.
            money1 = Load_DSZhangMuSum((int)t_zhangmu.总额.储值卡, "储值卡", "kaxianjin", "kaxianjin",  sqlWhere,false);
            //优惠卡消费
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type) <=0    and    fukuan_type like '%优惠卡%' ";
            money2 = Load_ZhangMuSum("xiaofei_jine", "tuikuan_jine", sqlWhere);
            //信用卡消费
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type)  <=0    and    fukuan_type like '%信用卡%' ";
            money3 = Load_ZhangMuSum("xiaofei_jine", "tuikuan_jine", sqlWhere);
            //赠款消费
             sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and charindex('后', fukuan_type)  <=0    and    fukuan_type like '%赠款%' ";
            money4 = Load_DSZhangMuSum((int)t_zhangmu.总额.赠款, "储值卡", "kazengkuan", "kazengkuan", sqlWhere,false);
            //现金付款
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and charindex('后', fukuan_type)  <=0    and    fukuan_type like '%现金付款%' ";
            money5 = Load_ZhangMuSum("xiaofei_jine", "tuikuan_jine", sqlWhere);
            //现金+洗衣卷
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type)  <=0   and    fukuan_type like '%现金+洗衣卷%' ";
            // '%现金+洗衣卷%' matches combined cash-and-voucher payments, and only their quanxianjin
            // cash part is summed here.
            double money8 = Load_ZhangMuSum("quanxianjin", "quanxianjin", sqlWhere);
            //储值卡附加现金
        sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type)  <=0    and    fukuan_type like '%储值%' ";
            // Reuses the stored-value filter to sum kafujiaxianjin, the extra cash paid on top of
            // a card balance.
            double money10 = Load_ZhangMuSum("kafujiaxianjin", "kafujiaxianjin", sqlWhere);
            //收衣现金合计
            money6 = money8 + money10 + money5;
            //洗衣卷
            sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type) <=0    and    fukuan_type like '%洗衣卷%' ";
            // '%洗衣卷%' also matches the combined cash-and-voucher types, so the xiyiquan voucher
            // amounts of both kinds are summed here.
            double money9 = Load_ZhangMuSum("xiyiquan", "xiyiquan", sqlWhere);
            //银联卡
        sqlWhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and  charindex('后', fukuan_type)   <=0   and    fukuan_type like '%银联卡%' ";
            double money11 = Load_ZhangMuSum("xiaofei_jine", "tuikuan_jine", sqlWhere);

            // Example: stored value 200, discount card 50, credit 0, bank card 80, gift 20, cash
            // 150 and voucher 30 give 530.
            all = money1 + money2 + money3 + money11 + money4 + money6 + money9;
            // Only discount-card and cash amounts count toward cash on hand. Card, credit,
            // bank-card, gift and voucher amounts do not.
            xianzjin_zonge = xianzjin_zonge + money2 + money6;
            // The stored-value, gift and total rows are not given an is_bottom here. Only their
            // card-name children, marked 1 by Load_DSZhangMuSum on insert, and the leaves set to 1
            // below feed the revenue sum.
            string cmdtext = " update t_treeview  set jine='" + money1.ToString() + "' where id=" + (int)t_zhangmu.总额.储值卡 + "";
            cmdtext += "update t_treeview  set jine='" + money2.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.优惠卡 + "";
            cmdtext += "update t_treeview  set jine='" + money3.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.信用卡 + "";
            cmdtext += "update t_treeview  set jine='" + money4.ToString() + "' where id=" + (int)t_zhangmu.总额.赠款 + "";
            cmdtext += "update t_treeview  set jine='" + money6.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.现金_洗衣卷 + "";
            cmdtext += "update t_treeview  set jine='" + money9.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.洗衣卷 + "";
            cmdtext += "update t_treeview  set jine='" + all.ToString() + "' where id=" + (int)t_zhangmu.总额.收衣总数 + "";
            cmdtext += "update t_treeview  set jine='" + money11.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.银联卡 + "";
            local_class.p_exen(cmdtext);
            return all;
        }
        /*******************************************************************
        * 功能描述：加载取衣统计
        **********************************************************************/
        double Load_ZhangMu_QuYi()
        {
            //sum:总额
            double sum, money1, money2, money3, money4, money5, money9;
            // Covers pick-up-time payments, meaning those whose payment type contains '后'. Cash is
            // assembled from five sources into money5.
            string sqlwhere;

            //储值卡
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%储值%' ";
            money1 = Load_DSZhangMuSum((int)t_zhangmu.总额.取衣储值卡, "储值卡", "kaxianjin", "kaxianjin", sqlwhere,true);
            //优惠卡
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%优惠卡%' ";
                money2 = Load_ZhangMuSum( "xiaofei_jine", "tuikuan_jine",sqlwhere);

            //信用卡
             sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%信用卡%' ";
                money3 = Load_ZhangMuSum( "xiaofei_jine","tuikuan_jine", sqlwhere);

            //赠款
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%赠款%' ";
            money4 = Load_DSZhangMuSum((int)t_zhangmu.总额.取衣赠款, "储值卡", "kazengkuan", "kazengkuan", sqlwhere, true);

            //单件付款的后付现金
            double money30 = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(danjian_shishou_jine),0) as xiaofei_jine from t_quzou_yiwu where fukuan_type like '%后付现金%' and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) and  quyi_beizhu='单件付款'", "t_quzou_yiwu", "xiaofei_jine"));


            // For combined cash-and-voucher pick-ups, the consumption part sums quanxianjin and
            // the refund-view part sums tuikuan_jine.
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%现金+洗衣卷%' ";
            double money6 = Load_ZhangMuSum( "quanxianjin", "tuikuan_jine", sqlwhere);
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%储值%' ";
            // Extra cash paid on top of a card at pick-up, read from kafujiaxianjin on both views.
            double money7 = Load_ZhangMuSum( "kafujiaxianjin", "kafujiaxianjin", sqlwhere);

            //整单付款的后付现金（不含优惠价、优惠价）
            double money17 = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(shishou_jine),0) as xiaofei_jine from t_quzou_yiwu where id in( select max(id) from t_quzou_yiwu where  fukuan_type like '%后付现金%'  and   fukuan_type  not like '%优惠价%'  and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) and  quyi_beizhu='整单付款' group by piaodanhao )", "t_quzou_yiwu", "xiaofei_jine"));
            // Both whole-order queries sum shishou_jine over only the max(id) row of each
            // piaodanhao, so an order with several item rows is counted once. money17 excludes
            // '优惠价' types and money18 takes only them. Like money30, both use strict bounds on
            // xiaofeidate, so a record exactly at time_start or time_end is left out.
            double money18 = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(shishou_jine),0)as xiaofei_jine from t_quzou_yiwu where  id in( select max(id) from t_quzou_yiwu where  fukuan_type   like '%后付现金优惠价%'  and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) and  quyi_beizhu='整单付款'  group by piaodanhao )", "t_quzou_yiwu", "xiaofei_jine"));


            // Pick-up cash = whole-order cash + single-item cash + voucher cash + card extra cash
            // + discounted whole-order cash. Example: 100 + 40 + 10 + 5 + 20 = 175.
            money5 = money17 + money30 + money6+money7+money18;
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type like '%后%'   and    fukuan_type like '%洗衣卷%' ";
            // '%洗衣卷%' again also matches combined cash-and-voucher types.
            double money8 = Load_ZhangMuSum( "xiyiquan", "xiyiquan", sqlwhere);
       sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%' and fukuan_type  like '%后%'   and    fukuan_type like '%银联卡%' ";
            money9 = Load_ZhangMuSum( "xiaofei_jine", "tuikuan_jine", sqlwhere);


            // Cash on hand gains the pick-up discount-card amount and the pick-up cash.
            xianzjin_zonge = money2 + xianzjin_zonge + money5;
            // Example: stored value 60, discount 20, credit 0, bank card 30, gift 10, cash 175 and
            // voucher 5 give 300.
            sum = money1 + money2 + money3 + money9 + money4 + money5 + money8;
            // Only the leaf rows get is_bottom=1. The stored-value and gift rows take their
            // revenue share through their card-name children.
            string cmdtext = "update t_treeview  set jine='" + money1.ToString() + "' where id=" + (int)t_zhangmu.总额.取衣储值卡 + "";
            cmdtext += "update t_treeview  set jine='" + money2.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.取衣优惠卡 + "";
            cmdtext += "update t_treeview  set jine='" + money3.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.取衣信用卡 + "";
            cmdtext += "update t_treeview  set jine='" + money9.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.取衣银联卡 + "";
            cmdtext += "update t_treeview  set jine='" + money4.ToString() + "' where id=" + (int)t_zhangmu.总额.取衣赠款 + "";
            cmdtext += "update t_treeview  set jine='" + money5.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.取衣后付 + "";
            cmdtext += "update t_treeview  set jine='" + money8.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.取衣洗衣券 + "";
            cmdtext += "update t_treeview  set jine='" + sum.ToString() + "' where id=" + (int)t_zhangmu.总额.取衣 + "";

            local_class.p_exen(cmdtext);
            return sum;
        }

        /*******************************************************************
        * 功能描述：加载退衣统计
        **********************************************************************/
        double Load_ZhangMu_TuiKuan()
        {
            // While is_tuikuan is true, both sum helpers drop the consumption view and read the
            // refund view by tuikuan_date, so every amount below is a refund. The flag is set back
            // to false before the totals are written.
            is_tuikuan = true;
            //sum:总额
            double sum, money1, money2, money3, money4, money5, money6, money7, money9;
            string sqlwhere;


            //退储值卡
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'  and      tuikuan like '%储值%' ";
            // Filters here test the tuikuan column instead of fukuan_type. Children written under
            // the refund stored-value id get is_bottom -1.
            money1 = Load_DSZhangMuSum((int)t_zhangmu.总额.退款储值卡, "储值卡", "kaxianjin", "kaxianjin", sqlwhere,true);
            //退优惠卡
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'   and    tuikuan like '%优惠卡%' ";
                money2 = Load_ZhangMuSum( "xiaofei_jine", "tuikuan_jine", sqlwhere);
            //退信用卡
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'  and    tuikuan like '%信用卡%' ";
                money3 = Load_ZhangMuSum( "xiaofei_jine", "tuikuan_jine", sqlwhere);
            //退赠款
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'  and    tuikuan like '%赠款%' ";
            money4 = Load_DSZhangMuSum((int)t_zhangmu.总额.退款赠款, "储值卡", "kazengkuan", "kazengkuan", sqlwhere, false);
            //退现金
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'   and    (tuikuan like '%现金付款%'  or tuikuan like '%后付现金%') ";
                // Cash refunds cover both immediate cash payments and after-pay cash.
                money5 = Load_ZhangMuSum( "xiaofei_jine", "tuikuan_jine", sqlwhere);
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'   and    tuikuan like '%现金+洗衣卷%' ";
            // Voucher cash and card extra cash are refunded the same way as at receipt. They are
            // summed from the refund view only.
            money6 = Load_ZhangMuSum("quanxianjin", "quanxianjin", sqlwhere);
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'  and    tuikuan like '%储值%' ";
            money7 = Load_ZhangMuSum("kafujiaxianjin", "kafujiaxianjin", sqlwhere);
            //退款现金合计
            double money10 = money5 + money6 + money7;
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'    and    tuikuan like '%洗衣卷%' ";

            double money8 = Load_ZhangMuSum("xiyiquan", "xiyiquan", sqlwhere);
            sqlwhere = "  where piaodanhao like '%" + F_main.GetPer + "%'    and    tuikuan like '%银联卡%' ";
            money9 = Load_ZhangMuSum("xiaofei_jine", "tuikuan_jine", sqlwhere);
            // Cleared here so that later sums, such as Load_ZhangMu_QiTa's, use the consumption
            // view again.
            is_tuikuan = false;
        // Refunds paid in cash or by discount card reduce cash on hand here.
        xianzjin_zonge=xianzjin_zonge-money10-money2;
            // money10 is the cash refund total (cash + voucher cash + card extra cash). Example:
            // stored 40, discount 10, credit 0, bank card 20, gift 5, cash 75 and voucher 0 give
            // 150, which Load_ZhangMuType subtracts.
            sum = money1 + money2 + money3 + money9 + money4 + money10 + money8;
            
            string cmdtext = " update t_treeview  set jine='" + money1.ToString() + "' where id=" + (int)t_zhangmu.总额.退款储值卡 + "";
            // is_bottom=-1 makes each refund leaf subtract from revenue in LoadNode. The gift
            // refund row is left unmarked here; its children carry -1.
            cmdtext += "update t_treeview  set jine='" + money2.ToString() + "',is_bottom=-1  where id=" + (int)t_zhangmu.总额.退款优惠卡 + "";

            cmdtext += "update t_treeview  set jine='" + money3.ToString() + "',is_bottom=-1  where id=" + (int)t_zhangmu.总额.退款信用卡 + "";
            cmdtext += "update t_treeview  set jine='" + money9.ToString() + "',is_bottom=-1  where id=" + (int)t_zhangmu.总额.退款银联卡 + "";
            cmdtext += "update t_treeview  set jine='" + money4.ToString() + "'  where id=" + (int)t_zhangmu.总额.退款赠款 + "";
            cmdtext += "update t_treeview  set jine='" + money10.ToString() + "',is_bottom=-1 where id=" + (int)t_zhangmu.总额.退款后付 + "";
            cmdtext += "update t_treeview  set jine='" + money8.ToString() + "',is_bottom=-1  where id=" + (int)t_zhangmu.总额.退款洗衣卷 + "";
            cmdtext += "update t_treeview  set jine='" + sum.ToString() + "' where id=" + (int)t_zhangmu.总额.退款 + "";

            local_class.p_exen(cmdtext);
            return sum;
        }

        /*******************************************************************
        * 功能描述：加载其他统计
        **********************************************************************/
        double Load_ZhangMu_QiTa()
        {
            //sum:总额 money1 :储值 money2：赠款
            double sum, money1, money2;
            // Covers consumption whose ticket number lacks F_main.GetPer. The strict bounds on
            // xiaofeidate exclude records exactly at the period ends.
            money1 = double.Parse(local_class.p_fieldvalue("select isnull(sum(kaxianjin),0) as xiaofei_jine from t_xiaofei_jilu where  piaodanhao not like '%" + F_main.GetPer + "%'   and    fukuan_type like  '%储值%' and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) ", "t_xiaofei_jilu", "xiaofei_jine"));
            money2 = double.Parse(local_class.p_fieldvalue("select isnull(sum(kazengkuan),0) as xiaofei_jine from t_xiaofei_jilu where  piaodanhao not like '%" + F_main.GetPer + "%'   and    fukuan_type like  '%赠款%' and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) ", "t_xiaofei_jilu", "xiaofei_jine"));

            //现金付款消费
            double money4 = double.Parse(local_class.p_fieldvalue("select isnull(sum(xiaofei_jine),0) as xiaofei_jine from t_xiaofei_jilu where  piaodanhao not like '%" + F_main.GetPer + "%'   and    fukuan_type = '现金付款' and xiaofeidate>cast('" + time_start + "' as datetime) and xiaofeidate<cast('" + time_end + "' as datetime) ", "t_xiaofei_jilu", "xiaofei_jine"));
            // The cash line requires fukuan_type to equal '现金付款' exactly. It adds to cash on hand,
            // while the stored-value and gift parts do not.
            xianzjin_zonge += money4;
            // Example: stored value 30, gift 10 and cash 25 give 65.
            sum =money1+money2+money4;
            string cmdtext = "update t_treeview  set jine='" + money1.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.其他.储值 + "";
            cmdtext += "update t_treeview  set jine='" + money2.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.其他.赠款 + "";
            cmdtext += "update t_treeview  set jine='" + money4.ToString() + "',is_bottom=1  where id=" + (int)t_zhangmu.总额.其他.现金 + "";
            cmdtext += "update t_treeview  set jine='" + sum.ToString() + "' where id=" + (int)t_zhangmu.总额.其他.总额 + "";
            local_class.p_exen(cmdtext);
            return sum;
        }

        double Load_Member()
        {
            // The member queries compare the date columns with the period strings directly in
            // between, without cast. Each row update here is its own p_exen call.
            double allmoney,bankabank, bankaxian, xukabank, xukaxian, tuikabank, tuikaxian, xukaweixin;
            double xinkatihuan;
            bankabank = double.Parse(local_class.p_fieldvalue("select  isnull(sum(banka),0)as jine from t_banka  where banka_fukuan_type='银联卡付款' and banka_date between  '" + time_start + "'  and '" + time_end + "'", "t_banka", "jine"));
            bankaxian = double.Parse(local_class.p_fieldvalue("select  isnull(sum(banka),0)as jine from t_banka  where banka_fukuan_type='现金付款'and  banka_date between  '" + time_start + "'  and '" + time_end + "'", "t_banka", "jine"));
            
            // Card opening counts only bank-card and cash payments; other payment types are not
            // summed.
            double bankasum = bankabank + bankaxian;
            local_class.p_exen("update t_treeview  set jine='" + bankaxian.ToString() + "',is_bottom=1  where id=" + (int)t_member.办卡.现金 + "");
            local_class.p_exen("update t_treeview  set jine='" + bankabank.ToString() + "',is_bottom=1  where id=" + (int)t_member.办卡.银联卡 + "");
            local_class.p_exen("update t_treeview  set jine='" + bankasum.ToString() + "' where id=" + (int)t_member.办卡.办卡 + "");

            //xuka
            xukabank = double.Parse(local_class.p_fieldvalue("select  isnull(sum(chongzhi),0)as jine from t_xuka  where chongzhi_fukuan_type='银联卡付款' and  chongzhi_date between  '" + time_start + "'  and '" + time_end + "'", "t_xuka", "jine"));
            xukaxian = double.Parse(local_class.p_fieldvalue("select  isnull(sum(chongzhi),0)as jine from t_xuka  where chongzhi_fukuan_type='现金付款'  and  chongzhi_date between  '" + time_start + "'  and '" + time_end + "'", "t_xuka", "jine"));
            xukaweixin = double.Parse(local_class.p_fieldvalue("select  isnull(sum(chongzhi),0)as jine from t_xuka  where chongzhi_fukuan_type='微信支付'  and  chongzhi_date between  '" + time_start + "'  and '" + time_end + "'", "t_xuka", "jine"));

            // WeChat top-ups count in the top-up total and share one row with bank-card top-ups.
            // Only cash top-ups go to cash on hand.
            double xukasum = xukabank + xukaxian + xukaweixin;
            local_class.p_exen("update t_treeview  set jine='" + xukaxian.ToString() + "',is_bottom=1  where id=" + (int)t_member.充值.现金 + "");
            // Example: bank card 100 and WeChat 50 write 150 to this row.
            local_class.p_exen("update t_treeview  set jine='" + (xukabank+xukaweixin).ToString() + "',is_bottom=1  where id=" + (int)t_member.充值.银联卡_微信 + "");
            local_class.p_exen("update t_treeview  set jine='" + xukasum.ToString() + "' where id=" + (int)t_member.充值.充值 + "");

            //buka
            tuikabank = double.Parse(local_class.p_fieldvalue("select  isnull(sum(buka_shoufei),0)as jine from t_huiyuan_yibuka  where buka_fukuan_type='银联卡付款'    and  buka_date between  '" + time_start + "'  and '" + time_end + "'", "t_huiyuan_yibuka", "jine"));
            tuikaxian = double.Parse(local_class.p_fieldvalue("select  isnull(sum(buka_shoufei),0)as jine from t_huiyuan_yibuka  where buka_fukuan_type='现金付款'    and  buka_date between  '" + time_start + "'  and '" + time_end + "'", "t_huiyuan_yibuka", "jine"));

            // tuikabank and tuikaxian sum buka_shoufei from t_huiyuan_yibuka; they feed the 补卡
            // rows.
            double tuikasum = tuikabank + tuikaxian;
            //信用卡还款
            xinkatihuan = double.Parse(local_class.p_fieldvalue("select  isnull(sum(shihuan__jine),0)as jine from t_xinyongka_zhangdan  where      huankuan_date between  '" + time_start + "'  and '" + time_end + "'", "t_xinyongka_zhangdan", "jine"));
            local_class.p_exen("update t_treeview  set jine='" + tuikaxian.ToString() + "',is_bottom=1  where id=" + (int)t_member.补卡.现金 + "");
            local_class.p_exen("update t_treeview  set jine='" + tuikabank.ToString() + "',is_bottom=1  where id=" + (int)t_member.补卡.银联卡 + "");
            local_class.p_exen("update t_treeview  set jine='" + tuikasum.ToString() + "' where id=" + (int)t_member.补卡.补卡 + "");
            local_class.p_exen("update t_treeview  set jine='" + xinkatihuan.ToString() + "' where id=" + (int)t_member.补卡.信用卡还款 + "");


            //tuika
            double tuika = double.Parse(local_class.p_fieldvalue("select  isnull(sum(tuikuan_jine),0)as jine from t_huiyuan_huishou  where  huishou_date between  '" + time_start + "'  and '" + time_end + "'", "t_huiyuan_huishou", "jine"));
            // Cash on hand gains cash card openings, cash top-ups, cash reissue fees and credit
            // repayments, and loses card refunds. Example: 300 + 200 + 10 + 40 − 50 = 500 added.
            xianzjin_zonge = xianzjin_zonge + bankaxian + xukaxian +  tuikaxian - tuika + xinkatihuan;
            local_class.p_exen("update t_treeview  set jine='" + tuika.ToString() + "',is_bottom=-1  where id=" + (int)t_member.退卡 + "");
            // The member total includes all payment types and subtracts card refunds. Example:
            // openings 400, top-ups 350, reissue 15, repayments 40 and refunds 50 give 755.
            allmoney=bankasum+xukasum+tuikasum - tuika + xinkatihuan;
            local_class.p_exen("update t_treeview  set jine='" +allmoney.ToString()  + "' where id=" + (int)t_member.总额.会员 + "");
            return allmoney;

        }

        /// <summary>
        /// 按卡名统计一个方式的总额
        /// </summary>
        /// <param name="id">存储于数据库中t_treeview表中的id</param>
        /// <param name="kazhong">卡种</param>
        /// <param name="field">字段名</param>
        /// <param name="field1">退款字段名</param>
        /// <param name="sqlwhere">where</param>
        /// <returns></returns>
        double Load_ZhangMuSum(int id, string kazhong, string field, string field1, string sqlwhere)
        {
            // Card names come from t_kazhong_leixing rows of the given type. Each name gets a pair
            // of sums: consumption by xiaofeidate plus refund view by shouyi_date or tuikuan_date.
            // The pair's total is written to a child row of id, and the sum of all of them is
            // returned.
            double sum = 0;
            //添加卡名标识Start
            DataSet ds = local_class.p_dataset("select  ka_name from t_kazhong_leixing where ka_leixing='" + kazhong + "'", "t_kazhong_leixing");
            // The date filter is appended after sqlwhere, so sqlwhere must begin with "where". The
            // per-card condition is appended later still.
            string cmdtext = " select  isnull(sum(" + field + "),0)as jine from v_xiaofeijilu_kainfo" + sqlwhere + " and  xiaofeidate between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime) ";
            string sqltime = "shouyi_date";
            if (is_tuikuan)
            {
                sqltime = "tuikuan_date";
            }
            // In refund mode the refund view is filtered by tuikuan_date; otherwise by
            // shouyi_date.
            string cmdtext1 = " select  isnull(sum(" + field1 + "),0)as jine from v_untikuankainfo " + sqlwhere + " and  " + sqltime + " between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as  datetime) ";
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string ka_name = ds.Tables[0].Rows[i]["ka_name"].ToString();
                double jine = 0;
                TreeNode node = new TreeNode();
                // One pair of queries runs per card name, each with the name quoted through
                // SqlLiteral.
                string str = local_class.p_fieldvalue(cmdtext + " and ka_name='" + SqlLiteral(ka_name) + "'", "v_xiaofeijilu_kainfo", "jine");
                string str1 = local_class.p_fieldvalue(cmdtext1 + " and ka_name='" + SqlLiteral(ka_name) + "'", "v_untikuankainfo", "jine");
 
                // In refund mode the consumption sum is replaced by 0. Otherwise, when the
                // consumption result does not parse as a number, the refund part is set to 0.
                if (is_tuikuan)
                    str = "0";
                else
                {
                    double test;
                    if (!double.TryParse(str, out test))
                        str1 = "0";
                }
                // Example: card A with 70 consumed and 10 in the refund view gives 80.
                jine = double.Parse(str) + double.Parse(str1);
                sum += jine;
                int is_buttom = 0;
                // Children of the two refund rows get -1 so they subtract from revenue in
                // LoadNode. Every other child gets 1.
                if (id == (int)t_zhangmu.总额.退款储值卡 || id == (int)t_zhangmu.总额.退款赠款)
                    is_buttom = -1;
                else
                    is_buttom = 1;
              
                // A missing child is inserted with id max(id)+1. An existing child only gets its
                // jine updated, so its is_bottom keeps its first value.
                if (local_class.p_dataIsNull("select  id  from  t_treeview  where pre_id='" + id.ToString() + "' and type_name='" + SqlLiteral(ka_name) + "'") == 0)
                {
                    string t_id = local_class.p_fieldvalue("select  max(id)+1as id  from t_treeview  ", "t_treeview", "id");
                    local_class.p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom)values('" + t_id + "','" + id.ToString() + "','" + SqlLiteral(ka_name) + "','" + jine.ToString() + "','" + is_buttom.ToString() + "')");
                }
                else
                {
                    local_class.p_exen("update   t_treeview  set jine='" + jine.ToString() + "' where pre_id='" + id.ToString() + "' and type_name='" + SqlLiteral(ka_name) + "' ");
                }
            }
            //添加卡名标识End
            return sum;
        }


        double Load_ZhangMuSum( string field, string field1, string sqlwhere)
        {
            // Adds the consumption-view sum of field (by xiaofeidate) to the refund-view sum of
            // field1 (by shouyi_date, or tuikuan_date in refund mode). Example outside refund
            // mode: 120 and 15 give 135. In refund mode only the refund part remains.
            double sum = 0;
            string cmdtext = " select  isnull(sum(" + field + "),0)as jine from v_xiaofeijilu_kainfo" + sqlwhere + " and  xiaofeidate between  cast('" + time_start + "' as datetime)   and   cast('" + time_end + "' as datetime) ";
            string sqltime = "shouyi_date";
            if (is_tuikuan)
            {
                sqltime = "tuikuan_date";
            }
            string cmdtext1 = " select  isnull(sum(" + field1 + "),0)as jine from v_untikuankainfo" + sqlwhere + " and  " + sqltime + " between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as datetime) ";

                string jine = local_class.p_fieldvalue(cmdtext , "v_xiaofeijilu_kainfo", "jine");
                string str1 = local_class.p_fieldvalue(cmdtext1, "v_untikuankainfo", "jine");
                // The consumption query still runs in refund mode; only its result is discarded.
                if (is_tuikuan)
                    jine = "0";
                sum = double.Parse(jine) + double.Parse(str1);
            return sum;
        }

        #endregion

        #region   //数据插入treeview表

        void InsertTreeViewStruct()
        {
             // Sends the text InsertTreeViewStruct to p_exen as the whole command.
             local_class.p_exen(" InsertTreeViewStruct");
        }
        #endregion
        #region 加载统计信息到treeview中

        void LoadTreeView()
        {
            // The three roots are filled from t_treeview children of pre_id 50, 1 and 2
            // respectively.
            LoadNode(tree_list.Nodes[0], 50);
            LoadNode(tree_list.Nodes[1], 1);

            TreeNode Node1 = new TreeNode("外店卡消费");
            Node1.Name = "waidianka";
            tree_list.Nodes[1].Nodes.Add(Node1);

            // The other-branch node is added under the account root after its database children.
            // waidianka_tongji must run after that because it finds the node by the Name
            // "waidianka".
            LoadNode(tree_list.Nodes[2], 2);
            waidianka_tongji();

            // Expanding all three roots shows the first level of every section on load.
            tree_list.Nodes[0].Expand();
            tree_list.Nodes[1].Expand();
            tree_list.Nodes[2].Expand();

        }
        /// <summary>
        /// 加载treeview的节点
        /// </summary>
        /// <param name="pre_node">父节点</param>
        /// <param name="pri_id">preid</param>
        void LoadNode(TreeNode pre_node, int pri_id)
        {
            // Works recursively. Each row whose pre_id equals pri_id becomes a node, and a row
            // with children recurses with its own id. A node is added only when jine is not 0, so
            // a zero parent hides its whole subtree.
            DataSet ds = local_class.p_dataset("select  *  from t_treeview  where pre_id='" + pri_id.ToString() + "'", "t_treeview");
            int i = ds.Tables[0].Rows.Count;
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
            {
                string name = ds.Tables[0].Rows[j]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[j]["jine"].ToString();
                string id = ds.Tables[0].Rows[j]["id"].ToString();
                string selected = ds.Tables[0].Rows[j]["selected"].ToString();
                //统计营业额
                string is_parent = ds.Tables[0].Rows[j]["is_bottom"].ToString();
                // Revenue takes every row with selected "1" and a non-empty is_bottom, as jine ×
                // is_bottom. This happens before the zero check, so rows hidden from the tree
                // still count. Example: discount card 100 (1) and refunded discount 20 (−1) add
                // 80.
                if (is_parent != null && is_parent != "" && selected == "1")
                {
                    double j1 = double.Parse(jine);
                    double j2 = double.Parse(is_parent);
                    j1 = j1 * j2;
                    yingye_zonge += j1;
                }
                // Labels get a unit: names with 票单 get " n 单", names with 件数 or 数量 get " n 件",
                // names with 衣物分类 but no 票单 stay plain, and all others get " n 元". Example: 储值卡
                // with jine 120 becomes "储值卡 120 元". LoadTreeViewNodeSelected later searches these
                // labels and cuts card names out of them.
                if ((name.IndexOf("票单") != -1) || (name.IndexOf("衣物分类") != -1))
                {
                    if (name.IndexOf("票单") != -1)
                    {
                        name = name + " " + jine + " 单";
                    }
                }
                else if (name.IndexOf("件数") != -1)
                {
                    name = name + " " + jine + " 件";
                }
                else if (name.IndexOf("数量") != -1)
                {
                    name = name + " " + jine + " 件";
                }
                else
                {
                    name = name + " " + jine + " 元";
                }

                // Node labels include the amount, so FullPath tests elsewhere must match by
                // substring, not by whole label.
                TreeNode node = new TreeNode(name);
                node.Checked = true;
                // A second query per row decides whether the node gets children loaded beneath it.
                DataSet dscontent = local_class.p_dataset("select  *  from t_treeview  where pre_id='" + id + "'", "t_treeview");
                if (dscontent.Tables[0].Rows.Count > 0)
                {
                    // Parents with children are added and recursed only when non-zero. Leaves
                    // follow the same zero rule below.
                    if (double.Parse(jine) != 0)
                    {
                        pre_node.Nodes.Add(node);
                        LoadNode(node, int.Parse(id));
                    }
                }
                else
                {
                    if (double.Parse(jine) != 0)
                    {
                        pre_node.Nodes.Add(node);
                    }
                }
            }
        }
        #endregion

        #region 结账功能

        /// <summary>
        /// Reads every figure back from t_treeview by its constant id rather than from the loaders'
        /// locals. It therefore relies on LoadData having written these rows during this form's
        /// load. All values stay strings and are joined into the insert text.
        /// </summary>
        void JieZhang()
        {
            //*********衣物统计
            ///1.衣总数
            string y1 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.总件数.件数 + "'", "t_treeview", "jine");
            ///2.收衣数
            string y2s = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.收衣.票单 + "'", "t_treeview", "jine");
            string y2sj = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.收衣.件数 + "'", "t_treeview", "jine");
            ///3.取衣数
            string y3s = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.取衣.票单 + "'", "t_treeview", "jine");
            string y3qj = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.取衣.件数 + "'", "t_treeview", "jine");
            //// 退衣数
            string tvs = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.退衣.票单 + "'", "t_treeview", "jine");
            string tvj = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.退衣.件数 + "'", "t_treeview", "jine");
            ///4.返洗数
            string y4s = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.返洗.票单 + "'", "t_treeview", "jine");
            string y4j = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_yiwuType.返洗.件数 + "'", "t_treeview", "jine");
            //票单合计
            string piaodan_num = System.Convert.ToString(double.Parse(y2s) + double.Parse(y3s) + double.Parse(tvs) + double.Parse(y4s));
            //件数合计
            string yiwu_num = System.Convert.ToString(double.Parse(y2sj) + double.Parse(y3qj) + double.Parse(tvj) + double.Parse(y4j));
            
            //************账目统计**收衣
            ///1储值卡
            string y5 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.储值卡 + "'", "t_treeview", "jine");
            /// 2 优惠卡
            string y6 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.优惠卡 + "'", "t_treeview", "jine");
            //3. 信用卡
            string y7 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.信用卡 + "'", "t_treeview", "jine");
            ///4.银联卡
            string y1011 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.银联卡 + "'", "t_treeview", "jine");
            ///5.现金
            string y8 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.现金_洗衣卷 + "'", "t_treeview", "jine");
            ///6 赠款
            string y13 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.赠款 + "'", "t_treeview", "jine");
            //7. 洗衣券
            string y9 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.洗衣卷 + "'", "t_treeview", "jine");
            //8.  小计
            string y12 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.收衣总数 + "'", "t_treeview", "jine");
            //******账目**取衣
            //1. 赠款
            string qy1 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣赠款 + "'", "t_treeview", "jine");
            //2. 储值卡
            string qy2 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣储值卡 + "'", "t_treeview", "jine");
            //3.优惠卡
            string qy3 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣优惠卡 + "'", "t_treeview", "jine");
            // 4 后付
            string qy4n = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣后付 + "'", "t_treeview", "jine");
            //5.  银联卡
            string qy5 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣银联卡 + "'", "t_treeview", "jine");
            //6.信用卡
            string qy6 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣信用卡 + "'", "t_treeview", "jine");
            //7.洗衣券
            string qy7 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣洗衣券 + "'", "t_treeview", "jine");
            //8.  小计
            string qy9 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.取衣 + "'", "t_treeview", "jine");
            //******账目**退（退款）
            //1. 储值卡赠款
            string tk1 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款赠款 + "'", "t_treeview", "jine");
            //2. 储值卡
            string tk2 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款储值卡 + "'", "t_treeview", "jine");
            //3.  优惠卡
            string tk3 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款优惠卡 + "'", "t_treeview", "jine");
            //4.  银联卡
            string tk3yin = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款银联卡 + "'", "t_treeview", "jine");
            //5.  信用卡
            string tk4 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款信用卡 + "'", "t_treeview", "jine");
            //6.  洗衣卷
            string tk5 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款洗衣卷 + "'", "t_treeview", "jine");
            //7.  后付
            string tk7 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款后付 + "'", "t_treeview", "jine");
            //8.  小计
            string tk8 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.退款 + "'", "t_treeview", "jine");
            //营业额
            string y1011jian = lab_yingyee.Text;

            //******账目**其他
            //1. 小计
            string qt1 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.其他.总额 + "'", "t_treeview", "jine");
            //2.储值
            string qt3 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.其他.储值 + "'", "t_treeview", "jine");
            //3.现金
            string qt4 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.其他.现金 + "'", "t_treeview", "jine");
            //4.赠款
            string qt2 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.总额.其他.赠款 + "'", "t_treeview", "jine");
            //******账目**其他收入
            string qt5 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.其他收入.其他收入 + "'", "t_treeview", "jine");
            //******账目**未付款
            string wp2 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_zhangmu.未付款.未付款 + "'", "t_treeview", "jine");

            ////---------------------------------会员Start
            ///*****办卡*****
            //1.办卡小计
            string hy5 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.办卡.办卡 + "'", "t_treeview", "jine");
            //2.办卡现金
            string hy3 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.办卡.现金 + "'", "t_treeview", "jine");
            //3.办卡银联卡
            string hy34 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.办卡.银联卡 + "'", "t_treeview", "jine");
            ///*****充值*****
            //1.充值小计
            string hy8 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.充值.充值 + "'", "t_treeview", "jine");
            //2.充值现金
            string hy7 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.充值.现金 + "'", "t_treeview", "jine");
            //3.充值银联卡
            string hy35 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.充值.银联卡_微信 + "'", "t_treeview", "jine");
            ///*****补卡*****
            //1.补卡小计
            string hy11 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.补卡.补卡 + "'", "t_treeview", "jine");
            //2.补卡现金
            string hy10 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.补卡.现金 + "'", "t_treeview", "jine");
            //3.补卡银联卡
            string hy36 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.补卡.银联卡 + "'", "t_treeview", "jine");
            ///*****退卡*****
            string hy13 = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.退卡 + "'", "t_treeview", "jine");
            ///*****信用卡还款*****
            string xinyongcard = local_class.p_fieldvalue("select  jine  from t_treeview  where id='" + (int)t_member.补卡.信用卡还款 + "'", "t_treeview", "jine");
            ////---------------------------------会员End

            /*********************具体统计部分****************************/
            ///赠款合计
            string all1 = System.Convert.ToString(double.Parse(y13) + double.Parse(qy1));
            ///洗衣券合计
            string all2 = System.Convert.ToString(double.Parse(y9) + double.Parse(qy7));
            ///银联卡合计
            string all3 = System.Convert.ToString(double.Parse(y1011) + double.Parse(qy5) + double.Parse(hy34) + double.Parse(hy35) + double.Parse(hy36));
            // The settlement time is lab_end, which is the period end shown to the user.
            string jiezhang_date = lab_end.Text;
            //现金总额
            string hj17 = lab_xianjinzonge.Text.Trim();

            // Values go in as text. Some are quoted and some bare, so the bare ones (ticket and
            // piece totals, revenue, cash, combined card totals and several single amounts) must
            // be numeric strings. Only the settler, shop name and shop code go through parameters.
            // sc_jiezhang_date is the period start from lab_start.
            string cmdtext = "insert into t_fendian_zhangdan "
                + "(jiezhang_danhao,piaodan_num,yiwu_num,heji_zonge,xianjin_zonge,shouyi,"
                + "shouyi_xianjin,shouyi_youhui,shouyi_chuzhi,shouyi_yinlian,quyi,quyi_youhui,quyi_yinlian,"
                + "quyi_chuzhi,quyi_xianjin,bankajine,banka_xianjin,banka_yinlian,xukajine,xuka_xianjin,xuka_yinlian,buka_shoufei,"
                + "buka_xianjin,buka_yinlian,tuikuan,tuikuan_xianjin,tuikuan_youhui,tuikuan_chuzhi,tuikuan_yinlian,yubei_liuyongjin,"
                + "jiezhangyuan,jiezhang_date,dianming,luming,f_zengkuan,f_weifukuan,xiyijuan,yinlianka,sc_jiezhang_date,shouyizengkuan,"
                + "quyixiyiquan,tuizeng,quyizengkuan,shouyi_xinyong,quyi_xinyong,huankuanjine,qitashouru,qitaxiaofei,qitaxianjin"
                + ",qitachuzhi,qitayouhui,qitaxinyong,tuikuanxinyong,qitayinlian,shouyi_xiyiquan,tuika_jine,"
                + "shouyi_piaodan,shouyi_count,quyi_piaodan,quyi_count,banka_count) "
                + "values('" + jiezhang_danhao + "'," + piaodan_num + "," + yiwu_num + "," + y1011jian + "," + hj17 + ",'" + y12 + "','"
                + y8 + "','" + y6 + "','" + y5 + "','" + y1011 + "','" + qy9 + "','" + qy3 + "','" + qy5 + "','" + qy2
             + "','" + qy4n + "','" + hy5 + "','" + hy3 + "','" + hy34 + "','" + hy8 + "','" + hy7 + "','" + hy35 + "','" + hy11 + "','" + hy10 + "','" + hy36 + "','"
                   + tk8 + "','" + tk7 + "','" + tk3 + "','" + tk2 + "','" + tk3yin + "'," + 0 + ","
             + "@jiezhangyuan,'" + jiezhang_date + "',@dianming,@luming," + all1 + "," + wp2 + "," + all2
             + "," + all3 + ",'" + lab_start.Text + "'," + y13 + "," + qy7 + "," + tk1 + "," + qy1 + "," + y7 + "," + qy6 + "," + xinyongcard
             + "," + qt5 + "," + qt1 + "," + qt4 + "," + qt3 + "," + 0 + "," + 0 + "," + tk4 + "," + 0 + "," + y9 + ",'" + hy13 + "','" + y2s + "','" + y2sj + "','" + y3s + "','" + y3qj + "','" + 0 + "') ";
            // Both updates set the column to 0 on every t_huiyuan_faka row. They run in the same
            // transaction as the insert.
            string sql_buka_shoufei = "update t_huiyuan_faka set buka_shoufei=0";
            string sql_chongzhi_jine = "update t_huiyuan_faka set chongzhi_jine=0";
            // Declared outside the try so the catch can reach it. It stays null if Open or
            // BeginTransaction fails.
            SqlTransaction tran = null;
            try
            {
                // p_con is opened here and closed on both paths below. The three commands share it
                // and the transaction, so they commit or roll back together.
                local_class.p_con.Open();
                tran = local_class.p_con.BeginTransaction();
                SqlCommand sqlcommand1 = new SqlCommand();
                 sqlcommand1.Transaction = tran;
                 sqlcommand1.Connection = local_class.p_con;

                 SqlCommand sqlcommand2 = new SqlCommand();
                 sqlcommand2.Transaction = tran;
                 sqlcommand2.Connection = local_class.p_con;

                 SqlCommand sqlcommand3 = new SqlCommand();
              
                sqlcommand1.CommandText = cmdtext;
                // Null names are sent as empty strings so AddWithValue never receives a null.
                sqlcommand1.Parameters.AddWithValue("@jiezhangyuan", local_class.login_name ?? "");
                sqlcommand1.Parameters.AddWithValue("@dianming", F_main.fendian_name ?? "");
                sqlcommand1.Parameters.AddWithValue("@luming", F_main.luming ?? "");
                sqlcommand1.ExecuteNonQuery();

                sqlcommand2.CommandText = sql_buka_shoufei;
                sqlcommand2.ExecuteNonQuery();

                sqlcommand3.Transaction = tran;
                sqlcommand3.Connection = local_class.p_con;
                sqlcommand3.CommandText = sql_chongzhi_jine;
                sqlcommand3.ExecuteNonQuery();

                // The settlement row and the two resets become permanent here, together.
                tran.Commit();
                local_class.p_con.Close();
                // InsertTreeViewKaInFo and the message run after Commit, with p_con already
                // closed, so they are outside the transaction. If they throw, the catch finds
                // tran.Connection null, as ADO.NET sets it after commit, and skips Rollback.
                InsertTreeViewKaInFo();
                local_class.message_infor("结账成功!");

            }
            catch
            {
                // Any failure shows an error and returns before Printdata, so nothing is printed
                // for a failed settlement.
                if (tran != null && tran.Connection != null)
                    tran.Rollback();
                local_class.p_con.Close();
                local_class.message_erro("系统出错!");
                return;
            }
            // Printing runs only after the settlement succeeded.
            Printdata();
        }
        #endregion


        #region  结账按钮

        private void bt_jiezhang_Click(object sender, EventArgs e)
        {
            // IsBack() returning true stops here, before anything is written.
            if (local_class.IsBack())
                return;
            //true：通过
            JieZhang();
            // The form closes after JieZhang returns, whether the settlement succeeded or not.
            this.Close();
        }

        /// <summary>
        /// 向treeview_kainfo表插入信息
        /// </summary>
        void InsertTreeViewKaInFo()
        {
            //收衣统计
            DataSet ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='22'", "t_treeview");
            // Copies each child row of the fixed parents 22, 28, 25, 31, 34 and 37 into
            // treeview_kainfo. The group labels are 收衣, 取衣, 收赠, 取赠, 退储 and 退赠, with the row's
            // type_name as the column and its jine as the value.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("收衣", tree_name, jine);
            }
            //取衣统计
            ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='28'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("取衣", tree_name, jine);
            }

          //收赠
            ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='25'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("收赠", tree_name, jine);
            }
           //取赠 

            ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='31'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("取赠", tree_name, jine);
            }
            //退储统计
            ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='34'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("退储", tree_name, jine);
            }
           //退赠
            ds = local_class.p_dataset(" select   *  from  t_treeview  where pre_id='37'", "t_treeview");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string tree_name = ds.Tables[0].Rows[i]["type_name"].ToString() == null ? "" : ds.Tables[0].Rows[i]["type_name"].ToString();
                string jine = ds.Tables[0].Rows[i]["jine"].ToString() == null ? "" : ds.Tables[0].Rows[i]["jine"].ToString();
                InsertTreeViewKaInFo("退赠", tree_name, jine);
            }

            
        }

        /// <summary>
        /// 向treeview_kainfo表插入信息
        /// </summary>
        void InsertTreeViewKaInFo(string tree_name, string ka_name, string jine)
        {
            // An empty card name is skipped, so no unnamed column is created.
            if (!string.IsNullOrEmpty(ka_name))
            {
               // treeview_kainfo holds one row per settlement number and group, with one column
               // per card name. The first card seen for a group inserts that row with its column.
               // A card name with no column yet gets a new decimal(18,2) column with default
               // 0.
               if (local_class.p_dataIsNull("select 1 from syscolumns where id=object_id('treeview_kainfo') and name='" + SqlLiteral(ka_name) + "'") == 0)
                   local_class.p_exen("  alter table treeview_kainfo add  " + SqlName(ka_name) + " decimal(18,2)  default(0) ");
               // One row exists per settlement number and group. The first card inserts it, and
               // later cards update only their own column. Example: two stored-value card names
               // under 收衣 give one row with both columns set.
               if (local_class.p_dataIsNull("select  *  from  treeview_kainfo where piaodanhao='" + jiezhang_danhao + "'  and tree_name='" + SqlLiteral(tree_name) + "' ") == 0)
                {
                    local_class.p_exen("insert into treeview_kainfo(tree_name," + SqlName(ka_name) + ",piaodanhao)values('" + SqlLiteral(tree_name) + "','" + SqlLiteral(jine) + "','" + jiezhang_danhao + "')");
                }
                else
                {
                    local_class.p_exen(" update  treeview_kainfo  set " + SqlName(ka_name) + "='" + SqlLiteral(jine) + "' where piaodanhao='" + jiezhang_danhao + "'  and tree_name='" + SqlLiteral(tree_name) + "'");
                }
            }
        }
        #endregion
        #region 其他方法
        private void tree_list_AfterCheck(object sender, TreeViewEventArgs e)
        {

        }


        //选择treeview控件的节点显示在dataview控件中
        void LoadTreeViewNodeSelected()
        {
            // Maps the selected node's FullPath to a detail query through substring tests in a
            // fixed order, so earlier tests win. For example, any path containing 收衣票单 goes to the
            // first branch.
            string path = "";
            // Default period filter for consumption records: either the pick-up consumption date
            // or the consumption date falls in the period.
            string strWhere2 = " where  ((qy_xiaofeidate between '" + time_start + "' and '" + time_end + "') or (xiaofeidate between '" + time_start + "' and '" + time_end + "'))";
            // Restored on every call because the pick-up branch below overwrites the field.
            _sqlv_xiaofeijilu = "select  kahao as 顾客卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,piaodanhao  as 票单号,tiaoxingmahao  as 衣物号,fukuan_type  as 付款方式,yiwu_danjia  as 衣物单价,yingshou_jine  as 应收金额,xiaofei_jine  as 实收金额,xiaofeidate  as 消费时间,shouyinyuan  as 收银员,quanxianjin  as 洗衣券附加现金,xiyiquan  as 洗衣券消费,kaxianjin  as 卡内消费,kazengkuan  as 赠款消费,kafujiaxianjin  as 卡附加现金,zhehou_danjia   as 折后单价,kazhong as 卡种, ka_name as 卡名 from   v_xiaofei_jilu  ";

                DataSet ds = null;
            
            // With no node selected, nothing is queried and the grid keeps its contents.
            if (tree_list.SelectedNode != null)
            {

                // FullPath joins the labels from the root with backslashes, e.g. "账目分类\\...\\卡A 50
                // 元". The levels counted below come from that.
                path = tree_list.SelectedNode.FullPath;
                string select_text = "";
                if (path.IndexOf("收衣票单") != -1 || path.IndexOf("收衣件数") != -1)
                {
                    select_text = _sqlyiwushouyi_text + " where  shouyi_date  between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "'  as datetime)";
                    ds = local_class.p_dataset(select_text, "t_quzou_yiwu");
                }
                else if (path.IndexOf("取衣票单") != -1 || path.IndexOf("取衣件数") != -1)
                {
                    select_text = _sqlyiwuquyi_text + " where  quyi_shijian  between cast('" + time_start + "' as datetime) and cast('" + time_end + "' as datetime)";
                    ds = local_class.p_dataset(select_text, "t_quzou_yiwu");
                }
                else if (path.IndexOf("返衣票单") != -1 || path.IndexOf("返衣件数") != -1)
                {
                    select_text = _sqlyiwufanyi_text + " where  fanxi_date  between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                    ds = local_class.p_dataset(select_text, "t_quzou_yiwu");
                }
                else if (path.IndexOf("退衣票单") != -1 || path.IndexOf("退衣件数") != -1)
                {
                    select_text = _sqlyiwutuiyi_text + " where  tuikuan_date  between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                    ds = local_class.p_dataset(select_text, "t_quzou_yiwu");
                }
                //会员的办卡、充值、补卡、退卡、还款明细
                else if (path.IndexOf("会员分类") != -1)
                {
                    // The 办卡 select is the default, so the 会员分类 root or an unmatched member node
                    // shows card openings.
                    string tablename = "";
                        select_text = _sqlv_banka + " where  banka_date  between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "v_banka";
                    if (path.IndexOf("办卡") != -1)
                    {
                        select_text = _sqlv_banka + " where  banka_date  between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "v_banka";
                    }
                    else if (path.IndexOf("充值") != -1)
                    {
                        select_text = _sqlv_xuka + " where  chongzhi_date between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "v_xuka";
                    }
                    else if (path.IndexOf("补卡") != -1)
                    {
                        select_text = _sqlv_buka + " where  buka_date  between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "v_buka";
                    }
                    else if (path.IndexOf("退卡") != -1)
                    {
                        select_text = _sqlv_tuika + " where  huishou_date  between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "v_tuika";
                    }
                    else if (path.IndexOf("还款") != -1)
                    {
                        select_text = _sql_huankuan + " where  huankuan_date  between cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)";
                        tablename = "t_xinyongka_zhangdan";
                    }

                    // tablename only names the DataSet table. The query text decides what is read.
                    ds = local_class.p_dataset(select_text, tablename);
                }
                //账目明细
                else if (path.IndexOf("账目分类") != -1 || path.IndexOf("取衣件数") != -1)
                {
                    // textstr is the select, strWhere2 the period filter and textstr3 the extra
                    // conditions. They are joined in that order at the end.
                    string textstr = _sqlv_xiaofeijilu;
                    string textstr3 = "";
                    if (path.IndexOf("收衣") != -1)
                    {
                        // Receipt consumption excludes after-pay and unpaid payment types.
                        textstr3 = " and ( charindex('后付款', fukuan_type) <=0   and  charindex('未付款', fukuan_type) <=0  )";
                    }
                    else if (path.IndexOf("取衣") != -1)
                    {
                        // Pick-up details report and filter by qy_xiaofeidate and keep only '后'
                        // payment types.
                        _sqlv_xiaofeijilu = "select  kahao as 顾客卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,piaodanhao  as 票单号,tiaoxingmahao  as 衣物号,fukuan_type  as 付款方式,yiwu_danjia  as 衣物单价,yingshou_jine  as 应收金额,xiaofei_jine  as 实收金额,qy_xiaofeidate  as 消费时间,shouyinyuan  as 收银员,quanxianjin  as 洗衣券附加现金,xiyiquan  as 洗衣券消费,kaxianjin  as 卡内消费,kazengkuan  as 赠款消费,kafujiaxianjin  as 卡附加现金,zhehou_danjia   as 折后单价,kazhong as 卡种, ka_name as 卡名 from   v_xiaofei_jilu  ";
                        textstr = _sqlv_xiaofeijilu;
                        strWhere2 = " where  (qy_xiaofeidate between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime)) ";
                        textstr3 = " and fukuan_type   like '%后%' ";

                    }
                    else if (path.IndexOf("未付款") != -1)
                    {
                        textstr3 = " and fukuan_type   like '%未付款%'";
                    }
                    else
                    {
                        // Other income has its own table and returns early with its own filter.
                        if (path.IndexOf("其他收入") != -1)
                        {
                            strWhere2 = "";
                            textstr3 = "  where  rudate between  '" + time_start + "'  and  '" + time_end + "'";
                            ds = local_class.p_dataset(_sql_qitashouru + textstr3, "t_qita_shouru");
                            LoadDataGridView(ds);
                            return;
                        }
                        if (path.IndexOf("其他") != -1 && path.IndexOf("其他收入") == -1)
                        {
                            // "Other" consumption is consumption whose ticket number lacks
                            // F_main.GetPer, as in Load_ZhangMu_QiTa. It returns early.
                            string s = "select  huiyuan_kahao as 顾客卡号,huiyuan_name as 顾客姓名 ,huiyuan_shouji  as 顾客电话,piaodanhao  as 单号,fukuan_type  as 付款方式,yingshou_jine  as 应收金额,xiaofei_jine  as 实收金额,xiaofeidate  as 消费时间,shouyinyuan  as 收银员,quanxianjin  as 洗衣券附加现金,xiyiquan  as 洗衣券消费,kaxianjin  as 卡内消费,kazengkuan  as 赠款消费,kafujiaxianjin  as 卡附加现金 from   t_xiaofei_jilu   where piaodanhao not like '%" + F_main.GetPer + "%' ";
                            string s1 = " and    (xiaofeidate between  cast('" + time_start + "' as datetime) and  cast('" + time_end + "' as datetime))";

                           
                            // 储值卡 is tested before 现金, so a path containing both gets the
                            // stored-value filter.
                            if (path.IndexOf("储值卡") != -1)
                            {
                                s1 += " and  fukuan_type like '%储值卡%'";
                            }
                            else if (path.IndexOf("现金") != -1)
                            {
                                s1 += " and  fukuan_type like '%现金%'";
                            }
                            ds = local_class.p_dataset(s + s1, "t_xiaofei_jilu");
                            LoadDataGridView(ds);
                            return;                        
                        }
                        // Refund nodes switch to the refund select, with tuikuan_date as the
                        // period filter.
                        if (path.IndexOf("退款") != -1)
                        {
                            textstr = _sqlv_tuikuanjilu;
                            textstr3 = " and tuikuan   like '%退款%'";
                            strWhere2 = " where  tuikuan_date  between  cast('" + time_start + "' as  datetime) and  cast('" + time_end + "' as datetime)";
                        }                     
                    }
                    // The payment filters are tested in this order and only the first match
                    // applies. For example, a path containing both 现金 and 洗衣券 gets only the cash
                    // filter.
                    if (path.IndexOf("现金") != -1)
                    {
                        textstr3 += "  and fukuan_type like '%现金%' and charindex('未付款', fukuan_type) <=0   ";
                    }
                    else if (path.IndexOf("银联卡") != -1)
                    {
                        textstr3 += " and fukuan_type   like '%银联卡%'";
                    }
                    else if (path.IndexOf("洗衣券") != -1)
                    {
                        textstr3 += " and fukuan_type   like '%洗衣卷%'";
                    }
                    else if (path.IndexOf("优惠卡") != -1)
                    {
                        textstr3 += " and fukuan_type   like '%优惠卡%'";
                    }
                    else if (path.IndexOf("信用卡") != -1)
                    {
                        textstr3 += " and fukuan_type   like '%信用卡%'";
                    }
                    else if (path.IndexOf("储值") != -1)
                    {
                        textstr3 += " and fukuan_type  like '%储值%'  and charindex('未付款', fukuan_type) <=0 ";
                    }
                    else if (path.IndexOf("赠款") != -1)
                    {
                        // Four levels, root\account\group\card, means a card-name node. Its label
                        // ends in " amount 元", and the last two space-separated pieces are cut off
                        // to get the name.
                        if (path.Split('\\').Length == 4)
                        {
                            // Example: a last label "卡A 50 元" loses " 元" and then " 50", leaving
                            // "卡A". A name that itself contains spaces keeps them, since only the
                            // last two pieces are cut.
                            string kafukuan = path.Substring(path.LastIndexOf("\\") + 1);
                            kafukuan = kafukuan.Substring(0, kafukuan.Substring(0, kafukuan.LastIndexOf(" ")).LastIndexOf(" "));

                            textstr3 += "  and fukuan_type   like '%赠款%'  and ka_name = '" + SqlLiteral(kafukuan) + "'";
                        }
                        else
                            textstr3 += "  and fukuan_type   like '%赠款%' ";
                    }
                    else
                    {
                       
                        // Three-level paths get no card-name condition; only the payment-type
                        // filters above apply.
                        if (path.Split('\\').Length == 3)
                        {
                            string kafukuan = path.Substring(path.LastIndexOf("\\") + 1);
                            if (kafukuan.IndexOf("付款") != -1)
                            {
                                kafukuan = kafukuan.Substring(0, kafukuan.IndexOf("付款"));
                               
                            }
                            else if (kafukuan.IndexOf("退款") != -1)
                            {
                                kafukuan = kafukuan.Substring(0, kafukuan.IndexOf("退款"));
                               
                            }
                        }
                        else if (path.Split('\\').Length == 4)
                        {
                            // Takes the label text up to the first space. Example: "储值卡A 120 元"
                            // gives "储值卡A", which is matched against ka_name.
                            string kafukuan = path.Substring(path.LastIndexOf("\\") + 1);
                            kafukuan = kafukuan.Substring(0, kafukuan.IndexOf(" "));
                            textstr3 += " and ka_name = '" + SqlLiteral(kafukuan) + "'";
                        }
                    }
                    // The other-branch card consumption has its own view. It keeps rows with a
                    // card number and a card-issuing shop code different from this shop's code.
                    if (path.IndexOf("外店消费") != -1)
                    {
                        // The node only contains 外店消费 after waidianka_tongji renames it; its
                        // initial text 外店卡消费 lacks that substring. This clause replaces every
                        // filter built so far.
                        textstr3 = "  where  xiaofeidate between  cast('" + time_start + "' as datetime)  and   cast('" + time_end + "' as datetime) and  huiyuan_kahao<>''and faka_luming<>'" + F_main.luming+"'  ";

                        select_text = _sqlv_waidiankajilu + textstr3;
                        DataSet dswaidianka = local_class.p_dataset(select_text, "v_waidianka_xiaofei");
                        LoadDataGridView(dswaidianka);
                       return;
                    }
                    // strWhere2 starts with "where", and each textstr3 piece starts with "and", so
                    // the pieces join into one clause.
                    select_text = textstr + strWhere2 + textstr3;
                    ds = local_class.p_dataset(select_text, "v_xiaofei_jilu");
                
                  
                }
                // When no branch matched, select_text stays empty and the grid keeps its previous
                // contents.
                if (select_text != "")
                {
                    LoadDataGridView(ds);
                }
            }
           

        }
        /// <summary>
        /// 外店卡消费统计
        /// </summary>
        
        void waidianka_tongji()
        {
            // The reader's end bound is the day after time_end, as a date-only short string. Each
            // row overwrites the node text, so the last row's values remain. Example: shoumoney 80
            // and zengkuan 20 give 外店消费卡:80 赠款:20.
            SqlDataReader dr = null;
            DateTime dt = DateTime.Parse(time_end);
            dr = zhangdan.Waidianka_mingxi(time_start, dt.AddDays(1).ToShortDateString(), F_main.luming);
            while (dr.Read())
            {
                string shoumoney = "";
                string zengkuan = "";
                zengkuan = dr["zengkuan"].ToString();
                if (zengkuan == "" || zengkuan == null)
                {
                    zengkuan = "0";
                }
                shoumoney = dr["shoumoney"].ToString();
                if (shoumoney == "" || shoumoney == null)
                {
                    shoumoney = "0";
                }

                string content = "卡:" + shoumoney;
               content=content +" 赠款:" + zengkuan;
                // The node is looked up by its Name key, set when LoadTreeView added it.
                tree_list.Nodes[1].Nodes["waidianka"].Text = "外店消费" + content;
            }
            dr.Close();
        }

    /// <summary>
        /// 加载  DataGridView
    /// </summary>
    /// <param name="ds"></param>
        void LoadDataGridView(DataSet ds)
        {
          // The binding is reset to null before the new table is bound.
          dgv_listview.DataSource=null;
          dgv_listview.DataSource = ds.Tables[0].DefaultView;
          for (int i = 0; i < dgv_listview.Columns.Count; i++)
            {
                string name = dgv_listview.Columns[i].HeaderText;
                // Each column is 25 pixels per header character. For example, 顾客卡号 has 4
                // characters and gets 100.
                dgv_listview.Columns[i].Width = name.Length*25;  
            }
            dgv_listview.ReadOnly = true;
            // The grid does not allow user-added rows, so Rows.Count equals the number of data
            // rows.
            tool_count.Text="统计数量: "+dgv_listview.Rows.Count+" 个";
        }
        #endregion

        private void tree_list_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection change, including the one Form1_Load makes, reloads the grid.
            LoadTreeViewNodeSelected();
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void bt_esc_Click(object sender, EventArgs e)
        {
            // bt_esc is also the CancelButton, so pressing Escape closes the form the same way.
            this.Close();
        }

        private void bt_old_Click(object sender, EventArgs e)
        {
            // Opens the F_zhiyuanjiezhang form as a modal dialog over this one.
            F_zhiyuanjiezhang f = new F_zhiyuanjiezhang();
            f.ShowDialog();
        }
        #region 加载等待窗口

        void loadloding()
        {
            // ShowDialog would block the caller until the waiting window closes.
            load.ShowDialog();

        }
        #endregion
        #region 小票打印机
        void Printdata()
        {

            int i = 0;
            // Maps the combo text to a copy count from 0 to 3. Any other text leaves 0, so nothing
            // prints.
            switch (cbbPrintNumbe.Text)
            {
                case "不打印": i = 0 ; break;
                case "打印一份": i = 1; break;
                case "打印两份": i = 2; break;
                case "打印三份": i = 3; break;
            }
            for (int j = 0; j < i; j++)
            {
                // Each copy is a separate F_print dialog with PrintNumber 1, followed by DoEvents
                // and a 2.4-second pause before the next copy.
                F_print f_print = new F_print();
                f_print.jiezhang_danhao = jiezhang_danhao;
                f_print.dianming = F_zhiyuanjiezhang.dianming;
                f_print.PrintNumber = 1;
                f_print.ShowDialog();
                Application.DoEvents();

                System.Threading.Thread.Sleep(2400);
            }

            // Comment.OpenQianXiang runs only when a chuansongdai ifview value contains 是 and the
            // just-saved settlement row, found by number, settler and shop name, has xianjin_zonge
            // above 0.
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
            {
                DataSet ds = local_class.p_dataset("select * from t_fendian_zhangdan where jiezhang_danhao='" + jiezhang_danhao + "' and jiezhangyuan='" + local_class.login_name + "' and dianming='" + F_main.fendian_name + "'", "t_fendian_zhangdan");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    string XjinZonge = ds.Tables[0].Rows[0]["xianjin_zonge"].ToString();
                    if (double.Parse(XjinZonge) > 0)
                    {
                        if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                            Comment.OpenQianXiang();
                    }
                }
            }
            // Saves the chosen print count for the next LoadPrint.
            SetPrint();
        }
        #endregion

        #region 按卡名统计及打印设置
        double Load_DSZhangMuSum(int id, string kazhong, string field, string field1, string sqlwhere,bool isquyi)
        {          
            // Loads all matching rows of both views once, then sums per card name in memory with
            // DataTable.Compute. Card names are the distinct ka_name values in the consumption
            // view, or in the refund view in refund mode.
            string sqltime = "shouyi_date";
            string cmdtext = " select  *  from  v_xiaofeijilu_kainfo  " + sqlwhere + "  and    xiaofeidate between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "'  as datetime) ";
            string sqlge = "";
            sqlge = "select  distinct ka_name  from  v_xiaofeijilu_kainfo  " + sqlwhere + "  and    xiaofeidate between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "'  as datetime) ";
            if (is_tuikuan)
            {
                sqltime = "tuikuan_date";
                // 1=3 is never true, so refund mode gets an empty consumption table.
                cmdtext = " select  *  from  v_xiaofeijilu_kainfo  where 1=3 ";
                // Refund-mode card names come from the refund view by tuikuan_date, skipping empty
                // ka_name.
                sqlge = "  select  distinct ka_name  from  v_untikuankainfo  " + sqlwhere + "  and     " + sqltime + " between  cast('" + time_start + "' as datetime)   and  cast('" + time_end + "' as datetime) and ka_name<>''  group by  ka_name  ";
            }
            string cmdtext1 = " select  *  from  v_untikuankainfo    " + sqlwhere + " and  " + sqltime + " between cast('" + time_start + "' as datetime)   and  cast('" + time_end + "'  as datetime)  ";
            //DataSet
            DataSet ds = local_class.p_dataset(cmdtext, "v_xiaofeijilu_kainfo");
            DataSet ds1 = local_class.p_dataset(cmdtext1, "v_untikuankainfo");
            // Card names drive the loop, so a name present only in the other view contributes
            // nothing.
            DataSet dsqukainame = local_class.p_dataset(sqlge, "v_xiaofeijilu_kainfo");
            double sum = 0;
            for (int i = 0; i < dsqukainame.Tables[0].Rows.Count; i++)
            {
                string kaname = dsqukainame.Tables[0].Rows[i][0].ToString();
                // Compute with no matching rows returns DBNull, whose ToString is empty, and the
                // checks below turn that into "0". Both Compute calls sum field. Example: card A
                // with 70 in the consumption table and 10 in the refund table gives 80.
                string str = ds.Tables[0].Compute("sum(" + field + ")", "ka_name='" + SqlLiteral(kaname) + "'").ToString();
                string str1 = ds1.Tables[0].Compute("sum(" + field + ")", "ka_name='" + SqlLiteral(kaname) + "'").ToString();
                if (is_tuikuan)
                    str = "0";
                else
                {
                    if (str == "")
                        str = "0";
                }
                if (str == "")
                    str = "0";
                if (str1 == "")
                    str1 = "0";
                double jine = double.Parse(str) + double.Parse(str1);
                sum += jine;
                int is_buttom = 0;
                if (id == (int)t_zhangmu.总额.退款储值卡 || id == (int)t_zhangmu.总额.退款赠款)
                    is_buttom = -1;
                else
                    is_buttom = 1;

                // As in the five-argument sum, a missing child row is inserted with id max(id)+1
                // and an existing one only gets its jine updated.
                if (local_class.p_dataIsNull("select  id  from  t_treeview  where pre_id='" + id.ToString() + "' and type_name='" + SqlLiteral(kaname) + "'") == 0)
                {
                    string t_id = local_class.p_fieldvalue("select  max(id)+1as id  from t_treeview  ", "t_treeview", "id");
                    local_class.p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom)values('" + t_id + "','" + id.ToString() + "','" + SqlLiteral(kaname) + "','" + jine.ToString() + "','" + is_buttom.ToString() + "')");
                }
                else
                {
                    local_class.p_exen("update   t_treeview  set jine='" + jine.ToString() + "' where pre_id='" + id.ToString() + "' and type_name='" + SqlLiteral(kaname) + "' ");
                }
            }
            return sum;
        }

        private static string SqlLiteral(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal. For example,
            // a'b becomes a''b; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private static string SqlName(string value)
        {
            // Wraps a value in brackets for use as a column name, doubling any closing bracket.
            // For example, x]y becomes [x]]y].
            return "[" + (value ?? "").Replace("]", "]]") + "]";
        }

        void SetPrint()
        {
            DataSet ds = local_class.GetPint_Nummber();
            // Stores the combo index (0 for none through 3 for three copies) in column 结账单 of the
            // first PrintNummber row.
            ds.Tables["PrintNummber"].Rows[0]["结账单"] = cbbPrintNumbe.SelectedIndex.ToString();
            local_class.SetPint_Nummber(ds);
        }

        void LoadPrint()
        {
            DataSet ds = local_class.GetPint_Nummber();
            // The saved value must parse as an int, and it selects the combo item at that index.
            cbbPrintNumbe.SelectedIndex = int.Parse(ds.Tables["PrintNummber"].Rows[0]["结账单"].ToString());
        }
        #endregion
    }
}
