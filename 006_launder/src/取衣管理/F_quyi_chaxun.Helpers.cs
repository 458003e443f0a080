/*
 * Handles the checkout and pickup steps of the garment pickup form. It works out member points,
 * rounding and non-member discounts from settings in chuansongdai, t_jifen_shezhi, t_xitong_dazhe
 * and RoundUnit.ini. It loads order rows by barcode or ticket number, shows them as checked list
 * items, and copies the checked rows into a DataSet with dataSet1's schema. SetQuYi marks a
 * DataSet of items as picked up inside one transaction, then sends a push and an SMS, prints
 * receipts and clears the inputs. The methods share form state, chiefly piaodanhao, huiyuan_id,
 * dataSet1, the Huiyuan_* point fields, currYiwuJianshu and PrintNumber, so the order of calls
 * decides what each method sees.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using launder.launder_class;
using launder.Model;
using System.Threading;
using launder.打印;
using launder.新功能;
using launder.提示;
using launder.短信发送模块;


namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : Form
    {

        #region 积分设置

        /// <summary>
        /// 积分设置
        /// </summary>
        /// <param name="kazhong">卡种类</param>
        /// <param name="zhehoujia">折后价</param>
        /// <param name="kahao">卡号</param>
        private void jifen_sheze(string kazhong,string zhehoujia,string kahao)
        {
            // Does nothing unless t_jifen_shezhi has at least one row and kazhong is non-empty.
            // For a member it reads the card's stored cent, divides the amounts by the rate for
            // the card type, and adds the per-item result back to the card.
            local_class temp_lc = new local_class();
            //如果积分创建成功

            if (temp_lc.p_dataIsNull("select *  from t_jifen_shezhi") > 0)
            {
                //判断是否是会员

                if (kazhong != "")
                {
                    //开始对此卡进行计算积分
                    double cunchu_shuru_jin = double.Parse(temp_lc.p_fieldvalue("select cent from t_huiyuan_faka  where  kahao='" + kahao + "'", "t_huiyuan_faka", "cent"));
                    // The card type picks the rate column: 优惠卡 reads youhui_xiaofei, 储值卡 reads
                    // chuzhi_xiaofei, and any other non-empty type reads xinyong_xiaofei.
                    if(kazhong=="优惠卡")
                    {
                        // double.Parse throws if the rate column is empty or not numeric, and the
                        // exception leaves the method before any update.
                        double xiaofei_jine=double.Parse(temp_lc.p_fieldvalue("select youhui_xiaofei  from t_jifen_shezhi","t_jifen_shezhi","youhui_xiaofei"));
                        // A zero rate skips the division. The Huiyuan_* fields then keep the
                        // values they already hold, and the addition below still uses the current
                        // Huiyuan_DangeCent.
                        if (xiaofei_jine != 0.0)
                        {
                            // Huiyuan_Cent comes from the total in textBox3 and Huiyuan_DangeCent
                            // from the zhehoujia argument. With rate 10, a total of 150 gives 15
                            // and zhehoujia 80 gives 8.
                            Huiyuan_Cent = double.Parse(textBox3.Text.Trim()) / xiaofei_jine;
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / xiaofei_jine;
                            Huiyuan_Cent_Type = "优惠卡消费积分";
                        }
                    }
                    else if (kazhong == "储值卡")
                    {
                        double xiaofei_jine = double.Parse(temp_lc.p_fieldvalue("select chuzhi_xiaofei  from t_jifen_shezhi", "t_jifen_shezhi", "chuzhi_xiaofei"));
                        if (xiaofei_jine != 0.0)
                        {
                            Huiyuan_Cent = double.Parse(textBox3.Text.Trim()) / xiaofei_jine;
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / xiaofei_jine;
                            Huiyuan_Cent_Type = "储值卡消费积分";
                        }
                    }
                    else
                    {
                        double xiaofei_jine = double.Parse(temp_lc.p_fieldvalue("select xinyong_xiaofei  from t_jifen_shezhi", "t_jifen_shezhi", "xinyong_xiaofei"));
                        if (xiaofei_jine != 0.0)
                        {
                            Huiyuan_Cent = double.Parse(textBox3.Text.Trim()) / xiaofei_jine;
                            Huiyuan_DangeCent = double.Parse(zhehoujia) / xiaofei_jine;
                            Huiyuan_Cent_Type = "信用卡消费积分";
                        }
                    }
                    // Only the per-item points are stored. A card holding 120 with
                    // Huiyuan_DangeCent 8 ends at 128.
                    cunchu_shuru_jin =cunchu_shuru_jin+ Huiyuan_DangeCent;
                    // The new total is written back as text into cent for the row whose kahao
                    // matches.
                    temp_lc.p_exen("update t_huiyuan_faka set cent='" + cunchu_shuru_jin.ToString() + "'  where kahao='" + kahao + "'");
                }
            }
            
        }
        #endregion 
        /// <summary>
        /// 优惠卡设置，第一次进来时的设置
        /// </summary>
        /// <param name="kazhong"></param>
        private void Load_youhui_function(string kazhong)
        {

            // Sets up checkBox2 only when is_youhui_jizhang has a value. The rounding checkboxes
            // are set up in a separate block further down that depends on is_moling.
            if ((local_class.p_fieldvalue("select is_youhui_jizhang from chuansongdai", "chuansongdai", "is_youhui_jizhang") != null))
            {
                // This query selects every column but reads only is_youhui_jizhang. The flag
                // counts as set only when its text is exactly "True".
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "is_youhui_jizhang").ToString() == "True")
                {
                    if (kazhong == "优惠卡")
                    {
                        // For 优惠卡 the box is hidden, and its Enabled state is left as it was.
                        checkBox2.Visible = false;
                    }
                    else if (kazhong == "")
                    {
                        checkBox2.Enabled = true;
                        checkBox2.Visible = true;//表示当不会员进来时需要计入积分
                    }
                    else
                    {
                        // Any other member card type keeps the box visible but disabled.
                        checkBox2.Enabled = false;
                    }
                }
                else
                {
                    checkBox2.Enabled = false;
                }

            }
            
            // When is_moling is null, neither rounding checkbox is touched, including
            // ckb_sishewuru, because its flag is read only inside this block.
            if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling") != null)
            {
                //如果是膜零的话，可以设置功能，如果是则开启l计算四舍五入的功能
                if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling").ToString() == "True")
                {
                    ckb_moling.Enabled = true;
                }
                else
                {
                    ckb_moling.Enabled = false ;//如果不是则无功能
                }
                //设置四舍五入功能
                if (local_class.p_fieldvalue("select is_sishewuru from chuansongdai", "chuansongdai", "is_sishewuru").ToString() == "True")
                {
                    ckb_sishewuru.Enabled = true;
                }
                else
                {
                    ckb_sishewuru.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 是否抹零
        /// </summary>
        private void ckb_moling_CheckedChanged(object sender, EventArgs e)
        {
            // Looks up the current member's card type by huiyuan_id. Only non-members (empty or
            // null type) and 优惠卡 holders get the amount recomputed.
            string hykazhong = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "kazhong");

            if (hykazhong == "" || hykazhong == "优惠卡" || hykazhong == null)
            {
                // Checking one rounding option disables the other, so only one of them is meant to
                // apply at a time.
                if (ckb_moling.Checked)
                {
                    ckb_sishewuru.Enabled = false;
                }
                else
                {
                    ckb_sishewuru.Enabled = true;
                }
                if (ckb_sishewuru.Checked)
                {
                    ckb_moling.Enabled = false;
                }
                else
                {
                    ckb_moling.Enabled = true;
                }
                // The amount always starts from yuan_yingshoujine rather than textBox3. Toggling
                // the boxes back and forth therefore never rounds an amount that was already
                // rounded.
                double yingshoujine = double.Parse(this.yuan_yingshoujine);
                if (ckb_sishewuru.Checked)
                {
                    // Rounding is applied first and truncation second. With unit 角, 23.46 becomes
                    // 23.5 after rounding.
                    yingshoujine = MoneyRound(yingshoujine, 0);
                }
                if (ckb_moling.Checked)
                {
                    yingshoujine = MoneyRound(yingshoujine, 1);
                }
                textBox3.Text = yingshoujine.ToString();
                textBox3.Focus();
                // The configuration flags are applied again after the exclusion step. When a flag
                // is "True", that checkbox ends enabled even if the exclusion step had disabled
                // it.
                if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling") != null)
                {
                    //如果是膜零的话，可以设置功能，如果是则开启l计算四舍五入的功能
                    if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling").ToString() == "True")
                    {
                        ckb_moling.Enabled = true;
                    }
                    else
                    {
                        ckb_moling.Enabled = false;//如果不是则无功能
                    }

                    //设置四舍五入功能
                    if (local_class.p_fieldvalue("select is_sishewuru from chuansongdai", "chuansongdai", "is_sishewuru").ToString() == "True")
                    {
                        ckb_sishewuru.Enabled = true;
                    }
                    else
                    {
                        ckb_sishewuru.Enabled = false;
                    }
                }
            }
        }

        

        /// <summary>
        /// moling 0 rounds half away from zero, and any other value truncates. The unit comes from
        /// LoadRoundUnit: RoundUnit/Unit for rounding and IntPart/Value for truncation. A missing
        /// ini file yields "角".
        /// </summary>
        private double MoneyRound(double money, int moling)
        {
            if (moling == 0)
            {
                //如果返回角，则转换成角取整

                if (LoadRoundUnit(false) == "角")
                {
                    // At one decimal, 23.45 becomes 23.5 and 23.44 becomes 23.4.
                    return Math.Round(money, 1, MidpointRounding.AwayFromZero);
                    
                }
                else
                {
                    // Any unit text other than "角" rounds to whole yuan, so 23.5 becomes 24.
                    return Math.Round(money, 0, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                if (LoadRoundUnit(true) == "角")
                {
                    // The cast drops everything past the first decimal, toward zero: 23.47 gives
                    // 234 and then 23.4, and -2.37 gives -23 and then -2.3.
                    double t = (int)(money * 10);
                    t = t*0.1;
                    return t;
                }
                else
                {
                    // Whole-yuan truncation, so 23.9 becomes 23.
                    return (int)money;
                }
            }
        }

        /// <summary>
        /// 顾客消费优惠计算元
        /// </summary>
        /// <param name="kazhong"></param>
        /// <param name="yingshoujine"></param>
        /// <returns></returns>
        private double Guke_xiaofei_zhekou(string kazhong,double yingshoujine)
        {
            // Only non-members can get this discount. For any member card type the amount is
            // returned unchanged at the end.
            if (kazhong == "" || kazhong == null)
            {
                //证明不是会员,判断是否顾客消费打折
                if (local_class.p_dataIsNull("select  guke_is_youhui from   t_xitong_dazhe") != 0)
                {
                    // The discount switch counts only when its text equals "True". A threshold and
                    // a percentage are then read from the same table.
                    string is_youhui = local_class.p_fieldvalue("select  guke_is_youhui from   t_xitong_dazhe", "t_xitong_dazhe", "guke_is_youhui");

                    if (is_youhui == "True")
                    {
                        string xiaofei_jine = local_class.p_fieldvalue("select  guke_xiaofei_jine from   t_xitong_dazhe", "t_xitong_dazhe", "guke_xiaofei_jine");
                        string youhui_dazhe = local_class.p_fieldvalue("select  gueke_youhui_dazhe from   t_xitong_dazhe", "t_xitong_dazhe", "gueke_youhui_dazhe");

                        // The block is entered when either value is not "0". Both are then parsed,
                        // so an empty or non-numeric value throws here.
                        if (xiaofei_jine != "0" || youhui_dazhe != "0")
                        {
                            double xiaofeijine = double.Parse(xiaofei_jine);
                            double youhui = double.Parse(youhui_dazhe);
                            // gueke_youhui_dazhe is a percentage. With threshold 100 and rate 90,
                            // an amount of 150 returns 135, while an amount of 80 is below the
                            // threshold and falls through unchanged.
                            if (youhui != 0 && yingshoujine >= xiaofeijine)
                            {
                                return (youhui * yingshoujine) / 100;
                            }
                        }

                    }
                }

            }
            // Reached for members, for a disabled switch, for a zero rate, and for amounts below
            // the threshold.
            return yingshoujine;
        }


        /// <summary>
        /// 消衣卷是否打折
        /// </summary>
        /// <param name="yingshoujiage"></param>
        /// <returns></returns>
        private double is_xiyijuan_dazhe(double yingshoujiage)
        {
            // There are three outcomes. A "True" flag returns the amount passed in. A flag with
            // another value returns tb_hejijine. No row, or a null flag, returns yuan_heji_jine.
            if (local_class.p_dataIsNull("select is_xiyijuan_dazhe from chuansongdai") != 0)
            {
                if (local_class.p_fieldvalue("select is_xiyijuan_dazhe from chuansongdai", "chuansongdai", "is_xiyijuan_dazhe") != null)
                {
                    string defaultvalue = local_class.p_fieldvalue("select is_xiyijuan_dazhe from chuansongdai", "chuansongdai", "is_xiyijuan_dazhe").ToString();
                    if (defaultvalue == "True")
                    {
                        return yingshoujiage;
                    }
                    else
                    {
                        // Both text fallbacks go through double.Parse, so an empty or non-numeric
                        // text throws.
                        return double.Parse(tb_hejijine.Text.Trim());
                    }
                }
            }


            return double.Parse(yuan_heji_jine);
        }
        #region 获取结账数据
          /// <summary>
        /// 获取结账数据
        /// </summary>
        /// <returns></returns>
        private DataSet Get_jiezhang_ds(string values)
        {
             // Is_danjian_jiezhang decides whether values is matched as a single-item barcode or
             // as a whole ticket number.
             string temp_Sql=" select *  from t_shouyi_kaidan ";
             if (Is_danjian_jiezhang)//如果是单件结账 
             {
                 temp_Sql = temp_Sql + " where tiaoxingmahao=@values   ";
             }
             else
             {
                 temp_Sql = temp_Sql + " where piaodanhao=@values ";
             }
             // The value is passed as a parameter, and null becomes an empty string, which matches
             // no real ticket.
             return QueryDataSet(temp_Sql, "t_shouyi_kaidan", new SqlParameter("@values", values ?? ""));
        }

        /// <summary>
        /// 按参数查询数据集
        /// </summary>
        private DataSet QueryDataSet(string sql, string tableName, params SqlParameter[] parameters)
        {
            // Every query goes through the shared local_class.p_con. Fill opens a closed
            // connection for the call and closes it again, and leaves an open connection open.
            using (SqlCommand cmd = new SqlCommand(sql, local_class.p_con))
            {
                // A SqlParameter can belong to only one command's collection, so each call must
                // pass new parameter objects, as every caller here does.
                cmd.Parameters.AddRange(parameters);
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // The filled table carries tableName, so callers can reach it by name as well
                    // as at index 0.
                    da.Fill(ds, tableName);
                    return ds;
                }
            }
        }

        /// <summary>
        /// 会员结帐时显示余额
        /// </summary>
        private void Show_yuetixing(string[] values)
        {
            // showtime defaults to 2. If chuansongdai has a row, ka_yue_tixing overrides it, and a
            // value of 0 turns the balance prompt off.
            int showtime = 2;
            string temp_shikefou;
            if (local_class.p_dataIsNull("select id  from chuansongdai ")!=0)
            {
                string ka_yue = local_class.p_fieldvalue("select ka_yue_tixing from chuansongdai", "chuansongdai","ka_yue_tixing");
                if (ka_yue == "")//加这个方式是防止用户不选择
                {
                    showtime = 2;
                }
                else
                {
                    // int.Parse throws if the stored value is non-numeric. Only the empty string
                    // is caught above.
                    showtime = int.Parse(ka_yue);
                }
            }
            // The card type comes from launder_class.local_class.huiyuan_id. Only 储值卡 holders see
            // the balance window.
            temp_shikefou = local_class.p_fieldvalue("select kazhong from t_huiyuan_faka where id='" +launder_class.local_class.huiyuan_id.ToString()+ "'", "t_huiyuan_faka","kazhong");
            if (showtime!=0&&temp_shikefou=="储值卡")
            {
           
                    // values must hold at least nine entries. Entries 0 to 2 are shown as text,
                    // and entries 3 to 8 are parsed as doubles and shown with two decimals, so
                    // each of those must be numeric.
                    F_huiyuanyue_tishi fm = new F_huiyuanyue_tishi();
                    fm.lab_kahao.Text = values[0];
                    fm.lab_name.Text = values[1];
                    fm.lab_tel.Text = values[2];
                    fm.lab_qian_kajine.Text = double.Parse(values[3]).ToString("F2");
                    fm.lab_qian_zengkuanjine.Text = double.Parse(values[4]).ToString("F2");
                    fm.lab_kajine.Text = double.Parse(values[5]).ToString("F2");
                    fm.lab_zengkuanjine.Text = double.Parse(values[6]).ToString("F2");
                    fm.lab_hou_kajine.Text = double.Parse(values[7]).ToString("F2");
                    fm.lab_hou_zengkuanjine.Text = double.Parse(values[8]).ToString("F2");
                    fm.show_time = showtime;
                    // Modal, so the pickup flow waits until the window closes. show_time is handed
                    // to it as the display length read above.
                    fm.ShowDialog();
                
            }
        }
        #endregion



        /// <summary>
        /// 关闭窗体是进行释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_quyi_chaxun_Closed(object sender, EventArgs e)
        {
            // Runs com_rest whenever the form is closed.
            com_rest();
        }

        /// <summary>
        /// 文本框获取时，数字全部选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox10_Enter(object sender, EventArgs e)
        {
            // Delegates to local_class.SetNumberShow, which receives the entered text box as
            // sender.
            local_class.SetNumberShow(sender, e);
        }
        /// <summary>
        /// 手动刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_Rfid_Click(object sender, EventArgs e)
        {
            // Manual trigger for the same card read.
            ReadRfid();

        }
        /// <summary>
        /// 读取RFID
        /// </summary>
        private void ReadRfid()
        {

            // The card is read only when InitIC leaves IcDev at 0 or above. The Card values are
            // checked either way, so a failed init reads whatever Card already holds.
            DcCardfei.InitIC();
            if (DcCardfei.IcDev > -1)
            {
                DcCardfei.readCard();
            }
            // Only a 计次 card drives a lookup. The card number is matched against yiwuhao, and the
            // newest row by id supplies the barcode.
            if (Card.vipKazhong == "计次")
            {
                radioButton4.Checked = true;
                string kahao = Card.vipCard;
                // Rows come back in descending id, so Rows[0] is the latest order for that card.
                DataSet ds_kahao = QueryDataSet("select  tiaoxingmahao from t_shouyi_kaidan where yiwuhao=@yiwuhao  order by id desc", "t_shouyi_kaidan", new SqlParameter("@yiwuhao", kahao ?? ""));
                if (ds_kahao.Tables[0].Rows.Count > 0)
                {
                    string tiaoxingmahao = ds_kahao.Tables[0].Rows[0]["tiaoxingmahao"].ToString();
                    this.textBox6.Text = tiaoxingmahao;
                    // Runs the regular search with the barcode now in textBox6. button1_Click
                    // receives null for sender and e.
                    button1_Click(null, null);
                }
            }
            // ExitIC runs on every path that does not throw, whether or not a card was read.
            DcCardfei.ExitIC();
        }


        /// <summary>
        /// 多联打印
        /// </summary>
        private void Print()
        {
            // Nothing prints for an empty ticket box, a box holding one space, or an empty result
            // set.
            if (textBox1.Text == " ") return;
            if (textBox1.Text == "") return;
            if (dataSet1.Tables[0].Rows.Count == 0) return;
             
            // Payments that mention neither 储值卡 nor 信用卡 get titled copies: the first is 顾客联, the
            // second 存根联, and every later one 财务联. With PrintNumber 3 all three are printed.
            if ((this.txttype.Text.Trim().ToString().IndexOf("储值卡") == -1 && this.txttype.Text.Trim().ToString().IndexOf("信用卡") == -1))
            {
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_quyi_print frmprint = new F_quyi_print();
                    // Each copy is a separate dialog printing one copy, so PrintNumber controls
                    // the copy count through the loop.
                    frmprint.PrintNumber = 1;
                    if (i == 0)
                    {
                        frmprint.title = "(顾客联)";
                    }
                    else if (i == 1)
                    {
                        frmprint.title = "(存根联)";
                    }
                    else 
                    {
                        frmprint.title = "(财务联)";
                    }
                    frmprint.ShowDialog();
                    // Lets pending window messages run between dialogs before the pause.
                    Application.DoEvents();
                    // Inside the loop i stays below PrintNumber, so the one-second pause runs
                    // after every copy, the last one included.
                    if (!(i == PrintNumber))
                    {
                        Thread.Sleep(1000);//延时打印  
                    }
                }
                //2012年1月14日添加打开钱箱功能
                if (qianxiang == "打开")
                {
                    //判断是否需要取衣结账时打开
                    if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                    {
                        // The cash drawer opens only in this branch, and only when qianxiang is
                        // "打开" and ifview contains "是".
                        Comment.OpenQianXiang();
                    }
                }
            }
            else
            {
                // Card payments print untitled copies and never open the cash drawer.
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_quyi_print frmprint = new F_quyi_print();
                    frmprint.PrintNumber = 1;
                    frmprint.ShowDialog();
                    Application.DoEvents();
                    if (!(i == PrintNumber))
                    {
                        Thread.Sleep(1000);//延时打印  
                    }
                }
            }
            //保存默认值到配置文件中
            if (PrintNumber == 1)
            {
                // Each branch overwrites QYPrintNumber.xml in the startup folder with the chosen
                // count as text. A PrintNumber outside 0 to 3 leaves the file untouched, and a
                // write failure only shows a message.
                try
                {
                     XmlDocument xd = new XmlDocument();
                    xd.LoadXml("<Print> <NO id='1'><dayin>打印一份</dayin></NO></Print>");
                    xd.Save(Application.StartupPath + "\\QYPrintNumber.xml");
                }
                catch (Exception erro)
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 2)
            {
                try
                {
                     XmlDocument xd = new XmlDocument();
                    xd.LoadXml("<Print> <NO id='1'><dayin>打印两份</dayin></NO></Print>");
                    xd.Save(Application.StartupPath + "\\QYPrintNumber.xml");
                }
                catch (Exception erro)
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 3)
            {
                try
                {
                     XmlDocument xd = new XmlDocument();
                    xd.LoadXml("<Print> <NO id='1'><dayin>打印三份</dayin></NO></Print>");
                    xd.Save(Application.StartupPath + "\\QYPrintNumber.xml");
                }
                catch (Exception erro)
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }
            else if (PrintNumber == 0)
            {
                try
                {
                    XmlDocument xd = new XmlDocument();
                     xd.LoadXml("<Print> <NO id='1'><dayin>不打印</dayin></NO></Print>");
                    xd.Save(Application.StartupPath + "\\QYPrintNumber.xml");
                }
                catch (Exception erro)
                {
                    MessageBox.Show("创建失败！", "系统提示");
                }
            }

        }

        /// <summary>
        /// 送衣小票打印
        /// </summary>
        private void SongyiPrint()
        {
            // The same guards as Print, except that a single space in textBox1 is not rejected
            // here.
            if (textBox1.Text == "") return;
            if (dataSet1.Tables[0].Rows.Count == 0) return;

            // Both branches open the same F_songyiPrint dialog, so the card-type test does not
            // change what happens.
            if ((this.txttype.Text.Trim().ToString().IndexOf("储值卡") == -1 || this.txttype.Text.Trim().ToString().IndexOf("信用卡") == -1))
            {
                F_songyiPrint frmprint = new F_songyiPrint();
                frmprint.ShowDialog();
                Application.DoEvents();
            }
            else
            {
                F_songyiPrint frmprint = new F_songyiPrint();
                frmprint.ShowDialog();
                Application.DoEvents();
            }

        }

        /// <summary>
        /// 查询判断
        /// </summary>
        /// <returns></returns>
        private bool quyi_chaxun()
        {
            //如果查询出的信息存在，进行取走信息操作
            if (this.dataSet1.Tables[0].Rows.Count == 0) return false;
            else
            {
                // Blocks pickup while any row on the ticket is unpaid. An unpaid row has
                // shishou_jine 0, a non-zero yingshou_jine, and 未付款 in fukuan_type.
                DataRow[] dr = dataSet1.Tables["t_shouyi_kaidan"].Select("shishou_jine=0 and yingshou_jine<>0 and fukuan_type like '%未付款%'");
                if (dr.Length != 0)
                {
                    local_class.message_infor("此票单号未结帐，请结帐后才能取衣!");
                    return false;
                }
                // On success the form switches to its closing view and hides the payment and
                // discount panels. Callers therefore change the UI by calling this check.
                this.gbclose.Visible = true;
                this.label1.Visible = false;
                this.textBox20.Visible = false;
                this.label3.Visible = false;
                this.gbyouhuika.Visible = false;
                this.gbmoney.Visible = false;
                return true;
            }
        }
        /// <summary>
        /// 取衣 数据库update修改操作
        /// </summary>
        private void SetQuYi(DataSet ds)
        {
            // A null set returns at once. An empty set falls through to the end and changes
            // nothing, not even the buttons.
            if (ds == null) return;
            if (ds.Tables[0].Rows.Count == 0)
            {
            }
            else
            {
                // Cancel leaves the database, the inputs and the buttons untouched.
                if (MessageBox.Show("确认已从输送线上取到所有衣服了吗？", "取衣提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                #region 取衣处理
                // Totals the pieces for the pickup SMS. Each jianshu is parsed as a double and
                // truncated, so "2.0" counts as 2 and empty values are skipped.
                currYiwuJianshu = 0;
                if (ds.Tables[0].Rows.Count != 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (ds.Tables[0].Rows[i]["jianshu"].ToString()!="")
                        {
                            string temp_jian = ds.Tables[0].Rows[i]["jianshu"].ToString();
                            double temp_jianshudouble = double.Parse(temp_jian);
                            currYiwuJianshu += (int)temp_jianshudouble;
                        }
                    }


                    // p_con must be closed on entry. Open throws on an already open connection,
                    // and this call sits before the try. All three commands share one transaction
                    // so every row commits or none does.
                    local_class.p_con.Open();
                    SqlTransaction sqlTran = local_class.p_con.BeginTransaction();
                    SqlCommand cmdinsert = new SqlCommand();
                    cmdinsert.Transaction = sqlTran;
                    cmdinsert.Connection = local_class.p_con;
                    SqlCommand cmdupdate = new SqlCommand();
                    cmdupdate.Transaction = sqlTran;
                    cmdupdate.Connection = local_class.p_con;
                    SqlCommand cmdyijiahao = new SqlCommand();
                    cmdyijiahao.Transaction = sqlTran;
                    cmdyijiahao.Connection = local_class.p_con;
                    try
                    {
                        // Item names are joined for the push message with a trailing separator,
                        // giving "A，B，" for two items.
                        string huPhoneMsg = string.Empty;
                        int jianTotal = 0;
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            string tiaoxing = "";
                            string name = "";
                            string yanse = "";
                            string wangge = "";
                            float danjia = 0f;
                            long huiyuanid = 0;
                            string server_type = "";
                            string piaodanhao = "";
                            string shouyinyuan = "";
                            string jiaojieyuan = "";
                            string jieshouyuan = "";
                            string shouyi_date = "";
                            string fasong_date = "";
                            string jieshou_date = "";
                            string quyi_date = "";
                            string fukuan_type = "";
                            string dianming = "";
                            float yingshou = 0;
                            float shishou = 0;
                            tiaoxing = ds.Tables[0].Rows[i]["tiaoxingmahao"].ToString();
                            name = ds.Tables[0].Rows[i]["yiwu_name"].ToString();
                            yanse = ds.Tables[0].Rows[i]["yiwu_color"].ToString();
                            wangge = ds.Tables[0].Rows[i]["yiwu_wangge"].ToString();
                            // float.Parse and long.Parse throw on empty or non-numeric values. Any
                            // such throw lands in the catch below and undoes every row of this
                            // pickup.
                            danjia = float.Parse(ds.Tables[0].Rows[i]["yiwu_danjia"].ToString());
                            huiyuanid = long.Parse(ds.Tables[0].Rows[i]["huiyuan_id"].ToString());
                            server_type = ds.Tables[0].Rows[i]["server_type"].ToString();
                            piaodanhao = ds.Tables[0].Rows[i]["piaodanhao"].ToString();
                            shouyinyuan = ds.Tables[0].Rows[i]["shouyinyuan"].ToString();
                            jiaojieyuan = ds.Tables[0].Rows[i]["jiaojieyuan"].ToString();
                            jieshouyuan = ds.Tables[0].Rows[i]["jieshouyuan"].ToString();
                            shouyi_date = ds.Tables[0].Rows[i]["shouyi_date"].ToString();
                            fasong_date = ds.Tables[0].Rows[i]["fasong_date"].ToString();
                            jieshou_date = ds.Tables[0].Rows[i]["jieshou_date"].ToString();
                            quyi_date = ds.Tables[0].Rows[i]["quyi_date"].ToString();
                            fukuan_type = ds.Tables[0].Rows[i]["fukuan_type"].ToString();
                            dianming = ds.Tables[0].Rows[i]["dianming"].ToString();
                            //价格目前没作处理
                            yingshou = float.Parse(ds.Tables[0].Rows[i]["yingshou_jine"].ToString());
                            shishou = float.Parse(ds.Tables[0].Rows[i]["shishou_jine"].ToString());

                            // Frees the hanger slot only when quyu_yijiahao is neither empty nor
                            // "0". The slot is identified by its number together with
                            // quyu_mingcheng.
                            if (ds.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "" && ds.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                            {
                                cmdyijiahao.CommandText = "update t_quyu_yijiahao set zhanyong='未占用' where quyu_yijiahao=@quyu_yijiahao and quyu_mingcheng=@quyu_mingcheng";
                                cmdyijiahao.Parameters.Clear();
                                cmdyijiahao.Parameters.AddWithValue("@quyu_yijiahao", long.Parse(ds.Tables[0].Rows[i]["quyu_yijiahao"].ToString()));
                                cmdyijiahao.Parameters.AddWithValue("@quyu_mingcheng", ds.Tables[0].Rows[i]["quyu_mingcheng"].ToString());
                                cmdyijiahao.ExecuteNonQuery();
                            }

                            // Stamps the t_quzou_yiwu row for this barcode with the logged-in user
                            // and the current time, as culture-formatted text.
                            cmdinsert.CommandText = "update t_quzou_yiwu set quyiyuan=@quyiyuan,quyi_shijian=@quyi_shijian,quyi_date=@quyi_date where tiaoxingmahao=@tiaoxingmahao";
                            cmdinsert.Parameters.Clear();
                            cmdinsert.Parameters.AddWithValue("@quyiyuan", launder.launder_class.local_class.login_name.ToString());
                            cmdinsert.Parameters.AddWithValue("@quyi_shijian", System.DateTime.Now.ToString());
                            cmdinsert.Parameters.AddWithValue("@quyi_date", System.DateTime.Now.ToString());
                            cmdinsert.Parameters.AddWithValue("@tiaoxingmahao", tiaoxing);
                            cmdinsert.ExecuteNonQuery();
                            //将收衣表里的信息更新
                            cmdupdate.CommandText = "update t_shouyi_kaidan set quyiyuan=@quyiyuan,quzou=1,xiyizhuangtai='已取走',quyi_date=@quyi_date where tiaoxingmahao=@tiaoxingmahao ";
                            // The same command objects are reused for every item, so their
                            // parameters are cleared before each row.
                            cmdupdate.Parameters.Clear();
                            cmdupdate.Parameters.AddWithValue("@quyiyuan", launder.launder_class.local_class.login_name.ToString());
                            cmdupdate.Parameters.AddWithValue("@quyi_date", System.DateTime.Now.ToString());
                            cmdupdate.Parameters.AddWithValue("@tiaoxingmahao", tiaoxing);
                            cmdupdate.ExecuteNonQuery();
                            huPhoneMsg += (name + "，");
                            if (ds.Tables[0].Rows[i]["jianshu"].ToString() != "")
                            {
                                // jianTotal is a separate count for the push. It converts the raw
                                // value with Convert.ToInt32 rather than the truncation used for
                                // currYiwuJianshu.
                                jianTotal += Convert.ToInt32(ds.Tables[0].Rows[i]["jianshu"]);
                            }
                        }
                        // The database changes are final from here. The push and the SMS below can
                        // fail without undoing them.
                        sqlTran.Commit();
                        //Push处理
                        string code = "";
                        string pwd = "";
                        try
                        {
                            // A push is attempted only when GsmSend.Code is set. The store name
                            // comes from the first row of t_dianmian_sz and the phone from the
                            // current member's record.
                            if (!string.IsNullOrEmpty(GsmSend.Code))
                            {
                                code = GsmSend.Code;
                                pwd = GsmSend.Pwd;
                                using (var client= new Push.WeChatPush())
                                {
                                    DataTable dtD = local_class.p_dataset("select * from t_dianmian_sz ", "t_dianmian_sz").Tables[0];
                                    if (dtD.Rows.Count>0)
                                    {
                                        string fromphone = local_class.p_fieldvalue(" select  huiyuan_shouji from  t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "huiyuan_shouji");
                                        client.QuZPush(new Push.QuZMes
                                        {
                                            Code = GsmSend.Code,
                                            Pwd = GsmSend.Pwd,
                                            MenD = dtD.Rows[0]["dianming"].ToString(),
                                            JianSSpecified = true,
                                            JianS = jianTotal,
                                            Mobile = fromphone,
                                            YiW = huPhoneMsg
                                        });
                                    } 
                                }
                            }
                        }
                        catch (Exception erro)
                        {
                            // If the push throws after code was captured and a store row exists,
                            // the same data is saved as an H_WeChatPush record with state 7, with
                            // the piece count in JinE. An exception inside this handler reaches
                            // the outer catch.
                            DataTable dtD = local_class.p_dataset("select * from t_dianmian_sz ", "t_dianmian_sz").Tables[0];
                            if (!string.IsNullOrEmpty(code)&&dtD.Rows.Count>0)
                            {
                                string fromphone = local_class.p_fieldvalue(" select  huiyuan_shouji from  t_huiyuan_faka where id='" + huiyuan_id.ToString() + "'", "t_huiyuan_faka", "huiyuan_shouji");
                                H_WeChatPush item = new H_WeChatPush();
                                item.state = 7;
                                item.Code = code;
                                item.Pwd = pwd;
                                item.DianH = dtD.Rows[0]["dianming"].ToString();
                                item.JinE = jianTotal.ToString();
                                item.Mobile = fromphone;
                                item.Name = huPhoneMsg;
                                Bll.H_WeChatPushBll bll = new Bll.H_WeChatPushBll();
                                bll.Insert(item);
                            }
                        } 
                        //发送取走短信
                        FaSongQuZouDuanXin();
                    }
                     catch
                     {
                         // After Commit the transaction's Connection is null, so this check skips
                         // Rollback when the failure came from the push or SMS step. The return
                         // also skips printing and clearing the inputs.
                         if (sqlTran.Connection != null) sqlTran.Rollback();
                         local_class.message_erro("System is error!");
                         local_class.p_con.Close();
                         return;
                     }
                     finally
                     {
                         // The finally block runs on every path out of the try, including the
                         // early return, and closes p_con. Closing an already closed connection
                         // has no effect.
                         cmdinsert.Dispose();
                         cmdupdate.Dispose();
                         cmdyijiahao.Dispose();
                         sqlTran.Dispose();
                         local_class.p_con.Close();
                     }
                     try
                     {
                        
                        // The piaodanhao field is set from the ticket box before printing. The
                        // photo deletion below uses this value.
                        piaodanhao = this.textBox1.Text.Trim();
                        
                       //7.14修改,取衣打印,根据配置文件的，来决定内容
                        Print();

                     }
                     catch (Exception erroe)
                     {
                        // Any print failure is reported as a printer setting error and returns.
                        // The inputs stay filled and the photos are kept.
                        local_class.message_erro("打印机设置错误!");
                        return;
                     }
                     // Resets the ticket, amount and search boxes after a successful pickup and
                     // print. textBox3 goes back to "0".
                     textBox1.Text = "";
                     textBox20.Text = "";
                     textBox3.Text = "0";
                     textBox4.Text = "";
                     textBox5.Text = "";
                     textBox6.Text = "";
                #endregion
                }
                // Reached after any confirmed pickup that gets past printing. A failed pickup or
                // print returns earlier.
                button14.Visible = false;
                button14.Enabled = true;
                textBox1.Text = "";//清空单号
                textBox1.Focus();
                // Deletes the stored photos for the ticket just picked up.
                local_class.DeletePhoto(piaodanhao);
                // button9 is disabled only when both the current result and dataSet2 are empty.
                if(dataSet1.Tables[0].Rows.Count==0&&dataSet2.Tables[0].Rows.Count==0)
                {
                    button9.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 发送取走短信
        /// </summary>
        private void FaSongQuZouDuanXin()
        {
            // The ckQuZou choice is saved to user settings on every call, even when no SMS goes
            // out.
            Properties.Settings.Default.QuZou = ckQuZou.Checked;
            Properties.Settings.Default.Save();
            if (ckQuZou.Checked)
            {
                // Sends only when the box is checked and the link type is set and is not "短信猫连接".
                // With a count of 3 the text reads 您在本店取走了3件衣物 followed by the store phone from
                // Comment.CurrentDianPhone.
                if (!string.IsNullOrEmpty(GsmSend.GetLinkWays))
                {
                    if (GsmSend.GetLinkWays != "短信猫连接")
                    {
                        string Msg = string.Format("您在本店取走了{0}件衣物,如有异议请致电{1}.", currYiwuJianshu, Comment.CurrentDianPhone);
                        DuanXinHelp DuanXinHelp = new DuanXinHelp();

                        DuanXinHelp.DuanXinFaSong(txtphone.Text.Trim(), Msg, launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd, "取走");

                    }
                }
            }
        }
        /// <summary>
        /// 刷新查询信息
        /// </summary>
        private void LoadData()
        {
            // Each tab index loads its own grid. Index 1 shows the member's other tickets, index 2
            // unpaid items, and index 3 items already hung whose pickup is overdue. Any other
            // index loads nothing.
            DataSet ds = null;
            if (tabControl1.SelectedIndex == 1)
            {
                string dmh = piaodanhao;
                DataSet ds_huiyuan = QueryDataSet(" select  huiyuan_id from  t_shouyi_kaidan where piaodanhao=@piaodanhao", "t_shouyi_kaidan", new SqlParameter("@piaodanhao", dmh ?? ""));
                // If the ticket has no row, an empty member id is passed on to the next query.
                string huiyuanid = ds_huiyuan.Tables[0].Rows.Count > 0 ? ds_huiyuan.Tables[0].Rows[0]["huiyuan_id"].ToString() : "";
                // Excludes the current ticket, so the grid lists only the member's other orders.
                ds = QueryDataSet(_sqlyiwushouyi_text + " where huiyuan_id=@huiyuan_id and piaodanhao <>@piaodanhao ", "t_shouyi_kaidan", new SqlParameter("@huiyuan_id", huiyuanid), new SqlParameter("@piaodanhao", dmh ?? ""));
                // Binding an empty table first clears the previous binding before the new view is
                // bound.
                dgv_huiyuan.DataSource = new DataTable();
                dgv_huiyuan.DataSource = ds.Tables[0].DefaultView;

            }
            else if (tabControl1.SelectedIndex == 2)
            {
               ds=  local_class.p_dataset(_sqlyiwushouyi_text + "  where   fukuan_type like '%未付款%'  ", "t_shouyi_kaidan");
               dgvweifukuan.DataSource = new DataTable();
               dgvweifukuan.DataSource = ds.Tables[0].DefaultView;
               local_class.SetGridViewColumn(dgvweifukuan);
            }
            //国宝柜
            else if (tabControl1.SelectedIndex == 3)
            {
                // The date part is the text of quyi_date up to its first space, compared with the
                // current time. Only rows without a recorded pickup and with status 已下挂 are shown.
                ds = local_class.p_dataset(_sqlyiwushouyi_text + "   where   left(quyi_date,charindex(' ',quyi_date))<getdate() and (quyiyuan is null or quyi_shijian is null)  and xiyizhuangtai='已下挂' ", "t_shouyi_kaidan");
                dgv_guobao.DataSource = new DataTable();
                dgv_guobao.DataSource = ds.Tables[0].DefaultView;
            }

        }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid for the newly selected tab.
            LoadData();
        }

        /// <summary>
        /// Enables the photo button when any file in the 衣物拍照 folder under the startup path has
        /// piaodanhao in its path. An empty piaodanhao matches every file, because IndexOf returns
        /// 0 for an empty string.
        /// </summary>
        private void ExistPhoto()
        {
            string path = Application.StartupPath;
            string path2 = path + "\\衣物拍照";
            bool flag = false;
            if (Directory.Exists(path2))
            {
                string[] files = Directory.GetFiles(path2);
                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];
                    if (file.IndexOf(piaodanhao) != -1)
                    {
                        flag = true;
                    }
                }
            }
            if (flag)
            {
                // A missing folder leaves flag false, so the button is disabled.
                bt_seephoto.Enabled = true;
            }
            else
            {
                bt_seephoto.Enabled = false;
            }
        }

        private void bt_seephoto_Click(object sender, EventArgs e)
        {
              // Opens the photo viewer for the current ticket number.
              Frm_SeePhoto fp = new Frm_SeePhoto();
              fp.piaodanhao = piaodanhao;
              fp.ShowDialog();
        }

        private void F_quyi_chaxun_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the ticket and barcode fields on close. button2_Click_2 uses these fields to
            // decide whether a search has been made.
            piaodanhao = "";
            tiaomahao = "";
        }

        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
             // Paints each tab's bounds aquamarine. This handler draws no caption text.
             Graphics g = e.Graphics;
                g.FillRectangle(new SolidBrush(Color.Aquamarine), e.Bounds);
        }

        /// <summary>
        /// 取走模块-刷新操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Repaints the form and reloads no data.
            this.Refresh();
        }

        /// <summary>
        /// 界面显示完成时，文本焦点位于单号编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_quyi_chaxun_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            // Puts the cursor in the ticket number box once the form is visible.
            textBox1.Focus();
        }

        private void LoadListView(DataSet temp_ds)
        {
            // The list is cleared even when the set is null, so a null result shows an empty list.
            listview_chaxun.Items.Clear();
            if (temp_ds == null) return;
            if (temp_ds.Tables.Count > 0 && temp_ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < temp_ds.Tables[0].Rows.Count; i++)
                {
                    
                    // This local piaodanhao hides the form field of the same name inside the loop.
                    string piaodanhao = temp_ds.Tables[0].Rows[i]["piaodanhao"].ToString();
                    string tiaoxing = temp_ds.Tables[0].Rows[i]["tiaoxingmahao"].ToString();
                    string leibie = temp_ds.Tables[0].Rows[i]["yiwu_dalei"].ToString();
                    string name = temp_ds.Tables[0].Rows[i]["yiwu_name"].ToString();
                    string quyumingcheng = temp_ds.Tables[0].Rows[i]["quyu_mingcheng"].ToString();
                    string quyuyijiahao = temp_ds.Tables[0].Rows[i]["quyu_yijiahao"].ToString();
                    string zhuangtai = temp_ds.Tables[0].Rows[i]["xiyizhuangtai"].ToString();
                    string servertype = temp_ds.Tables[0].Rows[i]["server_type"].ToString();
                    string danjia = temp_ds.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                    string color = temp_ds.Tables[0].Rows[i]["yiwu_color"].ToString();
                    string pinpai = temp_ds.Tables[0].Rows[i]["yiwu_pinpai"].ToString();
                    string yiwuzhuangtai = temp_ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString();
                    string yiwufujian = temp_ds.Tables[0].Rows[i]["yiwu_fujian"].ToString();
                    string quyi_date = temp_ds.Tables[0].Rows[i]["quyi_date"].ToString();
                    string shouyi_date = temp_ds.Tables[0].Rows[i]["shouyi_date"].ToString();
                    string jianshu = temp_ds.Tables[0].Rows[i]["jianshu"].ToString();

                    // The subitem order must match the list columns. GetListViewChecked reads the
                    // barcode from subitem 1.
                    string[] st = new string[] { piaodanhao, tiaoxing, leibie, name, quyumingcheng, quyuyijiahao, zhuangtai, jianshu, servertype, danjia, color, pinpai, yiwuzhuangtai, yiwufujian, quyi_date, shouyi_date };

                    ListViewItem lvi = new ListViewItem(st);
                    // Every row starts checked, so by default the whole ticket is selected for
                    // pickup.
                    lvi.Checked = true;
                    listview_chaxun.Items.Insert(i, lvi);
                }
            }
        }

        /// <summary>
        /// 获取listview选中信息
        /// </summary>
        /// <returns></returns>
        private DataSet GetListViewChecked()
        {
            // Clone copies only the schema of dataSet1. If quyi_chaxun fails, this empty clone is
            // returned rather than null.
            DataSet temp_ds = dataSet1.Clone();

            // quyi_chaxun also shows its message and switches the panels, so calling this method
            // changes the UI.
            if (quyi_chaxun())
            {
                if (listview_chaxun.CheckedItems.Count > 0)
                {
                    for (int i = 0; i < listview_chaxun.CheckedItems.Count; i++)
                    {
                        string strTiaoxing = listview_chaxun.CheckedItems[i].SubItems[1].Text;
                        for (int j = 0; j < dataSet1.Tables[0].Rows.Count; j++)
                        {
                            string tiaoxingValue = dataSet1.Tables[0].Rows[j]["tiaoxingmahao"].ToString();
                            if (tiaoxingValue == strTiaoxing)
                            {
                                // Each checked barcode adds every matching row. A duplicate
                                // barcode in dataSet1 therefore appears more than once.
                                temp_ds.Tables[0].Rows.Add(dataSet1.Tables[0].Rows[j].ItemArray);
                            }
                        }
                        // Marks the copied rows unchanged, so they are not counted as pending
                        // inserts.
                        temp_ds.Tables[0].AcceptChanges();
                    } 
                }
                else
                {
                    local_class.message_infor("请勾选要取走的衣服!");
                    // Null means the user checked nothing. This differs from the empty set
                    // returned when the payment check fails.
                    return null;
                }
            }
            return temp_ds;
        }

        private void listview_chaxun_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere on a row flips that item's check mark. Clicks on empty space do
            // nothing.
            ListViewItem lv = listview_chaxun.GetItemAt(e.X, e.Y);
            if (lv != null)
            {
                if (lv.Checked == true)
                {
                    lv.Checked = false;
                }
                else
                {
                    lv.Checked = true;
                }
            }
        }
        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private string LoadRoundUnit(bool ismoling)
        {
            string startpath = Application.StartupPath;
            // Print_InI.inipath is shared, so after this call any other Print_InI read also points
            // at RoundUnit.ini.
            Print_InI.inipath = startpath + "\\RoundUnit.ini";
            
            if (Print_InI.ExistINIFile())
            {
                // The truncation setting is read from IntPart/Value and the rounding unit from
                // RoundUnit/Unit. MoneyRound treats any text other than "角" as whole yuan.
                if (ismoling)
                {
                    string intpart = Print_InI.IniReadValue("IntPart", "Value");
                   
                    return intpart;
                }
                else
                {
                    string unit = Print_InI.IniReadValue("RoundUnit", "Unit");

                    return unit;
                }
            }
            else
                return "角";
        }

        private int LoadHangerInterval()
        {
             string startpath = Application.StartupPath;
            Print_InI.inipath = startpath + "\\RoundUnit.ini";
            if (Print_InI.ExistINIFile())
            {
                // The interval is stored in seconds and returned in milliseconds. An empty value
                // counts as 1, so "3" gives 3000 and "" gives 1000. int.Parse throws on other
                // text.
                string interval = Print_InI.IniReadValue("HangerInterval", "Value");
                if (interval == "") interval = "1";
                return int.Parse(interval) * 1000;
            }
            else
                return 5000;
        }

        /// <summary>
        /// 是否发送消费短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void issendinfo_CheckStateChanged(object sender, EventArgs e)
        {
            // GsmSend.isxiaofeifs follows the checkbox only while isload is true.
            if (isload)
            {
                GsmSend.isxiaofeifs = issendinfo.Checked;
            }
        }

        /// <summary>
        /// 送衣小票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click_2(object sender, EventArgs e)
        {
            // Requires a barcode or a ticket number from an earlier search before printing a
            // delivery slip.
            if (string.IsNullOrEmpty(tiaomahao) && string.IsNullOrEmpty(piaodanhao))
            {
                MessageBox.Show("请先查询衣物！", "提示", MessageBoxButtons.OK , MessageBoxIcon.Error);
                return;
            }
            SongyiPrint(); 
        }

    }
}
