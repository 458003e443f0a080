/*
 * Drives a card reader through the native dcrf32.dll and moves membership data between numbered
 * card blocks and the static members of Card. Each full card operation runs the same chain on the
 * handle stored by InitIC: beep, reset, select the card to get its serial, then, for each block,
 * load the six-byte key, authenticate the block's sector and read or write the block as text. The
 * read methods blank the Card fields first and refill them block by block, while the write methods
 * send the current Card fields back to the same block numbers. Most of them compare block 1 with
 * F_main.fendian_name and touch the rest of the card only on an exact match. IsNumeric and
 * Hex2ByteArr are standalone string helpers; IsNumeric screens the block 14 value during reads.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Data.OleDb;
namespace launder.launder_class
{
    /// <summary>
    /// Instances hold only the reader handle and a helper. The card data itself lives in static
    /// members of Card and of this class, so every instance and every caller that reads Card sees
    /// the values from the last read or the values about to be written.
    /// </summary>
    public class DcCardfei
    {
        /// <summary>
        /// Private backing fields for the static vip* properties at the end of the class. The card
        /// methods in this class write to Card's members of the same names instead, so these fields
        /// change only through those properties.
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
        private static string luming;
        /// <summary>
        /// Set to "IC卡" by the read methods whenever block 16, the card type block, is read
        /// successfully. No method in this class clears it, and a failed block 16 read leaves it as
        /// it was.
        /// </summary>
        public static string chuzhi_kalei = "";
        public static TextBox TextBox;
        /// <summary>
        /// Opens the reader and returns the handle that every other native call takes. The methods
        /// here treat only a positive handle as a usable device.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern int dc_init(short port, int baud);
        [DllImport("dcrf32.dll")] public static extern short dc_exit(int icdev);
        /// <summary>
        /// Called with a second argument of 0 before each card selection in the read and write
        /// methods. A nonzero result ends that operation before any card is selected.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_reset(int icdev, uint sec);
        [DllImport("dcrf32.dll")] public static extern short dc_request(int icdev, char _Mode, ref uint TagType);
        /// <summary>
        /// Writes the selected card's serial into Snr. The methods here judge success by that
        /// serial, not by the returned status: a serial still 0 after the call is treated as no
        /// card present.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_card(int icdev, char _Mode, ref ulong Snr);
        [DllImport("dcrf32.dll")] public static extern short dc_halt(int icdev);
        [DllImport("dcrf32.dll")] public static extern short dc_anticoll(int icdev, char _Bcnt, ref ulong IcCardNo);
        /// <summary>
        /// Besides sounding the reader, its status is the first gate in every card method: any
        /// result other than 0 stops the operation before the card is touched.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_beep(int icdev, uint _Msec);
        /// <summary>
        /// Authenticates one sector with the key that dc_load_key last stored for the same sector
        /// number. Every block access below is preceded by this pair, and a nonzero status skips or
        /// aborts that block.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_authentication(int icdev, int _Mode, int _SecNr);
        [DllImport("dcrf32.dll")] public static extern short dc_changeb3(int icdev, int _SecNr, [In, MarshalAs(UnmanagedType.LPArray, SizeConst = 256)]byte[] _KeyA, int _B0, int _B1, int _B2, int _B3, int _Bk, [In, MarshalAs(UnmanagedType.LPArray, SizeConst = 256)]byte[] _KeyB);
        /// <summary>
        /// The byte[] key is marshalled as a pointer to the array's elements. Every call in this
        /// class passes the same six-element array, for sectors 0 to 4.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_load_key(int icdev, int mode, int secnr, [In, MarshalAs(UnmanagedType.LPArray, SizeConst = 256)]byte[] nkey);
        [DllImport("dcrf32.dll")] public static extern short dc_load_key_hex(int icdev, int mode, int secnr, string nkey);
        [DllImport("dcrf32.dll")] public static extern short dc_write(int icdev, int adr, [In, MarshalAs(UnmanagedType.LPArray, SizeConst = 256)]byte[] sdata);
        /// <summary>
        /// String overload used for every write here: the .NET string is marshalled as a
        /// null-terminated ANSI C string, so the block receives the text's ANSI bytes, not UTF-16
        /// characters.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_write(int icdev, int adr, [In, MarshalAs(UnmanagedType.LPStr)] string sdata);
        [DllImport("dcrf32.dll")] public static extern short dc_write_hex(int icdev, int adr, [In, MarshalAs(UnmanagedType.LPStr)] string sdata);
        [DllImport("dcrf32.dll")] public static extern short dc_read(int icdev, int adr, [Out, MarshalAs(UnmanagedType.LPArray, SizeConst = 256)]byte[] sdata);
        /// <summary>
        /// StringBuilder overload used for every read here: the native side fills the buffer as an
        /// ANSI C string, and the marshaler converts it back up to the first null byte, so a field
        /// gets the block's text up to that byte.
        /// </summary>
        [DllImport("dcrf32.dll")] public static extern short dc_read(int icdev, int adr, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder sdata);
        [DllImport("dcrf32.dll")] public static extern short dc_read_hex(int icdev, int adr, [Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder sdata);
        [DllImport("dcrf32.dll")] public static extern int a_hex(string oldValue, ref string newValue, short len);
        [DllImport("dcrf32.dll")] public static extern void hex_a(ref string oldValue, ref string newValue, int len);
        /// <summary>
        /// Starts at -1 so the IcDev &gt; 0 checks in every card method fail until InitIC has
        /// stored a positive handle.
        /// </summary>
        private int _icdev = -1;
        /// <summary>
        /// Instance helper. readCard, readCardJiezhang and readCardJiezhang1 each declare a local
        /// of the same name and type, which shadows this field inside them.
        /// </summary>
        private local_class local_class = new local_class();
        public DcCardfei()
        {
        }

        /// <summary>
        /// Exposes the handle so callers can read it or set one obtained elsewhere. The card
        /// methods use this property and _icdev interchangeably, and both refer to the same value.
        /// </summary>
        public int IcDev
        {
            get { return _icdev; }
            set { _icdev = value; }
        }
        public void InitIC()
        {
            // Stores whatever dc_init returns, including zero or negative values. A non-positive
            // result makes the read methods, EditCard and XuCard end without touching a card,
            // while writeCard and WriteCard_XiaoFei show a device message.
            _icdev = dc_init(100, 115200);
        }
        public void ExitIC()
        {
            // Closes the device for the stored handle. _icdev is not reset here, so IcDev keeps
            // reporting the old value after this call.
            dc_exit( (short)_icdev);
        }
        public string ReadIc()
        {
            uint mode = 0x4;
            ulong icCardNo = 0;
            char ch = '\0';
            // Selects the card with mode '\0' without the beep and reset steps that the other card
            // methods perform first.
            dc_card((short)_icdev, ch, ref icCardNo);
            // The serial is returned in decimal. If the native call leaves icCardNo untouched, the
            // result is "0", because the variable starts at 0.
            return icCardNo.ToString();
        }
        public void Beep()
        {
            // Sounds the reader with a duration argument of 50. The card methods call dc_beep with
            // 10 and also use its status to decide whether to continue.
            dc_beep((short)_icdev, 50);
        }

        /// <summary> 
        /// 把ASCII码值的字符串转化为字节数组 
        /// </summary> 
        public byte[] Hex2ByteArr(string src)
        {
            // Spaces are removed before pairing digits, so "0A FF" and "0AFF" both give [0x0A,
            // 0xFF].
            src = src.Replace(" ", "");
            // Integer division drops a trailing unpaired digit: "A1B" has length 3, gives length
            // 1, and returns only [0xA1].
            int length = src.Length / 2;
            byte[] data = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // Convert.ToByte with base 16 accepts upper-case and lower-case hex digits. It
                // throws FormatException if a pair contains any other character, for example "G1".
                data[i] = System.Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return data;
            
        }
        
        /// <summary>
        /// 判断一个字符串是否为合法数字
        /// </summary>
        public static bool IsNumeric(string inString)
        {
            // A null argument throws a NullReferenceException here, before any check runs. Leading
            // and trailing whitespace is ignored, so " 12 " is treated the same as "12".
            inString = inString.Trim();//去前后空白
            // Becomes true only when a digit is seen. A string made only of a sign and/or a point,
            // such as "+" or "-.", therefore ends with false.
            bool isNum = false ;
            bool isPoint = false ;//标记小数点是否出现
            // Each character is classified in turn. The first character that is not a digit, the
            // only point, or a sign at index 0 ends the check with false. For example, "-12.5"
            // passes, "1.2.3" fails at the second point, and "1-2" fails at the minus.
            for (int i = 0; i < inString.Length; i++)
            {
                //isNum记录是否出现数字
                if (char.IsNumber(inString[i]))
                    isNum = true;
                else if (inString[i] == '.')
                {//标记小数点是否出现过
                    // A second point rejects the string at once, whatever follows it.
                    if (isPoint == true)
                        return false;
                    isPoint = true;
                }
                else if (i == 0)
                {//判断+-号的位置
                    // At index 0 only '+' and '-' are accepted as non-digits. For example, "x5" is
                    // rejected at its first character, but "+5" goes on.
                    if (inString[i] != '+' && inString[i] != '-')
                        return false;
                }
                else
                    return false ;
                // Checked after the character has been accepted, so a 21-character string can pass
                // but a 22nd character (index 21) returns false. For example, a 22-digit number is
                // rejected even though every character is a digit.
                if (i > 20)
                    return false; //防止溢出
            }
            // char.IsNumber also accepts non-ASCII numeric characters such as full-width digits,
            // so a true result does not guarantee that double.Parse will succeed. The block 14
            // reads below catch that case and store "0".
            return isNum;
        }



        /// <summary>
        /// Reads every data block of the card into Card, but only after block 1 matches
        /// F_main.fendian_name. It shows nothing and returns nothing. A missing device, a failed
        /// beep or reset, an empty reader or a failed sector 0 step leave the fields as blanked at
        /// the start, and a shop mismatch or a failed block 1 read blanks them again.
        /// </summary>
        public void readCard()
        {
            // All Card fields listed here are blanked first, so a failed or partial read cannot
            // leave an earlier card's data in place. Card.OutUp is not in this list and keeps its
            // last value unless block 17 is read below.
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
            Card.vipKazhong = "";
            // This is this class's own static field, not a Card member. It is cleared on every
            // call and set only when a card answers with a nonzero serial.
            m1kaxuliehao = "";
            local_class local_class = new local_class();
            int st = 0;
            // Every later step is nested under the one before it, so each failure simply falls
            // through to the end of the method with no message.
            if (this.IcDev > 0)
            {
                // A nonzero beep status skips the card entirely; the fields stay blank.
                st = DcCardfei.dc_beep(this.IcDev, 10);
                if (st == 0)
                {
                    ulong serialNumber = 0;
                    char _Mode = '\0';
                    uint tagType = 0;
                    // _Mode为向天线发送的寻卡指令所使用的模式
                    // iCDev 为设备标识符
                    st = DcCardfei.dc_reset(this.IcDev, tagType);
                    if (st == 0)
                    {
                        // Only serialNumber is tested afterwards, not st. A serial left at 0 means
                        // no card, and any nonzero serial lets the read continue.
                        st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                        if (serialNumber != 0)
                        {
                            // Stored in decimal; for example, serial 305419896 becomes
                            // "305419896".
                            m1kaxuliehao = serialNumber.ToString();
                            // 一个读卡方法
                            //dc_load_key（）-》dc_authentication（）-》dc_read()
                            //在认证块和读取块后--》判断是否符合开发
                            byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            // Sector 0 is unlocked first because it holds block 1, the shop name
                            // that gates every later read.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 0, _KeyA);
                            // 下载卡和扇区号，用户key
                            //mode为验证密钥的方式，把密钥放在非易失区则为0，否则为1
                            //secnr字卡号和扇区号
                            if (st == 0)
                            {
                                // 验证卡密
                                //mode验证模式1为B验证，0为A验证
                                //SECNr为需要认证的密钥区号
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 0);
                                if (st == 0)
                                {
                                    //StringBuilder sb的容量
                                    // 读出数据
                                    StringBuilder sdata = new StringBuilder(64);
                                    //_Adr认证的绝对地址（块地址）
                                    //sdata 发送的数据
                                    st = DcCardfei.dc_read(this.IcDev, 1, sdata);
                                    // All member data depends on block 1 being read. A failed read
                                    // goes to the else branch at the end, which blanks the fields
                                    // again.
                                    if (st == 0)
                                    {
                                            // The raw block text goes into Card.vipShop before the
                                            // comparison. It stays there only if it matches;
                                            // otherwise the else branch clears it.
                                            Card.vipShop = sdata.ToString();
                                            // == is an exact ordinal comparison. A block that
                                            // differs in case, padding or any trailing character
                                            // counts as another shop, and none of the member data
                                            // is read.
                                            if (Card.vipShop == F_main.fendian_name)
                                            {
                                                //读发卡店面名称
                                                st = dc_load_key(this.IcDev, 0, 0, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 0);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_ffmd_luming = new StringBuilder(64);
                                                        // Fallback for a failed dc_read. A failed key load
                                                        // or authentication has no else branch, but
                                                        // faka_luming is empty in both cases because it was
                                                        // blanked at the start.
                                                        String value_ffmd_luming = string.Empty;
                                                        st = dc_read(this.IcDev, 2, sdata_ffmd_luming);
                                                        if (st == 0)
                                                        {
                                                            Card.faka_luming = sdata_ffmd_luming.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.faka_luming = value_ffmd_luming;
                                                        }
                                                    }
                                                }
                                                //尊贵VIP卡卡号
                                                st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_vipCard = new StringBuilder(64);
                                                        String value_vipCard = string.Empty;
                                                        st = dc_read(this.IcDev, 4, sdata_vipCard);
                                                        if (st == 0)
                                                        {
                                                            // Text of block 4. It is separate from m1kaxuliehao,
                                                            // which holds the number returned by dc_card.
                                                            Card.vipCard = sdata_vipCard.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipCard = value_vipCard;
                                                        }
                                                    }
                                                }
                                                //会员姓名
                                                st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_name = new StringBuilder(64);
                                                        String value_name = String.Empty;
                                                        st = dc_read(this.IcDev, 5, sdata_name);
                                                        if (st == 0)
                                                        {
                                                            Card.vipName = sdata_name.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipName = value_name;
                                                        }
                                                    }
                                                }
                                                //会员电话
                                                st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_phone = new StringBuilder(64);
                                                        String value_phone = string.Empty;
                                                        st = dc_read(this.IcDev, 6, sdata_phone);
                                                        if (st == 0)
                                                        {
                                                            Card.vipPhone = sdata_phone.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipPhone = value_phone;
                                                        }
                                                    }
                                                }
                                                //计次剩余次数
                                                st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_leaveNummer = new StringBuilder(64);
                                                        String value_joje = string.Empty;
                                                        st = dc_read(this.IcDev, 8, sdata_leaveNummer);
                                                        if (st == 0)
                                                        {
                                                            Card.vipNummber = sdata_leaveNummer.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipNummber = value_joje;
                                                        }
                                                    }
                                                }
                                                //剩余金额
                                                st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_leaveMoney = new StringBuilder(64);
                                                        String value_leaveMoney = string.Empty;
                                                        st = dc_read(this.IcDev, 9, sdata_leaveMoney);
                                                        if (st == 0)
                                                        {
                                                            Card.vipLeaveMoney = sdata_leaveMoney.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipLeaveMoney = value_leaveMoney;
                                                        }
                                                    }
                                                }
                                                //已使用金额
                                                st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_useMoney = new StringBuilder(64);
                                                        String value_aleaveMoney = string.Empty;
                                                        st = dc_read(this.IcDev, 10, sdata_useMoney);
                                                        if (st == 0)
                                                        {
                                                            Card.vipUseMoney = sdata_useMoney.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipUseMoney = value_aleaveMoney;
                                                        }
                                                    }
                                                }
                                                //折扣
                                                st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_zhekou = new StringBuilder(64);
                                                        String value_zhekou = string.Empty;
                                                        st = dc_read(this.IcDev, 12, sdata_zhekou);
                                                        if (st == 0)
                                                        {
                                                            Card.vipZhekou = sdata_zhekou.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipZhekou = value_zhekou;
                                                        }
                                                    }
                                                }
                                                //卡名
                                                st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_cardname = new StringBuilder(64);
                                                        String value_cardname = string.Empty;
                                                        st = dc_read(this.IcDev, 13, sdata_cardname);
                                                        if (st == 0)
                                                        {
                                                            Card.vipCardName = sdata_cardname.ToString();
                                                        }
                                                        else
                                                        {
                                                            Card.vipCardName = value_cardname;
                                                        }
                                                    }
                                                }
                                                //剩余赠款
                                                st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_leavezeng = new StringBuilder(64);
                                                        String value_zeng = string.Empty;
                                                        st = dc_read(this.IcDev, 14, sdata_leavezeng);
                                                        {
                                                            if (st == 0)
                                                            {
                                                                Card.vipLeaveZeng = sdata_leavezeng.ToString();
                                                                try
                                                                {
                                                                    // For example, "25.5" passes both checks and is kept
                                                                    // as "25.5", while "abc" fails IsNumeric and becomes
                                                                    // "0".
                                                                    if (IsNumeric(Card.vipLeaveZeng))//判断是否为数字
                                                                    {
                                                                        // The parsed value is discarded. The call is there
                                                                        // so that a parse exception lands in the catch below
                                                                        // and turns the field into "0", for example for
                                                                        // full-width digits that char.IsNumber accepted.
                                                                        double test = double.Parse(Card.vipLeaveZeng);
                                                                    }
                                                                    else
                                                                    {
                                                                        Card.vipLeaveZeng = "0";
                                                                    }
                                                                }
                                                                catch { Card.vipLeaveZeng = "0"; }
                                                            }
                                                            else
                                                            {
                                                                // On a failed read the field is left empty, not "0";
                                                                // only text that was actually read is normalised.
                                                                Card.vipLeaveZeng = value_zeng;
                                                            }
                                                        }
                                                    }
                                                }
                                                //是否充值
                                                st = dc_load_key(this._icdev, 0, 4, _KeyA);
                                                string value_chongzhi = "0";
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this._icdev, 0, 4);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_chongzhi = new StringBuilder(64);
                                                        string value_chongzhi_ = string.Empty;
                                                        st = dc_read(this._icdev, 17, sdata_chongzhi);
                                                        {
                                                            if (st == 0)
                                                            {
                                                                // Card.OutUp was not blanked at the start. Only this
                                                                // assignment and the fallback below change it in
                                                                // this method, so if sector 4 cannot be unlocked it
                                                                // keeps the previous card's value.
                                                                Card.OutUp = sdata_chongzhi.ToString();
                                                            }
                                                            else
                                                            {
                                                                Card.OutUp = value_chongzhi_;
                                                            }
                                                        }
                                                    }
                                                }
                                                //卡种
                                                st = dc_load_key(this.IcDev, 0, 4, _KeyA);
                                                // Block 16 gets its own load and authentication
                                                // cycle, even though block 17 has just used the same
                                                // sector.
                                                if (st == 0)
                                                {
                                                    st = dc_authentication(this.IcDev, 0, 4);//验证卡密
                                                    if (st == 0)
                                                    {
                                                        StringBuilder sdata_chongzhi = new StringBuilder(64);
                                                        string value_chongzhi_ = string.Empty;
                                                        st = dc_read(this.IcDev, 16, sdata_chongzhi);
                                                        {
                                                            if (st == 0)
                                                            {
                                                                Card.vipKazhong = sdata_chongzhi.ToString();
                                                                // The raw text is turned into one of three fixed
                                                                // labels by substring search, in this order: text
                                                                // containing 储值 becomes 储值卡 even if it also contains
                                                                // 计次. Any other text that was read successfully, for
                                                                // example "VIP", also becomes 储值卡.
                                                                if (Card.vipKazhong.IndexOf("储值") != -1) { Card.vipKazhong = "储值卡"; }
                                                                else if (Card.vipKazhong.IndexOf("信用") != -1) { Card.vipKazhong = "信用卡"; }
                                                                else if (Card.vipKazhong.IndexOf("计次") != -1) { Card.vipKazhong = "计次"; }
                                                                else { Card.vipKazhong = "储值卡"; }
                                                                // Set only after a successful block 16 read,
                                                                // whichever label was chosen.
                                                                chuzhi_kalei = "IC卡";
                                                            }
                                                            else
                                                            {
                                                                // A failed block 16 read leaves the card type empty
                                                                // instead of the 储值卡 default.
                                                                Card.vipKazhong = value_chongzhi_;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Shop mismatch: the fields are blanked again,
                                                // including vipShop, which had just received the
                                                // other shop's name. vipKazhong is not listed but is
                                                // still empty from the start, and OutUp keeps its
                                                // earlier value.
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
                                            }
                                    }
                                    else
                                    {
                                        // Block 1 could not be read, so the fields are reset
                                        // exactly as in the mismatch branch. A failed sector 0 key
                                        // load or authentication has no else branch and leaves
                                        // them as blanked at the start.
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
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the card like readCard but reports the shop check: it shows an error and returns
        /// false when block 1 names another shop. If the sector 0 key load, authentication or block
        /// 1 read fails, it still goes on to read blocks 2 to 16. It returns false when the device
        /// handle is not positive, and true in every other case without a mismatch, including when
        /// no card answered. Block 17 and m1kaxuliehao are not touched.
        /// </summary>
        public bool readCardJiezhang()
        {
            // Same blanking as readCard except for vipKazhong, which therefore keeps the previous
            // card's type unless block 16 is read below.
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
            // Local instance used only for the error message on a shop mismatch.
            local_class local_class = new local_class();
            int st = 0;
            if (this.IcDev > 0)
            {

                // A nonzero beep status skips all reads, and the method still returns true at the
                // end.
                st = DcCardfei.dc_beep(this.IcDev, 10);
                if (st == 0)
                {
                    ulong serialNumber = 0;
                    char _Mode = '\0';
                    uint tagType = 0;
                    st = DcCardfei.dc_reset(this.IcDev, tagType);
                    if (st == 0)
                    {
                        st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                        // A nonzero serial is all that is required here. Unlike readCard, this
                        // method does not store the serial anywhere.
                        if (serialNumber != 0)
                        {
                            byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 0, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 0);
                                if (st == 0)
                                {
                                    StringBuilder sdata = new StringBuilder(64);
                                    // Fallback for a failed block 1 read: vipShop ends up empty,
                                    // no mismatch is detected, and the remaining blocks are still
                                    // read.
                                    String value = string.Empty;
                                    st = DcCardfei.dc_read(this.IcDev, 1, sdata);
                                    if (st == 0)
                                    {
                                        Card.vipShop = sdata.ToString();
                                        // The only check that ends this method early. When it
                                        // fires, vipShop keeps the other shop's name and every
                                        // other field is still blank, because no other block has
                                        // been read yet.
                                        if (Card.vipShop != F_main.fendian_name)
                                        {
                                            // local_class.message_erro receives the text; how it
                                            // is shown is decided inside local_class.
                                            local_class.message_erro("此卡未被初始化！");
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        Card.vipShop = value;
                                    }
                                }
                            }
                            //读发卡机店面名称
                            st = dc_load_key(this.IcDev, 0, 0, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 0);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_ffmd_luming = new StringBuilder(64);
                                    String value_ffmd_luming = string.Empty;
                                    st = dc_read(this.IcDev, 2, sdata_ffmd_luming);
                                    if (st == 0)
                                    {
                                        Card.faka_luming = sdata_ffmd_luming.ToString();
                                    }
                                    else
                                    {
                                        Card.faka_luming = value_ffmd_luming;
                                    }
                                }
                            }
                            //尊贵VIP卡卡号
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_vipCard = new StringBuilder(64);
                                    String value_vipCard = string.Empty;
                                    st = dc_read(this.IcDev, 4, sdata_vipCard);
                                    if (st == 0)
                                    {
                                        Card.vipCard = sdata_vipCard.ToString();
                                    }
                                    else
                                    {
                                        Card.vipCard = value_vipCard;
                                    }
                                }
                            }
                            //会员姓名
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_name = new StringBuilder(64);
                                    String value_name = String.Empty;
                                    st = dc_read(this.IcDev, 5, sdata_name);
                                    if (st == 0)
                                    {
                                        Card.vipName = sdata_name.ToString();
                                    }
                                    else
                                    {
                                        Card.vipName = value_name;
                                    }
                                }
                            }
                            //会员电话
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_phone = new StringBuilder(64);
                                    String value_phone = string.Empty;
                                    st = dc_read(this.IcDev, 6, sdata_phone);
                                    if (st == 0)
                                    {
                                        Card.vipPhone = sdata_phone.ToString();
                                    }
                                    else
                                    {
                                        Card.vipPhone = value_phone;
                                    }
                                }
                            }
                            //计次剩余次数
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leaveNummer = new StringBuilder(64);
                                    String value_joje = string.Empty;
                                    st = dc_read(this.IcDev, 8, sdata_leaveNummer);
                                    if (st == 0)
                                    {
                                        Card.vipNummber = sdata_leaveNummer.ToString();
                                    }
                                    else
                                    {
                                        Card.vipNummber = value_joje;
                                    }
                                }
                            }
                            //剩余金额
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leaveMoney = new StringBuilder(64);
                                    String value_leaveMoney = string.Empty;
                                    st = dc_read(this.IcDev, 9, sdata_leaveMoney);
                                    if (st == 0)
                                    {
                                        Card.vipLeaveMoney = sdata_leaveMoney.ToString();
                                    }
                                    else
                                    {
                                        Card.vipLeaveMoney = value_leaveMoney;
                                    }
                                }
                            }
                            //已使用金额
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_useMoney = new StringBuilder(64);
                                    String value_aleaveMoney = string.Empty;
                                    st = dc_read(this.IcDev, 10, sdata_useMoney);
                                    if (st == 0)
                                    {
                                        Card.vipUseMoney = sdata_useMoney.ToString();
                                    }
                                    else
                                    {
                                        Card.vipUseMoney = value_aleaveMoney;
                                    }
                                }
                            }
                            //折扣
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_zhekou = new StringBuilder(64);
                                    String value_zhekou = string.Empty;
                                    st = dc_read(this.IcDev, 12, sdata_zhekou);
                                    if (st == 0)
                                    {
                                        Card.vipZhekou = sdata_zhekou.ToString();
                                    }
                                    else
                                    {
                                        Card.vipZhekou = value_zhekou;
                                    }
                                }
                            }
                            //卡名
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_cardname = new StringBuilder(64);
                                    String value_cardname = string.Empty;
                                    st = dc_read(this.IcDev, 13, sdata_cardname);
                                    if (st == 0)
                                    {
                                        Card.vipCardName = sdata_cardname.ToString();
                                    }
                                    else
                                    {
                                        Card.vipCardName = value_cardname;
                                    }
                                }
                            }
                            //剩余赠款
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leavezeng = new StringBuilder(64);
                                    String value_zeng = string.Empty;
                                    st = dc_read(this.IcDev, 14, sdata_leavezeng);
                                    {
                                        if (st == 0)
                                        {
                                            Card.vipLeaveZeng = sdata_leavezeng.ToString();
                                            try
                                            {
                                                if (IsNumeric(Card.vipLeaveZeng))//判断是否为数字
                                                {
                                                    // The result is unused. A parse failure lands in the
                                                    // catch and sets "0".
                                                    double test = double.Parse(Card.vipLeaveZeng);
                                                }
                                                else
                                                {
                                                    Card.vipLeaveZeng = "0";
                                                }
                                            }
                                            catch { Card.vipLeaveZeng = "0"; }
                                        }
                                        else
                                        {
                                            Card.vipLeaveZeng = value_zeng;
                                        }
                                    }
                                }
                            }
                            //卡种
                            st = dc_load_key(this.IcDev, 0, 4, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 4);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_chongzhi = new StringBuilder(64);
                                    string value_chongzhi_ = string.Empty;
                                    st = dc_read(this.IcDev, 16, sdata_chongzhi);
                                    {
                                        if (st == 0)
                                        {
                                            Card.vipKazhong = sdata_chongzhi.ToString();
                                            // Same mapping as readCard: 储值 is checked first, then
                                            // 信用, then 计次, and anything else defaults to 储值卡.
                                            if (Card.vipKazhong.IndexOf("储值") != -1) { Card.vipKazhong = "储值卡"; }
                                            else if (Card.vipKazhong.IndexOf("信用") != -1) { Card.vipKazhong = "信用卡"; }
                                            else if (Card.vipKazhong.IndexOf("计次") != -1) { Card.vipKazhong = "计次"; }
                                            else { Card.vipKazhong = "储值卡"; }
                                            chuzhi_kalei = "IC卡";
                                        }
                                        else
                                        {
                                            Card.vipKazhong = value_chongzhi_;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only a non-positive device handle returns false without a message.
                return false;
            }
            // Reached after any outcome other than the two false returns, including a failed beep,
            // a failed reset or an empty reader. So true does not by itself mean that a card was
            // read.
            return true;
        }
        //结账卡读卡
        public void readCardJiezhang1()
        {
            // Same steps as readCardJiezhang but with no result. A shop mismatch shows the error
            // and returns early, and a missing device ends the method silently, so callers must
            // look at the Card fields to tell what happened. As in readCardJiezhang, vipKazhong,
            // OutUp and m1kaxuliehao are not blanked.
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

            // Local instance used only for the mismatch message.
            local_class local_class = new local_class();
            int st = 0;
            if (this.IcDev > 0)
            {

                // A nonzero beep status ends the method with every listed field blank.
                st = DcCardfei.dc_beep(this.IcDev, 10);
                if (st == 0)
                {
                    ulong serialNumber = 0;
                    char _Mode = '\0';
                    uint tagType = 0;
                    st = DcCardfei.dc_reset(this.IcDev, tagType);
                    if (st == 0)
                    {
                        st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                        // A serial still 0 means no card; the method ends with the listed fields
                        // blank.
                        if (serialNumber != 0)
                        {
                            byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 0, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 0);
                                if (st == 0)
                                {
                                    StringBuilder sdata = new StringBuilder(64);
                                    // Fallback text for a failed block 1 read.
                                    String value = string.Empty;
                                    st = DcCardfei.dc_read(this.IcDev, 1, sdata);
                                    if (st == 0)
                                    {
                                        Card.vipShop = sdata.ToString();
                                        // A mismatch stops here. vipShop still holds the other
                                        // shop's name, and the other listed fields stay blank.
                                        if (Card.vipShop != F_main.fendian_name)
                                        {
                                            local_class.message_erro("此卡未被初始化！");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A failed block 1 read leaves vipShop empty, and the
                                        // reads below still run.
                                        Card.vipShop = value;
                                    }
                                }
                            }
                            //读发卡机店面名称
                            st = dc_load_key(this.IcDev, 0, 0, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 0);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_ffmd_luming = new StringBuilder(64);
                                    String value_ffmd_luming = string.Empty;
                                    st = dc_read(this.IcDev, 2, sdata_ffmd_luming);
                                    if (st == 0)
                                    {
                                        Card.faka_luming = sdata_ffmd_luming.ToString();
                                    }
                                    else
                                    {
                                        Card.faka_luming = value_ffmd_luming;
                                    }
                                }
                            }
                            //尊贵VIP卡卡号
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_vipCard = new StringBuilder(64);
                                    String value_vipCard = string.Empty;
                                    st = dc_read(this.IcDev, 4, sdata_vipCard);
                                    if (st == 0)
                                    {
                                        Card.vipCard = sdata_vipCard.ToString();
                                    }
                                    else
                                    {
                                        Card.vipCard = value_vipCard;
                                    }
                                }
                            }
                            //会员姓名
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_name = new StringBuilder(64);
                                    String value_name = String.Empty;
                                    st = dc_read(this.IcDev, 5, sdata_name);
                                    if (st == 0)
                                    {
                                        Card.vipName = sdata_name.ToString();
                                    }
                                    else
                                    {
                                        Card.vipName = value_name;
                                    }
                                }
                            }
                            //会员电话
                            st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 1);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_phone = new StringBuilder(64);
                                    String value_phone = string.Empty;
                                    st = dc_read(this.IcDev, 6, sdata_phone);
                                    if (st == 0)
                                    {
                                        Card.vipPhone = sdata_phone.ToString();
                                    }
                                    else
                                    {
                                        Card.vipPhone = value_phone;
                                    }
                                }
                            }
                            //计次剩余次数
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leaveNummer = new StringBuilder(64);
                                    String value_joje = string.Empty;
                                    st = dc_read(this.IcDev, 8, sdata_leaveNummer);
                                    if (st == 0)
                                    {
                                        Card.vipNummber = sdata_leaveNummer.ToString();
                                    }
                                    else
                                    {
                                        Card.vipNummber = value_joje;
                                    }
                                }
                            }
                            //剩余金额
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leaveMoney = new StringBuilder(64);
                                    String value_leaveMoney = string.Empty;
                                    st = dc_read(this.IcDev, 9, sdata_leaveMoney);
                                    if (st == 0)
                                    {
                                        Card.vipLeaveMoney = sdata_leaveMoney.ToString();
                                    }
                                    else
                                    {
                                        Card.vipLeaveMoney = value_leaveMoney;
                                    }
                                }
                            }
                            //已使用金额
                            st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 2);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_useMoney = new StringBuilder(64);
                                    String value_aleaveMoney = string.Empty;
                                    st = dc_read(this.IcDev, 10, sdata_useMoney);
                                    if (st == 0)
                                    {
                                        Card.vipUseMoney = sdata_useMoney.ToString();
                                    }
                                    else
                                    {
                                        Card.vipUseMoney = value_aleaveMoney;
                                    }
                                }
                            }
                            //折扣
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_zhekou = new StringBuilder(64);
                                    String value_zhekou = string.Empty;
                                    st = dc_read(this.IcDev, 12, sdata_zhekou);
                                    if (st == 0)
                                    {
                                        Card.vipZhekou = sdata_zhekou.ToString();
                                    }
                                    else
                                    {
                                        Card.vipZhekou = value_zhekou;
                                    }
                                }
                            }
                            //卡名
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_cardname = new StringBuilder(64);
                                    String value_cardname = string.Empty;
                                    st = dc_read(this.IcDev, 13, sdata_cardname);
                                    if (st == 0)
                                    {
                                        Card.vipCardName = sdata_cardname.ToString();
                                    }
                                    else
                                    {
                                        Card.vipCardName = value_cardname;
                                    }
                                }
                            }
                            //剩余赠款
                            st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 3);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_leavezeng = new StringBuilder(64);
                                    String value_zeng = string.Empty;
                                    st = dc_read(this.IcDev, 14, sdata_leavezeng);
                                    {
                                        if (st == 0)
                                        {
                                            Card.vipLeaveZeng = sdata_leavezeng.ToString();
                                            try
                                            {
                                                // For example, "30" is kept, while "3O" (letter O)
                                                // fails IsNumeric and becomes "0".
                                                if (IsNumeric(Card.vipLeaveZeng))//判断是否为数字
                                                {
                                                    // The parsed value is discarded; only a failure
                                                    // matters, because it sends the field to "0" through
                                                    // the catch.
                                                    double test = double.Parse(Card.vipLeaveZeng);
                                                }
                                                else
                                                {
                                                    Card.vipLeaveZeng = "0";
                                                }
                                            }
                                            catch { Card.vipLeaveZeng = "0"; }
                                        }
                                        else
                                        {
                                            // A failed read leaves the field empty rather than
                                            // "0".
                                            Card.vipLeaveZeng = value_zeng;
                                        }
                                    }
                                }
                            }
                            //卡种
                            st = dc_load_key(this.IcDev, 0, 4, _KeyA);
                            
                            // The status of the key load on the line above decides whether block
                            // 16 is authenticated and read at all.
                            if (st == 0)
                            {
                                st = dc_authentication(this.IcDev, 0, 4);//验证卡密
                                if (st == 0)
                                {
                                    StringBuilder sdata_chongzhi = new StringBuilder(64);
                                    string value_chongzhi_ = string.Empty;
                                    st = dc_read(this.IcDev, 16, sdata_chongzhi);
                                    {
                                        if (st == 0)
                                        {
                                            // The same three-label mapping as the other read
                                            // methods; for example, "信用会员" becomes 信用卡.
                                            Card.vipKazhong = sdata_chongzhi.ToString();
                                            if (Card.vipKazhong.IndexOf("储值") != -1) { Card.vipKazhong = "储值卡"; }
                                            else if (Card.vipKazhong.IndexOf("信用") != -1) { Card.vipKazhong = "信用卡"; }
                                            else if (Card.vipKazhong.IndexOf("计次") != -1) { Card.vipKazhong = "计次"; }
                                            else { Card.vipKazhong = "储值卡"; }
                                            // Set only on a successful block 16 read.
                                            chuzhi_kalei = "IC卡";
                                        }
                                        else
                                        {
                                            // A failed read sets the card type to an empty string.
                                            Card.vipKazhong = value_chongzhi_;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the Card fields back to the card after the same block 1 shop check; no method in
        /// this class writes block 1 itself. A failed block write shows a message and returns
        /// false, except for block 17, which only shows its message and carries on. A failed key
        /// load or authentication before a block up to 16 silently skips that block, while one
        /// before block 17 returns false. Card.faka_luming is written last, to block 2.
        /// </summary>
        public bool writeCard()
        {
            int st = 0;
            // A non-positive handle, including the -1 left before InitIC, is reported with a
            // message box and false.
            if (this.IcDev <= 0)
            {
                MessageBox.Show("初始化失败!\n请查看设备是否插好!");
                return false;
            }
            else
            {
                if (this.IcDev > 0)
                {
                    // A nonzero beep status skips everything below and ends at the final return
                    // true.
                    st = DcCardfei.dc_beep(this.IcDev, 10);
                    if (st == 0)
                    {
                        ulong serialNumber = 0;
                        char _Mode = '\0';
                        uint tagType = 0;
                        st = DcCardfei.dc_reset(this.IcDev, tagType);
                        if (st == 0)
                        {
                            st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                            // dc_card's return value is not checked; a serial still 0 is what
                            // signals an empty reader here, and it is reported with a message.
                            if (serialNumber == 0)
                            {
                                MessageBox.Show("读卡失败!\n请查看是否放卡!");
                                return false;
                            }
                            else
                            {
                                if (serialNumber != 0)
                                {
                                    byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                                    st = DcCardfei.dc_load_key(this.IcDev, 0, 0, _KeyA);
                                    if (st == 0)
                                    {
                                        st = DcCardfei.dc_authentication(this.IcDev, 0, 0);
                                        if (st == 0)
                                        {
                                            StringBuilder sdata = new StringBuilder(64);
                                            String value = string.Empty;
                                            // Block 1 is read, not written, so the card must
                                            // already carry this shop's name before anything is
                                            // written.
                                            st = DcCardfei.dc_read(this.IcDev, 1, sdata);
                                            if (st == 0)
                                            {
                                                Card.vipShop = sdata.ToString();
                                                // Exact ordinal comparison, as in the read methods;
                                                // any difference in the block text stops the write
                                                // with nothing written.
                                                if (Card.vipShop == F_main.fendian_name)
                                                {
                                                    // Block 4 (sector 1) receives Card.vipCard. Every
                                                    // write here uses the dc_write string overload, so
                                                    // each field is sent as an ANSI C string.
                                                    st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 1);
                                                        if (st == 0)
                                                        {
                                                            // A nonzero status ends the whole write. Blocks
                                                            // written before this point are not rolled back, so
                                                            // a failure partway through leaves the card partly
                                                            // updated.
                                                            st = dc_write(this.IcDev, 4, Card.vipCard);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("卡号出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //会员姓名
                                                    st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 1);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 5, Card.vipName);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("姓名出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //会员电话
                                                    st = dc_load_key(this.IcDev, 0, 1, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 1);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 6, Card.vipPhone);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("电话出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //计次剩余次数
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 8, Card.vipNummber);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("次数出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //剩余金额     
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 9, Card.vipLeaveMoney);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("剩余金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //已使用金额
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 10, Card.vipUseMoney);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("消费金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //折扣     
                                                    st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 3);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 12, Card.vipZhekou);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("折扣出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //卡名    
                                                    st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 3);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 13, Card.vipCardName);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("卡名出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //剩余赠款   
                                                    st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 3);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 14, Card.vipLeaveZeng);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("赠款金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //卡种
                                                    st = dc_load_key(this.IcDev, 0, 4, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 4);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 16, Card.vipKazhong);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("卡种出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //这张卡是否充值卡：不为0为充值卡，充值金额
                                                    st = dc_load_key(this._icdev, 0, 4, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this._icdev, 0, 4);
                                                        if (st == 0)
                                                        {
                                                            // A null or empty value becomes "0" before it is
                                                            // written, so this method never sends an empty
                                                            // string to block 17.
                                                            if (Card.OutUp == null || Card.OutUp == "") Card.OutUp = "0";
                                                            st = dc_write(this._icdev, 17, Card.OutUp);
                                                            // A failed block 17 write shows its message but does
                                                            // not return; execution goes on to the block 2
                                                            // write.
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("是否充值出错！");
                                                            }

                                                            // Repeats the shop check before writing block 2
                                                            // through sector 0.
                                                            if (Card.vipShop == F_main.fendian_name)
                                                            {
                                                                st = dc_load_key(this.IcDev, 0, 0, _KeyA);
                                                                if (st == 0)
                                                                {
                                                                    st = dc_authentication(this.IcDev, 0, 0);
                                                                    if (st == 0)
                                                                    {
                                                                        // Block 2 is written last, so a failure here returns
                                                                        // false after every other block has already been
                                                                        // written.
                                                                        st = dc_write(this.IcDev, 2, Card.faka_luming);
                                                                        if (st != 0)
                                                                        {
                                                                            MessageBox.Show("发卡店名出错！");
                                                                            return false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Sector 4 authentication failed before block 17, so
                                                            // nothing after it is written.
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The sector 4 key load failed before block 17, so
                                                        // nothing after it is written.
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Shop mismatch: vipShop is cleared so the other
                                                    // shop's name read from block 1 does not stay in
                                                    // Card.
                                                    Card.vipShop = "";
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // Block 1 could not be read, so nothing is written.
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached after a full write, and also when the beep, reset, or sector 0 key load
                // or authentication returns nonzero, because those branches have no else. Only the
                // explicit false returns above report failure.
                return true;
            }
        }
        /// <summary>
        /// Writes only blocks 8, 9, 10, 12, 14 and 17, after the same device, card and shop checks
        /// as writeCard. Blocks 4, 5, 6, 13, 16 and 2 are left as they are on the card. Failure
        /// handling matches writeCard block for block: a write failure returns false, except at
        /// block 17, which only shows a message.
        /// </summary>
        public bool WriteCard_XiaoFei()
        {
            int st = 0;
            // A non-positive handle is reported with a message box and false.
            if (this.IcDev <= 0)
            {
                MessageBox.Show("初始化失败!\n请查看设备是否插好!");
                return false;
            }
            else
            {
                if (this.IcDev > 0)
                {
                    // A nonzero beep status skips everything and ends at the final return true.
                    st = DcCardfei.dc_beep(this.IcDev, 10);
                    if (st == 0)
                    {
                        ulong serialNumber = 0;
                        char _Mode = '\0';
                        uint tagType = 0;
                        st = DcCardfei.dc_reset(this.IcDev, tagType);
                        if (st == 0)
                        {
                            st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                            // A serial still 0 means no card; it is reported and false is
                            // returned.
                            if (serialNumber == 0)
                            {
                                MessageBox.Show("读卡失败!\n请查看是否放卡!");
                                return false;
                            }
                            else
                            {
                                if (serialNumber != 0)
                                {
                                    byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                                    st = DcCardfei.dc_load_key(this.IcDev, 0, 0, _KeyA);
                                    if (st == 0)
                                    {
                                        st = DcCardfei.dc_authentication(this.IcDev, 0, 0);
                                        if (st == 0)
                                        {
                                            StringBuilder sdata = new StringBuilder(64);
                                            String value = string.Empty;
                                            // Block 1 is only read; it gates every write below.
                                            st = DcCardfei.dc_read(this.IcDev, 1, sdata);
                                            if (st == 0)
                                            {
                                                Card.vipShop = sdata.ToString();
                                                // Exact comparison; a mismatch clears vipShop and
                                                // returns false with nothing written.
                                                if (Card.vipShop == F_main.fendian_name)
                                                {
                                                    //计次剩余次数
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            // A failure here returns false before any other
                                                            // block has been written.
                                                            st = dc_write(this.IcDev, 8, Card.vipNummber);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("次数出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //剩余金额     
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 9, Card.vipLeaveMoney);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("剩余金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //已使用金额
                                                    st = dc_load_key(this.IcDev, 0, 2, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 2);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 10, Card.vipUseMoney);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("消费金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //折扣     
                                                    st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 3);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 12, Card.vipZhekou);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("折扣出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //剩余赠款   
                                                    st = dc_load_key(this.IcDev, 0, 3, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this.IcDev, 0, 3);
                                                        if (st == 0)
                                                        {
                                                            st = dc_write(this.IcDev, 14, Card.vipLeaveZeng);
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("赠款金额出错！");
                                                                return false;
                                                            }
                                                        }
                                                    }
                                                    //是否充值
                                                    st = dc_load_key(this._icdev, 0, 4, _KeyA);
                                                    if (st == 0)
                                                    {
                                                        st = dc_authentication(this._icdev, 0, 4);
                                                        if (st == 0)
                                                        {
                                                            // A null or empty value becomes "0" before it is
                                                            // written, as in writeCard.
                                                            if (Card.OutUp == null || Card.OutUp == "") Card.OutUp = "0";
                                                            st = dc_write(this._icdev, 17, Card.OutUp);
                                                            // Only a message is shown; the method still ends
                                                            // with true.
                                                            if (st != 0)
                                                            {
                                                                MessageBox.Show("是否充值出错！");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Sector 4 authentication failed before block 17;
                                                            // the earlier blocks are already written.
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The sector 4 key load failed before block 17.
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    // Shop mismatch: the other shop's name is removed
                                                    // from Card.vipShop.
                                                    Card.vipShop = "";
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // Block 1 could not be read, so nothing is written.
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached after a full write, and also after a failed beep, reset or sector 0
                // step, since those branches have no else.
                return true;
            }
        }
        /// <summary>
        /// Writes only blocks 4, 5 and 6 (sector 1) from Card.vipCard, vipName and vipPhone. There
        /// is no shop check and no result: a missing device, a failed beep or reset, or an empty
        /// reader end the method silently, and a failed write shows a message and moves on to the
        /// next block.
        /// </summary>
        public void EditCard()
        {
            int st = 0;
            if (this.IcDev > 0)
            {
                st = DcCardfei.dc_beep(this.IcDev, 10);
                if (st == 0)
                {
                    ulong serialNumber = 0;
                    char _Mode = '\0';
                    uint tagType = 0;
                    st = DcCardfei.dc_reset(this.IcDev, tagType);
                    if (st == 0)
                    {
                        st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                        // Any nonzero serial is enough; block 1 is not read, so a card from any
                        // shop is written.
                        if (serialNumber != 0)
                        {
                            byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

                            // Each of the three blocks has its own load and authentication cycle,
                            // so one failing block does not stop the others.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 1);
                                if (st == 0)
                                {
                                    // A failed write only shows a message; the name and phone
                                    // blocks are still attempted.
                                    st = DcCardfei.dc_write(this.IcDev, 4, Card.vipCard);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("卡号出错！");
                                    }
                                }
                            }

                            // Block 5 (sector 1) receives Card.vipName.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 1);
                                if (st == 0)
                                {
                                    st = DcCardfei.dc_write(this.IcDev, 5, Card.vipName);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("姓名出错！");
                                    }
                                }
                            }

                            // Block 6 (sector 1) receives Card.vipPhone.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 1, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 1);
                                if (st == 0)
                                {
                                    st = DcCardfei.dc_write(this.IcDev, 6, Card.vipPhone);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("电话！");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes blocks 12, 13 and 14 (sector 3), then 9 (sector 2) and 17 (sector 4), from the
        /// Card fields without reading block 1, so it writes to a card of any shop. It returns
        /// false only when a block write fails, after a message. It returns true otherwise,
        /// including when the device handle is not positive or no card answered.
        /// </summary>
        public bool XuCard()
        {
            int st = 0;
            if (this.IcDev > 0)
            {
                st = DcCardfei.dc_beep(this.IcDev, 10);
                if (st == 0)
                {
                    ulong serialNumber = 0;
                    char _Mode = '\0';
                    uint tagType = 0;
                    st = DcCardfei.dc_reset(this.IcDev, tagType);
                    if (st == 0)
                    {
                        st = DcCardfei.dc_card(this.IcDev, _Mode, ref serialNumber);
                        // A serial still 0 ends the method silently with true.
                        if (serialNumber != 0)
                        {
                            byte[] _KeyA = new byte[6] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                            // Block 12 (sector 3) receives Card.vipZhekou. A failed key load or
                            // authentication skips the block silently.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 3);
                                if (st == 0)
                                {
                                    st = dc_write(this.IcDev, 12, Card.vipZhekou);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("折扣出错！");
                                        return false;
                                    }
                                }
                            }
                            // Block 13 (sector 3) receives Card.vipCardName.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 3);
                                if (st == 0)
                                {
                                    st = dc_write(this.IcDev, 13, Card.vipCardName);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("卡名出错！");
                                        return false;
                                    }
                                }
                            }
                            // Block 14 (sector 3) receives Card.vipLeaveZeng without a numeric
                            // check.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 3, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 3);
                                if (st == 0)
                                {
                                    st = dc_write(this.IcDev, 14, Card.vipLeaveZeng);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("赠款金额出错！");
                                        return false;
                                    }
                                }
                            }
                            // Block 9 (sector 2) receives Card.vipLeaveMoney. It is written after
                            // the sector 3 blocks, so a failure here leaves blocks 12 to 14
                            // already updated.
                            st = DcCardfei.dc_load_key(this.IcDev, 0, 2, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this.IcDev, 0, 2);
                                if (st == 0)
                                {
                                    st = dc_write(this.IcDev, 9, Card.vipLeaveMoney);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("剩余金额出错！");
                                        return false;
                                    }
                                }
                            }
                            // Card.OutUp is written exactly as it is, without the null-or-empty to
                            // "0" step used by writeCard and WriteCard_XiaoFei.
                            st = DcCardfei.dc_load_key(this._icdev, 0, 4, _KeyA);
                            if (st == 0)
                            {
                                st = DcCardfei.dc_authentication(this._icdev, 0, 4);
                                if (st == 0)
                                {
                                    // Unlike the other two write methods, a failed block 17 write
                                    // here returns false.
                                    st = dc_write(this._icdev, 17, Card.OutUp);
                                    if (st != 0)
                                    {
                                        MessageBox.Show("是否充值出错！");
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached on success and on every path that skips the card without a write failure.
            return true;
        }
        //会员卡优惠信息
        public static string vipName
        {
            // Plain static accessors over the private fields declared at the top. They are shared
            // by all instances and are separate from Card's members of the same names, which the
            // card methods use.
            get { return name; }
            set { name = value; }
        }
        public static string vipCard
        {
            // Backed by card; the methods here store block 4 in Card.vipCard, not here.
            get { return card; }
            set { card = value; }
        }
        public static string vipPhone
        {
            get { return phone; }
            set { phone = value; }
        }
        public static string vipUseMoney
        {
            get { return usemoney; }
            set { usemoney = value; }
        }
        public static string vipZhekou
        {
            get { return zhekou; }
            set { zhekou = value; }
        }
        public static string vipLeaveMoney
        {
            get { return leavemoney; }
            set { leavemoney = value; }
        }
        public static string vipLeaveZeng
        {
            get { return leavezeng; }
            set { leavezeng = value; }
        }
        public static string vipCardName
        {
            get { return cardname; }
            set { cardname = value; }
        }
        public static string vipNummber
        {
            get { return nummber; }
            set { nummber = value; }
        }
        public static string vipShop
        {
            // Not set by readCard or the other card methods; they store block 1 in Card.vipShop
            // instead.
            get { return shop; }
            set { shop = value; }
        }
        public static string faka_luming
        {
            // Backed by luming; block 2 is read into and written from Card.faka_luming, not this
            // property.
            get { return luming; }
            set { luming = value; }
        }
        /// <summary>
        /// Set by readCard to the decimal serial of the selected card and cleared at the start of
        /// each readCard call; the other methods here leave it unchanged.
        /// </summary>
        public static string m1kaxuliehao = "";
    }
}
