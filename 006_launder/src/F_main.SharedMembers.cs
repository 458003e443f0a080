/*
 * Holds F_main state that other forms and the nested client class reach through statics: store,
 * permissions, receipt prefix and the flags that trigger the intake pop-up. It declares Win32
 * calls for mutexes, window lookup and placement, the system menu and hotkeys, plus helpers that
 * toggle the task manager and fix the date format. StartListening accepts sockets forever and
 * hands each to a new ThreadClientProc on a background thread. That class's helpers here look up
 * rows, read fixed-width text and post settlement totals to member cards. The remaining handlers
 * forward clicks or poll timers.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// The members of F_main that its other parts and other forms use: the shared statics, the
    /// Windows calls, the listener and the handlers its layout wires.
    /// </summary>
    public partial class F_main : Form
    {
        #region 全局变量
        /// <summary>
        /// 当前门店名称
        /// </summary>
        public static string fendian_name = "";
        /// <summary>
        /// 当前门店路名（地址）
        /// </summary>
        public static string luming = "";
        /// <summary>
        /// 当前操作员的权限列表
        /// </summary>
        public static string quanxian = "";
        /// <summary>
        /// 票单号前缀
        /// </summary>
        public static string GetPer = "PH";
        /// <summary>
        /// 替换的服务名称
        /// </summary>
        public static string GetReplace = "常规洗";
        /// <summary>
        /// 染色的服务名称
        /// </summary>
        public static string GetRS = "染色";
        public static bool ServerType = false;
        public static string server_ip = "";

        //收衣时要弹出的设置窗体
        public static bool wangge = false;
        /// <summary>
        /// These flags are static, so any form can set them without a reference to F_main;
        /// timer1_Tick polls them.
        /// </summary>
        public static bool color = false;
        public static bool status = false;
        public static bool pinpai = false;
        public static bool fujian = false;

        public static 收衣管理.F_shouyi_yiwuxinxi F_shouyi_yiwuxinxi;

        //状态栏（登录窗体写入）
        public ToolStripStatusLabel toolbianhao;
        public ToolStripStatusLabel toolname;
        public ToolStripStatusLabel tooltime;

        /// <summary>
        /// login and local_class are separate instances of the same helper class.
        /// </summary>
        private local_class local_class = new local_class();
        private local_class login = new local_class();
        private local_delete delete_loginfo = new local_delete();

        private Thread listenThread;
        /// <summary>
        /// Assigned in StartListening and stopped in its finally block.
        /// </summary>
        private TcpListener listener;
        private 背景相关.clsMCI backsound;
        private bool sound_play = true;
        private 来电显示.PhoneShow _phoneshow;
        /// <summary>
        /// Holds the last number passed to ShowTel.
        /// </summary>
        private string shownTel = "";

        /// <summary>
        /// Shows each caller once while the call lasts; PhoneShow empties the number at hang-up.
        /// </summary>
        private void time_tel_Tick(object sender, EventArgs e)
        {
            // The number is compared on every tick. When a call starts, ShowTel runs once. At
            // hang-up the number becomes "", so ShowTel("") also runs once, and a later call from
            // the same number shows again.
            string tel = _phoneshow.phonecallid;
            if (tel != shownTel)
            {
                shownTel = tel;
                ShowTel(tel);
            }
        }
        private ArrayList ChannelArray;

        private string zifuchuan = "";
        private string tixing_str = "";
        private string zong_zifustr = "";
        private int zong_zifucount = 0;

        private int ScreenOriginX;
        private int ScreenOriginY;
        #endregion

        #region Windows
        /// <summary>
        /// Declared as a class, so CreateMutex receives a pointer to it and null may be passed
        /// instead.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }

        /// <summary>
        /// GetLastError returns this value when CreateMutex opens a mutex that already exists
        /// instead of creating one.
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        private const int SWP_SHOWWINDOW = 0x40;
        private const int SC_CLOSE = 0xF060;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CreateMutex(SECURITY_ATTRIBUTES lpMutexAttributes, bool bInitialOwner, string lpName);

        [DllImport("kernel32.dll")]
        private static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int uIDEnableItem, int uEnable);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why a registration failed.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 锁屏模式下禁用（true）或恢复（false）任务管理器
        /// </summary>
        private static void TaskMgrCtrl(bool disable)
        {
            try
            {
                // CreateSubKey opens the key or creates it when missing.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System");
                // 1 turns the task manager off for the current user and 0 turns it back on; any
                // registry error is swallowed, so locking continues.
                key.SetValue("DisableTaskMgr", disable ? 1 : 0);
                key.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 程序中的日期按 yyyy-MM-dd HH:mm:ss 写入数据库和比较
        /// </summary>
        private static void SetDateTimeFormat()
        {
            // The culture is cloned first because the current culture object may be read-only.
            CultureInfo ci = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            ci.DateTimeFormat.DateSeparator = "-";
            ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat.LongDatePattern = "yyyy年M月d日";
            ci.DateTimeFormat.ShortTimePattern = "HH:mm";
            ci.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            Thread.CurrentThread.CurrentCulture = ci;
            // Setting the default too makes threads that never set a culture use it, such as the
            // listener and client threads, which parse dates in ServiceClient.
            CultureInfo.DefaultThreadCurrentCulture = ci;
        }
        #endregion

        #region 账单
        /// <summary>
        /// 每月第一次启动时生成上月结账单，每年第一次启动时生成上年结账单
        /// </summary>
        private void Zhangdan()
        {
            // Now is read once, so the month and year checks use the same instant.
            DateTime now = DateTime.Now;
            // The pattern is the two-digit year, the two-digit month and a wildcard, so any
            // statement key starting with the current month counts.
            object month = Maticsoft.DBUtility.DbHelperSQL.GetSingle("select count(*) from t_month_jiezhangdan where Month_jiezhangdan like @key",
                new SqlParameter("@key", now.ToString("yyMM") + "%"));
            // A null result or a zero count both mean no statement exists yet, so at most one is
            // inserted per month.
            if (month == null || Convert.ToInt32(month) == 0)
            {
                insert_monthzhangdan(now);
            }
            // The year is compared as its four-digit string.
            object year = Maticsoft.DBUtility.DbHelperSQL.GetSingle("select count(*) from t_year_jiezhangdan where jiezhang_year=@year",
                new SqlParameter("@year", now.Year.ToString()));
            if (year == null || Convert.ToInt32(year) == 0)
            {
                insert_yearzhangdan(now);
            }
        }
        #endregion

        #region 数据接收
        /// <summary>
        /// 监听手持机/电子面单发来的数据，每个连接一个 ThreadClientProc
        /// </summary>
        private void StartListening()
        {
            // Any exception ends the accept loop, including the one AcceptSocket throws when the
            // listener is stopped; the finally block then stops the listener.
            try
            {
                string address = ConfigurationManager.AppSettings["ListenAddress"];
                string port = ConfigurationManager.AppSettings["ListenPort"];
                // Missing settings fall back to the loopback address and port 8899; an unparsable
                // address or port throws before listener is assigned, which the null check in
                // finally covers.
                IPAddress ip = string.IsNullOrEmpty(address) ? IPAddress.Loopback : IPAddress.Parse(address);
                listener = new TcpListener(ip, string.IsNullOrEmpty(port) ? 8899 : int.Parse(port));
                listener.Start();
                while (true)
                {
                    // AcceptSocket blocks, so this method never returns normally and must run on
                    // its own thread.
                    Socket socket = listener.AcceptSocket();
                    // Each connection gets its own instance and its own cached list, while
                    // ThreadClientProc's static amounts stay shared.
                    ThreadClientProc proc = new ThreadClientProc(socket);
                    Thread client = new Thread(proc.ServiceClient);
                    // As background threads, the client threads do not keep the process alive
                    // after the main form exits.
                    client.IsBackground = true;
                    client.Start();
                }
            }
            catch
            {
            }
            finally
            {
                if (listener != null)
                    listener.Stop();
            }
        }

        public partial class ThreadClientProc
        {
            private Socket tempSocket;
            private ArrayList jieshoustrlist = new ArrayList();
            private ArrayList piaodanhaos = new ArrayList();
            /// <summary>
            /// Each connection's database lookups go through its own local_class instance.
            /// </summary>
            private local_class local_class = new local_class();

            public ThreadClientProc(Socket socket)
            {
                tempSocket = socket;
            }

            private string p_fieldvalue(string sql, string t_table, string t_title)
            {
                return local_class.p_fieldvalue(sql, t_table, t_title);
            }

            private int p_dataIsNull(string sql)
            {
                return local_class.p_dataIsNull(sql);
            }

            private void p_exen(string sql)
            {
                local_class.p_exen(sql);
            }

            private static bool IsNumber(string str)
            {
                // An optional sign, digits and an optional fraction: "12" and "-3.5" pass, while
                // ".5", "1." and "1e3" fail, and null gives false.
                return str != null && Regex.IsMatch(str.Trim(), @"^[+-]?\d+(\.\d+)?$");
            }

            /// <summary>
            /// 在定长文本文件中找到 [keystart, keystart+keylen) 等于 key 的行，返回该行 [start, start+len) 的内容（按字节，GBK）
            /// </summary>
            private static string searchzifu(string key, string path, int keystart, int keylen, int start, int len)
            {
                if (!File.Exists(path)) return "";
                // Offsets are counted in bytes under code page 936, so each Chinese character
                // spans two bytes.
                Encoding gbk = Encoding.GetEncoding(936);
                foreach (string line in File.ReadAllLines(path, gbk))
                {
                    byte[] b = gbk.GetBytes(line);
                    // Lines too short to hold the key field are skipped.
                    if (b.Length < keystart + keylen) continue;
                    // Both sides are trimmed, and the first matching line wins.
                    if (gbk.GetString(b, keystart, keylen).Trim() != key.Trim()) continue;
                    if (b.Length <= start) return "";
                    // The length is clipped to the line, e.g. a 30-byte line with start 20 and len
                    // 20 yields 10 bytes.
                    return gbk.GetString(b, start, Math.Min(len, b.Length - start));
                }
                return "";
            }

            /// <summary>
            /// 同 searchzifu，返回去掉空白的名称
            /// </summary>
            private static string searchname(string key, string path, int keystart, int keylen, int start, int len)
            {
                // NUL padding is removed before trimming.
                return searchzifu(key, path, keystart, keylen, start, len).Replace("\0", "").Trim();
            }

            /// <summary>
            /// 结算信息（JS:）到达后，把缓存的各条记录按票单汇总，写入会员的消费次数、消费金额和卡内余额
            /// </summary>
            private void accesstosql()
            {
                // The list is cleared first so entries from an earlier batch are not posted twice.
                piaodanhaos.Clear();
                piaodan_arraylist();
                foreach (string santiao in piaodanhaos)
                {
                    // Each entry is a receipt number and a member id, e.g. "PH0001-15" gives
                    // "PH0001" and "15".
                    string[] parts = santiao.Split('-');
                    // piaodanxinxi runs for every entry, even one with no member id.
                    piaodanxinxi(parts[0], "");
                    // Entries without a member id update no card.
                    if (parts.Length < 2 || parts[1] == "") continue;
                    using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
                    using (SqlCommand cmd = new SqlCommand("update t_huiyuan_faka set xiaofeicishu=isnull(xiaofeicishu,0)+1, xiaofeijine=isnull(xiaofeijine,0)+@jine, kaneiyue=isnull(kaneiyue,0)-@kanei where id=@id", con))
                    {
                        // These are the shared statics as they stand after piaodanxinxi has run
                        // for this entry.
                        cmd.Parameters.AddWithValue("@jine", yingshoujine);
                        cmd.Parameters.AddWithValue("@kanei", ConsumedAmount);
                        cmd.Parameters.AddWithValue("@id", parts[1]);
                        // A new connection is opened for each entry and disposed by the using
                        // blocks.
                        con.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region 其他
        private string txtRead(string path)
        {
            // Encoding.Default is the system ANSI code page.
            return File.ReadAllText(path, Encoding.Default);
        }

        /// <summary>
        /// 操作员是否有打开该窗体的权限：窗体标题须在权限列表中
        /// </summary>
        private bool chuangtiquanxian(Form frm)
        {
            return chuangtiquanxian(frm.Text);
        }

        private bool chuangtiquanxian(string name)
        {
            // This is a substring test: a title contained anywhere in the permission list passes,
            // and an empty title always passes, since IndexOf("") is 0.
            if (quanxian != null && name != null && quanxian.IndexOf(name.Trim()) != -1)
                return true;
            local_class.message_infor("请查看是否有操作此窗体的权限!");
            return false;
        }

        //打开的窗体关闭时写日志
        private void Frm_FromLoad(object sender, EventArgs e)
        {
            ((Form)sender).FormClosed += Form_CloseLog;
        }

        //软件升级：启动升级程序
        private void update()
        {
            try
            {
                // The updater is expected next to the program's executable; if starting it throws,
                // an error message is shown instead.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\ftp.exe");
            }
            catch
            {
                local_class.message_erro("没有找到升级程序！");
            }
        }

        //锁屏：重新登录
        private void screenSaveStart()
        {
            // zhuxiao is set before the login form opens, and ShowDialog blocks until that form
            // closes.
            launder_class.local_class.zhuxiao = true;
            登陆.F_login f_login = new 登陆.F_login(this);
            f_login.ShowDialog();
        }

        //电子面单串口
        private void chushihua()
        {
        }

        //电子面单一家号
        private void yijiahao()
        {
        }

        private void menu_upanbeifen_Click(object sender, EventArgs e)
        {
            // Menu items forward to the matching picture handlers, so both entry points behave the
            // same.
            pic_upanbeifen_Click(sender, e);
        }

        private void menuItem_shengji_Click(object sender, EventArgs e)
        {
            pic_shengji_Click(sender, e);
        }

        private void bt_ruanjiantixing_Click(object sender, EventArgs e)
        {
            pic_ruanjitixing_Click(sender, e);
        }

        private void bt_jingyingfangan_Click(object sender, EventArgs e)
        {
        }

        //收衣设置窗体的标志由其他窗体置位，这里启动 timer_shouyi 弹出
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any set flag enables timer_shouyi; the flags are not cleared here.
            if (wangge || color || status || pinpai || fujian)
                timer_shouyi.Enabled = true;
        }

        private void timer2_Tick_2(object sender, EventArgs e)
        {
        }

        private void pictureBox11_Click(object sender, EventArgs e)
        {
            // The sender is passed on so ActionMenuItem can tell which picture box was clicked.
            ActionMenuItem(sender, e);
        }

        private void pictureBox23_Click(object sender, EventArgs e)
        {
            ActionMenuItem(sender, e);
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            ActionMenuItem(sender, e);
        }

        private void pictureBox46_Click(object sender, EventArgs e)
        {
            ActionMenuItem(sender, e);
        }

        private void pictureBox47_Click(object sender, EventArgs e)
        {
            ActionMenuItem(sender, e);
        }

        private void pictureBox48_Click(object sender, EventArgs e)
        {
            ActionMenuItem(sender, e);
        }

        private void pictureBox14_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox16_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox17_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox49_Click(object sender, EventArgs e)
        {
        }

        private void pic_log_Click(object sender, EventArgs e)
        {
        }

        private void label116_Click(object sender, EventArgs e)
        {
        }

        private void pan_shouye_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pan_caiwuguanli_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pan_lianshudian_Paint(object sender, PaintEventArgs e)
        {
        }

        private void pan_yiwuguanli_Paint_1(object sender, PaintEventArgs e)
        {
        }
        #endregion
    }
}
