/*
 * Reads account summaries and detail listings from SQL Server stored procedures, grouped by kind
 * of entry, and returns each result either as a filled DataSet or as an open SqlDataReader. In
 * most groups the overloads differ only in how many filter strings they pass. Two strings call the
 * procedure whose name ends in 1, one string calls the one ending in 2, and no arguments call the
 * one ending in 3. The Waidianka methods shift this by one because each of them also sends @dian.
 * DataSet methods open their own local_class connection, fill a fixed table name and close the
 * connection before returning. Reader methods return whatever reader DataBase.RunProc hands back.
 * The class has no fields, so calls share no state and can come in any order.
 */
using System.Data;
using System.Data.SqlClient;
namespace launder.launder_class
{
    public class DianneiZhangmu
    {
        /// <summary>
        /// The constructor does nothing. Every method creates its own local_class or DataBase
        /// object, so one instance can serve any number of calls.
        /// </summary>
        public DianneiZhangmu()
        {

        }
        #region 网点账目--总计账目
        /// <summary>
        /// Runs L_Dianneizhangmu_Zongzhangmu1 with two bounds. Both are sent as VarChar text, not
        /// as dates, so the procedure decides how to parse them and what range they mark. Every
        /// overload in this group fills a table named t_fendian_zhangdan, so display code can look
        /// the result up under one name whichever filter was used.
        /// </summary>
        public DataSet Zongzhangmu(string date1, string date2)
        {
            local_class data = new local_class();
            // The connection is opened before Fill on purpose. SqlDataAdapter.Fill leaves an
            // already open connection open, which is why the explicit Close below is needed.
            // Without this Open, Fill would open and close the connection itself, and the later
            // Close would do nothing.
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Dianneizhangmu_Zongzhangmu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Size 50 caps what is sent. SqlClient cuts a longer string to the parameter's Size,
            // so a 60-character argument reaches the procedure as its first 50 characters.
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            // A null argument becomes a null Value, not DBNull.Value. SqlClient then treats the
            // parameter as not supplied, so the call only works if the procedure declares a
            // default for it.
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            // Fill names the first returned result set t_fendian_zhangdan. Any further result sets
            // become t_fendian_zhangdan1, t_fendian_zhangdan2 and so on. A result set with no rows
            // still produces the table, with its columns and zero rows.
            da.Fill(ds, "t_fendian_zhangdan");
            da.Dispose();
            // Closing after the adapter is disposed returns the connection. The DataSet keeps its
            // rows, because once Fill returns it no longer depends on the connection.
            data.p_con.Close();
            return ds;
        }
        public DataSet Zongzhangmu(string yuan)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Dianneizhangmu_Zongzhangmu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@yuan", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@yuan"].Value = yuan;
            da.Fill(ds, "t_fendian_zhangdan");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Calls the procedure ending in 3 with no parameters, so any filtering is left entirely to
        /// the procedure. The result still uses the t_fendian_zhangdan table name.
        /// </summary>
        public DataSet Zongzhangmu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Dianneizhangmu_Zongzhangmu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;          
            da.Fill(ds, "t_fendian_zhangdan");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        #endregion
        #region 起走账目-票单
        /// <summary>
        /// Same connection, fill and close steps as above, against L_Piaodan_ZhangMu1 with two
        /// string bounds. Rows arrive in a table named t_quzou_yiwu. GetMoney_Zhangmu,
        /// GetChuzhika_ZhangMu, GetYouhuika_ZhangMu and GetWeifukuan_ZhangMu use the same name, but
        /// each call builds its own DataSet, so the shared name causes no overlap.
        /// </summary>
        public DataSet GetPiaodan_ZhangMu(string date1, string date2)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Piaodan_ZhangMu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        /// <summary>
        /// Sends date1 alone to L_Piaodan_ZhangMu2. What a single date means is decided by that
        /// procedure, not here.
        /// </summary>
        public DataSet GetPiaodan_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Piaodan_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless call to L_Piaodan_ZhangMu3. It fills the same t_quzou_yiwu table, so
        /// callers can read all three overloads the same way.
        /// </summary>
        public DataSet GetPiaodan_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Piaodan_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;     
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //票单明细
        public SqlDataReader ZhangmuPiaodan_mingxi(string date1, string date2)
        {
            // Detail listings use DataBase instead of local_class. Each MakeInParam entry carries
            // a name, the VarChar type, size 50 and the value. The array is then passed to RunProc
            // together with the procedure name.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                                     db.MakeInParam("@date2",SqlDbType.VarChar,50,date2)
                                 };
            // RunProc returns the reader through its out parameter. This method adds nothing to
            // the reader and reads no rows from it.
            db.RunProc("L_Piaodan_ZhangMuTongji1", para, out dr);
            // The reader is returned as RunProc left it, and nothing in this class closes it. The
            // caller owns it: it reads the rows and then closes or disposes the reader.
            return dr;
        }
        //票单明细
        public SqlDataReader ZhangmuPiaodan_mingxi(string date1)
        {
            // Single-date detail listing. The array holds only the @date1 entry, and the call goes
            // to L_Piaodan_ZhangMuTongji2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_Piaodan_ZhangMuTongji2", para, out dr);
            return dr;
        }
        //票单明细
        public SqlDataReader ZhangmuPiaodan_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No parameter array here. The RunProc overload taking just a name and the out reader
            // is used, so the procedure runs without arguments.
            db.RunProc("L_Piaodan_ZhangMuTongji3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-金额
        /// <summary>
        /// Two-string summary through L_Money_ZhangMu1. It follows the same steps and table name as
        /// GetPiaodan_ZhangMu, so code reading either result uses the same table key.
        /// </summary>
        public DataSet GetMoney_Zhangmu(string date1, string date2)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Money_ZhangMu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        public DataSet GetMoney_Zhangmu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Money_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant against L_Money_ZhangMu3, filling t_quzou_yiwu as well.
        /// </summary>
        public DataSet GetMoney_Zhangmu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Money_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;            
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //金额
        public SqlDataReader DianmeiMoney_mingxi(string date1, string date2)
        {
            // Detail reader for L_DianneiMoney_Mingxi1 with both bounds. As with every reader
            // method here, the returned reader stays open until the caller closes it.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                                     db.MakeInParam("@date2",SqlDbType.VarChar,50,date2)
                                 };
            db.RunProc("L_DianneiMoney_Mingxi1", para, out dr);
            return dr;
        }
        //金额
        public SqlDataReader DianmeiMoney_mingxi(string date1)
        {
            // One-date detail reader, passing only @date1 to L_DianneiMoney_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiMoney_Mingxi2", para, out dr);
            return dr;
        }
        //金额
        public SqlDataReader DianmeiMoney_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // Runs L_DianneiMoney_Mingxi3 through the RunProc overload that takes no parameter
            // array.
            db.RunProc("L_DianneiMoney_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-会费
        /// <summary>
        /// Fills from L_Houfu_ZhangdMu2 with one date. The rows land in a table named
        /// t_xiaofei_jilu rather than t_quzou_yiwu, so callers must look the result up under this
        /// name.
        /// </summary>
        public DataSet GetHoufu_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Houfu_ZhangdMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Houfu_ZhangdMu3, same t_xiaofei_jilu table name.
        /// </summary>
        public DataSet GetHoufu_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Houfu_ZhangdMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;           
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //会费
        public SqlDataReader DianneiHoufu_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiHoufu_Mingxi2. The caller must close the
            // returned reader.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiHoufu_Mingxi2", para, out dr);
            return dr;
        }
        //会费
        public SqlDataReader DianneiHoufu_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // Runs L_DianneiHoufu_Mingxi3 with no arguments and returns its reader unread.
            db.RunProc("L_DianneiHoufu_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-储值卡
        /// <summary>
        /// Two-string summary from L_Chuzhika_ZhangMu1 into t_quzou_yiwu, with the same open, fill
        /// and close order as the other DataSet methods.
        /// </summary>
        public DataSet GetChuzhika_ZhangMu(string date1, string date2)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Chuzhika_ZhangMu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_quzou_yiwu"); 
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        public DataSet GetChuzhika_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Chuzhika_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Chuzhika_ZhangMu3.
        /// </summary>
        public DataSet GetChuzhika_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Chuzhika_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //储值卡
        public SqlDataReader DianneiChuzhika_mingxi(string date1,string date2)
        {
            // Two-string detail reader. The two MakeInParam entries are matched to the procedure's
            // parameters by name, so their order in the array does not matter to SqlClient.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                                     db.MakeInParam("@date2",SqlDbType.VarChar,50,date2)
                                 };
            db.RunProc("L_DianneiChuzhika_Mingxi1", para, out dr);
            return dr;
        }
        //储值卡
        public SqlDataReader DianneiChuzhika_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiChuzhika_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiChuzhika_Mingxi2", para, out dr);
            return dr;
        }
        //储值卡
        public SqlDataReader DianneiChuzhika_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiChuzhika_Mingxi3.
            db.RunProc("L_DianneiChuzhika_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-优惠卡
        /// <summary>
        /// Two-string summary from L_Youhuika_ZhangMu1, filling the shared t_quzou_yiwu table name.
        /// </summary>
        public DataSet GetYouhuika_ZhangMu(string date1, string date2)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Youhuika_ZhangMu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// One-string variant for L_Youhuika_ZhangMu2.
        /// </summary>
        public DataSet GetYouhuika_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Youhuika_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Youhuika_ZhangMu3.
        /// </summary>
        public DataSet GetYouhuika_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Youhuika_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //优惠卡
        public SqlDataReader DianneiYouhuika_mingxi(string date1,string date2)
        {
            // Two-string detail reader for L_DianneiYouhuika_Mingxi1. The reader comes back open
            // and must be closed by the caller.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                                     db.MakeInParam("@date2",SqlDbType.VarChar,50,date2)
                                 };
            db.RunProc("L_DianneiYouhuika_Mingxi1", para, out dr);
            return dr;
        }
        //优惠卡
        public SqlDataReader DianneiYouhuika_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiYouhuika_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiYouhuika_Mingxi2", para, out dr);
            return dr;
        }
        //优惠卡
        public SqlDataReader DianneiYouhuika_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiYouhuika_Mingxi3.
            db.RunProc("L_DianneiYouhuika_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-未付款
        /// <summary>
        /// Two-string summary from L_WeiFukuan_ZhangMu1 into t_quzou_yiwu. Only the procedure name
        /// differs from the other summaries in this table family.
        /// </summary>
        public DataSet GetWeifukuan_ZhangMu(string date1, string date2)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_WeiFukuan_ZhangMu1", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// One-string variant for L_WeiFukuan_ZhangMu2.
        /// </summary>
        public DataSet GetWeifukuan_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_WeiFukuan_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_WeiFukuan_ZhangMu3.
        /// </summary>
        public DataSet GetWeifukuan_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_WeiFukuan_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_quzou_yiwu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //未付款
        public SqlDataReader DianneiWeifukuan_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiWeiFukuan_Mingxi2. This group's readers take
            // either one date or none.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiWeiFukuan_Mingxi2", para, out dr);
            return dr;
        }
        //未付款
        public SqlDataReader DianneiWeifukuan_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiWeiFukuan_Mingxi3.
            db.RunProc("L_DianneiWeiFukuan_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-办卡
        /// <summary>
        /// Fills a table named v_huiyuan_faka. GetBuka_ZhangMu uses the same name, so a caller
        /// switching between the two keeps the same lookup key.
        /// </summary>
        public DataSet GetBanka_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Banka_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Banka_ZhangMu3, same v_huiyuan_faka table.
        /// </summary>
        public DataSet GetBanka_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Banka_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //办卡
        public SqlDataReader Banka_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiBanka_Mingxi2. Unlike the other reader methods,
            // it has no Dian prefix in its own name.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiBanka_Mingxi2", para, out dr);
            return dr;
        }
        //办卡
        public SqlDataReader Banka_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiBanka_Mingxi3.
            db.RunProc("L_DianneiBanka_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region 起走账目-补卡
        /// <summary>
        /// One-string summary from L_Buka_ZhangMu2, filling v_huiyuan_faka like the
        /// GetBanka_ZhangMu methods.
        /// </summary>
        public DataSet GetBuka_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Buka_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Buka_ZhangMu3.
        /// </summary>
        public DataSet GetBuka_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Buka_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;         
            da.Fill(ds, "v_huiyuan_faka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //补卡
        public SqlDataReader DianneiBuka_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiBuka_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiBuka_Mingxi2", para, out dr);
            return dr;
        }
        //补卡
        public SqlDataReader DianneiBuka_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiBuka_Mingxi3.
            db.RunProc("L_DianneiBuka_Mingxi3",  out dr);
            return dr;
        }
        #endregion
        #region  起走账目-续卡
        /// <summary>
        /// One-string summary from L_Xuka_ZhangMu2. Its table is named t_xuka, a name no other
        /// method here uses.
        /// </summary>
        public DataSet GetXuka_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xuka_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_xuka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Xuka_ZhangMu3, also filling t_xuka.
        /// </summary>
        public DataSet GetXuka_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xuka_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;         
            da.Fill(ds, "t_xuka");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //续卡
        public SqlDataReader DianneiXuka_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiXuka_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiXuka_Mingxi2", para, out dr);
            return dr;
        }
        //续卡
        public SqlDataReader DianneiXuka_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiXuka_Mingxi3.
            db.RunProc("L_DianneiXuka_Mingxi3",  out dr);
            return dr;
        }
        #endregion
		#region 起走账目-退款
        /// <summary>
        /// The table here is v_xiaofei_jilu, one prefix letter away from the t_xiaofei_jilu used by
        /// the GetHoufu_ZhangMu and GetXiyijuan_ZhangMu methods. Asking this DataSet's Tables
        /// collection for t_xiaofei_jilu returns null.
        /// </summary>
        public DataSet GetTuikuan_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Tuikuan_Zhangmu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Tuikuan_Zhangmu3, again under v_xiaofei_jilu.
        /// </summary>
        public DataSet GetTuikuan_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Tuikuan_Zhangmu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "v_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //退款
        public SqlDataReader DianneiTuikuan_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiTuikuan_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiTuikuan_Mingxi2", para, out dr);
            return dr;
        }
        //退款
        public SqlDataReader DianneiTuikuan_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiTuikuan_Mingxi3.
            db.RunProc("L_DianneiTuikuan_Mingxi3",  out dr);
            return dr;
        }
        #endregion
		#region 起走账目-洗衣卷
        /// <summary>
        /// One-string summary from L_Xiyijuan_ZhangMu2, filling t_xiaofei_jilu like the
        /// GetHoufu_ZhangMu and GetWaidianka_ZhangMu methods.
        /// </summary>
        public DataSet GetXiyijuan_ZhangMu(string date1)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xiyijuan_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Parameterless variant for L_Xiyijuan_ZhangMu3.
        /// </summary>
        public DataSet GetXiyijuan_ZhangMu()
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Xiyijuan_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //洗衣卷
        public SqlDataReader DianneiXiyijuan_mingxi(string date1)
        {
            // One-date detail reader for L_DianneiXiyijuan_Mingxi2.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1)
                                 };
            db.RunProc("L_DianneiXiyijuan_Mingxi2", para, out dr);
            return dr;
        }
        //洗衣卷
        public SqlDataReader DianneiXiyijuan_mingxi()
        {
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            // No-argument detail reader for L_DianneiXiyijuan_Mingxi3.
            db.RunProc("L_DianneiXiyijuan_Mingxi3",  out dr);
            return dr;
        }
        #endregion
		#region 起走账目-外店卡
        public DataSet GetWaidianka_ZhangMu(string date1,string dian)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Waidianka_ZhangMu2", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }

        public DataSet GetWaidianka_ZhangMu(string dian)
        {
            local_class data = new local_class();
            data.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Waidianka_ZhangMu3", data.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@dian", SqlDbType.VarChar, 50);

            // Only @dian is bound here. No date reaches L_Waidianka_ZhangMu3, so any date limit
            // comes from the procedure itself.
            da.SelectCommand.Parameters["@dian"].Value = dian;
            da.Fill(ds, "t_xiaofei_jilu");
            da.Dispose();
            data.p_con.Close();
            return ds;
        }
        //外店卡
        public SqlDataReader DianneiWaidianka_mingxi(string date1,string dian)
        {
            // Reader counterpart of the two-string summary, sending @date1 and @dian to
            // L_DianneiWaidianka_Mingxi2. The caller closes the reader.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                     db.MakeInParam("@date1",SqlDbType.VarChar,50,date1),
                                     db.MakeInParam("@dian",SqlDbType.VarChar,50,dian)
                                 };
            db.RunProc("L_DianneiWaidianka_Mingxi2", para, out dr);
            return dr;
        }
        //外店卡
        public SqlDataReader DianneiWaidianka_mingxi(string dian)
        {
            // Reader for dian alone. Unlike the other no-date readers, it still passes an array,
            // holding the single @dian entry.
            DataBase db = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] para ={
                                 
                                     db.MakeInParam("@dian",SqlDbType.VarChar,50,dian)
                                 };
            // Calls L_DianneiWaidianka_Mingxi3 with the one-entry array and returns the reader
            // unread.
            db.RunProc("L_DianneiWaidianka_Mingxi3", para, out dr);
            return dr;
        }
        #endregion
    }
}
