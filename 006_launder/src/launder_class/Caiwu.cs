/*
 * Runs the finance entries and reports against SQL Server, one stored procedure per public method;
 * convert is the only method that works things out locally. Most methods build a SqlParameter
 * array with DataBase.MakeInParam and MakeOutParam and pass it to DataBase.RunProc. The
 * report-building methods send a single year string and return nothing, while the total methods
 * add one output parameter and return its text. The show methods skip DataBase, open the
 * connection held by a local_class themselves, and fill one named table in a new DataSet. No state
 * is shared between calls, since every method creates its own DataBase or local_class object, and
 * the class itself enforces no call order.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using launder.launder_class;
namespace launder.launder_class
{
    /// <summary>
    /// Thin wrappers over the finance stored procedures. Write and step methods log errors and go
    /// on, except the sale entry methods, which log and then rethrow. Total methods log and then
    /// rethrow, and show methods let Fill errors pass up unlogged.
    /// </summary>
    public class Caiwu
    {
        /// <summary>
        /// The class declares no fields, so an instance carries nothing from one call to the next
        /// and a new instance behaves like a reused one; the static methods need no instance at
        /// all.
        /// </summary>
        public Caiwu()
        { }
        /// <summary>
        /// Sends one year to L_shengchanchengben_qitashouru and reads nothing back. Because the
        /// year travels as text, the caller decides its format and nothing here checks it.
        /// </summary>
        public void shengchanchengben_qitashouru(string year)
        {
            // A new DataBase helper is created on each call and lives only in this local, so no
            // command or parameter object is shared with any other method in the class.
            DataBase Db = new DataBase();
            // The parameter array is built before the try block, so an exception thrown while
            // making it is not caught and logged below.
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@year",SqlDbType.VarChar,50,year) };
            try
            {
                Db.RunProc("L_shengchanchengben_qitashouru", ParamArray1);
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, so the log
                // holds the full failure. The method then returns normally.
                Error.error(ex.ToString());
                
            }
        }
        //小写变大写函数
        public string[] convert(string data) 
        {
            // Null and empty input both become "0", which then lands in slot 9 with every other
            // slot left empty. The test for "" comes first, but comparing a null string to "" with
            // == gives false rather than an error, so null still reaches the second test.
            if (data == "" || data == null)
            {
                data = "0";
            }
            // i is the position of the first decimal point, or -1 when there is none. A value of
            // -1 sends the input down the whole-number branch and leaves both fraction slots
            // empty.
            int i = data.IndexOf(".");
            // The 12 slots form a fixed grid. Indexes 0 to 9 hold the integer part right-aligned,
            // so its last digit always lands in slot 9, and slots 10 and 11 hold the first and
            // second digits after the point.
            string [] n=new string[12];
            // Every slot starts as "" so that unused positions come back as empty strings rather
            // than null, and callers can print or concatenate them without null checks.
            for (int m = 0; m < 12; m++)
            {
                n[m] = "";
            }
            // j is the full length, including any point and fraction digits. The whole-number
            // branch uses it to place digits, and the fraction branch uses it to count the
            // characters after the point.
            int j = data.Length;
            if (i == -1)
            {
                // Each character goes to slot 10 - k while k counts down from the length. For
                // "123", j is 3: k=3 puts "1" in slot 7, k=2 puts "2" in slot 8, and k=1 puts "3"
                // in slot 9. A whole number longer than 10 characters makes 10 - k negative, and
                // the array access throws IndexOutOfRangeException.
                for (int k = j; k > 0; k--)
                {
                    n[10 - k]= data.Substring(j - k, 1);
                }
            }
            if (i != -1)
            {
                // The integer part before the point is placed the same way as a whole number. For
                // "45.6", a is "45", so "4" goes to slot 8 and "5" to slot 9. An input that starts
                // with the point, such as ".5", gives an empty a and leaves slots 0 to 9 empty.
                string a = data.Substring(0, i);
                for (int k = a.Length; k > 0; k--)
                {
                    n[10 - k] = a.Substring(a.Length - k, 1);
                }
                // j - a.Length counts the point plus the fraction characters, so 3 or more means
                // at least two fraction digits. For "45.678", 6 - 2 = 4, so slots 10 and 11 get
                // "6" and "7", and the "8" is dropped without rounding.
                if (j - a.Length >= 3)
                {
                    string b = data.Substring(i + 1, 2);
                    n[10 ] = b.Substring(0, 1);
                    n[11 ] = b.Substring(1, 1);
                }
                else
                {
                    // This branch covers exactly one fraction digit. For "45.6", 4 - 2 = 2, so "6"
                    // goes to slot 10 and slot 11 stays empty. If the point is the last character,
                    // as in "45.", Substring(i + 1, 1) runs past the end and throws
                    // ArgumentOutOfRangeException.
                    string c = data.Substring(i + 1, 1);
                    n[10 ] = c.Substring(0, 1);
                }
       
            }
            // Characters are copied as they are, with no check that they are digits. A sign or a
            // thousands separator in the input therefore takes a slot of its own, and only the
            // first point affects the layout.
            return n;
        }
        
        


        //每日支出(更新支出流水账明细数据)
        public static void GetMingxidate(DateTime date)
        {
            // Static, so forms can call it without an instance. It runs L_GetMingxidate for one
            // day and is the only method here that sends a real DateTime (size 8) rather than a
            // date written as text.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                          Db.MakeInParam("@date",SqlDbType.DateTime,8,date),
                                 };
            try
            {
                Db.RunProc("L_GetMingxidate", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }
        //查看明细表的总钱数
        public static string GetMoney()
        {
            DataBase Db = new DataBase();
            string str;
            // The only parameter is an output. L_GetMingxiMoney gets no input, so the total it
            // returns does not depend on anything the caller passes.
            SqlParameter[] ParamArray1 = { Db.MakeOutParam("@value", SqlDbType.VarChar, 50),
                                 };
            try
            {
                Db.RunProc("L_GetMingxiMoney", ParamArray1);
                // The output is read by its position, 0, after RunProc returns, so any entry added
                // in front of it in the array means this index must change too. A DBNull output
                // turns into "" through ToString, and the next test maps that to null.
                str = ParamArray1[0].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // The caught exception becomes the inner exception, so callers can still reach the
                // database error behind the fixed message.
                throw new Exception("查询信息出错!", ex);
            }
        }
        //通过一个值得出另一个值得函数
        public static string fieldvalue(string table, string code)
        {
            DataBase Db = new DataBase();
            string str;
            // table and code both go to L_GetTableValue as plain 50-character text values, and the
            // result comes back in the third entry. How the two are used for the lookup is decided
            // inside the procedure.
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@table", SqlDbType.VarChar, 50, table),
                                           Db.MakeInParam("@code", SqlDbType.VarChar, 50, code),
                                          Db.MakeOutParam("@value", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_GetTableValue", ParamArray1);
                // Index 2 is the output's place in the array. The test is written as "not empty"
                // rather than "empty", but the outcome matches the other total methods: non-empty
                // text is returned and empty text becomes null.
                str = ParamArray1[2].Value.ToString();
                if (str != string.Empty)
                    return str;
                else
                    return null;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
             throw new Exception("查询信息出错！",ex);
            }
        }
        //日常支出查询
        public DataSet richangzhichu_show(String year,String month)
        {
            // local_class supplies the connection through p_con. Each call builds its own
            // local_class, so the connection opened here belongs only to this call.
            local_class dc = new local_class();
            // The connection is opened explicitly before Fill. SqlDataAdapter.Fill leaves an
            // already open connection open, which is why Close is called after Fill.
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Richangzhichu_show", dc.p_con);
            // Setting StoredProcedure makes the string given to the adapter count as a procedure
            // name rather than SQL text, and the arguments bind by their names.
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Each parameter is added with a type and size first and given its value afterwards
            // through its name. The names must match the ones the procedure declares.
            da.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@year"].Value =year;
            da.SelectCommand.Parameters["@month"].Value =month;
            // Rows land in a DataTable named "t_richangzhichu_show" inside the returned DataSet.
            // Any caller that looks the table up by name depends on this exact string.
            da.Fill(ds, "t_richangzhichu_show");
            // Disposing the adapter does not empty the DataSet, because the filled rows are
            // already held in memory.
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }

        //统计日常支出总钱数
        public static string richangzhichu_totle(string bigint,string year,string month)
        {
            // Static like GetMoney. It sends year, month and bigint as text and returns the
            // procedure's single output.
            DataBase Db = new DataBase();
            string str;
            // The array order differs from the argument order: bigint comes first in the method's
            // signature but third here, after year and month. That puts the output at index 3,
            // which the read below relies on.
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@year", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@month", SqlDbType.VarChar, 50, month), 
                                           Db.MakeInParam("@bigint", SqlDbType.VarChar, 50, bigint),
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Richangzhichu_show_totle", ParamArray1);
                // Index 3 points at @out; an empty result, including one from DBNull, is returned
                // as null.
                str = ParamArray1[3].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("查询信息出错!", ex);
            }
        }

        //意外陪偿支出查询
        public DataSet yiwupeichang_show(String year, String month)
        {
            // Same open, fill and close sequence as richangzhichu_show, but the year argument
            // binds to @date1 and month to @date2, and the rows go into the table
            // "t_yiwupeichang".
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Yiwupeichang_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_yiwupeichang");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        public string yiwupeichang_totle(string date1,string date2)
        {
            // Takes the same @date1 and @date2 values that yiwupeichang_show sends, but returns
            // one text total instead of rows.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, date2), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Yiwupeichang_totle", ParamArray1);
                // @out is the third entry, so its value is read at index 2.
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //查询工资支出
        public DataSet gongzi_show(String year, String month)
        {
            // Binds year to @year and month to @month and fills the table "t_gongzi"; the
            // connection is closed after the adapter is disposed.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gongzi_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@year", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@month", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@year"].Value = year;
            da.SelectCommand.Parameters["@month"].Value = month;
            da.Fill(ds, "t_gongzi");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string gongzi_totle(string year, string month)
        {
            // Sends year and month by the names @year and @month and returns the output of
            // L_Gongzi_totle as text, or null when it is empty.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@year", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@month", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gongzi_totle", ParamArray1);
                // The output sits after the two inputs, at index 2.
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //设备支出查询函数
        public DataSet shebei_show(String year, String month)
        {
            // The year and month arguments bind to @date1 and @date2 here, not @year and @month,
            // and the rows go into "t_shebei".
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Shebei_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_shebei");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string shebei_totle(string year, string month)
        {
            // The year and month arguments are sent as @date1 and @date2, matching the names
            // shebei_show uses for the same procedure family.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Shebei_totle", ParamArray1);
                // Index 2 is @out, after the two date inputs.
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //设备维护开支函数
        public DataSet shebeiweixiu_show(String year, String month)
        {
            // Fills "t_shebei_weixiu" from L_Shebeiweixiu_show, binding year to @date1 and month
            // to @date2.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Shebeiweixiu_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_shebei_weixiu");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string shebeiweixiu_totle(string year, string month)
        {
            // Returns the output of L_Shebeiweixiu_totle, taking year and month in the same @date1
            // and @date2 slots as the matching show method.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Shebeiweixiu_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
       //设备损耗开支函数
        public DataSet shebeisunhuai_show(String year, String month)
        {
            // Fills "t_shebei_sunhuai" from L_Shebeisunhuai_show. Note that the method name and
            // the procedure name both spell it "sunhuai".
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Shebeisunhuai_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_shebei_sunhuai");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string shebeisunhuai_totle(string year, string month)
        {
            // Sends year and month as @date1 and @date2 and returns the procedure's output text;
            // an empty output becomes null.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Shebeisunhuai_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }



        //设备卖出录入
        public void shebeimaichu_luru(String date, String name, String nummber, String yuanyin, String danwei, String money, String people, String code)
        {
            // All eight values, money and the number included, go to the procedure as 50-character
            // text. Any check that they are numeric or valid dates is left to the database.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date),
                                          Db.MakeInParam("@name",SqlDbType.VarChar,50,name),
                                          Db.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                                          Db.MakeInParam("@yuanyin",SqlDbType.VarChar,50,yuanyin),
                                          Db.MakeInParam("@danwei",SqlDbType.VarChar,50,danwei),
                                          Db.MakeInParam("@money",SqlDbType.VarChar,50,money),
                                          Db.MakeInParam("@people",SqlDbType.VarChar,50,people),
                                          Db.MakeInParam("@code",SqlDbType.VarChar,50,code)
                                 };
            try
            {
                Db.RunProc("L_shebeimaichu_luru", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // A bare throw rethrows the same exception object with its original stack trace,
                // so the caller gets the real database error rather than a wrapper.
                throw;
            }
        }
        //设备卖出修改
        public void shebeimaichu_edit(String date, String name, String nummber, String yuanyin,String part,String money, String people,String renummber, String id, String code)
        {
            // Ten text values go to L_shebeimaichu_edit. The part argument binds to the parameter
            // @buypart, and renummber and id are passed alongside the new values.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date),
                                          Db.MakeInParam("@name",SqlDbType.VarChar,50,name),
                                          Db.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                                          Db.MakeInParam("@yuanyin",SqlDbType.VarChar,50,yuanyin),
                                          Db.MakeInParam("@buypart",SqlDbType.VarChar,50,part),
                                          Db.MakeInParam("@money",SqlDbType.VarChar,50,money),
                                          Db.MakeInParam("@people",SqlDbType.VarChar,50,people),
                                          Db.MakeInParam("@renummber",SqlDbType.VarChar,50,renummber),
                                          Db.MakeInParam("@id",SqlDbType.VarChar,50,id),
                                          Db.MakeInParam("@code",SqlDbType.VarChar,50,code)
                                 };
            try
            {
                // Unlike shebeimaichu_luru, this method catches without rethrowing, so it returns
                // normally whether or not the procedure succeeded.
                Db.RunProc("L_shebeimaichu_edit", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }

        //设备卖出查询函数
        public DataSet shebeimaichu_show(String year, String month)
        {
            // Fills "t_shebei_maichu" from L_Shebeimaichu_show, with year as @date1 and month as
            // @date2.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Shebeimaichu_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_shebei_maichu");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string shebeimaichu_totle(string year, string month)
        {
            // Returns the output of L_Shebeimaichu_totle as text. Its arguments use the same
            // @date1 and @date2 binding as shebeimaichu_show.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Shebeimaichu_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //修改设备现价
        public void shebeixianzhimoney(String buydate,String zhelv, String id, String buymoney,String date, String money, String nummber,String nownummber)
        {
            // Eight text values go to L_ShebeiNowMoney_show through RunProc. The method reads
            // nothing back, so any rows that procedure selects are not passed to the caller.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          Db.MakeInParam("@buydate",SqlDbType.VarChar,50,buydate),
                                          Db.MakeInParam("@zhelv", SqlDbType.VarChar, 50, zhelv),
                                          Db.MakeInParam("@id",SqlDbType.VarChar,50,id),
                                          Db.MakeInParam("@buymoney",SqlDbType.VarChar,50,buymoney),
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date),
                                          Db.MakeInParam("@money",SqlDbType.VarChar,50,money),
                                          Db.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                                          Db.MakeInParam("@nownummber",SqlDbType.VarChar,50,nownummber)
                                 };
            try
            {
                Db.RunProc("L_ShebeiNowMoney_show", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }
        public string shebeixianzhimoney_totle(string date)
        {
            // Takes one date and returns the output of L_ShebeiNowMoney_totle.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date", SqlDbType.VarChar, 50, date),
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_ShebeiNowMoney_totle", ParamArray1);
                // Only the date comes before @out, so the output is at index 1.
                str = ParamArray1[1].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //查询固定资产
        public DataSet gudingzichan_show(String date1,String date2)
        {
            // Fills "t_gudingzichan" for the range given by date1 and date2. Here the argument
            // names match the parameters they bind to.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gudingzichan_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_gudingzichan");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string gudingzichan_totle(string date1, string date2)
        {
            // Returns the output of L_Gudingzichan_totle as text for the same date1 and date2
            // pair, or null when the output is empty.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, date2), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gudingzichan_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //查询固定资金维护情况
        public DataSet gudingzichan_weihu_show(String date1, String date2)
        {
            // Fills "t_gudingzichan_weihu" from L_Gudingzichan_weihu_show for the two dates given.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gudingzichan_weihu_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_gudingzichan_weihu");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string gudingzichan_weihu_totle(string date1, string date2)
        {
            // Sends date1 and date2 and reads @out at index 2. An empty result comes back as null,
            // so callers must handle null as well as a number in text form.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, date2), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gudingzichan_weihu_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        


        //固定资产卖出录入
        public void gudingzichan_sale_luru(String date, String name, String nummber, String yuanyin, String jieshoudanwei, String money, String people, String code,String year,String month)
        {
            // Ten values go to the procedure, with jieshoudanwei bound to @jieshou. Year and month
            // are sent separately from date, so the caller must supply all three.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date),
                                          Db.MakeInParam("@name",SqlDbType.VarChar,50,name),
                                          Db.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                                          Db.MakeInParam("@yuanyin",SqlDbType.VarChar,50,yuanyin),
                                          Db.MakeInParam("@jieshou",SqlDbType.VarChar,50,jieshoudanwei),
                                          Db.MakeInParam("@money",SqlDbType.VarChar,50,money),
                                          Db.MakeInParam("@people",SqlDbType.VarChar,50,people),
                                          Db.MakeInParam("@code",SqlDbType.VarChar,50,code),
                                          Db.MakeInParam("@year",SqlDbType.VarChar,50,year),
                                          Db.MakeInParam("@month",SqlDbType.VarChar,50,month)
                                 };
            try
            {
                Db.RunProc("L_Gudingzichan_sale_luru", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // The error is logged and then rethrown unchanged, keeping its type and stack
                // trace for the caller.
                throw;
            }
        }
        //固定资产卖出修改
        public void gudingzichan_sale_edit(String date, String name, String nummber, String yuanyin, String jieshoudanwei, String money, String people, String id,String lastbunum, String code)
        {
            // Ten values go to L_Gudingzichan_sale_edit. It takes id and lastbunum in addition to
            // the fields the entry method sends, and it has no year or month.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date),
                                          Db.MakeInParam("@name",SqlDbType.VarChar,50,name),
                                          Db.MakeInParam("@nummber",SqlDbType.VarChar,50,nummber),
                                          Db.MakeInParam("@yuanyin",SqlDbType.VarChar,50,yuanyin),
                                          Db.MakeInParam("@jieshou",SqlDbType.VarChar,50,jieshoudanwei),
                                          Db.MakeInParam("@money",SqlDbType.VarChar,50,money),
                                          Db.MakeInParam("@people",SqlDbType.VarChar,50,people),
                                          Db.MakeInParam("@id",SqlDbType.VarChar,50,id),
                                          Db.MakeInParam("@lastbunum",SqlDbType.VarChar,50,lastbunum),
                                          Db.MakeInParam("@code",SqlDbType.VarChar,50,code)
                                 };
            try
            {
                // The catch below logs the error and returns, so a failed edit ends quietly,
                // unlike the rethrowing entry method above.
                Db.RunProc("L_Gudingzichan_sale_edit", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }
        //查询固定资产卖出情况
        public DataSet gudingzichan_sale_show(String date1, String date2)
        {
            // Fills "t_gudingzichan_maichu" from L_Gudingzichan_sale_show for the dates given.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gudingzichan_sale_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_gudingzichan_maichu");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string gudingzichan_sale_totle(string date1, string date2)
        {
            // Returns the output of L_Gudingzichan_sale_totle for date1 and date2, with @out read
            // at index 2.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50,date1),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, date2), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gudingzichan_sale_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        

        //修改固定资产现价
        public void gudingzichan_nowmoney( string nownummber,string id, string buynummber, string buymoney,string dazhe, string date)
        {
            // The array lists @dazhe first, although dazhe is the fifth argument. Each value is
            // attached under its own parameter name, so the order of entries here does not have to
            // follow the signature.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {
                                          
                                          Db.MakeInParam("@dazhe",SqlDbType.VarChar, 50,dazhe),
                                          Db.MakeInParam("@nownummber",SqlDbType.VarChar,50,nownummber),
                                          Db.MakeInParam("@buynummber",SqlDbType.VarChar,50,buynummber),
                                          Db.MakeInParam("@buymoney",SqlDbType.VarChar,50,buymoney),
                                          Db.MakeInParam("@id",SqlDbType.VarChar,50,id),
                                          Db.MakeInParam("@date",SqlDbType.VarChar,50,date)
                                 };
            try
            {
                Db.RunProc("L_Gudingzichan_nowmoney", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
            }
        }
        //显示修改固定资产现价
        public DataSet gudingzichan_nowmoney_show(string date)
        {
            // Sends a single @date and fills a table also named "t_gudingzichan". It does not
            // clash with gudingzichan_show because each call returns its own DataSet.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_gudingzichan_nowmoney_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date"].Value = date;
            da.Fill(ds, "t_gudingzichan");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计
        public string gudingzichan_nowmoney_totle(string date)
        {
            // Reads @out at index 1, after the one date input; an empty result becomes null.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date", SqlDbType.VarChar, 50, date),
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_gudingzichan_nowmoney_totle", ParamArray1);
                str = ParamArray1[1].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // The new exception's message is the whole text of the caught one, with no inner
                // exception, so callers keep the details only as a string and cannot catch by the
                // original type.
                throw new Exception(ex.ToString());
            }
        }

        //工具开支
        public DataSet gongju_show(String year, String month)
        {
            // Fills "t_gongju" from L_Gongju_show, binding year to @date1 and month to @date2.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gongju_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = year;
            da.SelectCommand.Parameters["@date2"].Value = month;
            da.Fill(ds, "t_gongju");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计int传入参数的总钱数
        public string gongju_totle(string year, string month)
        {
            // Returns the output of L_Gongju_totle for the same @date1 and @date2 pair, or null
            // when it is empty.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, year),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, month), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gongju_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //显示剩下余额
        public DataSet gongju_yumoney_show()
        {
            // The only show method wrapped in try, so a failure in Open or Fill is logged and
            // rethrown with the original as its inner exception. The procedure takes no
            // parameters.
            try
            {
        
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_gongju_yumoney", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "t_gongju");
            da.Dispose();
            dc.p_con.Close();
            return ds;
            }
            catch(Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！",ex);
            }
        }
        //统计
        public string gongju_yumoney()
        {
            // Only the output parameter is sent, so L_Gongju_yumoney_totle works without any date
            // from the caller.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = {Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gongju_yumoney_totle", ParamArray1);
                // With no inputs, the output is the first and only entry, at index 0.
                str = ParamArray1[0].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //饰品领取时及灯箱时余额统计
        public DataSet haocai_yumoney_show(String date1, String date2)
        {
            // Fills "t_haocai" from L_Haocai_yumoney for the range given by date1 and date2.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Haocai_yumoney", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.SelectCommand.Parameters.Add("@date1", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters.Add("@date2", SqlDbType.VarChar, 50);
            da.SelectCommand.Parameters["@date1"].Value = date1;
            da.SelectCommand.Parameters["@date2"].Value = date2;
            da.Fill(ds, "t_haocai");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计
        public string haocai_yumoney_totle(string date1, string date2)
        {
            // Returns the output of L_Haocai_yumoney_totle for date1 and date2, with @out at index
            // 2.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                           Db.MakeInParam("@date2", SqlDbType.VarChar, 50, date2), 
                                           Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Haocai_yumoney_totle", ParamArray1);
                str = ParamArray1[2].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //统计
        public string haocai_lingqu_totle()
        {
            // Takes no arguments and returns the single output of L_Haocai_lingqu_totle, read at
            // index 0.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Haocai_lingqu_totle", ParamArray1);
                str = ParamArray1[0].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //个人领用情况
        public DataSet gongju_sunshi_show()
        {
            // No parameters are added; the rows land in a table named "v_gongju_sunshi", which
            // callers must use when reading ds.Tables by name.
            local_class dc = new local_class();
            dc.p_con.Open();
            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter("L_Gongju_sunshi_show", dc.p_con);
            da.SelectCommand.CommandType = CommandType.StoredProcedure;
            da.Fill(ds, "v_gongju_sunshi");
            da.Dispose();
            dc.p_con.Close();
            return ds;
        }
        //统计工具领取情况
        public string Gongju_sunshi_totle()
        {
            // The only method here whose name starts with a capital letter, so calls must use
            // Gongju_sunshi_totle exactly. It returns the single output at index 0.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_Gongju_sunshi_totle", ParamArray1);
                str = ParamArray1[0].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //总支出的分类统计(整理每月各项支出的总和)
        public void zongzhichu_richangzhichu(String year)
        {
            // Sends one year to a procedure spelled L_zongzhichu_richanzhichu, which differs from
            // the method name. The string must match the database's own spelling.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_richanzhichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_yiwupeichang(String year)
        {
            // Runs L_zongzhichu_yiwupeichang for the year given; it returns nothing and reads no
            // output.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_yiwupeichang", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        
        public void zongzhichu_gongzi(String year)
        {
            // Runs L_zongzhichu_gongzi for the year given as text; a failure is logged and the
            // method returns normally.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_gongzi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_haocai(String year)
        {
            // Runs L_zongzhichu_haocai for one year and reads nothing back.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_haocai", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_gongju(String year)
        {
            // Runs L_zongzhichu_gongju for one year and reads nothing back.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_gongju", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_gudingzichan_weihu(String year)
        {
            // Runs L_zongzhichu_gudingzichan_weihu for one year; as with the other methods in this
            // group, the caller gets no result or status.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_gudingzichan_weihu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_shebei(String year)
        {
            // Runs L_zongzhichu_shebei for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_shebei", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_shebei_weixiu(String year)
        {
            // Runs L_zongzhichu_shebei_weixiu for the year given; the method name and the
            // procedure name share the same underscore layout.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_shebei_weixiu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        public void zongzhichu_gudingzichan(String year)
        {
            // Runs L_zongzhichu_gudingzichan for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_gudingzichan", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        //查询总支出
        public string zongzhichu_totlemoney(String year)
        { 
            // Unlike the zongzhichu methods above it, this one reads a value back: @out comes
            // after the year, at index 1.
            DataBase Db = new DataBase();
            string str;
            SqlParameter[] ParamArray1 = { Db.MakeInParam("@year", SqlDbType.VarChar, 50, year),
                                          Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_zongzhichu_totlemoney", ParamArray1);
                str = ParamArray1[1].Value.ToString();
                if (str == string.Empty)
                    return null;
                else
                    return str;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //生产成本计算报表

        //一：算出生产成本的设备折旧
        public void shengchanchengben_shebeizhefei(String year)
        {
            // First of the numbered production-cost steps. Each step sends only the year and
            // returns nothing, so the result stays in the database rather than in this class.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_shebeizhefei", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //二：日常制作费用(统计)
        public void shengchanchengben_richangzhichu(String year)
        {
            // Calls a procedure spelled L_shengchanchengben_richanzhichu, which differs from the
            // method name; renaming either one leaves the other unchanged.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_richanzhichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //三：意外陪偿(统计)
        public void shengchanchengben_yiwupeichang(String year)
        {
            // Runs L_shengchanchengben_yiwupeichang for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_yiwupeichang", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        
        //四：工资支出(统计)
        public void shengchanchengben_gongzi(String year)
        {
            // Runs L_shengchanchengben_gongzi for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_gongzi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //五：固定资产支出(统计)
        public void shengchanchengben_gudingzichanweihu(String year)
        {
            // The method name has no underscore before "weihu", but the procedure it calls is
            // L_shengchanchengben_gudingzichan_weihu.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_gudingzichan_weihu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //六：固定资产折旧
        public void shengchanchengben_guzizhefei(String year)
        {
            // Runs L_shengchanchengben_guzizhefei for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_guzizhefei", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //七：饰品损耗(消耗表)
        public void shengchanchengben_haocaisunhao(String year)
        {
            // The method ends in "haocaisunhao", but the procedure it calls ends in
            // "haocaisunshi".
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_haocaisunshi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //八：工具损耗(消耗表)
        public void shengchanchengben_gongjusunshi(String year)
        {
            // Runs L_shengchanchengben_gongjusunshi for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_gongjusunshi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //九：设备损耗
        public void shengchanchengben_shebeisunshi(String year)
        {
            // Last numbered step; runs L_shengchanchengben_shebeisunshi for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_shebeisunshi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //总结合计
        public string shengchanchengben_tongji()
        {
            // Takes no year; it returns only the single output of L_shengchanchengben_tongji.
            DataBase Db = new DataBase();
            // The starting "" is never returned, because s is either overwritten after RunProc or
            // left unused when the catch rethrows.
            string s = "";
            SqlParameter[] ParamArray1 = {Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_tongji", ParamArray1);
                s = ParamArray1[0].Value.ToString();
                if (s == string.Empty)
                    return null;
                else
                    return s;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }

        //计算利润报表(其他收入,纯利润统计查询)
        public void chunlirun_xiaofeijine(String year)
        {
            // Although named chunlirun, this calls L_shengchanchengben_xiaofeijine, a procedure
            // with the production-cost prefix.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_xiaofeijine", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        
        public void chunlirun_yingyeshoulu(String year)
        {
            // Also calls a procedure with the shengchanchengben prefix,
            // L_shengchanchengben_yingyeshoulu, with the year as its only input.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_shengchanchengben_yingyeshoulu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        public void chunlirun_chunlirun(String year)
        {
            // Runs L_chunlirun_chunlirun for the year given and reads nothing back.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_chunlirun_chunlirun", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }

        //总结合计
        public string chunlirun_tongji()
        {
            // Like shengchanchengben_tongji, it takes no year and returns the single output, read
            // at index 0.
            DataBase Db = new DataBase();
            string s = "";
            SqlParameter[] ParamArray1 = { Db.MakeOutParam("@out", SqlDbType.VarChar, 50)
                                 };
            try
            {
                Db.RunProc("L_chunlirun_tongji", ParamArray1);
                s = ParamArray1[0].Value.ToString();
                if (s == string.Empty)
                    return null;
                else
                    return s;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                throw new Exception("统计信息出错！", ex);
            }
        }
        //总账本，全面统计查询
        //投资统计
        public void zongzhang_touzi(String year)
        {
            // Runs L_zongzhang_touzi for one year. This and the zongzhang methods that follow
            // return nothing, so their results can only be seen through later queries.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_touzi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        
        //金额消费统计
        public void zongzhang_xiaofeijine(String year)
        {
            // Runs L_zongzhang_xiaofeijine for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_xiaofeijine", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        //营业收入统计
        public void zongzhang_yingyeshoulu(String year)
        {
            // Runs L_zongzhang_yingyeshoulu for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_yingyeshoulu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }
        }
        //日常支出统计
        public void zongzhang_richangzhichu(String year)
        {
            // The procedure is spelled L_zongzhang_richanzhichu, which differs from the method
            // name's "richangzhichu".
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = { 
                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_richanzhichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }

        //总支出
        public void zongzhang_zongzhichu(String year)
        {
            // Runs L_zongzhang_zongzhichu for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_zongzhichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }

       //饰品余额
        public void zongzhang_haocaiyue(String year)
        {
            // Runs L_zongzhang_haocaiyue for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_haocaiyue", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //饰品消耗
        public void zongzhang_haocaisunhao(String year)
        {
            // Runs L_zongzhang_haocaisunhao for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_haocaisunhao", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //工具余额
        public void zongzhang_gongju(String year)
        {
            // Runs L_zongzhang_gongju for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_gongju", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //工具消耗
        public void zongzhang_gongjusunshi(String year)
        {
            // Runs L_zongzhang_gongjusunshi for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_gongjusunshi", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //工具赔偿
        public void zongzhang_gongjupeichang(String year)
        {
            // Runs L_zongzhang_gongjupeichang for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_gongjupeichang", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //退卡金额
        public void zongzhang_tuikajine(String year)
        {
            // Runs L_zongzhang_tuikajine for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_tuikajine", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        
        //提现金额
        public void zongzhang_tizou(String year)
        {
            // The method is named zongzhang_tizou, but the procedure is L_zongzhang_tizoujine.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_tizoujine", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //纯利润
        public void zongzhang_chunlirun(String year)
        {
            // Runs L_zongzhang_chunlirun for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_chunlirun", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }

        //设备
        public void zongzhang_shebei(String year)
        {
            // Runs L_zongzhang_shebei for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_shebei", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        
        //设备损耗
        public void zongzhang_shebeipeichan(String year)
        {
            // The method name ends in "peichan", but the procedure name ends in "peichang".
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_shebeipeichang", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //设备卖出
        public void zongzhang_shebeimaichu(String year)
        {
            // Runs L_zongzhang_shebeimaichu for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_shebeimaichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //固定资产
        public void zongzhang_gudingzichan(String year)
        {
            // Runs L_zongzhang_gudingzichan for the year given.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_gudingzichan", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //固定资产卖出
        public void zongzhang_gudzimaichu(String year)
        {
            // The method says "gudzimaichu", while the procedure is L_zongzhang_guzimaichu.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_guzimaichu", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //账户金额
        public void zongzhang_zhanghumoney(String year)
        {
            // The method ends in "zhanghumoney", while the procedure is L_zongzhang_zhanghujine.
            DataBase Db = new DataBase();
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
                Db.RunProc("L_zongzhang_zhanghujine", ParamArray1);
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());

            }

        }
        //统计总表总和，除了卖出和陪偿
        public SqlDataReader zongzhang_tongji(String year)
        {
            // Returns an open SqlDataReader rather than text. Nothing in this method closes or
            // disposes it, so that job falls to the caller once it has read the rows.
            DataBase Db = new DataBase();
            SqlDataReader sdr=null;
            SqlParameter[] ParamArray1 = {

                                           Db.MakeInParam("@year",SqlDbType.VarChar,50,year)
                                 };
            try
            {
               // This RunProc overload hands the reader back through an out argument. The reader
               // is returned straight away, so reading happens after this method has ended.
               Db.RunProc("L_zongzhang_tongji", ParamArray1,out sdr);
               return sdr;
            }
            catch (Exception ex)
            {
                Error.error(ex.ToString());
                // The original exception survives only as the message text of a new Exception with
                // no inner exception; callers cannot catch the original exception type.
                throw new Exception(ex.ToString());
            }

        }
    }
}
