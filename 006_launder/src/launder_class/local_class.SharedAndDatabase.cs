/*
 * Holds process-wide shared state and the helpers most forms use. Static fields carry login,
 * member and card data between forms, while instance methods run SQL against SQL Server through
 * the per-instance connection p_con. Most data methods open p_con, run one statement or one
 * transaction, and close it again before returning, so p_con is expected to be closed between
 * calls; p_dataset alone checks its state before opening. Other helpers read and write INI and XML
 * files in the application folder, pop up an on-screen keypad, derive letter initials from Chinese
 * text, back up or restore the database, and drive a cash drawer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.IO;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Imaging;
using launder.字典数据;
using System.Collections;
using System.Diagnostics;
using launder.打印;
using launder.Properties;
using System.Drawing;


namespace launder.launder_class
{
    /// <summary>
    /// 本类封装了所有的公共变量和方法，以及常用的数据库操作
    /// </summary>
    public partial class local_class
    {
        public static bool ptcolor;
        public static bool ptwangge;
        public static bool ptfujian;
        public static bool ptzhuangtai;
        public static bool ptpinpai;

        public static bool pycolor;
        public static bool pywangge;
        public static bool pyfujian;
        public static bool pyzhuangtai;
        public static bool pypinpai;

        public static bool qtcolor;
        public static bool qtwangge;
        public static bool qtfujian;
        public static bool qtzhuangtai;
        public static bool qtpinpai;

        /// <summary>
        /// Static fields are shared by every local_class instance, so a value written by one form
        /// stays visible to all others for the life of the process.
        /// </summary>
        public static long huiyuan_id = 0;
        public static string huiyuan_name;
        public static string huiyuan_shouji;
        public static string xiaofeicishu;
        public static string zuihoutime;
        public static string xiaofeijine;
        /// <summary>
        /// Unlike most fields here, kahao is per instance, so each new local_class starts with its
        /// own null value.
        /// </summary>
        public string kahao;

        public static string banka_dianming;
        public static string huiyuan_kazhong = "";

        public static string cardName;

        public static bool jzlistview = false;
        public static bool is_Grant_drape = false;//会员是否授权打折
        public static string chuzhika_type;
        public static string chuzhi_kahao;

        public static bool huiyuan = false;
        public static long huiyuanID = 0;
        public static string huiyuan_xingming = "";
        public static string huiyuan_tel = "";
        public static string huiyuancard = "";
        public static string kalei;
        public static string songxiID;

        public static string login_code;
        public static string login_name;
        public static string huiyuan_kahao;
        public static string zidingyi_ptfuwu;
        public static string zidingyi_qtfuwu;
        public static string zidingyi_pyfuwu;
        public static string zidingyi_xyfuwu;
        public string tuichu;
        public static string checkpassword;
        public static string p_piaodanhao;

        /// <summary>
        /// 衣物的编号,该衣物编号由日期、编号和数量决定
        /// </summary>
        public static string p_yiwu_hao;
        /// <summary>
        /// Each instance owns its own connection, built from the ConnectionString app setting.
        /// SqlConnection.Open throws if the connection is already open, so a method that opens
        /// p_con must not be called while another call on the same instance still holds it open.
        /// </summary>
        public SqlConnection p_con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        public DataSet DataSet1;
        public static string password;

        //权限设置
        public static string login_mima;

        public static string zeng_limit;
        //折扣
        public bool is_drawlocation_point = false;
        public System.Drawing.Point location_point;
        /// <summary>
        /// Copied onto the keypad form in SetNumberShow before it is shown.
        /// </summary>
        public bool is_pwd = false;
        public static string piaodanhao = "";

        #region 系统运营标志变量
        
        /// <summary>
        /// 运营标志
        /// </summary>
        public static string guayi_type = "手动方式";

        /// <summary>
        /// 签到是否成功标志
        /// </summary>
        public static bool zhuxiao = false;

        /// <summary>
        /// 核对数据是否正确，如果不正确，将会发出刷新提示
        /// </summary>
        public static bool shuaxin = false;
        #endregion

        #region 其他标志变量
        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime NowDate = DateTime.Now;//2011-5-5 初始时间，只跟随日期时间表的时间
        /// <summary>
        /// One connection shared by all callers of staticp_exen, unlike p_con, which belongs to
        /// each instance.
        /// </summary>
        public static SqlConnection staticp_con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        public SqlCommand p_com;
        public static SqlCommand staticp_com;

        /// <summary>
        /// 是否关闭子窗体
        /// </summary>
        public static bool closeform = false;
        
        /// <summary>
        /// 本机Ini类
        /// </summary>
        INIClass local_classInI = new INIClass();

        //本机程序Ini类
        INIClass local_class_shouyi = new INIClass();

        /// <summary>
        /// 是否关闭本课程再返回程序
        /// </summary>
        public static bool passfanhui = false;

        /// <summary>
        /// Points at RoundUnit.ini; only LoadHourShow uses it.
        /// </summary>
        INIClass HourShowIni = new INIClass();

        /// <summary>
        /// 隔夜标记
        /// </summary>
        public static bool formchange = false;

        public static ArrayList dsquyuyjh = new ArrayList();
        public static ArrayList dstiaoxingmahao = new ArrayList();
        #endregion

        public DataSet dgRepain(DataSet datas, DataGrid datag, string table_name)//刷新DataGrid表格
        {
            // Loads every row and column of the named table through p_dataset; the DataSet passed
            // in is replaced, not filled. When the query fails, p_dataset returns a DataSet with
            // no tables, so Tables[0] throws.
            string csql = "select * from " + table_name;
            datas = p_dataset(csql, table_name);
            datag.DataSource = datas.Tables[0].DefaultView;
            return datas;
        }
        public static bool IsBack()//设置日结完毕后不出现提示跳出选择
        {
            // Returns true when the clock has moved back before NowDate or the calendar date has
            // changed since login. For example, logging in at 23:50 and calling this at 00:05 the
            // next day gives different dates, so the message is shown and true is returned.
            if (NowDate > DateTime.Now||NowDate.Date!=DateTime.Now.Date)
            {
                MessageBox.Show("当前日期非登录日期，请退出软件重新登录");
                return true;
            }
            else
            {
                return false;
            }
        }
       /// <summary>
       /// 刷新<see cref="DataGridView"/>
       /// </summary>
       /// <param name="datas"></param>
       /// <param name="datag"></param>
       /// <param name="table_name"></param>
       /// <returns></returns>
        public DataSet dgRepain1(DataSet datas, DataGridView datag, string table_name)//刷新DataGrid表格
        {
            // Same steps as dgRepain, bound to a DataGridView instead of a DataGrid.
            string csql = "select * from " + table_name;
            datas = p_dataset(csql, table_name);
            datag.DataSource = datas.Tables[0].DefaultView;
            return datas;
        }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public string title(string str)//系统标题定义
        {
            return str;
        
        }
        /// <summary>
        /// message_stop and message_erro differ only in caption; both use the Stop icon.
        /// </summary>
        public void message_stop(string str1)
        {
            MessageBox.Show(str1, "操作终止提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        public void message_erro(string str1)
        {
            MessageBox.Show(str1, "操作错误提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        public void message_infor(string str1)
        {
            MessageBox.Show(str1, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public void p_open()
        {
            p_con.Open();
        }
        public void close()
        {
            p_con.Close();
        }
        public bool p_insert_kaidan_quzou(string kaidancmdtext, string quzoucmdtext, string tishixinxi)
        {
            // Open and BeginTransaction sit outside the try, so a connection failure propagates as
            // an exception instead of returning false.
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            p_com = new SqlCommand();
            p_com.Transaction = tx;
            p_com.Connection = p_con;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = p_con;
            cmd.CommandType = CommandType.Text;
            p_com.CommandType = CommandType.Text;
            cmd.Transaction = tx;
            p_com.CommandText = kaidancmdtext;
            cmd.CommandText = quzoucmdtext;
            try
            {
                // Both statements run in one transaction: if the second fails, the first is rolled
                // back too and false is returned.
                p_com.ExecuteNonQuery();
                cmd.ExecuteNonQuery();
                tx.Commit();
                p_con.Close();
               return true;
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                return false;
            }

        }
        public bool p_update_kaidan_quzou(string kaidancmdtext, string quzoucmdtext, string tishixinxi)
        {
            // Same steps as p_insert_kaidan_quzou: two statements committed together or both
            // rolled back, with true or false as the outcome.
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            p_com = new SqlCommand();
            p_com.Transaction = tx;
            p_com.Connection = p_con;
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = p_con;
            cmd.CommandType = CommandType.Text;
            p_com.CommandType = CommandType.Text;
            cmd.Transaction = tx;
            p_com.CommandText = kaidancmdtext;
            cmd.CommandText = quzoucmdtext;
            try
            {
                p_com.ExecuteNonQuery();
                cmd.ExecuteNonQuery();
                tx.Commit();
                p_con.Close();
                return true;
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                return false;
            }

        }
        public DataSet S_Tongpiaodan(string piaodanhao, string tiaomahao)
        {
            p_con.Open();
            DataSet dataset = new DataSet();
            // The stored procedure's parameters are named @date1 and @date2, but they carry the
            // ticket number and barcode given by the caller. The result lands in a table named
            // t_shouyi_kaidan.
            SqlDataAdapter adapter = new SqlDataAdapter("S_sjtongpiaodan", p_con);
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            adapter.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            adapter.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            adapter.SelectCommand.Parameters["@date1"].Value = piaodanhao;
            adapter.SelectCommand.Parameters["@date2"].Value = tiaomahao;
            try
            {
                // Exceptions from Fill propagate to the caller; the finally block still closes
                // p_con.
                adapter.Fill(dataset, "t_shouyi_kaidan");
            }
            finally
            {
                adapter.Dispose();
                p_con.Close();
            }
            return dataset;
        }
        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="SQLStringList">事务集合</param>
        /// <returns></returns>
        public int ExecuteSqlTran(List<String> SQLStringList)
        {
            // A separate connection is opened here, so this batch does not touch the shared p_con.
            // Its string comes from the settings: once p_con has been opened, its ConnectionString
            // no longer carries the password.
            using (SqlConnection conn = new SqlConnection())
            {
                // Uses its own connection, disposed by the using block even when the batch fails.
                conn.ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
                conn.Open();
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                SqlTransaction tx = conn.BeginTransaction();
                cmd.Transaction = tx;
                try
                {
                    int count = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        // Entries whose trimmed length is 0 or 1 are skipped, so blank list items
                        // do not abort the batch.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // Sums the rows affected by each statement. For example, updates
                            // touching 2, 0 and 5 rows return 7.
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    tx.Commit();
                    return count;
                }
                catch
                {
                    // Any failure undoes the whole batch and returns 0, the same value a
                    // successful batch that touched no rows returns.
                    tx.Rollback();
                    return 0; ;
                }
            }
        }
        public string p_jiami(string str)
        {
            // Returns its input unchanged.
            return str;
        }
        /// <summary>
        /// 验证表中数据是否为空
        /// </summary>
        public int p_dataIsNull(string sql)
        {
            int i = 0;
            try
            {
                p_con.Open();
                p_com = new SqlCommand(sql, p_con);
                p_com.CommandType = CommandType.Text;
                // ExecuteScalar returns null only when the query yields no rows. A row whose first
                // cell is SQL NULL returns DBNull.Value, which still counts as 1.
                if (p_com.ExecuteScalar() == null)
                    i = 0;
                else
                    i = 1;
                p_con.Close();
            }
            catch
            {
                // Errors are swallowed and reported as 0, the same as an empty result.
                p_con.Close();
            }
            return i;

        }
        /// <summary>
        /// 执行sql语句
        /// </summary>
        public void p_exen(string sql)
        {
            p_con.Open();
            p_com = new SqlCommand(sql, p_con);
            // The command timeout is copied from the connection's connect timeout, so a long
            // statement is limited by that value.
            p_com.CommandTimeout = p_con.ConnectionTimeout;
            p_com.CommandType = CommandType.Text;
            try
            {
                // Exceptions reach the caller; the finally block only guarantees that p_con is
                // closed.
                p_com.ExecuteNonQuery();
            }
            finally
            {
                p_con.Close();
            }
        }
        /// <summary>
        /// 执行带参数的sql语句
        /// </summary>
        private void p_exen(string sql, params SqlParameter[] parameters)
        {
            // Parameterised twin of p_exen, used by p_log, BackUpDataBase, RestoreDataBase and
            // addloginfo.
            p_con.Open();
            p_com = new SqlCommand(sql, p_con);
            p_com.CommandTimeout = p_con.ConnectionTimeout;
            p_com.CommandType = CommandType.Text;
            try
            {
                p_com.Parameters.AddRange(parameters);
                p_com.ExecuteNonQuery();
            }
            finally
            {
                p_con.Close();
            }
        }
        public static void staticp_exen(string sql)
        {
            // Unlike p_exen, this has no finally block, so staticp_con is closed only when the
            // statement succeeds.
            staticp_con.Open();
            staticp_com = new SqlCommand(sql, staticp_con);
            staticp_com.CommandType = CommandType.Text;
            staticp_com.ExecuteNonQuery();
            staticp_con.Close();


        }
        public string p_fieldvalue(string sql, string t_table, string t_title)
        {
            string str;
            // The query runs twice: first through p_dataIsNull to test for a row, then again to
            // read the value. t_table only names the DataTable. For example, "select max(id)+1 as
            // id from t_treeview" with a largest id of 40 returns "41"; no rows, or an error in
            // the test, returns "".
            if (p_dataIsNull(sql) == 0)
            {
                str = "";
            }
            else
            {
                str = "";
                p_con.Open();
                DataSet dataset = new DataSet();
                SqlDataAdapter adapter = new SqlDataAdapter(sql, p_con);
                adapter.Fill(dataset, t_table);
                // A DBNull cell turns into "" through ToString.
                str = dataset.Tables[0].Rows[0][t_title].ToString();
                p_con.Close();
            }
            return str;
        }
        /// <summary>
        /// 获取某一数据集
        /// </summary>
        public DataSet p_dataset(string sql, string t_table)
        {
            try
            {
                // The only method here that checks the state first, so it works whether or not
                // p_con was left open.
                if (p_con.State == ConnectionState.Closed)
                   p_con.Open();
                SqlDataAdapter adapter = new SqlDataAdapter(sql, p_con);
                // Allows up to 300 seconds for large queries.
                adapter.SelectCommand.CommandTimeout = 300;
                DataSet dCustomerset = new DataSet();
                adapter.Fill(dCustomerset, t_table);
                p_con.Close();
                return dCustomerset;
            }
            catch
            {
                p_con.Close();
                // Any failure yields an empty DataSet with no tables instead of an exception, so
                // callers that index Tables[0] get an IndexOutOfRangeException.
                return new DataSet();
            }
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public void p_delete(string sql, string tishixinxi)
        {
            // p_delete, p_insert and p_update run the same steps: one statement in a transaction,
            // then a message of tishixinxi followed by 成功 or 失败. None of them checks what kind of
            // SQL it is given.
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            p_com = new SqlCommand();
            p_com.Transaction = tx;
            p_com.Connection = p_con;
            p_com.CommandType = CommandType.Text;
            p_com.CommandText = sql;
            try
            {
                p_com.ExecuteNonQuery();
                tx.Commit();
                p_con.Close();
                MessageBox.Show(tishixinxi + "成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        /// <summary>
        /// 表单数据的新增操作
        /// </summary>
        public void p_insert(string sql, string tishixinxi)
        {
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            p_com = new SqlCommand();
            p_com.Transaction = tx;
            p_com.Connection = p_con;
            p_com.CommandType = CommandType.Text;
            p_com.CommandText = sql;
            try
            {
                p_com.ExecuteNonQuery();
                tx.Commit();
                p_con.Close();
                MessageBox.Show(tishixinxi + "成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        /// <summary>
        /// 表单数据的更新操作
        /// </summary>
        public void p_update(string sql, string tishixinxi)
        {
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            p_com = new SqlCommand();
            p_com.Transaction = tx;
            p_com.Connection = p_con;
            p_com.CommandType = CommandType.Text;
            p_com.CommandText = sql;
            try
            {
                p_com.ExecuteNonQuery();
                tx.Commit();
                p_con.Close();
                MessageBox.Show(tishixinxi + "成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        /// <summary>
        /// 数据日志表的添加
        /// </summary>
        public void p_log(bool sign, string name)
        {
            // Only the title prefix differs: 打开 when sign is true, 关闭 otherwise. login_name must
            // already be set, because ToString on a null login_name throws.
            if (sign == true)
            {
                name = "打开(" + name + ")";
                // get_time is sent as DateTime.Now formatted as text in the current culture, not
                // as a date value.
                p_exen("insert into pub_user_log_detail(user_id,get_time,title)values(@user_id,@get_time,@title)",
                    new SqlParameter("@user_id", login_name.ToString()),
                    new SqlParameter("@get_time", DateTime.Now.ToString()),
                    new SqlParameter("@title", name));
            }
            else
            {
                name = "关闭(" + name + ")";
                p_exen("insert into pub_user_log_detail(user_id,get_time,title)values(@user_id,@get_time,@title)",
                    new SqlParameter("@user_id", login_name.ToString()),
                    new SqlParameter("@get_time", DateTime.Now.ToString()),
                    new SqlParameter("@title", name));
            }
        }
        /// <summary>
        /// 储位管理的编号生成,互通【分段】法
        /// </summary>
        public void p_yijiahao(int yijiahao, string quyuming, int yijia_count, string comstr)
        {
            // All slots are inserted in one transaction. The caller's yijiahao is passed by value,
            // so its own variable is not advanced. A count of 0 or less inserts nothing and still
            // commits.
            p_con.Open();
            SqlTransaction tx = p_con.BeginTransaction();
            SqlCommand cmd = new SqlCommand();
            cmd.Transaction = tx;
            cmd.Connection = p_con;
            try
            {
                // Numbers run from yijiahao upward, one row per slot, all marked '未占用'. For
                // example, a start of 101 with a count of 3 inserts 101, 102 and 103. Any failure
                // rolls back all of them and is shown to the user.
                for (int i = 1; i < yijia_count + 1; i++)
                {
                    cmd.CommandText = "insert into t_quyu_yijiahao(quyu_mingcheng,quyu_yijiahao,zhanyong,com) values(@quyuming,@yijiahao,'未占用',@comstr)";
                    // One command object is reused on every pass, so the previous pass's
                    // parameters are cleared before this pass's values are added.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@quyuming", quyuming ?? "");
                    cmd.Parameters.AddWithValue("@yijiahao", yijiahao);
                    cmd.Parameters.AddWithValue("@comstr", comstr ?? "");
                    cmd.ExecuteNonQuery();
                    yijiahao++;
                }
                tx.Commit();
                p_con.Close();
            }
            catch
            {
                tx.Rollback();
                p_con.Close();
                MessageBox.Show("衣架号添加失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// ataset更新
        /// </summary>
        public int p_update_dataset(DataSet myds ,string sql, string t_table)
        {
            p_con.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(sql, p_con);
            // SqlCommandBuilder derives the insert, update and delete commands from the select in
            // sql. Updates and deletes need that select to return a primary key or unique column.
            // The return value is the number of rows Update changed.
            SqlCommandBuilder mycb = new SqlCommandBuilder(adapter);
            int a = adapter.Update(myds, t_table);
            p_con.Close();
            return a;
        }

        /// <summary>
        /// 激活数字键攀跳出窗体，设置其位置，将检测电脑是否启用触摸屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetNumberShow(Object sender, EventArgs e)
        {
            // Reads DigitalInput.ini in the start-up folder. A missing file is created with
            // is_open set to False, so the keypad stays off until the setting is changed to
            // exactly "True".
            local_classInI.inipath = Application.StartupPath + "\\DigitalInput.ini";
            if (!local_classInI.ExistINIFile())
            {
                local_classInI.creat();
                local_classInI.IniWriteValue("DigitalInput", "is_open", "False");
            }
            string is_open = local_classInI.IniReadValue("DigitalInput", "is_open");
            if (is_open == "True")//判定是否开启触摸屏及常用部分中文输入
            {
                int intx;
                int inty;
                F_DigitalInput f_digital = new F_DigitalInput();
                f_digital.is_pwd = is_pwd;
                if (sender is TextBox)
                {
                    TextBox p_text = (TextBox)sender;
                    f_digital.str_content = p_text.Text;
                    Point p;
                    p = new Point();
                    // Places the keypad just above the box, near its right edge. For example, with
                    // p.X of -300, Left 100 and Width 80, intx is 480. Negative results are
                    // clamped to 0 so the keypad stays on screen.
                    p = p_text.PointToClient(p_text.Location);
                    intx = -p.X + p_text.Left + p_text.Width;
                    inty = -p.Y - f_digital.Height + p_text.Top - 10;
                    if (intx < 0)
                    {
                        intx = 0;
                    }
                    if (inty < 0)
                    {
                        inty = 0;
                    }
                    if (is_drawlocation_point == true)
                        f_digital.Location = location_point;
                    else
                        f_digital.Location = new Point(intx, inty);

                    // Modal: the text is copied back into the box only after the keypad closes.
                    f_digital.ShowDialog();
                    p_text.Text = f_digital.str_content;
                }
                else if (sender is ComboBox)
                {
                    int x;
                    ComboBox p_text = (ComboBox)sender;
                    f_digital.str_content = p_text.Text;
                    Point p;
                    p = new Point();
                    p = p_text.PointToClient(p_text.Location);
                    x = -p.X + p_text.Left + p_text.Width;
                    inty = -p.Y - f_digital.Height + p_text.Top - 10;
                    if (x < 0)
                    {
                        x = 0;
                    }
                    if (inty < 0)
                    {
                        inty = 0;
                    }
                    // ComboBox senders always use the computed position; location_point is never
                    // applied here.
                    f_digital.Location = new Point(x, inty);
                    f_digital.ShowDialog();
                    p_text.Text = f_digital.str_content;
                }
                // For any other sender type, the keypad is created and disposed without being
                // shown.
                f_digital.Dispose();
            }
        }
        /// <summary>
        /// 此方法用于获取中文首字母
        /// </summary>
        /// <param name="ChineseStr">中文语句</param>
        /// <returns>首字母</returns>
        public static string ChineseCap(string ChineseStr)
        {
            string Result = "";
            byte[] bytes = new byte[2];
            long ChineseCode;
            string Char;
            string SingleCharResult = "";
            for (int i = 0; i <= ChineseStr.Length - 1; i = i + 1)
            {
                Char = ChineseStr.Substring(i, 1).ToString();
                // Each character's bytes in the system default code page are turned into a number
                // and matched against fixed ranges, one letter per range. For example, bytes 176
                // and 161 give 176*256+161 = 45217, which falls in the first range, so the result
                // is "A".
                bytes = System.Text.Encoding.Default.GetBytes(Char);
                if (bytes.Length == 2)
                {
                    int byte1 = bytes[0];
                    int byte2 = bytes[1];
                    ChineseCode = byte1 * 256 + byte2;
                    if (ChineseCode >= 45217 && ChineseCode <= 45252)
                    {
                        SingleCharResult = "A";
                    }
                    else if (ChineseCode >= 45253 && ChineseCode <= 45760)
                    {
                        SingleCharResult = "B";
                    }
                    else if (ChineseCode >= 45761 && ChineseCode <= 46317)
                    {
                        SingleCharResult = "C";
                    }
                    else if (ChineseCode >= 46318 && ChineseCode <= 46825)
                    {
                        SingleCharResult = "D";
                    }
                    else if (ChineseCode >= 46826 && ChineseCode <= 47009)
                    {
                        SingleCharResult = "E";
                    }
                    else if (ChineseCode >= 47010 && ChineseCode <= 47296)
                    {
                        SingleCharResult = "F";
                    }
                    else if (ChineseCode >= 47297 && ChineseCode <= 47613)
                    {
                        SingleCharResult = "G";
                    }
                    else if (ChineseCode >= 47614 && ChineseCode <= 48118)
                    {
                        SingleCharResult = "H";
                    }
                    else if (ChineseCode >= 48119 && ChineseCode <= 49061)
                    {
                        SingleCharResult = "J";
                    }
                    else if (ChineseCode >= 49062 && ChineseCode <= 49323)
                    {
                        SingleCharResult = "K";
                    }
                    else if (ChineseCode >= 49324 && ChineseCode <= 49895)
                    {
                        SingleCharResult = "L";
                    }
                    else if (ChineseCode >= 49896 && ChineseCode <= 50370)
                    {
                        SingleCharResult = "M";
                    }
                    else if (ChineseCode >= 50371 && ChineseCode <= 50613)
                    {
                        SingleCharResult = "N";
                    }
                    else if (ChineseCode >= 50614 && ChineseCode <= 50621)
                    {
                        SingleCharResult = "O";
                    }
                    else if (ChineseCode >= 50622 && ChineseCode <= 50905)
                    {
                        SingleCharResult = "P";
                    }
                    else if (ChineseCode >= 50906 && ChineseCode <= 51386)
                    {
                        SingleCharResult = "Q";
                    }
                    else if (ChineseCode >= 51387 && ChineseCode <= 51445)
                    {
                        SingleCharResult = "R";
                    }
                    else if (ChineseCode >= 51446 && ChineseCode <= 52217)
                    {
                        SingleCharResult = "S";
                    }
                    else if (ChineseCode >= 52218 && ChineseCode <= 52697)
                    {
                        SingleCharResult = "T";
                    }
                    else if (ChineseCode >= 52698 && ChineseCode <= 52979)
                    {
                        SingleCharResult = "W";
                    }
                    else if (ChineseCode >= 52980 && ChineseCode <= 53640)
                    {
                        SingleCharResult = "X";
                    }
                    else if (ChineseCode >= 53689 && ChineseCode <= 54480)
                    {
                        SingleCharResult = "Y";
                    }
                    else if (ChineseCode >= 54481 && ChineseCode <= 55289)
                    {
                        SingleCharResult = "Z";
                    }
                }
                else
                {
                    // As soon as a character does not take two bytes, such as an ASCII letter or
                    // digit, the whole input is returned unchanged. For example, a Chinese
                    // character followed by "a" yields the original string, not one letter. An
                    // empty input returns "".
                    Result = ChineseStr;
                    break;
                }
                Result = Result + SingleCharResult;
            }
            return Result;
        }
        /// <summary>
        /// 删除拍照
        /// </summary>
        /// <param name="piaodanhao"></param>
        public void DeletePhoto(string piaodanhao)
        {
            string localpath = Application.StartupPath;
            // Matches on the full path. Every file in the 衣物拍照 folder whose path contains the
            // ticket number is deleted, so "123" also removes "1234.jpg". Deletion errors are
            // ignored file by file.
            string str_path1 = localpath + "\\衣物拍照";
            if (Directory.Exists(str_path1))
            {
                string[] allfile = Directory.GetFiles(str_path1);
                for (int i = 0; i < allfile.Length; i++)
                {
                    string everyfile = allfile[i];
                    if (everyfile.IndexOf(piaodanhao) != -1)
                    {
                        //存在
                        try
                        {
                            File.Delete(everyfile);
                        }
                        catch
                        {
                        }

                    }
                }
            }

        }
        /// <summary>
        /// 获取打印模式
        /// </summary>
        /// <returns></returns>
        public int GetDayinMode()
        {
            // Reads the first row of chuansongdai. Only the exact text 无驱动打印 gives 0; any other
            // value, including "" when the table has no rows, gives 1.
            string dayin_mode = p_fieldvalue("select dayin_mode from chuansongdai", "chuansongdai", "dayin_mode").ToString();
            if (dayin_mode == "无驱动打印")
                return 0;//如果是无驱动打印
            else
                return 1;
        }
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="filename">要备份的路径和名称</param>
        public bool BackUpDataBase(string filename)
        {
            try
            {
                // Any exception, such as a bad path or missing rights, becomes false.
                p_exen("BACKUP DATABASE xiyi TO DISK = @filename", new SqlParameter("@filename", filename ?? ""));
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="filename">还原数据库的数据库名，指文件</param>
        public bool RestoreDataBase(string filename)
        {
            try
            {
                // Switches the session to master first, because SQL Server refuses to restore a
                // database the current session is using. Any failure becomes false.
                p_exen("use master restore database xiyi FROM DISK = @filename", new SqlParameter("@filename", filename ?? ""));
            }
            catch
            {
                return false;
            }

            return true;
        }
       /// <summary>
       /// 将日志添加到日志表
       /// </summary>
       /// <param name="content"></param>
       /// <param name="opertime"></param>
       /// <param name="opername"></param>
        public void addloginfo(string content, string opertime, string opername)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            // Only non-null arguments become columns, and the trailing comma of each list is
            // stripped. For example, content and opername with a null opertime give "insert into
            // LogInfo(LogName,LogOper) values (@LogName,@LogOper)". When all three are null,
            // Remove(-1) throws ArgumentOutOfRangeException before the try is reached.
            if (content != null)
            {
                strSql1.Append("LogName,");
                strSql2.Append("@LogName,");
                parameters.Add(new SqlParameter("@LogName", content));
            }
            if (opertime != null)
            {
                strSql1.Append("LogTime,");
                strSql2.Append("@LogTime,");
                parameters.Add(new SqlParameter("@LogTime", opertime));
            }
            if (opername != null)
            {
                strSql1.Append("LogOper,");
                strSql2.Append("@LogOper,");
                parameters.Add(new SqlParameter("@LogOper", opername));
            }
            strSql.Append("insert into LogInfo(");
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // p_exen runs ExecuteNonQuery, so the identity value selected here is not read.
            strSql.Append(";select @@IDENTITY");//自动增长列ID增1
            try
            {
                p_exen(strSql.ToString(), parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Database errors are shown to the user with the full exception text instead of
                // being rethrown.
                message_infor(ex.ToString());
            }

        }
        /// <summary>
        /// 为收衣/交款设置取衣上午下午的状态,本类只写，必须如此规定，不然小费金额的那个客户额控件无法计算小费，一切会报错
        /// </summary>
        /// <param name="value"></param>
        public void SetShouYi_Time(string time)
        {
            //这边用于保存时防止忘记选取上午下午，还有在InItable的时候计算也会报错
            if (time == "")
                time = "上午";




            // This file assigns local_class_shouyi.inipath only in GetShouYi_Time, so which file
            // receives this value depends on that call having run on the same instance.
            local_class_shouyi.IniWriteValue("DigitalInput", "Time", time);

        }
        /// <summary>
        /// 获取当前收衣的取衣时段
        /// </summary>
        /// <returns></returns>
        public int GetShouYi_Time()
        {
            int time = 0;
            local_class_shouyi.inipath = Application.StartupPath + "\\DigitalInput.ini";
            string time_name = local_class_shouyi.IniReadValue("DigitalInput", "Time");
            // An empty or missing value counts as 上午 and gives 0; any other text gives 1.
            if (time_name == "" || time_name == "上午")//上午状态用0表示，下午状态用1表示
            {
                return 0;

            }
            else
            {
                return 1;
            }
            

        }

        public void InsertStrutTreeViewKaInFo()
        {
            // Selects stored-value card types (储值卡) that have no node in t_treeview yet. For each,
            // it adds a decimal column to treeview_kainfo if one is missing, then inserts six tree
            // nodes.
            DataSet mydata = p_dataset("select  ka_name  from  t_kazhong_leixing where ka_leixing='储值卡'  and  ka_name not in (select  type_name  from   t_treeview) ", "t_kazhong_leixing");
            for (int i = 0; i < mydata.Tables[0].Rows.Count; i++)//创建营业额结构统计明细属性列
            {
                string name = mydata.Tables[0].Rows[i][0].ToString();
                // Single quotes are doubled for string literals, and the column name has "]"
                // doubled inside its brackets, so names containing those characters still form
                // valid SQL.
                string sqlname = name.Replace("'", "''");

                if (p_dataIsNull("select 1 from syscolumns where id=object_id('treeview_kainfo') and name='" + sqlname + "'") == 0)
                {
                    p_exen("  alter table treeview_kainfo add  [" + name.Replace("]", "]]") + "] decimal(18,2)  default(0) ");
                }
                // The next id is max(id)+1; when the table is empty this reads "", TryParse fails
                // and ids start at 0. For example, with a largest id of 40 the six nodes get ids
                // 41 to 46.
                string strid = p_fieldvalue("select  max(id)+1  as id  from t_treeview  ", "t_treeview", "id");
                int intid = 0;
                int.TryParse(strid, out intid);
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + intid.ToString() + ",'" + (22).ToString() + "','" + sqlname + "','0','1','1')");
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + (intid + 1).ToString() + ",'" + (25).ToString() + "','" + sqlname + "','0','1','1')");
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + (intid + 2).ToString() + ",'" + (28).ToString() + "','" + sqlname + "','0','1','1')");
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + (intid + 3).ToString() + ",'" + (31).ToString() + "','" + sqlname + "','0','1','1')");
                // The last two nodes get is_bottom '-1', while the first four get '1'.
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + (intid + 4).ToString() + ",'" + (34).ToString() + "','" + sqlname + "','0','-1','1')");
                p_exen("insert into  t_treeview(id,pre_id,type_name,jine,is_bottom,selected)values(" + (intid + 5).ToString() + ",'" + (37).ToString() + "','" + sqlname + "','0','-1','1')");
            }

        }

        /// <summary>
        /// 获取打印收衣次数
        /// </summary>
        /// <returns></returns>
        public DataSet GetPint_Nummber()
        {
            DataSet Save_Ds = null;
            // An existing PrintNummber.xml is read back together with its stored schema.
            if (File.Exists(Application.StartupPath + "\\PrintNummber.xml"))
            {
                Save_Ds = new DataSet();
                Save_Ds.ReadXml(Application.StartupPath + "\\PrintNummber.xml", XmlReadMode.ReadSchema);
            }
            else
            {
                // On first use, builds a single-row table with eleven text columns, each set to
                // "1", and writes it to disk, so later calls read this file instead.
                Save_Ds = new DataSet();
                DataTable table = new DataTable("PrintNummber");
                DataColumn column1 = new DataColumn("收衣");
                DataColumn column2 = new DataColumn("取衣");
                DataColumn column3 = new DataColumn("送洗");
                DataColumn column4 = new DataColumn("返洗");
                DataColumn column5 = new DataColumn("退款");
                DataColumn column6 = new DataColumn("发卡");
                DataColumn column7 = new DataColumn("续卡");
                DataColumn column8 = new DataColumn("补卡");
                DataColumn column9 = new DataColumn("退卡");
                DataColumn column10 = new DataColumn("其他");
                DataColumn column11 = new DataColumn("结账单");
                table.Columns.Add(column1);
                table.Columns.Add(column2);
                table.Columns.Add(column3);
                table.Columns.Add(column4);
                table.Columns.Add(column5);
                table.Columns.Add(column6);
                table.Columns.Add(column7);
                table.Columns.Add(column8);
                table.Columns.Add(column9);
                table.Columns.Add(column10);
                table.Columns.Add(column11);
                Save_Ds.Tables.Add(table);
                DataRow Add_dr = table.NewRow();
                Add_dr["收衣"] = "1";//初始化赋值
                Add_dr["取衣"] = "1";//初始化赋值
                Add_dr["送洗"] = "1";//初始化赋值
                Add_dr["返洗"] = "1";//初始化赋值
                Add_dr["退款"] = "1";//初始化赋值
                Add_dr["发卡"] = "1";//初始化赋值
                Add_dr["续卡"] = "1";//初始化赋值
                Add_dr["补卡"] = "1";//初始化赋值
                Add_dr["退卡"] = "1";//初始化赋值
                Add_dr["其他"] = "1";//初始化赋值
                Add_dr["结账单"] = "1";//初始化赋值

                table.Rows.Add(Add_dr);

                Save_Ds.WriteXml(Application.StartupPath + "\\PrintNummber.xml", XmlWriteMode.WriteSchema);
            }
            return Save_Ds;


        }

        /// <summary>
        /// 保存打印收衣次数
        /// </summary>
        /// <param name="Save_Ds"></param>
        public void SetPint_Nummber(DataSet Save_Ds)
        {
            // Overwrites PrintNummber.xml with the caller's DataSet, schema included, so the next
            // GetPint_Nummber call reads these values.
            Save_Ds.WriteXml(Application.StartupPath + "\\PrintNummber.xml", XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// 加载几小时显示
        /// </summary>
        public short LoadHourShow()
        {
            string exepath = Application.StartupPath;
            HourShowIni.inipath = exepath + "\\RoundUnit.ini";
            // A missing file or the value 无 gives 0. Otherwise "COM" is stripped and the rest is
            // parsed, so "COM3" and "3" both give 3. Text that is not a number throws
            // FormatException.
            if (HourShowIni.ExistINIFile())
            {
                string com = HourShowIni.IniReadValue("HourShow", "Value");
                if (com == "无")
                {
                    return 0;
                }
                else
                {
                    com = com.Replace("COM", "");
                    return short.Parse(com);
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 添加图片路过名称
        /// </summary>
        public void AddPicRoadName(PictureBox picx)
        {
            // log.jpg is built only once, by drawing the branch name in white onto the bundled
            // background; later calls reuse the saved file.
            if (!File.Exists(Application.StartupPath + "\\log.jpg"))
            {
                Image imgPhoto = Resources.log_beijing;
                Graphics g = Graphics.FromImage(imgPhoto);
                g.DrawImage(imgPhoto, 0, 0, imgPhoto.Width, imgPhoto.Height);
                string drawString = F_main.fendian_name;//150
                Font drawFont = new Font("楷体_GB2312", 40, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                SizeF stringSize = new SizeF();
                stringSize = g.MeasureString(drawString, drawFont); 
                // Text width is estimated as 40 pixels per character. For example, four characters
                // give 160, which is at least 90, so with a 400-pixel box textLeft is
                // (400-160)/2-55 = 65.
                int textWidth = drawString.Length * 40;
                int textLeft = 0;
                if (textWidth < 90)
                {
                    textLeft = (picx.Width - textWidth) / 2-70;
                }
                else
                {
                    textLeft = (picx.Width - textWidth) / 2-55;
                }
                g.DrawString(drawString, drawFont,
                    new SolidBrush(System.Drawing.Color.GhostWhite),textLeft, 65);
                g.Dispose();
                try
                {
                    // A failed save is ignored, but then no log.jpg exists, and Image.FromFile
                    // below throws.
                    imgPhoto.Save(Path.Combine(Application.StartupPath, "log.jpg"));
                    imgPhoto.Dispose();
                }
                catch
                {
                    imgPhoto.Dispose();
                }
            }
            // Image.FromFile keeps log.jpg locked for as long as the image is in use.
            picx.BackgroundImage = Image.FromFile(Path.Combine(Application.StartupPath, "log.jpg"));

        }

        /// <summary>
        /// 设置DataGridView列宽
        /// </summary>
        /// <param name="dgv"></param>
        public  void SetGridViewColumn(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                string heardtext = dgv.Columns[i].HeaderText;
                // 28 pixels per header character, or 32 for headers of up to two characters. For
                // example, 金额 gets 64 and 收衣日期 gets 112.
                dgv.Columns[i].Width = heardtext.Length*28;
                if (heardtext.Length <= 2)
                {
                    dgv.Columns[i].Width = heardtext.Length * 32;
                }
            }
        }

        /// <summary>
        /// 杀死进程
        /// </summary>
        /// <param name="text">进程名称</param>
        public void KillProcess(string text)
        {
            foreach (Process p in Process.GetProcesses())
            {
                // Only the process name is upper-cased, so text must be given in upper case to
                // match. Every process whose name contains it is killed; "ABC" also matches
                // "XABCY".
                if (p.ProcessName.ToUpper().IndexOf(text) != -1)
                {
                    p.Kill();
                }
            }
        }

        /// <summary>
        /// 验证钱箱是否断开
        /// </summary>
        /// <returns>断开是否连接</returns>
        public bool OpenCashDrawering()
        {
            bool opened = false;
            NoDriverPrint myclass = new NoDriverPrint();
           
                // The device is opened only when NoDriverPrint.state is below 1, and the result is
                // true only when that call succeeds. If the device was already open, false is
                // returned.
                if(NoDriverPrint.state<1)
                     opened= myclass.OpenDevice(1);
                     
                // The drawer is signalled whether or not the open succeeded. The device is then
                // closed whenever state is above 0, including one that was open before this call.
                myclass.OpenCashDrawer();
                
                if (NoDriverPrint.state > 0)
                {
                    myclass.CloseDevice();                
                }
            return opened;//验证打印机是否断开,连接
        }
    }
}
