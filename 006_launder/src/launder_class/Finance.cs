/*
 * Runs named SQL Server stored procedures, either to run report queries or to write records. There
 * is one public method per procedure call, and no fields or state carry over between calls. Query
 * methods take a connection from a new local_class and fill a new DataSet through a SqlDataAdapter
 * under a fixed table name, which callers then use to find the rows. Write methods build an input
 * SqlParameter array with DataBase.MakeInParam and pass it to DataBase.RunProc. All of them catch
 * any exception and send its text to Error.error, and only Qitashouru_xiugai then rethrows.
 * zhiyuan_money alone returns a SqlDataReader from RunProc instead of a DataSet, and no method
 * depends on an earlier call on the same instance.
 */
using System;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.launder_class
{
    /// <summary>
    /// Declares no fields, so an instance holds nothing between calls. Each method creates its own
    /// local_class or DataBase object, so one Finance can be shared or recreated freely.
    /// </summary>
    public class Finance
    {

        /// <summary>
        /// Empty constructor; nothing has to be set up before any method is called.
        /// </summary>
        public Finance()
        {
        }

        //*************************************************************************************************
        //直原工厂结账
        //*************************************************************************************************
        public void ZhiYuanJiezhang(string date1, string date2, string faka_luming)
        {
            // Sends date1, date2 and faka_luming as VarChar(50) inputs to L_ZhiyuanJiezhang, with
            // faka_luming going out under the name @luming. The method returns nothing, so the
            // caller gets no result or row count back from the procedure.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                my_connection.MakeInParam("@date2",SqlDbType.VarChar,50,date2),
                my_connection.MakeInParam("@luming",SqlDbType.VarChar,50,faka_luming)
            };
            // Any exception from RunProc is caught and its full ToString text, stack trace
            // included, goes to Error.error. It is not rethrown, so the caller carries on as
            // though the settlement call had completed.
            try
            {                
                my_connection.RunProc("L_ZhiyuanJiezhang", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        /// <summary>
        /// Runs L_ZhiyuanJieZhang_money with no inputs and returns the reader that RunProc supplies
        /// through its out argument. There is no try/catch here, so a failure reaches the caller as
        /// an exception. On success the caller must read and close the reader, because nothing in
        /// this method closes it.
        /// </summary>
        public SqlDataReader zhiyuan_money()
        {
            DataBase my_connection = new DataBase();
            SqlDataReader dr = null;
            my_connection.RunProc("L_ZhiyuanJieZhang_money", out dr);
            return dr;
        }
        
        //*************************************************************************************************
        //票单账目查询
        //*************************************************************************************************
        public DataSet GetPiaodan_Zhangdan(string date1, string date2)
        {
            // The reader methods below follow this sequence. A new local_class supplies p_con,
            // which is opened here. A SqlDataAdapter runs the stored procedure on it and puts the
            // rows into a new DataSet under one table name. Then the adapter is disposed and the
            // connection closed before the DataSet is returned.
            local_class myconnection = new local_class();
            // Opening before Fill changes who closes the connection. An adapter given an already
            // open connection leaves it open after filling, so the explicit Close at the end is
            // what releases p_con.
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Piaodan_Zhangdan", myconnection.p_con);
            // Without StoredProcedure the name would go to the server as a text batch, and the
            // @date1 and @date2 values would not be passed as the procedure's arguments.
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Size 50 declares VarChar(50), so a string longer than 50 characters is cut to 50
            // when sent. The dates travel as text, so their accepted format is whatever the
            // procedure parses. A C# null Value leaves the parameter unset rather than sending SQL
            // NULL.
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);           
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;           
            // Callers look the rows up as ds.Tables["v_xiaofei_jilu"]. If the procedure returns
            // more than one result set, the extra ones arrive as v_xiaofei_jilu1, v_xiaofei_jilu2
            // and so on.
            da.Fill(ds,"v_xiaofei_jilu");
            // Disposing the adapter does not close p_con; the Close on the next line does that.
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //现金账目查询
        //*************************************************************************************************
        public DataSet GetMoney_Zhangdan(string date1, string date2)
        {
            // Same sequence as GetPiaodan_Zhangdan but runs L_Money_Zhangdan and names the table
            // t_xiaofei_jilu. Many methods here reuse that table name, but only the name is
            // shared; the columns come from each procedure.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Money_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            // A date range that matches nothing still gives a table with columns and zero rows, as
            // long as the procedure returns a result set. Callers should check Rows.Count rather
            // than test for a missing table.
            da.Fill(ds,"t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //会员卡消费账目查询
        //*************************************************************************************************
        public DataSet GetHoufu_Zhangdan(string date1, string date2)
        {
            // Runs L_Houfu_Zhangdan for date1 and date2. Rows go under v_xiaofei_xiangxi, the
            // table name also used by GetYouhuika_Zhangdan, GetChuzhika_Zhangdan and
            // GetXinyongka_Zhangdan.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Houfu_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"v_xiaofei_xiangxi");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        //*************************************************************************************************
        //有效卡账目查询
        //*************************************************************************************************
        public DataSet GetYouhuika_Zhangdan(string date1, string date2)
        {
            // Runs L_Youhuika_Zhangdan with the two date strings and returns the rows as
            // v_xiaofei_xiangxi. The SQL side decides whether the bounds are inclusive; this code
            // only passes them through as text.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Youhuika_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"v_xiaofei_xiangxi");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //储值卡账目查询
        //*************************************************************************************************
        public DataSet GetChuzhika_Zhangdan(string date1, string date2)
        {
            // Runs L_Chuzhika_Zhangdan with date1 and date2 and returns one table named
            // v_xiaofei_xiangxi, plus numbered extras if the procedure yields more result sets.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Chuzhika_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"v_xiaofei_xiangxi");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //其它消费账目查询
        //*************************************************************************************************
        public DataSet Qtxiaofei_Zhangdan(string date1, string date2)
        {
            // Runs L_Qtxiaofei_Zhangdan for the two dates; results are named t_xiaofei_jilu, like
            // GetMoney_Zhangdan's.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Qtxiaofei_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //信用卡账目查询
        //*************************************************************************************************
        public DataSet GetXinyongka_Zhangdan(string date1, string date2)
        {
            // Calls L_xinyongka_Zhangdan1, not L_xinyongka_Zhangdan, and fills v_xiaofei_xiangxi.
            // Getxinyongka_Zhangdan further down differs from this method's name only in the case
            // of the x. C# treats the two as separate methods, so callers must spell the exact
            // case.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_xinyongka_Zhangdan1", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"v_xiaofei_xiangxi");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        //*************************************************************************************************
        //微付款账目查询
        //*************************************************************************************************
        public DataSet GetWeifukuan_Zhangdan(string date1, string date2)
        {
            // Runs L_WeiFukuan_Zhangdan for the two dates and returns the rows as t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_WeiFukuan_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //办卡账目查询
        //*************************************************************************************************
        public DataSet GetBanka_Zhangdan(string date1, string date2,string dian)
        {
            // Adds a third VarChar(50) input, @dian, next to the dates, and names the result table
            // t_banka, which no other method here uses.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Banka_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            // dian is passed unchanged, so any filtering on it, including what an empty string
            // means, is up to L_Banka_Zhangdan.
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "t_banka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //补开账目查询
        //*************************************************************************************************
        public DataSet GetBuka_Zhangdan(string date1, string date2)
        {
            // Runs L_Buka_Zhangdan with the two dates and puts the rows under v_huiyuan_faka. That
            // table name is shared with the GetHuiyuanXiaoFei_* queries and
            // GetDianYuan_banka_tongji.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Buka_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //续卡账目查询
        //*************************************************************************************************
        public DataSet GetXuka_Zhangdan(string date1, string date2)
        {
            // Runs L_Xuka_Zhangdan for the date range into t_xuka, the same table name
            // Get_Member_xukajilu uses for its per-card lookup.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xuka_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"t_xuka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;

        }
        //*************************************************************************************************
        //信用卡账目查询
        //*************************************************************************************************
        public DataSet Getxinyongka_Zhangdan(string date1, string date2)
        {
            // Calls L_xinyongka_Zhangdan, without the trailing 1 used by GetXinyongka_Zhangdan,
            // and names the table t_xinyongka_zhangdan. Get_Member_huankuanjilu also uses that
            // table name.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_xinyongka_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"t_xinyongka_zhangdan");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //会员卡消费历史查询
        //*************************************************************************************************
        public DataSet GetHuiyuanXiaoFei_kalei(string kazhong, string kaname)
        {
            // Filters by kazhong and kaname instead of dates, both sent as VarChar(50), and fills
            // v_huiyuan_faka from L_HuiYuan_xiaofei_kalei.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_kalei", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@kazhong", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kaname", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@kazhong"].Value = kazhong;
            da.SelectCommand.Parameters["@kaname"].Value = kaname;
            da.Fill(ds,"v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Date-bounded variant of the v_huiyuan_faka queries; runs L_HuiYuan_xiaofei_qixian with
        /// date1 and date2.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_qixian(string date1, string date2)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_qixian", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);          
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;           
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Runs L_HuiYuan_xiaofei_shengri with two date strings; the rows come back as
        /// v_huiyuan_faka.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_shengri(string date1, string date2)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_shengri", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Sends the single long argument start to L_HuiYuan_xiaofei_weixiaof_tianshu.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_wei_tianshu(long start)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_weixiaof_tianshu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            // The parameter is typed Decimal, so the long goes as a numeric value, not text. For
            // example, start 30 reaches the procedure as the number 30.
            da.SelectCommand.Parameters.Add("@start", SqlDbType.Decimal, 20);           
            da.SelectCommand.Parameters["@start"].Value = start;          
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// start and end are doubles, but both parameters are declared VarChar(50). The provider
        /// therefore sends their text form; for example, 100.5 goes as the string 100.5, and the
        /// procedure has to convert it back.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_yue(double start, double end)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_yue", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@start", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@end", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@start"].Value = start;
            da.SelectCommand.Parameters["@end"].Value = end;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //衣物查询
        //*************************************************************************************************
        public DataSet GetYiWu_chaxun_yijieshou(string tiaoxingmahao, string piaodanhao)
        {
            // Garment lookups below take tiaoxingmahao and piaodanhao as VarChar(50) and run one
            // L_YiWu_chaxun_* procedure each. This one runs L_YiWu_chaxun_yijieshou into
            // v_xiaofeijilu, which has no underscore between xiaofei and jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_yijieshou", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_shusongxian(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_shusongxian with the two code strings and returns v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_shusongxian", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_yixiagua(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_yixiagua. Unlike most garment lookups, it names the table
            // v_xiaofei_jilu with the extra underscore, so a caller reading v_xiaofeijilu would
            // find no table.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_yixiagua", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_danrishanggua(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_dangrishanggua. The procedure name is spelled dangri while the
            // method name is danri, so a text search for one name will not find the other.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_dangrishanggua", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_weisongxi(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_weisongxi with the two codes and fills v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_weisongxi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_yisongxi(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_yisongxi with the two codes into v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_yisongxi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_yixihao(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_yixihao with the two codes into v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_yixihao", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_yiquzou(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_yiquzou. Like yixiagua, it names the table v_xiaofei_jilu with
            // the underscore.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_yiquzou", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_daoqi_weiquzou(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_daoqi_weiquzou with the two codes into v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_daoqi_weiquzou", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetYiWu_chaxun_daoqi_weixiwan(string tiaoxingmahao, string piaodanhao)
        {
            // Runs L_YiWu_chaxun_daoqi_weixiwan with the two codes into v_xiaofeijilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_chaxun_daoqi_weixiwan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@tiaoxingmahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@piaodanhao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@tiaoxingmahao"].Value = tiaoxingmahao;
            da.SelectCommand.Parameters["@piaodanhao"].Value = piaodanhao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //*************************************************************************************************
        //衣物统计
        //*************************************************************************************************
        public DataSet GetYiWu_tongji(string date1,string date2,string yiwu_dalei,string yiwu_name,string server_type,string xiyizhuangtai)
        {
            // Sends six VarChar(50) filters, the two dates plus yiwu_dalei, yiwu_name, server_type
            // and xiyizhuangtai, to L_YiWu_tongji. The name of the returned table depends on
            // xiyizhuangtai.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_YiWu_tongji", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            // Parameters are added and given values in pairs. SqlClient matches stored-procedure
            // parameters by name, so the order of the Add calls does not matter.
            da.SelectCommand.Parameters.Add("@yiwu_dalei", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@yiwu_name", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@yiwu_dalei"].Value = yiwu_dalei;
            da.SelectCommand.Parameters["@yiwu_name"].Value = yiwu_name;
            da.SelectCommand.Parameters.Add("@server_type", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@xiyizhuangtai", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@server_type"].Value = server_type;
            da.SelectCommand.Parameters["@xiyizhuangtai"].Value = xiyizhuangtai;
            // Chooses the table name from xiyizhuangtai. An empty string or one of the four listed
            // status strings gives t_shouyi_kaidan. Any other value gives v_xiaofei_jilu, and so
            // does null, because null == "" is false. For example, "已接收" goes to t_shouyi_kaidan.
            if (xiyizhuangtai == "" || xiyizhuangtai == "未送洗" || xiyizhuangtai == "已送洗" || xiyizhuangtai == "已接收" || xiyizhuangtai == "已洗好")
            {
                // Only the name under which the rows are stored changes between the two branches;
                // the procedure and its inputs are the same.
                da.Fill(ds, "t_shouyi_kaidan");
            }
            else 
            {
                da.Fill(ds, "v_xiaofei_jilu");
            }            
            da.Dispose();
            myconnection.p_con.Close();

            return ds;
        }
        //*******************************************************************************************************
        //************************************************工具台账*****************************************************
        //*******************************************************************************************************
        public void GongJuGM(DateTime date,string name, string danwei, string nummber, string money, string permoney, string salep, string people, string code, string year, string month, string dianming, string roadname)
        {            
            // Writes through L_GongJuGM with thirteen inputs. date goes as DateTime with size 8,
            // the storage size of a SQL Server datetime. Every other argument goes as VarChar(50),
            // so amounts like money and permoney arrive as text.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@date",SqlDbType.DateTime,8,date),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@permoney",SqlDbType.VarChar,50,permoney),
                my_connection.MakeInParam("@salep",SqlDbType.VarChar,50,salep),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code),
                my_connection.MakeInParam("@year",SqlDbType.VarChar,50,year),
                my_connection.MakeInParam("@dianming",SqlDbType.VarChar,50,dianming),
                my_connection.MakeInParam("@roadname",SqlDbType.VarChar,50,roadname),
                my_connection.MakeInParam("@month",SqlDbType.VarChar,50,month)
            };
            // Any failure is logged through Error.error and swallowed, so the caller cannot tell
            // from a normal return whether the row was written.
            try
            {
                my_connection.RunProc("L_GongJuGM", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        //*******************************************************************************************************
        //************************************************其他收入查询*****************************************************
        //*******************************************************************************************************
        public DataSet get_qitashouru(string date1, string date2)
        {
            // Runs L_qita_shouru_zhangdan for a date range. The table is named t_qita_shouru, the
            // same name GetQitashouru uses for its unfiltered list.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_qita_shouru_zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds,"t_qita_shouru");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }


        //*******************************************************************************************************
        //*****************************************考核方案    业绩统计   营业统计****************************************
        //*******************************************************************************************************
        public DataSet GetDianYuan_banka_tongji(string date1, string date2,string dianyuan,string ka_zhong,string ka_name)
        {
            // Filters by date1, date2, dianyuan, ka_zhong and ka_name, five VarChar(50) inputs,
            // and returns the rows as v_huiyuan_faka.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_tongji", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@ka_zhong", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@ka_name", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.SelectCommand.Parameters["@ka_zhong"].Value = ka_zhong;
            da.SelectCommand.Parameters["@ka_name"].Value = ka_name;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_shouyi(string date1, string date2, string dianyuan)
        {
            // The GetDianYuan_banka_* queries that follow each take date1, date2 and dianyuan and
            // differ only in procedure and table name. This one runs L_DianYuan_banka_shouyi into
            // v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_shouyi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_tangyi(string date1, string date2, string dianyuan)
        {
            // Runs L_DianYuan_banka_tangyi with the date range and dianyuan; the rows come back as
            // v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_tangyi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_xiyi(string date1, string date2, string dianyuan)
        {
            // Runs L_DianYuan_banka_xiyi with the date range and dianyuan and fills
            // v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_xiyi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_guayi(string date1, string date2, string dianyuan)
        {
            // Runs L_DianYuan_banka_guayi. Its table name is v_shouyi_kaidan, shared only with
            // GetDianYuan_banka_songxi, not with the v_xiaofei_jilu used by most methods in this
            // group.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_guayi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_shouyi_kaidan");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_fanxi(string date1, string date2, string dianyuan)
        {
            // Runs L_DianYuan_banka_fanxi with the three inputs into v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_fanxi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_tuikuan(string date1, string date2, string dianyuan)
        {
            // Runs L_DianYuan_banka_tuikuan with the three inputs; the rows land in
            // v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_tuikuan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetDianYuan_banka_qita(string date1,string date2,string dianyuan)
        {
            // Runs L_DianYuan_banka_qita. It is the only GetDianYuan_banka_* method that names its
            // table t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_qita", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //***********************************************  //***********************************************
        //***********************************************  会员账户查询   //***********************************************
        //***********************************************  //***********************************************
        public DataSet Get_Member_tuikuanjilu(string date1, string date2, string kahao)
        {
            // The Get_Member_* methods take date1, date2 and kahao, and each runs its own
            // L_Member_* procedure. This one runs L_Member_tuikuanjilu and fills v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_tuikuanjilu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet Get_Member_xukajilu(string date1, string date2, string kahao)
        {
            // Runs L_Member_xukajilu for one kahao in a date range; the result is t_xuka, matching
            // GetXuka_Zhangdan's table name.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_xukajilu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_xuka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet Get_Member_huankuanjilu(string date1, string date2, string kahao)
        {
            // Runs L_Member_huankuanjilu and names the result t_xinyongka_zhangdan, the same table
            // name Getxinyongka_Zhangdan uses.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_huankuanjilu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_xinyongka_zhangdan");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet Get_Member_xiaofeijilu(string date1, string date2, string kahao)
        {
            // Runs L_Member_xiaofeijilu for kahao in the date range and returns t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_xiaofeijilu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet Get_Member_dangqianyiwu(string date1, string date2, string kahao)
        {
            // Runs L_Member_dangqianyiwu and returns v_xiaofeijilu, the table name used by most
            // garment lookups.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_dangqianyiwu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "v_xiaofeijilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet Get_Member_qitaxiaofei(string date1, string date2, string kahao)
        {
            // Runs L_Member_qitaxiaofei with the date range and kahao into t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_qitaxiaofei", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet Get_Member_lipinchaxun(string date1, string date2, string kahao)
        {
            // Runs L_Member_lipinchaxun. The table name t_cenxiaofei_jilu is not used by any other
            // method here.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_lipinchaxun", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_cenxiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet Get_Member_tuikachaxun(string date1, string date2, string kahao)
        {
            // Runs L_Member_tuikachaxun; the rows are named t_huiyuan_huishou, as in
            // Get_Member_kahuishou_chaxun.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_tuikachaxun", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "t_huiyuan_huishou");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet Get_Member_waidian(string date1, string date2,string kahao)
        {
            // Three-argument overload. It runs L_Member_waidianxiaofei with dates and kahao only
            // and names the table v_xiaofei_jilu. The four-argument overload further down adds
            // @dian and uses t_xiaofei_jilu, so callers must match the table name to the overload
            // they call.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_waidianxiaofei", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet Get_Member_kahuishou_chaxun(string date1, string date2,string name,string tel)
        {
            // Takes name and tel in place of kahao and runs L_Member_kahuishou_chaxun, returning
            // t_huiyuan_huishou.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_kahuishou_chaxun", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@name", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@tel", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@name"].Value = name;
            da.SelectCommand.Parameters["@tel"].Value = tel;
            da.Fill(ds, "t_huiyuan_huishou");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        //***********************************************  //***********************************************
        //***********************************************  其他收入   //***********************************************
        //***********************************************  //***********************************************
        public DataSet GetQitashouru()
        {
            // Adds no parameters; L_Getqitashouru runs as is and its rows come back as
            // t_qita_shouru.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Getqitashouru", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_qita_shouru");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public void Qitashouru_tijiao(string itemname,string itemmoney,string shouru_date,string code,string rudate,string addyear,string addmonth,string addday,string biaoji,string people)
        {
            // Passes ten strings, all as VarChar(50), to L_Qitashouru. Amounts and the date parts
            // addyear, addmonth and addday are sent as text with no checks here.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@itemname",SqlDbType.VarChar,50,itemname),
                my_connection.MakeInParam("@itemmoney",SqlDbType.VarChar,50,itemmoney),
                my_connection.MakeInParam("@shouru_date",SqlDbType.VarChar,50,shouru_date),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code),
                my_connection.MakeInParam("@rudate",SqlDbType.VarChar,50,rudate),
                my_connection.MakeInParam("@addyear",SqlDbType.VarChar,50,addyear),
                my_connection.MakeInParam("@addmonth",SqlDbType.VarChar,50,addmonth),
                my_connection.MakeInParam("@addday",SqlDbType.VarChar,50,addday),
                my_connection.MakeInParam("@biaoji",SqlDbType.VarChar,50,biaoji),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people)
            };
            // Errors are logged and swallowed, as in the other insert methods.
            try
            {
                my_connection.RunProc("L_Qitashouru", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        public void Qitashouru_xiugai(string itemname, string itemmoney, string shouru_date, string code, string rudate, string addyear, string addmonth, string addday, string biaoji, string people)
        {
            // Sends the same ten inputs as Qitashouru_tijiao, but to L_Editqitashouru. There is no
            // id among them, so the procedure has to pick the row to change from these values.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@itemname",SqlDbType.VarChar,50,itemname),
                my_connection.MakeInParam("@itemmoney",SqlDbType.VarChar,50,itemmoney),
                my_connection.MakeInParam("@shouru_date",SqlDbType.VarChar,50,shouru_date),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code),
                my_connection.MakeInParam("@rudate",SqlDbType.VarChar,50,rudate),
                my_connection.MakeInParam("@addyear",SqlDbType.VarChar,50,addyear),
                my_connection.MakeInParam("@addmonth",SqlDbType.VarChar,50,addmonth),
                my_connection.MakeInParam("@addday",SqlDbType.VarChar,50,addday),
                my_connection.MakeInParam("@biaoji",SqlDbType.VarChar,50,biaoji),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people)
            };
            try
            {
                my_connection.RunProc("L_Editqitashouru", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // Unlike every other write method in this class, this one rethrows after logging.
                // The bare throw keeps the original stack trace, so callers of Qitashouru_xiugai
                // must catch the exception themselves.
                throw;
            }

        }

        //***********************************************  //***********************************************
        //***********************************************  台账费用查询   //***********************************************
        //***********************************************  //***********************************************

        public DataSet GetTuikuan_Zhangdan(string date1, string date2)
        {
            // Runs L_Tuikuan_Zhangdan for the date range and returns the rows as v_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Tuikuan_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetXiyijuan_Zhangdan(string date1, string date2)
        {
            // Runs L_Xiyijuan_Zhangdan with date1 and date2 into t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xiyijuan_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetXiyijuan_Zhangdan2(string date1, string date2)
        {
            // Runs L_Xiyijuan_Zhangdan2 with the same two inputs and the same table name as
            // GetXiyijuan_Zhangdan, so a screen can read either result under t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xiyijuan_Zhangdan2", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetZengkuan_Zhangdan(string date1, string date2)
        {
            // Runs L_zengkuan_Zhangdan with the two dates; the rows are named t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_zengkuan_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        public DataSet GetZengkuan_Zhangdan2(string date1, string date2)
        {
            // Runs L_zengkuan_Zhangdan with date1 and date2 and returns the rows under
            // t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_zengkuan_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        //********************************************** 店外卡查询  //
        public DataSet GetWaidianka_Zhangdan(string date1, string date2, string dian)
        {
            // Runs L_Waidianka_Zhangdan with dates and dian. The table name v_waidianka_xiaofei is
            // not used by any other method here.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Waidianka_Zhangdan", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "v_waidianka_xiaofei");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet GetHuiyuanXinxi_waidianka(string kahao, string date1, string date2, string dian)
        {
            // kahao comes first here, ahead of the dates and dian. This ordering differs from the
            // Get_Member_* methods, so positional callers must not swap them. The rows come from
            // L_Waidianka_kahao as t_xiaofei_jilu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Waidianka_kahao", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        //*******************************************************************************************************
        //*************************************************账目************************************************
        //*******************************************************************************************************
        public DataSet GetZhangMu()
        {
            // Loads everything L_GetZhangMu returns, with no filters, as t_zhangmu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_GetZhangMu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_zhangmu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public void QiantouMoney(string qiantou, string date,string cdate,string year,string month)
        {
            // qiantou is sent under the name @money, and date, cdate, year and month keep their
            // own names. All five are VarChar(50), so the amount arrives as text.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,qiantou),
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date),
                my_connection.MakeInParam("@cdate",SqlDbType.VarChar,50,cdate),
                my_connection.MakeInParam("@year",SqlDbType.VarChar,50,year),
                my_connection.MakeInParam("@month",SqlDbType.VarChar,50,month)
            };
            // Failures are logged and swallowed, so a rejected amount shows up only in the
            // Error.error output.
            try
            {
                my_connection.RunProc("L_QiantouMoney", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        public void QiantiMoney(string qianti, string date)
        {
            // Two inputs only: qianti goes as @money and date as @date to L_QiantiMoney.
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,qianti),
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date)
            };
            try
            {
                my_connection.RunProc("L_QiantiMoney", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        public void HoutouMoney(string money, string date)
        {
            // Sends money and date to L_HoutouMoney, both as VarChar(50).
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date)
            };
            try
            {
                my_connection.RunProc("L_HoutouMoney", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        public void HoutiMoney(string money, string date)
        {
            // Sends money and date to L_HoutiMoney, both as VarChar(50).
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date)
            };
            try
            {
                my_connection.RunProc("L_HoutiMoney", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }


        //*******************************************************************************************************
        //*************************************************日常支出************************************************
        //*******************************************************************************************************
        public DataSet LoadRichangZhichu()
        {
            // Loads all rows from L_GetRiChangZhiChu, with no filters, into t_richangzhichu.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_GetRiChangZhiChu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_richangzhichu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public void RichangZhichu(string bigint,string kdate,string edate,string name,string danwei,int shuliang,string jine,string people,string dianming,string roadname)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@kdate",SqlDbType.VarChar,50,kdate),
                my_connection.MakeInParam("@edate",SqlDbType.VarChar,50,edate),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@shuliang",SqlDbType.Int,4,shuliang),
                my_connection.MakeInParam("@jine",SqlDbType.VarChar,50,jine),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@bigint",SqlDbType.VarChar,50,bigint),
                my_connection.MakeInParam("@roadname",SqlDbType.VarChar,50,roadname),
                my_connection.MakeInParam("@shop",SqlDbType.VarChar,50,dianming)
            };
            // Any exception is logged and not rethrown, so a failed insert returns normally.
            try
            {
                my_connection.RunProc("L_RichangZhichu", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the same values as RichangZhichu but adds id (as VarChar(50)) and leaves out
        /// dianming and roadname. L_EditRichangZhichu therefore receives no shop or road values on
        /// edit.
        /// </summary>
        public void EditRichangZhichu(string bigint,string kdate, string edate, string name, string danwei, int shuliang, string jine, string people,string id)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@kdate",SqlDbType.VarChar,50,kdate),
                my_connection.MakeInParam("@edate",SqlDbType.VarChar,50,edate),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@shuliang",SqlDbType.Int,4,shuliang),
                my_connection.MakeInParam("@jine",SqlDbType.VarChar,50,jine),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@bigint",SqlDbType.VarChar,50,bigint),
                my_connection.MakeInParam("@id",SqlDbType.VarChar,50,id)
            };
            try
            {
                my_connection.RunProc("L_EditRichangZhichu", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }


        //*******************************************************************************************************
        //************************************************工资管理*******************************************************
        //*******************************************************************************************************
        public DataSet LoadGongZhi()
        {
            // Loads all rows from L_LoadGongZhi, with no filters, as t_gongzi.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_LoadGongZhi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_gongzi");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Fifteen VarChar(50) inputs to L_GongziTJ, including each pay component and the net
        /// shifa. This method does no arithmetic, so any check that the parts add up to shifa
        /// belongs to the procedure. The month argument and its parameter are both spelled mouth.
        /// </summary>
        public void GongziTJ(string year,string mouth,string name,
            string jiben,string jintie,string jiangjin,string ticheng,
            string buzhu,string jiaban,string kouchu,string shifa,string people,string dianming,string code,string roadname)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@year",SqlDbType.VarChar,50,year),
                my_connection.MakeInParam("@mouth",SqlDbType.VarChar,50,mouth),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@jiben",SqlDbType.VarChar,50,jiben),
                my_connection.MakeInParam("@jintie",SqlDbType.VarChar,50,jintie),
                my_connection.MakeInParam("@jiangjin",SqlDbType.VarChar,50,jiangjin),
                my_connection.MakeInParam("@ticheng",SqlDbType.VarChar,50,ticheng),
                my_connection.MakeInParam("@buzhu",SqlDbType.VarChar,50,buzhu),
                my_connection.MakeInParam("@jiaban",SqlDbType.VarChar,50,jiaban),
                my_connection.MakeInParam("@kouchu",SqlDbType.VarChar,50,kouchu),
                my_connection.MakeInParam("@shifa",SqlDbType.VarChar,50,shifa),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@dianming",SqlDbType.VarChar,50,dianming),
                my_connection.MakeInParam("@roadname",SqlDbType.VarChar,50,roadname),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code)
            };
            try
            {
                my_connection.RunProc("L_GongziTJ", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        /// <summary>
        /// Sends the same pay fields as GongziTJ plus id to L_GongziXG, but not dianming or
        /// roadname, so those are not updated from this path.
        /// </summary>
        public void GongziXG(string year, string mouth, string name,
            string jiben, string jintie, string jiangjin, string ticheng,
            string buzhu, string jiaban, string kouchu, string shifa, string people, string id, string code)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@year",SqlDbType.VarChar,50,year),
                my_connection.MakeInParam("@mouth",SqlDbType.VarChar,50,mouth),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@jiben",SqlDbType.VarChar,50,jiben),
                my_connection.MakeInParam("@jintie",SqlDbType.VarChar,50,jintie),
                my_connection.MakeInParam("@jiangjin",SqlDbType.VarChar,50,jiangjin),
                my_connection.MakeInParam("@ticheng",SqlDbType.VarChar,50,ticheng),
                my_connection.MakeInParam("@buzhu",SqlDbType.VarChar,50,buzhu),
                my_connection.MakeInParam("@jiaban",SqlDbType.VarChar,50,jiaban),
                my_connection.MakeInParam("@kouchu",SqlDbType.VarChar,50,kouchu),
                my_connection.MakeInParam("@shifa",SqlDbType.VarChar,50,shifa),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code),
                my_connection.MakeInParam("@id",SqlDbType.VarChar,50,id)
            };
            try
            {
                my_connection.RunProc("L_GongziXG", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        //*******************************************************************************************************
        //************************************************工具管理*******************************************************
        //*******************************************************************************************************
        public DataSet LoadGongJu()
        {
            // Loads all rows from L_LoadGongJu, with no filters, into t_gongju.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_LoadGongJu", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_gongju");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Update counterpart of GongJuGM: it sends the same core fields plus id to L_GongJuXG,
        /// drops dianming and roadname, and passes date as DateTime.
        /// </summary>
        public void GongJuXG(DateTime date,string name, string danwei, string nummber, string money, string permoney, string salep, string people,string id,string year,string month,string code)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@date",SqlDbType.DateTime,8,date),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@permoney",SqlDbType.VarChar,50,permoney),
                my_connection.MakeInParam("@salep",SqlDbType.VarChar,50,salep),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@id",SqlDbType.VarChar,50,id),
                my_connection.MakeInParam("@year",SqlDbType.VarChar,50,year),
                my_connection.MakeInParam("@code",SqlDbType.VarChar,50,code),
                my_connection.MakeInParam("@month",SqlDbType.VarChar,50,month)
            };
            try
            {
                my_connection.RunProc("L_GongJuXG", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        //*******************************************************************************************************
        //************************************************设备管理*******************************************************
        //*******************************************************************************************************
        public DataSet LoadSheBei()
        {
            // Loads all rows from L_LoadSheBei, with no filters, as t_shebei.
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_LoadSheBei", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_shebei");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Sends nine VarChar(50) inputs to L_SheBeiBuy. date is text here, unlike the DateTime
        /// used by the tool methods, and danjia, nummber, money and zhelv are passed separately
        /// without being computed from each other.
        /// </summary>
        public void SheBeiBuy(string date, string name, string danwei, string danjia, string nummber, string money, string zhelv, string salep, string people)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@danjia",SqlDbType.VarChar,50,danjia),
                my_connection.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@zhelv",SqlDbType.VarChar,50,zhelv),
                my_connection.MakeInParam("@salep",SqlDbType.VarChar,50,salep),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people)
            };
            try
            {
                my_connection.RunProc("L_SheBeiBuy", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        /// <summary>
        /// Same inputs as SheBeiBuy plus id, sent to L_SheBeiXG. A failure is logged and not
        /// rethrown.
        /// </summary>
        public void SheBeiXG(string date, string name, string danwei, string danjia, string nummber, string money, string zhelv, string salep, string people,string id)
        {
            DataBase my_connection = new DataBase();
            SqlParameter[] para = new SqlParameter[]{
                my_connection.MakeInParam("@date",SqlDbType.VarChar,50,date),
                my_connection.MakeInParam("@name",SqlDbType.VarChar,50,name),
                my_connection.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                my_connection.MakeInParam("@danjia",SqlDbType.VarChar,50,danjia),
                my_connection.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                my_connection.MakeInParam("@money",SqlDbType.VarChar,50,money),
                my_connection.MakeInParam("@zhelv",SqlDbType.VarChar,50,zhelv),
                my_connection.MakeInParam("@salep",SqlDbType.VarChar,50,salep),
                my_connection.MakeInParam("@people",SqlDbType.VarChar,50,people),
                my_connection.MakeInParam("@id",SqlDbType.VarChar,50,id)
            };
            try
            {
                my_connection.RunProc("L_SheBeiXG", para);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        /// <summary>
        /// Runs L_HuiYuan_xiaofei_paiming for the two dates; the rows come back under
        /// v_huiyuan_faka.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_paiming(string date1, string date2)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_paiming", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }

        public DataSet Get_Member_waidian(string date1, string date2, string kahao,string dian)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Member_waidianxiaofei", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@kahao", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@kahao"].Value = kahao;
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Runs L_HuiYuan_xiaofei_xinzeng with the date range; the rows are named v_huiyuan_faka.
        /// </summary>
        public DataSet GetHuiyuanXiaoFei_xinzeng(string date1, string date2)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_HuiYuan_xiaofei_xinzeng", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Runs L_DianYuan_banka_songxi with dates and dianyuan into v_shouyi_kaidan, the same
        /// table name as GetDianYuan_banka_guayi.
        /// </summary>
        public DataSet GetDianYuan_banka_songxi(string date1, string date2, string dianyuan)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_songxi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_shouyi_kaidan");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Runs L_DianYuan_banka_quyi with the date range and dianyuan; the rows come back as
        /// v_xiaofei_jilu.
        /// </summary>
        public DataSet GetDianYuan_banka_quyi(string date1, string date2, string dianyuan)
        {
            local_class myconnection = new local_class();
            myconnection.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_DianYuan_banka_quyi", myconnection.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dianyuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.SelectCommand.Parameters["@dianyuan"].Value = dianyuan;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            myconnection.p_con.Close();
            return ds;
        }
    }
}
