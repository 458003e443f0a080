/*
 * Wraps one download of a remote file to a local path and reports success as a bool instead of
 * throwing.
 */
using System.Net;
using System.Windows.Forms;

namespace ftp
{
	public class DownFile
	{
		private string remote_file="";//下载文件url地址
		private string local_file="";//本地文件
		private System.Windows.Forms.Form main_form=null;//主窗口

		public DownFile(Form p_main_form,string p_remote_file,string p_local_file)
		{
			main_form=p_main_form;
			remote_file=p_remote_file;
			local_file=p_local_file;

		}
		public bool ThreadDown()
		{
			// Every exception is swallowed, so callers see only false on failure.
			try
			{
				System.Net.WebClient webclient=new System.Net.WebClient();
				webclient.DownloadFile(remote_file,local_file);
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
