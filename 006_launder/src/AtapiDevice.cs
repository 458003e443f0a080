/*
 * Reads drive identity strings from the Linux sysfs tree. Each attribute file is read and trimmed,
 * and a missing file yields an empty string instead of an error.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 硬盘信息
    /// </summary>
    public class AtapiDevice
    {
        /// <summary>
        /// 读取第 driveIndex 块硬盘的型号、固件与序列号（取自 /sys/block 下的设备信息）
        /// </summary>
        public static F_main.HardDiskInfo GetHddInfo(byte driveIndex)
        {
            F_main.HardDiskInfo info = new F_main.HardDiskInfo();
            string[] disks = Directory.GetDirectories("/sys/block");
            Array.Sort(disks);
            // The index counts every entry under /sys/block in sorted order, not only physical
            // disks. An index past the end throws IndexOutOfRangeException.
            string dev = disks[driveIndex];
            info.ModuleNumber = ReadText(Path.Combine(dev, "device/model"));
            info.Firmware = ReadText(Path.Combine(dev, "device/rev"));
            info.SerialNumber = ReadText(Path.Combine(dev, "device/serial"));
            return info;
        }

        private static string ReadText(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
        }
    }
}
