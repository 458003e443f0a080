/*
 * Runs the member-card forms end to end against the configured SQL Server database. Each test
 * fills a form's controls, raises its private handlers by name, then checks the rows written and
 * the texts in Ui.Messages. Card hardware is a file named by LAUNDER_CARD: PutCard writes a
 * 256-byte memory image as hex and OnCard reads ranges of it back. Receipts and sent messages are
 * checked by searching the files of the folder named by LAUNDER_SPOOL. Timers act for a user at
 * modal dialogs, answering or closing them while a handler waits. Tests share the database and the
 * forms' static fields, so most use card numbers of their own.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using launder.launder_class;
using launder.会员卡管理;
using Xunit;

namespace launder.Tests
{
    /// <summary>Member cards: issue, recharge, loss and un-loss, replacement, the IC card path.</summary>
    public class MemberTests
    {
        /// <summary>
        /// Read from the ConnectionString app setting on every access.
        /// </summary>
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Joins the text of every spool file, sorted by path, with newlines. When the variable is
        /// unset or names no folder the result is an empty string, so a Contains check then fails
        /// rather than throws.
        /// </summary>
        static string Spool()
        {
            string dir = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
            if (dir == null || !Directory.Exists(dir)) return "";
            return string.Join("\n", Directory.GetFiles(dir).OrderBy(f => f).Select(File.ReadAllText));
        }

        /// <summary>
        /// Issues a card as a clerk would on F_member_add: card name 普通储值卡, kind 磁条卡, the given
        /// number, name and amount, and a fixed phone. The amount's Leave handler is raised before
        /// the issue button, in the order a focus change and a click would raise them, and then the
        /// form closes.
        /// </summary>
        static void Issue(string kahao, string name, string cash)
        {
            var form = new F_member_add();
            form.Show();
            Ui.Pump();
            Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
            Ui.Get<ComboBox>(form, "chufakalei").SelectedItem = "磁条卡";
            Ui.Get<TextBox>(form, "chukahao").Text = kahao;
            Ui.Get<TextBox>(form, "chuname").Text = name;
            Ui.Get<TextBox>(form, "chutel").Text = "13900000000";
            Ui.Get<TextBox>(form, "chuchongzhijine").Text = cash;
            Ui.Raise(form, "chuchongzhijine_Leave");
            Ui.Raise(form, "bt_chuzhika_Click");
            Ui.Pump();
            form.Close();
        }

        [Fact]
        public void Issuing_a_stored_value_card_writes_the_card_the_sale_and_the_receipt()
        {
            // Sets the print mode row to 无驱动打印 only for this test and puts null back in finally,
            // so other tests never see the changed mode. The issue receipt is then expected in the
            // spool.
            Scalar("update chuansongdai set dayin_mode='无驱动打印'");
            try
            {
                Ui.Run(() =>
                {
                    Issue("M1001", "会员甲", "100");
                    Assert.Contains("发卡成功！", Ui.Messages);
                });
            }
            finally { Scalar("update chuansongdai set dayin_mode=null"); }
            // Issued with 100, the card row must hold a balance of 100, t_banka must name the card
            // type, and the spool must mention the number.
            Assert.Equal(100m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao=@p0", "M1001")));
            Assert.Equal("普通储值卡", Scalar("select ka_name from t_banka where kahao=@p0", "M1001"));
            Assert.Contains("M1001", Spool());
        }

        [Fact]
        public void A_top_up_that_is_not_a_number_is_refused_with_a_message()
        {
            Ui.Run(() =>
            {
                var form = new F_member_add();
                form.Show();
                Ui.Pump();
                Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
                // "100元" has a unit after the digits, so it is not a number. Both Leave handlers
                // are raised and the refusal text is expected.
                Ui.Get<TextBox>(form, "chuchongzhijine").Text = "100元";
                Ui.Raise(form, "chuchongzhijine_Leave");
                Ui.Raise(form, "txtAddMoney_Leave");
                Assert.Contains("请输入正确的金额！", Ui.Messages);
                form.Close();
            });
        }

        [Fact]
        public void Recharging_a_card_raises_its_balance_and_records_the_top_up()
        {
            Ui.Run(() =>
            {
                // Issued at 100 and recharged by 50, so the balance must become 150 and t_xuka
                // must record the top-up of 50.
                Issue("M2001", "会员乙", "100");
                var form = new F_member_xuka();
                form.Show();
                Ui.Pump();
                Ui.Get<TextBox>(form, "chukahao").Text = "M2001";
                // button1_Click loads the card by its number before the recharge fields are filled
                // in.
                Ui.Raise(form, "button1_Click");
                Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
                Ui.Get<TextBox>(form, "chuchongzhijine").Text = "50";
                Ui.Raise(form, "chuchongzhijine_Leave");
                Ui.Raise(form, "button3_Click");
                Ui.Pump();
                Assert.Contains("充值成功！", Ui.Messages);
            });
            Assert.Equal(150m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao=@p0", "M2001")));
            Assert.Equal(50m, Convert.ToDecimal(Scalar("select chongzhi from t_xuka where kahao=@p0", "M2001")));
        }

        /// <summary>Answers the replacement dialog that follows a loss: with a new number, or closes it.</summary>
        static Timer AnswerReplacement(string newKahao)
        {
            // Polls every 150 ms for a visible F_huiyuanbuka. Callers wrap the timer in using, so
            // it is disposed even if no dialog ever comes.
            var t = new Timer { Interval = 150 };
            t.Tick += (s, e) =>
            {
                // ToList copies the forms, since closing one changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!(f is F_huiyuanbuka) || !f.Visible) continue;
                    // Stops at the first match so the dialog is answered only once. A null number
                    // closes it, which declines the replacement; otherwise the number is entered
                    // and confirmed.
                    t.Stop();
                    if (newKahao == null) { f.Close(); return; }
                    Ui.Get<TextBox>(f, "txt_newkahao").Text = newKahao;
                    Ui.Raise(f, "btnok_Click");
                }
            };
            t.Start();
            return t;
        }

        static F_guashi_jiegua LossForm(string kahao)
        {
            // Opens the loss form and raises button3_Click with the card number in txtcard. As the
            // phone-search test shows, that handler loads the card, so the form is ready for the
            // loss and un-loss buttons.
            var form = new F_guashi_jiegua();
            form.Show();
            Ui.Pump();
            Ui.Get<TextBox>(form, "txtcard").Text = kahao;
            Ui.Raise(form, "button3_Click");
            return form;
        }

        [Fact]
        public void A_lost_card_is_blocked_and_can_be_unblocked()
        {
            Ui.Run(() =>
            {
                Issue("M3001", "会员丙", "100");
                var form = LossForm("M3001");
                // button4_Click marks the loss and its confirmation is expected. The timer closes
                // the replacement dialog that follows, so the card stays lost without a
                // replacement.
                using (AnswerReplacement(null)) Ui.Raise(form, "button4_Click");
                Assert.Contains("确定要挂失吗？", Ui.Messages);
                // A loss sets guashi to 1 and leaves one history row with a loss date.
                Assert.Equal(1, Convert.ToInt32(Scalar("select guashi from t_huiyuan_faka where kahao=@p0", "M3001")));
                Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_huiyuan_guashijiegua where kahao=@p0 and guashi_date is not null", "M3001")));

                var recharge = new F_member_xuka();
                recharge.Show();
                Ui.Pump();
                Ui.Get<TextBox>(recharge, "chukahao").Text = "M3001";
                Ui.Raise(recharge, "button1_Click");
                // The recharge form's lookup must refuse a lost card with the recovery text.
                Assert.Contains("此卡为挂失状态应当回收！", Ui.Messages);
                recharge.Close();

                // The card is looked up again before button5_Click, the un-loss, which must set
                // guashi back to 0.
                Ui.Get<TextBox>(form, "txtcard").Text = "M3001";
                Ui.Raise(form, "button3_Click");
                Ui.Raise(form, "button5_Click");
                form.Close();
            });
            Assert.Equal(0, Convert.ToInt32(Scalar("select guashi from t_huiyuan_faka where kahao=@p0", "M3001")));
        }

        [Fact]
        public void A_lost_card_is_replaced_under_a_new_number()
        {
            Ui.Run(() =>
            {
                Issue("M4001", "会员丁", "80");
                var form = LossForm("M4001");
                // Answered with M4002: the old card stays lost (guashi 1), t_huiyuan_yibuka links
                // M4001 to M4002, and M4002 carries the balance of 80 with guashi 0.
                using (AnswerReplacement("M4002")) Ui.Raise(form, "button4_Click");
                Assert.Contains("补卡成功！", Ui.Messages);
                Ui.Get<TextBox>(form, "txtcard").Text = "M4001";
                Ui.Raise(form, "button3_Click");
                Ui.Raise(form, "button5_Click");
                // Un-loss of a card that has already been replaced is expected to be refused.
                Assert.Contains("该卡已经补过卡了不能进行解挂！", Ui.Messages);
                form.Close();
            });
            Assert.Equal("M4002", Scalar("select xian_kahao from t_huiyuan_yibuka where kahao=@p0", "M4001"));
            Assert.Equal(1, Convert.ToInt32(Scalar("select guashi from t_huiyuan_faka where kahao=@p0", "M4001")));
            Assert.Equal(80m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao=@p0 and guashi=0", "M4002")));
        }

        [Fact]
        public void A_phone_search_loads_the_member_with_that_exact_number()
        {
            // The number 1391111222 is the first ten digits of 13911112222, so a prefix match
            // would hit both rows. M9202 is inserted first, so a search that takes the first of
            // several matches would load the wrong card; only M9201 is expected.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,huiyuan_shouji) values(@p0,'会员卯','储值卡','普通储值卡','13911112222')", "M9202");
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,huiyuan_shouji) values(@p0,'会员辰','储值卡','普通储值卡','1391111222')", "M9201");
            Ui.Run(() =>
            {
                var form = new F_guashi_jiegua();
                form.Show();
                Ui.Pump();
                Ui.Get<RadioButton>(form, "rdbphone").Checked = true;
                Ui.Get<TextBox>(form, "txtphone").Text = "1391111222";
                Ui.Raise(form, "button3_Click");
                Assert.Equal("M9201", Ui.Get<TextBox>(form, "txtcard").Text);
                form.Close();
            });
        }

        [Fact]
        public void A_row_picked_in_the_sorted_lost_card_list_selects_that_card()
        {
            // Two lost cards. Once the view is sorted descending, row 0 is M9902 although M9901
            // was inserted first, so the handler must take the picked row as the view shows it.
            foreach (string kahao in new[] { "M9901", "M9902" })
                Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,guashi) values(@p0,'会员巳','储值卡','普通储值卡',1)", kahao);
            Ui.Run(() =>
            {
                var form = LossForm("M9901");
                var grid = Ui.Get<DataGrid>(form, "dataGrid1");
                ((System.Data.DataView)grid.DataSource).Sort = "kahao DESC";
                grid.CurrentRowIndex = 0;
                Ui.Raise(form, "dataGrid1_CurrentCellChanged");
                Assert.Equal("M9902", Ui.Get<TextBox>(form, "txtcard").Text);
                form.Close();
            });
        }

        /// <summary>Puts an SLE4442 card with the program's security code on the virtual reader.</summary>
        internal static void PutCard(params object[] offsetsAndTexts)
        {
            // The image is 256 bytes, zero except for the texts. The arguments come in pairs of
            // offset and string, each encoded with Encoding.Default and copied to its offset; e.g.
            // (200, "IC5001") fills bytes 200–205. A text that runs past byte 255 makes Array.Copy
            // throw.
            var mem = new byte[256];
            for (int k = 0; k < offsetsAndTexts.Length; k += 2)
            {
                byte[] b = System.Text.Encoding.Default.GetBytes((string)offsetsAndTexts[k + 1]);
                Array.Copy(b, 0, mem, (int)offsetsAndTexts[k], b.Length);
            }
            // Writes the security code line and the memory as hex without dashes, two characters
            // per byte and 512 in all, which OnCard parses back.
            File.WriteAllText(Environment.GetEnvironmentVariable("LAUNDER_CARD"),
                "psc=66BBEE\nsle4442=" + BitConverter.ToString(mem).Replace("-", "") + "\n");
        }

        [Fact]
        public void Reading_an_IC_card_refuses_a_wrong_code_and_moves_an_old_layout_card_of_this_shop()
        {
            // A card file whose code line differs from the one PutCard writes; readCard is
            // expected to refuse it with the code message.
            File.WriteAllText(Environment.GetEnvironmentVariable("LAUNDER_CARD"), "psc=123456\n");
            Ui.Run(() => new Card().readCard());
            Assert.Contains("IC卡校验密码不正确！", Ui.Messages);

            // Shop name at 41 and number at 200, the older layout per the test name. After
            // reading, Card's static fields must hold that number, the shop and the kind IC卡, and
            // no read-error text may appear.
            PutCard(41, F_main.fendian_name, 200, "IC5001", 80, "会员戊", 145, "66.5");
            Ui.Run(() => new Card().readCard());
            Assert.DoesNotContain("读卡出错！", Ui.Messages);
            Assert.Equal("IC5001", Card.vipCard);
            Assert.Equal(F_main.fendian_name, Card.vipShop);
            Assert.Equal("IC卡", Card.chuzhi_kalei);
        }

        [Fact]
        public void Reading_a_card_on_the_member_form_takes_each_field_from_its_own_bytes()
        {
            // a shop name past 20 bytes, then the phone, the member number and the card type read after it
            PutCard(8, "IC5101", 30, "洗衣连锁第一百零八号门店", 105, "13900000000", 130, "V001", 195, "普通储值卡");
            Ui.Run(() =>
            {
                using (var form = new F_member_xinxi())
                {
                    form.readCard();
                    // TrimEnd('\0') strips the zero padding that a field read from a fixed byte
                    // range can keep.
                    Assert.Equal("13900000000", Ui.Get<string>(form, "phone").TrimEnd('\0'));
                    Assert.Equal("V001", Ui.Get<string>(form, "nummber").TrimEnd('\0'));
                    Assert.Equal("普通储值卡", Ui.Get<string>(form, "cardname").TrimEnd('\0'));
                }
            });
        }

        [Fact]
        public void A_card_receipt_prints_for_a_card_with_no_balance_or_gift_recorded()
        {
            // Balance and gift are null. The receipt must still print, and it is found in the
            // spool by its card number.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,kaneiyue,f_zengkuan) values(@p0,'会员申','优惠卡','普通优惠卡',null,null)", "M9501");
            // The card reaches F_print through this static field, which is set before the form
            // opens.
            F_member_add.huiyuan_kahao = "M9501";
            Ui.Run(() => { using (var form = new F_print()) form.ShowDialog(); });
            Assert.Contains("M9501", Spool());
        }

        [Fact]
        public void The_member_statement_sums_the_card_top_ups()
        {
            // The balance is 70 and the top-ups are 30 and 40. The statement tab must then show a
            // count of 2 in label2 and a sum of 30+40 = 70 in label5, while lkaneiyue shows the
            // balance with two decimals as 70.00.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,kaneiyue) values(@p0,'会员己','储值卡','普通储值卡',70)", "M6001");
            object id = Scalar("select id from t_huiyuan_faka where kahao=@p0", "M6001");
            foreach (int money in new[] { 30, 40 })
                Scalar("insert into t_xuka(kahao,huiyuan_id,chongzhi,chongzhi_date) values(@p0,@p1,@p2,getdate())", "M6001", id, money);
            Ui.Run(() =>
            {
                var form = new F_member_xinxi();
                form.Show();
                Ui.Pump();
                Ui.Get<TextBox>(form, "txtcard").Text = "M6001";
                Ui.Raise(form, "button3_Click");
                Assert.Equal("70.00", Ui.Get<Label>(form, "lkaneiyue").Text);
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "蓄卡记录");
                Assert.Equal("2", Ui.Get<Label>(form, "label2").Text);
                Assert.Equal("70", Ui.Get<Label>(form, "label5").Text);
                form.Close();
            });
        }

        [Fact]
        public void The_member_form_lists_the_members_consumption_and_refunds_and_exports_the_consumption()
        {
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,kaneiyue) values(@p0,'会员子','储值卡','普通储值卡',10)", "M6101");
            object id = Scalar("select id from t_huiyuan_faka where kahao=@p0", "M6101");
            foreach (string t in new[] { "M61T1", "M61T2" })
            {
                // Each of the two tickets gets one card payment of 20 and one refund of 5, so the
                // consumption grid and the refund grid must each count 2.
                Scalar("insert into t_xiaofei_jilu(piaodanhao,huiyuan_id,xiaofei_jine,fukuan_type,xiaofeidate) values(@p0,@p1,20,'储值卡付款',getdate())", t, id);
                Scalar("insert into t_quzou_yiwu(piaodanhao,huiyuan_id,tuikuan,tuikuan_jine,tuikuan_date) values(@p0,@p1,1,5,getdate())", t, id);
            }
            Ui.Run(() =>
            {
                var form = new F_member_xinxi();
                form.Show();
                Ui.Pump();
                Ui.Get<TextBox>(form, "txtcard").Text = "M6101";
                Ui.Raise(form, "button3_Click");
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "消费详单");
                var grid = Ui.Get<DataGrid>(form, "dataGrid2");
                // Rows are counted through the form's binding manager for the grid's DataSource
                // and DataMember, which also works when the source is a set bound by table name.
                Assert.Equal(2, form.BindingContext[grid.DataSource, grid.DataMember].Count);
                Assert.Equal("票单号", grid.TableStyles[0].GridColumnStyles[0].HeaderText);
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "退款记录");
                Assert.Equal(2, ((System.Data.DataView)Ui.Get<DataGridView>(form, "dg_tuikuanjilu").DataSource).Count);

                // export (button10): the save dialog is answered with a name in a folder of its own,
                // again on each tick while it stays open (a click before it is ready is lost)
                string dir = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                // While a visible modal Save As form is open, each tick puts the target path into
                // the editable combo box and clicks Save.
                var answer = new Timer { Interval = 150 };
                answer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Text == "Save As");
                    if (dialog == null) return;
                    Find(dialog, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, "xiaofei");
                    ((Button)Find(dialog, c => c is Button && c.Text.Contains("Save"))).PerformClick();
                };
                answer.Start();
                // the dialog opens in the current folder; an empty one gives Mono's file view no
                // thumbnails to make, whose thread deadlocks a Save clicked while it runs
                string cwd = Environment.CurrentDirectory;
                Environment.CurrentDirectory = dir;
                Ui.Raise(form, "button10_Click");
                Environment.CurrentDirectory = cwd;
                answer.Stop();
                Assert.Contains("导出成功！", Ui.Messages);
                // Exactly one file ending in xiaofei.xls must exist in the fresh folder. It is
                // read as ASCII because only the ASCII ticket numbers are checked.
                string text = File.ReadAllText(Directory.GetFiles(dir, "*xiaofei.xls").Single(), System.Text.Encoding.ASCII);
                Assert.Contains("M61T1", text);
                Assert.Contains("M61T2", text);
                form.Close();
            });
        }

        /// <summary>
        /// Searches the control tree depth first, checking each child and then its own children
        /// before the next sibling. Returns the first match, or null when nothing matches.
        /// </summary>
        static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void A_card_issued_with_its_sms_box_ticked_sends_the_message_and_records_it()
        {
            // connectLinked is expected to set the link mode to the modem text. isfakafs is a
            // static flag set only for this one issue and cleared in finally so later issues do
            // not see it.
            launder.短信发送模块.SendInfo.connectLinked();
            Assert.Equal("短信猫连接", GsmSend.GetLinkWays);
            GsmSend.isfakafs = true;
            try { Ui.Run(() => Issue("M6201", "会员丑", "40")); }
            finally { GsmSend.isfakafs = false; }
            Assert.Contains("M6201", Spool());
            // Besides the spool text, the sent message must be logged in SendInfojilu with the
            // type 发卡.
            Assert.Equal("发卡", Scalar("select InfoType from SendInfojilu where NoteContent like @p0", "%M6201%"));
        }

        [Fact]
        public void An_expired_discount_card_is_renewed_from_its_payment_whatever_card_intake_looked_up()
        {
            // The card expired yesterday. Member.kahao is pointed at a different card, M8102, so
            // the renewal has to take M8101 from the payment form rather than from that static
            // field.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,kazhong,ka_name,jiezhiriqi) values(@p0,'会员寅','优惠卡','普通优惠卡',@p1)", "M8101", DateTime.Today.AddDays(-1));
            Member.kahao = "M8102";
            string shown = null;
            var t = new Timer { Interval = 150 };
            // Each tick closes any F_youhuika_fukuan. On the first visible F_youhuika_xuka it
            // records the card box, sets the expiry one year ahead and the amount to 30, confirms
            // and closes. Because shown is no longer null, it acts only once.
            t.Tick += (s, e) =>
            {
                foreach (var fukuan in Application.OpenForms.OfType<launder.取衣管理.F_youhuika_fukuan>().ToList()) fukuan.Close();
                var renew = Application.OpenForms.OfType<F_youhuika_xuka>().FirstOrDefault(f => f.Visible);
                if (renew == null || shown != null) return;
                shown = Ui.Get<TextBox>(renew, "txtCard").Text;
                Ui.Get<DateTimePicker>(renew, "dtpdate").Value = DateTime.Today.AddYears(1);
                Ui.Get<TextBox>(renew, "ttMoney").Text = "30";
                Ui.Raise(renew, "button1_Click");
                renew.Close();
            };
            Ui.Run(() =>
            {
                var pickup = new launder.取衣管理.F_quyi_chaxun();
                pickup.txtcard.Text = "M8101";
                var pay = new launder.取衣管理.F_youhuika_xiaofei(pickup);
                pay.Show();
                Ui.Pump();
                pay.textBox1.Text = "M8101";
                t.Start();
                Ui.Raise(pay, "button1_Click");
                // Disposed as soon as the handler returns, so the timer stops ticking before the
                // forms are disposed.
                t.Dispose();
                pay.Dispose();
                pickup.Dispose();
                Assert.Contains("蓄卡成功！", Ui.Messages);
            });
            Assert.Equal("M8101", shown);
            Assert.Equal(DateTime.Today.AddYears(1), Convert.ToDateTime(Scalar("select jiezhiriqi from t_huiyuan_faka where kahao=@p0", "M8101")));
        }

        [Fact]
        public void A_card_number_already_issued_is_refused()
        {
            Ui.Run(() =>
            {
                Issue("M7001", "会员庚", "20");
                // The second issue reuses M7001 and must be refused, which leaves exactly one row
                // in both t_huiyuan_faka and t_banka.
                Issue("M7001", "会员辛", "30");
                Assert.Contains("会员卡号重复，请仔细查看!", Ui.Messages);
            });
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_huiyuan_faka where kahao=@p0", "M7001")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_banka where kahao=@p0", "M7001")));
        }

        [Fact]
        public void A_magnetic_card_still_needs_a_number_after_a_sale_without_a_card_type_was_refused()
        {
            Ui.Run(() =>
            {
                var form = new F_member_add();
                form.Show();
                Ui.Pump();
                var kalei = Ui.Get<ComboBox>(form, "chufakalei");
                Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
                // no card type chosen; Mono's list still shows the type the form chose before it
                // became a list, so its text is cleared as well
                kalei.SelectedIndex = -1;
                // Sets Control's private text field by reflection, which bypasses the Text
                // property.
                typeof(Control).GetField("text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(kalei, "");
                Ui.Get<TextBox>(form, "chukahao").Text = "M9301";
                Ui.Get<TextBox>(form, "chuname").Text = "会员亥";
                Ui.Get<TextBox>(form, "chuchongzhijine").Text = "20";
                Ui.Raise(form, "chuchongzhijine_Leave");
                Ui.Raise(form, "bt_chuzhika_Click");
                Assert.Contains("请选择发卡类型！", Ui.Messages);
                // Once a kind is chosen and the number is emptied, the issue must be refused for
                // the missing number. At the end no row named 会员亥 may exist.
                kalei.SelectedItem = "磁条卡";
                Ui.Get<TextBox>(form, "chukahao").Text = "";
                Ui.Raise(form, "bt_chuzhika_Click");
                Assert.Contains("请输入卡号！", Ui.Messages);
                form.Close();
            });
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from t_huiyuan_faka where huiyuan_name=@p0", "会员亥")));
        }

        [Fact]
        public void An_other_charge_receipt_that_is_not_found_shows_a_message_instead_of_failing_to_open()
        {
            // A receipt number with no record: opening the receipt form must yield exactly one
            // message and no exception.
            F_member_qtxf.biaohao = "QT9404";
            Ui.Run(() =>
            {
                using (var form = new F_print_qtxf()) form.ShowDialog();
                Assert.Single(Ui.Messages);
            });
        }

        [Fact]
        public void A_discount_card_is_issued_and_renewed_to_a_new_expiry()
        {
            DateTime expiry = DateTime.Today.AddYears(2);
            Ui.Run(() =>
            {
                var form = new F_member_add();
                form.Show();
                Ui.Pump();
                Ui.Get<ComboBox>(form, "youkaming").SelectedItem = "普通优惠卡";
                Ui.Get<TextBox>(form, "youkahao").Text = "M8001";
                Ui.Get<TextBox>(form, "youname").Text = "会员壬";
                Ui.Raise(form, "button1_Click");
                form.Close();
                Assert.Equal("优惠卡", Scalar("select kazhong from t_huiyuan_faka where kahao=@p0", "M8001"));

                // The renewal form opens after Member.kahao names the new card. It must set the
                // expiry to two years ahead and record the top-up in t_xuka with the type 优惠卡.
                Member.kahao = "M8001";
                var renew = new F_youhuika_xuka();
                renew.Show();
                Ui.Pump();
                Ui.Get<DateTimePicker>(renew, "dtpdate").Value = expiry;
                Ui.Get<TextBox>(renew, "ttMoney").Text = "30";
                Ui.Raise(renew, "button1_Click");
                Assert.Contains("蓄卡成功！", Ui.Messages);
            });
            Assert.Equal(expiry, Convert.ToDateTime(Scalar("select jiezhiriqi from t_huiyuan_faka where kahao=@p0", "M8001")));
            Assert.Equal("优惠卡", Scalar("select ka_type from t_xuka where kahao=@p0", "M8001"));
        }

        [Fact]
        public void Issuing_an_IC_card_writes_the_member_onto_the_card()
        {
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            // A 1024-byte image holds the shop name at 16 and one 16-byte block copied into blocks
            // 3, 7, …, 63. That is 16 copies at byte t*16, the last one ending at 1024.
            var mem = new byte[1024];
            byte[] shop = System.Text.Encoding.Default.GetBytes(F_main.fendian_name);
            Array.Copy(shop, 0, mem, 16, shop.Length);
            for (int t = 3; t < 64; t += 4)
                Array.Copy(new byte[] { 0, 0, 0, 0, 0, 0, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, 0, mem, t * 16, 16);
            // The serial line and the mifare image in hex make up the card that this issue path
            // writes to.
            File.WriteAllText(Environment.GetEnvironmentVariable("LAUNDER_CARD"),
                "serial=1A2B3C4D\nmifare=" + BitConverter.ToString(mem).Replace("-", "") + "\n");
            Ui.Run(() =>
            {
                var form = new F_member_add();
                form.Show();
                Ui.Pump();
                Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
                Ui.Get<ComboBox>(form, "chufakalei").SelectedItem = "IC卡";
                Ui.Get<TextBox>(form, "chukahao").Text = "IC9001";
                Ui.Get<TextBox>(form, "chuname").Text = "会员癸";
                Ui.Get<TextBox>(form, "chuchongzhijine").Text = "60";
                Ui.Raise(form, "chuchongzhijine_Leave");
                Ui.Raise(form, "bt_chuzhika_Click");
                Assert.Contains("发卡成功！", Ui.Messages);
                form.Close();
                // After the issue, a fresh DcCardfei reads the card back, and Card's static fields
                // must show IC9001 with 60.
                var reader = new DcCardfei();
                reader.InitIC();
                reader.readCard();
            });
            Assert.Equal("IC卡", Scalar("select chuzhika_type from t_huiyuan_faka where kahao=@p0", "IC9001"));
            Assert.Equal("IC9001", Card.vipCard);
            Assert.Equal("60", Card.vipLeaveMoney);
        }

        /// <summary>
        /// A logged-in main window of this class's own, created on first use by the chain-card
        /// test.
        /// </summary>
        static F_main main;

        /// <summary>
        /// Takes length bytes from offset out of the sle4442 hex line. Byte k is hex characters 2k
        /// and 2k+1, so offset 145 starts at character 290. The bytes are decoded with
        /// Encoding.Default and trailing zeros are trimmed, so a range of zeros gives "".
        /// </summary>
        static string OnCard(int offset, int length)
        {
            string hex = File.ReadAllLines(Environment.GetEnvironmentVariable("LAUNDER_CARD")).First(l => l.StartsWith("sle4442=")).Substring(8);
            var b = Enumerable.Range(offset, length).Select(k => Convert.ToByte(hex.Substring(2 * k, 2), 16)).ToArray();
            return System.Text.Encoding.Default.GetString(b).TrimEnd('\0');
        }

        [Fact]
        public void Two_chain_card_recharges_in_a_row_draw_on_the_recharge_card_and_write_each_IC_card()
        {
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            if (main == null) { main = new F_main(); Ui.Login(main, "001", "888"); }
            // Clears the table and inserts one recharge card holding 500, so the unfiltered select
            // in the loop reads exactly this row.
            Scalar("delete from t_chongzhika_info");
            Scalar("insert into t_chongzhika_info(CardID,CardEnterpriseName,CardEnterpriseCode,CardAmount) values(@p0,'总店','ZD01',500)", "CZK001");
            Ui.Run(() =>
            {
                Issue("IC7101", "连锁甲", "50");
                Issue("IC7102", "连锁乙", "30");
            });
            // Both cards are issued as magnetic cards by Issue and then marked as IC cards here.
            Scalar("update t_huiyuan_faka set chuzhika_type='IC卡' where kahao in (@p0,@p1)", "IC7101", "IC7102");
            // Worked values: the recharge card goes 500 − 100 = 400, then 400 − 60 = 340. The
            // balances 50 + 100 = 150 and 30 + 60 = 90 must appear both in the database and on the
            // card at 145.
            foreach (var member in new[] { new { kahao = "IC7101", name = "连锁甲", before = 50m, money = 100m, left = 400m },
                                           new { kahao = "IC7102", name = "连锁乙", before = 30m, money = 60m, left = 340m } })
            {
                // The card image is rewritten for each member, so the reader sees that member's
                // number, name and balance.
                PutCard(30, F_main.fendian_name, 8, member.kahao, 80, member.name, 105, "13900000000", 145, member.before.ToString(),
                    185, "100", 195, "普通储值卡", 243, "0");
                // Opens F_zongdian_xuka from the main window's pictureBox89 tile and raises
                // button8_Click with an empty number box. It then sets the card name and amount,
                // raises button5_Click and button3_Click, and answers the print dialog that
                // follows.
                Ui.Run(() => Assert.True(Ui.Dialog<launder.充值卡功能.F_zongdian_xuka>(() => Ui.Tile(main, "pictureBox89"), f =>
                {
                    Ui.Get<TextBox>(f, "chukahao").Text = "";
                    Ui.Raise(f, "button8_Click");
                    Ui.Get<ComboBox>(f, "chukaming").SelectedItem = "普通储值卡";
                    Ui.Get<TextBox>(f, "txtchongzhije").Text = member.money.ToString();
                    Ui.Raise(f, "button5_Click");
                    Ui.Dialog<F_chongzhi_print>(() => Ui.Raise(f, "button3_Click"), p => { });
                    Assert.Contains("充值成功！", Ui.Messages);
                })));
                // a collection walks the heap: a card read past the end of its buffer ends the run here
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Assert.Equal(member.before + member.money, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao=@p0", member.kahao)));
                Assert.Equal(member.money, Convert.ToDecimal(Scalar("select chongzhi from t_xuka where kahao=@p0", member.kahao)));
                Assert.Equal(member.left, Convert.ToDecimal(Scalar("select CardAmount from t_chongzhika_info")));
                Assert.Equal(member.before + member.money, decimal.Parse(OnCard(145, 15), System.Globalization.CultureInfo.InvariantCulture));
            }
            // When the form is opened again it must show 340, the amount left on the recharge card
            // after both top-ups.
            Ui.Run(() => Assert.True(Ui.Dialog<launder.充值卡功能.F_zongdian_xuka>(() => Ui.Tile(main, "pictureBox89"),
                f => Assert.Equal(340m, decimal.Parse(Ui.Get<TextBox>(f, "txtAmount").Text)))));
        }

        [Fact]
        public void A_chain_card_recharge_the_database_refuses_leaves_the_forms_connection_closed()
        {
            Scalar("delete from t_chongzhika_info");
            Scalar("insert into t_chongzhika_info(CardID,CardEnterpriseName,CardEnterpriseCode,CardAmount) values(@p0,'总店','ZD01',5000)", "CZK002");
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            Ui.Run(() => Issue("IC9601", "连锁丙", "50"));
            Scalar("update t_huiyuan_faka set chuzhika_type='IC卡' where kahao=@p0", "IC9601");
            PutCard(30, F_main.fendian_name, 8, "IC9601", 80, "连锁丙", 145, "50", 185, "100", 195, "普通储值卡", 243, "0");
            Ui.Run(() =>
            {
                using (var f = new launder.充值卡功能.F_zongdian_xuka())
                {
                    f.Show();
                    Ui.Pump();
                    Ui.Get<TextBox>(f, "chukahao").Text = "";
                    Ui.Raise(f, "button8_Click");
                    Ui.Get<ComboBox>(f, "chukaming").SelectedItem = "普通储值卡";
                    // the program reads "1,000" as 1000; the database refuses it as a decimal
                    Ui.Get<TextBox>(f, "txtchongzhije").Text = "1,000";
                    Ui.Raise(f, "button5_Click");
                    Assert.ThrowsAny<Exception>(() => Ui.Raise(f, "button3_Click"));
                    // After the failed write, the connection in the form's local_class field is
                    // expected to be Closed.
                    Assert.Equal(System.Data.ConnectionState.Closed, Ui.Get<local_class>(f, "local_class").p_con.State);
                }
            });
        }

        [Fact]
        public void Clearing_a_card_on_the_member_form_blanks_the_whole_balance()
        {
            // Fifteen digits fill bytes 145–159. writeCard on the member form must blank that
            // whole range, so OnCard returns "".
            PutCard(145, "123456789012345");
            Ui.Run(() => { using (var form = new F_member_xinxi()) form.writeCard(); });
            Assert.Equal("", OnCard(145, 15));
        }

        [Fact]
        public void A_chain_card_read_on_the_first_reader_moves_an_old_layout_card_of_this_shop()
        {
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            Scalar("delete from t_chongzhika_info");
            Scalar("insert into t_chongzhika_info(CardID,CardEnterpriseName,CardEnterpriseCode,CardAmount) values(@p0,'总店','ZD01',500)", "CZK003");
            // Old layout with the shop name at 41. ic_read is set to 1 for this test only and
            // reset in finally.
            PutCard(41, F_main.fendian_name, 200, "IC9701");
            Scalar("update chuansongdai set ic_read=1");
            try
            {
                Ui.Run(() =>
                {
                    using (var f = new launder.充值卡功能.F_zongdian_xuka())
                    {
                        f.Show();
                        Ui.Pump();
                        Ui.Get<TextBox>(f, "chukahao").Text = "";
                        Ui.Raise(f, "button8_Click");
                        Assert.DoesNotContain("对不起,此卡不是本店卡或未进行初始化!", Ui.Messages);
                    }
                });
            }
            finally { Scalar("update chuansongdai set ic_read=0"); }
            // 45 bytes from 30 must equal the shop name once trailing zeros are trimmed, so the
            // old copy has to land at 30 with only zeros after it up to byte 74.
            Assert.Equal(F_main.fendian_name, OnCard(30, 45));
        }

        [Fact]
        public void An_IC_card_on_the_first_reader_is_not_issued_without_a_number()
        {
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            PutCard(30, F_main.fendian_name);
            Scalar("update chuansongdai set ic_read=1");
            try
            {
                Ui.Run(() =>
                {
                    var form = new F_member_add();
                    form.Show();
                    Ui.Pump();
                    // A credit card without a number must be refused first, and then a
                    // stored-value IC card without one. Neither member name may end up in
                    // t_huiyuan_faka.
                    Ui.Get<ComboBox>(form, "comxincardname").SelectedItem = "普通信用卡";
                    Ui.Get<ComboBox>(form, "comxincardtype").SelectedItem = "IC卡";
                    Ui.Get<TextBox>(form, "txtxinname").Text = "信用甲";
                    Ui.Raise(form, "bt_writecard_Click");
                    Assert.Contains("请输入卡号！", Ui.Messages);
                    Ui.Messages.Clear();
                    Ui.Get<ComboBox>(form, "chukaming").SelectedItem = "普通储值卡";
                    Ui.Get<ComboBox>(form, "chufakalei").SelectedItem = "IC卡";
                    Ui.Get<TextBox>(form, "chuname").Text = "储值甲";
                    Ui.Get<TextBox>(form, "chuchongzhijine").Text = "50";
                    Ui.Raise(form, "chuchongzhijine_Leave");
                    Ui.Raise(form, "bt_chuzhika_Click");
                    Assert.Contains("请输入卡号！", Ui.Messages);
                    form.Close();
                });
            }
            finally { Scalar("update chuansongdai set ic_read=0"); }
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from t_huiyuan_faka where huiyuan_name in (@p0,@p1)", "信用甲", "储值甲")));
        }
    }
}
