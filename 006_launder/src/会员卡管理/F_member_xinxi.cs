/*
 * Looks up laundry-shop members and reads or clears their IC cards through the NativeWIN32 reader
 * calls. readCard and writeCard follow the same order: open the serial link at 115200 bps, test
 * for a card, open it, set string mode, verify the three-byte key, then read or write fixed offset
 * regions. Any failing step closes the card, exits the link and shows an error. readCard leaves
 * the decoded text in form fields such as card, shop, name and leavemoney. The query button fills
 * the customer labels from t_huiyuan_faka by card number, or hands name and phone searches to
 * LoadData.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Drawing.Printing;
using launder.launder_class;
using NativeWIN32 = launder.会员卡管理.F_member_add.NativeWIN32;
namespace launder.会员卡管理
{
    public partial class F_member_xinxi : Form
    {
        #region 充值用

        #region 二进制转换
        /// <summary>
        /// Parses the source text two characters at a time as base-16, one output byte per pair, so
        /// "1F" becomes 31; spaces are dropped first, and the output length is half what is left, rounded down.
        /// </summary>
        public byte[] Hex2ByteArr(string src)
        {
            src = src.Replace(" ", "");
            int n = src.Length / 2;
            byte[] returnBytes = new byte[n];
            for (int i = 0; i < n; i++)
            {
                // A pair that is not valid hexadecimal makes Convert.ToByte throw a
                // FormatException, so a bad pair yields no array at all.
                returnBytes[i] = System.Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
        #endregion

        #region 读卡函数
        /// <summary>
        /// 读卡
        /// </summary>
        public void readCard()
        {
            // The field i holds the status of each native call. Throughout this method 0 means
            // success and any other value is treated as failure.
            i = 10;
            //密码
            Byte p1 = 0x66, p2 = 0xBB, p3 = 0xEE;
            //初始化设备115200bps
            i = NativeWIN32.MCS_InitComm(0, 115200);
            // If the port does not open, none of the card steps run and control goes straight to
            // the closing MCS_ExitComm, with no message shown.
            if (i == 0)
            {
                //测试连接
                i = NativeWIN32.MCS_TestDoor();
                // A non-zero result from the door test is reported to the user as "no card".
                if (i == 0)
                {

                    //设置为字符模式  0 
                    NativeWIN32.MCS_SetStringMode(0);
                    //操作
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    // String mode is set again after the card opens, and again before every write
                    // below, so each transfer runs in character mode.
                    if (i == 0)
                    {
                        //重启设置一遍
                        NativeWIN32.MCS_SetStringMode(0);
                        // Each buffer is 256 bytes, more than the largest region requested (180
                        // bytes from offset 41). The whole buffer is decoded later, not just the
                        // requested length.
                        byte[] tempBuffer = new byte[256];
                        byte[] qiankuan = new byte[256];
                        byte[] dataBuffer_card = new byte[256];
                        byte[] dataBuffer_name = new byte[256];
                        byte[] dataBuffer_phone = new byte[256];
                        byte[] dataBuffer_nummber = new byte[256];
                        byte[] dataBuffer8 = new byte[256];
                        byte[] dataBuffer9 = new byte[256];
                        byte[] dataBuffer10 = new byte[256];
                        byte[] dataBuffer11 = new byte[256];
                        byte[] dataBuffer_name1 = new byte[256];
                        byte[] RoadName = new byte[256];
                        //校验密码
                        i = NativeWIN32.SLE4442_VerifyPWD(p1, p2, p3);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }


                        //读取店名用于对比
                        i = NativeWIN32.SLE4442_ReadChar(41, 180, dataBuffer_name1);
                        string tempString1 = System.Text.Encoding.Default.GetString(dataBuffer_name1);
                        // String.Trim removes white space only. Zero bytes decode to NUL
                        // characters, and Trim keeps them, so those are still part of oldDianming
                        // when it is compared.
                        oldDianming = tempString1.Trim().ToString();
                        string tempString2;

                        // A match means the card needs upgrading, as the error messages call it.
                        // The card number stored at offset 200 is copied into the number region at
                        // offset 8, and the name is copied into the shop region at offset 30, so
                        // the reads that follow find both in those regions.
                        if (oldDianming.ToString() == F_main.fendian_name)
                        {
                            //获取卡号
                            i = NativeWIN32.SLE4442_ReadChar(200, 56, dataBuffer_name);
                            // tempString2 is only assigned when this read succeeds. Because the
                            // failure branch returns, it always holds the offset-200 text when it
                            // is written back below.
                            if (i == 0)
                            {
                                tempString2 = System.Text.Encoding.Default.GetString(dataBuffer_name);
                                oldKahao = tempString2.Trim().ToString();
                            }
                            else
                            {
                                //读取失败调用代码 关闭卡 断开连接
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("读卡出错！");
                                return;
                            }



                            //操作
                            //设置为字符模式  
                            NativeWIN32.MCS_SetStringMode(0);
                            // The untrimmed decoded text is encoded again with the default code
                            // page and written with a length of 45 at offset 30, the same offset
                            // and length the shop-name read uses later.
                            dataBuffer11 = System.Text.Encoding.Default.GetBytes(tempString1);
                            i = NativeWIN32.SLE4442_WriteChar(30, 45, dataBuffer11);
                            if (i != 0)
                            {
                                //读取失败调用代码 关闭卡 断开连接
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡店名升级失败！");
                                return;
                            }


                            //操作
                            //设置为字符模式  
                            NativeWIN32.MCS_SetStringMode(0);
                            dataBuffer8 = System.Text.Encoding.Default.GetBytes(tempString2);
                            // The number text is written with length 12 at offset 8, while the
                            // card-number read below takes 20 bytes from that offset.
                            i = NativeWIN32.SLE4442_WriteChar(8, 12, dataBuffer8);
                            if (i != 0)
                            {
                                //读取失败调用代码 关闭卡 断开连接
                                NativeWIN32.SLE4442_CloseCard();
                                NativeWIN32.MCS_ExitComm();
                                local_class.message_erro("IC卡卡号升级失败！");
                                return;
                            }
                        }
                        //读取卡号 
                        i = NativeWIN32.SLE4442_ReadChar(8, 20, tempBuffer);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(tempBuffer);
                            // card keeps the full decoded buffer, trailing NUL characters
                            // included. No trimming is done here.
                            card = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }

                        //读取店名
                        i = NativeWIN32.SLE4442_ReadChar(30, 45, dataBuffer_name);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer_name);
                            shop = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                        //读取姓名
                        i = NativeWIN32.SLE4442_ReadChar(80, 20, dataBuffer_card);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer_card);
                            name = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                        //读取电话
                        i = NativeWIN32.SLE4442_ReadChar(105, 20, dataBuffer_phone);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer_phone);
                            phone = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        //读取会员编号
                        i = NativeWIN32.SLE4442_ReadChar(130, 10, dataBuffer9);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer9);
                            nummber = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }
                        //读取余额
                        i = NativeWIN32.SLE4442_ReadChar(145, 15, RoadName);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(RoadName);
                            leavemoney = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                        //读取消费金额
                        i = NativeWIN32.SLE4442_ReadChar(165, 15, qiankuan);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(qiankuan);
                            usemoney = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                        //读取折扣 
                        i = NativeWIN32.SLE4442_ReadChar(185, 5, dataBuffer_nummber);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer_nummber);
                            zhekou = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }

                        //读取卡类型
                        i = NativeWIN32.SLE4442_ReadChar(195, 15, dataBuffer10);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(dataBuffer10);
                            cardname = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                        //读取路名          
                        i = NativeWIN32.SLE4442_ReadChar(218, 26, RoadName);
                        if (i == 0)
                        {
                            tempString1 = System.Text.Encoding.Default.GetString(RoadName);
                            // this.RoadName refers to the form field. The plain name RoadName
                            // inside this method refers to the local byte buffer.
                            this.RoadName = tempString1;
                        }
                        else
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }
                    }
                    else
                    {
                        //读取失败调用代码 关闭卡 断开连接
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        // Unlike the other failures, this one is reported as the card failing to
                        // open.
                        local_class.message_erro("打开卡失败");
                        return;

                    }
                }
                else { local_class.message_erro("无卡！"); return; }
            }
            //读取结束断开连接
            NativeWIN32.MCS_ExitComm();
        }
        #endregion
        /// <summary>
        /// Blanks a member's data on the card. It opens the link, checks for a card, opens and
        /// verifies it like readCard, then overwrites eight regions with zero bytes. Those regions
        /// are the card number (8), name (80), phone (105), member number (130), balance (145),
        /// spent amount (165), discount (185) and card type (195). The shop name at 30 and the road
        /// name at 218 are kept. Each write is checked, and the first failure closes the card,
        /// exits the link and shows a message.
        /// </summary>
        public void writeCard()
        {

            i = 10;
            //密码
            Byte p1 = 0x66, p2 = 0xBB, p3 = 0xEE;
            //初始化设备115200bps
            i = NativeWIN32.MCS_InitComm(0, 115200);
            if (i == 0)
            {
                //测试连接
                i = NativeWIN32.MCS_TestDoor();
                if (i == 0)
                {

                    //设置为字符模式  0 
                    NativeWIN32.MCS_SetStringMode(0);
                    //操作
                    i = NativeWIN32.SLE4442_OpenCard(str1);
                    // If the card does not open, the card is closed and the link exited before the
                    // message, the same as for a failed write.
                    if (i == 0)
                    {
                        //重启设置一遍
                        NativeWIN32.MCS_SetStringMode(0);
                        byte[] qiankuan = new byte[256];
                        byte[] dataBuffer_card = new byte[256];
                        byte[] dataBuffer_name = new byte[256];
                        byte[] dataBuffer_phone = new byte[256];
                        byte[] dataBuffer_nummber = new byte[256];
                        byte[] dataBuffer8 = new byte[256];
                        byte[] dataBuffer9 = new byte[256];
                        byte[] dataBuffer10 = new byte[256];
                        byte[] dataBuffer11 = new byte[256];
                        byte[] RoadName = new byte[256];
                        //校验密码
                        i = NativeWIN32.SLE4442_VerifyPWD(p1, p2, p3);
                        // Writing to the card comes only after the key check passes. A wrong key
                        // stops the method before any region changes.
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡校验密码不正确！");
                            return;
                        }

                        //操作
                        //设置为字符模式  
                        NativeWIN32.MCS_SetStringMode(0);
                        //子符串形式写入
                        string str = "";
                        //转换为字节数组形式
                        dataBuffer8 = System.Text.Encoding.Default.GetBytes(str.PadRight(20, '\0'));
                        //写但个块的20个字节  从卡的第8个字节开始读起到第20个为止
                        i = NativeWIN32.SLE4442_WriteChar(8, 20, dataBuffer8);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("IC卡号清空失败！");
                            return;
                        }
                        //操作
                        //设置为字符模式  
                        NativeWIN32.MCS_SetStringMode(0);
                        string str2 = "";
                        // Padding an empty string to 20 NUL characters gives 20 zero bytes in the
                        // default code page, so the name region at offset 80 is zeroed over its
                        // full length.
                        dataBuffer_card = System.Text.Encoding.Default.GetBytes(str2.PadRight(20, '\0'));
                        i = NativeWIN32.SLE4442_WriteChar(80, 20, dataBuffer_card);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();

                            local_class.message_erro("操作失败");

                            return;
                        }


                        NativeWIN32.MCS_SetStringMode(0);
                        string str3 = "";
                        dataBuffer_name = System.Text.Encoding.Default.GetBytes(str3.PadRight(20, '\0'));
                        // Despite the buffer name, this write zeroes the phone region: 20 bytes at
                        // offset 105, matching readCard's phone read.
                        i = NativeWIN32.SLE4442_WriteChar(105, 20, dataBuffer_name);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }


                        NativeWIN32.MCS_SetStringMode(0);
                        string str10 = "";
                        dataBuffer_phone = System.Text.Encoding.Default.GetBytes(str10.PadRight(10, '\0'));
                        // Despite the buffer name, this write zeroes the member-number region: 10
                        // bytes at offset 130.
                        i = NativeWIN32.SLE4442_WriteChar(130, 10, dataBuffer_phone);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;


                        }


                        NativeWIN32.MCS_SetStringMode(0);
                        string huiyuan_id = "";
                        // Fifteen NUL characters become fifteen zero bytes. The pad length always
                        // equals the write length, so no neighbouring region is touched.
                        dataBuffer_nummber = System.Text.Encoding.Default.GetBytes(huiyuan_id.PadRight(15, '\0'));
                        // Balance region, offset 145, length 15, as in readCard.
                        i = NativeWIN32.SLE4442_WriteChar(145, 15, dataBuffer_nummber);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        //写入消费金额
                        NativeWIN32.MCS_SetStringMode(0);
                        string str4 = "";
                        qiankuan = System.Text.Encoding.Default.GetBytes(str4.PadRight(15, '\0'));
                        // Zeroes the spent-amount region, 15 bytes at offset 165.
                        i = NativeWIN32.SLE4442_WriteChar(165, 15, qiankuan);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接                                                         
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;

                        }

                        NativeWIN32.MCS_SetStringMode(0);
                        string str5 = "";
                        dataBuffer_name = System.Text.Encoding.Default.GetBytes(str5.PadRight(5, '\0'));
                        // Zeroes the 5-byte discount region at offset 185. The padded string is
                        // built to the same length of 5.
                        i = NativeWIN32.SLE4442_WriteChar(185, 5, dataBuffer_name);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();
                            local_class.message_erro("操作失败");
                            return;
                        }

                        NativeWIN32.MCS_SetStringMode(0);
                        string str6 = "";
                        dataBuffer_name = System.Text.Encoding.Default.GetBytes(str6.PadRight(15, '\0'));
                        // Zeroes the card-type region, 15 bytes at offset 195. This is the last
                        // write; on success the method ends with the link exit below.
                        i = NativeWIN32.SLE4442_WriteChar(195, 15, dataBuffer_name);
                        if (i != 0)
                        {
                            //读取失败调用代码 关闭卡 断开连接
                            NativeWIN32.SLE4442_CloseCard();
                            NativeWIN32.MCS_ExitComm();

                            local_class.message_erro("操作失败");

                            return;
                        }

                    }
                    else
                    {
                        //读取失败调用代码 关闭卡 断开连接
                        NativeWIN32.SLE4442_CloseCard();
                        NativeWIN32.MCS_ExitComm();
                        local_class.message_erro("打开卡失败");
                        return;
                    }
                }
                else { local_class.message_erro("无卡！"); return; }
            }
            //读取结束断开连接
            NativeWIN32.MCS_ExitComm();

        }
        #endregion
        //界面加载到最后做的事情
        private void F_member_delcard_Load(object sender, EventArgs e)
        {
            // The start of the date range defaults to one year before today. LoadData reads
            // startime when it builds its range.
            startime.Value = DateTime.Now.AddYears(-1);
            // The recharge settlement button is hidden on load. Nothing in this form's code shown
            // here makes it visible.
            button7.Visible = false;//充值结算按钮
            // Assigning pages by index sets the tab order. button3_Click and LoadData use index 0,
            // so the customer page must stay first. A page already in its place is left there
            // (Mono refuses to set a page onto its own slot).
            if (tabControl1.TabPages[0] != tabPage4) tabControl1.TabPages[0] = tabPage4; //客户信息
            if (tabControl1.TabPages[1] != tabPage9) tabControl1.TabPages[1] = tabPage9; //信用卡账单
            if (tabControl1.TabPages[2] != tabPage3) tabControl1.TabPages[2] = tabPage3; //关系会员
            if (tabControl1.TabPages[3] != tabPage6) tabControl1.TabPages[3] = tabPage6; //会员消费
            if (tabControl1.TabPages[4] != tabPage2) tabControl1.TabPages[4] = tabPage2; //礼品兑换
            if (tabControl1.TabPages[5] != tabPage1) tabControl1.TabPages[5] = tabPage1; //会员充值
            if (tabControl1.TabPages[6] != tabPage5) tabControl1.TabPages[6] = tabPage5; //会员结算
            if (tabControl1.TabPages[7] != tabPage8) tabControl1.TabPages[7] = tabPage8; //视频
            if (tabControl1.TabPages[8] != tabPage7) tabControl1.TabPages[8] = tabPage7; //积分详细
            
            // Focus goes to the card box so the form is ready for a card number to be typed or
            // scanned straight away.
            txtcard.Select();
            txtcard.Focus();
        }
        #region 查询

        /// <summary>
        /// Runs a member query. It first clears every customer label and resets kahao and
        /// huiyuan_id to empty and "0", so a failed lookup leaves no stale member selected. Next it
        /// sets which feature buttons are visible. It then either fills the labels from the
        /// card-number record or, in name and phone mode, calls LoadData.
        /// </summary>
        public void button3_Click(object sender, EventArgs e)
        {
            string sql3 = "";
            kahao = "";
            huiyuan_id = "0";
            lname.Text = "";
            member_kahao.Text = "";
            kahao = "";
            ltel.Text = "";
            laddress.Text = "";
            lbirth.Text = "";
            lkaname.Text = "";
            lshenfenzhenghao.Text = "";
            lkalei.Text = "";
            lxiaofeicishu.Text = "";
            lxiaofeijine.Text = "";
            lkaneiyue.Text = "";
            lkazhekou.Text = "";
            txtRoad.Text = "";
            lblknzk.Text = "";
            lab_bankajine.Text = "";
            label56.Text = "";
            labjifen.Text = "";
            // quanxian is searched as a plain substring, so any permission text containing the
            // phrase grants the button. Login code "001" sees every button whatever its
            // permissions.
            if (F_main.quanxian.IndexOf("礼品兑换") == -1 && launder_class.local_class.login_code != "001")
            {
                button6.Visible = false;//积分礼品兑换
            }
            else
                button6.Visible = true;

            if (F_main.quanxian.IndexOf("会员充值/蓄卡") == -1 && launder_class.local_class.login_code != "001")
            {
                button1.Visible = false;//充值消费
            }
            else
                button1.Visible = true;

            if (F_main.quanxian.IndexOf("信用卡服务") == -1 && launder_class.local_class.login_code != "001")
            {
                button4.Visible = false;//信用卡服务
            }
            else
                button4.Visible = true;
            if (rdbcard.Checked)
            {
                // In card mode an empty box ends the query after the labels have been cleared and
                // the buttons set.
                if (txtcard.Text == "") return;
                if (txtcard.Text != "")
                {
                    // Single quotes in the card number are doubled, so a typed quote stays part of
                    // the SQL string literal.
                    sql3 = "select * from t_huiyuan_faka where kahao='" + this.txtcard.Text.Trim().Replace("'", "''") + "'";
                    tabControl1.SelectedIndex = 0;
                    // A non-zero result from p_dataIsNull is treated as "rows found". Each label
                    // below is filled by passing the same query and a column name to p_fieldvalue.
                    if (local_class.p_dataIsNull(sql3) != 0)
                    {

                        lname.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "huiyuan_name");
                        member_kahao.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "kahao");
                        // kahao and huiyuan_id take the found member's values. Later statements in
                        // this method use huiyuan_id in their own queries.
                        kahao = member_kahao.Text;
                        huiyuan_id = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "id");
                        ltel.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "huiyuan_shouji");
                        laddress.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "huiyuan_dizhi");
                        lbirth.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "f_beizhu2");
                        lkaname.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "ka_name");
                        lshenfenzhenghao.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "shenfenzhenghao");
                        lkalei.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "kazhong");
                        lxiaofeicishu.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "xiaofeicishu");
                        lxiaofeijine.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "xiaofeijine");
                        lkaneiyue.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "kaneiyue");
                        lkazhekou.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "f_zhekou");
                        txtRoad.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "faka_luming");
                        lblknzk.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "f_zengkuan");
                        //信用卡

                        lab_bankajine.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "banka_jine");

                        label56.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "kaihu_date");
                        labjifen.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "cent");
                        string chuzhika_type = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "chuzhika_type");
                        // Is_IC is true only when chuzhika_type holds exactly the text IC卡. Any
                        // other value, including empty, counts as a non-IC card.
                        if (chuzhika_type == "IC卡")
                            Is_IC = true;
                        else
                            Is_IC = false;

                        // Only the credit-card kind gets the bill figures: arrears, spending this
                        // period and total repaid.
                        if (lkalei.Text.Trim() == "信用卡")
                        {

                            string sql1 = "";
                            string now = "";
                            // The billing date is built as year-month-day text, using the stored
                            // xin_zhangdan_date as the day. In month 12 the year is advanced by
                            // one and AddMonths(1).Month gives 1, so the text becomes next year,
                            // month 1. In any other month, for example month 5, it stays the
                            // current year and month 5.
                            if (DateTime.Now.Month > 11)
                                now = (DateTime.Now.AddYears(1).Year.ToString() + "-" + DateTime.Now.AddMonths(1).Month.ToString() + "-" + local_class.p_fieldvalue(@"select xin_zhangdan_date from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "xin_zhangdan_date").ToString());
                            else
                                now = (DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + local_class.p_fieldvalue(@"select xin_zhangdan_date from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "xin_zhangdan_date").ToString());
                            sql1 = now;
                            double qiankuan = 0;
                            string huankuan_date = "";
                            // When the member has bills, the newest bill (by jiludate) supplies
                            // the repayment date and the arrears. isnull turns a missing arrears
                            // figure into 0.
                            if (local_class.p_dataIsNull("select * from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id) != 0)
                            {
                                huankuan_date = local_class.p_fieldvalue("select huankuan_date from t_xinyongka_zhangdan where jiludate=(select max(jiludate) as jiludate from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id + ")", "t_xinyongka_zhangdan", "huankuan_date");
                                qiankuan = double.Parse(local_class.p_fieldvalue("select isnull(benqiqiankuan,0)as benqiqiankuan  from t_xinyongka_zhangdan where jiludate=(select max(jiludate) as jiludate from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id + ")", "t_xinyongka_zhangdan", "benqiqiankuan"));


                            }
                            // With a repayment date, spending this period is the sum of records
                            // after that date and before now, and arrears come from the newest
                            // bill.
                            if (huankuan_date != "")
                            {
                                DateTime day = Convert.ToDateTime(huankuan_date.ToString());
                                lab_benqiqiank.Text = qiankuan.ToString();
                                lab_zuihxf.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "zuihou_xiaofeishijian");
                                // Both bounds are embedded as DateTime.ToString() text, so the
                                // format follows the current culture.
                                string sql2 = "select sum(xiaofei_jine) as benqixiaofei from t_xiaofei_jilu where xiaofeidate< '" + DateTime.Now.ToString() + "' and xiaofeidate> '" + day.ToString() + "' and huiyuan_id ='" + huiyuan_id + "' ";
                                lab_benqixiaofei.Text = local_class.p_fieldvalue(sql2, "t_xiaofei_jilu", "benqixiaofei");
                                lab_xinyked.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "xin_xinyonged");
                                lab_huankuanzonge.Text = local_class.p_fieldvalue("select sum(shihuan__jine)as huankuanzonge from t_xinyongka_zhangdan where huiyuan_id='" + huiyuan_id + "'", "t_xinyongka_zhangdan", "huankuanzonge");

                            }
                            else
                            {
                                // Without a bill, arrears are all spending before the billing
                                // date, and spending this period is everything after it up to now.
                                string qkyue = "select sum(xiaofei_jine) as qiankuan from t_xiaofei_jilu where xiaofeidate< '" + sql1 + "' and huiyuan_id ='" + huiyuan_id + "' ";
                                lab_benqiqiank.Text = local_class.p_fieldvalue(qkyue, "t_xiaofei_jilu", "qiankuan");
                                string sql2 = "select sum(xiaofei_jine) as benqixiaofei from t_xiaofei_jilu where xiaofeidate< '" + DateTime.Now.ToString() + "' and xiaofeidate> '" + sql1 + "' and huiyuan_id ='" + huiyuan_id + "' ";
                                lab_benqixiaofei.Text = local_class.p_fieldvalue(sql2, "t_xiaofei_jilu", "benqixiaofei");
                                lab_huankuanzonge.Text = local_class.p_fieldvalue("select sum(shihuan__jine)as huankuanzonge from t_xinyongka_zhangdan where huiyuan_id='" + huiyuan_id + "'", "t_xinyongka_zhangdan", "huankuanzonge");
                            }
                        }
                        // These two labels are set for every member found, whether or not it is a
                        // credit card.
                        lab_zuihxf.Text = local_class.p_fieldvalue(sql3, "t_huiyuan_faka", "zuihou_xiaofeishijian");
                        lab_xinyked.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "xin_xinyonged");
                        // An empty result, such as a SUM over no rows, is shown as 0. For
                        // non-credit cards these labels keep their earlier text, or show 0 if it
                        // was empty.
                        if (lab_huankuanzonge.Text == "") lab_huankuanzonge.Text = "0";
                        if (lab_benqixiaofei.Text == "") lab_benqixiaofei.Text = "0";
                        if (lab_benqiqiank.Text == "") lab_benqiqiank.Text = "0";
                    }
                    else
                    {
                        // No record matched the card number, so the member selection is reset and
                        // the labels stay blank.
                        kahao = "";
                        huiyuan_id = "0";
                        return;
                    }

                }
            }
            // Outside card mode, LoadData runs only when a phone number or a name was typed.
            // Otherwise the query stops with the labels cleared.
            if (!rdbcard.Checked)
            {
                if (txttelephone.Text.Trim() != "" || txtname.Text.Trim() != "")
                    LoadData();
            }

        }
        #endregion
        //按姓名或电话查询会员
        public void LoadData()
        {
            // Finds a member by name or phone. If several cards match, the chooser dialog is shown
            // and the chosen id is taken from it; then loaddatagrid runs and the customer tab is
            // selected. Nothing happens when all three search boxes are empty.
            if (txtcard.Text.Trim() == "" && txtname.Text.Trim() == "" && txttelephone.Text.Trim() == "") return;
            date1 = startime.Value.ToShortDateString();
            // date2 is the day after the chosen end date; for example, an end on the 10th gives
            // the 11th. Both are kept as short date text.
            date2 = endtime.Value.AddDays(1).ToShortDateString();

            // The chooser dialog is created before either branch so both can show it. It is
            // disposed only after both lookups have finished.
            F_huiyuanpiaodan frm = new F_huiyuanpiaodan();

            if (radname.Checked)
            {
                if (txtname.Text.Trim() == "") return;
                // The shared name and phone filters are cleared first, so the chooser only ever
                // sees the filter that this search sets.
                launder_class.local_class.huiyuan_tel = "";
                launder_class.local_class.huiyuan_xingming = "";
                // Only members with a non-empty card number count. If none match, the method
                // returns before the grid is reloaded.
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where huiyuan_name = '" + txtname.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''") != 0)
                {
                    // The count is aliased as id so p_fieldvalue can read it by that column name.
                    // With 3 members of the same name, the chooser opens; with 1, the id is
                    // fetched directly.
                    if (int.Parse(local_class.p_fieldvalue("select count(id) as id from t_huiyuan_faka where huiyuan_name = '" + txtname.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''", "t_huiyuan_faka", "id").ToString()) > 1)
                    {
                        launder.launder_class.local_class.huiyuan_xingming = this.txtname.Text.Trim();
                        // The static name filter and the huiyuan flag are set before ShowDialog,
                        // and the result is read afterwards from the static
                        // F_huiyuanpiaodan.huiyuan_id.
                        launder.launder_class.local_class.huiyuan = true;
                        frm.ShowDialog();
                        huiyuan_id = F_huiyuanpiaodan.huiyuan_id.ToString();
                    }
                    else
                    {
                        huiyuan_id = local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_name = '" + txtname.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''", "t_huiyuan_faka", "id").ToString();
                    }
                }
                else
                {
                    return;
                }
            }

            if (radtele.Checked)
            {
                launder_class.local_class.huiyuan_xingming = "";
                launder_class.local_class.huiyuan_tel = "";
                // The shared filters are cleared even when the phone box is empty and the method
                // returns here.
                if (txttelephone.Text.Trim() == "") return;
                if (local_class.p_dataIsNull("select * from t_huiyuan_faka where huiyuan_shouji = '" + txttelephone.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''") != 0)
                {
                    // Same rule as the name search: more than one card with this mobile number
                    // opens the chooser, filtered by huiyuan_tel; exactly one gives its id
                    // directly.
                    if (int.Parse(local_class.p_fieldvalue("select count(id) as id from t_huiyuan_faka where huiyuan_shouji = '" + txttelephone.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''", "t_huiyuan_faka", "id").ToString()) > 1)
                    {
                        launder.launder_class.local_class.huiyuan_tel = this.txttelephone.Text.Trim();
                        launder.launder_class.local_class.huiyuan = true;
                        frm.ShowDialog();
                        huiyuan_id = F_huiyuanpiaodan.huiyuan_id.ToString();
                    }
                    else
                    {
                        huiyuan_id = local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_shouji = '" + txttelephone.Text.Trim().ToString().Replace("'", "''") + "' and kahao<>''", "t_huiyuan_faka", "id").ToString();
                    }
                }
                else
                {
                    return;
                }
            }

            frm.Dispose();
            // The grid reloads for whatever huiyuan_id now holds, and the customer tab, which is
            // kept at index 0 on load, is brought to the front.
            loaddatagrid();
            tabControl1.SelectedIndex = 0;
        }
    }

}
