/*
 * Swallows certain keystrokes by installing a message filter on the application's message loop.
 * Hook_Start adds a single shared filter, Hook_Clear removes it, and repeated calls to either do
 * nothing. Only messages dispatched by this application pass through the filter.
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
    /// 锁屏模式下屏蔽系统热键（Alt+F4、Alt+Tab、Windows 键）
    /// </summary>
    public class UseractivityHook : IMessageFilter
    {
        private static UseractivityHook hook;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        public static void Hook_Start()
        {
            if (hook == null)
            {
                hook = new UseractivityHook();
                Application.AddMessageFilter(hook);
            }
        }

        public static void Hook_Clear()
        {
            if (hook != null)
            {
                Application.RemoveMessageFilter(hook);
                hook = null;
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true discards the message; WM_SYSKEYDOWN is sent for keys pressed while
            // Alt is held, and for F10.
            if (m.Msg == WM_SYSKEYDOWN)
                return true;
            if (m.Msg == WM_KEYDOWN)
            {
                // For key messages, WParam holds the virtual-key code, so only the left and right
                // Windows keys are dropped and every other plain key passes.
                Keys key = (Keys)(int)m.WParam;
                return key == Keys.LWin || key == Keys.RWin;
            }
            return false;
        }
    }
}
