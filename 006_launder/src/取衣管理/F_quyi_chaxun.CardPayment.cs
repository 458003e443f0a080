/*
 * Charges a laundry ticket's garments to a swiped member card and saves the payment. After a modal
 * swipe dialog, the handler reloads the garments to charge into dataSet1. It then reads the store
 * promotion settings and the card type's rates, and prices each garment by one of four discount
 * modes held in dazhe_fanwei. Each garment gets an update in t_shouyi_kaidan and t_quzou_yiwu, and
 * the ticket gets one t_xiaofei_jilu update, all in one transaction on the shared
 * local_class.p_con, which the handler opens and closes itself. Discount cards update their card
 * totals after the commit and other cards inside it; only the latter add billing periods, balance
 * reminders and text messages. A WeChat push follows whenever the swipe was not abandoned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.取衣管理
{

    public partial class F_quyi_chaxun : Form
    {
        /// <summary>
        /// No payment is saved when IsBack() returns true, the ticket number is empty, the swipe is
        /// abandoned, the card number is empty, or the receivable or received amount is "0". The
        /// handler calls Open on local_class.p_con, so that connection must be closed when the
        /// button is clicked. SqlConnection.Open throws InvalidOperationException on a connection
        /// that is already open.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            // Checkout runs only when IsBack() is false; otherwise the handler does nothing.
            if (launder_class.local_class.IsBack() == false)
            {
                // A ticket number is required. Without one nothing is reset, no card dialog opens
                // and nothing is charged.
                if (piaodanhao == "" || piaodanhao == null) return;
                // Member id and the card money splits are zeroed before the swipe dialog opens.
                // Values from an earlier checkout can then never reach this ticket's updates.
                launder_class.local_class.huiyuan_id = 0;
                kayingxianjin = 0;
                kashixianjin = 0;
                // kaxianjin, kazengkuan and kafujiaxianjin are later added to the card's
                // kaneixiaofei, zengkuanxiaofei and xianjinxiaofei totals. If nothing sets them
                // after this reset, each total is written back unchanged: zengkuanxiaofei 40 plus
                // kazengkuan 0 stays 40.
                kaxianjin = 0;
                kazengkuan = 0;
                // Outside the discount-card branch the same three amounts are also written onto
                // every garment row and onto the ticket record. A kaxianjin of 12 therefore
                // appears as 12 on each garment row; it is not divided among the garments.
                kafujiaxianjin = 0;
                // The swipe dialog is modal, so its card number and the static tuichu flag are
                // read only after it closes.
                F_huiyuanshuaka huiyuan = new F_huiyuanshuaka(this);
                // The DialogResult returned by ShowDialog is not kept. What follows depends only
                // on the static tuichu flag and on the text left in the dialog's txtcard box.
                huiyuan.ShowDialog();
                // "退出" is the value tuichu holds when the swipe was abandoned. In that case no
                // pricing, saving or push runs.
                if (F_huiyuanshuaka.tuichu != "退出")
                {
                    // Single quotes in the card number are doubled, because this value is pasted
                    // into many SQL strings below.
                    string kahao_sql = huiyuan.txtcard.Text.Trim().Replace("'", "''");
                    // The "优惠卡" branch prices and saves the payment without card balance columns.
                    // The else branch also writes kaxianjin, kazengkuan, kafujiaxianjin, the
                    // billing period and the post-payment balances.
                    if (kalei.Text == "优惠卡")
                    {
                        // An empty received-amount box becomes "0". That value then fails the "!=
                        // 0" check below, so nothing is saved.
                        if (textBox20.Text.Trim() == "")
                        {
                            textBox20.Text = "0";
                        }
                        if (textBox20.Text.Trim() == " ")
                        {
                            textBox20.Text = "0";
                        }
                        // A receivable of "0" skips the whole checkout. This is a string
                        // comparison, so "0.0" or "00" still pass.
                        if (textBox3.Text.Trim().ToString() != "0")
                        {
                            // zl is written unchanged on every garment row of this checkout. This
                            // handler does not derive it from textBox20 or textBox3.
                            Double zl = 0;
                            // The change amount comes from the static F_youhuika_fukuan.zhaoling1,
                            // which is set elsewhere. Here it is only read and written to
                            // t_shouyi_kaidan.zhaoling.
                            zl = F_youhuika_fukuan.zhaoling1;
                            // All three must hold: a non-zero received amount, a swiped card
                            // number, and a swipe that was not abandoned.
                            if (textBox20.Text.Trim().ToString() != "0" && huiyuan.txtcard.Text != "" && F_huiyuanshuaka.tuichu != "退出")
                            {
                                // Row 0 of dataSet1 must exist here, since its ticket number and
                                // barcode are read before dataSet1 is replaced.
                                string s = "select * from t_shouyi_kaidan where piaodanhao='" + dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString() + "'";
                                // In single-item mode only the first row's garment (by barcode) is
                                // reloaded and charged. Otherwise every garment on the ticket is
                                // reloaded.
                                if (Is_danjian_jiezhang) //按单件结帐
                                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());// 单件结帐
                                else
                                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());//所有结帐

                                // Store promotion rates are percentages: 100 leaves a price
                                // unchanged, 80 charges 80%. They stay at 100 when t_xitong_dazhe
                                // is empty.
                                double xiyi_dazhelv = 100;
                                // ranse_dazhelv reduces the dyeing price and zhibu_dazhelv the
                                // zhibu price, each as one amount. By contrast, piyi_dazhelv is
                                // shared by five items and xiyi_dazhelv by four.
                                double ranse_dazhelv = 100;
                                double zhibu_dazhelv = 100;
                                double piyi_dazhelv = 100;
                                // Each per-item switch starts at 1, meaning the item is
                                // discounted. With no promotion row, the rate of 100 makes the
                                // discount a no-op anyway.
                                int xiyi = 1;
                                // ganxi, changguixi, shuixi and dantang switch single wash items.
                                // The store paths consult them only when the group switch xiyi is
                                // 1. With xiyi 0, the four wash prices are not reduced by any
                                // store rate in modes 3 and 1.
                                int ganxi = 1;
                                int changguixi = 1;
                                int shuixi = 1;
                                // ranse and zhibu have no item switches beneath them. Each one
                                // alone decides whether its single price is reduced by the store
                                // rate.
                                int ranse = 1;
                                int dantang = 1;
                                // piyi gates the group of qingxi, shangguang, baoyang, jinkoujiang
                                // and guochanjiang. The baoyang switch governs the gaobaoyang
                                // price column, not a column of its own name.
                                int piyi = 1;
                                int zhibu = 1;
                                int qingxi = 1;
                                int shangguang = 1;
                                int baoyang = 1;
                                int jinkoujiang = 1;
                                int guochanjiang = 1;
                                // xitongzhekou receives the count of promotion rows whose
                                // start/end dates include today, as a string. "0" means no
                                // promotion is active today.
                                string xitongzhekou = "0";
                                // deadline 1 means the promotion only applies inside its date
                                // window. Then xitongzhekou "0" turns the store rate off; with
                                // deadline 0 the rate always applies.
                                int deadline = 0;//截止时间（0.不截止 1.是）
                                // dazhe_fanwei selects the pricing mode per garment: 3, 2, 1, or
                                // 0. Any other value charges the plain unit price.
                                int dazhe_fanwei = 0;
                                // With no row at all in t_xitong_dazhe the defaults stand: every
                                // switch 1, every store rate 100, deadline 0 and mode 0. For
                                // garments flagged for discount, mode 0 then compares each card
                                // rate with 100. A card rate such as 90 therefore sends every
                                // group to the card routine.
                                if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                                {
                                    
                                    // The date window compares dates rendered by DateTime.ToString
                                    // in the current culture, so the SQL Server date format must
                                    // accept that text.
                                    xitongzhekou = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + System.DateTime.Now.Date +
                                        "' and enddate>='" + System.DateTime.Now.Date + "'").ToString(); //系统折扣标志位，0为不打折，1为打折
                                    SqlDataReader read = null;
                                    // GetXTZKInform supplies the promotion settings as a reader
                                    // whose columns are read by name below. A column missing from
                                    // its result makes the name indexer throw
                                    // IndexOutOfRangeException before any write happens.
                                    read = launder_class.Member.GetXTZKInform();
                                    // If GetXTZKInform returns several rows, each overwrites the
                                    // previous one, so only the last row's settings take effect.
                                    while (read.Read())
                                    {
                                        // int.Parse and Convert.ToInt32 throw on empty or
                                        // non-numeric columns. This happens before the transaction
                                        // opens, so nothing has been written yet when it fails.
                                        dazhe_fanwei = int.Parse(read["dazhe_fanwei"].ToString());
                                        // Convert.ToInt32 on a string parses digits, so these
                                        // switch columns must hold integer text such as 0 or 1.
                                        // Text like "True" throws FormatException; it does not
                                        // count as 1.
                                        xiyi = System.Convert.ToInt32(read["xiyi"].ToString());
                                        piyi = System.Convert.ToInt32(read["piyi"].ToString());
                                        zhibu = System.Convert.ToInt32(read["zhibu"].ToString());
                                        ranse = System.Convert.ToInt32(read["ranse"].ToString());
                                        changguixi = System.Convert.ToInt32(read["changguixi"].ToString());
                                        dantang = System.Convert.ToInt32(read["dantang"].ToString());
                                        shuixi = System.Convert.ToInt32(read["shuixi"].ToString());
                                        ganxi = System.Convert.ToInt32(read["ganxi"].ToString());
                                        qingxi = System.Convert.ToInt32(read["qingxi"].ToString());
                                        shangguang = System.Convert.ToInt32(read["shangguang"].ToString());
                                        baoyang = System.Convert.ToInt32(read["baoyang"].ToString());
                                        jinkoujiang = System.Convert.ToInt32(read["jinkoujiang"].ToString());
                                        guochanjiang = System.Convert.ToInt32(read["guochanjiang"].ToString());
                                        // A rate of 85.5 becomes a multiplier of 0.855 wherever it
                                        // is used, because every discounted price is computed as
                                        // price * rate * 0.01. Example: 40 at 85.5 gives 34.2.
                                        xiyi_dazhelv = double.Parse(read["xiyi_dazhelv"].ToString());
                                        ranse_dazhelv = double.Parse(read["ranse_dazhelv"].ToString());
                                        zhibu_dazhelv = double.Parse(read["zhibu_dazhelv"].ToString());
                                        piyi_dazhelv = double.Parse(read["piyi_dazhelv"].ToString());
                                        // Only the value 1 is treated as a deadline. Any other
                                        // number behaves like 0, so the promotion rates apply
                                        // regardless of the date window.
                                        deadline = int.Parse(read["deadline"].ToString());

                                    }
                                    // The reader is closed before the transaction opens on
                                    // local_class.p_con.
                                    read.Close();
                                }
                                // Card rates are percentages on the same scale as the store rates.
                                // 100 means the card gives no reduction.
                                double ka_dazelv = 100;
                                // In mode 0 each card group rate is compared with the matching
                                // store rate, and the card routine wins only when its number is
                                // lower. xiyi_zhelv 85 against xiyi_dazhelv 90 prices the wash
                                // group through the card; 90 against 85 keeps the store rate.
                                double xiyi_zhelv = 100;
                                double ranse_zhelv = 100;
                                double zhibu_zhelv = 100;
                                // piyi_zhelv is the single card rate passed for all five
                                // piyi-group items in mode 0, just as piyi_dazhelv is on the store
                                // side.
                                double piyi_zhelv = 100;
                                // ka_type is fixed to "优惠卡" in this branch. Every test of ka_type
                                // below therefore takes the discount-card path here.
                                string ka_type = "优惠卡";
                                // The card's type name comes from v_huiyuan_faka by card number.
                                // It keys the t_kazhong_leixing lookup that follows.
                                string ka_leixing = local_class.p_fieldvalue("select * from v_huiyuan_faka where kahao='" + kahao_sql + "'", "v_huiyuan_faka", "ka_name").ToString();
                                // The a_ flags say whether the card type discounts each item. They
                                // default to true when the card type has no row in
                                // t_kazhong_leixing.
                                bool a_xiyi = true;
                                // These card flags go only to the CardXiaofei routines. The
                                // store-rate paths use the integer switches read from
                                // t_xitong_dazhe instead, so the two sets of per-item choices are
                                // independent of each other.
                                bool a_changguixi = true;
                                bool a_dantang = true;
                                bool a_shuixi = true;
                                bool a_zhibu = true;
                                bool a_piyi = true;
                                bool a_ranse = true;
                                bool a_ganxi = true;
                                bool a_qingxi = true;
                                bool a_shangguang = true;
                                bool a_baoyang = true;
                                bool a_jinkoujiang = true;
                                bool a_guochanjiang = true;
                                // Card rates and flags are loaded only if this type name exists in
                                // t_kazhong_leixing. Otherwise rates stay 100 and flags true.
                                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + ka_leixing.Replace("'", "''") + "'") != 0)
                                {
                                    SqlDataReader readka = null;

                                    // GetCardInform is keyed by the type name, not the card
                                    // number. Every card of the same type therefore gets the same
                                    // rates and flags.
                                    readka = launder_class.Member.GetCardInform(ka_leixing);
                                    // With several rows for a type, the last row's values are
                                    // kept. zeng_limit is a form field, so it keeps the last value
                                    // read.
                                    while (readka.Read())
                                    {
                                        // ka_dazelv reaches only the whole-garment routines
                                        // youhuika and chuzhika used in modes 2 and 1. The
                                        // per-item routines of mode 0 receive a group rate
                                        // instead.
                                        ka_dazelv = double.Parse(readka["ka_dazelv"].ToString());
                                        // Convert.ToBoolean accepts only "True"/"False" text here.
                                        // A bit column read through ToString gives exactly those.
                                        a_xiyi = System.Convert.ToBoolean(readka["xiyi"].ToString());
                                        a_zhibu = System.Convert.ToBoolean(readka["zhibu"].ToString());
                                        a_piyi = System.Convert.ToBoolean(readka["piyi"].ToString());
                                        a_ranse = System.Convert.ToBoolean(readka["ranse"].ToString());
                                        a_changguixi = System.Convert.ToBoolean(readka["changguixi"].ToString());
                                        a_shuixi = System.Convert.ToBoolean(readka["shuixi"].ToString());
                                        a_dantang = System.Convert.ToBoolean(readka["dantang"].ToString());
                                        a_ganxi = System.Convert.ToBoolean(readka["ganxi"].ToString());
                                        a_qingxi = System.Convert.ToBoolean(readka["qingxi"].ToString());
                                        a_shangguang = System.Convert.ToBoolean(readka["shangguang"].ToString());
                                        a_baoyang = System.Convert.ToBoolean(readka["baoyang"].ToString());
                                        a_jinkoujiang = System.Convert.ToBoolean(readka["jinkoujiang"].ToString());
                                        a_guochanjiang = System.Convert.ToBoolean(readka["guochanjiang"].ToString());
                                        // The four card group rates feed the mode 0 comparisons
                                        // and the per-item card routines. Modes 2 and 1 pass all
                                        // four, with ka_dazelv, to the whole-garment routine in
                                        // one call.
                                        xiyi_zhelv = double.Parse(readka["xiyi_zhelv"].ToString());
                                        ranse_zhelv = double.Parse(readka["ranse_zhelv"].ToString());
                                        zhibu_zhelv = double.Parse(readka["zhibu_zhelv"].ToString());
                                        piyi_zhelv = double.Parse(readka["piyi_zhelv"].ToString());
                                        zeng_limit = readka["zeng_limit"].ToString();


                                    }
                                    // The card-type reader is closed before BeginTransaction, so
                                    // none of the readers opened by these lookups is still open
                                    // when the transaction starts.
                                    readka.Close();
                                }
                                //开启事务
                                local_class.p_con.Open();
                                // BeginTransaction needs the connection opened on the line above.
                                // Until Commit or Rollback, any command run on p_con must carry
                                // this transaction; ADO.NET rejects a command on that connection
                                // without it. That is why each command below sets its Transaction
                                // property.
                                SqlTransaction trans = local_class.p_con.BeginTransaction();
                                // com updates t_shouyi_kaidan per garment, com1 updates
                                // t_quzou_yiwu per garment, and com2 updates t_xiaofei_jilu once
                                // per ticket. All three share the transaction.
                                SqlCommand com = new SqlCommand();
                                com.Transaction = trans;
                                com.Connection = local_class.p_con;
                                SqlCommand com1 = new SqlCommand();
                                com1.Transaction = trans;
                                com1.Connection = local_class.p_con;
                                SqlCommand com2 = new SqlCommand();
                                com2.Transaction = trans;
                                com2.Connection = local_class.p_con;
                                // Any exception from here to the voice prompt rolls back the
                                // transaction, unless it is already committed, and shows a generic
                                // error.
                                try
                                {
                                    double youhui_money = 0;
                                    // Each garment row is priced independently. zhehoujia becomes that
                                    // garment's discounted unit price, saved as zhehou_danjia.
                                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                                    {
                                        // xiyi_price, piyi_price, zhibu_jiage and ranse_jiage are
                                        // read from the row but not used in any sum below.
                                        string xiyi_price = "0";
                                        string piyi_price = "0";
                                        string zhibu_jiage = "0";
                                        string ranse_jiage = "0";
                                        string dazhe = "0";
                                        string changguixi_price = "0";
                                        string ganxi_price = "0";
                                        string shuixi_price = "0";
                                        string dantang_price = "0";
                                        string qingxi_price = "0";
                                        string gaobaoyang_price = "0";
                                        string shangguang_price = "0";
                                        string guochanjiang_price = "0";
                                        string jinkoujiang_price = "0";
                                        string ranse_price = "0";
                                        string zhibu_price = "0";
                                        // danjia is the garment's full unit price. It is charged
                                        // unchanged when the row's dazhe flag is not "True" or the
                                        // mode is unknown.
                                        string danjia = "0";//材质价格
                                        string fujia = "0";
                                        // Every branch below assigns zhehoujia before the row
                                        // updates, so this initial "0" never reaches the database.
                                        string zhehoujia = "0";


                                        // Every price column is parsed with double.Parse further
                                        // on. A NULL or empty value throws and rolls back the
                                        // whole ticket.
                                        dazhe = dataSet1.Tables[0].Rows[i]["dazhe"].ToString();
                                        changguixi_price = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                                        ganxi_price = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                                        shuixi_price = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                                        dantang_price = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                                        qingxi_price = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                                        gaobaoyang_price = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                                        ranse_price = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                                        zhibu_price = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                                        jinkoujiang_price = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                                        guochanjiang_price = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                                        shangguang_price = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();
                                        xiyi_price = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                                        piyi_price = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                                        zhibu_jiage = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                                        ranse_jiage = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();
                                        // yiwu_danjia is the garment's full price. The eleven
                                        // service columns read above are its itemised parts, and
                                        // fujia below is what remains after subtracting them.
                                        danjia = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                                        // fujia is the part of the unit price that no itemised
                                        // service covers, so it is never discounted. Example:
                                        // danjia 50 with changguixi 20 and ranse 10, all others 0,
                                        // gives fujia = 50 - 20 - 10 = 20.
                                        fujia = Convert.ToString(double.Parse(danjia) - double.Parse(changguixi_price) - double.Parse(ganxi_price) - double.Parse(shuixi_price) - double.Parse(dantang_price) - 
                                            double.Parse(qingxi_price) - double.Parse(gaobaoyang_price) - double.Parse(ranse_price) - double.Parse(zhibu_price) - double.Parse(jinkoujiang_price) - 
                                            double.Parse(guochanjiang_price) - double.Parse(shangguang_price));

                                        // dazhe comes from a bit column rendered as text. Only
                                        // "True" enables discounting for this garment.
                                        if (dazhe == "True")//折扣标志位  折扣标志位为真时，系统有折扣
                                        {
                                            // Mode 3 applies store promotion rates only and
                                            // ignores the card. The result starts from fujia, so
                                            // uncovered price is kept.
                                            if (dazhe_fanwei == 3)
                                            {
                                                // ss1 starts at fujia and each service group is added
                                                // to it, discounted or not.
                                                double ss1 = double.Parse(fujia);
                                                // Worked example for mode 3 with deadline 0: fujia
                                                // 20, changguixi 20 with its switch 1, xiyi_dazhelv
                                                // 80 and the other wash prices 0. After this group,
                                                // ss1 = 20 + 16 = 36.
                                                if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                {
                                                    // With deadline 1 the date check decides: an
                                                    // xitongzhekou of "0" adds the wash prices
                                                    // untouched, and any other count applies the item
                                                    // rates.
                                                    if (deadline == 1)  //有截止时间，1为有
                                                    {
                                                        // Inside a date-limited promotion with no promotion
                                                        // active today, the wash group is added at full
                                                        // price.
                                                        if (xitongzhekou == "0") //系统是否打折的标志位,0为不打折
                                                        {
                                                            // xxx is the plain sum of the four wash prices. For
                                                            // 20, 10, 0 and 5 it adds 35 to ss1.
                                                            double xxx = 0;
                                                            xxx += double.Parse(changguixi_price);
                                                            xxx += double.Parse(ganxi_price);
                                                            xxx += double.Parse(shuixi_price);
                                                            xxx += double.Parse(dantang_price);
                                                            ss1 += xxx;
                                                        }
                                                        else//系统为打折
                                                        {
                                                            double xx1 = 0;
                                                            // Each wash item is discounted only when its own
                                                            // switch is 1; otherwise its full price is added.
                                                            // Example: changguixi 20 at xiyi_dazhelv 80 adds 20
                                                            // * 80 * 0.01 = 16.
                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                                xx1 += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                            else //不需要打折
                                                                xx1 += double.Parse(changguixi_price);
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                xx1 += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                xx1 += double.Parse(ganxi_price);
                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                xx1 += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                xx1 += double.Parse(shuixi_price);

                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                xx1 += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                           
                                                            else
                                                                xx1 += double.Parse(dantang_price);
                                                            // Adding the group subtotal to ss1 keeps fujia and
                                                            // the later groups in one running total for this
                                                            // garment.
                                                            ss1 += xx1;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without a deadline the wash rates always apply,
                                                        // whatever xitongzhekou says.
                                                        double xx1 = 0;
                                                        // Worked example: ganxi 30 with its switch 1 at
                                                        // xiyi_dazhelv 90 adds 27. shuixi 12 with its switch
                                                        // 0 adds 12.
                                                        if (changguixi == 1) // (1长裙类)需要打折
                                                            xx1 += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                        else //不需要打折
                                                            xx1 += double.Parse(changguixi_price);
                                                        if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            xx1 += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xx1 += double.Parse(ganxi_price);
                                                        if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            xx1 += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xx1 += double.Parse(shuixi_price);
                                                        if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            xx1 += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xx1 += double.Parse(dantang_price);
                                                        ss1 += xx1;
                                                    }

                                                }
                                                else//不是洗衣优惠
                                                {
                                                    // With the wash group switched off, all four wash
                                                    // items are added at full price.
                                                    double ss2 = 0;
                                                    ss2 += double.Parse(changguixi_price);
                                                    ss2 += double.Parse(ganxi_price);
                                                    ss2 += double.Parse(shuixi_price);
                                                    ss2 += double.Parse(dantang_price);
                                                    ss1 += ss2;
                                                }
                                                // Item zhibu has no sub-switch: it is discounted as
                                                // one price by zhibu_dazhelv.
                                                if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                {
                                                    // Worked example: zhibu_price 30 at zhibu_dazhelv 90
                                                    // adds 27 when the rate applies, and 30 when it does
                                                    // not.
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(zhibu_price);
                                                            ss1 += ff;
                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(zhibu_price) * zhibu_dazhelv *0.01;
                                                            ss1 += ff;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ff = 0;
                                                        ff += double.Parse(zhibu_price) * zhibu_dazhelv *0.01;
                                                        ss1 += ff;
                                                    }
                                                }
                                                else
                                                {
                                                    // With the zhibu switch at 0, the zhibu price is
                                                    // added at full value whatever the date window says.
                                                    double ff = 0;
                                                    ff += double.Parse(zhibu_price);
                                                    ss1 += ff;
                                                }
                                                // Dyeing is likewise discounted as one price by
                                                // ranse_dazhelv.
                                                if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                {
                                                    // Worked example: ranse_price 40 at ranse_dazhelv 75
                                                    // adds 30 inside an applicable promotion and 40
                                                    // otherwise.
                                                    if (deadline == 1)
                                                    {
                                                        // As with the wash group, no promotion row covering
                                                        // today means dyeing is added at full price when the
                                                        // deadline is set.
                                                        if (xitongzhekou == "0")
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(ranse_price);
                                                            ss1 += ff;

                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(ranse_price) * ranse_dazhelv *0.01;
                                                            ss1 += ff;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ff = 0;
                                                        ff += double.Parse(ranse_price) * ranse_dazhelv *0.01;
                                                        ss1 += ff;
                                                    }
                                                }

                                                else
                                                {
                                                    // A ranse switch of 0 leaves dyeing at full price in
                                                    // every date case.
                                                    double ff = 0;
                                                    ff += double.Parse(ranse_price);
                                                    ss1 += ff;
                                                }

                                                // The piyi group covers qingxi, gaobaoyang,
                                                // guochanjiang, jinkoujiang and shangguang. Each has
                                                // its own switch but all share piyi_dazhelv.
                                                if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                {
                                                    // Worked example: qingxi 10 with its switch 1 and
                                                    // shangguang 15 with its switch 0, at piyi_dazhelv
                                                    // 80, add 8 + 15 = 23.
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                        {
                                                            // Outside an active date-limited promotion, all five
                                                            // piyi-group prices are added at full value and the
                                                            // item switches are not consulted.
                                                            double ff = 0;
                                                            ff += double.Parse(qingxi_price);
                                                            ff += double.Parse(gaobaoyang_price);
                                                            ff += double.Parse(guochanjiang_price);
                                                            ff += double.Parse(jinkoujiang_price);
                                                            ff += double.Parse(shangguang_price);
                                                            ss1 += ff;
                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                                ff += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ff += double.Parse(qingxi_price);
                                                            // The baoyang switch is tested here, but the price
                                                            // taken is the gaobaoyang column.
                                                            if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                                ff += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ff += double.Parse(gaobaoyang_price);
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(guochanjiang_price);
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(jinkoujiang_price);
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(shangguang_price);
                                                            ss1 += ff;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without a deadline, this is the same item-by-item
                                                        // sum as the active-promotion case above.
                                                        double ff = 0;
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                            ff += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            ff += double.Parse(qingxi_price);
                                                        if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                            ff += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            ff += double.Parse(gaobaoyang_price);
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            ff += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ff += double.Parse(guochanjiang_price);
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            ff += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ff += double.Parse(jinkoujiang_price);
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                            ff += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ff += double.Parse(shangguang_price);
                                                        ss1 += ff;

                                                    }
                                                }
                                                else
                                                {
                                                    // With the piyi switch at 0, the five items are
                                                    // added at full price regardless of their own
                                                    // switches.
                                                    double ff = 0;
                                                    ff += double.Parse(qingxi_price);
                                                    ff += double.Parse(gaobaoyang_price);
                                                    ff += double.Parse(guochanjiang_price);
                                                    ff += double.Parse(jinkoujiang_price);
                                                    ff += double.Parse(shangguang_price);
                                                    ss1 += ff;
                                                }
                                                // youhui_money is overwritten per garment, not
                                                // accumulated, and is not read after this.
                                                youhui_money = ss1;
                                                // zhehoujia is the decimal text of ss1, which is
                                                // later pasted into the SQL text. A total of 36 is
                                                // written as zhehou_danjia=36.
                                                zhehoujia = Convert.ToString(youhui_money);
                                            }
                                            else if (dazhe_fanwei == 2)
                                            {
                                                // In this branch ka_type always holds "优惠卡", so the
                                                // card routine below is always the one used.
                                                if (ka_type != "")
                                                {
                                                    if (ka_type == "优惠卡")//客户的卡类型是优惠卡
                                                    {
                                                        // youhuika receives the card number, the type name,
                                                        // all eleven service prices unreduced, fujia, the
                                                        // thirteen card flags and the five card rates. Its
                                                        // result text becomes the garment's price. In mode 2
                                                        // no store rate is applied before this call.
                                                        zhehoujia = launder_class.CardXiaofei.youhuika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                    }
                                                    else
                                                    {
                                                        // The stored-value routine returns its result as
                                                        // text; "-1" is a special value.
                                                        string chiguic_lei = launder_class.CardXiaofei.chuzhika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                        // A "-1" result leaves the handler at once, inside
                                                        // the open transaction. Neither Commit, Rollback nor
                                                        // Close runs for it.
                                                        if (chiguic_lei == "-1") return;
                                                        else
                                                            zhehoujia = chiguic_lei;
                                                    }
                                                }
                                                else
                                                {
                                                    double ss2 = 0;
                                                    if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                    {
                                                        if (deadline == 1)  //有截止时间，1为有
                                                        {
                                                            if (xitongzhekou == "0") //系统是否打折的标志位,0为不打折
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(changguixi_price);
                                                                ss += double.Parse(ganxi_price);
                                                                ss += double.Parse(shuixi_price);
                                                                ss += double.Parse(dantang_price);
                                                                ss2 += ss;
                                                            }
                                                            else//系统为打折
                                                            {
                                                                double ss = 0;
                                                                if (changguixi == 1) // (1长裙类)需要打折
                                                                    ss += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                                else //不需要打折
                                                                    ss += double.Parse(changguixi_price);
                                                                if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                    ss += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(ganxi_price);
                                                                if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                    ss += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(shuixi_price);

                                                                if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                    ss += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(dantang_price);
                                                                ss2 += ss;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ss = 0;
                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                                ss += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                            else //不需要打折
                                                                ss += double.Parse(changguixi_price);
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                ss += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(ganxi_price);
                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                ss += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(shuixi_price);

                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                ss += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(dantang_price);
                                                            ss2 += ss;
                                                        }

                                                    }
                                                    else//不是洗衣优惠
                                                    {
                                                        double ss = 0;
                                                        ss += double.Parse(changguixi_price);
                                                        ss += double.Parse(ganxi_price);
                                                        ss += double.Parse(shuixi_price);
                                                        ss += double.Parse(dantang_price);
                                                        ss2 += ss;

                                                    }
                                                    if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ff = 0;
                                                                ff += double.Parse(zhibu_price);
                                                                ss2 += ff;
                                                            }
                                                            else
                                                            {
                                                                double ff = 0;
                                                                ff += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                                ss2 += ff;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                            ss2 += ff;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ff = 0;
                                                        ff += double.Parse(zhibu_price);
                                                        ss2 += ff;
                                                    }

                                                    if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ff = 0;
                                                                ff += double.Parse(ranse_price);
                                                                ss2 += ff;

                                                            }
                                                            else
                                                            {
                                                                double ff = 0;
                                                                ff += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                                ss2 += ff;

                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            ff += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                            ss2 += ff;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        double ff = 0;
                                                        ff += double.Parse(ranse_price);
                                                        ss2 += ff;
                                                    }

                                                    if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ff = 0;
                                                                ff += double.Parse(qingxi_price);
                                                                ff += double.Parse(gaobaoyang_price);
                                                                ff += double.Parse(guochanjiang_price);
                                                                ff += double.Parse(jinkoujiang_price);
                                                                ff += double.Parse(shangguang_price);
                                                                ss2 += ff;
                                                            }
                                                            else
                                                            {
                                                                double ff = 0;
                                                                if (qingxi == 1) // (7轻洗类) 需打折
                                                                    ff += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                                else//不需打折
                                                                    ff += double.Parse(qingxi_price);
                                                                if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                                    ff += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                                else//不需打折
                                                                    ff += double.Parse(gaobaoyang_price);
                                                                if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                    ff += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ff += double.Parse(guochanjiang_price);
                                                                if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                    ff += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ff += double.Parse(jinkoujiang_price);
                                                                if (shangguang == 1)// (7轻洗类) 需打折
                                                                    ff += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ff += double.Parse(shangguang_price);
                                                                ss2 += ff;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ff = 0;
                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                                ff += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ff += double.Parse(qingxi_price);
                                                            if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                                ff += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ff += double.Parse(gaobaoyang_price);
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(guochanjiang_price);
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(jinkoujiang_price);
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                                ff += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ff += double.Parse(shangguang_price);
                                                            ss2 += ff;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ff = 0;
                                                        ff += double.Parse(qingxi_price);
                                                        ff += double.Parse(gaobaoyang_price);
                                                        ff += double.Parse(guochanjiang_price);
                                                        ff += double.Parse(jinkoujiang_price);
                                                        ff += double.Parse(shangguang_price);
                                                        ss2 += ff;
                                                    }
                                                    // This store-only path adds fujia to the discounted
                                                    // services, like mode 3.
                                                    zhehoujia = Convert.ToString(ss2 + double.Parse(fujia));
                                                }

                                            }
                                            else if (dazhe_fanwei == 1)
                                            {
                                                // Mode 1 reduces each enabled service price by its
                                                // store rate in place, then hands the reduced prices
                                                // and fujia to the card routine. Store and card
                                                // discounts can therefore both act on one item.
                                                if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                {
                                                    if (deadline == 1)  //有截止时间，1为有
                                                    {
                                                        // The test is inverted relative to mode 3: prices
                                                        // are reduced only when a promotion is active today.
                                                        // With no active promotion they stay as they are.
                                                        if (xitongzhekou != "0") //系统是否打折的标志位,0为不打折
                                                        {
                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                            {
                                                                // The reduced price replaces the string itself, so
                                                                // the card call and the fallback sum below see the
                                                                // store-discounted amount.
                                                                changguixi_price = Convert.ToString(double.Parse(changguixi_price) * xiyi_dazhelv * 0.01);
                                                            }
                                                            // Worked example: ganxi 30 at xiyi_dazhelv 90
                                                            // becomes the text "27", and later Parse calls read
                                                            // 27.
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            {
                                                                ganxi_price = Convert.ToString(double.Parse(ganxi_price) * xiyi_dazhelv * 0.01);
                                                               
                                                            }
                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            {
                                                                shuixi_price = Convert.ToString(double.Parse(shuixi_price) * xiyi_dazhelv * 0.01);
                                                              
                                                            }
                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            {
                                                                dantang_price = Convert.ToString(double.Parse(dantang_price) * xiyi_dazhelv * 0.01);
                                                                
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without a deadline, the four wash prices are
                                                        // reduced according to their switches alone,
                                                        // whatever xitongzhekou holds.
                                                        if (changguixi == 1)//(1长裙类)需要打折
                                                            changguixi_price = Convert.ToString(double.Parse(changguixi_price) * xiyi_dazhelv * 0.01);
                                                        if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            ganxi_price = Convert.ToString(double.Parse(ganxi_price) * xiyi_dazhelv * 0.01);
                                                        if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            shuixi_price = Convert.ToString(double.Parse(shuixi_price) * xiyi_dazhelv * 0.01);
                                                        if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            dantang_price = Convert.ToString(double.Parse(dantang_price) * xiyi_dazhelv * 0.01);
                                                    }

                                                }
                                                // A zhibu switch of 0 leaves zhibu_price untouched
                                                // for the card routine.
                                                if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            // Worked example: zhibu 30 at zhibu_dazhelv 90
                                                            // becomes "27" before the card call.
                                                            zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                                    }
                                                }
                                                if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            // Worked example: dyeing 40 at ranse_dazhelv 75
                                                            // becomes "30", and the card routine then sees 30 as
                                                            // the dyeing price.
                                                            ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                                    }
                                                }
                                                // Only items whose own switch is 1 are rewritten.
                                                // The rest keep the price read from the row.
                                                if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                            {
                                                                qingxi_price = Convert.ToString(double.Parse(qingxi_price) * piyi_dazhelv * 0.01);
                                                            }

                                                            if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                            {
                                                                // baoyang gates the gaobaoyang price here too.
                                                                gaobaoyang_price = Convert.ToString(double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            {
                                                                guochanjiang_price = Convert.ToString(double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            {
                                                                jinkoujiang_price = Convert.ToString(double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                            {
                                                                shangguang_price = Convert.ToString(double.Parse(shangguang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                        {
                                                            qingxi_price = Convert.ToString(double.Parse(qingxi_price) * piyi_dazhelv * 0.01);
                                                        }

                                                        if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                        {
                                                            gaobaoyang_price = Convert.ToString(double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                        {
                                                            guochanjiang_price = Convert.ToString(double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                        {
                                                            jinkoujiang_price = Convert.ToString(double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                        {
                                                            shangguang_price = Convert.ToString(double.Parse(shangguang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                    }
                                                }
                                                // In this branch ka_type is fixed, so the card
                                                // routine always decides zhehoujia in mode 1.
                                                if (ka_type != "")
                                                {
                                                    if (ka_type == "优惠卡")//客户的卡类型是优惠卡
                                                    {
                                                        // youhuika gets the store-reduced prices and the
                                                        // unreduced fujia. If the store cut changguixi from
                                                        // 20 to 16, the card routine starts from 16, not 20.
                                                        zhehoujia = launder_class.CardXiaofei.youhuika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                    }
                                                    else//客户的卡类型是储值卡
                                                    {
                                                        string chiguic_lei = launder_class.CardXiaofei.chuzhika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                        if (chiguic_lei == "-1") return;
                                                        else
                                                            zhehoujia = chiguic_lei;

                                                    }

                                                }
                                                else
                                                {
                                                    // This fallback sums the store-discounted services
                                                    // plus fujia.
                                                    zhehoujia = Convert.ToString(double.Parse(changguixi_price) + double.Parse(ganxi_price) + double.Parse(shuixi_price) + double.Parse(dantang_price) + double.Parse(ranse_price) + double.Parse(zhibu_price) + double.Parse(qingxi_price) + double.Parse(gaobaoyang_price) + double.Parse(shangguang_price) + double.Parse(guochanjiang_price) + double.Parse(jinkoujiang_price) + double.Parse(fujia));
                                                }
                                            }
                                            else if (dazhe_fanwei == 0)
                                            {
                                                // The four group totals start at 0 and are summed
                                                // with fujia at the end of mode 0. Each group picks
                                                // either the card routine or the store rate on its
                                                // own.
                                                double xiyi_money = 0;
                                                double zhibu_money = 0;
                                                double piyi_money = 0;
                                                double ranse_money = 0;
                                                // With the wash group switch at 1, the store and
                                                // card rates compete. With 0, the card routine
                                                // prices the group directly.
                                                if (xiyi == 1)
                                                {
                                                    // Outside an active date-limited promotion the store
                                                    // rate becomes 100, so any card rate below 100 wins
                                                    // the comparison.
                                                    if (deadline == 1)
                                                    {
                                                        // This assignment changes the outer variable. It
                                                        // stays 100 for the later garments in the loop; each
                                                        // garment would reset it the same way.
                                                        if (xitongzhekou == "0")
                                                            xiyi_dazhelv = 100;
                                                    }
                                                    // The comparison is strict. When the card and store
                                                    // rates are equal, the store-rate path is used.
                                                    if (xiyi_zhelv < xiyi_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                // youhuika_type is given the card's per-item flag
                                                                // and group rate. Each of the four wash items is
                                                                // priced separately and summed.
                                                                double changguixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                                // youhuika_type is called once per wash item with
                                                                // that item's card flag, the group card rate and the
                                                                // item's unreduced price. The four results are
                                                                // summed.
                                                                double shuixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                                double ganxi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                                double dantang_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                                xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                            }
                                                            else
                                                            {
                                                                double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                                double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                                double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                                double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                                xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the store rate wins, the per-item store
                                                        // switches decide which wash items are reduced.
                                                        double xiyi_yihui = 0;
                                                        // Worked example: xiyi_dazhelv 85, changguixi 20
                                                        // with its switch 1 and ganxi 10 with its switch 0
                                                        // give 17 + 10 = 27 before shuixi and dantang are
                                                        // added.
                                                        if (changguixi == 1) // (1长裙类)需要打折
                                                            xiyi_yihui += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                        else //不需要打折
                                                            xiyi_yihui += double.Parse(changguixi_price);
                                                        if (ganxi == 1)
                                                            xiyi_yihui += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(ganxi_price);
                                                        if (shuixi == 1)
                                                            xiyi_yihui += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(shuixi_price);
                                                        if (dantang == 1)
                                                            xiyi_yihui += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(dantang_price);
                                                        xiyi_money = xiyi_yihui;
                                                    }
                                                }
                                                else
                                                {
                                                    // With xiyi 0 there is no rate comparison: the card
                                                    // routine prices the wash items even when the card
                                                    // rate is 100.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }
                                                        else
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }

                                                    }
                                                }
                                                // The zhibu group follows the same pattern as the
                                                // wash group: a possible reset of the store rate to
                                                // 100, a strict comparison, then the card routine or
                                                // the store rate.
                                                if (zhibu == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            zhibu_dazhelv = 100;
                                                    }
                                                    // If the card rate wins but ka_type were empty,
                                                    // zhibu_money would stay 0. With the fixed ka_type
                                                    // here the card routine always runs.
                                                    if (zhibu_zhelv < zhibu_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                // youhuika_type gets the a_zhibu flag, zhibu_zhelv
                                                                // and the unreduced zhibu price.
                                                                double zhibu_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                                zhibu_money = zhibu_yihui + 0;
                                                            }
                                                            else
                                                            {
                                                                double zhibu_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                                zhibu_money = zhibu_chuzhi + 0;
                                                            }

                                                        }

                                                    }
                                                    else
                                                    {
                                                        // The store-rate result for zhibu; the trailing + 0
                                                        // does not change it.
                                                        zhibu_money = double.Parse(zhibu_price) * zhibu_dazhelv * 0.01 + 0;
                                                    }

                                                }
                                                else
                                                {
                                                    // With the zhibu switch at 0, the card routine
                                                    // prices zhibu without comparing rates.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double zhibu_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                            zhibu_money = zhibu_yihui + 0;
                                                        }
                                                        else
                                                        {
                                                            double zhibu_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                            zhibu_money = zhibu_chuzhi + 0;
                                                        }

                                                    }
                                                }
                                                if (ranse == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            ranse_dazhelv = 100;
                                                    }
                                                    // Worked example: ranse_zhelv 80 against
                                                    // ranse_dazhelv 90 uses the card routine. 90 against
                                                    // 90 is not lower, so dyeing 40 is charged at the
                                                    // store rate as 36.
                                                    if (ranse_zhelv < ranse_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                ranse_money = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                            }
                                                            else
                                                            {
                                                                ranse_money = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        ranse_money = double.Parse(ranse_price) * ranse_dazhelv * 0.01 + 0;
                                                    }
                                                }
                                                else
                                                {
                                                    // With the ranse switch at 0, the dyeing price goes
                                                    // to the card routine directly.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            ranse_money = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                        }
                                                        else
                                                        {
                                                            ranse_money = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                        }
                                                    }
                                                }
                                                if (piyi == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            piyi_dazhelv = 100;
                                                    }
                                                    // The same card-versus-store choice for the piyi
                                                    // group. All five items use piyi_zhelv on the card
                                                    // side and piyi_dazhelv on the store side.
                                                    if (piyi_zhelv < piyi_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                // Each piyi-group item is priced by the card with
                                                                // its own a_ flag. gaobaoyang uses the a_baoyang
                                                                // flag.
                                                                double qingxi_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                                double shangguang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                                double jinkoujiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                                double guochanjiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                                double baoyang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                                piyi_money = qingxi_yihui + shangguang_yihui + guochanjiang_yihui + jinkoujiang_yihui + baoyang_yihui + 0;
                                                            }
                                                            else
                                                            {
                                                                double qingxi_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                                double shangguang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                                double jinkoujiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                                double guochanjiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                                double baoyang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                                piyi_money = qingxi_chuzhi + shangguang_chuzhi + guochanjiang_chuzhi + jinkoujiang_chuzhi + baoyang_chuzhi + 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // When the store rate wins, the per-item store
                                                        // switches choose which of the five prices are
                                                        // reduced. The a_ card flags play no part on this
                                                        // path.
                                                        double piyi_yihui = 0;
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            piyi_yihui += double.Parse(qingxi_price);
                                                        if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                            piyi_yihui += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            piyi_yihui += double.Parse(gaobaoyang_price);
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(guochanjiang_price);
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(jinkoujiang_price);
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(shangguang_price);
                                                        piyi_money = piyi_yihui;
                                                    }
                                                }
                                                else
                                                {
                                                    // With piyi 0, the five items go straight to the
                                                    // card routine, each with its own flag and
                                                    // piyi_zhelv.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double qingxi_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                            double shangguang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                            double jinkoujiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                            double guochanjiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                            double baoyang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                            piyi_money = qingxi_yihui + shangguang_yihui + guochanjiang_yihui + jinkoujiang_yihui + baoyang_yihui + 0;
                                                        }
                                                        else
                                                        {
                                                            double qingxi_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                            double shangguang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                            double jinkoujiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                            double guochanjiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                            double baoyang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                            piyi_money = qingxi_chuzhi + shangguang_chuzhi + guochanjiang_chuzhi + jinkoujiang_chuzhi + baoyang_chuzhi + 0;
                                                        }
                                                    }
                                                }
                                                // Mode 0 total: the four groups plus fujia.
                                                zhehoujia = Convert.ToString(xiyi_money + zhibu_money + ranse_money + piyi_money + double.Parse(fujia));
                                            }
                                            else
                                            {
                                                // An unknown mode charges the full unit price.
                                                zhehoujia = danjia;
                                            }
                                        }
                                        else
                                        {
                                            // A garment whose dazhe column is not "True",
                                            // including an empty or NULL value, is charged its
                                            // full yiwu_danjia text.
                                            zhehoujia = danjia;
                                        }
                                      
                                        // Points are computed per garment from the final zhehoujia,
                                        // before the two row updates. Those updates write
                                        // Huiyuan_Cent, Huiyuan_DangeCent and Huiyuan_Cent_Type.
                                        jifen_sheze(ka_type, zhehoujia, huiyuan.txtcard.Text.Trim());//计算会员积分
                                        // Received, receivable and change are written identically
                                        // on every garment row. Only zhehou_danjia differs per
                                        // garment. Numbers are concatenated as text, so they
                                        // follow the current culture's number format.
                                        com.CommandText = "update t_shouyi_kaidan set yingshou_jine=" + float.Parse(textBox3.Text.Trim().ToString()) + ",zhaoling=" + zl + ",shishou_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,huiyuan_id='" + launder_class.local_class.huiyuan_id + "',zhehou_danjia=" + zhehoujia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji where tiaoxingmahao=@tiaoxingmahao";
                                        // Parameters are cleared each pass because the same
                                        // command object is reused for every garment.
                                        com.Parameters.Clear();
                                        // AddWithValue with a null value would leave the parameter
                                        // unsupplied, so a null fukuan_type is stored as an empty
                                        // string.
                                        com.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                        // Name and phone come from the form's txtname and txtphone
                                        // boxes, not from the card record, and are passed as
                                        // parameters rather than pasted into the text.
                                        com.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                        com.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                        // The update targets one garment by barcode. A barcode
                                        // that matches no row updates nothing, with no error.
                                        com.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                                        // ExecuteNonQuery runs inside the transaction. An
                                        // exception here jumps to the catch, which rolls back
                                        // every garment row updated so far in this checkout.
                                        com.ExecuteNonQuery();

                                        // t_quzou_yiwu also gets the points, points type, per-item
                                        // points and the checkout time for this garment.
                                        com1.CommandText = "update t_quzou_yiwu set yingshou_jine=" + float.Parse(textBox3.Text.Trim().ToString()) + ", shishou_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,huiyuan_id='" + launder_class.local_class.huiyuan_id + "',zhehou_danjia=" + zhehoujia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji ,jifen='" + Huiyuan_Cent + "',jifen_type=@jifen_type,dange_jifen='" + Huiyuan_DangeCent + "',xiaofeidate='" + System.DateTime.Now + "'  where tiaoxingmahao=@tiaoxingmahao";
                                        // com1 keeps its own parameter list, cleared and refilled
                                        // for each garment just like com.
                                        com1.Parameters.Clear();
                                        com1.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                        com1.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                        com1.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                        com1.Parameters.AddWithValue("@jifen_type", Huiyuan_Cent_Type ?? "");
                                        com1.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                                        // The two updates for each garment share the transaction
                                        // with those of every other garment. A failure on the
                                        // third garment also undoes the first two.
                                        com1.ExecuteNonQuery();

                                    }

                                    // The ticket-level record is updated once, after all garments,
                                    // keyed by piaodanhao, not by the reloaded rows.
                                    com2.CommandText = "update t_xiaofei_jilu set xiaofei_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,xiaofeidate='" + System.DateTime.Now + "',huiyuan_id='" + launder_class.local_class.huiyuan_id + "',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,shouyinyuan=@shouyinyuan  ,jifen='" + Huiyuan_Cent + "',jifen_type=@jifen_type where piaodanhao=@piaodanhao";
                                    // com2 runs once, after the loop. The ticket record is
                                    // therefore updated even when dataSet1 held no garment rows.
                                    com2.Parameters.Clear();
                                    com2.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                    com2.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                    com2.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                    // The cashier is taken from local_class.login_name, replaced
                                    // by an empty string when it is null.
                                    com2.Parameters.AddWithValue("@shouyinyuan", launder_class.local_class.login_name ?? "");
                                    com2.Parameters.AddWithValue("@jifen_type", Huiyuan_Cent_Type ?? "");
                                    // piaodanhao is the form field checked at the start. Even a
                                    // single-item checkout therefore updates the whole ticket's
                                    // record.
                                    com2.Parameters.AddWithValue("@piaodanhao", piaodanhao);
                                    com2.ExecuteNonQuery();
                                    // Commit covers only the three tables above. The card totals
                                    // below are written afterwards, outside the transaction.
                                    trans.Commit();
                                    // Closing here returns p_con to the closed state that the next
                                    // checkout needs before it calls Open.
                                    local_class.p_con.Close();

                                    // Each card total is read, increased in memory and written
                                    // back. Two checkouts on the same card at once could both read
                                    // the same old value.
                                    double xiaofeijine = Convert.ToDouble(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xiaofeijine").ToString()) + Convert.ToDouble(textBox20.Text.Trim());
                                    // kaxianjin, kazengkuan and kafujiaxianjin were zeroed at the
                                    // start. They hold whatever the swipe dialog or pricing stored
                                    // since then.
                                    double kaneixiaofei = double.Parse(local_class.p_fieldvalue("select kaneixiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "kaneixiaofei").ToString()) + kaxianjin;
                                    double zengkuanxiaofei = double.Parse(local_class.p_fieldvalue("select zengkuanxiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "zengkuanxiaofei").ToString()) + kazengkuan;
                                    double xianjinxiaofei = double.Parse(local_class.p_fieldvalue("select xianjinxiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xianjinxiaofei").ToString()) + kafujiaxianjin;
                                    // The visit count rises by exactly one per checkout, however
                                    // many garments were charged.
                                    int xiaofeicishu = int.Parse(local_class.p_fieldvalue("select xiaofeicishu from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xiaofeicishu").ToString()) + 1;
                                    // Here the last-consumption time is stamped too; the else
                                    // branch's card update does not set it.
                                    string sql1 = "update t_huiyuan_faka set xiaofeijine='" + xiaofeijine.ToString() + "',kaneixiaofei=" + kaneixiaofei.ToString() + ",zengkuanxiaofei=" + zengkuanxiaofei.ToString() + ",xianjinxiaofei=" + xianjinxiaofei.ToString() + ",xiaofeicishu=" + xiaofeicishu.ToString() + ",zuihou_xiaofeishijian='" + System.DateTime.Now + "' where kahao='" + kahao_sql + "'";
                                    // If this update throws, the catch below shows the error
                                    // message while the three committed tables keep the payment.
                                    local_class.p_exen(sql1);
                                    // Copying the received amount into txtshimoney makes it the
                                    // amount shown on the customer display and the amount the
                                    // WeChat push converts later.
                                    txtshimoney.Text = textBox20.Text.Trim();

                                    // Two control strings go to the serial customer display in
                                    // this order. The first goes before the amount string.
                                    string command_3cm = Convert.ToChar(27).ToString() + Convert.ToChar(115).ToString() + "3";
                                    com_send(command_3cm, command_3cm.Length);
                                    // The amount shown is the received amount copied into
                                    // txtshimoney just above.
                                    string command_jine = '\u001b' + "Q" + "A" + txtshimoney.Text.Trim() + '\r';
                                    // Worked example: a received amount of 58 yields a
                                    // six-character string: escape, Q, A, 5, 8 and a carriage
                                    // return.
                                    com_send(command_jine, command_jine.Length);

                                    string xy = textBox20.Text.Trim();
                                    // The success message comes before Print and the grid reload.
                                    // An exception from those later steps still reaches the catch,
                                    // which then shows its error even though the payment is
                                    // committed.
                                    local_class.message_infor("结帐成功!");
                                    // "打开" is passed to Print through qianxiang; the stored-value
                                    // branch passes "不打开".
                                    qianxiang = "打开";
                                    Print();

                                    // The grid is refreshed from the ticket number typed in
                                    // textBox1. This can differ from the piaodanhao field that was
                                    // just charged.
                                    string sql = "select * from t_shouyi_kaidan where piaodanhao ='" + textBox1.Text.Trim().Replace("'", "''") + "'";
                                    // The grid query doubles quotes in the typed ticket number, as
                                    // kahao_sql does for the card number.
                                    dataSet2 = local_class.p_dataset(sql, "t_shouyi_kaidan");
                                    // Assigning an empty DataTable first clears the grid's old
                                    // binding before the new view is bound.
                                    dgv_huiyuan.DataSource = new DataTable();
                                    dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;

                                    radioButton1.Checked = true;
                                    // button1_Click is re-run after the radio button change, so
                                    // the form reloads its list.
                                    button1_Click(sender, e);

                                    // Worked example: received 58, kanei_yue 0 and zengkuan_yue 0
                                    // give fukuan_type followed by 结账成功,付款金额为58元, with no balance
                                    // parts.
                                    string jiezhan = fukuan_type + "结账成功,";
                                    // float.Parse on the received amount; "0" was already excluded
                                    // above.
                                    if (float.Parse(xy) > 0)
                                    { jiezhan = jiezhan + "付款金额为" + xy + "元"; }
                                    // kanei_yue and zengkuan_yue are form fields set outside this
                                    // handler. They are only spoken when positive.
                                    if (kanei_yue > 0)
                                    {
                                        jiezhan = jiezhan + "卡内余额为" + kanei_yue.ToString() + "元";
                                    }
                                    if (zengkuan_yue > 0)
                                    {
                                        jiezhan = jiezhan + "赠款余额为" + zengkuan_yue.ToString() + "元";
                                    }
                                    // Speech failures are swallowed so they cannot reach the outer
                                    // catch and trigger a rollback message after a completed
                                    // payment.
                                    try//自己本地消费成功的提示音
                                    {
                                        launder_class.voiceclass v = new launder_class.voiceclass();
                                        // playsound receives the whole prompt text built above.
                                        v.playsound(jiezhan);
                                    }
                                    catch
                                    {

                                    }
                                }
                                catch
                                {

                                    // Rollback undoes only uncommitted updates. The connection is
                                    // closed afterwards so the next checkout can Open it again.
                                    if (trans.Connection != null) trans.Rollback();
                                    // The message text is fixed. The bare catch does not capture
                                    // the exception, so its details are not shown.
                                    local_class.message_erro("System is error!");
                                    local_class.p_con.Close();
                                }

                            }

                        }
                    }

                    else
                    {
                        // Stored-value, credit and other non-"优惠卡" cards. Same pricing modes, but
                        // the card money splits and balances are saved as well.
                        if (textBox3.Text.Trim().ToString() != "0")
                        {
                            string shi = textBox20.Text;//实收
                            // shi and _kh are read but not used below.
                            string _kh = local_class.kahao;
                            // This branch checks local_class.kahao and local_class.tuichu, not the
                            // dialog's own fields. The SQL below still uses the dialog's card
                            // number.
                            if (textBox20.Text.Trim().ToString() != "0" && local_class.kahao != ""&&local_class.tuichu!="退出")
                            {
                                // The card's running totals are read and increased before anything
                                // else. Those values are fixed before the garments are priced.
                                string kane = local_class.p_fieldvalue("select xiaofeijine from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xiaofeijine");
                                // double.Parse throws on an empty xiaofeijine. This read runs
                                // before the connection is opened and outside any try, so nothing
                                // of this checkout has been written at that point.
                                double kan_xiao = double.Parse(kane);
                                double tex = System.Convert.ToDouble(textBox20.Text.Trim());
                                // Worked example: xiaofeijine 300 and a received amount of 58 give
                                // tex1 = 358.
                                double tex1 = kan_xiao + tex;
                                // tex2 to tex4 add the three card money splits to the running
                                // totals. With kaneixiaofei 200 and kaxianjin 50, tex2 is 250.
                                double tex2 = double.Parse(local_class.p_fieldvalue("select kaneixiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "kaneixiaofei").ToString()) + kaxianjin;
                                double tex3 = double.Parse(local_class.p_fieldvalue("select zengkuanxiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "zengkuanxiaofei").ToString()) + kazengkuan;
                                double tex4 = double.Parse(local_class.p_fieldvalue("select xianjinxiaofei from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xianjinxiaofei").ToString()) + kafujiaxianjin;
                                // Worked example: an xiaofeicishu of 4 becomes 5 for this whole
                                // checkout.
                                int tex5 = int.Parse(local_class.p_fieldvalue("select xiaofeicishu from t_huiyuan_faka where kahao='" + kahao_sql + "'", "t_huiyuan_faka", "xiaofeicishu").ToString()) + 1;
                                // sql1 is built here and executed in the transaction below, so the
                                // card totals are saved only with the checkout.
                                string sql1 = "update t_huiyuan_faka set xiaofeijine='" + tex1.ToString() + "',kaneixiaofei=" + tex2.ToString() + ",zengkuanxiaofei=" + tex3.ToString() + ",xianjinxiaofei=" + tex4.ToString() + ",xiaofeicishu=" + tex5.ToString() + " where kahao='" + kahao_sql + "'";


                                // Only credit cards get a billing period; every other card stores
                                // 0 in zhangdanqishu.
                                if (kalei.Text.Trim() == "信用卡")
                                {
                                    // The credit card's statement day is read as text from
                                    // xin_zhangdan_date for the swiped card.
                                    string xin_data = "select xin_zhangdan_date from t_huiyuan_faka where kahao='" + kahao_sql + "'";
                                    string z_d = local_class.p_fieldvalue(xin_data, "t_huiyuan_faka", "xin_zhangdan_date");

                                    // The statement day is joined to the current year and month as
                                    // text. If that day does not exist this month, such as 31 in a
                                    // 30-day month, the last day of the month is used instead.
                                    string d_o_l = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + z_d;
                                    DateTime dt1;
                                    if (!System.DateTime.TryParse(d_o_l, out dt1))
                                    {
                                        d_o_l = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-"
                                            + System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
                                    }
                                    // Convert.ToDateTime throws if even the fallback text cannot
                                    // be parsed. This still sits outside the try block, before any
                                    // write.
                                    dt1 = System.Convert.ToDateTime(d_o_l);
                                    // dt1 moves one month ahead to mark the end of the window. A
                                    // statement day of 20 gives a window from this month's 20th to
                                    // next month's 20th.
                                    dt1 = dt1.AddMonths(1);

                                    // d_t_l is kept as text and parsed back with
                                    // Convert.ToDateTime, so both steps use the current culture's
                                    // date format.
                                    string d_t_l = dt1.ToString();
                                    // Purchases after this month's statement day belong to this
                                    // month's period; otherwise to last month's. Example:
                                    // statement day 20, today 25 March gives period 3; today 10
                                    // March gives period 2. A purchase exactly at the statement
                                    // instant falls into the previous month.
                                    if (System.DateTime.Now > System.Convert.ToDateTime(d_o_l) && System.DateTime.Now < System.Convert.ToDateTime(d_t_l))
                                    {
                                        dt1 = System.DateTime.Now;
                                        // int.Parse of Month.ToString gives the month number
                                        // itself, from 1 to 12.
                                        zhangdan_qishu = int.Parse(dt1.Month.ToString());
                                    }
                                    else
                                    {
                                        dt1 = System.DateTime.Now;
                                        // Subtracting a month from January gives December, so the
                                        // period is 12.
                                        dt1 = dt1.AddMonths(-1);

                                        zhangdan_qishu = int.Parse(dt1.Month.ToString());
                                    }
                                }
                                else
                                {
                                    // Non-credit cards store zhangdanqishu 0 on each garment row.
                                    zhangdan_qishu = 0;
                                }
                                #region shuchu
                                // The same reload rule as the discount-card branch: one garment by
                                // barcode or the whole ticket.
                                string s = "select * from t_shouyi_kaidan where piaodanhao='" + dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString() + "'";
                                // dataSet1 row 0 must still hold the ticket being charged, because
                                // its barcode or ticket number picks what is reloaded.
                                if (Is_danjian_jiezhang) //按单件结帐
                                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());// 单件结帐
                                else
                                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());//所有结帐

                                // The store settings are rebuilt from scratch for this branch with
                                // the same defaults: rates 100, switches 1, deadline 0 and mode 0.
                                double xiyi_dazhelv = 100;
                                double ranse_dazhelv = 100;
                                double zhibu_dazhelv = 100;
                                double piyi_dazhelv = 100;
                                int xiyi = 1;
                                int ganxi = 1;
                                int changguixi = 1;
                                int shuixi = 1;
                                int ranse = 1;
                                int dantang = 1;
                                int piyi = 1;
                                int zhibu = 1;
                                int qingxi = 1;
                                int shangguang = 1;
                                int baoyang = 1;
                                int jinkoujiang = 1;
                                int guochanjiang = 1;
                                string xitongzhekou = "0";
                                int deadline = 0;//截止时间（0.不截止 1.是）
                                int dazhe_fanwei = 0;
                                // With an empty t_xitong_dazhe the defaults stand, and garments
                                // flagged for discount are priced by mode 0.
                                if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                                {
                                    xitongzhekou = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + System.DateTime.Now.Date +
                                        "' and enddate>='" + System.DateTime.Now.Date + "'").ToString(); //系统折扣标志位，0为不打折，1为打折
                                    SqlDataReader read = null;

                                    read = launder_class.Member.GetXTZKInform();
                                    while (read.Read())
                                    {
                                        // dazhe_fanwei again selects mode 3, 2, 1 or 0. Any other
                                        // number charges the garment's full price.
                                        dazhe_fanwei = int.Parse(read["dazhe_fanwei"].ToString());
                                        xiyi = System.Convert.ToInt32(read["xiyi"].ToString());
                                        piyi = System.Convert.ToInt32(read["piyi"].ToString());
                                        zhibu = System.Convert.ToInt32(read["zhibu"].ToString());
                                        ranse = System.Convert.ToInt32(read["ranse"].ToString());
                                        changguixi = System.Convert.ToInt32(read["changguixi"].ToString());
                                        dantang = System.Convert.ToInt32(read["dantang"].ToString());
                                        shuixi = System.Convert.ToInt32(read["shuixi"].ToString());
                                        ganxi = System.Convert.ToInt32(read["ganxi"].ToString());
                                        qingxi = System.Convert.ToInt32(read["qingxi"].ToString());
                                        shangguang = System.Convert.ToInt32(read["shangguang"].ToString());
                                        baoyang = System.Convert.ToInt32(read["baoyang"].ToString());
                                        jinkoujiang = System.Convert.ToInt32(read["jinkoujiang"].ToString());
                                        guochanjiang = System.Convert.ToInt32(read["guochanjiang"].ToString());
                                        xiyi_dazhelv = double.Parse(read["xiyi_dazhelv"].ToString());
                                        ranse_dazhelv = double.Parse(read["ranse_dazhelv"].ToString());
                                        zhibu_dazhelv = double.Parse(read["zhibu_dazhelv"].ToString());
                                        piyi_dazhelv = double.Parse(read["piyi_dazhelv"].ToString());
                                        deadline = int.Parse(read["deadline"].ToString());

                                    }
                                    read.Close();
                                }
                                // Card rates start at 100 and stay there when the card type has no
                                // t_kazhong_leixing row.
                                double ka_dazelv = 100;
                                double xiyi_zhelv = 100;
                                double ranse_zhelv = 100;
                                double zhibu_zhelv = 100;
                                double piyi_zhelv = 100;
                                // ka_type is fixed to "储值卡" here, so every card-dependent choice
                                // below takes the stored-value routine.
                                string ka_type = "储值卡";
                                // The query reads t_huiyuan_faka while the table-name argument
                                // says v_huiyuan_faka. The value returned is the ka_name column.
                                string ka_leixing = local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + kahao_sql + "'", "v_huiyuan_faka", "ka_name").ToString();
                                // The card flags default to true, so with no card-type row every
                                // item is passed to the card routines as enabled.
                                bool a_xiyi = true;
                                bool a_changguixi = true;
                                bool a_dantang = true;
                                bool a_shuixi = true;
                                bool a_zhibu = true;
                                bool a_piyi = true;
                                bool a_ranse = true;
                                bool a_ganxi = true;
                                bool a_qingxi = true;
                                bool a_shangguang = true;
                                bool a_baoyang = true;
                                bool a_jinkoujiang = true;
                                bool a_guochanjiang = true;
                                if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + ka_leixing.Replace("'", "''") + "'") != 0)
                                {
                                    SqlDataReader readka = null;

                                    // Rates and flags come from the card type, so two stored-value
                                    // cards of one type are priced alike.
                                    readka = launder_class.Member.GetCardInform(ka_leixing);
                                    while (readka.Read())
                                    {
                                        ka_dazelv = double.Parse(readka["ka_dazelv"].ToString());
                                        a_xiyi = System.Convert.ToBoolean(readka["xiyi"].ToString());
                                        a_zhibu = System.Convert.ToBoolean(readka["zhibu"].ToString());
                                        a_piyi = System.Convert.ToBoolean(readka["piyi"].ToString());
                                        a_ranse = System.Convert.ToBoolean(readka["ranse"].ToString());
                                        a_changguixi = System.Convert.ToBoolean(readka["changguixi"].ToString());
                                        a_shuixi = System.Convert.ToBoolean(readka["shuixi"].ToString());
                                        a_dantang = System.Convert.ToBoolean(readka["dantang"].ToString());
                                        a_ganxi = System.Convert.ToBoolean(readka["ganxi"].ToString());
                                        a_qingxi = System.Convert.ToBoolean(readka["qingxi"].ToString());
                                        a_shangguang = System.Convert.ToBoolean(readka["shangguang"].ToString());
                                        a_baoyang = System.Convert.ToBoolean(readka["baoyang"].ToString());
                                        a_jinkoujiang = System.Convert.ToBoolean(readka["jinkoujiang"].ToString());
                                        a_guochanjiang = System.Convert.ToBoolean(readka["guochanjiang"].ToString());
                                        xiyi_zhelv = double.Parse(readka["xiyi_zhelv"].ToString());
                                        ranse_zhelv = double.Parse(readka["ranse_zhelv"].ToString());
                                        zhibu_zhelv = double.Parse(readka["zhibu_zhelv"].ToString());
                                        piyi_zhelv = double.Parse(readka["piyi_zhelv"].ToString());
                                        zeng_limit = readka["zeng_limit"].ToString();


                                    }
                                    readka.Close();
                                }
                                #endregion
                                // Opening here, after all the settings reads, confines the
                                // transaction to the writes that follow.
                                local_class.p_con.Open();
                                //开启事务
                                SqlTransaction trans = local_class.p_con.BeginTransaction();
                                SqlCommand com = new SqlCommand();
                                com.Transaction = trans;
                                com.Connection = local_class.p_con;
                                SqlCommand com1 = new SqlCommand();
                                com1.Transaction = trans;
                                com1.Connection = local_class.p_con;
                                SqlCommand com2 = new SqlCommand();
                                com2.Transaction = trans;
                                com2.Connection = local_class.p_con;
                                // Exceptions from the loop, the ticket and card updates and the
                                // post-commit steps all reach the catch below. Only those raised
                                // before Commit are rolled back.
                                try
                                {
                                    // Each garment is priced independently, and its two rows are
                                    // updated before the next garment is priced.
                                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                                    {
                                        string xiyi_price = "0";
                                        string piyi_price = "0";
                                        string zhibu_jiage = "0";
                                        string ranse_jiage = "0";
                                        string dazhe = "0";
                                        string changguixi_price = "0";
                                        string ganxi_price = "0";
                                        string shuixi_price = "0";
                                        string dantang_price = "0";
                                        string qingxi_price = "0";
                                        string gaobaoyang_price = "0";
                                        string shangguang_price = "0";
                                        string guochanjiang_price = "0";
                                        string jinkoujiang_price = "0";
                                        string ranse_price = "0";
                                        string zhibu_price = "0";
                                        string danjia = "0";//材质价格
                                        string fujia = "0";
                                        string zhehoujia = "0";


                                        dazhe = dataSet1.Tables[0].Rows[i]["dazhe"].ToString();
                                        changguixi_price = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                                        ganxi_price = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                                        shuixi_price = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                                        dantang_price = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                                        qingxi_price = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                                        gaobaoyang_price = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                                        ranse_price = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                                        zhibu_price = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                                        jinkoujiang_price = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                                        guochanjiang_price = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                                        shangguang_price = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();
                                        xiyi_price = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                                        piyi_price = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
                                        zhibu_jiage = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                                        ranse_jiage = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();
                                        danjia = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                                        // Worked example: yiwu_danjia 80 with ganxi 30 and qingxi
                                        // 10, all others 0, gives fujia 40. If the services add up
                                        // to more than yiwu_danjia, fujia is negative and lowers
                                        // the garment total by that amount.
                                        fujia = Convert.ToString(double.Parse(danjia) - double.Parse(changguixi_price) - double.Parse(ganxi_price) - double.Parse(shuixi_price) - double.Parse(dantang_price) - double.Parse(qingxi_price) - double.Parse(gaobaoyang_price) - double.Parse(ranse_price) - double.Parse(zhibu_price) - double.Parse(jinkoujiang_price) -
                                            double.Parse(guochanjiang_price) - double.Parse(shangguang_price));
                                        // dazhe must be exactly "True". Text such as "true" or "1"
                                        // leaves the garment at full price.
                                        if (dazhe == "True")//折扣标志位  折扣标志位为真时，系统有折扣
                                        {
                                            if (dazhe_fanwei == 3)
                                            {
                                                // Mode 3 here matches the discount-card branch:
                                                // store rates only, starting from fujia.
                                                double ss1 = System.Convert.ToDouble(fujia);
                                                // Worked example for mode 3: fujia 40 and ganxi 30
                                                // with its switch 1 at xiyi_dazhelv 90 give ss1 = 40
                                                // + 27 = 67 after the wash group.
                                                if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                {
                                                    if (deadline == 1)  //有截止时间，1为有
                                                    {
                                                        if (xitongzhekou == "0") //系统是否打折的标志位,0为不打折
                                                        {
                                                            // When the deadline is set and no promotion row
                                                            // covers today, the four wash prices are added
                                                            // unreduced.
                                                            double ss2 = 0;
                                                            ss2 += double.Parse(changguixi_price);
                                                            ss2 += double.Parse(ganxi_price);
                                                            ss2 += double.Parse(shuixi_price);
                                                            ss2 += double.Parse(dantang_price);
                                                            ss1 += ss2;
                                                        }
                                                        else//系统为打折
                                                        {
                                                            double ss2 = 0;

                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                                ss2 += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                            else //不需要打折
                                                                ss2 += double.Parse(changguixi_price);
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                ss2 += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;

                                                            else
                                                                ss2 += double.Parse(ganxi_price);

                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                ss2 += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;

                                                            else
                                                                ss2 += double.Parse(shuixi_price);

                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                ss2 += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;

                                                            else
                                                                ss2 += double.Parse(dantang_price);
                                                            ss1 += ss2;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss2 = 0;

                                                        if (changguixi == 1) // (1长裙类)需要打折
                                                            ss2 += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                        else //不需要打折
                                                            ss2 += double.Parse(changguixi_price);
                                                        if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            ss2 += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;

                                                        else
                                                            ss2 += double.Parse(ganxi_price);

                                                        if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            ss2 += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;

                                                        else
                                                            ss2 += double.Parse(shuixi_price);

                                                        if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            ss2 += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;

                                                        else
                                                            ss2 += double.Parse(dantang_price);
                                                        ss1 += ss2;
                                                    }

                                                }
                                                else//不是洗衣优惠
                                                {
                                                    // With xiyi 0, the wash prices are added at full
                                                    // value.
                                                    double ss3 = 0;
                                                    ss3 += double.Parse(changguixi_price);
                                                    ss3 += double.Parse(ganxi_price);
                                                    ss3 += double.Parse(shuixi_price);
                                                    ss3 += double.Parse(dantang_price);
                                                    ss1 += ss3;
                                                }
                                                if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                        {
                                                            double ss4 = 0;
                                                            ss4 += double.Parse(zhibu_price);
                                                            ss1 += ss4;
                                                        }
                                                        else
                                                        {
                                                            double ss4 = 0;
                                                            // Worked example: zhibu 50 at zhibu_dazhelv 60 adds
                                                            // 30.
                                                            ss4 += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                            ss1 += ss4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss4 = 0;
                                                        ss4 += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                        ss1 += ss4;
                                                    }
                                                }
                                                else
                                                {
                                                    double ss4 = 0;
                                                    ss4 += double.Parse(zhibu_price);
                                                    ss1 += ss4;
                                                }

                                                if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                        {
                                                            double ss4 = 0;
                                                            ss4 += double.Parse(ranse_price);
                                                            ss1 += ss4;

                                                        }
                                                        else
                                                        {
                                                            double ss4 = 0;
                                                            // Worked example: ranse 20 at ranse_dazhelv 50 adds
                                                            // 10.
                                                            ss4 += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                            ss1 += ss4;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss4 = 0;
                                                        ss4 += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                        ss1 += ss4;
                                                    }
                                                }

                                                else
                                                {
                                                    double ss4 = 0;
                                                    ss4 += double.Parse(ranse_price);
                                                    ss1 += ss4;
                                                }

                                                if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                        {
                                                            double ss4 = 0;
                                                            ss4 += double.Parse(qingxi_price);
                                                            ss4 += double.Parse(gaobaoyang_price);
                                                            ss4 += double.Parse(guochanjiang_price);
                                                            ss4 += double.Parse(jinkoujiang_price);
                                                            ss4 += double.Parse(shangguang_price);
                                                            ss1 += ss4;
                                                        }
                                                        else
                                                        {
                                                            double ss4 = 0;
                                                            // Each of the five piyi-group items is tested
                                                            // against its own switch and reduced by the shared
                                                            // piyi_dazhelv.
                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                                ss4 += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ss4 += double.Parse(qingxi_price);
                                                            // The item switches drive these sums; the comments
                                                            // on them do not change which price is used.
                                                            if (baoyang == 1)// (7轻洗类) 需打折
                                                                ss4 += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ss4 += double.Parse(gaobaoyang_price);
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                ss4 += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss4 += double.Parse(guochanjiang_price);
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                ss4 += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss4 += double.Parse(jinkoujiang_price);
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                                ss4 += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss4 += double.Parse(shangguang_price);
                                                            ss1 += ss4;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss4 = 0;
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                            ss4 += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            ss4 += double.Parse(qingxi_price);
                                                        if (baoyang == 1)// (7轻洗类) 需打折
                                                            ss4 += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            ss4 += double.Parse(gaobaoyang_price);
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            ss4 += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ss4 += double.Parse(guochanjiang_price);
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            ss4 += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ss4 += double.Parse(jinkoujiang_price);
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                            ss4 += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            ss4 += double.Parse(shangguang_price);
                                                        ss1 += ss4;

                                                    }
                                                }
                                                else
                                                {
                                                    // With piyi 0, all five items are added at full
                                                    // price.
                                                    double ss4 = 0;
                                                    ss4 += double.Parse(qingxi_price);
                                                    ss4 += double.Parse(gaobaoyang_price);
                                                    ss4 += double.Parse(guochanjiang_price);
                                                    ss4 += double.Parse(jinkoujiang_price);
                                                    ss4 += double.Parse(shangguang_price);
                                                    ss1 += ss4;
                                                }
                                                // ss1 started from fujia, so the garment total here
                                                // is fujia plus every service amount.
                                                zhehoujia = Convert.ToString(ss1);
                                            }
                                            else if (dazhe_fanwei == 2)
                                            {
                                                // ka_type is "储值卡" in this branch, so mode 2 always
                                                // reaches the stored-value routine below.
                                                if (ka_type != "")
                                                {
                                                    if (ka_type == "优惠卡")//客户的卡类型是优惠卡
                                                    {
                                                        zhehoujia = launder_class.CardXiaofei.youhuika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                    }
                                                    else
                                                    {
                                                        // A "-1" from the stored-value routine rolls the
                                                        // checkout back and leaves the handler.
                                                        string chiguic_lei = launder_class.CardXiaofei.chuzhika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                        // On "-1" the transaction is rolled back, undoing
                                                        // the rows of garments updated in earlier passes,
                                                        // and the connection is closed. The handler then
                                                        // returns, so no ticket record, card totals,
                                                        // messages or WeChat push follow.
                                                        if (chiguic_lei == "-1") { trans.Rollback(); local_class.p_con.Close(); return; }
                                                        else
                                                            zhehoujia = chiguic_lei;

                                                    }
                                                }
                                                else
                                                {
                                                    // Here the store-only sum is stored without fujia,
                                                    // unlike the same path in the discount-card branch.
                                                    double ss2 = 0;
                                                    if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                    {
                                                        if (deadline == 1)  //有截止时间，1为有
                                                        {
                                                            if (xitongzhekou == "0") //系统是否打折的标志位,0为不打折
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(changguixi_price);
                                                                ss += double.Parse(ganxi_price);
                                                                ss += double.Parse(shuixi_price);
                                                                ss += double.Parse(dantang_price);
                                                                ss2 += ss;
                                                            }
                                                            else//系统为打折
                                                            {
                                                                double ss = 0;
                                                                if (changguixi == 1) // (1长裙类)需要打折
                                                                    ss += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                                else //不需要打折
                                                                    ss += double.Parse(changguixi_price);
                                                                if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                    ss += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(ganxi_price);
                                                                if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                    ss += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(shuixi_price);

                                                                if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                    ss += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(dantang_price);
                                                                ss2 += ss;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ss = 0;
                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                                ss += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                            else //不需要打折
                                                                ss += double.Parse(changguixi_price);
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                                ss += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(ganxi_price);
                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                                ss += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(shuixi_price);

                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                                ss += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(dantang_price);
                                                            ss2 += ss;
                                                        }

                                                    }
                                                    else//不是洗衣优惠
                                                    {
                                                        double ss = 0;
                                                        ss += double.Parse(changguixi_price);
                                                        ss += double.Parse(ganxi_price);
                                                        ss += double.Parse(shuixi_price);
                                                        ss += double.Parse(dantang_price);
                                                        ss2 += ss;

                                                    }
                                                    if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(zhibu_price);
                                                                ss2 += ss;
                                                            }
                                                            else
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                                ss2 += ss;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ss = 0;
                                                            ss += double.Parse(zhibu_price) * zhibu_dazhelv * 0.01;
                                                            ss2 += ss;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss = 0;
                                                        ss += double.Parse(zhibu_price);
                                                        ss2 += ss;
                                                    }

                                                    if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(ranse_price);
                                                                ss2 += ss;

                                                            }
                                                            else
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                                ss2 += ss;

                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ss = 0;
                                                            ss += double.Parse(ranse_price) * ranse_dazhelv * 0.01;
                                                            ss2 += ss;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        double ss = 0;
                                                        ss += double.Parse(ranse_price);
                                                        ss2 += ss;
                                                    }

                                                    if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                    {
                                                        if (deadline == 1)
                                                        {
                                                            if (xitongzhekou == "0")
                                                            {
                                                                double ss = 0;
                                                                ss += double.Parse(qingxi_price);
                                                                ss += double.Parse(gaobaoyang_price);
                                                                ss += double.Parse(guochanjiang_price);
                                                                ss += double.Parse(jinkoujiang_price);
                                                                ss += double.Parse(shangguang_price);
                                                                ss2 += ss;
                                                            }
                                                            else
                                                            {
                                                                double ss = 0;
                                                                if (qingxi == 1) // (7轻洗类) 需打折
                                                                    ss += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                                else//不需打折
                                                                    ss += double.Parse(qingxi_price);
                                                                if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                                    ss += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                                else//不需打折
                                                                    ss += double.Parse(gaobaoyang_price);
                                                                if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                    ss += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(guochanjiang_price);
                                                                if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                    ss += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(jinkoujiang_price);
                                                                if (shangguang == 1)// (7轻洗类) 需打折
                                                                    ss += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                                else
                                                                    ss += double.Parse(shangguang_price);
                                                                ss2 += ss;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            double ss = 0;

                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                                ss += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ss += double.Parse(qingxi_price);
                                                            if (baoyang == 1)// (7轻洗类) 需打折
                                                                ss += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                            else//不需打折
                                                                ss += double.Parse(gaobaoyang_price);
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                                ss += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(guochanjiang_price);
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                                ss += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(jinkoujiang_price);
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                                ss += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                            else
                                                                ss += double.Parse(shangguang_price);
                                                            ss2 += ss;

                                                        }
                                                    }
                                                    else
                                                    {
                                                        double ss = 0;
                                                        ss += double.Parse(qingxi_price);
                                                        ss += double.Parse(gaobaoyang_price);
                                                        ss += double.Parse(guochanjiang_price);
                                                        ss += double.Parse(jinkoujiang_price);
                                                        ss += double.Parse(shangguang_price);
                                                        ss2 += ss;
                                                    }
                                                    // zhehoujia is the sum of the eleven service amounts only.
                                                    zhehoujia = ss2.ToString();
                                                }

                                            }
                                            else if (dazhe_fanwei == 1)
                                            {
                                                // Mode 1 here rewrites the price strings with the
                                                // store rates in the same way, then passes them to
                                                // chuzhika.
                                                if (xiyi == 1)//系统会员单个项目优惠标准  1.洗衣优惠
                                                {
                                                    if (deadline == 1)  //有截止时间，1为有
                                                    {
                                                        if (xitongzhekou != "0") //系统是否打折的标志位,0为不打折
                                                        {
                                                            if (changguixi == 1) // (1长裙类)需要打折
                                                            {
                                                                // Worked example: changguixi 25 at xiyi_dazhelv 80
                                                                // becomes "20".
                                                                changguixi_price = Convert.ToString(double.Parse(changguixi_price) * xiyi_dazhelv * 0.01);
                                                            }
                                                            if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            {
                                                                ganxi_price = Convert.ToString(double.Parse(ganxi_price) * xiyi_dazhelv * 0.01);
                                                            }
                                                            if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            {
                                                                shuixi_price = Convert.ToString(double.Parse(shuixi_price) * xiyi_dazhelv * 0.01);
                                                            }
                                                            if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            {
                                                                dantang_price = Convert.ToString(double.Parse(dantang_price) * xiyi_dazhelv * 0.01);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (changguixi == 1) // (1长裙类)需要打折
                                                            changguixi_price = Convert.ToString(double.Parse(changguixi_price) * xiyi_dazhelv * 0.01);

                                                        if (ganxi == 1)//系统会员单个项目优惠标准  2.洗衣
                                                            ganxi_price = Convert.ToString(double.Parse(ganxi_price) * xiyi_dazhelv * 0.01);

                                                        if (shuixi == 1)//系统会员单个项目优惠标准  3.洗衣
                                                            shuixi_price = Convert.ToString(double.Parse(shuixi_price) * xiyi_dazhelv * 0.01);

                                                        if (dantang == 1)//系统会员单个项目优惠标准  4.洗衣
                                                            dantang_price = Convert.ToString(double.Parse(dantang_price) * xiyi_dazhelv * 0.01);

                                                    }

                                                }

                                                if (zhibu == 1)//系统会员单个项目优惠标准  8.支布
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            // Worked example: zhibu 50 at zhibu_dazhelv 60
                                                            // becomes "30" for the card call.
                                                            zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        zhibu_price = Convert.ToString(double.Parse(zhibu_price) * zhibu_dazhelv * 0.01);
                                                    }
                                                }

                                                if (ranse == 1)//系统会员单个项目优惠标准  10.染色
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        ranse_price = Convert.ToString(double.Parse(ranse_price) * ranse_dazhelv * 0.01);
                                                    }
                                                }

                                                if (piyi == 1)//系统会员单个项目优惠标准  5.皮衣
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou != "0")
                                                        {
                                                            if (qingxi == 1) // (7轻洗类) 需打折
                                                            {
                                                                // Worked example: qingxi 10 at piyi_dazhelv 70
                                                                // becomes "7".
                                                                qingxi_price = Convert.ToString(double.Parse(qingxi_price) * piyi_dazhelv * 0.01);
                                                            }

                                                            if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                            {
                                                                gaobaoyang_price = Convert.ToString(double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            {
                                                                guochanjiang_price = Convert.ToString(double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            {
                                                                jinkoujiang_price = Convert.ToString(double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                            if (shangguang == 1)// (7轻洗类) 需打折
                                                            {
                                                                shangguang_price = Convert.ToString(double.Parse(shangguang_price) * piyi_dazhelv * 0.01);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                        {
                                                            qingxi_price = Convert.ToString(double.Parse(qingxi_price) * piyi_dazhelv * 0.01);
                                                        }

                                                        if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                        {
                                                            gaobaoyang_price = Convert.ToString(double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                        {
                                                            guochanjiang_price = Convert.ToString(double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                        {
                                                            jinkoujiang_price = Convert.ToString(double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                        {
                                                            shangguang_price = Convert.ToString(double.Parse(shangguang_price) * piyi_dazhelv * 0.01);
                                                        }
                                                    }
                                                }

                                                // With ka_type fixed to "储值卡", the card call in mode
                                                // 1 is always chuzhika.
                                                if (ka_type != "")
                                                {
                                                    if (ka_type == "优惠卡")//客户的卡类型是优惠卡
                                                    {
                                                        zhehoujia = launder_class.CardXiaofei.youhuika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                    }
                                                    else//客户的卡类型是储值卡
                                                    {
                                                        // chuzhika receives the store-reduced prices, the
                                                        // unreduced fujia, the thirteen card flags and the
                                                        // five card rates.
                                                        string chiguic_lei = launder_class.CardXiaofei.chuzhika(huiyuan.txtcard.Text.Trim(), ka_leixing, "0", double.Parse(changguixi_price), double.Parse(ganxi_price), double.Parse(shuixi_price), double.Parse(dantang_price), double.Parse(ranse_price), double.Parse(zhibu_price), double.Parse(qingxi_price), double.Parse(gaobaoyang_price), double.Parse(shangguang_price), double.Parse(guochanjiang_price), double.Parse(jinkoujiang_price), double.Parse(fujia), a_xiyi, a_changguixi, a_shuixi, a_dantang, a_ganxi, a_ranse, a_zhibu, a_piyi, a_qingxi, a_shangguang, a_baoyang, a_jinkoujiang, a_guochanjiang, ka_dazelv, xiyi_zhelv, ranse_zhelv, zhibu_zhelv, piyi_zhelv).ToString();
                                                        // A "-1" result ends the checkout the same way as in
                                                        // mode 2: rollback, close and return.
                                                        if (chiguic_lei == "-1") { trans.Rollback(); local_class.p_con.Close(); return; }
                                                        else
                                                            zhehoujia = chiguic_lei;

                                                    }

                                                }
                                                else
                                                {
                                                    // The fallback sum here also leaves fujia out.
                                                    zhehoujia = Convert.ToString(double.Parse(changguixi_price) + double.Parse(ganxi_price) + double.Parse(shuixi_price) + double.Parse(dantang_price) + double.Parse(ranse_price) + double.Parse(zhibu_price) + double.Parse(qingxi_price) + double.Parse(gaobaoyang_price) + double.Parse(shangguang_price) + double.Parse(guochanjiang_price) + double.Parse(jinkoujiang_price) + 0);
                                                }
                                            }
                                            else if (dazhe_fanwei == 0)
                                            {
                                                // In this branch every card-side call in mode 0 is
                                                // chuzhika_type, because ka_type is never "优惠卡"
                                                // here.
                                                double xiyi_money = 0;
                                                double zhibu_money = 0;
                                                double piyi_money = 0;
                                                double ranse_money = 0;
                                                if (xiyi == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        // Once set to 100 here, the outer store rate lets
                                                        // any card rate below 100 win, for this garment and
                                                        // the following ones.
                                                        if (xitongzhekou == "0")
                                                            xiyi_dazhelv = 100;
                                                    }
                                                    // The strict card-versus-store choice, as in the
                                                    // discount-card branch.
                                                    if (xiyi_zhelv < xiyi_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                double changguixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                                double shuixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                                double ganxi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                                double dantang_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                                xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                            }
                                                            else
                                                            {
                                                                // chuzhika_type prices one item from its card flag,
                                                                // the group card rate and the unreduced item price.
                                                                double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                                double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                                double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                                double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                                xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                            }


                                                        }
                                                        else
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Worked example: xiyi_dazhelv 80, changguixi 25
                                                        // with its switch 1 and dantang 10 with its switch 1
                                                        // give 20 + 8 = 28 before ganxi and shuixi are
                                                        // added.
                                                        double xiyi_yihui = 0;
                                                        if (changguixi == 1) // (1长裙类)需要打折
                                                            xiyi_yihui += double.Parse(changguixi_price) * xiyi_dazhelv * 0.01;
                                                        else //不需要打折
                                                            xiyi_yihui += double.Parse(changguixi_price);
                                                        if (ganxi == 1)
                                                            xiyi_yihui += double.Parse(ganxi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(ganxi_price);
                                                        if (shuixi == 1)
                                                            xiyi_yihui += double.Parse(shuixi_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(shuixi_price);
                                                        if (dantang == 1)
                                                            xiyi_yihui += double.Parse(dantang_price) * xiyi_dazhelv * 0.01;
                                                        else
                                                            xiyi_yihui += double.Parse(dantang_price);
                                                        xiyi_money = xiyi_yihui;
                                                    }

                                                }
                                                else
                                                {
                                                    // With xiyi 0, the stored-value routine prices the
                                                    // wash items without a rate comparison.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }
                                                        else
                                                        {
                                                            double changguixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_changguixi, xiyi_zhelv, double.Parse(changguixi_price));
                                                            double shuixi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shuixi, xiyi_zhelv, double.Parse(shuixi_price));
                                                            double ganxi_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ganxi, xiyi_zhelv, double.Parse(ganxi_price));
                                                            double dantang_xiyi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_dantang, xiyi_zhelv, double.Parse(dantang_price));
                                                            xiyi_money = changguixi_xiyi + shuixi_xiyi + ganxi_xiyi + dantang_xiyi + 0;
                                                        }

                                                    }
                                                }
                                                if (zhibu == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            zhibu_dazhelv = 100;
                                                    }
                                                    // Worked example: zhibu_zhelv 70 against
                                                    // zhibu_dazhelv 70 is not lower, so zhibu 50 is
                                                    // charged at the store rate as 35.
                                                    if (zhibu_zhelv < zhibu_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                double zhibu_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                                zhibu_money = zhibu_yihui + 0;
                                                            }
                                                            else
                                                            {
                                                                double zhibu_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                                zhibu_money = zhibu_chuzhi + 0;
                                                            }

                                                        }

                                                    }
                                                    else
                                                    {
                                                        zhibu_money = double.Parse(zhibu_price) * zhibu_dazhelv * 0.01 + 0;
                                                    }

                                                }
                                                else
                                                {
                                                    // With zhibu 0, the zhibu price goes straight to
                                                    // chuzhika_type.
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double zhibu_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                            zhibu_money = zhibu_yihui + 0;
                                                        }
                                                        else
                                                        {
                                                            double zhibu_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_zhibu, zhibu_zhelv, double.Parse(zhibu_price));
                                                            zhibu_money = zhibu_chuzhi + 0;
                                                        }

                                                    }
                                                }
                                                if (ranse == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            ranse_dazhelv = 100;
                                                    }
                                                    // Worked example: ranse_zhelv 60 against a
                                                    // ranse_dazhelv reset to 100 picks the card routine
                                                    // for dyeing.
                                                    if (ranse_zhelv < ranse_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                ranse_money = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                            }
                                                            else
                                                            {
                                                                ranse_money = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        ranse_money = double.Parse(ranse_price) * ranse_dazhelv * 0.01 + 0;
                                                    }
                                                }
                                                else
                                                {
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            ranse_money = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                        }
                                                        else
                                                        {
                                                            ranse_money = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_ranse, ranse_zhelv, double.Parse(ranse_price)) + 0;
                                                        }
                                                    }
                                                }
                                                if (piyi == 1)
                                                {
                                                    if (deadline == 1)
                                                    {
                                                        if (xitongzhekou == "0")
                                                            piyi_dazhelv = 100;
                                                    }
                                                    // The strict comparison is repeated for the piyi
                                                    // group, with piyi_zhelv against piyi_dazhelv.
                                                    if (piyi_zhelv < piyi_dazhelv)
                                                    {
                                                        if (ka_type != "")
                                                        {
                                                            if (ka_type == "优惠卡")
                                                            {
                                                                double qingxi_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                                double shangguang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                                double jinkoujiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                                double guochanjiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                                double baoyang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                                piyi_money = qingxi_yihui + shangguang_yihui + guochanjiang_yihui + jinkoujiang_yihui + baoyang_yihui + 0;
                                                            }
                                                            else
                                                            {
                                                                // The five items are priced separately, and
                                                                // gaobaoyang is passed with the a_baoyang flag.
                                                                double qingxi_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                                double shangguang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                                double jinkoujiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                                double guochanjiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                                double baoyang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                                piyi_money = qingxi_chuzhi + shangguang_chuzhi + guochanjiang_chuzhi + jinkoujiang_chuzhi + baoyang_chuzhi + 0;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // On the store path for the piyi group, the item
                                                        // switches decide which of the five prices are
                                                        // reduced by piyi_dazhelv.
                                                        double piyi_yihui = 0;
                                                        if (qingxi == 1) // (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(qingxi_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            piyi_yihui += double.Parse(qingxi_price);
                                                        if (baoyang == 1)// (9高档布艺保养类) 需打折
                                                            piyi_yihui += double.Parse(gaobaoyang_price) * piyi_dazhelv * 0.01;
                                                        else//不需打折
                                                            piyi_yihui += double.Parse(gaobaoyang_price);
                                                        if (guochanjiang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(guochanjiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(guochanjiang_price);
                                                        if (jinkoujiang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(jinkoujiang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(jinkoujiang_price);
                                                        if (shangguang == 1)// (7轻洗类) 需打折
                                                            piyi_yihui += double.Parse(shangguang_price) * piyi_dazhelv * 0.01;
                                                        else
                                                            piyi_yihui += double.Parse(shangguang_price);
                                                        piyi_money = piyi_yihui;
                                                    }
                                                }
                                                else
                                                {
                                                    if (ka_type != "")
                                                    {
                                                        if (ka_type == "优惠卡")
                                                        {
                                                            double qingxi_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                            double shangguang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                            double jinkoujiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                            double guochanjiang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                            double baoyang_yihui = launder_class.CardXiaofei.youhuika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                            piyi_money = qingxi_yihui + shangguang_yihui + guochanjiang_yihui + jinkoujiang_yihui + baoyang_yihui + 0;
                                                        }
                                                        else
                                                        {
                                                            double qingxi_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_qingxi, piyi_zhelv, double.Parse(qingxi_price));
                                                            double shangguang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_shangguang, piyi_zhelv, double.Parse(shangguang_price));
                                                            double jinkoujiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_jinkoujiang, piyi_zhelv, double.Parse(jinkoujiang_price));
                                                            double guochanjiang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_guochanjiang, piyi_zhelv, double.Parse(guochanjiang_price));
                                                            double baoyang_chuzhi = launder_class.CardXiaofei.chuzhika_type(huiyuan.txtcard.Text.Trim(), a_baoyang, piyi_zhelv, double.Parse(gaobaoyang_price));
                                                            piyi_money = qingxi_chuzhi + shangguang_chuzhi + guochanjiang_chuzhi + jinkoujiang_chuzhi + baoyang_chuzhi + 0;
                                                        }
                                                    }
                                                }
                                                // Mode 0 total: the four groups plus fujia.
                                                zhehoujia = Convert.ToString(xiyi_money + zhibu_money + ranse_money + piyi_money + double.Parse(fujia));
                                            }
                                            else
                                            {
                                                // An unknown mode number charges the garment's full
                                                // price.
                                                zhehoujia = danjia;
                                            }
                                        }
                                        else
                                        {
                                            // Garments without the "True" discount flag pay
                                            // yiwu_danjia unchanged.
                                            zhehoujia = danjia;
                                        }
                                      
                                        // jifen_sheze runs with ka_type "储值卡", this garment's
                                        // final price and the swiped card number.
                                        jifen_sheze(ka_type, zhehoujia, huiyuan.txtcard.Text.Trim());
                                        // Besides the shared fields, each garment row receives the
                                        // three card money splits.
                                        com.CommandText = "update t_shouyi_kaidan set yingshou_jine=" + float.Parse(textBox3.Text.Trim().ToString()) + ",shishou_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,huiyuan_id='" + launder_class.local_class.huiyuan_id + "',kaxianjin=" + kaxianjin + ",kazengkuan=" + kazengkuan + ",kafujiaxianjin=" + kafujiaxianjin + ",zhehou_danjia=" + zhehoujia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji where tiaoxingmahao=@tiaoxingmahao";
                                        com.Parameters.Clear();
                                        com.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                        com.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                        com.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                        com.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                                        // An error in this update jumps to the catch, which rolls
                                        // back the garment rows written so far.
                                        com.ExecuteNonQuery();

                                        // zhangdan_qishu is the billing period set above; it is 0
                                        // for non-credit cards.
                                        com1.CommandText = "update t_quzou_yiwu set yingshou_jine=" + float.Parse(textBox3.Text.Trim().ToString()) + ", shishou_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,huiyuan_id='" + launder_class.local_class.huiyuan_id + "',kaxianjin=" + kaxianjin + ",kazengkuan=" + kazengkuan + ",kafujiaxianjin=" + kafujiaxianjin + ",zhehou_danjia=" + zhehoujia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,zhangdanqishu=" + zhangdan_qishu + "  ,jifen='" + Huiyuan_Cent + "',jifen_type=@jifen_type,dange_jifen='" + Huiyuan_DangeCent + "',xiaofeidate='" + System.DateTime.Now + "'  where tiaoxingmahao=@tiaoxingmahao";
                                        com1.Parameters.Clear();
                                        com1.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                        com1.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                        com1.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                        com1.Parameters.AddWithValue("@jifen_type", Huiyuan_Cent_Type ?? "");
                                        com1.Parameters.AddWithValue("@tiaoxingmahao", dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                                        com1.ExecuteNonQuery();

                                    }
                                    // The ticket record also stores the card and gift balances
                                    // after payment, taken from kanei_yue and zengkuan_yue.
                                    com2.CommandText = "update t_xiaofei_jilu set xiaofei_jine=" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,xiaofeidate='" + System.DateTime.Now + "',huiyuan_id='" + launder_class.local_class.huiyuan_id + "',kaxianjin=" + kaxianjin + ",kazengkuan=" + kazengkuan + ",kafujiaxianjin=" + kafujiaxianjin + ",xfh_kaneiyue=" + kanei_yue + ",xfh_zengkuanyue=" + zengkuan_yue + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,shouyinyuan=@shouyinyuan ,jifen='" + Huiyuan_Cent + "',jifen_type=@jifen_type  where piaodanhao=@piaodanhao";
                                    com2.Parameters.Clear();
                                    com2.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
                                    com2.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
                                    com2.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
                                    com2.Parameters.AddWithValue("@shouyinyuan", launder_class.local_class.login_name ?? "");
                                    com2.Parameters.AddWithValue("@jifen_type", Huiyuan_Cent_Type ?? "");
                                    // The ticket record is keyed by the piaodanhao field, even in
                                    // a single-item checkout.
                                    com2.Parameters.AddWithValue("@piaodanhao", piaodanhao);
                                    com2.ExecuteNonQuery();
                                    // The card-total update built before pricing runs here on
                                    // com2, inside the transaction and after the ticket record.
                                    com2.CommandText = sql1;
                                    com2.Parameters.Clear();
                                    // If this card update fails, the catch rolls back the ticket
                                    // record and every garment row with it. Card totals and the
                                    // checkout are therefore saved together or not at all.
                                    com2.ExecuteNonQuery();
                                    // Commit here covers the three tables and the card totals.
                                    trans.Commit();
                                    // The connection is closed before the display, reminder and
                                    // text steps, which run outside the transaction.
                                    local_class.p_con.Close();
                                    // The display is driven with the raw textBox20 text, not
                                    // txtshimoney, which this branch does not set.
                                    string command_3cm = Convert.ToChar(27).ToString() + Convert.ToChar(115).ToString() + "3";
                                    com_send(command_3cm, command_3cm.Length);
                                    string command_jine = '\u001b' + "Q" + "A" + textBox20.Text.Trim() + '\r';
                                    com_send(command_jine, command_jine.Length);

                                    // yue and zengkuan come from the pre-payment balance fields.
                                    // Empty or null text is replaced by "0" before the reminder
                                    // shows.
                                    string yue = xiaofei_qiankayue.ToString();
                                    string zengkuan = xiaofei_qiankazengkuan.ToString();
                                    if (yue == "" || yue == null) yue = "0";
                                    if (zengkuan == "" || zengkuan == null) zengkuan = "0";
                                    // The reminder data is re-read by member id, not by the swiped
                                    // card number. With huiyuan_id 0 these lookups can return
                                    // nothing.
                                    string kh = local_class.p_fieldvalue("select kahao from t_huiyuan_faka where id='" + launder_class.local_class.huiyuan_id + "'", "t_huiyuan_faka", "kahao");
                                    string xingming = local_class.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where id='" + launder_class.local_class.huiyuan_id + "'", "t_huiyuan_faka", "huiyuan_name");
                                    // sjh, the phone stored for the member id, is the number the
                                    // text message is sent to.
                                    string sjh = local_class.p_fieldvalue("select huiyuan_shouji from t_huiyuan_faka where id='" + launder_class.local_class.huiyuan_id + "'", "t_huiyuan_faka", "huiyuan_shouji");
                                    // The array order is what Show_yuetixing receives: card, name,
                                    // phone, balances before payment, the two amounts deducted,
                                    // and balances after payment.
                                    string[] str = { kh, xingming, sjh, yue, zengkuan, kaxianjin.ToString(), kazengkuan.ToString(), kanei_yue.ToString(), zengkuan_yue.ToString() };
                                    Show_yuetixing(str);

                                    // xy captures the received amount before the template message,
                                    // texts, printing and reload run.
                                    string xy = textBox20.Text.Trim();
                                    local_class.message_infor("结帐成功!");

                                    //发送模板消息
                                    Comment.Fasongmubanxiaoxi(kh, "", "示例门店", System.DateTime.Now.ToString(), textBox20.Text.Trim().ToString(), "取衣扣款");
                                    #region  短信发送
                                    // Texts go out only when consumption notices are enabled and a
                                    // link method is configured. Any mode other than "短信猫连接" uses
                                    // the gateway sender.
                                    if (launder_class.GsmSend.isxiaofeifs)
                                    {
                                        // string.IsNullOrEmpty guards the link-mode comparisons
                                        // below, so an unset mode sends nothing.
                                        if (!string.IsNullOrEmpty(launder_class.GsmSend.GetLinkWays))
                                        {
                                            // Any configured mode other than "短信猫连接" goes to
                                            // WangGuanFaSong with the card, amount, balance and
                                            // phone.
                                            if (launder_class.GsmSend.GetLinkWays != "短信猫连接")
                                            {
                                                WangGuanFaSong(kh, textBox20.Text.Trim().ToString(), kanei_yue.ToString(), sjh);
                                            }
                                            else
                                            {
                                                //发送短信
                                                launder_class.GsmSend.sendtype = "消费";
                                                // The static send fields are set before AutoSend is
                                                // called, since it reads them.
                                                launder_class.GsmSend.telephone = sjh;

                                                // leixing and leixing3 run the same query. Both hold
                                                // f_zengkuan: one is used as the card label, the
                                                // other as the gift balance.
                                                string leixing = local_class.p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='" + (kh ?? "").Replace("'", "''") + "'", "t_huiyuan_faka", "f_zengkuan");
                                                string leixing3 = local_class.p_fieldvalue("select f_zengkuan from t_huiyuan_faka where kahao='" + (kh ?? "").Replace("'", "''") + "'", "t_huiyuan_faka", "f_zengkuan");
                                                // The greeting prefix comes from
                                                // Comment.GetManOrManmen, given the stored name and
                                                // phone.
                                                string kah = Comment.GetManOrManmen(xingming, sjh);
                                                // Worked example: prefix P, card K, amount 58,
                                                // balance 120 and f_zengkuan G give
                                                // P您好，您卡号为K的G已成功消费:58元, 卡内余额120元赠款余额G. followed by
                                                // xiaofeicontent.
                                                launder_class.GsmSend.sendinfo = kah + "您好，您卡号为" + kh + "的" + leixing3 + "已成功消费:" + textBox20.Text.Trim().ToString() + "元, 卡内余额" + kanei_yue.ToString() + "元赠款余额" + leixing + "." + launder_class.GsmSend.xiaofeicontent;
                                                // AutoSend is called only after sendtype, telephone
                                                // and sendinfo have all been assigned.
                                                短信发送模块.SendInfo.AutoSend();
                                            }
                                        }
                                    }
                                    #endregion

                                    string sql = "select * from t_shouyi_kaidan where piaodanhao ='" + textBox1.Text.Trim().Replace("'", "''") + "' ";
                                    dataSet2 = local_class.p_dataset(sql, "t_shouyi_kaidan");
                                    dgv_huiyuan.DataSource = new DataTable();
                                    dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
                                    // "不打开" is passed to Print here; the discount-card branch
                                    // passes "打开".
                                    qianxiang = "不打开";
                                    Print();
                                    radioButton1.Checked = true;
                                    button1_Click(sender, e);

                                    // Worked example: received 58, kanei_yue 120 and zengkuan_yue
                                    // 15 append 付款金额为58元卡内余额为120元赠款余额为15元.
                                    string jiezhan = fukuan_type + "结账成功,";
                                    if (float.Parse(xy) > 0)
                                    { jiezhan = jiezhan + "付款金额为" + xy + "元"; }
                                    if (kanei_yue > 0)
                                    {
                                        jiezhan = jiezhan + "卡内余额为" + kanei_yue.ToString() + "元";
                                    }
                                    if (zengkuan_yue > 0)
                                    {
                                        jiezhan = jiezhan + "赠款余额为" + zengkuan_yue.ToString() + "元";
                                    }
                                    // Speech failures are ignored here too, so a completed payment
                                    // is never rolled back because of audio.
                                    try
                                    {
                                        launder_class.voiceclass v = new launder_class.voiceclass();
                                        v.playsound(jiezhan);
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch
                                {
                                    // Only uncommitted garment, ticket and card total updates are
                                    // undone.
                                    if (trans.Connection != null) trans.Rollback();
                                    local_class.message_erro("System is error!");
                                    local_class.p_con.Close();
                                }
                            }
                        }

                    }
#region  微信推送
                        // WxCode is copied before the push so the catch can tell whether
                        // credentials were known when it failed.
                        string WxCode = "";
                        // WxPwd is copied alongside WxCode, so the failure record holds the same
                        // credentials the push used.
                        string WxPwd = "";
                        
                        // The push runs after either branch whenever the swipe dialog was not
                        // abandoned, even if no payment was saved.
                        try {
                            // Without a configured GsmSend.Code no push is attempted and nothing
                            // is recorded.
                            if (!string.IsNullOrEmpty(launder_class.GsmSend.Code))
                            {
                                WxCode=  launder_class.GsmSend.Code;
                                WxPwd=  launder_class.GsmSend.Pwd;
                                // The using block disposes the WeChatPush object even when
                                // XiaoFPush throws.
                                using (Push.WeChatPush push = new Push.WeChatPush())
                                {
                                    
                                    // Convert.ToDecimal(txtshimoney.Text) throws on empty or
                                    // non-numeric text. That failure lands in the catch and is
                                    // recorded as a failed push. The card type and number sent
                                    // here come from the form's txtkalei and txtcard boxes.
                                    push.XiaoFPush(new Push.XiaoFMes
                                    {
                                         Code = launder_class.GsmSend.Code,
                                         Pwd =  launder_class.GsmSend.Pwd,
                                        CardType = txtkalei.Text,
                                       CardNum =  txtcard.Text,
                                       JinESpecified = true,
                                       JinE = System.Convert.ToDecimal(txtshimoney.Text),
                                       Mobile = txtphone.Text,
                                       KaNJinE =kanei_yue.ToString(),
                                       MenD = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong")
                                });
                                }
                            }
                            
                        } catch
                        {
                            // On failure the message is saved through H_WeChatPushBll with state
                            // 6, but only if credentials had been read. Other failures are dropped
                            // silently.
                            if (!string.IsNullOrEmpty(WxCode))
                            {
                                // The failure record copies the push fields, but JinE is kept as
                                // text here, so an amount that could not be converted is still
                                // stored.
                                Model.H_WeChatPush valM = new Model.H_WeChatPush();
                                // state 6 is the value this code stores for a failed push; only
                                // the Bll code gives it meaning.
                                valM.state = 6;
                                valM.Code = WxCode;
                                valM.Pwd = WxPwd;
                                // Card type and number come from the form's own txtkalei and
                                // txtcard boxes, not from the swipe dialog.
                                valM.CardType = txtkalei.Text;
                                valM.CardNum = txtcard.Text;
                                valM.JinE = txtshimoney.Text;
                                valM.Mobile = txtphone.Text;
                                valM.NCardNum = kanei_yue.ToString();
                                // DianH takes the same t_System.beiyong value that was sent as
                                // MenD.
                                valM.DianH = local_class.p_fieldvalue("select beiyong from t_System ", "t_System", "beiyong");
                                Bll.H_WeChatPushBll b = new Bll.H_WeChatPushBll();
                                // Insert runs outside any try. If it throws, the exception leaves
                                // this catch and the handler.
                                b.Insert(valM);
                            }
                        }
#endregion
                    
                }
            }
        }
    }
}
