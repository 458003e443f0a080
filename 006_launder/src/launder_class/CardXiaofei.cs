/*
 * Works out the amount charged for one visit paid by member card. Each method starts from a base
 * amount and adds item prices, multiplying a price by its rate × 0.01 when that item's flag is
 * set, so rates are percentages. The youhuika pair first reads the card's jiezhiriqi from
 * t_huiyuan_faka through local_class.p_fieldvalue and applies rates only while that date is later
 * than today. The chuzhika pair applies rates with no date check. The methods are static and share
 * no state.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace launder.launder_class
{
   public class CardXiaofei
    {
        public CardXiaofei() { }
        /// <summary>
        /// 优惠卡消费
        /// </summary>
        /// <returns>返回卡消费总金额</returns>
        public static double youhuika(string kahao, string kaming, string kaneyue, double changguixi_price, double ganxi_price, double shuixi_price,
            double dantang_price, double ranse_price, double zhibu_price, double qingxi_price, double gaobaoyang_price, double shangguang_price, double guochanjiang_price, double jinkoujiang_price,
            double undazhe_jine, bool xiyi, bool changguixi, bool shuixi, bool dantang, bool ganxi, bool ranse, bool zhibu,
            bool piyi, bool qingxi, bool shangguang, bool baoyang, bool jinkoujiang, bool guochanjiang,
            double dazhelv, double xiyi_zhelv, double ranse_zhelv, double zhibu_zhelv, double piyi_zhelv)
        {
            local_class cs = new local_class();
            // undazhe_jine is never multiplied by any rate; every item price below is added on top
            // of it.
            double tmp = undazhe_jine;
            // Single quotes in the card number are doubled so the value stays inside the quoted
            // literal of the query.
            string huiyuan_sql = "select * from t_huiyuan_faka where kahao='" + (kahao ?? "").Replace("'", "''") + "'";
            // If the lookup yields null, Convert.ToDateTime returns DateTime.MinValue, which lands
            // in the full-price branch; text that is not a date throws, and nothing here catches
            // it.
            DateTime F = Convert.ToDateTime(cs.p_fieldvalue(huiyuan_sql, "t_huiyuan_faka", "jiezhiriqi"));
            // The comparison is strict and against today at midnight, so a jiezhiriqi of today at
            // 00:00 already means full prices.
            if (F > System.DateTime.Now.Date)
            {
                // Example: changguixi_price 30 with xiyi_zhelv 80 adds 30 × 80 × 0.01 = 24; with
                // the flag off the full 30 is added.
                if (changguixi) { tmp += changguixi_price * xiyi_zhelv * 0.01; } else { tmp += changguixi_price; }
                if (ganxi) { tmp += ganxi_price * xiyi_zhelv * 0.01; } else { tmp += ganxi_price; }
                if (shuixi) { tmp += shuixi_price * xiyi_zhelv * 0.01; } else { tmp += shuixi_price; }
                // changguixi, ganxi, shuixi and dantang all share xiyi_zhelv.
                if (dantang) { tmp += dantang_price * xiyi_zhelv * 0.01; }
                else { tmp += dantang_price; }
                // qingxi, shangguang, baoyang, jinkoujiang and guochanjiang share piyi_zhelv;
                // baoyang takes its price from gaobaoyang_price.
                if (qingxi) { tmp += qingxi_price * piyi_zhelv * 0.01; } else { tmp += qingxi_price; }
                if (shangguang) { tmp += shangguang_price * piyi_zhelv * 0.01; } else { tmp += shangguang_price; }
                if (baoyang) { tmp += gaobaoyang_price * piyi_zhelv * 0.01; } else { tmp += gaobaoyang_price; }
                if (jinkoujiang) { tmp += jinkoujiang_price * piyi_zhelv * 0.01; } else { tmp += jinkoujiang_price; }
                if (guochanjiang) { tmp += guochanjiang_price * piyi_zhelv * 0.01; } else { tmp += guochanjiang_price; }
                // zhibu and ranse each use their own rate.
                if (zhibu) { tmp += zhibu_price * zhibu_zhelv * 0.01; } else { tmp += zhibu_price; }
                if (ranse) { tmp += ranse_price * ranse_zhelv * 0.01; }
                else { tmp += ranse_price; }
               
            }
            else
            {
                // Once the card is past its jiezhiriqi, every price is added at full value
                // whatever the flags say.
                tmp += changguixi_price;
                tmp += ganxi_price;
                tmp += shuixi_price;
                tmp += dantang_price;
                tmp += qingxi_price;
                tmp += shangguang_price;
                tmp += gaobaoyang_price;
                tmp += jinkoujiang_price;
                tmp += guochanjiang_price;
                tmp += zhibu_price;
                tmp += ranse_price;
            }

          
            // Example: undazhe_jine 10, ganxi_price 40 flagged with xiyi_zhelv 90, zhibu_price 20
            // unflagged, all other prices 0, card still valid: 10 + 36 + 20 = 66.
            return tmp;
        }


        /// <summary>
        /// Prices a single item for a youhuika card with the same jiezhiriqi lookup as youhuika.
        /// The result is server_jiage × dazhelv × 0.01 when server is set and the card is still
        /// valid; otherwise it is server_jiage unchanged.
        /// </summary>
        public static double youhuika_type(string kahao,bool server, double dazhelv,double server_jiage)
        {
            double a = 0;
            local_class cs = new local_class();
            string huiyuan_sql = "select * from t_huiyuan_faka where kahao='" + (kahao ?? "").Replace("'", "''") + "'";
            DateTime F = Convert.ToDateTime(cs.p_fieldvalue(huiyuan_sql, "t_huiyuan_faka", "jiezhiriqi"));
            if (F > System.DateTime.Now.Date)
            {
                if (server)
                {
                    // Example: server_jiage 50 with dazhelv 85 gives 42.5.
                    a += server_jiage * dazhelv * 0.01;
                }
                else
                {
                    a += server_jiage;
                }
            }
            else
            {
                a += server_jiage;

            }
            return a;

        }
        /// <summary>
        /// 储值卡消费
        /// </summary>
        public static double chuzhika(string kahao, string kaming, string kaneyue, double changguixi_price, double ganxi_price, double shuixi_price, double dantang_price,
            double ranse_price, double zhibu_price, double qingxi_price, double gaobaoyang_price, double shangguang_price, double guochanjiang_price, double jinkoujiang_price,
            double undazhe_jine,bool xiyi, bool changguixi, bool shuixi, bool dantang, bool ganxi, bool ranse, bool zhibu,
            bool piyi, bool qingxi, bool shangguang, bool baoyang, bool jinkoujiang, bool guochanjiang,
            double dazhelv, double xiyi_zhelv, double ranse_zhelv, double zhibu_zhelv, double piyi_zhelv)
        {
            local_class cs = new local_class();
            try
            {

                // Parsing kaneyue works as a check: a null or non-numeric balance throws before
                // any item is priced, and the catch then returns -1.
                double s_nowmoney = double.Parse(kaneyue);
                // No jiezhiriqi lookup is made here, so the rates apply regardless of date; items
                // use the same rate groups as youhuika.
                double consum=undazhe_jine;
                if (changguixi) { consum += changguixi_price * xiyi_zhelv * 0.01; } else { consum += changguixi_price; }
                if (ganxi) { consum += ganxi_price * xiyi_zhelv * 0.01; } else { consum += ganxi_price; }
                if (shuixi) { consum += shuixi_price * xiyi_zhelv * 0.01; } else { consum += shuixi_price; }
                if (dantang) { consum += dantang_price * xiyi_zhelv * 0.01; } else { consum += dantang_price; }
                if (qingxi) { consum += qingxi_price * piyi_zhelv * 0.01; } else { consum += qingxi_price; }
                if (shangguang) { consum += shangguang_price * piyi_zhelv * 0.01; } else { consum += shangguang_price; }
                
                if (baoyang) { consum += gaobaoyang_price * piyi_zhelv * 0.01; } else { consum += gaobaoyang_price; }
                if (jinkoujiang) { consum += jinkoujiang_price * piyi_zhelv * 0.01; } else { consum += jinkoujiang_price; }
                if (guochanjiang) { consum += guochanjiang_price * piyi_zhelv * 0.01; } else { consum += guochanjiang_price; }
                if (zhibu) { consum += zhibu_price * zhibu_zhelv * 0.01; } else { consum += zhibu_price; }
                if (ranse) { consum += ranse_price * ranse_zhelv * 0.01; } else { consum += ranse_price; }

                return consum;
            }
            catch (Exception ce)
            {


                // The caller receives -1 as the error signal, but only after the user closes the
                // message box.
                MessageBox.Show("会员卡有错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
 

        }

        /// <summary>
        /// Same per-item pricing as youhuika_type, with the rate applied whenever server is set and
        /// no date check.
        /// </summary>
        public static double chuzhika_type(string kahao, bool server, double dazhelv, double server_jiage)
        {
            double a = 0;           
            if (server)
            {
                a += server_jiage * dazhelv * 0.01;
            }
            else
            {
                a += server_jiage;
            }
            return a;       

        }

    }
}
