/*
 * Appends a timestamped message to a fixed log file and creates the file on first use. Each call
 * opens, writes and closes its own writer.
 */
using System;
using System.IO;

namespace launder.launder_class
{
    public class Error
    {
        public Error()
        {
        }


        private static string filename = @"C:\\error.txt";
        public static void error(string message)
        {
            if (File.Exists(filename))
            {
                StreamWriter sw = File.AppendText(filename);
                // Entries after the first are set apart by blank lines.
                sw.WriteLine("\n");
                sw.WriteLine(DateTime.Now.ToString() + message);
                sw.Close();
            }
            else
            {
                StreamWriter sw = File.CreateText(filename);
                sw.WriteLine(DateTime.Now.ToString() + message);
                sw.Close();
            }
        }
    }
}
