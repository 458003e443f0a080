/*
 * Holds process-wide member values in static fields and wraps the stored procedures that load
 * lists, lookups and paged tables for the rest of the program. Each DataSet method builds a new
 * local_class, opens its p_con, fills one named table through a stored-procedure SqlDataAdapter,
 * and closes the connection before returning, so calls never share an open connection. The reader
 * and lookup methods go through a new DataBase object's RunProc and MakeInParam/MakeOutParam
 * helpers instead. None of the methods here read or write the static fields; they only return
 * results for the caller to use or store.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using launder.launder_class;

namespace launder.launder_class
{
    /// <summary>
    /// 会员值
    /// </summary>
    public class Member
    {

        #region 静态变量
        /// <summary>
        /// Static fields have one copy for the whole process, so whatever screen sets them, every
        /// later reader sees that value until it is set again; huiyuan_id starts at 0 before any
        /// member is chosen.
        /// </summary>
        public static long huiyuan_id = 0;
       
        public static string huiyuan_name;

        public static string huiyuan_shouji;

        /// <summary>
        /// The count and amount start as the text "0" rather than null, so code that reads them
        /// before a member is loaded gets a zero string.
        /// </summary>
        public static string xiaofeicishu="0";

        public static string xiaofeijine = "0";

        public static string kahao;

        public static string zuihoutime;

        public static string banka_dianming;

        public static string cardName;

        public static string chuzhika_type;

        public static string leavezeng;

        public static string ka_leixing;

        public static string kaneiyue;

        public static string zengkuanyue;

        /// <summary>
        /// These five flags start false, and nothing in this class sets them.
        /// </summary>
        public static bool ptbool = false;

        public static bool pzbool = false;

        public static bool qtbool = false;

        public static bool xlbool = false;

        public static bool tjbool = false;
        #endregion

            /// <summary>
            /// Runs L_Showhuiyuan with no parameters and returns its rows under the DataSet table
            /// name t_huiyuan_faka, so callers can find them by that name as well as at Tables[0].
            /// </summary>
            public static DataSet huiyuan()
            {
                local_class locall = new local_class();  
          
                // The connection is opened before the fill and closed after it, so each call ends
                // with the connection closed.
                locall.p_con.Open();
    
                DataSet ds1 = new DataSet();
    
                SqlDataAdapter da=new SqlDataAdapter("L_Showhuiyuan",locall.p_con);
    
                da.SelectCommand.CommandType=CommandType.StoredProcedure;
    
                da.Fill(ds1,"t_huiyuan_faka");
    
                da.Dispose();
    
                locall.p_con.Close();
    
                return ds1;
            }


            //查询会员编号
            public static SqlDataReader huiyuanNummmber()
            {
                // Runs L_HuiyuanNummber with no parameters; the returned SqlDataReader is left
                // open for the caller, who must read it and close it.
                DataBase data = new DataBase();
                SqlDataReader reader = null;
                data.RunProc("L_HuiyuanNummber", out reader);
                
                return reader;
            }

            //根据姓名取得会员值（主要用于区分同名的情况）
            public static string getValue(string text)
            {
                // Sends text as the VarChar(50) input @text and reads the procedure's output
                // @value after the call; p[1] is that output only because it is the second element
                // of the array.
                DataBase data = new DataBase();
                SqlParameter[] p ={
                               data.MakeInParam("@text", SqlDbType.VarChar, 50, text),
                               data.MakeOutParam("@value", SqlDbType.VarChar, 50)
                        };
                try
                {
                    data.RunProc("L_GetValue", p);
                    string readvalue = p[1].Value.ToString();
                    // An output the procedure leaves unset comes back as DBNull, whose ToString is
                    // "", so it is returned as null; callers should test for null, not for empty
                    // text.
                    if (readvalue == string.Empty) return null;
                    return readvalue;
                }
                catch (Exception ex)
                {
                    // Any failure is logged through Error.error with the full exception text and
                    // then rethrown wrapped in a new Exception, whose InnerException keeps the
                    // original error.
                    Error.error(ex.ToString());
                    throw new Exception("查询信息出错!", ex);
                }
            }


            //根据姓名和电话分组查询id
            public static string getValue(string name,string phone)
            {
                // Same pattern as the one-argument getValue but against L_GetValueNull with both
                // @name and @phone as inputs; the output is the third array element, so it is read
                // from p[2], and reordering the array would break that index.
                DataBase data = new DataBase();
                SqlParameter[] p ={
                               data.MakeInParam("@name", SqlDbType.VarChar, 50, name),
                               data.MakeInParam("@phone", SqlDbType.VarChar, 50, phone),
                               data.MakeOutParam("@value", SqlDbType.VarChar, 50)
                        };
                try
                {
                    data.RunProc("L_GetValueNull", p);
                    string readvalue = p[2].Value.ToString();
                    if (readvalue == string.Empty) return null;
                    return readvalue;
                }
                catch (Exception ex)
                {
                    Error.error(ex.ToString());
                    throw new Exception("查询信息出错!", ex);
                }
            }

            //获取他店卡的消费记录
            public DataSet GetOtherShopCard()
            {
                // Instance method, unlike the static ones above, so callers need a Member object;
                // it fills the table t_xiaofei_jilu from L_GetOtherShopCard, which takes no
                // parameters.
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("L_GetOtherShopCard", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.Fill(ds1, "t_xiaofei_jilu");

                sda.Dispose();

                locall.p_con.Close();

                return ds1;
 
            }

          

            //查询洗衣服务类别
            public DataSet GetClothesPT(string dalei)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("L_GetClothesPT", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                // @type is declared as VarChar(50) before dalei is assigned, so a longer value is
                // cut to 50 characters when it is sent.
                sda.SelectCommand.Parameters.Add("@type", SqlDbType.VarChar, 50);   //大类

                sda.SelectCommand.Parameters["@type"].Value = dalei;                //大类赋值

                sda.Fill(ds1, "t_xiyi");

                sda.Dispose();

                locall.p_con.Close();

                return ds1;

            }



            public DataSet GetClothesPTfy(string str, int PageIndex,int PageSize)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("GetRecordFromfenye_sx", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.SelectCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@PageSize", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@PageIndex", SqlDbType.Int);

                // @IsCount and @OrderType are declared but never given a value, so for these two
                // the call relies on whatever defaults the procedure declares.
                sda.SelectCommand.Parameters.Add("@IsCount", SqlDbType.Bit,1);

                sda.SelectCommand.Parameters.Add("@OrderType", SqlDbType.Bit,1);

                sda.SelectCommand.Parameters.Add("@strWhere", SqlDbType.VarChar,1000);

                // The table and key field are fixed here, so this method only ever pages t_xiyi;
                // GetClothesPzfy makes the same call for t_piyi.
                sda.SelectCommand.Parameters["@tblName"].Value="t_xiyi";                

                sda.SelectCommand.Parameters["@fldName"].Value = "order_id";

                sda.SelectCommand.Parameters["@PageIndex"].Value = PageIndex;

                sda.SelectCommand.Parameters["@PageSize"].Value = PageSize;  

                sda.SelectCommand.Parameters["@strWhere"].Value = str;

                sda.Fill(ds1, "t_xiyi");

                sda.Dispose();

                locall.p_con.Close();

                return ds1;

            }


           

      

            /// <summary>
            /// Same as GetClothesPT except that it runs L_GetClothesPY and names the result table
            /// t_piyi.
            /// </summary>
            public DataSet GetClothesPY(string dalei)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("L_GetClothesPY", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.SelectCommand.Parameters.Add("@type", SqlDbType.VarChar, 50);   //大类

                sda.SelectCommand.Parameters["@type"].Value = dalei;                //大类赋值

                sda.Fill(ds1, "t_piyi");

                sda.Dispose();

                locall.p_con.Close();

                return ds1;

            }

            public DataSet GetClothesPzfy(string str, int PageIndex,int PageSize)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("GetRecordFromfenye_sx", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.SelectCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@PageSize", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@PageIndex", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@IsCount", SqlDbType.Bit,1);

                sda.SelectCommand.Parameters.Add("@OrderType", SqlDbType.Bit,1);

                sda.SelectCommand.Parameters.Add("@strWhere", SqlDbType.VarChar,1000);

                sda.SelectCommand.Parameters["@tblName"].Value="t_piyi";                

                sda.SelectCommand.Parameters["@fldName"].Value = "order_id";

                sda.SelectCommand.Parameters["@PageIndex"].Value = PageIndex;

                sda.SelectCommand.Parameters["@PageSize"].Value = PageSize;

                sda.SelectCommand.Parameters["@strWhere"].Value = str;

                sda.Fill(ds1, "t_piyi");

                sda.Dispose();

                locall.p_con.Close();



                return ds1;

            }


            //得到卡名称
            public static string getCardName(string text)
            {
                // Looks up through L_GetCardName with the same input/output pattern as
                // getValue(text): the output is read from p[1], an empty result is returned as
                // null, and failures are logged and rethrown.
                DataBase data = new DataBase();
                SqlParameter[] p ={
                               data.MakeInParam("@text", SqlDbType.VarChar, 50, text),
                               data.MakeOutParam("@value", SqlDbType.VarChar, 50)
                        };
                try
                {
                    data.RunProc("L_GetCardName", p);
                    string readvalue = p[1].Value.ToString();
                    if (readvalue == string.Empty) return null;
                    return readvalue;
                }
                catch (Exception ex)
                {
                    Error.error(ex.ToString());
                    throw new Exception("查询信息出错!", ex);
                }
            }



           


            //查询会员信息，绑定到会员登陆表格里面
            
            public static SqlDataReader GetVipInform(long vipID)
            {
                DataBase data = new DataBase();

                SqlDataReader reader = null;

                // vipID is sent as the BigInt @vipID; the reader is returned open, and the caller
                // must close it.
                SqlParameter[] parms = new SqlParameter[] {                                                          
                                                      data.MakeInParam("@vipID",SqlDbType.BigInt,8,vipID)                                                                                                         
                                                       };

                try
                {
                    data.RunProc("L_GetVipInform", parms, out reader);
                }
                catch (Exception ex)
                {
                    // Unlike getValue, this catch only logs and does not rethrow, so on failure
                    // the caller receives the null reader assigned above and must check for it.
                    Error.error(ex.ToString());
                }
                return reader;

            }


            //根据卡名称查询卡的消费金额
            public static SqlDataReader GetCardInform(string kaname)
            {
                // Runs L_GetCardInform with kaname as @kaname; there is no try/catch here, so any
                // database error goes straight to the caller.
                DataBase data = new DataBase();
                SqlDataReader reader = null;
                SqlParameter[] parms = new SqlParameter[] { 
                                                  data.MakeInParam("@kaname", SqlDbType.VarChar, 50, kaname)
                                                   };
                data.RunProc("L_GetCardInform", parms, out reader);

                return reader;
            }




            public static SqlDataReader GetXTZKInform()
            {
                // Parameterless call to L_GetXTZKInform through RunProc; the caller owns the open
                // reader, as with huiyuanNummmber.
                DataBase data = new DataBase();
                SqlDataReader reader = null;
                data.RunProc("L_GetXTZKInform", out reader);

                return reader;
            }



            public DataSet GetClothesztfy(string table, int PageIndex)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("GetRecordFromfenye", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.SelectCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@PageSize", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@PageIndex", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@IsCount", SqlDbType.Bit, 1);

                sda.SelectCommand.Parameters.Add("@OrderType", SqlDbType.Bit, 1);

                sda.SelectCommand.Parameters.Add("@strWhere", SqlDbType.VarChar, 1000);

                sda.SelectCommand.Parameters["@tblName"].Value = table;

                sda.SelectCommand.Parameters["@fldName"].Value = "order_id";

                sda.SelectCommand.Parameters["@PageIndex"].Value = PageIndex;

                sda.SelectCommand.Parameters["@PageSize"].Value = 56;

                sda.Fill(ds1, table);

                sda.Dispose();

                locall.p_con.Close();

                return ds1;

            }


             public DataSet GetClothesztfy(string table, int PageIndex,string ordername)
            {
                local_class locall = new local_class();

                locall.p_con.Open();

                DataSet ds1 = new DataSet();

                SqlDataAdapter sda = new SqlDataAdapter("GetRecordFromfenye_zhuangtai", locall.p_con);

                sda.SelectCommand.CommandType = CommandType.StoredProcedure;

                sda.SelectCommand.Parameters.Add("@tblName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@fldName", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters.Add("@PageSize", SqlDbType.Int);

                sda.SelectCommand.Parameters.Add("@PageIndex", SqlDbType.Int);               

                 //加入将zhu_id的参数传过去
                sda.SelectCommand.Parameters.Add("@zhu_id", SqlDbType.VarChar, 50);

                sda.SelectCommand.Parameters["@tblName"].Value = table;

                sda.SelectCommand.Parameters["@fldName"].Value =ordername;

                sda.SelectCommand.Parameters["@zhu_id"].Value = "order_id";

                sda.SelectCommand.Parameters["@PageIndex"].Value = PageIndex;

                sda.SelectCommand.Parameters["@PageSize"].Value = 84;

                sda.Fill(ds1, table);

                sda.Dispose();

                locall.p_con.Close();

                return ds1;

            }

    }
}
