/*
 * Sets up the clothes-receiving order form and recalculates its totals. tongji sums the order
 * lines in shouyi_kaidan.xml and xie_yiwu.xml into labels, text boxes and static fields on
 * XmlClass. It also works out the express-marked undiscounted amount and the amount the card's
 * gift balance may cover. The other initializers read the print count from PrintNumber.xml,
 * switches from the chuansongdai table, member data from the database, and free hanging numbers
 * per region. InitHardAndVariableName clears zeng_limit, and InitMemberInfo copies lblTotleMoney,
 * so tongji's results depend on what ran before it and feed what runs after it.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using launder.launder_class;
namespace launder.收衣管理
{
    public partial class F_ShowClother : System.Windows.Forms.Form
    {
        #region 实始化卡种卡号卡类及扣款方式
        private void InitHardAndVariableName()
        {
            // Starts the ID card machine. The IC reader is set up only when KaiGuanInit is false.
            com_init(local_class.LoadHourShow(), 2400);//ID卡机用
            if (!KaiGuanInit) DcCardfei.InitIC();

            // Resets the card amounts so values from an earlier member don't carry over. With
            // zeng_limit empty, the gift-limit checks in tongji find no category names and add
            // nothing.
            kafujiaxianjin = 0; kaxianjin = 0; kazengkuan = 0; zeng_limit = ""; ka_zhiliujin = 0; kanei_yue = 0; zengkuan_yue = 0;
        }
        #endregion

        private void tongji()
        {
            int count = 0; double sum = 0;
            // Item count and total amount over all lines in the order file; the total is shown
            // with two decimals.
            lbltotleNum.Text = XmlClass.count("shouyi_kaidan.xml", "jianshu", count).ToString();
            lblTotleMoney.Text = XmlClass.sum("shouyi_kaidan.xml", "jine", sum).ToString("F2");

             // Each category box is parsed and passed in, so the four price boxes must already
             // hold numbers or double.Parse throws.
             txtxiyi.Text = XmlClass.sum("shouyi_kaidan.xml", "xiyi_price", double.Parse(txtxiyi.Text.ToString())).ToString();
            txtpyprice.Text = XmlClass.sum("shouyi_kaidan.xml", "piyi_price", double.Parse(txtpyprice.Text.ToString())).ToString();
            txtranse.Text = XmlClass.sum("shouyi_kaidan.xml", "ranse_price", double.Parse(txtranse.Text.ToString())).ToString();
            txtzhibu.Text = XmlClass.sum("shouyi_kaidan.xml", "zhibu_price", double.Parse(txtzhibu.Text.ToString())).ToString();
            //如果有数据的话就加载，无数据的话就加载文本框里的初始值
            txtfujia.Text = (double.Parse(lblTotleMoney.Text.Trim()) - double.Parse(txtxiyi.Text.Trim().ToString()) - double.Parse(txtpyprice.Text.Trim().ToString()) - double.Parse(txtranse.Text.Trim().ToString()) - double.Parse(txtzhibu.Text.Trim().ToString())).ToString();




            // Clearing first keeps IDs from an earlier run out of the list that
            // undazheid_arraylist fills again.
            undazheids.Clear();
            undazheid_arraylist();//去获取未打折特快标记的ID号的方法

            XmlClass.undazhe_xiyi = sumdazhe("xiyi_price", XmlClass.undazhe_xiyi);//运算未打折特快标记中的洗衣价格之和
            XmlClass.undazhe_piyi = sumdazhe("piyi_price", XmlClass.undazhe_piyi);//运算未打折特快标记中的皮衣价格之和
            XmlClass.undazhe_ranse = sumdazhe("ranse_price", XmlClass.undazhe_ranse);//运算未打折特快标记中的染色价格之和
            XmlClass.undazhe_zhibu = sumdazhe("zhibu_price", XmlClass.undazhe_zhibu);
            lblxiyi.Text = XmlClass.undazhe_xiyi.ToString();//把未打折特快标记中的洗衣价格之和赋给洗衣价格
            lblpiyi.Text = XmlClass.undazhe_piyi.ToString();//把未打折特快标记中的皮衣价格之和赋给洗衣价格
            lblranse.Text = XmlClass.undazhe_ranse.ToString();//把未打折特快标记中的染色价格之和赋给洗衣价格
            lblzhibu.Text = XmlClass.undazhe_zhibu.ToString();//把未打折特快标记中的染色价格之和赋给洗衣价格



            //——————————几个月总计结算账单几个常规洗类小计，三个特殊洗类小计——————————
            XmlClass.changguixi = XmlClass.sum("shouyi_kaidan.xml", "changguixi", XmlClass.changguixi);//第一个静态变量加载的值
            XmlClass.ganxi = XmlClass.sum("shouyi_kaidan.xml", "ganxi", XmlClass.ganxi);
            XmlClass.shuixi = XmlClass.sum("shouyi_kaidan.xml", "shuixi", XmlClass.shuixi);
            XmlClass.dantang = XmlClass.sum("shouyi_kaidan.xml", "dantang", XmlClass.dantang);//静态变量
            // Only the discountable part of darning is kept. For example, a darning total of 30
            // with 10 express-marked gives 20.
            XmlClass.zhibu = (double.Parse(txtzhibu.Text.Trim().ToString())) - (XmlClass.undazhe_zhibu);
            XmlClass.ranse = (double.Parse(txtranse.Text.Trim().ToString())) - (XmlClass.undazhe_ranse);
            XmlClass.qingxi = XmlClass.sum("shouyi_kaidan.xml", "qingxi", XmlClass.qingxi);
            XmlClass.gaobaoyang = XmlClass.sum("shouyi_kaidan.xml", "gaobaoyang", XmlClass.gaobaoyang);
            XmlClass.shangguang = XmlClass.sum("shouyi_kaidan.xml", "shangguang", XmlClass.shangguang);
            XmlClass.guochanjiang = XmlClass.sum("shouyi_kaidan.xml", "guochanjiang", XmlClass.guochanjiang);
            XmlClass.jinkoujiang = XmlClass.sum("shouyi_kaidan.xml", "jinkoujiang", XmlClass.jinkoujiang);
            //鞋类美容统计
            XmlClass.xieleiprice = XmlClass.sum("xie_yiwu.xml", "yiwu_danjia", 0);//这个xml文件在提交的时候就存储数据
            #region 设置了第2个静态变量undazhejine 即特快标记两项加上附加费（在时间卡操作中需要用到）
            // Express-marked sums plus the surcharge, where the surcharge is the total minus the
            // four category boxes. For example, a total of 100 with washing 60, leather 20, dyeing
            // 0 and darning 5 gives a surcharge of 15. With express sums of 10, 0, 0 and 0,
            // undazhejine is 25.
            undazhejine = XmlClass.undazhe_xiyi + XmlClass.undazhe_piyi +XmlClass.undazhe_ranse+(XmlClass.undazhe_zhibu)+ double.Parse(txtfujia.Text.Trim().ToString());
            #endregion

            //添加一个加上各个洗物类型的运算值
            zeng_limt_jine = 0;
            // Each check is a substring search on zeng_limit. A limit text such as "干洗水洗" adds
            // both ganxi and shuixi, and a category is added once however often its name appears.
            if (zeng_limit.IndexOf(F_main.GetReplace??"") != (-1)) { zeng_limt_jine += XmlClass.changguixi; }
            if (zeng_limit.IndexOf("干洗") != (-1)) { zeng_limt_jine += XmlClass.ganxi; }
            if (zeng_limit.IndexOf("水洗") != (-1)) { zeng_limt_jine += XmlClass.shuixi; }
            if (zeng_limit.IndexOf("单烫") != (-1)) { zeng_limt_jine += XmlClass.dantang; }
            if (zeng_limit.IndexOf("清洗") != (-1)) { zeng_limt_jine += XmlClass.qingxi; }
            if (zeng_limit.IndexOf("上光") != (-1)) { zeng_limt_jine += XmlClass.shangguang; }
            if (zeng_limit.IndexOf("国产浆") != (-1)) { zeng_limt_jine += XmlClass.guochanjiang; }
            if (zeng_limit.IndexOf("保养") != (-1)) { zeng_limt_jine += XmlClass.gaobaoyang; }
            if (zeng_limit.IndexOf("进口浆") != (-1)) { zeng_limt_jine += XmlClass.jinkoujiang; }
            if (zeng_limit.IndexOf(F_main.GetRS) != (-1)) { zeng_limt_jine += XmlClass.ranse; }
            if (zeng_limit.IndexOf("织补") != (-1)) { zeng_limt_jine += XmlClass.zhibu; }
            if (zeng_limit.IndexOf("鞋类美容") != (-1)) { zeng_limt_jine += XmlClass.xieleiprice; } 

            // Moves the cursor to the payment box once the totals are in place.
            txtfukuan.Focus();
        }
        //从PrintNumber.xml中读取id为1的节点下指定子节点的值
        public static string fieldvalue(string sql_ziduan, string fieldvalue)
        {
            // The file is read from the program's folder on each call. A missing file, a missing
            // Print root or a non-element child throws, and InitPrintCount catches that.
            string xmlFile = Application.StartupPath + "\\PrintNumber.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(xmlFile);
            XmlNodeList nodeList = doc.SelectSingleNode("Print").ChildNodes;
            foreach (XmlNode node in nodeList)
            {
                //打印长度
                XmlElement xe1 = (XmlElement)node;
                // Only children of Print whose id attribute is "1" are searched.
                if (xe1.GetAttribute("id") == "1")
                {
                    XmlNodeList nls = xe1.ChildNodes;
                    foreach (XmlNode nn in nls)
                    {
                        XmlElement xe2 = (XmlElement)nn;
                        if (xe2.Name == sql_ziduan)//从PrintNumber.xml文件中寻找与之相同的节点
                        {
                            if (xe2.InnerText.Trim() != " ")
                            {
                                // The break leaves only the inner loop, so a later id="1" element
                                // holding the same field would overwrite this value. When nothing
                                // matches, the caller's second argument comes back unchanged.
                                fieldvalue = xe2.InnerText.ToString(); break;
                            }
                        }
                    }
                }
            }
            return fieldvalue;
        }
        /// <summary>
        /// Wired to comboBox1 in InitClothesRange, so picking a hanging number commits the in-place
        /// edit.
        /// </summary>
        private void control_SelectedValueChanged(object sender, System.EventArgs e) { listView1.EndEditing(true); }

        private void listView1_SubItemClicked(object sender, ListViewEx.SubItemEventArgs e)
        {
            if (local_class.guayi_type == "自动方式")
            {
                // Editors is indexed by sub-item column and is built only in the automatic branch
                // of InitClothesRange. This handler is gated on the same mode.
                listView1.StartEditing(Editors[e.SubItem], e.Item, e.SubItem);
            }
        }

        private void InitPrintCount()
        {
            string printNumberstr = "";
            // Any failure while reading the file leaves the print setting empty.
            try
            {
                printNumberstr = fieldvalue("dayin", printNumberstr);
            }
            catch
            {
                printNumberstr = "";
            }


            // Maps the stored text to a copy count: one, two, three, or 0 for no printing. Any
            // other text leaves both the combo box and PrintNumber as they were.
            if (printNumberstr == "打印一份")
            {
                cbbPrintNumbe.Text = "打印一份";
                PrintNumber = 1;
            }
            else if (printNumberstr == "打印两份")
            {
                cbbPrintNumbe.Text = "打印两份";
                PrintNumber = 2;
            }
            else if (printNumberstr == "打印三份")
            {
                cbbPrintNumbe.Text = "打印三份";
                PrintNumber = 3;
            }
            else if (printNumberstr == "不打印")
            {
                cbbPrintNumbe.Text = "不打印";
                PrintNumber = 0;
            }
        }
        private void InitIntandRount()
        {
            cbb_late.SelectedIndex = local_class.GetShouYi_Time();
            // The discount-booking controls are shown when the flag reads "True". Otherwise they
            // are disabled but keep their current visibility.
            if (local_class.p_fieldvalue("select is_youhui_jizhang from chuansongdai", "chuansongdai", "is_youhui_jizhang") != null)
            {
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "is_youhui_jizhang").ToString() == "True")
                {
                    checkBox2.Visible = true; chyouhui.Visible = true;
                }
                else
                {
                    checkBox2.Enabled = false; chyouhui.Enabled = false;
                }
            }
            //抹零事速接收货单界面抹零操作
            if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling") != null)
            {
                if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling").ToString() == "True")
                {
                    ckb_moling.Enabled = true;
                }
                else ckb_moling.Enabled = false;
                // The rounding switch is read only inside the is_moling check.
                if (local_class.p_fieldvalue("select is_sishewuru from chuansongdai", "chuansongdai", "is_sishewuru").ToString() == "True")
                {
                    ckb_sishewuru.Enabled = true;
                }
                else ckb_sishewuru.Enabled = false;
            }
            //时间间隔默认
            if (local_class.p_dataIsNull("select * from t_jiange_tianshu") != 0)
            {
                // The stored day offset is added to today's date at midnight. For example, 3 read
                // today gives a due date three days from today at 00:00. With no rows, today's
                // date is used.
                int riqi = Convert.ToInt32(this.local_class.p_fieldvalue("select * from t_jiange_tianshu", "t_jiange_tianshu", "t_jiange_tianshu"));//把获取的值转为整数赋与天数
                dateTimePicker1.Value = System.DateTime.Now.Date.AddDays(riqi);//取当前日期时间的日部分并与当前实例的时间值相加得到新的时间添加到datetimepicker1提示时间里面
            }
            else dateTimePicker1.Value = System.DateTime.Now.Date;
        }
        private void InitMemberInfo()
        {
            SqlDataReader myreader = null; myreader = launder_class.Member.GetVipInform(launder_class.Member.huiyuan_id);

            // The card number kept in xuka comes from the static member ID, not from the reader.
            xuka = launder_class.Member.huiyuan_id.ToString();//把第一个类——时间卡存储的卡号赋值给xuka
            // Each row overwrites the controls, so with several rows the last one wins. With no
            // rows, kazhong and ka_name keep their earlier values.
            while (myreader.Read())
            {
                #region 把从数据库里面查到的值赋给Member数据表下面的控件（关于时间卡的次数金额等等这里有一个判断如果时间卡类型是IC卡类则取static变量存储值（虽然在时间卡操作界面也把数据库表中的值赋给static变量了，但在收衣开单界面又做了一次备用）；如果没有IC卡的话相当于还是用自己的方法查找数据库的值）
                txtName.Text = myreader["huiyuan_name"].ToString();
                txtPhone.Text = myreader["huiyuan_shouji"].ToString();
                txtCard.Text = myreader["kahao"].ToString();
                txtKalei.Text = myreader["ka_name"].ToString();

                kazhong = myreader["kazhong"].ToString();

                ka_name = myreader["ka_name"].ToString();

                //以下的类型为IC卡的话语句
                if (launder_class.Member.chuzhika_type == "IC卡")
                {
                    lblcishu.Text = launder_class.Card.vipNummber;
                    lblleijixiaofei.Text = launder_class.Card.vipUseMoney;
                    lblshengyu.Text = launder_class.Card.vipLeaveMoney;
                    lab_zengkuanyue.Text = launder_class.Card.vipLeaveZeng;
                }
                else //类型为非IC卡的语句
                {
                    lblcishu.Text = myreader["xiaofeicishu"].ToString();
                    lblleijixiaofei.Text = myreader["xiaofeijine"].ToString();
                    lblshengyu.Text = myreader["kaneiyue"].ToString();
                    lab_zengkuanyue.Text = myreader["f_zengkuan"].ToString();
                }
                lblfakadian.Text = myreader["faka_luming"].ToString();
                #endregion
            }
            myreader.Close();

            //——————————————根据卡种显示收衣开单界面的不同付款区域——————————————
            if (kazhong == "" || kazhong == null)
            {
                checkBox2.Visible = true;//checkBox2是沉淀资金（发票）
                chyouhui.Visible = false;
                gb_xianjin.Visible = true;
                lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
            }
            else if (kazhong == "优惠卡")
            {
                gb_youhuika.Visible = true;
                chyouhui.Visible = true;
                checkBox2.Visible = false;
            }
            else
            {
                if (launder_class.Member.chuzhika_type == "无卡") //无卡
                {
                    gb_xianjin.Visible = true;
                    txtfukuan.Visible = true;
                    lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                }
                else
                {
                    gb_chuzhika.Visible = true;
                    txtfukuan.ReadOnly = true;
                    lblYingshou.Text = lblTotleMoney.Text.Trim().ToString();
                }
            }
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal. For
            // example, A'B becomes A''B. Null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private DataSet NewPaiXuWay(string quyu)
        {
            // Lists this region's used hanging numbers in id order, so the last row is the most
            // recently used number.
            string strwhere0 = "select quyu_yijiahao from t_shouyi_kaidan where quyu_mingcheng ='"+EscapeSql(quyu)+"' order by   id";//提取单上的最后一行的编号这个编号就是下单区域下面的单号
            DataTable stype0 = Maticsoft.DBUtility.DALSQL.Query(strwhere0).Tables[0];//使用Maticsoft.DBUtility.DALSQL类里面的Query(strwhere0).Tables[0];方法把查到的值赋给stype0表；
            DataSet ds = null;
            if (stype0 != null && stype0.Rows.Count > 0)
            {
                // The last used number is put into the next two queries as an unquoted number.
                string str = stype0.Rows[stype0.Rows.Count - 1][0].ToString();
                string strwhere1 = "select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao > " + str + "  and quyu_mingcheng='" + EscapeSql(quyu) + "' order by quyu_mingcheng";
                string strwhere2 = "select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao < " + str + "  and quyu_mingcheng='" + EscapeSql(quyu) + "' order by quyu_mingcheng";

                ds = local_class.p_dataset(strwhere1, "t_quyu_yijiahao");
                DataTable dt_Way2 = local_class.p_dataset(strwhere2, "t_quyu_yijiahao").Tables[0];
                if (dt_Way2 != null && dt_Way2.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_Way2.Rows.Count; i++)
                    {
                        // Free numbers above the last used one come first, then the free numbers
                        // below it are appended. For example, with last used 105 and free 103 and
                        // 107, 107 is offered before 103. The number 105 itself appears in neither
                        // set.
                        ds.Tables[0].Rows.Add(dt_Way2.Rows[i].ItemArray);
                    }
                }
                // Null is returned when the region has no orders yet, and the caller then lists
                // all of its free numbers.
                return ds;

            }
            else return null;
        }


        //输入物品单号
        //输入用ComboBox绑定数
        private void InitClothesRange()
        {
            if (local_class.guayi_type == "自动方式")
            {
                // Only regions that still have a free hanging number are offered.
                DataSet ds1 = local_class.p_dataset("select distinct[quyu_mingcheng] from t_quyu_yijiahao where zhanyong='未占用' order by quyu_mingcheng", "t_quyu_yijiahao");
                if (ds1.Tables[0].Rows.Count != 0)
                {
                    cbb_quyu.DataSource = ds1.Tables["t_quyu_yijiahao"].DefaultView;
                    cbb_quyu.DisplayMember = "quyu_mingcheng";
                    cbb_quyu.ValueMember = "quyu_mingcheng";
                }


                // Uses whichever region the combo box shows after binding. If no region was bound,
                // its text stays as it was.
                DataSet ds = NewPaiXuWay(cbb_quyu.Text.Trim());//传入取区域的名字就能达到分区的编号下单了
                if (ds == null)
                {
                    ds = local_class.p_dataset("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_mingcheng='" + EscapeSql(cbb_quyu.Text.Trim()) + "' order by quyu_mingcheng,quyu_yijiahao", "t_quyu_yijiahao");
                }

                if (ds.Tables[0].Rows.Count != 0)
                {
                    comboBox1.DataSource = ds.Tables["t_quyu_yijiahao"].DefaultView;
                    comboBox1.DisplayMember = "quyu_yijiahao";
                    comboBox1.ValueMember = "quyu_yijiahao";
                }
                // Thirteen editors, one per list column. Column 2 edits the region and column 3
                // the hanging number, and the rest use the text box.
                Editors = new Control[] {textBoxComment, textBoxComment,cbb_quyu, comboBox1,
			textBoxComment,textBoxComment,textBoxComment, textBoxComment,textBoxComment,
			textBoxComment, textBoxComment,textBoxComment, textBoxComment};
                this.comboBox1.SelectedIndexChanged += new System.EventHandler(control_SelectedValueChanged);
                listView1.DoubleClickActivation = true;
                getyijiahao();//获取接下来要占用的下单货号
                UpdateQuYu();
            }
            else
            {

                // In manual mode the region and hanging-number columns are hidden by setting their
                // width to zero.
                columnquyu_mingcheng.Width = 0;
                columnquyu_yijiahao.Width = 0;
            }
        }
    }

}
