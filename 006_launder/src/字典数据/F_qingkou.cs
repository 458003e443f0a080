/*
 * A Windows Forms dialog whose one button runs a SQL script file from the application's startup
 * folder against a SQL Server database. The click handler calls ExecuteSqlInFile, which opens the
 * file and a single connection. It then asks ReadNextStatementFromStream for one batch at a time
 * and runs each batch with ExecuteNonQuery, in file order. SqlException is reported by
 * ExecuteSqlInFile itself; other exceptions reach the click handler's catch.
 */
using System;
using System.IO;
using System.Text; 
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using launder.字典数据;

namespace launder.字典数据
{
	/// <summary>
	/// F_qingkou 的摘要说明。
	/// </summary>
	public class F_qingkou : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.Container components = null;

		public F_qingkou()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(88, 112);
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // F_qingkou
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.button1);
            this.Name = "F_qingkou";
            this.Text = "F_qingkou";
            this.Load += new System.EventHandler(this.F_qingkou_Load);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Gathers lines until a line equal to GO after trimming trailing whitespace and
		/// upper-casing, joins them with CRLF and drops the GO line itself. Example: lines "A",
		/// "go", "B", end of file give "A\r\n", then "B\r\n", then null. Two GO lines in a row give
		/// an empty string, not null.
		/// </summary>
		static String ReadNextStatementFromStream(StreamReader _reader) 
		{ 
       StringBuilder sb = new StringBuilder(); 
       while(true) 
       { 
           String TextFile = _reader.ReadLine(); 
           if (TextFile == null) 
           { 
               if (sb.Length > 0) 
                   return sb.ToString(); 
               else 
                   return null; 
           } 
            if (TextFile.TrimEnd().ToUpper() == "GO") 
               break; 
           sb.AppendFormat("{0}\r\n", TextFile); 
       } 
       return sb.ToString(); 
		} 

		public static void ExecuteSqlInFile(string connectionString, string pathToScriptFile) 
		{ 
			try 
			{ 
			StreamReader _reader = null; 
			string statement =""; 
			//动态开启文件 
			if(!File.Exists(pathToScriptFile)) 
			{ 
				throw new Exception("文件   "+pathToScriptFile+"   未找到"); 
			} 
			Stream _stream; 
			_stream=File.OpenRead(pathToScriptFile); 
			_reader = new StreamReader(_stream); 
			//初始化数据库 

			SqlConnection _conn=new SqlConnection(connectionString); 
			SqlCommand _comm=new SqlCommand(); 
			//打开连接 
			_conn.Open(); 
			_comm.Connection = _conn; 
			_comm.CommandType = CommandType.Text; 
			// Batches are sent one by one because GO is a client-side separator, not SQL the
			// server runs.
			while((statement = ReadNextStatementFromStream(_reader)) != null) 
			{ 
				_comm.CommandText = statement; 
				_comm.ExecuteNonQuery(); 
			} 
			//关闭流 
			_reader.Close(); 
			// 关闭连接 
			_conn.Close(); 
			} 
			catch(SqlException e) 
			{ 
				string msg="数据库执行错误：" ; 
				msg=msg+"<br>数据库提供程序生成的异常信息：" + e.Errors; 
				msg=msg+ "<br>错误类型：" +e.Number; 
				msg=msg+ "<br>错误提供程序名称：" +e.Source; 
				msg=msg+ "<br>错误行号：" +e.LineNumber; 
				msg=msg+ "<br>" +e.Message; 

			    MessageBox.Show(msg, "数据库错误提示"); 
			} 
		}

		private void F_qingkou_Load(object sender, System.EventArgs e)
		{
			
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// A missing script file throws a plain Exception, which ends up in this catch instead
			// of the SqlException handler.
			try
			{
				ExecuteSqlInFile("server=.;UID=sa;PWD=<password>;database=xiyi",Application.StartupPath+"\\qingkong.sql");
			}
			catch
			{
				MessageBox.Show("清空数据出错，请重试！");
			}
		}
	}
}
