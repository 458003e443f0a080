/*
 * Records daily expenses and clothing compensation for one store, writing each entry to several
 * tables through local_class.p_exen with SQL built from control text. Adding an expense first
 * brings the balance on the newest t_mingxitable row up to date when that row is from an earlier
 * day. It then inserts a detail row, xiangxi spreads the amount evenly over each day of the chosen
 * period into one t_richangzhichu_show row per month, and finance.RichangZhichu stores the main
 * record. All of these rows share the timestamp code held in the field bigint, which edit and
 * delete later use to find and remove the linked rows. Selecting a grid row fills the editors, and
 * closing the form sets biaoji to '2' in several tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using launder.launder_class;
namespace launder.财务管理
{
	public partial class F_zhicu : Form
	{
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

		//日常支出
        private void xiangxi()
        {
            // Splits txtMoney over every day from dateTimePicker1 to dateTimePicker2 and inserts
            // one t_richangzhichu_show row per calendar month, tagged with the current bigint, so
            // bigint must be set before this runs.
            int yearno;
            int monthno;
            int yearchazhi;
            int monthchazhi;
            int yearjjchazhi;

            int kyear;
            int kmonth;
            int kday;

            int jyear;
            int jmonth;
            int jday;
            // Counts the calendar years the period touches, both ends included, so 2023 to 2024
            // gives 2 and monthno becomes 12.
            yearchazhi = dateTimePicker2.Value.Year - dateTimePicker1.Value.Year + 1;
            yearno = yearchazhi - 1;
            monthno = (yearchazhi-1) * 12;
            // With the start month taken off after the day count, this counts the months touched,
            // both ends included. 2023-11 to 2024-02 gives 12 + 2 - 11 + 1 = 4, so one row each for Nov,
            // Dec, Jan and Feb.
            monthchazhi =monthno+dateTimePicker2.Value.Month;
            // Counts the days in the period, both ends included. 2024-01-30 to 2024-02-02 gives 3
            // + 1 = 4, so an amount of 300 is written as 75 per day. A one-day period gives 1, so
            // the divisor is never zero once btnAdd or btnEdit has checked the order of the dates.
            yearjjchazhi = dateTimePicker2.Value.Date.Subtract(dateTimePicker1.Value.Date).Days + 1;
            monthchazhi = monthchazhi-dateTimePicker1.Value.Month+1;
            kyear = dateTimePicker1.Value.Year;
            kmonth = dateTimePicker1.Value.Month;
            // kday is the next day of the month to fill; it starts at the start date's day, moves
            // up by one as each day is filled, and is set back to 1 for every later month.
            kday = dateTimePicker1.Value.Day;
            jyear = dateTimePicker2.Value.Year;
            jmonth = dateTimePicker2.Value.Month;
            jday = dateTimePicker2.Value.Day;
            double cost2;
            // Per-day share as a double; the conversion throws if txtMoney is not a number.
            cost2 = Convert.ToDouble(txtMoney.Text) / yearjjchazhi;
            // Holds one month's daily amounts, where num[j] is day j + 1; only num[0] to num[30]
            // are written out, as m1 to m31.
            double[] num=new double [32];
            for (int i = 0; i < 32;i++)
            {
                num[i] = 0;
            }
            string mmsql="";

            for (int i = 0; i < monthchazhi; i++)
            {
                // Length of the i-th month counted from the start month, so a step landing on
                // February 2024 gives 29 days.
                int day1 = DateTime.DaysInMonth(dateTimePicker1.Value.AddMonths(i).Year, dateTimePicker1.Value.AddMonths(i).Month);
                for (int j = 0; j <day1 ; j++)
                {
                    // Months before the end month are filled from kday to their last day; in the
                    // end month only days up to jday are filled.
                    if (dateTimePicker1.Value.AddMonths(i).Year == dateTimePicker2.Value.Year)
                    {
                        if (dateTimePicker1.Value.AddMonths(i).Month != dateTimePicker2.Value.Month)
                        {
                            if (j + 1 == kday)
                            {
                                num[j] = cost2;
                                kday = kday + 1;

                            }
                        }
                        else if (dateTimePicker1.Value.AddMonths(i).Month == dateTimePicker2.Value.Month)
                        {
                            // With start 2024-02-10 and end 2024-02-12 there is one month, kday is
                            // 10 and jday is 12, so only j = 9, 10 and 11 pass and three days get
                            // the share.
                            if (j < jday)
                            {
                                if (j + 1 == kday)
                                {
                                    num[j] = cost2;
                                    kday = kday + 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Months in an earlier year than the end date are never the end month, so
                        // they are filled from kday to the month end.
                        if (j + 1 == kday)
                        {
                            num[j] = cost2;
                            kday = kday + 1;
                        }
                    }
                   
                    
                }
                // Writes the month's row with m1 to m31, the year and month of that month, and the
                // store and road names read from F_main. For 2024-01-30 to 2024-02-02 at 300, the
                // January row has m30 = m31 = 75 and the February row has m1 = m2 = 75; all other
                // days are 0.
                mmsql = "insert into t_richangzhichu_show(code,itemname,m1,m2,m3,m4,m5,m6,m7,m8,m9,m10,m11,m12,m13,m14,m15,m16,m17,m18,m19,m20,m21,m22,m23,m24,m25,m26,m27,m28,m29,m30,m31,addyear,addmonth,dianming,roadname)values('"+bigint+"','"+sqlText(cbbItemName.Text.Trim())+"','"+num[0]+"','"+num[1]+"','"+num[2]+"','"+num[3]+"','"+num[4]+"','"+num[5]+"','"+num[6]+"','"+num[7]+"','"+num[8]+"','"+num[9]+"','"+num[10]+"','"+num[11]+"','"+num[12]+"','"+num[13]+"','"+num[14]+"','"+num[15]+"','"+num[16]+"','"+num[17]+"','"+num[18]+"','"+num[19]+"','"+num[20]+"','"+num[21]+"','"+num[22]+"','"+num[23]+"','"+num[24]+"','"+num[25]+"','"+num[26]+"','"+num[27]+"','"+num[28]+"','"+num[29]+"','"+num[30]+"','"+dateTimePicker1.Value.AddMonths(i).Year+"','"+dateTimePicker1.Value.AddMonths(i).Month+"','"+sqlText(launder.F_main.fendian_name)+"','"+sqlText(launder.F_main.luming)+"')";
                local_class.p_exen(mmsql);
                // Clears the day amounts and sets kday to 1 so the next month starts empty and
                // fills from its first day.
                for (int m = 0; m < 32; m++)
                {
                    num[m] = 0;
                }
                kday = 1;
            }
        }
        /// <summary>
        /// 明细表
        /// </summary>
        private void mx(string item,string rumoney)
        {
            // Writes one t_mingxitable detail row for item. rumoney is split by caiwu.convert into
            // the twelve d columns and also stored whole in dnummber, while the j columns stay
            // empty and jnummber is '0'.
            string[] cost = caiwu.convert(rumoney);
            string cost2;
            string rumingxidate;
            DateTime date1 = System.DateTime.Now;
            launder.launder_class.Caiwu.GetMingxidate(date1.Date);
            cost2 = "";
            rumingxidate = "";
            // The balance step runs only when p_dataIsNull does not return 0 for the whole table.
            // It then takes the balance from Caiwu.GetMoney and the rudate of the row with the
            // highest id.
            if (local_class.p_dataIsNull("select * from t_mingxitable") != 0)
            {
                cost2 = launder.launder_class.Caiwu.GetMoney();
                rumingxidate = local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)", "t_mingxitable", "rudate");
                string[] cost1 = new string[12];
                for (int i = 0; i < 12; i++)
                {
                    cost1[i] = "";
                }
                cost1 = caiwu.convert(cost2);
                // rudate is stored as DateTime.Now.Date.ToString(), so this string comparison
                // detects whether the newest row is from an earlier day. In that case the last row
                // of that day gets the balance, split into y1 to y12.
                if (rumingxidate != System.DateTime.Now.Date.ToString()) {
                    
                    string maxid = local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='" + sqlText(rumingxidate) + "'", "t_mingxitable", "id");
                    string updatesql = "update t_mingxitable set y1='" + sqlText(cost1[0]) + "',y2='" + sqlText(cost1[1]) + "',y3='" + sqlText(cost1[2]) + "',y4='" + sqlText(cost1[3]) + "',y5='" + sqlText(cost1[4]) + "',y6='" + sqlText(cost1[5]) + "',y7='" + sqlText(cost1[6]) + "',y8='" + sqlText(cost1[7]) + "',y9='" + sqlText(cost1[8]) + "',y10='" + sqlText(cost1[9]) + "',y11='" + sqlText(cost1[10]) + "',y12='" + sqlText(cost1[11]) + "' where id=(select max(id) as id from t_mingxitable where rudate='" + sqlText(rumingxidate) + "')";
                    try 
                    { 
                        local_class.p_exen(updatesql);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
                        // A failed balance update shows a message and returns before the new row
                        // is inserted.
                        return;
                    }
                }
            }
            string year = System.DateTime.Now.Year.ToString();
            string month = System.DateTime.Now.Month.ToString();
            string day = System.DateTime.Now.Day.ToString(); 
            // When p_dataIsNull returns 1 for rows dated today, addyear, addmonth and addday are
            // written empty for this row.
            if(local_class.p_dataIsNull("select * from t_mingxitable where rudate='"+System.DateTime.Now.Date.ToString()+"'")==1)
            {
                year = "";
                month = "";
                day = "";
            }
            // The empty string fills both pzi and phao.
            string itemname = "";
            
            string sql2="insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,jnummber,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12,dianming,roadname)";
            // Values follow the column list in order: code, today's date, the date parts, the item
            // as content, empty j1 to j12, jnummber '0', the twelve split amounts, the whole
            // amount, empty y1 to y12, then the store and road names from F_main.
            string sql3 = "values('" + bigint + "','" + System.DateTime.Now.Date.ToString() + "','" + year + "','" + month + "','" + day + "','" + itemname + "','" + itemname + "','" + sqlText(item) + "','','','','','','','','','','','','','0','" + sqlText(cost[0]) + "','" + sqlText(cost[1]) + "','" + sqlText(cost[2]) + "','" + sqlText(cost[3]) + "','" + sqlText(cost[4]) + "','" + sqlText(cost[5]) + "','" + sqlText(cost[6]) + "','" + sqlText(cost[7]) + "','" + sqlText(cost[8]) + "','" + sqlText(cost[9]) + "','" + sqlText(cost[10]) + "','" + sqlText(cost[11]) + "','" + sqlText(rumoney) + "','','','','','','','','','','','','','"+sqlText(F_main.fendian_name)+"','"+sqlText(F_main.luming)+"')";
            sql2=sql2+sql3;
            // Errors are caught and shown here and nothing is returned, so a caller cannot tell
            // whether the row was written.
            try
            {
                local_class.p_exen(sql2);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
                return;
            }
        }
        /// <summary>
        /// Resets the expense editors and sets both dates to today; the pickers' Checked flags are
        /// left as they are.
        /// </summary>
        private void clear()
        {
            
            cbbItemName.ResetText();
            txtDepartment.ResetText();
            txtNummber.ResetText();
            txtMoney.ResetText();
            txtPeople.ResetText();
            dateTimePicker1.Value = DateTime.Now.Date;
            dateTimePicker2.Value = DateTime.Now.Date;
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // When IsBack returns true, nothing is checked or saved.
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }
            else
            {
                // Each check stops at the first empty field and moves focus to it, in this order:
                // item, amount, handler, both dates.
                if (cbbItemName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("项目名称不能为空", "系统提示");
                    cbbItemName.Focus();
                    return;
                }
                if (txtMoney.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("金额不能为空！", "系统提示");
                    txtMoney.Focus();
                    return;
                }
                if (txtPeople.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("经办人不能为空！", "系统提示");
                    txtPeople.Focus();
                    return;
                }
                // Load clears both Checked flags, so each picker has to be ticked before an add
                // goes through.
                if (!dateTimePicker1.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("请选择时间！", "系统提示");
                    dateTimePicker1.Focus();
                    return;
                }
                if (!dateTimePicker2.Checked)
                {
                    System.Windows.Forms.MessageBox.Show("请选择时间！", "系统提示");
                    dateTimePicker2.Focus();
                    return;
                }
                // An empty quantity becomes "0" so the Convert.ToInt32 passed to
                // finance.RichangZhichu has a number to parse.
                if (txtNummber.Text == "")
                {
                    txtNummber.Text = "0";
                }
                // Compares the full values, time included. When the end is earlier, a message is
                // shown and nothing is written.
                if (dateTimePicker2.Value < dateTimePicker1.Value)
                {
                    System.Windows.Forms.MessageBox.Show("起始日期不能大于截止日期", "系统提示");
                    dateTimePicker1.Focus();
                }
                else
                {
                    // The parts are joined zero padded. 2024-01-12 03:04:05 gives
                    // "20240112030405".
                    bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
                    // The twelve entries from caiwu.convert fill d1 to d12 of the detail row
                    // below.
                    string[] cost= caiwu.convert(txtMoney.Text);

                    string cost2;
                    string rumingxidate;
                    DateTime date1 = System.DateTime.Now;
                    launder.launder_class.Caiwu.GetMingxidate(date1.Date);
                    cost2 = "";
                    rumingxidate = "";
                    // Same balance step as in mx: the newest earlier-day row gets y1 to y12 from
                    // Caiwu.GetMoney before today's row is added.
                    if (local_class.p_dataIsNull("select * from t_mingxitable") != 0)
                    {

                        cost2 = launder.launder_class.Caiwu.GetMoney();
                        rumingxidate = local_class.p_fieldvalue("select * from t_mingxitable where id=(select max(id) from t_mingxitable)", "t_mingxitable", "rudate");
                        string[] cost1 = new string[12];
                        for (int i = 0; i < 12; i++)
                        {
                            cost1[i] = "";
                        }
                        cost1 = caiwu.convert(cost2);
                        if (rumingxidate != System.DateTime.Now.Date.ToString())
                        {

                            string maxid = local_class.p_fieldvalue("select max(id) as id from t_mingxitable where rudate='" + sqlText(rumingxidate) + "'", "t_mingxitable", "id");
                            string updatesql = "update t_mingxitable set y1='" + sqlText(cost1[0]) + "',y2='" + sqlText(cost1[1]) + "',y3='" + sqlText(cost1[2]) + "',y4='" + sqlText(cost1[3]) + "',y5='" + sqlText(cost1[4]) + "',y6='" + sqlText(cost1[5]) + "',y7='" + sqlText(cost1[6]) + "',y8='" + sqlText(cost1[7]) + "',y9='" + sqlText(cost1[8]) + "',y10='" + sqlText(cost1[9]) + "',y11='" + sqlText(cost1[10]) + "',y12='" + sqlText(cost1[11]) + "' where id=(select max(id) as id from t_mingxitable where rudate='" + sqlText(rumingxidate) + "')";
                            try
                            {
                                local_class.p_exen(updatesql);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
                                return;
                            }
                        }
                    }
                    string year = System.DateTime.Now.Year.ToString();
                    string month = System.DateTime.Now.Month.ToString();
                    string day = System.DateTime.Now.Day.ToString();
                    // As in mx, the date parts are left empty when p_dataIsNull returns 1 for
                    // today's rows.
                    if (local_class.p_dataIsNull("select * from t_mingxitable where rudate='" + System.DateTime.Now.Date.ToString() + "'") == 1)
                    {
                        year = "";
                        month = "";
                        day = "";
                    }
                    string itemname = "";
                    
                    string sql = "insert into t_mingxitable(code,rudate,addyear,addmonth,addday,pzi,phao,content,j1,j2,j3,j4,j5,j6,j7,j8,j9,j10,j11,j12,jnummber,d1,d2,d3,d4,d5,d6,d7,d8,d9,d10,d11,d12,dnummber,y1,y2,y3,y4,y5,y6,y7,y8,y9,y10,y11,y12,dianming,roadname)";
                    // Unlike mx, this row uses the form's own dianming and roadname fields and the
                    // untrimmed item text.
                    string sql1 = "values('"+bigint+"','" + System.DateTime.Now.Date.ToString() + "','" + year + "','" + month + "','" + day + "','" + itemname + "','" + itemname + "','" + sqlText(cbbItemName.Text) + "','','','','','','','','','','','','','0','" + sqlText(cost[0]) + "','" + sqlText(cost[1]) + "','" + sqlText(cost[2]) + "','" + sqlText(cost[3]) + "','" + sqlText(cost[4]) + "','" + sqlText(cost[5]) + "','" + sqlText(cost[6]) + "','" + sqlText(cost[7]) + "','" + sqlText(cost[8]) + "','" + sqlText(cost[9]) + "','" + sqlText(cost[10]) + "','" + sqlText(cost[11]) + "','" + sqlText(txtMoney.Text.Trim()) + "','','','','','','','','','','','','','" + sqlText(dianming) + "','" + sqlText(roadname) + "')";
                    sql = sql + sql1;
                    // The detail insert, xiangxi and finance.RichangZhichu run in this order
                    // inside one try. If a later step throws, the rows written before it stay, and
                    // the failure message is shown.
                    try
                    {
                        local_class.p_exen(sql);
                        xiangxi();
                        // Start and end are passed as date-only strings; a quantity that
                        // Convert.ToInt32 cannot parse throws here and lands in the catch.
                        finance.RichangZhichu(bigint, dateTimePicker1.Value.Date.ToString(), dateTimePicker2.Value.Date.ToString(), cbbItemName.Text.Trim(), txtDepartment.Text.Trim(), Convert.ToInt32(txtNummber.Text.Trim()), txtMoney.Text.Trim(), txtPeople.Text.Trim(), dianming, roadname);
                        System.Windows.Forms.MessageBox.Show("提交成功！", "系统提示");
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("提交失败！", "系统提示");
                    }
                    // Runs after success or failure alike, then reloads the grid for this store
                    // and road.
                    clear();
                    dsrichang = local_class.p_dataset("select * from t_richangzhichu where  dianming='" + sqlText(dianming) + "'  and roadname='" + sqlText(roadname) + "'", "t_richangzhichu");
                    dgrichangzhichu.DataSource = new DataTable();
                    dgrichangzhichu.DataSource = dsrichang.Tables[0].DefaultView; 
                }            
            }

        }

        /// <summary>
        /// Fills the combos and date pickers, unticks the expense pickers, selects the first tab,
        /// copies the store and road names from F_main, and binds the expense grid.
        /// </summary>
        private void F_zhicu_Load(object sender, EventArgs e)
        {
            // Reassigns the pages in a fixed order so index 0, 1 and 2 always mean these three
            // tabs. A page already in its place is left there (Mono refuses to set a page onto
            // its own slot before the tab control has a handle).
            if (tabControl1.TabPages[0] != tabPage1) tabControl1.TabPages[0] = tabPage1;
            if (tabControl1.TabPages[1] != tabPage2) tabControl1.TabPages[1] = tabPage2;
            if (tabControl1.TabPages[2] != tabPage3) tabControl1.TabPages[2] = tabPage3;
            dtpdate.Value = System.DateTime.Now.Date;
            dateTimePicker1.Value = System.DateTime.Now.Date;
            dateTimePicker2.Value = System.DateTime.Now.Date;
            // Sets the picker to today's date through a string round trip.
            dtpyiwudate.Value = Convert.ToDateTime(System.DateTime.Now.Date.ToString());
            cbbYear.Text = System.DateTime.Now.Year.ToString();
            cbbmouth.Text = System.DateTime.Now.Month.ToString();
            int year = System.DateTime.Now.Year;
            // Month choices 1 to 12.
            for (int i = 1; i <= 12; i++)
            {
                cbbmouth.Items.Add(i);
            }
            // Year choices run from five years back to four ahead, so 2024 lists 2019 to 2028.
            for (int i = year - 5; i < year + 5; i++)
            {
                cbbYear.Items.Add(i);
            }
            dtpgongju.Value = System.DateTime.Now.Date;

            DataSet itemname = new DataSet();
            // Item names offered in cbbItemName come from the distinct name column of saved
            // expenses; t_haocai feeds cbbhaocai.
            itemname = local_class.p_dataset("select Distinct[itemname] from t_haocai","t_haocai");
            for (int i = 0; i < itemname.Tables[0].Rows.Count; i++)
            {
                cbbhaocai.Items.Add(itemname.Tables[0].Rows[i]["itemname"].ToString());
            }
            DataSet richangzhichu = new DataSet();
            richangzhichu = local_class.p_dataset("select distinct[name] from t_richangzhichu","t_richangzhichu");
            for (int i = 0; i < richangzhichu.Tables[0].Rows.Count; i++)
            {
                cbbItemName.Items.Add(richangzhichu.Tables[0].Rows[i]["name"].ToString());
            }
            dtpshebei.Value = System.DateTime.Now.Date;
            dtpguziboumai.Value = System.DateTime.Now.Date;
            dtpshewei.Value = System.DateTime.Now.Date;
            loadcbb_shebei_combox();
            loadcbb_guziweihu_combox();
            DataSet name = new DataSet();
            name = local_class.p_dataset("select Distinct[name] from t_gongzi","t_gongzi");
            for (int i = 0; i < name.Tables[0].Rows.Count; i++)
            {
                cbbname.Items.Add(name.Tables[0].Rows[i]["name"].ToString());
            }
            dtpguziwei.Value = System.DateTime.Now.Date;
            // Unticked pickers make btnAdd refuse to save until the user picks both dates.
            dateTimePicker1.Checked = false;
            dateTimePicker2.Checked = false;
            tabControl1.SelectedIndex = 0;
            // Calls the tab handler directly so the first tab's setup runs once on load.
            tabControl1_SelectedIndexChanged(null, null);
            // These two fields are used in the add, edit, delete and close queries from here on.
            dianming=F_main.fendian_name;
            roadname=F_main.luming;
            dsrichang = local_class.p_dataset("select * from t_richangzhichu where dianming='"+sqlText(dianming)+"' ","t_richangzhichu");
            dgrichangzhichu.DataSource = new DataTable();
            dgrichangzhichu.DataSource = dsrichang.Tables[0].DefaultView;
            cbbItemName.SelectAll();
        }
        //过滤数字以外
		private void txtMoney_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Lets through only characters that Char.IsNumber accepts, plus control keys such as
			// Backspace, so no decimal point or minus sign can be typed.
			if(!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Replaces the selected expense: its linked rows are deleted by the old code and rebuilt
		/// under a fresh bigint, then finance.EditRichangZhichu updates the record found by id.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
            if (launder.launder_class.local_class.IsBack())
            {

                return;
            }
            else 
		    {
                // Does nothing while the grid has no rows, since the selected row is read below.
                if (dsrichang.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                if (txtPeople.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("经办人不能为空！", "系统提示");
                    txtPeople.Focus();
                    return;
                }
                if (cbbItemName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("项目名称不能为空", "系统提示");
                    cbbItemName.Focus();
                    return;
                }
                if (txtNummber.Text == "")
                {
                    txtNummber.Text = "0";
                }
                if (txtMoney.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("金额不能为空！", "系统提示");
                    txtMoney.Focus();

                    return;
                }
                // Unlike btnAdd, a reversed range returns here before anything is deleted.
                if (dateTimePicker2.Value < dateTimePicker1.Value)
                {
                    System.Windows.Forms.MessageBox.Show("起始日期不能大于截止日期", "系统提示");
                    dateTimePicker1.Focus();
                    return;
                }
                // Fresh code for the rebuilt rows; the selected row's old code is used only to
                // delete.
                bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
                // The old monthly rows and detail rows are removed first, outside the try, so they
                // are gone even if a later step fails.
                string sql = "delete from t_richangzhichu_show where code='" + sqlText(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString()) + "' and dianming='" + sqlText(dianming) + "'";
                local_class.p_exen(sql);
                local_class.p_exen("delete from t_mingxitable where code='"+sqlText(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString())+"'  ");
                // Writes the new monthly rows under the new bigint, before mx and the record
                // update.
                xiangxi();
                string id = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["id"].ToString();
                try
                {
                    mx(cbbItemName.Text, txtMoney.Text);
                    // Passes the new code, so the edited record links to the rows just written;
                    // dates are sent with their time part here.
                    finance.EditRichangZhichu(bigint,dateTimePicker1.Value.ToString(), dateTimePicker2.Value.ToString(), cbbItemName.Text.Trim(), txtDepartment.Text.Trim(), Convert.ToInt32(txtNummber.Text.Trim()), txtMoney.Text.Trim(), txtPeople.Text.Trim(),id);
                    System.Windows.Forms.MessageBox.Show("修改成功！", "系统提示");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("修改失败！", "系统提示");
                }
                clear();
                dsrichang = local_class.p_dataset("select * from t_richangzhichu where dianming='"+sqlText(dianming)+"' and roadname='"+sqlText(roadname)+"'","t_richangzhichu");
                dgrichangzhichu.DataSource = new DataTable();
                dgrichangzhichu.DataSource = dsrichang.Tables[0].DefaultView;
		    }
			
		}

		/// <summary>
		/// Deletes the selected expense together with its detail rows and monthly rows after the
		/// user confirms.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }
            else 
			{
                if (dsrichang.Tables[0].Rows.Count == 0)
                {
                    return;
                }
				if(MessageBox.Show("确定要删除此记录吗？","系统提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
				{
					return;
				}
				// The row is found through the DefaultView at the grid's current row index.
				string id=dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["id"].ToString();
                string sql = "delete from t_richangzhichu where id='" + sqlText(id) + "' and dianming='" + sqlText(dianming) + "'";
                // Linked rows are removed by code before the main record is removed by id and
                // store.
                local_class.p_exen("delete from t_mingxitable where code='"+sqlText(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString())+"' ");
                local_class.p_exen("delete from t_richangzhichu_show where code='" + sqlText(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["code"].ToString()) + "' and dianming='" + sqlText(dianming) + "'");
                local_class.p_exen(sql);
		        clear();
                dsrichang = local_class.p_dataset("select * from t_richangzhichu where  dianming='" + sqlText(dianming) + "' and roadname='"+sqlText(roadname)+"'", "t_richangzhichu");
                dgrichangzhichu.DataSource = new DataTable();
                dgrichangzhichu.DataSource = dsrichang.Tables[0].DefaultView;
			}
			
		}

		/// <summary>
		/// On close, sets biaoji to '2'. The first three tables are limited to this store; the
		/// remaining seven are updated for all rows.
		/// </summary>
		private void F_zhicu_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            local_class.p_exen("update t_richangzhichu set biaoji='2' where dianming='"+sqlText(dianming)+"'");
            local_class.p_exen("update t_yiwupeichang set biaoji='2' where dianming='" + sqlText(dianming) + "'");
            local_class.p_exen("update t_gongzi set biaoji='2' where dianming='" + sqlText(dianming) + "'");
            local_class.p_exen("update t_gongju set biaoji='2'");
            local_class.p_exen("update t_shebei set biaoji='2'");
            local_class.p_exen("update t_shebei_weixiu set biaoji='2'");
            local_class.p_exen("update t_gudingzichan set biaoji='2'");
            local_class.p_exen("update t_gudingzichan_weihu set biaoji='2'");
            local_class.p_exen("update t_haocai set biaoji='2'");
            local_class.p_exen("update t_mingxitable set biaoji='2'");
		}
        private void dgrichangzhichu_CurrentCellChanged(object sender, EventArgs e)
        {
            // A negative index means no row is selected, so nothing is copied.
            if (dgrichangzhichu.CurrentRowIndex < 0) return;
            // The stored kdate and edate strings are parsed back into the pickers; a value that
            // does not parse throws.
            dateTimePicker1.Value = Convert.ToDateTime(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["kdate"].ToString());
            dateTimePicker2.Value = Convert.ToDateTime(dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["edate"].ToString());
            cbbItemName.Text = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["name"].ToString();
            txtDepartment.Text = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["danwei"].ToString();
            txtNummber.Text = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["shuliang"].ToString();
            txtPeople.Text = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["people"].ToString();
            txtMoney.Text = dsrichang.Tables[0].DefaultView[dgrichangzhichu.CurrentRowIndex]["jine"].ToString();
        }

        /// <summary>
        /// Same filter as the amount box, so the quantity reaching Convert.ToInt32 holds only digit
        /// characters.
        /// </summary>
        private void txtNummber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        //衣物赔偿添加
        private void button2_Click(object sender, EventArgs e)
        {
            // Clothing compensation add: validates, writes a detail row through mx, then inserts
            // the compensation record under a fresh code.
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }
            else 
		    {
                if (txtName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("顾客姓名不能为空！", "系统提示");
                    txtName.Focus();
                    return;
                }
                // An empty amount is saved as "0" instead of being rejected.
                if (txtyiwumoney.Text == "")
                {
                    txtyiwumoney.Text = "0";
                }
                if (txtyiwupeople.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("经办人不能为空！", "系统提示");
                    txtyiwupeople.Focus();
                    return;
                }
                // Year and month come from the compensation date and go into the SQL unquoted, as
                // numbers.
                int year = dtpyiwudate.Value.Year;
                int month = dtpyiwudate.Value.Month;
                bigint = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + System.DateTime.Now.Hour.ToString("00") + System.DateTime.Now.Minute.ToString("00") + System.DateTime.Now.Second.ToString("00");
                // mx runs before the insert below, so its detail row, named from the customer name
                // plus a fixed suffix, is already written when the insert runs.
                mx(txtName.Text + "衣物赔偿", txtyiwumoney.Text);
                // New compensation rows are saved with biaoji '1'.
                string sql = "insert into t_yiwupeichang(peidate,name,phone,card,fangshi,money,yuanyin,people,addyear,addmonth,code,dianming,biaoji,roadname)values('" + dtpyiwudate.Value.ToString() + "','" + sqlText(txtName.Text.Trim()) + "','" + sqlText(txtphone.Text.Trim()) + "','" + sqlText(txtcard.Text.Trim()) + "','" + sqlText(txtfangshi.Text.Trim()) + "','" + sqlText(txtyiwumoney.Text.Trim()) + "','" + sqlText(txtyuanyin.Text.Trim()) + "','" + sqlText(txtyiwupeople.Text.Trim()) + "'," + year + "," + month + ",'" + bigint + "','" + sqlText(dianming) + "','1','"+sqlText(roadname)+"')";
                try
                {
                    local_class.p_exen(sql);
                    System.Windows.Forms.MessageBox.Show("衣物赔偿添加成功！", "系统提示");
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("衣物赔偿添加失败！", "系统提示");
                    return;
                }
                dtpyiwudate.Value = System.DateTime.Now.Date;
                txtName.ResetText();
                txtphone.ResetText();
                txtcard.ResetText();
                txtfangshi.ResetText();
                // The amount is reset to "0" rather than emptied, matching the default above.
                txtyiwumoney.Text = "0";
                txtyiwupeople.ResetText();
                txtyuanyin.ResetText();
                // Reloads the compensation grid for this store and road after a successful insert.
                dsyiwu = local_class.p_dataset("select * from t_yiwupeichang where dianming='" + sqlText(dianming) + "'  and roadname='" + sqlText(roadname) + "' ", "t_yiwupeichang");
                dgyiwu.DataSource = new DataTable();
                dgyiwu.DataSource = dsyiwu.Tables[0].DefaultView; 
            }
            
        }
	}
}
