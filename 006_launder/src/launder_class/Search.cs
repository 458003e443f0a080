/*
 * Calls SQL Server stored procedures. Each method makes a new local_class, opens its p_con
 * connection, runs one procedure through a SqlDataAdapter and returns the filled DataSet. The
 * parameterless searches and the year/month statistics all fill a table named v_xiaofei_jilu, so
 * callers read the results under that name whichever procedure ran. S_Tongpiaodan fills
 * t_shouyi_kaidan instead. GetNummber goes through DataBase.RunProc and returns a SqlDataReader
 * rather than a DataSet, and no call keeps any state on the Search instance.
 */
using System.Data;
using System.Data.SqlClient;
namespace launder.launder_class
{
    public class Search
    {
        public Search()
        {
        }
        /// <summary>
        /// Runs L_GetSearch_weixiwan with no parameters; GetSearch_yixiwan and GetSearch_zidingyi
        /// below follow the same steps with their own procedure names.
        /// </summary>
        public DataSet GetSearch_weixiwan()
        {
            local_class lc = new local_class();
            // Fill leaves a connection that was already open still open, so because the connection
            // is opened here, the Close after Fill is what releases it.
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_GetSearch_weixiwan", lc.p_con);
            // Without the StoredProcedure type, the adapter would send the name as plain SQL text
            // rather than as a procedure call.
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Results go into a DataTable named v_xiaofei_jilu, and any further result sets from
            // the procedure are added as v_xiaofei_jilu1, v_xiaofei_jilu2 and so on.
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet GetSearch_yixiwan()
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_GetSearch_yixiwan", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet GetSearch_zidingyi()
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_GetSearch_zidingyi", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Runs L_TongJI_puxi for one year and month; TongJi_jingxi, TongJi_dantang, TongJi_ranse,
        /// TongJi_piyi and TongJi_zhibu repeat these steps with only the procedure name changed.
        /// </summary>
        public DataSet TongJi_puxi(string year, string month)
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_puxi", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Both parameters are VarChar of size 50, so a longer string is cut to 50 characters
            // when it is sent.
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            // Year and month are passed as the caller's strings with no parsing or range check
            // here, so their format is whatever the procedure itself accepts.
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet S_Tongpiaodan(string piaodanhao, string tiaomahao)
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("S_sjtongpiaodan", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@date1"].Value = piaodanhao;
            sqlda.SelectCommand.Parameters["@date2"].Value = tiaomahao;
            // Unlike the other queries, the result table here is named t_shouyi_kaidan, and
            // callers must look it up under that name.
            sqlda.Fill(ds, "t_shouyi_kaidan");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet TongJi_jingxi(string year, string month)//洗涤
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_jingxi", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet TongJi_dantang(string year, string month)
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_dantang", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }

        public DataSet TongJi_ranse(string year, string month)//染色
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_ranse", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }
        public DataSet TongJi_piyi(string year, string month)//皮衣
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_piyi", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }

        public DataSet TongJi_zhibu(string year, string month)//制补
        {
            local_class lc = new local_class();
            lc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter sqlda = new SqlDataAdapter("L_TongJI_zhibu", lc.p_con);
            sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;
            sqlda.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            sqlda.SelectCommand.Parameters["@year"].Value = year;
            sqlda.SelectCommand.Parameters["@month"].Value = month;
            sqlda.Fill(ds, "v_xiaofei_jilu");
            sqlda.Dispose();
            lc.p_con.Close();
            return ds;
        }

        /// <summary>
        /// Builds the two input parameters with DB.MakeInParam and runs L_TongJI through
        /// DB.RunProc, which hands back a SqlDataReader through its out argument.
        /// </summary>
        public SqlDataReader GetNummber(string year,string month)
        { 
            DataBase DB=new DataBase ();
            SqlDataReader sqldr = null;
            SqlParameter[] op1 = { 
            DB.MakeInParam("@year",SqlDbType.VarChar,50,year),
            DB.MakeInParam("@month",SqlDbType.VarChar,50,month),
       };
            // The reader is returned unread, and nothing here closes it, so the caller reads it
            // and is left to close it.
            DB.RunProc("L_TongJI", op1, out sqldr);
            return sqldr;
        }

    }
}
