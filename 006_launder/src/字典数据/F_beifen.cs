/*
 * Clears chosen groups of tables in a SQL Server database from a small tabbed form. The first
 * tab's clear button runs button3_Click: after the user confirms, it makes sure the backup folder
 * exists, calls BackUPDB with a timestamped path and the progress bar, and then runs one Clear
 * method for each ticked box, in a fixed order. Each Clear method rebuilds the shared clear_text
 * builder into a single T-SQL batch wrapped in set nocount on/off and passes it to
 * local_class.p_exen, so two clears must not build text at the same time. The load handler removes
 * the second and third tabs, so their save and initialise buttons can only be clicked if those
 * pages are added back. ExecuteSqlInFile is a separate static helper that runs a script file split
 * on GO lines.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace launder.字典数据
{
    /// <summary>
    /// F_beifen 的摘要说明。
    /// </summary>
    public partial class F_beifen : System.Windows.Forms.Form
    {
        #region 窗体设计

        #region 变量
        #endregion
        #region 代理方法
        /// <summary>
        /// Moves the progress bar to percent. The designer sets neither Minimum nor Maximum, so
        /// percent must be within the default 0..100, or the ProgressBar.Value setter throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void Step(string message, int percent)
        {
            this.progressBar1.Value = percent;
        }
        #endregion


        /// <summary>
        /// Nothing in the designer code adds a component to this container, so it stays null;
        /// Dispose checks for that before disposing it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// InitializeComponent creates every control and wires every event handler, so no handler
        /// can run before it finishes.
        /// </summary>
        public F_beifen()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed children are disposed only on an explicit Dispose, not from a finalizer;
            // base.Dispose then releases the form's own handle.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 清空字符串

        /// <summary>
        /// Gathers lines until one reads exactly GO after trimming trailing spaces and
        /// upper-casing, and returns them without that GO line. At end of stream it returns any
        /// gathered text, or null if there is none, which ends the caller's loop. Example: the
        /// lines SELECT 1, go, SELECT 2 and then end of file give "SELECT 1\r\n", then "SELECT
        /// 2\r\n", then null.
        /// </summary>
        private static string ReadNextStatementFromStream(StreamReader _reader)
        {
            StringBuilder sb = new StringBuilder();
            while (true)
            {
                string line = _reader.ReadLine();
                if (line == null)
                {
                    if (sb.Length > 0)
                        return sb.ToString();
                    else
                        return null;
                }
                // The match ignores case and trailing blanks but not leading ones, so an indented
                // GO stays part of the statement text.
                if (line.TrimEnd().ToUpper() == "GO")
                    break;

                // Each line keeps its own CRLF, so tokens on adjacent lines stay separate and a
                // multi-line statement reaches the server as written.
                sb.AppendFormat("{0}\r\n", line);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Opens one SqlConnection and sends each GO-separated chunk of the file, in file order, as
        /// its own ExecuteNonQuery on a single command object. A missing file raises a plain
        /// Exception, which the SqlException handler below does not catch, so it reaches the
        /// caller. No transaction is opened, so chunks that ran before a SQL error stay applied.
        /// </summary>
        public static void ExecuteSqlInFile(string connectionString, string pathToScriptFile)
        {
            try
            {
                StreamReader _reader = null;
                string text = "";

                if (!System.IO.File.Exists(pathToScriptFile))
                {
                    throw new Exception("文件   " + pathToScriptFile + "   未找到");
                }

                System.IO.Stream stream = System.IO.File.OpenRead(pathToScriptFile);
                _reader = new StreamReader(stream);
                SqlConnection cnn = new SqlConnection(connectionString);
                SqlCommand cmd = new SqlCommand();

                cnn.Open();
                cmd.Connection = cnn;
                cmd.CommandType = CommandType.Text;

                // GO is a batch separator for client tools, not T-SQL, so the file is cut into
                // chunks here instead of being sent whole.
                while ((text = ReadNextStatementFromStream(_reader)) != null)
                {
                    cmd.CommandText = text;
                    cmd.ExecuteNonQuery();
                }
                _reader.Close();
                cnn.Close();
            }
            catch (SqlException SQLexc)
            {
                // Only SqlException is handled; the error number, source, line number and message
                // are put into one text and shown in a message box instead of being rethrown.
                string msgerr = "数据库执行错误：";

                msgerr += "<br>数据库提供程序生成的异常信息：" + SQLexc.Errors;
                msgerr += "<br>错误类型：" + SQLexc.Number;
                msgerr += "<br>错误提供程序名称：" + SQLexc.Source;
                msgerr += "<br>错误行号：" + SQLexc.LineNumber;
                msgerr += "<br>" + SQLexc.Message;

                MessageBox.Show(msgerr, "数据库错误提示");
            }
        }
        #endregion

        private void button2_Click(object sender, System.EventArgs e)
        {
        }

        #region 清空基本数据设置
        /// <summary>
        /// 清空基本数据设置
        /// </summary>
        private void ClearJiBenShuJu()
        {
            // Clearing the shared builder first stops text from an earlier clear being sent again.
            // Truncates five settings tables and then inserts one default row into three of them,
            // so those three start again with one row each, while t_liushuihao and
            // t_jiange_tianshu stay empty.
            clear_text.Remove(0, clear_text.Length);
            // Turning nocount on stops row-count messages for each statement in the batch; the
            // final set nocount off turns them back on for the connection.
            clear_text.Append("set nocount on ");
            clear_text.Append(" truncate table  [dbo].[chuansongdai]");
            clear_text.Append(" truncate table  [dbo].[t_dianmian_sz]");
            clear_text.Append(" truncate table  [dbo].[t_liushuihao]");
            clear_text.Append(" truncate table  [dbo].[t_tiaoma_chushizhi]");
            clear_text.Append(" truncate table  [dbo].[t_jiange_tianshu]");
            clear_text.Append(" insert into t_tiaoma_chushizhi (tiaoma_chushizhi) values ('10001')");
            clear_text.Append(" insert into chuansongdai (is_date,mouth,cent,paper,other,chizhika_type,is_youhui_jizhang,is_suoping,guest,yujing) values (0,'输送线一',0,'58','否','磁条卡\\IC卡',0,0,'是','是')");
            clear_text.Append(" insert into t_dianmian_sz(gongsijianjie)values('请对我们的服务提出您的宝贵意见，欢迎您下次光临!')");
            clear_text.Append(" set nocount off");
            local_class.p_exen(clear_text.ToString());

        }
        #endregion
        #region 清空衣物价格
        /// <summary>
        /// 清空衣物价格
        /// </summary>
        private void ClearYiWuJiaGe()
        {
            // Truncates six clothing, shoe and price tables and inserts nothing, so they are left
            // empty. TRUNCATE TABLE also resets any identity column to its seed.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_piyi]");
            clear_text.Append("  truncate table  [dbo].[t_xiyi]");
            clear_text.Append("  truncate table  [dbo].[t_yiwu_zhibu_price]");
            clear_text.Append("  truncate table  [dbo].[t_xie]");
            clear_text.Append("  truncate table  [dbo].[t_xie_shuxing]");
            clear_text.Append("  truncate table  [dbo].[t_xieserver]");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }
        #endregion
        #region 清空衣物属性
        /// <summary>
        /// 清空衣物属性
        /// </summary>
        private void ClearYiWuShuXing()
        {
            // Truncates six clothing attribute tables: brand, material, colour, extra service,
            // service grade and status. No defaults are inserted again.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_yiwu_pingpai]");
            clear_text.Append("  truncate table  [dbo].[t_yiwu_cailiao]");
            clear_text.Append("  truncate table [dbo].[t_yiwu_color]");
            clear_text.Append(" truncate table  [dbo].[t_yiwu_fujiafuwu]");
            clear_text.Append(" truncate table [dbo].[t_yiwu_fuwudangci]");
            clear_text.Append(" truncate table  [dbo].[t_yiwu_zhuangtai]");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }
        #endregion
        #region 清空区域衣架号
        /// <summary>
        /// 清空区域衣架号
        /// </summary>
        private void ClearQuYuYiJiaHao()
        {
            // Empties the two region tables; it does not touch quyu_mingcheng in other tables the
            // way ClearGuaDian does.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_quyu_yijiahao]");
            clear_text.Append("  truncate table  [dbo].[t_quyu_shezhi]");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }
        #endregion 
        #region 清空活动及折扣
        /// <summary>
        /// 清空活动及折扣
        /// </summary>
        private void ClearHuoDongDaZhe()
        {
            // Truncates t_xitong_dazhe and inserts a single row again, so the table holds exactly
            // one row after this runs.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_xitong_dazhe]");
            clear_text.Append("  insert into t_xitong_dazhe(xiyi_dazhelv)values('100')");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }
        #endregion 
        #region 清卡种信息
        /// <summary>
        /// 清卡种信息
        /// </summary>
        private void ClearKaZhong()
        {
            // The card-tree table is dropped and created again instead of truncated, and only
            // t_treeview rows whose id is 75 or more are deleted, so lower ids stay.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_kazhong_leixing]");
            clear_text.Append("   drop  table  treeview_kainfo");
            clear_text.Append("   delete  from   t_treeview where  id>=75 ");
            // The new table has an IDENTITY(1,1) id, so ids in treeview_kainfo start at 1 again
            // after this batch.
            clear_text.Append("   CREATE TABLE [dbo].[treeview_kainfo] (" +
		                       "	[id] [int] IDENTITY (1, 1) NOT NULL ," +
                               "	[piaodanhao] [varchar] (50) COLLATE Chinese_PRC_CI_AS NULL ," +
                               "	[tree_name] [varchar] (50) COLLATE Chinese_PRC_CI_AS NULL " +
	                           ") ON [PRIMARY]");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }
        #endregion
        /// <summary>
        /// Truncates the ledger, expense, asset, equipment, consumption, member-card and recharge
        /// tables in one batch and inserts no defaults. bt_chushihua_Click calls it as well as
        /// button3_Click.
        /// </summary>
        private void ClearQiTa()
        {

            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("  set nocount on");
            clear_text.Append("  truncate table  [dbo].[t_fendian_zhangdan]");
            clear_text.Append("  truncate table  [dbo].[t_gongju]");
            clear_text.Append("  truncate table  [dbo].[t_gongju_lingqu]");
            clear_text.Append("  truncate table  [dbo].[t_gongju_sunshi]");
            clear_text.Append("  truncate table   [dbo].[t_gongzi]");
            clear_text.Append("  truncate table   [dbo].[t_gudingzichan]");
            clear_text.Append("  truncate table   [dbo].[t_gudingzichan_maichu]");
            clear_text.Append("  truncate table   [dbo].[t_gudingzichan_weihu]");
            clear_text.Append("  truncate table   [dbo].[t_guest_xinxi]");
            clear_text.Append("  truncate table   [dbo].[t_haocai]");
            clear_text.Append("  truncate table   [dbo].[t_haocai_lingqu]");
            clear_text.Append("  truncate table   [dbo].[t_mingxitable]");
            clear_text.Append("  truncate table   [dbo].[t_qita_shouru]");
            clear_text.Append("  truncate table   [dbo].[t_quzou_yiwu]");
            clear_text.Append("  truncate table   [dbo].[t_remark]");
            clear_text.Append("  truncate table   [dbo].[t_richangzhichu]");
            clear_text.Append("  truncate table   [dbo].[t_richangzhichu_show]");
            clear_text.Append("  truncate table   [dbo].[t_sendMessage]");
            clear_text.Append("  truncate table   [dbo].[t_shangjia_tem]");
            clear_text.Append("  truncate table   [dbo].[t_shebei]");
            clear_text.Append("  truncate table   [dbo].[t_shebei_maichu]");
            clear_text.Append("  truncate table   [dbo].[t_shebei_sunhuai]");
            clear_text.Append("  truncate table   [dbo].[t_shebei_weixiu]");
            clear_text.Append("  truncate table   [dbo].[t_shengchanchengben]");
            clear_text.Append("  truncate table   [dbo].[t_shengchanchengben_shebeizhefei]");
            clear_text.Append("  truncate table   [dbo].[t_shouyi_kaidan]");
            clear_text.Append("  truncate table   [dbo].[t_shouyi_kaidantm]");
            clear_text.Append("  truncate table   [dbo].[t_tree]");
            clear_text.Append("  truncate table   [dbo].[t_xiaofei_jilu]");
            clear_text.Append("  truncate table   [dbo].[t_xinyongka_zhangdan]");
            clear_text.Append("  truncate table   [dbo].[t_yiwupeichang]");
            clear_text.Append("  truncate table   [dbo].[t_zhangdan]");
            clear_text.Append("  truncate table   [dbo].[t_zhanghumoney]");
            clear_text.Append("  truncate table   [dbo].[t_zhangmu]");
            clear_text.Append("  truncate table   [dbo].[t_zhangmu_tree]");
            clear_text.Append("  truncate table   [dbo].[t_zongzhang]");
            clear_text.Append("  truncate table   [dbo].[t_zongzhang_gudingzichan]");
            clear_text.Append("  truncate table   [dbo].[t_zongzhang_shebeijine]");
            clear_text.Append("  truncate table   [dbo].[t_zongzhichu]");
            clear_text.Append("  truncate table   [dbo].[test]");
            clear_text.Append("  truncate table   [dbo].[t_month_jiezhangdan]");
            clear_text.Append("  truncate table   [dbo].[t_year_jiezhangdan]");
            clear_text.Append("  truncate table  [dbo].[t_banka]");
            clear_text.Append("  truncate table  [dbo].[t_cent_xiaofei]");
            clear_text.Append("  truncate table  [dbo].[t_cenxiaofei_jilu]");
            clear_text.Append("  truncate table  [dbo].[t_chongzhi_card]");
            clear_text.Append("  truncate table  [dbo].[t_chongzhi_card_jilu]");
            clear_text.Append("  truncate table  [dbo].[t_huiyuan_faka]");
            clear_text.Append("  truncate table  [dbo].[t_huiyuan_huishou]");
            clear_text.Append("  truncate table [dbo].[t_huiyuan_yibuka]");
            clear_text.Append("  truncate table [dbo].[t_waidianxuka]");
            clear_text.Append("  truncate table [dbo].[t_chongzhi_card]");
            clear_text.Append("  truncate table [dbo].[t_chongzhi_card_jilu]");
            clear_text.Append("  truncate table [dbo].[t_chongzhi_card_tuika]");
            clear_text.Append("  truncate table [dbo].[t_huiyuan_guashijiegua]");
            clear_text.Append("  truncate table [dbo].[t_chongzhika_info]");
            clear_text.Append("  truncate table  [dbo].[t_xuka]");
            clear_text.Append("  set nocount off");
            local_class.p_exen(clear_text.ToString());
        }

        /// <summary>
        /// Does nothing unless ckb_qingkong is ticked. Otherwise it deletes receipt, pick-up and
        /// consumption rows dated strictly before the picked moment, so rows at or after it stay.
        /// The default cut-off is one year before the form loaded. It runs without the confirmation
        /// and backup that button3_Click performs.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            if (ckb_qingkong.Checked)
            {
                // yyyyMMdd with an invariant culture gives the unseparated date form that SQL
                // Server reads the same way under any language or DATEFORMAT setting, so the cast
                // in the WHERE clauses cannot swap day and month.
                string time = dt_time.Value.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                clear_text.Remove(0, clear_text.Length);
                clear_text.Append("  set nocount on");
                clear_text.Append("  delete  from  [dbo].[t_shouyi_kaidan] where shouyi_date<cast('" + time + "' as datetime )");
                clear_text.Append("  delete  from  [dbo].[t_quzou_yiwu]  where shouyi_date<cast('" + time + "' as datetime )");
                clear_text.Append("  delete  from  [dbo].[t_xiaofei_jilu]where xiaofeidate<cast('" + time + "' as datetime )");
                clear_text.Append("  set nocount off");
                local_class.p_exen(clear_text.ToString());
            }
        }

        /// <summary>
        /// This is the one clear path the user can reach once the load handler has removed the
        /// other tabs.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Choosing Cancel in the prompt leaves the database and the disk untouched.
                if (MessageBox.Show("谨慎此操作！确定清空测试数据吗?", "数据初始化提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.OK))
                {
                    // The folder must exist before BackUPDB is handed a path inside it.
                    if (!Directory.Exists(@"D:\洗衣备份数据库"))
                    {
                        Directory.CreateDirectory(@"D:\洗衣备份数据库");
                    }
                    // Each part comes straight from ToString with no zero padding, so a time of
                    // 8:05:30 becomes 8时5分30秒; the text makes each backup name unique to the
                    // second.
                    string beifen_shijian = System.DateTime.Now.Year.ToString() + "年" + System.DateTime.Now.Month.ToString() + "月" + System.DateTime.Now.Day.ToString() + "日" + System.DateTime.Now.Hour.ToString() + "时" + System.DateTime.Now.Minute.ToString() + "分" + System.DateTime.Now.Second.ToString() + "秒";
                    string name = @"D:\洗衣备份数据库\清空前备份数据" + beifen_shijian;
                    // BackUPDB is called before any Clear method, so whatever it writes reflects
                    // the database before clearing; if it throws, no table is cleared.
                    BackUPDB(F_main.server_ip, "xiyi", name, progressBar1);
                    // The clears run in this source order, whatever order the boxes were ticked
                    // in. ckb_qitalanmu is ticked by default in the designer, so confirming
                    // without changing anything still runs ClearQiTa.
                    if (ckb_jibenshuju.Checked)
                    {
                        ClearJiBenShuJu();
                    }
                   
                    if (ckb_mingchengjiage.Checked)
                    {
                        ClearYiWuJiaGe();
                    }
                    if (ckb_yiwushuxing.Checked)
                    {
                        ClearYiWuShuXing();
                    }
                    if (ckb_yiwuguadian.Checked)
                    {
                        ClearGuaDian();                      
                    }
                    if (ckb_dazhehuodong.Checked)
                    {
                        ClearHuoDongDaZhe();
                    }
                    if (ckb_kazhongxinxi.Checked)
                    {
                        ClearKaZhong();
                    }
                    if (ckb_qitalanmu.Checked)
                    {
                        ClearQiTa();
                    }
                    if (ckb_shangpin.Checked)
                    {
                        ClearShangPin();
                    }
                    // Shown only after the backup and every selected clear returned without an
                    // exception.
                    local_class.message_infor("测试数据已清空，请重新启动软件！");
                    local_class.KillProcess("洗衣系统");
                }
            }
            catch
            {
                // Any exception from the backup, a clear or KillProcess ends up here. Nothing here
                // undoes batches already sent to p_exen, so a retry starts from whatever state
                // they left.
                local_class.message_erro("清空数据出错，请重试！");
            }

        }
        #region 清空区域数据
        /// <summary>
        /// 清空区域数据
        /// </summary>
        private void ClearGuaDian()
        {
            clear_text.Append("set nocount on ");
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("set nocount on ");
            // Truncates both region tables and sets quyu_mingcheng to an empty string on every row
            // of t_xiyi, t_piyi and t_huiyuan_faka, since the updates have no WHERE clause, so no
            // row still names a deleted region.
            clear_text.Append(" truncate table [dbo].[t_quyu_yijiahao]");
            clear_text.Append(" truncate table [dbo].[t_quyu_shezhi]");
            clear_text.Append(" update  t_xiyi set quyu_mingcheng=''");
            clear_text.Append(" update  t_piyi set quyu_mingcheng=''");
            clear_text.Append("  update  t_huiyuan_faka set quyu_mingcheng=''");
            clear_text.Append(" truncate table [dbo].[t_quyu_shezhi]");
            clear_text.Append(" set nocount off");
            
            local_class.p_exen(clear_text.ToString());  
        }
        #endregion


        #region 清空商品信息
        /// <summary>
        /// 清空商品信息
        /// </summary>
        private void ClearShangPin()
        {
            // Empties the goods, sales, stock-in and inventory tables in one batch.
            clear_text.Remove(0, clear_text.Length);
            clear_text.Append("set nocount on ");
            clear_text.Append("  truncate table [dbo].[GoodsInfo]");
            clear_text.Append("  truncate table [dbo].[SaleInfo]");
            clear_text.Append("  truncate table [dbo].[StockInfo]");
            clear_text.Append("  truncate table [dbo].[KuCun]");
            clear_text.Append(" set nocount off");
            local_class.p_exen(clear_text.ToString());
        }

        #endregion
        /// <summary>
        /// Sets the default cut-off for bt_save_Click to one year ago, then removes the data-clear
        /// and initialise tabs, so only the column-clear tab is shown; the handlers on the removed
        /// pages stay wired.
        /// </summary>
        private void F_beifen_Load(object sender, EventArgs e)
        {
            dt_time.Value=System.DateTime.Now.AddYears(-1);
            tabControl1.TabPages.Remove(tabPage3);
            tabControl1.TabPages.Remove(tabPage2);
        }


        /// <summary>
        /// Shared by all three exit buttons. bt_esc is also the form's CancelButton, so pressing
        /// Esc closes the form through this handler.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void F_beifen_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only ClearQiTa, without a confirmation or a backup.
        /// </summary>
        private void bt_chushihua_Click(object sender, EventArgs e)
        {    ClearQiTa();
        }
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void ckb_yiwuguadian_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
