/*
 * Fills the member-details form's tabs from the database, one tab at a time. loaddatagrid reads
 * the selected tab's title and only that tab's block runs: the 基本信息 block loads the member row
 * into labels and search boxes, and the record tabs query between startime and endtime through
 * finance, zhangdanmingxi and local_class. The fields huiyuan_id and kahao key every query, so
 * they must be set before a load, and the 基本信息 block can refresh them from the row it reads. The
 * other handlers close the form, sync the search radios with their text boxes, and export or print
 * the dataSet2 consumption table, which only the 消费详单 tab fills.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;
using System.IO.Ports;
using System.Drawing.Printing;
using LitJson;
using launder.XSPrint;


namespace launder.会员卡管理
{
    public partial class F_member_xinxi : Form
    {
        #region 读取 加载数据信息
        private void loaddatagrid()
        {
            // date2 is one day past the chosen end, so queries that compare with date2 take in the
            // whole end day; an end date on the 5th becomes the 6th.
            date1 = startime.Value.ToShortDateString();
            date2  =endtime.Value.AddDays(1).ToShortDateString();
            // The export button is hidden on every load, and only the 消费详单 block shows it again.
            button7.Visible = false;
            if (tabControl1.SelectedTab.Text == "基本信息")
            {
                // Returns only when both keys are unset (empty card number and id "0"); any one of
                // them set lets the query run.
                if (kahao == "" && huiyuan_id == "0") return;
                string sql = "select * from t_huiyuan_faka where id='" + huiyuan_id + "' ";
                ds = local_class.p_dataset(sql, "t_huiyuan_faka");
                int i = ds.Tables[0].Rows.Count;
                if (i > 0)
                {
                    this.lname.Text = ds.Tables[0].Rows[0]["huiyuan_name"].ToString();
                    // The row overwrites huiyuan_id and kahao, so the record tabs later use the
                    // values read from the database.
                    this.huiyuan_id = ds.Tables[0].Rows[0]["id"].ToString();
                    this.kahao = ds.Tables[0].Rows[0]["kahao"].ToString();
                    this.ltel.Text = ds.Tables[0].Rows[0]["huiyuan_shouji"].ToString();
                    member_kahao.Text = ds.Tables[0].Rows[0]["kahao"].ToString();
                    this.laddress.Text = ds.Tables[0].Rows[0]["huiyuan_dizhi"].ToString();
                    this.lbirth.Text = ds.Tables[0].Rows[0]["f_beizhu2"].ToString();
                    this.lkaname.Text = ds.Tables[0].Rows[0]["ka_name"].ToString();
                    this.lshenfenzhenghao.Text = ds.Tables[0].Rows[0]["shenfenzhenghao"].ToString();
                    this.lkalei.Text = ds.Tables[0].Rows[0]["kazhong"].ToString();
                    this.lxiaofeicishu.Text = ds.Tables[0].Rows[0]["xiaofeicishu"].ToString();
                    this.lxiaofeijine.Text = ds.Tables[0].Rows[0]["xiaofeijine"].ToString();
                    this.lkaneiyue.Text = ds.Tables[0].Rows[0]["kaneiyue"].ToString();
                    this.lkazhekou.Text = ds.Tables[0].Rows[0]["f_zhekou"].ToString();
                    this.lblknzk.Text = ds.Tables[0].Rows[0]["f_zengkuan"].ToString();
                    this.labjifen.Text = ds.Tables[0].Rows[0]["cent"].ToString();
                    this.label56.Text = ds.Tables[0].Rows[0]["kaihu_date"].ToString();
                    this.lab_bankajine.Text = ds.Tables[0].Rows[0]["banka_jine"].ToString();
                    // Is_IC is set true only when chuzhika_type is exactly "IC卡"; any other value,
                    // including blank, gives false.
                    string Is_IC_Type = ds.Tables[0].Rows[0]["chuzhika_type"].ToString();
                    if (Is_IC_Type == "IC卡")
                    {
                        Is_IC = true;
                    }
                    else
                    {
                        Is_IC = false;
                    }
                    // Only cards whose kind shows 信用卡 get the statement-period figures below.
                    if (lkalei.Text.Trim() == "信用卡")
                    { 
                        string chajian = "";
                        string value = "";
                        // Builds this month's statement day as year-month-day from
                        // xin_zhangdan_date. In December (Month 12 > 11) it rolls to January of
                        // next year, since AddMonths(1).Month is 1; with a statement day of 15 in
                        // March the value is this year's "-3-15", in December next year's "-1-15".
                        if (DateTime.Now.Month > 11)
                        {
                             value = DateTime.Now.AddYears(1).Year.ToString() + "-" + DateTime.Now.AddMonths(1).Month.ToString() + "-" + local_class.p_fieldvalue("select xin_zhangdan_date from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "xin_zhangdan_date").ToString();
                        }
                        else
                        {
                             value = DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + local_class.p_fieldvalue("select xin_zhangdan_date from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "xin_zhangdan_date").ToString();
                        }
            
                        chajian = value;
                        double benqiqiankuan = 0;
                        string huankuanshijian = "";
                        // The statement lookups run only when p_dataIsNull returns nonzero for the
                        // member's t_xinyongka_zhangdan rows; otherwise huankuanshijian stays
                        // empty and the else branch is used.
                        if (local_class.p_dataIsNull("select * from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id) != 0)
                        {
                            // Both values come from the statement row whose jiludate equals the
                            // member's latest jiludate, so they describe the most recent
                            // statement.
                            huankuanshijian = local_class.p_fieldvalue("select huankuan_date from t_xinyongka_zhangdan where jiludate=(select max(jiludate) as jiludate from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id + ")", "t_xinyongka_zhangdan", "huankuan_date");
                            // double.Parse throws if the stored benqiqiankuan text is blank or not
                            // a number.
                            benqiqiankuan = double.Parse(local_class.p_fieldvalue("select benqiqiankuan from t_xinyongka_zhangdan where jiludate=(select max(jiludate) as jiludate from t_xinyongka_zhangdan where huiyuan_id=" + huiyuan_id + ")", "t_xinyongka_zhangdan", "benqiqiankuan"));
                        }
      
                        // With a known repayment date the current period runs from that date to
                        // now; without one it starts at the computed statement day in chajian.
                        if (huankuanshijian != "")
                        {
                            DateTime huank = System.Convert.ToDateTime(huankuanshijian.ToString());
                            lab_benqiqiank.Text = benqiqiankuan.ToString();
                            // Sums the member's purchase amounts dated strictly after the
                            // repayment date and strictly before the current moment.
                            string s = "select sum(xiaofei_jine) as benqixiaofei from t_xiaofei_jilu where xiaofeidate< '" + DateTime.Now.ToString() + "' and xiaofeidate> '" + huank.ToString() + "' and huiyuan_id ='" + huiyuan_id + "' ";
                            // sql is still the member-row query built for the 基本信息 tab, so this
                            // reads zuihou_xiaofeishijian from t_huiyuan_faka.
                            lab_zuihxf.Text = local_class.p_fieldvalue(sql, "t_huiyuan_faka", "zuihou_xiaofeishijian");
                            lab_benqixiaofei.Text = local_class.p_fieldvalue(s, "t_xiaofei_jilu", "benqixiaofei");
                            lab_xinyked.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "xin_xinyonged");
                            // Total repaid sums shihuan__jine across all of the member's
                            // statements, with no date limit.
                            lab_huankuanzonge.Text = local_class.p_fieldvalue("select sum(shihuan__jine)as huankuanzonge from t_xinyongka_zhangdan where huiyuan_id='" + huiyuan_id + "'", "t_xinyongka_zhangdan", "huankuanzonge");
                        }
                        else
                        {
                            // With no repayment date, the amount owed is every purchase dated
                            // before the statement day in chajian.
                            string qiankuan = "select sum(xiaofei_jine) as qiankuan from t_xiaofei_jilu where xiaofeidate< '" + chajian + "' and huiyuan_id ='" + huiyuan_id + "' ";
                            lab_benqiqiank.Text = local_class.p_fieldvalue(qiankuan, "t_xiaofei_jilu", "qiankuan");
                            string s = "select sum(xiaofei_jine) as benqixiaofei from t_xiaofei_jilu where xiaofeidate< '" + DateTime.Now.ToString()+ "' and xiaofeidate> '" + chajian + "' and huiyuan_id ='" + huiyuan_id + "' ";
                            lab_benqixiaofei.Text = local_class.p_fieldvalue(s, "t_xiaofei_jilu", "benqixiaofei");
                            lab_huankuanzonge.Text = local_class.p_fieldvalue("select sum(shihuan__jine)as huankuanzonge from t_xinyongka_zhangdan where huiyuan_id='" + huiyuan_id + "'", "t_xinyongka_zhangdan", "huankuanzonge");
                        }
                    }
                    
                    // These two labels are set for every card kind, so for 信用卡 cards they
                    // overwrite the values set in the branch above.
                    lab_xinyked.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "xin_xinyonged");
                    lab_zuihxf.Text = local_class.p_fieldvalue(sql, "t_huiyuan_faka", "zuihou_xiaofeishijian");

                    // Falls back to "0" when a lookup left a label blank, for example a sum over
                    // no matching rows.
                    if (lab_huankuanzonge.Text == "")
                        lab_huankuanzonge.Text = "0";
                    if (lab_benqixiaofei.Text == "")
                        lab_benqixiaofei.Text = "0";
                    if (lab_benqiqiank.Text == "")
                        lab_benqiqiank.Text = "0";
                    // Copies the loaded card number, name and phone into the search boxes.
                    this.txtcard.Text = kahao;
                    this.txtname.Text = lname.Text;
                    this.txttelephone.Text = ltel.Text;
                }
            }
            // Every tab below needs a card number; with kahao empty nothing more is loaded.
            if (kahao == "") return;

            #region 退款记录
            if (tabControl1.SelectedTab.Text == "退款记录")
            {
                ds_tuikuan = finance.Get_Member_tuikuanjilu(date1, date2, huiyuan_id);
                // An empty table is bound first, then the new view, so the grid is bound again on
                // every load.
                dg_tuikuanjilu.DataSource = new DataTable();
                dg_tuikuanjilu.DataSource = ds_tuikuan.Tables[0].DefaultView;
                SqlDataReader sdr = null;
                sdr = zhangdanmingxi.GetMember_tuikuanjilu_mingxi(date1, date2, huiyuan_id);
                // Each read overwrites the labels, so if the reader returns several rows the last
                // one's figures are shown.
                while (sdr.Read())
                {
                    label95.Text = sdr["tuikuan_jine"].ToString();
                    label8.Text = sdr["zengkuan"].ToString();
                    label31.Text = sdr["kaxianjin"].ToString();
                    label34.Text = sdr["kafujiaxianjin"].ToString();
                }
                sdr.Close();
                if (label95.Text == "")
                    label95.Text = "0";
                if (label8.Text == "")
                    label8.Text = "0";
                if (label31.Text == "")
                    label31.Text = "0";
                if (label34.Text == "")
                    label34.Text = "0";
                // These labels belong to the 消费详单 summary; they are also zeroed here when blank,
                // so that tab shows "0" even before it has been loaded.
                if (label20.Text == "")
                    label20.Text = "0";
                if (label23.Text == "")
                    label23.Text = "0";
                if (label26.Text == "")
                    label26.Text = "0";
                if (label10.Text == "")
                    label10.Text = "0";
                if (label12.Text == "")
                    label12.Text = "0";
                if (label14.Text == "")
                    label14.Text = "0";
                if (label17.Text == "")
                    label17.Text = "0";
            }
            #endregion
            #region 还款记录
            if (tabControl1.SelectedTab.Text == "还款记录")
            {
                huankuan = finance.Get_Member_huankuanjilu(date1, date2, huiyuan_id);
                dataGrid4.DataSource = new DataTable();
                dataGrid4.DataSource = huankuan.Tables[0].DefaultView;
                SqlDataReader sdr = null;
                sdr = zhangdanmingxi.GetMember_huankuan_mingxi(date1, date2, huiyuan_id);
                while (sdr.Read())
                {
                    // count and shihuan__jine are read as the number of repayments and their total
                    // in the date range.
                    lhuankuancishu.Text = sdr["count"].ToString();
                    lhuankuansum.Text = sdr["shihuan__jine"].ToString();
                }
                sdr.Close();
                if (lhuankuansum.Text == "")
                    this.lhuankuansum.Text = "0";
                if (lhuankuancishu.Text == "")
                    lhuankuancishu.Text = "0";
            }
            #endregion
            #region 蓄卡记录

            if (tabControl1.SelectedTab.Text == "蓄卡记录")
            {
                // The range includes chongzhi_date equal to date2, so a top-up stamped exactly at
                // midnight after the chosen end day is counted too.
                ds_xuka = local_class.p_dataset("select * from t_xuka where  huiyuan_id="+huiyuan_id+"  and  chongzhi_date >='" + date1 +"' and chongzhi_date<= '"+date2+"'", "t_xuka");
                int rowcount = ds_xuka.Tables[0].Rows.Count;
                dg_xuka.DataSource = new DataTable();
                dg_xuka.DataSource = ds_xuka.Tables[0].DefaultView;
                double chongzhi = 0;
                // The total is summed here from the grid rows instead of asked from the database;
                // a blank or non-numeric chongzhi makes double.Parse throw.
                for (int i = 0; i < ds_xuka.Tables[0].Rows.Count; i++)
                {
                    chongzhi += double.Parse(ds_xuka.Tables[0].Rows[i]["chongzhi"].ToString());
                }
                label5.Text=chongzhi.ToString();
                // label2 shows how many top-up rows fall in the range.
                label2.Text=rowcount.ToString();
                if (label5.Text == "")
                    label5.Text = "0";
                if (label2.Text == "")
                    label2.Text = "0";
            }
            #endregion
            #region 消费详单

            if (tabControl1.SelectedTab.Text == "消费详单")
            {
                button7.Visible=true;
                // dataSet2 is also what the export and print buttons read, so both work only after
                // this tab has been loaded.
                dataSet2 = finance.Get_Member_xiaofeijilu(date1, date2, huiyuan_id);
                this.dataGrid2.DataSource = new DataTable();
                this.dataGrid2.DataSource = dataSet2.Tables[0].DefaultView;
                SqlDataReader sdr = null;
                sdr = zhangdanmingxi.GetMember_xiaofeijilu_mingxi(date1, date2, huiyuan_id);
                // The summary reader supplies counts, amounts and the split by payment source for
                // the same date range as the grid.
                while (sdr.Read())
                {
                    label10.Text = sdr["count"].ToString();
                    label12.Text = sdr["yiwujianshu"].ToString();
                    label14.Text = sdr["yingshou_jine"].ToString();
                    label17.Text = sdr["xiaofei_jine"].ToString();
                    label23.Text = sdr["zengkuanxiaofei"].ToString();
                    label83.Text = sdr["weifukuan"].ToString();
                    label20.Text = sdr["kaxianjin"].ToString();
                    label26.Text = sdr["kafujiaxianjin"].ToString();
                }
                sdr.Close();
                if (label10.Text == "")
                    label10.Text = "0";
                if (label12.Text == "")
                    label12.Text = "0";
                if (label14.Text == "")
                    label14.Text = "0";
                if (label17.Text == "")
                    label17.Text = "0";
                if (label20.Text == "")
                    label20.Text = "0";
                if (label23.Text == "")
                    label23.Text = "0";
                if (label83.Text == "")
                    label83.Text = "0";
                if (label26.Text == "")
                    label26.Text = "0";
            }
            #endregion
            #region 当前衣物
            if (tabControl1.SelectedTab.Text == "当前衣物")
            {
                // Current items ignore the date range and list every t_shouyi_kaidan row for the
                // member; when there are none the grid and labels keep their earlier contents.
                if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where huiyuan_id =" + huiyuan_id) != 0)
                {
                    this.ds_dangqianyiwu = local_class.p_dataset("select * from t_shouyi_kaidan where huiyuan_id =" + huiyuan_id, "t_shouyi_kaidan");
                    this.dg_dangqianyiwu.DataSource = new DataTable();
                    this.dg_dangqianyiwu.DataSource = ds_dangqianyiwu.Tables[0].DefaultView;
                    // Stripping ".00" shows a whole-number piece count, so "12.00" becomes "12".
                    this.dangqianyiwu_jianshu.Text = local_class.p_fieldvalue("select sum(jianshu) as jianshu from t_shouyi_kaidan where huiyuan_id =" + huiyuan_id, "t_shouyi_kaidan", "jianshu").Replace(".00","");
                    // The order count counts distinct piaodanhao values, so several items on one
                    // order count once.
                    this.danqyipdanshu.Text = local_class.p_fieldvalue("select count(distinct(piaodanhao)) as piaodanshu from t_shouyi_kaidan where huiyuan_id =" + huiyuan_id, "t_shouyi_kaidan", "piaodanshu");
                }
                if(danqyipdanshu.Text=="")
                    danqyipdanshu.Text = "0";
                // dangqianyiwuxiaofei is not filled in this block; it is only zeroed when blank.
                if(dangqianyiwuxiaofei.Text=="")
                    dangqianyiwuxiaofei.Text = "0";
                if(dangqianyiwu_jianshu.Text=="")
                    dangqianyiwu_jianshu.Text = "0";
            }
            #endregion
            #region 其他消费
            if (tabControl1.SelectedTab.Text == "其他消费")
            {
                // Grid rows and the jianshu/xiaofei_jine summary come from two separate calls over
                // the same dates.
                ds_qita = finance.Get_Member_qitaxiaofei(date1, date2, huiyuan_id);
                this.dg_qita.DataSource = new DataTable();
                this.dg_qita.DataSource = ds_qita.Tables[0].DefaultView;
                SqlDataReader sdr = null;
                sdr = zhangdanmingxi.GetMember_qitaxiaofei_mingxi(date1, date2, huiyuan_id);
                while (sdr.Read())
                {
                    label62.Text = sdr["jianshu"].ToString();
                    label65.Text = sdr["xiaofei_jine"].ToString();
                }
                sdr.Close();
                if (label62.Text == "")
                    label62.Text = "0";
                if (label65.Text == "")
                    label65.Text = "0";
            }
            #endregion
            #region 礼品查询
            if (tabControl1.SelectedTab.Text == "礼品查询")
            {
                ds_lipinchaxun = finance.Get_Member_lipinchaxun(date1, date2, huiyuan_id);
                this.dg_lipin.DataSource = new DataTable();
                this.dg_lipin.DataSource = ds_lipinchaxun.Tables[0].DefaultView;
                SqlDataReader sdr = null;
                sdr = zhangdanmingxi.GetMember_lipinchaxun_mingxi(date1, date2, huiyuan_id);
                while (sdr.Read())
                {
                    // goods_nums and xiaofei_cent are read as the gift count and the points spent
                    // in the range.
                    lip_shuliang.Text = sdr["goods_nums"].ToString();
                    lipjf.Text = sdr["xiaofei_cent"].ToString();
                }
                sdr.Close();
                if (lip_shuliang.Text == "")
                    lip_shuliang.Text = "0";
                if(lipjf.Text=="")
                    lipjf.Text="0";
            }
            #endregion
            #region 会员账单 不做统计

            if (tabControl1.SelectedTab.Text == "会员账单")
            {
                // The member-bill tab is filled by Up_huiyuan_zhangdan, with no totals computed
                // here.
                Up_huiyuan_zhangdan();
            }
            #endregion
        }
        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switching tabs reloads only the newly selected tab, so each tab shows fresh data when
        /// opened.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
             loaddatagrid();
        }

        /// <summary>
        /// Entering a search box checks its matching radio button, so the chosen search mode always
        /// follows the box in use.
        /// </summary>
        private void txtcard_Enter(object sender, EventArgs e)
        {
            rdbcard.Checked = true;
        }

        private void txtname_Enter(object sender, EventArgs e)
        {
            radname.Checked = true;
        }
        private void txttelephone_Enter(object sender, EventArgs e)
        {
            this.radtele.Checked = true;

            // The phone box also passes the event to local_class.SetNumberShow.
            this.local_class.SetNumberShow(sender, e);
        }
        private void radtele_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Moves focus to the text box that matches whichever search radio is checked.
        /// </summary>
        private void radname_Click(object sender, EventArgs e)
        {
            if (this.rdbcard.Checked)
            {
                this.txtcard.Focus();
            }
            if (this.radname.Checked)
            {
                this.txtname.Focus();
            }
            if (this.radtele.Checked)
            {
                this.txttelephone.Focus();
            }
        }
        private void button10_Click(object sender, EventArgs e)
        {
            // Unlike loaddatagrid, no day is added here, so the export title shows the range
            // exactly as picked.
            string date1 = this.startime.Value.Date.ToShortDateString();
            string date2 = this.endtime.Value.Date.ToShortDateString();
        
            try
            {
                // With no rows nothing is exported; if dataSet2 has not been filled yet the
                // exception is caught and the click does nothing.
                if (dataSet2.Tables[0].Rows.Count <= 0) { return; }
                // Creating ExportDataGrid runs the export of dataGrid2 under the built title; the
                // object is not used after that.
                launder.launder_class.ExportDataGrid ex = new launder.launder_class.ExportDataGrid(this, this.dataGrid2, date1 + " 到 " + date2 + "  会员 " + kahao + " 的消费详单");
            }
            catch
            { }
        }

        /// <summary>
        /// Turns each consumption row into a TongyongModal, putting sixteen named columns into
        /// MyProperty01 to MyProperty16 in a fixed order that the print template relies on; a table
        /// missing any of these columns throws.
        /// </summary>
        List<TongyongModal> GetInfo(DataTable dtemp)
        {
            List<TongyongModal> items = new List<TongyongModal>();
            for (int i = 0; i < dtemp.Rows.Count; i++)
            {
                TongyongModal group = new TongyongModal();
                group.MyProperty01 = dtemp.Rows[i]["dianming"].ToString();
                group.MyProperty02 = dtemp.Rows[i]["roadname"].ToString();
                group.MyProperty03 = dtemp.Rows[i]["huiyuan_kahao"].ToString();
                group.MyProperty04 = dtemp.Rows[i]["huiyuan_name"].ToString();
                group.MyProperty05 = dtemp.Rows[i]["huiyuan_shouji"].ToString();
                group.MyProperty06 = dtemp.Rows[i]["piaodanhao"].ToString();
                group.MyProperty07 = dtemp.Rows[i]["yiwujianshu"].ToString();
                group.MyProperty08 = dtemp.Rows[i]["fukuan_type"].ToString();
                group.MyProperty09 = dtemp.Rows[i]["xiaofei_jine"].ToString();
                group.MyProperty10 = dtemp.Rows[i]["kaxianjin"].ToString();
                group.MyProperty11 = dtemp.Rows[i]["kazengkuan"].ToString();
                group.MyProperty12 = dtemp.Rows[i]["kafujiaxianjin"].ToString();
                group.MyProperty13 = dtemp.Rows[i]["xfh_kaneiyue"].ToString();
                group.MyProperty14 = dtemp.Rows[i]["xfh_zengkuanyue"].ToString();
                group.MyProperty15 = dtemp.Rows[i]["shouyinyuan"].ToString();
                group.MyProperty16 = dtemp.Rows[i]["xiaofeidate"].ToString();
                items.Add(group);
            }
            return items;
        }

        /// <summary>
        /// Prints the loaded consumption details through the vipsel.frx template; any failure,
        /// including dataSet2 not yet loaded, shows only the printer-installation message.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try   
            {
                DataTable dtemp = dataSet2.Tables[0];
                List<TongyongModal> items = GetInfo(dtemp);

                打印.PrintComment Fp = new 打印.PrintComment();
                Fp.FastPrint4Fanxing<TongyongModal>(items, "vipsel.frx", false);
            }
            catch 
            {
                local_class.message_erro("请查看是否安装打印机");
            }
        }
    }
}
