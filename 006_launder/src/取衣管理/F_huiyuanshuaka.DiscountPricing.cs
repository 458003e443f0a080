/*
 * Prices each garment row for a swiped member card by combining the store-wide promotion settings
 * in t_xitong_dazhe with the card type's rates in t_kazhong_leixing. The method reads both sets of
 * rates once. Then, for each row, it derives a surcharge and picks a price from the row's dazhe
 * flag and the fanwei mode. It passes both values to Set_zhehou_dalei_price and get_fujia_chongfu
 * and adds the surcharge to yiwu_txtfujia. It reads kaname, tuichu, txtcard, textBox2 and textBox3
 * from the form, and it writes yiwu_dalei on each row and zeng_limit when a card-type row is
 * found. The 优惠卡 branch and the other branch share their rules but call different card routines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {
        /// <summary>
        /// Works out the discounted price of every garment row in dataSet1 and records it through
        /// Set_zhehou_dalei_price, get_fujia_chongfu and yiwu_txtfujia. The 优惠卡 branch needs a
        /// swiped card, and textBox2 and textBox3 must not be "0". The other branch, for every
        /// other card type, has no such guards.
        /// </summary>
        private void shuaka_xianzhefukuan(DataSet dataSet1) //计算折扣价格
        {
            // 优惠卡 cards take this branch; every other card type takes the else branch, which uses
            // 储值卡 rules.
            if ((kaname == "优惠卡"))
            {
                // A "0" in textBox3 or textBox2 skips pricing entirely, so nothing is recorded for
                // this swipe.
                if (textBox3.Text.Trim().ToString() != "0")
                {
                    // A blank card number or the 退出 state also skips pricing.
                    if ((textBox2.Text.Trim().ToString() != "0") && (txtcard.Text != "") && (tuichu != "退出"))
                    {
                        // A store rate is a percentage of the listed price, so 100 charges in
                        // full, 80 charges four fifths and 0 makes the discounted prices free.
                        // xiyi_zhelv covers the four washing prices changguixi, ganxi, shuixi and
                        // dantang. piyi_zhelv covers the five special-care prices qingxi,
                        // gaobaoyang, guochanjiang, jinkoujiang and shangguang. zhibu_zhelv and
                        // ranse_zhelv each cover one price. Each rate is multiplied in as price ×
                        // rate × 0.01.
                        double xiyi_zhelv = 100, ranse_zhelv = 100, zhibu_zhelv = 100, piyi_zhelv = 100;
                        // Every _sf flag is only ever tested with == 1. A 1 means the store rules
                        // discount that category or item, and any other stored value means the
                        // store rules charge it at its listed price. xiyi_sf, zhibu_sf, ranse_sf
                        // and piyi_sf switch whole categories. changguixi_sf, ganxi_sf, shuixi_sf
                        // and dantang_sf refine the washing category, and they are read only when
                        // xiyi_sf is 1.
                        int xiyi_sf = 1, changguixi_sf = 1, ganxi_sf = 1, shuixi_sf = 1, dantang_sf = 1;
                        int ranse_sf = 1, zhibu_sf = 1, piyi_sf = 1;
                        // These five item flags refine the special-care category, and baoyang_sf
                        // is the one that governs the gaobaoyang price. They are read only when
                        // piyi_sf is 1, so switching an item flag on while piyi_sf is off changes
                        // nothing in any of the four modes. With piyi_sf on and an item flag off,
                        // that item keeps its listed price under the store rules, but mode 0 may
                        // still send it through the card routine.
                        int qingxi_sf = 1, shangguang_sf = 1, baoyang_sf = 1, jinkoujiang_sf = 1, guochanjiang_sf = 1;
                        // "0" stays the answer whenever no settings exist, which counts as being
                        // outside any promotion window.
                        string kaixiaofei = "0"; //看是否当前日期在打折期间
                        // With deadline 1, each store rate depends on whether kaixiaofei shows a
                        // window covering today. Any other value ignores the date entirely. fanwei
                        // chooses how store and card discounts combine. It is read once before the
                        // row loop, so every row of one call is priced under the same mode, and a
                        // settings change takes effect only on the next call.
                        int deadline = 0, fanwei = 0;
                        // Without any row in t_xitong_dazhe the defaults stay in place. Every rate
                        // is then 100, every flag 1, and fanwei and deadline are 0, so this is
                        // mode 0 with no store discount.
                        if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                        {
                            // The count is taken whether or not deadline turns out to be 1, but it
                            // is consulted only inside deadline == 1 tests. The bounds are
                            // compared with <= and >=, so a window whose startdate and enddate
                            // both equal today's date covers today. The number becomes text
                            // through Convert.ToString, and every later test compares that text
                            // with "0" only, so a count of 1 behaves exactly like a count of 3.
                            kaixiaofei = Convert.ToString(local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'"));
                            SqlDataReader sdr11 = null;
                            sdr11 = launder.launder_class.Member.GetXTZKInform();
                            // If several settings rows exist, the last one read wins.
                            while (sdr11.Read())
                            {
                                // This loop runs before the try block further down. A column that
                                // fails to parse here therefore throws out of the method to its
                                // caller instead of reaching the error message. An empty value
                                // from ToString on a database null fails this way. Every variable
                                // is assigned on every row, so a later settings row fully replaces
                                // an earlier one's values rather than merging with them.
                                fanwei = Int32.Parse(sdr11["dazhe_fanwei"].ToString());
                                // The flag columns go through ToString and then Convert.ToInt32,
                                // so they must hold integer text such as "1" or "0". A stored 1
                                // turns the category or item discount on for the store rules. A 0,
                                // or any other integer, leaves it at the listed price under those
                                // rules.
                                xiyi_sf = Convert.ToInt32(sdr11["xiyi"].ToString());
                                piyi_sf = Convert.ToInt32(sdr11["piyi"].ToString());
                                zhibu_sf = Convert.ToInt32(sdr11["zhibu"].ToString());
                                ranse_sf = Convert.ToInt32(sdr11["ranse"].ToString());
                                changguixi_sf = Convert.ToInt32(sdr11["changguixi"].ToString());
                                dantang_sf = Convert.ToInt32(sdr11["dantang"].ToString());
                                shuixi_sf = Convert.ToInt32(sdr11["shuixi"].ToString());
                                ganxi_sf = Convert.ToInt32(sdr11["ganxi"].ToString());
                                qingxi_sf = Convert.ToInt32(sdr11["qingxi"].ToString());
                                shangguang_sf = Convert.ToInt32(sdr11["shangguang"].ToString());
                                baoyang_sf = Convert.ToInt32(sdr11["baoyang"].ToString());
                                jinkoujiang_sf = Convert.ToInt32(sdr11["jinkoujiang"].ToString());
                                guochanjiang_sf = Convert.ToInt32(sdr11["guochanjiang"].ToString());
                                // The rates are read with Double.Parse, so fractional percentages
                                // work: 40 at 87.5 becomes 40 × 87.5 × 0.01 = 35. Double.Parse
                                // follows the current culture, so the stored text must use the
                                // decimal separator that culture expects. The settings gate these
                                // four rates per category. The card's own rates, read further
                                // down, are kept in separate _biao variables and never overwrite
                                // these.
                                xiyi_zhelv = Double.Parse(sdr11["xiyi_dazhelv"].ToString());
                                ranse_zhelv = Double.Parse(sdr11["ranse_dazhelv"].ToString());
                                zhibu_zhelv = Double.Parse(sdr11["zhibu_dazhelv"].ToString());
                                piyi_zhelv = Double.Parse(sdr11["piyi_dazhelv"].ToString());
                                // deadline is parsed last. A bad value in any earlier column
                                // throws before the reader is closed.
                                deadline = Int32.Parse(sdr11["deadline"].ToString());
                            }
                            sdr11.Close();
                        }

                        // The card rates default to 100, meaning no card discount, in case the
                        // card's type has no row in t_kazhong_leixing.
                        double ka_dazhelv_biao = 100, xiyi_dazhelv_biao = 100, ranse_dazhelv_biao = 100, zhibu_dazhelv_biao = 100, piyi_dazhelv_biao = 100;
                        // kazhong is a fixed local, not a card type read from the database, so
                        // every kazhong test further down is decided by this constant alone. Only
                        // ka_name, the card-type name looked up next, links the swiped card to its
                        // rate row. ka_name is also passed as the second argument to the whole-row
                        // card routines used in modes 1 and 2.
                        string kazhong = "优惠卡", ka_name;

                        // The card number is trimmed and its quotes are doubled, so a card number
                        // containing a quote still matches.
                        ka_name = local_class.p_fieldvalue("select * from v_huiyuan_faka where kahao='" + txtcard.Text.Trim().Replace("'", "''") + "'", "v_huiyuan_faka", "ka_name").ToString();
                        // Every card flag starts true. If the card type has no row in
                        // t_kazhong_leixing, the card routines are therefore told that every
                        // category and item may be discounted, while the rates they receive stay
                        // at the default of 100. The flags are passed straight to youhuika,
                        // chuzhika and their per-price variants; this method never tests them
                        // itself.
                        bool xiyi_dz_biao = true, changguixi_dz_biao = true, shuixi_dz_biao = true, dantang_dz_biao = true, ganxi_dz_biao = true;
                        bool ranse_dz_biao = true, zhibu_dz_biao = true, piyi_dz_biao = true;
                        bool qingxi_dz_biao = true, shangguang_dz_biao = true, baoyang_dz_biao = true, jinkoujiang_dz_biao = true, guochanjiang_dz_biao = true;
                        // Flags parsed with Convert.ToBoolean must read "True" or "False".
                        // Anything else throws, which leaves sdr12 open and skips the price loop.
                        if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + ka_name.Replace("'", "''") + "'") != 0)
                        {
                            SqlDataReader sdr12 = null;
                            // The card type's rates are read once per call, before any row is
                            // priced, so every row in one swipe sees the same card flags and
                            // rates. The reader is read to its end and closed before the row loop
                            // starts. No reader from this method is open while the card routines
                            // run for each row.
                            sdr12 = launder.launder_class.Member.GetCardInform(ka_name);
                            // As with the settings, the last matching card-type row wins.
                            while (sdr12.Read())
                            {
                                // ka_dazhelv_biao, the card's overall rate, reaches only the
                                // whole-row routines youhuika and chuzhika that modes 1 and 2
                                // call. Mode 0 calls the per-price routines instead and hands them
                                // the category rate for washing, 织补, special care or 染色. The
                                // overall rate therefore plays no part in a mode 0 price, and
                                // changing it affects only modes 1 and 2.
                                ka_dazhelv_biao = Double.Parse(sdr12["ka_dazelv"].ToString());
                                // The card's category flags for xiyi and piyi are passed only to
                                // the whole-row routines. Mode 0 passes the washing and
                                // special-care item flags and the single zhibu and ranse flags.
                                // Changing the card's xiyi or piyi flag therefore cannot move a
                                // mode 0 price, while it can change a mode 1 or mode 2 price.
                                xiyi_dz_biao = Convert.ToBoolean(sdr12["xiyi"].ToString());
                                piyi_dz_biao = Convert.ToBoolean(sdr12["piyi"].ToString());
                                zhibu_dz_biao = Convert.ToBoolean(sdr12["zhibu"].ToString());
                                ranse_dz_biao = Convert.ToBoolean(sdr12["ranse"].ToString());
                                changguixi_dz_biao = Convert.ToBoolean(sdr12["changguixi"].ToString());
                                dantang_dz_biao = Convert.ToBoolean(sdr12["dantang"].ToString());
                                shuixi_dz_biao = Convert.ToBoolean(sdr12["shuixi"].ToString());
                                ganxi_dz_biao = Convert.ToBoolean(sdr12["ganxi"].ToString());
                                qingxi_dz_biao = Convert.ToBoolean(sdr12["qingxi"].ToString());
                                shangguang_dz_biao = Convert.ToBoolean(sdr12["shangguang"].ToString());
                                baoyang_dz_biao = Convert.ToBoolean(sdr12["baoyang"].ToString());
                                jinkoujiang_dz_biao = Convert.ToBoolean(sdr12["jinkoujiang"].ToString());
                                guochanjiang_dz_biao = Convert.ToBoolean(sdr12["guochanjiang"].ToString());
                                // These four card rates are the ones mode 0 weighs against the
                                // store's four rates, one pair per category, using a strict
                                // less-than test. Modes 1 and 2 pass the same four rates, together
                                // with ka_dazhelv_biao, to the whole-row routine in a fixed order:
                                // overall, washing, 染色, 织补, then special care.
                                xiyi_dazhelv_biao = Double.Parse(sdr12["xiyi_zhelv"].ToString());
                                ranse_dazhelv_biao = Double.Parse(sdr12["ranse_zhelv"].ToString());
                                zhibu_dazhelv_biao = Double.Parse(sdr12["zhibu_zhelv"].ToString());
                                piyi_dazhelv_biao = Double.Parse(sdr12["piyi_zhelv"].ToString());
                                // zeng_limit is a form field that stays set after this method
                                // returns.
                                zeng_limit = sdr12["zeng_limit"].ToString();
                            }
                            sdr12.Close();
                        }
                        //取得该卡的打折数据
                        try
                        {
                            // Zero rows means nothing is recorded. Every price column must parse
                            // as a number, or the catch below ends the whole loop.
                            for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                            {
                                // Every component defaults to "0", so a column that is missing
                                // from the row's pricing counts as free rather than unparsable.
                                string xiyideyuan = "0", piyideyuan = "0", zhibudeyuan = "0", ransedeyuan = "0", dazhe = "0", changguixi = "0", ganxi = "0", shuixi = "0", dantang = "0", qingxi = "0", gaobaoyang = "0", shangguang = "0", guochanjiang = "0", jinkoujiang = "0", ranse = "0", zhibu = "0", yiwudanjia = "0", fujia = "0", zhehoujia = "0";
                                // Each column is read through ToString, so a database null arrives
                                // as an empty string. For a price column, Double.Parse then throws
                                // on the surcharge line, and the catch ends the loop for this row
                                // and every later one. A column name that the table lacks throws
                                // right here and ends the same way.
                                dazhe = dataSet1.Tables[0].Rows[i]["dazhe"].ToString();
                                // yiwu_dalei is a form field, not a local. It is overwritten at
                                // the top of every row, before that row's price is recorded. While
                                // Set_zhehou_dalei_price runs it holds the current row's value,
                                // and after the loop it holds the last priced row's value. If the
                                // loop stops early, it holds the value of the row where it
                                // stopped.
                                yiwu_dalei = dataSet1.Tables[0].Rows[i]["yiwu_dalei"].ToString();
                                changguixi = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                                ganxi = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                                shuixi = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                                dantang = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                                qingxi = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                                gaobaoyang = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                                ranse = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                                zhibu = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                                jinkoujiang = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                                guochanjiang = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                                shangguang = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();
                                xiyideyuan = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                                piyideyuan = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                                zhibudeyuan = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                                ransedeyuan = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();

                                // yiwu_danjia is the full unit price. The surcharge is derived
                                // from it, and the same value, unchanged, is charged when the row
                                // is not marked for discount or when fanwei is none of 0, 1, 2 or
                                // 3. Because it already contains the surcharge, those two cases
                                // never add fujia to it again.
                                yiwudanjia = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                                // The surcharge is whatever part of the unit price is not one of
                                // the eleven service prices. For example, unit price 60 with 常规洗
                                // 30 and 染色 20 gives fujia 10. Store and card rates never apply to
                                // this remainder; every mode adds it at full value.
                                fujia = Convert.ToString(Double.Parse(yiwudanjia) - Double.Parse(changguixi) - Double.Parse(ganxi) - Double.Parse(shuixi) - Double.Parse(dantang) - Double.Parse(qingxi) - Double.Parse(gaobaoyang) - Double.Parse(ranse) - Double.Parse(zhibu) - Double.Parse(jinkoujiang) - Double.Parse(guochanjiang) - Double.Parse(shangguang));
                                // The flag must read exactly "True", the text a bit column gives.
                                // A null or any other text falls through to the full unit price.
                                if (dazhe == "True")
                                {
                                    // fanwei picks how store and card rates combine. 3 uses store
                                    // rates only, 2 uses the card routine only, 1 applies store
                                    // rates and then the card routine, and 0 takes the lower of
                                    // the two rates for each category. Any other value charges the
                                    // full unit price.
                                    if (fanwei == 3)
                                    {
                                        double heji = 0;
                                        // In mode 3 the card's own rates are never read. The total
                                        // starts from the undiscounted surcharge, and each
                                        // category adds either full or store-discounted prices.
                                        heji = Double.Parse(fujia);//加上附加价格
                                        // Mode 3 adds four independent subtotals to heji: washing,
                                        // 织补, 染色 and the special-care group. Each block only adds
                                        // to heji and reads nothing that another block wrote, so
                                        // their order does not change the result. A change to one
                                        // category's rule leaves the other three untouched.
                                        if (xiyi_sf == 1)
                                        {
                                            // With deadline 1, store rates count only while today
                                            // is inside a promotion window. Otherwise they count
                                            // whatever the date.
                                            if (deadline == 1)
                                            {
                                                // kaixiaofei is the row count for today's date. "0"
                                                // means no window covers today, so this group is
                                                // charged at full price.
                                                if (kaixiaofei == "0")
                                                {
                                                    // Outside the window, all four washing prices go in
                                                    // unchanged, and the per-item flags changguixi_sf to
                                                    // dantang_sf are not even read. For example,
                                                    // changguixi 40, ganxi 20, shuixi 0 and dantang 0
                                                    // add 60 to heji whatever the store's washing rate
                                                    // is.
                                                    double weituoheji = 0; weituoheji += Double.Parse(changguixi); weituoheji += Double.Parse(ganxi); weituoheji += Double.Parse(shuixi); weituoheji += Double.Parse(dantang);
                                                    heji += (weituoheji);
                                                }
                                                else
                                                {
                                                    // Inside the window, each washing price is checked
                                                    // against its own flag. For example, changguixi 40
                                                    // and ganxi 20 at xiyi_zhelv 90, with changguixi_sf
                                                    // 1 and ganxi_sf 0, give 36 + 20 = 56. Any price
                                                    // whose flag is not 1 passes through at its listed
                                                    // value, even though the washing category itself is
                                                    // discounted.
                                                    double weituoheji = 0;
                                                    if (changguixi_sf == 1)
                                                    {
                                                        // Rates are percentages. 40 at rate 85 becomes 40 ×
                                                        // 85 × 0.01 = 34.
                                                        weituoheji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(changguixi);
                                                    }
                                                    if (ganxi_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(ganxi);
                                                    }
                                                    if (shuixi_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(shuixi);
                                                    }
                                                    if (dantang_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(dantang);
                                                    }
                                                    heji += (weituoheji);
                                                }
                                            }
                                            else
                                            {
                                                // This block repeats the in-window washing rule
                                                // without any date check. The same per-item rule
                                                // appears again in mode 0's store path and in the
                                                // 储值卡 branch. Any change to how washing is
                                                // discounted has to be made in every one of those
                                                // places, or the modes and card types will start to
                                                // disagree on the same garment.
                                                double weituoheji = 0;
                                                if (changguixi_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(changguixi);
                                                }
                                                if (ganxi_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(ganxi);
                                                }
                                                if (shuixi_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(shuixi);
                                                }
                                                if (dantang_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(dantang);
                                                }
                                                heji += (weituoheji);
                                            }
                                        }
                                        else
                                        {
                                            // With xiyi_sf off, the item flags changguixi_sf to
                                            // dantang_sf are never read, and all four washing
                                            // prices are charged in full. This holds whatever the
                                            // window state and whatever deadline is, because the
                                            // deadline test lives only inside the xiyi_sf == 1
                                            // block.
                                            double weituoheji = 0; weituoheji += Double.Parse(changguixi); weituoheji += Double.Parse(ganxi); weituoheji += Double.Parse(shuixi); weituoheji += Double.Parse(dantang);
                                            heji += (weituoheji);
                                        }
                                        // 织补 has a single price and no item flag, so zhibu_sf and
                                        // the window alone decide whether zhibu_zhelv applies. The
                                        // three outcomes are: the listed price when zhibu_sf is
                                        // off; the listed price when deadline is 1 and no window
                                        // covers today; the discounted price otherwise.
                                        if (zhibu_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    double weituoheji = 0; weituoheji += Double.Parse(zhibu);
                                                    heji += (weituoheji);
                                                }
                                                else
                                                {
                                                    // For example, zhibu 50 at zhibu_zhelv 80 inside the
                                                    // window adds 50 × 80 × 0.01 = 40 to heji. A zhibu
                                                    // of 0 adds 0 whatever the rate, so rows without any
                                                    // 织补 work are unaffected by this block.
                                                    double weituoheji = 0; weituoheji += Double.Parse(zhibu) * zhibu_zhelv * 0.01;
                                                    heji += (weituoheji);
                                                }
                                            }
                                            else
                                            {
                                                double weituoheji = 0; weituoheji += Double.Parse(zhibu) * zhibu_zhelv * 0.01;
                                                heji += (weituoheji);
                                            }
                                        }
                                        else
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(zhibu);
                                            heji += (weituoheji);
                                        }
                                        // 染色 follows the 织补 rule. It takes the listed price when
                                        // ranse_sf is off, or when deadline is 1 and no window
                                        // covers today, and ranse_zhelv applies otherwise. For
                                        // example, ranse 20 at 85 adds 20 × 85 × 0.01 = 17, the
                                        // figure used in the mode 0 total example further down.
                                        if (ranse_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    double weituoheji = 0; weituoheji += Double.Parse(ranse);
                                                    heji += (weituoheji);
                                                }
                                                else
                                                {
                                                    double weituoheji = 0; weituoheji += Double.Parse(ranse) * ranse_zhelv * 0.01;
                                                    heji += (weituoheji);
                                                }
                                            }
                                            else
                                            {
                                                double weituoheji = 0; weituoheji += Double.Parse(ranse) * ranse_zhelv * 0.01;
                                                heji += (weituoheji);
                                            }
                                        }
                                        else
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(ranse);
                                            heji += (weituoheji);
                                        }
                                        // The special-care group is switched on by piyi_sf and,
                                        // inside it, by the five item flags. All five prices share
                                        // piyi_zhelv; there is no separate store rate for any
                                        // single special-care item. Raising piyi_zhelv therefore
                                        // moves every flagged special-care price at once.
                                        if (piyi_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    double weituoheji = 0; weituoheji += Double.Parse(qingxi); weituoheji += Double.Parse(gaobaoyang); weituoheji += Double.Parse(guochanjiang); weituoheji += Double.Parse(jinkoujiang); weituoheji += Double.Parse(shangguang);
                                                    heji += (weituoheji);
                                                }
                                                else
                                                {
                                                    // Inside the window, each special-care price is
                                                    // checked against its own flag. For example, qingxi
                                                    // 30 and shangguang 10 at piyi_zhelv 70, with
                                                    // qingxi_sf 1 and shangguang_sf 0, add 30 × 70 ×
                                                    // 0.01 + 10 = 21 + 10 = 31 to heji.
                                                    double weituoheji = 0;
                                                    if (qingxi_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(qingxi);
                                                    }
                                                    if (baoyang_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(gaobaoyang);
                                                    }
                                                    if (guochanjiang_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(guochanjiang);
                                                    }
                                                    if (jinkoujiang_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(jinkoujiang);
                                                    }
                                                    if (shangguang_sf == 1)
                                                    {
                                                        weituoheji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        weituoheji += Double.Parse(shangguang);
                                                    }
                                                    heji += (weituoheji);
                                                }
                                            }
                                            else
                                            {
                                                // This permanent-discount version of the
                                                // special-care rule matches the in-window version
                                                // above, item for item and flag for flag. The two
                                                // must change together, and so must the matching
                                                // blocks in mode 0's store path and in the 储值卡
                                                // branch.
                                                double weituoheji = 0;
                                                if (qingxi_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(qingxi);
                                                }
                                                if (baoyang_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(gaobaoyang);
                                                }
                                                if (guochanjiang_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(guochanjiang);
                                                }
                                                if (jinkoujiang_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(jinkoujiang);
                                                }
                                                if (shangguang_sf == 1)
                                                {
                                                    weituoheji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    weituoheji += Double.Parse(shangguang);
                                                }
                                                heji += (weituoheji);
                                            }
                                        }
                                        else
                                        {
                                            // With piyi_sf off, the five special-care prices go in
                                            // at their listed values, and none of the five item
                                            // flags is read. This mirrors the washing category's
                                            // behaviour when xiyi_sf is off.
                                            double weituoheji = 0; weituoheji += Double.Parse(qingxi); weituoheji += Double.Parse(gaobaoyang); weituoheji += Double.Parse(guochanjiang); weituoheji += Double.Parse(jinkoujiang); weituoheji += Double.Parse(shangguang);
                                            heji += (weituoheji);
                                        }
                                        // heji began as the surcharge, so it now holds the whole
                                        // row price. For example: surcharge 10, washing 40
                                        // discounted to 34, 织补 0, 染色 20 with ranse_sf off and
                                        // special care 0 give 10 + 34 + 0 + 20 + 0 = 64.
                                        // Convert.ToString gives the double's default text, which
                                        // Double.Parse reads back when the price is recorded.
                                        zhehoujia = Convert.ToString(heji);
                                    }
                                    else if (fanwei == 2)
                                    {
                                        // kazhong is fixed to "优惠卡" above, so this mode always hands
                                        // the raw component prices and the card's flags and rates
                                        // to CardXiaofei.youhuika. No store rate is applied first.
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                // The whole row goes to youhuika in one call. The
                                                // arguments are the card number, the card-type name
                                                // and a literal "0", then the eleven listed prices
                                                // in the order changguixi, ganxi, shuixi, dantang,
                                                // ranse, zhibu, qingxi, gaobaoyang, shangguang,
                                                // guochanjiang, jinkoujiang. After those come the
                                                // surcharge, thirteen card flags and five card
                                                // rates. Arguments are positional, so edits must
                                                // keep this order. The result is stored as text with
                                                // no -1 test.
                                                zhehoujia = launder_class.CardXiaofei.youhuika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                            }
                                            else
                                            {
                                                // A result of "-1" from chuzhika ends the whole
                                                // method. Rows after this one get no price or
                                                // surcharge recorded.
                                                string text11 = launder_class.CardXiaofei.chuzhika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                                if (text11 == "-1")
                                                {
                                                    // The return comes before Set_zhehou_dalei_price, so
                                                    // the current row is left unrecorded as well. Rows
                                                    // recorded earlier in this call keep their prices
                                                    // and surcharges. A return from inside the try does
                                                    // not run the catch, so no error message is shown
                                                    // and local_class.p_con is not closed on this path.
                                                    return;
                                                }
                                                else
                                                {
                                                    zhehoujia = text11;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            double heji = 0;
                                            if (xiyi_sf == 1)
                                            {
                                                if (deadline == 1)
                                                {
                                                    if (kaixiaofei == "0")
                                                    {
                                                        double content = 0;
                                                        content += Double.Parse(changguixi); content += Double.Parse(ganxi); content += Double.Parse(shuixi); content += Double.Parse(dantang); heji += (content);
                                                    }
                                                    else
                                                    {
                                                        double content = 0;
                                                        if (changguixi_sf == 1)
                                                        {
                                                            content += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            content += Double.Parse(changguixi);
                                                        }
                                                        if (ganxi_sf == 1)
                                                        {
                                                            content += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            content += Double.Parse(ganxi);
                                                        }
                                                        if (shuixi_sf == 1)
                                                        {
                                                            content += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            content += Double.Parse(shuixi);
                                                        }
                                                        if (dantang_sf == 1)
                                                        {
                                                            content += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            content += Double.Parse(dantang);
                                                        }
                                                        heji += (content);
                                                    }
                                                }
                                                else
                                                {
                                                    double content = 0;
                                                    if (changguixi_sf == 1)
                                                    {
                                                        content += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        content += Double.Parse(changguixi);
                                                    }
                                                    if (ganxi_sf == 1)
                                                    {
                                                        content += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        content += Double.Parse(ganxi);
                                                    }
                                                    if (shuixi_sf == 1)
                                                    {
                                                        content += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        content += Double.Parse(shuixi);
                                                    }
                                                    if (dantang_sf == 1)
                                                    {
                                                        content += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        content += Double.Parse(dantang);
                                                    }
                                                    heji += (content);
                                                }
                                            }
                                            else
                                            {
                                                double content = 0;
                                                content += Double.Parse(changguixi); content += Double.Parse(ganxi); content += Double.Parse(shuixi); content += Double.Parse(dantang);
                                                heji += (content);
                                            }//洗

                                            if (zhibu_sf == 1)
                                            {
                                                if (deadline == 1)
                                                {
                                                    if (kaixiaofei == "0")
                                                    {
                                                        double content = 0; content += Double.Parse(zhibu);
                                                        heji += (content);
                                                    }
                                                    else
                                                    {
                                                        double content = 0; content += Double.Parse(zhibu) * zhibu_zhelv * 0.01; heji += (content);
                                                    }
                                                }
                                                else
                                                {
                                                    double content = 0; content += Double.Parse(zhibu) * zhibu_zhelv * 0.01; heji += (content);
                                                }
                                            }
                                            else
                                            {
                                                double content = 0; content += Double.Parse(zhibu);
                                                heji += (content);
                                            }//织

                                            if (ranse_sf == 1)
                                            {
                                                if (deadline == 1)
                                                {
                                                    if (kaixiaofei == "0")
                                                    {
                                                        double content = 0; content += Double.Parse(ranse);
                                                        heji += (content);
                                                    }
                                                    else
                                                    {
                                                        double content = 0; content += Double.Parse(ranse) * ranse_zhelv * 0.01; heji += (content);
                                                    }
                                                }
                                                else
                                                {
                                                    double content = 0; content += Double.Parse(ranse) * ranse_zhelv * 0.01; heji += (content);
                                                }
                                            }
                                            else
                                            {
                                                double content = 0; content += Double.Parse(ranse);
                                                heji += (content);
                                            }//染

                                            if (piyi_sf == 1)
                                            {
                                                if (deadline == 1)
                                                {
                                                    if (kaixiaofei == "0")
                                                    {
                                                        double heji2 = 0; heji2 += Double.Parse(qingxi); heji2 += Double.Parse(gaobaoyang); heji2 += Double.Parse(guochanjiang); heji2 += Double.Parse(jinkoujiang); heji2 += Double.Parse(shangguang);
                                                        heji += (heji2);
                                                    }
                                                    else
                                                    {
                                                        double heji2 = 0;
                                                        if (qingxi_sf == 1)
                                                        {
                                                            heji2 += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            heji2 += Double.Parse(qingxi);
                                                        }
                                                        if (baoyang_sf == 1)
                                                        {
                                                            heji2 += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            heji2 += Double.Parse(gaobaoyang);
                                                        }
                                                        if (guochanjiang_sf == 1)
                                                        {
                                                            heji2 += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            heji2 += Double.Parse(guochanjiang);
                                                        }
                                                        if (jinkoujiang_sf == 1)
                                                        {
                                                            heji2 += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            heji2 += Double.Parse(jinkoujiang);
                                                        }
                                                        if (shangguang_sf == 1)
                                                        {
                                                            heji2 += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                        }
                                                        else
                                                        {
                                                            heji2 += Double.Parse(shangguang);
                                                        }
                                                        heji += (heji2);
                                                    }
                                                }
                                                else
                                                {
                                                    double heji2 = 0;
                                                    if (qingxi_sf == 1)
                                                    {
                                                        heji2 += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        heji2 += Double.Parse(qingxi);
                                                    }
                                                    if (baoyang_sf == 1)
                                                    {
                                                        heji2 += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        heji2 += Double.Parse(gaobaoyang);
                                                    }
                                                    if (guochanjiang_sf == 1)
                                                    {
                                                        heji2 += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        heji2 += Double.Parse(guochanjiang);
                                                    }
                                                    if (jinkoujiang_sf == 1)
                                                    {
                                                        heji2 += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        heji2 += Double.Parse(jinkoujiang);
                                                    }
                                                    if (shangguang_sf == 1)
                                                    {
                                                        heji2 += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                    }
                                                    else
                                                    {
                                                        heji2 += Double.Parse(shangguang);
                                                    }
                                                    heji += (heji2);
                                                }
                                            }
                                            else
                                            {
                                                double heji2 = 0; heji2 += Double.Parse(qingxi); heji2 += Double.Parse(gaobaoyang); heji2 += Double.Parse(guochanjiang); heji2 += Double.Parse(jinkoujiang); heji2 += Double.Parse(shangguang);
                                                heji += (heji2);
                                            }//特种

                                            zhehoujia = Convert.ToString(heji + Double.Parse(fujia));
                                        }
                                    }
                                    else if (fanwei == 1)
                                    {
                                        // Mode 1 rewrites the component strings in place with
                                        // store-discounted values. The card routine below then
                                        // applies the card's rates on top, so the two discounts
                                        // multiply. For example, 100 at store 90 and card 80 gives
                                        // 72.
                                        if (xiyi_sf == 1)
                                        {
                                            // In mode 1, nothing changes for washing when deadline
                                            // is 1 and no window covers today. The card routine
                                            // then sees the listed washing prices and applies only
                                            // the card's discount. Inside a window, each washing
                                            // price with its item flag set is first reduced by
                                            // xiyi_zhelv.
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei != "0")
                                                {
                                                    if (changguixi_sf == 1)
                                                    {
                                                        // The string is replaced by the discounted value's
                                                        // default text, which Double.Parse reads back for
                                                        // the card call. These strings are locals declared
                                                        // inside the loop, so the next row starts again from
                                                        // its own dataset values. For example, 40 at rate 90
                                                        // becomes "36" for this row only.
                                                        changguixi = Convert.ToString(Double.Parse(changguixi) * xiyi_zhelv * 0.01);
                                                    }
                                                    if (ganxi_sf == 1)
                                                    {
                                                        ganxi = Convert.ToString(Double.Parse(ganxi) * xiyi_zhelv * 0.01);
                                                    }
                                                    if (shuixi_sf == 1)
                                                    {
                                                        shuixi = Convert.ToString(Double.Parse(shuixi) * xiyi_zhelv * 0.01);
                                                    }
                                                    if (dantang_sf == 1)
                                                    {
                                                        dantang = Convert.ToString(Double.Parse(dantang) * xiyi_zhelv * 0.01);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Without the date requirement, the store rate is
                                                // applied to each flagged washing price on every
                                                // call, before the card routine runs. The card
                                                // routine receives the result and has no way in this
                                                // call to learn what the listed price was.
                                                if (changguixi_sf == 1)
                                                {
                                                    changguixi = Convert.ToString(Double.Parse(changguixi) * xiyi_zhelv * 0.01);
                                                }
                                                if (ganxi_sf == 1)
                                                {
                                                    ganxi = Convert.ToString(Double.Parse(ganxi) * xiyi_zhelv * 0.01);
                                                }
                                                if (shuixi_sf == 1)
                                                {
                                                    shuixi = Convert.ToString(Double.Parse(shuixi) * xiyi_zhelv * 0.01);
                                                }
                                                if (dantang_sf == 1)
                                                {
                                                    dantang = Convert.ToString(Double.Parse(dantang) * xiyi_zhelv * 0.01);
                                                }
                                            }
                                        }//洗

                                        // 织补 and 染色 are rewritten only when their category flag is
                                        // 1, under the same window rule as washing. Each has a
                                        // single price and no item flag, so the category flag and
                                        // the window fully decide whether the card routine sees a
                                        // store-discounted value.
                                        if (zhibu_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei != "0")
                                                {
                                                    // For example, zhibu 50 at zhibu_zhelv 80 becomes
                                                    // "40". Whatever the card then does, it starts from
                                                    // 40 rather than 50.
                                                    zhibu = Convert.ToString(Double.Parse(zhibu) * zhibu_zhelv * 0.01);
                                                }
                                            }
                                            else
                                            {
                                                zhibu = Convert.ToString(Double.Parse(zhibu) * zhibu_zhelv * 0.01);
                                            }
                                        }

                                        if (ranse_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei != "0")
                                                {
                                                    ranse = Convert.ToString(Double.Parse(ranse) * ranse_zhelv * 0.01);
                                                }
                                            }
                                            else
                                            {
                                                ranse = Convert.ToString(Double.Parse(ranse) * ranse_zhelv * 0.01);
                                            }
                                        }//染

                                        // A special-care price is rewritten only when piyi_sf and
                                        // that item's own flag are both 1. The others reach the
                                        // card routine at their listed price, so in one row some
                                        // special-care values may carry the store discount and
                                        // others may not.
                                        if (piyi_sf == 1)
                                        {
                                            if (deadline == 1)
                                            {
                                                if (kaixiaofei != "0")
                                                {
                                                    if (qingxi_sf == 1)
                                                    {
                                                        // For example, qingxi 30 at piyi_zhelv 70 becomes
                                                        // "21" when qingxi_sf is 1 and a window covers
                                                        // today. Without a window under deadline 1, it stays
                                                        // "30".
                                                        qingxi = Convert.ToString(Double.Parse(qingxi) * piyi_zhelv * 0.01);
                                                    }
                                                    if (baoyang_sf == 1)
                                                    {
                                                        gaobaoyang = Convert.ToString(Double.Parse(gaobaoyang) * piyi_zhelv * 0.01);
                                                    }
                                                    if (guochanjiang_sf == 1)
                                                    {
                                                        guochanjiang = Convert.ToString(Double.Parse(guochanjiang) * piyi_zhelv * 0.01);
                                                    }
                                                    if (jinkoujiang_sf == 1)
                                                    {
                                                        jinkoujiang = Convert.ToString(Double.Parse(jinkoujiang) * piyi_zhelv * 0.01);
                                                    }
                                                    if (shangguang_sf == 1)
                                                    {
                                                        shangguang = Convert.ToString(Double.Parse(shangguang) * piyi_zhelv * 0.01);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (qingxi_sf == 1)
                                                {
                                                    qingxi = Convert.ToString(Double.Parse(qingxi) * piyi_zhelv * 0.01);
                                                }
                                                if (baoyang_sf == 1)
                                                {
                                                    gaobaoyang = Convert.ToString(Double.Parse(gaobaoyang) * piyi_zhelv * 0.01);
                                                }
                                                if (guochanjiang_sf == 1)
                                                {
                                                    guochanjiang = Convert.ToString(Double.Parse(guochanjiang) * piyi_zhelv * 0.01);
                                                }
                                                if (jinkoujiang_sf == 1)
                                                {
                                                    jinkoujiang = Convert.ToString(Double.Parse(jinkoujiang) * piyi_zhelv * 0.01);
                                                }
                                                if (shangguang_sf == 1)
                                                {
                                                    shangguang = Convert.ToString(Double.Parse(shangguang) * piyi_zhelv * 0.01);
                                                }
                                            }
                                        }

                                        // The card routine receives the already store-discounted
                                        // components together with the undiscounted surcharge.
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                // This is the same youhuika call as in mode 2,
                                                // argument for argument. Only the washing, 织补, 染色
                                                // and special-care values may differ, since the
                                                // store rates above may have rewritten them. Its
                                                // text result becomes the row's price and is parsed
                                                // back when recorded.
                                                zhehoujia = launder_class.CardXiaofei.youhuika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                            }
                                            else
                                            {
                                                string text11 = launder_class.CardXiaofei.chuzhika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                                if (text11 == "-1")
                                                {
                                                    // As in mode 2, returning here leaves this row and
                                                    // every later row unrecorded. The catch is also
                                                    // skipped, so no error message is shown and the
                                                    // shared connection is not closed by this method.
                                                    return;
                                                }
                                                else
                                                {
                                                    zhehoujia = text11;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            zhehoujia = Convert.ToString(Double.Parse(changguixi) + Double.Parse(ganxi) + Double.Parse(shuixi) + Double.Parse(dantang) + Double.Parse(ranse) + Double.Parse(zhibu) + Double.Parse(qingxi) + Double.Parse(gaobaoyang) + Double.Parse(shangguang) + Double.Parse(guochanjiang) + Double.Parse(jinkoujiang) + Double.Parse(fujia));
                                        }
                                    }
                                    else if (fanwei == 0)
                                    {
                                        // In mode 0 each category gets one subtotal: heji1 for
                                        // washing, heji2 for 织补, heji3 for 染色 and heji4 for the
                                        // special-care group. The surcharge is added only at the
                                        // end.
                                        double heji1 = 0; double heji2 = 0; double heji3 = 0; double heji4 = 0;
                                        // Mode 0 prices each category by one of three routes. When
                                        // the store's category flag is 1, the card's per-price
                                        // routine is used if the card's category rate is strictly
                                        // lower than the store's, and otherwise the store rate is
                                        // applied with the per-item flags. When the store's
                                        // category flag is off, the card routine is used outright.
                                        if (xiyi_sf == 1)
                                        {
                                            // Setting the store rate to 100 outside the window
                                            // makes the card rate win whenever the card rate is
                                            // below 100. The variable is not restored, but
                                            // kaixiaofei is the same for every row, so every row
                                            // sees the same result.
                                            if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    // Take a store washing rate of 85 and a card rate of
                                                    // 90. Inside the window, 90 < 85 fails, so the store
                                                    // path charges 85 percent. Outside it, this
                                                    // assignment makes the store rate 100, 90 < 100
                                                    // holds, and the card path runs at 90.
                                                    xiyi_zhelv = 100;
                                                }
                                            }
                                            // The card rate is used only when it is strictly
                                            // lower. On a tie the store rate is used, together
                                            // with the store's per-item flags.
                                            if (xiyi_dazhelv_biao < xiyi_zhelv)
                                            {
                                                if (kazhong != "")
                                                {
                                                    if (kazhong == "优惠卡")
                                                    {
                                                        // Each service goes through the card routine
                                                        // separately, with its own card flag, and the four
                                                        // results are summed.
                                                        double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                        double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                        double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                        double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                        // Each washing price went to youhuika_type with the
                                                        // card number, that price's own card flag, the
                                                        // card's washing rate and the listed price, and the
                                                        // four returned doubles are added here. heji1 is
                                                        // assigned rather than added to, so it holds only
                                                        // the route taken. The trailing + 0 changes nothing.
                                                        heji1 = text11 + text12 + text13 + text14 + 0;
                                                    }
                                                    else
                                                    {
                                                        double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                        double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                        double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                        double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                        heji1 = text11 + text12 + text13 + text14 + 0;
                                                    }
                                                }
                                                else
                                                {
                                                    double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                    double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                    double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                    double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                    heji1 = text11 + text12 + text13 + text14 + 0;
                                                }
                                            }
                                            else
                                            {
                                                // This is the store-rate path, where items whose
                                                // store flag is not 1 stay at full price.
                                                double heji = 0;
                                                // On the store path, take changguixi 50 and shuixi
                                                // 30 at xiyi_zhelv 80, with both flags 1 and the
                                                // other two prices 0. They give heji1 = 50 × 0.8 +
                                                // 30 × 0.8 = 40 + 24 = 64. With shuixi_sf 0 instead,
                                                // the result is 40 + 30 = 70.
                                                if (changguixi_sf == 1)
                                                {
                                                    heji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(changguixi);
                                                }
                                                if (ganxi_sf == 1)
                                                {
                                                    heji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(ganxi);
                                                }
                                                if (shuixi_sf == 1)
                                                {
                                                    heji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(shuixi);
                                                }
                                                if (dantang_sf == 1)
                                                {
                                                    // At a reset rate of 100 this multiplication returns
                                                    // the listed price, so outside the window the store
                                                    // path charges washing in full even for flagged
                                                    // items.
                                                    heji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(dantang);
                                                }
                                                heji1 = heji;
                                            }
                                        }
                                        else
                                        {
                                            // When the store does not discount washing at all,
                                            // washing always goes through the card's rates.
                                            if (kazhong != "")
                                            {
                                                // With xiyi_sf off, the rate comparison is skipped
                                                // and washing always takes the card path. This
                                                // happens even if the card's washing rate is 100, in
                                                // which case the outcome depends only on what
                                                // youhuika_type does with a rate of 100 and each
                                                // item's card flag.
                                                if (kazhong == "优惠卡")
                                                {
                                                    double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                    double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                    double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                    double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                    heji1 = text11 + text12 + text13 + text14 + 0;
                                                }
                                                else
                                                {
                                                    double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                    double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                    double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                    double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                    heji1 = text11 + text12 + text13 + text14 + 0;
                                                }
                                            }
                                        } //洗
                                        // 织补 makes the same three-way choice, using
                                        // zhibu_dazhelv_biao against zhibu_zhelv and a single card
                                        // call for its one price. The outside-window reset to 100
                                        // happens first, as for washing.
                                        if (zhibu_sf == 1)
                                        {
                                            if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    // Because the store path below multiplies by the
                                                    // same variable, a reset rate of 100 charges 织补 in
                                                    // full when the card rate is not lower. For example,
                                                    // with zhibu 50, card rate 100 and no window today:
                                                    // 100 < 100 fails, so heji2 = 50 × 100 × 0.01 = 50.
                                                    zhibu_zhelv = 100;
                                                }
                                            }
                                            if (zhibu_dazhelv_biao < zhibu_zhelv)
                                            {
                                                if (kazhong != "")
                                                {
                                                    if (kazhong == "优惠卡")
                                                    {
                                                        // The card routine receives the card's zhibu flag
                                                        // and rate with the listed 织补 price. No store rate
                                                        // has been applied to it, so in mode 0 the two
                                                        // discounts never stack the way they do in mode 1.
                                                        double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                        heji2 = text11 + 0;
                                                    }
                                                    else
                                                    {
                                                        double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                        heji2 = text11 + 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Unlike washing and special care, 织补 has no
                                                // per-item store flag, so the whole 织补 price takes
                                                // the store rate.
                                                heji2 = Double.Parse(zhibu) * zhibu_zhelv * 0.01 + 0;
                                            }
                                        }
                                        else
                                        {
                                            // With zhibu_sf off, 织补 always goes through the card
                                            // routine, whatever the card's zhibu rate is and
                                            // whether or not a window covers today.
                                            if (kazhong != "")
                                            {
                                                if (kazhong == "优惠卡")
                                                {
                                                    double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                    heji2 = text11 + 0;
                                                }
                                                else
                                                {
                                                    double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                    heji2 = text11 + 0;
                                                }
                                            }
                                        } //织
                                        // The special-care group is priced before 染色 in mode 0.
                                        // heji3 and heji4 are separate subtotals added only at the
                                        // end, so this order leaves the total unchanged.
                                        if (piyi_sf == 1)
                                        {
                                            if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    piyi_zhelv = 100;
                                                }
                                            }
                                            // One comparison decides the whole special-care group.
                                            // For example, a card piyi rate of 70 against a store
                                            // rate of 80 sends all five prices through the card
                                            // routine, each with its own card item flag. That
                                            // includes items whose store flag is 0, which the
                                            // store path would have charged in full.
                                            if (piyi_dazhelv_biao < piyi_zhelv)
                                            {
                                                if (kazhong != "")
                                                {
                                                    if (kazhong == "优惠卡")
                                                    {
                                                        // Each special-care price goes to youhuika_type with
                                                        // the card number, the item's own card flag, the
                                                        // card's piyi rate and the listed price. The five
                                                        // results are then summed into heji4.
                                                        double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                        double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                        double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                        double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                        // 高保养 is paired with the card's 保养 flag and the 保养
                                                        // store flag, because the column names differ.
                                                        double text15 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                        heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                                    }
                                                    else
                                                    {
                                                        double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                        double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                        double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                        double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                        double text15 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                        heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // This store path uses the per-item store flags
                                                // exactly as mode 3 does. If piyi_zhelv was reset to
                                                // 100 above, every flagged item is multiplied by 100
                                                // × 0.01, so the whole group is charged at listed
                                                // prices.
                                                double heji = 0;
                                                if (qingxi_sf == 1)
                                                {
                                                    heji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(qingxi);
                                                }
                                                if (baoyang_sf == 1)
                                                {
                                                    // gaobaoyang is switched by baoyang_sf here too,
                                                    // consistent with modes 1 and 3. A stored 1 in the
                                                    // store's baoyang column therefore discounts the
                                                    // gaobaoyang price.
                                                    heji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(gaobaoyang);
                                                }
                                                if (guochanjiang_sf == 1)
                                                {
                                                    heji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(guochanjiang);
                                                }
                                                if (jinkoujiang_sf == 1)
                                                {
                                                    heji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(jinkoujiang);
                                                }
                                                if (shangguang_sf == 1)
                                                {
                                                    heji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji += Double.Parse(shangguang);
                                                }
                                                heji4 = heji;
                                            }
                                        }
                                        else
                                        {
                                            // With piyi_sf off, the five special-care prices
                                            // always go through the card routine with the card's
                                            // piyi rate, and no comparison against the store rate
                                            // is made.
                                            if (kazhong != "")
                                            {
                                                if (kazhong == "优惠卡")
                                                {
                                                    double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                    double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                    double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                    double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                    double text15 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                    heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                                }
                                                else
                                                {
                                                    double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                    double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                    double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                    double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                    double text15 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                    heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                                }
                                            }
                                        }//特种
                                        // 染色 is handled last, with the same outside-window reset
                                        // of ranse_zhelv to 100 and the same strict comparison
                                        // against the card's ranse rate as the other three
                                        // categories.
                                        if (ranse_sf == 1)
                                        {
                                            if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                            {
                                                if (kaixiaofei == "0")
                                                {
                                                    ranse_zhelv = 100;
                                                }
                                            }
                                            // Example inside the window: ranse 20, store rate 85,
                                            // card rate 90. 90 < 85 is false, so the store path
                                            // below gives heji3 = 20 × 85 × 0.01 = 17. With a card
                                            // rate of 80 instead, 80 < 85 holds and the card
                                            // routine prices it.
                                            if (ranse_dazhelv_biao < ranse_zhelv)
                                            {
                                                if (kazhong != "")
                                                {
                                                    if (kazhong == "优惠卡")
                                                    {
                                                        // A single youhuika_type call prices the one 染色
                                                        // value with the card's ranse flag and rate, and its
                                                        // result becomes heji3 directly.
                                                        heji3 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                                    }
                                                    else
                                                    {
                                                        heji3 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // 染色 likewise has only its category rate, with no
                                                // per-item flag.
                                                heji3 = Double.Parse(ranse) * ranse_zhelv * 0.01 + 0;
                                            }
                                        }
                                        else
                                        {
                                            // With ranse_sf off, 染色 always goes through the card
                                            // routine with the card's ranse flag and rate,
                                            // skipping the reset and the comparison.
                                            if (kazhong != "")
                                            {
                                                if (kazhong == "优惠卡")
                                                {
                                                    heji3 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                                }
                                                else
                                                {
                                                    heji3 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                                }
                                            }
                                        }//染衣
                                        // Mode 0 total: washing 30 + 织补 0 + 染色 17 + special care 0
                                        // + surcharge 10 = 57.
                                        zhehoujia = Convert.ToString(heji1 + heji2 + heji3 + heji4 + Double.Parse(fujia));
                                    }
                                    else
                                    {
                                        // An unknown mode leaves the row at its full unit price,
                                        // surcharge included.
                                        zhehoujia = yiwudanjia;
                                    }
                                }
                                else
                                {
                                    // A row that is not marked for discount is charged its unit
                                    // price, which already contains the surcharge. The surcharge
                                    // is still recorded separately below, in the same way as for
                                    // discounted rows.
                                    zhehoujia = yiwudanjia;
                                }
                                // The stored string is parsed back to a number here, so it must
                                // stay a plain numeric string.
                                Set_zhehou_dalei_price(Double.Parse(zhehoujia));
                                // Each row's surcharge is recorded on its own, in the same pass as
                                // its discounted price. If a later row fails or returns early, the
                                // earlier rows stay recorded.
                                get_fujia_chongfu(Double.Parse(fujia));
                                // yiwu_txtfujia is never reset here, so it grows across calls. The
                                // caller must clear it before a new swipe, or surcharges from an
                                // earlier swipe are counted twice.
                                yiwu_txtfujia += Double.Parse(fujia);
                            }
                        }
                        catch
                        {
                            // After any failure the remaining rows are skipped. Rows already
                            // processed keep their recorded prices, and the shared connection is
                            // closed.
                            local_class.message_erro("System is error!");
                            // Only local_class.p_con is closed here. The method then returns
                            // normally, so its caller cannot tell from the return alone whether
                            // every row was priced. Rows recorded before the failure keep their
                            // values.
                            local_class.p_con.Close();
                        }
                    }
                }
            }
            else
            {
                // This is the stored-value card branch. It repeats the settings and card-type
                // lookups above, but kazhong is "储值卡", so the card routines used are chuzhika and
                // chuzhika_type.
                double xiyi_zhelv = 100, ranse_zhelv = 100, zhibu_zhelv = 100, piyi_zhelv = 100;
                int xiyi_sf = 1, changguixi_sf = 1, ganxi_sf = 1, shuixi_sf = 1, dantang_sf = 1;
                int ranse_sf = 1, zhibu_sf = 1, piyi_sf = 1;
                int qingxi_sf = 1, shangguang_sf = 1, baoyang_sf = 1, jinkoujiang_sf = 1, guochanjiang_sf = 1;
                // kaixiaofei starts at "0", so with an empty settings table every window test
                // would read as outside the window. deadline then stays 0, so those tests are
                // never reached and the default rates of 100 apply.
                string kaixiaofei = "0"; //看是否当前日期在打折期间
                int deadline = 0, fanwei = 0;
                // As in the 优惠卡 branch, this setup sits outside the try block. A value in a
                // settings or card-type row that fails to parse throws to the caller here without
                // the error message being shown.
                if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                {
                    // DateTime.Now.Date is read when this call runs. The window test therefore
                    // reflects the date on which this swipe is priced, and two calls on either
                    // side of midnight can see different counts.
                    kaixiaofei = Convert.ToString(local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'"));
                    SqlDataReader sdr11 = null;
                    sdr11 = launder.launder_class.Member.GetXTZKInform();
                    while (sdr11.Read())
                    {
                        // The settings columns, their parsing and their defaults match the 优惠卡
                        // branch. A change to a column name or type must be made in both branches.
                        fanwei = int.Parse(sdr11["dazhe_fanwei"].ToString());
                        xiyi_sf = Convert.ToInt32(sdr11["xiyi"].ToString());
                        piyi_sf = Convert.ToInt32(sdr11["piyi"].ToString());
                        zhibu_sf = Convert.ToInt32(sdr11["zhibu"].ToString());
                        ranse_sf = Convert.ToInt32(sdr11["ranse"].ToString());
                        changguixi_sf = Convert.ToInt32(sdr11["changguixi"].ToString());
                        dantang_sf = Convert.ToInt32(sdr11["dantang"].ToString());
                        shuixi_sf = Convert.ToInt32(sdr11["shuixi"].ToString());
                        ganxi_sf = Convert.ToInt32(sdr11["ganxi"].ToString());
                        qingxi_sf = Convert.ToInt32(sdr11["qingxi"].ToString());
                        shangguang_sf = Convert.ToInt32(sdr11["shangguang"].ToString());
                        baoyang_sf = Convert.ToInt32(sdr11["baoyang"].ToString());
                        jinkoujiang_sf = Convert.ToInt32(sdr11["jinkoujiang"].ToString());
                        guochanjiang_sf = Convert.ToInt32(sdr11["guochanjiang"].ToString());
                        xiyi_zhelv = Double.Parse(sdr11["xiyi_dazhelv"].ToString());
                        ranse_zhelv = Double.Parse(sdr11["ranse_dazhelv"].ToString());
                        zhibu_zhelv = Double.Parse(sdr11["zhibu_dazhelv"].ToString());
                        piyi_zhelv = Double.Parse(sdr11["piyi_dazhelv"].ToString());
                        deadline = Int32.Parse(sdr11["deadline"].ToString());
                    }
                    sdr11.Close();
                }

                // With these defaults, a card type that has no rate row never wins a mode 0
                // comparison against a store rate of 100 or less. 100 < 100 and 100 < 85 are both
                // false, so such a card affects only the categories whose store flag is off.
                double ka_dazhelv_biao = 100, xiyi_dazhelv_biao = 100, ranse_dazhelv_biao = 100, zhibu_dazhelv_biao = 100, piyi_dazhelv_biao = 100;
                // kazhong is fixed here, so every card-routine choice below resolves to the chuzhika
                // routines.
                string kazhong = "储值卡", ka_name;

                ka_name = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + txtcard.Text.Trim().Replace("'", "''") + "'", "v_huiyuan_faka", "ka_name").ToString();
                bool xiyi_dz_biao = true, changguixi_dz_biao = true, shuixi_dz_biao = true, dantang_dz_biao = true, ganxi_dz_biao = true;
                bool ranse_dz_biao = true, zhibu_dz_biao = true, piyi_dz_biao = true;
                bool qingxi_dz_biao = true, shangguang_dz_biao = true, baoyang_dz_biao = true, jinkoujiang_dz_biao = true, guochanjiang_dz_biao = true;
                // If no card-type row matches, zeng_limit keeps whatever value an earlier call
                // left on the form, and the card flags and rates stay at their defaults.
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + ka_name.Replace("'", "''") + "'") != 0)
                {
                    SqlDataReader sdr12 = null;
                    sdr12 = launder.launder_class.Member.GetCardInform(ka_name);
                    while (sdr12.Read())
                    {
                        // The card's overall rate is read first. Like the four category rates, it
                        // must be text that Double.Parse accepts in the current culture, or the
                        // exception leaves this method before pricing starts.
                        ka_dazhelv_biao = Double.Parse(sdr12["ka_dazelv"].ToString());
                        xiyi_dz_biao = Convert.ToBoolean(sdr12["xiyi"].ToString());
                        piyi_dz_biao = Convert.ToBoolean(sdr12["piyi"].ToString());
                        zhibu_dz_biao = Convert.ToBoolean(sdr12["zhibu"].ToString());
                        ranse_dz_biao = Convert.ToBoolean(sdr12["ranse"].ToString());
                        changguixi_dz_biao = Convert.ToBoolean(sdr12["changguixi"].ToString());
                        dantang_dz_biao = Convert.ToBoolean(sdr12["dantang"].ToString());
                        shuixi_dz_biao = Convert.ToBoolean(sdr12["shuixi"].ToString());
                        ganxi_dz_biao = Convert.ToBoolean(sdr12["ganxi"].ToString());
                        qingxi_dz_biao = Convert.ToBoolean(sdr12["qingxi"].ToString());
                        shangguang_dz_biao = Convert.ToBoolean(sdr12["shangguang"].ToString());
                        baoyang_dz_biao = Convert.ToBoolean(sdr12["baoyang"].ToString());
                        jinkoujiang_dz_biao = Convert.ToBoolean(sdr12["jinkoujiang"].ToString());
                        guochanjiang_dz_biao = Convert.ToBoolean(sdr12["guochanjiang"].ToString());
                        xiyi_dazhelv_biao = Double.Parse(sdr12["xiyi_zhelv"].ToString());
                        ranse_dazhelv_biao = Double.Parse(sdr12["ranse_zhelv"].ToString());
                        zhibu_dazhelv_biao = Double.Parse(sdr12["zhibu_zhelv"].ToString());
                        piyi_dazhelv_biao = Double.Parse(sdr12["piyi_zhelv"].ToString());
                        // When several rows match, each one overwrites zeng_limit, so the form
                        // keeps the value from the last row read.
                        zeng_limit = sdr12["zeng_limit"].ToString();
                    }
                    sdr12.Close();
                }
                try
                {
                    // A null dataset, or one without tables, throws on this line, and the catch
                    // shows the error message. A table with no rows runs the loop zero times and
                    // records nothing.
                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                    {
                        string xiyideyuan = "0", piyideyuan = "0", zhibudeyuan = "0", ransedeyuan = "0", dazhe = "0", changguixi = "0", ganxi = "0", shuixi = "0", dantang = "0", qingxi = "0", gaobaoyang = "0", shangguang = "0", guochanjiang = "0", jinkoujiang = "0", ranse = "0", zhibu = "0", yiwudanjia = "0", fujia = "0", zhehoujia = "0";
                        dazhe = dataSet1.Tables[0].Rows[i]["dazhe"].ToString();
                        // As in the other branch, yiwu_dalei is set before this row's price is
                        // recorded and holds the last row's value after the loop.
                        yiwu_dalei = dataSet1.Tables[0].Rows[i]["yiwu_dalei"].ToString();
                        changguixi = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                        ganxi = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                        shuixi = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                        dantang = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                        qingxi = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                        gaobaoyang = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                        ranse = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                        zhibu = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                        jinkoujiang = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                        guochanjiang = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                        shangguang = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();
                        xiyideyuan = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                        piyideyuan = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                        zhibudeyuan = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                        ransedeyuan = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();

                        yiwudanjia = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                        // A unit price lower than the sum of the service prices gives a negative
                        // surcharge. For example, unit price 45 with services summing to 50 gives
                        // fujia -5. That value is added into the discounted total and recorded
                        // through get_fujia_chongfu and yiwu_txtfujia like any other surcharge.
                        fujia = Convert.ToString(Double.Parse(yiwudanjia) - Double.Parse(changguixi) - Double.Parse(ganxi) - Double.Parse(shuixi) - Double.Parse(dantang) - Double.Parse(qingxi) - Double.Parse(gaobaoyang) - Double.Parse(ranse) - Double.Parse(zhibu) - Double.Parse(jinkoujiang) - Double.Parse(guochanjiang) - Double.Parse(shangguang));
                        // The flag check and the mode rules match the 优惠卡 branch above.
                        if (dazhe == "True")
                        {
                            // Mode 3 here is identical to the 优惠卡 branch's: the card's flags and
                            // rates are never read, and only store rates apply on top of the
                            // undiscounted surcharge.
                            if (fanwei == 3)
                            {
                                double heji = 0;
                                heji = Double.Parse(fujia);//加上附加价格
                                if (xiyi_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(changguixi); weituoheji += Double.Parse(ganxi); weituoheji += Double.Parse(shuixi); weituoheji += Double.Parse(dantang);
                                            heji += (weituoheji);
                                        }
                                        else
                                        {
                                            // Inside the window, each washing price needs its own
                                            // flag. For example, dantang 15 at rate 60 adds 15 ×
                                            // 60 × 0.01 = 9 with dantang_sf 1, and the full 15
                                            // with dantang_sf 0.
                                            double weituoheji = 0;
                                            if (changguixi_sf == 1)
                                            {
                                                weituoheji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(changguixi);
                                            }
                                            if (ganxi_sf == 1)
                                            {
                                                weituoheji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(ganxi);
                                            }
                                            if (shuixi_sf == 1)
                                            {
                                                weituoheji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(shuixi);
                                            }
                                            if (dantang_sf == 1)
                                            {
                                                weituoheji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(dantang);
                                            }
                                            heji += (weituoheji);
                                        }
                                    }
                                    else
                                    {
                                        double weituoheji = 0;
                                        if (changguixi_sf == 1)
                                        {
                                            weituoheji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(changguixi);
                                        }
                                        if (ganxi_sf == 1)
                                        {
                                            weituoheji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(ganxi);
                                        }
                                        if (shuixi_sf == 1)
                                        {
                                            weituoheji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(shuixi);
                                        }
                                        if (dantang_sf == 1)
                                        {
                                            weituoheji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(dantang);
                                        }
                                        heji += (weituoheji);
                                    }
                                }
                                else
                                {
                                    double weituoheji = 0; weituoheji += Double.Parse(changguixi); weituoheji += Double.Parse(ganxi); weituoheji += Double.Parse(shuixi); weituoheji += Double.Parse(dantang);
                                    heji += (weituoheji);
                                }
                                // 织补 in mode 3 adds zhibu × zhibu_zhelv × 0.01 only when zhibu_sf
                                // is 1 and, if deadline is 1, a window covers today. Otherwise it
                                // adds the listed price.
                                if (zhibu_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(zhibu);
                                            heji += (weituoheji);
                                        }
                                        else
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(zhibu) * zhibu_zhelv * 0.01;
                                            heji += (weituoheji);
                                        }
                                    }
                                    else
                                    {
                                        double weituoheji = 0; weituoheji += Double.Parse(zhibu) * zhibu_zhelv * 0.01;
                                        heji += (weituoheji);
                                    }
                                }
                                else
                                {
                                    double weituoheji = 0; weituoheji += Double.Parse(zhibu);
                                    heji += (weituoheji);
                                }
                                // 染色 in mode 3 follows the same rule with ranse_zhelv. For
                                // example, ranse 30 at 90 adds 27 when discounted and 30 when not.
                                if (ranse_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(ranse);
                                            heji += (weituoheji);
                                        }
                                        else
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(ranse) * ranse_zhelv * 0.01;
                                            heji += (weituoheji);
                                        }
                                    }
                                    else
                                    {
                                        double weituoheji = 0; weituoheji += Double.Parse(ranse) * ranse_zhelv * 0.01;
                                        heji += (weituoheji);
                                    }
                                }
                                else
                                {
                                    double weituoheji = 0; weituoheji += Double.Parse(ranse);
                                    heji += (weituoheji);
                                }
                                if (piyi_sf == 1)
                                {
                                    // When the window is required but no window covers today, all
                                    // five special-care prices are added at their listed values,
                                    // regardless of the item flags.
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            double weituoheji = 0; weituoheji += Double.Parse(qingxi); weituoheji += Double.Parse(gaobaoyang); weituoheji += Double.Parse(guochanjiang); weituoheji += Double.Parse(jinkoujiang); weituoheji += Double.Parse(shangguang);
                                            heji += (weituoheji);
                                        }
                                        else
                                        {
                                            double weituoheji = 0;
                                            if (qingxi_sf == 1)
                                            {
                                                weituoheji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(qingxi);
                                            }
                                            if (baoyang_sf == 1)
                                            {
                                                weituoheji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(gaobaoyang);
                                            }
                                            if (guochanjiang_sf == 1)
                                            {
                                                weituoheji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(guochanjiang);
                                            }
                                            if (jinkoujiang_sf == 1)
                                            {
                                                weituoheji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(jinkoujiang);
                                            }
                                            if (shangguang_sf == 1)
                                            {
                                                weituoheji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                weituoheji += Double.Parse(shangguang);
                                            }
                                            heji += (weituoheji);
                                        }
                                    }
                                    else
                                    {
                                        // Without a date requirement, each special-care price
                                        // whose item flag is 1 is multiplied by piyi_zhelv, with
                                        // gaobaoyang governed by baoyang_sf.
                                        double weituoheji = 0;
                                        if (qingxi_sf == 1)
                                        {
                                            weituoheji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(qingxi);
                                        }
                                        if (baoyang_sf == 1)
                                        {
                                            weituoheji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(gaobaoyang);
                                        }
                                        if (guochanjiang_sf == 1)
                                        {
                                            weituoheji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(guochanjiang);
                                        }
                                        if (jinkoujiang_sf == 1)
                                        {
                                            weituoheji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(jinkoujiang);
                                        }
                                        if (shangguang_sf == 1)
                                        {
                                            weituoheji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            weituoheji += Double.Parse(shangguang);
                                        }
                                        heji += (weituoheji);
                                    }
                                }
                                else
                                {
                                    double weituoheji = 0; weituoheji += Double.Parse(qingxi); weituoheji += Double.Parse(gaobaoyang); weituoheji += Double.Parse(guochanjiang); weituoheji += Double.Parse(jinkoujiang); weituoheji += Double.Parse(shangguang);
                                    heji += (weituoheji);
                                }
                                // The surcharge was already heji's starting value, so the row
                                // price is complete and fujia is not added again.
                                zhehoujia = Convert.ToString(heji);
                            }
                            else if (fanwei == 2)
                            {
                                if (kazhong != "")
                                {
                                    if (kazhong == "优惠卡")
                                    {
                                        zhehoujia = launder_class.CardXiaofei.youhuika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                    }
                                    else
                                    {
                                        // chuzhika returns "-1" to stop. The method then returns,
                                        // and later rows are left unpriced.
                                        string text11 = launder_class.CardXiaofei.chuzhika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                        if (text11 == "-1")
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            // Any other result, "0" included, becomes the row's
                                            // price text and is parsed back with Double.Parse
                                            // before it is recorded.
                                            zhehoujia = text11;
                                        }
                                    }
                                }
                                else
                                {
                                    double heji = 0;
                                    if (xiyi_sf == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (kaixiaofei == "0")
                                            {
                                                double content = 0;
                                                content += Double.Parse(changguixi); content += Double.Parse(ganxi); content += Double.Parse(shuixi); content += Double.Parse(dantang); heji += (content);
                                            }
                                            else
                                            {
                                                double content = 0;
                                                if (changguixi_sf == 1)
                                                {
                                                    content += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    content += Double.Parse(changguixi);
                                                }
                                                if (ganxi_sf == 1)
                                                {
                                                    content += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    content += Double.Parse(ganxi);
                                                }
                                                if (shuixi_sf == 1)
                                                {
                                                    content += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    content += Double.Parse(shuixi);
                                                }
                                                if (dantang_sf == 1)
                                                {
                                                    content += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    content += Double.Parse(dantang);
                                                }
                                                heji += (content);
                                            }
                                        }
                                        else
                                        {
                                            double content = 0;
                                            if (changguixi_sf == 1)
                                            {
                                                content += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                content += Double.Parse(changguixi);
                                            }
                                            if (ganxi_sf == 1)
                                            {
                                                content += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                content += Double.Parse(ganxi);
                                            }
                                            if (shuixi_sf == 1)
                                            {
                                                content += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                content += Double.Parse(shuixi);
                                            }
                                            if (dantang_sf == 1)
                                            {
                                                content += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                content += Double.Parse(dantang);
                                            }
                                            heji += (content);
                                        }
                                    }
                                    else
                                    {
                                        double content = 0;
                                        content += Double.Parse(changguixi); content += Double.Parse(ganxi); content += Double.Parse(shuixi); content += Double.Parse(dantang);
                                        heji += (content);
                                    }//洗

                                    if (zhibu_sf == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (kaixiaofei == "0")
                                            {
                                                double content = 0; content += Double.Parse(zhibu);
                                                heji += (content);
                                            }
                                            else
                                            {
                                                double content = 0; content += Double.Parse(zhibu) * zhibu_zhelv * 0.01; heji += (content);
                                            }
                                        }
                                        else
                                        {
                                            double content = 0; content += Double.Parse(zhibu) * zhibu_zhelv * 0.01; heji += (content);
                                        }
                                    }
                                    else
                                    {
                                        double content = 0; content += Double.Parse(zhibu);
                                        heji += (content);
                                    }//织

                                    if (ranse_sf == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (kaixiaofei == "0")
                                            {
                                                double content = 0; content += Double.Parse(ranse);
                                                heji += (content);
                                            }
                                            else
                                            {
                                                double content = 0; content += Double.Parse(ranse) * ranse_zhelv * 0.01; heji += (content);
                                            }
                                        }
                                        else
                                        {
                                            double content = 0; content += Double.Parse(ranse) * ranse_zhelv * 0.01; heji += (content);
                                        }
                                    }
                                    else
                                    {
                                        double content = 0; content += Double.Parse(ranse);
                                        heji += (content);
                                    }//染

                                    if (piyi_sf == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (kaixiaofei == "0")
                                            {
                                                double heji2 = 0; heji2 += Double.Parse(qingxi); heji2 += Double.Parse(gaobaoyang); heji2 += Double.Parse(guochanjiang); heji2 += Double.Parse(jinkoujiang); heji2 += Double.Parse(shangguang);
                                                heji += (heji2);
                                            }
                                            else
                                            {
                                                double heji2 = 0;
                                                if (qingxi_sf == 1)
                                                {
                                                    heji2 += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji2 += Double.Parse(qingxi);
                                                }
                                                if (baoyang_sf == 1)
                                                {
                                                    heji2 += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji2 += Double.Parse(gaobaoyang);
                                                }
                                                if (guochanjiang_sf == 1)
                                                {
                                                    heji2 += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji2 += Double.Parse(guochanjiang);
                                                }
                                                if (jinkoujiang_sf == 1)
                                                {
                                                    heji2 += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji2 += Double.Parse(jinkoujiang);
                                                }
                                                if (shangguang_sf == 1)
                                                {
                                                    heji2 += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                                }
                                                else
                                                {
                                                    heji2 += Double.Parse(shangguang);
                                                }
                                                heji += (heji2);
                                            }
                                        }
                                        else
                                        {
                                            double heji2 = 0;
                                            if (qingxi_sf == 1)
                                            {
                                                heji2 += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                heji2 += Double.Parse(qingxi);
                                            }
                                            if (baoyang_sf == 1)
                                            {
                                                heji2 += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                heji2 += Double.Parse(gaobaoyang);
                                            }
                                            if (guochanjiang_sf == 1)
                                            {
                                                heji2 += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                heji2 += Double.Parse(guochanjiang);
                                            }
                                            if (jinkoujiang_sf == 1)
                                            {
                                                heji2 += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                heji2 += Double.Parse(jinkoujiang);
                                            }
                                            if (shangguang_sf == 1)
                                            {
                                                heji2 += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                            }
                                            else
                                            {
                                                heji2 += Double.Parse(shangguang);
                                            }
                                            heji += (heji2);
                                        }
                                    }
                                    else
                                    {
                                        double heji2 = 0; heji2 += Double.Parse(qingxi); heji2 += Double.Parse(gaobaoyang); heji2 += Double.Parse(guochanjiang); heji2 += Double.Parse(jinkoujiang); heji2 += Double.Parse(shangguang);
                                        heji += (heji2);
                                    }//特种

                                    zhehoujia = heji.ToString();
                                }
                            }
                            else if (fanwei == 1)
                            {
                                // Store rates are applied to the components in place before
                                // chuzhika sees them, so the two discounts stack.
                                if (xiyi_sf == 1)
                                {
                                    // For example, changguixi 40 with changguixi_sf 1 and
                                    // xiyi_zhelv 90 becomes "36" here, and chuzhika then receives
                                    // 36 rather than 40. Outside a required window the value stays
                                    // "40".
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei != "0")
                                        {
                                            if (changguixi_sf == 1)
                                            {
                                                changguixi = Convert.ToString(Double.Parse(changguixi) * xiyi_zhelv * 0.01);
                                            }
                                            if (ganxi_sf == 1)
                                            {
                                                ganxi = Convert.ToString(Double.Parse(ganxi) * xiyi_zhelv * 0.01);
                                            }
                                            if (shuixi_sf == 1)
                                            {
                                                shuixi = Convert.ToString(Double.Parse(shuixi) * xiyi_zhelv * 0.01);
                                            }
                                            if (dantang_sf == 1)
                                            {
                                                dantang = Convert.ToString(Double.Parse(dantang) * xiyi_zhelv * 0.01);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (changguixi_sf == 1)
                                        {
                                            changguixi = Convert.ToString(Double.Parse(changguixi) * xiyi_zhelv * 0.01);
                                        }
                                        if (ganxi_sf == 1)
                                        {
                                            ganxi = Convert.ToString(Double.Parse(ganxi) * xiyi_zhelv * 0.01);
                                        }
                                        if (shuixi_sf == 1)
                                        {
                                            shuixi = Convert.ToString(Double.Parse(shuixi) * xiyi_zhelv * 0.01);
                                        }
                                        if (dantang_sf == 1)
                                        {
                                            dantang = Convert.ToString(Double.Parse(dantang) * xiyi_zhelv * 0.01);
                                        }
                                    }
                                }//洗
                                // 织补 is rewritten in place only when zhibu_sf is 1, and, under
                                // deadline 1, only when a window covers today.
                                if (zhibu_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei != "0")
                                        {
                                            zhibu = Convert.ToString(Double.Parse(zhibu) * zhibu_zhelv * 0.01);
                                        }
                                    }
                                    else
                                    {
                                        zhibu = Convert.ToString(Double.Parse(zhibu) * zhibu_zhelv * 0.01);
                                    }
                                }
                                // 染色 likewise: ranse 20 at 85 becomes "17" before chuzhika sees
                                // it, provided ranse_sf is 1 and the window rule allows.
                                if (ranse_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei != "0")
                                        {
                                            ranse = Convert.ToString(Double.Parse(ranse) * ranse_zhelv * 0.01);
                                        }
                                    }
                                    else
                                    {
                                        ranse = Convert.ToString(Double.Parse(ranse) * ranse_zhelv * 0.01);
                                    }
                                }//染

                                // A special-care item is rewritten only when piyi_sf and that
                                // item's own flag are both 1. Unflagged items reach chuzhika at
                                // their listed prices.
                                if (piyi_sf == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (kaixiaofei != "0")
                                        {
                                            if (qingxi_sf == 1)
                                            {
                                                qingxi = Convert.ToString(Double.Parse(qingxi) * piyi_zhelv * 0.01);
                                            }
                                            if (baoyang_sf == 1)
                                            {
                                                gaobaoyang = Convert.ToString(Double.Parse(gaobaoyang) * piyi_zhelv * 0.01);
                                            }
                                            if (guochanjiang_sf == 1)
                                            {
                                                guochanjiang = Convert.ToString(Double.Parse(guochanjiang) * piyi_zhelv * 0.01);
                                            }
                                            if (jinkoujiang_sf == 1)
                                            {
                                                jinkoujiang = Convert.ToString(Double.Parse(jinkoujiang) * piyi_zhelv * 0.01);
                                            }
                                            if (shangguang_sf == 1)
                                            {
                                                shangguang = Convert.ToString(Double.Parse(shangguang) * piyi_zhelv * 0.01);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (qingxi_sf == 1)
                                        {
                                            qingxi = Convert.ToString(Double.Parse(qingxi) * piyi_zhelv * 0.01);
                                        }
                                        if (baoyang_sf == 1)
                                        {
                                            gaobaoyang = Convert.ToString(Double.Parse(gaobaoyang) * piyi_zhelv * 0.01);
                                        }
                                        if (guochanjiang_sf == 1)
                                        {
                                            guochanjiang = Convert.ToString(Double.Parse(guochanjiang) * piyi_zhelv * 0.01);
                                        }
                                        if (jinkoujiang_sf == 1)
                                        {
                                            jinkoujiang = Convert.ToString(Double.Parse(jinkoujiang) * piyi_zhelv * 0.01);
                                        }
                                        if (shangguang_sf == 1)
                                        {
                                            shangguang = Convert.ToString(Double.Parse(shangguang) * piyi_zhelv * 0.01);
                                        }
                                    }
                                }
                                if (kazhong != "")
                                {
                                    if (kazhong == "优惠卡")
                                    {
                                        zhehoujia = launder_class.CardXiaofei.youhuika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                    }
                                    else
                                    {
                                        // chuzhika receives the possibly rewritten component
                                        // values together with the surcharge derived from the
                                        // listed prices. Its text result decides whether the row
                                        // is priced or the method returns.
                                        string text11 = launder_class.CardXiaofei.chuzhika(txtcard.Text.Trim(), ka_name, "0", Double.Parse(changguixi), Double.Parse(ganxi), Double.Parse(shuixi), Double.Parse(dantang), Double.Parse(ranse), Double.Parse(zhibu), Double.Parse(qingxi), Double.Parse(gaobaoyang), Double.Parse(shangguang), Double.Parse(guochanjiang), Double.Parse(jinkoujiang), Double.Parse(fujia), xiyi_dz_biao, changguixi_dz_biao, shuixi_dz_biao, dantang_dz_biao, ganxi_dz_biao, ranse_dz_biao, zhibu_dz_biao, piyi_dz_biao, qingxi_dz_biao, shangguang_dz_biao, baoyang_dz_biao, jinkoujiang_dz_biao, guochanjiang_dz_biao, ka_dazhelv_biao, xiyi_dazhelv_biao, ranse_dazhelv_biao, zhibu_dazhelv_biao, piyi_dazhelv_biao).ToString();
                                        if (text11 == "-1")
                                        {
                                            // This return also leaves the current row unrecorded
                                            // and skips the catch. Rows recorded before it keep
                                            // their prices and surcharges.
                                            return;
                                        }
                                        else
                                        {
                                            zhehoujia = text11;
                                        }
                                    }
                                }
                                else
                                {
                                    zhehoujia = Convert.ToString(Double.Parse(changguixi) + Double.Parse(ganxi) + Double.Parse(shuixi) + Double.Parse(dantang) + Double.Parse(ranse) + Double.Parse(zhibu) + Double.Parse(qingxi) + Double.Parse(gaobaoyang) + Double.Parse(shangguang) + Double.Parse(guochanjiang) + Double.Parse(jinkoujiang) + Double.Parse(fujia));
                                }
                            }
                            else if (fanwei == 0)
                            {
                                double heji1 = 0; double heji2 = 0; double heji3 = 0; double heji4 = 0;
                                // Washing takes the same three routes as in the 优惠卡 branch's mode
                                // 0. The card routine is used when the card's rate is strictly
                                // lower, the store rate with item flags otherwise, and the card
                                // routine outright when xiyi_sf is off.
                                if (xiyi_sf == 1)
                                {
                                    // Outside the window the store rate becomes 100, so the card
                                    // rate is used whenever it is lower.
                                    if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            // Take a store rate of 95 and a card rate of 95.
                                            // Outside the window, the store rate becomes 100, 95 <
                                            // 100 holds and the card path runs. Inside the window,
                                            // 95 < 95 fails and the store path charges 95 percent.
                                            xiyi_zhelv = 100;
                                        }
                                    }
                                    // The card rate wins only when it is strictly lower than the
                                    // store rate.
                                    if (xiyi_dazhelv_biao < xiyi_zhelv)
                                    {
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                heji1 = text11 + text12 + text13 + text14 + 0;
                                            }
                                            else
                                            {
                                                // chuzhika_type receives the card number, that
                                                // price's own card flag, the card's washing rate and
                                                // the listed price. The four double results are
                                                // summed into heji1.
                                                double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                                double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                                double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                                double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                                heji1 = text11 + text12 + text13 + text14 + 0;
                                            }
                                        }
                                        else
                                        {
                                            double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                            double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                            double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                            double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                            heji1 = text11 + text12 + text13 + text14 + 0;
                                        }
                                    }
                                    else
                                    {
                                        double heji = 0;
                                        if (changguixi_sf == 1)
                                        {
                                            // The store path charges each flagged washing price at
                                            // xiyi_zhelv and the rest at their listed prices. At a
                                            // reset rate of 100, every washing price ends up
                                            // charged in full.
                                            heji += Double.Parse(changguixi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(changguixi);
                                        }
                                        if (ganxi_sf == 1)
                                        {
                                            heji += Double.Parse(ganxi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(ganxi);
                                        }
                                        if (shuixi_sf == 1)
                                        {
                                            heji += Double.Parse(shuixi) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(shuixi);
                                        }
                                        if (dantang_sf == 1)
                                        {
                                            heji += Double.Parse(dantang) * xiyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(dantang);
                                        }
                                        heji1 = heji;
                                    }
                                }
                                else
                                {
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                            double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                            double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                            double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                            heji1 = text11 + text12 + text13 + text14 + 0;
                                        }
                                        else
                                        {
                                            // With xiyi_sf off, washing skips the comparison and
                                            // sends each of the four prices to chuzhika_type,
                                            // whatever the card's washing rate is.
                                            double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), changguixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(changguixi));
                                            double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shuixi_dz_biao, xiyi_dazhelv_biao, Double.Parse(shuixi));
                                            double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ganxi_dz_biao, xiyi_dazhelv_biao, Double.Parse(ganxi));
                                            double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), dantang_dz_biao, xiyi_dazhelv_biao, Double.Parse(dantang));
                                            heji1 = text11 + text12 + text13 + text14 + 0;
                                        }
                                    }
                                }//洗
                                // For 织补, the card path runs when zhibu_dazhelv_biao is strictly
                                // below zhibu_zhelv, and the store rate on the single price
                                // applies otherwise. With zhibu_sf off, the card path runs
                                // outright.
                                if (zhibu_sf == 1)
                                {
                                    if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            zhibu_zhelv = 100;
                                        }
                                    }
                                    if (zhibu_dazhelv_biao < zhibu_zhelv)
                                    {
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                heji2 = text11 + 0;
                                            }
                                            else
                                            {
                                                double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                                heji2 = text11 + 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Example: zhibu 60, store 75, card 80. 80 < 75 fails, so
                                        // heji2 = 60 × 75 × 0.01 = 45.
                                        heji2 = Double.Parse(zhibu) * zhibu_zhelv * 0.01 + 0;
                                    }
                                }
                                else
                                {
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                            heji2 = text11 + 0;
                                        }
                                        else
                                        {
                                            // With zhibu_sf off, 织补 goes through chuzhika_type
                                            // with the card's zhibu flag and rate, and no
                                            // comparison is made.
                                            double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), zhibu_dz_biao, zhibu_dazhelv_biao, Double.Parse(zhibu));
                                            heji2 = text11 + 0;
                                        }
                                    }
                                }//织
                                if (piyi_sf == 1)
                                {
                                    if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            piyi_zhelv = 100;
                                        }
                                    }
                                    // The special-care group compares the card's 皮衣 rate with the
                                    // store's 皮衣 rate as one unit.
                                    if (piyi_dazhelv_biao < piyi_zhelv)
                                    {
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                double text15 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                            }
                                            else
                                            {
                                                // All five special-care prices use the card's piyi
                                                // rate, each with its own card item flag, and the
                                                // five results are summed into heji4.
                                                double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                                double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                                double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                                double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                                double text15 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                                heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The store path applies piyi_zhelv to each special-care
                                        // price whose store item flag is 1. For example, at rate
                                        // 80, qingxi 25 flagged and shangguang 10 unflagged give
                                        // 20 + 10 = 30.
                                        double heji = 0;
                                        if (qingxi_sf == 1)
                                        {
                                            heji += Double.Parse(qingxi) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(qingxi);
                                        }
                                        if (baoyang_sf == 1)
                                        {
                                            heji += Double.Parse(gaobaoyang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(gaobaoyang);
                                        }
                                        if (guochanjiang_sf == 1)
                                        {
                                            heji += Double.Parse(guochanjiang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(guochanjiang);
                                        }
                                        if (jinkoujiang_sf == 1)
                                        {
                                            heji += Double.Parse(jinkoujiang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(jinkoujiang);
                                        }
                                        if (shangguang_sf == 1)
                                        {
                                            heji += Double.Parse(shangguang) * piyi_zhelv * 0.01;
                                        }
                                        else
                                        {
                                            heji += Double.Parse(shangguang);
                                        }
                                        heji4 = heji;
                                    }
                                }
                                else
                                {
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double text11 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                            double text12 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                            double text13 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                            double text14 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                            double text15 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                            heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                        }
                                        else
                                        {
                                            // With piyi_sf off, all five special-care prices go
                                            // through chuzhika_type without comparing rates.
                                            double text11 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), qingxi_dz_biao, piyi_dazhelv_biao, Double.Parse(qingxi));
                                            double text12 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), shangguang_dz_biao, piyi_dazhelv_biao, Double.Parse(shangguang));
                                            double text13 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), jinkoujiang_dz_biao, piyi_dazhelv_biao, Double.Parse(jinkoujiang));
                                            double text14 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), guochanjiang_dz_biao, piyi_dazhelv_biao, Double.Parse(guochanjiang));
                                            double text15 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), baoyang_dz_biao, piyi_dazhelv_biao, Double.Parse(gaobaoyang));
                                            heji4 = text11 + text12 + text14 + text13 + text15 + 0;
                                        }
                                    }
                                }//特种
                                // 染色 is decided last, by comparing ranse_dazhelv_biao with
                                // ranse_zhelv after the same outside-window reset.
                                if (ranse_sf == 1)
                                {
                                    if (deadline == 1)//如果不是打折期间将卡的费用计算取消
                                    {
                                        if (kaixiaofei == "0")
                                        {
                                            ranse_zhelv = 100;
                                        }
                                    }
                                    if (ranse_dazhelv_biao < ranse_zhelv)
                                    {
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                heji3 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                            }
                                            else
                                            {
                                                heji3 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Example: ranse 30, store 90, card 95. The card rate is
                                        // not lower, so the store path gives 30 × 90 × 0.01 = 27.
                                        heji3 = Double.Parse(ranse) * ranse_zhelv * 0.01 + 0;
                                    }
                                }
                                else
                                {
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            heji3 = launder_class.CardXiaofei.youhuika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                        }
                                        else
                                        {
                                            // With ranse_sf off, 染色 always goes to chuzhika_type
                                            // with the card's ranse flag and rate.
                                            heji3 = launder_class.CardXiaofei.chuzhika_type(txtcard.Text.Trim(), ranse_dz_biao, ranse_dazhelv_biao, Double.Parse(ranse)) + 0;
                                        }
                                    }
                                }//染衣
                                // Adds the four category subtotals and the surcharge.
                                zhehoujia = Convert.ToString(heji1 + heji2 + heji3 + heji4 + Double.Parse(fujia));
                            }
                            else
                            {
                                // An unknown fanwei charges the full unit price.
                                zhehoujia = yiwudanjia;
                            }
                        }
                        else
                        {
                            zhehoujia = yiwudanjia;
                        }
                        // If a card routine returned text that is not a number, this parse throws.
                        // The catch then ends the loop, and this row's surcharge is not recorded.
                        Set_zhehou_dalei_price(Double.Parse(zhehoujia));
                        // The surcharge is recorded per row, whichever pricing mode applied.
                        double text_fujia = Double.Parse(fujia);
                        // get_fujia_chongfu runs after Set_zhehou_dalei_price for the same row, so
                        // the two recordings stay paired row by row up to any row where the loop
                        // stops.
                        get_fujia_chongfu(text_fujia);
                        // The running total grows by each row's surcharge. For example, two rows
                        // with surcharges 10 and -5 add 5 in all.
                        yiwu_txtfujia += Double.Parse(fujia);
                    }
                }
                catch
                {
                    // A parse or lookup error skips the remaining rows and closes the shared
                    // connection.
                    local_class.message_erro("System is error!");
                    // Only local_class.p_con is closed after the message. Both readers from this
                    // method were already closed before the loop began, so neither is open at this
                    // point.
                    local_class.p_con.Close();
                }
            }
        }
    }
}
