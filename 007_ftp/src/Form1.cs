/*
 * Runs as a tray-icon updater that fetches changed program files as .cab archives and extracts
 * them. On load it hides the form and reads the server's file list from an XML file in the startup
 * folder. It drops every entry whose local copy is at least as new, then downloads the rest on a
 * background thread. AllFile_xml_ds keeps the full list for time lookups, while DownFile_xml is a
 * copy pruned to what still needs downloading, so DownFileS must run before GetLocalFileList. A
 * downfile.txt log records finished downloads so a rerun skips them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Threading;

namespace ftp
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ContextMenu contextMenuUpdate;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ProgressBar progressbar_1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Label lab1;
		private System.Windows.Forms.Label lab2;
		WebClient webclient=new WebClient();
		/// <summary>
		/// Full server list; its first table gets filename as primary key, and Is_updatefile looks
		/// up rows here.
		/// </summary>
		DataSet AllFile_xml_ds=new DataSet();
		/// <summary>
		/// Copy of the full list with up-to-date files removed; column 0 is the remote name and
		/// column 1 the local name used by Thread_down.
		/// </summary>
		DataSet DownFile_xml=new DataSet();
		/// <summary>
		/// Kept so the tray menu can abort a running download before closing.
		/// </summary>
		Thread mythread=null;
		ArrayList local_filelist=new ArrayList();
		/// <summary>
		/// Used in jieya to unpack each downloaded .cab through Jieyasql.
		/// </summary>
		yasuo_jieya yasuo=new yasuo_jieya();

		/// <summary>
		/// Set after pruning and used as the progress bar maximum.
		/// </summary>
		int ZongCount=0;//总文件数
		/// <summary>
		/// Incremented for every row, including skipped ones, so the bar can reach ZongCount.
		/// </summary>
		int finshCount=0;//完成文件数

		public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuUpdate = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.progressbar_1 = new System.Windows.Forms.ProgressBar();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.lab1 = new System.Windows.Forms.Label();
			this.lab2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 160);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "地址";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(56, 160);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(232, 21);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "http://updates.example/upfile/Update_File.txt";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(304, 152);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 40);
			this.button1.TabIndex = 7;
			this.button1.Text = "down";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenu = this.contextMenuUpdate;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "洗衣管理专家正在下载升级程序";
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// contextMenuUpdate
			// 
			this.contextMenuUpdate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							  this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "退出升级";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// progressbar_1
			// 
			this.progressbar_1.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressbar_1.Location = new System.Drawing.Point(0, 0);
			this.progressbar_1.Name = "progressbar_1";
			this.progressbar_1.Size = new System.Drawing.Size(410, 32);
			this.progressbar_1.TabIndex = 9;
			// 
			// lab1
			// 
			this.lab1.Location = new System.Drawing.Point(0, 40);
			this.lab1.Name = "lab1";
			this.lab1.Size = new System.Drawing.Size(200, 16);
			this.lab1.TabIndex = 10;
			// 
			// lab2
			// 
			this.lab2.Location = new System.Drawing.Point(200, 40);
			this.lab2.Name = "lab2";
			this.lab2.Size = new System.Drawing.Size(200, 16);
			this.lab2.TabIndex = 11;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(410, 64);
			this.Controls.Add(this.lab2);
			this.Controls.Add(this.lab1);
			this.Controls.Add(this.progressbar_1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "洗衣管理专家升级程序下载";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.SizeChanged += new System.EventHandler(this.Form1_MaximumSizeChanged);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Starts hidden with only the tray icon, then begins the update at once without a
			// click; the null sender and args are never read.
			this.Visible=false;
			notifyIcon1.Visible=true;
			button1_Click(null,null);
		}

		/// <summary>
		/// 开始下载更新程序
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Load_updateXmlFile();//读取服务器发布的文件更新清单

			Down_UpdateFile();//根据文件更新清单下载文件和生成本地文件清单
		}
		#region 装载文件清单
		private void Load_updateXmlFile()
		{
			//读取更新清单
			DownFileS(Application.StartupPath+"\\Update_File.xml");
			
			//读取客户端当前文件清单
			GetLocalFileList();

		}
		#endregion
        
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			// Thread.Abort raises ThreadAbortException in the worker, so no download continues
			// after the form closes.
			if(mythread!=null)
			{
				mythread.Abort();
				mythread=null;
			}
			this.Close();
		}
		#region 读取更新清单
		private void DownFileS(string xml_path)
		{
			
			AllFile_xml_ds.ReadXml(xml_path,XmlReadMode.Auto);
			// Setting the primary key fails if two rows share a filename.
			AllFile_xml_ds.Tables[0].PrimaryKey=new DataColumn[]{
																	AllFile_xml_ds.Tables[0].Columns["filename"]};
			// Copy clones schema and rows, so deleting from DownFile_xml leaves AllFile_xml_ds
			// intact for lookups.
			DownFile_xml=AllFile_xml_ds.Copy();
		}
		#endregion

		#region 读取本地文件列表 清除不需要下载的文件
		private void GetLocalFileList()
		{
			// Only files directly in the startup folder are compared; subfolders are not scanned.
			string[] filelist=Directory.GetFiles(Application.StartupPath);
			for(int i=0;i<filelist.Length;i++)
			{
				string temp_local_file=filelist[i].ToString();//本地文件列表
				string filelasttime=File.GetLastWriteTime(temp_local_file).ToString();//本地文件时间
				// Builds the list's key form, e.g. C:\App\a.dll becomes "xiyi/a.dll".
				string shortfilename="xiyi/"+temp_local_file.Substring(temp_local_file.LastIndexOf(Path.DirectorySeparatorChar)+1);
				// Paths containing any of these substrings anywhere, directory part included, are
				// never removed, so they are always downloaded.
				if(Is_updatefile(temp_local_file,filelasttime)&&temp_local_file.IndexOf("升级内容.txt")==-1
					&&temp_local_file.IndexOf("Update_File")==-1&&temp_local_file.IndexOf("洗衣系统")==-1
					&&temp_local_file.IndexOf("Update_File")==-1&&temp_local_file.IndexOf("软件帮助")==-1
					&&temp_local_file.IndexOf("end")==-1)//比对本地文件时间是否判断直接删除
				{
					// Doubling single quotes escapes them in the filter, e.g. o'k.dll becomes
					// 'xiyi/o''k.dll'.
					DataRow[] del_ds=DownFile_xml.Tables[0].Select("ShortFilename='"+shortfilename.Replace("'","''")+"'");//比对本地和服务器文件是否一致
					foreach(DataRow row in del_ds) 
					{
						row.Delete();//一致文件删除
					}
				}
			}
			// Delete only marks rows; AcceptChanges removes them so Rows.Count counts what
			// remains.
			DownFile_xml.AcceptChanges();
			ZongCount=DownFile_xml.Tables[0].Rows.Count;//计算需要下载文件个数

			this.progressbar_1.Maximum=ZongCount;
			this.progressbar_1.Minimum=0;
		}
		/// <summary>
		/// Returns true only when the server row exists, has a non-empty time and that time is not
		/// later than the local write time.
		/// </summary>
		private bool Is_updatefile(string filename,string EditTime)
		{
			string shortfilename=filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar)+1);//取出本地文件文件名以比对
			string tempserver_xml=("xiyi/"+filename.Substring(filename.LastIndexOf(Path.DirectorySeparatorChar)+1));
			DataRow[] dr=AllFile_xml_ds.Tables[0].Select("ShortFilename='"+tempserver_xml.Replace("'","''")+"'");
			int dr_length=dr.Length;
			if(dr_length>0)
			{
				// Column 2 holds the server modification time as text; an empty value keeps the
				// file in the download list.
				string shortfileEdittime=dr[0][2].ToString();//返回最后修改日期
				if(shortfileEdittime!="")
				{
					DateTime server_Editdt=DateTime.Parse(shortfileEdittime);
					// The local string came from DateTime.ToString in the current culture, so it
					// parses back; an unparsable server value throws.
					DateTime local_Editdt=DateTime.Parse(EditTime);
					// E.g. server 1 March and local 2 March counts as current, so the row is
					// dropped.
					if(server_Editdt<=local_Editdt)					
						return true;//对比服务器和本地文件修改时间，如果服务器旧则算做已经是最新文件
				}
			}
			return false;
		}
		#endregion

		#region //从远程服务器下载更新文件
		private void Down_UpdateFile()
		{
			if(!Directory.Exists(Application.StartupPath+"\\update"))
			{
				Directory.CreateDirectory(Application.StartupPath+"\\update");//在本地应用程序下创建更新目录
				Directory.CreateDirectory(Application.StartupPath+"\\update\\xiyi");//在本地应用程序下创建更新目录
			}

			// Downloads run off the UI thread; label and progress updates go through
			// SetControlText and SetProgressValue.
			mythread=new Thread(new ThreadStart(Thread_down));
			mythread.Start();//开启线程
		}
		private void Thread_down()
		{
			//获取本地下载清单
			string downfile_text=Application.StartupPath+"\\update\\downfile.txt";
			//获取文件句柄。FileMode.OpenOrCreate表示如果文件不存在就创建，如果存在就打开。FileAccess指文件的访问权限
			FileStream fs=new FileStream(downfile_text,System.IO.FileMode.OpenOrCreate,FileAccess.ReadWrite);
			// Creating and closing the log first keeps the StreamReader from failing on a first
			// run.
			fs.Close();//关闭文件流
			//完成创建文件步骤
			StreamReader sr=new StreamReader(downfile_text);             //创建读入流 
			// The log is read once; the check below is a substring test against this whole text.
			string readlist=sr.ReadToEnd();             //读取数据 
			sr.Close();//关闭读入流
			//完成获取本地下载清单
			for(int i=0;i<DownFile_xml.Tables[0].Rows.Count;i++)
			{
				// Remote URL is this base plus column 0 plus ".cab".
				string down_svpath="http://updates.example/upfile/update/";//更新文件服务器,
				string down_filename=DownFile_xml.Tables[0].Rows[i][0].ToString();//要下载文件名
				string down_file=down_svpath+down_filename+".cab";
				// Counted before the skip test so skipped files still advance the bar.
				finshCount++;//完成文件加1
				SetProgressValue(finshCount);

				string locald_bartfilename=Application.StartupPath+"\\update\\"+DownFile_xml.Tables[0].Rows[i][1].ToString()+".cab";

				if(readlist.IndexOf(down_filename)!=-1)
					//如果更新记录文件包含此文件名 就不进行更新了进行下一次循环
                   continue;
				string dirctory_path=down_filename.Substring(down_filename.LastIndexOf("//")+1);//目录函数

				notifyIcon1.Text="正在下载第"+finshCount+"个文件,总共"+ZongCount.ToString()+"个文件";
				SetControlText(this.lab1,"正在下载 "+down_filename);
				DownFile downfile =new DownFile(this,down_file,locald_bartfilename);
				if(downfile.ThreadDown()==true)
				{

					notifyIcon1.Text="第"+finshCount+"个文件下载成功,总共"+ZongCount.ToString()+"个文件";							
					// Appends only on success, so failed files stay out of the log and are retried
					// on a later run.
					StreamWriter fw = new StreamWriter(downfile_text,true);
					fw.WriteLine(down_filename+"");
					fw.Close();
				}
				else
				{
					notifyIcon1.Text="第"+finshCount+"个文件下载失败,总共"+ZongCount.ToString()+"个文件";	
				}
				SetControlText(this.lab2,notifyIcon1.Text);
			}
			//文件下载完成 开始解压

			//如果存在更新标记文件
			if(File.Exists(Application.StartupPath+"\\update\\xiyi\\end.txt.cab"))
			{
				// Extraction happens only once the end marker archive is present; otherwise
				// archives and log remain for the next run.
				notifyIcon1.Text="下载完成正在解压文件";
				SetControlText(this.lab2,notifyIcon1.Text);
				jieya();
				// Clearing the log lets the next update download everything again.
				if(File.Exists(downfile_text))
					File.Delete(downfile_text);//删除更新记录
			}
	
		}
		private delegate void SetTextHandler(Control c,string text);
		private void SetControlText(Control c,string text)
		{
			// Invoke re-enters this method on the UI thread with the same arguments, where the
			// else branch sets the text.
			if(c.InvokeRequired)
				c.Invoke(new SetTextHandler(SetControlText),new object[]{c,text});
			else
				c.Text=text;
		}
		private delegate void SetValueHandler(int value);
		private void SetProgressValue(int value)
		{
			if(progressbar_1.InvokeRequired)
				progressbar_1.Invoke(new SetValueHandler(SetProgressValue),new object[]{value});
			else
				progressbar_1.Value=value;
		}
		private  void jieya()
		{
			//解压更新文件
			string tempath=Application.StartupPath+"\\update";
			// Listed before extracting, so files produced in this pass are not revisited.
			string[] privatedir=Directory.GetFiles(tempath);


			string local_update=Application.StartupPath+"\\update\\xiyi";
			string[] publicfile=Directory.GetFiles(local_update);
			//首先解压主目录下的文件到本地(解压后文件的相对位置没有改变)

			for(int j=0;j<privatedir.Length;j++)
			{
				string obj=privatedir[j].ToString();//字符串数组循环赋值取大循环(循环从原地压缩文件中取值)
				if(obj.IndexOf(".cab")==-1)
				{
					continue;
				}
				// Any existing file with the archive's name minus .cab is removed before
				// extracting.
				string objdelext=obj.Replace(".cab","");//目标文件不带cab后缀名字符串
				if(File.Exists(objdelext))
					File.Delete(objdelext);
				yasuo.Jieyasql(obj,tempath);
				// Removes only the archive once it is unpacked.
				File.Delete(obj);//delete操作只会影响最外层暂时文件不会删除更新而来的最新文件
			}
			//解压子目录的文件到本地子目录下
			for(int j=0;j<publicfile.Length;j++)
			{
				string obj=publicfile[j].ToString();//字符串数组循环赋值
				string objname=publicfile[j].ToString().Substring(publicfile[j].ToString().LastIndexOf(".")+1);
				if(obj.IndexOf(".cab")==-1)
				{
					continue;
				}
				if(File.Exists(objname))
					File.Delete(objname);

				// Archives from the subfolder are unpacked into that same subfolder.
				yasuo.Jieyasql(obj,local_update);

				File.Delete(obj);
			}
			// Either answer closes the form and exits; only Yes launches the extracted updater,
			// and Close is invoked because this runs on the worker thread.
			if(File.Exists(Application.StartupPath+"\\update\\升级程序.exe"))
			{
				if(DialogResult.Yes==MessageBox.Show("是否运行洗衣管理专家升级程序?","软件升级提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					Process.Start(Application.StartupPath+"\\update\\升级程序.exe");
					this.Invoke(new MethodInvoker(this.Close));
					Application.Exit();
				}
				else
				{
					this.Invoke(new MethodInvoker(this.Close));
					Application.Exit();
				}
			}
		}
		#endregion

		private void notifyIcon1_DoubleClick(object sender, System.EventArgs e)
		{
			// Brings the form back from the tray.
			this.Visible=true;
			this.WindowState=System.Windows.Forms.FormWindowState.Normal;
			
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Dispose();		
		}
		private void Form1_MaximumSizeChanged(object sender, System.EventArgs e)
		{
			// Minimizing hides the form again so it lives only in the tray.
			if(this.WindowState==System.Windows.Forms.FormWindowState.Minimized) 
				this.Visible=false;            
		}




	}
}
