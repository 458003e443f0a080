using System;
using System.IO;
using System.Threading;
using VideoDll;

// Records the screen for a few seconds, stops, and prints the frame count and size of the AVI.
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
        video.VideoStart();
        Thread.Sleep(seconds * 1000);
        video.VideoEnd();
        using (BinaryReader r = new BinaryReader(File.OpenRead(avi)))
        {
            r.BaseStream.Position = 48;
            int frames = r.ReadInt32();
            r.BaseStream.Position = 64;
            Console.WriteLine("{0}: {1} frames of {2}x{3}", avi, frames, r.ReadInt32(), r.ReadInt32());
        }
    }
}
