/*
 * Loads whichever tab of the form is selected with data for one of three query modes, chosen by
 * the rdbdate, rdbpeople and rdbtotle radio buttons. Each tab branch does the same three things:
 * it fills a form-level DataSet and binds its grid to it, reads a summary SqlDataReader into that
 * tab's labels and closes it, and for some tabs counts distinct piaodanhao values in t_quzou_yiwu
 * through local_class.p_dataset. Date mode calls the zhangmu, finance and zhangdan objects with a
 * start and end value. Person mode passes the trimmed cbbpeople text to zhangmu. Totals mode calls
 * zhangmu with no filter.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace launder.业务管理
{
    public partial class F_DianneiZhangmu : Form
    {
        
  /// <summary>
  /// Runs on every tab change and reloads only the newly selected tab. The three mode blocks are
  /// separate if statements, not else-if, so each one whose radio button is checked runs in turn.
  /// Tabs are matched by their visible Text, so renaming a tab page without editing the matching
  /// string here leaves that tab unloaded.
  /// </summary>
  private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Date mode. The end value is always moved forward one day with AddDays(+1), which
            // makes it an exclusive upper bound that still takes in the whole of the chosen end
            // day.
            if (rdbdate.Checked == true)
            {

                #region 按日期查询


                // The tab caption is compared as an exact string. A tab whose caption matches no
                // branch loads nothing, and its grid and labels keep their old contents.
                if (tabControl1.SelectedTab.Text == "票单信息")
                {
                    // The query methods receive full timestamps, including the pickers' time of
                    // day. Example: an end picker showing day 10 at 15:30 is sent as day 11 at
                    // 15:30.
                    dspiaodan = zhangmu.GetPiaodan_ZhangMu(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    // Binds to the default view of the first table, so the returned DataSet must
                    // contain at least one table or this line throws.
                    dgpiaodan.DataSource = dspiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    // The same picker values as the grid query are passed, so the item count
                    // covers the same range as the rows shown.
                    mingxi = zhangmu.ZhangmuPiaodan_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    // Each row read overwrites the label, so if there are several rows the last
                    // one wins. If there are no rows the label keeps the text it showed before.
                    while (mingxi.Read())
                    {
                        lblpiaodan_yiwu.Text = mingxi["jianshu"].ToString();
                    }
                    // The reader is closed before the next query runs on the database.
                    mingxi.Close();

                    DataSet ds = new DataSet();



                    // Unlike the method calls above, this text uses .Date, which truncates to
                    // midnight. With an end of day 10 the bound is day 11 at 00:00, so shouyi_date
                    // < bound admits all of day 10. Rows without a tuikuan_type count if
                    // shouyi_date is in range. Rows with a tuikuan_type count only if caozuo_date
                    // is also at or after that bound. The DateTime values are joined into the SQL
                    // in their default current-culture string form, so the server has to parse
                    // that format.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where (tuikuan_type is null and shouyi_date>='" + dtpkaishi.Value.Date +"' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "') "
                       + "or (tuikuan_type is not null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "'  and caozuo_date>='" + dtpjiezhi.Value.AddDays(+1).Date + "')"
                       , "t_quzou_yiwu");
                    // Each row holds one distinct piaodanhao, so the row count is the number of
                    // tickets. An empty result shows 0.
                    lblpiaodan_piaodanshu.Text = ds.Tables[0].Rows.Count.ToString(); 

                    

                }
                else if (tabControl1.SelectedTab.Text == "现金消费")
                {
                            // Cash tab: the grid and the summary come from zhangmu, using the same
                            // start and exclusive end values as the other date-mode tabs.
                            dsmoney = zhangmu.GetMoney_Zhangmu(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                            dgmoney.DataSource = dsmoney.Tables[0].DefaultView;



                

                    SqlDataReader mingxi = null;
                    // One reader row fills three labels, from the yiwushu, qianshu and yinshu
                    // columns.
                    mingxi = zhangmu.DianmeiMoney_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblmoneyyiwu.Text = mingxi["yiwushu"].ToString();
                        lblmoneymoney.Text = mingxi["qianshu"].ToString();
                        lblmoneybank.Text = mingxi["yinshu"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // The two payment labels are matched differently. Rows without tuikuan_type
                    // must equal one of them exactly. Rows with tuikuan_type only need to contain
                    // one of them as a substring (LIKE '%…%'), so combined payment strings are
                    // counted only in the second group.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where (tuikuan_type is null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "' "
                        + "and (fukuan_type='现金付款' or fukuan_type='银联卡付款')) or (tuikuan_type is not null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "'  and caozuo_date>='" + dtpjiezhi.Value.AddDays(+1).Date + "' and (fukuan_type like '%现金付款%' or fukuan_type like '%银联卡付款%'))"
                        , "t_quzou_yiwu");
                    // The ticket count comes from the inline query, not from the grid's row count.
                    lblmoneypiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "后付票单")
                {
                    // In date mode this tab uses the finance and zhangdan objects. Person and
                    // totals modes use zhangmu's GetHoufu_ZhangMu and DianneiHoufu_mingxi instead.
                    dshoufu = finance.GetHoufu_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dghoufu.DataSource = dshoufu.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Houfu_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    // All six labels come from one summary row. No distinct-ticket query runs for
                    // this tab, because piaodanshu comes straight from the reader.
                    while (mingxi.Read())
                    {
                        lblhoufupiaodan.Text = mingxi["piaodanshu"].ToString();
                        lblhoufumoney.Text = mingxi["qian"].ToString();
                        lblhoufuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblhoufuyou.Text = mingxi["youhui"].ToString();
                        lblhoufuchuxu.Text = mingxi["chuxuka"].ToString();
                        lblhoufuyin.Text = mingxi["yinlianka"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "储值卡消费")
                {
                    // Stored-value card tab: the grid and summary come from zhangmu, and the
                    // ticket count from the inline query below.
                    dschuzhika = zhangmu.GetChuzhika_ZhangMu(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgchuzhika.DataSource = dschuzhika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiChuzhika_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblchuzhiyiwu.Text = mingxi["yiwu"].ToString();
                        lblchuzhimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();


                    DataSet ds = new DataSet();

                    // Same refund split as the ticket tab, but both groups are narrowed by a
                    // substring match on fukuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where (tuikuan_type is null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "' "
                        + "and fukuan_type like '%储值卡%') or (tuikuan_type is not null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "'  and caozuo_date>='" + dtpjiezhi.Value.AddDays(+1).Date + "' and fukuan_type like '%储值卡%')"
                        , "t_quzou_yiwu");
                    lblchuzhipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "优惠卡消费")
                {
                    // The grid comes from zhangmu, but in date mode the summary comes from
                    // zhangdan.Youhuika_mingxi. The other two modes use
                    // zhangmu.DianneiYouhuika_mingxi.
                    dsyouhuika = zhangmu.GetYouhuika_ZhangMu(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgyouhuika.DataSource = dsyouhuika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Youhuika_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblyouhuiyiwu.Text = mingxi["yiwu"].ToString();
                        lblyouhuimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();


                    DataSet ds = new DataSet();

                    // The discount-card count uses the same tuikuan_type and caozuo_date split,
                    // with a substring match on fukuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where (tuikuan_type is null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "' "
                        + "and fukuan_type like '%优惠卡%') or (tuikuan_type is not null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "'  and caozuo_date>='" + dtpjiezhi.Value.AddDays(+1).Date + "' and fukuan_type like '%优惠卡%')"
                        , "t_quzou_yiwu");
                    lblyouhuipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "未付票单")
                {
                    // The unpaid tab fills the grid from zhangmu, reads the summary from zhangdan,
                    // and then counts tickets with its own query.
                    dsweifukuan = zhangmu.GetWeifukuan_ZhangMu(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgweifukuan.DataSource = dsweifukuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Weifukuan_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblweifuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblweifumoney.Text = mingxi["weifumoney"].ToString();
                    }
                    mingxi.Close();


                    DataSet ds = new DataSet();

                    // This query splits on quyi_shijian instead of tuikuan_type. Rows with no
                    // quyi_shijian count when fukuan_type contains 未付款. Rows that do have one
                    // count when quyi_shijian is at or after the exclusive end bound and
                    // fukuan_type contains 后付. The two groups use different payment substrings.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where (quyi_shijian is null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "' and fukuan_type like '%未付款%') "
                        + "or (quyi_shijian is not null and shouyi_date>='" + dtpkaishi.Value.Date + "' and shouyi_date<'" + dtpjiezhi.Value.AddDays(+1).Date + "'  and quyi_shijian>='" + dtpjiezhi.Value.AddDays(+1).Date + "' and fukuan_type like '%后付%')"
                        , "t_quzou_yiwu");
                    // Shows the number of distinct piaodanhao values from the two groups combined.
                    lblweifupiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "办卡明细")
                {
                    // The card-issue grid and summary also pass F_main.luming as a third argument,
                    // next to the start and end strings.
                    dsbanka = finance.GetBanka_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString(), F_main.luming);
                    dgbanka.DataSource = dsbanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    // Five labels come from the columns chushu, chumoney, youshu, youmoney and
                    // zeng. The same names are read in all three modes.
                    mingxi = zhangdan.Banka_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString(), F_main.luming);
                    while (mingxi.Read())
                    {
                        lblbanchu.Text = mingxi["chushu"].ToString();
                        lblbanchumoney.Text = mingxi["chumoney"].ToString();
                        lblbanyou.Text = mingxi["youshu"].ToString();
                        lblbanyoumoney.Text = mingxi["youmoney"].ToString();
                        lblzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "补卡明细")
                {
                    // Card-replacement tab: finance fills the grid and zhangdan the summary. No
                    // ticket count is made.
                    dsbuka = finance.GetBuka_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgbuka.DataSource = dsbuka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Buka_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblbukamoney.Text = mingxi["bumoney"].ToString();
                        lblbukashu.Text = mingxi["bushu"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "蓄卡明细")
                {
                    // The DataSet field is dsxuhuiyuanka, while the grid it feeds is dgxuka.
                    dsxuhuiyuanka = finance.GetXuka_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgxuka.DataSource = dsxuhuiyuanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Xuka_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        lblxuchushu.Text = mingxi["chushu"].ToString();
                        lblxuyoushu.Text = mingxi["youshu"].ToString();
                        lblxuyouyuan.Text = mingxi["youmoney"].ToString();
                        lblxuchuyuan.Text = mingxi["chumoney"].ToString();
                        lblxuzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "退款票单")
                {
                    // Refund tab: finance fills the grid and zhangdan the summary, with no
                    // separate count query.
                    dstuikuanpiaodan = finance.GetTuikuan_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    dgtuikuan.DataSource = dstuikuanpiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Tuikuan_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        // lbltuiyou is set only in date mode. In person and totals modes it keeps
                        // whatever it last showed.
                        lbltuiyou.Text = mingxi["tuiyou"].ToString();
                        lbltuimoney.Text = mingxi["tuimoney"].ToString();
                        lbltuichuzhi.Text = mingxi["chuxu"].ToString();
                    }
                    mingxi.Close();
                }
                else if (tabControl1.SelectedTab.Text == "洗衣券消费")
                {
                    // The voucher tab in date mode uses finance and zhangdan with the usual start
                    // and end strings.
                    dsxiyijuan = finance.GetXiyijuan_Zhangdan(dtpkaishi.Value.ToString(),dtpjiezhi.Value.AddDays(+1).ToString());
                    dgxiyijuan.DataSource = dsxiyijuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Xiyijuan_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString());
                    while (mingxi.Read())
                    {
                        // In date mode the item count is read from column yiwu. The other two
                        // modes read yiwushu, so each summary query must return the column name
                        // its branch expects.
                        lblxiyijuanyiwu.Text = mingxi["yiwu"].ToString();
                        lblxiyijuanmoney.Text = mingxi["moneyshu"].ToString();
                    }
                    mingxi.Close();
                }
                else if (tabControl1.SelectedTab.Text == "外店卡消费")
                {
                    // The external-card tab passes F_main.luming to both the grid query and the
                    // summary query.
                    dswaidianka = finance.GetWaidianka_Zhangdan(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString(), F_main.luming);
                    dgwai.DataSource = dswaidianka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangdan.Waidianka_mingxi(dtpkaishi.Value.ToString(), dtpjiezhi.Value.AddDays(+1).ToString(), F_main.luming);
                    while (mingxi.Read())
                    {
                        lblwaika.Text = mingxi["kashu"].ToString();
                        lblwaimoney.Text = mingxi["shoumoney"].ToString();
                    }
                    mingxi.Close();
                }

                #endregion

            
            
            
            }

            // Person mode passes the trimmed cbbpeople text to zhangmu overloads that take it as
            // their first argument. The date pickers are not used here.
            if (rdbpeople.Checked == true)
            {
                #region 按人查询后的情况

                if (tabControl1.SelectedTab.Text == "票单信息")
                {
                    // Trim removes surrounding spaces, so the query gets the same value that the
                    // inline SQL below compares against shouyinyuan.
                    dspiaodan = zhangmu.GetPiaodan_ZhangMu(cbbpeople.Text.Trim());
                    dgpiaodan.DataSource = dspiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.ZhangmuPiaodan_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblpiaodan_yiwu.Text = mingxi["jianshu"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // The name is spliced into a SQL string literal, so each ' is doubled to '' to
                    // keep the literal closed. The count includes only rows with no tuikuan_type
                    // and has no date limit.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and shouyinyuan='" + cbbpeople.Text.Trim().Replace("'", "''") + "'","t_quzou_yiwu");
                    lblpiaodan_piaodanshu.Text = ds.Tables[0].Rows.Count.ToString(); 


                }
                else if (tabControl1.SelectedTab.Text == "现金消费")
                {
                        dsmoney = zhangmu.GetMoney_Zhangmu(cbbpeople.Text.Trim());
                        dgmoney.DataSource = dsmoney.Tables[0].DefaultView;
                   

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianmeiMoney_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblmoneyyiwu.Text = mingxi["yiwushu"].ToString();
                        lblmoneymoney.Text = mingxi["qianshu"].ToString();
                        lblmoneybank.Text = mingxi["yinshu"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Uses the same exact payment-type match as the unrefunded group in date mode.
                    // Refunded rows are not counted here.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and shouyinyuan='" + cbbpeople.Text.Trim().Replace("'", "''") + "' and (fukuan_type='现金付款' or fukuan_type='银联卡付款')", "t_quzou_yiwu");
                    lblmoneypiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "后付票单")
                {
                    // In this mode the grid and summary for this tab come from zhangmu, not
                    // finance and zhangdan as in date mode.
                    dshoufu = zhangmu.GetHoufu_ZhangMu(cbbpeople.Text.Trim());
                    dghoufu.DataSource = dshoufu.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiHoufu_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblhoufupiaodan.Text = mingxi["piaodanshu"].ToString();
                        lblhoufumoney.Text = mingxi["qian"].ToString();
                        lblhoufuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblhoufuyou.Text = mingxi["youhui"].ToString();
                        lblhoufuchuxu.Text = mingxi["chuxuka"].ToString();
                        lblhoufuyin.Text = mingxi["yinlianka"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "储值卡消费")
                {
                    dschuzhika = zhangmu.GetChuzhika_ZhangMu(cbbpeople.Text.Trim());
                    dgchuzhika.DataSource = dschuzhika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiChuzhika_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblchuzhiyiwu.Text = mingxi["yiwu"].ToString();
                        lblchuzhimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Counts distinct tickets for this cashier with no tuikuan_type whose
                    // fukuan_type contains 储值卡.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and shouyinyuan='" + cbbpeople.Text.Trim().Replace("'", "''") + "'  and fukuan_type like '%储值卡%'", "t_quzou_yiwu");
                    lblchuzhipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "优惠卡消费")
                {
                    dsyouhuika = zhangmu.GetYouhuika_ZhangMu(cbbpeople.Text.Trim());
                    dgyouhuika.DataSource = dsyouhuika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiYouhuika_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblyouhuiyiwu.Text = mingxi["yiwu"].ToString();
                        lblyouhuimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Same pattern as above, but fukuan_type must contain 优惠卡.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and shouyinyuan='" + cbbpeople.Text.Trim().Replace("'", "''") + "' and fukuan_type like '%优惠卡%'", "t_quzou_yiwu");
                    lblyouhuipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "未付票单")
                {
                    dsweifukuan = zhangmu.GetWeifukuan_ZhangMu(cbbpeople.Text.Trim());
                    dgweifukuan.DataSource = dsweifukuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiWeifukuan_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblweifuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblweifumoney.Text = mingxi["weifumoney"].ToString();
                    }
                    mingxi.Close();


                    DataSet ds = new DataSet();

                    // Only the first group of the date-mode unpaid query is used here: no
                    // quyi_shijian and fukuan_type containing 未付款. Rows matching 后付 are not
                    // counted.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where quyi_shijian is null and shouyinyuan='" + cbbpeople.Text.Trim().Replace("'", "''") + "' and fukuan_type like '%未付款%'", "t_quzou_yiwu");
                    lblweifupiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "办卡明细")
                {
                    // zhangmu.Banka_mingxi has no Dainnei prefix, unlike most summary calls in
                    // this mode, and it reads the same five columns as in date mode.
                    dsbanka = zhangmu.GetBanka_ZhangMu(cbbpeople.Text.Trim());
                    dgbanka.DataSource = dsbanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.Banka_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblbanchu.Text = mingxi["chushu"].ToString();
                        lblbanchumoney.Text = mingxi["chumoney"].ToString();
                        lblbanyou.Text = mingxi["youshu"].ToString();
                        lblbanyoumoney.Text = mingxi["youmoney"].ToString();
                        lblzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "补卡明细")
                {
                    // Card-replacement grid and summary for the chosen name, showing the bumoney
                    // and bushu columns.
                    dsbuka = zhangmu.GetBuka_ZhangMu(cbbpeople.Text.Trim());
                    dgbuka.DataSource = dsbuka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiBuka_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblbukamoney.Text = mingxi["bumoney"].ToString();
                        lblbukashu.Text = mingxi["bushu"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "蓄卡明细")
                {
                    // Card top-up grid and summary for the chosen name, filling the same five
                    // labels as date mode.
                    dsxuhuiyuanka = zhangmu.GetXuka_ZhangMu(cbbpeople.Text.Trim());
                    dgxuka.DataSource = dsxuhuiyuanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiXuka_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblxuchushu.Text = mingxi["chushu"].ToString();
                        lblxuyoushu.Text = mingxi["youshu"].ToString();
                        lblxuyouyuan.Text = mingxi["youmoney"].ToString();
                        lblxuchuyuan.Text = mingxi["chumoney"].ToString();
                        lblxuzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "退款票单")
                {
                    // Refund tab for one name. Only lbltuimoney and lbltuichuzhi are refreshed.
                    dstuikuanpiaodan = zhangmu.GetTuikuan_ZhangMu(cbbpeople.Text.Trim());
                    dgtuikuan.DataSource = dstuikuanpiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiTuikuan_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lbltuimoney.Text = mingxi["tuimoney"].ToString();
                        lbltuichuzhi.Text = mingxi["chuxu"].ToString();
                    }
                    mingxi.Close();
                }
                else if (tabControl1.SelectedTab.Text == "洗衣券消费")
                {
                    // Voucher tab for one name. The item count is read from yiwushu.
                    dsxiyijuan = zhangmu.GetXiyijuan_ZhangMu(cbbpeople.Text.Trim());
                    dgxiyijuan.DataSource = dsxiyijuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiXiyijuan_mingxi(cbbpeople.Text.Trim());
                    while (mingxi.Read())
                    {
                        lblxiyijuanyiwu.Text = mingxi["yiwushu"].ToString();
                        lblxiyijuanmoney.Text = mingxi["moneyshu"].ToString();
                    }
                    mingxi.Close();
                }
            else if (tabControl1.SelectedTab.Text == "外店卡消费")
                {
                    // The trimmed name is passed together with F_main.luming to both calls.
                    dswaidianka = zhangmu.GetWaidianka_ZhangMu(cbbpeople.Text.Trim(), F_main.luming);
                    dgwai.DataSource = dswaidianka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiWaidianka_mingxi(cbbpeople.Text.Trim(), F_main.luming);
                    while (mingxi.Read())
                    {
                        lblwaika.Text = mingxi["kashu"].ToString();
                        lblwaimoney.Text = mingxi["shoumoney"].ToString();
                    }
                    mingxi.Close();
                }

                #endregion
            }

            // Totals mode calls the parameterless zhangmu overloads, so every result covers all
            // rows the queries return without a date or name filter.
            if (rdbtotle.Checked == true)
            {
                if (tabControl1.SelectedTab.Text == "票单信息")
                {
                    // The grid and summary use no arguments, so they cover the same unfiltered
                    // scope as the count below.
                    dspiaodan = zhangmu.GetPiaodan_ZhangMu();
                    dgpiaodan.DataSource = dspiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.ZhangmuPiaodan_mingxi();
                    while (mingxi.Read())
                    {
                        lblpiaodan_yiwu.Text = mingxi["jianshu"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Counts every distinct piaodanhao in the whole table that has no
                    // tuikuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null", "t_quzou_yiwu");
                    lblpiaodan_piaodanshu.Text = ds.Tables[0].Rows.Count.ToString();

                    
                }
                else if (tabControl1.SelectedTab.Text == "现金消费")
                {
                        dsmoney = zhangmu.GetMoney_Zhangmu();
                        dgmoney.DataSource = dsmoney.Tables[0].DefaultView;
                
                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianmeiMoney_mingxi();
                    while (mingxi.Read())
                    {
                        lblmoneyyiwu.Text = mingxi["yiwushu"].ToString();
                        lblmoneymoney.Text = mingxi["qianshu"].ToString();
                        lblmoneybank.Text = mingxi["yinshu"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Exact match on the two payment labels, applied only to rows with no
                    // tuikuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and " 
                        +"(fukuan_type='现金付款' or fukuan_type='银联卡付款')","t_quzou_yiwu");
                    lblmoneypiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "后付票单")
                {
                    // The deferred-payment grid and summary come from the same zhangmu methods as
                    // in person mode, without the name argument.
                    dshoufu = zhangmu.GetHoufu_ZhangMu();
                    dghoufu.DataSource = dshoufu.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiHoufu_mingxi();
                    while (mingxi.Read())
                    {
                        lblhoufupiaodan.Text = mingxi["piaodanshu"].ToString();
                        lblhoufumoney.Text = mingxi["qian"].ToString();
                        lblhoufuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblhoufuyou.Text = mingxi["youhui"].ToString();
                        lblhoufuchuxu.Text = mingxi["chuxuka"].ToString();
                        lblhoufuyin.Text = mingxi["yinlianka"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "储值卡消费")
                {
                    dschuzhika = zhangmu.GetChuzhika_ZhangMu();
                    dgchuzhika.DataSource = dschuzhika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiChuzhika_mingxi();
                    while (mingxi.Read())
                    {
                        lblchuzhiyiwu.Text = mingxi["yiwu"].ToString();
                        lblchuzhimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Substring match on 储值卡 across all rows with no tuikuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and " 
                        + " fukuan_type like '%储值卡%'", "t_quzou_yiwu");
                    lblchuzhipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "优惠卡消费")
                {
                    dsyouhuika = zhangmu.GetYouhuika_ZhangMu();
                    dgyouhuika.DataSource = dsyouhuika.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiYouhuika_mingxi();
                    while (mingxi.Read())
                    {
                        lblyouhuiyiwu.Text = mingxi["yiwu"].ToString();
                        lblyouhuimoney.Text = mingxi["qian"].ToString();
                    }
                    mingxi.Close();


                    DataSet ds = new DataSet();

                    // Substring match on 优惠卡 across all rows with no tuikuan_type.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where tuikuan_type is null and " 
                        + " fukuan_type like '%优惠卡%'", "t_quzou_yiwu");
                    lblyouhuipiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "未付票单")
                {
                    dsweifukuan = zhangmu.GetWeifukuan_ZhangMu();
                    dgweifukuan.DataSource = dsweifukuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiWeifukuan_mingxi();
                    while (mingxi.Read())
                    {
                        lblweifuyiwu.Text = mingxi["yiwushu"].ToString();
                        lblweifumoney.Text = mingxi["weifumoney"].ToString();
                    }
                    mingxi.Close();

                    DataSet ds = new DataSet();

                    // Rows with no quyi_shijian whose fukuan_type contains 未付款, with no date or
                    // name limit.
                    ds = local_class.p_dataset("select distinct[piaodanhao] from t_quzou_yiwu where quyi_shijian is null " 
                        + " and fukuan_type like '%未付款%'", "t_quzou_yiwu");
                    lblweifupiaodan.Text = ds.Tables[0].Rows.Count.ToString(); 
                }

                else if (tabControl1.SelectedTab.Text == "办卡明细")
                {
                    // Card issue over all records, filling the same five labels as the other
                    // modes.
                    dsbanka = zhangmu.GetBanka_ZhangMu();
                    dgbanka.DataSource = dsbanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.Banka_mingxi();
                    while (mingxi.Read())
                    {
                        lblbanchu.Text = mingxi["chushu"].ToString();
                        lblbanchumoney.Text = mingxi["chumoney"].ToString();
                        lblbanyou.Text = mingxi["youshu"].ToString();
                        lblbanyoumoney.Text = mingxi["youmoney"].ToString();
                        lblzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "补卡明细")
                {
                    dsbuka = zhangmu.GetBuka_ZhangMu();
                    dgbuka.DataSource = dsbuka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiBuka_mingxi();
                    while (mingxi.Read())
                    {
                        lblbukamoney.Text = mingxi["bumoney"].ToString();
                        lblbukashu.Text = mingxi["bushu"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "蓄卡明细")
                {
                    // The top-up DataSet is again stored in dsxuhuiyuanka and shown in dgxuka.
                    dsxuhuiyuanka = zhangmu.GetXuka_ZhangMu();
                    dgxuka.DataSource = dsxuhuiyuanka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiXuka_mingxi();
                    while (mingxi.Read())
                    {
                        lblxuchushu.Text = mingxi["chushu"].ToString();
                        lblxuyoushu.Text = mingxi["youshu"].ToString();
                        lblxuyouyuan.Text = mingxi["youmoney"].ToString();
                        lblxuchuyuan.Text = mingxi["chumoney"].ToString();
                        lblxuzeng.Text = mingxi["zeng"].ToString();
                    }
                    mingxi.Close();
                }

                else if (tabControl1.SelectedTab.Text == "退款票单")
                {
                    // As in person mode, lbltuiyou is not updated here.
                    dstuikuanpiaodan = zhangmu.GetTuikuan_ZhangMu();
                    dgtuikuan.DataSource = dstuikuanpiaodan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiTuikuan_mingxi();
                    while (mingxi.Read())
                    {
                        lbltuimoney.Text = mingxi["tuimoney"].ToString();
                        lbltuichuzhi.Text = mingxi["chuxu"].ToString();
                    }
                    mingxi.Close();
                }
                else if (tabControl1.SelectedTab.Text == "洗衣券消费")
                {
                    // The voucher summary is read from the yiwushu and moneyshu columns.
                    dsxiyijuan = zhangmu.GetXiyijuan_ZhangMu();
                    dgxiyijuan.DataSource = dsxiyijuan.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiXiyijuan_mingxi();
                    while (mingxi.Read())
                    {
                        lblxiyijuanyiwu.Text = mingxi["yiwushu"].ToString();
                        lblxiyijuanmoney.Text = mingxi["moneyshu"].ToString();
                    }
                    mingxi.Close();
                }
                else if (tabControl1.SelectedTab.Text == "外店卡消费")
                {
                    // Even in totals mode, the external-card queries still receive F_main.luming
                    // as their only argument.
                    dswaidianka = zhangmu.GetWaidianka_ZhangMu(F_main.luming);
                    dgwai.DataSource = dswaidianka.Tables[0].DefaultView;

                    SqlDataReader mingxi = null;
                    mingxi = zhangmu.DianneiWaidianka_mingxi(F_main.luming);
                    while (mingxi.Read())
                    {
                        lblwaika.Text = mingxi["kashu"].ToString();
                        lblwaimoney.Text = mingxi["shoumoney"].ToString();
                    }
                    mingxi.Close();
                }
            }
                
        }
    }
}
