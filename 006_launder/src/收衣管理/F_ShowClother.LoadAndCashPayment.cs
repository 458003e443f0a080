/*
 * Runs the payment step of the drop-off order. On load it gathers member, garment and price data,
 * applies the card discount to the amount due and pre-fills the paid box. The user pays by cash or
 * laundry voucher, by button or by F-key, and the keys depend on which payment panel is visible.
 * Each payment path sets fukuan_type, money and zhaoling, then saves with accesstosql, speaks the
 * result, sends an SMS, prints and closes the form. Deleting a row clears XmlClass temp data,
 * reloads the list from shouyi_kaidan.xml and reruns the load routine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Net.Sockets;
using launder.launder_class;
using launder.Properties;
using ThoughtWorks.QRCode.Codec;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Microsoft.Win32;

using LitJson;

namespace launder.收衣管理
{
    public partial class F_ShowClother : Form
    {
        /// <summary>
        /// Both delete handlers call this again after a row is removed, so every step must cope
        /// with running more than once on the same form. isload and KaiGuanInit become true only
        /// after all the init steps.
        /// </summary>
        private void F_ShowClother_Load(object sender, EventArgs e)
        {
            label23.Text = F_main.GetRS;
            InitHardAndVariableName();
            InitPrintCount();
            InitIntandRount();
           
            //读区会员信息
            InitMemberInfo();

            InitClothesInfo();

            //衣物种类字段赋值
            InitClothesRange();

            //初始化
            XmlClass.zidingyi = false;
            txtfukuan.Focus();
            
            // Holds the amount shown before the card discount; the cash handler puts it back into
            // lblYingshou when a short payment is accepted as unpaid. Double.Parse throws if the
            // label is not a number.
            tem_yingshou_jine = Double.Parse(lblYingshou.Text.Trim());

            // The discount for card type kazhong is applied and shown with two decimals, so a
            // result of 96 shows as 96.00.
            lblYingshou.Text = Guke_xiaofei_zhekou(kazhong, tem_yingshou_jine).ToString("F2");
            
            yuan_yingshoujine = lblYingshou.Text.Trim();
       

            local_class.AddPicRoadName(pic_log);
            issendinfox.Checked = GsmSend.isxiaofeifs;

            isload = true;

            // With Shouyimoney on, the paid box starts equal to the amount due, so pressing cash
            // settles with zero change; otherwise it starts at 0.
            if (Properties.Settings.Default.Shouyimoney)
                txtfukuan.Text = lblYingshou.Text;
            else
            {
                txtfukuan.Text = "0";
            }
            KaiGuanInit = true;
            cbShouYi.Checked = Properties.Settings.Default.ShouYi;
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0) return;
            for (int i = 0; i <= listView1.Items.Count - 1; i++)
            {
                if (listView1.Items[i].Selected == true)
                {
                    // The item's first column must hold an integer, or int.Parse throws. This id
                    // becomes XmlClass.xml_id, which the delete handlers require to be nonzero.
                    XmlClass.xml_id = int.Parse(listView1.Items[i].Text.Trim().ToString());
                    // Each field is read for the chosen id, with the current value passed as the
                    // second argument.
                    XmlClass.yiwu_name = XmlClass.fieldvalue("yiwu_name", XmlClass.yiwu_name);
                    XmlClass.yiwu_dalei = XmlClass.fieldvalue("yiwu_dalei", XmlClass.yiwu_dalei);
                    XmlClass.zhuangtai = XmlClass.fieldvalue("yiwu_zhuangtai", XmlClass.zhuangtai);
                    XmlClass.quyu_mingcheng = XmlClass.fieldvalue("quyu_mingcheng", XmlClass.quyu_mingcheng);
                    XmlClass.quyu_yijiahao = XmlClass.fieldvalue("yijiahao", XmlClass.quyu_yijiahao);
                    //已经存储号码的衣柜，查找该衣柜的所有号码

                    DataSet ds = NewPaiXuWay(XmlClass.quyu_mingcheng); //号码集

                    // When NewPaiXuWay gives no set, all unoccupied hook numbers of this area are
                    // read from t_quyu_yijiahao. Single quotes in the area name are doubled to
                    // keep the SQL literal intact, and a null area becomes an empty string.
                    if (ds == null)
                    {
                        string quyu = (XmlClass.quyu_mingcheng ?? "").Replace("'", "''");
                        ds = local_class.p_dataset("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_mingcheng='" + quyu + "' order by quyu_mingcheng,quyu_yijiahao", "t_quyu_yijiahao");
                    }

                    // The combo box is rebound only when rows exist; otherwise it keeps its
                    // previous list. Binding reads the table by the name t_quyu_yijiahao.
                    if (ds.Tables[0].Rows.Count != 0)
                    {
                        comboBox1.DataSource = ds.Tables["t_quyu_yijiahao"].DefaultView;
                        comboBox1.DisplayMember = "quyu_yijiahao";
                        comboBox1.ValueMember = "quyu_yijiahao";
                    }
                }

            }
        }

        /// <summary>
        /// The three panel checks are independent, so if more than one panel were visible, each
        /// would act on the same key.
        /// </summary>
        private void F_ShowClother_KeyUp(object sender, KeyEventArgs e)
        {
            if (gb_xianjin.Visible == true)
            {
                // Cash panel: F1 pays cash, F2 pays by voucher, F3 by UnionPay.
                if (e.KeyData == Keys.F1) btnMoney_Click(sender, e);
                if (e.KeyData == Keys.F2) btnXiyijuan_Click(sender, e);
                if (e.KeyData == Keys.F3) btn_unionpay_Click(sender, e);

                if (listView1.Focused)
                {
                    if (e.KeyData == Keys.Enter) btnDelete_Click(sender, e);
                    if (e.KeyData == Keys.Left)
                    {
                        btnMoney.Focus();
                        txtfukuan.Focus();
                    }
                }

                // Delete moves into the list: it selects and highlights the first row and focuses
                // the list. Enter then calls the delete handler, which acts on XmlClass.xml_id as
                // last set by listView1_Click.
                if (e.KeyData == Keys.Delete && listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    listView1.Focus();
                }
            }
            // Coupon-card panel: F1 pays by coupon and F2 by UnionPay. Left from inside the list
            // makes the paid box read-only; Left from elsewhere makes it editable again.
            if (gb_youhuika.Visible == true)
            {
                if (e.KeyData == Keys.F1) btnyouhui_Click(sender, e);
                if (e.KeyData == Keys.F2) btn_unionpay_Click(sender, e);

                if (listView1.Focused)
                {
                    if (e.KeyData == Keys.Enter) btn_delete_Click(sender, e);
                    if (e.KeyData == Keys.Left)
                    {
                        txtfukuan.ReadOnly = true;
                        txtfukuan.Focus();
                    }
                }
                if (!listView1.Focused)
                {
                    if (e.KeyData == Keys.Left)
                    {
                        txtfukuan.ReadOnly = false;
                        txtfukuan.Focus();
                    }
                }

                if (e.KeyData == Keys.Delete && listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    listView1.Focus();
                }
            }
            // Stored-value card panel: only F1 pays. Inside the list, Enter deletes, and F4 or
            // Left return to the paid box.
            if (gb_chuzhika.Visible == true)
            {
                if (e.KeyData == Keys.F1) bt_chuzhika_Click(sender, e);

                {
                    if (listView1.Focused)
                    {
                        if (e.KeyData == Keys.Enter) { btn_delete_Click(sender, e); }
                        if (e.KeyData == Keys.F4) { txtfukuan.Focus(); }
                        if (e.KeyData == Keys.Left) txtfukuan.Focus();
                    }
                }
                if (e.KeyData == Keys.Delete && listView1.Items.Count > 0)
                {
                    listView1.Items[0].Selected = true;
                    listView1.Items[0].BackColor = Color.LightBlue;
                    listView1.Focus();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0) return;
            // Deletion needs a row picked earlier through listView1_Click, so that xml_id is
            // nonzero; otherwise nothing happens.
            if (XmlClass.xml_id != 0)
            {
                if (MessageBox.Show("确定要删除这条记录？", "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.Cancel))
                {
                    btnDelete.Focus();
                }
                else
                {
                    // After cleartemp the list is rebuilt from shouyi_kaidan.xml, and the load
                    // routine runs again to set the form data and the discounted amount due once
                    // more.
                    XmlClass.cleartemp();
                    xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                    F_ShowClother_Load(sender, e);
                    XmlClass.zidingyi = false;
                    btnDelete.Focus();
                }
            }
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            // Closes this form and brings back the garment entry form after setting jiazai to
            // true. A new instance is made when the stored one is null or disposed; otherwise the
            // existing one is shown again.
            Dispose();
            GC.SuppressFinalize(this);
            Dispose();
            F_shouyi_yiwuxinxi.jiazai = true;
            if (F_main.F_shouyi_yiwuxinxi == null || F_main.F_shouyi_yiwuxinxi.IsDisposed)
            {
                F_main.F_shouyi_yiwuxinxi = new F_shouyi_yiwuxinxi();
                F_main.F_shouyi_yiwuxinxi.Show();
                F_main.F_shouyi_yiwuxinxi.TopMost = true;
                F_main.F_shouyi_yiwuxinxi.Activate();
            }
            else
            {
                F_main.F_shouyi_yiwuxinxi.Show();
                F_main.F_shouyi_yiwuxinxi.TopMost = true;
                F_main.F_shouyi_yiwuxinxi.Activate();
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        //现金付款
        private void btnMoney_Click(object sender, EventArgs e)
        {
            // The whole payment stops when IsBack returns true.
            if (local_class.IsBack())
            {
                return; 
            }

            zhaoling = 0;

            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
                return;
            }
            else
            {
                // checkBox2 unchecked means normal price, where a short payment may be accepted as
                // unpaid.
                if (!checkBox2.Checked)
                {
                    if (txtfukuan.Text == "" || Double.Parse(txtfukuan.Text) < Double.Parse(lblYingshou.Text.Trim()))
                    {
                        if (MessageBox.Show("你支付的金额不足为未付款方式!确定要结帐吗?", "系统提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            btnMoney.Focus();
                            return;
                        }
                        // Accepting records an unpaid order: the paid box and money become 0, and
                        // lblYingshou goes back to the pre-discount amount from load.
                        txtfukuan.Text = "0";
                        lblYingshou.Text = tem_yingshou_jine.ToString();
                        fukuan_type = "现金未付款";
                        money = 0;
                    }
                }
                else
                {
                    // checkBox2 checked means a cash special price: the typed amount itself
                    // becomes the charge, so empty or 0 is refused.
                    if (txtfukuan.Text == "" || txtfukuan.Text == "0")
                    {
                        local_class.message_erro("你用的是现金付款优惠价结帐请输入金额！");
                        txtfukuan.Focus();
                        return;
                    }
                    fukuan_type = "现金付款优惠价";
                    money = double.Parse(txtfukuan.Text.Trim());
                }
            }

            // Runs after either branch. A paid amount at or above the due amount overrides the
            // earlier type with plain cash, charges exactly the due amount and works out change.
            // Example: due 35.00 and paid 50 give money 35 and zhaoling 15.00.
            if (double.Parse(txtfukuan.Text.Trim()) >= double.Parse(lblYingshou.Text.Trim()))
            {
                fukuan_type = "现金付款";
                money = double.Parse(lblYingshou.Text.Trim());
                zhaoling = double.Parse(txtfukuan.Text.Trim()) - double.Parse(lblYingshou.Text.Trim());
                if (MessageBox.Show("应找金额 " + zhaoling.ToString("F2") + " 元!\n确定要结帐吗？", "结帐提示", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    btnMoney.Focus();
                    return;
                }
            }


            // The payment buttons are disabled before saving, and the form closes at the end.
            btnMoney.Enabled = false;
            btnXiyijuan.Enabled = false;
            btn_unionpay2.Enabled = false;
            btnDelete.Enabled = false;

            // accesstosql runs only after fukuan_type, money and zhaoling are final.
            accesstosql();

            // The spoken text adds the amount, with two decimals, only when money is above 0, so
            // an unpaid order announces just its type.
            string shu = fukuan_type + "结账成功,";
            if (money > 0)
                shu = shu + "你付款" + money.ToString("F2") + "元,";


            // Speech errors are swallowed, so the SMS and printing still happen.
            try
            {
                voiceclass speech = new voiceclass();
                speech.playsound(shu);
            }
            catch
            {
            }

            SendShouYiDuanXinWay();

            print();

            this.Close();
        }

        //洗衣卷付款
        private void btnXiyijuan_Click(object sender, EventArgs e)
        {
            if (local_class.IsBack())
            {
                return; 
            }

            // tuichu is reset here and read after the voucher dialog; a value of 1 means the
            // dialog was left without paying.
            F_xyjxj.tuichu = 0;
            // The paid box must still be numeric, even though this path does not use its amount.
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
                return;
            }
            else
            {
                zhaoling = 0;
                if (MessageBox.Show("你选择的是洗衣券付款方式\n确定要结帐吗？", "结帐提示", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel) return;
                // The original due text is kept so it can be restored if the dialog is left.
                string yingshou = lblYingshou.Text;
            
                // The voucher discount is applied to the amount due before the dialog, and money
                // takes that discounted figure.
                lblYingshou.Text = is_xiyijuan_dazhe(Double.Parse(lblYingshou.Text.Trim())).ToString();
                money = Convert.ToDouble(lblYingshou.Text.Trim());

                // quanxianjin is cleared before the dialog; a nonzero value afterward marks a
                // mixed cash-plus-voucher payment.
                quanxianjin = 0;
                F_xiyijuan F_Xiyijuan = new F_xiyijuan();
                F_Xiyijuan.ShowDialog();

                if (F_xyjxj.tuichu == 1)
                {
                    lblYingshou.Text = yingshou;
                    return;
                }
                else
                {
                    if (quanxianjin != 0)
                    {
                        fukuan_type = "现金+洗衣卷";
                    }
                    else
                    {
                        fukuan_type = "洗衣卷付款";
                    }
                    // The voucher part is what remains after the cash part: money 80 with
                    // quanxianjin 30 gives xiyiquan 50.
                    xiyiquan = money - quanxianjin;
                }
                btnMoney.Enabled = false;

                btnMoney.Enabled = false;
                btnXiyijuan.Enabled = false;
                btn_unionpay2.Enabled = false;
                btnDelete.Enabled = false;
                accesstosql();

                string shu = fukuan_type + "结账成功,";
                // Unlike the cash path, the amount is spoken with plain ToString, without a fixed
                // two decimals.
                if (money > 0)
                    shu = shu + "付款金额为" + money.ToString() + "元";
                try
                {
                    voiceclass speech = new voiceclass();
                    speech.playsound(shu);
                }
                catch
                {
                }


                SendShouYiDuanXinWay();

                print();

                this.Close();
            }
        }

        private void txtfukuan_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, control keys such as Backspace, and a single '.'; every other
            // character is blocked. The minus sign counts as punctuation, so negatives cannot be
            // typed. Char.IsNumber also accepts non-ASCII numeric characters.
            if (!(Char.IsNumber(e.KeyChar)) && !(Char.IsPunctuation(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (Char.IsPunctuation(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    // A dot is refused if the text already holds one anywhere.
                    if ((((TextBox)sender).Text.LastIndexOf('.') != -1))
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same flow as btnDelete_Click, but called from the coupon and stored-value panels. It
        /// refocuses the sender only when that is a Button; the key path passes the form, so focus
        /// then stays on button4.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0) return;
            if (XmlClass.xml_id != 0)
            {
                if (MessageBox.Show("确定要删除这条记录？", "注意", MessageBoxButtons.OKCancel, MessageBoxIcon.Question).Equals(DialogResult.Cancel))
                {
                    Button btn_deletes = sender as Button;
                    if (btn_deletes != null) btn_deletes.Focus();
                }
                else
                {
                    XmlClass.cleartemp();
                    xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                    F_ShowClother_Load(sender, e);

                    // The list is read from shouyi_kaidan.xml again after the load routine has
                    // run.
                    xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
                    XmlClass.zidingyi = false;
                    button4.Focus();
                    Button btndelete = sender as Button;
                    if (btndelete != null) btndelete.Focus();
                }
            }
        }

        private void CardClear()
        {
            // Blanks every static VIP field on Card, so no card details remain selected.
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

        /// <summary>
        /// Looks up ka_dazelv for the card type whose ka_name equals cardNum, with quotes doubled.
        /// A missing row or blank value returns 100; a non-numeric value makes Double.Parse throw.
        /// </summary>
        private double GetZheKouByCardNum(string cardNum)
        {
            string sql = "select ka_dazelv from t_kazhong_leixing where ka_name ='" + (cardNum ?? "").Replace("'", "''") + "'";
            string zhekou = local_class.p_fieldvalue(sql, "t_kazhong_leixing", "ka_dazelv");

            if (zhekou == null || zhekou.Trim() == "")
            {
                return 100;
            }

            return Double.Parse(zhekou);
        }
    }
}
