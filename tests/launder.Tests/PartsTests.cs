using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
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
            using (var pixel = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(pixel))
                for (int i = 0; i < 100 && pixel.GetPixel(0, 0).ToArgb() != Color.Red.ToArgb(); i++)
                {
                    Ui.Pump(5);
                    g.CopyFromScreen(20, 20, 0, 0, new Size(1, 1));
                }
            var clock = System.Diagnostics.Stopwatch.StartNew();
            Assert.True(video.VideoStart());
            // A loaded machine captures more slowly: record until three frames stand, at most 10 s.
            for (int i = 0; i < 100 && (clock.ElapsedMilliseconds < 1500 || VideoDll.VideoFile.FrameFiles.Count < 3); i++) Thread.Sleep(100);
            clock.Stop();
            Ui.Run(video.VideoEnd);
            mark.Dispose();
            Assert.Empty(Ui.Messages);

            byte[] avi = File.ReadAllBytes(video.str_part);
            Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(avi, 0, 4));
            int frames = BitConverter.ToInt32(avi, 48);
            Assert.InRange(frames, 3, (int)(clock.ElapsedMilliseconds / 200) + 2);
            // A capture under way when the timer stops may list its frame after the video is written.
            Assert.InRange(VideoDll.VideoFile.FrameFiles.Count - frames, 0, 1);
            Assert.Equal(video.SWidth, BitConverter.ToInt32(avi, 64));
            Assert.Equal(video.SHeight, BitConverter.ToInt32(avi, 68));
            Assert.Equal(avi.Length - 8, BitConverter.ToInt32(avi, 4));
            // Frame 0 from byte 232, rows bottom-up: the red window stands at its top left.
            int at = 232 + (video.SHeight - 1 - 20) * ((video.SWidth * 3 + 3) / 4 * 4) + 20 * 3;
            Assert.Equal(new byte[] { 0, 0, 255 }, new[] { avi[at], avi[at + 1], avi[at + 2] });

            // A second recording on the same instance takes one frame per tick, as the first did;
            // captures of the first still under way (one takes longer than 200 ms here) end first.
            for (int n = -1; n != VideoDll.VideoFile.FrameFiles.Count; Thread.Sleep(500)) n = VideoDll.VideoFile.FrameFiles.Count;
            video.interval_value = 1000;
            clock.Restart();
            Assert.True(video.VideoStart());
            for (int i = 0; i < 100 && (clock.ElapsedMilliseconds < 3500 || VideoDll.VideoFile.FrameFiles.Count < 3); i++) Thread.Sleep(100);
            clock.Stop();
            Ui.Run(video.VideoEnd);
            Assert.InRange(BitConverter.ToInt32(File.ReadAllBytes(video.str_part), 48), 3, (int)(clock.ElapsedMilliseconds / 1000) + 1);
        }

        [Fact]
        public void Installer_runs_its_setup_steps_in_order_and_logs_them()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string steps = Path.Combine(NewFolder("steps"), "steps.txt");
            foreach (string step in new[] { "MSDE/st.bat", "TelReport/RegTel.bat", "MSDE/setup.exe" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(dir + step));
                File.WriteAllText(dir + step, "#!/bin/sh\necho " + step + " >> '" + steps + "'\n");
                Process.Start("chmod", "+x '" + dir + step + "'").WaitForExit();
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
        public void Updater_downloads_the_newer_files_unpacks_them_and_offers_the_upgrade()
        {
            string app = NewFolder("ftp"), files = NewFolder("files"), server = NewFolder("upfile");
            File.Copy(typeof(ftp.Form1).Assembly.Location, Path.Combine(app, "ftp.exe"));
            File.WriteAllText(Path.Combine(app, "b.dll"), "current");
            string later = DateTime.Now.AddDays(1).ToString("s"), list = "";
            foreach (string[] f in new[] { new[] { "xiyi/a.dll", later }, new[] { "xiyi/b.dll", "2020-01-01T10:00:00" }, new[] { "xiyi/end.txt", later }, new[] { "升级程序.exe", later } })
                list += "<file><filename>" + f[0] + "</filename><localname>" + f[0].Replace('/', '\\') + "</localname><edittime>" + f[1] + "</edittime><ShortFilename>" + f[0] + "</ShortFilename></file>";
            File.WriteAllText(Path.Combine(app, "Update_File.xml"), "<Update_File>" + list + "</Update_File>");

            // The server's archives, made through the updater's own xp_makecab call; the upgrade program records that it ran.
            string started = Path.Combine(app, "started.txt");
            File.WriteAllText(Path.Combine(files, "a.dll"), "new a");
            File.WriteAllText(Path.Combine(files, "end.txt"), "end");
            new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(files, "升级程序.exe") },
                "class P { static void Main() { System.IO.File.WriteAllText(@\"" + started + "\", \"started\"); } }");
            Directory.CreateDirectory(Path.Combine(server, "xiyi"));
            foreach (string name in new[] { "xiyi/a.dll", "xiyi/end.txt", "升级程序.exe" })
                new ftp.yasuo_jieya().Yasuosql(Path.Combine(server, name + ".cab"), Path.Combine(files, Path.GetFileName(name)));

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
                        string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                        asked.Add(path);
                        byte[] body = File.ReadAllBytes(server + path.Substring("/upfile/update".Length));
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();

            var start = new ProcessStartInfo("mono", "ftp.exe") { WorkingDirectory = app, UseShellExecute = false };
            start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + port;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            string update = Path.Combine(app, "update");
            using (Process updater = Process.Start(start))
            {
                // Once the last archive is unpacked the updater asks; Enter answers its first button, Yes.
                for (int i = 0; i < 120 && !File.Exists(started); i++)
                {
                    Thread.Sleep(500);
                    if (File.Exists(Path.Combine(update, "xiyi", "end.txt")) && !File.Exists(Path.Combine(update, "xiyi", "end.txt.cab"))) PressEnter();
                }
                if (!updater.WaitForExit(10000)) updater.Kill();
            }
            listener.Stop();

            Assert.Equal(new[] { "/upfile/update/xiyi/a.dll.cab", "/upfile/update/xiyi/end.txt.cab", "/upfile/update/升级程序.exe.cab" }, asked);
            Assert.Equal("new a", File.ReadAllText(Path.Combine(update, "xiyi", "a.dll")));
            Assert.True(File.Exists(Path.Combine(update, "升级程序.exe")));
            Assert.Empty(Directory.GetFiles(update, "*.cab", SearchOption.AllDirectories));
            Assert.False(File.Exists(Path.Combine(update, "downfile.txt")));
            Assert.Equal("started", File.ReadAllText(started));
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);

        /// <summary>Presses and releases Enter on the display, as a person at the keyboard does.</summary>
        static void PressEnter()
        {
            IntPtr display = XOpenDisplay(null);
            byte enter = XKeysymToKeycode(display, new IntPtr(0xff0d));
            XTestFakeKeyEvent(display, enter, true, IntPtr.Zero);
            XTestFakeKeyEvent(display, enter, false, IntPtr.Zero);
            XCloseDisplay(display);
        }
    }
}
