/*
 * Maps an IC_-style card API onto the MCS_SR reader library. Reader functions that return bool are
 * turned into 0 for true and 1 for false. Expected order: IC_InitComm, IC_InitType, IC_Status
 * (which powers the card), IC_CheckPass_4442hex before writing, then IC_Read/IC_Write, IC_Down and
 * IC_ExitComm.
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
        /// <summary>
        /// The write buffer is declared Out, but the library reads wLength bytes from it.
        /// </summary>
        [DllImport("MCS_SR.dll")]
        private static extern Int16 SLE4442_WriteChar(Int32 wAddr, Int32 wLength, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] bWriteData);

        /// <summary>
        /// 打开读卡器端口，返回设备句柄（大于 0），失败返回 -1
        /// </summary>
        public static int IC_InitComm(int port)
        {
            // Only port % 100 reaches the reader, at 115200 baud. Port 3 opens port 3 and returns
            // handle 4. Port 103 also opens port 3 but returns handle 104.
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
            // Any card type other than 16 is refused with 1, and the string mode is left
            // unchanged.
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
            // -2 from the door test is reported as "no card" (1). Other non-zero codes pass
            // through unchanged.
            if (door == -2) return 1;
            if (door != 0) return door;
            // With a card present, the result comes from opening (powering) the card, so a failed
            // power-up is also non-zero.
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
            // data must hold at least len bytes, since the library fills len bytes into it.
            return SLE4442_ReadChar(offset, len, data);
        }

        /// <summary>
        /// 写入字符串（系统默认编码），不足 len 的部分补 0
        /// </summary>
        public static Int16 IC_Write(int icdev, int offset, int len, string data)
        {
            byte[] buf = new byte[len];
            byte[] src = Encoding.Default.GetBytes(data ?? "");
            // Bytes beyond len are cut off, which can split a multi-byte character. For len 8,
            // "abc" is written as 61 62 63 followed by five zero bytes.
            Array.Copy(src, buf, Math.Min(len, src.Length));
            return SLE4442_WriteChar(offset, len, buf);
        }
    }
}
