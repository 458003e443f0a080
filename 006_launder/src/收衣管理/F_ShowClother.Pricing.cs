/*
 * Works out the amount a customer owes for the garments on the collection form by pricing each
 * garment under the shop's discount settings and the customer's card type. InitClothesInfo first
 * copies one shop-wide settings row and one card-type row into local rates and flags. It then
 * reads each garment's service prices through fieldvalues and prices the garment under the mode
 * held in the field dazhe_fanwei. Shop-only paths multiply service prices by percentage rates,
 * while card paths hand the prices to the CardXiaofei helpers. Each garment's price is added to
 * the text of lblYingshou and, by category, to fujia_zhuanqu, and tongji and the list view reload
 * run once the loop has finished.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;

namespace launder.收衣管理
{
    public partial class F_ShowClother : Form
    {
        /// <summary>
        /// Prices every garment collected in ids and rebuilds the amount due in lblYingshou.
        /// Shop-wide discount settings are read first, then the discount settings of the card type
        /// named by ka_name, and then each garment is priced under the mode held in dazhe_fanwei.
        /// Discount rates are percentages, so 100 means full price. If the card-store path returns
        /// "-1", the method leaves at once, partway through the loop. The total label then holds
        /// only the garments summed so far, and tongji and the list view reload do not run.
        /// </summary>
        void InitClothesInfo()
        {
            // Called first so that ids holds the garments to price. Both the count taken below and
            // the pricing loop read ids after this call has returned, so moving this call lower
            // would price a stale or empty list.
            id_arraylist();//*******衣物编号临时存储*******
            // id_size only decides whether the pricing loop runs at all. The loop bound reads
            // ids.Count again on each pass, so the two agree only because nothing in the loop
            // changes ids.
            int id_size = ids.Count;//编号量
            // The rates start at 100 (no discount) and the flags at 1 (discount on). These are the
            // values used when no shop-wide settings row exists.
            double xiyi_dazhelv = 100;
            // Dyeing, darning and leather each have one group rate, as washing does. No single
            // service inside a group has a rate of its own; a service can only be switched on or
            // off by its flag.
            double ranse_dazhelv = 100;
            double zhibu_dazhelv = 100;
            double piyi_dazhelv = 100;
            // xiyi_dazhe switches the whole washing group. The changguixi, shuixi, dantang and
            // ganxi flags below are checked only when this group flag is 1; when it is not, all
            // four services are charged in full in the shop-only paths.
            int xiyi_dazhe = 1;//洗衣，核定价
            // The per-service flags are compared with 1 everywhere in this method, so any value
            // other than 1 read from the settings row counts as off.
            int changguixi_dazhe = 1;
            int shuixi_dazhe = 1;
            int dantang_dazhe = 1;
            // ranse_dazhe and zhibu_dazhe switch groups that carry a single price each, so there
            // is no per-service flag beneath them. Each group is reduced by its own rate or
            // charged in full.
            int ranse_dazhe = 1;
            int zhibu_dazhe = 1;
            // piyi_dazhe switches the leather group. The qingxi, baoyang, guochanjiang,
            // jinkoujiang and shangguang flags are consulted only when this flag is 1.
            int piyi_dazhe = 1;
            int ganxi_dazhe = 1;//干洗
            int qingxi_dazhe = 1;//清洗
            // shangguang_dazhe gates only the shangguang price within the leather group.
            int shangguang_dazhe = 1;//上光
            // baoyang_dazhe gates the gaobaoyang price; there is no price named baoyang.
            int baoyang_dazhe = 1;//包
            int jinkoujiang_dazhe = 1;//进
            int guochanjiang_dazhe = 1;//国
            // dazhe_youxiao stays "0" when the settings table is empty. Otherwise it holds the count of
            // rules whose date range covers today, so "0" means no rule is active.
            string dazhe_youxiao = "0";
            // deadline 1 makes every shop-wide rate depend on dazhe_youxiao. The code compares
            // deadline only with 1, so 0 or any other stored value ignores the date window and
            // applies the rates on every day.
            int deadline = 0;
            // When true, a customer whose kazhong is empty pays yuanPrice for every garment whose
            // own discount is on, and the mode in dazhe_fanwei is never looked at for that
            // customer.
            bool is_member_zx = false;
            // The dated query is run only when the settings table has rows at all.
            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
            {
                // Both bounds use today's date at midnight, so a rule whose enddate holds today's
                // date with no time part still counts. The result is kept as text and is only ever
                // compared with "0", so any nonzero count means a rule is active.
                dazhe_youxiao = local_class.p_dataIsNull(
                "select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date.ToString() + "' and enddate>='" + DateTime.Now.Date.ToString() + "'").ToString();

                // This reader is scoped to the settings block; the card-type block below declares
                // its own reader.
                SqlDataReader dr1 = null;

                // Every column read in the loop must hold a parsable value. int.Parse,
                // Convert.ToInt32 and double.Parse throw on an empty or non-numeric string, and
                // Convert.ToBoolean on a string accepts only the text forms of true and false.
                dr1 = Member.GetXTZKInform();
                // If several rows come back, the values of the last row read are the ones kept.
                while (dr1.Read())
                {
                    // dazhe_fanwei is a form field rather than a local. When the settings table is
                    // empty this line never runs, so the mode switch below uses whatever value the
                    // field held before this call.
                    dazhe_fanwei = int.Parse(dr1["dazhe_fanwei"].ToString());
                    // The flags are stored as integers. The pricing code treats 1 as on and every
                    // other value as off.
                    xiyi_dazhe = Convert.ToInt32(dr1["xiyi"].ToString());
                    piyi_dazhe = Convert.ToInt32(dr1["piyi"].ToString());
                    zhibu_dazhe = Convert.ToInt32(dr1["zhibu"].ToString());
                    ranse_dazhe = Convert.ToInt32(dr1["ranse"].ToString());
                    changguixi_dazhe = Convert.ToInt32(dr1["changguixi"].ToString());
                    dantang_dazhe = Convert.ToInt32(dr1["dantang"].ToString());
                    shuixi_dazhe = Convert.ToInt32(dr1["shuixi"].ToString());
                    ganxi_dazhe = Convert.ToInt32(dr1["ganxi"].ToString());
                    qingxi_dazhe = Convert.ToInt32(dr1["qingxi"].ToString());
                    shangguang_dazhe = Convert.ToInt32(dr1["shangguang"].ToString());
                    baoyang_dazhe = Convert.ToInt32(dr1["baoyang"].ToString());
                    jinkoujiang_dazhe = Convert.ToInt32(dr1["jinkoujiang"].ToString());
                    guochanjiang_dazhe = Convert.ToInt32(dr1["guochanjiang"].ToString());
                    // The four rates are percentages of the full price. A stored 85 charges 85 per
                    // cent of a price, and a stored 100 leaves it unchanged.
                    xiyi_dazhelv = double.Parse(dr1["xiyi_dazhelv"].ToString());
                    ranse_dazhelv = double.Parse(dr1["ranse_dazhelv"].ToString());
                    zhibu_dazhelv = double.Parse(dr1["zhibu_dazhelv"].ToString());
                    piyi_dazhelv = double.Parse(dr1["piyi_dazhelv"].ToString());
                    // deadline comes from the same row as the rates, so the date window is
                    // switched on or off together with the rates it governs.
                    deadline = int.Parse(dr1["deadline"].ToString());
                    is_member_zx = Convert.ToBoolean(dr1["is_member_zx"].ToString());
                }
                // The reader is closed before the card-type query opens its own reader below.
                dr1.Close();
            }



            // The card rates default to 100 and the card flags to true. These apply when the
            // customer's card type has no row.
            double ka_dazhelv = 100;
            // The card has group rates for dyeing, darning, leather and washing, plus the overall
            // ka_dazhelv. Mode 0 compares only the four group rates with the shop-wide rates; the
            // overall rate goes only to the whole-garment card helpers.
            double ka_ranse_dazhelv = 100;
            double ka_zhibu_dazhelv = 100;
            double ka_piyi_dazhelv = 100;
            double ka_xiyi_dazhelv = 100;

            // Card flags are bools read with Convert.ToBoolean, while the shop-wide flags are
            // integers compared with 1. The two sets are never mixed in one test.
            bool ka_xiyi_dazhe = true;
            bool ka_changguixi_dazhe = true;
            bool ka_shuixi_dazhe = true;
            bool ka_dantang_dazhe = true;
            bool ka_ranse_dazhe = true;
            bool ka_zhibu_dazhe = true;
            bool ka_piyi_dazhe = true;
            bool ka_ganxi_dazhe = true;
            bool ka_qingxi_dazhe = true;
            bool ka_shangguang_dazhe = true;
            bool ka_baoyang_dazhe = true;
            bool ka_jinkoujiang_dazhe = true;
            bool ka_guochanjiang_dazhe = true;

            // Single quotes are doubled so that a card name containing a quote stays inside the
            // SQL literal. A null name is treated as empty.
            if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + (ka_name ?? "").Replace("'", "''") + "'") != 0)
            {

                SqlDataReader dr1 = null;
                // This block runs only when the check above found at least one row for ka_name.
                // GetCardInform is given ka_name itself, not the quoted form built for the check.
                dr1 = Member.GetCardInform(ka_name);
                // If several rows come back, the values of the last row read are the ones kept.
                while (dr1.Read())
                {
                    // An empty ka_zhiliujin value sets the field to 0 instead of reaching
                    // double.Parse, which would throw on it. The field is not local, so when the
                    // card type has no row it keeps whatever it held before this call.
                    if (string.IsNullOrEmpty(dr1["ka_zhiliujin"].ToString()))
                    {
                        ka_zhiliujin = 0;
                    }
                    else
                    {
                        ka_zhiliujin = double.Parse(dr1["ka_zhiliujin"].ToString());
                    }
                    // The overall card rate comes from the ka_dazelv column. Modes 1 and 2 pass it
                    // to the whole-garment card helpers; mode 0 does not use it.
                    ka_dazhelv = double.Parse(dr1["ka_dazelv"].ToString());
                    // These thirteen card flags are passed straight to the CardXiaofei helpers.
                    // This method never tests them with an if of its own.
                    ka_xiyi_dazhe = Convert.ToBoolean(dr1["xiyi"].ToString());
                    ka_piyi_dazhe = Convert.ToBoolean(dr1["piyi"].ToString());
                    ka_zhibu_dazhe = Convert.ToBoolean(dr1["zhibu"].ToString());
                    ka_ranse_dazhe = Convert.ToBoolean(dr1["ranse"].ToString());
                    ka_changguixi_dazhe = Convert.ToBoolean(dr1["changguixi"].ToString());
                    ka_dantang_dazhe = Convert.ToBoolean(dr1["dantang"].ToString());
                    ka_shuixi_dazhe = Convert.ToBoolean(dr1["shuixi"].ToString());
                    ka_ganxi_dazhe = Convert.ToBoolean(dr1["ganxi"].ToString());
                    ka_qingxi_dazhe = Convert.ToBoolean(dr1["qingxi"].ToString());
                    ka_shangguang_dazhe = Convert.ToBoolean(dr1["shangguang"].ToString());
                    ka_baoyang_dazhe = Convert.ToBoolean(dr1["baoyang"].ToString());
                    ka_jinkoujiang_dazhe = Convert.ToBoolean(dr1["jinkoujiang"].ToString());
                    ka_guochanjiang_dazhe = Convert.ToBoolean(dr1["guochanjiang"].ToString());
                    // The card group rates come from columns ending in _zhelv, unlike the
                    // shop-wide columns, which end in _dazhelv.
                    ka_xiyi_dazhelv = double.Parse(dr1["xiyi_zhelv"].ToString());
                    ka_ranse_dazhelv = double.Parse(dr1["ranse_zhelv"].ToString());
                    ka_zhibu_dazhelv = double.Parse(dr1["zhibu_zhelv"].ToString());
                    ka_piyi_dazhelv = double.Parse(dr1["piyi_zhelv"].ToString());
                    // zeng_limit is kept as raw text for use outside this method; nothing here
                    // parses it.
                    zeng_limit = dr1["zeng_limit"].ToString();
                    // is_zk_dazhe records whether the card type grants further markdowns. It is
                    // set here for code outside this method.
                    is_zk_dazhe = Convert.ToBoolean(dr1["is_Grant_drape"].ToString());
                }
                // The card reader is closed before the garment loop starts.
                dr1.Close();
            }


            // With no garment ids the pricing loop is skipped, and the amount-due label keeps
            // whatever it held before. tongji and the list view reload still run below.
            if (id_size != 0)
            {

                // yiwujianshu is taken from the piece-count label, so that label must hold an
                // integer or int.Parse throws.
                yiwujianshu = int.Parse(lbltotleNum.Text.Trim().ToString());
                // These strings are declared outside the loop, so each fieldvalues call below
                // receives the value left by the previous garment as its third argument.
                string cate_alias = "";
                string changguixi = "0";
                string shuixi = "0";
                string dantang = "0";
                string ganxi = "0";
                string qingxi = "0";
                string gaobaoyang = "0";
                // dazhe is compared with "1" as text, so only that exact string turns on discounts
                // for a garment; "01" or " 1" would not.
                string dazhe = "0";

                string shangguang = "0";
                string jinkoujiang = "0";
                string guochanjiang = "0";
                string ranse_price = "0";
                string zhibu_price = "0";
                // yuanPrice is the garment's full price. It becomes zhehou_jia whenever no
                // discount applies, and tejia is worked out from it.
                string yuanPrice = "0";
                // tejia is the undiscounted remainder, worked out per garment inside the loop.
                // Every mode adds it unchanged to the garment's price, and it is also passed to
                // get_fujia_chongfu.
                string tejia = "0";
                // zhehou_jia carries the garment's final price as text from whichever branch sets
                // it to the steps after the mode switch.
                string zhehou_jia = "0";
                // The four *_yuanprice values are group totals, read only to compute tejia. The
                // discount arithmetic itself uses the per-service prices.
                string xiyi_yuanprice = "0";
                string piyi_yuanprice = "0";
                string zhibu_yuanprice = "0";
                string ranse_yuanprice = "0";

                // The total restarts at 0 because every garment in ids is repriced on each call.
                lblYingshou.Text = "0";
                // The per-garment fields are rewritten from that garment's record on every pass.
                for (int i = 0; i < ids.Count; i++)
                {
                    //清空折后价
                    zhehou_xiyiprice = 0;
                    // The five category prices are filled later in the same iteration by
                    // Set_zhehou_dalei_price and then read by the fujia_zhuanqu checks, so this
                    // reset keeps one garment's values from reaching the next.
                    zhehou_piyiprice = 0;
                    zhehou_qitaprice = 0;
                    zhehou_xieleiprice = 0;
                    zhehou_tejiaprice = 0;
                    // Each read passes the garment id as text and a column name, so every field
                    // for one garment comes from the same id.
                    cate_alias = fieldvalues(ids[i].ToString(), "yiwu_dalei", cate_alias);
                    // zhekou_dalei is set to this garment's category before the pricing calls
                    // below.
                    zhekou_dalei = cate_alias;
                    // The garment's own discount switch is read first and is tested before any
                    // shop or card setting.
                    dazhe = fieldvalues(ids[i].ToString(), "dazhe", dazhe);
                    // changguixi, ganxi, shuixi and dantang make up the washing group, which is
                    // priced with xiyi_dazhelv or the card washing rate.
                    changguixi = fieldvalues(ids[i].ToString(), "changguixi", changguixi);
                    ganxi = fieldvalues(ids[i].ToString(), "ganxi", ganxi);
                    shuixi = fieldvalues(ids[i].ToString(), "shuixi", shuixi);
                    dantang = fieldvalues(ids[i].ToString(), "dantang", dantang);
                    qingxi = fieldvalues(ids[i].ToString(), "qingxi", qingxi);
                    gaobaoyang = fieldvalues(ids[i].ToString(), "gaobaoyang", gaobaoyang);
                    // ranse_price and zhibu_price are the single prices of the dyeing and darning
                    // groups.
                    ranse_price = fieldvalues(ids[i].ToString(), "ranse_price", ranse_price);
                    zhibu_price = fieldvalues(ids[i].ToString(), "zhibu_price", zhibu_price);
                    // jinkoujiang, guochanjiang, shangguang, qingxi and gaobaoyang make up the
                    // leather group, which is priced with piyi_dazhelv or the card leather rate.
                    jinkoujiang = fieldvalues(ids[i].ToString(), "jinkoujiang", jinkoujiang);
                    guochanjiang = fieldvalues(ids[i].ToString(), "guochanjiang", guochanjiang);
                    shangguang = fieldvalues(ids[i].ToString(), "shangguang", shangguang);
                    xiyi_yuanprice = fieldvalues(ids[i].ToString(), "xiyi_yuanprice", xiyi_yuanprice).ToString();
                    piyi_yuanprice = fieldvalues(ids[i].ToString(), "piyi_yuanprice", piyi_yuanprice).ToString();
                    zhibu_yuanprice = fieldvalues(ids[i].ToString(), "zhibu_yuanprice", zhibu_yuanprice).ToString();
                    ranse_yuanprice = fieldvalues(ids[i].ToString(), "ranse_yuanprice", ranse_yuanprice).ToString();
                    // yuanPrice must be read before tejia is computed, because tejia subtracts the
                    // four group totals from it.
                    yuanPrice = fieldvalues(ids[i].ToString(), "yuanPrice", yuanPrice).ToString();

                    // The price left outside the washing, leather, darning and dyeing groups is
                    // the full price minus those four group prices. For example, 120 - 60 - 0 - 20
                    // - 10 = 30. Every mode adds this remainder with no discount.
                    tejia = Convert.ToString(double.Parse(yuanPrice) - double.Parse(xiyi_yuanprice) - double.Parse(piyi_yuanprice) - double.Parse(zhibu_yuanprice) - double.Parse(ranse_yuanprice));

                    // Every path below sets zhehou_jia or leaves the method, so a garment's price
                    // is never carried over from the garment before it.
                    if (dazhe == "1")
                    {// 开启折扣

                        // A customer with no card type pays the full price when the shop-wide rule
                        // is limited to members.
                        if (kazhong == "" && is_member_zx)
                        {
                            // Neither the shop-wide rates nor the card are consulted for this
                            // garment; it is charged yuanPrice in full.
                            zhehou_jia = yuanPrice;
                        }
                        else
                        {
                            // Mode 3 applies only the shop-wide rules to the whole order, whether
                            // or not a card is present.
                            if (dazhe_fanwei == 3)
                            {                                                   //相当于月结价
                                //收衣折扣范围为全单； 包括会员类型、非会员 // 会员卡 成就卡 储值卡
                                double zhehou_danjia = double.Parse(tejia);
                                // A group flag of 0 charges the whole group at full price. A flag
                                // of 1 then checks each service's own flag.
                                if (xiyi_dazhe == 1)
                                {
                                    // deadline 1 ties the discount to the start and end dates.
                                    // When no row covers today (dazhe_youxiao "0"), the group is charged in
                                    // full. deadline 0 applies the rate whatever the dates.
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao == "0")
                                        {
                                            // No rule covers today, so the four washing prices are
                                            // added at face value. For example, 40 + 30 + 0 + 10
                                            // adds 80 to the running price.
                                            double zhe_count = 0;
                                            zhe_count += double.Parse(changguixi);
                                            zhe_count += double.Parse(ganxi);
                                            zhe_count += double.Parse(shuixi);
                                            zhe_count += double.Parse(dantang);
                                            zhehou_danjia += zhe_count;
                                        }
                                        else
                                        {
                                            // A rule covers today, so each washing service is
                                            // reduced only when its own flag is 1. With a rate of
                                            // 80, changguixi 40 flagged on and ganxi 30 flagged
                                            // off, the group adds 32 + 30 = 62.
                                            double zhe_count = 0;
                                            if (changguixi_dazhe == 1)
                                            {
                                                // The rate is a percentage. For example, 40 * 85 *
                                                // 0.01 = 34.
                                                zhe_count += double.Parse(changguixi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                // A service whose own flag is off is added at full
                                                // price even though the group discount is on.
                                                zhe_count += double.Parse(changguixi);
                                            }
                                            if (ganxi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(ganxi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(ganxi);
                                            }
                                            if (shuixi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(shuixi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(shuixi);
                                            }

                                            if (dantang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(dantang) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(dantang);
                                            }
                                            // The washing subtotal joins zhehou_danjia, which
                                            // already holds the remainder taken from tejia.
                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        // With deadline not 1, the same per-service arithmetic
                                        // runs with no regard to dates, so a rule outside its date
                                        // range still reduces the price.
                                        double zhe_count = 0;
                                        if (changguixi_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(changguixi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(changguixi);
                                        }
                                        if (ganxi_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(ganxi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(ganxi);
                                        }
                                        if (shuixi_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(shuixi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(shuixi);
                                        }

                                        if (dantang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(dantang) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(dantang);
                                        }
                                        zhehou_danjia += zhe_count;
                                    }
                                }
                                else
                                {
                                    // The group flag is off, so every washing service is charged
                                    // in full and the per-service flags are not looked at.
                                    double zhe_count = 0;
                                    zhe_count += double.Parse(changguixi);
                                    zhe_count += double.Parse(ganxi);
                                    zhe_count += double.Parse(shuixi);
                                    zhe_count += double.Parse(dantang);
                                    zhehou_danjia += zhe_count;

                                }

                                // Darning has one price, so only the group flag and the darning
                                // rate decide its discount.
                                if (zhibu_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao == "0")
                                        {
                                            // No rule covers today, so darning is charged at its
                                            // full price.
                                            double zhe_count = 0;

                                            zhe_count += double.Parse(zhibu_price);

                                            zhehou_danjia += zhe_count;
                                        }
                                        else
                                        {
                                            double zhe_count = 0;

                                            // For example, a darning price of 20 at a rate of 90
                                            // adds 18.
                                            zhe_count += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;

                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        double zhe_count = 0;

                                        // Without the date window the darning rate applies
                                        // whatever today's date is.
                                        zhe_count += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;

                                        zhehou_danjia += zhe_count;
                                    }
                                }
                                else
                                {
                                    double zhe_count = 0;

                                    // The darning group is off, so its full price is added.
                                    zhe_count += double.Parse(zhibu_price);

                                    zhehou_danjia += zhe_count;
                                }
                                // Dyeing is priced like darning, using the dyeing flag and the
                                // dyeing rate.
                                if (ranse_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao == "0")
                                        {
                                            // No rule covers today, so dyeing is charged at its
                                            // full price.
                                            double zhe_count = 0;

                                            zhe_count += double.Parse(ranse_price);

                                            zhehou_danjia += zhe_count;
                                        }
                                        else
                                        {
                                            double zhe_count = 0;

                                            // For example, a dyeing price of 50 at a rate of 80
                                            // adds 40.
                                            zhe_count += double.Parse(ranse_price) * ranse_dazhelv * 0.01;

                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        double zhe_count = 0;

                                        // Without the date window the dyeing rate applies whatever
                                        // today's date is.
                                        zhe_count += double.Parse(ranse_price) * ranse_dazhelv * 0.01;

                                        zhehou_danjia += zhe_count;
                                    }
                                }
                                else
                                {
                                    double zhe_count = 0;

                                    // The dyeing group is off, so its full price is added.
                                    zhe_count += double.Parse(ranse_price);

                                    zhehou_danjia += zhe_count;
                                }
                                // The leather group uses piyi_dazhelv for cleaning, care, both
                                // polish grades and glazing, each gated by its own service flag.
                                if (piyi_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao == "0")
                                        {
                                            // No rule covers today, so all five leather prices are
                                            // added at face value.
                                            double zhe_count = 0;

                                            zhe_count += double.Parse(qingxi);
                                            zhe_count += double.Parse(gaobaoyang);
                                            zhe_count += double.Parse(guochanjiang);
                                            zhe_count += double.Parse(jinkoujiang);
                                            zhe_count += double.Parse(shangguang);
                                            zhehou_danjia += zhe_count;
                                        }
                                        else
                                        {
                                            // Each leather service is reduced by piyi_dazhelv only
                                            // when its own flag is 1. With a rate of 70, qingxi
                                            // 100 flagged on adds 70, and shangguang 20 flagged
                                            // off adds 20.
                                            double zhe_count = 0;
                                            if (qingxi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(qingxi) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(qingxi);
                                            }
                                            if (baoyang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(gaobaoyang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(gaobaoyang);
                                            }
                                            if (guochanjiang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(guochanjiang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(guochanjiang);
                                            }
                                            if (jinkoujiang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(jinkoujiang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(jinkoujiang);
                                            }
                                            if (shangguang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(shangguang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(shangguang);
                                            }
                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        // Without the date window the leather rate applies to each
                                        // flagged service whatever today's date is.
                                        double zhe_count = 0;
                                        if (qingxi_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(qingxi) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(qingxi);
                                        }
                                        if (baoyang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(gaobaoyang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(gaobaoyang);
                                        }
                                        if (guochanjiang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(guochanjiang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(guochanjiang);
                                        }
                                        if (jinkoujiang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(jinkoujiang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(jinkoujiang);
                                        }
                                        if (shangguang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(shangguang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(shangguang);
                                        }
                                        zhehou_danjia += zhe_count;
                                    }
                                }
                                else
                                {
                                    // The leather group is off, so all five services are charged
                                    // in full.
                                    double zhe_count = 0;
                                    zhe_count += double.Parse(qingxi);
                                    zhe_count += double.Parse(gaobaoyang);
                                    zhe_count += double.Parse(guochanjiang);
                                    zhe_count += double.Parse(jinkoujiang);
                                    zhe_count += double.Parse(shangguang);
                                    zhehou_danjia += zhe_count;

                                }

                                // The sum goes back to text because zhehou_jia is a string. It is
                                // parsed again for the category prices and for the running total.
                                zhehou_jia = Convert.ToString(zhehou_danjia);
                            }

                            else if (dazhe_fanwei == 2)
                            {//相当于页面的月结
                                // In mode 2 a card replaces the shop-wide rules entirely. The card
                                // helpers receive every service price at full value, together with
                                // the card's flags and rates.
                                if (kazhong != "")
                                {
                                    // A discount card is priced by youhuika. Every other card type
                                    // goes through chuzhika, whose "-1" result stops the whole
                                    // method.
                                    if (kazhong == "优惠卡")
                                    {
                                        // The helper receives the card number text, ka_name, the
                                        // balance label text, eleven service prices, tejia,
                                        // thirteen card flags and five card rates. The prices list
                                        // ganxi before shuixi while the flags list shuixi before
                                        // ganxi, so both orders must be kept exactly as written.
                                        zhehou_jia = CardXiaofei.youhuika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(), double.Parse(changguixi), double.Parse(ganxi), double.Parse(shuixi), double.Parse(dantang), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi), double.Parse(gaobaoyang), double.Parse(shangguang), double.Parse(guochanjiang), double.Parse(jinkoujiang), double.Parse(tejia), ka_xiyi_dazhe, ka_changguixi_dazhe, ka_shuixi_dazhe, ka_dantang_dazhe, ka_ganxi_dazhe, ka_ranse_dazhe, ka_zhibu_dazhe, ka_piyi_dazhe, ka_qingxi_dazhe, ka_shangguang_dazhe, ka_baoyang_dazhe, ka_jinkoujiang_dazhe, ka_guochanjiang_dazhe, ka_dazhelv, ka_xiyi_dazhelv, ka_ranse_dazhelv, ka_zhibu_dazhelv, ka_piyi_dazhelv).ToString();
                                    }
                                    else                                                    //优惠卡计算方式与储值卡一样，如：8折优惠等
                                    {
                                        // Takes the same arguments, in the same order, as the
                                        // youhuika call above. Its result is checked as text
                                        // before it is used as a price.
                                        String chuzhi_jia = CardXiaofei.chuzhika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(), double.Parse(changguixi), double.Parse(ganxi), double.Parse(shuixi), double.Parse(dantang), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi), double.Parse(gaobaoyang), double.Parse(shangguang), double.Parse(guochanjiang), double.Parse(jinkoujiang), double.Parse(tejia), ka_xiyi_dazhe, ka_changguixi_dazhe, ka_shuixi_dazhe, ka_dantang_dazhe, ka_ganxi_dazhe, ka_ranse_dazhe, ka_zhibu_dazhe, ka_piyi_dazhe, ka_qingxi_dazhe, ka_shangguang_dazhe, ka_baoyang_dazhe, ka_jinkoujiang_dazhe, ka_guochanjiang_dazhe, ka_dazhelv, ka_xiyi_dazhelv, ka_ranse_dazhelv, ka_zhibu_dazhelv, ka_piyi_dazhelv).ToString();
                                        // "-1" from the card-store helper ends pricing for all
                                        // remaining garments, not just this one.
                                        if (chuzhi_jia == "-1") return;
                                        // Only a result other than "-1" becomes the garment's
                                        // price.
                                        zhehou_jia = chuzhi_jia;
                                    }
                                }

                                else
                                {
                                    // Mode 2 with no card falls back to the same shop-wide
                                    // arithmetic as mode 3.
                                    double zhehou_danjia = double.Parse(tejia);
                                    // This block repeats the mode 3 arithmetic step for step. A
                                    // change to one copy has to be made in the other as well, or a
                                    // customer with no card will be priced differently in the two
                                    // modes.
                                    if (xiyi_dazhe == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (dazhe_youxiao == "0")
                                            {
                                                // No rule covers today, so the washing prices are
                                                // added at face value.
                                                double zhe_count = 0;
                                                zhe_count += double.Parse(changguixi);
                                                zhe_count += double.Parse(ganxi);
                                                zhe_count += double.Parse(shuixi);
                                                zhe_count += double.Parse(dantang);
                                                zhehou_danjia += zhe_count;
                                            }
                                            else
                                            {
                                                // A rule is active, so each flagged washing service
                                                // is cut by xiyi_dazhelv. For example, dantang 25 at
                                                // a rate of 80 adds 20.
                                                double zhe_count = 0;
                                                if (changguixi_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(changguixi) * xiyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(changguixi);
                                                }
                                                if (ganxi_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(ganxi) * xiyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(ganxi);
                                                }
                                                if (shuixi_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(shuixi) * xiyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(shuixi);
                                                }

                                                if (dantang_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(dantang) * xiyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(dantang);
                                                }
                                                zhehou_danjia += zhe_count;
                                            }
                                        }
                                        else
                                        {
                                            // Without the date window, each flagged washing
                                            // service is reduced whatever today's date is.
                                            double zhe_count = 0;
                                            if (changguixi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(changguixi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(changguixi);
                                            }
                                            if (ganxi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(ganxi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(ganxi);
                                            }
                                            if (shuixi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(shuixi) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(shuixi);
                                            }

                                            if (dantang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(dantang) * xiyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(dantang);
                                            }
                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        // The washing group is off, so the four services are added
                                        // in full.
                                        double zhe_count = 0;
                                        zhe_count += double.Parse(changguixi);
                                        zhe_count += double.Parse(ganxi);
                                        zhe_count += double.Parse(shuixi);
                                        zhe_count += double.Parse(dantang);
                                        zhehou_danjia += zhe_count;

                                    }

                                    if (zhibu_dazhe == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (dazhe_youxiao == "0")
                                            {
                                                // No rule covers today, so darning is added in full.
                                                double zhe_count = 0;

                                                zhe_count += double.Parse(zhibu_price);

                                                zhehou_danjia += zhe_count;
                                            }
                                            else
                                            {
                                                double zhe_count = 0;

                                                // For example, darning 30 at a rate of 90 adds 27.
                                                zhe_count += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;

                                                zhehou_danjia += zhe_count;
                                            }
                                        }
                                        else
                                        {
                                            double zhe_count = 0;

                                            // Without the date window the darning rate applies
                                            // whatever today's date is.
                                            zhe_count += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;

                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        double zhe_count = 0;

                                        // The darning group is off, so its full price is added.
                                        zhe_count += double.Parse(zhibu_price);

                                        zhehou_danjia += zhe_count;
                                    }
                                    if (ranse_dazhe == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (dazhe_youxiao == "0")
                                            {
                                                // No rule covers today, so dyeing is added in full.
                                                double zhe_count = 0;

                                                zhe_count += double.Parse(ranse_price);

                                                zhehou_danjia += zhe_count;
                                            }
                                            else
                                            {
                                                double zhe_count = 0;

                                                // For example, dyeing 40 at a rate of 75 adds 30.
                                                zhe_count += double.Parse(ranse_price) * ranse_dazhelv * 0.01;

                                                zhehou_danjia += zhe_count;
                                            }
                                        }
                                        else
                                        {
                                            double zhe_count = 0;

                                            // Without the date window the dyeing rate applies
                                            // whatever today's date is.
                                            zhe_count += double.Parse(ranse_price) * ranse_dazhelv * 0.01;

                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        double zhe_count = 0;

                                        // The dyeing group is off, so its full price is added.
                                        zhe_count += double.Parse(ranse_price);

                                        zhehou_danjia += zhe_count;
                                    }
                                    if (piyi_dazhe == 1)
                                    {
                                        if (deadline == 1)
                                        {
                                            if (dazhe_youxiao == "0")
                                            {
                                                // No rule covers today, so the five leather prices
                                                // are added in full.
                                                double zhe_count = 0;

                                                zhe_count += double.Parse(qingxi);
                                                zhe_count += double.Parse(gaobaoyang);
                                                zhe_count += double.Parse(guochanjiang);
                                                zhe_count += double.Parse(jinkoujiang);
                                                zhe_count += double.Parse(shangguang);
                                                zhehou_danjia += zhe_count;
                                            }
                                            else
                                            {
                                                // A rule is active, so each flagged leather service
                                                // is cut by piyi_dazhelv.
                                                double zhe_count = 0;
                                                if (qingxi_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(qingxi) * piyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(qingxi);
                                                }
                                                if (baoyang_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(gaobaoyang) * piyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(gaobaoyang);
                                                }
                                                if (guochanjiang_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(guochanjiang) * piyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(guochanjiang);
                                                }
                                                if (jinkoujiang_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(jinkoujiang) * piyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(jinkoujiang);
                                                }
                                                if (shangguang_dazhe == 1)
                                                {
                                                    zhe_count += double.Parse(shangguang) * piyi_dazhelv * 0.01;
                                                }
                                                else
                                                {
                                                    zhe_count += double.Parse(shangguang);
                                                }
                                                zhehou_danjia += zhe_count;
                                            }
                                        }
                                        else
                                        {
                                            // Without the date window, each flagged leather
                                            // service is reduced whatever today's date is.
                                            double zhe_count = 0;
                                            if (qingxi_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(qingxi) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(qingxi);
                                            }
                                            if (baoyang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(gaobaoyang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(gaobaoyang);
                                            }
                                            if (guochanjiang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(guochanjiang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(guochanjiang);
                                            }
                                            if (jinkoujiang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(jinkoujiang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(jinkoujiang);
                                            }
                                            if (shangguang_dazhe == 1)
                                            {
                                                zhe_count += double.Parse(shangguang) * piyi_dazhelv * 0.01;
                                            }
                                            else
                                            {
                                                zhe_count += double.Parse(shangguang);
                                            }
                                            zhehou_danjia += zhe_count;
                                        }
                                    }
                                    else
                                    {
                                        // The leather group is off, so the five services are added
                                        // in full.
                                        double zhe_count = 0;
                                        zhe_count += double.Parse(qingxi);
                                        zhe_count += double.Parse(gaobaoyang);
                                        zhe_count += double.Parse(guochanjiang);
                                        zhe_count += double.Parse(jinkoujiang);
                                        zhe_count += double.Parse(shangguang);
                                        zhehou_danjia += zhe_count;

                                    }

                                    // The shop-only sum becomes the garment's price text, as in
                                    // mode 3.
                                    zhehou_jia = Convert.ToString(zhehou_danjia);
                                }
                            }
                            else if (dazhe_fanwei == 1)
                            {//相当于页面的现价

                                // Mode 1 rewrites the local price strings in place instead of
                                // summing into a separate total. The sum, or the card call, comes
                                // after all four groups have been adjusted.
                                if (xiyi_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        // In this mode, when the window is enforced and no rule is
                                        // active today, the prices are left unchanged instead of
                                        // being summed into a full-price branch.
                                        if (dazhe_youxiao != "0")
                                        {   //超期未取衣   1 检查
                                            if (changguixi_dazhe == 1)
                                            {
                                                // The reduced value is stored back as a string, so
                                                // the card call and the sum below read the
                                                // discounted figure.
                                                changguixi = Convert.ToString(double.Parse(changguixi) * xiyi_dazhelv * 0.01);
                                            }
                                            // Each service whose own flag is off keeps its full
                                            // price string.
                                            if (ganxi_dazhe == 1)
                                            {
                                                ganxi = Convert.ToString(double.Parse(ganxi) * xiyi_dazhelv * 0.01);
                                            }
                                            if (shuixi_dazhe == 1)
                                            {
                                                shuixi = Convert.ToString(double.Parse(shuixi) * xiyi_dazhelv * 0.01);
                                            }

                                            if (dantang_dazhe == 1)
                                            {
                                                dantang = Convert.ToString(double.Parse(dantang) * xiyi_dazhelv * 0.01);
                                            }
                                            double heji = double.Parse(changguixi) + double.Parse(ganxi) + double.Parse(shuixi) + double.Parse(dantang);

                                        }
                                    }
                                    else
                                    {
                                        // With the date window off, the washing rate applies
                                        // whatever today's date is. For example, ganxi 50 at a
                                        // rate of 80 becomes 40.
                                        if (changguixi_dazhe == 1)
                                        {
                                            changguixi = Convert.ToString(double.Parse(changguixi) * xiyi_dazhelv * 0.01);
                                        }
                                        if (ganxi_dazhe == 1)
                                        {
                                            ganxi = Convert.ToString(double.Parse(ganxi) * xiyi_dazhelv * 0.01);
                                        }
                                        if (shuixi_dazhe == 1)
                                        {
                                            shuixi = Convert.ToString(double.Parse(shuixi) * xiyi_dazhelv * 0.01);
                                        }

                                        if (dantang_dazhe == 1)
                                        {
                                            dantang = Convert.ToString(double.Parse(dantang) * xiyi_dazhelv * 0.01);
                                        }
                                        double heji = double.Parse(changguixi) + double.Parse(ganxi) + double.Parse(shuixi) + double.Parse(dantang);

                                    }
                                }
                                // Darning is reduced only through its group flag and, when
                                // deadline is 1, an active rule.
                                if (zhibu_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao != "0")
                                        {
                                            // The darning price is overwritten with its reduced
                                            // value, so later reads in this iteration see the
                                            // discount.
                                            zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                        }
                                    }
                                    else
                                    {
                                        // Without the date window the darning string is reduced
                                        // whatever today's date is.
                                        zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                    }
                                }
                                if (ranse_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao != "0")
                                        {
                                            double del = 0;
                                            del += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                            // The dyeing price is overwritten with its reduced
                                            // value, so later reads in this iteration see the
                                            // discount.
                                            ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                        }
                                    }
                                    else
                                    {
                                        // Without the date window the dyeing string is reduced
                                        // whatever today's date is.
                                        ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                    }
                                }
                                // The leather services are rewritten one by one with piyi_dazhelv,
                                // each gated by its own shop flag.
                                if (piyi_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        if (dazhe_youxiao != "0")
                                        {
                                            if (qingxi_dazhe == 1)
                                            {
                                                // For example, qingxi 60 at a rate of 90 becomes 54.
                                                qingxi = Convert.ToString(double.Parse(qingxi) * piyi_dazhelv * 0.01);
                                            }
                                            if (baoyang_dazhe == 1)
                                            {
                                                gaobaoyang = Convert.ToString(double.Parse(gaobaoyang) * piyi_dazhelv * 0.01);
                                            }
                                            if (guochanjiang_dazhe == 1)
                                            {
                                                guochanjiang = Convert.ToString(double.Parse(guochanjiang) * piyi_dazhelv * 0.01);
                                            }
                                            if (jinkoujiang_dazhe == 1)
                                            {
                                                jinkoujiang = Convert.ToString(double.Parse(jinkoujiang) * piyi_dazhelv * 0.01);
                                            }
                                            if (shangguang_dazhe == 1)
                                            {
                                                shangguang = Convert.ToString(double.Parse(shangguang) * piyi_dazhelv * 0.01);
                                            }
                                            double heji = double.Parse(qingxi) + double.Parse(gaobaoyang) + double.Parse(guochanjiang) + double.Parse(jinkoujiang) + double.Parse(shangguang);
                                        }
                                    }
                                    else
                                    {
                                        // Without the date window, each flagged leather service is
                                        // rewritten whatever today's date is.
                                        if (qingxi_dazhe == 1)
                                        {
                                            qingxi = Convert.ToString(double.Parse(qingxi) * piyi_dazhelv * 0.01);
                                        }
                                        if (baoyang_dazhe == 1)
                                        {
                                            gaobaoyang = Convert.ToString(double.Parse(gaobaoyang) * piyi_dazhelv * 0.01);
                                        }
                                        if (guochanjiang_dazhe == 1)
                                        {
                                            guochanjiang = Convert.ToString(double.Parse(guochanjiang) * piyi_dazhelv * 0.01);
                                        }
                                        if (jinkoujiang_dazhe == 1)
                                        {
                                            jinkoujiang = Convert.ToString(double.Parse(jinkoujiang) * piyi_dazhelv * 0.01);
                                        }
                                        if (shangguang_dazhe == 1)
                                        {
                                            shangguang = Convert.ToString(double.Parse(shangguang) * piyi_dazhelv * 0.01);
                                        }
                                        double heji = double.Parse(qingxi) + double.Parse(gaobaoyang) + double.Parse(guochanjiang) + double.Parse(jinkoujiang) + double.Parse(shangguang);

                                    }
                                }

                                // In this mode the card helpers receive prices already reduced by
                                // the shop-wide rates above, together with tejia at full value.
                                if (kazhong != "")
                                {
                                    if (kazhong == "优惠卡")
                                    {
                                        // The arguments follow the same order as the mode 2 call,
                                        // but the prices are the adjusted strings.
                                        zhehou_jia = CardXiaofei.youhuika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(), double.Parse(changguixi), double.Parse(ganxi), double.Parse(shuixi), double.Parse(dantang), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi), double.Parse(gaobaoyang), double.Parse(shangguang), double.Parse(guochanjiang), double.Parse(jinkoujiang), double.Parse(tejia), ka_xiyi_dazhe, ka_changguixi_dazhe, ka_shuixi_dazhe, ka_dantang_dazhe, ka_ganxi_dazhe, ka_ranse_dazhe, ka_zhibu_dazhe, ka_piyi_dazhe, ka_qingxi_dazhe, ka_shangguang_dazhe, ka_baoyang_dazhe, ka_jinkoujiang_dazhe, ka_guochanjiang_dazhe, ka_dazhelv, ka_xiyi_dazhelv, ka_ranse_dazhelv, ka_zhibu_dazhelv, ka_piyi_dazhelv).ToString();
                                    }
                                    else
                                    {
                                        String chuzhi_jia = CardXiaofei.chuzhika(txtCard.Text.Trim(), ka_name, lblshengyu.Text.Trim(), double.Parse(changguixi), double.Parse(ganxi), double.Parse(shuixi), double.Parse(dantang), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi), double.Parse(gaobaoyang), double.Parse(shangguang), double.Parse(guochanjiang), double.Parse(jinkoujiang), double.Parse(tejia), ka_xiyi_dazhe, ka_changguixi_dazhe, ka_shuixi_dazhe, ka_dantang_dazhe, ka_ganxi_dazhe, ka_ranse_dazhe, ka_zhibu_dazhe, ka_piyi_dazhe, ka_qingxi_dazhe, ka_shangguang_dazhe, ka_baoyang_dazhe, ka_jinkoujiang_dazhe, ka_guochanjiang_dazhe, ka_dazhelv, ka_xiyi_dazhelv, ka_ranse_dazhelv, ka_zhibu_dazhelv, ka_piyi_dazhelv).ToString();
                                        // A "-1" from the helper leaves the method here, as it
                                        // does in mode 2.
                                        if (chuzhi_jia == "-1") return;
                                        // Any other result becomes the garment's price text.
                                        zhehou_jia = chuzhi_jia;
                                    }
                                }
                                else
                                {
                                    // With no card, the mode 1 price is the sum of the
                                    // system-adjusted group prices and the undiscounted remainder.
                                    zhehou_jia = Convert.ToString(double.Parse(changguixi) +
                                        double.Parse(ganxi) +
                                        double.Parse(shuixi) +
                                        double.Parse(dantang) +
                                        double.Parse(ranse_price) +
                                        double.Parse(zhibu_price) +
                                        double.Parse(qingxi) +
                                        double.Parse(gaobaoyang) +
                                        double.Parse(shangguang) +
                                        double.Parse(guochanjiang) +
                                        double.Parse(jinkoujiang) +
                                        double.Parse(tejia)
                                    );
                                }
                            }
                            else if (dazhe_fanwei == 0)
                            {
                                // w1 holds washing, w2 darning, w3 dyeing and w4 leather. A
                                // subtotal that no branch sets stays 0 and adds nothing to the
                                // final sum.
                                double w1 = 0;
                                double w2 = 0;
                                double w3 = 0;
                                double w4 = 0;
                                // With washing discounts on, the card washing rate and the shop
                                // washing rate compete for the whole group, and only the lower one
                                // is used.
                                if (xiyi_dazhe == 1)
                                {
                                    // With the date window enforced and no rule active today, the
                                    // system rate is treated as 100, so any card rate below 100
                                    // wins the comparison. The assignment changes the variable
                                    // kept for later garments, and it gives the same result on
                                    // every pass because its conditions do not change inside the
                                    // loop.
                                    if (deadline == 1)
                                    {
                                        // When the rate is forced to 100, a card rate of 100 or
                                        // more still takes the shop branch, and there 100 * 0.01
                                        // leaves every washing price unchanged.
                                        if (dazhe_youxiao == "0")
                                        {
                                            xiyi_dazhelv = 100;
                                        }
                                    }
                                    // A lower percentage is the larger discount. Card 80 against
                                    // system 90 takes the card path; card 90 against system 80
                                    // takes the system rates per service. When the two are equal,
                                    // the system rates are used.
                                    if (ka_xiyi_dazhelv < xiyi_dazhelv)
                                    {                              //会员卡折扣 VS 系统折扣
                                        // The card rate is lower, so each washing service is
                                        // priced by a card helper, with one call per service.
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                // Each call gets the card number text, that
                                                // service's card flag, the card washing rate and the
                                                // full service price; the four results are summed
                                                // into w1.
                                                double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_changguixi_dazhe, ka_xiyi_dazhelv, double.Parse(changguixi));
                                                double dels = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_shuixi_dazhe, ka_xiyi_dazhelv, double.Parse(shuixi));
                                                double dels1 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_ganxi_dazhe, ka_xiyi_dazhelv, double.Parse(ganxi));
                                                double dels2 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_dantang_dazhe, ka_xiyi_dazhelv, double.Parse(dantang));
                                                w1 = del + dels + dels1 + dels2 + 0;
                                            }
                                            else
                                            {
                                                // Any card type other than the discount card uses
                                                // the chuzhika_type helper with the same arguments.
                                                double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_changguixi_dazhe, ka_xiyi_dazhelv, double.Parse(changguixi));
                                                double dels = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_shuixi_dazhe, ka_xiyi_dazhelv, double.Parse(shuixi));
                                                double dels1 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_ganxi_dazhe, ka_xiyi_dazhelv, double.Parse(ganxi));
                                                double dels2 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_dantang_dazhe, ka_xiyi_dazhelv, double.Parse(dantang));
                                                w1 = del + dels + dels1 + dels2 + 0;
                                            }
                                        }
                                        else
                                        {
                                            // kazhong is empty here, yet the chuzhika_type helper
                                            // is still called with the card flags and rates. These
                                            // hold true and 100 unless a card-type row was read
                                            // above.
                                            double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_changguixi_dazhe, ka_xiyi_dazhelv, double.Parse(changguixi));
                                            double dels = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_shuixi_dazhe, ka_xiyi_dazhelv, double.Parse(shuixi));
                                            double dels1 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_ganxi_dazhe, ka_xiyi_dazhelv, double.Parse(ganxi));
                                            double dels2 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_dantang_dazhe, ka_xiyi_dazhelv, double.Parse(dantang));
                                            w1 = del + dels + dels1 + dels2 + 0;
                                        }
                                    }
                                    else
                                    {
                                        // The shop rate wins or ties, so each washing service uses
                                        // its own shop flag. For example, a rate of 90 with
                                        // changguixi 40 on and ganxi 20 off gives 36 + 20 = 56.
                                        double dels = 0;
                                        if (changguixi_dazhe == 1)
                                        {
                                            dels += double.Parse(changguixi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            dels += double.Parse(changguixi);
                                        }
                                        if (ganxi_dazhe == 1)
                                        {
                                            dels += double.Parse(ganxi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            dels += double.Parse(ganxi);

                                        }
                                        if (shuixi_dazhe == 1)
                                        {
                                            dels += double.Parse(shuixi) * xiyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            dels += double.Parse(shuixi);
                                        }

                                        if (dantang_dazhe == 1)
                                        {
                                            dels += double.Parse(dantang) * xiyi_dazhelv * 0.01;

                                        }
                                        else
                                        {
                                            dels += double.Parse(dantang);
                                        }
                                        // The shop-priced washing subtotal becomes w1.
                                        w1 = dels;
                                    }
                                }
                                else
                                {
                                    // Washing discounts are off, yet a customer with a card still
                                    // has each washing service priced by the card helpers with the
                                    // card washing rate; no rate comparison is made.
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_changguixi_dazhe, ka_xiyi_dazhelv, double.Parse(changguixi));
                                            double dels = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_shuixi_dazhe, ka_xiyi_dazhelv, double.Parse(shuixi));
                                            double dels1 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_ganxi_dazhe, ka_xiyi_dazhelv, double.Parse(ganxi));
                                            double dels2 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_dantang_dazhe, ka_xiyi_dazhelv, double.Parse(dantang));
                                            // The four card-priced washing services are summed
                                            // into w1.
                                            w1 = del + dels + dels1 + dels2 + 0;
                                        }
                                        else
                                        {
                                            double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_changguixi_dazhe, ka_xiyi_dazhelv, double.Parse(changguixi));
                                            double dels = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_shuixi_dazhe, ka_xiyi_dazhelv, double.Parse(shuixi));
                                            double dels1 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_ganxi_dazhe, ka_xiyi_dazhelv, double.Parse(ganxi));
                                            double dels2 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_dantang_dazhe, ka_xiyi_dazhelv, double.Parse(dantang));
                                            w1 = del + dels + dels1 + dels2 + 0;
                                        }
                                    }
                                    else
                                    {
                                        // With washing discounts off and no card, the four washing
                                        // prices are charged in full.
                                        w1 = double.Parse(changguixi) + double.Parse(shuixi) + double.Parse(ganxi) + double.Parse(dantang);
                                    }
                                }
                                // Darning follows the washing pattern with a single price: a rate
                                // comparison when the group is on, and card-or-full pricing when
                                // it is off.
                                if (zhibu_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        // The darning rate falls back to 100 under the same
                                        // date-window rule as washing.
                                        if (dazhe_youxiao == "0")
                                        {
                                            // A card darning rate of 100 or more then takes the
                                            // shop branch, where 100 * 0.01 leaves the darning
                                            // price unchanged.
                                            zhibu_dazhelv = 100;
                                        }
                                    }
                                    // The card darning rate is lower, so darning goes to a card
                                    // helper when a card type is set.
                                    if (ka_zhibu_dazhelv < zhibu_dazhelv)
                                    {                           //会员卡折扣 VS 系统折扣
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                // The card flag, the card darning rate and the full
                                                // darning price are passed; the result becomes w2.
                                                double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_zhibu_dazhe, ka_zhibu_dazhelv, double.Parse(zhibu_price));
                                                w2 = del + 0;
                                            }
                                            else
                                            {
                                                // Other card types price darning with chuzhika_type
                                                // using the same arguments.
                                                double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_zhibu_dazhe, ka_zhibu_dazhelv, double.Parse(zhibu_price));
                                                w2 = del + 0;

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The system darning rate is applied to the whole darning
                                        // price here. It does not look at a per-service flag,
                                        // because darning has only one price.
                                        w2 = double.Parse(zhibu_price) * zhibu_dazhelv * 0.01 + 0;
                                    }
                                }
                                else
                                {
                                    // The darning group is off. A card still prices darning
                                    // through the helpers; without one, the full price is charged.
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_zhibu_dazhe, ka_zhibu_dazhelv, double.Parse(zhibu_price));
                                            w2 = del + 0;
                                        }
                                        else
                                        {
                                            double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_zhibu_dazhe, ka_zhibu_dazhelv, double.Parse(zhibu_price));
                                            w2 = del + 0;
                                        }
                                    }
                                    else
                                    {
                                        // No card and no darning discount, so the full darning
                                        // price is used.
                                        w2 = double.Parse(zhibu_price);
                                    }
                                }
                                // Leather follows the same pattern as washing, over five services.
                                if (piyi_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        // The leather rate falls back to 100 under the same
                                        // date-window rule as washing.
                                        if (dazhe_youxiao == "0")
                                        {
                                            // A card leather rate of 100 or more then takes the
                                            // shop branch, where each flagged leather price is
                                            // multiplied by 100 * 0.01 and so stays unchanged.
                                            piyi_dazhelv = 100;
                                        }
                                    }
                                    // The card leather rate is lower, so each of the five leather
                                    // services goes through a card helper when a card type is set.
                                    if (ka_piyi_dazhelv < piyi_dazhelv)
                                    {                           //会员卡折扣 VS 系统折扣
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_baoyang_dazhe, ka_piyi_dazhelv, double.Parse(gaobaoyang));
                                                double dels = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_shangguang_dazhe, ka_piyi_dazhelv, double.Parse(shangguang));
                                                double dels1 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_jinkoujiang_dazhe, ka_piyi_dazhelv, double.Parse(jinkoujiang));
                                                double dels2 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_guochanjiang_dazhe, ka_piyi_dazhelv, double.Parse(guochanjiang));
                                                double dels3 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_qingxi_dazhe, ka_piyi_dazhelv, double.Parse(qingxi));
                                                // Leather covers cleaning, care, two polish grades
                                                // and glazing. Each one is priced by the card helper
                                                // with the card's leather rate and that service's
                                                // card flag.
                                                w4 = del + dels + dels2 + dels1 + dels3 + 0;
                                            }
                                            else
                                            {
                                                // Other card types price the five leather services
                                                // with chuzhika_type using the same arguments as the
                                                // discount card.
                                                double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_baoyang_dazhe, ka_piyi_dazhelv, double.Parse(gaobaoyang));
                                                double dels = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_shangguang_dazhe, ka_piyi_dazhelv, double.Parse(shangguang));
                                                double dels1 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_jinkoujiang_dazhe, ka_piyi_dazhelv, double.Parse(jinkoujiang));
                                                double dels2 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_guochanjiang_dazhe, ka_piyi_dazhelv, double.Parse(guochanjiang));
                                                double dels3 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_qingxi_dazhe, ka_piyi_dazhelv, double.Parse(qingxi));
                                                w4 = del + dels + dels2 + dels1 + dels3 + 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The shop leather rate wins or ties, so each service is
                                        // reduced only when its shop flag is 1. For example, a
                                        // rate of 80 with gaobaoyang 50 on and shangguang 30 off
                                        // gives 40 + 30 = 70.
                                        double zhe_count = 0;
                                        if (qingxi_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(qingxi) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(qingxi);

                                        }
                                        if (baoyang_dazhe == 1)
                                        {

                                            zhe_count += double.Parse(gaobaoyang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(gaobaoyang);
                                        }
                                        if (guochanjiang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(guochanjiang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(guochanjiang);
                                        }
                                        if (jinkoujiang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(jinkoujiang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(jinkoujiang);
                                        }
                                        if (shangguang_dazhe == 1)
                                        {
                                            zhe_count += double.Parse(shangguang) * piyi_dazhelv * 0.01;
                                        }
                                        else
                                        {
                                            zhe_count += double.Parse(shangguang);
                                        }
                                        // The shop-priced leather subtotal becomes w4.
                                        w4 = zhe_count;
                                    }
                                }
                                else
                                {
                                    // The leather group is off, so a card prices each leather
                                    // service through the helpers, and without a card all five are
                                    // charged in full.
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            double del = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_baoyang_dazhe, ka_piyi_dazhelv, double.Parse(gaobaoyang));
                                            double dels = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_shangguang_dazhe, ka_piyi_dazhelv, double.Parse(shangguang));

                                            double dels1 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_jinkoujiang_dazhe, ka_piyi_dazhelv, double.Parse(jinkoujiang));
                                            double dels2 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_guochanjiang_dazhe, ka_piyi_dazhelv, double.Parse(guochanjiang));
                                            double dels3 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_qingxi_dazhe, ka_piyi_dazhelv, double.Parse(qingxi));
                                            // The five card-priced leather services are summed
                                            // into w4.
                                            w4 = del + dels + dels1 + dels2 + dels3 + 0;
                                        }
                                        else
                                        {
                                            double del = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_baoyang_dazhe, ka_piyi_dazhelv, double.Parse(gaobaoyang));
                                            double dels = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_shangguang_dazhe, ka_piyi_dazhelv, double.Parse(shangguang));
                                            double dels1 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_jinkoujiang_dazhe, ka_piyi_dazhelv, double.Parse(jinkoujiang));
                                            double dels2 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_guochanjiang_dazhe, ka_piyi_dazhelv, double.Parse(guochanjiang));
                                            double dels3 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_qingxi_dazhe, ka_piyi_dazhelv, double.Parse(qingxi));
                                            w4 = del + dels + dels2 + dels1 + dels3 + 0;
                                        }
                                    }
                                    else
                                    {
                                        // No card and no leather discount, so the five leather
                                        // prices are added in full.
                                        w4 = double.Parse(qingxi) + double.Parse(gaobaoyang) + double.Parse(guochanjiang) + double.Parse(jinkoujiang) + double.Parse(shangguang);
                                    }
                                }
                                // Dyeing follows the same pattern as darning, with one price.
                                if (ranse_dazhe == 1)
                                {
                                    if (deadline == 1)
                                    {
                                        // The dyeing rate falls back to 100 under the same
                                        // date-window rule as washing.
                                        if (dazhe_youxiao == "0")
                                        {
                                            // A card dyeing rate of 100 or more then takes the
                                            // shop branch, where 100 * 0.01 leaves the dyeing
                                            // price unchanged.
                                            ranse_dazhelv = 100;
                                        }
                                    }
                                    // The card dyeing rate is lower, so dyeing goes to a card
                                    // helper when a card type is set.
                                    if (ka_ranse_dazhelv < ranse_dazhelv)
                                    {                           //会员卡折扣 VS 系统折扣
                                        if (kazhong != "")
                                        {
                                            if (kazhong == "优惠卡")
                                            {
                                                // The card's dyeing flag and rate and the full
                                                // dyeing price are passed, and the result becomes
                                                // w3.
                                                w3 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_ranse_dazhe, ka_ranse_dazhelv, double.Parse(ranse_price)) + 0;
                                            }
                                            else
                                            {
                                                // Other card types price dyeing with chuzhika_type
                                                // using the same arguments.
                                                w3 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_ranse_dazhe, ka_ranse_dazhelv, double.Parse(ranse_price)) + 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Dyeing takes the system rate when the card rate is not
                                        // lower. For example, 50 * 90 * 0.01 = 45.
                                        w3 = double.Parse(ranse_price) * ranse_dazhelv * 0.01 + 0;
                                    }
                                }
                                else
                                {
                                    // The dyeing group is off, so a card prices dyeing through the
                                    // helpers, and without a card the full price is charged.
                                    if (kazhong != "")
                                    {
                                        if (kazhong == "优惠卡")
                                        {
                                            w3 = CardXiaofei.youhuika_type(txtCard.Text.Trim(), ka_ranse_dazhe, ka_ranse_dazhelv, double.Parse(ranse_price)) + 0;
                                        }
                                        else
                                        {
                                            w3 = CardXiaofei.chuzhika_type(txtCard.Text.Trim(), ka_ranse_dazhe, ka_ranse_dazhelv, double.Parse(ranse_price)) + 0;
                                        }
                                    }
                                    else
                                    {
                                        // No card and no dyeing discount, so the full dyeing price
                                        // is used.
                                        w3 = double.Parse(ranse_price);
                                    }
                                }

                                // For example, w1 45 + w2 0 + w3 18 + w4 30 + remainder 30 = 123.
                                zhehou_jia = Convert.ToString(w1 + w2 + w3 + w4 + double.Parse(tejia));
                            }
                            else
                            {
                                // A mode value other than 0 to 3 charges the full price.
                                zhehou_jia = yuanPrice;
                            }
                        }
                    }
                    else
                    {
                        // A garment whose own discount field is not "1" always pays the full
                        // price, whatever the shop or card settings.
                        zhehou_jia = yuanPrice;
                    }


                    // zongyu is the part of the price outside the four service groups, not the
                    // discounted price. get_fujia_chongfu receives that leftover.
                    double zongyu = double.Parse(tejia);

                    // The zhehou_* category prices were zeroed at the top of this iteration. They
                    // must be filled here from zhehou_jia before the fujia_zhuanqu checks below
                    // read them.
                    Set_zhehou_dalei_price(double.Parse(zhehou_jia));

                    // Called after Set_zhehou_dalei_price and given only the remainder. The amount
                    // added to the total just below comes from zhehou_jia alone, not from this
                    // call.
                    get_fujia_chongfu(zongyu);

                    // The running total lives only in the label text. Each garment parses it, adds
                    // its price and writes it back, so the text must stay a plain number.
                    double zong = double.Parse(lblYingshou.Text);
                    // For example, a label reading "150" and a zhehou_jia of "45.5" give 195.5,
                    // which is written back as "195.5".
                    double jine = zong + double.Parse(zhehou_jia);
                    lblYingshou.Text = jine.ToString();


                    //附加项目的上站价格求和
                    string ka_data = local_class.p_fieldvalue("select jiezhang_quanxian from t_kazhong_leixing  where ka_name='" + txtKalei.Text.Trim().Replace("'", "''") + "'", "t_kazhong_leixing", "jiezhang_quanxian");

                    // When the card type has no jiezhang_quanxian value, nothing is added to
                    // fujia_zhuanqu for this garment.
                    if (ka_data != null)
                    {

                        // jiezhang_quanxian lists the categories the card may pay for. Each
                        // category whose name is missing from it adds that garment's discounted
                        // category price to fujia_zhuanqu. IndexOf is a substring test, so a
                        // category counts as allowed wherever its name appears in the text.
                        if (ka_data.IndexOf("普通衣物") == -1)
                        {
                            // fujia_zhuanqu is not reset in this method, so it adds up across all
                            // garments in the loop and across earlier calls.
                            fujia_zhuanqu += zhehou_xiyiprice;
                        }
                        // The same substring test for the next category name adds zhehou_piyiprice
                        // when that name is missing.
                        if (ka_data.IndexOf("皮质衣物") == -1)
                        {
                            fujia_zhuanqu += zhehou_piyiprice;
                        }
                        // The same test for the next category name adds zhehou_qitaprice when that
                        // name is missing.
                        if (ka_data.IndexOf("其他衣物") == -1)
                        {
                            fujia_zhuanqu += zhehou_qitaprice;
                        }
                        // The same test for the next category name adds zhehou_xieleiprice when
                        // that name is missing.
                        if (ka_data.IndexOf("鞋类美容") == -1)
                        {
                            fujia_zhuanqu += zhehou_xieleiprice;
                        }
                        // The same test for the last category name adds zhehou_tejiaprice when
                        // that name is missing.
                        if (ka_data.IndexOf("特价专区") == -1)
                        {
                            fujia_zhuanqu += zhehou_tejiaprice;
                        }
                    }

                }
            }
            // Runs after all garments are priced, so it sees the final amount due and
            // fujia_zhuanqu.
            tongji();
            // Loads shouyi_kaidan.xml into listView1. It runs on every call that does not leave
            // early, including a call with no garment ids.
            xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
        }
    }

}
