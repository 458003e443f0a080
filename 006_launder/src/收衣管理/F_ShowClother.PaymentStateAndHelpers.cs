/*
 * Holds the payment-side state and helper handlers of a garment-intake checkout form. Static
 * amounts for cash, coupon and card parts are shared across forms and zeroed when the form closes.
 * The rounding checkbox handler recomputes the due amount from yuan_yingshoujine and shows it in
 * lblYingshou. getyijiahao fills local_class.dsquyuyjh with free "area@hanger" entries, which
 * UpdateQuYu then takes one per garment. The two payment buttons check the typed amount, set
 * fukuan_type and money, and open Frmweixinzz with a callback that saves, announces, prints and
 * closes. P/Invoke signatures for a card-reader DLL and a receipt-printer DLL are declared here
 * too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using launder.launder_class;
using launder.提示;
using launder.Zhifuinfo;
using Maticsoft.DBUtility;
using System.Configuration;
using ListViewEx;
using 洗衣收银软件普及版;
using 洗衣收银软件普及版.zhifu;

namespace launder.收衣管理
{
    public partial class F_ShowClother : Form
    {
        /// <summary>
        /// Prefix of the spoken success message built in Yinlianfukuai and Youhuika. It starts as
        /// "现金付款", and both payment buttons overwrite it before the payment dialog opens.
        /// </summary>
        public string fukuan_type = "现金付款";
        public static string quyu_mingcheng = "";
        public static string yijiahao = "";
        /// <summary>
        /// Static, so the value outlives a closed form instance. The payment buttons set it to the
        /// due amount, or to the typed amount when checkBox2 is checked. It is not among the values
        /// zeroed in F_ShowClother_FormClosed.
        /// </summary>
        public static double money = 0;//实付款  
        public static double zhaoling = 0;//找零
        /// <summary>
        /// Like money and zhaoling, this static is not among the values zeroed when the form
        /// closes.
        /// </summary>
        public static double undazhejine = 0;
        public static double quan_zhaoling = 0;
        public static double xiyiquan = 0;
        public static double quanxianjin = 0;
        public static double kayingxianjin = 0;
        /// <summary>
        /// Unlike its neighbours this is an instance field, yet F_ShowClother_FormClosed still
        /// zeroes it along with the statics.
        /// </summary>
        public double kashixianjin = 0;
        public static double kaxianjin = 0;
        public static double kazengkuan = 0;
        public static double kafujiaxianjin = 0;
        public static double zeng_limt_jine = 0;
        public static double ka_zhiliujin = 0;

        public static double kanei_yue = 0;
        public static double zengkuan_yue = 0;

        /// <summary>
        /// 0 at start. ckb_moling_CheckedChanged only ever assigns 1 (ckb_moling checked) or 2
        /// (ckb_sishewuru checked). Unchecking both leaves whatever value was set last.
        /// </summary>
        public static int is_moling_Round = 0;
        static int zhangdan_qishu = 0;

        /// <summary>
        /// Keeps the two rounding checkboxes and lblYingshou in step. Outside the walk-in/"优惠卡"
        /// branch it only updates is_moling_Round and leaves the label and enablement alone.
        /// </summary>
        private void ckb_moling_CheckedChanged(object sender, EventArgs e)
        {
            if (ckb_moling.Checked)
            {
                is_moling_Round = 1;
            }
            // This check runs second, so if both boxes are checked the stored mode ends up as 2.
            if (ckb_sishewuru.Checked)
            {
                is_moling_Round = 2;
            }
            // The branch runs when kazhong is empty, null or "优惠卡". String == does not throw on
            // null, so testing "" before null is harmless.
            if(kazhong=="" ||kazhong == "优惠卡"|| kazhong == null)
            {//不是会员卡结账
                // Checking one box disables the other, so only one rounding rule can be picked
                // here. Unchecking it enables the other box again.
                if (ckb_moling.Checked)
                {
                    ckb_sishewuru.Enabled = false;
                    is_moling_Round = 1;
                }
                else
                {
                    ckb_sishewuru.Enabled = true;
                }
                if (ckb_sishewuru.Checked)
                {
                    ckb_moling.Enabled = false;
                    is_moling_Round = 2;
                }
                else
                {
                    ckb_moling.Enabled = true;
                }
                // Rounding always starts from the unrounded yuan_yingshoujine, not from the
                // current label. Toggling a box back and forth therefore never rounds an already
                // rounded amount. MoneyRound gets mode 0 for ckb_sishewuru and mode 1 for
                // ckb_moling.
                double jine = double.Parse(yuan_yingshoujine);
                if (ckb_sishewuru.Checked)
                {
                    jine = MoneyRound(jine, 0);
                }
                if (ckb_moling.Checked)
                {
                    jine = MoneyRound(jine, 1);
                }
                // The payment buttons compare the typed amount against this label, so the rounded
                // value is what the customer must cover.
                lblYingshou.Text = jine.ToString();
                txtfukuan.Focus();

                // Runs after the mutual-exclusion step and overrides it with the flags stored in
                // chuansongdai. A box switched off in those settings stays disabled even when the
                // other box is unchecked. The is_sishewuru flag is only read when is_moling is
                // non-null.
                if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling") != null)
                {
                    if (local_class.p_fieldvalue("select is_moling from chuansongdai", "chuansongdai", "is_moling").ToString() == "True")
                    {
                        ckb_moling.Enabled = true;
                    }
                    else
                    {
                        ckb_moling.Enabled = false;
                    }
                    if (local_class.p_fieldvalue("select is_sishewuru from chuansongdai", "chuansongdai", "is_sishewuru").ToString() == "True")
                    {
                        ckb_sishewuru.Enabled = true;
                    }
                    else
                    {
                        ckb_sishewuru.Enabled = false;
                    }
                }
            }

        }

        private void chyouhui_CheckedChanged(object sender, EventArgs e)
        {
            if (chyouhui.Checked || checkBox2.Checked)
            {
            }
            else
            {
            }
        }
        /// <summary>
        /// Applies the walk-in spend discount from t_xitong_dazhe. The input is returned unchanged
        /// for card customers, when there are no rows, when guke_is_youhui is not "True", or when
        /// both settings are "0". Example: threshold 200, rate 90, bill 250 gives 90*250/100 = 225,
        /// while a bill of 150 stays 150. With threshold "0" and rate "90", every bill qualifies
        /// because any amount is &gt;= 0.
        /// </summary>
        private double Guke_xiaofei_zhekou(string kazhong, double yingshoujine)//顾客指定消费额度优惠
        {
           
            if (kazhong == "" || kazhong == null)//散客
            {

                if (local_class.p_dataIsNull("select  guke_is_youhui from   t_xitong_dazhe") != 0)
                {
                    string is_you = local_class.p_fieldvalue("select  guke_is_youhui from   t_xitong_dazhe","t_xitong_dazhe", "guke_is_youhui");
                    if (is_you == "True")//是否设置顾客优惠
                    {
                        string guke_xf = local_class.p_fieldvalue("select  guke_xiaofei_jine from   t_xitong_dazhe", "t_xitong_dazhe", "guke_xiaofei_jine");//消费额度
                        string youhuidazhe = local_class.p_fieldvalue("select  gueke_youhui_dazhe from   t_xitong_dazhe", "t_xitong_dazhe", "gueke_youhui_dazhe");//优惠打折

                        // Both values "0" means the discount is configured off, so the method
                        // falls through to return the input.
                        if (guke_xf == "0" && youhuidazhe == "0")
                        {
                        }
                        else
                        {
                            double jine = double.Parse(guke_xf);
                            double zhekou = double.Parse(youhuidazhe);
                            // A bill below the threshold, or a rate of 0, gets no discount.
                            if (zhekou != 0 && yingshoujine >= jine)
                            {
                                return zhekou * yingshoujine / 100;
                            }
                        }
                       
                    }
                }
            }

            return yingshoujine;
        }

        /// <summary>
        /// Picks the price source from the chuansongdai flag is_xiyijuan_dazhe. "True" returns the
        /// passed price. "False", any other text, a null value or an empty table all return the
        /// number in lblTotleMoney. In those cases the label must hold parseable text or
        /// double.Parse throws.
        /// </summary>
        private double is_xiyijuan_dazhe(double yingshoujiage)
        {
            if (local_class.p_dataIsNull("select is_xiyijuan_dazhe from chuansongdai")!=0)
            {
                if ( local_class.p_fieldvalue("select is_xiyijuan_dazhe from chuansongdai", "chuansongdai", "is_xiyijuan_dazhe") != null)
                {
                    string 是否系统打折 = local_class.p_fieldvalue("select is_xiyijuan_dazhe from chuansongdai", "chuansongdai", "is_xiyijuan_dazhe").ToString();
                    if (是否系统打折 == "True"  )
                    {
                        return yingshoujiage;
                    }
                    else if (是否系统打折 == "False" )
                    {
                        return double.Parse(lblTotleMoney.Text.Trim());
                    }
                  
                }
            }
            return double.Parse(lblTotleMoney.Text.Trim());
        }
        
       //储值卡余额提醒
        private void Show_yuetixing(string [] values)
        {
            // Default display setting. It stays 2 when chuansongdai has no rows or ka_yue_tixing
            // is empty. A stored 0 turns the reminder off.
            int source = 2;
            if (local_class.p_dataIsNull("select id  from chuansongdai ")!=0)
            {
                string laiyuan = local_class.p_fieldvalue("select ka_yue_tixing from chuansongdai", "chuansongdai", "ka_yue_tixing");
                if (laiyuan=="")
                {
                   source= 2;
                }
                else
                {
                    source = int.Parse(laiyuan);
                }
               
            }
            // The reminder opens only for "储值卡" cards and a non-zero setting. The chosen setting
            // is passed as show_time.
            if(source!=0&&kazhong=="储值卡")
            {
                F_huiyuanyue_tishi yuetixing = new F_huiyuanyue_tishi();
                // values must hold at least nine entries: card number, name and phone at 0 to 2,
                // then six amounts at 3 to 8. Each amount is parsed and shown with two decimals,
                // so "12.5" displays as "12.50".
                yuetixing.lab_kahao.Text = values[0];
                yuetixing.lab_name.Text = values[1];
                yuetixing.lab_tel.Text = values[2];
                yuetixing.lab_qian_kajine.Text = double.Parse(values[3]).ToString("F2");
                yuetixing.lab_qian_zengkuanjine.Text = double.Parse(values[4]).ToString("F2");
                yuetixing.lab_kajine.Text = double.Parse(values[5]).ToString("F2");
                yuetixing.lab_zengkuanjine.Text = double.Parse(values[6]).ToString("F2");
                yuetixing.lab_hou_kajine.Text = double.Parse(values[7]).ToString("F2");
                yuetixing.lab_hou_zengkuanjine.Text = double.Parse(values[8]).ToString("F2");
                yuetixing.show_time = source;
                yuetixing.ShowDialog();
            }

        }

        /// <summary>
        /// Checks the garment barcode tmh against t_quzou_yiwu, and only when t_tiaoma_chushizhi
        /// has rows. On a clash it warns and moves tiaoxingmahao to one past the largest numeric
        /// barcode there. Example: stored maximum 10057 gives 10058. Without a clash tiaoxingmahao
        /// is left as it was.
        /// </summary>
        private void tiaomahao_shezhi(long tmh)
        {
          
                if (local_class.p_dataIsNull("select tiaoma_chushizhi from t_tiaoma_chushizhi")!=0)
                {
                    if (local_class.p_dataIsNull("select tiaoxingmahao from t_quzou_yiwu where tiaoxingmahao='" + tmh.ToString() + "'")!=0)
                    {

                        MessageBox.Show("衣物号重复，系统默认为最大衣物号开始，如有不便请手动调整", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        tiaoxingmahao = long.Parse(local_class.p_fieldvalue("select max(cast(tiaoxingmahao as  decimal(18,0)))as  tiaoxingmahao from t_quzou_yiwu", "t_tiaoma_chushizhi", "tiaoxingmahao").ToString()) + 1;
                    }
                }
        }
        /// <summary>
        /// 计算打折后的不同大类类别的金额
        /// </summary>
        /// <param name="jiage"></param>
        private void Set_zhehou_dalei_price(double jiage)
        {
            // Stores the discounted price into the field matching the current zhekou_dalei. Any
            // other category, including the "" left by XianZhiFukuan_Clear, stores nothing.
            switch (zhekou_dalei)
            {
                case "普通衣物":{
                    zhehou_xiyiprice = jiage;
                    break;
                }
                case "皮质衣物":
                    {
                        zhehou_piyiprice = jiage;
                        break;
                    }
                case "其他衣物":
                    {
                        zhehou_qitaprice = jiage;
                        break;
                    }
                case "鞋类美容":
                    {
                        zhehou_xieleiprice = jiage;
                        break;
                    }
                case "特价专区":
                    {
                        zhehou_tejiaprice = jiage;
                        break;
                    }
                default:
                    break;
                    
            }
        }
        /// <summary>
        /// 还原设置
        /// </summary>
        private void XianZhiFukuan_Clear()
        {
            // Zeroes all five per-category discounted prices and empties zhekou_dalei. After this,
            // Set_zhehou_dalei_price ignores prices until a category is set again.
            zhehou_piyiprice= 0;
            zhehou_qitaprice = 0;
            zhehou_xiyiprice = 0;
            zhehou_tejiaprice = 0;
            zhehou_xieleiprice = 0;
            zhekou_dalei = "";
        }

        /// <summary>
        /// 确定额外的付款限制
        /// </summary>
        /// <param name="jine">多扣的金额</param>
        private void get_fujia_chongfu(double jine)
        {
            // Reads the jiezhang_quanxian text of the card type named in txtKalei, with single
            // quotes doubled for the SQL literal. A null result adds nothing.
            string  not_kouchongfu = local_class.p_fieldvalue("select jiezhang_quanxian from t_kazhong_leixing  where ka_name='"+txtKalei.Text.Trim().Replace("'", "''")+"'", "t_kazhong_leixing", "jiezhang_quanxian");
            if (not_kouchongfu!=null)
            {   //判断该卡是否可以重复计算
                // This is a plain substring test. If the text contains "普通衣物" and the category is
                // "鞋类美容", jine is added to fukuanxianzhi_chongfu_fujia. An empty zhekou_dalei
                // gives IndexOf 0, so nothing is added.
                if (not_kouchongfu.IndexOf(zhekou_dalei) == -1)
                {
                    fukuanxianzhi_chongfu_fujia += jine;
                }
               
            }
        }
        private void F_ShowClother_Closed(object sender, EventArgs e)
        {
            // On close, com_rest runs first and the IC reader exit call second.
            com_rest();
            DcCardfei.ExitIC();
        }

        /// <summary>
        /// Accepts anything Double.TryParse takes with NumberStyles.Any and the invariant culture:
        /// sign, decimal point, thousands separators, exponent and surrounding spaces. A null
        /// object becomes "" through Convert.ToString, so null and empty text both give false.
        /// </summary>
        private static bool IsNumeric(object Expression)
        {
            bool isNum;//定义一个bool变量,用来存储转换是否成功.

            double retNum;//定义一个double型变量用来存储转换结果

            isNum = Double.TryParse(Convert.ToString(Expression)//转换为可转换类型

            , System.Globalization.NumberStyles.Any
            , System.Globalization.NumberFormatInfo.InvariantInfo

            , out retNum);//输出转换后的结果，若失败retNum=0

            return isNum;
        }
        private void txtfukuan_Leave(object sender, EventArgs e)
        {
            // Empty or non-numeric text pulls focus back, so the box cannot be left until it holds
            // a number.
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
            }
        }

        /// <summary>
        /// Positions the on-screen number pad by the payment box, then shows it. The pad's point is
        /// 400 pixels left of the box's right edge and 230 above its top, corrected by the
        /// PointToClient offset. is_drawlocation_point is true only while SetNumberShow runs.
        /// </summary>
        private void txtfukuan_Enter(object sender, EventArgs e)
        {

            local_class.is_drawlocation_point = true;
            int x, y;
            System.Drawing.Point PT;
            PT = new Point();
            PT = txtfukuan.PointToClient(txtfukuan.Location);
            x = -PT.X + (txtfukuan.Left + txtfukuan.Width - 400);
            y = -PT.Y + (txtfukuan.Top - 230);
            local_class.location_point = new Point(x, y);
            local_class.SetNumberShow(sender, e);
            local_class.is_drawlocation_point = false;
        }

        /// <summary>
        /// 更换衣物区域
        /// </summary>
        private void UpdateQuYu()
        {
            // Gives each listed garment a free area and hanger from local_class.dsquyuyjh, in list
            // order, and reloads the list from shouyi_kaidan.xml at the end. An empty list returns
            // before that reload.
            if (listView1.Items.Count == 0) return;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // The row's first column must parse as an int. xml_id is set first for each row,
                // before the XmlClass reads and updates that follow.
                XmlClass.xml_id = int.Parse(listView1.Items[i].Text.Trim().ToString());
                // Once every free hanger is given out, the remaining garments get no area or
                // hanger and are saved to be hung by hand.
                if (launder.launder_class.local_class.dsquyuyjh.Count == 0)
                {
                    launder_class.XmlClass.update_quyu_mingcheng("");
                    launder_class.XmlClass.update_quyu_yijiahao("");
                    continue;
                }
                XmlClass.yiwu_name = XmlClass.fieldvalue("yiwu_name", XmlClass.yiwu_name);
                XmlClass.yiwu_dalei=XmlClass.fieldvalue("yiwu_dalei",XmlClass.yiwu_dalei);

                string member_id = launder.launder_class.Member.huiyuan_id.ToString();//会员ID
                string yi_name = launder_class.XmlClass.yiwu_name;
                string yi_dalei = local_class.p_fieldvalue(" select  yiwu_dalei from  t_shouyi_kaidan where tiaoxingmahao='" + tiaoxingmahao.ToString()+ "'", "t_shouyi_kaidan", "yiwu_dalei");
                string quyu_name = "";//出现问题重新编辑区域名称时才有用
                string VIP_quyu = "";//会员的区域名称
                // The garment's default area comes from t_piyi for "皮质衣物" and from t_xiyi for
                // every other category, looked up by garment name.
                if (XmlClass.yiwu_dalei == "皮质衣物")
                {
                    quyu_name = local_class.p_fieldvalue(" select  quyu_mingcheng from  t_piyi where yw_name='" + (yi_name ?? "").Replace("'", "''") + "'", "t_shouyi_kaidan", "quyu_mingcheng");
                }
                else
                {
                    quyu_name = local_class.p_fieldvalue(" select  quyu_mingcheng from  t_xiyi where yw_name='" + (yi_name ?? "").Replace("'", "''") + "'", "t_shouyi_kaidan", "quyu_mingcheng");
                }
                VIP_quyu = local_class.p_fieldvalue(" select  quyu_mingcheng from  t_huiyuan_faka where id='" + member_id.Replace("'", "''") + "'", "t_shouyi_kaidan", "quyu_mingcheng");
                // GetObjectIndex returns 0 when no entry has that area, so the first free slot in
                // the pool is used. Example: pool ["A@3","B@7"] and area "C" gives area A, hanger
                // 3.
                int index = GetObjectIndex(launder.launder_class.local_class.dsquyuyjh, quyu_name);
               
                // A member area set on the card, other than "" or "无", takes precedence over the
                // garment's default area.
                if (VIP_quyu !=""&& VIP_quyu != "无")
                {
                    index = GetObjectIndex(launder.launder_class.local_class.dsquyuyjh, VIP_quyu);
                }
                int ncount = launder.launder_class.local_class.dsquyuyjh.Count;//衣服中对应到的区域池的个数
                // Entries have the form "area@hanger" as built in getyijiahao. items[0] is the
                // area name and items[1] the hanger number.
                string[] items = launder.launder_class.local_class.dsquyuyjh[index].ToString().Split('@');
                string mingcheng = items[0];
                // This local hides the static field yijiahao, so the field itself is not changed
                // here.
                string yijiahao = items[1];
                // The used slot is removed from the pool so the next garment cannot get the same
                // hanger number.
                launder.launder_class.local_class.dsquyuyjh.Remove(launder.launder_class.local_class.dsquyuyjh[index].ToString());

                launder_class.XmlClass.update_quyu_mingcheng(mingcheng);
                launder_class.XmlClass.update_quyu_yijiahao(yijiahao);
                
            }
            xmlclass.read_listview(listView1, "shouyi_kaidan.xml");
        }

        /// <summary>
        /// Returns the first position whose area name equals quyu, or 0 when none does. The loop
        /// counts over the argument but reads entries from local_class.dsquyuyjh, so callers must
        /// pass that same list, as UpdateQuYu does.
        /// </summary>
        private int GetObjectIndex(ArrayList arraylist, string quyu)
        {
            int index = 0;
            for (int q = 0; q < arraylist.Count; q++)
            {
                string[] items = launder.launder_class.local_class.dsquyuyjh[q].ToString().Split('@');
                string mingcheng = items[0];
                string yijiahao = items[1];
                if (mingcheng == quyu)
                {
                    index = q;
                    return index;
                }
            }
            return index;
        }
       
        /// <summary>
        /// Orders free hangers to continue after the hanger of the last row in t_shouyi_kaidan, by
        /// id. Free hangers above it come first, then those below it are appended. Each part is
        /// sorted by area name. Example: last hanger 15 and free hangers 12, 18, 20 give 18, 20,
        /// then 12; hanger 15 itself is in neither part. Returns null when t_shouyi_kaidan has no
        /// rows.
        /// </summary>
        private DataSet NewPaiXuWay()
        {
            string sql = "select quyu_yijiahao from t_shouyi_kaidan  order by   id";
            DataTable dt = Maticsoft.DBUtility.DALSQL.Query(sql).Tables[0];
            DataSet dsds = null;
            if (dt != null && dt.Rows.Count > 0)
            {
                string yijiahao = dt.Rows[dt.Rows.Count - 1][0].ToString();
            
                string p1 = "select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao > " + yijiahao + "order by quyu_mingcheng";
                string p2 = "select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao < " + yijiahao + " order by quyu_mingcheng";
                dsds = local_class.p_dataset(p1, "t_quyu_yijiahao");
              DataTable dt2=  local_class.p_dataset(p2, "t_quyu_yijiahao").Tables[0];
              if (dt2 != null && dt2.Rows.Count > 0)
              {
                  for (int k = 0; k < dt2.Rows.Count; k++)
                    {
                        // Rows from the "below" query are copied into the first dataset's table,
                        // so the caller reads one table in the combined order.
                        dsds.Tables[0].Rows.Add(dt2.Rows[k].ItemArray);
                    }
              }
              return dsds;
            }

            return dsds;
        }
        
        /// <summary>
        /// Rebuilds the shared hanger pool, and only when hanging is set to "自动方式". When
        /// NewPaiXuWay returns a dataset, the pool is built from it alone and the first query's
        /// rows are cleared. When it returns null, the pool is the free hangers above the largest
        /// occupied one, followed by the free hangers below it.
        /// </summary>
        private  void getyijiahao()
        {
            if (local_class.guayi_type == "自动方式")
            {
                SqlConnection conn = new SqlConnection(ConfigurationSettings.AppSettings["ConnectionString"]);
                SqlDataAdapter ada = new SqlDataAdapter("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao>isnull((select max(quyu_yijiahao) from t_quyu_yijiahao where zhanyong='占用'),0) order by quyu_mingcheng,quyu_yijiahao", conn);
                SqlDataAdapter adaq = new SqlDataAdapter("select * from t_quyu_yijiahao where zhanyong='未占用' and quyu_yijiahao<(select max(quyu_yijiahao) from t_quyu_yijiahao where zhanyong='占用') order by quyu_mingcheng,quyu_yijiahao", conn);
                conn.Close();

                DataSet ds = new DataSet();
                ada.Fill(ds, "t_quyu_yijiahao");
                
                DataSet dsq = new DataSet();
                dsq = NewPaiXuWay();
                if (dsq != null)
                {
                    ds.Tables["t_quyu_yijiahao"].Clear();
                }
                if (dsq == null)
                {
                    dsq = new DataSet();
                    adaq.Fill(dsq, "t_quyu_yijiahao");
                }
                // The pool is cleared before refilling, so entries from an earlier checkout never
                // mix with the new order. The "area@hanger" format here is what UpdateQuYu and
                // GetObjectIndex split on '@'.
                local_class.dsquyuyjh.Clear();
                for (int k = 0; k < ds.Tables["t_quyu_yijiahao"].Rows.Count; k++)
                {
                    local_class.dsquyuyjh.Add(ds.Tables[0].Rows[k]["quyu_mingcheng"].ToString() + "@" + ds.Tables[0].Rows[k]["quyu_yijiahao"].ToString());
                }

                for (int k = 0; k < dsq.Tables["t_quyu_yijiahao"].Rows.Count; k++)
                {
                    local_class.dsquyuyjh.Add(dsq.Tables["t_quyu_yijiahao"].Rows[k]["quyu_mingcheng"].ToString() + "@" + dsq.Tables["t_quyu_yijiahao"].Rows[k]["quyu_yijiahao"].ToString());
                }
            }
        }

        

        /// <summary>
        /// Zeroes the shared card, coupon and cash amounts so the next checkout starts from zero.
        /// </summary>
        private void F_ShowClother_FormClosed(object sender, FormClosedEventArgs e)
        {
            kashixianjin = 0;
            kayingxianjin = 0;
                quanxianjin = 0;
            xiyiquan = 0;
                quan_zhaoling = 0;
               
            kanei_yue = 0;
            zengkuan_yue = 0;
            ka_zhiliujin = 0;
            zeng_limt_jine = 0;
                kafujiaxianjin = 0;
                kazengkuan = 0;
                kaxianjin = 0;
            // Only when the garment-info form was not in its isshouyi state, the stored yiwu_hao
            // counter is stepped back by one. A null or empty value counts as 0 and is left alone.
            // Example: 8 is written back as 7, and isfirstloaded is cleared.
            if (!F_shouyi_yiwuxinxi.isshouyi)
            {//如果不是取衣要打印
                string liushuihao_sql = local_class.p_fieldvalue("select  isnull(yiwu_hao,0)as yiwu_hao from  t_liushuihao ", "t_liushuihao", "yiwu_hao");
                int yiwu_hao = int .Parse (liushuihao_sql==""?"0":liushuihao_sql    );
                if (yiwu_hao > 0)//有打印衣物信息
                {
                    yiwu_hao-=1;
                    local_class.p_exen("update t_liushuihao set yiwu_hao='" + yiwu_hao.ToString() + "'");
                    F_shouyi_yiwuxinxi.isfirstloaded = false;
                }
            }
        }

        private void btn_MouseLeaver(object sender, EventArgs e)
        {
            // Swaps the button background on hover and back on leave. The cast means these
            // handlers must only be wired to Button controls.
            Button btn = (Button)sender;

            btn.BackgroundImage = global::launder.Properties.Resources.批量背景1;

        }

        private void btn_MouseMove(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Reads the rounding unit from RoundUnit.ini in the program folder: [IntPart] Value when
        /// ismoling is true, otherwise [RoundUnit] Unit. A missing file returns "角" for both.
        /// Print_InI.inipath is left pointing at this file after the call.
        /// </summary>
        private string LoadRoundUnit(bool ismoling)
        {
            string IniPath = System.Windows.Forms.Application.StartupPath;
            Print_InI.inipath = IniPath + "\\RoundUnit.ini";
            if (Print_InI.ExistINIFile())
            {
                if (ismoling)
                {
                    return Print_InI.IniReadValue("IntPart", "Value");
                }
                else
                {
                    return Print_InI.IniReadValue("RoundUnit", "Unit");
                }
            }
            else
                return "角";
        }
        private void issendinfox_CheckStateChanged(object sender, EventArgs e)
        {
            // Changes made while the form is still loading are not copied into
            // GsmSend.isxiaofeifs, so only the user's later toggles set it.
            if (isload)
            {
                launder_class.GsmSend.isxiaofeifs = issendinfox.Checked;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Both print buttons do the same thing: stop when IsBack is true, otherwise print
            // through PrintSaoma.
            if (launder_class.local_class.IsBack())
            {
                return;
            }
                PrintSaoma ps = new PrintSaoma();
                ps.MyPrintSaoma();

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            PrintSaoma ps = new PrintSaoma();
            ps.MyPrintSaoma();
        }
        
        #region dll文件引用

        /// <summary>
        /// P/Invoke declarations. The SLE4442 and MCS functions come from MCS_SR.dll, and the POS
        /// functions come from POSDLL.dll. Each native library is loaded on first call, so a
        /// missing DLL fails at that call, not when the form loads.
        /// </summary>
        public class NativeWIN32
        {
            #region ID卡操作接口

            /// <summary>
            /// 通信接口初始化
            /// </summary>
            /// <param name="bPort">0~255(0=RS232接口,其它和 USB 有关)</param>
            /// <param name="dwCommBaudRate"> 115200, 57600, 38400, 19200, 9600, 4800,2400,1200</param>
            /// <returns></returns> 
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern short MCS_InitComm(byte bPort, uint dwCommBaudRate);

            /// <summary>
            /// 关闭设备
            /// </summary>
            /// <returns></returns>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool MCS_ExitComm();

            /// <summary>
            /// 测试通信是否成功
            /// </summary>
            /// <returns></returns>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern short MCS_TestDoor();


            /// <summary>
            ///  开卡功能函数
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern short SLE4442_OpenCard([MarshalAs(UnmanagedType.LPTStr)]string bATR);

            /// <summary>
            /// 校验卡片密码
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern short SLE4442_VerifyPWD(byte bPassWord1, byte bPassWord2, byte bPassWord3);

            /// <summary>
            ///读卡片密码
            /// </summary>
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_ReadPWD([Out, MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);

            /// <summary>
            ///写卡片密码
            /// </summary>
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_WritePWD([MarshalAs(UnmanagedType.LPArray)]byte[] bPWD);


            /// <summary>
            /// 读卡片数据，操作前要校验密码
            /// </summary>
            /// <param name="wAddr">起始地址</param>
            /// <param name="wLength">字段长度</param>
            /// <param name="bReadData">返回数据首地址</param>
            /// <returns></returns>
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_ReadChar(int wAddr, int wLength, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] bReadData);


            /// <summary>
            /// 写卡片数据，操作前要校验密码
            /// </summary>
            /// <param name="wAddr">起始地址</param>
            /// <param name="wLength">字段长度</param>
            /// <param name="bWriteData">写入数据首地址</param>
            /// <returns></returns>
            [DllImport("MCS_SR.dll")]
            public static extern short SLE4442_WriteChar(int wAddr, int wLength, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] bWriteData);

            /// <summary>
            /// 开关蜂鸣器
            /// </summary>
            /// <param name="bStringMode">0=关；1=开</param>
            /// <returns></returns>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool MCS_SetStringMode(byte bStringMode);


            /// <summary>
            /// 关闭卡
            /// </summary>
            [DllImport("MCS_SR.dll", SetLastError = true)]
            public static extern bool SLE4442_CloseCard();
            #endregion


            //小票打印接口
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_KickOutDrawer(int nID, int nOnTimes, int nOffTimes);


            #region //小票 POSOpen
            /// <summary>
            /// CharSet.Ansi together with LPStr sends the port name as an ANSI string, as the
            /// native function expects.
            /// </summary>
            [DllImport("POSDLL.dll", CharSet = CharSet.Ansi)]
            public static extern int POS_Open([MarshalAs(UnmanagedType.LPStr)] string pszPortName, int nComBaudrate, int nComDataBits, int nComStopBits, int nComParity, int nComFlowControl);

            #endregion
            #region //小票 POS_CutPaper 
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_CutPaper(int nMode, int nDistance);
            #endregion

            #region //小票 POS_SetRightSpacing
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetRightSpacing(int nMode);
            #endregion

            #region //小票 POS_SetLineSpacing
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_SetLineSpacing(int nDistance);
            #endregion

            #region //小票 POS_FeedLine 
            [DllImport("POSDLL.dll")]
            public static extern int POS_FeedLine();
            #endregion

            #region //小票 POS_SetCharSetAndCodePage 
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetCharSetAndCodePage(int nCharSet);
            #endregion
            #region//小票 POS_SetMotionUnit
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetMotionUnit(int nHorizontalMU, int nVerticalMU);
            #endregion
            #region//小票 POS_SetMode
            [DllImport("POSDLL.dll")]
            public static extern int POS_SetMode(int nPrintMode);
            #endregion
            #region//小票 POS_Reset
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Reset();
            #endregion
            #region//小票 POS_Close
            [DllImport("POSDLL.dll", SetLastError = true)]
            public static extern int POS_Close();
            #endregion
        }
        #endregion

        /// <summary>
        /// Frmweixinzz calls this after the payment goes through. It saves the order through
        /// accesstosql, announces the result, prints and closes the form. Example: fukuan_type
        /// "银联卡付款" with money 58.5 is spoken as "银联卡付款结账成功,付款金额为58.5元".
        /// </summary>
        private void Yinlianfukuai(object sender, EventArgs e)
        {
            accesstosql();
            string msg=fukuan_type + "结账成功,";
            if (money > 0)
            {
                msg = msg + "付款金额为" + money.ToString()+ "元";
            }
            // Any voice failure is swallowed, so printing and closing still run.
            try
            {
                voiceclass va = new voiceclass();
                va.playsound(msg);
            }
            catch
            {
            }
            print();
            Close();
            txtfukuan.ReadOnly = true;
        }

        /// <summary>
        /// Starts a bank-card payment. Without checkBox2, the typed amount must be at least
        /// lblYingshou, and money is set to that due amount, so no change is given. Example: due 45
        /// and typed 50 records 45, while typed 40 is refused. With checkBox2, money is the typed
        /// amount as entered.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
            }
            else
            {
                zhaoling = 0;//找零
                if (!checkBox2.Checked)//不是优惠卡
                {
                    if (txtfukuan.Text == "" || double.Parse(txtfukuan.Text) < double.Parse(lblYingshou.Text.Trim()))
                    {
                        local_class.message_infor("您付款金额不足！");
                        txtfukuan.ReadOnly = false;
                        return;
                    }

                    fukuan_type = "银联卡付款";

                    money = Convert.ToDouble(lblYingshou.Text);//
                   
                }
                else
                {
                    fukuan_type = "银联卡付款优惠价";
                    money = double.Parse(txtfukuan.Text.Trim());
                }

                // Input and the pay button are locked while the modal payment dialog is open, so a
                // second payment cannot start.
                txtfukuan.ReadOnly = true;
                jiezhang = true;
                btn_unionpay.Enabled = false;

                 Frmweixinzz frm = new Frmweixinzz();
                frm.Money = (decimal)money;
                frm.Chuchu = AddFang.收衣;
                frm.InfoUi = new ModalUI { Gukename = txtName.Text.Trim(), GukePhone = txtPhone.Text.Trim(), Vipkahao = txtCard.Text.Trim(), Ygname = launder_class.local_class.login_name };
                // The dialog receives the amount as a decimal plus customer and staff details. It
                // runs Yinlianfukuai through the Yinlianfu delegate, which saves and closes this
                // form.
                frm.Yinlianfu = new DqWeituo(Yinlianfukuai);
                frm.ShowDialog();
                // If the callback closed and disposed this form, nothing is re-enabled. Otherwise,
                // such as when the payment was abandoned, input and the pay button are unlocked
                // again.
                if (!this.IsDisposed)
                {
                    txtfukuan.ReadOnly = false;
                    btn_unionpay.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same save, announce, print and close sequence as Yinlianfukuai, wired to the
        /// button6_Click payment path.
        /// </summary>
        private void Youhuika(object sender, EventArgs e)
        {
            accesstosql();
            string msg = fukuan_type + "结账成功,";
            if (money > 0)
            {
                msg = msg + "付款金额为" + money.ToString() + "元";
            }
            try
            {
                voiceclass va = new voiceclass();
                va.playsound(msg);
            }
            catch
            {
            }
            print();
            Close();
            txtfukuan.ReadOnly = true;
        }

        /// <summary>
        /// Same checks and amount rules as button5_Click. The only difference is that the dialog
        /// calls back into Youhuika.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (launder_class.local_class.IsBack())
            {
                return;
            }
            if (!IsNumeric(txtfukuan.Text.Trim()))
            {
                txtfukuan.Focus();
            }
            else
            {
                zhaoling = 0;//找零
                if (!checkBox2.Checked)//不是优惠卡
                {
                    if (txtfukuan.Text == "" || double.Parse(txtfukuan.Text) < double.Parse(lblYingshou.Text.Trim()))
                    {
                        local_class.message_infor("您付款金额不足！");
                        txtfukuan.ReadOnly = false;
                        return;
                    }

                    fukuan_type = "银联卡付款";

                    money = Convert.ToDouble(lblYingshou.Text);//
                }
                else
                {
                    fukuan_type = "银联卡付款优惠价";
                    money = double.Parse(txtfukuan.Text.Trim());
                }

                txtfukuan.ReadOnly = true;
                jiezhang = true; 
                btn_unionpay.Enabled = false;
                Frmweixinzz frm = new Frmweixinzz();
                frm.Chuchu = AddFang.收衣;
                frm.InfoUi = new ModalUI { Gukename = txtName.Text.Trim(), GukePhone = txtPhone.Text.Trim(), Vipkahao = txtCard.Text.Trim(), Ygname = launder_class.local_class.login_name };
                frm.Money = (decimal)money;
                
                frm.Yinlianfu =new DqWeituo(Youhuika);
                frm.ShowDialog();
                if (!this.IsDisposed)
                {
                    txtfukuan.ReadOnly = false;
                    btn_unionpay.Enabled = true;
                }
            }
        }

        private void txtfukuan_TextChanged(object sender, EventArgs e)
        {
            // myfukuai tracks the trimmed text on every edit, so it matches the box even before
            // the box loses focus.
            myfukuai = txtfukuan.Text.Trim();
        }
    }
}
