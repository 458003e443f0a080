/*
 * Implements the main window's menu, search box and window-chrome handlers as part of F_main. Most
 * menu picture boxes go through ActionMenuItem, which builds a form from the full type name stored
 * in the box's Tag, checks permission, wires every button for click logging and hover styling
 * through AddAction, logs the open and shows the form modally. Callers pass data to the next form
 * through static fields that they set just before that call. The search box chooses between
 * garment pickup, card recharge, garment intake or card issuing, based on the entered text and the
 * card's stored balance. Background music, USB phone-device events and a periodic SMS job run from
 * timers and device events alongside these handlers.
 */
using LitJson;
using launder.launder_class;
using launder.登陆;

using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace launder
{
    public partial class F_main : Form
    {
        //背景音乐
        private void back_sound()
        {
            //播放音乐
            string music = local_class.p_fieldvalue("select sound_filepath from chuansongdai", "chuansongdai", "sound_filepath");
            // Both settings come from the chuansongdai table; an empty or null power setting ends
            // the method before any playback object is created.
            string power = local_class.p_fieldvalue("select sound_power from chuansongdai", "chuansongdai", "sound_power");
            if (power == null || power == "")
                return;
            //音乐开关
            if (power.IndexOf("开") != -1)
            {
                // Playback starts only when the power text contains "开" and the file exists, so
                // timer_backsound is enabled only once a clsMCI instance is actually playing.
                if (System.IO.File.Exists(music))
                {

                    timer_backsound.Enabled = true;
                    backsound = new 背景相关.clsMCI(music);
                    backsound.Play();

                }

            }
        }
        //自动播放下一首
        private void timer5_Tick(object sender, EventArgs e)
        {
            // Position and duration are read before the try block, so they come from the player
            // that was current when the tick began.
            int current = backsound.CurrentPosition;
            int duration = backsound.Duration;
            // The settings are read again on every tick, so switching the power setting or the
            // file path in chuansongdai takes effect without restarting the player manually.
            string music = local_class.p_fieldvalue("select sound_filepath from chuansongdai", "chuansongdai", "sound_filepath");
            string power = local_class.p_fieldvalue("select sound_power from chuansongdai", "chuansongdai", "sound_power");
            try
            {
                if (power.IndexOf("开") != -1)
                {
                    // A paused player is resumed whenever the power setting is still on.
                    if (backsound.mc.state == launder.背景相关.clsMCI.State.mPuase)
                    {
                        backsound.Play();
                    }
                    // The restart happens only when the position equals the duration exactly. A
                    // new clsMCI is then built from the currently configured path, so the same
                    // file loops, or a changed path starts playing the new file.
                    if (current == duration)
                    {
                        if (System.IO.File.Exists(music))
                        {

                            backsound = new 背景相关.clsMCI(music);
                            backsound.Play();
                        }

                    }
                }
                else
                {
                    // When the power setting no longer contains "开", the player is stopped and the
                    // timer disabled, so ticks stop until back_sound enables it again.
                    if (backsound != null)
                    {
                        backsound.Stop();
                        timer_backsound.Enabled = false;

                    }

                }
            }
            catch
            {

            }
        }


        //点击菜单窗体增加
        private void ActionMenuItem(object sender, EventArgs e)
        {
            Form frm = null;
            string formtypeName = "";

            // Only a PictureBox sender supplies a type name; its Tag must hold the full type name
            // of the form, such as launder.会员卡管理.F_member_add, and a null Tag throws here.
            if (sender is PictureBox)
            {
                PictureBox item = (PictureBox)sender;
                formtypeName = item.Tag.ToString().Trim();
            }

            //发卡，会员发卡时判断是否设置卡种类型，如果没有就需要设置卡种类型，没有就退出
            if (formtypeName.Contains("launder.会员卡管理.F_member_add"))
            {
                // A zero result from p_dataIsNull is treated as no rows in t_kazhong_leixing, so
                // card issuing is refused until at least one card type exists.
                if (local_class.p_dataIsNull("select * from t_kazhong_leixing ") == 0)
                {
                    MessageBox.Show("没有可发行的优惠卡，请先设置卡种名称！\n设置方法：基础设置-》卡种类设置", "发卡提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }
            }
            //获取某命名空间下的新窗体
            Assembly asm = Assembly.GetExecutingAssembly();
            // Assembly.CreateInstance uses the parameterless constructor and returns null when no
            // type of that name exists in this assembly, which leads to the else branch. A type
            // that exists but is not a Form makes the cast throw.
            Form formtype = (Form)asm.CreateInstance(formtypeName);

            if (formtype != null)
            {    //是否有打开窗体的权限
                // The permission check runs on the constructed form instance, before any handlers
                // are attached.
                if (!chuangtiquanxian(formtype)) return;

                //对当前窗体中所有按钮增加日志记录
                AddAction(formtype);

                //form打开时增加日志记录
                formtype.Load += new EventHandler(this.Form_OpenLog);
                // Both Load handlers must be attached before ShowDialog because Load fires during
                // it; they run in subscription order, so the open is logged before Frm_FromLoad
                // runs.
                formtype.Load += new EventHandler(this.Frm_FromLoad);

                // ShowDialog blocks until the user closes the form. Any code after ActionMenuItem
                // in a caller therefore runs only after the child form has closed.
                formtype.ShowDialog();

                formtype.Dispose();

                //窗体回调完成下面操作
                launder.launder_class.Memory.SetProcessMemoryToMin();

                formtype.ImeMode = ImeMode.KatakanaHalf;
            }
            else
            {
                local_class.message_infor("请查看此窗体");
            }

        }


        //窗体增加及
        public void AddAction(Control frm_control)
        {
            // The method walks the control tree recursively. A control with children is descended
            // into, and only leaf Buttons receive the log, hover and leave handlers and the flat
            // image style. A Button that itself contains controls is treated as a container and is
            // not styled.
            if (frm_control.Controls.Count > 0)
            {
                foreach (Control temp in frm_control.Controls)
                {
                    if (temp.Controls.Count > 0)
                    {
                        AddAction(temp);
                    }
                    else
                    {
                        if (temp is Button)
                        {
                            Button childtemp = (Button)temp;
                            // Each call adds new handlers. ActionMenuItem creates a fresh form
                            // every time, so each button is wired once per form instance.
                            childtemp.Click += new EventHandler(this.bt_ClickLog);
                            childtemp.MouseMove += new MouseEventHandler(button2_MouseMove);
                            childtemp.MouseLeave += new EventHandler(btncolor_MouseLeave);
                            childtemp.BackgroundImage = Properties.Resources.批量背景;
                            childtemp.ForeColor = Color.White;
                            childtemp.BackColor = Color.Transparent;
                            childtemp.BackgroundImageLayout = ImageLayout.Stretch;
                            childtemp.FlatStyle = FlatStyle.Flat;
                        }
                    }
                }

            }
            else
            {
                //对按钮
                if (frm_control is Button)
                {
                    // This branch covers a call made directly on a childless control; a Button
                    // passed in this way gets the same wiring as a leaf found during the walk.
                    Button bt_child = (Button)frm_control;
                    bt_child.Click += new EventHandler(this.bt_ClickLog);
                    bt_child.BackgroundImage = Properties.Resources.批量背景;
                    bt_child.ForeColor = Color.White;
                    bt_child.BackColor = Color.Transparent;
                    bt_child.BackgroundImageLayout = ImageLayout.Stretch;
                    bt_child.MouseMove += new MouseEventHandler(button2_MouseMove);
                    bt_child.MouseLeave += new EventHandler(btncolor_MouseLeave);
                    bt_child.FlatStyle = FlatStyle.Flat;
                }

            }


        }

        //更改按钮背景颜色
        private void button2_MouseMove(object sender, MouseEventArgs e)
        {
            // The hover and leave images set here differ from the initial image set by AddAction,
            // so after the first hover a button never returns to 批量背景.
            Button temp = (Button)sender;
            temp.BackgroundImage = Properties.Resources.檫试;
        }
        //更改按钮背景颜色
        private void btncolor_MouseLeave(object sender, EventArgs e)
        {
            Button temp = (Button)sender;
            temp.BackgroundImage = Properties.Resources.批量背景1;
        }

        //窗体点击事件记录
        public void bt_ClickLog(object sender, EventArgs e)
        {
            //根据不同button控件进行记录
            Button bt = (Button)sender;
            // Buttons with the text "退出" are never logged.
            if (bt.Text == "退出") return;
            // find the button from which parent form
            Form frm = bt.FindForm();
            // FindForm returns null for a button that is not on a form, in which case nothing is
            // logged.
            if (frm == null) return;
            // For a form titled "A" and a button labelled "B", the entry is " A-> B操作", stored
            // with the current time and the logged-in name.
            string loginfo = " " + frm.Text + "-> " + bt.Text + "操作";
            login.addloginfo(loginfo, DateTime.Now.ToString(), launder.launder_class.local_class.login_name);
        }

        //窗体关闭时，增加登录日志
        public void Form_CloseLog(object sender, EventArgs e)
        {
            // The sender must be the Form itself, since it is cast directly; the entry records who
            // closed which form title.
            Form frm = (Form)sender;
            login.addloginfo(launder.launder_class.local_class.login_name + " 关闭了-> " + frm.Text, DateTime.Now.ToString(), launder.launder_class.local_class.login_name);
        }

        //打开窗体时，增加登录日志
        public void Form_OpenLog(object sender, EventArgs e)
        {
            Form frm = (Form)sender;
            login.addloginfo(launder.launder_class.local_class.login_name + " 打开了-> " + frm.Text, DateTime.Now.ToString(), launder.launder_class.local_class.login_name);
        }

        private void CloseTelLinsten()
        {
            // The log file is closed before the device, the reverse of the order in
            // OpenTelLinsten.
            Phonic_usb.CloseLogFile();
            Phonic_usb.CloseDevice();
        }
        private void ShowFrmTel()
        {

        }

        private void OpenTelLinsten()
        {
            bool fl = true;

            //打开设备
            int ret = Phonic_usb.OpenDevice(0);
            if (ret != 0)
            {
                fl = false;
            }

            //拿到设备数量
            // A device that reported plug-in while the device was opening is already in the list.
            if (ChannelArray == null)
                ChannelArray = new ArrayList(10);

            //计时 
            Phonic_usb.OpenLogFile(0);
        }

       
        //对接入的设备进行手柄信息读取等等
        private void OnPlugIn(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_PLugInEvent e)
        {
            // Each plug-in event adds one Channel. Its index is the list count before the Add, so
            // channels are numbered 0, 1, 2 in arrival order.
            Channel channel = new Channel();

            if (ChannelArray == null)
            {
                ChannelArray = new ArrayList(10);
            }
            channel.Inital(e.uboxHandle, ChannelArray.Count);

            int productID = Phonic_usb.GetProductID(e.uboxHandle);
            string productName;

            // Product IDs 1 through 4 map to fixed model strings, and any other ID maps to the
            // fallback text; the name stays local to this method.
            switch (productID)
            {
                case 1:
                    productName = "FI3102A";
                    break;
                case 2:
                    productName = "FI3002B";
                    break;
                case 3:
                    productName = "FI3001B";
                    break;
                case 4:
                    productName = "FI3101A";
                    break;
                default:
                    productName = "unkown product";
                    break;
            }

            ChannelArray.Add(channel);
        }

        //来电信息显示
        private void OnCallId(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_CallIdEvent e)
        {
            // Caller ID is shown only for handles registered by OnPlugIn; events from unknown
            // handles are ignored.
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                ShowTel(e.callerNumber);
            }
        }
        private Channel GetChannel(int handle)
        {
            // This is a linear search by handle that returns the first match, or null when none is
            // found. It iterates ChannelArray directly, so the list must already exist.
            foreach (Channel temp in ChannelArray)
            {
                if (temp._handle == handle)
                {
                    return temp;
                }
            }

            return null;
        }
        private void OnHangup(object sender, AxPHONIC_USBLib._DPhonic_usbEvents_HangUpEvent e)
        {
            Channel channel = GetChannel(e.uboxHandle);
            if (channel != null)
            {
                // A hang-up resets that channel's ring count to zero; unknown handles are ignored.
                channel._ringCount = 0;
            }
        }
        private void ShowTel(string tel)
        {
            // An empty number opens no popup.
            if (tel != "")
            {
                launder.来电显示.Frm_PhoneShow frmshow = new 来电显示.Frm_PhoneShow(tel);
                //窗体的显示及其适配
                frmshow.Location = new Point(this.Width - frmshow.Width + 120, this.Height - frmshow.Height - 25);
                // Show is modeless, so each incoming call opens its own popup without blocking the
                // main window.
                frmshow.Show();
            }
        }



        //查询功能
        private void bt_seach_Click(object sender, EventArgs e)
        {           //搜索服务项目，查询衣物
            // Empty input and the placeholder text both end the search before anything is cleared.
            if (tb_sousuoyiwu.Text.Trim() == "") return;
            if (tb_sousuoyiwu.Text.Trim() == "请输入票单号或卡号") return;

            // A text whose upper-cased form contains GetPer is treated as a ticket number. It is
            // placed in a static field on F_quyi_chaxun before the form named in pic_quyi's Tag is
            // opened.
            if (tb_sousuoyiwu.Text.ToUpper().IndexOf(GetPer) != -1)
            {
                #region 衣物取衣
                launder.取衣管理.F_quyi_chaxun.piaodanhao = tb_sousuoyiwu.Text.Trim();
                ActionMenuItem(pic_quyi, e);
                #endregion
            }
            else
            {
                #region 会员卡
                //查询会员卡是否存在
                if (local_class.p_dataIsNull(
                    "select   id from t_huiyuan_faka where  kahao='" + tb_sousuoyiwu.Text.Trim().Replace("'", "''") + "'") != 0)
                {
                    string jine = local_class.p_fieldvalue(
                        "select   kaneiyue  from t_huiyuan_faka where  kahao='" + tb_sousuoyiwu.Text.Trim().Replace("'", "''") + "'", "t_huiyuan_faka",
                        "kaneiyue").ToString();
                    // 会员卡余额少于10元，直接跳转到会员充值
                    if (Convert.ToDouble(jine) <= 10)
                    {
                        launder.会员卡管理.F_member_xuka.pub_huiyuan_kahao = tb_sousuoyiwu.Text.Trim();
                        ActionMenuItem(pic_chongzhi, e);
                    }
                    else
                    {
                        launder.收衣管理.F_shouyi_yiwuxinxi.pub_huiyuan_kahao = tb_sousuoyiwu.Text.Trim();
                        // Intake goes through pic_shouyisz_Click, so its permission check and
                        // background threads also apply here. The card number is cleared only
                        // after that modal form closes.
                        pic_shouyisz_Click(null, null);
                        launder.收衣管理.F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "";
                    }
                }
                else
                {
                    //跳转发卡界面
                    launder.会员卡管理.F_member_add.pub_huiyuan_kahao = tb_sousuoyiwu.Text.Trim();

                    // ActionMenuItem reads only the sender's Tag, so passing null as the event
                    // args is harmless.
                    ActionMenuItem(pic_faka, null);
                }
                #endregion
            }
            // Clearing happens after whichever modal form was opened has closed. The two early
            // returns above leave the text in place.
            tb_sousuoyiwu.Clear();
        }

        //扫描回车事件
        private void tb_seach_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // bt_seach_Click ignores both arguments and reads tb_sousuoyiwu directly.
                bt_seach_Click(null, null);
            }
        }
        //选择页面部分
        private void lab_jichushezhi_Click(object sender, EventArgs e)
        {
            // This is a shared handler for every section label. All label markers are cleared and
            // all panels hidden, and then the clicked label is marked and one panel is chosen by a
            // substring of its text.
            lab_yiwu.Image = null;
            lab_huiyuan.Image = null;
            lab_jichushezhi.Image = null;
            lab_ruanjianshouye.Image = null;
            lab_caiwu.Image = null;
            lab_liansuodian.Image = null;
            Label label_title = (Label)sender;
            label_title.Image = global::launder.Properties.Resources.左边;
            pan_jichushezhi.Visible = false;
            pan_shouye.Visible = false;
            pan_yiwuguanli.Visible = false;
            pan_huiyuanguanli.Visible = false;
            pan_caiwuguanli.Visible = false;
            pan_lianshudian.Visible = false;
            // The branches are tested in order and the first match wins. Text containing "业务", or
            // matching no branch, leaves every panel hidden while the clicked label stays marked.
            if (label_title.Text.IndexOf("基础设置") != -1)
            {
                pan_jichushezhi.Visible = true;
            }
            else if (label_title.Text.IndexOf("衣物管理") != -1)
            {
                pan_yiwuguanli.Visible = true;
            }
            else if (label_title.Text.IndexOf("会员管理") != -1)
            {
                pan_huiyuanguanli.Visible = true;
            }
            else if (label_title.Text.IndexOf("业务") != -1)
            {
                return;
            }
            else if (label_title.Text.IndexOf("店内") != -1)
            {
                pan_caiwuguanli.Visible = true;
            }
            else if (label_title.Text.IndexOf("连锁") != -1)
            {
                pan_lianshudian.Visible = true;
            }
            else if (label_title.Text.IndexOf("软件") != -1)
            {
                pan_shouye.Visible = true;
            }
        }

        //关闭程序
        private void button1_Click(object sender, EventArgs e)
        {
            menu_close_Click(null, null);
        }
        //自动传送
        private void pic_zidongchuanshu_Click(object sender, EventArgs e)
        {
            //打开数据传输程序

            if (quanxian.IndexOf("自动数据传输") != -1)
            {
                try
                {
                    // Answering No returns without starting anything. Any exception from the
                    // prompt or from Process.Start, such as a missing program file, ends in the
                    // same network message.
                    if (MessageBox.Show("传输数据时软件将要退出，确定传输数据吗？", "数据传输提示", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No) return;
                    Process.Start(Application.StartupPath.ToString() + "\\数据传输.exe");

                }
                catch
                {
                    MessageBox.Show("网络不通，请查看网络连接！");
                }
            }
            else
            {
                local_class.message_infor("请查看是否有操作此窗体的权限!");

            }
        }

        private void pan_xitongguanli_Click(object sender, EventArgs e)
        {

        }
        //收取衣物
        private void pic_shouyisz_Click(object sender, EventArgs e)
        {

            // The string overload of chuangtiquanxian is checked here. ActionMenuItem checks the
            // Form overload again once the form instance exists.
            if (!chuangtiquanxian("收取衣物"))
                return;

            else
            {
                #region 收取衣物货挂数据判定
                // guayi_type is stored in a static field before the threads start and the form
                // opens, so both can read the current setting.
                launder.launder_class.local_class.guayi_type = local_class.p_fieldvalue("select guayi_type from chuansongdai", "chuansongdai", "guayi_type");

                #endregion
                Thread thread;
                //初始化电子面单串口
                thread = new Thread(new ThreadStart(chushihua));
                // Both threads are background threads, so they never keep the process alive after
                // the main form exits. They are not joined and run alongside the modal form.
                thread.IsBackground = true;
                thread.Start();

                //始终接收电子单的一家号
                thread = new Thread(new ThreadStart(yijiahao));
                thread.IsBackground = true;
                thread.Start();

                // This call blocks until the intake form closes, which is why bt_seach_Click can
                // clear its static card number right after calling this method.
                ActionMenuItem(pic_shouyi, e);
            }
        }




        //注册时间
        private void pic_zhuce_Click(object sender, EventArgs e)
        {
            // Only a Yes answer opens the database connection dialog.
            if (MessageBox.Show("确定要进行注册吗？", "注册提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            //连接数据库
            F_ConnDatabase2 frm = new F_ConnDatabase2();
            frm.ShowDialog();
        }
        //电源交班
        private void pic_dianyuanjiaoban_Click(object sender, EventArgs e)
        {

            // The login dialog receives this form as its constructor argument and is shown
            // modally.
            F_login frm1 = new F_login(this);
            frm1.ShowDialog();

        }
        //操作帮助，调出帮助文档
        private void pic_help_Click(object sender, EventArgs e)
        {
            // The HTML file in the application folder is opened by the shell's default handler for
            // that file type.
            Process.Start(Application.StartupPath.ToString() + "\\README.HTML");
        }
        //软件升级
        private void pic_shengji_Click(object sender, EventArgs e)
        {
            // The negated test is true when quanxian contains "软件升级"; update runs only after the
            // user confirms.
            if (!(quanxian.IndexOf("软件升级") == -1))
            {
                if (MessageBox.Show("确定要进行自动升级吗？", "软件提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                update();

            }

            else
            {
                local_class.message_infor("请查看是否有操作此窗体的权限!");
            }
        }
        //数据备份
        private void pic_upanbeifen_Click(object sender, EventArgs e)
        {
            // The backup dialog opens only after confirmation and is shown modally.
            if (MessageBox.Show("数据备份后将退出系统，确定要进行备份吗？", "软件提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            launder.字典数据.F_upan_beifen frm = new launder.字典数据.F_upan_beifen();
            frm.ShowDialog();
        }
        //修改
        private void pic_mingchengjiage_Click(object sender, EventArgs e)
        {
            //弹出修改窗口
            ActionMenuItem(pic_mingchengjiage, null);
            //衣物图片选择
            if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "shouyi_ispic") != "")
            {
                // Both branches start the same jiazaitupian background thread. Only the value
                // "True" also sets F_StartWindows.shouyi_ispic first; any other non-empty value
                // leaves that static unchanged.
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "shouyi_ispic").ToString() == "True")
                {
                    F_StartWindows.shouyi_ispic = "True";
                    Thread thread;
                    thread = new Thread(new ThreadStart(jiazaitupian));
                    thread.IsBackground = true;
                    thread.Start();
                }
                else
                {
                    Thread thread;
                    thread = new Thread(new ThreadStart(jiazaitupian));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
        }
        //操作员修改
        private void pic_caozuoyuanxiugai_Click(object sender, EventArgs e)
        {
            // Both static fields on F_user are reset to empty strings; nothing else is opened
            // here.
            launder.字典数据.F_user.logincode = "";
            launder.字典数据.F_user.loginname = "";
        }
        //软件提醒
        private void pic_ruanjitixing_Click(object sender, EventArgs e)
        {
            F_ruanjian_tixing frm = new F_ruanjian_tixing();
            frm.ShowDialog();
        }
        //软件帮助
        private void pic_ruanjianbanben_Click(object sender, EventArgs e)
        {
            F_banben frm = new F_banben();
            frm.ShowDialog();
        }
        //首页界面回车

        private void tb_sousuoyiwu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The sender passed here is ignored by bt_seach_Click, which always searches the
                // text of tb_sousuoyiwu.
                bt_seach_Click(pic_yiwu, null);
            }
        }
        private void tb_sousuohuiyuan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // This also runs the search on tb_sousuoyiwu, not on tb_sousuohuiyuan, because
                // bt_seach_Click reads only that box.
                bt_seach_Click(pic_huiyuan, null);
            }
        }
        private void ButtonPic_MouseHover(object sender, EventArgs e)
        {

        }
        private void pan_jichushezhi_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pictureBox75_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox18_Click(object sender, EventArgs e)
        {

        }

        private void tb_sousuoyiwu_Enter(object sender, EventArgs e)
        {
            // The box is emptied whenever it gains focus, which also removes the placeholder text
            // before scanning or typing.
            tb_sousuoyiwu.Clear();
        }

        private void pic_shouyi_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each home-screen picture box cycles through three images: the MouseMove handler sets the
        /// hover image, MouseDown sets the pressed image, and MouseLeave restores the resting
        /// image.
        /// </summary>
        private void pic_shouyi_MouseLeave(object sender, EventArgs e)
        {
            pic_shouyi.BackgroundImage = Properties.Resources.图标120顾客收衣;
        }

        private void pic_shouyi_MouseDown(object sender, MouseEventArgs e)
        {
            pic_shouyi.BackgroundImage = Properties.Resources.shouyibtn2;
        }

        private void pic_quyi_MouseHover(object sender, EventArgs e)
        {
        }

        private void pic_quyi_MouseLeave(object sender, EventArgs e)
        {
            pic_quyi.BackgroundImage = Properties.Resources.图标120顾客取衣;
        }

        private void pic_quyi_MouseDown(object sender, MouseEventArgs e)
        {
            pic_quyi.BackgroundImage = Properties.Resources.quyibtn2;
        }

        private void pic_faka_MouseHover(object sender, EventArgs e)
        {
        }

        private void pic_faka_MouseDown(object sender, MouseEventArgs e)
        {
            pic_faka.BackgroundImage = Properties.Resources.fakabtn2;
        }

        private void pic_faka_MouseLeave(object sender, EventArgs e)
        {
            pic_faka.BackgroundImage = Properties.Resources.会员发卡1;
        }

        private void pic_chongzhi_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike the other boxes, this pressed image is the same resource as the hover image set
        /// in pic_chongzhi_MouseMove.
        /// </summary>
        private void pic_chongzhi_MouseDown(object sender, MouseEventArgs e)
        {
            pic_chongzhi.BackgroundImage = Properties.Resources.chongzhibtn1;
        }

        private void pic_chongzhi_MouseLeave(object sender, EventArgs e)
        {
            pic_chongzhi.BackgroundImage = Properties.Resources.chongzhibtn;
        }

        /// <summary>
        /// This box is the only one whose MouseHover also sets the hover image, which duplicates
        /// its MouseMove handler.
        /// </summary>
        private void pic_zhichu_MouseHover(object sender, EventArgs e)
        {
            pic_zhichu.BackgroundImage = Properties.Resources.yiwubtn1;
        }

        private void pic_zhichu_MouseDown(object sender, MouseEventArgs e)
        {
            pic_zhichu.BackgroundImage = Properties.Resources.yiwubtn2;
        }

        private void pic_zhichu_MouseLeave(object sender, EventArgs e)
        {
            pic_zhichu.BackgroundImage = Properties.Resources.yiwubtn;
        }

        private void pic_songxi_MouseHover(object sender, EventArgs e)
        {

        }

        private void pic_songxi_MouseDown(object sender, MouseEventArgs e)
        {
            pic_songxi.BackgroundImage = Properties.Resources.huiyuanbtn2;
        }

        private void pic_songxi_MouseLeave(object sender, EventArgs e)
        {
            pic_songxi.BackgroundImage = Properties.Resources.huiyuanbtn;
        }

        private void pic_chaxun_MouseHover(object sender, EventArgs e)
        {

        }

        private void pic_chaxun_MouseDown(object sender, MouseEventArgs e)
        {
            pic_chaxun.BackgroundImage = Properties.Resources.jiezhangbtn2;
        }

        private void pic_chaxun_MouseLeave(object sender, EventArgs e)
        {
            pic_chaxun.BackgroundImage = Properties.Resources.jiezhangbtn;
        }

        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The pressed and hover images of pictureBox18 are the same resource.
        /// </summary>
        private void pictureBox18_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox18.BackgroundImage = Properties.Resources.tuichubtn1;
        }

        private void pictureBox18_MouseLeave(object sender, EventArgs e)
        {
            pictureBox18.BackgroundImage = Properties.Resources.退出;
        }

        private void pan_yiwuguanli_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label119_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void label118_Click(object sender, EventArgs e)
        {

        }

        private void label23_Click(object sender, EventArgs e)
        {

        }

        private void pic_shouyi_MouseMove(object sender, MouseEventArgs e)
        {
            pic_shouyi.BackgroundImage = Properties.Resources.shouyibtn1;
        }

        private void pic_quyi_MouseMove(object sender, MouseEventArgs e)
        {
            pic_quyi.BackgroundImage = Properties.Resources.quyibtn1;
        }

        private void pic_faka_MouseMove(object sender, MouseEventArgs e)
        {
            pic_faka.BackgroundImage = Properties.Resources.fakabtn1;
        }

        private void pic_chongzhi_MouseMove(object sender, MouseEventArgs e)
        {
            pic_chongzhi.BackgroundImage = Properties.Resources.chongzhibtn1;
        }

        private void pic_zhichu_MouseMove(object sender, MouseEventArgs e)
        {
            pic_zhichu.BackgroundImage = Properties.Resources.yiwubtn1;
        }

        private void pic_songxi_MouseMove(object sender, MouseEventArgs e)
        {
            pic_songxi.BackgroundImage = Properties.Resources.huiyuanbtn1;
        }

        private void pic_chaxun_MouseMove(object sender, MouseEventArgs e)
        {
            pic_chaxun.BackgroundImage = Properties.Resources.jiezhangbtn1;
        }

        private void pictureBox18_MouseMove(object sender, MouseEventArgs e)
        {
            pictureBox18.BackgroundImage = Properties.Resources.tuichubtn1;
        }

        private void lab_jichushezhi_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void lab_yiwu_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void lab_huiyuan_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void lab_jichushezhi_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_yiwu_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_huiyuan_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_caiwu_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_caiwu_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void lab_liansuodian_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void lab_liansuodian_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_ruanjianshouye_MouseLeave(object sender, EventArgs e)
        {

        }

        private void lab_ruanjianshouye_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void pan_top_Paint(object sender, PaintEventArgs e)
        {

        }

        private void timer_luxiang_Tick(object sender, EventArgs e)
        {

        }
        //在线联系我们
        private void pictureBox1_Click(object sender, EventArgs e)
        {

            try
            {
                // A custom URI is handed to the shell. If no handler is registered, Process.Start
                // throws and the catch shows a network message.
                Process.Start("tencent://Message/?menu=yes&exe=&uin=100000001");

            }
            catch
            {
                local_class.message_erro("请查看网络连接是否正常！");

            }

        }

        private void tool_more_Click(object sender, EventArgs e)
        {
            Frm_More frm = new Frm_More();

            Point location;
            location = default(Point);
            frm = new Frm_More();
            // The popup receives a reference to this form and stays on top while it is shown
            // modally.
            frm.frm_main = this;
            frm.TopMost = true;
            // PointToClient subtracts the text box's screen origin from its parent-relative
            // location, so -location.X + Left gives the box's screen X (and likewise for Y). The
            // popup's bottom edge then sits on the box's top edge, and its right edge sits 20
            // pixels past the box's left edge.
            location = this.tb_dianwoweizhi.PointToClient(tb_dianwoweizhi.Location);
            int popupLeft = -location.X + this.tb_dianwoweizhi.Left - frm.Width + 20;
            // For a box at screen (500, 700) and a 200x150 popup, the location is (320, 550).
            int popupTop = -location.Y + this.tb_dianwoweizhi.Top - frm.Height;
            frm.Location = new Point(popupLeft, popupTop);
            frm.ShowDialog();

        }
        //修改密码
        private void pictureBox92_Click(object sender, EventArgs e)
        {
            launder.字典数据.F_user_xiugai frm = new launder.字典数据.F_user_xiugai();
            frm.ShowDialog();
        }
        //留言板
        private void pictureBox12_Click(object sender, EventArgs e)
        {
            launder.业务管理.F_liuyan frm = new launder.业务管理.F_liuyan();
            frm.ShowDialog();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // This click reuses the same popup placement as tool_more_Click.
            tool_more_Click(null, null);
        }
        //数据导出
        private void pic_bendianshujudaochu_Click(object sender, EventArgs e)
        {
            launder.字典数据.F_datafasong frm = new launder.字典数据.F_datafasong();

            frm.ShowDialog();
        }

        //拖动窗体
        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The press point is remembered, and the form captures the mouse so that move
                // events keep arriving even when the cursor leaves the panel.
                ScreenOriginX = e.X;
                ScreenOriginY = e.Y;
                this.Capture = true;
            }
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the capture ends dragging, because Form_MouseMove moves the form only
                // while Capture is true.
                this.Capture = false;
            }
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.Capture)
            {
                // The form moves by the cursor's offset from the press point, which brings the
                // cursor back to that point relative to the form. A press at (100, 10) followed by
                // a move to (130, 15) shifts the form by (30, 5).
                int offsetX = e.X - ScreenOriginX;
                int offsetY = e.Y - ScreenOriginY;
                Location = new Point(this.Left + offsetX, this.Top + offsetY);
            }
        }

        //系统菜单：关闭
        private void pic_close_MouseHover(object sender, EventArgs e)
        {
            // pan_sysmenu shows a single image for all three system buttons; hovering over a
            // button swaps in the variant that highlights it.
            pan_sysmenu.BackgroundImage = Properties.Resources.关闭moving;
        }

        private void pic_close_MouseLeave(object sender, EventArgs e)
        {
            // On leave, the resting image depends on the window state: one image for maximized and
            // another for every other state.
            if (WindowState == FormWindowState.Maximized)
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.最小化切换ing;
            }
            else
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.正常;
            }
        }

        private void pic_close_Click(object sender, EventArgs e)
        {
            menu_close_Click(null, null);
        }

        //系统菜单：最小化
        private void pic_min_MouseHover(object sender, EventArgs e)
        {
            pan_sysmenu.BackgroundImage = Properties.Resources.最小化moving;
        }

        private void pic_min_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.最小化切换ing;
            }
            else
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.正常;
            }
        }

        private void pic_min_Click(object sender, EventArgs e)
        {
            // The form is minimized without changing the system-menu image.
            WindowState = FormWindowState.Minimized;
        }

        //系统菜单：最大化
        private void pic_max_Click(object sender, EventArgs e)
        {
            // This toggles between maximized and normal, setting the matching resting image for
            // pan_sysmenu.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
                pan_sysmenu.BackgroundImage = Properties.Resources.最大化;
            }
            else
            {
                WindowState = FormWindowState.Maximized;
                pan_sysmenu.BackgroundImage = Properties.Resources.正常1;
            }
        }
         
        /// <summary>
        /// The count includes every top-level control, plus the direct children of any Panel with
        /// more than five of them. Three top-level controls, one of them a panel with 8 children,
        /// give 11; a panel with 5 children adds nothing. Deeper levels are never counted.
        /// </summary>
        public int GetControlCount()
        {
            int i = 0;
            foreach (Control control in this.Controls)
            {
                i = i + 1;
                if (control is Panel && control.Controls.Count > 5)
                {
                    i = i + control.Controls.Count;
                }
                
            }
            return i;
        }

        private void pic_max_MouseHover(object sender, EventArgs e)
        {
            // The hover image depends on the state: the restore variant is shown while maximized,
            // and the maximize variant otherwise.
            if (WindowState == FormWindowState.Maximized)
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.最小化切换;
            }
            else
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.最大化;
            }
        }

        private void pic_max_MouseLeave(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.最小化切换ing;
            }
            else
            {
                pan_sysmenu.BackgroundImage = Properties.Resources.正常;
            }
        }

        /**************** 挂衣管理 ********************/
        // 属性设置
        private void button1_Click_1(object sender, EventArgs e)
        {
            launder.衣物属性管理.Frm_ServItems FrmService_Items = new launder.衣物属性管理.Frm_ServItems();
            // The form is opened with Show rather than ShowDialog, so it does not block the main
            // window, and the menu logging wiring is not applied to it.
            FrmService_Items.Show();
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
        }


        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // The timer is disabled during the send, so no new tick starts while the send runs or
            // while the error box, which keeps pumping messages, is open.
            timer1.Enabled = false;

            try
            {
                launder.短信发送模块.SendInfo.AutojiaruSend();
            }
            catch(Exception ex)
            {
                // Any exception from AutojiaruSend is shown to the user and does not stop the
                // timer.
                MessageBox.Show(ex.Message);
            }
            

            // The timer is re-enabled whether or not the send succeeded, so the next attempt
            // follows after one full interval.
            timer1.Enabled = true;
        }


    }
}
