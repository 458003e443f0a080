/*
 * Reports over a date range come from stored procedures. Three instance methods each open a
 * connection from local_class, pass both dates as VarChar(50) parameters and fill a DataSet table
 * named "v_xiaofei_jilu". The static tongji instead goes through the DataBase helper and hands
 * back a reader. The dates travel as strings, so their format is whatever the procedures accept.
 */
using System.Data;
using System.Data.SqlClient;

namespace launder.launder_class
{
    public class YewuTongji
    {
        public YewuTongji( )
	{}

        #region 优惠卡
        public DataSet youhuika_tongji(string date1, string date2)
        {
            local_class f_class = new local_class();

            // Because the connection is already open when Fill runs, Fill leaves it open
            // afterwards, which is why Close is called explicitly before returning.
            f_class.p_con.Open();     
                     
            DataSet f_ds = new DataSet();
            SqlDataAdapter f_da = new SqlDataAdapter("L_youhuika_Tongji", f_class.p_con);
            f_da.SelectCommand.CommandType = CommandType.StoredProcedure;
            f_da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters["@date1"].Value = date1;
            f_da.SelectCommand.Parameters["@date2"].Value = date2;
            // The table name is the same in all three adapter-based methods, so callers read
            // results under "v_xiaofei_jilu" whichever procedure ran.
            f_da.Fill(f_ds, "v_xiaofei_jilu");
            f_da.Dispose();
            f_class.p_con.Close();
            return f_ds;
        }
        #endregion

        #region 储蓄卡
        public DataSet chuxuka_tongji(string date1, string date2)
        {
            local_class f_class = new local_class();

            f_class.p_con.Open();

            DataSet f_ds = new DataSet();
            // Same sequence as youhuika_tongji; only the stored procedure name differs.
            SqlDataAdapter f_da = new SqlDataAdapter("L_chuxuka_Tongji", f_class.p_con);
            f_da.SelectCommand.CommandType = CommandType.StoredProcedure;
            f_da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters["@date1"].Value = date1;
            f_da.SelectCommand.Parameters["@date2"].Value = date2;
            f_da.Fill(f_ds, "v_xiaofei_jilu");
            f_da.Dispose();
            f_class.p_con.Close();
            return f_ds;
        }
        #endregion

        #region 后付费
        public DataSet houfu_tongji(string date1, string date2)
        {
            local_class f_class = new local_class();

            f_class.p_con.Open();

            DataSet f_ds = new DataSet();
            // Same sequence again, with a different stored procedure name.
            SqlDataAdapter f_da = new SqlDataAdapter("L_houfu_Tongji", f_class.p_con);
            f_da.SelectCommand.CommandType = CommandType.StoredProcedure;
            f_da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            f_da.SelectCommand.Parameters["@date1"].Value = date1;
            f_da.SelectCommand.Parameters["@date2"].Value = date2;
            f_da.Fill(f_ds, "v_xiaofei_jilu");
            f_da.Dispose();
            f_class.p_con.Close();
            return f_ds;
        }
        #endregion

        #region 统计洗衣次数
        public static SqlDataReader tongji(string date1, string date2)
        {
            DataBase f_class = new DataBase();
            SqlDataReader myReader = null;
            // MakeInParam builds each input parameter with the same VarChar(50) typing the
            // adapter-based methods use.
            System.Data.SqlClient.SqlParameter[] f_pa = {f_class.MakeInParam("@date1", SqlDbType.VarChar,50, date1),
                                                            f_class.MakeInParam("@date2", SqlDbType.VarChar,50, date2)};
            f_class.RunProc("L_Nummber_Tongji", f_pa, out myReader);
            // The reader produced by RunProc is returned as is, so reading and closing it is left
            // to the caller.
            return myReader;
        }
     
        #endregion
    }
}
