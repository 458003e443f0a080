using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace launder.Tests
{
    /// <summary>The small parts: 001_VideoDll, 005_EvreVel and the updater 007_ftp.</summary>
    public class PartsTests
    {
        static string NewFolder(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void VideoFile_records_the_screen_into_an_avi()
        {
            string dir = NewFolder("video");
            var video = new VideoDll.VideoFile { str_part = Path.Combine(dir, "luxiang.avi"), pic_part = Path.Combine(dir, "frames"), interval_value = 200 };
            var mark = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual,
                Location = new Point(0, 0), Size = new Size(200, 100), BackColor = Color.Red };
            mark.Show();
            Ui.Pump();
            Assert.True(video.VideoStart());
            Thread.Sleep(1500);
            Ui.Run(video.VideoEnd);
            mark.Dispose();
            Assert.Empty(Ui.Messages);

            byte[] avi = File.ReadAllBytes(video.str_part);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(avi, 0, 4));
            int frames = BitConverter.ToInt32(avi, 48);
            Assert.InRange(frames, 3, 9);
            Assert.Equal(VideoDll.VideoFile.FrameFiles.Count, frames);
            Assert.Equal(video.SWidth, BitConverter.ToInt32(avi, 64));
            Assert.Equal(video.SHeight, BitConverter.ToInt32(avi, 68));
            Assert.Equal(avi.Length - 8, BitConverter.ToInt32(avi, 4));
            // Frame 0 from byte 232, rows bottom-up: the red window stands at its top left.
            int at = 232 + (video.SHeight - 1 - 20) * ((video.SWidth * 3 + 3) / 4 * 4) + 20 * 3;
            Assert.Equal(new byte[] { 0, 0, 255 }, new[] { avi[at], avi[at + 1], avi[at + 2] });
        }

        [Fact]
        public void Installer_runs_its_setup_steps_in_order_and_logs_them()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string stem = dir.Substring(0, dir.Length - 1);
            string steps = Path.Combine(NewFolder("steps"), "steps.txt");
            foreach (string step in new[] { "MSDE/st.bat", "TelReport/RegTel.bat", "MSDE/setup.exe" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(stem + step));
                File.WriteAllText(stem + step, "#!/bin/sh\necho " + step + " >> '" + steps + "'\n");
                Process.Start("chmod", "+x '" + stem + step + "'").WaitForExit();
            }
            string log = Path.Combine(dir, "Log.txt");
            File.Delete(log);

            EvreVel.Installer.Start();

            Assert.Equal(new[] { "MSDE/st.bat", "TelReport/RegTel.bat", "MSDE/setup.exe" }, File.ReadAllLines(steps));
            string[] lines = File.ReadAllLines(log);
            Assert.Contains("开始执行批处理！", lines[0]);
            Assert.Contains("运行附加！", lines[lines.Length - 1]);
        }

        [Fact]
        public void Updater_downloads_only_the_files_newer_than_the_local_ones()
        {
            string app = NewFolder("ftp");
            string exe = typeof(ftp.Form1).Assembly.Location;
            File.Copy(exe, Path.Combine(app, "ftp.exe"));
            File.WriteAllText(Path.Combine(app, "b.dll"), "current");
            File.WriteAllText(Path.Combine(app, "Update_File.xml"),
                "<Update_File>" +
                "<file><filename>xiyi/a.dll</filename><localname>xiyi\\a.dll</localname><edittime>" + DateTime.Now.AddDays(1).ToString("s") + "</edittime><ShortFilename>xiyi/a.dll</ShortFilename></file>" +
                "<file><filename>xiyi/b.dll</filename><localname>xiyi\\b.dll</localname><edittime>2020-01-01T10:00:00</edittime><ShortFilename>xiyi/b.dll</ShortFilename></file>" +
                "</Update_File>");

            var listener = new HttpListener();
            int port = new Random().Next(20000, 40000);
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            var asked = new System.Collections.Generic.List<string>();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        asked.Add(context.Request.Url.AbsolutePath);
                        byte[] body = System.Text.Encoding.ASCII.GetBytes("new " + context.Request.Url.AbsolutePath);
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();

            var start = new ProcessStartInfo("mono", "ftp.exe") { WorkingDirectory = app, UseShellExecute = false };
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string record = Path.Combine(app, "update", "downfile.txt");
            using (Process updater = Process.Start(start))
            {
                for (int i = 0; i < 100 && !(File.Exists(record) && new FileInfo(record).Length > 0); i++) Thread.Sleep(200);
                Thread.Sleep(300);
                updater.Kill();
            }
            listener.Stop();

            Assert.Equal(new[] { "/upfile/update/xiyi/a.dll.cab" }, asked);
            Assert.Equal("new /upfile/update/xiyi/a.dll.cab", File.ReadAllText(Path.Combine(app, "update", "xiyi", "a.dll.cab")));
            Assert.Equal(new[] { "xiyi/a.dll" }, File.ReadAllLines(record));
        }
    }
}
