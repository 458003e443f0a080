/*
 * Drives the garment pickup query form: loading it, looking up a ticket, marking items as picked
 * up and undoing that, lighting a rack position over a serial port, and colouring grid cells. On
 * load the form clears the shared static member-card fields and the payment totals, reads the
 * print-copy count from an XML file, then runs LoadData and LoadPH; LoadPH re-runs the ticket
 * query when piaodanhao already holds a number. chaxun fills the member, amount and payment panels
 * from the query held in sql1, so sql1 and huiyuan_id must be set before it runs. It also rebinds
 * dgv_huiyuan to dataSet2 and sets which action buttons are on. Several handlers call
 * button1_Click to redo the lookup after changing data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

using launder.launder_class;
using System.Data.SqlClient;
using launder.Model;

namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : System.Windows.Forms.Form
    {
        #region 方法.

        #region 条形码红外定位
        /// <summary>
        /// Turns a rack number into a six-byte command and writes it to the open serial port. The
        /// number's value divided by 100 is the first field and the remainder is the second; each
        /// is written as two upper-case hex digits. The check field is the bitwise AND of the two.
        /// For example "1203" gives 12 and 3, so "0C" and "03", and 12 &amp; 3 = 0 gives "00",
        /// which makes "C0FD0C0300C1". Input that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        public void searchweizhisan(string yihao)
        {
            int zong = Convert.ToInt32(yihao) / 100;
            int heng = Convert.ToInt32(yihao) % 100;
     
            // "X2" only sets a minimum width, so a value of 256 or more (a rack number of 25600 or
            // higher) yields three digits and lengthens the frame.
            string strzong = zong.ToString("X2");
            string strheng = heng.ToString("X2");
          
         
            int xor= zong & heng;
            string strxor = xor.ToString("X2");

            string tianjia = "C0FD" + strzong + strheng + strxor + "C1";
            // Hex2ByteArr turns the hex text into bytes, and Write sends only the first six of
            // them, which is the full frame when every field has two digits.
            byte[] sendbuf = this.Hex2ByteArr(tianjia);
            if (_serialPort.IsOpen)
            {
                _serialPort.Write(sendbuf,0,6);         
            }
            else
            {
                // When the port is closed nothing is sent; the user is only told to open the
                // serial port first.
                MessageBox.Show("请先打开串口!");
            }
        }
        #endregion

        #region 获取字段值

        /// <summary>
        /// Reads one setting from QYPrintNumber.xml in the application folder. It walks the
        /// children of the Print root, and inside each child whose id attribute is "1" it looks for
        /// an element named sql_ziduan and returns that element's text. If no element matches, the
        /// value passed in as fieldvalue comes back unchanged, so the caller's argument is the
        /// default. A missing file or bad XML makes Load throw, and a child node that is not an
        /// element makes the cast throw; the form's Load handler catches both.
        /// </summary>
        public static string fieldvalue(string sql_ziduan, string fieldvalue)
        {
            XmlDocument x = new XmlDocument();
            x.Load(Application.StartupPath + "\\QYPrintNumber.xml");
            XmlNodeList xn = x.SelectSingleNode("Print").ChildNodes;
            foreach (XmlNode xn1 in xn)
            {
                XmlElement xe = (XmlElement)xn1;
                if (xe.GetAttribute("id") == "1")
                {
                    XmlNodeList xn2 = xe.ChildNodes;
                    foreach (XmlNode xn3 in xn2)
                    {
                        XmlElement xe2 = (XmlElement)xn3;
                        if (xe2.Name == sql_ziduan)
                        {
                            if (xe2.InnerText.Trim() != " ")
                            {
                                fieldvalue = xe2.InnerText.ToString();
                                // This break leaves only the inner loop, so a later child with id
                                // "1" that holds the same element name would replace the value.
                                break;
                            }
                        }
                    }
                }
            }
            return fieldvalue;
        }
        #endregion

        #region 数据表格背景色

        /// <summary>
        /// Sets cell colours by column: column 4 is white on green, column 3 white on red, and
        /// column 2 red on yellow. The loop that follows overrides column 2 with white on green for
        /// every row index listed in rows, so those rows stand out from the rest.
        /// </summary>
        private void FormatGridCells(object sender, F_quyi_chaxun.DataGridFormatCellEventArgs e)
        {
            if (e.Column == 4)
            {
                e.BackBrush = Brushes.Green;
                e.ForeBrush = Brushes.White;
            }
            if (e.Column == 3)
            {
                e.BackBrush = Brushes.Red;
                e.ForeBrush = Brushes.White;
            }
            if (e.Column == 2)
            {
                e.BackBrush = Brushes.Yellow;
                e.ForeBrush = Brushes.Red;
            }
            for (int i = 0; i < rows.Count; i++)
            {
                // Each entry in rows is turned into an int through its string form, so an entry
                // that does not parse as a number throws here.
                if (e.Row == Convert.ToInt32(rows[i].ToString()) && e.Column == 2)
                {
                    e.ForeBrush = Brushes.White;
                    e.BackBrush = Brushes.Green;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Form setup. The order matters: the shared state is reset before the print setting is
        /// read, and LoadData runs before LoadPH, which may fire a ticket query straight away.
        /// </summary>
        private void F_quyi_chaxun_Load(object sender, EventArgs e)
        {
            //判断当前是否串口
            com_init(local_class.LoadHourShow(), 2400);
          
            // The _serialPort field is given a new SerialPort object here, after com_init has run,
            // and searchweizhisan checks IsOpen on whatever object this field holds.
            _serialPort = new SerialPort();
            #region 会员ca卡

            // The Card fields are static and shared across forms, so they are blanked here so that
            // no earlier member's card data carries into this pickup.
            launder.launder_class.Card.vipCard = "";
            launder.launder_class.Card.vipCardName = "";
            launder.launder_class.Card.vipLeaveMoney = "";
            launder.launder_class.Card.vipName = "";
            launder.launder_class.Card.vipNummber = "";
            launder.launder_class.Card.vipPhone = "";
            launder.launder_class.Card.vipShop = "";
            launder.launder_class.Card.vipUseMoney = "";
            launder.launder_class.Card.vipUseMoney = "";
            launder.launder_class.Card.vipZhekou = "";
            #endregion

            #region 发票的相关数据start
            // Payment and voucher totals are fields that the payment step reads, so each starts at
            // zero for every time the form opens.
            quan_zhaoling = 0;//传入付款管理的卡券找零
            xiyiquan = 0; //取衣界面传入付款管理的卡券。
            quanxianjin = 0;
            kayingxianjin = 0;
            kashixianjin = 0;
            kaxianjin = 0;
            kazengkuan = 0;
            kafujiaxianjin = 0;
            zeng_limt_jine = 0;//使用卡券后的赠款金额
            undazhejine = 0;
            hejijine = 0;
            kanei_yue = 0;
            zengkuan_yue = 0;
            xiaofei_qiankayue = 0;
            xiaofei_qiankazengkuan = 0; 
            #endregion

            textBox1.Focus();
            textBox1.SelectAll();

            //识别当前洗衣系统是否在取衣界面打印
            string dayin = "";
            // A missing or unreadable XML file is handled as "no setting", which falls through to
            // the one-copy default below.
            try
            {
                dayin = fieldvalue("dayin", dayin);
            }
            catch
            {
                dayin = "";
            }
            // The four known texts map to PrintNumber 3, 2, 1 or 0, and the combo box shows the
            // same text. Any other value, including the empty string from a failed read, gives one
            // copy.
            if (dayin == "打印一份")
            {
                this.cbbPrintNumbe.Text = "打印一份";
                this.PrintNumber = 1;
            }
            else if (dayin == "打印两份")
            {
                this.cbbPrintNumbe.Text = "打印两份";
                this.PrintNumber = 2;
            }
            else if (dayin == "打印三份")
            {
                this.cbbPrintNumbe.Text = "打印三份";
                this.PrintNumber = 3;
            }
            else if (dayin == "不打印")
            {
                this.cbbPrintNumbe.Text = "不打印";
                this.PrintNumber = 0;
            }
            //读取当前取衣界面的打印份数
            else
            {
                this.cbbPrintNumbe.Text = "打印一份";
                this.PrintNumber = 1;
            }
            // The combo box is locked to list-only after its text has been set, so the user can
            // only choose among the listed items from here on.
            cbbPrintNumbe.DropDownStyle = ComboBoxStyle.DropDownList;
        
            LoadData();
            LoadPH();
            local_class.AddPicRoadName(pic_toplogo);
            textBox1.ResumeLayout();


            // Called with null arguments to run the handler's reset logic once at load time, not
            // in reaction to a click.
            ckb_moling_CheckedChanged(null, null);//打印前清零
            issendinfo.Checked = GsmSend.isxiaofeifs;
            // isload is set last, only after every control above has been filled in.
            isload = true;
            ckQuZou.Checked = Properties.Settings.Default.QuZou;
        }

        /// <summary>
        /// 加载票单号
        /// </summary>
        private void LoadPH()            //双击的时调用查询
        {
            // An empty ticket number means the form was opened without a preset ticket, so no
            // query runs. Otherwise the number is copied into the search box and the search
            // button's handler runs the lookup.
            if (piaodanhao != "")
            {

                textBox1.Text = piaodanhao;
                button1_Click(null, null);
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Marks the checked garments as picked up. It stops at once if local_class.IsBack() is
        /// true, and also if quyi_chaxun() returns false. After SetQuYi, the list view is reloaded
        /// with only the rows of the same ticket whose quzou is still 0, so the items just handled
        /// drop out of the list.
        /// </summary>
        private void bt_quyi_Click(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.IsBack())
            {
                return;
            }
            if (quyi_chaxun())
            {
                DataSet ds = GetListViewChecked();
                if (ds != null)
                {
                    // The ticket number is taken from the first checked row, so a non-null DataSet
                    // with no rows would throw here.
                    string ss = ds.Tables[0].Rows[0]["piaodanhao"].ToString();
                    SetQuYi(ds);
                    // Single quotes are doubled so that the ticket number stays inside the SQL
                    // string literal.
                    sql1 = "select * from t_shouyi_kaidan where quzou=0  and piaodanhao ='" + ss.Replace("'", "''") + "'";
                    dataSet1 = local_class.p_dataset(sql1, "t_shouyi_kaidan");
                    LoadListView(dataSet1);
                }
            }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // With nothing in the grid there is nothing to reset, so the method returns before it
            // opens the shared connection.
            if (this.dataSet2.Tables[0].Rows.Count == 0) return;

            // Sets quzou back to 0 inside one transaction on the shared connection, so either
            // every update is kept or none is. On any error the transaction is rolled back and the
            // connection closed with no message shown, and the refresh below still runs.
            local_class.p_con.Open();
            SqlTransaction objtrans = local_class.p_con.BeginTransaction();
            SqlCommand cmd = new SqlCommand();
            cmd.Transaction = objtrans;
            cmd.Connection = local_class.p_con;
            try
            {
                for (int j = 0; j < this.dataSet2.Tables[0].Rows.Count; j++)
                {
                    string sqlstr = "";
                    // With checkBox10 ticked, the statement has no WHERE clause, so every row in
                    // t_shouyi_kaidan is reset, and the same statement runs once for each grid
                    // row. Unticked, only the row with each grid row's barcode is reset.
                    if (checkBox10.Checked)
                        sqlstr = "update t_shouyi_kaidan set quzou=0";
                    else
                        sqlstr = "update t_shouyi_kaidan set quzou=0 where tiaoxingmahao='" + dataSet2.Tables[0].Rows[j]["tiaoxingmahao"].ToString().Replace("'", "''") + "'";

                    cmd.CommandText = sqlstr;
                    cmd.ExecuteNonQuery();
                }
                objtrans.Commit();
                local_class.p_con.Close();
            }
            catch
            {
                objtrans.Rollback();
                local_class.p_con.Close();
            }
            // After the update the form re-runs the search through button1_Click and then rebinds
            // the grid.
            radioButton1.Checked = true;
            button1_Click(sender, e);
            // This pattern has a leading % only, so it matches ticket numbers that end with the
            // entered text. chaxun uses %text% instead, which matches the text anywhere in the
            // number.
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + this.textBox1.Text.Trim().Replace("'", "''") + "' ", "t_shouyi_kaidan");
            dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
            // The select-all box is cleared so that the next refresh affects only the rows shown
            // unless the user ticks it again.
            this.checkBox10.Checked = false;
            GsmSend.isxiaofeifs = issendinfo.Checked;
            isload = true;
        }

        #region chaxun: 查询当前衣物相关信息

        /// <summary>
        /// 查询方法
        /// </summary>
        private void chaxun()
        {
            #region 查询当前衣物相关信息
            // With no query in sql1, the whole method returns, including the grid, area and button
            // sections further down.
            if (sql1 == "")
                return;
            else
            {
                // A non-zero result from p_dataIsNull is read as "the query found rows", and all
                // the ticket fields below are read from the first row of sql1.
                if (local_class.p_dataIsNull(sql1) != 0)
                {
                    textBox1.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "piaodanhao").ToString();
                    button9.Enabled = true;
                    string bb;
                    string bc;
                    // Member name and phone go into textBox4 and textBox5 only when a
                    // t_huiyuan_faka row exists for huiyuan_id.
                    if (local_class.p_dataIsNull("select * from t_huiyuan_faka where id =" + huiyuan_id) != 0)
                    {
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name").ToString() != "")
                        {
                            textBox4.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name").ToString();
                        }
                        else
                            textBox4.Text = "";
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji").ToString() != "")
                        {
                            textBox5.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id =" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji").ToString();
                        }
                        else
                            textBox5.Text = "";
                    }

                    #region 单件结帐后相关信息
                    // In single-item settlement the unit price after discount and the per-item
                    // paid amount are shown. An empty paid amount becomes "0" so later numeric
                    // parsing does not fail. Otherwise the ticket's receivable and received totals
                    // are shown.
                    if (Is_danjian_jiezhang)
                    {
                        textBox3.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "zhehou_danjia").ToString();
                        txtshimoney.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "danjian_shishou_jine");
                        if (txtshimoney.Text.Trim() == "") txtshimoney.Text = "0";
                    }
                    #endregion
                    else
                    {
                        textBox3.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "yingshou_jine").ToString();
                        txtshimoney.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "shishou_jine");
                    }
                    // A huiyuan_id of 0 means no member, so the card, phone, card type and
                    // discount boxes are left as they are.
                    if (huiyuan_id != 0)
                    {
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name") != "")
                        {
                            this.txtname.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name");
                        }
                        else
                            this.txtname.Text = "";
                        this.txtshimoney.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "shishou_jine");
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "chuzhika_type") != "")
                        {
                            this.kalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "chuzhika_type");
                        }
                        else
                            this.kalei.Text = "";
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji") != "")
                        {
                            this.txtphone.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji");
                        }
                        else
                            this.txtphone.Text = "";
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kahao") != "")
                        {
                            this.txtcard.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kahao");
                        }
                        else
                            this.txtcard.Text = "";
                        if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kazhong") != "")
                        {
                            this.txtkalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kazhong");
                        }
                        else
                            this.txtkalei.Text = "";
                        // The discount rate comes from the v_huiyuan_faka view, not from the
                        // table, and it is blank when the view has no row for this member.
                        if (local_class.p_dataIsNull("select * from v_huiyuan_faka where id=" + huiyuan_id) != 0)
                        {
                            if (local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id, "v_huiyuan_faka", "ka_dazelv") != "")
                            {
                                this.txtbili.Text = local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id, "v_huiyuan_faka", "ka_dazelv");
                            }
                            else
                            {
                                this.txtbili.Text = "";
                            }
                        }
                        else
                        {
                            this.txtbili.Text = "";
                        }
                        if (local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type") == "")
                        {
                            this.txttype.Text = "";

                        }
                        else
                        {
                            this.txttype.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type");
                        }
                    }
                    // A ticket counts as unpaid when the received amount is 0 but the receivable
                    // is not. A ticket of 0 receivable and 0 received is treated as settled.
                    // float.Parse throws if either field is empty.
                    if (float.Parse(local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "shishou_jine").ToString()) == 0 && float.Parse(local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "yingshou_jine").ToString()) != 0)
                    {
                        local_class.message_infor("此票单号未结帐，请结帐后才能取衣!");
                        // bb holds the member's card kind from kazhong, and it later chooses which
                        // payment panel is shown.
                        bb = local_class.p_fieldvalue("select * from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "kazhong");
                        bc = local_class.p_fieldvalue("select ka_name from t_huiyuan_faka where id='" + huiyuan_id + "'", "t_huiyuan_faka", "ka_name");
                        if (huiyuan_id != 0)
                        {
                            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name") != "")
                            {
                                this.txtname.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_name");
                            }
                            else
                                this.txtname.Text = "";
                            this.txtshimoney.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "shishou_jine");
                            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "chuzhika_type") != "")
                            {
                                this.kalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "chuzhika_type");
                            }
                            else
                                this.kalei.Text = "";
                            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji") != "")
                            {
                                this.txtphone.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "huiyuan_shouji");
                            }
                            else
                                this.txtphone.Text = "";
                            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kahao") != "")
                            {
                                this.txtcard.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kahao");
                            }
                            else
                                this.txtcard.Text = "";
                            if (local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kazhong") != "")
                            {
                                this.txtkalei.Text = local_class.p_fieldvalue("select * from t_huiyuan_faka where id=" + huiyuan_id, "t_huiyuan_faka", "kazhong");
                            }
                            else
                                this.txtkalei.Text = "";
                            if (local_class.p_dataIsNull("select * from v_huiyuan_faka where id=" + huiyuan_id) != 0)
                            {
                                if (local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id, "v_huiyuan_faka", "ka_dazelv") != "")
                                {
                                    this.txtbili.Text = local_class.p_fieldvalue("select * from v_huiyuan_faka where id=" + huiyuan_id, "v_huiyuan_faka", "ka_dazelv");
                                }
                                else
                                {
                                    this.txtbili.Text = "";
                                }
                            }
                            else
                            {
                                this.txtbili.Text = "";
                            }
                            if (local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type") == "")
                            {
                                this.txttype.Text = "";

                            }
                            else
                            {
                                this.txttype.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "fukuan_type");
                            }
                            textBox3.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "yingshou_jine").ToString();
                            // piaodanhao is set to the ticket just found, and the price queries
                            // below use it.
                            piaodanhao = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "piaodanhao").ToString();

                            // Each category price is read from the first matching row of the
                            // ticket, not summed over the ticket.
                            lab_zhibu_price.Text = local_class.p_fieldvalue("select zhibu_price from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "zhibu_price").ToString();
                            lab_ranse_price.Text = local_class.p_fieldvalue("select ranse_price from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "ranse_price").ToString();
                            lab_piyi_price.Text = local_class.p_fieldvalue("select piyi_price from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "piyi_price").ToString();
                            lab_xiyi_price.Text = local_class.p_fieldvalue("select xiyi_price from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "xiyi_price").ToString();
                            lab_fujia_price.Text = local_class.p_fieldvalue("select fujia_price from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "fujia_price").ToString();

                            //计算衣物细则价格
                            launder.launder_class.XmlClass.changguixi = Convert.ToDouble(local_class.p_fieldvalue("select sum(changguixi) as changguixi from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "changguixi").ToString());
                            // Sums of each sub-item over the whole ticket are stored in the static
                            // XmlClass fields, where other parts of the program can read them. The
                            // last five queries wrap the sum in isnull, so a ticket with no
                            // matching rows gives 0 for those.
                            launder.launder_class.XmlClass.ganxi = Convert.ToDouble(local_class.p_fieldvalue("select sum(ganxi) as ganxi from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "ganxi").ToString());
                            launder.launder_class.XmlClass.shuixi = Convert.ToDouble(local_class.p_fieldvalue("select sum(shuixi) as shuixi from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "shuixi").ToString());
                            launder.launder_class.XmlClass.dantang = Convert.ToDouble(local_class.p_fieldvalue("select sum(dantang) as\tdantang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "dantang").ToString());
                            launder.launder_class.XmlClass.zhibu = Convert.ToDouble(local_class.p_fieldvalue("select sum(zhibu) as zhibu from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "zhibu").ToString());
                            launder.launder_class.XmlClass.ranse = Convert.ToDouble(local_class.p_fieldvalue("select sum(ranse) as ranse from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "ranse").ToString());
                            launder.launder_class.XmlClass.qingxi = Convert.ToDouble(local_class.p_fieldvalue("select sum(qingxi) as qingxi from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "qingxi").ToString());
                            launder.launder_class.XmlClass.gaobaoyang = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(gaobaoyang),0) as gaobaoyang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "gaobaoyang").ToString());
                            launder.launder_class.XmlClass.shangguang = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(shangguang),0) as shangguang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "shangguang").ToString());
                            launder.launder_class.XmlClass.guochanjiang = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(guochanjiang),0) as guochanjiang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "guochanjiang").ToString());
                            launder.launder_class.XmlClass.jinkoujiang = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(jinkoujiang),0) as jinkoujiang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "'", "t_shouyi_kaidan", "jinkoujiang").ToString());
                            // Sums the unit prices of shoe-care items only. The sum is given the
                            // alias jinkoujiang, which is why that column name is passed to
                            // p_fieldvalue.
                            launder.launder_class.XmlClass.xieleiprice = Convert.ToDouble(local_class.p_fieldvalue("select isnull(sum(yiwu_danjia),0) as jinkoujiang from t_shouyi_kaidan where piaodanhao ='" + piaodanhao.Replace("'", "''") + "' and yiwu_dalei='鞋类美容'", "t_shouyi_kaidan", "jinkoujiang").ToString());

                            //计算未打折的价格 				
                            launder.launder_class.XmlClass.undazhe_xiyi = Convert.ToDouble(this.lab_xiyi_price.Text.Trim().ToString()) - launder.launder_class.XmlClass.changguixi - launder.launder_class.XmlClass.ganxi - launder.launder_class.XmlClass.shuixi - launder.launder_class.XmlClass.dantang;
                            launder.launder_class.XmlClass.undazhe_piyi = Convert.ToDouble(this.lab_piyi_price.Text.Trim().ToString()) - launder.launder_class.XmlClass.qingxi - launder.launder_class.XmlClass.gaobaoyang - launder.launder_class.XmlClass.shangguang - launder.launder_class.XmlClass.jinkoujiang - launder.launder_class.XmlClass.guochanjiang;
                            launder.launder_class.XmlClass.undazhe_ranse = Convert.ToDouble(this.lab_ranse_price.Text.Trim().ToString()) - launder.launder_class.XmlClass.ranse;
                            launder.launder_class.XmlClass.undazhe_zhibu = Convert.ToDouble(this.lab_zhibu_price.Text.Trim().ToString()) - launder.launder_class.XmlClass.zhibu;
                            // undazhejine adds the four remainders and the extra-charge price.
                            // With remainders of 40, 0, 5 and 0 and an extra charge of 8, it is
                            // 53.
                            undazhejine = launder.launder_class.XmlClass.undazhe_xiyi + launder.launder_class.XmlClass.undazhe_piyi + launder.launder_class.XmlClass.undazhe_ranse + launder.launder_class.XmlClass.undazhe_zhibu + Convert.ToDouble(this.lab_fujia_price.Text.Trim().ToString());
                        }
                        // The payment panel depends on the card kind: cash when there is no card
                        // kind, none for a stored-value card (with the amount box made read-only),
                        // and the discount-card panel for a discount card. Any other kind leaves
                        // the panels' visibility unchanged.
                        if (bb == "" || bb == null)
                        {
                            gbmoney.Visible = true;
                            gbyouhuika.Visible = false;
                            gbclose.Visible = false;
                        }
                        if (bb == "储值卡")
                        {
                            gbmoney.Visible = false;
                            gbyouhuika.Visible = false;
                            gbclose.Visible = false;
                            textBox20.ReadOnly = true;
                        }

                        if (bb == "优惠卡")
                        {
                            gbyouhuika.Visible = true;
                            gbmoney.Visible = false;
                            gbclose.Visible = false;
                        }
                        // On an unpaid ticket the amount input is always shown and given focus, so
                        // the clerk can enter payment right away.
                        label1.Visible = true;
                        textBox20.Visible = true;
                        label3.Visible = true;
                        textBox20.Focus();
                    }
                    else
                    {
                        // A settled ticket shows the gbclose panel and hides every payment input.
                        gbclose.Visible = true;
                        label1.Visible = false;
                        textBox20.Visible = false;
                        label3.Visible = false;
                        gbyouhuika.Visible = false;
                        gbmoney.Visible = false;
                    }
                    // The amount box is reset to "0" whether or not the ticket was paid.
                    textBox20.Text = "0";
                }
            }
            #endregion

            #region 查询所有件数




            // The total is the sum of unit prices over every ticket whose number contains the
            // search text, because the LIKE pattern has wildcards on both sides.
            hejijine = Convert.ToDouble(local_class.p_fieldvalue("select sum(yiwu_danjia) as hejijine from t_shouyi_kaidan where piaodanhao like '%" + this.textBox1.Text.Trim().Replace("'", "''") + "%'", "t_shouyi_kaidan", "hejijine").ToString());
            if (Is_danjian_jiezhang)
            {
                // In single-item settlement the received-amount box is set again here, after the
                // branches above may have changed it, so the per-item amount is what stays on
                // screen.
                txtshimoney.Text = local_class.p_fieldvalue(sql1, "t_shouyi_kaidan", "danjian_shishou_jine");
                if (txtshimoney.Text.Trim() == "") txtshimoney.Text = "0";
            }
            dataSet1 = local_class.p_dataset(sql1, "t_shouyi_kaidan");
            string sql_dgv = "select * from t_shouyi_kaidan where piaodanhao like '%" + this.textBox1.Text.Trim().Replace("'", "''") + "%' ";

            // The grid is bound to dataSet2, which the rest of this method and button6_Click read
            // back row by row.
            dataSet2 = local_class.p_dataset(sql_dgv, "t_shouyi_kaidan");
            dgv_huiyuan.DataSource = dataSet2.Tables[0].DefaultView;
            #endregion

            #region 查询衣服在哪个区域
            //查询衣服在哪个区域
            string com = "";
            // For every grid row with a rack-area code other than "0", that area's com value is
            // appended to one string. The locate button is enabled only when the joined text
            // contains "COM" anywhere.
            for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
            {
                if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                {
                    com += local_class.p_fieldvalue("select com from t_quyu_yijiahao where quyu_yijiahao='" + dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString().Replace("'", "''") + "'", "t_quyu_yijiahao", "com");
                }
            }
            if (com.IndexOf("COM") != -1)
            {
                button13.Enabled = true;
            }
            else
            {
                button13.Enabled = false;
            }

            #endregion
            #region 是否对前段发送的备注信息
            // The note button is turned on when any row of exactly this ticket has a non-null
            // f_beizhu. This method never turns it off.
            if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where piaodanhao='" + this.textBox1.Text.Trim().Replace("'", "''") + "' and f_beizhu IS NOT NULL") != 0)
            {
                button14.Enabled = true;
                button14.Visible = true;
            }
            #endregion

            #region 未付款按钮
            // The unpaid button is shown only when the payment-type text contains "未付款".
            if ((this.txttype.Text.Trim().IndexOf("未付款")) != -1)
            {
                this.button12.Visible = true;
            }
            else
            {
                this.button12.Visible = false;
            }
            #endregion
        }
        #endregion
    }
}
