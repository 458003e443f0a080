/*
 * Drives the logged-in main window F_main through reflection. Each test invokes one of its
 * handlers with the sender and event arguments it would get, while a timer closes every visible
 * modal window the handler opens and records that window's type name. Main builds one shared
 * F_main lazily, so all tests in the class act on the same window and its state. Tile and Key wrap
 * AssertOpens, which requires the expected form among the opened ones and an empty Ui.Messages.
 * Collect runs many such checks inside Ui.Run and gathers their failure texts instead of stopping
 * at the first, and Scalar seeds rows through the configured connection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using launder.launder_class;
using Xunit;

namespace launder.Tests
{
    /// <summary>The main window: its tiles, hot keys and pages, the search box and closing.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Shared by every test in this class. Main sets it once and nothing here resets it, so
        /// whatever a handler leaves on the window carries over to later tests.
        /// </summary>
        static F_main main;

        /// <summary>The main window after the seeded operator's login.</summary>
        static F_main Main()
        {
            // Later calls reuse the window, so the login below runs only while the field is still
            // null.
            if (main != null) return main;
            main = new F_main();
            // Every handler in this class is then invoked on a window that has gone through
            // Ui.Login with these credentials.
            Ui.Login(main, "001", "888");
            return main;
        }

        /// <summary>Runs a handler of the main window and closes every window it opens; gives their types.</summary>
        static List<string> Opened(string handler, object sender, EventArgs e)
        {
            // Filled from the timer's Tick. A Windows Forms timer ticks through the message loop
            // that a modal ShowDialog keeps running, so windows are recorded while the handler is
            // still blocked in them. A handler that opens nothing leaves the list empty.
            var opened = new List<string>();
            var closer = new Timer { Interval = 150 };
            closer.Tick += (s, a) =>
            {
                // The open forms are copied into a list first, because closing a form removes it
                // from Application.OpenForms during the loop. Forms whose type name contains
                // MessageBox are skipped, so they are neither recorded nor closed here.
                foreach (Form f in new List<Form>(EnumerateForms()))
                    if (f.Modal && f.Visible && !f.GetType().FullName.Contains("MessageBox"))
                    {
                        // The full type name is recorded, which is the form the expected names in
                        // the tests are written in, e.g. launder.取衣管理.F_quyi_chaxun.
                        opened.Add(f.GetType().FullName);
                        // a closed window's own timers stop with it (the exit window's would end the message loop)
                        foreach (var field in f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
                            if (field.GetValue(f) is Timer) ((Timer)field.GetValue(f)).Stop();
                        // Closing ends that window's ShowDialog call, so the handler resumes and
                        // may open the next window, which a later tick closes in turn.
                        f.Close();
                    }
            };
            // The timer is started before the handler so that a window opened at once is already
            // watched. The finally block stops and disposes it, so a handler that throws leaves no
            // timer closing the windows of later tests.
            closer.Start();
            try
            {
                // The handler is looked up by name among public and non-public instance methods.
                // An exception thrown inside the handler arrives wrapped in a
                // TargetInvocationException.
                typeof(F_main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(Main(), new[] { sender, e });
            }
            finally { closer.Stop(); closer.Dispose(); }
            return opened;
        }

        /// <summary>
        /// Yields the open forms one at a time so that Opened can copy them into a list before it
        /// closes any.
        /// </summary>
        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static void AssertOpens(string expected, string handler, object sender, EventArgs e)
        {
            // Ui.Messages is cleared first, so the emptiness check at the end sees only what is
            // added during this call.
            Ui.Messages.Clear();
            List<string> opened;
            // The handler's own exception is unwrapped into a message that names the handler and
            // the expected form, so inside Collect a failure reads as one line.
            try { opened = Opened(handler, sender, e); }
            catch (TargetInvocationException ex) { throw new Exception(handler + " → " + expected + ": " + ex.InnerException, ex.InnerException); }
            // On failure the message lists what opened and the messages, e.g. "ActionMenuItem →
            // launder.会员卡管理.F_member_add opened [], messages [...]" when nothing opened.
            Assert.True(opened.Contains(expected), handler + " → " + expected + " opened [" + string.Join(", ", opened) + "], messages [" + string.Join(" | ", Ui.Messages) + "]");
            Assert.True(Ui.Messages.Count == 0, handler + " → " + expected + ": " + string.Join(" | ", Ui.Messages));
        }

        static void Tile(string control, string handler, string expected)
        {
            // The tile control itself is passed as sender. Many tiles share ActionMenuItem yet
            // expect different forms, so the sender is what tells that handler which form to open.
            AssertOpens(expected, handler, Ui.Get<object>(Main(), control), EventArgs.Empty);
        }

        static void Key(Keys key, string expected)
        {
            // Function keys are sent as a KeyUp with a null sender, because these hot keys go
            // through F_main_KeyUp.
            AssertOpens(expected, "F_main_KeyUp", null, new KeyEventArgs(key));
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs every check in order inside a single Ui.Run call and turns each exception into its
        /// message, so one failing check does not hide the others. An empty result means every
        /// check passed.
        /// </summary>
        static List<string> Collect(params Action[] checks)
        {
            var failures = new List<string>();
            Ui.Run(() =>
            {
                foreach (var check in checks)
                {
                    try { check(); }
                    catch (Exception ex) { failures.Add(ex.Message); }
                }
            });
            return failures;
        }

        /// <summary>Every tile whose form the program holds, page by page, by the main window's own handlers.</summary>
        [Fact]
        public void The_tiles_of_every_page_open_their_forms()
        {
            // Each row is the control name, the handler to invoke and the expected form type. The
            // comment above each group names its page and the Alt letter that the hot-key test
            // uses for it.
            var tiles = new[]
            {
                // 衣物管理 X
                new[] { "pictureBox28", "pic_shouyisz_Click", "launder.收衣管理.F_shouyi_yiwuxinxi" },
                new[] { "pic_gukequyi", "ActionMenuItem", "launder.取衣管理.F_quyi_chaxun" },
                new[] { "pictureBox24", "ActionMenuItem", "launder.业务管理.F_yiwufanxi" },
                // 会员管理 C
                new[] { "pictureBox41", "ActionMenuItem", "launder.会员卡管理.F_member_add" },
                new[] { "pic_chongzhixuka", "ActionMenuItem", "launder.会员卡管理.F_member_xuka" },
                new[] { "pictureBox35", "ActionMenuItem", "launder.会员卡管理.F_guashi_jiegua" },
                new[] { "pictureBox33", "ActionMenuItem", "launder.会员卡管理.F_member_qtxf" },
                new[] { "pictureBox31", "ActionMenuItem", "launder.会员卡管理.F_member_xinxi" },
                // 店内管理 V
                new[] { "pictureBox64", "ActionMenuItem", "launder.业务管理.Frm_zhiyuanjiezhang" },
                new[] { "pictureBox61", "ActionMenuItem", "launder.业务管理.F_DianneiZhangmu" },
                new[] { "pictureBox60", "ActionMenuItem", "launder.财务管理.F_qita_shouru" },
                new[] { "pictureBox37", "ActionMenuItem", "launder.财务管理.F_zhicu" },
                new[] { "pictureBox59", "ActionMenuItem", "launder.业务管理.F_yue_zhangdan" },
                new[] { "pictureBox62", "ActionMenuItem", "launder.财务管理.F_Touzi" },
                new[] { "pictureBox95", "ActionMenuItem", "launder.业务管理.F_gukexiaofei_chaxun" },
                new[] { "pictureBox12", "pictureBox12_Click", "launder.业务管理.F_liuyan" },
                new[] { "pictureBox80", "pic_dianyuanjiaoban_Click", "launder.登陆.F_login" },
                // 连锁管理 N
                new[] { "pictureBox98", "ActionMenuItem", "launder.充值卡功能.F_chongzhika_jilu_xuka" },
                // 基础设置 Z
                new[] { "pic_mingchengjiage", "pic_mingchengjiage_Click", "launder.衣物价格设置.F_ClothesPrice" },
                new[] { "pictureBox92", "pictureBox92_Click", "launder.字典数据.F_user_xiugai" },
                new[] { "pictureBox81", "ActionMenuItem", "launder.字典数据.Frm_PersonnelSet" },
                new[] { "pic_shouyiliucheng", "ActionMenuItem", "launder.衣物属性管理.F_server" },
                new[] { "pictureBox82", "ActionMenuItem", "launder.字典数据.F_beifen" },
                new[] { "pictureBox77", "pic_ruanjitixing_Click", "launder.F_ruanjian_tixing" },
                new[] { "pictureBox70", "pic_ruanjianbanben_Click", "launder.F_banben" },
            };
            var checks = new List<Action>();
            // Each lambda captures its own row through the local tile.
            foreach (var t in tiles) { var tile = t; checks.Add(() => Tile(tile[0], tile[1], tile[2])); }
            var failures = Collect(checks.ToArray());
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        /// <summary>The hot keys F1 F4 F5 F6 F9 F11 F12 open their forms; Alt+Z X C V N M mark their page's tab.</summary>
        [Fact]
        public void The_hot_keys_open_their_forms_and_pages()
        {
            // Every key's failure is collected before the assertion, so all broken keys show up at
            // once.
            var failures = Collect(
                () => Key(Keys.F1, "launder.收衣管理.F_shouyi_yiwuxinxi"),
                () => Key(Keys.F4, "launder.取衣管理.F_quyi_chaxun"),
                () => Key(Keys.F5, "launder.会员卡管理.F_member_add"),
                () => Key(Keys.F6, "launder.会员卡管理.F_member_xuka"),
                () => Key(Keys.F9, "launder.业务管理.Frm_zhiyuanjiezhang"),
                () => Key(Keys.F11, "launder.会员卡管理.F_member_xinxi"),
                () => Key(Keys.F12, "launder.业务管理.F_yiwu_search"));
            Assert.True(failures.Count == 0, string.Join("\n", failures));

            // Pairs read two at a time: index i holds a key and index i+1 the label that marks
            // that key's page.
            var pages = new object[] { Keys.Z, "lab_jichushezhi", Keys.X, "lab_yiwu", Keys.C, "lab_huiyuan",
                                Keys.V, "lab_caiwu", Keys.N, "lab_liansuodian", Keys.M, "lab_ruanjianshouye" };
            var method = typeof(F_main).GetMethod("F_main_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < pages.Length; i += 2)
            {
                // Alt is combined with the page letter and sent to F_main_KeyDown, unlike the
                // function keys, which go to F_main_KeyUp.
                method.Invoke(Main(), new object[] { null, new KeyEventArgs(Keys.Alt | (Keys)pages[i]) });
                // After each press exactly the paired label must carry an image. For example,
                // after Keys.Z (i=0) only lab_jichushezhi (j=1) may have one, and the other five
                // must have none.
                for (int j = 1; j < pages.Length; j += 2)
                    Assert.True((Ui.Get<Label>(Main(), (string)pages[j]).Image != null) == (i + 1 == j), pages[i] + ": " + pages[j]);
            }
        }

        /// <summary>The search box: a ticket number opens pickup with that ticket, a card number the member's form.</summary>
        [Fact]
        public void The_search_box_opens_pickup_for_a_ticket_and_the_member_forms_for_a_card()
        {
            // Seeds card MWS0001 with a balance of 5 for the search to find. MWS0002 is not
            // inserted here, so it serves as the unknown card.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kaneiyue) values(@p0,@p1,5)", "MWS0001", "搜索会员");
            var box = Ui.Get<TextBox>(Main(), "tb_sousuoyiwu");
            Ui.Run(() =>
            {
                // the pickup form looks the ticket up (none such here); a card at 5 yuan goes to recharge
                box.Text = "PH77770001";
                Assert.Contains("launder.取衣管理.F_quyi_chaxun", Opened("bt_seach_Click", null, EventArgs.Empty));
                Assert.Contains("票单号有误，请您重新核对！", Ui.Messages);
                // An issued card number is expected to open recharge (F_member_xuka), and one that
                // is not issued the issue form (F_member_add).
                box.Text = "MWS0001";
                Assert.Contains("launder.会员卡管理.F_member_xuka", Opened("bt_seach_Click", null, EventArgs.Empty));
                box.Text = "MWS0002";
                Assert.Contains("launder.会员卡管理.F_member_add", Opened("bt_seach_Click", null, EventArgs.Empty));
            });
            // Resets the static card-number fields of both forms, which outlive the form
            // instances, so later tests that open them start from an empty value.
            launder.会员卡管理.F_member_xuka.pub_huiyuan_kahao = "";
            launder.会员卡管理.F_member_add.pub_huiyuan_kahao = "";
        }

        /// <summary>Exit with ESC: after the confirmation the database is backed up (F_shuju_beifen, closing itself) and the exit window shows.</summary>
        [Fact]
        public void Closing_backs_up_the_database_and_shows_the_exit_window()
        {
            // Counts the files in the backup folder beside the program's assembly and treats a
            // missing folder as zero, so exactly one new file must appear.
            string dir = Path.Combine(Path.GetDirectoryName(typeof(F_main).Assembly.Location), "backup");
            int before = Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
            List<string> opened = null;
            // The exit tile pictureBox18 is the sender. F_tuichu must be the only recorded window,
            // so the backup form has to close itself before a tick finds it.
            Ui.Run(() => opened = Opened("button1_Click", Ui.Get<object>(Main(), "pictureBox18"), EventArgs.Empty));
            Assert.Equal(new[] { "确定要退出系统吗？" }, Ui.Messages);
            Assert.Equal(new[] { "launder.F_tuichu" }, opened);
            // GetFiles throws on a missing folder, so this line also requires the backup to have
            // created it.
            Assert.Equal(before + 1, Directory.GetFiles(dir).Length);
        }

        /// <summary>
        /// Closing the window asks, and No cancels the close; the close that the exit window's
        /// Application.Exit raises asks nothing more.
        /// </summary>
        [Fact]
        public void Closing_answered_No_keeps_the_main_window_open_and_the_program_ending_asks_no_more()
        {
            // Builds the event arguments with the given reason, invokes the private FormClosing
            // handler with them and returns them, so the test reads Cancel as the handler left it.
            Func<CloseReason, FormClosingEventArgs> close = reason =>
            {
                var closing = new FormClosingEventArgs(reason, false);
                Ui.Run(() =>
                {
                    Ui.Cancels = m => m.Contains("确定要退出系统吗？");
                    typeof(F_main).GetMethod("F_main_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main(), new object[] { Main(), closing });
                });
                return closing;
            };
            // For a user close the exit question is expected and Cancel must be set, because the
            // predicate above matches that question.
            Assert.True(close(CloseReason.UserClosing).Cancel);
            Assert.Equal(new[] { "确定要退出系统吗？" }, Ui.Messages);
            // For the close raised by Application.Exit, Cancel must stay false and no message is
            // expected.
            Assert.False(close(CloseReason.ApplicationExitCall).Cancel);
            Assert.Empty(Ui.Messages);
        }
    }
}
