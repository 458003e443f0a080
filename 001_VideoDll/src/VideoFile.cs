using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Timers;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;


namespace VideoDll
{
    /// <summary>
    /// Records the primary screen to numbered bitmaps on a timer, then joins them into one AVI at
    /// str_part. Frame count and frame list are static, so all instances share them.
    /// </summary>
    public class VideoFile
    {
        private int _X;
        private int _Y;
        public IntPtr Handle;
        private Thread td_start = null;
        private Thread td_end = null;
        private System.Timers.Timer timer_save = new System.Timers.Timer();
        private AVIWriter aviWriter;
        private Bitmap avi_frame;
        private string strg1;
        public static ArrayList FrameFiles = new ArrayList();
        private static int i = 0;
        public int SWidth;
        public int SHeight;
        public string str_part = @"e:\luxiang.avi";
        public string pic_part = "";
        public int interval_value = 1000;
        public bool CheckCursor = true;
       

        [StructLayout(LayoutKind.Sequential)]
        struct CURSORINFO
        {
            public Int32 cbSize;
            public Int32 flags;
            public IntPtr hCursor;
            public Point ptScreenPos;
        }
        [StructLayout(LayoutKind.Sequential)]
        struct ICONINFO
        {
            public bool fIcon;
            public Int32 xHotspot;
            public Int32 yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }


        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(
                        IntPtr hWnd,
                        int id,
                        KeyModifiers fsModifiers,
                        Keys vk
                        );

        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        static extern int GetSystemMetrics(int mVal);

        [DllImport("user32.dll")]
        static extern bool GetCursorInfo(ref CURSORINFO cInfo);
        [DllImport("user32.dll")]
        static extern IntPtr CopyIcon(IntPtr hIcon);
        [DllImport("user32.Dll")]
        static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO iInfo);
        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr hIcon);
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);


        //截图函数
        private Bitmap CaptureDesktop()
        {
            try
            {
                int CursorX = 0;
                int CursorY = 0;
                
                // Indices 0 and 1 ask for the primary screen's width and height. Other monitors
                // are not captured.
                Bitmap target = new Bitmap(GetSystemMetrics(0), GetSystemMetrics(1));
                using (Graphics g = Graphics.FromImage(target))
                {
                    // The pointer is drawn after the screen copy so that it sits on top of the
                    // captured pixels.
                    g.CopyFromScreen(0, 0, 0, 0, target.Size);
                    Bitmap cursor = CaptureCursor(ref CursorX, ref CursorY);
                    if (cursor != null)
                    {
                        g.DrawImage(cursor, CursorX, CursorY);
                    }
                    g.Dispose();
                }

                // This is the offset that would centre the frame in an 800x600 area. A 1920x1080
                // screen gives (800-1920)/2 = -560 and (600-1080)/2 = -240.
                _X = (800 - target.Width) / 2;
                _Y = (600 - target.Height) / 2;

                return target;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 无光标
        /// </summary>
        private Bitmap CaptureNoCursor()
        {
            Bitmap target = new Bitmap(GetSystemMetrics(0), GetSystemMetrics(1));
            using (Graphics g = Graphics.FromImage(target))
            {
                g.CopyFromScreen(0, 0, 0, 0, target.Size);
                g.Dispose();
            }
            return target;
        }
        //截取鼠标
        private Bitmap CaptureCursor(ref int _CX, ref int _CY)
        {
            CURSORINFO ci = new CURSORINFO();
            // GetCursorInfo requires cbSize to be set to the struct size before the call.
            ci.cbSize = Marshal.SizeOf(ci);
            if (GetCursorInfo(ref ci))
            {
                // A flags value of 1 means the pointer is showing. When it is hidden, null is
                // returned and the frame has no pointer.
                if (ci.flags == 1)//有光标
                {
                    // The copy is a separate icon handle, so the bitmap is built from it rather
                    // than from the system cursor handle. The copy, and the mask and colour
                    // bitmaps that GetIconInfo creates, are freed once the bitmap is made.
                    IntPtr icocopy = CopyIcon(ci.hCursor);
                    ICONINFO ii;
                    if (GetIconInfo(icocopy, out ii))
                    {
                        // The hotspot is subtracted so the image's top-left lands where the click
                        // point is. A pointer at (100,50) with hotspot (5,3) is drawn at (95,47).
                        _CX = ci.ptScreenPos.X - ii.xHotspot;
                        _CY = ci.ptScreenPos.Y - ii.yHotspot;
                        Bitmap cursor = Icon.FromHandle(icocopy).ToBitmap();
                        DeleteObject(ii.hbmMask);
                        DeleteObject(ii.hbmColor);
                        DestroyIcon(icocopy);
                        return cursor;
                    }
                    DestroyIcon(icocopy);

                }
            }
            return null;
        }

        public void PrepareCapture()
        {
            try
            {
                // Resetting the counter and list makes a new session overwrite 0.bmp, 1.bmp and so
                // on instead of appending.
                i = 0;
                FrameFiles.Clear();
                DirectoryInfo Dir = new DirectoryInfo(pic_part);
                if (!(Dir.Exists))
                {
                    Dir.Create();
                }
                string str = "显示光标";
                if (str == "显示光标")
                {
                    CheckCursor = true;
                }
                else
                {
                    CheckCursor = false;
                }
                // The interval is in milliseconds. Elapsed runs on a thread-pool thread, not the
                // UI thread.
                timer_save.Interval = interval_value;
                // Dropped first, so a second start on this instance does not add a second
                // handler that captures each frame twice.
                timer_save.Elapsed -= new ElapsedEventHandler(time_save_click);
                timer_save.Elapsed += new ElapsedEventHandler(time_save_click);
                timer_save.Enabled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        private void time_save_click(object sender, ElapsedEventArgs e)
        {
            start();
        }

        private void start()
        {
            try
            {
                Bitmap bitmap;
                if (CheckCursor)
                {
                    bitmap = CaptureDesktop();
                }
                else
                {
                    bitmap = CaptureNoCursor();
                }
                // Names follow the counter, and FrameFiles keeps the same order, which becomes the
                // video's frame order.
                String file_str = Path.Combine(pic_part, i + ".bmp");
                // The first frame fixes the AVI's width and height for the whole recording.
                if (i == 0)
                {
                    SWidth = bitmap.Width;
                    SHeight = bitmap.Height;
                }
                // The bitmap is saved before the counter advances, so each file name matches its
                // list position.
                bitmap.Save(file_str);
                FrameFiles.Add(file_str);
                i++;
                //注册热键
                RegisterHotKey(Handle, 0x53, KeyModifiers.Shift, Keys.E);
                bitmap.Dispose();
            }
            catch { }
        }

        private void end()
        {
            try
            {
                timer_save.Enabled = false;
                if (!aviSaveAs())
                {
                    DeleteFolder();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void LxStop()
        {
            try
            {
                aviSaveAs();
                DeleteFolder();
                MessageBox.Show("视频保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void DeleteFolder()
        {
            DirectoryInfo del_Dir;
            try
            {
                del_Dir = new DirectoryInfo(pic_part);
                del_Dir.Delete(true);
            }
            catch
            {
                del_Dir = new DirectoryInfo(pic_part);
                del_Dir.Delete(true);
            }
        }
        private bool aviSaveAs()
        {
            try
            {
                FileInfo save_fi = new FileInfo(str_part);
                // Any existing file at the output path is removed before writing.
                if (save_fi.Exists)
                {
                    save_fi.Delete();
                }
                aviWriter = new AVIWriter();
                avi_frame = aviWriter.Create(str_part, 1, SWidth, SHeight);
                // Frames are read back from disk in list order, one at a time.
                for (int j = 0; j < FrameFiles.Count; j++)
                {
                    Bitmap newImage = new Bitmap(Image.FromFile(FrameFiles[j].ToString()));
                    // This flip is the same as a vertical flip, so each frame is written upside
                    // down compared with the saved bitmap: the bottom-up row order of the AVI's frames.
                    // libgdiplus leaves a bitmap that a Graphics has drawn on unflipped; its clone flips.
                    newImage = (Bitmap)newImage.Clone();
                    newImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                    aviWriter.LoadFrame(newImage);
                    aviWriter.AddFrame();
                }
                aviWriter.Close();
                avi_frame.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            // Reaches here even after an exception was shown, so the result is always true.
            return true;
        }

        private void time_save_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            start();
        }

        /// <summary>
        /// Returns false if the folder cannot be created or the timer cannot be set up. Otherwise
        /// recording begins at the first tick, one interval later.
        /// </summary>
        public bool VideoStart()
        {
            try
            {
                i = 0;
                FrameFiles.Clear();
                DirectoryInfo Dir = new DirectoryInfo(pic_part);
                if (!(Dir.Exists))
                {
                    Dir.Create();
                }

                string str = "显示光标";
                if (str == "显示光标")
                {
                    CheckCursor = true;
                }
                else
                {
                    CheckCursor = false;
                }

                timer_save.Interval = interval_value;
                // Dropped first, so a second start on this instance does not add a second
                // handler that captures each frame twice.
                timer_save.Elapsed -= new ElapsedEventHandler(time_save_Elapsed);
                timer_save.Elapsed += new ElapsedEventHandler(time_save_Elapsed);
                timer_save.Enabled = true;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stops the timer and then writes the video from the frames saved so far.
        /// </summary>
        public void VideoEnd()
        {
            end();
        }

    }
}
