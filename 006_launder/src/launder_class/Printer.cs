/*
 * Looks up the name of the system default printer: a new PrinterSettings starts on the default
 * printer, and any failure or missing name comes back as an empty string.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace launder.launder_class
{
    /// <summary>
    /// 打印机
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// 默认打印机名称（没有时为空串）
        /// </summary>
        public static string GetDeaultPrinterName()
        {
            try
            {
                PrinterSettings ps = new PrinterSettings();
                return ps.PrinterName ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
