/*
 * Lets the operator set the color of the current garment, sending the chosen color string through
 * the static XmlClass.update_color and then closing the form. A color can come from one of the
 * thirty color buttons, from a two-digit code typed on the numeric keypad (01 to 30) that calls
 * the same button handlers, from the combo box filled from table t_yiwu_color, or from the custom
 * color dialog. Typed digits are buffered in Number across KeyUp events until a whole code is
 * read. Enter stores "-", Backspace clears both color and service, and Escape closes without
 * storing anything. Closing by any route ends in F_Update_Color_Closed, which sets
 * local_class.formchange and disposes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using launder.收衣管理;
using launder;
using launder.launder_class;

namespace launder.收衣管理
{
    public partial class F_Update_Color : Form
    {
        /// <summary>
        /// Instance used here for error messages and for the color table queries (p_dataset,
        /// p_dataIsNull, p_exen).
        /// </summary>
        launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        F_ShowClother F_ShowClother = new F_ShowClother();
        launder.launder_class.XmlClass xmlclass = new launder.launder_class.XmlClass();

        /// <summary>
        /// Keypad digits typed so far. It holds at most one digit between key presses and is
        /// cleared after each two-digit code, whether the code is rejected, dispatched or
        /// unmatched.
        /// </summary>
        string Number = "";
        public F_Update_Color()
        {
            InitializeComponent();
        }
        public delegate void mydlt();
        /// <summary>
        /// Shared finish for every color choice. It closes the form right after the color is
        /// stored.
        /// </summary>
        private void color()
        {
            // Closing leads to F_Update_Color_Closed, which disposes the form, so every caller
            // calls color() as its last step and touches no controls afterwards.
            this.Close();
            GC.SuppressFinalize(this);

        }
        /// <summary>
        /// Every color button handler has the same two steps: pass its fixed color string to
        /// XmlClass.update_color, then finish through color(). The keypad codes in
        /// F_Update_Color_KeyUp reach these same handlers.
        /// </summary>
        private void btnyellow_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黄色");
            color();
        }

        private void btnzihong_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("紫红");
            color();
        }

        private void btnfense_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("粉色");
            color();
        }

        private void btnchengse_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("橙色");
            color();
        }

        private void btnqiantuo_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("浅驼");
            color();
        }

        private void btnblack_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黑色");
            color();
        }

        private void btnzise_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("紫色");
            color();
        }

        private void btnlvse_Click(object sender, EventArgs e)
        {
            // Stores 棕色. Keypad code 13 leads here, while code 17 (lvse) and code 18 (btngreen)
            // store the two green strings.
            XmlClass.update_color("棕色");
            color();
        }

        private void btnkafei_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("咖啡");
            color();
        }

        private void btnshenlan_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("深蓝");
            color();
        }

        private void btnwhite_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("白色");
            color();
        }

        private void btntuose_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("驼色");
            color();
        }

        private void btnqianhui_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("浅灰");
            color();
        }

        private void btngreen_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("深绿");
            color();
        }

        private void btncyan_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("浅蓝");
            color();
        }

        private void btnshenhui_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("深灰");
            color();
        }

        private void F_Update_Color_Load(object sender, EventArgs e)
        {
            // Fills the combo box from the database before the form is first shown.
            LoadColor();
        }
        private void F_Update_Color_KeyUp(object sender, KeyEventArgs e)
        {

            // Backspace and Escape are tested on their own, before the digit chain. Escape closes
            // without storing a color, and the pending Number is left as it was.
            if (e.KeyData == Keys.Back) { this.button1_Click(sender, e); }
            if (e.KeyData == Keys.Escape) { this.Close(); }
            // Only NumPad digit keys extend Number; top-row digits are ignored. Because KeyPreview
            // is set on the form, these keys reach this handler even while the combo box has
            // focus.
            if (e.KeyData == Keys.NumPad0)
            {
                Number += "0";
                // The range check runs only when the second digit arrives. Example: 3 then 5 gives
                // "35", and 35 > 30, so an error is shown, the buffer is cleared and the handler
                // returns before dispatch. "00" parses to 0, passes the check and falls to the
                // switch default.
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad1)
            {
                Number += "1";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }

            else if (e.KeyData == Keys.NumPad2)
            {
                Number += "2";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }

            else if (e.KeyData == Keys.NumPad3)
            {
                Number += "3";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad4)
            {
                Number += "4";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad5)
            {
                Number += "5";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad6)
            {
                Number += "6";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad7)
            {
                Number += "7";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad8)
            {
                Number += "8";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad9)
            {
                Number += "9";
                if (Number.Length == 2)
                {
                    if (int.Parse(Number) > 30)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        this.lblNummber.Focus();
                        return;
                    }
                }
            }

            // Dispatch happens once two digits are buffered, and codes must be zero-padded.
            // Example: 0 then 4 gives "04", which calls btnyellow_Click and stores 黄色, while a
            // lone "4" waits for a second digit. Each code from 01 to 30 maps to one button
            // handler.
            if (Number.Length >= 2)
            {

                switch (Number)
                {
                    case "30": this.duose_Click(sender, e); break;
                    case "29": huanglv_Click(sender, e); break;
                    case "28": huanglan_Click(sender, e); break;
                    case "27": bailv_Click(sender, e); break;
                    case "26": baihuang_Click(sender, e); break;
                    case "25": bailan_Click(sender, e); break;
                    case "24": honglan_Click(sender, e); break;
                    case "23": honghuang_Click(sender, e); break;
                    case "22": hongbai_Click(sender, e); break;
                    case "21": heihong_Click(sender, e); break;
                    case "20": heihuang_Click(sender, e); break;
                    case "19": heibai_Click(sender, e); break;
                    case "18": btngreen_Click(sender, e); break;
                    case "17": lvse_Click(sender, e); break;
                    case "16": btntuose_Click(sender, e); break;
                    case "15": btnqiantuo_Click(sender, e); break;
                    case "14": btnkafei_Click(sender, e); break;
                    case "13": this.btnlvse_Click(sender, e); break;
                    case "12": this.btnshenhui_Click(sender, e); break;
                    case "11": btncyan_Click(sender, e); break;
                    case "10": this.btnchengse_Click(sender, e); break;
                    case "09": this.btnzihong_Click(sender, e); break;
                    case "08": this.btnzise_Click(sender, e); break;
                    case "07": this.btnfense_Click(sender, e); break;
                    case "06": this.btnqianhui_Click(sender, e); break;
                    case "05": this.btnshenlan_Click(sender, e); break;
                    case "04": this.btnyellow_Click(sender, e); break;
                    case "03": this.btnRed_Click(sender, e); break;
                    case "02": this.btnblack_Click(sender, e); break;
                    case "01": this.btnwhite_Click(sender, e); break;
                    default: break;
                }
                // Cleared after every two-digit attempt, so the next code starts fresh even when
                // no case matched.
                Number = "";
            }



        }

        /// <summary>
        /// Confirms the color typed or picked in the combo box. The trimmed text becomes
        /// XmlClass.color_zidingyi and is stored as the item color. SetColor then adds it to
        /// t_yiwu_color if it is not already there, so the next LoadColor lists it. The text is not
        /// checked for being empty.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            XmlClass.color_zidingyi = cbb_color.Text.Trim();
            XmlClass.update_color(XmlClass.color_zidingyi);
            SetColor(cbb_color.Text.Trim());
            color();
        }

        /// <summary>
        /// Clears the current item entirely: color and service are set to "-", and the service type
        /// and price are reset. F_main.ServerType is set after Close. Backspace on the keypad also
        /// lands here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("-");
            XmlClass.update_server("-");
            XmlClass.server_type = "";
            XmlClass.price = 0;
            this.Close();
            GC.SuppressFinalize(this);
            F_main.ServerType = true;
        }

        private void btnRed_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("红色");
            color();
        }
        /// <summary>
        /// Chooses the form width: false gives 840 and true gives 960. Only button4_Click flips it.
        /// </summary>
        bool boolWidth;
        private void F_Update_Color_Resize(object sender, EventArgs e)
        {
            // Every Resize forces the width to one of the two values, so the form cannot keep any
            // other width. Setting Width here raises Resize again only if the width changed, and
            // that second pass finds the width already set.
            if (boolWidth)
                this.Width = 960;
            else
                this.Width = 840;

        }

        /// <summary>
        /// Toggles between the two widths, reapplies the width, and then centers the form on the
        /// full bounds of the primary screen. Example: on a 1920×1080 screen with the width now
        /// 960, x = (1920 − 960) / 2 = 480, and y is worked out the same way from the current
        /// Height.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (boolWidth)
                boolWidth = false;
            else
                boolWidth = true;
            F_Update_Color_Resize(sender, e);
            int G = Screen.PrimaryScreen.Bounds.Width;//获得当前设备宽       
            int D = Screen.PrimaryScreen.Bounds.Height;//获得当前设备高
            this.Location = new System.Drawing.Point((G - this.Width) / 2, (D - this.Height) / 2);
        }

        private void hongbai_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("红白");
            color();
        }

        private void heihuang_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黑黄");
            color();
        }

        private void heihong_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黑红");
            color();
        }

        private void honghuang_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("红黄");
            color();
        }

        private void honglan_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("红蓝");
            color();
        }

        private void bailan_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("白蓝");
            color();
        }

        private void baihuang_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("白黄");
            color();
        }

        private void huanglan_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黄蓝");
            color();
        }

        private void huanglv_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黄绿");
            color();
        }

        private void duose_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("多色");
            color();
        }

        private void lvse_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("绿色");
            color();
        }

        private void heibai_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("黑白");
            color();
        }

        private void bailv_Click(object sender, EventArgs e)
        {
            XmlClass.update_color("白绿");
            color();
        }

        private void F_Update_Color_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter stores "-" as the color and closes the form. It acts on KeyDown, so it runs
            // before the KeyUp handler would see the same key.
            if (e.KeyData == Keys.Return)
            {
                XmlClass.update_color("-");
                color();
            }
        }

        private void F_Update_Color_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void F_Update_Color_Closed(object sender, EventArgs e)
        {
            // formchange is a static flag on local_class. It is set whenever this form closes,
            // whatever route led to the close.
            launder_class.local_class.formchange = true;
            this.Dispose();
        }

        private void button10_Click(object sender, EventArgs e)
        {



            // colorself is set and color_zidingyi is cleared before the custom color dialog runs
            // modally, and color_zidingyi is read back after it closes. If it is still empty, it
            // becomes "-", no color is stored and this form stays open. Otherwise the value is
            // stored and the form closes. Unlike button3_Click, this path does not add the value
            // to t_yiwu_color.
            XmlClass.colorself = true;
            XmlClass.color_zidingyi = "";
            F_shuoming_zidingyi ff = new F_shuoming_zidingyi();
            ff.ShowDialog();
            if (XmlClass.color_zidingyi == "")
                XmlClass.color_zidingyi = "-";
            else
            {
                XmlClass.update_color(XmlClass.color_zidingyi);
                color();
            }
        }



        /// <summary>
        /// 加载颜色
        /// </summary>
        private void LoadColor()
        {
            // Reads every stored color with no ORDER BY. The display and value members are both
            // yiwu_color, so the combo box Text is the color string itself.
            DataSet ds = local_class.p_dataset(@"select  yiwu_color from t_yiwu_color", "t_yiwu_color");

            this.cbb_color.DataSource = ds.Tables[0];
            this.cbb_color.DisplayMember = "yiwu_color";
            this.cbb_color.ValueMember = "yiwu_color";
        }
        /// <summary>
        /// 添加颜色
        /// </summary>
        /// <param name="yiwu_color"></param>
        private void SetColor(string yiwu_color)
        {
            // A null value becomes "" and single quotes are doubled before the value goes into the
            // SQL literals. Example: a'b becomes a''b. The same escaped string is used for both
            // the existence check and the insert.
            string sqlColor = (yiwu_color ?? "").Replace("'", "''");
            // The insert runs only when the existence check returns 0, so confirming the same
            // color again adds no second row through this method.
            if (local_class.p_dataIsNull("select  yiwu_color from t_yiwu_color where yiwu_color='" + sqlColor + "'") == 0)
            {
                local_class.p_exen(" insert into t_yiwu_color(yiwu_color)values('" + sqlColor + "')");
            }
        }

        private void cbb_color_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
