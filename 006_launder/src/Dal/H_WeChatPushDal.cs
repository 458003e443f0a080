/*
 * Reads and writes rows of the H_WeChatPush table through DbHelperSQL. Every read skips rows with
 * IsDelete set. The three query methods build a SELECT with parameterized conditions and then map
 * each returned DataRow to an H_WeChatPush with the same column-by-column conversion. GetList
 * accepts arbitrary column filters, but only for names found in Columns. Delete marks a row
 * instead of removing it, so deleted rows stay in the table but drop out of every query here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using System.Collections.Generic;
using launder.Model;
namespace launder.Dal
{
	/// <summary>
	/// 数据访问类:H_WeChatPush
	/// </summary>
	public class H_WeChatPushDal
    {
        /// <summary>
        /// Column names GetList may splice into its SQL text; the comparer ignores case, so a key
        /// like "mobile" passes and is inserted exactly as written.
        /// </summary>
        private static readonly HashSet<string> Columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ID", "state", "Code", "Pwd", "OCardNum", "NCardNum", "DianH", "Mobile", "CreateTime", "IsDelete", "CardType", "CardNum", "JinE", "Name"
        };

        /// <summary>
        /// Returns non-deleted rows whose CreateTime lies between start and end, both bounds
        /// inclusive, with no state filter; if end is a midnight value, rows created later that day
        /// are excluded.
        /// </summary>
        public List<H_WeChatPush> Return_H_WeChatPushs2(DateTime start, DateTime end)
        {

            string sql = "select * from H_WeChatPush where IsDelete=0 ";

            List<SqlParameter> param = new List<SqlParameter>();

            {
                // These braces carry no condition, so both bounds are always applied, and the
                // values travel as parameters rather than SQL text.
                sql = sql + " and   CreateTime >=@start";
                param.Add(new SqlParameter("@start", start));
            }
            {
                sql = sql + " and   CreateTime <=  @end";
                param.Add(new SqlParameter("@end", end));
            }
            DataTable dt = DbHelperSQL.GetDataTable(sql, param.ToArray());
            List<H_WeChatPush> _ListH_WeChatPush = new List<H_WeChatPush>();
            foreach (DataRow item in dt.Rows)
            {
                // A DBNull ID or state makes Convert.ToInt32 throw, IsDelete is parsed from its
                // string form so only True or False text is accepted, and CreateTime is kept as
                // ToString text whose format follows the current culture.
                _ListH_WeChatPush.Add(new H_WeChatPush()
                {
                    ID = Convert.ToInt32(item["ID"]),
                    state = Convert.ToInt32(item["state"]),
                    Code = item["Code"].ToString(),
                    Pwd = item["Pwd"].ToString(),
                    OCardNum = item["OCardNum"].ToString(),
                    NCardNum = item["NCardNum"].ToString(),
                    DianH = item["DianH"].ToString(),
                    Mobile = item["Mobile"].ToString(),
                    CreateTime = item["CreateTime"].ToString(),
                    IsDelete = bool.Parse(item["IsDelete"].ToString()),
                    CardType = item["CardType"].ToString(),
                    CardNum = item["CardNum"].ToString(),
                    JinE = item["JinE"].ToString(),
                    Name = item["Name"].ToString()

                });
            }
            return _ListH_WeChatPush;
        }
        /// <summary>
        /// 按照state查询H_WeChatPush
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public List<H_WeChatPush> Return_H_WeChatPushs(int state,DateTime start,DateTime end)
        {

            // Same query as Return_H_WeChatPushs2 plus an equality test on state; all conditions
            // are ANDed, so a row must match state and fall inside the inclusive range.
            string sql = "select * from H_WeChatPush where IsDelete=0 ";

            List<SqlParameter> param = new List<SqlParameter>();
         
                sql = sql + " and state =@state";
                param.Add(new SqlParameter("@state", state));

                 
                sql = sql + " and   CreateTime >=@start";
                param.Add(new SqlParameter("@start", start));

                sql = sql + " and   CreateTime <=  @end";
                param.Add(new SqlParameter("@end", end));
            // The row mapping below is repeated in all three queries, so a column change must be
            // made in each of them.
            DataTable dt = DbHelperSQL.GetDataTable(sql, param.ToArray());
            List<H_WeChatPush> _ListH_WeChatPush = new List<H_WeChatPush>();
            foreach (DataRow item in dt.Rows)
            {
                _ListH_WeChatPush.Add(new H_WeChatPush() { 
                       ID =Convert.ToInt32(item["ID"]),
                       state  =Convert.ToInt32(item["state"]),
                       Code  =item["Code"].ToString(),
                       Pwd  =item["Pwd"].ToString(),
                       OCardNum  =item["OCardNum"].ToString(),
                       NCardNum  =item["NCardNum"].ToString(),
                       DianH  =item["DianH"].ToString(),
                       Mobile  =item["Mobile"].ToString(),
                      CreateTime =item["CreateTime"].ToString(),
                      IsDelete =bool.Parse(item["IsDelete"].ToString()),
                      CardType = item["CardType"].ToString(),
                      CardNum = item["CardNum"].ToString(),
                      JinE = item["JinE"].ToString(),
                      Name = item["Name"].ToString()
      
                });
            }
            return _ListH_WeChatPush;
        }

 public List<H_WeChatPush> GetList(Dictionary<string, string> dic)
        {

            string sql = "select * from H_WeChatPush where IsDelete=0 ";

            List<SqlParameter> param = new List<SqlParameter>();
            if (dic.Count > 0)
            {
                foreach (KeyValuePair<string, string> item in dic)
                {
                    // The key is concatenated into the SQL as both column and parameter name, so
                    // it is checked first; an unknown key aborts the call with ArgumentException
                    // before any query runs.
                    if (!Columns.Contains(item.Key))
                    {
                        throw new ArgumentException("Unknown column: " + item.Key);
                    }
                    sql = sql + " and " + item.Key + " =@" + item.Key;
                    // Values are always sent as strings, so SQL Server converts them to the column
                    // type, e.g. "1" for state; text that cannot convert fails at the server.
                    param.Add(new SqlParameter("@" + item.Key, item.Value));
                }
            }
            DataTable dt = DbHelperSQL.GetDataTable(sql, param.ToArray());
            List<H_WeChatPush> _ListH_WeChatPush = new List<H_WeChatPush>();
            foreach (DataRow item in dt.Rows)
            {
                _ListH_WeChatPush.Add(new H_WeChatPush()
                {
                    ID = Convert.ToInt32(item["ID"]),
                    state = Convert.ToInt32(item["state"]),
                    Code = item["Code"].ToString(),
                    Pwd = item["Pwd"].ToString(),
                    OCardNum = item["OCardNum"].ToString(),
                    NCardNum = item["NCardNum"].ToString(),
                    DianH = item["DianH"].ToString(),
                    Mobile = item["Mobile"].ToString(),
                    CreateTime = item["CreateTime"].ToString(),
                    IsDelete = bool.Parse(item["IsDelete"].ToString()),
                    CardType = item["CardType"].ToString(),
                    CardNum = item["CardNum"].ToString(),
                    JinE = item["JinE"].ToString(),
                    Name= item["Name"].ToString()

                });
            }
            return _ListH_WeChatPush;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(H_WeChatPush di)
        {
            // ID and CreateTime are not listed, so their stored values come from the table itself
            // and whatever the caller set in di.ID or di.CreateTime is ignored.
            string sql = "insert into H_WeChatPush(state,Code,Pwd,OCardNum,NCardNum,DianH,Mobile,IsDelete,CardType,CardNum,JinE,Name) values(@state,@Code,@Pwd,@OCardNum,@NCardNum,@DianH,@Mobile,@IsDelete,@CardType,@CardNum,@JinE,@Name)";
            SqlParameter[] param = new SqlParameter[] {
                                      
                                      new SqlParameter("@state",di.state), 
                                      new SqlParameter("@Code",di.Code), 
                                      new SqlParameter("@Pwd",di.Pwd), 
                                      new SqlParameter("@OCardNum",di.OCardNum), 
                                      new SqlParameter("@NCardNum",di.NCardNum),  
                                      new SqlParameter("@DianH",di.DianH), 
                                      new SqlParameter("@Mobile",di.Mobile),    
                                      new SqlParameter("@IsDelete",di.IsDelete), 
                                      new SqlParameter("@CardType",di.CardType), 
                                      new SqlParameter("@CardNum",di.CardNum), 
                                      new SqlParameter("@JinE",di.JinE),
                                      new SqlParameter("@Name",di.Name)
                                      };

            return DbHelperSQL.ExecuteSql(sql, param);

        }
        /// <summary>
        ///  修改操作
        /// </summary>
        /// <param name="di"></param> 
        public int Update(H_WeChatPush di)
        {
            // Overwrites every column except ID and CreateTime for the row whose ID equals di.ID,
            // so di must be fully populated; IsDelete is written too, so an Update can restore a
            // deleted row.
            string sql = "update H_WeChatPush set state=@state,Code=@Code,Pwd=@Pwd ,OCardNum=@OCardNum,NCardNum=@NCardNum,DianH=@DianH,Mobile=@Mobile,IsDelete=@IsDelete,CardType=@CardType,CardNum=@CardNum,JinE=@JinE,Name=@Name    where ID=@ID";
           SqlParameter[] param = new SqlParameter[] {
                                      
                                      new SqlParameter("@state",di.state), 
                                      new SqlParameter("@Code",di.Code), 
                                      new SqlParameter("@Pwd",di.Pwd), 
                                      new SqlParameter("@OCardNum",di.OCardNum), 
                                      new SqlParameter("@NCardNum",di.NCardNum),  
                                      new SqlParameter("@DianH",di.DianH), 
                                      new SqlParameter("@Mobile",di.Mobile),    
                                      new SqlParameter("@IsDelete",di.IsDelete), 
                                      new SqlParameter("@CardType",di.CardType), 
                                      new SqlParameter("@CardNum",di.CardNum), 
                                      new SqlParameter("@JinE",di.JinE), 
                                      new SqlParameter("@Name",di.Name),
                                      new SqlParameter("@ID",di.ID)
                                      };

            // If no row has that ID nothing changes; the result is whatever DbHelperSQL.ExecuteSql
            // returns.
            return DbHelperSQL.ExecuteSql(sql, param);

        }
        /// <summary>
        ///  删除操作
        /// </summary>
        /// <param name="id"></param> 
        public int Delete(int id)
        {
            // The row stays in the table with IsDelete=1, which every query in this class filters
            // out.
            string sql = "update H_WeChatPush set IsDelete=1  where ID=@ID";


            SqlParameter param = new SqlParameter("@id", id); ;

            return DbHelperSQL.ExecuteSql(sql, param);

        }


	}
}
