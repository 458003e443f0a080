/*
 * Runs an install sequence from the application's base directory and logs each step. Start
 * launches a database batch file, then a report batch file, then a database setup program. Each
 * child process is waited on before the next starts, so the steps never overlap.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace EvreVel
{
    public static class Installer
    {
        public static void Start()
        {
            LogWrite("开始执行批处理！");
            // The base directory ends with a separator, so appending "MSDE\\st.bat" gives the path
            // under it directly.
            string Path = System.AppDomain.CurrentDomain.BaseDirectory;
            // The order is fixed: st.bat runs first, RegTel.bat second, and setup.exe last.
            BatchProcessing(Path);
            BatchProcess(Path);
            LogWrite("批处理执行结束！");
            LogWrite("开始注册表！");
            LogWrite(Path + "洗衣系统.exe");
            LogWrite("注册结束！");
            LogWrite("安装数据库！");
            SetSql(Path);
            LogWrite("运行附加！");
        }
        /// <summary>
        /// 运行Exe 安装数据库
        /// </summary>
        public static void SetSql(string Path)
        {
            // Any exception here, such as a missing setup.exe, is caught and logged with its
            // message and stack trace, so Start carries on to its final log line.
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.RedirectStandardOutput = false;
                // Appends the folder name to the base directory, which already ends with a
                // separator.
                process.StartInfo.FileName = Path + "MSDE\\setup.exe";
                process.StartInfo.UseShellExecute = true;
                process.Start();
                // Blocks until setup exits, so Start's last log line comes after the install
                // finishes.
                process.WaitForExit();
                process.Dispose();
                LogWrite("安装数据库！");
            }
            catch (Exception ex)
            {
                LogWrite("安装数据库ssssex！" + ex.Message);
                LogWrite("安装数据库ssssex！" + ex.StackTrace);
            }
        }
        /// <summary>
        ///  运行bat文件 建立报表服务器
        /// </summary>
        /// <param name="Path">完整路径</param>
        private static void BatchProcess(string Path)
        {
            LogWrite("开始安装报表工具！");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.RedirectStandardOutput = false;
            LogWrite(Path + "TelReport\\RegTel.bat");
            process.StartInfo.FileName = Path + "TelReport\\RegTel.bat";
            process.StartInfo.UseShellExecute = true;
            // There is no catch in this method, so a failure to start propagates out of Start and
            // the later steps are skipped.
            process.Start();
            process.WaitForExit();
            process.Dispose();
            LogWrite("End");
        }
        /// <summary>
        /// 运行bat文件导入自启动数据库
        /// </summary>
        /// <param name="Path">完整路径</param>
        private static void BatchProcessing(string Path)
        {

            LogWrite("开始安装数据库工具！");
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.RedirectStandardOutput = false;
            LogWrite(Path + "MSDE\\st.bat");
            process.StartInfo.FileName = Path + "MSDE\\st.bat";
            process.StartInfo.UseShellExecute = true;
            process.Start();
            process.WaitForExit();
            process.Dispose();
            LogWrite("End");
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="str"></param>
        public static void LogWrite(string str)
        {
            // Every entry uses the same fixed first argument and an empty second one; only the
            // third carries the caller's text.
            Log.WriteLog("附加完成1111！", "", str);
        }
    }
}
