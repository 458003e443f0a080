/*
 * Handles the take-clothes screen's checkout when a laundry voucher pays, along with SMS helpers,
 * print-count choice, batch restore, barcode toggling and the focus wiring of the search boxes.
 * The voucher checkout discounts the amount, opens the F_xiyijuan dialog, reads its outcome from
 * F_xyjxj.tuichu and the quanxianjin field, and reloads the items with Get_jiezhang_ds. It then
 * prices each item against the system discount settings and updates t_shouyi_kaidan, t_quzou_yiwu
 * and t_xiaofei_jilu in one transaction on the shared local_class.p_con. After the commit it syncs
 * paid amounts, sends a total through com_send, prints, refreshes the grid and speaks a summary.
 * Form fields such as fukuan_type, xiyiquan, quanxianjin, dataSet1 and dataSet2 carry state
 * between these steps and the other parts of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;

namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : Form
    {
        /// <summary>
        /// 发送短信
        /// </summary>
        void WangGuanFaSong(string kahao,string xiaofei,string yue,string tel)
        {
            // Only the last three characters of the card number go into the message, and a shorter
            // number is used whole. For example, "12345678" becomes "678".
            if (kahao.Length > 3)
                kahao = kahao.Substring(kahao.Length - 3);
            // The amounts are placed in the text exactly as passed, with no number formatting. The
            // shop phone comes from Comment.CurrentDianPhone.
            string sendinfo =string.Format("您尾号为{0}的卡已成功消费{1}元,当前卡内余额{2}元,如有异议请致电{3}",kahao,xiaofei,yue, Comment.CurrentDianPhone);
            短信发送模块.DuanXinHelp n = new 短信发送模块.DuanXinHelp();
            // The gateway server, user and password come from static GsmSend fields, and the send
            // is tagged "消费".
            n.DuanXinFaSong(tel, sendinfo, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, "消费");
        }
        /// <summary>
        /// Nothing is sent unless the user confirms. On OK the type and text are written to static
        /// GsmSend fields before SendInfo opens modally. Cancelling leaves GsmSend untouched.
        /// </summary>
        void SendInfofaka(string sendinfo)
        {
            if (MessageBox.Show("确定要进行短信发送吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                GsmSend.sendtype = "消费";
                GsmSend.sendinfo = sendinfo;
                launder.短信发送模块.SendInfo f_sendinfo = new 短信发送模块.SendInfo();
                f_sendinfo.ShowDialog();
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        static string ToSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebinds all six parameters for one ticket and barcode, so a single command object can be
        /// reused for every row. fukuan_type is read from the form field, so it must be set before
        /// this call. Null ticket, barcode, payment type and cashier name become empty strings.
        /// </summary>
        void SetSqlParameters(SqlCommand command, string danhao, string tiaoma)
        {
            // Clearing first keeps the command at exactly these six parameters when it is reused
            // across loop iterations.
            command.Parameters.Clear();
            command.Parameters.AddWithValue("@piaodanhao", danhao ?? "");
            command.Parameters.AddWithValue("@tiaoxingmahao", tiaoma ?? "");
            command.Parameters.AddWithValue("@fukuan_type", fukuan_type ?? "");
            command.Parameters.AddWithValue("@huiyuan_name", txtname.Text.Trim());
            command.Parameters.AddWithValue("@huiyuan_shouji", txtphone.Text.Trim());
            command.Parameters.AddWithValue("@shouyinyuan", local_class.login_name ?? "");
        }

        /// <summary>
        /// Focus moves to textBox9 only when the click leaves radioButton5 checked.
        /// </summary>
        private void radioButton5_Click(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
                textBox9.Focus();
        }

        //选中Datagrid中的整行，实际选中的是行中没背替换的列
        private void dataGrid2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit-tests the mouse-up point. Clicks on headers or empty space are ignored, and only
            // a cell hit changes the selection.
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            DataGrid.HitTestInfo hti = dgv_huiyuan.HitTest(p);
            if (hti.Type == DataGrid.HitTestType.Cell)
            {
                // The current cell is set first, then the whole row is highlighted with Select.
                dgv_huiyuan.CurrentCell = new DataGridCell(hti.Row, hti.Column);
                dgv_huiyuan.Select(hti.Row);
            }
        }
        //选择打票数量
        private void cbbPrintNumbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo text to PrintNumber. Any other text, including an empty one, gives 0.
            if (cbbPrintNumbe.Text == "打印一份")
            {
                PrintNumber = 1;
            }
            else if (cbbPrintNumbe.Text == "打印两份")
            {
                PrintNumber = 2;
            }
            else if (cbbPrintNumbe.Text == "打印三份")
            {
                PrintNumber = 3;
            }
            else
            {
                PrintNumber = 0;
            }
        }
        //洗衣劵
        private void btnXiyijuan_Click(object sender, EventArgs e)
        {
            // Leaves at once when local_class.IsBack() returns true, before any prompt is shown.
            if (local_class.IsBack()) return;
            if (MessageBox.Show("你选择的是洗衣券付款方式\n确定要结帐吗？", "结帐提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // Keeps the undiscounted amount text so it can be put back if the voucher dialog
            // reports an exit.
            string strShouxinjine = textBox3.Text.Trim();
            // The flag is reset before the dialog, so a 1 left from an earlier exit cannot cancel
            // this checkout.
            F_xyjxj.tuichu = 0;//洗衣卷开帐金额不足。退出专用正常值为0.退出值为1，此处为0
            // Replaces the amount with the result of is_xiyijuan_dazhe. Double.Parse throws on
            // empty or non-numeric text, and this line runs before the try block.
            textBox3.Text = is_xiyijuan_dazhe(Double.Parse(textBox3.Text.Trim())).ToString();
            // The amount due is the discounted amount minus txtshimoney when that is nonzero. For
            // example, 100 and 30 give a yingfu_jine of 70. Otherwise it is the full discounted
            // amount.
            if (Double.Parse(txtshimoney.Text.Trim()) != 0)
            {
                yingfu_jine = Convert.ToDouble(textBox3.Text.Trim()) - Convert.ToDouble(txtshimoney.Text.Trim());
            }
            else
            {
                yingfu_jine = Convert.ToDouble(textBox3.Text.Trim());
            }
            // The dialog is modal. After it closes, a tuichu of 1 means abandon: textBox3 gets its
            // original text back and nothing is written.
            F_xiyijuan f_xyj = new F_xiyijuan();
            f_xyj.ShowDialog();
            if (F_xyjxj.tuichu == 1)
            {
                textBox3.Text = strShouxinjine;
                return;
            }
            else
            {
                // A nonzero quanxianjin chooses the combined cash-and-voucher label. This label is
                // what SetSqlParameters later binds as @fukuan_type for every update.
                if (quanxianjin != 0) fukuan_type = "现金+洗衣卷后付";
                else fukuan_type = "洗衣卷后付";
                // The voucher share is the amount due less quanxianjin. For example, 70 − 20 = 50.
                xiyiquan = yingfu_jine - quanxianjin;
                // textBox20 and txtshimoney both show the amount due, and every later update reads
                // the paid amount back from textBox20.
                textBox20.Text = yingfu_jine.ToString();
                txtshimoney.Text = textBox20.Text;
                // Continues only when the amount due is not "0" and items are loaded. Otherwise it
                // falls to the "please enter amount" branch at the end.
                if (textBox20.Text.Trim().ToString() != "0" && dataSet1.Tables[0].Rows.Count != 0)
                {
                    // zhehuan_jine = textBox20 − textBox3, so xiaofei_jine works back to textBox3
                    // up to float rounding. For example, 70 and 100 give −30 and then 100.
                    float zhehuan_jine = float.Parse(textBox20.Text.Trim().ToString()) - float.Parse(textBox3.Text.Trim().ToString());
                    float xiaofei_jine = float.Parse(textBox20.Text.Trim().ToString()) - zhehuan_jine;
                    // The key is taken from the old first row before dataSet1 is replaced. A
                    // single-item checkout reloads by barcode; otherwise it reloads by ticket
                    // number.
                    if (Is_danjian_jiezhang)
                    {
                        dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["tiaoxingmahao"].ToString());
                    }
                    else
                    {
                        dataSet1 = Get_jiezhang_ds(dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString());

                    }
                    // These defaults apply when t_xitong_dazhe is empty: every flag is 1 and every
                    // rate is 100. With deadline 0 each rate multiplies by 100 × 0.01 = 1, so
                    // prices come out unchanged.
                    double xiyizhekoulv = 100, shuixizhekoulv = 100, zhibuzhekoulv = 100, ranselvzhekoulv = 100;
                    int iszhekou = 1, Changguixi = 1, Ganxi = 1, Shuixi = 1, Dantang = 1, Ranse = 1, Zhibu = 1,
                        Piyi = 1, Qingxi = 1, Shangguang = 1, Baoyang = 1, Jinkoujiang = 1, Guochanjiang = 1;
                    String kaixiaofei = "0";
                    int deadline = 0;
                    SqlTransaction MyTransaction;
                    SqlCommand myCommand;
                    SqlCommand myCommand_2;
                    SqlCommand myCommands;
                    SqlDataReader dr;
                    // A discount row is only read when t_xitong_dazhe has rows. kaixiaofei
                    // stays "0" unless some row's start and end dates include today.
                    if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
                    {
                        // The date bounds are put into the SQL as text made from DateTime.Now.Date
                        // in the current culture's format.
                        kaixiaofei = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date + "' and enddate>='" + DateTime.Now.Date + "'").ToString();
                        dr = null;
                        // Every row returned overwrites the same variables, so the last row read
                        // decides the settings.
                        dr = Member.GetXTZKInform();
                        while (dr.Read())
                        {
                            iszhekou = Convert.ToInt32(dr["xiyi"].ToString());
                            Piyi = Convert.ToInt32(dr["piyi"].ToString());
                            Zhibu = Convert.ToInt32(dr["zhibu"].ToString());
                            Ranse = Convert.ToInt32(dr["ranse"].ToString());
                            Changguixi = Convert.ToInt32(dr["changguixi"].ToString());
                            Dantang = Convert.ToInt32(dr["dantang"].ToString());
                            Shuixi = Convert.ToInt32(dr["shuixi"].ToString());
                            Ganxi = Convert.ToInt32(dr["ganxi"].ToString());
                            Qingxi = Convert.ToInt32(dr["qingxi"].ToString());
                            Shangguang = Convert.ToInt32(dr["shangguang"].ToString());
                            Baoyang = Convert.ToInt32(dr["baoyang"].ToString());
                            Jinkoujiang = Convert.ToInt32(dr["jinkoujiang"].ToString());
                            Guochanjiang = Convert.ToInt32(dr["guochanjiang"].ToString());
                            xiyizhekoulv = Double.Parse(dr["xiyi_dazhelv"].ToString());
                            ranselvzhekoulv = Double.Parse(dr["ranse_dazhelv"].ToString());
                            zhibuzhekoulv = Double.Parse(dr["zhibu_dazhelv"].ToString());
                            // shuixizhekoulv is read from the piyi_dazhelv column and is the rate
                            // used for the Piyi group below.
                            shuixizhekoulv = Double.Parse(dr["piyi_dazhelv"].ToString());
                            // A deadline of 1 makes every discount below depend on kaixiaofei; any
                            // other value applies the discounts whenever their flags are 1.
                            deadline = int.Parse(dr["deadline"].ToString());
                        }
                        dr.Close();
                    }
                    // Open is called before the try, and SqlConnection.Open throws on a connection
                    // that is already open. The shared p_con must therefore be closed on entry.
                    // All three commands join one transaction, so every update below commits or
                    // rolls back together.
                    local_class.p_con.Open();
                    MyTransaction = local_class.p_con.BeginTransaction();
                    myCommand = new SqlCommand();
                    myCommand.Transaction = MyTransaction;
                    myCommand.Connection = local_class.p_con;

                    myCommand_2 = new SqlCommand();
                    myCommand_2.Transaction = MyTransaction;
                    myCommand_2.Connection = local_class.p_con;
                    //加入取衣表SQL
                    myCommands = new SqlCommand();
                    myCommands.Transaction = MyTransaction;
                    myCommands.Connection = local_class.p_con;
                    try
                    {
                        // For each loaded item, this works out a post-discount unit price,
                        // zhehou_danjia, and writes it to both item tables.
                        for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                        {
                            string shuixi_price = "0", zhibu_price = "0", ranse_price = "0", shouxifei_price = "0";
                            string piyi_price = "0", jinkoujiang_price = "0", guochanjiang_price = "0", shangguang_price = "0";
                            string changguixi = "0", ganxi = "0", shuixi = "0", dantang = "0", qingxi = "0", gaobaoyang = "0";
                            string ranse_price_2 = "";
                            string zhibu_price_2 = "";
                            changguixi = dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
                            ganxi = dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
                            shuixi = dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
                            dantang = dataSet1.Tables[0].Rows[i]["dantang"].ToString();
                            qingxi = dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
                            gaobaoyang = dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
                            ranse_price_2 = dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();
                            zhibu_price_2 = dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
                            jinkoujiang_price = dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
                            guochanjiang_price = dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
                            shangguang_price = dataSet1.Tables[0].Rows[i]["shangguang"].ToString();

                            shuixi_price = dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
                            zhibu_price = dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
                            ranse_price = dataSet1.Tables[0].Rows[i]["ranse"].ToString();
                            piyi_price = dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();

                            shouxifei_price = dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
                            // Only these four columns have blanks turned into "0". A blank in any
                            // other parsed column throws, reaches the outer catch and rolls back
                            // the whole checkout.
                            if (shuixi_price == "") shuixi_price = "0";
                            if (zhibu_price == "") zhibu_price = "0";
                            if (ranse_price == "") ranse_price = "0";
                            if (piyi_price == "") piyi_price = "0";
                            // The base price is yiwu_danjia minus eleven surcharges, and each
                            // surcharge is added back below either discounted or in full. For
                            // example, 100 − 20 changguixi − 10 ranse = 70.
                            string xiyi_price = Convert.ToString(Double.Parse(shouxifei_price) - Double.Parse(changguixi) - Double.Parse(ganxi) - Double.Parse(shuixi) - Double.Parse(dantang) - Double.Parse(qingxi) - Double.Parse(gaobaoyang) - Double.Parse(ranse_price) - Double.Parse(zhibu_price) - Double.Parse(jinkoujiang_price) - Double.Parse(guochanjiang_price) - Double.Parse(shangguang_price));
                            if (xiyi_price == "") xiyi_price = "0";
                            Double zhibu_price_d = Double.Parse(zhibu_price);
                            Double ranse_price_d = Double.Parse(ranse_price);
                            Double xiyi_price_d = Double.Parse(xiyi_price);

                            // With per-item discounting on, each of the four wash surcharges is
                            // scaled by xiyizhekoulv when its own flag is 1. For example,
                            // changguixi 20 at rate 80 gives 20 × 80 × 0.01 = 16.
                            if (iszhekou == 1)//按项目折扣
                            {
                                // When deadline is 1, the discount applies only while a discount
                                // row's date range covers today (kaixiaofei not "0"). Otherwise
                                // the four surcharges are added back in full.
                                if (deadline == 1)//是否按订单时间来打折折扣
                                {
                                    if (kaixiaofei != "0")//在该卡的打折时间前完成的订单
                                    {
                                        Double jinkouchangu_price = 0;

                                        if (Changguixi == 1)
                                            jinkouchangu_price += Double.Parse(changguixi) * xiyizhekoulv * 0.01;
                                        else
                                            jinkouchangu_price += Double.Parse(changguixi);
                                        if (Ganxi == 1)
                                            jinkouchangu_price += Double.Parse(ganxi) * xiyizhekoulv * 0.01;
                                        else
                                            jinkouchangu_price += Double.Parse(ganxi);
                                        if (Shuixi == 1)
                                            jinkouchangu_price += Double.Parse(shuixi) * xiyizhekoulv * 0.01;
                                        else
                                            jinkouchangu_price += Double.Parse(shuixi);
                                        if (Dantang == 1)
                                            jinkouchangu_price += Double.Parse(dantang) * xiyizhekoulv * 0.01;
                                        else
                                            jinkouchangu_price += Double.Parse(dantang);

                                        xiyi_price_d += jinkouchangu_price;
                                    }
                                    else
                                    {
                                        Double jinkouchangu_price = 0;
                                        jinkouchangu_price += Double.Parse(changguixi);
                                        jinkouchangu_price += Double.Parse(ganxi);
                                        jinkouchangu_price += Double.Parse(shuixi);
                                        jinkouchangu_price += Double.Parse(dantang);
                                        xiyi_price_d += jinkouchangu_price;
                                    }
                                }
                                else
                                {
                                    // With deadline not 1, the per-flag discounts apply regardless
                                    // of the date window.
                                    Double jinkouchangu_price = 0;
                                    if (Changguixi == 1)
                                        jinkouchangu_price += Double.Parse(changguixi) * xiyizhekoulv * 0.01;
                                    else
                                        jinkouchangu_price += Double.Parse(changguixi);
                                    if (Ganxi == 1)
                                        jinkouchangu_price += Double.Parse(ganxi) * xiyizhekoulv * 0.01;
                                    else
                                        jinkouchangu_price += Double.Parse(ganxi);
                                    if (Shuixi == 1)
                                        jinkouchangu_price += Double.Parse(shuixi) * xiyizhekoulv * 0.01;
                                    else
                                        jinkouchangu_price += Double.Parse(shuixi);
                                    if (Dantang == 1)
                                        jinkouchangu_price += Double.Parse(dantang) * xiyizhekoulv * 0.01;
                                    else
                                        jinkouchangu_price += Double.Parse(dantang);
                                    xiyi_price_d += jinkouchangu_price;
                                }
                            }
                            else
                            {
                                // With per-item discounting off, the four wash surcharges are
                                // added back undiscounted, whatever their flags.
                                Double dantang_changguixi = 0;
                                dantang_changguixi += Double.Parse(changguixi);
                                dantang_changguixi += Double.Parse(ganxi);
                                dantang_changguixi += Double.Parse(shuixi);
                                dantang_changguixi += Double.Parse(dantang);
                                xiyi_price_d += dantang_changguixi;
                            }
                            // Weaving (zhibu) follows the same flag, deadline and date-window rule
                            // at zhibuzhekoulv. For example, 10 at rate 90 adds 9.
                            if (Zhibu == 1)
                            {
                                if (deadline == 1)
                                {
                                    if (kaixiaofei != "0")
                                        xiyi_price_d += zhibuzhekoulv * 0.01 * zhibu_price_d;
                                    else
                                        xiyi_price_d += zhibu_price_d;
                                }
                                else
                                    xiyi_price_d += zhibuzhekoulv * 0.01 * zhibu_price_d;
                            }
                            else
                            {
                                xiyi_price_d += zhibu_price_d;
                            }
                            // Dyeing (ranse) follows the same rule at ranselvzhekoulv. Continuing
                            // the example, base 70 + 16 + ranse 10 at rate 90 (9) gives a
                            // zhehou_danjia of 95.
                            if (Ranse == 1)
                            {
                                if (deadline == 1)
                                {
                                    if (kaixiaofei != "0")
                                        xiyi_price_d += ranselvzhekoulv * 0.01 * ranse_price_d;
                                    else
                                        xiyi_price_d += ranse_price_d;
                                }
                                else
                                    xiyi_price_d += ranselvzhekoulv * 0.01 * ranse_price_d;
                            }
                            else
                            {
                                xiyi_price_d += ranse_price_d;
                            }
                            // The Piyi flag gates five surcharges (qingxi, gaobaoyang,
                            // guochanjiang, jinkoujiang, shangguang). Each one is then discounted
                            // at shuixizhekoulv only if its own flag is also 1.
                            if (Piyi == 1)
                            {
                                if (deadline == 1)
                                {
                                    if (kaixiaofei != "0")
                                    {
                                        Double writexiyijiage = 0;
                                        if (Qingxi == 1)
                                            writexiyijiage += Double.Parse(qingxi) * shuixizhekoulv * 0.01;
                                        else
                                            writexiyijiage += Double.Parse(qingxi);
                                        if (Baoyang == 1)
                                            writexiyijiage += Double.Parse(gaobaoyang) * shuixizhekoulv * 0.01;
                                        else
                                            writexiyijiage += Double.Parse(gaobaoyang);
                                        if (Guochanjiang == 1)
                                            writexiyijiage += Double.Parse(guochanjiang_price) * shuixizhekoulv * 0.01;
                                        else
                                            writexiyijiage += Double.Parse(guochanjiang_price);
                                        if (Jinkoujiang == 1)
                                            writexiyijiage += Double.Parse(jinkoujiang_price) * shuixizhekoulv * 0.01;
                                        else
                                            writexiyijiage += Double.Parse(jinkoujiang_price);
                                        if (Shangguang == 1)
                                            writexiyijiage += Double.Parse(shangguang_price) * shuixizhekoulv * 0.01;
                                        else
                                            writexiyijiage += Double.Parse(shangguang_price);
                                        xiyi_price_d += writexiyijiage;
                                    }
                                    else
                                    {
                                        Double writexiyijiage = 0;
                                        writexiyijiage += Double.Parse(qingxi);
                                        writexiyijiage += Double.Parse(gaobaoyang);
                                        writexiyijiage += Double.Parse(guochanjiang_price);
                                        writexiyijiage += Double.Parse(jinkoujiang_price);
                                        writexiyijiage += Double.Parse(shangguang_price);
                                        xiyi_price_d += writexiyijiage;
                                    }
                                }
                                else
                                {
                                    Double writexiyijiage = 0;
                                    if (Qingxi == 1)
                                        writexiyijiage += Double.Parse(qingxi) * shuixizhekoulv * 0.01;
                                    else
                                        writexiyijiage += Double.Parse(qingxi);
                                    if (Baoyang == 1)
                                        writexiyijiage += Double.Parse(gaobaoyang) * shuixizhekoulv * 0.01;
                                    else
                                        writexiyijiage += Double.Parse(gaobaoyang);
                                    if (Guochanjiang == 1)
                                        writexiyijiage += Double.Parse(guochanjiang_price) * shuixizhekoulv * 0.01;
                                    else
                                        writexiyijiage += Double.Parse(guochanjiang_price);
                                    if (Jinkoujiang == 1)
                                        writexiyijiage += Double.Parse(jinkoujiang_price) * shuixizhekoulv * 0.01;
                                    else
                                        writexiyijiage += Double.Parse(jinkoujiang_price);
                                    if (Shangguang == 1)
                                        writexiyijiage += Double.Parse(shangguang_price) * shuixizhekoulv * 0.01;
                                    else
                                        writexiyijiage += Double.Parse(shangguang_price);
                                    xiyi_price_d += writexiyijiage;
                                }
                            }
                            else
                            {
                                // With Piyi off, all five are added back in full, whatever their
                                // individual flags.
                                Double writexiyijiage = 0;
                                writexiyijiage += Double.Parse(qingxi);
                                writexiyijiage += Double.Parse(gaobaoyang);
                                writexiyijiage += Double.Parse(guochanjiang_price);
                                writexiyijiage += Double.Parse(jinkoujiang_price);
                                writexiyijiage += Double.Parse(shangguang_price);
                                xiyi_price_d += writexiyijiage;
                            }
                            // Parameters are rebound per row with that row's ticket and barcode.
                            // The payment type, member name, phone and cashier stay the same for
                            // every row.
                            SetSqlParameters(myCommand, dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString(), dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                            SetSqlParameters(myCommands, dataSet1.Tables[0].Rows[i]["piaodanhao"].ToString(), dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString());
                            if (Is_danjian_jiezhang)
                            {
                                // Single-item checkout: shishou_jine becomes the ticket's stored
                                // consumption plus the textBox20 amount. The t_xiaofei_jilu update
                                // runs only after the loop, so this subquery still sees the value
                                // from before this checkout. The numbers are joined into the SQL
                                // as text in the current culture's format.
                                myCommand.CommandText = "update t_shouyi_kaidan set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,zhaoling=" + quan_zhaoling.ToString() + ",zhehou_danjia=" + xiyi_price_d.ToString() + ",xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",danjian_shishou_jine ='" + xiaofei_jine.ToString() + "' where tiaoxingmahao=@tiaoxingmahao";
                                myCommand.ExecuteNonQuery();
                                // The taken-away record gets the same figures plus the current
                                // time as xiaofeidate, matched by barcode.
                                myCommands.CommandText = @"update t_quzou_yiwu set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+" + float.Parse(textBox20.Text.Trim().ToString()) + @",fukuan_type=@fukuan_type,zhehou_danjia=" + xiyi_price_d.ToString() + ",xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + xiaofei_jine.ToString() + "',xiaofeidate='" + DateTime.Now + @"'   where tiaoxingmahao=@tiaoxingmahao";
                                myCommands.ExecuteNonQuery();
                            }
                            else
                            {
                                // Batch checkout: yingshou_jine takes the textBox3 text as it is,
                                // and shishou_jine is increased by the textBox20 amount rather
                                // than replaced.
                                myCommand.CommandText = "update t_shouyi_kaidan set yingshou_jine=" + textBox3.Text.Trim() + ",shishou_jine=shishou_jine+" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,zhaoling=" + quan_zhaoling.ToString() + ",zhehou_danjia=" + xiyi_price_d.ToString() + ",xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",danjian_shishou_jine ='" + xiyi_price_d.ToString() + "' where tiaoxingmahao=@tiaoxingmahao";
                                myCommand.ExecuteNonQuery();
                                // Only taken-away rows whose payment type still contains 未付款 are
                                // updated, so items already paid keep their figures.
                                myCommands.CommandText = @"update t_quzou_yiwu set shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao=@piaodanhao)+" + float.Parse(textBox20.Text.Trim().ToString()) + @",fukuan_type=@fukuan_type,zhehou_danjia=" + xiyi_price_d.ToString() + ",xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + " ,danjian_shishou_jine ='" + xiyi_price_d.ToString() + "' ,xiaofeidate='" + DateTime.Now + @"'  where tiaoxingmahao=@tiaoxingmahao and fukuan_type like '%未付款%'";
                                myCommands.ExecuteNonQuery();
                            }
                        }
                        // This update is keyed on the form's piaodanhao field rather than a row
                        // value. The barcode parameter is bound empty because the SQL does not use
                        // it.
                        SetSqlParameters(myCommand_2, piaodanhao, "");
                        // Single-item checkout adds the paid amount to the ticket's running
                        // consumption. Batch checkout overwrites xiaofei_jine with the local
                        // xiaofei_jine, which is about textBox3. Both branches clear
                        // huiyuan_kahao.
                        if (Is_danjian_jiezhang)
                            myCommand_2.CommandText = "update t_xiaofei_jilu set xiaofei_jine=xiaofei_jine+" + float.Parse(textBox20.Text.Trim().ToString()) + ",fukuan_type=@fukuan_type,xiaofeidate='" + DateTime.Now + "',xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                        else
                            myCommand_2.CommandText = "update t_xiaofei_jilu set yingshou_jine=" + textBox3.Text.Trim() + ",xiaofei_jine=" + xiaofei_jine.ToString() + ", fukuan_type=@fukuan_type,xiaofeidate='" + DateTime.Now + "',xiyiquan=" + xiyiquan.ToString() + ",quanxianjin=" + quanxianjin.ToString() + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji, huiyuan_id=" + huiyuan_id.ToString() + ",huiyuan_kahao='',shouyinyuan=@shouyinyuan where piaodanhao=@piaodanhao";
                        myCommand_2.ExecuteNonQuery();

                        // After the commit the connection is closed, and the steps that follow run
                        // outside the transaction.
                        MyTransaction.Commit();
                        local_class.p_con.Close();
                        // Copies the ticket's stored consumption into shishou_jine for every item
                        // on the ticket not marked 未付款. It runs through p_exen as a separate
                        // statement.
                        local_class.p_exen("update t_shouyi_kaidan set  shishou_jine=(select xiaofei_jine from t_xiaofei_jilu where piaodanhao='" + ToSqlText(piaodanhao) + "') where piaodanhao='" + ToSqlText(piaodanhao) + "' and fukuan_type not like '%未付款%'");
                        // The figure shown and announced is the stored consumption total.
                        string xiyi_i = Convert.ToString(Double.Parse(local_class.p_fieldvalue("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='" + ToSqlText(piaodanhao) + "'", "t_xiaofei_jilu", "xiaofei_jine")));
                        // Two escape sequences go out through com_send. The second one carries the
                        // stored total and ends with a carriage return.
                        string str_1 = '\x1b'.ToString() + 's'.ToString() + '3';
                        com_send(str_1, str_1.Length);
                        string str_2 = '\x1b'.ToString() + 'Q'.ToString() + 'A'.ToString() + xiyi_i + '\r'.ToString();
                        com_send(str_2, str_2.Length);
                        local_class.message_infor("结帐成功!");
                        string xiyi_jine = xiyi_i;
                        // The checkout then marks qianxiang, reruns the ticket search through
                        // radioButton1 and button1_Click, and prints.
                        qianxiang = "打开";
                        radioButton1.Checked = true;
                        button1_Click(sender, e);
                        Print();
                        // The grid is reloaded by exact match on the textBox1 ticket. It is first
                        // given an empty DataTable, then the new view.
                        string strsql = "select * from t_shouyi_kaidan where piaodanhao ='" + ToSqlText(textBox1.Text.Trim()) + "' ";
                        dataSet2 = local_class.p_dataset(strsql, "t_shouyi_kaidan");
                        dgv_huiyuan.DataSource = new DataTable();
                        dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
                        // The payment panel is hidden and the close panel shown, so the same
                        // payment cannot be entered twice from this view.
                        gbmoney.Visible = false;
                        gbclose.Visible = true;
                        // Each amount is added to the spoken text only when it is positive. For
                        // example, "洗衣卷后付结账成功,付款金额为70元". kanei_yue and zengkuan_yue are form
                        // fields that this method does not set.
                        string jiezhang = fukuan_type + "结账成功,";
                        if (float.Parse(xiyi_jine) > 0)
                        {
                            jiezhang = jiezhang + "付款金额为" + xiyi_jine + "元";
                        }
                        if (kanei_yue > 0)
                        {
                            jiezhang = jiezhang + "卡内余额为" + kanei_yue.ToString() + "元";
                        }
                        if (zengkuan_yue > 0)
                        {
                            jiezhang = jiezhang + "赠款余额为" + zengkuan_yue.ToString() + "元";
                        }
                        // Speech errors are swallowed here. Otherwise they would reach the outer
                        // catch and report a checkout that has already been committed as failed.
                        try
                        {
                            voiceclass voice = new voiceclass();
                            voice.playsound(jiezhang);
                        }
                        catch { }
                    }
                    catch
                    {
                        // After a Commit, SqlTransaction.Connection is null. This check stops a
                        // Rollback on a finished transaction when a post-commit step such as
                        // printing throws. In that case the error is still shown even though the
                        // data was saved.
                        if (MyTransaction.Connection != null) MyTransaction.Rollback();
                        local_class.message_erro("System is error!");
                        local_class.p_con.Close();
                    }
                }
                else
                {
                    // textBox3 keeps its discounted value, and fukuan_type and xiyiquan keep what
                    // they were set to above; only textBox20 is cleared.
                    local_class.message_erro("请填写金额！");
                    textBox20.Text = "";
                    textBox20.Focus();
                }
            }
        }
        /// <summary>
        /// 批量撤销还原
        /// </summary>		
        private void button18_Click(object sender, EventArgs e)
        { 
            // Nothing happens unless the grid has rows. With checkBox10 ticked, quzou is reset to
            // 0 on every row of t_shouyi_kaidan, since the update has no WHERE clause. Otherwise
            // only the barcode at the grid's current row index is reset.
            if (dataSet2.Tables[0].Rows.Count == 0) return;
            if (checkBox10.Checked) strsql1 = "update t_shouyi_kaidan set quzou=0";
            else strsql1 = "update t_shouyi_kaidan set quzou=0 where tiaoxingmahao='" + ToSqlText(dataSet2.Tables[0].Rows[dgv_huiyuan.CurrentRowIndex]["tiaoxingmahao"].ToString()) + "'";
            try
            {
                // A failure only shows a message, and the refresh below runs either way.
                local_class.p_exen(strsql1);
            }
            catch
            {
                local_class.message_erro("System is error!");
            }
            radioButton1.Checked = true;
            button1_Click(sender, e);
            // The reload uses LIKE '%text', which matches tickets ending in the typed text; the
            // voucher checkout reloads by exact match. checkBox10 is cleared afterwards, so a
            // whole-table reset needs it ticked again each time.
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + ToSqlText(textBox1.Text.Trim()) + "'  ", "t_shouyi_kaidan");
            dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
            checkBox10.Checked = false;
        }

        /// <summary>
        /// Reads the scan box tb_saotiaoma. Only digits and Enter are considered. On Enter, if
        /// quyi_chaxun() returns true, the first list item whose second column equals the scanned
        /// code has its check toggled. The text is then reselected for the next scan. If no item
        /// matches, nothing changes.
        /// </summary>
        private void textBox10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (tb_saotiaoma.Text.Trim() != "")
            {
                if (!(char.IsNumber(e.KeyChar) || e.KeyChar == '\r')) return;
                if (e.KeyChar == '\r')
                {
                    if (quyi_chaxun())
                    {
                        for (int i = 0; i < listview_chaxun.Items.Count; i++)
                        {
                            string tiaoma = listview_chaxun.Items[i].SubItems[1].Text;
                            if (tiaoma == tb_saotiaoma.Text.Trim())
                            {
                                if (listview_chaxun.Items[i].Checked)
                                {
                                    listview_chaxun.Items[i].Checked = false;
                                }
                                else
                                {
                                    listview_chaxun.Items[i].Checked = true;
                                }
                                tb_saotiaoma.Focus();
                                tb_saotiaoma.SelectAll();
                                return;
                            }
                        }
                    }
                }
            }
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each search box's Enter handler checks its matching radio button, so button1_Click
        /// searches by that field. textBox1, textBox5 and textBox6 also call SetNumberShow.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            radioButton1.Checked = true;
            local_class.SetNumberShow(sender, e);
        }

        /// <summary>
        /// Shared Enter handler that only calls SetNumberShow and changes no radio button.
        /// </summary>
        private void tb_enter(object sender, EventArgs e)
        {
            local_class.SetNumberShow(sender, e);
        }

        private void textBox6_Enter(object sender, EventArgs e)
        {
            radioButton4.Checked = true;
            local_class.SetNumberShow(sender, e);
        }

        private void textBox9_Enter(object sender, EventArgs e)
        {
            radioButton5.Checked = true;
        }

        private void textBox4_Enter(object sender, EventArgs e)
        {
            radioButton2.Checked = true;
        }

        private void textBox5_Enter(object sender, EventArgs e)
        {
            radioButton3.Checked = true;
            local_class.SetNumberShow(sender, e);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter runs the search only for text other than empty or a single space. radioButton5 is
        /// checked and the other four are unchecked explicitly before button1_Click runs.
        /// </summary>
        private void textBox9_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (textBox9.Text == " ") return;
                if (textBox9.Text != "")
                {
                    radioButton5.Checked = true;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    button1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// The Up and Down arrows move between the search boxes: Up goes to textBox6 with
        /// radioButton4, and Down goes to textBox4 with radioButton2.
        /// </summary>
        private void textBox9_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                radioButton4.Checked = true;
                textBox6.Focus();
            }
            if (e.KeyData == Keys.Down)
            {
                radioButton2.Checked = true;
                textBox4.Focus();
            }
        }

        /// <summary>
        /// Opens F_member_qtxf modally unless local_class.IsBack() returns true. This form reads
        /// nothing back from it.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack()) return;
            会员卡管理.F_member_qtxf f_qtxf = new 会员卡管理.F_member_qtxf();
            f_qtxf.ShowDialog();
        }
    }
}
