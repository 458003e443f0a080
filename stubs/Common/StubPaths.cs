// Stand-in helper (shared by the managed stand-ins under stubs/, linked into each that needs it):
// where the stand-ins put what a device would have printed or kept. Not part of the program.
//   LAUNDER_SPOOL  spool folder (default: folder "spool" beside the program's exe)
//   LAUNDER_CARD   virtual card file (default: "card.bin" beside the program's exe)
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace LaunderStubs
{
    internal static class StubPaths
    {
        static int counter;

        static string ExeDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string SpoolDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
                if (string.IsNullOrEmpty(dir)) dir = Path.Combine(ExeDir, "spool");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>A new, unique file name in the spool folder: prefix-time-pid-counter.ext</summary>
        public static string NewSpoolFile(string prefix, string ext)
        {
            int n = Interlocked.Increment(ref counter);
            string name = string.Format("{0}-{1:yyyyMMdd-HHmmss-fff}-{2}-{3}{4}", prefix, DateTime.Now,
                System.Diagnostics.Process.GetCurrentProcess().Id, n, ext);
            return Path.Combine(SpoolDir, name);
        }

        /// <summary>Writes text as UTF-8 to a new spool file and answers its path.</summary>
        public static string WriteSpoolText(string prefix, string text)
        {
            string path = NewSpoolFile(prefix, ".txt");
            File.WriteAllText(path, text, new UTF8Encoding(false));
            return path;
        }
    }
}
