/*
 * Reads fixed-width ticket records from jieshoustrlist and groups them by a key built from each
 * record's card number, member amount and phone. piaodan_arraylist walks every record once. For
 * each distinct key it finds or creates a t_huiyuan_faka row through p_dataIsNull, p_fieldvalue
 * and p_exen, then appends one "key-id-count-balance-bonus" string to piaodanhaos. piaodanxinxi
 * takes one key, rebuilds the key of every record with the same rules, and adds the prices and
 * lookup-based values of the matching records into shared total fields. Both methods overwrite the
 * shared CardNumber and MemberPhone fields as they go, so afterwards these hold the values of the
 * last record read.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace launder
{
    public partial class F_main : Form
    {
        public partial class ThreadClientProc
        {
            /// <summary>
            /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            /// ab'c becomes ab''c. Null stays null, and string concatenation then turns it into an
            /// empty literal.
            /// </summary>
            private static string EscapeSql(string value)
            {
                return value == null ? null : value.Replace("'", "''");
            }

            //先求出发送数据的票单号


            public void piaodan_arraylist()
            {
                // Builds one piaodanhaos entry per distinct record key, creating the member row
                // first when the card or phone is not yet in t_huiyuan_faka.
                string kaneipiaodanhao;
                // Holds the keys already emitted in this call, so a key shared by many records
                // yields one entry. It starts empty on every call, but piaodanhaos is never
                // cleared here and keeps entries from earlier calls.
                ArrayList hylist = new ArrayList();
                for (int kk = 0; kk < jieshoustrlist.Count; kk++)
                {
                    string jieshoustring = jieshoustrlist[kk].ToString();
                    // Reset per record so a record without a phone field does not inherit the
                    // previous record's phone.
                    MemberPhone = "";
                    CardNumber = "";

                    // Substring(start, length) uses fixed offsets: 227-236 hold the card number
                    // and 219-226 the member amount. A record shorter than 237 characters throws
                    // here, outside any catch. Trim runs before the NULs are removed.
                    CardNumber = jieshoustring.Substring(227, 10).Trim().Replace("\0", "");
                    string dianzihuiyuanjine = jieshoustring.Substring(219, 8).Trim().Replace("\0", "");
                    try
                    {
                        // The phone field spans characters 237-252. It is read inside try so that
                        // a record too short for it yields an empty phone instead of an exception.
                        MemberPhone = jieshoustring.Substring(237, 16).Trim().Replace("\0", "");
                    }
                    catch
                    {
                        MemberPhone = "";
                    }
                    // Key rule: card "A123" with amount "12.50" keys as "A123", and with amount
                    // exactly "0.00" keys as "A123WEIFU". An empty card keys by phone. The amount
                    // is compared as text, so "0" or "0.0" takes the first branch.
                    if (CardNumber.Trim() != "" && dianzihuiyuanjine != "0.00")
                    {
                        kaneipiaodanhao = CardNumber.Trim();
                    }
                    else if (CardNumber.Trim() != "" && dianzihuiyuanjine == "0.00")
                    {
                        kaneipiaodanhao = CardNumber + "WEIFU";
                    }
                    else
                    {
                        kaneipiaodanhao = MemberPhone.Trim();
                    }
                    
                    // Only the first record of each key reaches the database. "A123" and
                    // "A123WEIFU" are different keys, so one card can produce two entries, both
                    // carrying the same row id.
                    if (!hylist.Contains(kaneipiaodanhao))
                    {
                        string memberid = "";
                        string shuliang = "0";
                        string yue = "";
                        string zengyubi = "0";
                        if (CardNumber.Trim() != "")
                        {
                            // A nonzero p_dataIsNull result is taken to mean the card row exists.
                            // Four separate queries then read its id, xiaofeicishu, kaneiyue and
                            // f_zengkuan.
                            if (p_dataIsNull("select * from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'") != 0)
                            {
                                memberid =
                                    p_fieldvalue("select id from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'", "t_huiyuan_faka", "id")
                                        .ToString();
                                shuliang =
                                    p_fieldvalue("select xiaofeicishu from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'",
                                        "t_huiyuan_faka", "xiaofeicishu").ToString();
                                yue =
                                    p_fieldvalue("select kaneiyue from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'", "t_huiyuan_faka",
                                        "kaneiyue").ToString();
                                zengyubi =
                                    p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'",
                                        "t_huiyuan_faka", "f_zengkuan").ToString();
                            }
                            else
                            {
                                // For an unknown card, a row holding the card and phone is
                                // inserted first, and its id is then read back by card number.
                                // Count, balance and bonus start at "0".
                                string sql = "insert into t_huiyuan_faka(kahao,huiyuan_shouji) values('" + EscapeSql(CardNumber) + "','" + EscapeSql(MemberPhone) + "')";
                                p_exen(sql);
                                memberid =
                                    p_fieldvalue("select id from t_huiyuan_faka where kahao='" + EscapeSql(CardNumber) + "'", "t_huiyuan_faka", "id")
                                        .ToString();
                                shuliang = "0";
                                yue = "0";
                                zengyubi = "0";
                            }
                        }
                        else
                        {
                            // A phone-only key reuses a card-less row with the same phone. An empty
                            // phone, or a phone not yet in the table, inserts a new row with an
                            // empty card number. The newest matching id is then read back.
                            string sql = "insert into t_huiyuan_faka(kahao,huiyuan_shouji) values('" + EscapeSql(CardNumber) + "','" + EscapeSql(MemberPhone) + "')";
                            // Because of the hylist check, this runs at most once per phone in a
                            // call, and that includes the empty phone. Each call with a phoneless,
                            // cardless record therefore inserts one more empty row and picks it up
                            // through max(id).
                            if (MemberPhone.Trim() == "" || p_dataIsNull("select * from t_huiyuan_faka where kahao='' and huiyuan_shouji='" + EscapeSql(MemberPhone) + "'") == 0)
                            {
                                p_exen(sql);
                            }
                            memberid =
                                p_fieldvalue("select max(id) as id from t_huiyuan_faka where kahao='' and huiyuan_shouji='" + EscapeSql(MemberPhone) + "'", "t_huiyuan_faka",
                                    "id").ToString();
                            kaneipiaodanhao = MemberPhone.Trim();
                            shuliang = "0";
                            yue = "0";
                            zengyubi = "0";
                        }
                        
                        // The parts are joined by "-" without escaping, e.g. "A123-15-3-80-5". A
                        // "-" inside a part cannot be told apart from the separator.
                        string santiao = kaneipiaodanhao + "-" + memberid + "-" + shuliang + "-" + yue+ "-"+zengyubi;
                        piaodanhaos.Add(santiao);
                        // The key is recorded only after its entry is added, so a failing lookup
                        // above leaves the key unrecorded and a later record with that key retries
                        // it.
                        hylist.Add(kaneipiaodanhao);                                               
                    }
                }
            }

            /// <summary>
            /// Sums the figures of every record whose key equals piaodanhao into the shared total
            /// fields, so piaodanhao must be a bare key such as "A123WEIFU", not a whole
            /// piaodanhaos entry.
            /// </summary>
            private void piaodanxinxi(string piaodanhao, string files)
            {
                // All totals are zeroed first, so each call reports only its own key. Because the
                // fields are shared, a caller has to read them before the next call.
                heji_jine = 0;
                yingshoujine = 0;
                ConsumedAmount = 0;
                xiyi_price = 0;
                ranse_price = 0;
                zhibu_price = 0;
                piyi_price = 0;
                fujia_price = 0;
                xiyi_yuanprice = 0;
                ranse_yuanprice = 0;
                piyi_yuan = 0;
                zhibu_yuanprice = 0;
                GarmentCount = 0;
                for (int kk = 0; kk < jieshoustrlist.Count; kk++)
                {
                    string jieshoustring = jieshoustrlist[kk].ToString();
                    string kaneipiaodanhao = "";
                    // The key is rebuilt with the same three-way rule as in piaodan_arraylist.
                    // CardNumber is already trimmed when read, so the untrimmed test here behaves
                    // the same way.
                    string dianzihuiyuanjine = jieshoustring.Substring(219, 8).Trim().Replace("\0", "");
                    CardNumber = jieshoustring.Substring(227, 10).Trim().Replace("\0", "");
                    try
                    {
                        MemberPhone = jieshoustring.Substring(237, 16).Trim().Replace("\0", "");
                    }
                    catch
                    {
                        MemberPhone = "";
                    }
                    if (CardNumber != "" && dianzihuiyuanjine != "0.00")
                    {
                        kaneipiaodanhao = CardNumber;
                    }
                    else if (CardNumber.Trim() != "" && dianzihuiyuanjine == "0.00")
                    {
                        kaneipiaodanhao = CardNumber + "WEIFU";
                    }
                    else
                    {
                        kaneipiaodanhao = MemberPhone.Trim();
                    }

                    if (kaneipiaodanhao == piaodanhao)
                    {
                        // Every per-category value starts at "0", so a category that none of the
                        // record's items matches contributes zero to the sums at the end.
                        string piaodanhao_1 = "";
                        string kehumingcheng = "";
                        string fuwuxiangmu = "";
                        string s_nowxiaofei = "0";
                        string s_nowranse = "0";
                        string s_nowranse_baozhuangselect = "0";
                        string s_nowranse_zhibao = "0";
                        string s_nowranse_p = "0";
                        string s_k = "0";
                        string s_nowxiyi = "0";
                        string s_nowranse_k = "0";
                        string s_nowranse_s = "0";
                        string s_nowranse_d = "0";
                        string s_nowranse_q = "0";
                        string s_nowranse_b = "0";
                        string s_nowranse_sg = "0";
                        string s_nowranse_g = "0";
                        string s_nowranse_j = "0";
                        string s_nowranse_rs = "0";
                        string s_nowranse_z = "0";
                        string s_nowheji = "0";
                        string s_fujia = "0";
                        string s_nowjin = "0";
                        string s_nowranse_qingxi = "0";
                        string s_nowranse_goubi = "0";
                        string s_nowranse_huagongnai = "0";
                        string s_nowranse_rouyi = "0";
                        string s_nowranse_qingxibao = "0";
                        string s_nowranse_baoyangbao = "0";
                        string s_nowranse_shaoguang = "0";
                        string s_nowranse_guochanbao = "0";
                        string s_nowranse_jinkoubao = "0";
                        string s_nowranse_sanjin = "0";
                        string s_nowranse_zhiwu = "0";
                        string s_nowranse_xbyiwu = "0";
                        string s_nowranse_zhenbu = "0";
                        string s_nowranse_diaoguang = "0";
                        string kdj_qingxi = "0";
                        // s_zongjia adds up the numeric prices of all of the record's items.
                        // s_kdj_qingxi adds up the lookup-based values of the 清洗, 上光, 保养, 国产浆 and
                        // 进口浆 items.
                        double s_zongjia = 0;
                        double s_kdj_qingxi = 0;

                        // Each field is cut at its first backslash, e.g. "1234\x" keeps "1234".
                        // The offsets are 11-20 for dingdanhao, 21-28 for the garment code, 29-36
                        // for jiandanhao and 37-114 for the item list.
                        string dingdanhao = jieshoustring.Substring(11, 10).Trim().Replace("\0", "");//订单号
                        if (dingdanhao.IndexOf("\\") != -1)
                        {
                            dingdanhao = dingdanhao.Substring(0, dingdanhao.IndexOf("\\"));
                        }
                        string yiwubianhao = jieshoustring.Substring(21, 8).Trim().Replace("\0", "");//衣物编号
                        if (yiwubianhao.IndexOf("\\") != -1)
                        {
                            yiwubianhao = yiwubianhao.Substring(0, yiwubianhao.IndexOf("\\"));
                        }
                        string xiaofeixiangmu = jieshoustring.Substring(37, 78).Trim().Replace("\0", "");
                        if (xiaofeixiangmu.IndexOf("\\") != -1)
                        {
                            xiaofeixiangmu = xiaofeixiangmu.Substring(0, xiaofeixiangmu.IndexOf("\\"));
                        }

                        // jiandanhao is used as a number: it multiplies each lookup value and is
                        // added to GarmentCount. It must parse as a double, or double.Parse at the
                        // end throws.
                        string jiandanhao = jieshoustring.Substring(29, 8).Trim().Replace("\0", "");
                        if (jiandanhao.IndexOf("\\") != -1)
                        {
                            jiandanhao = jiandanhao.Substring(0, jiandanhao.IndexOf("\\"));
                        }

                        // This is the same 219-226 field used for the key, additionally cut at a
                        // backslash. It is summed into ConsumedAmount with double.Parse, so an
                        // empty amount throws there.
                        string huiyuanjine = jieshoustring.Substring(219, 8).Trim().Replace("\0", "");
                        if (huiyuanjine.IndexOf("\\") != -1)
                        {
                            huiyuanjine = huiyuanjine.Substring(0, huiyuanjine.IndexOf("\\"));
                        }

                        piaodanhao_1 = dingdanhao.ToString();
                        // Both lookups go to yiwumingcheng.txt, keyed by the garment code. s_k
                        // becomes "1" when the searchzifu result contains an uppercase "T".
                        kehumingcheng = searchname(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 13, 10);
                        if (searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 84, 6).IndexOf("T") != -1)
                        {
                            s_k = "1";
                        }
                        else
                        {
                            s_k = "0";
                        }
                        // The loop stops one element short, so the text after the final "_" is
                        // never read. For example, "A-10_B-5_" processes A and B, while "A-10_B-5"
                        // processes only A.
                        string[] shoujiyuansu = xiaofeixiangmu.Split('_');
                        for (int jj = 0; jj < shoujiyuansu.Length - 1; jj++)
                        {
                            if (shoujiyuansu[jj].Trim() != "")
                            {
                                // Each non-blank item must contain a "-". Element 0 is the code
                                // looked up in fuwuxiangmu.txt and element 1 is the price; an item
                                // without a "-" throws when index 1 is read.
                                string[] xiaofei_fuwu = shoujiyuansu[jj].Split('-');
                                string xiaofeiiten = searchname(xiaofei_fuwu[0], Application.StartupPath + "\\\\shouchiji\\\\fuwuxiangmu.txt", 0, 9, 9, 6);
                                fuwuxiangmu += xiaofeiiten;
                                // A non-numeric price is left out of s_zongjia. The branches below
                                // also replace it with "0".
                                if (IsNumber(xiaofei_fuwu[1].Trim().ToString()))
                                {
                                    s_zongjia += Convert.ToDouble(xiaofei_fuwu[1]);
                                }

                                // When GetReplace is null the pattern becomes "", and IndexOf("")
                                // returns 0, so every item then matches this branch.
                                if (xiaofeiiten.IndexOf(F_main.GetReplace ?? "") != -1)
                                {
                                    s_nowxiyi = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowxiyi)) s_nowxiyi = "0";
                                    // The value is the searchzifu result for this branch's
                                    // argument multiplied by jiandanhao, e.g. "6" × "2" gives
                                    // "12". If either one is not numeric, the value is "0".
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 74, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 74, 10);
                                        s_nowranse_qingxi = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_qingxi = "0";
                                    }
                                    // This branch and the three after it assign s_nowranse and
                                    // s_nowranse_xbyiwu rather than add to them. When a record has
                                    // several such items, only the last one counts, and a name
                                    // matching two branches keeps the later branch's values.
                                    s_nowranse = s_nowranse_qingxi;
                                    s_nowranse_xbyiwu = s_nowxiyi;
                                }

                                // Same pattern as above: the item price goes into its own
                                // variable, and the lookup value for a different searchzifu
                                // argument times jiandanhao goes into another.
                                if (xiaofeiiten.IndexOf("干洗") != -1)
                                {
                                    s_nowranse_k = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_k)) s_nowranse_k = "0";
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 34, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 34, 10);
                                        s_nowranse_goubi = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_goubi = "0";
                                    }
                                    s_nowranse = s_nowranse_goubi;
                                    s_nowranse_xbyiwu = s_nowranse_k;
                                }

                                if (xiaofeiiten.IndexOf("水洗") != -1)
                                {
                                    s_nowranse_s = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_s)) s_nowranse_s = "0";
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 54, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 54, 10);
                                        s_nowranse_huagongnai = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_huagongnai = "0";
                                    }
                                    s_nowranse = s_nowranse_huagongnai;
                                    s_nowranse_xbyiwu = s_nowranse_s;
                                }
                                if (xiaofeiiten.IndexOf("单烫") != -1)
                                {
                                    s_nowranse_d = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_d)) s_nowranse_d = "0";
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 44, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 44, 10);
                                        s_nowranse_rouyi = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_rouyi = "0";
                                    }
                                    s_nowranse = s_nowranse_rouyi;
                                    s_nowranse_xbyiwu = s_nowranse_d;
                                }

                                // GetRS has no null fallback, so a null value makes IndexOf throw
                                // ArgumentNullException. The results feed s_nowranse_p and
                                // s_nowranse_diaoguang, and a later matching item overwrites them.
                                if (xiaofeiiten.IndexOf(F_main.GetRS) != -1)
                                {
                                    s_nowranse_rs = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_rs)) s_nowranse_rs = "0";
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 64, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 64, 10);
                                        s_nowranse_sanjin = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_sanjin = "0";
                                    }
                                    s_nowranse_p = s_nowranse_sanjin;
                                    s_nowranse_diaoguang = s_nowranse_rs;
                                }


                                // Items containing 织补 fill s_nowranse_zhibao with the lookup value
                                // and s_nowranse_zhenbu with the price. As with the branches
                                // above, the last matching item wins.
                                if (xiaofeiiten.IndexOf("织补") != -1)
                                {
                                    s_nowranse_z = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_z)) s_nowranse_z = "0";
                                    #region ''织补收费公式''
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 90, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 90, 10);
                                        s_nowranse_zhiwu = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_zhiwu = "0";
                                    }

                                    #endregion
                                    s_nowranse_zhibao = s_nowranse_zhiwu;
                                    s_nowranse_zhenbu = s_nowranse_z;
                                }

                                // From here on, the five branches add up across items. For
                                // example, a 清洗 item priced 8 and a 上光 item priced 4 leave
                                // kdj_qingxi at "12", and s_kdj_qingxi collects their lookup
                                // values.
                                if (xiaofeiiten.IndexOf("清洗") != -1)
                                {
                                    s_nowranse_q = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_q)) s_nowranse_q = "0";
                                    #region ''清洗收费公式''
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 74, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 74, 10);
                                        s_nowranse_qingxibao = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_qingxibao = "0";
                                    }

                                    #endregion
                                    s_kdj_qingxi += double.Parse(s_nowranse_qingxibao);
                                    // kdj_qingxi is kept as text and re-parsed on every step. Its
                                    // value stays numeric because each price added has already
                                    // been forced to a number.
                                    kdj_qingxi = Convert.ToString(double.Parse(kdj_qingxi) + double.Parse(s_nowranse_q));
                                }

                                if (xiaofeiiten.IndexOf("上光") != -1)
                                {
                                    s_nowranse_sg = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_sg)) s_nowranse_sg = "0";
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 64, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 64, 10);
                                        s_nowranse_shaoguang = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_shaoguang = "0";
                                    }

                                    s_kdj_qingxi += double.Parse(s_nowranse_shaoguang);
                                    kdj_qingxi = Convert.ToString(double.Parse(kdj_qingxi) + double.Parse(s_nowranse_sg));
                                }

                                if (xiaofeiiten.IndexOf("保养") != -1)
                                {
                                    s_nowranse_b = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_b)) s_nowranse_b = "0";
                                    #region ''保养''
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 54, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 54, 10);
                                        s_nowranse_baoyangbao = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_baoyangbao = "0";
                                    }
                                    #endregion
                                    s_kdj_qingxi += double.Parse(s_nowranse_baoyangbao);
                                    kdj_qingxi = Convert.ToString(double.Parse(kdj_qingxi) + double.Parse(s_nowranse_b));
                                }

                                if (xiaofeiiten.IndexOf("国产浆") != -1)
                                {
                                    s_nowranse_g = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_g)) s_nowranse_g = "0";
                                    #region ''国产浆''
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 34, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 34, 10);
                                        s_nowranse_guochanbao = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_guochanbao = "0";
                                    }
                                    #endregion
                                    s_kdj_qingxi += double.Parse(s_nowranse_guochanbao);
                                    kdj_qingxi = Convert.ToString(double.Parse(kdj_qingxi) + double.Parse(s_nowranse_g));
                                }
                                if (xiaofeiiten.IndexOf("进口浆") != -1)
                                {
                                    s_nowranse_j = xiaofei_fuwu[1];
                                    if (!IsNumber(s_nowranse_j)) s_nowranse_j = "0";
                                    #region ''进口浆''
                                    if (IsNumber(searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 44, 10)) && IsNumber(jiandanhao))
                                    {
                                        string yiwudanjia = searchzifu(yiwubianhao, Application.StartupPath + "\\\\shouchiji\\\\yiwumingcheng.txt", 0, 13, 44, 10);
                                        s_nowranse_jinkoubao = Convert.ToString(double.Parse(yiwudanjia) * double.Parse(jiandanhao));
                                    }
                                    else
                                    {
                                        s_nowranse_jinkoubao = "0";
                                    }
                                    #endregion
                                    s_kdj_qingxi += double.Parse(s_nowranse_jinkoubao);
                                    kdj_qingxi = Convert.ToString(double.Parse(kdj_qingxi) + double.Parse(s_nowranse_j));
                                }

                                // This runs after every non-blank item, so it ends holding the
                                // lookup sum of all five accumulating categories.
                                s_nowranse_baozhuangselect = s_kdj_qingxi.ToString();
                            }
                        }

                        // The surcharge is whatever part of the price total no category claimed.
                        // For example, items totalling 30, with a dry-clean price of 20 and a
                        // darning price of 5, give a surcharge of 30 − 20 − 0 − 5 − 0 = 5.
                        s_fujia = Convert.ToString(s_zongjia - double.Parse(s_nowranse_xbyiwu) - double.Parse(s_nowranse_diaoguang) - double.Parse(s_nowranse_zhenbu) - double.Parse(kdj_qingxi));
                        if (!IsNumber(s_fujia.Trim().ToString()))
                        {
                            s_fujia = "0";
                        }
                        // The record total is the sum of the lookup-based values of every category
                        // group plus the surcharge, so the surcharge is counted at its charged
                        // price.
                        s_nowheji = Convert.ToString(double.Parse(s_nowranse) + double.Parse(s_nowranse_p) + double.Parse(s_nowranse_zhibao) +
                            double.Parse(s_nowranse_baozhuangselect) + double.Parse(s_fujia));
                        // Both of these are set to the same price sum. Only s_nowjin feeds a
                        // running total.
                        s_nowxiaofei = s_zongjia.ToString();
                        s_nowjin = s_zongjia.ToString();

                        // GarmentCount accumulates across all matching records, and jianshu is
                        // refreshed after each one, so it ends as the key's total count.
                        GarmentCount += double.Parse(jiandanhao);
                        jianshu = GarmentCount.ToString();

                        // Each matching record adds its figures into the shared totals. Charged
                        // prices go to the _price fields and lookup-based values go to the
                        // _yuanprice fields and piyi_yuan.
                        heji_jine += double.Parse(s_nowheji);
                        yingshoujine += double.Parse(s_nowjin);
                        ConsumedAmount += double.Parse(huiyuanjine);
                        xiyi_price += double.Parse(s_nowranse_xbyiwu);
                        ranse_price += double.Parse(s_nowranse_diaoguang);
                        zhibu_price += double.Parse(s_nowranse_zhenbu);
                        piyi_price += double.Parse(kdj_qingxi);
                        fujia_price += double.Parse(s_fujia);
                        xiyi_yuanprice += double.Parse(s_nowranse);
                        ranse_yuanprice += double.Parse(s_nowranse_p);
                        piyi_yuan += double.Parse(s_nowranse_baozhuangselect);
                        zhibu_yuanprice += double.Parse(s_nowranse_zhibao);
                    }
                }
            }
        }
    }
}
