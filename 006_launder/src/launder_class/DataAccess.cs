/*
 * Wraps one OleDb connection to a Jet database file kept beside the executable. Helpers fill a
 * DataSet, run a statement inside a transaction, and read one field from a query's first row. The
 * command, adapter and transaction fields are replaced on every call. p_exen, p_fieldvalue and
 * p_dataIsNull open the connection themselves, so it must be closed when they are called;
 * p_fieldvalue relies on p_dataIsNull having closed it again.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace launder.launder_class
{
   public class DataAccess
    {
        private OleDbConnection con = null;
        private OleDbCommand cmd = null;
        private OleDbDataAdapter da = null;
        private OleDbTransaction tran = null;

        // 构造函数连接数据库 
        public DataAccess()
        {
            // The database file is NoteSend.config in Application.StartupPath, opened through the
            // Jet 4.0 OLE DB provider.
            string conString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\NoteSend.config;User Id=admin;jet OleDB:Database Password=YOUR_DB_PASSWORD;";

            con = new OleDbConnection(conString);
        }

        // 把数据库查询结果装载到DataSet表里
        public DataSet p_dataset(string sql, string table_name)
        {
            if (con != null)
            {
                cmd = new OleDbCommand(sql, con);
                da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                // Fill opens a closed connection itself and closes it afterwards, so no explicit
                // Open is needed here.
                da.Fill(ds, table_name);
                return ds;
            }
            else return null;
        }

        // 执行相应的无返回值SQL语句
        public void p_exen(string sql)
        {
            if (con != null)
            {
                con.Open();
                // The statement runs in its own transaction. On error it is rolled back and the
                // exception is rethrown to the caller.
                tran = con.BeginTransaction();
                cmd = new OleDbCommand(sql, con);
                cmd.CommandType = CommandType.Text;
                cmd.Transaction = tran;
                //try语句块，将对数据库的操作写在里面，如添加新数据，修改数据，查询数据等操作
                try
                {
                    cmd.ExecuteNonQuery();
                    tran.Commit();
                }
                //异常处理
                catch (Exception se)
                {
                    string eee = se.ToString();
                    tran.Rollback();
                    tran.Dispose();
                    // A bare throw rethrows the exception with its original stack trace once the
                    // rollback is done.
                    throw;
                }
                finally
                {
                    cmd.Dispose();
                    tran.Dispose();
                    con.Close();
                }
            }
        }

        // 得到对应字段的字符串值
        public string p_fieldvalue(string sql, string t_table, string t_title)
        {
            // The query runs twice: once through ExecuteScalar to test for a row, then again here
            // to fetch the field.
            if (p_dataIsNull(sql) == 0) { return null; }
            else
            {
                con.Open();
                DataSet ds = new DataSet();
                OleDbDataAdapter da_in = new OleDbDataAdapter(sql, con);
                da_in.Fill(ds, t_table);
                // Only the first row of the first table is read, and the field comes back as its
                // ToString text.
                string tmp_string = ds.Tables[0].Rows[0][t_title].ToString();
                con.Close();
                return tmp_string;
            }
        }

        // 判断SQL语句的查询结果是否为空
        public int p_dataIsNull(string sql)
        {
            con.Open();
            cmd = new OleDbCommand(sql, con);
            cmd.CommandType = CommandType.Text;
            // ExecuteScalar returns null only when there is no row; a first row whose first column
            // is DBNull still counts as present and gives 1.
            if (cmd.ExecuteScalar() == null)
            {
                con.Close();
                return 0;
            }
            else
            {
                con.Close();
                return 1;
            }
        }

        // 系统信息提示框
        public void info_message(string mes)
        {
            MessageBox.Show(mes, "软件提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
