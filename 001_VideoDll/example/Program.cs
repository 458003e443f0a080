using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VideoDll;

// Records the screen for a few seconds, stops, and prints the frame count and size of the AVI.
// A red window stands at the top left of the screen meanwhile; the example reads frame 0 back and
// says whether that window is at the top left of the frame.
// Usage: mono VideoDllExample.exe [output.avi] [seconds]
class Program
{
    static void Main(string[] args)
    {
        string avi = Path.GetFullPath(args.Length > 0 ? args[0] : "luxiang.avi");
        int seconds = args.Length > 1 ? int.Parse(args[1]) : 3;
        VideoFile video = new VideoFile();
        video.str_part = avi;
        video.pic_part = Path.Combine(Path.GetTempPath(), "videodll_frames_" + Environment.TickCount);
        video.interval_value = 500;
        Form mark = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual,
            Location = new Point(0, 0), Size = new Size(200, 100), BackColor = Color.Red };
        mark.Show();
        for (int k = 0; k < 20; k++) { Application.DoEvents(); Thread.Sleep(10); }
        video.VideoStart();
        Thread.Sleep(seconds * 1000);
        video.VideoEnd();
        using (BinaryReader r = new BinaryReader(File.OpenRead(avi)))
        {
            r.BaseStream.Position = 48;
            int frames = r.ReadInt32();
            r.BaseStream.Position = 64;
            int width = r.ReadInt32(), height = r.ReadInt32();
            Console.WriteLine("{0}: {1} frames of {2}x{3}", avi, frames, width, height);
            // Frame 0's pixels start at byte 232; its rows are stored bottom-up, 24-bit BGR.
            r.BaseStream.Position = 232 + (long)(height - 1 - 20) * ((width * 3 + 3) / 4 * 4) + 20 * 3;
            byte[] bgr = r.ReadBytes(3);
            Console.WriteLine("frame 0 at (20,20): R={0} G={1} B={2}; the red window at the top left is there: {3}",
                bgr[2], bgr[1], bgr[0], bgr[2] == 255 && bgr[1] == 0 && bgr[0] == 0);
        }
    }
}
