/*
 * Saves a laundry intake order. For each garment id it assigns a consecutive barcode and works out
 * a discounted price from the system-wide and card-type discount settings. It then inserts one row
 * into t_shouyi_kaidan and one into t_quzou_yiwu and marks the garment's hanger occupied, all in
 * one SqlTransaction on local_class.p_con. After the garments it advances the stored barcode start
 * value, writes the serial-number row, adds this order's amounts to the member's running totals,
 * writes a spending record and commits. Member data, discount settings and the credit-card billing
 * period are all read before p_con is opened. After commit it clears the temporary garment data,
 * updates the customer display, shows balances and a message and, for a card member, sends a
 * template message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
namespace launder.收衣管理
{
    public partial class F_ShowClother : System.Windows.Forms.Form
    {
        //订购操作数据库
        public void accesstosql()
        {
            // kanei_xiaofei, zengkuan_xiaofei, kazengkuan_xiaofei and realy_money become the
            // member's new running totals, written by the member update near the end;
            // xianjin_xiaofei is this order's cash amount, used for the spending record and the
            // customer display.
            double kanei_xiaofei, xianjin_xiaofei, zengkuan_xiaofei, kazengkuan_xiaofei, realy_money, kaneiyue_shuxin, zengkuanyue;
            // Counted before the transaction starts; the count decides later whether t_liushuihao
            // gets an insert (no row yet) or an update of its existing row.
            int liushuihao_count = local_class.p_dataIsNull("select * from t_liushuihao");
            // One barcode slot per garment id; sonid[j] is the barcode written with garment j in
            // both inserts.
            int son = ids.Count;
            long[] sonid = new long[son];
            if (local_class.p_dataIsNull("select tiaoma_chushizhi from t_tiaoma_chushizhi") != 0)
            {
                // The stored start value is parsed into the field tiaoxingmahao and numbers are
                // handed out consecutively: with start 1000 and three garments, sonid becomes
                // 1000, 1001, 1002 and the field ends at 1003.
                tiaoxingmahao = long.Parse(local_class.p_fieldvalue("select * from t_tiaoma_chushizhi", "t_tiaoma_chushizhi", "tiaoma_chushizhi").ToString());
                for (int i = 0; i < son; i++)
                {
                    // tiaomahao_shezhi is called with each number before that number is stored in
                    // sonid.
                    tiaomahao_shezhi(tiaoxingmahao);
                    sonid[i] = tiaoxingmahao;
                    tiaoxingmahao++;
                }
            }

            // The member's row is read by huiyuan_id and Rows[0] is used without a check, so the
            // member must already have a t_huiyuan_faka row.
            DataTable dtxiaofei = local_class.p_dataset("select * from t_huiyuan_faka where id=" + launder.launder_class.Member.huiyuan_id.ToString(), "t_huiyuan_faka").Tables[0];
            int xiaofeicishu=0;
            //判断消费次数
            if (string.IsNullOrEmpty(dtxiaofei.Rows[0]["xiaofeicishu"].ToString()))
                xiaofeicishu = 0;
            else
                int.TryParse(dtxiaofei.Rows[0]["xiaofeicishu"].ToString(), out xiaofeicishu);

            // The visit count rises by one unless the payment type contains the unpaid text, so an
            // unpaid order is not counted as a visit.
            if (fukuan_type.IndexOf("未付款") == -1)
                xiaofeicishu++;

            // Each total is the stored column plus this order's amount: stored xiaofeijine 500 and
            // money 80 give 580. Every column read here must parse as a number, or double.Parse
            // throws before anything is written.
            kanei_xiaofei =money+ double.Parse(dtxiaofei.Rows[0]["xiaofeijine"].ToString());                               //实际消费金额
            xianjin_xiaofei = money;                 //现金
            // Card cash used in this order (kaxianjin) accumulates into the kaneixiaofei total,
            // and card bonus used (kazengkuan) into zengkuanxiaofei.
            zengkuan_xiaofei = kaxianjin+double.Parse(dtxiaofei.Rows[0]["kaneixiaofei"].ToString());                                     //卡内消费
            kazengkuan_xiaofei = kazengkuan+double.Parse(dtxiaofei.Rows[0]["zengkuanxiaofei"].ToString());                                      //卡增款使用
            kaneiyue_shuxin = double.Parse(dtxiaofei.Rows[0]["kaneiyue"].ToString());                        //卡内余额
            zengkuanyue = double.Parse(dtxiaofei.Rows[0]["f_zengkuan"].ToString());//赠款余额

            // The cash total adds kafujiaxianjin, not money, to the stored xianjinxiaofei.
            realy_money = kafujiaxianjin+double.Parse(dtxiaofei.Rows[0]["xianjinxiaofei"].ToString());

            string zhangdan_qishell = "";
            //信用卡时设置
            if ((kazhong == "信用卡"))
            {
                //数据库中取得日
                zhangdan_qishell = dtxiaofei.Rows[0]["xin_zhangdan_date"].ToString();
                // For a credit card, the stored billing day is joined with the current year and
                // month into a date string; billing day 15 gives the 15th of the current month.
                string zhangdan_qishells = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + zhangdan_qishell;
                DateTime zhangdanqi;
                // If the string is not a valid date, such as day 31 in a 30-day month or an empty
                // day, the period start falls back to the last day of the current month.
                if (!System.DateTime.TryParse(zhangdan_qishells, out zhangdanqi))
                {
                    zhangdan_qishells = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-"
                        + System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
                }
                DateTime zhangdanqi1 = Convert.ToDateTime(zhangdan_qishells);
                // The period ends one month after its start, on the next month's billing day.
                zhangdanqi1 = zhangdanqi1.AddMonths(1);
                string zhangdanqi2 = zhangdanqi1.ToString();//账单截止日为下个月账单起始日
                // If now lies after this month's start and before the next one, the period number
                // is the current month, otherwise the previous month. With billing day 15, an
                // order on the 20th counts for this month and one on the 10th for the month
                // before.
                if (DateTime.Now > Convert.ToDateTime(zhangdan_qishells) && DateTime.Now < Convert.ToDateTime(zhangdanqi2))//判断当前时间是否在账单起止时间之间
                {
                    zhangdan_qishell = DateTime.Now.AddMonths(0).Month.ToString();
                }
                else//取前一个月
                {
                    // AddMonths(-1) wraps across the year, so an order in January before the
                    // billing day gets period 12.
                    zhangdan_qishell = DateTime.Now.AddMonths(-1).Month.ToString();
                }

                // zhangdan_qishu holds a month number 1 to 12 for a credit card and 0 for any
                // other card type; it is stored only in t_quzou_yiwu as zhangdanqishu.
                zhangdan_qishu = int.Parse(zhangdan_qishell);
            }
            else//非信用卡消费，默认设置为0
            {
                zhangdan_qishu = 0;
            }

            // An empty issuing-store label is filled with the current branch name.
            if (lblfakadian.Text == "")
            {
                lblfakadian.Text = F_main.fendian_name;
            }

            //系统打折设置
            double xiyi_dazhelv = 100d, ranse_dazhelv = 100d, zhibu_dazhelv = 100d, piyi_dazhelv = 100d;
            // Rates are percentages, so 100 means full price. Each xt_ flag is 1 when that service
            // falls under the system discount. These defaults stay in force when t_xitong_dazhe
            // has no row.
            int xt_xiyi = 1, xt_changguixi = 1, xt_shuixi = 1, xt_dantang = 1, xt_ganxi = 1, xt_ranse = 1, xt_zhibu = 1, xt_piyi = 1;
            int xt_qingxi = 1, xt_shangguang = 1, xt_baoyang = 1, xt_jinkoujiang = 1, xt_guochanjiang = 1;
            // Holds a row count as text; "0" means no system-discount row has a date range
            // covering today.
            string dazhe_youxiao = "0";
            int dazhe_qixian = 0;
            // When true, the system discount is members-only, and a customer with no card type
            // pays the original total (see the first pricing check in the loop).
            bool huiyuan_zhuanxiang = false;
            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
            {
                // Counts the rows whose startdate to enddate range includes today's date and keeps
                // the count as a string for the comparison with "0" further down.
                dazhe_youxiao = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date.ToString() + "' and enddate>='" + DateTime.Now.Date.ToString() + "'").ToString();
                // Every row of the reader is read into the same locals, so with several setting
                // rows the last one returned wins.
                SqlDataReader xt_reader = launder.launder_class.Member.GetXTZKInform();
                while (xt_reader.Read())
                {
                    // dazhe_fanwei is a class field that chooses the pricing branch in the garment
                    // loop: 3, 2, 1, 0 or any other value.
                    dazhe_fanwei = int.Parse(xt_reader["dazhe_fanwei"].ToString());
                    xt_xiyi = Convert.ToInt32(xt_reader["xiyi"].ToString());
                    xt_piyi = Convert.ToInt32(xt_reader["piyi"].ToString());
                    xt_zhibu = Convert.ToInt32(xt_reader["zhibu"].ToString());
                    xt_ranse = Convert.ToInt32(xt_reader["ranse"].ToString());
                    xt_changguixi = Convert.ToInt32(xt_reader["changguixi"].ToString());
                    xt_dantang = Convert.ToInt32(xt_reader["dantang"].ToString());
                    xt_shuixi = Convert.ToInt32(xt_reader["shuixi"].ToString());
                    xt_ganxi = Convert.ToInt32(xt_reader["ganxi"].ToString());
                    xt_qingxi = Convert.ToInt32(xt_reader["qingxi"].ToString());
                    xt_shangguang = Convert.ToInt32(xt_reader["shangguang"].ToString());
                    xt_baoyang = Convert.ToInt32(xt_reader["baoyang"].ToString());
                    xt_jinkoujiang = Convert.ToInt32(xt_reader["jinkoujiang"].ToString());
                    xt_guochanjiang = Convert.ToInt32(xt_reader["guochanjiang"].ToString());
                    xiyi_dazhelv = double.Parse(xt_reader["xiyi_dazhelv"].ToString());
                    ranse_dazhelv = double.Parse(xt_reader["ranse_dazhelv"].ToString());
                    zhibu_dazhelv = double.Parse(xt_reader["zhibu_dazhelv"].ToString());
                    piyi_dazhelv = double.Parse(xt_reader["piyi_dazhelv"].ToString());
                    // A deadline of 1 makes the system discount lapse on days outside its date
                    // range (see xitong_guoqi).
                    dazhe_qixian = int.Parse(xt_reader["deadline"].ToString());
                    huiyuan_zhuanxiang = Convert.ToBoolean(xt_reader["is_member_zx"].ToString());
                }
                xt_reader.Close();
            }

            //卡种打折设置
            double ka_dazhelv = 100d, ka_xiyi_zhelv = 100d, ka_ranse_zhelv = 100d, ka_zhibu_zhelv = 100d, ka_piyi_zhelv = 100d;
            // Card-type defaults are 100 percent with every service enabled; they stay that way
            // when no t_kazhong_leixing row matches ka_name.
            bool ka_xiyi = true, ka_changguixi = true, ka_shuixi = true, ka_dantang = true, ka_ganxi = true, ka_ranse = true, ka_zhibu = true;
            bool ka_piyi = true, ka_qingxi = true, ka_shangguang = true, ka_baoyang = true, ka_jinkoujiang = true, ka_guochanjiang = true;
            // Single quotes in ka_name are doubled inside the literal, and a null ka_name is
            // treated as empty.
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + (ka_name ?? "").Replace("'", "''") + "'") != 0)
            {
                // As with the system reader, the last matching row's values are the ones kept.
                SqlDataReader ka_reader = launder.launder_class.Member.GetCardInform(ka_name);
                while (ka_reader.Read())
                {
                    // An empty minimum-balance value is taken as 0.
                    if (string.IsNullOrEmpty(ka_reader["ka_zhiliujin"].ToString()))
                        ka_zhiliujin = 0d;
                    else
                        ka_zhiliujin = double.Parse(ka_reader["ka_zhiliujin"].ToString());
                    // ka_dazelv is the card's overall rate; the four group rates xiyi, ranse,
                    // zhibu and piyi follow below.
                    ka_dazhelv = double.Parse(ka_reader["ka_dazelv"].ToString());
                    ka_xiyi = Convert.ToBoolean(ka_reader["xiyi"].ToString());
                    ka_piyi = Convert.ToBoolean(ka_reader["piyi"].ToString());
                    ka_zhibu = Convert.ToBoolean(ka_reader["zhibu"].ToString());
                    ka_ranse = Convert.ToBoolean(ka_reader["ranse"].ToString());
                    ka_changguixi = Convert.ToBoolean(ka_reader["changguixi"].ToString());
                    ka_dantang = Convert.ToBoolean(ka_reader["dantang"].ToString());
                    ka_shuixi = Convert.ToBoolean(ka_reader["shuixi"].ToString());
                    ka_ganxi = Convert.ToBoolean(ka_reader["ganxi"].ToString());
                    ka_qingxi = Convert.ToBoolean(ka_reader["qingxi"].ToString());
                    ka_shangguang = Convert.ToBoolean(ka_reader["shangguang"].ToString());
                    ka_baoyang = Convert.ToBoolean(ka_reader["baoyang"].ToString());
                    ka_jinkoujiang = Convert.ToBoolean(ka_reader["jinkoujiang"].ToString());
                    ka_guochanjiang = Convert.ToBoolean(ka_reader["guochanjiang"].ToString());
                    ka_xiyi_zhelv = double.Parse(ka_reader["xiyi_zhelv"].ToString());
                    ka_ranse_zhelv = double.Parse(ka_reader["ranse_zhelv"].ToString());
                    ka_zhibu_zhelv = double.Parse(ka_reader["zhibu_zhelv"].ToString());
                    ka_piyi_zhelv = double.Parse(ka_reader["piyi_zhelv"].ToString());
                    // zeng_limit and is_zk_dazhe are class fields that are set here and not read
                    // again in this method.
                    zeng_limit = ka_reader["zeng_limit"].ToString();
                    is_zk_dazhe = Convert.ToBoolean(ka_reader["is_Grant_drape"].ToString());
                }
                ka_reader.Close();
            }

            //按折扣率计算单项价格
            Func<string, bool, double, double> suan_zhekou = (jia, dazhe, zhelv) => dazhe ? double.Parse(jia) * zhelv * 0.01 : double.Parse(jia);
            //按卡种计算单项价格
            Func<bool, double, string, double> suan_kazhekou = (kaiqi, zhelv, jia) => kazhong == "优惠卡"
                ? launder.launder_class.CardXiaofei.youhuika_type(txtCard.Text.Trim(), kaiqi, zhelv, double.Parse(jia))
                : launder.launder_class.CardXiaofei.chuzhika_type(txtCard.Text.Trim(), kaiqi, zhelv, double.Parse(jia));

            // The shared connection is opened outside the try, and the finally block closes it on
            // any exit from the try.
            local_class.p_con.Open();
            try
            {
            // All seven commands are created on this one transaction, so every row of the order
            // takes effect together at Commit.
            SqlTransaction tran = local_class.p_con.BeginTransaction();
            SqlCommand cmd_kaidan = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_liushuihao = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_huiyuan = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_tiaoma = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_jilu = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_quzou = new SqlCommand("", local_class.p_con, tran);
            SqlCommand cmd_yijiahao = new SqlCommand("", local_class.p_con, tran);

            Dictionary<string, object> canshu = new Dictionary<string, object>();
            // Copies the current dictionary into a command as parameters. Old ones are cleared
            // first so that reusing a command for the next garment does not add the same names
            // again, and null values are sent as empty strings.
            Action<SqlCommand> tianchong_canshu = cmd =>
            {
                cmd.Parameters.Clear();
                foreach (KeyValuePair<string, object> kv in canshu)
                    cmd.Parameters.AddWithValue(kv.Key, kv.Value ?? "");
            };

            // With no garments, no garment rows are written and the barcode start value is left as
            // it was. The serial number, member totals and spending record are still written and
            // committed.
            if (son != 0)
            {
                string quyi_riqi = dateTimePicker1.Value.ToShortDateString();
                // yiwujianshu, a class field, takes the piece total from the form label and is
                // stored in the spending record.
                yiwujianshu = int.Parse(lbltotleNum.Text.Trim().ToString());
                string yw_hao = "", yw_dalei = "", yw_name = "", yw_server = "", yw_jiaji = "";
                string yw_danjia = "0", yw_jianshu = "0", yw_baozhi = "0", yw_dazhe = "0", yuan_zongjia = "0";
                string yuan_xiyi = "0", yuan_piyi = "0", yuan_zhibu = "0", yuan_ranse = "0";
                string jg_changguixi = "0", jg_ganxi = "0", jg_shuixi = "0", jg_dantang = "0", jg_qingxi = "0", jg_gaobaoyang = "0";
                string jg_shangguang = "0", jg_guochanjiang = "0", jg_jinkoujiang = "0", jg_ranse = "0", jg_zhibu = "0";
                string quyu_mingcheng = "", yijia_hao = "";

                // The system discount counts as lapsed only when its deadline flag is 1 and no row
                // covers today; otherwise each group's xt_ flag alone decides whether the group is
                // discounted.
                bool xitong_guoqi = dazhe_qixian == 1 && dazhe_youxiao == "0";//系统折扣不在有效期内
                bool xiyi_dazhe = xt_xiyi == 1 && !xitong_guoqi;
                bool zhibu_dazhe = xt_zhibu == 1 && !xitong_guoqi;
                bool ranse_dazhe = xt_ranse == 1 && !xitong_guoqi;
                bool piyi_dazhe = xt_piyi == 1 && !xitong_guoqi;

                for (int j = 0; j < ids.Count; j++)
                {
                    XianZhiFukuan_Clear();
                    string yw_id = ids[j].ToString();
                    // Each garment row stores the whole order's receivable from lblYingshou; the
                    // garment's own price goes into zhehou_danjia and danjian_shishou_jine.
                    string yingshou_jine = lblYingshou.Text;
                    // Each value is fetched for this garment id through fieldvalues, passing the
                    // variable's current value as the third argument.
                    yw_hao = fieldvalues(yw_id, "yiwuhao", yw_hao);
                    yw_dalei = fieldvalues(yw_id, "yiwu_dalei", yw_dalei);
                    // The class field zhekou_dalei holds this garment's category while its price
                    // is worked out.
                    zhekou_dalei = yw_dalei;
                    yw_name = fieldvalues(yw_id, "yiwu_name", yw_name);
                    string yw_pinpai = fieldvalues(yw_id, "yiwu_pinpai", "");
                    yw_server = fieldvalues(yw_id, "server_type", yw_server);
                    string yw_color = fieldvalues(yw_id, "yiwu_color", "");
                    string yw_wangge = fieldvalues(yw_id, "yiwu_wangge", "");
                    string yw_zhuangtai = fieldvalues(yw_id, "yiwu_zhuangtai", "");
                    yw_jiaji = fieldvalues(yw_id, "jiaji_shijian", yw_jiaji);
                    yw_baozhi = fieldvalues(yw_id, "baozhi_jine", yw_baozhi);
                    yw_danjia = fieldvalues(yw_id, "yiwu_danjia", yw_danjia);
                    yw_jianshu = fieldvalues(yw_id, "jianshu", yw_jianshu);
                    yw_dazhe = fieldvalues(yw_id, "dazhe", yw_dazhe);
                    jg_changguixi = fieldvalues(yw_id, "changguixi", jg_changguixi);
                    jg_ganxi = fieldvalues(yw_id, "ganxi", jg_ganxi);
                    jg_shuixi = fieldvalues(yw_id, "shuixi", jg_shuixi);
                    jg_dantang = fieldvalues(yw_id, "dantang", jg_dantang);
                    jg_qingxi = fieldvalues(yw_id, "qingxi", jg_qingxi);
                    jg_gaobaoyang = fieldvalues(yw_id, "gaobaoyang", jg_gaobaoyang);
                    jg_ranse = fieldvalues(yw_id, "ranse_price", jg_ranse);
                    jg_zhibu = fieldvalues(yw_id, "zhibu_price", jg_zhibu);
                    jg_jinkoujiang = fieldvalues(yw_id, "jinkoujiang", jg_jinkoujiang);
                    jg_guochanjiang = fieldvalues(yw_id, "guochanjiang", jg_guochanjiang);
                    jg_shangguang = fieldvalues(yw_id, "shangguang", jg_shangguang);
                    //未打折的各项价格
                    string yj_changguixi = fieldvalues(yw_id, "changguixi", jg_changguixi);
                    string yj_ganxi = fieldvalues(yw_id, "ganxi", jg_ganxi);
                    string yj_shuixi = fieldvalues(yw_id, "shuixi", jg_shuixi);
                    string yj_dantang = fieldvalues(yw_id, "dantang", jg_dantang);
                    string yj_qingxi = fieldvalues(yw_id, "qingxi", jg_qingxi);
                    string yj_gaobaoyang = fieldvalues(yw_id, "gaobaoyang", jg_gaobaoyang);
                    string yj_ranse = fieldvalues(yw_id, "ranse_price", jg_ranse);
                    string yj_zhibu = fieldvalues(yw_id, "zhibu_price", jg_zhibu);
                    string yj_jinkoujiang = fieldvalues(yw_id, "jinkoujiang", jg_jinkoujiang);
                    string yj_guochanjiang = fieldvalues(yw_id, "guochanjiang", jg_guochanjiang);
                    string yj_shangguang = fieldvalues(yw_id, "shangguang", jg_shangguang);
                    yuan_xiyi = fieldvalues(yw_id, "xiyi_yuanprice", yuan_xiyi);
                    yuan_piyi = fieldvalues(yw_id, "piyi_yuanprice", yuan_piyi);
                    yuan_zhibu = fieldvalues(yw_id, "zhibu_yuanprice", yuan_zhibu);
                    yuan_ranse = fieldvalues(yw_id, "ranse_yuanprice", yuan_ranse);
                    yuan_zongjia = fieldvalues(yw_id, "yuanPrice", yuan_zongjia);
                    // Each garment's own area and hanger are read, so a garment left without one
                    // does not take the previous garment's hanger.
                    quyu_mingcheng = fieldvalues(yw_id, "quyu_mingcheng", "");
                    yijia_hao = fieldvalues(yw_id, "yijia_hao", "");
                    if (yijia_hao == "") yijia_hao = "0";
                    // tejia is the part of the original total outside the xiyi, piyi, zhibu and
                    // ranse original prices; every discount branch adds it back at full price. For
                    // example, yuanPrice 100 with those four at 60, 0, 10 and 20 gives 10.
                    string tejia = Convert.ToString(double.Parse(yuan_zongjia) - double.Parse(yuan_xiyi) - double.Parse(yuan_piyi) - double.Parse(yuan_zhibu) - double.Parse(yuan_ranse));

                    string zhehou_jia;
                    // A garment not flagged for discount (dazhe other than "1") keeps its original
                    // total. So does any garment when the system discount is members-only and no
                    // card type is set.
                    if (yw_dazhe != "1" || (kazhong == "" && huiyuan_zhuanxiang))
                    {
                        zhehou_jia = yuan_zongjia;
                    }
                    else if (dazhe_fanwei == 3 || (dazhe_fanwei == 2 && kazhong == ""))
                    {
                        //按系统折扣率计算
                        double xitong_jia = double.Parse(tejia);
                        // Scope 3, or scope 2 without a card, applies only the system discount.
                        // Each service is discounted when its group is active and its own xt_ flag
                        // is 1; zhibu and ranse depend on their group alone. For example,
                        // changguixi 40 at xiyi rate 80 adds 32, and tejia is added undiscounted.
                        xitong_jia += suan_zhekou(jg_changguixi, xiyi_dazhe && xt_changguixi == 1, xiyi_dazhelv)
                            + suan_zhekou(jg_ganxi, xiyi_dazhe && xt_ganxi == 1, xiyi_dazhelv)
                            + suan_zhekou(jg_shuixi, xiyi_dazhe && xt_shuixi == 1, xiyi_dazhelv)
                            + suan_zhekou(jg_dantang, xiyi_dazhe && xt_dantang == 1, xiyi_dazhelv);
                        xitong_jia += suan_zhekou(jg_zhibu, zhibu_dazhe, zhibu_dazhelv);
                        xitong_jia += suan_zhekou(jg_ranse, ranse_dazhe, ranse_dazhelv);
                        xitong_jia += suan_zhekou(jg_qingxi, piyi_dazhe && xt_qingxi == 1, piyi_dazhelv)
                            + suan_zhekou(jg_gaobaoyang, piyi_dazhe && xt_baoyang == 1, piyi_dazhelv)
                            + suan_zhekou(jg_guochanjiang, piyi_dazhe && xt_guochanjiang == 1, piyi_dazhelv)
                            + suan_zhekou(jg_jinkoujiang, piyi_dazhe && xt_jinkoujiang == 1, piyi_dazhelv)
                            + suan_zhekou(jg_shangguang, piyi_dazhe && xt_shangguang == 1, piyi_dazhelv);
                        zhehou_jia = xitong_jia.ToString();
                    }
                    else if (dazhe_fanwei == 2 || dazhe_fanwei == 1)
                    {
                        // Scope 1 first replaces the jg_ prices with system-discounted values, so
                        // the card calculation then works on prices already reduced. Scope 2 with
                        // a card skips this and passes the undiscounted jg_ prices.
                        if (dazhe_fanwei == 1)
                        {
                            //先按系统折扣率折算各项价格
                            if (xiyi_dazhe)
                            {
                                if (xt_changguixi == 1) jg_changguixi = suan_zhekou(jg_changguixi, true, xiyi_dazhelv).ToString();
                                if (xt_ganxi == 1) jg_ganxi = suan_zhekou(jg_ganxi, true, xiyi_dazhelv).ToString();
                                if (xt_shuixi == 1) jg_shuixi = suan_zhekou(jg_shuixi, true, xiyi_dazhelv).ToString();
                                if (xt_dantang == 1) jg_dantang = suan_zhekou(jg_dantang, true, xiyi_dazhelv).ToString();
                            }
                            if (zhibu_dazhe) jg_zhibu = suan_zhekou(jg_zhibu, true, zhibu_dazhelv).ToString();
                            if (ranse_dazhe) jg_ranse = suan_zhekou(jg_ranse, true, ranse_dazhelv).ToString();
                            if (piyi_dazhe)
                            {
                                if (xt_qingxi == 1) jg_qingxi = suan_zhekou(jg_qingxi, true, piyi_dazhelv).ToString();
                                if (xt_baoyang == 1) jg_gaobaoyang = suan_zhekou(jg_gaobaoyang, true, piyi_dazhelv).ToString();
                                if (xt_guochanjiang == 1) jg_guochanjiang = suan_zhekou(jg_guochanjiang, true, piyi_dazhelv).ToString();
                                if (xt_jinkoujiang == 1) jg_jinkoujiang = suan_zhekou(jg_jinkoujiang, true, piyi_dazhelv).ToString();
                                if (xt_shangguang == 1) jg_shangguang = suan_zhekou(jg_shangguang, true, piyi_dazhelv).ToString();
                            }
                        }
                        // Scope 2 without a card was handled by the branch above, so the no-card
                        // path here is reached only in scope 1.
                        if (kazhong != "")
                        {
                            if (kazhong == "优惠卡")
                            {
                                // For a discount card, youhuika prices the garment from the card
                                // number, ka_name, the remaining-balance label, the eleven service
                                // prices, tejia, the thirteen card service flags and the five card
                                // rates.
                                zhehou_jia = launder.launder_class.CardXiaofei.youhuika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(),
                                    double.Parse(jg_changguixi), double.Parse(jg_ganxi), double.Parse(jg_shuixi), double.Parse(jg_dantang),
                                    double.Parse(jg_ranse), double.Parse(jg_zhibu), double.Parse(jg_qingxi), double.Parse(jg_gaobaoyang),
                                    double.Parse(jg_shangguang), double.Parse(jg_guochanjiang), double.Parse(jg_jinkoujiang), double.Parse(tejia),
                                    ka_xiyi, ka_changguixi, ka_shuixi, ka_dantang, ka_ganxi, ka_ranse, ka_zhibu, ka_piyi, ka_qingxi, ka_shangguang,
                                    ka_baoyang, ka_jinkoujiang, ka_guochanjiang, ka_dazhelv, ka_xiyi_zhelv, ka_ranse_zhelv, ka_zhibu_zhelv, ka_piyi_zhelv).ToString();
                            }
                            else
                            {
                                // Any other card type goes through chuzhika with the same
                                // arguments.
                                string chuzhi_jia = launder.launder_class.CardXiaofei.chuzhika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(),
                                    double.Parse(jg_changguixi), double.Parse(jg_ganxi), double.Parse(jg_shuixi), double.Parse(jg_dantang),
                                    double.Parse(jg_ranse), double.Parse(jg_zhibu), double.Parse(jg_qingxi), double.Parse(jg_gaobaoyang),
                                    double.Parse(jg_shangguang), double.Parse(jg_guochanjiang), double.Parse(jg_jinkoujiang), double.Parse(tejia),
                                    ka_xiyi, ka_changguixi, ka_shuixi, ka_dantang, ka_ganxi, ka_ranse, ka_zhibu, ka_piyi, ka_qingxi, ka_shangguang,
                                    ka_baoyang, ka_jinkoujiang, ka_guochanjiang, ka_dazhelv, ka_xiyi_zhelv, ka_ranse_zhelv, ka_zhibu_zhelv, ka_piyi_zhelv).ToString();
                                // A result of "-1" abandons the whole order. Rows already inserted
                                // for earlier garments are rolled back, and the method returns
                                // before the barcode, serial, member and record writes and before
                                // every post-commit step.
                                if (chuzhi_jia == "-1")
                                {
                                    tran.Rollback();
                                    local_class.p_con.Close();
                                    return;
                                }
                                zhehou_jia = chuzhi_jia;
                            }
                        }
                        else
                        {
                            // Without a card, scope 1 is the sum of the system-discounted
                            // prices plus tejia.
                            zhehou_jia = (double.Parse(jg_changguixi) + double.Parse(jg_ganxi) + double.Parse(jg_shuixi) + double.Parse(jg_dantang)
                                + double.Parse(jg_ranse) + double.Parse(jg_zhibu) + double.Parse(jg_qingxi) + double.Parse(jg_gaobaoyang)
                                + double.Parse(jg_shangguang) + double.Parse(jg_guochanjiang) + double.Parse(jg_jinkoujiang) + double.Parse(tejia)).ToString();
                        }
                    }
                    else if (dazhe_fanwei == 0)
                    {
                        //取系统折扣与卡折扣中较低者
                        double xiyi_jia = 0d, zhibu_jia = 0d, ranse_jia = 0d, piyi_jia = 0d;
                        // Scope 0 chooses, for each group, the lower of the system and card rates.
                        // When the system covers the xiyi group, a lapsed system rate counts as
                        // 100. A card rate below it prices the four services through the card;
                        // otherwise the system rate applies per service flag. For example, system
                        // 90 against card 80 picks the card.
                        if (xt_xiyi == 1)
                        {
                            if (xitong_guoqi) xiyi_dazhelv = 100d;
                            if (ka_xiyi_zhelv < xiyi_dazhelv)
                                xiyi_jia = suan_kazhekou(ka_changguixi, ka_xiyi_zhelv, jg_changguixi) + suan_kazhekou(ka_shuixi, ka_xiyi_zhelv, jg_shuixi)
                                    + suan_kazhekou(ka_ganxi, ka_xiyi_zhelv, jg_ganxi) + suan_kazhekou(ka_dantang, ka_xiyi_zhelv, jg_dantang);
                            else
                                xiyi_jia = suan_zhekou(jg_changguixi, xt_changguixi == 1, xiyi_dazhelv) + suan_zhekou(jg_ganxi, xt_ganxi == 1, xiyi_dazhelv)
                                    + suan_zhekou(jg_shuixi, xt_shuixi == 1, xiyi_dazhelv) + suan_zhekou(jg_dantang, xt_dantang == 1, xiyi_dazhelv);
                        }
                        else if (kazhong != "")
                        {
                            // When the system does not cover the group, a card prices it at its
                            // own rate; with no card the plain prices are summed.
                            xiyi_jia = suan_kazhekou(ka_changguixi, ka_xiyi_zhelv, jg_changguixi) + suan_kazhekou(ka_shuixi, ka_xiyi_zhelv, jg_shuixi)
                                + suan_kazhekou(ka_ganxi, ka_xiyi_zhelv, jg_ganxi) + suan_kazhekou(ka_dantang, ka_xiyi_zhelv, jg_dantang);
                        }
                        else
                        {
                            xiyi_jia = double.Parse(jg_changguixi) + double.Parse(jg_shuixi) + double.Parse(jg_ganxi) + double.Parse(jg_dantang);
                        }

                        // The zhibu group follows the same choice for its single price, but
                        // applies the system rate directly instead of through suan_zhekou.
                        if (xt_zhibu == 1)
                        {
                            if (xitong_guoqi) zhibu_dazhelv = 100d;
                            if (ka_zhibu_zhelv < zhibu_dazhelv)
                            {
                                if (kazhong != "")
                                    zhibu_jia = suan_kazhekou(ka_zhibu, ka_zhibu_zhelv, jg_zhibu);
                            }
                            else
                                zhibu_jia = double.Parse(jg_zhibu) * zhibu_dazhelv * 0.01;
                        }
                        else if (kazhong != "")
                        {
                            zhibu_jia = suan_kazhekou(ka_zhibu, ka_zhibu_zhelv, jg_zhibu);
                        }
                        else
                        {
                            zhibu_jia = double.Parse(jg_zhibu);
                        }

                        // The piyi group prices qingxi, shangguang, guochanjiang, jinkoujiang and
                        // gaobaoyang together at the piyi rate, choosing between system and card
                        // in the same way.
                        if (xt_piyi == 1)
                        {
                            if (xitong_guoqi) piyi_dazhelv = 100d;
                            if (ka_piyi_zhelv < piyi_dazhelv)
                            {
                                if (kazhong != "")
                                    piyi_jia = suan_kazhekou(ka_qingxi, ka_piyi_zhelv, jg_qingxi) + suan_kazhekou(ka_shangguang, ka_piyi_zhelv, jg_shangguang)
                                        + suan_kazhekou(ka_guochanjiang, ka_piyi_zhelv, jg_guochanjiang) + suan_kazhekou(ka_jinkoujiang, ka_piyi_zhelv, jg_jinkoujiang)
                                        + suan_kazhekou(ka_baoyang, ka_piyi_zhelv, jg_gaobaoyang);
                            }
                            else
                                piyi_jia = suan_zhekou(jg_qingxi, xt_qingxi == 1, piyi_dazhelv) + suan_zhekou(jg_gaobaoyang, xt_baoyang == 1, piyi_dazhelv)
                                    + suan_zhekou(jg_guochanjiang, xt_guochanjiang == 1, piyi_dazhelv) + suan_zhekou(jg_jinkoujiang, xt_jinkoujiang == 1, piyi_dazhelv)
                                    + suan_zhekou(jg_shangguang, xt_shangguang == 1, piyi_dazhelv);
                        }
                        else if (kazhong != "")
                        {
                            piyi_jia = suan_kazhekou(ka_qingxi, ka_piyi_zhelv, jg_qingxi) + suan_kazhekou(ka_shangguang, ka_piyi_zhelv, jg_shangguang)
                                + suan_kazhekou(ka_guochanjiang, ka_piyi_zhelv, jg_guochanjiang) + suan_kazhekou(ka_jinkoujiang, ka_piyi_zhelv, jg_jinkoujiang)
                                + suan_kazhekou(ka_baoyang, ka_piyi_zhelv, jg_gaobaoyang);
                        }
                        else
                        {
                            piyi_jia = double.Parse(jg_qingxi) + double.Parse(jg_shangguang) + double.Parse(jg_jinkoujiang) + double.Parse(jg_guochanjiang) + double.Parse(jg_gaobaoyang);
                        }

                        // The ranse group repeats the zhibu pattern with the ranse rates.
                        if (xt_ranse == 1)
                        {
                            if (xitong_guoqi) ranse_dazhelv = 100d;
                            if (ka_ranse_zhelv < ranse_dazhelv)
                            {
                                if (kazhong != "")
                                    ranse_jia = suan_kazhekou(ka_ranse, ka_ranse_zhelv, jg_ranse);
                            }
                            else
                                ranse_jia = double.Parse(jg_ranse) * ranse_dazhelv * 0.01;
                        }
                        else if (kazhong != "")
                        {
                            ranse_jia = suan_kazhekou(ka_ranse, ka_ranse_zhelv, jg_ranse);
                        }
                        else
                        {
                            ranse_jia = double.Parse(jg_ranse);
                        }

                        // The scope-0 price is the four group prices plus tejia.
                        zhehou_jia = (xiyi_jia + zhibu_jia + ranse_jia + piyi_jia + double.Parse(tejia)).ToString();
                    }
                    else
                    {
                        // Any other scope value leaves the original total.
                        zhehou_jia = yuan_zongjia;
                    }

                    // yuan_fujia is the unit price minus the eleven undiscounted service prices,
                    // that is, the extra charge outside the services. A unit price of 50 with
                    // changguixi 30 and ranse 10 gives 10.
                    double yuan_fujia = double.Parse(yw_danjia) - double.Parse(yj_ganxi) - double.Parse(yj_shuixi) - double.Parse(yj_changguixi) - double.Parse(yj_dantang)
                        - double.Parse(yj_qingxi) - double.Parse(yj_gaobaoyang) - double.Parse(yj_shangguang) - double.Parse(yj_guochanjiang)
                        - double.Parse(yj_jinkoujiang) - double.Parse(yj_ranse) - double.Parse(yj_zhibu);
                    // The extra charge is added back, with two decimals, only when a discount
                    // branch produced a price string different from the original total; the
                    // original total is kept as it is.
                    if (zhehou_jia != yuan_zongjia)
                    {
                        zhehou_jia = (double.Parse(zhehou_jia) + yuan_fujia).ToString("0.00");
                    }
                    // Called with the final price before the inserts, whose zhehou_xiyiprice to
                    // zhehou_tejiaprice parameters read class fields that this method does not
                    // assign.
                    Set_zhehou_dalei_price(double.Parse(zhehou_jia));
                    string yw_fujian = fieldvalues(yw_id, "yiwu_fujian", "");
                    // The pickup date from the picker is joined with the time text from cbb_late.
                    string quyi_date = quyi_riqi + " " + cbb_late.Text.Trim();
                    string shouyi_date = DateTime.Now.ToString();
                    // Points are worked out only for a card customer on an order that is not
                    // unpaid. The jifen, jifen_type and dange_jifen parameters below read the
                    // Huiyuan_Cent fields after this call.
                    if (kazhong != "" && fukuan_type.IndexOf("未付款") == -1)
                    {
                        jifen_sheze(kazhong, yingshou_jine, zhehou_jia, launder.launder_class.Member.huiyuan_id.ToString());
                    }
                    string guayi_fangshi;
                    string xiyi_zhuangtai = "未送洗";
                    // A garment whose area or hanger equals "0" (an empty hanger was turned into
                    // "0" above) is hung manually and marked not yet sent; one with both set is
                    // hung automatically and marked washed.
                    if (quyu_mingcheng == "0" || yijia_hao == "0")
                    {
                        guayi_fangshi = "手动上挂";
                    }
                    else
                    {
                        guayi_fangshi = "自动上挂";
                        xiyi_zhuangtai = "已洗完";
                    }
                    // When the amount paid exceeds the receivable, the receivable stored on the
                    // garment rows is raised to the paid amount: money 120 against a receivable of
                    // 100 stores 120.00.
                    if (money - double.Parse(yingshou_jine.Trim()) > 0d)
                    {
                        yingshou_jine = money.ToString("F2");
                    }

                    // The dictionary is refilled for each garment with the parameters of both
                    // inserts and the hanger update. Each statement uses only the names it
                    // references; @zhangdanqishu and the @jifen entries appear only in the
                    // t_quzou_yiwu insert.
                    canshu.Clear();
                    canshu["@piaodanhao"] = F_shouyi_yiwuxinxi.p_piaodanhao;
                    canshu["@huiyuan_id"] = launder.launder_class.Member.huiyuan_id;
                    canshu["@yiwuhao"] = yw_hao;
                    canshu["@yiwu_dalei"] = yw_dalei;
                    canshu["@yiwu_name"] = yw_name;
                    canshu["@yiwu_pinpai"] = yw_pinpai;
                    canshu["@yiwu_color"] = yw_color;
                    canshu["@yiwu_wangge"] = yw_wangge;
                    canshu["@yiwu_zhuangtai"] = yw_zhuangtai;
                    canshu["@server_type"] = yw_server;
                    canshu["@yiwu_danjia"] = double.Parse(yw_danjia);
                    canshu["@shouyi_date"] = shouyi_date;
                    canshu["@quyi_date"] = quyi_date;
                    canshu["@yingshou_jine"] = double.Parse(yingshou_jine);
                    canshu["@shishou_jine"] = money;
                    canshu["@fukuan_type"] = fukuan_type;
                    canshu["@dianming"] = F_main.fendian_name;
                    canshu["@zhaoling"] = quan_zhaoling;
                    canshu["@nian"] = DateTime.Now.Date.Year;
                    canshu["@yue"] = DateTime.Now.Date.Month;
                    canshu["@shouyinyuan"] = launder.launder_class.local_class.login_name.ToString();
                    // The barcode assigned to this garment at the top of the method.
                    canshu["@tiaoxingmahao"] = sonid[j].ToString();
                    canshu["@yiwu_fujian"] = yw_fujian;
                    canshu["@quyi_shijian"] = dateTimePicker1.Value.ToString();
                    canshu["@jianshu"] = double.Parse(yw_jianshu);
                    canshu["@zhibu_price"] = double.Parse(txtzhibu.Text.Trim());
                    canshu["@ranse_price"] = double.Parse(txtranse.Text.Trim());
                    canshu["@piyi_price"] = double.Parse(txtpyprice.Text.Trim());
                    canshu["@xiyi_price"] = double.Parse(txtxiyi.Text.Trim());
                    canshu["@fujia_price"] = double.Parse(txtfujia.Text.Trim());
                    canshu["@jiaji_shijian"] = yw_jiaji;
                    canshu["@baozhi_jine"] = yw_baozhi;
                    canshu["@roadname"] = F_main.luming;
                    canshu["@xiyiquan"] = xiyiquan;
                    canshu["@quanxianjin"] = quanxianjin;
                    canshu["@kaxianjin"] = kaxianjin;
                    canshu["@kazengkuan"] = kazengkuan;
                    canshu["@kafujiaxianjin"] = kafujiaxianjin;
                    // The undiscounted yj_ prices are stored here, not the jg_ values that scope 1
                    // may have discounted.
                    canshu["@changguixi"] = double.Parse(yj_changguixi);
                    canshu["@ganxi"] = double.Parse(yj_ganxi);
                    canshu["@shuixi"] = double.Parse(yj_shuixi);
                    canshu["@dantang"] = double.Parse(yj_dantang);
                    canshu["@qingxi"] = double.Parse(yj_qingxi);
                    canshu["@gaobaoyang"] = double.Parse(yj_gaobaoyang);
                    canshu["@shangguang"] = double.Parse(yj_shangguang);
                    canshu["@guochanjiang"] = double.Parse(yj_guochanjiang);
                    canshu["@jinkoujiang"] = double.Parse(yj_jinkoujiang);
                    canshu["@ranse"] = double.Parse(yj_ranse);
                    canshu["@zhibu"] = double.Parse(yj_zhibu);
                    canshu["@dazhe"] = double.Parse(yw_dazhe);
                    // The final per-garment price, also stored as danjian_shishou_jine.
                    canshu["@zhehou_danjia"] = double.Parse(zhehou_jia);
                    canshu["@huiyuan_name"] = txtName.Text.Trim();
                    canshu["@huiyuan_shouji"] = txtPhone.Text.Trim();
                    canshu["@xiyizhuangtai"] = xiyi_zhuangtai;
                    canshu["@zhangdanqishu"] = zhangdan_qishu;
                    canshu["@quyu_mingcheng"] = quyu_mingcheng;
                    canshu["@quyu_yijiahao"] = yijia_hao;
                    canshu["@guayi_type"] = guayi_fangshi;
                    canshu["@jifen"] = Huiyuan_Cent.ToString();
                    canshu["@jifen_type"] = Huiyuan_Cent_Type;
                    canshu["@dange_jifen"] = Huiyuan_DangeCent.ToString();
                    canshu["@zhehou_xiyiprice"] = zhehou_xiyiprice.ToString();
                    canshu["@zhehou_piyiprice"] = zhehou_piyiprice.ToString();
                    canshu["@zhehou_qitaprice"] = zhehou_qitaprice.ToString();
                    canshu["@zhehou_xieleiprice"] = zhehou_xieleiprice.ToString();
                    canshu["@zhehou_tejiaprice"] = zhehou_tejiaprice.ToString();
                    canshu["@danjian_shishou_jine"] = zhehou_jia;

                    // The four original-price columns are written as the literal '0', not from the
                    // yuan_ values read above.
                    cmd_kaidan.CommandText = "insert into t_shouyi_kaidan(piaodanhao,huiyuan_id,yiwuhao,yiwu_dalei,yiwu_name,yiwu_pinpai,yiwu_color,yiwu_wangge,yiwu_zhuangtai,server_type,yiwu_danjia,shouyi_date,quyi_date,yingshou_jine,shishou_jine,fukuan_type,dianming,zhaoling,nian,yue,shouyinyuan,tiaoxingmahao,yiwu_fujian,quyi_shijian,jianshu,zhibu_price,ranse_price,piyi_price,xiyi_price,fujia_price,jiaji_shijian,baozhi_jine,roadname,xiyi_yuanjia,piyi_yuanjia,zhibu_yuanjia,ranse_yuanjia,xiyiquan,quanxianjin,kaxianjin,kazengkuan,kafujiaxianjin,changguixi,ganxi,shuixi,dantang,qingxi,gaobaoyang,shangguang,guochanjiang,jinkoujiang,ranse,zhibu,dazhe,zhehou_danjia,huiyuan_name,huiyuan_shouji,xiyizhuangtai,quyu_mingcheng,quyu_yijiahao,guayi_type,zhehou_xiyiprice,zhehou_piyiprice,zhehou_qitaprice,zhehou_xieleiprice,zhehou_tejiaprice,danjian_shishou_jine)"
                        + " values(@piaodanhao,@huiyuan_id,@yiwuhao,@yiwu_dalei,@yiwu_name,@yiwu_pinpai,@yiwu_color,@yiwu_wangge,@yiwu_zhuangtai,@server_type,@yiwu_danjia,@shouyi_date,@quyi_date,@yingshou_jine,@shishou_jine,@fukuan_type,@dianming,@zhaoling,@nian,@yue,@shouyinyuan,@tiaoxingmahao,@yiwu_fujian,@quyi_shijian,@jianshu,@zhibu_price,@ranse_price,@piyi_price,@xiyi_price,@fujia_price,@jiaji_shijian,@baozhi_jine,@roadname,'0','0','0','0',@xiyiquan,@quanxianjin,@kaxianjin,@kazengkuan,@kafujiaxianjin,@changguixi,@ganxi,@shuixi,@dantang,@qingxi,@gaobaoyang,@shangguang,@guochanjiang,@jinkoujiang,@ranse,@zhibu,@dazhe,@zhehou_danjia,@huiyuan_name,@huiyuan_shouji,@xiyizhuangtai,@quyu_mingcheng,@quyu_yijiahao,@guayi_type,@zhehou_xiyiprice,@zhehou_piyiprice,@zhehou_qitaprice,@zhehou_xieleiprice,@zhehou_tejiaprice,@danjian_shishou_jine)";
                    tianchong_canshu(cmd_kaidan);
                    cmd_kaidan.ExecuteNonQuery();

                    // The same garment data goes into t_quzou_yiwu, which also receives the
                    // billing period and the point values.
                    cmd_quzou.CommandText = "insert into t_quzou_yiwu(yiwu_pinpai,yiwu_fujian,yiwu_zhuangtai,yiwu_dalei,piaodanhao,huiyuan_id,yiwu_name,yiwu_color,yiwu_wangge,server_type,yiwu_danjia,shouyi_date,quyi_date,yingshou_jine,shishou_jine,fukuan_type,dianming,shouyinyuan,tiaoxingmahao,zhibu_price,ranse_price,piyi_price,xiyi_price,fujia_price,jianshu,nian,yue,jiaji_shijian,baozhi_jine,roadname,xiyi_yuanjia,piyi_yuanjia,zhibu_yuanjia,ranse_yuanjia,xiyiquan,quanxianjin,kaxianjin,kazengkuan,kafujiaxianjin,changguixi,ganxi,shuixi,dantang,qingxi,gaobaoyang,shangguang,guochanjiang,jinkoujiang,ranse,zhibu,dazhe,zhehou_danjia,huiyuan_name,huiyuan_shouji,xiyizhuangtai,zhangdanqishu,quyu_mingcheng,quyu_yijiahao,guayi_type,jifen,jifen_type,dange_jifen,zhehou_xiyiprice,zhehou_piyiprice,zhehou_qitaprice,zhehou_xieleiprice,zhehou_tejiaprice,danjian_shishou_jine)"
                        + " values(@yiwu_pinpai,@yiwu_fujian,@yiwu_zhuangtai,@yiwu_dalei,@piaodanhao,@huiyuan_id,@yiwu_name,@yiwu_color,@yiwu_wangge,@server_type,@yiwu_danjia,@shouyi_date,@quyi_date,@yingshou_jine,@shishou_jine,@fukuan_type,@dianming,@shouyinyuan,@tiaoxingmahao,@zhibu_price,@ranse_price,@piyi_price,@xiyi_price,@fujia_price,@jianshu,@nian,@yue,@jiaji_shijian,@baozhi_jine,@roadname,'0','0','0','0',@xiyiquan,@quanxianjin,@kaxianjin,@kazengkuan,@kafujiaxianjin,@changguixi,@ganxi,@shuixi,@dantang,@qingxi,@gaobaoyang,@shangguang,@guochanjiang,@jinkoujiang,@ranse,@zhibu,@dazhe,@zhehou_danjia,@huiyuan_name,@huiyuan_shouji,@xiyizhuangtai,@zhangdanqishu,@quyu_mingcheng,@quyu_yijiahao,@guayi_type,@jifen,@jifen_type,@dange_jifen,@zhehou_xiyiprice,@zhehou_piyiprice,@zhehou_qitaprice,@zhehou_xieleiprice,@zhehou_tejiaprice,@danjian_shishou_jine)";
                    tianchong_canshu(cmd_quzou);
                    cmd_quzou.ExecuteNonQuery();

                    //占用衣架号
                    cmd_yijiahao.CommandText = "update t_quyu_yijiahao set zhanyong='占用' where quyu_yijiahao=@quyu_yijiahao and quyu_mingcheng=@quyu_mingcheng";
                    // Marks this area's hanger as occupied, using the @quyu_yijiahao and
                    // @quyu_mingcheng entries still in the dictionary from the inserts.
                    tianchong_canshu(cmd_yijiahao);
                    cmd_yijiahao.ExecuteNonQuery();
                }
                // The stored start value moves past the last barcode used, so barcodes 1000 to
                // 1002 store 1003. The update is part of the transaction and takes effect with the
                // garment rows at Commit.
                long xin_chushizhi = sonid[sonid.Length - 1] + 1L;
                cmd_tiaoma.CommandText = "update t_tiaoma_chushizhi set tiaoma_chushizhi=" + xin_chushizhi.ToString();
                cmd_tiaoma.ExecuteNonQuery();
            }

            // If the table was empty at the start, a row is inserted with both numbers; otherwise
            // only piaodan_hao is updated. Each value is parsed as a long and printed back, so it
            // must be numeric.
            if (liushuihao_count == 0)
            {
                cmd_liushuihao.CommandText = "insert into t_liushuihao(piaodan_hao,yiwu_hao) values(" + long.Parse(F_shouyi_yiwuxinxi.piaohao.ToString()).ToString() + "," + long.Parse(F_shouyi_yiwuxinxi.yiwuhao.ToString()).ToString() + ")";
            }
            else
            {
                cmd_liushuihao.CommandText = "update t_liushuihao set piaodan_hao=" + long.Parse(F_shouyi_yiwuxinxi.piaohao.ToString()).ToString();
            }
            cmd_liushuihao.ExecuteNonQuery();

            //更新会员消费统计
            if (launder.launder_class.Member.kahao != "" || launder.launder_class.Member.huiyuan_name.ToString() != "" || launder.launder_class.Member.huiyuan_shouji.ToString() != "")
            {
                // Member totals are written only when a card number, name or phone is known;
                // otherwise the command keeps its empty text and the check below skips it.
                cmd_huiyuan.CommandText = "update t_huiyuan_faka set xiaofeicishu=@xiaofeicishu,xiaofeijine=@xiaofeijine,zuihou_xiaofeishijian=@zuihou_xiaofeishijian,kaneixiaofei=@kaneixiaofei,zengkuanxiaofei=@zengkuanxiaofei,xianjinxiaofei=@xianjinxiaofei where id=@id";
                canshu.Clear();
                // These are the new totals computed at the top from the stored row plus this
                // order's amounts.
                canshu["@xiaofeicishu"] = xiaofeicishu;
                canshu["@xiaofeijine"] = kanei_xiaofei;
                canshu["@zuihou_xiaofeishijian"] = DateTime.Now.ToString();
                canshu["@kaneixiaofei"] = zengkuan_xiaofei;
                canshu["@zengkuanxiaofei"] = kazengkuan_xiaofei;
                canshu["@xianjinxiaofei"] = realy_money;
                canshu["@id"] = launder.launder_class.Member.huiyuan_id.ToString();
                tianchong_canshu(cmd_huiyuan);
            }
            // Without that update, the spending record and the commit still follow.
            if (cmd_huiyuan.CommandText.Trim() != "")
                cmd_huiyuan.ExecuteNonQuery();

            //消费记录
            cmd_jilu.CommandText = "insert into t_xiaofei_jilu(huiyuan_id,piaodanhao,xiaofei_jine,xiaofeidate,dianming,yiwujianshu,fukuan_type,yingshou_jine,huiyuan_kahao,huiyuan_name,huiyuan_shouji,shouyinyuan,roadname,xiyiquan,quanxianjin,kaxianjin,kazengkuan,kafujiaxianjin,xfh_kaneiyue,xfh_zengkuanyue,jifen,jifen_type)"
                + " values(@huiyuan_id,@piaodanhao,@xiaofei_jine,@xiaofeidate,@dianming,@yiwujianshu,@fukuan_type,@yingshou_jine,@huiyuan_kahao,@huiyuan_name,@huiyuan_shouji,@shouyinyuan,@roadname,@xiyiquan,@quanxianjin,@kaxianjin,@kazengkuan,@kafujiaxianjin,@xfh_kaneiyue,@xfh_zengkuanyue,@jifen,@jifen_type)";
            // One spending record is written per order, after the garment rows and inside the same
            // transaction.
            canshu.Clear();
            canshu["@huiyuan_id"] = launder.launder_class.Member.huiyuan_id;
            canshu["@piaodanhao"] = F_shouyi_yiwuxinxi.p_piaodanhao;
            // The recorded spending is this order's cash amount (money), while the receivable is
            // parsed from the label and must be numeric.
            canshu["@xiaofei_jine"] = xianjin_xiaofei;
            canshu["@xiaofeidate"] = DateTime.Now.ToString();
            canshu["@dianming"] = F_main.fendian_name;
            canshu["@yiwujianshu"] = yiwujianshu;
            canshu["@fukuan_type"] = fukuan_type;
            canshu["@yingshou_jine"] = double.Parse(lblYingshou.Text.Trim().ToString());
            canshu["@huiyuan_kahao"] = txtCard.Text.Trim();
            canshu["@huiyuan_name"] = txtName.Text.Trim();
            canshu["@huiyuan_shouji"] = txtPhone.Text.Trim();
            canshu["@shouyinyuan"] = launder.launder_class.local_class.login_name;
            canshu["@roadname"] = F_main.luming;
            canshu["@xiyiquan"] = xiyiquan;
            canshu["@quanxianjin"] = quanxianjin;
            canshu["@kaxianjin"] = kaxianjin;
            canshu["@kazengkuan"] = kazengkuan;
            canshu["@kafujiaxianjin"] = kafujiaxianjin;
            // kanei_yue and zengkuan_yue are class fields holding the card balances after this
            // payment.
            canshu["@xfh_kaneiyue"] = kanei_yue;
            canshu["@xfh_zengkuanyue"] = zengkuan_yue;
            canshu["@jifen"] = Huiyuan_Cent.ToString();
            canshu["@jifen_type"] = Huiyuan_Cent_Type;
            tianchong_canshu(cmd_jilu);
            cmd_jilu.ExecuteNonQuery();

            // Commit makes every insert and update above take effect together.
            tran.Commit();
            local_class.p_con.Close();
            }
            finally
            {
                // SqlConnection.Close on a closed connection has no effect, so this close matters
                // only when an exception skips the one after Commit.
                local_class.p_con.Close();
            }

            // The temporary garment data is cleared and the intake flag reset only after a
            // successful commit; an exception or the card-rejection return leaves both in place.
            F_shouyi_yiwuxinxi.cleartemp();//清空临时衣物数据
            F_shouyi_yiwuxinxi.isshouyi = false;

            //顾客显示屏显示金额
            string command_3cm = "\u001B" + "s" + "3";
            // Two escape-sequence commands go to the customer display through com_send, each with
            // its full string length; the second carries the cash amount followed by a carriage
            // return.
            com_send(command_3cm, command_3cm.Length);
            string command_jine = "\u001B" + "Q" + "A" + xianjin_xiaofei.ToString() + "\r";
            com_send(command_jine, command_jine.Length);
            // Nine values are passed to Show_yuetixing in this order: card, name, phone, the
            // remaining-balance and bonus-balance labels, the card cash and bonus used, and the
            // two balances after payment.
            string[] yue_xinxi = { txtCard.Text.Trim(),
                txtName.Text.Trim(),
                txtPhone.Text.Trim(),
                lblshengyu.Text,
                lab_zengkuanyue.Text.Trim(),
                kaxianjin.ToString(),
                kazengkuan.ToString(),
                kanei_yue.ToString(),
                zengkuan_yue.ToString()
                };
            Show_yuetixing(yue_xinxi);

            // The success message starts with the payment type.
            local_class.message_infor(fukuan_type + "结帐成功！");

            //收衣扣款后发送模板消息

            if (launder.launder_class.Member.kahao != "")
            {
                // For a card member, the paid amount is read back from the committed ticket. It is
                // sent with the card number, an empty ranking text, a fixed shop name, the current
                // time and an operation label through Comment.Fasongmubanxiaoxi.
                string sqlstr = "select shishou_jine from t_shouyi_kaidan where piaodanhao ='"+F_shouyi_yiwuxinxi.p_piaodanhao+"'";
                string shishoujine=local_class.p_fieldvalue(sqlstr,
                    "t_shouyi_kaidan", "shishou_jine");
               string hao = launder.launder_class.Member.kahao; 
               string paiming="";
               string dianming = "示例洗衣店";
               Comment.Fasongmubanxiaoxi(hao, paiming, dianming, DateTime.Now.ToString(),
                   shishoujine, "收衣扣款"); 
            }

        }


    }
}
