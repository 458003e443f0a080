/*
 * Turns the running totals held in two tree tables into closing statements, one row per run, and
 * runs statement generation once from a timer. insert_monthzhangdan and insert_yearzhangdan follow
 * the same path. Each formats the DateTime it is given into a twelve-character key, reads every
 * total through local_class.p_fieldvalue, replaces an empty result with "0", and sends the whole
 * row as one positional insert through local_class.p_exen. Neither method keeps state between
 * calls: all values live in locals until that single insert. time_zhangdan_Tick calls Zhangdan and
 * only then turns time_zhangdan off, so after one tick that completes normally the timer has to be
 * started again before another pass can run.
 */
using System;
using System.Windows.Forms;
using System.Runtime;
using System.IO.Ports;
using System.Management;
using System.Timers;
using Microsoft.Win32;




namespace launder
{
    public partial class F_main : Form
    {
        /// <summary>
        /// Copies the monthly running totals from t_month_zhangdan_tree into one new row of
        /// t_month_jiezhangdan. Each total is the money column of the single row picked by
        /// zong_type and child_type. nowdatetime decides only the key, the closing-date text and
        /// the closed month. The totals are whatever the tree holds at the moment this runs.
        /// </summary>
        private void insert_monthzhangdan(DateTime nowdatetime)
        {
            // Most locals share the name of the column they fill, which lets the values list be
            // checked against the column list by name. The member-flow pair is the exception, as
            // noted at its reads.
            string benyue_quyi_pizhi, benyue_quyi_putong, benyue_quyi_qita, benyue_quyi_zong, benyue_shengyu, benyue_shouyi_benyuehoufu, benyue_shouyi_pizhi, benyue_shouyi_putong, benyue_shouyi_qita, benyue_shouyi_zong, benyue_weifuzonge, benyue_xianjine_jine, benyue_yingyee, benyueshouyi_benyuehoufu_chae, buka_jine, buka_shuliang, changguixi, chuzhika_xiaofei_jine, dantang, diannei_shengyu_zong, fanxi_yiwu, ganxi, guashi_jine, guashi_shuliang, guoqi_weiqu, houfu_weifu_chae, jiezhang_date, huiyuan_liuliang, qita_xiaofei_jine, quyi_fukuan_jine, shouyi_fukuan_jine, shouyi_piaodan, shuixi, suoyou_weixi, tuika_jine, tuika_shuliang, tuikuan_yiwu, xinzeng_chuzhi_jine, xinzeng_chuzhi_shuliang, xinzeng_youhui_jine, xinzeng_youhui_shuliang, xinzengxinyongka_jine, xinzengxinyongka_shuliang, xuka_jine, xuka_shuliang, yinlianka_xiaofei_jine, yiqian_shouyi_benyuehoufu, yiqianshouyi_benyuehoufu_chae, youhui_jiezhang_chae, yuechu_weifu_jine, yuedi_weifu_jine, benyue_shouyi_xiexie, benyue_shouyi_shoujia, benyue_quyi_xiexie, benyue_quyi_shoujia, kehu_liuliang, tuikuan_jine, tuikuan_yiqian, tuikuan_benyue;

            // Takes the last two digits of the year, e.g. 2024 gives "24".
            string year_value = nowdatetime.Year.ToString().Substring(2);
            // The five two-digit parts are filled separately below and joined only at the end.
            // Each starts unassigned and both branches of its if/else set it, which the compiler
            // requires before the key concatenation may read it.
            string month_value;
            string day_value;
            string hour_value;
            string minute_value;
            string second_value;
            // All parts come from nowdatetime itself, so the key and the closed month show the
            // moment the caller passes, not the moment the insert is sent. Milliseconds are never
            // read, which is why the key resolves only to the second.
            int month = nowdatetime.Month;
            int day = nowdatetime.Day;
            int hour = nowdatetime.Hour;
            int minute = nowdatetime.Minute;
            int second = nowdatetime.Second;

            // Each part is padded to two digits, so month 3 becomes "03". Without the padding the
            // key length would vary and its string order would no longer follow time order.
            if (month > 9)
                month_value = month.ToString();
            else
                month_value = "0" + month.ToString();

            // Day runs from 1 to 31, so only days 1 to 9 take the leading zero. Day 9 gives "09"
            // and day 10 stays "10".
            if (day > 9)
                day_value = day.ToString();
            else
                day_value = "0" + day.ToString();


            // Hour is on the 24-hour clock, 0 to 23, so midnight gives "00" and 9 p.m. gives "21".
            // A 12-hour value would let a morning and an evening run share a key.
            if (hour > 9)
                hour_value = hour.ToString();
            else
                hour_value = "0" + hour.ToString();
            // Minute runs from 0 to 59, so minute 7 gives "07" and minute 45 gives "45".
            if (minute > 9)
                minute_value = minute.ToString();
            else
                minute_value = "0" + minute.ToString();

            // Second is the finest part of the key. Runs at 14:07:09.100 and 14:07:09.900 both
            // give "09" here, so they produce the same key.
            if (second > 9)
                second_value = second.ToString();
            else
                second_value = "0" + second.ToString();

            // The statement key is yyMMddHHmmss, e.g. 14:07:09 on 5 March 2024 gives
            // "240305140709". It is always 12 characters, so within one century its string order
            // matches time order. It is unique only to the second: two statements made in the same
            // second get the same key.
            string Month_jiezhangdan = year_value + month_value + day_value + hour_value + minute_value + second_value;


            // jiezhang_month is the month before nowdatetime, written with no leading zero. A run
            // on 1 March gives "2" and a run on 5 January gives "12". AddMonths also steps the
            // year back in January, but only the month number is kept here.
            string jiezhang_month = nowdatetime.AddMonths(-1).Month.ToString();
            // DateTime.ToString() follows the current culture, so the text stored in jiezhang_date
            // depends on the machine's regional settings. Month_jiezhangdan holds the same moment
            // in a fixed format.
            jiezhang_date = nowdatetime.ToString();
            string jiezhang_year = nowdatetime.Year.ToString();


            // No tree row feeds guashi_jine, so every monthly statement stores "0" in it.
            guashi_jine = "0";

            //----------------插入月原始数据
            benyue_shouyi_zong = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='本月收衣总数量'", "t_month_zhangdan_tree", "money");
            // An empty result from p_fieldvalue is stored as "0", so a total with no value still
            // writes a number rather than an empty string. The same rule follows every read below.
            if (benyue_shouyi_zong == "") benyue_shouyi_zong = "0";

            // The per-kind intake rows are read one at a time. Nothing here checks that they add
            // up to 本月收衣总数量, so each column stores exactly what the tree holds, even when the
            // parts and the total disagree.
            benyue_shouyi_putong = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='收衣普通衣物'", "t_month_zhangdan_tree", "money");
            // Only an exact empty string is replaced. Any other text, whitespace included, is
            // stored as read. A null would fail this comparison, and string concatenation would
            // later write it as nothing between the quotes.
            if (benyue_shouyi_putong == "") benyue_shouyi_putong = "0";

            // Each query fixes both zong_type and child_type, so a row with the same child_type
            // text under another zong_type is never picked up by this read.
            benyue_shouyi_pizhi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='收衣皮质衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_shouyi_pizhi == "") benyue_shouyi_pizhi = "0";

            benyue_shouyi_xiexie = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='收衣鞋类美容'", "t_month_zhangdan_tree", "money");
            if (benyue_shouyi_xiexie == "") benyue_shouyi_xiexie = "0";

            benyue_shouyi_shoujia = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='收衣特价专区'", "t_month_zhangdan_tree", "money");
            if (benyue_shouyi_shoujia == "") benyue_shouyi_shoujia = "0";

            // The reads run in the order written, but that order has no effect on the stored row.
            // Only a variable's position in the values string decides its column, so a read can be
            // moved without changing what is stored.
            benyue_shouyi_qita = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='收衣其他衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_shouyi_qita == "") benyue_shouyi_qita = "0";

            // The monthly tree names its total row 本月取衣总数量, while the yearly method reads 取衣总数量. A
            // child_type copied from one method to the other without this change would not match
            // the row.
            benyue_quyi_zong = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='本月取衣总数量'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_zong == "") benyue_quyi_zong = "0";

            // The pickup kinds mirror the intake kinds above, with 取衣 in place of 收衣. Their locals
            // go to the benyue_quyi_* columns of the same names.
            benyue_quyi_putong = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='取衣普通衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_putong == "") benyue_quyi_putong = "0";

            // As with intake, the pickup kinds are never summed and compared with
            // benyue_quyi_zong. A mismatch in the tree is copied into the statement as it stands.
            benyue_quyi_pizhi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='取衣皮质衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_pizhi == "") benyue_quyi_pizhi = "0";

            // Every total is fetched by its own call, so the row describes a single moment only if
            // nothing writes to t_month_zhangdan_tree while these reads run.
            benyue_quyi_qita = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='取衣其他衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_qita == "") benyue_quyi_qita = "0";

            benyue_quyi_xiexie = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='取衣鞋类美容'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_xiexie == "") benyue_quyi_xiexie = "0";

            benyue_quyi_shoujia = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='取衣特价专区'", "t_month_zhangdan_tree", "money");
            if (benyue_quyi_shoujia == "") benyue_quyi_shoujia = "0";


            // 店内剩余总衣物 and 本月剩余衣物 are read as two separate rows. Neither is worked out here from
            // the intake and pickup counts.
            diannei_shengyu_zong = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='店内剩余总衣物'", "t_month_zhangdan_tree", "money");
            if (diannei_shengyu_zong == "") diannei_shengyu_zong = "0";



            benyue_shengyu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='本月剩余衣物'", "t_month_zhangdan_tree", "money");
            if (benyue_shengyu == "") benyue_shengyu = "0";

            // 过期未取衣物, 所有未洗衣物 and 本月剩余衣物 appear only in the monthly statement. The yearly method
            // reads none of them, and its insert has no columns for them.
            guoqi_weiqu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='过期未取衣物'", "t_month_zhangdan_tree", "money");
            if (guoqi_weiqu == "") guoqi_weiqu = "0";

            suoyou_weixi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='所有未洗衣物'", "t_month_zhangdan_tree", "money");
            if (suoyou_weixi == "") suoyou_weixi = "0";

            // 干洗, 水洗, the GetReplace row and 单烫 are each copied into a column of their own. None
            // of them is added to another, and their total is not checked against the intake
            // count.
            ganxi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='干洗'", "t_month_zhangdan_tree", "money");
            if (ganxi == "") ganxi = "0";

            shuixi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='水洗'", "t_month_zhangdan_tree", "money");
            if (shuixi == "") shuixi = "0";

            // Here the child_type comes from GetReplace instead of a literal. The yearly read of
            // changguixi uses the same member, so both statements use the same row name.
            changguixi = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='" + GetReplace + "'", "t_month_zhangdan_tree", "money");
            if (changguixi == "") changguixi = "0";

            dantang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='单烫'", "t_month_zhangdan_tree", "money");
            if (dantang == "") dantang = "0";

            // 返洗衣物 and 退款衣物 are item counts under 衣物. The money side of refunds is read later from
            // the 业务 group into tuikuan_jine and its two parts.
            fanxi_yiwu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='返洗衣物'", "t_month_zhangdan_tree", "money");
            if (fanxi_yiwu == "") fanxi_yiwu = "0";

            tuikuan_yiwu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='衣物' and child_type='退款衣物'", "t_month_zhangdan_tree", "money");
            if (tuikuan_yiwu == "") tuikuan_yiwu = "0";

            // From here zong_type changes to 业务. Because the filter still names both columns, a
            // child_type that also exists under 衣物 or 会员 is taken only from the 业务 rows.
            shouyi_piaodan = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='收衣票单数量'", "t_month_zhangdan_tree", "money");
            if (shouyi_piaodan == "") shouyi_piaodan = "0";

            // 收衣付款金额 and 取衣付款总额 go into separate columns. The statement keeps payment at intake
            // and payment at pickup apart and does not add them.
            shouyi_fukuan_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='收衣付款金额'", "t_month_zhangdan_tree", "money");
            if (shouyi_fukuan_jine == "") shouyi_fukuan_jine = "0";

            quyi_fukuan_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='取衣付款总额'", "t_month_zhangdan_tree", "money");
            if (quyi_fukuan_jine == "") quyi_fukuan_jine = "0";

            // These child_type texts use the full-width brackets （ and ）, not the ASCII ( and ).
            // The match is on the exact text, so retyping them with ASCII brackets would select no
            // row.
            benyue_shouyi_benyuehoufu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月收衣（本月）后付'", "t_month_zhangdan_tree", "money");
            if (benyue_shouyi_benyuehoufu == "") benyue_shouyi_benyuehoufu = "0";

            yiqian_shouyi_benyuehoufu = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本月）后付'", "t_month_zhangdan_tree", "money");
            if (yiqian_shouyi_benyuehoufu == "") yiqian_shouyi_benyuehoufu = "0";



            // 后付未付差额 and the two 后付差额 rows below are read directly. None of these differences is
            // computed from the 后付 amounts above, so each holds whatever the tree stored.
            houfu_weifu_chae = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='后付未付差额'", "t_month_zhangdan_tree", "money");
            if (houfu_weifu_chae == "") houfu_weifu_chae = "0";

            benyueshouyi_benyuehoufu_chae = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月收衣（本月）后付差额'", "t_month_zhangdan_tree", "money");
            if (benyueshouyi_benyuehoufu_chae == "") benyueshouyi_benyuehoufu_chae = "0";

            yiqianshouyi_benyuehoufu_chae = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本月）后付差额'", "t_month_zhangdan_tree", "money");
            if (yiqianshouyi_benyuehoufu_chae == "") yiqianshouyi_benyuehoufu_chae = "0";



            yuedi_weifu_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='月底未付金额'", "t_month_zhangdan_tree", "money");
            if (yuedi_weifu_jine == "") yuedi_weifu_jine = "0";

            // The monthly statement carries both the month-end and month-start unpaid amounts. The
            // yearly statement reads only the year-end amount.
            yuechu_weifu_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='月初未付金额'", "t_month_zhangdan_tree", "money");
            if (yuechu_weifu_jine == "") yuechu_weifu_jine = "0";

            // benyue_weifuzonge comes from its own 本月未付金额 row. It is not derived in this method
            // from yuechu_weifu_jine or yuedi_weifu_jine.
            benyue_weifuzonge = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月未付金额'", "t_month_zhangdan_tree", "money");
            if (benyue_weifuzonge == "") benyue_weifuzonge = "0";

            // 优惠结账差额 has the same child_type in both trees. Its monthly and yearly reads differ
            // only in the table named in the query.
            youhui_jiezhang_chae = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='优惠结账差额'", "t_month_zhangdan_tree", "money");
            if (youhui_jiezhang_chae == "") youhui_jiezhang_chae = "0";



            // 其他消费, 储值卡消费总额 and 银联消费 are read one at a time. Nothing here adds them into
            // benyue_yingyee, which comes from its own 本月营业额 row below.
            qita_xiaofei_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='其他消费'", "t_month_zhangdan_tree", "money");
            if (qita_xiaofei_jine == "") qita_xiaofei_jine = "0";


            chuzhika_xiaofei_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='储值卡消费总额'", "t_month_zhangdan_tree", "money");
            if (chuzhika_xiaofei_jine == "") chuzhika_xiaofei_jine = "0";




            yinlianka_xiaofei_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='银联消费'", "t_month_zhangdan_tree", "money");
            if (yinlianka_xiaofei_jine == "") yinlianka_xiaofei_jine = "0";

            // 本月营业额 and 本月现金总额 are taken as stored. When p_fieldvalue returns an empty string for
            // them, the statement is still written and shows 0 for both.
            benyue_yingyee = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月营业额'", "t_month_zhangdan_tree", "money");
            if (benyue_yingyee == "") benyue_yingyee = "0";

            benyue_xianjine_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月现金总额'", "t_month_zhangdan_tree", "money");
            if (benyue_xianjine_jine == "") benyue_xianjine_jine = "0";

            // 退款金额 is read alongside its two parts, 以前收衣（本月）退款金额 and 本月收衣（本月）退款金额. The three are
            // stored side by side and never checked to add up.
            tuikuan_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='退款金额'", "t_month_zhangdan_tree", "money");
            if (tuikuan_jine == "") tuikuan_jine = "0";

            tuikuan_yiqian = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本月）退款金额'", "t_month_zhangdan_tree", "money");
            if (tuikuan_yiqian == "") tuikuan_yiqian = "0";

            tuikuan_benyue = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='业务' and child_type='本月收衣（本月）退款金额'", "t_month_zhangdan_tree", "money");
            if (tuikuan_benyue == "") tuikuan_benyue = "0";



            // The variable names in this group are crossed with the rows they read:
            // huiyuan_liuliang holds the 客户流量 row and kehu_liuliang holds the 会员流量 row. The values
            // clause crosses them back, putting huiyuan_liuliang under the kehu_liuliang column
            // and kehu_liuliang under huiyuan_liuliang. That way the stored columns line up with
            // the yearly statement, which reads the same rows into matching names. Renaming only
            // one side would swap the two counts in t_month_jiezhangdan.
            huiyuan_liuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='客户流量'", "t_month_zhangdan_tree", "money");
            if (huiyuan_liuliang == "") huiyuan_liuliang = "0";

            kehu_liuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='会员流量'", "t_month_zhangdan_tree", "money");
            if (kehu_liuliang == "") kehu_liuliang = "0";

            // From here the 会员 group reads card figures in pairs, 数量 then 金额. Each pair goes into
            // a _shuliang column and a _jine column with the same prefix.
            xinzeng_chuzhi_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增储值卡会员数量'", "t_month_zhangdan_tree", "money");
            if (xinzeng_chuzhi_shuliang == "") xinzeng_chuzhi_shuliang = "0";

            xinzeng_chuzhi_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增储值卡会员金额'", "t_month_zhangdan_tree", "money");
            if (xinzeng_chuzhi_jine == "") xinzeng_chuzhi_jine = "0";

            xinzeng_youhui_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增优惠卡会员数量'", "t_month_zhangdan_tree", "money");
            if (xinzeng_youhui_shuliang == "") xinzeng_youhui_shuliang = "0";

            xinzeng_youhui_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增优惠卡会员金额'", "t_month_zhangdan_tree", "money");
            if (xinzeng_youhui_jine == "") xinzeng_youhui_jine = "0";

            xinzengxinyongka_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增信用卡会员数量'", "t_month_zhangdan_tree", "money");
            if (xinzengxinyongka_shuliang == "") xinzengxinyongka_shuliang = "0";

            xinzengxinyongka_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='新增信用卡会员金额'", "t_month_zhangdan_tree", "money");
            if (xinzengxinyongka_jine == "") xinzengxinyongka_jine = "0";

            xuka_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='蓄卡会员数量'", "t_month_zhangdan_tree", "money");
            if (xuka_shuliang == "") xuka_shuliang = "0";

            xuka_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='蓄卡会员金额'", "t_month_zhangdan_tree", "money");
            if (xuka_jine == "") xuka_jine = "0";

            // 挂失会员 fills only guashi_shuliang. guashi_jine has no source row and keeps the "0" set
            // before the reads.
            guashi_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='挂失会员'", "t_month_zhangdan_tree", "money");
            if (guashi_shuliang == "") guashi_shuliang = "0";

            buka_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='补卡数量'", "t_month_zhangdan_tree", "money");
            if (buka_shuliang == "") buka_shuliang = "0";

            buka_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='补卡金额'", "t_month_zhangdan_tree", "money");
            if (buka_jine == "") buka_jine = "0";

            // 退卡数量 and 退卡金额 are the last tree reads. After them, every local the values string
            // joins has been assigned, and the compiler checks this for each one.
            tuika_shuliang = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='退卡数量'", "t_month_zhangdan_tree", "money");
            if (tuika_shuliang == "") tuika_shuliang = "0";

            tuika_jine = local_class.p_fieldvalue("select money from t_month_zhangdan_tree  where  zong_type='会员' and child_type='退卡金额'", "t_month_zhangdan_tree", "money");
            if (tuika_jine == "") tuika_jine = "0";



            // The last two columns, benyue_shouyitejia_yiwu and benyue_quyitejia_yiwu, receive the
            // 特价专区 counts held in benyue_shouyi_shoujia and benyue_quyi_shoujia.
            string jiezhang = "insert into t_month_jiezhangdan(benyue_quyi_pizhi,benyue_quyi_putong,benyue_quyi_qita,benyue_quyi_zong,benyue_shengyu,benyue_shouyi_benyuehoufu,benyue_shouyi_pizhi,benyue_shouyi_putong,benyue_shouyi_qita,benyue_shouyi_zong,benyue_weifuzonge,benyue_xianjine_jine,benyue_yingyee,benyueshouyi_benyuehoufu_chae,buka_jine,buka_shuliang,changguixi,chuzhika_xiaofei_jine,dantang,diannei_shengyu_zong,fanxi_yiwu,ganxi,guashi_jine,guashi_shuliang,guoqi_weiqu,houfu_weifu_chae,jiezhang_date,jiezhang_month,kehu_liuliang,Month_jiezhangdan,qita_xiaofei_jine,quyi_fukuan_jine,shouyi_fukuan_jine,shouyi_piaodan,shuixi,suoyou_weixi,tuika_jine,tuika_shuliang,tuikuan_yiwu,xinzeng_chuzhi_jine,xinzeng_chuzhi_shuliang,xinzeng_youhui_jine,xinzeng_youhui_shuliang,xinzengxinyongka_jine,xinzengxinyongka_shuliang,xuka_jine,xuka_shuliang,yinlianka_xiaofei_jine,yiqian_shouyi_benyuehoufu,yiqianshouyi_benyuehoufu_chae,youhui_jiezhang_chae,yuechu_weifu_jine,yuedi_weifu_jine,tuikuan_jine,tuikuan_yiqian,tuikuan_benyue,huiyuan_liuliang,benyue_shouyitejia_yiwu,benyue_quyitejia_yiwu)";
            // The values are positional: the Nth quoted value lands in the Nth column of the list
            // above, whatever the variable is called. Adding, removing or moving a column means
            // editing both strings at the same index. Every value, counts included, is sent as a
            // quoted string, so the column types of the table decide how each one is converted.
            string values = "values('" + benyue_quyi_pizhi + "','" + benyue_quyi_putong + "','" + benyue_quyi_qita + "','" + benyue_quyi_zong + "','" + benyue_shengyu + "','" + benyue_shouyi_benyuehoufu + "','" + benyue_shouyi_pizhi + "','" + benyue_shouyi_putong + "','" + benyue_shouyi_qita + "','" + benyue_shouyi_zong + "','" + benyue_weifuzonge + "','" + benyue_xianjine_jine + "','" + benyue_yingyee + "','" + benyueshouyi_benyuehoufu_chae + "','" + buka_jine + "','" + buka_shuliang + "','" + changguixi + "','" + chuzhika_xiaofei_jine + "','" + dantang + "','" + diannei_shengyu_zong + "','" + fanxi_yiwu + "','" + ganxi + "','" + guashi_jine + "','" + guashi_shuliang + "','" + guoqi_weiqu + "','" + houfu_weifu_chae + "','" + jiezhang_date + "','" + jiezhang_month + "','" + huiyuan_liuliang + "','" + Month_jiezhangdan + "','" + qita_xiaofei_jine + "','" + quyi_fukuan_jine + "','" + shouyi_fukuan_jine + "','" + shouyi_piaodan + "','" + shuixi + "','" + suoyou_weixi + "','" + tuika_jine + "','" + tuika_shuliang + "','" + tuikuan_yiwu + "','" + xinzeng_chuzhi_jine + "','" + xinzeng_chuzhi_shuliang + "','" + xinzeng_youhui_jine + "','" + xinzeng_youhui_shuliang + "','" + xinzengxinyongka_jine + "','" + xinzengxinyongka_shuliang + "','" + xuka_jine + "','" + xuka_shuliang + "','" + yinlianka_xiaofei_jine + "','" + yiqian_shouyi_benyuehoufu + "','" + yiqianshouyi_benyuehoufu_chae + "','" + youhui_jiezhang_chae + "','" + yuechu_weifu_jine + "','" + yuedi_weifu_jine + "','" + tuikuan_jine + "','" + tuikuan_yiqian + "','" + tuikuan_benyue + "','" + kehu_liuliang + "','" + benyue_shouyi_shoujia + "','" + benyue_quyi_shoujia + "')";

            // Each call adds a new row. Nothing here looks for an existing statement for the same
            // month, so a second run stores a second row with a later Month_jiezhangdan. The
            // totals read above live only in locals, so if this insert fails they are not stored
            // anywhere.
            local_class.p_exen(jiezhang + values);//插入结账单
        }
        /// <summary>
        /// Yearly counterpart of insert_monthzhangdan: it reads t_year_zhangdan_tree and adds one
        /// row to t_year_jiezhangdan, with the same empty-to-"0" rule for each total.
        /// </summary>
        private void insert_yearzhangdan(DateTime nowdatetim)
        {
            // The yearly locals drop the benyue_ prefix and mostly use _count and _money where the
            // monthly ones use _shuliang and _jine. They follow the t_year_jiezhangdan column
            // names, not the monthly ones.
            string bennian_xianjine_zonge, bennian_yingyee, bennianshouyi_bennian_houfu, bennianshouyi_bennianhoufu_chae, buka_count, buka_money, changguixi, chuzhika_xiaofeizonge, dantang, dianneishengyu, fanxiyiwu, ganxi, guashi_count, houfu_weifu_chae, jiezhang_date, jiezhang_year, kehu_liuliang, nian_jiezhangdan, niandi_weifujine, qitaxiaofei_jine, quyi_fukuan_zenge, quyi_pizhi, quyi_putong, quyi_qita, quyi_zong, shouyi_fukuan_money, shouyi_piaodancount, shouyi_pizhi, shouyi_putong, shouyi_qita, shouyi_zong, shuixi, tuika_count, tuika_money, tuikuanyiwu, xinzengchuzhika_count, xinzengchuzhika_money, xinzengxinyongka_count, xinzengxinyongka_money, xinzengyouhuika_count, xinzengyouhuika_money, xuka_count, xuka_money, yinlianka_xiaofeijine, yiqianshouyi_bennian_houfu, yiqianshouyi_bennianhoufu_chae, youhui_jiezhang_chae, quyi_xiexie, quyi_shoujia, shouyi_xiexie, shouyi_shoujia, tuikuan_jine, tuikuan_yiqian, tuikuan_benyue, huiyuan_liuliang;

            // Only the last two digits of the year are kept, so 2024 gives "24". The century is
            // dropped, which means keys a hundred years apart would look the same.
            string year_value = nowdatetim.Year.ToString().Substring(2);
            string month_value;
            string day_value;
            string hour_value;
            string minute_value;
            string second_value;
            int month = nowdatetim.Month;
            int day = nowdatetim.Day;
            int hour = nowdatetim.Hour;
            int minute = nowdatetim.Minute;
            int second = nowdatetim.Second;

            // The padding below repeats insert_monthzhangdan step for step. Both keys therefore
            // have the same twelve-character yyMMddHHmmss shape and can be compared with each
            // other as text.
            if (month > 9)
                month_value = month.ToString();
            else
                month_value = "0" + month.ToString();

            if (day > 9)
                day_value = day.ToString();
            else
                day_value = "0" + day.ToString();
           

            if (hour > 9)
                hour_value = hour.ToString();
            else
                hour_value = "0" + hour.ToString();
            if (minute > 9)
                minute_value = minute.ToString();
            else
                minute_value = "0" + minute.ToString();

            if (second > 9)
                second_value = second.ToString();
            else
                second_value = "0" + second.ToString();

            // Same yyMMddHHmmss key as the monthly statement, e.g. 23:59:58 on 31 December 2024
            // gives "241231235958".
            nian_jiezhangdan = year_value + month_value + day_value + hour_value + minute_value + second_value;


            // The date is stored as culture-dependent text, as in the monthly method. Sorting or
            // parsing yearly rows by jiezhang_date depends on the machine's regional settings,
            // while nian_jiezhangdan keeps a fixed format.
            jiezhang_date = nowdatetim.ToString();
            // Unlike the monthly closed month, the year is not stepped back: a run on 1 January
            // 2025 stores "2025".
            jiezhang_year = nowdatetim.Year.ToString();
            guashi_count = "0";
            //----------------插入年原始数据
            shouyi_zong = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣总数量'", "t_year_zhangdan_tree", "money");
            if (shouyi_zong == "") shouyi_zong = "0";

            // The total row above is named 收衣总数量, without the monthly 本月 prefix. The per-kind rows
            // from here on use the same child_type text as the monthly reads.
            shouyi_putong = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣普通衣物'", "t_year_zhangdan_tree", "money");
            if (shouyi_putong == "") shouyi_putong = "0";

            shouyi_pizhi = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣皮质衣物'", "t_year_zhangdan_tree", "money");
            if (shouyi_pizhi == "") shouyi_pizhi = "0";

            shouyi_qita = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣其他衣物'", "t_year_zhangdan_tree", "money");
            if (shouyi_qita == "") shouyi_qita = "0";

            shouyi_xiexie = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣鞋类美容'", "t_year_zhangdan_tree", "money");
            if (shouyi_xiexie == "") shouyi_xiexie = "0";

            shouyi_shoujia = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='收衣特价专区'", "t_year_zhangdan_tree", "money");
            if (shouyi_shoujia == "") shouyi_shoujia = "0";

            // 取衣总数量 likewise drops the 本月 prefix that the monthly read uses.
            quyi_zong = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣总数量'", "t_year_zhangdan_tree", "money");
            if (quyi_zong == "") quyi_zong = "0";

            quyi_putong = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣普通衣物'", "t_year_zhangdan_tree", "money");
            if (quyi_putong == "") quyi_putong = "0";

            quyi_pizhi = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣皮质衣物'", "t_year_zhangdan_tree", "money");
            if (quyi_pizhi == "") quyi_pizhi = "0";

            quyi_qita = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣其他衣物'", "t_year_zhangdan_tree", "money");
            if (quyi_qita == "") quyi_qita = "0";

            quyi_xiexie = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣鞋类美容'", "t_year_zhangdan_tree", "money");
            if (quyi_xiexie == "") quyi_xiexie = "0";

            quyi_shoujia = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='取衣特价专区'", "t_year_zhangdan_tree", "money");
            if (quyi_shoujia == "") quyi_shoujia = "0";


            dianneishengyu = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='店内剩余总衣物'", "t_tree", "money");
            if (dianneishengyu == "") dianneishengyu = "0";


            // The service counts 干洗, 水洗, the GetReplace row and 单烫 use the same child_type text as
            // the monthly reads, each going into its own column.
            ganxi = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where zong_type='衣物' and child_type='干洗'", "t_year_zhangdan_tree", "money");
            if (ganxi == "") ganxi = "0";

            shuixi = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='水洗'", "t_year_zhangdan_tree", "money");
            if (shuixi == "") shuixi = "0";

            changguixi = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='" + GetReplace + "'", "t_year_zhangdan_tree", "money");
            if (changguixi == "") changguixi = "0";

            dantang = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='单烫'", "t_year_zhangdan_tree", "money");
            if (dantang == "") dantang = "0";

            // fanxiyiwu and tuikuanyiwu have no underscore, unlike the monthly locals, and match
            // the yearly columns of the same names.
            fanxiyiwu = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='返洗衣物'", "t_year_zhangdan_tree", "money");
            if (fanxiyiwu == "") fanxiyiwu = "0";

            tuikuanyiwu = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='衣物' and child_type='退款衣物'", "t_year_zhangdan_tree", "money");
            if (tuikuanyiwu == "") tuikuanyiwu = "0";

            // In the 业务 group the yearly texts put 本年 where the monthly ones name the period, as
            // in 本年收衣（本年）后付 below. Rows without a period, such as 收衣票单数量, have the same name in
            // both trees.
            shouyi_piaodancount = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='收衣票单数量'", "t_year_zhangdan_tree", "money");
            if (shouyi_piaodancount == "") shouyi_piaodancount = "0";

            shouyi_fukuan_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='收衣付款金额'", "t_year_zhangdan_tree", "money");
            if (shouyi_fukuan_money == "") shouyi_fukuan_money = "0";

            quyi_fukuan_zenge = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='取衣付款总额'", "t_year_zhangdan_tree", "money");
            if (quyi_fukuan_zenge == "") quyi_fukuan_zenge = "0";

            // The full-width brackets are used again here. The text must match the row in
            // t_year_zhangdan_tree character for character.
            bennianshouyi_bennian_houfu = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='本年收衣（本年）后付'", "t_year_zhangdan_tree", "money");
            if (bennianshouyi_bennian_houfu == "") bennianshouyi_bennian_houfu = "0";

            yiqianshouyi_bennian_houfu = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本年）后付'", "t_year_zhangdan_tree", "money");
            if (yiqianshouyi_bennian_houfu == "") yiqianshouyi_bennian_houfu = "0";

            // 后付未付差额 names no period and is read with the same text as in the monthly statement.
            houfu_weifu_chae = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='后付未付差额'", "t_year_zhangdan_tree", "money");
            if (houfu_weifu_chae == "") houfu_weifu_chae = "0";

            bennianshouyi_bennianhoufu_chae = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='本年收衣（本年）后付差额'", "t_year_zhangdan_tree", "money");
            if (bennianshouyi_bennianhoufu_chae == "") bennianshouyi_bennianhoufu_chae = "0";

            yiqianshouyi_bennianhoufu_chae = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本年）后付差额'", "t_year_zhangdan_tree", "money");
            if (yiqianshouyi_bennianhoufu_chae == "") yiqianshouyi_bennianhoufu_chae = "0";


            tuikuan_jine = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='退款金额'", "t_year_zhangdan_tree", "money");
            if (tuikuan_jine == "") tuikuan_jine = "0";

            tuikuan_yiqian = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='以前收衣（本年）退款金额'", "t_year_zhangdan_tree", "money");
            if (tuikuan_yiqian == "") tuikuan_yiqian = "0";

            // The refund columns share their names with the monthly table, so the this-year intake
            // refund (本年收衣（本年）退款金额) is stored under tuikuan_benyue.
            tuikuan_benyue = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='本年收衣（本年）退款金额'", "t_year_zhangdan_tree", "money");
            if (tuikuan_benyue == "") tuikuan_benyue = "0";



            // 年底未付金额 is the only unpaid amount read for the year. Yearly rows carry one unpaid
            // column, while monthly rows carry three: start, end and month total.
            niandi_weifujine = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='年底未付金额'", "t_year_zhangdan_tree", "money");
            if (niandi_weifujine == "") niandi_weifujine = "0";

            youhui_jiezhang_chae = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='优惠结账差额'", "t_year_zhangdan_tree", "money");
            if (youhui_jiezhang_chae == "") youhui_jiezhang_chae = "0";


            qitaxiaofei_jine = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='其他消费'", "t_year_zhangdan_tree", "money");
            if (qitaxiaofei_jine == "") qitaxiaofei_jine = "0";


            chuzhika_xiaofeizonge = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='储值卡消费总额'", "t_year_zhangdan_tree", "money");
            if (chuzhika_xiaofeizonge == "") chuzhika_xiaofeizonge = "0";


            yinlianka_xiaofeijine = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='银联消费'", "t_year_zhangdan_tree", "money");
            if (yinlianka_xiaofeijine == "") yinlianka_xiaofeijine = "0";

            // 本年营业额 and 本年现金总额 fill bennian_yingyee and bennian_xianjine_zonge. The insert lists
            // these first, and they are first in the values string too, which keeps the positions
            // aligned.
            bennian_yingyee = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='本年营业额'", "t_year_zhangdan_tree", "money");
            if (bennian_yingyee == "") bennian_yingyee = "0";

            bennian_xianjine_zonge = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='业务' and child_type='本年现金总额'", "t_year_zhangdan_tree", "money");
            if (bennian_xianjine_zonge == "") bennian_xianjine_zonge = "0";

            // Here each local name matches the row it reads: kehu_liuliang holds 客户流量 and
            // huiyuan_liuliang holds 会员流量. The values string puts each under the column of its own
            // name, without the crossing done in the monthly method.
            kehu_liuliang = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='客户流量'", "t_year_zhangdan_tree", "money");
            if (kehu_liuliang == "") kehu_liuliang = "0";

            huiyuan_liuliang = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='会员流量'", "t_year_zhangdan_tree", "money");
            if (huiyuan_liuliang == "") huiyuan_liuliang = "0";

            // Card figures come in _count and _money pairs, and each pair sits side by side in
            // both the column list and the values string. Keep the two together when editing.
            xinzengchuzhika_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增储值卡会员数量'", "t_year_zhangdan_tree", "money");
            if (xinzengchuzhika_count == "") xinzengchuzhika_count = "0";

            xinzengchuzhika_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增储值卡会员金额'", "t_year_zhangdan_tree", "money");
            if (xinzengchuzhika_money == "") xinzengchuzhika_money = "0";

            xinzengyouhuika_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增优惠卡会员数量'", "t_year_zhangdan_tree", "money");
            if (xinzengyouhuika_count == "") xinzengyouhuika_count = "0";

            xinzengyouhuika_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增优惠卡会员金额'", "t_year_zhangdan_tree", "money");
            if (xinzengyouhuika_money == "") xinzengyouhuika_money = "0";

            xinzengxinyongka_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增信用卡会员数量'", "t_year_zhangdan_tree", "money");
            if (xinzengxinyongka_count == "") xinzengxinyongka_count = "0";

            xinzengxinyongka_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='新增信用卡会员金额'", "t_year_zhangdan_tree", "money");
            if (xinzengxinyongka_money == "") xinzengxinyongka_money = "0";

            xuka_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='蓄卡会员数量'", "t_year_zhangdan_tree", "money");
            if (xuka_count == "") xuka_count = "0";

            xuka_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='蓄卡会员金额'", "t_year_zhangdan_tree", "money");
            if (xuka_money == "") xuka_money = "0";

            // guashi_count is read here from 挂失会员, which replaces the "0" it was given before the
            // reads.
            guashi_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='挂失会员'", "t_year_zhangdan_tree", "money");
            if (guashi_count == "") guashi_count = "0";

            buka_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='补卡数量'", "t_year_zhangdan_tree", "money");
            if (buka_count == "") buka_count = "0";

            buka_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='补卡金额'", "t_year_zhangdan_tree", "money");
            if (buka_money == "") buka_money = "0";

            tuika_count = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='退卡数量'", "t_year_zhangdan_tree", "money");
            if (tuika_count == "") tuika_count = "0";

            tuika_money = local_class.p_fieldvalue("select money from t_year_zhangdan_tree  where  zong_type='会员' and child_type='退卡金额'", "t_year_zhangdan_tree", "money");
            if (tuika_money == "") tuika_money = "0";

            // The last two columns, bennian_shouyitejia_yiwu and bennian_quyitejia_yiwu, receive
            // the 特价专区 counts held in shouyi_shoujia and quyi_shoujia.
            string jiezhang = "insert into t_year_jiezhangdan(bennian_xianjine_zonge,bennian_yingyee,bennianshouyi_bennian_houfu,bennianshouyi_bennianhoufu_chae,buka_count,buka_money,changguixi,chuzhika_xiaofeizonge,dantang,dianneishengyu,fanxiyiwu,ganxi,guashi_count,houfu_weifu_chae,jiezhang_date,jiezhang_year,kehu_liuliang,nian_jiezhangdan,niandi_weifujine,qitaxiaofei_jine,quyi_fukuan_zenge,quyi_pizhi,quyi_putong,quyi_qita,quyi_zong,shouyi_fukuan_money,shouyi_piaodancount,shouyi_pizhi,shouyi_putong,shouyi_qita,shouyi_zong,shuixi,tuika_count,tuika_money,tuikuanyiwu,xinzengchuzhika_count,xinzengchuzhika_money,xinzengxinyongka_count,xinzengxinyongka_money,xinzengyouhuika_count,xinzengyouhuika_money,xuka_count,xuka_money,yinlianka_xiaofeijine,yiqianshouyi_bennian_houfu,yiqianshouyi_bennianhoufu_chae,youhui_jiezhang_chae,tuikuan_jine,tuikuan_yiqian,tuikuan_benyue,huiyuan_liuliang,bennian_shouyitejia_yiwu,bennian_quyitejia_yiwu)";
            // Positional like the monthly insert: each value must stay at the same index as its
            // column in the list above.
            string values = "values('" + bennian_xianjine_zonge + "','" + bennian_yingyee + "','" + bennianshouyi_bennian_houfu + "','" + bennianshouyi_bennianhoufu_chae + "','" + buka_count + "','" + buka_money + "','" + changguixi + "','" + chuzhika_xiaofeizonge + "','" + dantang + "','" + dianneishengyu + "','" + fanxiyiwu + "','" + ganxi + "','" + guashi_count + "','" + houfu_weifu_chae + "','" + jiezhang_date + "','" + jiezhang_year + "','" + kehu_liuliang + "','" + nian_jiezhangdan + "','" + niandi_weifujine + "','" + qitaxiaofei_jine + "','" + quyi_fukuan_zenge + "','" + quyi_pizhi + "','" + quyi_putong + "','" + quyi_qita + "','" + quyi_zong + "','" + shouyi_fukuan_money + "','" + shouyi_piaodancount + "','" + shouyi_pizhi + "','" + shouyi_putong + "','" + shouyi_qita + "','" + shouyi_zong + "','" + shuixi + "','" + tuika_count + "','" + tuika_money + "','" + tuikuanyiwu + "','" + xinzengchuzhika_count + "','" + xinzengchuzhika_money + "','" + xinzengxinyongka_count + "','" + xinzengxinyongka_money + "','" + xinzengyouhuika_count + "','" + xinzengyouhuika_money + "','" + xuka_count + "','" + xuka_money + "','" + yinlianka_xiaofeijine + "','" + yiqianshouyi_bennian_houfu + "','" + yiqianshouyi_bennianhoufu_chae + "','" + youhui_jiezhang_chae + "','" + tuikuan_jine + "','" + tuikuan_yiqian + "','" + tuikuan_benyue + "','" + huiyuan_liuliang + "','" + shouyi_shoujia + "','" + quyi_shoujia + "')";

            // As with the monthly statement, every call adds a new row, and repeated runs are told
            // apart only by nian_jiezhangdan.
            local_class.p_exen(jiezhang + values);//插入结账单
        }


        /// <summary>
        /// Zhangdan runs first, and the timer is turned off only after it returns. If it throws,
        /// the two lines below are skipped and the timer stays on, so it can fire again.
        /// </summary>
        private void time_zhangdan_Tick(object sender, EventArgs e)
        {
            // Once a tick completes normally, time_zhangdan is off. Starting it again, through
            // Start or Enabled = true, is the only way to get another pass through this handler.
            Zhangdan();
            // Stop and Enabled = false both leave the timer off. Either one alone is enough to
            // make statement generation run once per start.
            time_zhangdan.Stop();
            time_zhangdan.Enabled = false;
        }


    }
}
