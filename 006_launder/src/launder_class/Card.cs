/*
 * Reads and writes member records on an SLE4442 memory card through a reader driven by MCS_SR.dll,
 * and keeps the current card's fields in static properties that all Card instances share. Each
 * card method opens the serial link, checks the card seat, opens the card and verifies a
 * three-byte password. It then reads or writes fixed byte ranges, and on a nonzero status it
 * usually closes the card and link and returns. The three read methods copy NUL-terminated fields
 * into statics such as vipCard and vipLeaveMoney. writeCard and XuCard send money-related statics
 * back to the same offsets, so those statics must be filled first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.launder_class
{
    public class Card
    {  
        /// <summary>
        /// A read method sets this to "IC卡" only after every field has been read without error.
        /// Nothing in Card clears it, so it keeps that value after later failures and after Clear.
        /// </summary>
        public static string chuzhi_kalei = "";

        /// <summary>
        /// P/Invoke declarations for MCS_SR.dll. Callers in Card use them in this order:
        /// MCS_InitComm, MCS_TestDoor, MCS_SetStringMode, SLE4442_OpenCard, SLE4442_VerifyPWD, then
        /// SLE4442_ReadChar or SLE4442_WriteChar, and they finish with SLE4442_CloseCard and
        /// MCS_ExitComm. Every Int16 result is checked against zero, and only zero counts as
        /// success. Byte arrays are marshalled as pointers, so a buffer given to ReadChar must be
        /// at least wLength bytes long.
        /// </summary>
        public class NativeWIN32
        {	

            //这是初始化MCS_SR.dll的函数	
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 MCS_InitComm(byte bPort, uint dwCommBaudRate);

            //退出串口函数	
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool MCS_ExitComm();

            //检测卡座函数	
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 MCS_TestDoor();
            //检测卡函数	
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 SLE4442_OpenCard(
                [MarshalAs(UnmanagedType.LPTStr)] string bATR);
            //验证密码		
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern Int16 SLE4442_VerifyPWD(byte bPassWord1, byte bPassWord2, byte bPassWord3);

            //读密码  	
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_ReadPWD
                ([Out, MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);

            //写密码 	
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_WritePWD
                ([MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);


            //读SLE卡数据 
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_ReadChar(Int32 wAddr, Int32 wLength, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] bReadData);

            //写SLE卡数据
            [DllImport("MCS_SR.dll")]
            public static extern Int16 SLE4442_WriteChar(Int32 wAddr, Int32 wLength, [Out, MarshalAs(UnmanagedType.LPArray)] byte[] bWriteData);

            /// <summary>
            /// Called with 0 before the card is opened and before each write; no caller in this
            /// class checks the bool it returns.
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool MCS_SetStringMode(byte bStringMode);

            //退出卡  

            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool SLE4442_CloseCard();


        }   //class NativeWIN32 
        /// <summary>
        /// readCardJiezhang, readCardJiezhang1, writeCard and XuCard report failures through this
        /// instance's message_erro; readCard creates its own local_class instead.
        /// </summary>
        private local_class local_class = new local_class();
        /// <summary>
        /// Holds the result of the latest MCS_SR.dll call. Every check in this class treats zero as
        /// success and any other value as failure.
        /// </summary>
        private int i = 0; 

        /// <summary>
        /// Passed as the ATR string to SLE4442_OpenCard. Nothing else in Card assigns it, so that
        /// call always receives an empty string.
        /// </summary>
        private string str1 = "";

        /// <summary>
        /// Does nothing. All card data lives in static properties, so values read through one
        /// instance are visible through any other.
        /// </summary>
        public Card()
        {
            
        }

        //数据类型转换 //string类转换为byte，< =

        public byte[] Hex2ByteArr(string src)
        {
            // Spaces are removed first, so "0A FF" and "0AFF" give the same result, the bytes 10
            // and 255.
            src = src.Replace(" ", "");
            // Each byte takes two hex digits. With an odd digit count the last digit is dropped:
            // "ABC" gives len 1 and the single byte 0xAB.
            int len = src.Length / 2;
            byte[] bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                // Convert.ToByte with base 16 accepts upper- or lower-case digits and throws
                // FormatException on any other character, for example "0G".
                bytes[i] = Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Accepts an optional leading sign, digits and at most one decimal point, and returns true
        /// only if at least one digit was seen. "-12.5" and "+3" pass. "1.2.3" fails at the second
        /// point and "1-2" fails at the inner sign. ".", "+" and the empty string fail because they
        /// contain no digit. char.IsNumber also accepts non-ASCII numeric characters, which
        /// double.Parse may then reject.
        /// </summary>
        public static bool IsNumeric(string inString)
        {
            // Whitespace around the value is ignored, so " 42 " is checked as "42"; whitespace
            // inside the value still rejects it.
            inString = inString.Trim();
            bool flag = false;
            bool flag1 = false;
            for (int i = 0; i < inString.Length; i++)
            {
                if (char.IsNumber(inString[i]))
                {
                    flag = true;
                }
                else if (inString[i] == '.')
                {
                    // A second decimal point rejects the string at once.
                    if (flag1)
                    {
                        return false;
                    }
                    else
                    {
                        flag1 = true;
                    }
                }
                else if (i == 0)
                {
                    // Only position 0 may hold a sign. A sign anywhere else falls through to the
                    // final else and rejects the string.
                    if (inString[i] != '+' && inString[i] != '-')
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                // This check runs after the character has been accepted, so the string is rejected
                // when i reaches 21. The longest string that can pass has 21 characters.
                if (i > 20)
                {
                    return false;
                }
            }
            // flag becomes true once any digit has been seen; a string holding only a sign or a
            // point leaves it false.
            return flag;
        }
        public static TextBox TextBox;

        #region//读卡（用户使用、充值）//初始化控制板（不合并）
        /// <summary>
        /// Reads the whole record into the statics. Unlike readCardJiezhang, it does not compare
        /// the shop name with F_main.fendian_name, and it reads the card number before the shop
        /// name. A try/catch around everything turns any exception into the 此卡未发行！ message.
        /// </summary>
        public void readCard()
        {
            // Messages in this method go through this new local_class, not through the field.
            local_class lc = new local_class();
            i = 10;
            // The three password bytes passed to SLE4442_VerifyPWD. All five card methods use the
            // same three values, so changing the card password means changing every copy.
            byte A_SetRec = (byte)102;
            byte B_SetRec = (byte)187;
            byte C_SetRec = (byte)238;
            try
            {
                // Opens port 0 at 115200 baud. On a nonzero result this method closes the link in
                // the else branch and returns without any message.
                i = NativeWIN32.MCS_InitComm(0, 115200);
                if (i == 0)
                {
                    // A nonzero result leads to the 无卡！ branch near the end of the method.
                    i = NativeWIN32.MCS_TestDoor();
                    if (i == 0)
                    {
                        NativeWIN32.MCS_SetStringMode(0);
                        // str1 is empty here. A nonzero result leads to the 打开卡失败 branch.
                        i = NativeWIN32.SLE4442_OpenCard(str1);
                        if (i == 0)
                        {
                            NativeWIN32.MCS_SetStringMode(0);
                            // Twelve 256-byte buffers, the size of SLE4442 main memory, so any
                            // single read fits whatever its offset. They start zeroed, so bytes a
                            // read does not fill stay NUL for the string cutting below. Two
                            // buffers serve twice: readA3 holds both the legacy read at 200 and
                            // the shop read, and readA11 holds both the faka_luming read and the
                            // kind read at 251.
                            byte[] readA1 = new byte[256];
                            byte[] readA2 = new byte[256];
                            byte[] readA3 = new byte[256];
                            byte[] readA4 = new byte[256];
                            byte[] readA5 = new byte[256];
                            byte[] readA6 = new byte[256];
                            byte[] readA7 = new byte[256];
                            byte[] readA8 = new byte[256];
                            byte[] readA9 = new byte[256];
                            byte[] readA10 = new byte[256];
                            byte[] readA11 = new byte[256];
                            byte[] readA12 = new byte[256];
                            // On SLE4442 cards the password must be verified before main memory
                            // can be written, and wrong attempts count against the card's error
                            // counter. A mismatch therefore stops at once instead of trying again.
                            i = NativeWIN32.SLE4442_VerifyPWD(A_SetRec, B_SetRec, C_SetRec);
                            if (i != 0)
                            {
                                // Failure paths after the card is opened close the card, then the
                                // serial link, then report and return, so nothing stays open for
                                // the next call.
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();

                                lc.message_erro("IC卡校验密码不正确！");
                                return;
                            }

                            //////////////
                            //旧版本升级//
                            //////////////
                            i = NativeWIN32.SLE4442_ReadChar(41, 45+75+60, readA2);
                            string strArray1;
                            string strArray2;
                            string strArray3;
                            string strArray4;
                            string strArray5;
                            string strArray6;
                            string strArray7;
                            string strArray8;
                            string strArray9;
                            // Decodes the 180 bytes (45+75+60) read from offset 41 with
                            // Encoding.Default. That encoding depends on the system, and the
                            // writes below use it as well.
                            string strArray0 = System.Text.Encoding.Default.GetString(readA2);
                            // Keeps the text before the first NUL, trimmed: bytes for "ABC"
                            // followed by zeros give "ABC". If no NUL is found, IndexOf returns -1
                            // and Substring throws, which the catch at the end turns into 此卡未发行！.
                            oldDianming = strArray0.Substring(0, strArray0.Trim().IndexOf("\0")).Trim();
                            // A match means the card holds its shop name at offset 41, the layout
                            // covered by the 旧版本升级 block. Its shop name and card number are then
                            // copied into the slots at 30 and 8 before the normal reads. Without a
                            // match the card is read as it is.
                            if (oldDianming.ToString() == F_main.fendian_name)
                            {
                                // Reads 56 bytes from offset 200. oldKahao keeps the whole decoded
                                // buffer with only whitespace trimmed; Trim does not remove NUL
                                // characters.
                                i = NativeWIN32.SLE4442_ReadChar(200, 56, readA3);
                                if (i == 0)
                                {
                                    strArray1 = System.Text.Encoding.Default.GetString(readA3);
                                    // strArray1 keeps this decode, because the card-number write
                                    // below encodes it again.
                                    oldKahao = strArray1.Trim().ToString();
                                }
                                else
                                {
                                    NativeWIN32.SLE4442_CloseCard();
                                    NativeWIN32.MCS_ExitComm();
                                    lc.message_erro("读卡出错！");
                                    return;
                                }
                                NativeWIN32.MCS_SetStringMode(0);
                                // Re-encodes the full decode from offset 41 and writes 45 bytes of
                                // it to offset 30, the slot read into vipShop below.
                                readA3 = System.Text.Encoding.Default.GetBytes(strArray0);
                                i = NativeWIN32.SLE4442_WriteChar(30, 45, readA3);

                                if (i != 0)
                                {
                                    NativeWIN32.SLE4442_CloseCard();
                                    NativeWIN32.MCS_ExitComm();
                                    lc.message_erro("IC卡店名升级失败！");
                                    return;
                                }
                                NativeWIN32.MCS_SetStringMode(0);
                                readA6 = System.Text.Encoding.Default.GetBytes(strArray1);
                                // Writes 12 bytes of the decode from offset 200 to offset 8,
                                // inside the 20-byte slot read into vipCard next. If either write
                                // fails, the method returns before any field is read.
                                i = NativeWIN32.SLE4442_WriteChar(8, 12, readA6);
                                if (i != 0)
                                {
                                    NativeWIN32.SLE4442_CloseCard();
                                    NativeWIN32.MCS_ExitComm();
                                    lc.message_erro("IC卡卡号升级失败！");
                                    return;
                                }
                            }

                            ///////////
                            //读取卡号//
                            ///////////
                            i = NativeWIN32.SLE4442_ReadChar(8, 20, readA1);
                            // Card-number slot. Slots as offset/length: vipCard 8/20, vipShop
                            // 30/45, vipName 80/20, vipPhone 105/20, vipNummber 130/10,
                            // vipLeaveMoney 145/15, vipUseMoney 165/15, vipZhekou 185/5,
                            // vipCardName 195/15, faka_luming 218/26, vipLeaveZeng 243/7 and
                            // vipKazhong 251/5, which ends at byte 255, the last byte of main
                            // memory.
                            if (i == 0)
                            {
                                strArray1 = System.Text.Encoding.Default.GetString(readA1);
                                // Same NUL cut as above; a slot of all zero bytes gives an empty
                                // vipCard.
                                vipCard = strArray1.Substring(0, strArray1.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取店名//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(30, 45, readA3);

                            if (i == 0)
                            {
                                strArray2 = System.Text.Encoding.Default.GetString(readA3);
                                // readCard stores the shop name without comparing it to
                                // F_main.fendian_name; readCardJiezhang rejects a card whose shop
                                // name differs.
                                vipShop = strArray2.Substring(0, strArray2.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取姓名//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(80, 20, readA4);
                            // Reads 20 bytes from offset 80. The bytes from 100 to 104, between
                            // this slot and the phone slot, are not read.
                            if (i == 0)
                            {
                                strArray3 = System.Text.Encoding.Default.GetString(readA4);
                                vipName = strArray3.Substring(0, strArray3.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取电话//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(105, 20, readA5);
                            if (i == 0)
                            {
                                strArray4 = System.Text.Encoding.Default.GetString(readA5);
                                // Phone text, cut at the first NUL like the other fields.
                                vipPhone = strArray4.Substring(0, strArray4.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取身份//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(130, 10, readA6);
                            if (i == 0)
                            {
                                strArray5 = System.Text.Encoding.Default.GetString(readA6);
                                // The vipNummber slot holds 10 bytes, and writeCard pads its value
                                // to the same 10 characters when writing it back.
                                vipNummber = strArray5.Substring(0, strArray5.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }
                            /////////////
                            //读取余额//
                            /////////////

                            i = NativeWIN32.SLE4442_ReadChar(145, 15, readA7);

                            // vipLeaveMoney stays text here with no numeric check, unlike
                            // vipLeaveZeng below. A value that is not numeric first throws in
                            // writeCard's Convert.ToDecimal.
                            if (i == 0)
                            {
                                strArray6 = System.Text.Encoding.Default.GetString(readA7);
                                vipLeaveMoney = strArray6.Substring(0, strArray6.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }
                            /////////////
                            //读取费用//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(165, 15, readA8);

                            if (i == 0)
                            {
                                strArray7 = System.Text.Encoding.Default.GetString(readA8);
                                // vipUseMoney is read as text; writeCard writes it back without
                                // conversion.
                                vipUseMoney = strArray7.Substring(0, strArray7.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取折扣//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(185, 5, readA9);

                            if (i == 0)
                            {
                                strArray8 = System.Text.Encoding.Default.GetString(readA9);
                                // vipZhekou comes from a 5-byte slot; no method in Card writes it
                                // to the card.
                                vipZhekou = strArray8.Substring(0, strArray8.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            ///////////////
                            //读取卡名称//
                            ///////////////
                            i = NativeWIN32.SLE4442_ReadChar(195, 15, readA10);

                            if (i == 0)
                            {
                                strArray9 = System.Text.Encoding.Default.GetString(readA10);
                                // vipCardName is stored as read, from 15 bytes at offset 195.
                                vipCardName = strArray9.Substring(0, strArray9.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            ///////////////
                            //发卡（法卡）日期//
                            ///////////////
                            i = NativeWIN32.SLE4442_ReadChar(218, 26, readA11);
                            if (i == 0)
                            {
                                string strArray10 = System.Text.Encoding.Default.GetString(readA11);
                                // faka_luming is read from 26 bytes at offset 218; neither write
                                // method sends it back.
                                faka_luming = strArray10.Substring(0, strArray10.Trim().IndexOf("\0")).Trim();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取赠送//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(243, 7, readA12);

                            if (i == 0)
                            {
                                string strArray11 = System.Text.Encoding.Default.GetString(readA12);
                                // The gift value is cut at the first NUL, then checked below so
                                // that only numeric text or "0" remains.
                                vipLeaveZeng = strArray11.Substring(0, strArray11.Trim().IndexOf("\0")).Trim();
                                try
                                {
                                    // Text that IsNumeric rejects becomes "0". The empty string of
                                    // an all-zero slot also becomes "0", because it contains no
                                    // digit.
                                    if (IsNumeric(vipLeaveZeng))
                                    {
                                        // The parsed value is not kept; this call matters only
                                        // because a throw leads to the catch below. For example, a
                                        // non-ASCII digit passes IsNumeric but can fail
                                        // double.Parse.
                                        double old_money = double.Parse(vipLeaveZeng);
                                    }
                                    else
                                    {
                                        vipLeaveZeng = "0";
                                    }
                                }
                                catch
                                {
                                    // "12.5" stays as read; "abc", "" and anything double.Parse
                                    // rejects end up as "0".
                                    vipLeaveZeng = "0";
                                }
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //读取卡种//
                            /////////////
                            i = NativeWIN32.SLE4442_ReadChar(251, 5, readA11);

                            if (i == 0)
                            {
                                string strArray12 = System.Text.Encoding.Default.GetString(readA11);
                                vipKazhong = strArray12.Substring(0, strArray12.Trim().IndexOf("\0")).Trim();
                                // Matches by substring and keeps one of two labels: text
                                // containing 储值 becomes 储值卡, otherwise text containing 信用 becomes
                                // 信用卡, and anything else, including empty text, becomes 储值卡.
                                if (vipKazhong.IndexOf("储值") != -1)
                                {
                                    vipKazhong = "储值卡";
                                }
                                else if (vipKazhong.IndexOf("信用") != -1)
                                {
                                    vipKazhong = "信用卡";
                                }
                                else
                                {
                                    vipKazhong = "储值卡";
                                }
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                lc.message_erro("操作失败");
                                return;
                            }

                            // Reached only when every field above was read; each failure returned
                            // earlier and left chuzhi_kalei unchanged.
                            chuzhi_kalei = "IC卡";
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            lc.message_erro("打开卡失败");
                            return;
                        }
                    }
                    else
                    {
                        // Reached when MCS_TestDoor returned nonzero, before any card was opened.
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        lc.message_erro("无卡！");
                        return;
                    }

                }
                else
                {
                    // MCS_InitComm failed; only the link is closed and no message is reported.
                    NativeWIN32.MCS_ExitComm();
                    return;
                }

                // Reached only after the full read succeeded, because every failure branch above
                // returns.
                NativeWIN32.MCS_ExitComm();
            }
            catch
            {
                // Catches any exception from the try, such as Substring getting a negative length
                // when a field has no NUL, or MCS_SR.dll failing to load. Only vipCard is reset
                // here; other statics keep whatever was assigned before the throw.
                vipCard = "";
                lc.message_erro("此卡未发行！");
            }
        }

        #endregion

        #region   //读卡结账 或 结账返回主界面
        /// <summary>
        /// Reads the same fields as readCard, but checks the shop name right after the legacy step
        /// and rejects cards whose shop name differs from F_main.fendian_name. It reads the card
        /// number after that check and closes the card on success. There is no try/catch, so a
        /// field without a NUL makes Substring throw to the caller.
        /// </summary>
        public void readCardJiezhang()
        {
            i = 10;
            // A nonzero result skips to the else at the end, which closes the link and returns
            // with no message.
            i = NativeWIN32.MCS_InitComm(0, 115200);
            byte A_SetRec = (byte)102;
            byte B_SetRec = (byte)187;
            byte C_SetRec = (byte)238;
            if (i == 0)
            {
                // A nonzero result skips the whole block with no message and falls through to the
                // MCS_ExitComm at the end of the method.
                i = NativeWIN32.MCS_TestDoor();
                if (i == 0)
                {
                    NativeWIN32.MCS_SetStringMode(0);
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    if (i == 0)
                    {
                        NativeWIN32.MCS_SetStringMode(0);
                        byte[] readA1 = new byte[256];
                        byte[] readA2 = new byte[256];
                        byte[] readA3 = new byte[256];
                        byte[] readA4 = new byte[256];
                        byte[] readA5 = new byte[256];
                        byte[] readA6 = new byte[256];
                        byte[] readA7 = new byte[256];
                        byte[] readA8 = new byte[256];
                        byte[] readA9 = new byte[256];
                        byte[] readA10 = new byte[256];
                        byte[] readA11 = new byte[256];
                        byte[] readA12 = new byte[256];

                        // Uses the same password bytes and the same close-then-report failure path
                        // as readCard.
                        i = NativeWIN32.SLE4442_VerifyPWD(A_SetRec, B_SetRec, C_SetRec);
                        if (i != 0)
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }

                        //////////////
                        //旧版本升级//
                        //////////////
                        i = NativeWIN32.SLE4442_ReadChar(41, 45+75+60, readA2);
                        string strArray1;
                        string strArray2;
                        string strArray3;
                        string strArray4;
                        string strArray5;
                        string strArray6;
                        string strArray7;
                        string strArray8;
                        string strArray9;
                        string strArray0 = System.Text.Encoding.Default.GetString(readA2);
                        oldDianming = strArray0.Substring(0, strArray0.Trim().IndexOf("\0")).Trim();
                        // Same legacy copy as in readCard: a match on the text at offset 41
                        // rewrites offsets 30 and 8 before the reads below.
                        if (oldDianming.ToString() == F_main.fendian_name)
                        {
                            i = NativeWIN32.SLE4442_ReadChar(200, 56, readA3);
                            if (i == 0)
                            {
                                strArray1 = System.Text.Encoding.Default.GetString(readA3);
                                oldKahao = strArray1.Trim().ToString();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("读卡出错！");
                                return;
                            }
                            NativeWIN32.MCS_SetStringMode(0);
                            readA3 = System.Text.Encoding.Default.GetBytes(strArray0);
                            i = NativeWIN32.SLE4442_WriteChar(30, 45, readA3);

                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡店名升级失败！");
                                return;
                            }
                            NativeWIN32.MCS_SetStringMode(0);
                            readA6 = System.Text.Encoding.Default.GetBytes(strArray1);
                            i = NativeWIN32.SLE4442_WriteChar(8, 12, readA6);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡卡号升级失败！");
                                return;
                            }
                        }

                        /////////////
                        //读取店名//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(30, 45, readA3);

                        if (i == 0)
                        {
                            strArray1 = System.Text.Encoding.Default.GetString(readA3);
                            // vipShop is set before the check below, so the check compares freshly
                            // read text.
                            vipShop = strArray1.Substring(0, strArray1.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        // Rejects a card whose shop name differs from F_main.fendian_name, for
                        // example an empty slot against a nonempty shop name. vipShop is cleared,
                        // but the other statics are left as they were, because they are read only
                        // after this check.
                        if (vipShop.ToString() != F_main.fendian_name)
                        {
                            vipShop = "";
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("此卡未被初始化！");
                            return;
                        }

                        ///////////
                        //读取卡号//
                        ///////////
                        i = NativeWIN32.SLE4442_ReadChar(8, 20, readA1);
                        if (i == 0)
                        {
                            strArray1 = System.Text.Encoding.Default.GetString(readA1);
                            // This method reads the card number after the shop check.
                            vipCard = strArray1.Substring(0, strArray1.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取姓名//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(80, 20, readA4);
                        if (i == 0)
                        {
                            strArray2 = System.Text.Encoding.Default.GetString(readA4);
                            vipName = strArray2.Substring(0, strArray2.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取电话//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(105, 20, readA5);
                        if (i == 0)
                        {
                            strArray3 = System.Text.Encoding.Default.GetString(readA5);
                            vipPhone = strArray3.Substring(0, strArray3.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取身份//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(130, 10, readA6);
                        if (i == 0)
                        {
                            strArray4 = System.Text.Encoding.Default.GetString(readA6);
                            vipNummber = strArray4.Substring(0, strArray4.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        /////////////
                        //读取余额//
                        /////////////

                        i = NativeWIN32.SLE4442_ReadChar(145, 15, readA7);

                        if (i == 0)
                        {
                            strArray5 = System.Text.Encoding.Default.GetString(readA7);
                            // Balance text from offset 145, stored without a numeric check, as in
                            // readCard.
                            vipLeaveMoney = strArray5.Substring(0, strArray5.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        /////////////
                        //读取费用//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(165, 15, readA8);

                        if (i == 0)
                        {
                            strArray6 = System.Text.Encoding.Default.GetString(readA8);
                            vipUseMoney = strArray6.Substring(0, strArray6.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取折扣//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(185, 5, readA9);

                        if (i == 0)
                        {
                            strArray7 = System.Text.Encoding.Default.GetString(readA9);
                            vipZhekou = strArray7.Substring(0, strArray7.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        ///////////////
                        //读取卡名称//
                        ///////////////
                        i = NativeWIN32.SLE4442_ReadChar(195, 15, readA10);

                        if (i == 0)
                        {
                            strArray8 = System.Text.Encoding.Default.GetString(readA10);
                            vipCardName = strArray8.Substring(0, strArray8.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        ///////////////
                        //发卡（法卡）日期//
                        ///////////////
                        i = NativeWIN32.SLE4442_ReadChar(218, 26, readA11);
                        if (i == 0)
                        {
                            string strArray10 = System.Text.Encoding.Default.GetString(readA11);
                            faka_luming = strArray10.Substring(0, strArray10.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取赠送//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(243, 7, readA12);

                        if (i == 0)
                        {
                            string strArray11 = System.Text.Encoding.Default.GetString(readA12);
                            // Gift text is normalized as in readCard: text that is not numeric, or
                            // that double.Parse rejects, becomes "0".
                            vipLeaveZeng = strArray11.Substring(0, strArray11.Trim().IndexOf("\0")).Trim();
                            try
                            {
                                if (IsNumeric(vipLeaveZeng))
                                {
                                    double atOld = double.Parse(vipLeaveZeng);
                                }
                                else
                                {
                                    vipLeaveZeng = "0";
                                }
                            }
                            catch
                            {
                                vipLeaveZeng = "0";
                            }
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取卡种//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(251, 5, readA11);

                        if (i == 0)
                        {
                            string strArray12 = System.Text.Encoding.Default.GetString(readA11);
                            vipKazhong = strArray12.Substring(0, strArray12.Trim().IndexOf("\0")).Trim();
                            // Same two-label rule as readCard: 储值 or no match gives 储值卡, and 信用
                            // gives 信用卡.
                            if (vipKazhong.IndexOf("储值") != -1)
                            {
                                vipKazhong = "储值卡";
                            }
                            else if (vipKazhong.IndexOf("信用") != -1)
                            {
                                vipKazhong = "信用卡";
                            }
                            else
                            {
                                vipKazhong = "储值卡";
                            }
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        // Set only after all fields were read successfully.
                        chuzhi_kalei = "IC卡";

                        // The card and link are closed here, and control then still reaches the
                        // MCS_ExitComm after the outer if.
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                    }
                    else
                    {
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        local_class.message_erro("打开卡失败");
                        return;
                    }
                }
            }
            else
            {
                NativeWIN32.MCS_ExitComm();
                return;
            }

            NativeWIN32.MCS_ExitComm();
        }
        #endregion

        #region   //读卡结账 或 结账返回主界面
        /// <summary>
        /// Same as readCardJiezhang, but without the shop-name check, and the card number is read
        /// before the shop name as in readCard. A card from any shop is accepted, and exceptions
        /// from the string cutting reach the caller.
        /// </summary>
        public void readCardJiezhang1()
        {

            i = 10;
            i = NativeWIN32.MCS_InitComm(0, 115200);
            byte A_SetRec = (byte)102;
            byte B_SetRec = (byte)187;
            byte C_SetRec = (byte)238;
            if (i == 0)
            {
                // A nonzero result skips the block with no message and reaches the MCS_ExitComm at
                // the end.
                i = NativeWIN32.MCS_TestDoor();
                if (i == 0)
                {
                    NativeWIN32.MCS_SetStringMode(0);
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    if (i == 0)
                    {
                        NativeWIN32.MCS_SetStringMode(0);
                        byte[] readA1 = new byte[256];
                        byte[] readA2 = new byte[256];
                        byte[] readA3 = new byte[256];
                        byte[] readA4 = new byte[256];
                        byte[] readA5 = new byte[256];
                        byte[] readA6 = new byte[256];
                        byte[] readA7 = new byte[256];
                        byte[] readA8 = new byte[256];
                        byte[] readA9 = new byte[256];
                        byte[] readA10 = new byte[256];
                        byte[] readA11 = new byte[256];
                        byte[] readA12 = new byte[256];

                        i = NativeWIN32.SLE4442_VerifyPWD(A_SetRec, B_SetRec, C_SetRec);
                        if (i != 0)
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();


                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }

                        //////////////
                        //旧版本升级//
                        //////////////
                        i = NativeWIN32.SLE4442_ReadChar(41, 45+75+60, readA2);
                        string strArray1;
                        string strArray2;
                        string strArray3;
                        string strArray4;
                        string strArray5;
                        string strArray6;
                        string strArray7;
                        string strArray8;
                        string strArray9;
                        string strArray0 = System.Text.Encoding.Default.GetString(readA2);
                        oldDianming = strArray0.Substring(0, strArray0.Trim().IndexOf("\0")).Trim();
                        // Same legacy copy as the other read methods: a match rewrites the slots
                        // at 30 and 8 first.
                        if (oldDianming.ToString() == F_main.fendian_name)
                        {
                            i = NativeWIN32.SLE4442_ReadChar(200, 56, readA3);
                            if (i == 0)
                            {
                                strArray1 = System.Text.Encoding.Default.GetString(readA3);
                                oldKahao = strArray1.Trim().ToString();
                            }
                            else
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("读卡出错！");
                                return;
                            }
                            NativeWIN32.MCS_SetStringMode(0);
                            readA3 = System.Text.Encoding.Default.GetBytes(strArray0);
                            i = NativeWIN32.SLE4442_WriteChar(30, 45, readA3);

                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡店名升级失败！");
                                return;
                            }
                            NativeWIN32.MCS_SetStringMode(0);
                            readA6 = System.Text.Encoding.Default.GetBytes(strArray1);
                            i = NativeWIN32.SLE4442_WriteChar(8, 12, readA6);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡卡号升级失败！");
                                return;
                            }
                        }

                        ///////////
                        //读取卡号//
                        ///////////
                        i = NativeWIN32.SLE4442_ReadChar(8, 20, readA1);
                        if (i == 0)
                        {
                            strArray1 = System.Text.Encoding.Default.GetString(readA1);
                            // Card number first, read from 20 bytes at offset 8.
                            vipCard = strArray1.Substring(0, strArray1.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取店名//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(30, 45, readA3);

                        if (i == 0)
                        {
                            strArray1 = System.Text.Encoding.Default.GetString(readA3);
                            // vipShop is stored as read; nothing in this method compares it with
                            // F_main.fendian_name.
                            vipShop = strArray1.Substring(0, strArray1.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取姓名//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(80, 20, readA4);
                        if (i == 0)
                        {
                            strArray2 = System.Text.Encoding.Default.GetString(readA4);
                            vipName = strArray2.Substring(0, strArray2.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取电话//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(105, 20, readA5);
                        if (i == 0)
                        {
                            strArray3 = System.Text.Encoding.Default.GetString(readA5);
                            vipPhone = strArray3.Substring(0, strArray3.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取身份//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(130, 10, readA6);
                        if (i == 0)
                        {
                            strArray4 = System.Text.Encoding.Default.GetString(readA6);
                            vipNummber = strArray4.Substring(0, strArray4.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        /////////////
                        //读取余额//
                        /////////////

                        i = NativeWIN32.SLE4442_ReadChar(145, 15, readA7);

                        if (i == 0)
                        {
                            strArray5 = System.Text.Encoding.Default.GetString(readA7);
                            // Balance text is stored without any numeric check.
                            vipLeaveMoney = strArray5.Substring(0, strArray5.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        /////////////
                        //读取费用//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(165, 15, readA8);

                        if (i == 0)
                        {
                            strArray6 = System.Text.Encoding.Default.GetString(readA8);
                            vipUseMoney = strArray6.Substring(0, strArray6.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取折扣//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(185, 5, readA9);

                        if (i == 0)
                        {
                            strArray7 = System.Text.Encoding.Default.GetString(readA9);
                            vipZhekou = strArray7.Substring(0, strArray7.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        ///////////////
                        //读取卡名称//
                        ///////////////
                        i = NativeWIN32.SLE4442_ReadChar(195, 15, readA10);

                        if (i == 0)
                        {
                            strArray8 = System.Text.Encoding.Default.GetString(readA10);
                            vipCardName = strArray8.Substring(0, strArray8.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        ///////////////
                        //发卡（法卡）日期//
                        ///////////////
                        i = NativeWIN32.SLE4442_ReadChar(218, 26, readA11);
                        if (i == 0)
                        {
                            string strArray10 = System.Text.Encoding.Default.GetString(readA11);
                            faka_luming = strArray10.Substring(0, strArray10.Trim().IndexOf("\0")).Trim();
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取赠送//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(243, 7, readA12);

                        if (i == 0)
                        {
                            string strArray11 = System.Text.Encoding.Default.GetString(readA12);
                            vipLeaveZeng = strArray11.Substring(0, strArray11.Trim().IndexOf("\0")).Trim();
                            try
                            {
                                // Gift text that is not numeric becomes "0", as in the other read
                                // methods.
                                if (IsNumeric(vipLeaveZeng))
                                {
                                    double atOld = double.Parse(vipLeaveZeng);
                                }
                                else
                                {
                                    vipLeaveZeng = "0";
                                }
                            }
                            catch
                            {
                                vipLeaveZeng = "0";
                            }
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        /////////////
                        //读取卡种//
                        /////////////
                        i = NativeWIN32.SLE4442_ReadChar(251, 5, readA11);

                        if (i == 0)
                        {
                            string strArray12 = System.Text.Encoding.Default.GetString(readA11);
                            vipKazhong = strArray12.Substring(0, strArray12.Trim().IndexOf("\0")).Trim();
                            // Same two-label rule for vipKazhong.
                            if (vipKazhong.IndexOf("储值") != -1)
                            {
                                vipKazhong = "储值卡";
                            }
                            else if (vipKazhong.IndexOf("信用") != -1)
                            {
                                vipKazhong = "信用卡";
                            }
                            else
                            {
                                vipKazhong = "储值卡";
                            }
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        // Set only after every field was read without error.
                        chuzhi_kalei = "IC卡";

                        // Closes the card and link; control then also reaches the MCS_ExitComm at
                        // the end of the method.
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                    }
                    else
                    {
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        local_class.message_erro("打开卡失败");
                        return;
                    }
                }
            }
            else
            {
                NativeWIN32.MCS_ExitComm();
                return;
            }

            NativeWIN32.MCS_ExitComm();
        }
        #endregion

        #region//写卡（结账）
        /// <summary>
        /// Writes vipNummber, vipLeaveMoney, vipUseMoney and vipLeaveZeng to offsets 130, 145, 165
        /// and 243, in that order, after the same open and password steps as the readers. If a
        /// later write fails, the slots already written keep their new values. Other slots on the
        /// card are not touched.
        /// </summary>
        public void writeCard()
        {
            i = 10;
            byte A_SetRec = (byte)102;
            byte B_SetRec = (byte)187;
            byte C_SetRec = (byte)238;
            i = NativeWIN32.MCS_InitComm(0, 115200);
            if (i == 0)
            {
                i = NativeWIN32.MCS_TestDoor();
                if (i == 0)
                {

                    NativeWIN32.MCS_SetStringMode(0);
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    if (i == 0)
                    {
                        //校验卡内部密码
                        i = NativeWIN32.SLE4442_VerifyPWD(A_SetRec, B_SetRec, C_SetRec);
                        // SLE4442 main memory can be written only after the password verifies, so
                        // every write sits inside this branch.
                        if (i == 0)
                        {
                            //////////////////
                            //利用MCS.DLL读写卡//
                            //////////////////
                            byte[] readA1 = new byte[256];
                            byte[] readA2 = new byte[256];
                            byte[] readA3 = new byte[256];
                            byte[] readA4 = new byte[256];
                            byte[] readA5 = new byte[256];
                            byte[] readA6 = new byte[256];
                            byte[] readA7 = new byte[256];
                            byte[] readA8 = new byte[256];
                            byte[] readA9 = new byte[256];
                            byte[] readA10 = new byte[256];
                            byte[] readA11 = new byte[256];
                            byte[] readA12 = new byte[256];
                            // sendA1 is reused for each field in turn. Each encoded array replaces
                            // its preallocated buffer rather than filling it.
                            string sendA1;
                            //以下为余额写入IC卡数据

                            ///////////
                            //写入身份//
                            ///////////
                            sendA1 = launder_class.Card.vipNummber;
                            NativeWIN32.MCS_SetStringMode(0);
                            // Pads with NUL to the 10-character slot, so a shorter value
                            // overwrites older, longer text. PadRight counts characters, not
                            // encoded bytes, and leaves longer strings as they are. A null
                            // vipNummber throws NullReferenceException here.
                            readA6 = System.Text.Encoding.Default.GetBytes(sendA1.PadRight(10, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(130, 10, readA6);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }

                            /////////////
                            //写入余额//
                            /////////////
                            sendA1 = System.Convert.ToString(System.Math.Round(System.Convert.ToDecimal(launder_class.Card.vipLeaveMoney), 2)); //余额
                            // The balance in sendA1 went through decimal and was rounded to two
                            // places with Math.Round's default midpoint-to-even rule: "12.345"
                            // becomes 12.34, "12.355" becomes 12.36 and "10" stays "10". A null
                            // vipLeaveMoney becomes 0, but text such as "" or "abc" makes
                            // Convert.ToDecimal throw FormatException. writeCard has no catch, so
                            // that exception reaches the caller.
                            NativeWIN32.MCS_SetStringMode(0);
                            readA8 = System.Text.Encoding.Default.GetBytes(sendA1.PadRight(15, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(145, 15, readA8);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }
                            /////////////
                            //写入费用//
                            /////////////
                            sendA1 = launder_class.Card.vipUseMoney;//费用
                            NativeWIN32.MCS_SetStringMode(0);
                            // vipUseMoney is written as held, with no rounding or numeric
                            // conversion, padded to 15 characters.
                            readA9 = System.Text.Encoding.Default.GetBytes(sendA1.PadRight(15, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(165, 15, readA9);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }
                            /////////////
                            //写入赠送//
                            /////////////
                            NativeWIN32.MCS_SetStringMode(0);
                            // vipLeaveZeng is written as held, padded to its 7-character slot; the
                            // readers put "0" there when the card text was not numeric.
                            readA12 = System.Text.Encoding.Default.GetBytes(vipLeaveZeng.PadRight(7, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(243, 7, readA12);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }

                            //////////
                            //退卡  //
                            //////////
                            NativeWIN32.SLE4442_CloseCard();
                        }
                        else
                        {
                            // Password mismatch; nothing has been written on this path.
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }

                    }
                    else
                    {
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        local_class.message_erro("打开卡失败");
                        return;
                    }

                }
                else
                {


                    // MCS_TestDoor failed; only the link is closed, since no card was opened.
                    NativeWIN32.MCS_ExitComm();
                    local_class.message_erro("无卡！");
                    return;
                }
            }
            else
            {
                // Unlike readCard, which returns silently here, this method reports 读卡器初始化失败！.
                NativeWIN32.MCS_ExitComm();
                local_class.message_erro("读卡器初始化失败！");
                return;
            }

            // Reached after all four writes succeeded and the card was closed.
            NativeWIN32.MCS_ExitComm();
        }
        #endregion

        #region//改写卡(扣余额和赠送)
        /// <summary>
        /// Writes only vipLeaveMoney to offset 145 and vipLeaveZeng to offset 243, after the same
        /// open and password steps as writeCard. Unlike writeCard, it writes the balance as held,
        /// with no decimal conversion or rounding, so the text must already be in the form the
        /// readers store.
        /// </summary>
        public void XuCard()
        {
            i = 10;
            byte A_SetRec = (byte)102;
            byte B_SetRec = (byte)187;
            byte C_SetRec = (byte)238;
            i = NativeWIN32.MCS_InitComm(0, 115200);
            if (i == 0)
            {
                i = NativeWIN32.MCS_TestDoor();
                if (i == 0)
                {

                    NativeWIN32.MCS_SetStringMode(0);
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    if (i == 0)
                    {
                        //校验卡内部密码
                        i = NativeWIN32.SLE4442_VerifyPWD(A_SetRec, B_SetRec, C_SetRec);
                        if (i == 0)
                        {
                            //////////////////
                            //利用MCS.DLL读写卡//
                            //////////////////
                            byte[] readA1 = new byte[256];
                            byte[] readA2 = new byte[256];
                            byte[] readA3 = new byte[256];
                            byte[] readA4 = new byte[256];
                            byte[] readA5 = new byte[256];
                            byte[] readA6 = new byte[256];
                            byte[] readA7 = new byte[256];
                            byte[] readA8 = new byte[256];
                            byte[] readA9 = new byte[256];
                            byte[] readA10 = new byte[256];
                            byte[] readA11 = new byte[256];
                            byte[] readA12 = new byte[256];
                            // A null vipLeaveMoney makes PadRight throw below. After Clear it is
                            // "", which is written as 15 NUL characters.
                            string sendA2 = vipLeaveMoney;

                            ///////////
                            //写入余额//
                            ///////////
                            NativeWIN32.MCS_SetStringMode(0);
                            // Padding to 15 NUL characters means a shorter balance fully replaces
                            // older, longer text in the slot.
                            readA8 = System.Text.Encoding.Default.GetBytes(sendA2.PadRight(15, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(145, 15, readA8);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }
                            /////////////
                            //写入赠送//
                            /////////////
                            NativeWIN32.MCS_SetStringMode(0);
                            // Written after the balance; if this write fails, the new balance
                            // stays on the card.
                            readA12 = System.Text.Encoding.Default.GetBytes(vipLeaveZeng.PadRight(7, '\0'));
                            i = NativeWIN32.SLE4442_WriteChar(243, 7, readA12);
                            if (i != 0)
                            {
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("操作失败");
                                return;
                            }
                        }
                        else
                        {
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }

                    }
                    else
                    {
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        local_class.message_erro("打开卡失败");
                        return;
                    }

                }
                else
                {


                    NativeWIN32.MCS_ExitComm();
                    local_class.message_erro("无卡！");
                    return;
                }
            }
            else
            {
                NativeWIN32.MCS_ExitComm();
                local_class.message_erro("读卡器初始化失败！");
                return;
            }

            // Reached after both writes succeeded.
            NativeWIN32.MCS_ExitComm();
        }
        #endregion

        //****************会员卡属性******************

        #region ..set/get..

        private static string name; //会员姓名
        /// <summary>
        /// Each vip property below is a plain static wrapper with no validation. The read methods
        /// fill them from the card and the write methods send some of them back, so they are the
        /// state shared between reading and writing.
        /// </summary>
        public static string vipName
        {
            get { return Card.name; }
            set { Card.name = value; }
        }

        private static string card; //卡号
        /// <summary>
        /// vipCard comes from the 20-byte slot at offset 8 and is cleared by readCard's catch; no
        /// write method here sends it back to the card.
        /// </summary>
        public static string vipCard
        {
            get { return Card.card; }
            set { Card.card = value; }
        }

        private static string phone;//会员电话
        public static string vipPhone
        {
            get { return Card.phone; }
            set { Card.phone = value; }
        }

        /// <summary>
        /// vipUseMoney is read from offset 165 and written back unchanged by writeCard.
        /// </summary>
        private static string usemoney;//消费金额
        public static string vipUseMoney
        {
            get { return Card.usemoney; }
            set { Card.usemoney = value; }
        }

        private static string zhekou; //折扣
        /// <summary>
        /// vipZhekou is filled by the read methods only.
        /// </summary>
        public static string vipZhekou
        {
            get { return Card.zhekou; }
            set { Card.zhekou = value; }
        }


        private static string leavemoney; //余额
        /// <summary>
        /// vipLeaveMoney is read from offset 145. writeCard rounds it to two decimals before
        /// writing; XuCard writes it as is.
        /// </summary>
        public static string vipLeaveMoney
        {
            get { return Card.leavemoney; }
            set { Card.leavemoney = value; }
        }

        private static string leavezeng; //赠送
        /// <summary>
        /// vipLeaveZeng is read from offset 243 and replaced by "0" when it is not numeric; both
        /// write methods send it back to offset 243.
        /// </summary>
        public static string vipLeaveZeng
        {
            get { return Card.leavezeng; }
            set { Card.leavezeng = value; }
        }


        private static string cardname;//卡类
        public static string vipCardName
        {
            get { return Card.cardname; }
            set { Card.cardname = value; }
        }

        private static string nummber; //身份证号
        /// <summary>
        /// vipNummber is read from offset 130 and written back there by writeCard, padded to 10
        /// characters.
        /// </summary>
        public static string vipNummber
        {
            get { return Card.nummber; }
            set { Card.nummber = value; }
        }

        private static string shop; //门店
        /// <summary>
        /// vipShop is compared with F_main.fendian_name only in readCardJiezhang, which clears it
        /// on a mismatch.
        /// </summary>
        public static string vipShop
        {
            get { return Card.shop; }
            set { Card.shop = value; }
        }

        private static string luming; //录入时间(原来的发卡日期)
        /// <summary>
        /// faka_luming is filled from 26 bytes at offset 218 and is never written to the card.
        /// </summary>
        public static string faka_luming
        {
            get { return Card.luming; }
            set { Card.luming = value; }
        }


        private static string kazhong; //卡种
        /// <summary>
        /// After a successful read, vipKazhong holds 储值卡 or 信用卡; Clear does not reset it.
        /// </summary>
        public static string vipKazhong
        {
            get { return Card.kazhong; }
            set { Card.kazhong = value; }
        }

        private static string outup; //录入操作人员
        public static string OutUp
        {
            get { return Card.outup; }
            set { Card.outup = value; }
        }
        #endregion

        #region     //清空会员卡属性
        /// <summary>
        /// Sets eleven properties to empty strings; vipKazhong, OutUp and chuzhi_kalei keep their
        /// values. After Clear, writeCard's Convert.ToDecimal("") throws FormatException, while
        /// XuCard writes the empty balance and gift as NUL characters.
        /// </summary>
        public static void Clear()
        {
            vipCardName = "";
            vipZhekou = "";
            vipShop = "";
            vipLeaveMoney = "";
            vipName = "";
            vipPhone = "";
            vipUseMoney = "";
            vipNummber = "";
            faka_luming = "";
            vipLeaveZeng = "";
            vipCard = "";
        }
        #endregion

        /// <summary>
        /// oldDianming and oldKahao belong to each instance, unlike the static vip properties, and
        /// are set during the legacy step of the read methods.
        /// </summary>
        string oldDianming;
        string oldKahao;
    }
}
