/*
 * Runs SQL Server stored procedures on one lazily opened connection per instance. CreateCommand
 * opens the connection and attaches the caller's parameters plus a ReturnValue parameter. The int
 * overloads execute the procedure, close the connection and return that value. The reader
 * overloads leave the connection open until the returned reader is closed. After Dispose, a later
 * call builds a new connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace launder.launder_class
{
    /// <summary>
    /// 存储过程调用类：连接串取 AppSettings["ConnectionString"]
    /// </summary>
    public class DataBase : IDisposable
    {
        private SqlConnection con;

        /// <summary>
        /// 执行存储过程，返回其返回值
        /// </summary>
        public int RunProc(string procName, SqlParameter[] prams)
        {
            SqlCommand cmd = CreateCommand(procName, prams);
            cmd.ExecuteNonQuery();
            this.Close();
            // The procedure's RETURN value is read after execution; a procedure with no explicit
            // RETURN yields 0.
            return (int)cmd.Parameters["ReturnValue"].Value;
        }

        public int RunProc(string procName)
        {
            return RunProc(procName, null);
        }

        /// <summary>
        /// 执行存储过程，返回读取器；读取器关闭时连接随之关闭
        /// </summary>
        public void RunProc(string procName, SqlParameter[] prams, out SqlDataReader dataReader)
        {
            SqlCommand cmd = CreateCommand(procName, prams);
            // CloseConnection ties the connection to the reader, so the caller must close the
            // reader; the next call on this instance reopens the same connection through Open.
            dataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void RunProc(string procName, out SqlDataReader dataReader)
        {
            RunProc(procName, null, out dataReader);
        }

        private SqlCommand CreateCommand(string procName, SqlParameter[] prams)
        {
            Open();
            SqlCommand cmd = new SqlCommand(procName, con);
            cmd.CommandType = CommandType.StoredProcedure;
            if (prams != null)
            {
                foreach (SqlParameter parameter in prams)
                    cmd.Parameters.Add(parameter);
            }
            cmd.Parameters.Add(new SqlParameter("ReturnValue", SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, string.Empty, DataRowVersion.Default, null));
            return cmd;
        }

        private void Open()
        {
            if (con == null)
                con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            // A connection closed by Close or by a reader is reopened here rather than created
            // again.
            if (con.State != ConnectionState.Open)
                con.Open();
        }

        public void Close()
        {
            if (con != null)
                con.Close();
        }

        public void Dispose()
        {
            if (con != null)
            {
                con.Dispose();
                con = null;
            }
        }

        public SqlParameter MakeInParam(string ParamName, SqlDbType DbType, int Size, object Value)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Input, Value);
        }

        public SqlParameter MakeOutParam(string ParamName, SqlDbType DbType, int Size)
        {
            return MakeParam(ParamName, DbType, Size, ParameterDirection.Output, null);
        }

        public SqlParameter MakeParam(string ParamName, SqlDbType DbType, Int32 Size, ParameterDirection Direction, object Value)
        {
            SqlParameter param;
            if (Size > 0)
                param = new SqlParameter(ParamName, DbType, Size);
            else
                param = new SqlParameter(ParamName, DbType);
            param.Direction = Direction;
            // An output parameter made without a value keeps Value unset, and every other null
            // becomes DBNull, so MakeInParam("@x", SqlDbType.Int, 0, null) sends SQL NULL with its
            // size left to be inferred.
            if (!(Direction == ParameterDirection.Output && Value == null))
                param.Value = Value ?? DBNull.Value;
            return param;
        }
    }
}
