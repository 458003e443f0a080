/*
 * Forwards unparameterized SQL strings to DbHelperSQL and builds two helpers on its scalar query.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据访问类（代码生成器的 DAL 版本），与 DbHelperSQL 同一连接串
    /// </summary>
    public abstract class DALSQL
    {
        public static int ExecuteSql(string SQLString)
        {
            return DbHelperSQL.ExecuteSql(SQLString);
        }

        public static object GetSingle(string SQLString)
        {
            return DbHelperSQL.GetSingle(SQLString);
        }

        public static DataSet Query(string SQLString)
        {
            return DbHelperSQL.Query(SQLString);
        }

        /// <summary>
        /// 查询结果第一列为 0 或空时为 false
        /// </summary>
        public static bool Exists(string strSql)
        {
            object obj = GetSingle(strSql);
            // No row or a NULL value counts as 0; a first column that is not integer text makes
            // int.Parse throw.
            int cmdresult = obj == null ? 0 : int.Parse(obj.ToString());
            return cmdresult != 0;
        }

        /// <summary>
        /// 表中某字段的最大值加一（空表为 1）
        /// </summary>
        public static int GetMaxID(string FieldName, string TableName)
        {
            // On an empty table max() is NULL, GetSingle returns null, and the result is 1; a
            // maximum of 41 gives 42.
            object obj = GetSingle("select max(" + FieldName + ")+1 from " + TableName);
            return obj == null ? 1 : int.Parse(obj.ToString());
        }
    }
}
