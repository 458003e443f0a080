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
    /// SLE4442 接触式 IC 卡读写（IC_ 函数），经 MCS_SR 读卡器：成功返回 0
    /// </summary>
    public static class Cls_IC4442
    {
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern Int16 MCS_InitComm(byte bPort, uint dwCommBaudRate);
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern bool MCS_ExitComm();
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern Int16 MCS_TestDoor();
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern bool MCS_SetStringMode(byte bStringMode);
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern Int16 SLE4442_OpenCard([MarshalAs(UnmanagedType.LPTStr)] string bATR);
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern bool SLE4442_CloseCard();
        [DllImport("MCS_SR.dll", SetLastError = true)]
        private static extern Int16 SLE4442_VerifyPWD(byte bPassWord1, byte bPassWord2, byte bPassWord3);
        [DllImport("MCS_SR.dll")]
        private static extern Int16 SLE4442_ReadChar(Int32 wAddr, Int32 wLength, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] bReadData);
        [DllImport("MCS_SR.dll")]
        private static extern Int16 SLE4442_WriteChar(Int32 wAddr, Int32 wLength, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] bWriteData);

        /// <summary>
        /// 打开读卡器端口，返回设备句柄（大于 0），失败返回 -1
        /// </summary>
        public static int IC_InitComm(int port)
        {
            return MCS_InitComm((byte)(port % 100), 115200) == 0 ? port + 1 : -1;
        }

        public static Int16 IC_ExitComm(int icdev)
        {
            return (Int16)(MCS_ExitComm() ? 0 : 1);
        }

        /// <summary>
        /// 卡下电
        /// </summary>
        public static Int16 IC_Down(int icdev)
        {
            return (Int16)(SLE4442_CloseCard() ? 0 : 1);
        }

        /// <summary>
        /// 设置卡型（4442 卡为 16）；卡在 IC_Status 测到时上电
        /// </summary>
        public static Int16 IC_InitType(int icdev, int cardType)
        {
            if (cardType != 16) return 1;
            MCS_SetStringMode(0);
            return 0;
        }

        public static Int16 IC_DevBeep(int icdev, int time)
        {
            return 0;
        }

        /// <summary>
        /// 读写器内有卡返回 0（并给卡上电），无卡返回 1，读写器未打开等错误返回负数
        /// </summary>
        public static Int16 IC_Status(int icdev)
        {
            Int16 door = MCS_TestDoor();
            if (door == -2) return 1;
            if (door != 0) return door;
            return SLE4442_OpenCard("");
        }

        /// <summary>
        /// 校验卡密码，密码为 6 位十六进制字符（3 字节）
        /// </summary>
        public static Int16 IC_CheckPass_4442hex(int icdev, string password)
        {
            byte[] p = new byte[3];
            for (int i = 0; i < 3; i++)
                p[i] = Convert.ToByte(password.Substring(i * 2, 2), 16);
            return SLE4442_VerifyPWD(p[0], p[1], p[2]);
        }

        public static Int16 IC_Read(int icdev, int offset, int len, byte[] data)
        {
            return SLE4442_ReadChar(offset, len, data);
        }

        /// <summary>
        /// 写入字符串（系统默认编码），不足 len 的部分补 0
        /// </summary>
        public static Int16 IC_Write(int icdev, int offset, int len, string data)
        {
            byte[] buf = new byte[len];
            byte[] src = Encoding.Default.GetBytes(data ?? "");
            Array.Copy(src, buf, Math.Min(len, src.Length));
            return SLE4442_WriteChar(offset, len, buf);
        }
    }
}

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
            if (m.Msg == WM_SYSKEYDOWN)
                return true;
            if (m.Msg == WM_KEYDOWN)
            {
                Keys key = (Keys)(int)m.WParam;
                return key == Keys.LWin || key == Keys.RWin;
            }
            return false;
        }
    }

    /// <summary>
    /// 按位图的不透明部分设置控件的外形
    /// </summary>
    public class BitmapRegion
    {
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            if (control == null || bitmap == null) return;
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;
            if (control is Form)
            {
                Form form = (Form)control;
                form.Width = control.Width;
                form.Height = control.Height;
                form.FormBorderStyle = FormBorderStyle.None;
                form.BackgroundImage = bitmap;
                form.Region = new Region(CalculateControlGraphicsPath(bitmap));
            }
            else if (control is Button)
            {
                Button button = (Button)control;
                button.Text = "";
                button.BackgroundImage = bitmap;
                button.Region = new Region(CalculateControlGraphicsPath(bitmap));
            }
        }

        //左上角像素的颜色视为透明色
        private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            Color colorTransparent = bitmap.GetPixel(0, 0);
            for (int row = 0; row < bitmap.Height; row++)
            {
                int colOpaquePixel = -1;
                for (int col = 0; col < bitmap.Width; col++)
                {
                    bool transparent = bitmap.GetPixel(col, row) == colorTransparent;
                    if (!transparent && colOpaquePixel < 0)
                        colOpaquePixel = col;
                    else if (transparent && colOpaquePixel >= 0)
                    {
                        graphicsPath.AddRectangle(new Rectangle(colOpaquePixel, row, col - colOpaquePixel, 1));
                        colOpaquePixel = -1;
                    }
                }
                if (colOpaquePixel >= 0)
                    graphicsPath.AddRectangle(new Rectangle(colOpaquePixel, row, bitmap.Width - colOpaquePixel, 1));
            }
            return graphicsPath;
        }
    }
}

namespace launder.背景相关
{
    /// <summary>
    /// 背景音乐播放器：记录播放状态与位置（本机没有 MCI 设备时不出声）
    /// </summary>
    public class clsMCI
    {
        public enum State
        {
            mPlaying = 1,
            mPuase = 2,
            mStop = 3
        }

        public struct structMCI
        {
            public int iDur;
            public int iPos;
            public string iName;
            public State state;
        }

        public structMCI mc = new structMCI();

        public clsMCI(string fileName)
        {
            mc.iName = fileName;
            mc.state = State.mStop;
        }

        public void Play()
        {
            mc.state = State.mPlaying;
        }

        public void Stop()
        {
            mc.state = State.mStop;
            mc.iPos = 0;
        }

        public int Duration
        {
            get { return mc.iDur; }
        }

        public int CurrentPosition
        {
            get { return mc.iPos; }
        }
    }
}
