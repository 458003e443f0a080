/*
 * Wraps one SQL Server connection, read from the ConnectionString app setting, in helpers that
 * Windows Forms code calls to run SQL text, fill DataSets, run statements inside a transaction,
 * add hanger-number rows and write user log rows. It also keeps static fields that hold login and
 * member state for the whole process. Each database helper opens p_con itself and closes it before
 * it returns on the normal path, so the connection must be closed whenever a helper is entered.
 * The transactional helpers catch failures, roll back and report through a message box or a false
 * return. p_dataset, p_dataIsNull, p_exen and S_Tongpiaodan close the connection and then let the
 * exception reach the caller.
 */
using System;
using launder.launder_class;
using System.Linq;
using System.Text;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace launder.launder_class
{
    public class local_class_server
    {
        /// <summary>
        /// Each instance creates its own connection. Calling Open while it is already open throws
        /// InvalidOperationException, so one helper must finish before another opens it, as
        /// p_fieldvalue does with p_dataIsNull.
        /// </summary>
        public SqlConnection p_con = new SqlConnection(ConfigurationSettings.AppSettings["ConnectionString"]);

        #region 服务器登陆变量

        /// <summary>
        /// The static fields in this region are process-wide: every instance and form shares the
        /// same values, and this class sets none of them beyond the initial values given here.
        /// </summary>
        public static string login_code;

        public static string login_name;

        public static string huiyuan_kazhong = "";

        public static string huiyuan_kahao;

        
        public static string zidingyi_ptfuwu;

        public static string zidingyi_qtfuwu;

        public static string zidingyi_pyfuwu;

        public static string zidingyi_xyfuwu;

        public static string checkpassword;

        public static string p_piaodanhao;

        public static string p_yiwu_hao;

        public static string password;

        public static string login_mima;

        public static string zeng_limit;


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

        public static bool jzlistview = false;

        public static bool is_Grant_drape = false;

        public static bool huiyuan = false;

        public static bool xiangling = true;
      


        //会员数据库查询变量
        public static long huiyuanID = 0;

        public static string huiyuan_xingming = "";

        public static string huiyuan_tel = "";

        public static string huiyuancard = "";

        public static string piaodanhao="";
        
        public static long huiyuan_id = 0;

        public static string huiyuan_name;

        public static string huiyuan_shouji;

        public static string xiaofeicishu;

        public static string zuihoutime;

        public static string xiaofeijine;

        public static string banka_dianming;

        public static string cardName;

        public static string chuzhika_type;

        public static string chuzhi_kahao;

        public static string kalei;

        public static bool zhuxiao = false;

        public static bool shuaxin = false;

        /// <summary>
        /// Static connection built from the MasterConnectionString setting and shared by every
        /// instance, unlike p_con, which each instance creates for itself.
        /// </summary>
        public static SqlConnection p_quancon = new SqlConnection(ConfigurationSettings.AppSettings["MasterConnectionString"]);

        public DataSet DataSet1;

    

        /// <summary>
        /// Most helpers replace this field on every call, so it only holds the last command built.
        /// </summary>
        public SqlCommand p_com;

        public  string kahao;

        public  string tuichu;

        public static string songxiID;

        /// <summary>
        /// 关闭会员界面
        /// </summary>
        public static bool closeform;

        public static bool formchange = false;

        public static bool passfanhui;

        #endregion
        //表格重绘
        public DataSet dgRepain(DataSet datas, DataGrid datag, String table_name)
        {
            // The incoming datas value is discarded and replaced by a fresh load of every row of
            // table_name through p_dataset. The grid is then bound to the first table's default
            // view. table_name is concatenated into the SQL text, so it must be a valid table
            // name.
            String str = "select * from " + table_name;
            datas = p_dataset(str, table_name);
            datag.DataSource = datas.Tables[0].DefaultView;
            return datas;
        }
        //窗体标题
        public String title(string str)
        {
            return str;
        }
        //操作终止提示
        public void message_stop(String str1) {

            // Shows a modal OK box with the Hand icon; message_erro differs only in its caption,
            // and message_infor uses the Information icon.
            MessageBox.Show(str1, "操作终止提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        
        }
        //操作错误提示
        public void message_erro(String str1)
        {
            MessageBox.Show(str1, "操作错误提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }
        //类信息提示
        public void message_infor(String str1)
        {
            MessageBox.Show(str1, "操作提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

         #region 通用数据库打开和添加、删除、修改操作
        
        /// <summary>
        /// Throws if the connection is already open, so each call must be paired with close.
        /// </summary>
        public void p_open()       //打开数据库链接
        {
            p_con.Open();
        }

        public void close()    //关闭数据库
        {
            p_con.Close();

        }

        

        /// <summary>
        /// Runs kaidancmdtext and then quzoucmdtext in one transaction, so both changes commit or
        /// neither does. If either fails, the transaction rolls back, the connection closes and the
        /// method returns false instead of throwing.
        /// </summary>
        public bool p_insert_kaidan_quzou(string kaidancmdtext, string quzoucmdtext, string tishixinxi)       //开单取走插入操作
        {
            p_con.Open();

            SqlTransaction p_t = p_con.BeginTransaction();

            p_com = new SqlCommand();

            // SqlClient rejects a command on a connection with a pending local transaction unless
            // the command's Transaction is set, so both commands are enlisted.
            p_com.Transaction = p_t;

            p_com.Connection = p_con;

            SqlCommand q_com = new SqlCommand();

            q_com.Connection = p_con;

            q_com.CommandType = CommandType.Text;

            p_com.CommandType = CommandType.Text;

            q_com.Transaction = p_t;

            p_com.CommandText = kaidancmdtext;

            q_com.CommandText = quzoucmdtext;

            // Only execution and commit are guarded; a failure in Open or BeginTransaction above
            // goes straight to the caller.
            try
            {
                p_com.ExecuteNonQuery();

                q_com.ExecuteNonQuery();

                p_t.Commit();

                p_con.Close();

                return true;
            }
            catch
            {
                p_t.Rollback();

                p_con.Close();

                return false;
                
            }

 
            
        }    

        /// <summary>
        /// Its body matches p_insert_kaidan_quzou, so it has the same all-or-nothing behaviour and
        /// the same true/false result.
        /// </summary>
        public bool p_update_kaidan_quzou(string kaidancmdtext, string quzoucmdtext, string tishixinxi)   //取走开单修改
        {
            p_con.Open();

            SqlTransaction p_t = p_con.BeginTransaction();

            p_com = new SqlCommand();

            p_com.Transaction = p_t;

            p_com.Connection = p_con;

            SqlCommand q_com = new SqlCommand();

            q_com.Connection = p_con;

            q_com.CommandType = CommandType.Text;

            p_com.CommandType = CommandType.Text;

            q_com.Transaction = p_t;

            p_com.CommandText = kaidancmdtext;

            q_com.CommandText = quzoucmdtext;

            try
            {
                p_com.ExecuteNonQuery();

                q_com.ExecuteNonQuery();

                p_t.Commit();

                p_con.Close();

                return true;

            }
            catch
            {
                p_t.Rollback();

                p_con.Close();

                return false;

            }


        }
        
        public DataSet S_Tongpiaodan(string piaodanhao,string tiaomahao)                        //查询已打印存在开单的票据信息
        {
            p_con.Open();

            DataSet DataSet_erro = new DataSet();

            SqlDataAdapter adapter=new SqlDataAdapter("S_sjtongpiaodan",p_con);
            
            adapter.SelectCommand.CommandType = CommandType.StoredProcedure;

            adapter.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);

            adapter.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);

            adapter.SelectCommand.Parameters["@date1"].Value = piaodanhao;

            adapter.SelectCommand.Parameters["@date2"].Value = tiaomahao;

            try
            {
                // The connection is already open, so Fill leaves it open; the finally block
                // disposes the adapter and closes the connection whether or not Fill throws.
                adapter.Fill(DataSet_erro, "t_shouyi_kaidan");
            }
            finally
            {
                adapter.Dispose();

                p_con.Close();
            }

            return DataSet_erro;


        }
        //MD5加密
        public string p_jiami(string str)                                          //MD5加密
        {
            // The text is encoded with Encoding.Default, which on .NET Framework is the system
            // ANSI code page, so the same string can hash differently on machines with different
            // code pages.
            String pwd = str;
            
            //实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] pwdByte = System.Text.Encoding.Default.GetBytes(pwd);
            
            byte[] pwdJM = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(pwdByte);

            //将加密后的数组转化为字符串返回
            String pwdJM2 = BitConverter.ToString(pwdJM);
            
            
            
            // BitConverter.ToString gives hyphenated pairs such as "0A-1B-…"; removing the hyphens
            // leaves 32 uppercase hex characters for the 16-byte digest.
            pwdJM2 = System.Text.RegularExpressions.Regex.Replace(pwdJM2, "-", "");
            
            
            return pwdJM2;
        }


        public int p_dataIsNull(string sql)                    //执行sql查询是否有数据存在
        {
            p_con.Open();

            this.p_com = new SqlCommand(sql, p_con);

            p_com.CommandType = CommandType.Text;

            
            int i;
            try
            {
            // ExecuteScalar returns null only when the query yields no rows, giving 0. A first
            // column holding SQL NULL comes back as DBNull.Value, so that case still gives 1.
            if (p_com.ExecuteScalar() == null)
                i = 0;
            else
                i = 1;  
  
            
            }
            finally
            {
                // The connection closes even when the query throws; the exception then propagates
                // and no value is returned.
                p_con.Close();
            }

            return i;

        }

        /// <summary>
        /// Runs the text with no transaction and ignores the affected-row count; exceptions reach
        /// the caller after the connection closes.
        /// </summary>
        public void p_exen(string sql)                          //只执行sql不作任何判断
        {
            p_con.Open();

            this.p_com = new SqlCommand(sql, p_con);

            p_com.CommandType = CommandType.Text;

            try
            {
                this.p_com.ExecuteNonQuery();
            }
            finally
            {
                p_con.Close();
            }
            

        }

        public string p_fieldvalue(string sql, string t_table, string t_title)                  //执行返回sql语句第一个字段的值
        {
            // The query runs twice. The first run, through p_dataIsNull, returns null when there
            // are no rows. The second reads column t_title of the first row; t_table only names
            // the filled table.
            if (p_dataIsNull(sql) == 0)
            {
                return null;
            }
            else
            {
                // p_dataIsNull has already closed the connection, so opening it again here does
                // not throw.
                p_con.Open();
               
                DataSet dataset = new DataSet();

                SqlDataAdapter adapter = new SqlDataAdapter(sql, p_con);

                adapter.Fill(dataset, t_table);   

                // A DBNull value in the column becomes an empty string here, not null.
                string a = dataset.Tables[0].Rows[0][t_title].ToString();

                p_con.Close();

                return a;
            }

        }

        public DataSet p_dataset(string sql, string t_table)                    //执行返回完整的dataset
        {
            // Fills a new DataSet with the query's rows under the name t_table; the finally block
            // closes the connection even if Fill throws.
            p_con.Open();

            SqlDataAdapter adapterd = new SqlDataAdapter(sql, p_con);

            DataSet du = new DataSet();

            try
            {

            adapterd.Fill(du, t_table); 

            }
            finally
            {
                p_con.Close();
            }
            return du;
        }

        /// <summary>
        /// Runs one statement in a transaction and reports the outcome in a message box as
        /// tishixinxi followed by 成功 or 失败. Failures are rolled back and never reach the caller,
        /// which gets no return value to check.
        /// </summary>
        public void p_delete(string sql, string tishixinxi)                         //删除操作
        {
            p_con.Open();    

            SqlTransaction p_t = p_con.BeginTransaction();

            p_com = new SqlCommand();

            p_com.Transaction = p_t;

            p_com.Connection = p_con;

            p_com.CommandType = CommandType.Text;
            
            p_com.CommandText = sql;
            try
            {

                p_com.ExecuteNonQuery();
                p_t.Commit();
                p_con.Close();
                // The success box appears only after Close, so the connection is not held while
                // the modal dialog waits.
                MessageBox.Show(tishixinxi + "成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {

                p_t.Rollback();

                p_con.Close();

                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);  

                
            
            }
 
        }

        /// <summary>
        /// Its body matches p_delete: one statement, one transaction, and a success or failure
        /// message box.
        /// </summary>
        public void p_insert(string sql, string tishixinxi)                         //插入操作
        {
            p_con.Open();

            SqlTransaction p_t = p_con.BeginTransaction();

            p_com = new SqlCommand();

            p_com.Transaction = p_t;

            p_com.Connection = p_con;

            p_com.CommandType = CommandType.Text;

            p_com.CommandText = sql;

            try
            {                
                p_com.ExecuteNonQuery();

                p_t.Commit();

                p_con.Close();

                MessageBox.Show(tishixinxi+"成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch
            {
                p_t.Rollback();

                p_con.Close();

                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);  

            }

        }

        /// <summary>
        /// Its body also matches p_delete and p_insert; only the name differs.
        /// </summary>
        public void p_update(string sql, string tishixinxi)                         //修改操作
        {
            p_con.Open();

            SqlTransaction p_t = p_con.BeginTransaction();

            p_com = new SqlCommand();

            p_com.Transaction = p_t;

            p_com.Connection = p_con;

            p_com.CommandType = CommandType.Text;

            p_com.CommandText = sql;
            try
            {

                p_com.ExecuteNonQuery();
                p_t.Commit();
                p_con.Close();
                MessageBox.Show(tishixinxi + "成功", "操作成功提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {

                p_t.Rollback();

                p_con.Close();

                MessageBox.Show(tishixinxi + "失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
            
        }

       

        /// <summary>
        /// Writes one pub_user_log_detail row for local_class.login_name. When sign is true the
        /// title is "打开(name)", otherwise "关闭(name)"; for example p_log(false, "X") stores 关闭(X).
        /// </summary>
        public void p_log(bool sign,String name) {
            if (sign)
            {
                name = "打开(" + name + ")";
                // The time is stored as the text of DateTime.Now.ToString(), so its format follows
                // the current culture.
                this.p_log_insert(local_class.login_name.ToString(), DateTime.Now.ToString(), name);
            }
            else {
                name = "关闭(" + name + ")";
                this.p_log_insert(local_class.login_name.ToString(), DateTime.Now.ToString(), name);
            }
        }

        private void p_log_insert(string user_id, string get_time, string title)
        {
            p_con.Open();

            this.p_com = new SqlCommand("insert into pub_user_log_detail(user_id,get_time,title)values(@user_id,@get_time,@title)", p_con);

            p_com.CommandType = CommandType.Text;

            p_com.Parameters.AddWithValue("@user_id", user_id);

            p_com.Parameters.AddWithValue("@get_time", get_time);

            // The values go in as parameters rather than being spliced into the SQL, and a null
            // title is stored as SQL NULL.
            p_com.Parameters.AddWithValue("@title", (object)title ?? DBNull.Value);

            this.p_com.ExecuteNonQuery();

            p_con.Close();
        }


        #endregion


        /// <summary>
        /// Inserts yijia_count rows into t_quyu_yijiahao with consecutive numbers starting at
        /// yijiahao, each marked 未占用, all in one transaction. For example, yijiahao 101 with
        /// yijia_count 3 inserts 101, 102 and 103.
        /// </summary>
        public void p_yijiahao(int yijiahao, String quyuming, int yijia_count, String comstr)
        {
            p_con.Open();

            SqlTransaction p_t = p_con.BeginTransaction();

            SqlCommand y_com = new SqlCommand();

            y_com.Transaction = p_t;

            y_com.Connection = p_con;

           

 

            try
            {

                // The loop runs yijia_count times; a count of zero or less inserts nothing and the
                // empty transaction still commits.
                for (int i = 1; i < yijia_count + 1;i++ )
                {

                    y_com.CommandText = "insert into t_quyu_yijiahao(quyu_mingcheng,quyu_yijiahao,zhanyong,com) values(@quyu_mingcheng," + yijiahao.ToString() + ",'未占用',@com)";

                    // The same command object is reused on every pass, so its parameters are
                    // cleared before they are added again.
                    y_com.Parameters.Clear();

                    // Null area names or comments are sent as empty strings.
                    y_com.Parameters.AddWithValue("@quyu_mingcheng", quyuming ?? "");

                    y_com.Parameters.AddWithValue("@com", comstr ?? "");

                    y_com.ExecuteNonQuery();

                    yijiahao++;

                }


                


                p_t.Commit();

                p_con.Close();

            }
            catch
            {
                // Any failed insert rolls back every row from this call, so either the whole range
                // is added or none of it is.
                p_t.Rollback();

                MessageBox.Show("衣架号添加失败", "操作失败提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                p_con.Close();


            }

           
        }
    }
}
