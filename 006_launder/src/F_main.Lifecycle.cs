/*
 * Starts the program, runs the main window and closes it down. Main uses a named mutex to tell a
 * first launch from a repeat: the first launch loads SMS credentials, runs F_main behind a splash
 * context and shows the taskbar again once the message loop ends, while a repeat launch brings the
 * existing window forward. F_main_Load keys its per-store settings in t_dianmian_sz on the static
 * fendian_name that Main sets before the form exists, then starts timers and the listening thread,
 * blocks on the login dialog, loads payment settings and starts the booking poller on the thread
 * pool. The exit paths ask for confirmation, offer a backup that depends on the connection string,
 * then show the exit window. Resize rescales every control from proportions stored in the form's
 * Tag.
 */
using AliPay;
using Com.Alipay;
using launder.BackUpServers;
using launder.Properties;
using launder.yuyue;
using launder.会员卡管理;
using launder.收衣管理;
using launder.业务管理;
using launder.取衣管理;
using launder.字典数据;
using launder.短信发送模块;
using launder.登陆;
using Maticsoft.DBUtility;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using WxPayAPI;


namespace launder {
    public partial class F_main : System.Windows.Forms.Form {
        [STAThread]
        private static void Main() {
            // The mutex name is shared by every process on the machine, so a second launch gets
            // the existing object. ERROR_ALREADY_EXISTS is reported only through the thread's
            // last-error value, so GetLastError has to be read directly after CreateMutex, before
            // any other API call can overwrite it.
            IntPtr mutex = CreateMutex(null, false, "洗衣管理专家（2010版）");
            bool alreadyRunning = GetLastError() == ERROR_ALREADY_EXISTS;
            try
            {
                // Any failure here, such as a missing table or an unreachable database, is
                // swallowed so startup still goes on; GsmSend then keeps whatever values it
                // already held.
                DataTable dt = Maticsoft.DBUtility.DbHelperSQL.Query("select * from BackupData").Tables[0];
                string hdid = F_ConnDatabase2.GetHDid();
                // An empty disk identifier is replaced by the JiQM application setting before it
                // is stored as the SMS code.
                if (string.IsNullOrEmpty(hdid))
                {
                    hdid = launder.Properties.Settings.Default.JiQM;
                }
                launder.launder_class.GsmSend.Code = hdid;
                // Only the first BackupData row supplies the password; with no rows, GsmSend.Pwd
                // is left unchanged.
                if (dt.Rows.Count > 0)
                {
                    launder.launder_class.GsmSend.Pwd = dt.Rows[0]["YBF_Password"].ToString();
                }
            }
            catch (Exception ex)
            {
                
            }
            if (!alreadyRunning)
            {
                // The store name is set before the form is built because F_main_Load uses it as
                // the key into t_dianmian_sz and as the value written into empty name columns.
                fendian_name = "试用门店";
                    SetDateTimeFormat();
                        F_main mainForm = new F_main();

                        // Application.Run blocks until the splash context ends, so the taskbar
                        // call after it runs only when the program is shutting down.
                        SplashApplicationContext spashContext = new SplashApplicationContext(mainForm, new F_StartWindows(), 0);
                        Application.Run(spashContext);
                        // Lock-screen mode in F_main_Load hides the taskbar window; this shows it
                        // again on the way out.
                        int hwnd = FindWindow("Shell_traywnd", "");
                        SetWindowPos(hwnd, 0, 0, 0, 0, 0, SWP_SHOWWINDOW);
            }
            else
            {
                // The window is looked up by its title, which must stay equal to the mutex name
                // for the existing instance to be found.
                int hwnd = FindWindow(null, "洗衣管理专家（2010版）");
                SwitchToThisWindow(new IntPtr(hwnd), true);
                ReleaseMutex(mutex);
            }
        }


        /// <summary>
        /// Returns true only when SerialNumber is exactly "1"; a missing key gives false, and so do
        /// values such as "true" or " 1".
        /// </summary>
        private static bool ReadAppSett()
        {
            //如果设置为真，则显示注册系统，否则不显示注册
            object item = ConfigurationManager.AppSettings["SerialNumber"];
            if (item == null)
                return false;
            else if (item.ToString() == "1")
                return true;
            
                return false;
        }

        /// <summary>
        /// Walks every Win32_Processor instance and keeps the ProcessorId of the last one, so a
        /// machine with several processors yields the last one's ID. No instances gives an empty
        /// string. Any exception, including a ProcessorId whose value is null, makes the method
        /// return null.
        /// </summary>
        private static string GetCpuID()
        {
            try{
                string cpuInfo = "";//cpu序列号
                using (ManagementClass cimobject = new ManagementClass("Win32_Processor"))
                {
                    using (ManagementObjectCollection moc = cimobject.GetInstances())
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                        }
                        return cpuInfo;
                    }
                }
            }
            catch{
                return null;
            }
        }

        /// <summary>
        /// Null becomes an empty string. Any other value is converted with ToString and each single
        /// quote is doubled so it can sit inside a '...' SQL literal; for example O'Brien becomes
        /// O''Brien.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Runs once when the main form loads. Store defaults are read first, then the background
        /// work is started, then the modal login blocks until it closes, and only after that are
        /// the remaining settings loaded and the form faded in.
        /// </summary>
        private void F_main_Load(object sender, System.EventArgs e) {
            
                // A nonzero result is treated as "a row for this store exists"; with no row,
                // GetPer, GetReplace and GetRS keep their previous values.
                if (local_class.p_dataIsNull("select id from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'") != 0)
                {
                    GetPer = local_class.p_fieldvalue("select CodePer from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'", "t_dianmian_sz", "CodePer");
                    GetReplace = local_class.p_fieldvalue("select ReplaceInfo from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'", "ReplaceInfo", "ReplaceInfo");
                    GetRS = local_class.p_fieldvalue(" select THRS from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'", "t_dianmian_sz", "THRS");
                    // An empty or null column falls back to a fixed default, so later code always
                    // gets a non-empty prefix, replacement text and dye label once a store row
                    // exists.
                    if (GetPer == "" || GetPer == null)
                    {
                        GetPer = "PH";
                    }
                    if (GetReplace == "" || GetReplace == null)
                    {
                        GetReplace = "常规洗";
                    }
                    if (GetRS == "" || GetRS == null)
                    {
                        GetRS = "染色";
                    }
                }
                panel1.Width = 0;

                time_zhangdan.Enabled = true;
                time_zhangdan.Start();
                // The listener is a background thread, so it does not keep the process alive after
                // the form closes; F_main_Closing also aborts it.
                listenThread = new Thread(this.StartListening);
                listenThread.IsBackground = true;
                listenThread.Start();

                // An empty table gets a first row built from fendian_name and luming. Otherwise
                // only blank name and address columns are filled in, so values a user has already
                // edited are kept.
                if (local_class.p_dataIsNull("select  *  from  t_dianmian_sz") == 0)
                {
                    local_class.p_exen("insert into  t_dianmian_sz(dianming,gongsijianjie,dayin_dianming,dayin_luming)values('" + EscapeSqlText(fendian_name) + "','贵重物品请提前声明!','" + EscapeSqlText(fendian_name) + "','" + EscapeSqlText(luming) + "')  ");
                }
                else
                {
                    local_class.p_exen("update t_dianmian_sz set  dayin_dianming='" + EscapeSqlText(fendian_name) + "' where dayin_dianming is null or dayin_dianming=''");
                    local_class.p_exen("update t_dianmian_sz set  dayin_luming='" + EscapeSqlText(luming) + "' where dayin_luming is null or dayin_luming=''");
                    local_class.p_exen("update t_dianmian_sz set  dianming='" + EscapeSqlText(fendian_name) + "' where dianming is null or dianming=''");
                }

                #region 锁屏模式
                // Lock-screen mode hides the taskbar, disables Close in the system menu, starts
                // the global input hook and maximizes the form. F_main_Closing undoes the hook
                // with Hook_Clear, and Main shows the taskbar again.
                if (F_StartWindows.is_suoping)
                {
                    this.ResizeRedraw = true;
                    //隐藏任务栏，禁用关闭菜单，全屏显示
                    int hwndTray = FindWindow("Shell_traywnd", "");
                    SetWindowPos(hwndTray, 0, 0, 0, 0, 0, 128);
                    IntPtr hMenu = GetSystemMenu(this.Handle, 0);
                    EnableMenuItem(hMenu, SC_CLOSE, 3);
                    UseractivityHook.Hook_Start();
                    pan_sysmenu.Visible = false;
                    this.WindowState = FormWindowState.Maximized;
                }
                #endregion

                #region 注册键
                // Id 100 is the hot-key id that F_main_Closing passes to UnregisterHotKey, so the
                // two values must stay equal.
                bool register = RegisterHotKey(this.Handle, 100, KeyModifiers.None, Keys.F4);
                //1.最后一个参数(Keys.F4)代表监视的健是F4，也可以改成你想要的功能键。
                //2.倒数第二个参数(KeyModifiers.None)代表当你按下F4时没有一起按下其它的控制键(shift,ctrl,alt)
                //3.第2个参数(100)代表为这个健设置的标签,该标签由你随便取但必须保证唯一性。
                #endregion
                
                
                #region 登录
                launder_class.local_class.zhuxiao = false;
                // zhuxiao is false for this first login, whereas menuItem106_Click sets it to true
                // for a re-login from the running form. ShowDialog blocks Load until the login
                // window closes.
                登陆.F_login f_login = new 登陆.F_login(this);
                f_login.ShowDialog();
                #endregion
                timer_mainshow.Enabled = true;
                // The form starts fully transparent; timer3_Tick adds 0.05 per tick, so full
                // opacity is reached after 20 ticks and the timer then turns itself off.
                this.Opacity = 0;
                local_class.AddPicRoadName(pic_log);

                
                if (System.IO.File.Exists(Application.StartupPath + "\\软件提醒.txt"))
                {
                    zifuchuan = txtRead(Application.StartupPath + "\\软件提醒.txt");
                    // The leading spaces make the notice enter from the right edge as timer4_Tick
                    // removes one character per tick.
                    zifuchuan = "                                                                             " + zifuchuan;
                    tixing_str = zifuchuan;
                    zong_zifustr = zifuchuan;
                    zong_zifucount = zifuchuan.Length;

                    timer_zifuchuan.Enabled = true;
                }
                back_sound();
                // Speech playback failures are ignored so that a machine without voice support
                // still finishes loading.
                try
                {
                    launder_class.voiceclass v = new launder_class.voiceclass();
                    v.playsound("欢迎你使用洗衣管理专家 You are welcome to use laundry management experts!");
                }
                catch
                {

                }


                this.Visible = true;
                delete_loginfo.Delete_RiZhi();
                launder.launder_class.Memory.SetProcessMemoryToMin();

                // The form opens on the home section by simulating a click on the home label.
                lab_jichushezhi_Click(lab_ruanjianshouye, null);

                //------连接【短信模块】中【管理设置】下配置的短信端口
                DuanXinSet(null);

                //------加载【基础设置】中对应门店的【联系电话】
                if (local_class.p_dataIsNull("select id from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'") != 0)
                {
                    Comment.CurrentDianPhone = local_class.p_fieldvalue("select * from t_dianmian_sz where dianming='" + EscapeSqlText(fendian_name) + "'", "t_dianmian_sz", "lianxidianhua");
                    
                }

                object itemPrintShow = ConfigurationManager.AppSettings["PrintShow"];
                // PrintShow is false only when the key is missing or equals "false" in any letter
                // case; any other value, such as "no", turns it on.
                if (itemPrintShow == null || itemPrintShow.ToString().ToLower() == "false")
                    Comment.PrintShow = false;
                else
                    Comment.PrintShow = true;
                Comment.Maxyiwu = launder.Properties.Settings.Default.maxnums;
                try
                {
                    // Payment settings are loaded before the booking poller is queued.
                    // QueueUserWorkItem returns at once, so the poll loop runs on a pool thread.
                    // An exception from InitZhifu is shown in a message box and the poller is then
                    // not queued.
                    InitZhifu();
                    ThreadPool.QueueUserWorkItem(Yuyuetixing);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
                try
                {
                        // The report procedure L_YiWu_tongji is redefined on every start. ALTER
                        // needs the procedure to exist already. Each status value picks one
                        // branch, and dates are compared on the text before the first space of
                        // shouyi_date. If this statement throws, the SMS balance check below is
                        // skipped, because both share one try block whose errors are ignored.
                        local_class.p_exen(@"ALTER proc [dbo].[L_YiWu_tongji]
@date1 varchar(50),
@date2 varchar(50),
@yiwu_dalei varchar(50),
@yiwu_name varchar(50),
@server_type varchar(50),
@xiyizhuangtai varchar(50)
as
  if (@xiyizhuangtai = '未送洗')
                begin
select* from  t_shouyi_kaidan where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and((fasong = 0 and tuiyi = 0 and quzou = 0)  and xiyizhuangtai like '%未送洗%') order by piaodanhao desc
   end
if (@xiyizhuangtai = '已送洗')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and(jiaojieyuan is not null and jiaojieyuan <> '') and(jieshouyuan is null or jieshouyuan = '') and(quyiyuan is null or quyiyuan = '')  order by piaodanhao desc
   end
if (@xiyizhuangtai = '已接收')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and(jieshoushijian <> '' or jieshoushijian <> null)
   end

if (@xiyizhuangtai = '已洗好')
                begin
select* from  t_shouyi_kaidan where left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and xiyizhuangtai like '%已洗完%' order by piaodanhao desc
   end

if (@xiyizhuangtai = '已取走')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and quzou = 1 order by piaodanhao desc
   end

if (@xiyizhuangtai = '退款衣物')
                begin
select* from  v_xiaofei_jilu where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and tuikuan  like '%退款%' order by piaodanhao desc
   end
if (@xiyizhuangtai = '返洗衣物')
                begin
select* from  v_xiaofei_jilu where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and(fanxiyuan is not null   or fanxi_date is not null) order by piaodanhao desc
   end
if (@xiyizhuangtai = '')
                begin
select* from  t_shouyi_kaidan where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  order by piaodanhao desc
   end");
                    int count = new DuanXinHelp().GetDuanXianTiaoShu1(launder.launder_class.GsmSend.cmbserver, launder.launder_class.GsmSend.LinkUser, launder.launder_class.GsmSend.LinkPwd);
                    // The warning appears only for 1 to 19 remaining messages: 15 shows it, while
                    // 0, a negative result or 20 do not.
                    if (count > 0 && count < 20)
                    {
                        MessageBox.Show(string.Format("您的短信帐号剩余可用条数仅剩{0}条,请联系客服充值！",count),"提示");
                    }
                }
                catch
                {
                    
                }
            
        }

        /// <summary>
        /// Copies the first Zhifuconfig row into the WeChat and Alipay static configuration. With
        /// no rows, both are reset to empty strings, so earlier values do not carry over.
        /// </summary>
        private void InitZhifu()
        {
            string sql = "select ID, WeixinID, WeixinShanghuhao, Weixinmiyao, Weixinremark, ZhifubaoAPPID, ZhifubaoPID, ZhifubaoRemark, Remark from Zhifuconfig";
            DataTable dt = Maticsoft.DBUtility.DbHelperSQL.Query(sql).Tables[0];
            if(dt == null || dt.Rows.Count ==0)
            {
                WxPayConfig.APPID = "";
                WxPayConfig.MCHID = "";
                WxPayConfig.KEY = "";

                Config.appId = "";
                Config.pid = "";
            }
            else
            {
                WxPayConfig.APPID = dt.Rows[0]["WeixinID"].ToString();
                WxPayConfig.MCHID = dt.Rows[0]["WeixinShanghuhao"].ToString();
                WxPayConfig.KEY = dt.Rows[0]["Weixinmiyao"].ToString();

                Config.appId = dt.Rows[0]["ZhifubaoAPPID"].ToString();
                Config.pid = dt.Rows[0]["ZhifubaoPID"].ToString();
            }
            
           
        }

        /// <summary>
        /// Runs on a thread-pool thread. It exits at once unless the yuyue setting is exactly "1";
        /// otherwise it loops for the life of the process, polling Xiadanyuyue once a minute.
        /// </summary>
        private void Yuyuetixing(object sender)
        {
            string on = ConfigurationManager.AppSettings["yuyue"];
            if(on!= "1")
            {
                return;
            }
            while (true)
            {
                string sql1 = "select * from Xiadanyuyue where Isablive = '1'";
                DataTable dt = Maticsoft.DBUtility.DbHelperSQL.Query(sql1).Tables[0];
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The update clears the flag on every row, so one pass shows every pending
                    // booking and marks them all as seen.
                    string sql2 = "update Xiadanyuyue set Isablive = '0'";
                    Maticsoft.DBUtility.DbHelperSQL.ExecuteSql(sql2);
                    // ShowDialog blocks this loop until the booking window closes, and the
                    // 60-second wait starts only after that, so polls never overlap.
                    FrmYuyue frm = new FrmYuyue();
                    frm.dt = dt;
                    frm.ShowDialog();
                }
                Thread.Sleep(60*1000);

                
            }
        }

        /// <summary>
        /// Connects the SMS channel when either a network account user or a serial port is
        /// configured; with both blank, nothing is connected.
        /// </summary>
        private void DuanXinSet(object sender)
        {
            if (launder.launder_class.GsmSend.LinkUser.Trim() != "" ||
                launder.launder_class.GsmSend.cmbcomport.Trim() != "")
            {
                    //连接短信猫端口号
                SendInfo.connectLinked();
            }
       }


        #region//快捷方式

        /// <summary>
        /// F1 to F12 open the matching module by passing the same control a click on its icon would
        /// pass to ActionMenuItem, so keyboard and mouse lead to the same handling. F10 opens
        /// F_qianxiang directly.
        /// </summary>
        private void F_main_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyData == Keys.F1) {
                this.pic_shouyisz_Click(null, null);
            }
            else if (e.KeyData == Keys.F2) {
                ActionMenuItem(pictureBox29, null);
            }
            else if (e.KeyData == Keys.F3) {
                ActionMenuItem(pic_yiwushanggua, null);
            }
            else if (e.KeyData == Keys.F4) {
                ActionMenuItem(pic_gukequyi, null);
            }
            else if (e.KeyData == Keys.F5) {
                ActionMenuItem(pic_faka, null);
            }

            else if (e.KeyData == Keys.F6) {
                ActionMenuItem(pic_chongzhixuka, null);
            }
            else if (e.KeyData == Keys.F7) {
                ActionMenuItem(pictureBox35, null);
            }
            else if (e.KeyData == Keys.F8) {
                ActionMenuItem(pictureBox39, null);
            }
            else if (e.KeyData == Keys.F9) {
                ActionMenuItem(pic_chaxun, null);
            }
            else if(e.KeyData == Keys.F10) 
            {
                F_qianxiang fq = new F_qianxiang();
                fq.ShowDialog();
            }
            else if (e.KeyData == Keys.F11) {
                ActionMenuItem(pic_songxi, null);
            }
            else if (e.KeyData == Keys.F12)
            {
                // F12 opens the expense module only when no ticket number is currently held in
                // p_piaodanhao.
                if (launder_class.local_class.p_piaodanhao == "" || launder_class.local_class.p_piaodanhao == null)
                {
                    ActionMenuItem(pic_zhichu, null);
                }
            }
        }

        private void F_main_Closed(object sender, EventArgs e) {
            // Disposes the form once it has closed; Main's Application.Run then returns when the
            // splash context ends.
            this.Dispose();
        }

        private void F_main_FormClosing(object sender, FormClosingEventArgs e) {
            // Application.Exit (the exit window's, the login's) ends a program whose exit is
            // already decided; asking again would show the exit window and call it once more.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            // Choosing No cancels the close and leaves the program running.
            if (MessageBox.Show("确定要退出系统吗？", "系统退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // Any first setting longer than 19 characters is treated as a network database. For
            // example, "Data Source=." puts ';' at index 13, giving a local backup, while "Data
            // Source=ABCDEFGH;" puts it at 20, giving the network prompt. With no ';' at all,
            // IndexOf returns -1 and the local branch is taken.
            string database = ConfigurationManager.AppSettings["ConnectionString"].ToString();
            int len = database.IndexOf(";");
            if (len > 19)
            {
                DialogResult dr = MessageBox.Show("检测到是网络数据,数据要备份要本地吗？","提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    Frmwlbeifen fbeifen = new yuyue.Frmwlbeifen();
                    fbeifen.ShowDialog( );
                }
            }
            else
            {
                //Sql备份
                F_shuju_beifen fshujubeifen = new F_shuju_beifen();
                Application.DoEvents();
                // The main window is hidden before the local backup dialog so that only the backup
                // window stays on screen.
                this.Visible = false;
                fshujubeifen.ShowDialog();

            }

            F_tuichu ftuichu = new F_tuichu();
            ftuichu.ShowDialog();

            // The caller-ID timer is stopped only when a caller popup was created.
            if (_phoneshow != null)
            {
                time_tel.Enabled = false;
            }
            #region 销毁来电弹出

            try
            {
                // Errors while closing the caller-ID device log are ignored so the exit can still
                // finish.
                Phonic_usb.CloseLogFile();
            }
            catch (Exception ze)
            {
            }
            #endregion
 
        }

        /// <summary>
        /// Alt with Z, X, C, V, N or M switches the top-level section. Each key matches at most one
        /// test. Escape calls button1_Click only while the main form is the active window, so a key
        /// meant for a child dialog does not trigger it.
        /// </summary>
        private void F_main_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.Alt && e.KeyCode == Keys.Z) {
                this.lab_jichushezhi_Click(lab_jichushezhi, null);
            }
            if (e.Alt && e.KeyCode == Keys.X) {
                this.lab_jichushezhi_Click(lab_yiwu, null);
            }
            if (e.Alt && e.KeyCode == Keys.C) {
                this.lab_jichushezhi_Click(lab_huiyuan, null);
            }
            if (e.Alt && e.KeyCode == Keys.V) {
                this.lab_jichushezhi_Click(lab_caiwu, null);
            }
            if (e.Alt && e.KeyCode == Keys.N) {
                this.lab_jichushezhi_Click(lab_liansuodian, null);
            }
            if (e.Alt && e.KeyCode == Keys.M) {
                this.lab_jichushezhi_Click(lab_ruanjianshouye, null);
            }
            if (e.KeyData == Keys.Escape) {
                if (Form.ActiveForm == this) {
                    this.button1_Click(sender, e);
                    
                }
            }
        }

        /// <summary>
        /// Undoes what F_main_Load set up: the global hook, the Task Manager control, the listening
        /// thread and hot key 100. It also clears sound_play.
        /// </summary>
        private void F_main_Closing(object sender, CancelEventArgs e) {
            //监控窗体关闭时停止全局键盘鼠标监控
            UseractivityHook.Hook_Clear();
            TaskMgrCtrl(false);
            if (listenThread != null)
                listenThread.Abort();
            
            UnregisterHotKey(this.Handle, 100);
            sound_play = false;
        }
       

        private void F_main_MouseMove(object sender, MouseEventArgs e) {
        }
        #endregion

        #region//界面大小位置变化
        /// <summary>
        /// tagarr[0] and tagarr[1] hold the design width and height, and the rest holds left/top
        /// fractions in pairs, read from index 2 in the same order that Controls (and the children
        /// of panels with more than five controls) are listed here. Example: with a new width of
        /// 1000, a design width of 800 and a control 100 wide, the control becomes 1000/800*100 =
        /// 125 wide; a left fraction of 0.1 puts it at 100.
        /// </summary>
        private void F_main_Resize(object sender, System.EventArgs e) {
            this.Visible = false;
            Application.DoEvents();
            float[] tagarr = (float[])this.Tag;

            int k = 2;
            foreach (Control ctl in this.Controls) {

                // The control named Phonic_usb is not repositioned, and k is decremented by one
                // when it is met.
                if (ctl.Name == "Phonic_usb")
                    k--;
                else if (tagarr != null) {
                    ctl.Left = (int)(this.Size.Width * tagarr[k++]);
                    ctl.Top = (int)(this.Size.Height * tagarr[k++]);
                    ctl.Width = (int)(this.Size.Width / tagarr[0] * ((Size)ctl.Tag).Width);
                    ctl.Height = (int)(this.Size.Height / tagarr[1] * ((System.Drawing.Size)ctl.Tag).Height);
                    if (ctl is Panel && ctl.Controls.Count > 5) {
                        foreach (Control c in ctl.Controls) {
                            Size ss = new Size(0, 0);
                            if (c is PictureBox)
                            {
                                // Picture boxes keep their design size in AccessibleName as
                                // "width,height", for example "64,48"; other children keep it in
                                // Tag as a Size. A missing comma or a non-numeric part throws
                                // here.
                                string space = c.AccessibleName.ToString();
                                string s1 = space.Substring(0, space.IndexOf(","));
                                string s2 = space.Substring(space.IndexOf(",")+1);
                                ss = new Size(int.Parse(s1), int.Parse(s2));
                            }
                            else
                            {
                                ss = (Size)c.Tag;
                            }
                           
                            c.Left = (int)(this.Size.Width * tagarr[k++]);
                            c.Top = (int)(this.Size.Height * tagarr[k++]);
                            c.Width = (int)(this.Size.Width / tagarr[0] * ss.Width);
                            c.Height = (int)(this.Size.Height / tagarr[1] * ss.Height);
                        }
                    }
                }
            }
            Application.DoEvents();
            // The form stays hidden for the layout pass plus 480 ms before it is shown again, so
            // the intermediate positions are never drawn.
            Thread.Sleep(480);
            this.Visible = true;
            // The system-menu panel's image follows the window state, so it always reflects
            // whether the form is maximized.
            if (this.WindowState == FormWindowState.Maximized)
            {
                pan_sysmenu.BackgroundImage = Resources.最小化切换ing;
            }
            else
            {
                pan_sysmenu.BackgroundImage = Resources.正常;
            }
        }
        //传递几个图片地址
        private void jiazaitupian() {
            F_StartWindows.PictureXY();
            F_StartWindows.PictureQT();
            F_StartWindows.PicturePY();
            
        }
        #endregion

        #region//收衣
        private void lab_quyi_Click(object sender, System.EventArgs e) {
            // The label handlers route through ActionMenuItem with a related icon as the sender,
            // so a label click is handled like a click on that control.
            this.ActionMenuItem(pic_quyi, e);
        }

        private void lab_shouyi_Click(object sender, System.EventArgs e) {
        }
        #endregion

        #region//发卡
        private void lab_faka_Click(object sender, System.EventArgs e) {
            this.ActionMenuItem(lab_faka,e);
        }
        #endregion

        #region//派送
        private void lab_songxi_Click(object sender, System.EventArgs e) {
            ActionMenuItem(lab_songxi, e);
        }
        #endregion

        #region//支出
        private void lab_zhichu_Click(object sender, System.EventArgs e) {
            
        }
        #endregion

        #region//查询
        private void lab_chaxun_Click(object sender, System.EventArgs e) {
                业务管理.F_search_data f_search_data = new 业务管理.F_search_data();
                f_search_data.ShowDialog();
        }
        #endregion
        #region//挂衣
        private void lab_guayi_Click(object sender, System.EventArgs e) {
            ActionMenuItem(pic_chongzhi, e);
        }
        #endregion

        #region//图片
        /// <summary>
        /// The same flow as F_main_FormClosing, except that the local branch first reports this
        /// store to the backup service and only then shows the backup dialog.
        /// </summary>
        private void menu_close_Click(object sender, System.EventArgs e) {
            if (MessageBox.Show("确定要退出系统吗？", "系统退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            string database = ConfigurationManager.AppSettings["ConnectionString"].ToString();
            int len = database.IndexOf(";");
            if (len > 19)
            {
                DialogResult dr = MessageBox.Show("检测到是网络数据,数据要备份要本地吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (dr == DialogResult.OK)
                {
                    Application.DoEvents();
                    Frmwlbeifen fbeifen = new yuyue.Frmwlbeifen();
                    fbeifen.ShowDialog();
                }
            }
            else
            {
                using (BackUpClient client = new BackUpClient())
                {
                    string hdid = GetHDid();
                    // The row with the highest id supplies the store details and the SignID.
                    DataSet dsDP = local_class.p_dataset("select * from t_dianmian_sz order by id desc", "t_dianmian_sz");
                    if (dsDP.Tables[0].Rows.Count > 0)
                    {
                        try
                        {
                            string SignID = dsDP.Tables[0].Rows[0]["SignID"].ToString();
                            // A store without a SignID gets a new GUID that is written back, so
                            // later exits reuse the same identifier with the service.
                            if (string.IsNullOrEmpty(SignID))
                            {
                                SignID = Guid.NewGuid().ToString();
                                string sqlup = " update [xiyi].[dbo].[t_dianmian_sz] set SignID='" + SignID + "' where id=" + dsDP.Tables[0].Rows[0]["id"].ToString();
                                local_class.p_exen(sqlup);
                            }
                            LogReturn lr = client.GetStoreInfo(SignID);
                            // The code continues only when the service returns Code "0".
                            if (lr.Code == "0")
                            {
                                DataTable dt = lr.Data;
                                // When the service has no record for this SignID, one is inserted
                                // with both time fields set to now and the trial-user label.
                                if (dt.Rows.Count <= 0)
                                {
                                    string s = string.Format(" INSERT INTO TB_StoreNotes VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}','{6}','{7}')",
                                        EscapeSqlText(hdid), EscapeSqlText(dsDP.Tables[0].Rows[0]["dianming"]), EscapeSqlText(dsDP.Tables[0].Rows[0]["lianxidianhua"]),
                                        EscapeSqlText(dsDP.Tables[0].Rows[0]["dayin_luming"]), DateTime.Now, DateTime.Now, SignID,"试用用户");
                                    LogReturn lr1 = client.ExecuteStore(s);
                                }
                                else
                                {
                                    //判断是否是当月上传，如果不是当月上传则更新上传日期
                                    DateTime Date = System.DateTime.Parse(dt.Rows[0]["ShopUploadTime"].ToString());
                                    int ii = Date.Month;
                                    // Only month numbers are compared: a record uploaded in March
                                    // is updated when this runs in May, while one uploaded earlier
                                    // in the current month is left as is.
                                    if (ii.CompareTo(System.DateTime.Now.Month) == -1 && dt.Rows.Count > 0)
                                    {
                                        string sql = string.Format("update TB_StoreNotes set ShopName = '{1}',ShopPhone='{2}',ShopAddress='{3}',ShopAddTime='{4}',ShopUploadTime='{5}',ShopID = '{0}',ShiYong = '{7}' WHERE SignID='{6}' ",
                                         EscapeSqlText(hdid), EscapeSqlText(dsDP.Tables[0].Rows[0]["dianming"]), EscapeSqlText(dsDP.Tables[0].Rows[0]["lianxidianhua"]),
                                        EscapeSqlText(dsDP.Tables[0].Rows[0]["dayin_luming"]), DateTime.Now, DateTime.Now, SignID,"试用用户");
                                        LogReturn lr1 = client.ExecuteStore(sql);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
                F_shuju_beifen fshujubeifen = new F_shuju_beifen();
                Application.DoEvents();
                this.Visible = false;
                fshujubeifen.ShowDialog();
            }

            F_tuichu ftuichu = new F_tuichu();
            ftuichu.ShowDialog();
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetHDid()
        {
            // Reads the serial number of drive 0 with spaces removed; any failure returns an empty
            // string. Main reads the identifier through F_ConnDatabase2 instead.
            try
            {
                return AtapiDevice.GetHddInfo(0).SerialNumber.Replace(" ", "");
            }
            catch
            {
                return "";
            }
        }
        private void lab_tuichu_Click(object sender, System.EventArgs e) {
            
            menu_close_Click(null, null);
        }
        #endregion

        private void menuItem106_Click(object sender, EventArgs e) {
            // zhuxiao = true marks this login as a switch of user from the running form, unlike
            // the first login in F_main_Load.
            launder_class.local_class.zhuxiao = true;
            launder.登陆.F_login flogin = new launder.登陆.F_login(this);
            flogin.ShowDialog();
        }

        private void menuItem16_Click(object sender, EventArgs e) {
            // A shorter exit path that always shows the local backup dialog, with no
            // connection-string check and no store report.
            if (MessageBox.Show("确定要退出系统吗？", "系统退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            launder.字典数据.F_shuju_beifen fshujubeifen = new launder.字典数据.F_shuju_beifen();
            fshujubeifen.ShowDialog();

            F_tuichu ftuichu = new F_tuichu();
            ftuichu.ShowDialog();
        }

        private void menuItem27_Click_2(object sender, EventArgs e) {
           // The monthly bill form comes from GetF_yue_zhangdan rather than a constructor, and it
           // is shown modelessly.
           launder.业务管理.F_yue_zhangdan yuezhang = launder.业务管理.F_yue_zhangdan.GetF_yue_zhangdan();
            yuezhang.Show();
        }

        private void menuItem16_Click_1(object sender, EventArgs e)
        {
            Frm_zhiyuanjiezhang zyjz = new Frm_zhiyuanjiezhang();
            zyjz.ShowDialog();
        }

        private void menu_help_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath.ToString() + "\\软件帮助.chm");
        }

        

        private void btn4_Click(object sender, EventArgs e)
        {
            F_quyi_chaxun f_quyi_chaxun = new F_quyi_chaxun();
            f_quyi_chaxun.ShowDialog();
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            F_member_add f_member_addaddvip = new F_member_add();
            f_member_addaddvip.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            F_quyi_chaxun f_quyi_chaxun = new F_quyi_chaxun();
            f_quyi_chaxun.ShowDialog();
        }

        private void btn10_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要退出系统吗？", "系统退出提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            launder.字典数据.F_shuju_beifen fshujubeifen = new launder.字典数据.F_shuju_beifen();
            fshujubeifen.ShowDialog();

            F_tuichu ftuichu = new F_tuichu();
            ftuichu.ShowDialog();
        }

        private void btn12_Click(object sender, EventArgs e)
        {
            screenSaveStart();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            F_member_add f_member_addaddvip = new F_member_add();
            f_member_addaddvip.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            yiwu_shangjia yiwushangjia = new yiwu_shangjia();
            yiwushangjia.ShowDialog();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer_shouyi is switched off first so that each request opens its window once. Only
            // the first raised flag, checked in the order grid, colour, status, brand, attachment,
            // is handled; any other raised flag stays set until the timer runs again.
            timer_shouyi.Enabled = false;
            launder_class.local_class.formchange = false;
            if (wangge)//网格
            {
                wangge = false;
                F_Wangge f_wangge = new F_Wangge();
                f_wangge.ShowDialog();
            }
            else if (color)//颜色
            {
                color = false;
                F_Update_Color f_color = new F_Update_Color();
                f_color.ShowDialog();
            }
            else if (status)//状态
            {
                status = false;
                F_Status f_status = new F_Status();
                f_status.ShowDialog();
            }
            else if (pinpai)//品牌
            {
                pinpai = false;
                F_pinpai f_pinpai = new F_pinpai();
                f_pinpai.ShowDialog();
            }
            else if (fujian)//附件
            {
                fujian = false;
                F_Yiwufujian f_fujian = new F_Yiwufujian();
                f_fujian.ShowDialog();
            }
        }
        /// <summary>
        /// 主窗体运行起来，开始淡入，完成渐进效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer3_Tick(object sender, EventArgs e)
        {
            
            Opacity += 0.05;
            if (Opacity >= 1)
                timer_mainshow.Enabled = false;
        }
        /// <summary>
        /// 窗体底部滚动显示提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer4_Tick(object sender, EventArgs e)
        {
            tool_time.Text = DateTime.Now.ToString();
            // While the text is longer than 100 characters, one character is removed from the
            // front and the next 100 are shown. Once 100 or fewer remain, the full text is
            // restored. A 130-character text therefore scrolls for 30 ticks and then restarts. A
            // text of 100 characters or fewer never reaches tooltixing.
            if (zong_zifustr.Length <= 100)
            {
                zong_zifustr = tixing_str;
            }
            else if (zong_zifustr.Length > 100) {
                zong_zifustr = zong_zifustr.Remove(0, 1);
                tooltixing.Text = zong_zifustr.Substring(0, 100);
            }

            this.stat_tool.Refresh();
        }

        private void bt_zaixiankefu_Click(object sender, EventArgs e)
        {
            // A failure to start the chat link is reported as a network problem.
            try
            {   //调用QQ对话框
                Process.Start("tencent://Message/?menu=yes&exe=&uin=100000000");
            }
            catch
            {
                local_class.message_erro("请查看网络连接是否正常！");
            }
            
        }

        private void bt_help_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath.ToString() + "\\README.HTML");        
        }

        private void bt_upanbeifen_Click(object sender, EventArgs e)
        {
            // Forwards to the menu handler so the button and the menu item behave the same.
            menu_upanbeifen_Click(null, null);        
        }

        private void bt_ruanjiandaoqi_Click(object sender, EventArgs e)
        {
            menu_daoqizhuce_Click(null, null);
        }

        private void bt_zongbuxinxi_Click(object sender, EventArgs e)
        {
            

        }

        private void menu_daoqizhuce_Click(object sender, EventArgs e)
        {
        }

    }
}
