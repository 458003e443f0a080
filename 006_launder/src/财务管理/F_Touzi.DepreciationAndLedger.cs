/*
 * Rebuilds twelve monthly figures for each equipment or fixed-asset item for a year, stores them
 * as one row per item code, then runs the yearly ledger refresh and shows its totals. monthzhe,
 * shebei and gudingzichan follow one pattern. Each selects the items bought in or before the year,
 * fills a 12-slot array by compounding a monthly rate from the purchase month, then inserts or
 * updates the row for that code. button1ZG_Click runs those writers first, then the caiwu steps in
 * a fixed order. Only after that does it read the summary values and bind the ledger grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using launder.launder_class;
namespace launder.财务管理
{
	public partial class F_Touzi : System.Windows.Forms.Form
	{
        //统计明月折旧
        void monthzhe(int luruyear)
        {
            // monthzhe stores a negative depreciation amount for each month in
            // t_shengchanchengben_shebeizhefei. The DataSet made here is only a placeholder,
            // because the next statement assigns another reference.
            DataSet ds = new DataSet();
            // Every item bought in or before the given year. Each one's row is recomputed and
            // written on its own.
            ds = local_class.p_dataset("select * from t_shebei where datepart(yy,buydate)<='" + luruyear + "'", "t_shebei");
            // With no matching items the loop body never runs and nothing is written. Each pass
            // stands alone: locals are declared inside the loop, so no value from one item carries
            // into the next.
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Quotes are doubled so the code can sit inside the SQL string literals below.
                string code = ds.Tables[0].Rows[i]["code"].ToString().Replace("'", "''");
                string itemname = ds.Tables[0].Rows[i]["itemname"].ToString().Replace("'", "''");

                // buydate, zhelv, buymoney, nownummber and nummber are each read by a separate
                // query on code, not from the row already in ds. Convert.ToDateTime throws if the
                // buydate text is empty.
                DateTime buydate = System.Convert.ToDateTime(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "buydate"));
                double l = 0;
                string zhelv = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "zhelv");

                double c = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "buymoney"));//买入价
                double nownummbers = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "nownummber"));//数量
                // Kept as text here. It is converted only inside the division that follows.
                string nummbers = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "nummber");
                // Per-unit price scaled to the units still held. For example, buymoney 1200,
                // nummber 4 and nownummber 3 give 900. A zero or empty nummber cannot produce a
                // usable value here.
                double buyquality = nownummbers * c / System.Convert.ToDouble(nummbers);
                // Slot 0 is January and slot 11 is December, and the insert and update below write
                // them to jan through dece in that order. A slot left at 0 means no figure for
                // that month.
                double[] zhejiu=new double[12];
                for(int i2=0;i2<12;i2++){
                    zhejiu[i2] = 0;
                }
                // Turning an empty rate into "0" makes the next test always true, so l becomes 0
                // and every filled month comes out as zero depreciation.
                if (zhelv == "")
                { zhelv = "0"; }
                if (zhelv != "")
                {
                   // The rate is an annual percentage turned into a monthly fraction. For example,
                   // zhelv 12 gives l = 0.01.
                   l = System.Convert.ToDouble(zhelv)/1200;
                }
                // Only the year and month of buydate are used. A purchase on any day of a month
                // counts that whole month.
                int buyyear = buydate.Year;//购买年份
                int buymonth = buydate.Month;//购买月份
                // buymonth1 keeps the original purchase month, because buymonth is advanced inside
                // the same-year loops and no longer holds the purchase month afterwards.
                int buymonth1 = buydate.Month;//购买月份
                // meiyue counts the months since purchase and serves as the compounding exponent.
                // It starts at 0 for a same-year purchase.
                int meiyue = 0;
                // The query only returns purchases in or before luruyear, so totleyear is 0 or
                // more. It is 0 exactly when the first branch below runs, and it feeds the offset
                // in the second.
                int totleyear = luruyear - buyyear;
                if(buyyear==luruyear){
                    // For a target year other than the current one, all twelve months are scanned,
                    // so the figures run from the purchase month to December.
                    if(buyyear!=DateTime.Now.Year){
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            // Months before the purchase month stay 0. Bumping buymonth makes
                            // every later month match too, so the exponent counts 0, 1, 2 from the
                            // purchase month.
                            if (i2 + 1 == buymonth)
                            {
                                // Depreciation is stored as a negative amount: the compounded
                                // value times the monthly rate. For example, buyquality 900 and l
                                // 0.01 in the purchase month give -9.
                                zhejiu[i2] = -buyquality * System.Math.Pow(1 + l, meiyue) * l;
                                buymonth++;
                                // meiyue rises only when a month is filled, so the first filled
                                // month always uses exponent 0.
                                meiyue++;
                            }
                        }
                    }
                    else{
                        // In the current year, only months up to and including this month are
                        // filled. Later months keep 0.
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            // For example, an item bought in April with the clock in June fills
                            // the April, May and June slots with exponents 0, 1 and 2. The other
                            // slots stay 0.
                            if (i2 + 1 == buymonth)
                            {
                                zhejiu[i2] = -buyquality * System.Math.Pow(1 + l, meiyue) * l;
                                buymonth++;
                                meiyue++;
                            }
                        }
                    }
                }

                // Bought in an earlier year: every month of luruyear is already past the purchase,
                // so no month is skipped, and the exponent starts at the offset below.
                if(buyyear!=luruyear){
                    // Months already elapsed between the purchase month and January of luruyear,
                    // used as the compounding exponent. For example, bought March 2020 with
                    // luruyear 2022 gives 2*12 - 3 + 1 = 22.
                    meiyue = totleyear * 12 - buymonth1+1;
                    // For the current year only January to the present month get figures. For
                    // example, in May slots 0 to 4 are filled with exponents meiyue to meiyue+4.
                    if (luruyear == System.DateTime.Now.Year)
                    {
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            // Each month's exponent is one more than the previous month's. For
                            // example, buyquality 900, l 0.01 and exponent 22 give about -11.20.
                            zhejiu[i2] = -buyquality * System.Math.Pow(1 + l, meiyue) * l;
                            meiyue++;
                        }
                    }
                    else if (luruyear < System.DateTime.Now.Year)
                    {
                        // A past year gets all twelve months, with the exponent rising by one each
                        // month. For example, a March 2020 purchase with 2022 uses 22 for January
                        // and 33 for December.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = -buyquality * System.Math.Pow(1 + l, meiyue) * l;
                            meiyue++;
                        }
                    }
                    else {
                        // A target year after the current one leaves every month at 0, even though
                        // the item was bought earlier.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = 0;
                        }
                    }
                }

                string sqlzhe="";
                // One row per code. An existing row is overwritten with this year's figures, and
                // totleyear records which year they belong to.
                if (local_class.p_dataIsNull("select * from t_shengchanchengben_shebeizhefei where code='" + code + "'") == 0)
                {
                    // The doubles are written through their default string form, so the stored
                    // text follows the current culture's number format.
                    sqlzhe = "insert into t_shengchanchengben_shebeizhefei(code,itemname,jan,feb,mar,apr,may,jun,jul,aug,sep,oct,nov,dece,totleyear)values('" + code + "','" + itemname + "','" + zhejiu[0] + "','" + zhejiu[1] + "','" + zhejiu[2] + "','" + zhejiu[3] + "','" + zhejiu[4] + "','" + zhejiu[5] + "','" + zhejiu[6] + "','" + zhejiu[7] + "','" + zhejiu[8] + "','" + zhejiu[9] + "','" + zhejiu[10] + "','" + zhejiu[11] + "','" + luruyear + "')";
                }
                else
                {
                    // The update also rewrites itemname, so a renamed item shows its new name in
                    // the stored row.
                    sqlzhe = "update t_shengchanchengben_shebeizhefei set itemname='" + itemname + "',jan='" + zhejiu[0] + "',feb='" + zhejiu[1] + "',mar='" + zhejiu[2] + "',apr='" + zhejiu[3] + "',may='" + zhejiu[4] + "',jun='" + zhejiu[5] + "',jul='" + zhejiu[6] + "',aug='" + zhejiu[7] + "',sep='" + zhejiu[8] + "',oct='" + zhejiu[9] + "',nov='" + zhejiu[10] + "',dece='" + zhejiu[11] + "',totleyear='" + luruyear + "' where code='" + code + "'";
                }
                // Each item's statement runs before the next item is read. If a later item throws,
                // the rows already written for earlier items stay as written.
                local_class.p_exen(sqlzhe);
                for (int i2 = 0; i2 < 12; i2++)
                {
                    zhejiu[i2] = 0;
                }

            }
        }
        /// <summary>
        /// Monthly book value of each equipment item for the year, compounded by the monthly rate
        /// from the purchase month. It uses the same month and exponent rules as monthzhe but
        /// stores the value itself, not the depreciation.
        /// </summary>
        void shebei(int luyear)
        {
            // shebei writes its values to t_zongzhang_shebeijine. The DataSet made here is
            // replaced on the next line.
            DataSet ds = new DataSet();
           // The year filter matches the one in monthzhe, so totleyear below is never negative.
           ds = local_class.p_dataset("select * from t_shebei where datepart(yy,buydate)<='" + luyear + "'", "t_shebei");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string code = ds.Tables[0].Rows[i]["code"].ToString().Replace("'", "''");
                string itemname = ds.Tables[0].Rows[i]["itemname"].ToString().Replace("'", "''");
                DateTime buydate = System.Convert.ToDateTime(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "buydate"));
                double l = 0;
                string zhelv = local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "zhelv");
                double c = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "buymoney"));//买入价
                double nummbers = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "nummber"));
                double nownummbers = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_shebei where code='" + code + "'", "t_shebei", "nownummber"));
                // Value scaled to the units still held. For example, buymoney 1200 with 3 of 4
                // units left gives 900.
                c = nownummbers * c / nummbers;
                double[] zhejiu = new double[12];
                for (int i2 = 0; i2 < 12; i2++)
                {
                    zhejiu[i2] = 0;
                }
                // Unlike monthzhe, an empty rate leaves l at 0, so every filled month equals c.
                if (zhelv != "")
                {
                    l = System.Convert.ToDouble(zhelv) / 1200;
                }
                int buyyear = buydate.Year;//购买年份
                int buymonth = buydate.Month;//购买月份
                int buymonth1 = buydate.Month;//购买月份
                int meiyue = 0;
                int totleyear = luyear - buyyear;
                if (buyyear == luyear)
                {
                    // Same-year purchase outside the current year: values run from the purchase
                    // month to December. For example, a purchase in October fills three slots with
                    // exponents 0 to 2.
                    if (buyyear != DateTime.Now.Year)
                    {
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            if (i2 + 1 == buymonth)
                            {
                                // For example, c 900 and l 0.01 give 900, 909, 918.09 over the
                                // first three months.
                                zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue); 
                                buymonth++;
                                meiyue++;
                            }
                        }
                    }
                    else
                    {
                        // In the current year the scan stops at this month. A purchase dated in a
                        // month not yet reached therefore fills nothing.
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            if (i2 + 1 == buymonth)
                            {
                                zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue); 
                                buymonth++;
                                meiyue++;
                            }
                        }
                    }
                }

                if (buyyear != luyear)
                {
                    // Same offset as in monthzhe. For example, bought March 2020 with year 2022
                    // starts January at exponent 22.
                    meiyue = totleyear * 12 - buymonth1 + 1;
                    // Current year: January through the present month, with the exponent
                    // continuing from the offset.
                    if (luyear == System.DateTime.Now.Year)
                    {
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            // For example, c 900, l 0.01 and exponent 22 give about 1120.25.
                            zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue); 
                            meiyue++;
                        }
                    }
                    else if (luyear < System.DateTime.Now.Year)
                    {
                        // A past year gets all twelve compounded values.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue); 
                            meiyue++;
                        }
                    }
                    else
                    {
                        // A target year after the current one stores twelve zeros.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = 0;
                        }
                    }
                }

                string sqlshebei = "";
                // One ledger row per code. It is inserted the first time and replaced on later
                // runs whatever its earlier year.
                if (local_class.p_dataIsNull("select * from t_zongzhang_shebeijine where code='" + code + "'") == 0)
                {
                    sqlshebei = "insert into t_zongzhang_shebeijine(code,itemname,jan,feb,mar,apr,may,jun,jul,aug,sep,oct,nov,dece,totleyear)values('" + code + "','" + itemname + "','" + zhejiu[0] + "','" + zhejiu[1] + "','" + zhejiu[2] + "','" + zhejiu[3] + "','" + zhejiu[4] + "','" + zhejiu[5] + "','" + zhejiu[6] + "','" + zhejiu[7] + "','" + zhejiu[8] + "','" + zhejiu[9] + "','" + zhejiu[10] + "','" + zhejiu[11] + "','" + luyear + "')";
                }
                else
                {
                    // The update refreshes itemname and totleyear along with the twelve months.
                    sqlshebei = "update t_zongzhang_shebeijine set itemname='" + itemname + "',jan='" + zhejiu[0] + "',feb='" + zhejiu[1] + "',mar='" + zhejiu[2] + "',apr='" + zhejiu[3] + "',may='" + zhejiu[4] + "',jun='" + zhejiu[5] + "',jul='" + zhejiu[6] + "',aug='" + zhejiu[7] + "',sep='" + zhejiu[8] + "',oct='" + zhejiu[9] + "',nov='" + zhejiu[10] + "',dece='" + zhejiu[11] + "',totleyear='" + luyear + "' where code='" + code + "'";
                }
                // The statement runs for each item in turn, so a failure on a later item leaves
                // earlier rows already replaced.
                local_class.p_exen(sqlshebei);
                for (int i2 = 0; i2 < 12; i2++)
                {
                    zhejiu[i2] = 0;
                }
            }
        }
        /// <summary>
        /// Same calculation as shebei, for fixed assets, written to t_zongzhang_gudingzichan.
        /// </summary>
        void gudingzichan(int luyear)
        {
            // gudingzichan selects from t_gudingzichan with the same year filter and writes its
            // values to t_zongzhang_gudingzichan.
            DataSet ds = new DataSet();
            ds = local_class.p_dataset("select * from t_gudingzichan where datepart(yy,buydate)<='" + luyear + "'", "t_gudingzichan");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string code = ds.Tables[0].Rows[i]["code"].ToString().Replace("'", "''");
                string itemname = ds.Tables[0].Rows[i]["itemname"].ToString().Replace("'", "''");
                // Every field is read again by a query on t_gudingzichan for this code.
                DateTime buydate = System.Convert.ToDateTime(local_class.p_fieldvalue("select * from t_gudingzichan where code='" + code + "'", "t_shebei", "buydate"));
                double l = 0;
                string zhelv = local_class.p_fieldvalue("select * from t_gudingzichan where code='" + code + "'", "t_shebei", "zhelv");
                double c = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='" + code + "'", "t_shebei", "buymoney"));//买入价
                double nummbers = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='" + code + "'", "t_shebei", "nummber"));
                double nownummbers = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_gudingzichan where code='" + code + "'", "t_shebei", "nownummber"));
                // The value is scaled to the units still held. For example, buymoney 5000 with 2
                // of 5 units left gives 2000.
                c = nownummbers * c / nummbers;
                double[] zhejiu = new double[12];
                for (int i2 = 0; i2 < 12; i2++)
                {
                    zhejiu[i2] = 0;
                }
                // An empty rate leaves l at 0, so each filled month equals c.
                if (zhelv != "")
                {
                    l = System.Convert.ToDouble(zhelv) / 1200;
                }
                int buyyear = buydate.Year;//购买年份
                int buymonth = buydate.Month;//购买月份
                int buymonth1 = buydate.Month;//购买月份
                int meiyue = 0;
                int totleyear = luyear - buyyear;
                if (buyyear == luyear)
                {
                    // Same-year purchase outside the current year: from the purchase month to
                    // December, with the exponent starting at 0.
                    if (buyyear != DateTime.Now.Year)
                    {
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            if (i2 + 1 == buymonth)
                            {
                                zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue);
                                buymonth++;
                                meiyue++;
                            }
                        }
                    }
                    else
                    {
                        // Same-year purchase in the current year: filled only through this month.
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            if (i2 + 1 == buymonth)
                            {
                                zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue);
                                buymonth++;
                                meiyue++;
                            }
                        }
                    }
                }

                if (buyyear != luyear)
                {
                    // Exponent at January of luyear counted from the purchase month. For example,
                    // purchase in November of the previous year gives 12 - 11 + 1 = 2.
                    meiyue = totleyear * 12 - buymonth1 + 1;
                    // Current year: January through the present month.
                    if (luyear == System.DateTime.Now.Year)
                    {
                        for (int i2 = 0; i2 < System.DateTime.Now.Month; i2++)
                        {
                            zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue);
                            meiyue++;
                        }
                    }
                    else if (luyear < System.DateTime.Now.Year)
                    {
                        // Past year: all twelve months.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = c * System.Math.Pow(1 + l, meiyue);
                            meiyue++;
                        }
                    }
                    else
                    {
                        // Future year: twelve zeros.
                        for (int i2 = 0; i2 < 12; i2++)
                        {
                            zhejiu[i2] = 0;
                        }
                    }
                }

                string sqlshebei = "";
                // One row per code. It is inserted when none exists and otherwise overwritten with
                // this year's values.
                if (local_class.p_dataIsNull("select * from t_zongzhang_gudingzichan where code='" + code + "'") == 0)
                {
                    sqlshebei = "insert into t_zongzhang_gudingzichan(code,itemname,jan,feb,mar,apr,may,jun,jul,aug,sep,oct,nov,dece,totleyear)values('" + code + "','" + itemname + "','" + zhejiu[0] + "','" + zhejiu[1] + "','" + zhejiu[2] + "','" + zhejiu[3] + "','" + zhejiu[4] + "','" + zhejiu[5] + "','" + zhejiu[6] + "','" + zhejiu[7] + "','" + zhejiu[8] + "','" + zhejiu[9] + "','" + zhejiu[10] + "','" + zhejiu[11] + "','" + luyear + "')";
                }
                else
                {
                    sqlshebei = "update t_zongzhang_gudingzichan set itemname='" + itemname + "',jan='" + zhejiu[0] + "',feb='" + zhejiu[1] + "',mar='" + zhejiu[2] + "',apr='" + zhejiu[3] + "',may='" + zhejiu[4] + "',jun='" + zhejiu[5] + "',jul='" + zhejiu[6] + "',aug='" + zhejiu[7] + "',sep='" + zhejiu[8] + "',oct='" + zhejiu[9] + "',nov='" + zhejiu[10] + "',dece='" + zhejiu[11] + "',totleyear='" + luyear + "' where code='" + code + "'";
                }
                // Runs for each item in turn, as in the other two writers.
                local_class.p_exen(sqlshebei);
                for (int i2 = 0; i2 < 12; i2++)
                {
                    zhejiu[i2] = 0;
                }
            }
        }
		/// <summary>
		/// Recalculates every ledger for the year typed in cbbyearZG, then fills the summary labels
		/// and the ledger grid.
		/// </summary>
		private void button1ZG_Click(object sender, System.EventArgs e)
		{
            // The year text is parsed here. A blank or non-numeric entry throws before anything is
            // written.
            gudingzichan(System.Convert.ToInt32(cbbyearZG.Text));
            // shebei runs after gudingzichan with the same parsed year, and both finish before any
            // caiwu step starts.
            shebei(System.Convert.ToInt32(cbbyearZG.Text));

            // The caiwu steps take the raw year text, not the parsed number, and run one after
            // another in this order. The summary reads further down come only after all of them.
            caiwu.zongzhang_touzi(cbbyearZG.Text);//科目
            caiwu.zongzhang_xiaofeijine(cbbyearZG.Text);//科目
            caiwu.zongzhang_tizou(cbbyearZG.Text);//科目
            caiwu.zongzhang_yingyeshoulu(cbbyearZG.Text);//科目
            caiwu.zongzhang_tuikajine(cbbyearZG.Text);//科目
            // Depreciation is recomputed for the current calendar year, whatever year is selected.
            this.monthzhe(System.DateTime.Now.Year);
            this.guzizhe(System.DateTime.Now.Year);
            // The production-cost steps start only after the two depreciation runs for the current
            // year have finished.
            caiwu.shengchanchengben_shebeizhefei(cbbyearZG.Text);
            caiwu.shengchanchengben_guzizhefei(cbbyearZG.Text);
            caiwu.shengchanchengben_richangzhichu(cbbyearZG.Text);
            caiwu.shengchanchengben_haocaisunhao(cbbyearZG.Text);
            caiwu.shengchanchengben_gudingzichanweihu(cbbyearZG.Text);
            caiwu.shengchanchengben_shebeisunshi(cbbyearZG.Text);
            caiwu.shengchanchengben_yiwupeichang(cbbyearZG.Text);
            caiwu.shengchanchengben_gongzi(cbbyearZG.Text);
            caiwu.shengchanchengben_gongjusunshi(cbbyearZG.Text);
            caiwu.zongzhang_richangzhichu(cbbyearZG.Text);
            // The zongzhichu steps run after the production-cost steps, and zongzhang_zongzhichu
            // follows them all.
            caiwu.zongzhichu_richangzhichu(cbbyearZG.Text);
            caiwu.zongzhichu_yiwupeichang(cbbyearZG.Text);
            caiwu.zongzhichu_gongzi(cbbyearZG.Text);
            caiwu.zongzhichu_haocai(cbbyearZG.Text);
            caiwu.zongzhichu_gongju(cbbyearZG.Text);
            caiwu.zongzhichu_shebei(cbbyearZG.Text);
            caiwu.zongzhichu_shebei_weixiu(cbbyearZG.Text);
            caiwu.zongzhichu_gudingzichan(cbbyearZG.Text);
            caiwu.zongzhichu_gudingzichan_weihu(cbbyearZG.Text);
            caiwu.zongzhang_zongzhichu(cbbyearZG.Text);
            caiwu.zongzhang_haocaisunhao(cbbyearZG.Text);
            caiwu.zongzhang_chunlirun(cbbyearZG.Text);
            caiwu.zongzhang_haocaiyue(cbbyearZG.Text);
            caiwu.zongzhang_gongjusunshi(cbbyearZG.Text);
            caiwu.zongzhang_gongjupeichang(cbbyearZG.Text);
            caiwu.zongzhang_gongju(cbbyearZG.Text);
            caiwu.zongzhang_shebeipeichan(cbbyearZG.Text);
            caiwu.zongzhang_shebeimaichu(cbbyearZG.Text);
            caiwu.zongzhang_shebei(cbbyearZG.Text);
            caiwu.zongzhang_gudzimaichu(cbbyearZG.Text);
            caiwu.zongzhang_gudingzichan(cbbyearZG.Text);
            // zongzhang_zhanghumoney is the last step before the totals are read back.
            caiwu.zongzhang_zhanghumoney(cbbyearZG.Text);

            // Only the last row read sets the two labels.
            SqlDataReader sqltongji = null;
            // zongzhang_tongji returns a reader for the year text. If it yields no rows, the two
            // labels keep their previous text.
            sqltongji = caiwu.zongzhang_tongji(cbbyearZG.Text);
            while (sqltongji.Read())
            {
                this.lbltouziZG.Text = sqltongji["touzi"].ToString();
                this.lbltizouZG.Text = sqltongji["tizou"].ToString();
            }
            // The reader is closed before the following queries run.
            sqltongji.Close();

            // The account balance shown is the December column of the 帐户金额 row.
            this.lblzhangyuZG.Text = local_class.p_fieldvalue("select dece from t_zongzhang where itemname='帐户金额'","t_zongzhang","dece");

            // Stock value is the sum of the four balance rows in the column for the current month.
            // Exactly one of these twelve branches runs.
            if (System.DateTime.Now.Month == 1)
            {
                // January sums jan. Each later branch differs only in the column name and its
                // alias, so in March only the third branch matches and the label shows the sum of
                // mar over the four rows.
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(jan) as jan from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'","t_zongzhang","jan");
            }
            if (System.DateTime.Now.Month == 2)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(feb) as feb from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "feb");
            }
            if (System.DateTime.Now.Month == 3)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(mar) as mar from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "mar");
            }
            if (System.DateTime.Now.Month == 4)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(apr) as apr from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "apr");
            }
            if (System.DateTime.Now.Month == 5)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(may) as may from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "may");
            }
            if (System.DateTime.Now.Month == 6)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(jun) as jun from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "jun");
            }
            if (System.DateTime.Now.Month == 7)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(jul) as jul from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "jul");
            }
            if (System.DateTime.Now.Month == 8)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(aug) as aug from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "aug");
            }
            if (System.DateTime.Now.Month == 9)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(sep) as sep from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "sep");
            }
            if (System.DateTime.Now.Month == 10)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(oct) as oct from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "oct");
            }
            if (System.DateTime.Now.Month == 11)
            {
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(nov) as nov from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "nov");
            }
            if (System.DateTime.Now.Month == 12)
            {
                // The December column is named dece, not dec.
                this.lblxianziZG.Text = local_class.p_fieldvalue("select sum(dece) as dece from t_zongzhang where itemname='耗材余额' or itemname='工具余额' or itemname='设备余额' or itemname='固资余额'", "t_zongzhang", "dece");
            }
            // The grid shows the whole ledger in orderid order, not filtered by year.
            dszongzhang = local_class.p_dataset("select * from t_zongzhang order by orderid","t_zongzhang");
            // The grid is bound to the table's DefaultView, so the rows appear in the orderid
            // order of the query.
            this.dataGrid1ZG.DataSource = dszongzhang.Tables[0].DefaultView;
		}

        /// <summary>
        /// abc has an empty body, so calling it has no effect.
        /// </summary>
        private void abc(object sender, EventArgs e)
        {

        }

      
	}
}
