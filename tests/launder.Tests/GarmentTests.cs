/*
 * Drives the laundry program's intake, checkout, pickup, rewash, send-to-wash and picker screens
 * through the Ui helper, and seeds and checks the SQL Server tables directly with Scalar. Most
 * tests follow one path. NewOrder seeds a member and a price row and adds one garment on the entry
 * screen. Intake, or a checkout form opened by hand, pays the bill. Find opens the pickup search
 * for the ticket. Raise on a button that opens a modal dialog does not return until that dialog
 * closes, so When and PayByCardAtPickup answer such dialogs from timer ticks inside the modal
 * loop. Shared static state includes the logged-in main form, the failed exception, and static
 * fields of F_shouyi_yiwuxinxi, XmlClass and local_class.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using launder.launder_class;
using launder.收衣管理;
using Xunit;

namespace launder.Tests
{
    /// <summary>Garments: intake checkout (cash, discount card, stored-value card), send-to-wash, pickup, rewash and search of a ticket.</summary>
    public class GarmentTests
    {
        /// <summary>
        /// Read from the application config on each use; every Scalar call opens its own connection
        /// with it.
        /// </summary>
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }
        /// <summary>
        /// The logged-in main form, created by the first LoginOnce and reused by every later test
        /// in the process; Searched and the send-to-wash test click its tiles, so a login must have
        /// happened before them.
        /// </summary>
        static F_main main;

        /// <summary>
        /// Runs one statement on a fresh connection that closes when the using block ends, and
        /// returns the first column of the first row. Inserts, updates and deletes go through it
        /// too, and their result is ignored.
        /// </summary>
        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                // Arguments bind by position, so Scalar("... where kahao=@p0", "GT1001") binds @p0
                // to "GT1001"; the SQL must name them @p0, @p1 and so on in argument order.
                // AddWithValue takes the SQL type from the .NET value, so a double price is sent
                // as a float and a DateTime as a datetime.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                // Returns null when no row matches and DBNull for a null column; Convert.ToInt64
                // and Convert.ToDecimal turn null into 0 but throw on DBNull.
                return cmd.ExecuteScalar();
            }
        }

        static void LoginOnce()
        {
            // Login runs once per process; later calls reuse the same main form.
            if (main != null) return;
            main = new F_main();
            Ui.Login(main, "001", "888");
        }

        /// <summary>A member's card given to the intake screen, which adds one suit for this service (dry cleaning unless named) at this price from the price list.</summary>
        static long NewOrder(string kahao, string ticket, double price, string fuwu = "干洗")
        {
            LoginOnce();
            // The member starts with zero balance, zero spending and an empty card kind and name,
            // so until CardOfKind runs it pays as a customer without a card; its name is the card
            // number prefixed with 客.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji,kazhong,ka_name,kaneiyue,f_zengkuan,xiaofeijine,kaneixiaofei,zengkuanxiaofei,xianjinxiaofei,xiaofeicishu) values(@p0,@p1,'13900000000','','',0,0,0,0,0,0,0)", kahao, "客" + kahao);
            // The id is read back by card number; it is later compared with Member.huiyuan_id and
            // used to look up the member's records.
            long id = Convert.ToInt64(Scalar("select huiyuan_id from t_huiyuan_faka where kahao=@p0", kahao));
            // Only one 西服 price row should exist; its dry-cleaning (puxi) and puran prices both
            // become the given price, and the other prices are zero.
            Scalar("delete from t_xiyi where yw_name='西服'");
            Scalar("insert into t_xiyi(dalei,yw_name,puxi,changguixi,jingxi,dantang,puran,dazhe,order_id) values('普通衣物','西服',@p0,0,0,0,@p0,1,1)", price);
            // Each of the six XML files beside the program is reset to an empty piaodan root
            // before the entry form opens, so the new bill starts empty and the count of one
            // garment below holds.
            foreach (var f in new[] { "shouyi_kaidan.xml", "putong_yiwu.xml", "pizhi_yiwu.xml", "qita_yiwu.xml", "xie_yiwu.xml", "xiugai_yiwu.xml" })
                File.WriteAllText(Path.Combine(Application.StartupPath, f), "<?xml version=\"1.0\" encoding=\"utf-8\"?><piaodan></piaodan>");
            // The entry form reads this static card number while it loads. It is cleared right
            // after the pump so that forms opened later start without a member.
            F_shouyi_yiwuxinxi.pub_huiyuan_kahao = kahao;
            var form = new F_shouyi_yiwuxinxi();
            form.Show();
            Ui.Pump();
            F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "";
            // The ticket number the screen drew from t_liushuihao is replaced by a known one.
            F_shouyi_yiwuxinxi.p_piaodanhao = ticket;
            // The short ticket number is the last six characters: "GT0000100001" gives "100001".
            F_shouyi_yiwuxinxi.piaohao = ticket.Substring(ticket.Length - 6);
            Ui.Get<ComboBox>(form, "cb_yiwu").SelectedItem = "西服";
            // A service item reads as the service name, a space and the price; a double of 30
            // formats as "30", so the item is "干洗 30".
            Ui.Get<ComboBox>(form, "cb_fuwu").SelectedItem = fuwu + " " + price;
            // Adding the garment must list exactly one row and load the seeded member into
            // Member.huiyuan_id.
            Ui.Raise(form, "bt_tianjia_Click");
            Assert.Equal(1, Ui.Get<ListView>(form, "listView1").Items.Count);
            Assert.Equal(id, Member.huiyuan_id);
            // The entry form is disposed, yet the garment remains on the bill, because the
            // checkout opened afterwards finds it.
            form.Dispose();
            return id;
        }

        /// <summary>Checks out the order at the intake desk with this much paid.</summary>
        static void Intake(string paid)
        {
            // The checkout form is opened without a modal loop. txtfukuan holds the amount paid
            // and btnMoney pays in cash. A paid amount of "0" leaves the ticket unpaid, which the
            // pickup tests rely on. The form can close itself after paying, hence the IsDisposed
            // check.
            var f = new F_ShowClother();
            f.Show();
            Ui.Pump();
            Ui.Get<TextBox>(f, "txtfukuan").Text = paid;
            Ui.Raise(f, "btnMoney_Click");
            Ui.Pump();
            if (!f.IsDisposed) f.Dispose();
        }

        static string[] Spool()
        {
            // Printed tickets and the customer display are written as files into the folder named
            // by LAUNDER_SPOOL. An unset variable gives null, Directory.Exists(null) is false, and
            // the result is then an empty array. Tests take a listing before an action and compare
            // it with one taken after, to find the new file.
            string dir = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
            return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        }

        [Fact]
        public void Intake_writes_the_ticket_its_garment_and_payment_and_prints()
        {
            Ui.Run(() =>
            {
                // A suit priced at 30 is paid with 50 in cash.
                long id = NewOrder("GT1001", "GT0000100001", 30);
                var before = Spool();
                Intake("50");
                Assert.Contains("现金付款结帐成功！", Ui.Messages);
                // The amount received is stored as the bill's 30, not the 50 handed over.
                Assert.Equal(30m, Convert.ToDecimal(Scalar("select shishou_jine from t_shouyi_kaidan where piaodanhao='GT0000100001' and huiyuan_id=@p0", id)));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_quzou_yiwu where piaodanhao='GT0000100001'")));
                // The garment number is the ticket number followed by "-1" for its first garment,
                // then the garment name and the service.
                Assert.Equal("GT0000100001-1 西服 干洗", Scalar("select yiwuhao+' '+yiwu_name+' '+server_type from t_shouyi_kaidan where piaodanhao='GT0000100001'"));
                Assert.Equal(30m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GT0000100001'")));
                // At least one spool file that did not exist before checkout must mention the
                // ticket.
                Assert.Contains(Spool(), p => Array.IndexOf(before, p) < 0 && File.ReadAllText(p).Contains("GT0000100001"));
                // No message shown during checkout may contain "does not belong".
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("does not belong"));
            });
        }

        [Fact]
        public void Automatic_hanging_gives_out_the_free_hangers_and_leaves_the_other_garments_to_be_hung_by_hand()
        {
            Ui.Run(() =>
            {
                // guayi_type is a static shared by every test; the finally block puts back the
                // value it had before.
                string was = local_class.guayi_type;
                local_class.guayi_type = "自动方式";
                try
                {
                    // Every free slot is removed and exactly one, H71 number 1, is added. The
                    // first of the two suits takes it, and the second finds none.
                    Scalar("delete from t_quyu_yijiahao where zhanyong='未占用'");
                    Scalar("insert into t_quyu_yijiahao(quyu_mingcheng,quyu_yijiahao,zhanyong) values('H71',1,'未占用')");
                    NewOrder("GT1071", "GT0000100071", 30);
                    // A second suit on the bill, then the intake screen's checkout (a modal dialog).
                    F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "GT1071";
                    var form = new F_shouyi_yiwuxinxi();
                    form.Show();
                    Ui.Pump();
                    F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "";
                    F_shouyi_yiwuxinxi.p_piaodanhao = "GT0000100071";
                    F_shouyi_yiwuxinxi.piaohao = "100071";
                    Ui.Get<ComboBox>(form, "cb_yiwu").SelectedItem = "西服";
                    Ui.Get<ComboBox>(form, "cb_fuwu").SelectedItem = "干洗 30";
                    Ui.Raise(form, "bt_tianjia_Click");
                    // button1 opens the checkout modally. Ui.Dialog answers it with 60 in cash for
                    // two suits of 30 and returns whether the checkout appeared at all.
                    Assert.True(Ui.Dialog<F_ShowClother>(() => Ui.Raise(form, "button1_Click"), f =>
                    {
                        Ui.Get<TextBox>(f, "txtfukuan").Text = "60";
                        Ui.Raise(f, "btnMoney_Click");
                    }));
                    form.Dispose();
                    // Exactly one garment is hung automatically on H71 slot 1, and the other is
                    // marked for hanging by hand.
                    Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_shouyi_kaidan where piaodanhao='GT0000100071' and quyu_mingcheng='H71' and quyu_yijiahao='1' and guayi_type='自动上挂'")));
                    Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_shouyi_kaidan where piaodanhao='GT0000100071' and guayi_type='手动上挂'")));
                }
                finally
                {
                    local_class.guayi_type = was;
                }
            });
        }

        static launder.取衣管理.F_quyi_chaxun Find(string ticket)
        {
            // radioButton1 is checked before the ticket is typed and searched. The form is
            // returned open, and the caller disposes it.
            var q = new launder.取衣管理.F_quyi_chaxun();
            q.Show();
            Ui.Pump();
            Ui.Get<RadioButton>(q, "radioButton1").Checked = true;
            Ui.Get<TextBox>(q, "textBox1").Text = ticket;
            Ui.Raise(q, "button1_Click");
            Ui.Pump();
            return q;
        }

        [Fact]
        public void Pickup_refuses_an_unpaid_ticket_then_takes_the_cash_and_hands_the_garment_over()
        {
            Ui.Run(() =>
            {
                NewOrder("GT1002", "GT0000100002", 30);
                // Paying "0" at intake leaves the ticket unpaid in cash.
                Intake("0");
                Assert.Equal("现金未付款", Scalar("select fukuan_type from t_shouyi_kaidan where piaodanhao='GT0000100002'"));
                var q = Find("GT0000100002");
                var ds1 = Ui.Get<System.Data.DataSet>(q, "dataSet1");
                Ui.Raise(q, "bt_quyi_Click");
                // Pickup is refused with a message and quzou stays 0.
                Assert.Contains("此票单号未结帐，请结帐后才能取衣!", Ui.Messages);
                Assert.Equal(0, Convert.ToInt32(Scalar("select quzou from t_shouyi_kaidan where piaodanhao='GT0000100002'")));

                // textBox20 takes the amount to collect and button3 pays it; the stored amount
                // received and a consumption record of 30 confirm the payment.
                Ui.Get<TextBox>(q, "textBox20").Text = "30";
                Ui.Raise(q, "button3_Click");
                Ui.Pump();
                Assert.Equal(30m, Convert.ToDecimal(Scalar("select shishou_jine from t_shouyi_kaidan where piaodanhao='GT0000100002'")));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_xiaofei_jilu where piaodanhao='GT0000100002' and xiaofei_jine=30")));

                // Paying can close the pickup form, so the ticket is searched again if needed.
                if (q.IsDisposed) q = Find("GT0000100002");
                // All of the ticket's garments are ticked before pickup; quzou then becomes 1.
                foreach (ListViewItem item in Ui.Get<ListView>(q, "listview_chaxun").Items) item.Checked = true;
                Ui.Raise(q, "bt_quyi_Click");
                Ui.Pump();
                Assert.Equal(1, Convert.ToInt32(Scalar("select quzou from t_shouyi_kaidan where piaodanhao='GT0000100002'")));
                if (!q.IsDisposed) q.Dispose();
            });
        }

        [Fact]
        public void Pickup_of_a_short_ticket_number_collects_no_other_ticket_ending_with_it()
        {
            Ui.Run(() =>
            {
                // Two tickets from different members end in the same six digits; NewOrder gives
                // both of them the short number 109201.
                NewOrder("GT1092", "GTA109201", 30);
                Intake("30");
                NewOrder("GT1093", "GTB109201", 30);
                Intake("30");
                var q = Find("GTA109201");
                // quyi is the pickup form's private routine, called directly through reflection so
                // the pickup button's own checks do not run.
                var quyi = typeof(launder.取衣管理.F_quyi_chaxun).GetMethod("quyi", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The operator enters only the serial number that both tickets end with.
                Ui.Get<TextBox>(q, "textBox1").Text = "109201";
                // Both rows remain afterwards, so the short number collected neither ticket.
                quyi.Invoke(q, null);
                Assert.Equal(2L, Convert.ToInt64(Scalar("select count(*) from t_shouyi_kaidan where piaodanhao like '%109201'")));
                // The full number, as the lookup fills it in, collects that ticket alone.
                q.Dispose();
                q = Find("GTA109201");
                quyi.Invoke(q, null);
                if (!q.IsDisposed) q.Dispose();
                // Pickup removes a collected ticket from t_shouyi_kaidan, so only GTB109201 is
                // left. Exactly one t_quzou_yiwu row of the two records who picked it up.
                Assert.Equal("GTB109201", Scalar("select piaodanhao from t_shouyi_kaidan where piaodanhao like '%109201'"));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_quzou_yiwu where piaodanhao like '%109201' and quyiyuan<>''")));
            });
        }

        [Fact]
        public void A_scan_payment_at_pickup_is_saved_when_the_cashier_cancels_the_amounts_shown_after_it_went_through()
        {
            Ui.Run(() =>
            {
                NewOrder("GTS431", "GTS043100001", 30);
                // The ticket is left unpaid at intake.
                Intake("0");
                var q = Find("GTS043100001");
                Ui.Get<TextBox>(q, "textBox20").Text = "30";
                // The Cancels predicate answers Cancel to any message starting with 顾客付款, which is
                // how the amounts shown after payment get cancelled.
                Ui.Cancels = m => m.StartsWith("顾客付款");
                // The scan-pay dialog calls this back once the customer's payment has gone through.
                Ui.Raise(q, "Yinliancardfukuai");
                if (!q.IsDisposed) q.Dispose();
            });
            // The check runs after Ui.Run returns, once every form is closed, so the record must
            // already have been saved by then.
            Assert.Equal(30m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GTS043100001'")));
        }

        /// <summary>
        /// Pays the found ticket at pickup with the discount card (button17): the card dialog takes
        /// the card number and confirms, the prompt is answered, and the payment form takes the amount.
        /// </summary>
        static void PayByDiscountCardAtPickup(launder.取衣管理.F_quyi_chaxun q, string kahao, Action<launder.取衣管理.F_youhuika_xiaofei> beforeConfirm = null)
        {
            // failed is cleared before the new dialog handlers are installed, so only a failure
            // from this payment is rethrown.
            failed = null;
            When<launder.取衣管理.F_youhuika_xiaofei>(d =>
            {
                Ui.Get<TextBox>(d, "textBox1").Text = kahao;
                if (beforeConfirm != null) beforeConfirm(d);
                // The handler for the payment form is installed while the card dialog is open,
                // before its confirm button, because that button opens the payment form modally
                // and does not return until it closes.
                When<launder.取衣管理.F_youhuika_fukuan>(p => Ui.Raise(p, "button1_Click"));
                Ui.Raise(d, "button1_Click");
            });
            // button17 opens the card dialog modally; the handlers above run from inside its modal
            // loop.
            Ui.Raise(q, "button17_Click");
            Ui.Pump();
            if (failed != null) throw new Exception("discount card payment", failed);
        }

        [Fact]
        public void A_discount_card_at_pickup_charges_the_part_of_the_price_outside_the_itemized_services()
        {
            Ui.Run(() =>
            {
                // The shop's rules as laid at install (mode 0: the lower of shop and card rate).
                Scalar("update t_xitong_dazhe set dazhe_fanwei=0");
                long id = NewOrder("GT1161", "GT0000116101", 30);
                Intake("0");
                // The card kind gives washing 80%; the ticket is still unpaid, so pickup charges
                // it.
                CardOfKind(id, "优惠卡", "GT八折卡1161", 80, 0);
                // A garment of 30 of which 20 is dry cleaning and 10 an extra charge outside the
                // itemized services.
                Scalar("update t_shouyi_kaidan set ganxi=20 where piaodanhao='GT0000116101'");
                // With ganxi at 20, 20 × 80% = 16, and 16 plus the remaining 10 of the 30 gives
                // 26.
                var q = Find("GT0000116101");
                PayByDiscountCardAtPickup(q, "GT1161");
                if (!q.IsDisposed) q.Dispose();
                Assert.Contains("结帐成功!", Ui.Messages);
                // 20 at the card's 80% plus the 10 at full price.
                Assert.Equal(26m, Convert.ToDecimal(Scalar("select zhehou_danjia from t_shouyi_kaidan where piaodanhao='GT0000116101'")));
            });
        }

        [Fact]
        public void A_discount_card_payment_cancelled_at_its_prompt_asks_the_same_amount_when_confirmed_again()
        {
            Ui.Run(() =>
            {
                // Independent discount: the shop's 80% on washing, then the card's own rate (100).
                Scalar("update t_xitong_dazhe set dazhe_fanwei=1,xiyi=1,xiyi_dazhelv=80,deadline=0");
                try
                {
                    long id = NewOrder("GT1162", "GT0000116201", 30);
                    Intake("0");
                    // The shop rate of 80% on washing turns 30 into 24, and the card's 100% leaves
                    // it at 24.
                    CardOfKind(id, "优惠卡", "GT全价卡1162", 100, 0);
                    var q = Find("GT0000116201");
                    // The operator cancels the first payment prompt, then confirms again.
                    bool cancelled = false;
                    // The assignment (cancelled = true) evaluates to true and sets the flag, so
                    // only the first payment prompt is cancelled and later prompts are accepted.
                    Ui.Cancels = m => !cancelled && m.Contains("你应支付") && (cancelled = true);
                    // beforeConfirm presses confirm once, and that first prompt is cancelled; the
                    // helper then presses it again, and the second prompt is accepted.
                    PayByDiscountCardAtPickup(q, "GT1162", d => Ui.Raise(d, "button1_Click"));
                    if (!q.IsDisposed) q.Dispose();
                    // Both prompts must ask 24, so cancelling does not apply the discount a second
                    // time.
                    Assert.Equal(new[] { "你用的是优惠卡\n你应支付24元!", "你用的是优惠卡\n你应支付24元!" }, Ui.Messages.Where(m => m.Contains("你应支付")).ToArray());
                    Assert.Equal(24m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GT0000116201'")));
                }
                finally
                {
                    // Puts the discount settings back to the values the other tests expect: mode
                    // 0, no washing discount, rate 100.
                    Scalar("update t_xitong_dazhe set dazhe_fanwei=0,xiyi=0,xiyi_dazhelv=100");
                }
            });
        }

        [Fact]
        public void An_expired_discount_card_cancelled_at_its_prompt_asks_the_full_price_again_when_confirmed()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1163", "GT0000116301", 30);
                Intake("0");
                CardOfKind(id, "优惠卡", "GT八折卡1163", 80, 0);
                // The card expired yesterday.
                Scalar("update t_huiyuan_faka set jiezhiriqi=@p0 where kahao='GT1163'", DateTime.Now.Date.AddDays(-1));
                var q = Find("GT0000116301");
                // The operator declines to extend the card each time, cancels the first payment
                // prompt, then confirms again.
                bool cancelled = false;
                // Every expiry prompt (期限已到) is answered Cancel; of the payment prompts, only the
                // first is cancelled.
                Ui.Cancels = m => m.Contains("期限已到") || (!cancelled && m.Contains("你应支付") && (cancelled = true));
                PayByDiscountCardAtPickup(q, "GT1163", d => Ui.Raise(d, "button1_Click"));
                if (!q.IsDisposed) q.Dispose();
                // Both prompts ask the full 30, so the expired card's 80% is not applied.
                Assert.Equal(new[] { "你用的是优惠卡\n你应支付30元!", "你用的是优惠卡\n你应支付30元!" }, Ui.Messages.Where(m => m.Contains("你应支付")).ToArray());
                Assert.Equal(30m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GT0000116301'")));
            });
        }

        [Fact]
        public void A_walk_in_discount_with_a_threshold_but_no_rate_charges_the_full_price_at_intake_and_pickup()
        {
            Ui.Run(() =>
            {
                // Walk-in discount is switched on with a spending threshold of 10 but a rate of 0;
                // the test expects that to charge 30, not nothing.
                Scalar("update t_xitong_dazhe set guke_is_youhui=1, guke_xiaofei_jine=10, gueke_youhui_dazhe=0");
                try
                {
                    NewOrder("GT1009", "GT0000100009", 30);
                    Intake("0");
                    Assert.Equal(30m, Convert.ToDecimal(Scalar("select yingshou_jine from t_xiaofei_jilu where piaodanhao='GT0000100009'")));
                    var q = Find("GT0000100009");
                    // The pickup form shows the amount due with two decimals.
                    Assert.Equal("30.00", Ui.Get<Label>(q, "textBox3").Text);
                    q.Dispose();
                }
                finally
                {
                    // Switches the walk-in discount back off, with the rate back at 100.
                    Scalar("update t_xitong_dazhe set guke_is_youhui=0, guke_xiaofei_jine=0, gueke_youhui_dazhe=100");
                }
            });
        }

        [Fact]
        public void Rewash_refuses_an_unwashed_ticket_and_sends_a_washed_one_back()
        {
            Ui.Run(() =>
            {
                NewOrder("GT1003", "GT0000100003", 30);
                Intake("30");
                // Opens the rewash form, searches by ticket with radioButton2 checked, presses
                // button4, and returns every message Ui has recorded so far, joined with "|".
                Func<string> rewash = () =>
                {
                    var f = new launder.业务管理.F_yiwufanxi();
                    f.Show();
                    Ui.Pump();
                    Ui.Get<RadioButton>(f, "radioButton2").Checked = true;
                    Ui.Get<TextBox>(f, "textBox1").Text = "GT0000100003";
                    Ui.Raise(f, "button4_Click");
                    Ui.Pump();
                    if (!f.IsDisposed) f.Dispose();
                    return string.Join("|", Ui.Messages);
                };
                // The garment is still in intake state, so the latest message must be the refusal
                // that it is not washed yet.
                Assert.EndsWith("此衣物未洗完,不能进行此操作！", rewash());
                // the washed garment hangs in slot 7 of area R3, which the rewash frees
                Scalar("insert into t_quyu_yijiahao(quyu_mingcheng,quyu_yijiahao,zhanyong) values('R3',7,'占用')");
                Scalar("update t_shouyi_kaidan set xiyizhuangtai='已洗完',quyu_mingcheng='R3',quyu_yijiahao='7' where piaodanhao='GT0000100003'");
                // A washed garment is sent back: its state returns to 未送洗 with fanxi set to 1,
                // t_quzou_yiwu marks it 返洗, and slot R3 is freed.
                Assert.Contains("返洗成功!", rewash());
                Assert.Equal("未送洗", Scalar("select xiyizhuangtai from t_shouyi_kaidan where piaodanhao='GT0000100003' and fanxi=1"));
                Assert.Equal("返洗", Scalar("select fanxi from t_quzou_yiwu where piaodanhao='GT0000100003'"));
                Assert.Equal("未占用", Scalar("select zhanyong from t_quyu_yijiahao where quyu_mingcheng='R3'"));
            });
        }

        [Fact]
        public void Rewash_by_ticket_with_a_rewash_window_checks_the_wash_of_an_uncollected_ticket()
        {
            Ui.Run(() =>
            {
                NewOrder("GT1041", "GT0000100041", 30);
                Intake("30");
                // RoundUnit.ini beside the program sets the rewash window (hours) in [WashingDays] Days.
                string ini = Application.StartupPath + @"\RoundUnit.ini";
                // Any existing ini file is saved and restored in the finally block; if none
                // existed, the file written here is deleted.
                string old = File.Exists(ini) ? File.ReadAllText(ini) : null;
                // Sets a rewash window of 72 hours.
                File.WriteAllText(ini, "[WashingDays]\r\nDays=72\r\n");
                try
                {
                    Func<bool> rewash = () =>
                    {
                        var f = new launder.业务管理.F_yiwufanxi();
                        f.Show();
                        Ui.Pump();
                        Ui.Get<RadioButton>(f, "radioButton2").Checked = true;
                        Ui.Get<TextBox>(f, "textBox1").Text = "GT0000100041";
                        Ui.Messages.Clear();
                        // the slot dialog of a collected ticket is closed unanswered if it shows
                        bool slotAsked = Ui.Dialog<launder.业务管理.FrmFanXiShow>(() => Ui.Raise(f, "button4_Click"), d => { });
                        Ui.Pump();
                        if (!f.IsDisposed) f.Dispose();
                        return slotAsked;
                    };
                    // the ticket is not collected (quzou = 0), so its wash state decides
                    Assert.False(rewash());
                    Assert.Contains("此衣物未洗完,不能进行此操作！", Ui.Messages);
                    Scalar("update t_shouyi_kaidan set xiyizhuangtai='已洗完' where piaodanhao='GT0000100041'");
                    // Once the garment is washed, rewash succeeds without the slot dialog, because
                    // the ticket is still uncollected.
                    Assert.False(rewash());
                    Assert.Contains("返洗成功!", Ui.Messages);
                    Assert.Equal("未送洗", Scalar("select xiyizhuangtai from t_shouyi_kaidan where piaodanhao='GT0000100041' and fanxi=1"));
                }
                finally
                {
                    if (old == null) File.Delete(ini); else File.WriteAllText(ini, old);
                }
            });
        }

        [Fact]
        public void The_garment_statistics_list_a_ticket_returned_for_rewash()
        {
            // No Ui.Run is needed here. The row is inserted directly, dated inside the queried
            // range and marked 返洗.
            Scalar("insert into t_quzou_yiwu(piaodanhao,shouyi_date,yiwu_dalei,yiwu_name,server_type,fanxi,fanxiyuan) values('GT0000100009','2020-01-05 10:00:00','普通衣物','西服','干洗','返洗','管理员')");
            // The "%" arguments match anything, and the 返洗衣物 category selects garments returned
            // for rewash; exactly this ticket must be listed.
            var ds = new Finance().GetYiWu_tongji("2020-01-05", "2020-01-06", "%", "%", "%", "返洗衣物");
            Assert.Equal(new[] { "GT0000100009" }, ds.Tables[0].Select().Select(r => r["piaodanhao"].ToString()).ToArray());
        }

        /// <summary>Whether the garment search tile's form lists the ticket in the grid of this data set.</summary>
        static bool Searched(string dataSet, string ticket)
        {
            // The search form opens modally from the main form's pictureBox20 tile, so main must
            // be logged in. The callback filters table 0 of the named data set by ticket number
            // while the form is open.
            bool listed = false;
            Assert.True(Ui.Dialog<launder.业务管理.F_yiwu_search>(() => Ui.Tile(main, "pictureBox20"),
                f => listed = Ui.Get<System.Data.DataSet>(f, dataSet).Tables[0].Select("piaodanhao='" + ticket + "'").Length > 0));
            return listed;
        }

        [Fact]
        public void Search_lists_a_new_ticket_among_the_garments_to_send()
        {
            Ui.Run(() =>
            {
                NewOrder("GT1004", "GT0000100004", 30);
                Intake("30");
                // dataSet1 holds the garments waiting to be sent.
                Assert.True(Searched("dataSet1", "GT0000100004"));
            });
        }

        [Fact]
        public void Send_to_wash_marks_a_taken_in_tickets_garment_sent()
        {
            Ui.Run(() =>
            {
                NewOrder("GT1005", "GT0000100005", 30);
                Intake("30");
                // the splash of the program's start loads the garments to send
                new F_StartWindows().Show();
                Ui.Pump();
                Assert.True(Ui.Dialog<launder.F_songyiche>(() => Ui.Tile(main, "pictureBox29"), f =>
                {
                    // Load ran to its end: the cart stands until the send-off is confirmed
                    Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
                    Ui.Raise(f, "pictureBox1_Click");
                    // Sending runs asynchronously, so fasong is polled up to 500 times, pumping
                    // messages between reads, until it turns 1.
                    for (int i = 0; i < 500 && Convert.ToInt32(Scalar("select fasong from t_shouyi_kaidan where piaodanhao='GT0000100005'")) == 0; i++) Ui.Pump(2);
                }));
                // A sent garment becomes 未洗完 with fasong 1, and the logged-in operator 管理员 is
                // recorded as handing it over.
                Assert.Equal("未洗完", Scalar("select xiyizhuangtai from t_shouyi_kaidan where piaodanhao='GT0000100005' and fasong=1"));
                Assert.Equal("管理员", Scalar("select jiaojieyuan from t_quzou_yiwu where piaodanhao='GT0000100005'"));
                // After sending, the search lists the ticket in dataSet2 instead of dataSet1.
                Assert.True(Searched("dataSet2", "GT0000100005"));
            });
        }

        /// <summary>Gives the member a card of a new kind whose washing rate is this percentage.</summary>
        static void CardOfKind(long id, string kazhong, string kind, int rate, decimal balance)
        {
            // The new kind gets ka_dazelv and the washing rate xiyi_zhelv equal to rate, while
            // leather, dyeing and weaving stay at 100.
            Scalar("insert into t_kazhong_leixing(ka_name,ka_leixing,faxing,ka_dazelv,xiyi,piyi,zhibu,ranse,changguixi,dantang,shuixi,ganxi,qingxi,shangguang,baoyang,jinkoujiang,guochanjiang,xiyi_zhelv,piyi_zhelv,ranse_zhelv,zhibu_zhelv,ka_zhiliujin,is_Grant_drape) values(@p0,@p1,'发行',@p2,1,1,1,1,1,1,1,1,1,1,1,1,1,@p2,100,100,100,0,0)", kind, kazhong, rate);
            // The parameters bind in order: @p0 kind category, @p1 kind name, @p2 balance, @p3
            // expiry one year ahead, @p4 member id, @p5 rate as text for f_zhekou. The card type
            // is set to magnetic stripe.
            Scalar("update t_huiyuan_faka set kazhong=@p0,ka_name=@p1,kaneiyue=@p2,chuzhika_type='磁条卡',jiezhiriqi=@p3,f_zhekou=@p5 where huiyuan_id=@p4", kazhong, kind, balance, DateTime.Now.AddYears(1), id, rate.ToString());
        }

        [Fact]
        public void A_discount_card_prices_the_garment_at_its_kinds_rate_and_the_display_shows_the_sum()
        {
            Ui.Run(() =>
            {
                // No Intake here: the bill from NewOrder is checked out directly after the card is
                // given.
                long id = NewOrder("GT1006", "GT0000100006", 30);
                CardOfKind(id, "优惠卡", "GT八折卡", 80, 0);
                var f = new F_ShowClother();
                f.Show();
                Ui.Pump();
                // At the kind's 80%, 30 × 0.8 = 24 is due.
                Assert.Equal(24m, decimal.Parse(Ui.Get<Label>(f, "lblYingshou").Text));
                Ui.Get<TextBox>(f, "txtfukuan").Text = "24";
                Ui.Raise(f, "btnyouhui_Click");
                Ui.Pump();
                if (!f.IsDisposed) f.Dispose();
                Assert.Equal(24m, Convert.ToDecimal(Scalar("select shishou_jine from t_shouyi_kaidan where piaodanhao='GT0000100006'")));
                Assert.Equal(24m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GT0000100006' and fukuan_type='优惠卡付款'")));
                // The display file holds its control codes written out as text, so the match is
                // literal, backslashes included, with 24 as the amount.
                Assert.Contains(File.ReadAllLines(Path.Combine(Environment.GetEnvironmentVariable("LAUNDER_SPOOL"), "display.txt")), l => l.EndsWith("\\x1BQA24\\x0D"));
            });
        }

        [Fact]
        public void A_dyed_garment_of_a_customer_without_a_card_is_charged_its_dyeing_price()
        {
            Ui.Run(() =>
            {
                // the shop's discount as laid at install: garment by garment, dyeing not discounted
                Scalar("update t_xitong_dazhe set dazhe_fanwei=0,ranse=0");
                // The service is dyeing at 40.
                NewOrder("GT1008", "GT0000100008", 40, "染色");
                var f = new F_ShowClother();
                f.Show();
                Ui.Pump();
                // A customer without a card is charged the full 40, and 40 is stored both as the
                // amount received and as the price after discount.
                Assert.Equal(40m, decimal.Parse(Ui.Get<Label>(f, "lblYingshou").Text));
                Ui.Get<TextBox>(f, "txtfukuan").Text = "40";
                Ui.Raise(f, "btnMoney_Click");
                Ui.Pump();
                if (!f.IsDisposed) f.Dispose();
                Assert.Equal(40m, Convert.ToDecimal(Scalar("select shishou_jine from t_shouyi_kaidan where piaodanhao='GT0000100008'")));
                Assert.Equal(40m, Convert.ToDecimal(Scalar("select zhehou_danjia from t_shouyi_kaidan where piaodanhao='GT0000100008'")));
            });
        }

        [Fact]
        public void A_stored_value_card_pays_its_kinds_price_from_the_balance()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1007", "GT0000100007", 30);
                // A stored-value card at 90% with a balance of 100.
                CardOfKind(id, "储值卡", "GT九折储值卡", 90, 100);
                var f = new F_ShowClother();
                f.Show();
                Ui.Pump();
                // 30 × 0.9 = 27 due; paying from the card leaves 100 − 27 = 73, and the record
                // shows 27 taken from the card.
                Assert.Equal(27m, decimal.Parse(Ui.Get<Label>(f, "lblYingshou").Text));
                Ui.Raise(f, "bt_chuzhika_Click");
                Ui.Pump();
                if (!f.IsDisposed) f.Dispose();
                Assert.Equal(73m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where huiyuan_id=@p0", id)));
                Assert.Equal(27m, Convert.ToDecimal(Scalar("select kaxianjin from t_xiaofei_jilu where huiyuan_id=@p0 and fukuan_type='储值卡付款'", id)));
            });
        }

        [Fact]
        public void A_credit_card_sale_left_unpaid_when_the_surcharge_cash_is_declined_keeps_the_card_balance()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1016", "GT0000100016", 30);
                // A second garment, of a category the card kind may not pay for, is a surcharge paid in cash.
                Scalar("delete from t_xiyi where yw_name='GT围巾'");
                // A scarf in the 其他衣物 category at 10 is added; the card kind will only be allowed
                // to pay for 普通衣物.
                Scalar("insert into t_xiyi(dalei,yw_name,puxi,changguixi,jingxi,dantang,puran,dazhe,order_id) values('其他衣物','GT围巾',10,0,0,0,10,1,1)");
                F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "GT1016";
                var entry = new F_shouyi_yiwuxinxi();
                entry.Show();
                Ui.Pump();
                F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "";
                // The scarf is added to the same ticket as the suit, giving two garments on the
                // bill.
                F_shouyi_yiwuxinxi.p_piaodanhao = "GT0000100016";
                Ui.Get<ComboBox>(entry, "cb_dalei").SelectedItem = "其他衣物";
                Ui.Get<ComboBox>(entry, "cb_yiwu").SelectedItem = "GT围巾";
                Ui.Get<ComboBox>(entry, "cb_fuwu").SelectedItem = "干洗 10";
                Ui.Raise(entry, "bt_tianjia_Click");
                Assert.Equal(2, Ui.Get<ListView>(entry, "listView1").Items.Count);
                entry.Dispose();
                CardOfKind(id, "信用卡", "GT信用卡16", 100, 100);
                // jiezhang_quanxian limits the credit card to 普通衣物, so the scarf's 10 becomes cash
                // due on top of the card payment.
                Scalar("update t_kazhong_leixing set jiezhang_quanxian='普通衣物' where ka_name='GT信用卡16'");
                failed = null;
                // button2 on the surcharge-cash form is the decline.
                When<F_kaxianjin>(k => Ui.Raise(k, "button2_Click"));   // the cashier declines the surcharge cash
                var f = new F_ShowClother();
                f.Show();
                Ui.Pump();
                // The suit's 30 plus the scarf's 10 gives 40 due.
                Assert.Equal(40m, decimal.Parse(Ui.Get<Label>(f, "lblYingshou").Text));
                Ui.Raise(f, "bt_chuzhika_Click");
                Ui.Pump();
                if (!f.IsDisposed) f.Dispose();
                if (failed != null) throw new Exception("surcharge cash", failed);
                // Both garments stay as unpaid credit, and the card balance of 100 is untouched.
                Assert.Equal(2, Convert.ToInt32(Scalar("select count(*) from t_shouyi_kaidan where huiyuan_id=@p0 and fukuan_type='信用卡未付款'", id)));
                Assert.Equal(100m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where huiyuan_id=@p0", id)));
            });
        }

        [Fact]
        public void A_stored_value_card_swiped_at_pickup_pays_the_surcharge_in_the_garments_price()
        {
            // The current mode is saved and restored in the finally block outside Ui.Run, so it is
            // restored even if the run throws.
            object fanwei = Scalar("select dazhe_fanwei from t_xitong_dazhe");
            Scalar("update t_xitong_dazhe set dazhe_fanwei=0");
            try
            {
                Ui.Run(() =>
                {
                    long id = NewOrder("GT1017", "GT0000100017", 30);
                    CardOfKind(id, "储值卡", "GT储值卡17", 100, 100);
                    Intake("0");
                    // The garment's unit price of 40 carries a surcharge of 10 over its dry-cleaning price of 30.
                    Scalar("update t_shouyi_kaidan set yiwu_danjia=40,yingshou_jine=40 where piaodanhao='GT0000100017'");
                    PayByCardAtPickup("GT0000100017", "GT1017");
                    Assert.Contains("结帐成功!", Ui.Messages);
                });
            }
            finally { Scalar("update t_xitong_dazhe set dazhe_fanwei=@p0", fanwei); }
            // The card pays the 30 at its 100% plus the surcharge of 10, so 40 is charged and the
            // balance goes from 100 to 60.
            Assert.Equal(60m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao='GT1017'")));
            Assert.Equal(40m, Convert.ToDecimal(Scalar("select zhehou_danjia from t_shouyi_kaidan where piaodanhao='GT0000100017'")));
        }

        [Fact]
        public void A_stored_value_checkout_at_pickup_stopped_by_the_card_pricing_saves_nothing_and_frees_the_connection()
        {
            object fanwei = Scalar("select dazhe_fanwei from t_xitong_dazhe");
            // This test runs with mode 2.
            Scalar("update t_xitong_dazhe set dazhe_fanwei=2");
            bool open = false;
            try
            {
                Ui.Run(() =>
                {
                    long id = NewOrder("GT1018", "GT0000100018", 30);
                    // A stored-value card at 50% with a balance of 100.
                    CardOfKind(id, "储值卡", "GT半价储值卡18", 50, 100);
                    Intake("0");
                    // The garment's price was cut to 14, below its dry-cleaning price of 30; at the
                    // card's 50% the stored-value pricing comes to -1, which stops the checkout.
                    Scalar("update t_shouyi_kaidan set yiwu_danjia=14,yingshou_jine=14 where piaodanhao='GT0000100018'");
                    PayByCardAtPickup("GT0000100018", "GT1018", q =>
                    {
                        // The pickup form keeps a local_class instance in a field of that name.
                        // Its connection state is recorded after the stopped checkout, then the
                        // connection is closed so the assert below reports the state rather than
                        // leaving it open.
                        var con = Ui.Get<local_class>(q, "local_class").p_con;
                        open = con.State != System.Data.ConnectionState.Closed;
                        con.Close();
                    });
                });
            }
            finally { Scalar("update t_xitong_dazhe set dazhe_fanwei=@p0", fanwei); }
            Assert.False(open, "the pickup form's connection is left open");
            // Nothing is saved: the member's spending count and total stay 0, and the ticket
            // remains unpaid.
            Assert.Equal(0, Convert.ToInt32(Scalar("select xiaofeicishu from t_huiyuan_faka where kahao='GT1018'")));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("select xiaofeijine from t_huiyuan_faka where kahao='GT1018'")));
            Assert.Contains("未付款", (string)Scalar("select fukuan_type from t_shouyi_kaidan where piaodanhao='GT0000100018'"));
        }

        /// <summary>
        /// Holds the first exception thrown by a When handler; the ?? keeps the earliest one.
        /// Callers clear it before installing handlers and rethrow it afterwards.
        /// </summary>
        static Exception failed;

        /// <summary>Runs act on the form of type T once a modal loop shows it; a failure ends that form and is kept.</summary>
        static void When<T>(Action<T> act) where T : Form
        {
            // Polls every 100 ms on the UI thread, so ticks also run inside the modal loop of a
            // dialog opened by a blocked Raise.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Picks the first visible open form of type T; until one is shown, the tick does
                // nothing and polling continues.
                var f = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stops before acting, so act runs only once even if it opens further dialogs;
                // nested When calls start timers of their own.
                t.Stop();
                try { act(f); }
                catch (Exception ex) { failed = failed ?? ex; f.Dispose(); }
            };
            t.Start();
        }

        static void Tick(Form f, string name)
        {
            // Ticks exactly the items whose text starts with the name followed by a newline and
            // unticks all others, so GT起球 does not also tick an item whose name only starts with
            // it.
            foreach (ListViewItem it in Ui.Get<ListView>(f, "listView1").Items) it.Checked = it.Text.StartsWith(name + "\n");
        }

        [Fact]
        public void Intake_takes_a_garments_colour_brand_status_and_attachments_from_the_entry_screen_and_checkout()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1201", "GT0000120001", 30);
                Scalar("insert into t_yiwu_pingpai(yiwu_pingpai,order_id) values('GT雅戈尔',1)");
                Scalar("insert into t_yiwu_zhuangtai(yiwu_zhuangtai,order_id) values('GT有油渍',1)");
                Scalar("insert into t_yiwu_fujiafuwu(yiwu_fujian,order_id) values('GT腰带',1)");
                // Clears the chosen status and accessory, as they are when the program starts.
                XmlClass.zhuangtai = XmlClass.fujian = null;   // as at the program's start
                var before = Spool();
                // Every handler below runs inside the entry form's modal loop; any failure is kept
                // in failed and rethrown after the tile click returns.
                failed = null;
                When<F_shouyi_yiwuxinxi>(f =>
                {
                    Ui.Get<TextBox>(f, "tb_kahao").Text = "GT1201";
                    // Loads the member by card number on the entry screen itself.
                    Ui.Raise(f, "bt_huiyuan_Click");
                    // Each picker reloads the list, so the garment is selected again before the next.
                    Action<string> open = button => { Ui.Get<ListView>(f, "listView1").Items[0].Selected = true; Ui.Raise(f, button); };
                    // Each handler is installed before the button that opens its picker, because
                    // that button blocks until the picker closes.
                    When<F_Update_Color>(c => Ui.Raise(c, "btnblack_Click"));
                    open("bt_color_Click");
                    When<F_pinpai>(p => { Ui.Get<TextBox>(p, "tb_zhujifu").Text = "GT雅戈尔"; Ui.Raise(p, "btnEnter_Click"); });
                    open("bt_pinpai_Click");
                    When<F_Status>(z => { Tick(z, "GT有油渍"); Ui.Raise(z, "btnEnter_Click"); });
                    open("bt_zhuangtai_Click");
                    When<F_Yiwufujian>(y => { Tick(y, "GT腰带"); Ui.Raise(y, "bt_ok_Click"); });
                    open("bt_fujian_Click");
                    Assert.True(f.Enabled, "the entry screen is usable after its pickers");
                    // The checkout's brand column (index 11), clicked through reflection, opens
                    // the brand picker again; GT七匹狼 replaces GT雅戈尔, and the stored brand confirms
                    // the later choice wins.
                    When<F_ShowClother>(c =>
                    {
                        Ui.Get<ListView>(c, "listView1").Items[0].Selected = true;
                        Ui.Raise(c, "listView1_Click");
                        When<F_pinpai>(p => { Ui.Get<TextBox>(p, "tb_zhujifu").Text = "GT七匹狼"; Ui.Raise(p, "btnEnter_Click"); });
                        typeof(F_ShowClother).GetMethod("listView1_ColumnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(c, new object[] { null, new ColumnClickEventArgs(11) });
                        Assert.True(c.Enabled, "the checkout screen is usable after its brand column");
                        Ui.Get<TextBox>(c, "txtfukuan").Text = "30";
                        Ui.Raise(c, "btnMoney_Click");
                    });
                    // button1 opens the checkout modally and returns after it has paid;
                    // button2_Click is then raised on the entry form.
                    Ui.Raise(f, "button1_Click");
                    Ui.Raise(f, "button2_Click");
                });
                // The main form's intake tile opens the entry form, and its Raise returns only
                // after all the handlers above have run.
                Ui.Raise(main, "pic_shouyisz_Click");
                if (failed != null) throw new Exception("intake", failed);
                Assert.Contains("现金付款结帐成功！", Ui.Messages);
                Assert.Equal("黑色 GT七匹狼 GT有油渍 GT腰带", Scalar("select yiwu_color+' '+yiwu_pinpai+' '+yiwu_zhuangtai+' '+yiwu_fujian from t_shouyi_kaidan where huiyuan_id=@p0", id));
                // The printed ticket joins the fields with dashes: colour, two empty fields,
                // brand, accessory, then status, which is a different order from the database
                // columns.
                Assert.Contains(Spool(), p => Array.IndexOf(before, p) < 0 && File.ReadAllText(p).Contains("黑色---GT七匹狼-GT腰带-GT有油渍"));
            });
        }

        [Fact]
        public void A_new_status_typed_in_the_status_picker_is_saved_and_counted_once()
        {
            Ui.Run(() =>
            {
                LoginOnce();
                // Starts with no status chosen.
                XmlClass.zhuangtai = "";
                var z = new F_Status();
                try
                {
                    z.Show();
                    Ui.Pump();
                    Ui.Get<TextBox>(z, "tb_zhujifu").Text = "GT掉扣子";
                    // The typed text matches no saved status, so the list is empty.
                    Assert.Empty(Ui.Get<ListView>(z, "listView1").Items);
                    Ui.Raise(z, "btnEnter_Click");
                }
                finally { z.Dispose(); }
                Assert.Equal("GT掉扣子", XmlClass.zhuangtai);
            });
            // Pressing Enter saves the new status once, with a count of 1, and makes it the chosen
            // status.
            Assert.Equal(1, Convert.ToInt32(Scalar("select cishu from t_yiwu_zhuangtai where yiwu_zhuangtai='GT掉扣子'")));
        }

        [Fact]
        public void A_custom_status_is_saved_apart_from_the_statuses_ticked_before_it()
        {
            Ui.Run(() =>
            {
                LoginOnce();
                Scalar("insert into t_yiwu_zhuangtai(yiwu_zhuangtai,order_id) values('GT起球',1)");
                Scalar("insert into t_yiwu_zhuangtai(yiwu_zhuangtai,order_id) values('GT褪色',1)");
                XmlClass.zhuangtai = "";
                var z = new F_Status();
                try
                {
                    z.Show();
                    Ui.Pump();
                    // Ticks the two seeded statuses by their name before the newline.
                    foreach (ListViewItem it in Ui.Get<ListView>(z, "listView1").Items) it.Checked = it.Text.StartsWith("GT起球\n") || it.Text.StartsWith("GT褪色\n");
                    // The custom-text dialog adds GT破洞 while the two ticks stay in place.
                    Ui.Dialog<F_shuoming_zidingyi>(() => Ui.Raise(z, "button1_Click_1"), d => { Ui.Get<TextBox>(d, "tb_zidingyi").Text = "GT破洞"; Ui.Raise(d, "bt_ok_Click"); });
                    Ui.Raise(z, "btnEnter_Click");
                }
                finally { z.Dispose(); }
                // The statuses are joined with dashes; both sides are sorted, so their order does
                // not matter.
                Assert.Equal(new[] { "GT破洞", "GT起球", "GT褪色" }.OrderBy(x => x), XmlClass.zhuangtai.Split('-').OrderBy(x => x));
            });
        }

        [Fact]
        public void The_custom_accessory_key_keeps_the_ticks_with_a_stored_accessory_and_more_than_a_page_of_accessories()
        {
            Ui.Run(() =>
            {
                LoginOnce();
                // Tops the table up to at least 57 accessories. With 50 rows, i runs from 50 to 56
                // and inserts 7; if there are already more than 56, nothing is inserted.
                for (int i = Convert.ToInt32(Scalar("select count(*) from t_yiwu_fujiafuwu")); i <= 56; i++)
                    Scalar("insert into t_yiwu_fujiafuwu(yiwu_fujian,order_id) values(@p0,@p1)", "GT附件" + i, 100 + i);
                XmlClass.fujian = "GT腰带";
                XmlClass.xml_id = 0;   // no garment to write to, so OK leaves its choice in XmlClass.fujian
                var y = new F_Yiwufujian();
                try
                {
                    y.Show();
                    Ui.Pump();
                    // The first item is ticked before the custom-accessory key is pressed.
                    var first = Ui.Get<ListView>(y, "listView1").Items[0];
                    first.Checked = true;
                    Ui.Dialog<F_shuoming_zidingyi>(() => Ui.Raise(y, "button1_Click"), d => { Ui.Get<TextBox>(d, "tb_zidingyi").Text = "GT胸针"; Ui.Raise(d, "bt_ok_Click"); });
                    // Entering a custom accessory must not close the picker.
                    Assert.False(y.IsDisposed);
                    Ui.Raise(y, "bt_ok_Click");
                    // The first item's name, the text before its newline, must still be among the
                    // chosen accessories.
                    Assert.Contains(first.Text.Split('\n')[0], XmlClass.fujian.Split('-'));
                }
                finally { y.Dispose(); }
            });
        }

        [Fact]
        public void A_brand_typed_in_the_brand_picker_that_already_exists_is_not_added_again()
        {
            Ui.Run(() =>
            {
                LoginOnce();
                Scalar("insert into t_yiwu_pingpai(yiwu_pingpai,order_id) values('GT罗蒙',1)");
                var p = new F_pinpai();
                try
                {
                    p.Show();
                    Ui.Pump();
                    Ui.Get<TextBox>(p, "tb_zhujifu").Text = "GT罗蒙";
                    Ui.Raise(p, "btnEnter_Click");
                }
                finally { p.Dispose(); }
            });
            // Typing an existing brand and pressing Enter leaves exactly one row for it.
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_yiwu_pingpai where yiwu_pingpai='GT罗蒙'")));
        }

        /// <summary>Opens the card dialog of the pickup's card payment (button12) and confirms it with this card number; then runs after on the pickup form.</summary>
        static void PayByCardAtPickup(string ticket, string kahao, Action<launder.取衣管理.F_quyi_chaxun> after = null)
        {
            var q = Find(ticket);
            Form dialog = null;
            // Every 150 ms the timer looks for a visible card-swipe dialog, types the card number
            // and presses the stored-value button. If the dialog is still showing after that,
            // button2 is pressed as well.
            var t = new Timer { Interval = 150 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is launder.取衣管理.F_huiyuanshuaka) || !f.Visible) continue;
                    t.Stop();
                    dialog = f;
                    Ui.Get<TextBox>(f, "txtcard").Text = kahao;
                    Ui.Raise(f, "bt_chuzhika_Click");
                    if (!f.IsDisposed && f.Visible) Ui.Raise(f, "button2_Click");
                    return;
                }
            };
            t.Start();
            // button12 opens the swipe dialog modally and returns once the dialog has closed.
            Ui.Raise(q, "button12_Click");
            // The timer is disposed, and the dialog too, in case it never closed itself.
            t.Dispose();
            if (dialog != null) dialog.Dispose();
            Ui.Pump();
            // after runs while the pickup form is still alive, so it can inspect the form's state
            // before it is disposed.
            if (after != null) after(q);
            if (!q.IsDisposed) q.Dispose();
        }

        [Fact]
        public void An_unpaid_ticket_is_paid_at_pickup_from_the_stored_value_card()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1013", "GT0000100013", 30);
                CardOfKind(id, "储值卡", "GT储值卡13", 100, 100);
                Intake("0");
                // The 30 is taken from the card at the kind's 100%.
                PayByCardAtPickup("GT0000100013", "GT1013");
                Assert.Contains("结帐成功!", Ui.Messages);
            });
            Assert.Equal(70m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao='GT1013'")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select xiaofeicishu from t_huiyuan_faka where kahao='GT1013'")));
            // 100 − 30 leaves 70 on the card, with one purchase counted. Casting the decimal
            // columns to varchar keeps their two decimals, giving 30.00 and 70.00.
            Assert.Equal("储值卡付款|30.00|70.00", Scalar("select fukuan_type+'|'+cast(kaxianjin as varchar)+'|'+cast(xfh_kaneiyue as varchar) from t_xiaofei_jilu where piaodanhao='GT0000100013'"));
        }

        [Fact]
        public void A_credit_card_whose_statement_day_is_the_31st_pays_at_pickup_in_a_shorter_month()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1031", "GT0000100031", 30);
                CardOfKind(id, "信用卡", "GT信用卡31", 100, 100);
                // In a month of fewer than 31 days this statement day does not exist.
                Scalar("update t_huiyuan_faka set xin_zhangdan_date='31' where kahao='GT1031'");
                Intake("0");
                PayByCardAtPickup("GT0000100031", "GT1031");
                Assert.Contains("结帐成功!", Ui.Messages);
            });
            Assert.Equal("信用卡付款", Scalar("select fukuan_type from t_shouyi_kaidan where piaodanhao='GT0000100031'"));
        }

        [Fact]
        public void An_IC_stored_value_card_paid_at_pickup_on_reader_1_is_written_and_the_balance_stored()
        {
            // A shop name is supplied when none is set, because the card image below records it.
            if (F_main.fendian_name == "") F_main.fendian_name = "试用门店";
            // Puts a card holding this shop name and card number GT1015 in the reader, using the
            // helper MemberTests uses for the same purpose.
            MemberTests.PutCard(30, F_main.fendian_name, 8, "GT1015", 130, "0", 145, "100", 165, "0", 243, "0");
            // Turns on reading from IC reader 1; the finally block turns it off again.
            Scalar("update chuansongdai set ic_read=1");
            try
            {
                Ui.Run(() =>
                {
                    long id = NewOrder("GT1015", "GT0000100015", 30);
                    CardOfKind(id, "储值卡", "GT储值卡15", 100, 100);
                    // The card type becomes IC, so payment goes through the reader rather than the
                    // magnetic stripe.
                    Scalar("update t_huiyuan_faka set chuzhika_type='IC卡' where kahao='GT1015'");
                    Intake("0");
                    PayByCardAtPickup("GT0000100015", "GT1015");
                    Assert.Contains("结帐成功!", Ui.Messages);
                });
            }
            finally { Scalar("update chuansongdai set ic_read=0"); }
            Assert.Equal(70m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao='GT1015'")));
        }

        [Fact]
        public void A_card_balance_too_small_is_refused_at_pickup_and_the_ticket_stays_unpaid()
        {
            Ui.Run(() =>
            {
                long id = NewOrder("GT1014", "GT0000100014", 30);
                // The card holds 10, less than the 30 due.
                CardOfKind(id, "储值卡", "GT储值卡14", 100, 10);
                Intake("0");
                PayByCardAtPickup("GT0000100014", "GT1014");
                Assert.Contains("卡内金额不足！", Ui.Messages);
            });
            // The refusal leaves the balance at 10, and the ticket's consumption record from
            // intake still shows 0 paid.
            Assert.Equal(10m, Convert.ToDecimal(Scalar("select kaneiyue from t_huiyuan_faka where kahao='GT1014'")));
            Assert.Equal(0m, Convert.ToDecimal(Scalar("select xiaofei_jine from t_xiaofei_jilu where piaodanhao='GT0000100014'")));
        }
    }
}
