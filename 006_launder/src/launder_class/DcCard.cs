/*
 * Reads and writes member data on an SLE4442 memory card through the Cls_IC4442 reader calls,
 * moving each field between fixed card areas and the static Card values. Every card method follows
 * the same order: open the port, set the card type, beep, check that a card is present, submit the
 * verification code, then read or write. Each explicit return in these methods first calls IC_Down
 * and then IC_ExitComm. The read methods first move the shop name and card number from an older
 * area layout into the current areas when the older area holds this branch's name. They then
 * refuse any card whose shop area differs from F_main.fendian_name. writeCard and XuCard put
 * changed amounts back on the card, and IsNumeric checks the gift amount after a read.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace launder.launder_class
{
    /// <summary>
    /// Instances hold only the per-call legacy values and a message helper. The member data sits in
    /// static fields, so every instance and every caller shares one set of values.
    /// </summary>
    public class DcCard
    {
        /// <summary>
        /// Backing stores for the static vip* properties at the end of the class. Because they are
        /// static, the process holds one value for each.
        /// </summary>
        private static string name;
        private static string card;
        private static string phone;
        private static string usemoney;
        private static string leavemoney;
        private static string leavezeng;
        private static string nummber;
        private static string shop;
        private static string zhekou;
        private static string cardname;
        /// <summary>
        /// Set to "IC卡" only by the two checkout reads, and only after every read has passed.
        /// Nothing in this class resets it, so a failed read leaves the earlier value.
        /// </summary>
        public static string chuzhi_kalei = "";   
        private static string luming;
        /// <summary>
        /// Each method here declares a local named TextBox that hides this field, so none of them
        /// reads or writes it.
        /// </summary>
        public static TextBox TextBox;

        /// <summary>
        /// Shop name decoded from the older area at address 41 during the current call. When it
        /// matches this branch, it is rewritten into the 45-byte area at address 30.
        /// </summary>
        private string oldDianming;
        /// <summary>
        /// Card number decoded from the older 56-byte area at address 200. The upgrade step copies
        /// it into the 12-byte area at address 8.
        /// </summary>
        private string oldKahao;
        /// <summary>
        /// Message helper used by the checkout reads. readCard declares its own local instance
        /// instead.
        /// </summary>
        local_class local_class = new local_class();
        public DcCard()
        {
        }

        //转换HEX字段
        public byte[] Hex2ByteArr(string src)
        {
            // Spaces are removed first, so "0A 1F" and "0A1F" give the same two bytes, 0x0A and
            // 0x1F.
            src = src.Replace(" ", "");
            // Integer division drops a trailing odd character: "ABC" has length 3, so HEXLength is
            // 1 and the result is the single byte 0xAB.
            int HEXLength = src.Length / 2;
            byte[] m = new byte[HEXLength];
            for (int i = 0; i < HEXLength; i++)
            {
                // Each two-character slice is parsed as base 16. A slice that is not hex, such as
                // "G1", makes Convert.ToByte throw FormatException, and nothing here catches it.
                m[i] = Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return m;
        }

        //判断一个字符串是不是数字
        public static Boolean IsNumeric(string inString)
        {
            // A null argument throws at Trim. Leading and trailing spaces are ignored, so " 12 "
            // is checked as "12".
            inString = inString.Trim(); ;
            bool Number = false;   //判断是否包含数字
            bool hasPoint = false; //判断是否包含小数点
            for (int i = 0; i < inString.Length; i++)
            {
                // Char.IsNumber also accepts numeric characters outside 0-9, so a string can pass
                // this method and still fail Double.Parse. The callers catch that case.
                if (Char.IsNumber(inString[i]))
                {
                    Number = true;
                }
                else if (inString[i] == '.')
                {
                    // A second point ends the check at once: "1.2.3" returns false at the second
                    // '.'.
                    if (hasPoint)//如果前面已经包含小数点
                    {
                        return false;
                    }
                    hasPoint = true;
                }
                else if (i == 0)
                {
                    // A sign is allowed only at index 0: "+5" and "-0.5" pass, while "5-" fails at
                    // the branch below.
                    if (inString[i] != '+' && inString[i] != '-')
                    {
                        return false;
                    }
                }
                else
                {
                    // Any other character ends the check, including a space inside the text, a
                    // comma or an exponent letter such as the 'e' in "1e5".
                    return false;
                }

                // This test runs after the character is handled, so the loop returns false while
                // handling index 21. At most 21 characters can pass.
                if (i > 20)
                {
                    return false;
                }
            }
            // Text with no digit, such as "", "." or "-", returns false even though no character
            // was rejected.
            return Number;   //而且必须包含数字
        }                   
        

        #region 管库读IC卡
        /// <summary>
        /// Fills the static Card values from the card and returns true only when every read
        /// succeeds and the card's shop area matches this branch. A failure shows a message, except
        /// when the port cannot be opened, then closes the port and returns false. Exceptions are
        /// caught at the end.
        /// </summary>
        public Boolean readCard()
        {
            // Fields are emptied first so that a failed read leaves no values from an earlier
            // card. Card.vipKazhong is not in this list and keeps its old value until the
            // card-kind step sets it.
            Card.vipCardName = "";
            Card.vipZhekou = "";
            Card.vipShop = "";
            Card.vipLeaveMoney = "";
            Card.vipName = "";
            Card.vipPhone = "";
            Card.vipUseMoney = "";
            Card.vipNummber = "";
            Card.faka_luming = "";
            Card.vipLeaveZeng = "";
            Card.vipCard = "";


            // This local hides the instance field of the same name. All messages in this method go
            // through it or through MessageBox.Show.
            local_class local_class = new local_class();
            int icdev = 0;
            Int16 status = 0;

            // One 200-byte buffer is reused for every read and is not cleared between reads. Each
            // decode keeps only the text up to the first NUL.
            byte[] data = new byte[200];
            try
            {
                icdev = Cls_IC4442.IC_InitComm(100);//用串口1通讯
                // A handle of zero or less means the port did not open. This path returns false
                // without a message.
                if (icdev <= 0)
                {
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                status = Cls_IC4442.IC_InitType(icdev, 16);//4442卡为16
                // Any non-zero status from setting the card type is reported as "not an SLE4442
                // card".
                if (status != 0)
                {
                    local_class.message_erro("不是SLE4442卡");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                //蜂鸣器响一声	
                status = Cls_IC4442.IC_DevBeep(icdev, 10);
                //测试卡是否还在读写器内
                status = Cls_IC4442.IC_Status(icdev);
                // Status 1 is handled as "reader connected but no card inserted". Any other
                // non-zero value is handled as a reader connection fault, each with its own
                // message.
                if (status == 1)
                {
                    local_class.message_erro("连接正确，但读写器内没有插卡！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                else if (status != 0)
                {
                    local_class.message_erro("读写器连接错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                //由于4442卡操作时必须先校验密码（往4442中写或读数据）
                //所以需要导入正确的密码才可式进行以下操作
                string k = "66BBEE";   //4442三个校验码
                // Verification must succeed before any read below. A non-zero status ends the call
                // with a password message.
                status = Cls_IC4442.IC_CheckPass_4442hex(icdev, k);
                if (status != 0)
                {
                    local_class.message_erro("IC卡校验密码不正确！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                // Reads 180 bytes from address 41, the older area that holds the shop name as
                // text.
                status = Cls_IC4442.IC_Read(icdev, 41, 180, data);
                if (status != 0)
                {
                    local_class.message_erro("读卡错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                // Bytes are decoded with Encoding.Default, so card text must have been written in
                // that same code page to compare equal to the branch name.
                string str1 = System.Text.Encoding.Default.GetString(data);
                // If a NUL is present, the text before it is kept and the rest of the buffer is
                // dropped; for example "ABC\0\0" gives "ABC". If there is no NUL, the whole
                // trimmed buffer is used.
                if (str1.Trim().IndexOf("\0") != -1)
                {
                    oldDianming = (str1.Substring(0, str1.Trim().IndexOf("\0"))).ToString().Trim();
                }
                else
                {
                    oldDianming = (str1).ToString().Trim();
                }
                // A new TextBox only holds the name for the comparison below; nothing displays it.
                TextBox TextBox;
                TextBox = new TextBox();
                TextBox.Text = oldDianming;
                // A match means the card still carries this branch's name in the older layout. The
                // shop name and card number are then copied into the current areas before the
                // normal read.
                if (TextBox.Text.Trim().ToString() == F_main.fendian_name)
                {
                    //非加密数据卡号
                    status = Cls_IC4442.IC_Read(icdev, 200, 56, data);
                    if (status != 0)
                    {
                        local_class.message_erro("读卡出错！");
                        Cls_IC4442.IC_Down(icdev);            //关闭端口
                        Cls_IC4442.IC_ExitComm(icdev);
                        return false;
                    }
                    // The older card-number area is cut at the first NUL in the same way as the
                    // name, with the same fallback to the whole trimmed text.
                    string str83 = System.Text.Encoding.Default.GetString(data);
                    if (str83.Trim().IndexOf("\0") != -1)
                    {
                        oldKahao = str83.Substring(0, str83.Trim().IndexOf("\0")).Trim();
                    }
                    else
                    {
                        oldKahao = str83.Trim();
                    }
                    //旧卡加密数据升级
                    status = Cls_IC4442.IC_Write(icdev, 30, 45, oldDianming);
                    // At this point the legacy shop name has been written to the 45-byte area at
                    // address 30. If that write failed, the method stops before the card number is
                    // moved.
                    if (status != 0)
                    {
                        local_class.message_erro("IC卡店名升级失败！");
                        Cls_IC4442.IC_Down(icdev);            //关闭端口
                        Cls_IC4442.IC_ExitComm(icdev);
                        return false;
                    }
                    //非加密卡号升级
                    status = Cls_IC4442.IC_Write(icdev, 8, 12, oldKahao);
                    // The legacy card number is written to the 12-byte area at address 8, which is
                    // the same area read later as Card.vipCard.
                    if (status != 0)
                    {
                        
                        local_class.message_erro("IC卡卡号升级失败！");
                        Cls_IC4442.IC_Down(icdev);            //关闭端口
                        Cls_IC4442.IC_ExitComm(icdev);
                        return false;
                    }
                }

                //加密店名升级
                status = Cls_IC4442.IC_Read(icdev, 30, 45, data);
                // The 45-byte read at address 30 runs whether or not the upgrade ran. On an
                // upgraded card it returns the name just written.
                if (status != 0)
                {
                    local_class.message_erro("读卡错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str2 = System.Text.Encoding.Default.GetString(data);
                if (str2.Trim().IndexOf("\0") != -1)
                {
                    str2 = str2.Substring(0, str2.Trim().IndexOf("\0")).Trim();
                }
                else
                {
                    str2 = str2.Trim();
                }
                // When the wide area holds this branch's name, it is written again with length 25,
                // the width that the acceptance check below reads.
                if (str2 == F_main.fendian_name)
                {
                    status = Cls_IC4442.IC_Write(icdev, 30, 25, str2);
                    if (status != 0)
                    {
                        local_class.message_erro("IC卡店名升级失败！");
                        Cls_IC4442.IC_Down(icdev);            //关闭端口
                        Cls_IC4442.IC_ExitComm(icdev);
                        return false;
                    }
                }
               
                #region 判断店名
                //读店名
                status = Cls_IC4442.IC_Read(icdev, 30, 25, data);
                // The 25-byte area at address 30 decides whether the card is accepted. Failures
                // from here on use MessageBox.Show directly rather than message_erro.
                if (status != 0)
                {
                    MessageBox.Show("读加密店名错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str3 = System.Text.Encoding.Default.GetString(data);
                // A fresh TextBox again serves only to hold the decoded shop name.
                TextBox = new TextBox();
                if (str3.Trim().IndexOf("\0") != -1)
                {
                    TextBox.Text = (str3.Substring(0, str3.Trim().IndexOf("\0"))).ToString().Trim();
                }
                else
                {
                    TextBox.Text = (str3).ToString().Trim();
                }
                
                // vipShop is set before the check, so a refused card still leaves its decoded shop
                // text in Card.vipShop.
                Card.vipShop = TextBox.Text.Trim();
                // A card whose shop area differs from this branch's name is refused as not
                // initialised, and no member field below is read.
                if (TextBox.Text.Trim() != F_main.fendian_name)
                {
                    local_class.message_erro("此卡未被初始化！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                #endregion 
                //读卡号
                status = Cls_IC4442.IC_Read(icdev, 8, 12, data);
                // From here each field has a fixed address and length: number (8,12), name
                // (80,20), phone (105,20), count (130,10), balance (145,15), used (165,15),
                // discount (185,5), card name (195,15), road name (218,26), gift (243,7) and kind
                // (251,5).
                if (status != 0)
                {
                    MessageBox.Show("读卡号错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str6 = System.Text.Encoding.Default.GetString(data);
                if (str6.Trim().IndexOf("\0") != -1)
                {
                    // The card number is the last field with a fallback: if no NUL is found, the
                    // whole trimmed buffer is used.
                    Card.vipCard = (str6.Substring(0, str6.Trim().IndexOf("\0"))).ToString().Trim();
                }
                else
                {
                    Card.vipCard = (str6).ToString().Trim();
                }
                //读姓名
                status = Cls_IC4442.IC_Read(icdev, 80, 20, data);
                if (status != 0)
                {
                    MessageBox.Show("读姓名错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str7 = System.Text.Encoding.Default.GetString(data);
                // From this field on, the text is cut at the first NUL with no fallback. If the
                // buffer has no NUL, IndexOf gives -1 and Substring throws, and the outer catch
                // turns that into a false result.
                Card.vipName = str7.Substring(0, str7.Trim().IndexOf("\0")).Trim();
                //读联系方式
                status = Cls_IC4442.IC_Read(icdev, 105, 20, data);
                if (status != 0)
                {
                    MessageBox.Show("读联系方式错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str8 = System.Text.Encoding.Default.GetString(data);
                // The phone text is copied as stored, with no format check.
                Card.vipPhone = str8.Substring(0, str8.Trim().IndexOf("\0")).Trim();

                //消费次数
                status = Cls_IC4442.IC_Read(icdev, 130, 10, data);
                if (status != 0)
                {
                    MessageBox.Show("读消费次数错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str11 = System.Text.Encoding.Default.GetString(data);
                // The visit count stays as text. writeCard later writes whatever is in
                // Card.vipNummber back to the same 10-byte area.
                Card.vipNummber = str11.Substring(0, str11.Trim().IndexOf("\0")).Trim();


                //剩余金额
                status = Cls_IC4442.IC_Read(icdev, 145, 15, data);
                if (status != 0)
                {
                    MessageBox.Show("读剩余金额错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str12 = System.Text.Encoding.Default.GetString(data);
                // The balance is kept as text here. Only writeCard converts it to decimal and
                // rounds it to two places before writing it back.
                Card.vipLeaveMoney = str12.Substring(0, str12.Trim().IndexOf("\0")).Trim();
                //消费金额
                status = Cls_IC4442.IC_Read(icdev, 165, 15, data);
                if (status != 0)
                {
                    MessageBox.Show("读消费金额错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str13 = System.Text.Encoding.Default.GetString(data);
                // The used amount is copied as text. No numeric check happens on read, unlike the
                // gift amount below.
                Card.vipUseMoney = str13.Substring(0, str13.Trim().IndexOf("\0")).Trim();

                //打折
                status = Cls_IC4442.IC_Read(icdev, 185, 5, data);
                if (status != 0)
                {
                    MessageBox.Show("读折扣错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str14 = System.Text.Encoding.Default.GetString(data);
                // The discount comes from a 5-byte area, so at most five bytes of text are stored.
                Card.vipZhekou = str14.Substring(0, str14.Trim().IndexOf("\0")).Trim();

                //卡名 
                status = Cls_IC4442.IC_Read(icdev, 195, 15, data);
                if (status != 0)
                {
                    MessageBox.Show("读卡名错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str18 = System.Text.Encoding.Default.GetString(data);
                // The card name is read from 15 bytes at address 195 and copied unchanged.
                Card.vipCardName = str18.Substring(0, str18.Trim().IndexOf("\0")).Trim();

                //发卡路名       发卡路名
                status = Cls_IC4442.IC_Read(icdev, 218, 26, data);
                if (status != 0)
                {
                    MessageBox.Show("读路名错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str181 = System.Text.Encoding.Default.GetString(data);
                // The issuing road name fills Card.faka_luming, and no other method in this class
                // writes that area.
                Card.faka_luming = str181.Substring(0, str181.Trim().IndexOf("\0")).Trim();

                //赠送金额
                status = Cls_IC4442.IC_Read(icdev, 243, 7, data);
                if (status != 0)
                {
                    MessageBox.Show("读赠款错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str16 = System.Text.Encoding.Default.GetString(data);
                Card.vipLeaveZeng = str16.Substring(0, str16.Trim().IndexOf("\0")).Trim();
                // Only the gift amount is validated after reading. Text that fails IsNumeric, or
                // passes it but makes Double.Parse throw, becomes "0". For example "" becomes "0"
                // and "12.5" stays "12.5".
                try
                {
                    if (IsNumeric(Card.vipLeaveZeng))
                    {
                        // The parsed value is not used. Only whether Parse throws matters here.
                        double ttt = Double.Parse(Card.vipLeaveZeng);
                    }
                    else
                    {
                        Card.vipLeaveZeng = "0";
                    }
                }
                catch
                {
                    Card.vipLeaveZeng = "0";
                }
                //卡种
                status = Cls_IC4442.IC_Read(icdev, 251, 5, data);
                if (status != 0)
                {
                    MessageBox.Show("读卡种错误！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str17 = System.Text.Encoding.Default.GetString(data);
                Card.vipKazhong = str17.Substring(0, str17.Trim().IndexOf("\0")).Trim();
                // "储值" is tested first, so text containing both keywords becomes "储值卡". Text
                // containing neither keyword, including an empty string, also becomes "储值卡".
                if (Card.vipKazhong.IndexOf("储值") != -1)
                {
                    Card.vipKazhong = "储值卡";
                }
                else if (Card.vipKazhong.IndexOf("信用") != -1)
                {
                    // Only text containing "信用" and not "储值" reaches this branch.
                    Card.vipKazhong = "信用卡";
                }
                else
                {
                    Card.vipKazhong = "储值卡";
                }
                // The success path closes the port in the same order as the failure paths.
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return true;
                
            }
            catch
            {
                // Any exception inside the try ends up here, for example a Substring on text
                // without a NUL. Only vipCard is cleared; the other Card fields keep whatever was
                // decoded before the exception.
                Card.vipCard = "";
                local_class.message_erro("读卡出错！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
        }

        //结账读取IC卡
        public Boolean readCardJiezhang()
        {
            // Same read sequence as readCard, with three differences. Card fields are not cleared
            // first, only the port opening is inside a try, and a full success also sets
            // chuzhi_kalei.
            int icdev = 0;
            Int16 status = 0;
            // This buffer is shared by all reads below, as in readCard.
            byte[] data = new byte[200];
            try
            {
                icdev = Cls_IC4442.IC_InitComm(100);//用串口1通讯
                // A non-positive handle returns false without a message, the same as in readCard.
                if (icdev <= 0)
                {
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }
            catch
            { }
            

            // This point is also reached when InitComm threw inside the empty catch, with icdev
            // still 0 from its initialiser.
            status = Cls_IC4442.IC_InitType(icdev, 16);//4442卡为16
            if (status != 0)
            {
                local_class.message_erro("不是SLE4442卡");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //蜂鸣器响一声	
            status = Cls_IC4442.IC_DevBeep(icdev, 10);
            //测试卡是否还在读写器内
            status = Cls_IC4442.IC_Status(icdev);
            // Same presence check as readCard: 1 means no card inserted, and any other non-zero
            // value means a reader connection fault.
            if (status == 1)
            {
                local_class.message_erro("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            else if (status != 0)
            {
                local_class.message_erro("读写器连接错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //由于4442卡操作时必须先校验密码（往4442中写或读数据）
            //所以需要导入正确的密码才可式进行以下操作
            string k = "66BBEE";   //4442三个校验码
            // Verification must pass before the legacy area is read.
            status = Cls_IC4442.IC_CheckPass_4442hex(icdev, k);
            if (status != 0)
            {
                local_class.message_erro("IC卡校验密码不正确！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            status = Cls_IC4442.IC_Read(icdev, 41, 180, data);
            if (status != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str1 = System.Text.Encoding.Default.GetString(data);
            // Here the legacy name is cut at the first NUL with no fallback. A buffer without a
            // NUL makes Substring throw out of this method.
            oldDianming = (str1.Substring(0, str1.Trim().IndexOf("\0"))).ToString().Trim();
            
            // A match with the branch name starts the same two-step copy into the current layout
            // as in readCard.
            if (oldDianming.ToString() == F_main.fendian_name)
            {
                //非加密数据卡号
                status = Cls_IC4442.IC_Read(icdev, 200, 56, data);
                if (status != 0)
                {
                    local_class.message_erro("读卡出错！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                string str83 = System.Text.Encoding.Default.GetString(data);
                // The older card number is cut at the first NUL with no fallback either.
                oldKahao = (str83.Substring(0, str83.Trim().IndexOf("\0"))).ToString().Trim();

                //旧卡加密数据升级
                status = Cls_IC4442.IC_Write(icdev, 30, 45, oldDianming);
                // A failed shop-name write stops before the card number is copied.
                if (status != 0)
                {
                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
                //非加密卡号升级
                status = Cls_IC4442.IC_Write(icdev, 8, 12, oldKahao);
                // After this write, the card number area at address 8 holds the legacy number.
                if (status != 0)
                {
                    local_class.message_erro("IC卡卡号升级失败！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return false;
                }
            }
            //读店名
            status = Cls_IC4442.IC_Read(icdev, 30, 25, data);
            // Unlike readCard, this method does not run the extra 45-byte read and 25-byte
            // rewrite; it goes straight to the 25-byte acceptance read.
            if (status != 0)
            {
                MessageBox.Show("读加密店名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str3 = System.Text.Encoding.Default.GetString(data);
            // A local TextBox holds the decoded shop name for the comparison.
            TextBox TextBox = new TextBox();
            TextBox.Text = (str3.Substring(0, str3.Trim().IndexOf("\0"))).ToString().Trim();
            // vipShop is set before the check, as in readCard.
            Card.vipShop = TextBox.Text.Trim();
            // A card from another branch is refused here before any member field is read.
            if (TextBox.Text.Trim() != F_main.fendian_name)
            {
                local_class.message_erro("此卡未被初始化！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //读卡号
            status = Cls_IC4442.IC_Read(icdev, 8, 12, data);
            if (status != 0)
            {
                MessageBox.Show("读卡号错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str6 = System.Text.Encoding.Default.GetString(data);
            // Without an outer catch, a missing NUL in any field from here on throws out of this
            // method, and the port close below is skipped.
            Card.vipCard = (str6.Substring(0, str6.Trim().IndexOf("\0"))).ToString().Trim();
            //读姓名
            status = Cls_IC4442.IC_Read(icdev, 80, 20, data);
            if (status != 0)
            {
                MessageBox.Show("读姓名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str7 = System.Text.Encoding.Default.GetString(data);
            // Name and phone are copied as text, the same as in readCard.
            Card.vipName = str7.Substring(0, str7.Trim().IndexOf("\0")).Trim();
            //读联系方式
            status = Cls_IC4442.IC_Read(icdev, 105, 20, data);
            if (status != 0)
            {
                MessageBox.Show("读联系方式错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str8 = System.Text.Encoding.Default.GetString(data);
            Card.vipPhone = str8.Substring(0, str8.Trim().IndexOf("\0")).Trim();

            //消费次数
            status = Cls_IC4442.IC_Read(icdev, 130, 10, data);
            if (status != 0)
            {
                MessageBox.Show("读消费次数错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str11 = System.Text.Encoding.Default.GetString(data);
            // The visit count stays as text for writeCard.
            Card.vipNummber = str11.Substring(0, str11.Trim().IndexOf("\0")).Trim();

            //剩余金额
            status = Cls_IC4442.IC_Read(icdev, 145, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读剩余金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str12 = System.Text.Encoding.Default.GetString(data);
            // The balance stays as text; rounding happens only in writeCard.
            Card.vipLeaveMoney = str12.Substring(0, str12.Trim().IndexOf("\0")).Trim();
            //消费金额
            status = Cls_IC4442.IC_Read(icdev, 165, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读消费金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str13 = System.Text.Encoding.Default.GetString(data);
            Card.vipUseMoney = str13.Substring(0, str13.Trim().IndexOf("\0")).Trim();

            //打折
            status = Cls_IC4442.IC_Read(icdev, 185, 5, data);
            if (status != 0)
            {
                MessageBox.Show("读折扣错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str14 = System.Text.Encoding.Default.GetString(data);
            // The discount is read from the same 5-byte area that readCard uses.
            Card.vipZhekou = str14.Substring(0, str14.Trim().IndexOf("\0")).Trim();

            //卡名 
            status = Cls_IC4442.IC_Read(icdev, 195, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读卡名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str18 = System.Text.Encoding.Default.GetString(data);
            Card.vipCardName = str18.Substring(0, str18.Trim().IndexOf("\0")).Trim();

            //发卡路名       发卡路名
            status = Cls_IC4442.IC_Read(icdev, 218, 26, data);
            if (status != 0)
            {
                MessageBox.Show("读路名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str181 = System.Text.Encoding.Default.GetString(data);
            // The road name is stored in Card.faka_luming.
            Card.faka_luming = str181.Substring(0, str181.Trim().IndexOf("\0")).Trim();

            //赠送金额
            status = Cls_IC4442.IC_Read(icdev, 243, 7, data);
            if (status != 0)
            {
                MessageBox.Show("读赠款错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str16 = System.Text.Encoding.Default.GetString(data);
            Card.vipLeaveZeng = str16.Substring(0, str16.Trim().IndexOf("\0")).Trim();
            try
            {
                
                // Same gift rule as readCard: text that is not numeric or does not parse becomes
                // "0".
                if (IsNumeric(Card.vipLeaveZeng))
                {
                    double ttt = Double.Parse(Card.vipLeaveZeng);
                }
                else
                {
                    Card.vipLeaveZeng = "0";
                }
            }
            catch
            {
                Card.vipLeaveZeng = "0";
            }

            //卡种
            status = Cls_IC4442.IC_Read(icdev, 251, 5, data);
            if (status != 0)
            {
                MessageBox.Show("读卡种错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            string str17 = System.Text.Encoding.Default.GetString(data);
            Card.vipKazhong = str17.Substring(0, str17.Trim().IndexOf("\0")).Trim();
            // Same kind normalisation as readCard, with "储值卡" as the default.
            if (Card.vipKazhong.IndexOf("储值") != -1)
            {
                Card.vipKazhong = "储值卡";
            }
            else if (Card.vipKazhong.IndexOf("信用") != -1)
            {
                Card.vipKazhong = "信用卡";
            }
            else
            {
                Card.vipKazhong = "储值卡";
            }

            // Set only after every field has been read and validated, so an early return leaves
            // the previous value.
            chuzhi_kalei = "IC卡";
            
            // The port is closed on the success path before returning true.
            Cls_IC4442.IC_Down(icdev);            //关闭端口
            Cls_IC4442.IC_ExitComm(icdev);
            return true;

        }

        public void readCardJiezhang1()
        {
            // Void counterpart of readCardJiezhang. InitComm is not inside a try, and the caller
            // sees the outcome only through the static values it changed.
            int icdev;
            Int16 status;
            byte[] data = new byte[200];
            icdev = Cls_IC4442.IC_InitComm(100);//用串口1通讯
            // A non-positive handle ends the call without a message.
            if (icdev <= 0)
            {
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }

            status = Cls_IC4442.IC_InitType(icdev, 16);//4442卡为16
            if (status != 0)
            {
                local_class.message_erro("不是SLE4442卡");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            //蜂鸣器响一声	
            status = Cls_IC4442.IC_DevBeep(icdev, 10);
            //测试卡是否还在读写器内
            status = Cls_IC4442.IC_Status(icdev);
            // Status 1 means no card inserted; any other non-zero value means a reader connection
            // fault.
            if (status == 1)
            {
                local_class.message_erro("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            else if (status != 0)
            {
                local_class.message_erro("读写器连接错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            //由于4442卡操作时必须先校验密码（往4442中写或读数据）
            //所以需要导入正确的密码才可式进行以下操作
            string k = "66BBEE";   //4442三个校验码
            status = Cls_IC4442.IC_CheckPass_4442hex(icdev, k);
            if (status != 0)
            {
                local_class.message_erro("IC卡校验密码不正确！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            status = Cls_IC4442.IC_Read(icdev, 41, 180, data);
            if (status != 0)
            {
                local_class.message_erro("读卡错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            string str1 = System.Text.Encoding.Default.GetString(data);
            // The legacy name is cut at the first NUL with no fallback, so a buffer without a NUL
            // throws out of this method.
            oldDianming = (str1.Substring(0, str1.Trim().IndexOf("\0"))).ToString().Trim();

            if (oldDianming.ToString() == F_main.fendian_name)
            {
                //非加密数据卡号
                status = Cls_IC4442.IC_Read(icdev, 200, 56, data);
                if (status != 0)
                {
                    local_class.message_erro("读卡出错！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return;
                }
                string str83 = System.Text.Encoding.Default.GetString(data);
                // Both the Substring and the NUL search use the trimmed text here, so the cut
                // position and the string being cut come from the same text.
                oldKahao = str83.Trim().Substring(0, str83.Trim().IndexOf("\0")).Trim();

                //旧卡加密数据升级
                status = Cls_IC4442.IC_Write(icdev, 30, 45, oldDianming);
                // A failed shop-name write stops before the card number is copied.
                if (status != 0)
                {
                    local_class.message_erro("IC卡店名升级失败！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return ;
                }
                //非加密卡号升级
                status = Cls_IC4442.IC_Write(icdev, 8, 12, oldKahao);
                if (status != 0)
                {
                    local_class.message_erro("IC卡卡号升级失败！");
                    Cls_IC4442.IC_Down(icdev);            //关闭端口
                    Cls_IC4442.IC_ExitComm(icdev);
                    return;
                }
            }
            //读店名
            status = Cls_IC4442.IC_Read(icdev, 30, 25, data);
            if (status != 0)
            {
                MessageBox.Show("读加密店名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str3 = System.Text.Encoding.Default.GetString(data);
            TextBox TextBox = new TextBox();
            TextBox.Text = (str3.Substring(0, str3.Trim().IndexOf("\0"))).ToString().Trim();
            Card.vipShop = TextBox.Text.Trim();
            // A card whose shop area differs from this branch is refused, and no member field is
            // read.
            if (TextBox.Text.Trim() != F_main.fendian_name)
            {
                local_class.message_erro("此卡未被初始化！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            //读卡号
            status = Cls_IC4442.IC_Read(icdev, 8, 12, data);
            if (status != 0)
            {
                MessageBox.Show("读卡号错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str6 = System.Text.Encoding.Default.GetString(data);
            // The card number comes from the 12-byte area at address 8, the area the upgrade just
            // filled on older cards.
            Card.vipCard = (str6.Substring(0, str6.Trim().IndexOf("\0"))).ToString().Trim();
            //读姓名
            status = Cls_IC4442.IC_Read(icdev, 80, 20, data);
            if (status != 0)
            {
                MessageBox.Show("读姓名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str7 = System.Text.Encoding.Default.GetString(data);
            Card.vipName = str7.Substring(0, str7.Trim().IndexOf("\0")).Trim();
            //读联系方式
            status = Cls_IC4442.IC_Read(icdev, 105, 20, data);
            if (status != 0)
            {
                MessageBox.Show("读联系方式错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            string str8 = System.Text.Encoding.Default.GetString(data);
            Card.vipPhone = str8.Substring(0, str8.Trim().IndexOf("\0")).Trim();

            //消费次数
            status = Cls_IC4442.IC_Read(icdev, 130, 10, data);
            if (status != 0)
            {
                MessageBox.Show("读消费次数错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str11 = System.Text.Encoding.Default.GetString(data);
            // The remaining fields follow the same address and length map as readCard.
            Card.vipNummber = str11.Substring(0, str11.Trim().IndexOf("\0")).Trim();

            //剩余金额
            status = Cls_IC4442.IC_Read(icdev, 145, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读剩余金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str12 = System.Text.Encoding.Default.GetString(data);
            Card.vipLeaveMoney = str12.Substring(0, str12.Trim().IndexOf("\0")).Trim();
            //消费金额
            status = Cls_IC4442.IC_Read(icdev, 165, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读消费金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str13 = System.Text.Encoding.Default.GetString(data);
            Card.vipUseMoney = str13.Substring(0, str13.Trim().IndexOf("\0")).Trim();

            //打折
            status = Cls_IC4442.IC_Read(icdev, 185, 5, data);
            if (status != 0)
            {
                MessageBox.Show("读折扣错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str14 = System.Text.Encoding.Default.GetString(data);
            Card.vipZhekou = str14.Substring(0, str14.Trim().IndexOf("\0")).Trim();

            //卡名 
            status = Cls_IC4442.IC_Read(icdev, 195, 15, data);
            if (status != 0)
            {
                MessageBox.Show("读卡名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str18 = System.Text.Encoding.Default.GetString(data);
            Card.vipCardName = str18.Substring(0, str18.Trim().IndexOf("\0")).Trim();

            //发卡路名       发卡路名
            status = Cls_IC4442.IC_Read(icdev, 218, 26, data);
            if (status != 0)
            {
                MessageBox.Show("读路名错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str181 = System.Text.Encoding.Default.GetString(data);
            Card.faka_luming = str181.Substring(0, str181.Trim().IndexOf("\0")).Trim();

            //赠送金额
            status = Cls_IC4442.IC_Read(icdev, 243, 7, data);
            if (status != 0)
            {
                MessageBox.Show("读赠款错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str16 = System.Text.Encoding.Default.GetString(data);
            Card.vipLeaveZeng = str16.Substring(0, str16.Trim().IndexOf("\0")).Trim();
            try
            {
                // Non-numeric gift text becomes "0", as in the other reads.
                if (IsNumeric(Card.vipLeaveZeng))
                {
                    double ttt = Double.Parse(Card.vipLeaveZeng);
                }
                else
                {
                    Card.vipLeaveZeng = "0";
                }
            }
            catch
            {
                Card.vipLeaveZeng = "0";
            }
            //卡种
            status = Cls_IC4442.IC_Read(icdev, 251, 5, data);
            if (status != 0)
            {
                MessageBox.Show("读卡种错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            string str17 = System.Text.Encoding.Default.GetString(data);
            Card.vipKazhong = str17.Substring(0, str17.Trim().IndexOf("\0")).Trim();
            // The same kind rule applies: "储值" wins over "信用", and anything else becomes "储值卡".
            if (Card.vipKazhong.IndexOf("储值") != -1)
            {
                Card.vipKazhong = "储值卡";
            }
            else if (Card.vipKazhong.IndexOf("信用") != -1)
            {
                Card.vipKazhong = "信用卡";
            }
            else
            {
                Card.vipKazhong = "储值卡";
            }

            // Set only after the full read has passed.
            chuzhi_kalei = "IC卡"; 

            Cls_IC4442.IC_Down(icdev);            //关闭端口
            Cls_IC4442.IC_ExitComm(icdev);
           
        }

        //写IC卡
        public Boolean writeCard()
        {
            // Writes back only the four values that change after a transaction: count, balance,
            // used amount and gift, all taken from Card. Identity fields on the card stay as they
            // are, and the method returns true only if all four writes succeed.
            int icdev;
            Int16 status, st;
            byte[] data = new byte[200];
            icdev = Cls_IC4442.IC_InitComm(100);//用串口1通讯 
            // Unlike the read methods, a failed port open here shows a message.
            if (icdev <= 0)
            {
                MessageBox.Show("端口初始化错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            status = Cls_IC4442.IC_InitType(icdev, 16);//4442卡为16
            // Every failure message in this method uses MessageBox.Show directly.
            if (status != 0)
            {
                MessageBox.Show("不是SLE4442卡");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //蜂鸣器响一声	
            status = Cls_IC4442.IC_DevBeep(icdev, 10);
            //测试卡是否还在读写器内
            status = Cls_IC4442.IC_Status(icdev);
            // Status 1 means no card inserted; any other non-zero value means a reader connection
            // fault.
            if (status == 1)
            {
                MessageBox.Show("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            else if (status != 0)
            {
                MessageBox.Show("读写器连接错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //由于4442卡操作时必须先校验密码（往4442中写或读数据）
            //所以需要导入正确的密码才可式进行以下操作
            string k = "66BBEE";   //4442三个校验码
            status = Cls_IC4442.IC_CheckPass_4442hex(icdev, k);
            // Nothing is written unless verification passes.
            if (status != 0)
            {
                MessageBox.Show("校验密码错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            //写消费次数
            st = Cls_IC4442.IC_Write(icdev, 130, 10, Card.vipNummber.Trim().ToString());
            // Writes run in a fixed order with no rollback. If a later write fails, the fields
            // written before it stay changed on the card.
            if (st != 0)
            {
                MessageBox.Show("写消费次数错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //写余额
            string sk81 = Convert.ToString(Math.Round(Convert.ToDecimal(Card.vipLeaveMoney.Trim()), 2));
            // sk81 is the balance rounded to two places with decimal's default round-half-to-even:
            // "12.345" becomes 12.34, and "12.3" stays "12.3" because rounding does not add
            // digits. Text that is not numeric makes Convert.ToDecimal throw FormatException,
            // which this method does not catch.
            st = Cls_IC4442.IC_Write(icdev, 145, 15, sk81);
            if (st != 0)
            {
                MessageBox.Show("写剩余金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //消费金额
            st = Cls_IC4442.IC_Write(icdev, 165, 15, Card.vipUseMoney.Trim().ToString());
            // The used amount and the gift are written as trimmed text, with no rounding or check.
            if (st != 0)
            {
                MessageBox.Show("写消费金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }
            //赠送金额
            st = Cls_IC4442.IC_Write(icdev, 243, 7, Card.vipLeaveZeng.Trim().ToString());
            // The gift is the last write, so a failure here leaves the count, balance and used
            // amount already updated on the card.
            if (st != 0)
            {
                MessageBox.Show("写赠款金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return false;
            }

            // The port is closed before returning true.
            Cls_IC4442.IC_Down(icdev);            //关闭端口
            Cls_IC4442.IC_ExitComm(icdev);
            return true;
        }
        
        
        //续卡写IC
        public void XuCard()
        {
            // Top-up write. After the usual open, presence and verification steps, it writes only
            // the balance and the gift. It takes them from the vipLeaveMoney and vipLeaveZeng
            // properties declared in this class, applies no rounding, and returns nothing to show
            // success.
            int icdev;
            Int16 status, st;
            byte[] data = new byte[64];
            icdev = Cls_IC4442.IC_InitComm(100);//用串口1通讯 
            // A failed port open shows a message and returns.
            if (icdev <= 0)
            {
                MessageBox.Show("端口初始化错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            status = Cls_IC4442.IC_InitType(icdev, 16);//4442卡为16
            if (status != 0)
            {
                MessageBox.Show("不是SLE4442卡");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return;
            }
            //蜂鸣器响一声	
            status = Cls_IC4442.IC_DevBeep(icdev, 10);
            //测试卡是否还在读写器内
            status = Cls_IC4442.IC_Status(icdev);
            // Status 1 means no card inserted; any other non-zero value means a reader connection
            // fault.
            if (status == 1)
            {
                MessageBox.Show("连接正确，但读写器内没有插卡！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            else if (status != 0)
            {
                MessageBox.Show("读写器连接错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            //由于4442卡操作时必须先校验密码（往4442中写或读数据）
            //所以需要导入正确的密码才可式进行以下操作
            string k = "66BBEE";   //4442三个校验码
            status = Cls_IC4442.IC_CheckPass_4442hex(icdev, k);
            // Nothing is written unless verification passes.
            if (status != 0)
            {
                MessageBox.Show("校验密码错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            //剩余金额
            st = Cls_IC4442.IC_Write(icdev, 145, 15, vipLeaveMoney.Trim().ToString());                          //余额
            // A failed balance write stops before the gift is written. A null vipLeaveMoney would
            // throw at Trim before any write.
            if (st != 0)
            {
                MessageBox.Show("写剩余金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }

            //赠送金额
            st = Cls_IC4442.IC_Write(icdev, 243, 7, (vipLeaveZeng).Trim().ToString());//赠送金额

            // The gift goes to the same 7-byte area at address 243 that the read methods decode.
            if (st != 0)
            {
                MessageBox.Show("写赠款金额错误！");
                Cls_IC4442.IC_Down(icdev);            //关闭端口
                Cls_IC4442.IC_ExitComm(icdev);
                return ;
            }
            // The port is closed on the success path as well.
            Cls_IC4442.IC_Down(icdev);            //关闭端口
            Cls_IC4442.IC_ExitComm(icdev);
        }
        #endregion
        /// <summary>
        /// Plain static accessors over the private fields above, with no checks. A value set here
        /// is seen by every caller in the process.
        /// </summary>
        public static string vipName
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Card number text backed by the static card field.
        /// </summary>
        public static string vipCard
        {
            get
            {
                return card;
            }
            set
            {
                card = value;
            }
        }

        /// <summary>
        /// Phone text backed by the static phone field.
        /// </summary>
        public static string vipPhone
        {
            get
            {
                return phone;
            }
            set
            {
                phone = value;
            }
        }

        /// <summary>
        /// Used-amount text backed by the static usemoney field.
        /// </summary>
        public static string vipUseMoney
        {
            get
            {
                return usemoney;
            }
            set
            {
                usemoney = value;
            }
        }

        /// <summary>
        /// Discount text backed by the static zhekou field.
        /// </summary>
        public static string vipZhekou
        {
            get
            {
                return zhekou;
            }
            set
            {
                zhekou = value;
            }
        }

        /// <summary>
        /// Balance text. XuCard trims it and writes it to the 15-byte area at address 145.
        /// </summary>
        public static string vipLeaveMoney
        {
            get
            {
                return leavemoney;
            }
            set
            {
                leavemoney = value;
            }
        }
        /// <summary>
        /// Gift amount text. XuCard trims it and writes it to the 7-byte area at address 243.
        /// </summary>
        public static string vipLeaveZeng
        {
            get
            {
                return leavezeng;
            }
            set
            {
                leavezeng = value;
            }
        }
        /// <summary>
        /// Card name text backed by the static cardname field.
        /// </summary>
        public static string vipCardName
        {
            get
            {
                return cardname;
            }
            set
            {
                cardname = value;
            }
        }
        /// <summary>
        /// Visit count text backed by the static nummber field.
        /// </summary>
        public static string vipNummber
        {
            get
            {
                return nummber;
            }
            set
            {
                nummber = value;
            }
        }
        /// <summary>
        /// Shop name text backed by the static shop field.
        /// </summary>
        public static string vipShop
        {
            get
            {
                return shop;
            }
            set
            {
                shop = value;
            }
        }
        /// <summary>
        /// Road name text backed by the static luming field.
        /// </summary>
        public static string faka_luming
        {
            get
            {
                return luming;
            }
            set
            {
                luming = value;
            }
        }
    }
}
