/*
 * Runs SQL Server commands, each on a fresh connection that is created and disposed within the
 * call. ExecuteSql, GetSingle and Query all pass their parameters through AddParameters, and
 * GetDataTable builds on Query.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// 数据访问基础类（基于 SQL Server），连接串取 AppSettings["ConnectionString"]
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// Read once when the class is first used; it is public and static, so assigning it
        /// redirects every later call, and a missing key makes opening a connection fail.
        /// </summary>
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        /// <summary>
        /// 执行 SQL 语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                AddParameters(cmd, cmdParms);
                connection.Open();
                int rows = cmd.ExecuteNonQuery();
                // Clearing detaches the caller's SqlParameter objects, because a parameter can
                // belong to only one command's collection and reusing it would otherwise throw.
                cmd.Parameters.Clear();
                return rows;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列（无结果或 DBNull 时返回 null）
        /// </summary>
        public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                AddParameters(cmd, cmdParms);
                connection.Open();
                object obj = cmd.ExecuteScalar();
                cmd.Parameters.Clear();
                // ExecuteScalar gives null when there is no row and DBNull.Value for a NULL cell;
                // both become null, so callers test a single case.
                if (obj == null || obj == DBNull.Value)
                    return null;
                return obj;
            }
        }

        /// <summary>
        /// 执行查询，返回 DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(SQLString, connection))
            {
                AddParameters(cmd, cmdParms);
                DataSet ds = new DataSet();
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Fill opens and closes the connection itself, so no explicit Open is needed
                    // here.
                    da.Fill(ds, "ds");
                }
                cmd.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>
        /// 加入参数；值为 null 的输入参数按数据库 NULL（DBNull）传递
        /// </summary>
        private static void AddParameters(SqlCommand cmd, SqlParameter[] cmdParms)
        {
            // Only an explicit null array reaches this return; a call with no extra arguments
            // passes an empty array.
            if (cmdParms == null)
                return;
            foreach (SqlParameter parameter in cmdParms)
            {
                // An input parameter whose Value is null counts as not supplied and the server
                // rejects the command, so it is sent as DBNull instead; output parameters are left
                // unchanged.
                if ((parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput) && parameter.Value == null)
                    parameter.Value = DBNull.Value;
                cmd.Parameters.Add(parameter);
            }
        }

        /// <summary>
        /// 执行查询，返回第一个结果表
        /// </summary>
        public static DataTable GetDataTable(string SQLString, params SqlParameter[] cmdParms)
        {
            // Throws if the SQL returns no result set.
            return Query(SQLString, cmdParms).Tables[0];
        }
    }
}
