/*
 * Reads and writes key=value lines grouped under [section] headers in the text file at inipath,
 * using the system default code page. Both read and write scan the whole file line by line and
 * match section and key names case-insensitively after trimming. A write rewrites the entire file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace launder.launder_class
{
    /// <summary>
    /// INI 文件读写：[节] 下 键=值，文件用系统默认编码
    /// </summary>
    public class INIClass
    {
        public string inipath;

        public INIClass()
        {
        }

        public INIClass(string INIPath)
        {
            inipath = INIPath;
        }

        /// <summary>
        /// 文件是否存在
        /// </summary>
        public bool ExistINIFile()
        {
            return File.Exists(inipath);
        }

        /// <summary>
        /// 创建空文件
        /// </summary>
        public void creat()
        {
            if (!File.Exists(inipath))
                File.WriteAllText(inipath, "", Encoding.Default);
        }

        /// <summary>
        /// 读取值，没有时为空串
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            // A missing file, section or key all give the same empty string as a key whose value
            // is empty.
            if (!File.Exists(inipath)) return "";
            string section = null;
            foreach (string raw in File.ReadAllLines(inipath, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line.Substring(1, line.Length - 2).Trim();
                else if (section != null && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
                {
                    int i = line.IndexOf('=');
                    // i > 0 skips lines with no '=' or with '=' at the start, and the first match
                    // wins: "  Port = 80 " under [Net] makes a read of net/PORT return "80".
                    if (i > 0 && string.Equals(line.Substring(0, i).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(i + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// 写入值，节或键不存在时添加
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(inipath) ? new List<string>(File.ReadAllLines(inipath, Encoding.Default)) : new List<string>();
            string section = null;
            int sectionEnd = -1;
            for (int n = 0; n < lines.Count; n++)
            {
                string line = lines[n].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                    if (string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
                        sectionEnd = n + 1;
                }
                else if (section != null && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && string.Equals(line.Substring(0, i).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The line is rebuilt with the caller's spelling of the key, and the
                        // original spacing is dropped.
                        lines[n] = Key + "=" + Value;
                        File.WriteAllLines(inipath, lines.ToArray(), Encoding.Default);
                        return;
                    }
                    if (line != "")
                        sectionEnd = n + 1;
                }
            }
            // When the section is absent, its header is appended at the end of the file and the
            // key is placed after it.
            if (sectionEnd < 0)
            {
                lines.Add("[" + Section + "]");
                sectionEnd = lines.Count;
            }
            lines.Insert(sectionEnd, Key + "=" + Value);
            File.WriteAllLines(inipath, lines.ToArray(), Encoding.Default);
        }
    }
}
