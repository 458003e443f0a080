/*
 * Prints FastReport templates from the MiPrint folder under the application's start-up path and
 * binds to the native POSDLL.dll receipt-printer API. PrintComment keeps one Report instance that
 * every call reuses: each call loads a template file into it, registers the caller's lists as data
 * sources named BanCard (and optionally BanCard2), and prints without a print dialog. Depending on
 * the isXianJin flag, Comment.OpenQianXiang is called after printing. NativeWIN32 only declares
 * the DLL's entry points; nothing in this class calls them.
 */
using FastReport;
using FastReport.Data;
using FastReport.Export.Pdf;
using FastReport.Export.RichText;
using FastReport.Utils;
using launder.launder_class;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace launder.打印
{
    public class PrintComment
    {
        /// <summary>
        /// Shared by both methods, so the last template and data registered stay in it until the
        /// next call loads a new file.
        /// </summary>
        private Report rpt = new Report();
        /// <summary>
        /// Prints fenshu copies of one template, pausing between copies until the user confirms;
        /// fenshu of zero or less prints nothing.
        /// </summary>
        public void FastPrint<T>(List<T> list, string mobanName58, string mobanName76 = null, int fenshu = 1, bool isXianJin = false)
        {
            bool isdakaiqianxiang = false;
            // Only mobanName58 chooses the file, resolved as a file name under MiPrint in the
            // start-up folder.
            string FilePath = Path.Combine(Application.StartupPath.ToString(), @"MiPrint\" + mobanName58);
            rpt.Load(FilePath);
            // Registers the list under the name BanCard, so the template must use that data source
            // name.
            rpt.RegisterData(list, "BanCard");
            // Prepared once before the loop, and each pass prints that same prepared report.
            rpt.Prepare();
            // Turns off the print dialog, so every copy goes straight to the printer.
            rpt.PrintSettings.ShowDialog = false;

            for (int i = 0; i < fenshu; i++)
            {
                rpt.Print();
                // The local flag limits the OpenQianXiang call to once per method call, right
                // after the first copy, however many copies follow.
                if (isXianJin && !isdakaiqianxiang)
                {
                    Comment.OpenQianXiang();
                    isdakaiqianxiang = true;
                }
                // Asks only between copies, never after the last: with fenshu = 3 the order is
                // print, ask, print, ask, print.
                if (i + 1 < fenshu)
                {
                    DialogResult dr = MessageBox.Show("继续打印，请撕纸！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.Cancel)
                    {
                        // Cancel ends the method at once and skips the remaining copies; copies
                        // already printed stay printed.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Prints one copy of a MiPrint template with one list (as BanCard) or a head list and a
        /// detail list (as BanCard and BanCard2); opens the drawer for cash.
        /// </summary>
        public void FastPrint4Fanxing<T>(List<T> list, string moban, bool isXianJin)
        {
            // Passes null as the second list, so only BanCard is registered.
            FastPrint4Fanxing<T>(list, null, moban, isXianJin);
        }

        /// <summary>
        /// Prints one copy with no Prepare call before Print, and needs the template to use
        /// BanCard, plus BanCard2 when a second list is given.
        /// </summary>
        public void FastPrint4Fanxing<T>(List<T> list1, List<T> list2, string moban, bool isXianJin)
        {
            string FilePath = Path.Combine(Application.StartupPath.ToString(), @"MiPrint\" + moban);
            rpt.Load(FilePath);
            rpt.RegisterData(list1, "BanCard");
            // With a null list2 nothing is registered as BanCard2.
            if (list2 != null)
            {
                rpt.RegisterData(list2, "BanCard2");
            }
            rpt.PrintSettings.ShowDialog = false;
            rpt.Print();
            // Runs after Print returns, so it follows the printed copy.
            if (isXianJin)
            {
                Comment.OpenQianXiang();
            }
        }
    }
   

 


    // 打印机
    public class NativeWIN32
    {
        /// <summary>
        /// Each declaration binds by name to an export of POSDLL.dll and fails on its first call if
        /// the DLL or export cannot be found; only the entries marked SetLastError = true let
        /// Marshal.GetLastWin32Error report their failure.
        /// </summary>
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_KickOutDrawer(int nID, int nOnTimes, int nOffTimes);
        /// <summary>
        /// The port name is marshalled as a one-byte ANSI string because of both CharSet.Ansi and
        /// the LPStr attribute.
        /// </summary>
        [DllImport("POSDLL.dll", CharSet = CharSet.Ansi)]
        public static extern int POS_Open([MarshalAs(UnmanagedType.LPStr)] string pszPortName, int nComBaudrate, int nComDataBits, int nComStopBits, int nComParity, int nComFlowControl);
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_CutPaper(int nMode, int nDistance);
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_SetRightSpacing(int nMode);
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_SetLineSpacing(int nDistance);
        [DllImport("POSDLL.dll")]
        public static extern int POS_FeedLine();
        [DllImport("POSDLL.dll")]
        public static extern int POS_SetCharSetAndCodePage(int nCharSet, int nCodePage);
        [DllImport("POSDLL.dll")]
        public static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);
        [DllImport("POSDLL.dll")]
        public static extern int POS_SetMode(int nPrintMode);
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_Reset();
        [DllImport("POSDLL.dll", SetLastError = true)]
        public static extern int POS_Close();
        [DllImport("POSDLL.dll")]
        public static extern int POS_PreDownloadBmpToRAM(string pszPath, int nID);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PreDownloadBmpsToFlash(string[] pszPath, int nID);
        [DllImport("POSDLL.dll")]
        public static extern int POS_QueryStatus(string pszStatus, int nTimeouts);
        [DllImport("POSDLL.dll")]
        public static extern int POS_RTQueryStatus(string pszStatus);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_SetAreaWidth(int nWidth);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_TextOut(string pszString, int nOrgx, int nWidthTimes, int nHeightTimes, int nFontType, int nFontStyle);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_DownloadAndPrintBmp(string pszPath, int nOrgx, int nMode);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_PrintBmpInRAM(int nID, int nOrgx, int nMode);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_PrintBmpInFlash(int nID, int nOrgx, int nMode);
        [DllImport("POSDLL.dll")]
        public static extern int POS_S_SetBarcode(string pszInfo, int nOrgx, int nType, int nWidthX, int nheight, int nHriFontType, int HriFontPosition, int nBytesOfInfo);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_SetArea(int nOrgx, int nOrgY, int nWidth, int nheight, int nDirection);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_TextOut(string pszString, int nOrgx, int nOrgY, int nWidthTimes, int nHeightTimes, int nFontType, int nFontStyle);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_DownloadAndPrintBmp(string pszPath, int nOrgx, int nOrgy, int nMode);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_PrintBmpInRAM(string pszPath, int nOrgx, int nOrgy, int nMode);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_SetBarcode(string pszInfo, int nOrgx, int nOrgY, int nType, int nWidthX, int nheightnHriFontType, int HriFontPosition, int nBytesOfInfo);
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_Clear();
        [DllImport("POSDLL.dll")]
        public static extern int POS_PL_Print();
        [DllImport("POSDLL.dll")]
        public static extern int POS_WriteFile(int hPort, string pszData, int nBytesToWrite);
        [DllImport("POSDLL.dll")]
        public static extern int OS_ReadFile(int hPort, int pszData, int nBytesToRead, int nTimeouts);
        [DllImport("POSDLL.dll")]
        public static extern int POS_SetHandle(int hNewHandle);
        [DllImport("POSDLL.dll")]
        public static extern int POS_GetVersionInfo(int pnMajor, int pnMinor);

        //增加新的打印接口
        [DllImport("POSDLL.dll")]
        public static extern bool POS_StartDoc();
        [DllImport("POSDLL.dll")]
        public static extern bool POS_EndDoc();

        //-----------------------------------------------------
        //增加新接口POS_NETQueryStatus
        [DllImport("POSDLL.dll")]
        public static extern int POS_NETQueryStatus(string ipAddress, string pszStatus);

        //-----------------------------------------------------
        //增加新的打印接口
        [DllImport("POSDLL.dll")]
        public static extern bool POS_BeginSaveFile(string lpFileName, bool bToPrinter);

       [DllImport("POSDLL.dll")]
        public static extern bool POS_EndSaveFile();
    }
}
