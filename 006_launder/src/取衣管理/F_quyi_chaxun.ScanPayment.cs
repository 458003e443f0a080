/*
 * Settles garment pickup by bank-card payment and reads member cards for the pickup-query form.
 * btnTiaoma_Click checks the amounts on screen and reloads the rows to settle into dataSet1. It
 * lets the operator confirm, then opens a payment dialog with Yinliancardfukuai as its callback.
 * The callback works out the amounts again, applies the per-category discount settings to each
 * row, and updates three tables in one transaction. After that it syncs the bill, writes to the
 * serial port, prints, refreshes the grid and speaks a summary. Is_danjian_jiezhang decides
 * throughout whether rows are keyed by barcode (single item) or by ticket number.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms; 
using launder.launder_class;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using JustinIO;
using USBPRINTDLL;
using 洗衣收银软件普及版;
namespace launder.取衣管理
{
    /// <summary>
    /// F_quyi_chaxun 的摘要说明。
    /// </summary>
    public partial class F_quyi_chaxun : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so one port object is shared by every instance of this form.
        /// </summary>
        private static JustinIO.CommPort ss_port = new JustinIO.CommPort();

        //================================================================================
        public static bool isload=false;
        /// <summary>
        /// Default label; the bank-card flow overwrites it with one of two labels and writes it
        /// into every table it updates.
        /// </summary>
        public  string fukuan_type="后付现金";
         public static  bool zdquyi=true;//是否自动取衣
       
        public static double quan_zhaoling;//全面折扣时的找零值
        public static double xiyiquan;
        public static double quanxianjin;
        public static double kayingxianjin;
        public static double kashixianjin;
        public static double kaxianjin;
        public static double kazengkuan;
        public static double kafujiaxianjin;
        public static double zeng_limt_jine;
        public static double undazhejine;
        public static double hejijine;
        /// <summary>
        /// Read here only when building the spoken message, and only spoken when greater than zero.
        /// </summary>
        public double kanei_yue;
        public double zengkuan_yue;
        public static double xiaofei_qiankayue;
        public static double xiaofei_qiankazengkuan;
        static string heshi_hao = "0";
        static string jiange_time = "1000";

        /// <summary>
        /// Both payment handlers declare a local with the same name, so they never write this
        /// static.
        /// </summary>
        public static double yingfu_jine = 0;

        static int zhangdan_qishu = 0;


        /// <summary>
        /// Chooses between barcode-keyed single-item settlement and ticket-keyed settlement in both
        /// handlers and in the SQL sent by the callback.
        /// </summary>
        public static bool Is_danjian_jiezhang = false;

        public static double yuihuika_shishou = 0;
        /// <summary>
        /// Starts a bank-card settlement: it validates amounts, reloads the rows, asks for
        /// confirmation and hands over to the payment dialog; no database writes happen in this
        /// handler itself.
        /// </summary>
        private void btnTiaoma_Click(object sender, System.EventArgs e)
        {
            if (local_class.IsBack())
            {
                return;
            }

            // Empty or non-numeric amounts are reported to the operator before anything is
            // charged.
            float shishou_jine, yingfu_zong, fukuan_shu;
            // TryParse guards only this handler; the callback later parses the same boxes again
            // with float.Parse.
            if (!float.TryParse(txtshimoney.Text.Trim(), out shishou_jine) || !float.TryParse(textBox3.Text.Trim(), out yingfu_zong) || !float.TryParse(textBox20.Text.Trim(), out fukuan_shu))
            {
                local_class.message_erro("请输入正确的金额！");
                return;
            }
            // Amount still due, e.g. textBox3 100 and txtshimoney 20 give 80; this local hides the
            // static field of the same name.
            double yingfu_jine = yingfu_zong - shishou_jine;
            // The test compares text, so exactly "0" is refused but "0.00" is not; an empty
            // dataSet1 also ends at the prompt below.
            if (textBox20.Text.Trim().ToString() != "0" && dataSet1.Tables[0].Rows.Count != 0)
            {

                // Change owed, e.g. 90 paid against 100 total with 20 already received: 90 - (100
                // - 20) = 10.
                float zhaoling = float.Parse(textBox20.Text.Trim().ToString()) - (float.Parse(textBox3.Text.Trim().ToString()) - shishou_jine);

                float jine2 = (float.Parse(textBox20.Text.Trim()));
                // The key comes from the first loaded row, and dataSet1 is replaced by whatever
                // Get_jiezhang_ds returns for it.
                if (Is_danjian_jiezhang)
                {
                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());
                }
                else
                {
                    dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());

                }



                // This check duplicates the one in the callback. The operator can cancel here,
                // before the card dialog opens; after payment the callback only shows the amounts
                // and always records the settlement.
                if (jine2 >= yingfu_jine)
                {
                    // Overwrites the entered amount with the due amount before the dialog opens,
                    // so with 90 entered and 80 due the dialog's Money and the callback both see
                    // 80.00.
                    textBox20.Text = yingfu_jine.ToString("F2");
                    if (MessageBox.Show("顾客付款" + jine2 + "元" + "\n\n" + "应找" + zhaoling.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
                    fukuan_type = "银联卡后付款";
                }
                else
                    if (checkBox2.Checked)//若选择 优惠价
                    {
                        fukuan_type = "银联卡后付款优惠价";
                        zhaoling = 0;
                        if (MessageBox.Show("顾客付款" + jine2 + "元" + "\n\n" + "应找" + zhaoling.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;

                    }
                    else
                    {
                        MessageBox.Show("付款金额不足，不能结帐！", "付款提示");
                        return;
                    }

                // The dialog receives the amount from textBox20 after any overwrite above, plus
                // the customer, card and cashier details for display.
                洗衣收银软件普及版.zhifu.Frmweixinzz ss = new 洗衣收银软件普及版.zhifu.Frmweixinzz();
               ss.Money =decimal.Parse( textBox20.Text.Trim());
              ss.Chuchu = 洗衣收银软件普及版.zhifu.AddFang.取衣;
               ss.InfoUi=new 洗衣收银软件普及版.zhifu.ModalUI()
               {
                   Gukename = txtname.Text.Trim(),
                   GukePhone = txtphone.Text.Trim(),
                   Vipkahao = txtcard.Text.Trim(),
                   Ygname =launder_class.local_class.login_name
               };
               //支付回调事件
             ss.Yinlianfu = new 洗衣收银软件普及版.zhifu.DqWeituo(Yinliancardfukuai);
               // Modal call; Yinliancardfukuai is passed as the dialog's Yinlianfu delegate, and
               // this handler does nothing after the dialog closes.
               ss.ShowDialog();
            }
            else
            {
                local_class.message_erro("请刷入金额！");
            }


        }
        /// <summary>
        /// 银联卡支付回调
        /// </summary>
        private void Yinliancardfukuai(object sender, EventArgs e)
        {
            // Recomputes every amount from the text boxes instead of receiving them from the
            // dialog; after the overwrite above, 80.00 entered against 80 due gives change 0 and
            // shishou 80.
            float shishou_jine = float.Parse(txtshimoney.Text.Trim());
            double yingfu_jine = float.Parse(textBox3.Text.Trim()) - shishou_jine;

            float zhaoling = float.Parse(textBox20.Text.Trim().ToString()) - (float.Parse(textBox3.Text.Trim().ToString()) - shishou_jine);

            // shishou is payment minus change, which equals the due amount whenever payment covers
            // it.
            float shishou = float.Parse(textBox20.Text.Trim().ToString()) - zhaoling;
            float jine2 = (float.Parse(textBox20.Text.Trim()));
            // Reloads the rows again, so the writes below use a fresh query keyed on the first
            // row's barcode or ticket number.
            if (Is_danjian_jiezhang)
            {
                dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());
            }
            else
            {
                dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());

            }



            // Same branching as the button handler but without a cancel option; only the
            // not-enough case stops here.
            if (jine2 >= yingfu_jine)
            {
                textBox20.Text = yingfu_jine.ToString("F2");
                MessageBox.Show("顾客付款" + jine2 + "元" + "\n\n" + "应找" + zhaoling.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                fukuan_type = "银联卡后付款";
            }
            else
                if (checkBox2.Checked)//若选择 优惠价
                {
                    fukuan_type = "银联卡后付款优惠价";
                    // In the short-payment case the whole amount entered is recorded as received.
                    shishou = float.Parse(textBox20.Text.Trim().ToString());
                    zhaoling = 0;
                    MessageBox.Show("顾客付款" + jine2 + "元" + "\n\n" + "应找" + zhaoling.ToString("F2") + "元", "结帐提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    MessageBox.Show("付款金额不足，不能结帐！", "付款提示");
                    return;
                }

            //读取打折设置
            double xiyi_dazhelv = 0;
            double zhibu_dazhelv = 0;
            double ranse_dazhelv = 0;
            double piyi_dazhelv = 0;
            string xiyi_dazhe = "";
            string zhibu_dazhe = "";
            string ranse_dazhe = "";
            string piyi_dazhe = "";
            string youxiaoqi_count = "";
            string deadline = "";
            // When the settings table has nothing, every flag stays empty, so no category is
            // discounted and the period test below does not matter.
            if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
            {
                xiyi_dazhe = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi").ToString();
                xiyi_dazhelv = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));
                zhibu_dazhe = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu").ToString();
                zhibu_dazhelv = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));
                ranse_dazhe = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse").ToString();
                ranse_dazhelv = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));
                piyi_dazhe = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi").ToString();
                piyi_dazhelv = System.Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));
                deadline = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline").ToString();
                // Counts settings rows whose start and end dates cover today, comparing date text
                // in SQL, and keeps the result as a string.
                youxiaoqi_count = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date.ToString() + "' and enddate>='" + DateTime.Now.Date.ToString() + "'").ToString();
            }
            // With deadline not "1" the discounts always apply; with deadline "1" they apply only
            // when the count above is not "0".
            bool zai_youxiaoqi = deadline != "1" || youxiaoqi_count != "0";

            SqlTransaction sat;
            SqlCommand scd, scd2, scd3;

            // All three commands share one connection and transaction, so the row updates and the
            // ticket update commit or roll back together.
            local_class.p_con.Open();
            sat = local_class.p_con.BeginTransaction();

            scd = new SqlCommand();
            scd.Transaction = sat;
            scd.Connection = local_class.p_con;

            scd2 = new SqlCommand();
            scd2.Transaction = sat;
            scd2.Connection = local_class.p_con;

            scd3 = new SqlCommand();
            scd3.Transaction = sat;
            scd3.Connection = local_class.p_con;

            // Set only after Commit succeeds; the catch reads it to decide whether to roll back.
            bool yitijiao = false;
            try
            {
                for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                {
                    DataRow row = dataSet1.Tables[0].Rows[i];
                    // Any null or non-numeric price column throws here, which lands in the catch
                    // and rolls the whole settlement back.
                    double changguixi = double.Parse(row["changguixi"].ToString());
                    double ganxi = double.Parse(row["ganxi"].ToString());
                    double shuixi = double.Parse(row["shuixi"].ToString());
                    double dantang = double.Parse(row["dantang"].ToString());
                    double qingxi = double.Parse(row["qingxi"].ToString());
                    double gaobaoyang = double.Parse(row["gaobaoyang"].ToString());
                    double jinkoujiang = double.Parse(row["jinkoujiang"].ToString());
                    double guochanjiang = double.Parse(row["guochanjiang"].ToString());
                    double shangguang = double.Parse(row["shangguang"].ToString());
                    double zhibu = double.Parse(row["zhibu"].ToString());
                    double ranse = double.Parse(row["ranse"].ToString());
                    double yiwu_danjia = double.Parse(row["yiwu_danjia"].ToString());

                    // Whatever part of the unit price is not in a named category is kept
                    // undiscounted, e.g. price 50 with changguixi 30 and ranse 10 leaves qita_jine
                    // 10.
                    double qita_jine = yiwu_danjia - changguixi - ganxi - shuixi - dantang - qingxi - gaobaoyang - ranse - zhibu - jinkoujiang - guochanjiang - shangguang;
                    double xiyi_jine = changguixi + ganxi + shuixi + dantang;
                    double zhibu_jine = zhibu;
                    double ranse_jine = ranse;
                    double piyi_jine = qingxi + gaobaoyang + jinkoujiang + guochanjiang + shangguang;

                    // Rates are percentages: 80 turns 30 into 0.8 × 30 = 24.
                    if (xiyi_dazhe == "1" && zai_youxiaoqi)
                        xiyi_jine = xiyi_dazhelv * 0.01 * xiyi_jine;
                    if (zhibu_dazhe == "1" && zai_youxiaoqi)
                        zhibu_jine = zhibu_dazhelv * 0.01 * zhibu_jine;
                    if (ranse_dazhe == "1" && zai_youxiaoqi)
                        ranse_jine = ranse_dazhelv * 0.01 * ranse_jine;
                    if (piyi_dazhe == "1" && zai_youxiaoqi)
                        piyi_jine = piyi_dazhelv * 0.01 * piyi_jine;

                    // Continuing the example with only the first category discounted: 10 + 24 + 10
                    // = 44.
                    double zhehou_danjia = qita_jine + (xiyi_jine + ranse_jine + piyi_jine + zhibu_jine);

                    if (Is_danjian_jiezhang)////单件结账
                    {
                        // The subquery reads the ticket total before scd2 adds this payment after
                        // the loop, so the item gets the previous total plus shishou; moving scd2
                        // earlier would count the payment twice.
                        scd.CommandText = "update t_shouyi_kaidan set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+@shishou,fukuan_type=@fukuan_type,zhaoling=@zhaoling,zhehou_danjia=@zhehou_danjia,huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=@huiyuan_id ,danjian_shishou_jine =@danjian_shishou_jine where tiaoxingmahao=@tiaoxingmahao";
                        SetCanshu(scd,
                            "@piaodanhao", row["piaodanhao"].ToString(),
                            "@shishou", (decimal)shishou,
                            "@fukuan_type", fukuan_type,
                            "@zhaoling", (decimal)zhaoling,
                            "@zhehou_danjia", (decimal)zhehou_danjia,
                            "@huiyuan_name", txtname.Text.Trim(),
                            "@huiyuan_shouji", txtphone.Text.Trim(),
                            "@huiyuan_id", huiyuan_id,
                            "@danjian_shishou_jine", shishou.ToString(),
                            "@tiaoxingmahao", row["tiaoxingmahao"].ToString());
                        scd.ExecuteNonQuery();

                        // This table is given the amount in textBox20 as @jine instead of shishou,
                        // and is stamped with the current time.
                        scd3.CommandText = "update t_quzou_yiwu set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+@jine,fukuan_type=@fukuan_type,zhehou_danjia=@zhehou_danjia,huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=@huiyuan_id ,danjian_shishou_jine =@danjian_shishou_jine,xiaofeidate=@xiaofeidate  where tiaoxingmahao=@tiaoxingmahao";
                        SetCanshu(scd3,
                            "@piaodanhao", row["piaodanhao"].ToString(),
                            "@jine", (decimal)float.Parse(textBox20.Text.Trim().ToString()),
                            "@fukuan_type", fukuan_type,
                            "@zhehou_danjia", (decimal)zhehou_danjia,
                            "@huiyuan_name", txtname.Text.Trim(),
                            "@huiyuan_shouji", txtphone.Text.Trim(),
                            "@huiyuan_id", huiyuan_id,
                            "@danjian_shishou_jine", shishou.ToString(),
                            "@xiaofeidate", DateTime.Now,
                            "@tiaoxingmahao", row["tiaoxingmahao"].ToString());
                        scd3.ExecuteNonQuery();

                    }
                    else//计件结账
                    {
                        // Only rows whose fukuan_type still contains 未付款 are touched, and each one
                        // gets the whole shishou added; since fukuan_type is replaced, a second
                        // run will not match the same rows.
                        scd.CommandText = "update t_shouyi_kaidan set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+@shishou,zhaoling=@zhaoling,zhehou_danjia=@zhehou_danjia,huiyuan_name=@huiyuan_name,fukuan_type=@fukuan_type,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=@huiyuan_id where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                        SetCanshu(scd,
                            "@yingshou_jine", textBox3.Text.Trim(),
                            "@shishou", (decimal)shishou,
                            "@zhaoling", (decimal)zhaoling,
                            "@zhehou_danjia", (decimal)zhehou_danjia,
                            "@huiyuan_name", txtname.Text.Trim(),
                            "@fukuan_type", fukuan_type,
                            "@huiyuan_shouji", txtphone.Text.Trim(),
                            "@huiyuan_id", huiyuan_id,
                            "@tiaoxingmahao", row["tiaoxingmahao"].ToString());
                        scd.ExecuteNonQuery();

                        // Same filter and the same new payment label as the statement above, so
                        // both tables mark the same rows as paid.
                        scd3.CommandText = "update t_quzou_yiwu set yingshou_jine=@yingshou_jine,shishou_jine=shishou_jine+@jine,fukuan_type=@fukuan_type,zhehou_danjia=@zhehou_danjia,huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,huiyuan_id=@huiyuan_id ,xiaofeidate=@xiaofeidate  where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                        SetCanshu(scd3,
                            "@yingshou_jine", textBox3.Text.Trim(),
                            "@jine", (decimal)float.Parse(textBox20.Text.Trim().ToString()),
                            "@fukuan_type", fukuan_type,
                            "@zhehou_danjia", (decimal)zhehou_danjia,
                            "@huiyuan_name", txtname.Text.Trim(),
                            "@huiyuan_shouji", txtphone.Text.Trim(),
                            "@huiyuan_id", huiyuan_id,
                            "@xiaofeidate", DateTime.Now,
                            "@tiaoxingmahao", row["tiaoxingmahao"].ToString());
                        scd3.ExecuteNonQuery();
                    }

                }



                // The ticket record is updated once after the loop; only ticket mode also sets
                // yingshou_jine, and both modes clear the card number and record the logged-in
                // cashier.
                if (Is_danjian_jiezhang)
                {
                    scd2.CommandText = "update t_xiaofei_jilu set xiaofei_jine=xiaofei_jine+@shishou,fukuan_type=@fukuan_type,xiaofeidate=@xiaofeidate,huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=@huiyuan_id,huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                }
                else
                {
                    scd2.CommandText = "update t_xiaofei_jilu set yingshou_jine=@yingshou_jine,xiaofei_jine=xiaofei_jine+@shishou,fukuan_type=@fukuan_type,xiaofeidate=@xiaofeidate,huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=@huiyuan_id,huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                }
                // Keyed on the form's piaodanhao field, not on the rows just reloaded; parameters
                // the single-item SQL does not use are still added.
                SetCanshu(scd2,
                    "@yingshou_jine", textBox3.Text.Trim(),
                    "@shishou", (decimal)shishou,
                    "@fukuan_type", fukuan_type,
                    "@xiaofeidate", DateTime.Now,
                    "@huiyuan_name", txtname.Text.Trim(),
                    "@huiyuan_shouji", txtphone.Text.Trim(),
                    "@huiyuan_id", huiyuan_id,
                    "@shouyinyuan", launder_class.local_class.login_name,
                    "@piaodanhao", piaodanhao);

                scd2.ExecuteNonQuery();

                // From here on the settlement is permanent; later failures cannot undo it.
                sat.Commit();
                yitijiao = true;
                // The connection is closed before the follow-up sync and screen work, which go
                // through local_class helpers.
                local_class.p_con.Close();
                //修改账单的实收金额 
                string piaodanhao_zhi = (piaodanhao ?? "").ToString().Replace("'", "''");
                // This sync runs outside the transaction. Once the commit has succeeded, a failure
                // here still reaches the catch below, which then leaves the committed transaction
                // alone.
                local_class.p_exen("update t_shouyi_kaidan set  shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao='" + piaodanhao_zhi + "') where piaodanhao='" + piaodanhao_zhi + "' and fukuan_type not like '%未付款%'");

                // The paid amount is copied into txtshimoney, which the serial command below
                // reads.
                txtshimoney.Text = textBox20.Text;

                // Two ESC-prefixed commands go out through com_send, the second carrying the paid
                // amount followed by a carriage return; the length passed is the string length.
                string command_3cm = ((char)(27)).ToString() + "s" + "3";
                com_send(command_3cm, command_3cm.Length);
                string command_jine = ((char)(27)).ToString() + "Q" + ((char)(65)).ToString() + txtshimoney.Text.Trim() + ((char)(13)).ToString();
                com_send(command_jine, command_jine.Length);

                // Captured before the refresh below so the spoken amount is the one that was
                // settled.
                string jine = textBox20.Text;
                local_class.message_infor("结帐成功!");
                qianxiang = "不打开";
                Print();

                // Selecting radioButton1 and rerunning button1_Click redoes the form's main query
                // with that option.
                radioButton1.Checked = true;
                button1_Click(sender, e);
                // Reloads the ticket named in textBox1, with quotes doubled, to show its rows in
                // dgv_huiyuan.
                string st = "select * from t_shouyi_kaidan where piaodanhao ='" + textBox1.Text.Trim().Replace("'", "''") + "' ";

                dataSet2 = local_class.p_dataset(st, "t_shouyi_kaidan");
                // Binding an empty table first makes the grid drop its old binding before the new
                // view is attached.
                dgv_huiyuan.DataSource = new DataTable();
                dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;


                //语音播报
                string chaoxi1 = fukuan_type + "结账成功,";
                // A zero amount and non-positive balances are left out of the spoken sentence.
                if (float.Parse(jine) > 0)
                    chaoxi1 = chaoxi1 + "付款金额为" + jine + "元";
                if (kanei_yue > 0)
                    chaoxi1 = chaoxi1 + "卡内余额为" + kanei_yue.ToString() + "元";
                if (zengkuan_yue > 0)
                    chaoxi1 = chaoxi1 + "赠款余额为" + zengkuan_yue.ToString() + "元";
                // Speech errors are swallowed so they never reach the outer catch.
                try
                {
                    launder_class.voiceclass vc = new launder_class.voiceclass();
                    vc.playsound(chaoxi1);
                }
                catch { }

            }
            catch
            {
                // A failure before commit rolls back and shows an error; after commit the error is
                // silent and the committed data stays.
                if (!yitijiao)
                {
                    sat.Rollback();
                    local_class.message_erro("System is error!");
                }
                // Also runs after a successful commit, when the connection is already closed,
                // which SqlConnection allows.
                local_class.p_con.Close();
            }
        }

        /// <summary>
        /// Fills a command from alternating name and value arguments, clearing old parameters first
        /// because the same commands are reused for every row.
        /// </summary>
        private static void SetCanshu(SqlCommand scd, params object[] canshu)
        {
            scd.Parameters.Clear();
            // Stops at the last complete pair, so an odd trailing argument is ignored.
            for (int i = 0; i + 1 < canshu.Length; i += 2)
            {
                // A null value becomes DBNull; AddWithValue infers the SQL type, so the decimal
                // casts above give decimal parameters and strings give text.
                scd.Parameters.AddWithValue(canshu[i].ToString(), canshu[i + 1] ?? DBNull.Value);
            }
        }

        /// <summary>
        /// 读会员卡
        /// </summary>
        private void button3_Click_1(object sender, System.EventArgs e)
        {
            // Opens the reader and picks one of three read paths from the ic_read setting and the
            // device handle; on success it copies name, phone and card number from Card's static
            // fields into the text boxes.
            DcCardfei.InitIC();
            // Without an ic_read setting nothing is read and no box changes.
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read") != null)
            {
                int ic_read = int.Parse(local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ic_read").ToString());
                try
                {
                    // ic_read 1 uses Card.readCard with none of the checks below.
                    if (ic_read == 1)
                    {
                        Card card = new Card();
                        card.readCard();
                    }
                    else if (DcCardfei.IcDev > -1)
                    {
                        DcCardfei.readCard();
                        DcCardfei.ExitIC();
                        // Each rejection clears Card's static fields before returning, so later
                        // readers of Card do not see the refused card's details.
                        if (launder_class.DcCardfei.m1kaxuliehao == "")
                        {
                            Qingkong_card();
                            local_class.message_erro("没有检测到卡！");
                            return;
                        }
                        if (Card.vipShop == "")
                        {
                            Qingkong_card();
                            local_class.message_erro("此卡未被初始化，请换张卡操作！");
                            return;
                        }
                        if (Card.vipKazhong.IndexOf("信用") != -1)
                        {
                            Qingkong_card();
                            local_class.message_erro("信用卡不能使用！");
                            return;
                        }
                        launder_class.local_class.huiyuan_kahao = Card.vipCard;
                        // Looks up the loss flag by card number with quotes doubled; "1" refuses
                        // the card.
                        string guashi = local_class.p_fieldvalue("select guashi from t_huiyuan_faka where kahao='" + launder_class.local_class.huiyuan_kahao.Replace("'", "''") + "'", "t_huiyuan_faka", "guashi");
                        if (guashi == "1")
                        {
                            Qingkong_card();
                            local_class.message_erro("此卡为挂失状态应当回收！");
                            return;
                        }
                    }
                    else
                    {
                        DcCard dccard = new DcCard();
                        dccard.readCard();
                        DcCardfei.ExitIC();
                    }
                }
                catch
                {
                    return;
                }
                textBox4.Text = Card.vipName;
                textBox5.Text = Card.vipPhone;
                textBox9.Text = Card.vipCard;
            }
        }

        /// <summary>
        /// Resets the listed Card static fields to empty strings; Card's other fields are left as
        /// they are.
        /// </summary>
        private static void Qingkong_card()
        {
            Card.vipCardName = "";
            Card.vipZhekou = "";
            Card.vipShop = "";
            Card.vipLeaveMoney = "";
            Card.vipName = "";
            Card.vipPhone = "";
            Card.vipUseMoney = "";
            Card.vipNummber = "";
            Card.faka_luming = "";
            Card.vipLeaveZeng = "";
            Card.vipCard = "";
        }

        private static char[] hexDigits = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };



        #region
        /// <summary>
        /// POS接口类
        /// </summary>
        public class NativeWIN32
        {
            /// <summary>
            /// P/Invoke bindings into POSDLL.dll, which is loaded on first call; SetLastError on
            /// some lets Marshal.GetLastWin32Error report their native failures.
            /// </summary>
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_KickOutDrawer(int nID, int nOnTimes, int nOffTimes);

            /// <summary>
            /// CharSet.Ansi with LPStr passes the port name as an ANSI string.
            /// </summary>
            [DllImport("POSDLL.dll", CharSet = CharSet.Ansi)]
            public static extern int POS_Open(
                [MarshalAs(UnmanagedType.LPStr)] string pszPortName,
                int nComBaudrate,
                int nComDataBits,
                int nComStopBits,
                int nComParity,
                int nComFlowControl);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_CutPaper(int nMode, int nDistance);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetRightSpacing(int nMode);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetLineSpacing(int nDistance);

            [DllImport("POSDLL.dll")]
            public static extern int POS_FeedLine();

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetCharSetAndCodePage")]
            public static extern int POS_SetCharSetAndCodePage(int nCharSet);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetMotionUnit")]
            public static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);

            [DllImport("POSDLL.dll", EntryPoint = "POS_SetMode")]
            public static extern int POS_SetMode(int nPrintMode);

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Reset();

            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Close();
        }
        #endregion



        #region DataGridFormatCellEventArgs
        /// <summary>
        /// Carries one cell's position, font and brushes to a formatting handler, which can replace
        /// them or ask for default drawing through UseBaseClassDrawing.
        /// </summary>
        public class DataGridFormatCellEventArgs : EventArgs
        {
            private int _column; // cell column #
            private int _row; // cell row #
            private Font _font;
            private Brush _backBrush;
            private Brush _foreBrush;
            private bool _useBaseClassDrawing;

            // 参数构造
            public DataGridFormatCellEventArgs(int row, int col, Font font1, Brush backBrush, Brush foreBrush)
        {
            // The constructor stores the given objects without copying them and starts
            // UseBaseClassDrawing at false.
            _row = row;
            _column = col;
            _font = font1;
            _backBrush =backBrush;
            _foreBrush = foreBrush;
            _useBaseClassDrawing = false;
        }
      public int Column
        {
            get
            {
                return _column;
            }          
            set 
            {
                _column = value;
            }
        }
      public  int Row
        {       
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }
      public Font TextFont    
        { 
            get
            {
                return _font;
            }
            set
            {
                _font = value;
            }
        }
      public  Brush BackBrush
    {
		get 
		{
			return _backBrush;
		}
		set 
		{
			_backBrush = value;
		}
    }
      public  Brush ForeBrush
    {
		get 
		{
			return _foreBrush;
		}
		set 
		{
			_foreBrush = value;
		}
    }

    // 此属性可设置为 true ， 让基类重绘
      public bool UseBaseClassDrawing         
    {   
       get
       {
       	return _useBaseClassDrawing;
           }
       set
       {
       	_useBaseClassDrawing = value;
        }
    }

        }
        #endregion



      #region DataGridFormatCellEventHandler

        /// <summary>
        /// Because the args object is a mutable class, changes a handler makes to its properties
        /// are visible to the caller after the call.
        /// </summary>
        public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);

      #endregion

    }
}
