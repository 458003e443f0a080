/*
 * Tests program start-up: login against the seeded operators, the trial limits on orders and
 * cards, the operator-switch tile and a second copy started while one runs. Like the settings
 * tests it keeps one F_main, made at the first login, and drives it through the Ui helpers. The
 * last two tests run real processes and watch the display with xwininfo.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using launder.launder_class;
using Xunit;

namespace launder.Tests
{
    /// <summary>The start: login against the database, the trial check, one copy at a time.</summary>
    public class StartTests
    {
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }

        static F_main main;

        static void Login(string code, string password)
        {
            if (main == null) main = new F_main();
            Ui.Login(main, code, password);
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_admits_the_seeded_operator()
        {
            Ui.Run(() =>
            {
                // Resetting the login flag first shows that only the login below sets it.
                local_class.zhuxiao = false;
                Login("001", "wrong");
                Assert.Contains("操作员登录失败，请重试！", Ui.Messages);
                Assert.False(local_class.zhuxiao);

                Login("001", "888");
                Assert.True(local_class.zhuxiao);
                Assert.Equal("001", local_class.login_code);
                // The status label shows the logged-in operator's name, and the rights string is
                // loaded.
                Assert.Equal("操作员姓名： 管理员", main.toolname.Text);
                Assert.False(string.IsNullOrEmpty(F_main.quanxian));
            });
        }

        /// <summary>The trial check: 500 orders, or 100 cards sold, and the login is refused.</summary>
        [Theory]
        [InlineData("t_shouyi_kaidan", "piaodanhao", 500)]
        [InlineData("t_banka", "kahao", 100)]
        public void Login_refuses_once_the_trial_holds_500_orders_or_100_cards(string table, string column, int rows)
        {
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                // One command is reused with a VarChar(50) parameter, giving values TRIAL0 up to
                // TRIAL499 or TRIAL99.
                var insert = new SqlCommand("insert into " + table + "(" + column + ") values(@p)", con);
                insert.Parameters.Add("@p", System.Data.SqlDbType.VarChar, 50);
                for (int i = 0; i < rows; i++)
                {
                    insert.Parameters["@p"].Value = "TRIAL" + i;
                    insert.ExecuteNonQuery();
                }
                try
                {
                    Ui.Run(() =>
                    {
                        local_class.zhuxiao = false;
                        Login("001", "888");
                        Assert.Contains("软件试用期已到，请购买正版软件 000-00000000", Ui.Messages);
                        Assert.False(local_class.zhuxiao);
                    });
                }
                finally
                {
                    // The finally block removes the TRIAL rows even when an assertion fails, so
                    // later logins are not refused.
                    new SqlCommand("delete from " + table + " where " + column + " like 'TRIAL%'", con).ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The operator-switch tile, a few times: an unknown operator is refused, 001 logs in again. The login
        /// dialogs are never disposed; their finalizers must not end the program.
        /// </summary>
        [Fact]
        public void Switching_operator_survives_the_collection_of_the_closed_login_dialogs()
        {
            Login("001", "888");
            // A WinForms timer ticks on the UI thread every 200 ms while the switch tile's login
            // dialog is shown.
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                // On the first visible login dialog it stops, tries the unknown code 999 to get
                // the refusal, then logs 001 back in with its password.
                foreach (Form f in Application.OpenForms)
                    if (f is launder.登陆.F_login && f.Visible)
                    {
                        answer.Stop();
                        Ui.Get<ComboBox>(f, "cb_code").Text = "999";
                        Ui.Raise(f, "cb_code_Leave");
                        Ui.Get<ComboBox>(f, "cb_code").Text = "001";
                        Ui.Raise(f, "cb_code_Leave");
                        Ui.Get<TextBox>(f, "txtPassword").Text = "888";
                        Ui.Raise(f, "button1_Click");
                        return;
                    }
            };
            // Five rounds, each leaving one closed login dialog that is never disposed.
            for (int i = 0; i < 5; i++)
            {
                Ui.Run(() => { answer.Start(); Ui.Raise(main, "pic_dianyuanjiaoban_Click"); });
                Assert.Contains("该操作员编号不存在！", Ui.Messages);
            }
            // Collect, run the finalizers and collect again so those dialogs really are finalized,
            // then pump whatever they posted.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Ui.Pump();
            Assert.Equal("001", local_class.login_code);
            Assert.False(main.IsDisposed);
        }

        /// <summary>Top-level windows on the display.</summary>
        static int Windows()
        {
            // Counts output lines of xwininfo for the root's children; only comparisons between
            // counts matter, so the header lines do no harm.
            var info = new ProcessStartInfo("xwininfo", "-root -children") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text.Split('\n').Length;
            }
        }

        [Fact]
        public void A_second_start_while_one_runs_ends_of_itself_without_an_error_and_opens_no_window()
        {
            string dir = Path.GetDirectoryName(typeof(F_main).Assembly.Location);
            var start = new ProcessStartInfo("mono", "launder.exe") { WorkingDirectory = dir, UseShellExecute = false };
            using (Process first = Process.Start(start))
            {
                // Six seconds give the first copy time to open its window before the baseline
                // count is taken.
                Thread.Sleep(6000);
                Assert.False(first.HasExited);
                int windows = Windows(), most = windows;
                start.RedirectStandardError = true;
                using (Process second = Process.Start(start))
                {
                    // stderr is read asynchronously so a full pipe cannot stall the second
                    // process.
                    var stderr = second.StandardError.ReadToEndAsync();
                    // Polls up to 150 times at 100 ms while keeping the highest window count seen.
                    for (int i = 0; i < 150 && !second.WaitForExit(100); i++) most = Math.Max(most, Windows());
                    Assert.True(second.HasExited);
                    Assert.Equal(0, second.ExitCode);
                    Assert.Equal("", stderr.Result.Trim());
                }
                // The count never rose above the baseline, so the second copy opened no window,
                // and the first one still runs.
                Assert.Equal(windows, most);
                Assert.False(first.HasExited);
                first.Kill();
            }
        }
    }
}
