/*
 * Trims a process's working set through the Win32 SetProcessWorkingSetSize call. The parameterless
 * overload looks up the current process handle and forwards it to the handle overload. Only that
 * overload calls the native function.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace launder.launder_class
{
    public class Memory
    {
        
        private static readonly Version myVersion = new Version(1, 0);


        /// <summary>
        /// 设置进程工作集的最小和最大值
        /// </summary>
        /// <param name="hProcess"></param>
        /// <param name="dwMinimumWorkingSetSize"></param>
        /// <param name="dwMaximumWorkingSetSize"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern int SetProcessWorkingSetSize(
            IntPtr hProcess,
            IntPtr dwMinimumWorkingSetSize,
            IntPtr dwMaximumWorkingSetSize
            );


        /// <summary>
        /// 将当前应用程序的内存占用降到最小
        /// </summary>
        /// <returns></returns>
        public static int SetProcessMemoryToMin()
        {
            // The handle comes from the current Process object, so the call acts on this
            // application itself.
            return SetProcessMemoryToMin(Process.GetCurrentProcess().Handle);
        }

        /// <summary>
        /// 将指定进程的内存占用降到最小
        /// </summary>
        /// <param name="SetProcess"></param>
        /// <returns></returns>
        public static int SetProcessMemoryToMin(IntPtr SetProcess)
        {
            // Platforms other than Win32NT skip the native call and get -1; the native result is
            // zero on failure and nonzero on success.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Passing -1 for both limits asks Windows to remove as many pages as possible from
                // the working set.
                return SetProcessWorkingSetSize(SetProcess, new IntPtr(-1), new IntPtr(-1));
            }
            else
                return -1;
        }
    }
}
