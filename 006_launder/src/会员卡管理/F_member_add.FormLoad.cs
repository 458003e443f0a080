/*
 * Prepares the member-card issuing form when it loads, for three card kinds: stored-value,
 * discount and credit. The load handler links the POS printer and the IC reader, reads the
 * print-copy count from FKPrintNumber.xml through fieldvalue, fills the month and day lists, and
 * picks the default card medium from the chuansongdai table or from the latest issued card. For
 * each card kind it lists the issued types from t_kazhong_leixing and copies the fees, limits and
 * expiry of any preselected type into the form. Combo boxes stay editable while values are filled
 * and are switched to list-only at the end, after which regions and the card number are loaded and
 * isload is set.
 */
namespace launder.会员卡管理
{
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using launder.launder_class;

    public partial class F_member_add : Form
    {
        /// <summary>
        /// Reads one byte from every three characters, parsing the first two as hex and skipping
        /// the third as a separator. The count is Length / 3, rounded down. For example, "0A 1F "
        /// has length 6, so len is 2 and the result is {0x0A, 0x1F}. Convert.ToByte throws on a
        /// pair that is not hex.
        /// </summary>
        public byte[] Hex2ByteArr(string src)
        {
            int len = src.Length / 3;
            byte[] tm = new byte[len];
            for (int i = 0; i < len; i++)
            {
                tm[i] = Convert.ToByte(src.Substring(i * 3, 2), 16);
            }
            return tm;
        }

        //判断是否为数字
        private bool IsNumeric(string str)
        {
            // Null or empty input counts as not numeric, so the expiry code at 263 skips it.
            if (null == str || str.Length == 0)    //验证这个参数是否为空
                return false;                           //是，就返回False 
            // ASCIIEncoding turns any non-ASCII character into '?', so such strings fail the digit
            // test below.
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();//new ASCIIEncoding 的实例 
            byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里 

            foreach (byte c in bytestr)                   //遍历这个数组里的内容 
            {
                // 48 to 57 are the ASCII codes of '0' to '9'. A sign or a decimal point ("-1",
                // "1.5") makes the result false, so true means a string of digits only.
                if (c < 48 || c > 57)                          //判断是否为数字 
                {
                    return false;                              //不是，就返回False 
                }
            }
            return true;
        }

        /// <summary>
        /// Looks up an element named sql_ziduan under the &lt;Print&gt; child whose id attribute is
        /// "1", in FKPrintNumber.xml in the executable's folder. It returns that element's text, or
        /// the fieldvalue argument unchanged when no such element exists. A missing file, a missing
        /// &lt;Print&gt; node, or a child that is not an element (see the casts below) throws; the
        /// load handler catches this and falls back to an empty string.
        /// </summary>
        public static string fieldvalue(string sql_ziduan, string fieldvalue)
        {
            XmlDocument doc = new XmlDocument();    //创建对象

            doc.Load(Application.StartupPath + "\\FKPrintNumber.xml");  //将配置文件装载到XmlDocument对象中


            XmlNodeList lis = doc.SelectSingleNode("Print").ChildNodes;  //查找<Print>
            foreach (XmlNode xn in lis)//遍历所有子节点
            {
                XmlElement xe = (XmlElement)xn; //将子节点类型转换为XmlElement类型
                // The break below leaves only the inner loop, so every <Print> child with id "1"
                // is scanned, and a match in a later one replaces an earlier one.
                if (xe.GetAttribute("id") == "1")
                {
                    XmlNodeList lis1 = xe.ChildNodes;
                    foreach (XmlNode xn1 in lis1)//遍历所有子节点
                    {
                        XmlElement xe1 = (XmlElement)xn1;         //将子节点类型转换为XmlElement类型 
                        if (xe1.Name == sql_ziduan)
                        {
                            if (xe1.InnerText.Trim() != " ")
                            {
                                fieldvalue = xe1.InnerText.ToString();
                                break;
                            }
                        }
                    }
                }
            }

            return fieldvalue;
        }

        /// <summary>
        /// Runs once when the form is shown. The early returns below are taken when a preselected
        /// card type is not found in t_kazhong_leixing. They skip everything after them, including
        /// region loading, LoadKahao and setting isload.
        /// </summary>
        private void F_member_add_Load(object sender, EventArgs e)
        {
            // The three SMS check boxes, one per card tab, all start from the same
            // GsmSend.isfakafs setting.
            issendinfo.Checked = GsmSend.isfakafs;
            issendinfoy.Checked = GsmSend.isfakafs;
            issendinfox.Checked = GsmSend.isfakafs;
            local_class.AddPicRoadName(pic_toplogo);
            #region
            // Only the stored-value panel is visible at first; the other two panels start hidden.
            palchuzhika.Visible = true;
            palxinyongka.Visible = false;
            palyouhuika.Visible = false;
            #endregion


            com_init((short)local_class.LoadHourShow(), 2400);//连接POS打印机
            DcCardfei.InitIC();
            // tabPage4 is taken off the tab control, so its page cannot be reached from this form.
            tabControl1.TabPages.Remove(tabPage4);
            string dayin = "";
            // A missing or malformed config file leaves dayin empty, which falls through to the
            // one-copy default below.
            try
            {
                dayin = fieldvalue("dayin", dayin);
            }
            catch
            {
                dayin = "";
            }
            // Maps the configured text to PrintNumber and shows the same choice in all three copy
            // boxes. 打印两份 gives 2, 打印三份 gives 3, 打印一份 gives 1 and 不打印 gives 0. Anything else,
            // including an empty value, gives 1.
            if (dayin == "打印两份")
            {
                cbbPrintNumbe.Text = "打印两份";
                cbbPrintNumbe1.Text = "打印两份";
                cbbPrintNumbe2.Text = "打印两份";
                PrintNumber = 2;
            }
            else if (dayin == "打印三份")
            {
                cbbPrintNumbe.Text = "打印三份";
                cbbPrintNumbe1.Text = "打印三份";
                cbbPrintNumbe2.Text = "打印三份";
                PrintNumber = 3;
            }
            else if (dayin == "打印一份")
            {
                cbbPrintNumbe.Text = "打印一份";
                cbbPrintNumbe1.Text = "打印一份";
                cbbPrintNumbe2.Text = "打印一份";
                PrintNumber = 1;
            }
            else if (dayin == "不打印")
            {
                cbbPrintNumbe.Text = "不打印";
                cbbPrintNumbe1.Text = "不打印";
                cbbPrintNumbe2.Text = "不打印";
                PrintNumber = 0;
            }
            else
            {
                cbbPrintNumbe.Text = "打印一份";
                cbbPrintNumbe1.Text = "打印一份";
                cbbPrintNumbe2.Text = "打印一份";
                PrintNumber = 1;
            }


            //会员姓名 
            if (chuname.CanFocus)
                chuname.Focus();
            else
                ActiveControl = chuname;

            //储值卡有效期
            dateTimeqixian.Text = DateTime.Now.Date.ToShortDateString();
            // Issue dates on the stored-value and discount tabs start at today.
            chufakariqi.Text = DateTime.Now.Date.ToShortDateString();
            youfakariqi.Text = DateTime.Now.Date.ToShortDateString();
            dateTimePicker1.Text = DateTime.Now.Date.ToShortDateString();

            chukaming.DropDownStyle = ComboBoxStyle.DropDown;
            chufakalei.DropDownStyle = ComboBoxStyle.DropDown;
            comxincardtype.DropDownStyle = ComboBoxStyle.DropDown;
            youkaming.DropDownStyle = ComboBoxStyle.DropDown;
            combxinhkri.DropDownStyle = ComboBoxStyle.DropDown;



            youshiyounianxian.Value = DateTime.Now;

            comxinsex.SelectedIndex = 0;
            chusex.SelectedIndex = 0;
            yousex.SelectedIndex = 0;

            huiyuan_id = 0;

            //储值卡
            chuyue.Items.Clear();
            comxinyue.Items.Clear();
            youyue.Items.Clear();
            // Each month list gets "1" to "12" as strings.
            for (int i = 1; i < 13; i++)
            {
                chuyue.Items.Add(i.ToString());
                comxinyue.Items.Add(i.ToString());
                youyue.Items.Add(i.ToString());
                
            }


            // Throughout this handler, a non-zero result from p_dataIsNull is treated as "the
            // query found rows". Only then is a fixed card medium read.
            if (local_class.p_dataIsNull("select * from chuansongdai") != 0)
            {
                string m_type = local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "chizhika_type").ToString();

                // Index 1 of the medium lists stands for 磁条卡 and index 0 for IC卡. A medium fixed
                // in chuansongdai also disables both lists, so the user cannot change it.
                if (m_type == "磁条卡")
                {
                    chufakalei.SelectedIndex = 1;
                    comxincardtype.SelectedIndex = 1;
                    chufakalei.Enabled = false;
                    comxincardtype.Enabled = false;
                }
                else if (m_type == "IC卡")
                {
                    chufakalei.SelectedIndex = 0;
                    comxincardtype.SelectedIndex = 0;
                    chufakalei.Enabled = false;
                    comxincardtype.Enabled = false;
                }
                else
                {
                    // With no fixed medium, the default follows the card with the highest
                    // huiyuan_id that has a non-empty kahao. Any value other than 磁条卡 selects
                    // index 0. If chuansongdai has no rows, nothing is selected here.
                    if (local_class.p_dataIsNull("select chuzhika_type from t_huiyuan_faka where huiyuan_id=(select max(huiyuan_id) as huiyuan_id from t_huiyuan_faka where kahao<>'')") != 0)
                    {
                        string liebie = local_class.p_fieldvalue("select chuzhika_type from t_huiyuan_faka where huiyuan_id=(select max(huiyuan_id) as huiyuan_id from t_huiyuan_faka where kahao<>'')", "t_huiyuan_faka", "chuzhika_type");
                        if (liebie == "磁条卡")
                        {
                            chufakalei.SelectedIndex = 1;
                            comxincardtype.SelectedIndex = 1;
                        }
                        else
                        {
                            chufakalei.SelectedIndex = 0;
                            comxincardtype.SelectedIndex = 0;
                        }


                    }
                }

            }
            churi.Items.Clear();
            youri.Items.Clear();
            combxinhkri.Items.Clear();
            // Every day list offers 1 to 31, whatever the month.
            for (int i = 1; i < 32; i++)
            {
                churi.Items.Add(i.ToString());
            }
            for (int i = 1; i < 32; i++)
            {
                combxinhkri.Items.Add(i.ToString());
            }
            
            for (int i = 1; i < 32; i++)
            {
                youri.Items.Add(i.ToString());
            }


            // Only 储值卡 types marked 发行 are listed. dataSet1 is reused for each card kind below.
            dataSet1 = local_class.p_dataset("select * from t_kazhong_leixing where ka_leixing='储值卡' and faxing='发行'", "t_kazhong_leixing");
            for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)//加载储值卡卡名
                chukaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
            // Adding items selects none, so Text is non-empty here only if it was set before this
            // handler. In that case the details of that type are loaded.
            if (chukaming.Text != "")
            {
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'") != 0)
                {
                    chuchengbenfei.Text = local_class.p_fieldvalue("select faka_shoufei from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei");
                    chukeyongjine.Text = local_class.p_fieldvalue("select ka_keyongjine from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_keyongjine");
                    zuishaochongzhi.Text = local_class.p_fieldvalue("select zuishaochongzhi from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "zuishaochongzhi");
                    chuyouhuibilv.Text = local_class.p_fieldvalue("select ka_dazelv from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_dazelv");
                    chuchongzhijine.Text = local_class.p_fieldvalue("select ka_shoufeijine from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_shoufeijine");
                    // The fee charged is the top-up amount plus the card cost. For example,
                    // ka_shoufeijine 100 and faka_shoufei 10 give "110". Both fields must parse as
                    // doubles, or Double.Parse throws.
                    chushoufeijine.Text = (Convert.ToString((Double.Parse(chuchongzhijine.Text.Trim().ToString())) + (Double.Parse(chuchengbenfei.Text.Trim().ToString()))));

                   
                    string cheap = local_class.p_fieldvalue("select cheap from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "cheap");
                    // The extra-amount box and its label are shown and filled from the type's
                    // money column.
                    label30.Visible = true;

                    txtAddMoney.Visible = true;
                    txtAddMoney.Text = local_class.p_fieldvalue("select money from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "money");

                    string qixian = local_class.p_fieldvalue("select is_qixian from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "is_qixian").ToString();
                    // is_qixian is compared as the text "True", so the expiry fields are shown
                    // only when the stored flag reads exactly that way.
                    if (qixian == "True")
                    {
                        label12.Visible = true;
                        dateTimeqixian.Visible = true;
                        dateTimeqixian.Enabled = true;

                        string time = local_class.p_fieldvalue("select endyear from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "endyear").ToString();
                        // The expiry date is today plus endyear units, chosen by which of 年, 月 or
                        // 周 appears in qixian_danwei. For example, endyear "3" with 周 gives today
                        // plus 21 days. A non-numeric endyear or an unmatched unit leaves the date
                        // at today, as set near the top of the handler.
                        if (IsNumeric(time))
                        {
                            string danwei = local_class.p_fieldvalue("select qixian_danwei from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "qixian_danwei").Trim().ToString();
                            if (danwei.IndexOf("年") != -1)
                            {
                                dateTimeqixian.Text = DateTime.Now.AddYears(Convert.ToInt32(time)).ToShortDateString();

                            }
                            else if (danwei.IndexOf("月") != -1)
                            {
                                dateTimeqixian.Text = DateTime.Now.AddMonths(Convert.ToInt32(time)).ToShortDateString();
                            }
                            else if (danwei.IndexOf("周") != -1)
                            {
                                dateTimeqixian.Text = DateTime.Now.AddDays(Convert.ToInt32(time) * 7).ToShortDateString();
                            }
                        }
                    }
                    else
                    {
                        label12.Visible = false;
                        dateTimeqixian.Visible = false;
                        dateTimeqixian.Enabled = false;

                    }
                }
                else
                {
                    // Returning here leaves the discount and credit tabs unfilled and isload
                    // unset.
                    local_class.message_erro("对不起，没有此种储值卡！");
                    chukaming.Focus();
                    return;
                }
            }

            //储值卡结束
            dataSet1.Tables.Clear();
            // The same pattern follows for issued 优惠卡 types. Tables.Clear above empties the old
            // set before it is replaced.
            dataSet1 = local_class.p_dataset("select * from t_kazhong_leixing where ka_leixing='优惠卡' and faxing='发行'", "t_kazhong_leixing");
            for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)//加载优惠卡
                youkaming.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
            if (youkaming.Text != "")
            {
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + SqlText(youkaming.Text.Trim()) + "'") != 0)
                {
                    youshoufeijine.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei");
                    lblzhelv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "ka_dazelv");
                    string time = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(youkaming.Text.Trim()) + "'", "t_kazhong_leixing", "endyear");
                    // endyear "无期" marks an unlimited discount card. It is stored as today plus
                    // 100 years, with the picker hidden. Any other value must be a whole number of
                    // years: "2" gives today's date two years on; otherwise Convert.ToInt32
                    // throws.
                    if (time != "无期")
                    {
                        youshiyounianxian.Value = Convert.ToDateTime((DateTime.Now.Date.AddYears(Convert.ToInt32(time))).ToString());
                        youshiyounianxian.Visible = true;
                    }
                    else
                    {
                        youshiyounianxian.Value = Convert.ToDateTime((DateTime.Now.Date.AddYears(100)).ToString());
                        youshiyounianxian.Visible = false;
                    }
                }
                else
                {
                    MessageBox.Show("没有可发行的优惠卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置", "发卡提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    youkaming.Focus();
                    return;
                }
            }

            // When the stored-value type's cheap column is not "dazhe", txtAddMoney is refilled
            // from money, the same column used at 253.
            string bu2 = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "cheap");

            if (bu2 != "dazhe")
            {
                txtAddMoney.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(chukaming.Text.Trim()) + "'", "t_kazhong_leixing", "money");
            }


            //会员姓名
            if (chuname.CanFocus)
                chuname.Focus();
            else
                ActiveControl = chuname;

            dataSet1.Clear();
            // Credit card types fill the third tab. Each box is copied from one column of the
            // preselected type, and the fee box at 359 starts equal to the faka_shoufei cost.
            dataSet1 = local_class.p_dataset("select * from t_kazhong_leixing where ka_leixing='信用卡' and faxing='发行'", "t_kazhong_leixing");
            for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)//加载信用卡卡名
                comxincardname.Items.Add(dataSet1.Tables[0].Rows[i]["ka_name"].ToString());
            if (comxincardname.Text != "")
            {
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'") != 0)
                {
                    txtxincardchengben.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "faka_shoufei"); //成本费用
                    txtxinxinedu.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "ka_keyongjine");
                    textBox2.Text = local_class.p_fieldvalue("select huankuan_qixian from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "huankuan_qixian");
                    txtxinzuidihuankuanbilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "zuishaochongzhi");
                    txtxindazhe.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "ka_dazelv");

                    txtxinhkzhinanbilv.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "ka_zhiliujin");
                    // combxinhkri is still DropDown here, so a value from unityouxiaoqi is shown
                    // even if it is not one of the "1" to "31" items.
                    combxinhkri.Text = local_class.p_fieldvalue("select * from t_kazhong_leixing where ka_name='" + SqlText(comxincardname.Text.Trim()) + "'", "t_kazhong_leixing", "unityouxiaoqi");

                    txtxinshoufei.Text = txtxincardchengben.Text.Trim().ToString();
                }
                else
                {
                    MessageBox.Show("没有可发行的信用卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置", "发卡提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    comxincardname.Focus();
                    return;

                }

            }

            // Each of the three card kinds is checked separately. Only when no type of any kind is
            // issued is the user told and the form closed. Close does not end this handler, so the
            // lines below still run.
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='信用卡' and faxing='发行'") == 0 && local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='储值卡' and faxing='发行'") == 0 && local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_leixing='优惠卡' and faxing='发行'") == 0)
            {
                MessageBox.Show("没有可发行的卡种，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置", "发卡提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }

            // Locks the combo boxes to their item lists now that their values are set.
            chufakalei.DropDownStyle = ComboBoxStyle.DropDownList;
            chukaming.DropDownStyle = ComboBoxStyle.DropDownList;
            youkaming.DropDownStyle = ComboBoxStyle.DropDownList;
            comxincardtype.DropDownStyle = ComboBoxStyle.DropDownList;
            combxinhkri.DropDownStyle = ComboBoxStyle.DropDownList;



            // Each card tab and the RFID print option get their own region list.
            LoadQuYu(cbb_chuzhiquyu);
            LoadQuYu(cbb_youhuikaquyu);
            LoadQuYu(cbb_xinyongkaquyu);
            LoadQuYu(cbb_Rfiddayin);
            LoadKahao();
            LoadOutUp();
            // Sets the SMS boxes again after the loaders above, so they end up matching
            // GsmSend.isfakafs whatever those calls changed.
            issendinfoy.Checked = GsmSend.isfakafs;
            issendinfo.Checked = GsmSend.isfakafs;
            issendinfox.Checked = GsmSend.isfakafs;
            // Set only at the very end, after every early return, so it marks a form that finished
            // loading.
            isload = true;

        }
        /// <summary>
        /// 显示卡号
        /// </summary>
        private void LoadKahao()
        {
            // An empty pub_huiyuan_kahao leaves chukahao as it is; otherwise the value is shown in
            // the stored-value card number box.
            if (pub_huiyuan_kahao != "")
            {
                chukahao.Text = pub_huiyuan_kahao.ToString();
            }
            
        }
    }
}
