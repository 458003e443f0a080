using System;
using System.IO;

namespace EvreVel
{
    /// <summary>
    /// The log: appends each entry to a log file beside the program.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Appends one line: the time, the title and the text. The file is the one named, beside
        /// the program, or Log.txt there when no name is given.
        /// </summary>
        public static void WriteLog(string title, string fileName, string text)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName == "" ? "Log.txt" : fileName);
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + title + " " + text + Environment.NewLine);
        }
    }
}
