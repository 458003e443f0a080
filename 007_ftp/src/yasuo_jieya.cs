/*
 * Compresses and extracts CAB files by running the SQL Server procedures xp_makecab and
 * xp_unpackcab on the local default instance, using the master database and Windows
 * authentication. Each call opens the shared connection, runs one parameterized command and closes
 * the connection in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ftp
{
	/// <summary>
	/// 类yasuo_jieya 调用SQL2000 sever解压类型
	/// </summary>
	public class yasuo_jieya
	{
		SqlConnection myConn=new SqlConnection("server=.;Integrated Security=True;database = master");
		SqlCommand myCommand;		
		bool tuichu=false;
		public yasuo_jieya()
		{}
		public void Con()
		{
			// Calls must not overlap: Con opens the single shared connection and replaces
			// myCommand with a new one, so no parameters carry over from an earlier call.
			myConn.Open();
			myCommand =myConn.CreateCommand();
			myCommand.Connection =myConn;
		}
		//数据库进行压缩类型函数
		public void Yasuosql(string cabfile,string sourcefile)
		{
			Con();
			myCommand.CommandType=CommandType.Text; 
			myCommand.CommandText ="EXEC xp_makecab @cabfile,mszip,1,@sourcefile";
			myCommand.Parameters.AddWithValue("@cabfile",(object)cabfile??DBNull.Value);
			myCommand.Parameters.AddWithValue("@sourcefile",(object)sourcefile??DBNull.Value);
			try
			{
				myCommand.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw ex;

			}
			finally
			{
				myConn.Close();
			}
		}

		//数据库进行解压类型函数
		public void Jieyasql(string cabfile,string sourcefiles)
		{
			Con();
			myCommand.CommandType=CommandType.Text; 
			myCommand.CommandText ="EXEC xp_unpackcab @cabfile,@sourcefiles,1";
			myCommand.Parameters.AddWithValue("@cabfile",(object)cabfile??DBNull.Value);
			myCommand.Parameters.AddWithValue("@sourcefiles",(object)sourcefiles??DBNull.Value);
			try
			{
				myCommand.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw ex;

			}
			finally
			{
				myConn.Close();
			}
		}
	}
}
