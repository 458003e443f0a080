using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using launder.launder_class;
using Xunit;

namespace launder.Tests
{
    /// <summary>The data helpers and the devices, through the program's own classes.</summary>
    public class DataAndDeviceTests
    {
        /// <summary>
        /// Is "DV" plus the time of day to the millisecond; for example, 14:03:07.123 gives
        /// "DV140307123". Each test appends its own letter, so its card and order numbers differ
        /// from those of the other tests in the run.
        /// </summary>
        static readonly string Tag = "DV" + DateTime.Now.ToString("HHmmssfff");

        static string Spool
        {
            get
            {
                string s = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
                return string.IsNullOrEmpty(s) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "spool") : s;
            }
        }

        /// <summary>Text of the spool files whose name starts with prefix, written since 'since'.</summary>
        static string SpoolText(string prefix, DateTime since)
        {
            // With no folder the text is empty, so the Contains assertions fail instead of
            // throwing.
            if (!Directory.Exists(Spool)) return "";
            var sb = new StringBuilder();
            // Files stamped up to one second before 'since' still count, so a write stamped just
            // before t0 is not missed. An earlier test's file may be pulled in too, which only
            // adds text. An empty prefix matches every file.
            foreach (string f in Directory.GetFiles(Spool, prefix + "*").Where(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1)))
                sb.Append(Encoding.UTF8.GetString(File.ReadAllBytes(f)));
            return sb.ToString();
        }

        static object Internal(string type)
        {
            // Looks the type up by full name in the program assembly and throws if it is absent.
            // The second true also allows a non-public constructor, which lets the tests create
            // internal classes such as NoDriverPrint.
            return Activator.CreateInstance(typeof(F_main).Assembly.GetType(type, true), true);
        }

        static void Set(object o, string name, object value)
        {
            // The default lookup finds public fields only; for any other name f is null and
            // SetValue throws.
            var f = o.GetType().GetField(name);
            f.SetValue(o, value);
        }

        // ---- data helpers ----

        [Fact]
        public void Local_class_writes_reads_and_keeps_chinese_text()
        {
            var lc = new local_class();
            string card = Tag + "A";
            lc.p_exen("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji) values('" + card + "','张三丰洗衣','13900000001')");
            // As asserted here, p_dataIsNull answers 1 when the query returns a row and 0 when it
            // returns none.
            Assert.Equal(1, lc.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + card + "'"));
            Assert.Equal(0, lc.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + card + "X'"));
            Assert.Equal("张三丰洗衣", lc.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='" + card + "'", "t", "huiyuan_name"));
            // p_fieldvalue answers an empty string, not null, when no row matches.
            Assert.Equal("", lc.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='" + card + "X'", "t", "huiyuan_name"));
            DataSet ds = lc.p_dataset("select kahao,huiyuan_name from t_huiyuan_faka where kahao='" + card + "'", "t_huiyuan_faka");
            Assert.Equal("张三丰洗衣", ds.Tables["t_huiyuan_faka"].Rows.Cast<DataRow>().Single()["huiyuan_name"]);
        }

        [Fact]
        public void A_failing_statement_throws_from_p_exen_and_gives_an_empty_set_from_p_dataset()
        {
            var lc = new local_class();
            // The same bad table gives three outcomes: p_exen throws SqlException, p_dataset
            // answers a set with no tables, and p_dataIsNull answers 0.
            Assert.Throws<SqlException>(() => lc.p_exen("insert into no_such_table(x) values(1)"));
            Assert.Empty(lc.p_dataset("select * from no_such_table", "t").Tables);
            Assert.Equal(0, lc.p_dataIsNull("select * from no_such_table"));
            // the helper stays usable after the failure
            Assert.Equal(1, lc.p_dataIsNull("select id from t_dianmian_sz union all select 1"));
        }

        [Fact]
        public void A_failing_statement_leaves_p_exen_able_to_write()
        {
            var lc = new local_class();
            string card = Tag + "E";
            Assert.Throws<SqlException>(() => lc.p_exen("insert into no_such_table(x) values(1)"));
            // This write succeeding shows that the failed statement left p_exen usable.
            lc.p_exen("insert into t_huiyuan_faka(kahao) values('" + card + "')");
            Assert.Equal(1, lc.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + card + "'"));
        }

        [Fact]
        public void A_stored_procedure_answers_through_its_output_parameter()
        {
            // Yields a number below one billion that changes between runs, so its row is the only
            // one with that code.
            long code = DateTime.Now.Ticks % 1000000000;
            var lc = new local_class();
            lc.p_exen("insert into t_gongju(code,itemname) values(" + code + ",'熨斗')");
            string id = lc.p_fieldvalue("select id from t_gongju where code=" + code, "t", "id");
            Assert.Equal(id, Caiwu.fieldvalue("t_gongju", code.ToString()));
            // code + 1 was not inserted here, so the procedure is expected to answer null for it.
            Assert.Null(Caiwu.fieldvalue("t_gongju", (code + 1).ToString()));
        }

        [Fact]
        public void A_transaction_that_fails_rolls_back_every_statement()
        {
            var lc = new local_class();
            string card = Tag + "T";
            int n = lc.ExecuteSqlTran(new List<string> {
                "insert into t_huiyuan_faka(kahao,huiyuan_name) values('" + card + "','回滚')",
                "insert into no_such_table(x) values(1)" });
            // The second statement fails, so the call answers 0 and the first insert must not
            // remain.
            Assert.Equal(0, n);
            Assert.Equal(0, lc.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + card + "'"));

            // The third statement is empty; the failing update must still undo the insert.
            Assert.False(lc.p_insert_kaidan_quzou(
                "insert into t_huiyuan_faka(kahao,huiyuan_name) values('" + card + "','回滚')",
                "update no_such_table set x=1", ""));
            Assert.Equal(0, lc.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + card + "'"));

            // With both statements valid, the call answers 2, one per statement, and the rows are
            // kept.
            Assert.Equal(2, lc.ExecuteSqlTran(new List<string> {
                "insert into t_huiyuan_faka(kahao,huiyuan_name) values('" + card + "','提交')",
                "update t_huiyuan_faka set huiyuan_shouji='1' where kahao='" + card + "'" }));
            Assert.Equal("提交", lc.p_fieldvalue("select huiyuan_name from t_huiyuan_faka where kahao='" + card + "'", "t", "huiyuan_name"));
        }

        // ---- devices ----

        [Fact]
        public void An_intake_ticket_prints_on_the_receipt_printer()
        {
            var lc = new local_class();
            string pdh = Tag + "P";
            lc.p_exen("insert into t_shouyi_kaidan(piaodanhao,tiaoxingmahao,yiwu_name,yiwu_danjia,jianshu,quyu_yijiahao,yingshou_jine,shishou_jine,huiyuan_name,dianming) values('"
                + pdh + "'," + (DateTime.Now.Ticks % 1000000000) + ",'西装',12.5,1,'0',12.5,12.5,'李四','" + F_main.fendian_name + "')");
            DataSet ds = lc.p_dataset("select * from v_shouyi_kaidan where piaodanhao='" + pdh + "'", "v_shouyi_kaidan");
            DateTime t0 = DateTime.Now;
            object printer = Internal("launder.打印.NoDriverPrint");
            // PrintDs carries the ticket rows, and dayin_leixing picks the intake ticket layout.
            Set(printer, "PrintDs", ds);
            Set(printer, "dayin_leixing", "收衣");
            Ui.Run(() => printer.GetType().GetMethod("Print").Invoke(printer, null));
            // An empty Ui.Messages means the print raised no message.
            Assert.Empty(Ui.Messages);
            string text = SpoolText("usbprint", t0);
            Assert.Contains(pdh, text);
            // The unit price 12.5 must appear formatted with two decimals.
            Assert.Contains("12.50", text);
        }

        [Fact]
        public void Writing_a_contactless_card_of_another_shop_reports_the_failure()
        {
            // Builds a 1024-byte card image: the other shop's name at byte 16 (block 1), and a
            // fixed 16-byte block at every fourth block from 3 to 63, which gives 16 blocks.
            var mem = new byte[1024];
            byte[] shop = Encoding.Default.GetBytes("别家门店");
            Array.Copy(shop, 0, mem, 16, shop.Length);
            for (int t = 3; t < 64; t += 4)
                Array.Copy(new byte[] { 0, 0, 0, 0, 0, 0, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, 0, mem, t * 16, 16);
            File.WriteAllText(Environment.GetEnvironmentVariable("LAUNDER_CARD"), "serial=1A2B3C4D\nmifare=" + BitConverter.ToString(mem).Replace("-", "") + "\n");
            var reader = new DcCardfei();
            reader.InitIC();
            // The card names another shop, so both writes are expected to answer false.
            Assert.False(reader.writeCard());
            Assert.False(reader.WriteCard_XiaoFei());
            reader.ExitIC();
        }

        [Fact]
        public void Writing_an_IC_card_whose_security_code_is_refused_reports_it()
        {
            // The card file holds only a psc entry, and each of the two writes must record the
            // refusal message.
            File.WriteAllText(Environment.GetEnvironmentVariable("LAUNDER_CARD"), "psc=123456\n");
            Ui.Run(() => new Card().writeCard());
            Assert.Contains("IC卡校验密码不正确！", Ui.Messages);
            Ui.Run(() => new Card().XuCard());
            Assert.Contains("IC卡校验密码不正确！", Ui.Messages);
        }

        [Fact]
        public void The_cash_drawer_opens_through_the_pos_library()
        {
            DateTime t0 = DateTime.Now;
            new local_class().OpenCashDrawering();
            Assert.Contains("\u001Bp\u00000", SpoolText("usbprint", t0)); // ESC p 0 0x30: the drawer kick
        }

        [Fact]
        public void A_crystal_report_prints_its_bound_rows()
        {
            var lc = new local_class();
            string pdh = Tag + "C";
            lc.p_exen("insert into t_shouyi_kaidan(piaodanhao,yiwu_name,huiyuan_name) values('" + pdh + "','大衣','王五')");
            DataSet ds = lc.p_dataset("select * from v_shouyi_kaidan where piaodanhao='" + pdh + "'", "v_shouyi_kaidan");
            DateTime t0 = DateTime.Now;
            new launder.Nprint().CR176quyi(ds);
            // Reads every spool file written since t0, so the assertions hold whichever file the
            // report went to.
            string text = SpoolText("", t0);
            Assert.Contains(pdh, text);
            Assert.Contains("CrystalReport176", text);
        }

        [Fact]
        public void An_sms_goes_out_through_the_modem_and_a_bad_number_drops_the_link()
        {
            DateTime t0 = DateTime.Now;
            Assert.True(GsmSend.Sms_Link(1, 9600));
            GsmSend.LinkUser = "";
            GsmSend.telephone = "13900000009";
            GsmSend.sendinfo = "您的衣物已洗好" + Tag;
            launder.短信发送模块.SendInfo.AutoSend();
            string text = SpoolText("sms", t0);
            Assert.Contains("13900000009", text);
            Assert.Contains("您的衣物已洗好" + Tag, text);

            // A malformed number makes the send fail, and afterwards isonline must be false.
            Assert.False(GsmSend.Sms_SendNote("13x", "x"));
            Assert.False(GsmSend.isonline);
        }

        [Fact]
        public void A_call_on_the_caller_id_box_shows_the_member()
        {
            var lc = new local_class();
            // Pads the suffix to eight digits; for example, 4521 gives "13700004521".
            string tel = "137" + (DateTime.Now.Ticks % 100000000).ToString("00000000");
            lc.p_exen("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji) values('" + Tag + "L','赵六','" + tel + "')");
            object show = Internal("launder.来电显示.PhoneShow");
            var box = new AxPHONIC_USBLib.AxPhonic_usb();
            Set(show, "Phonic_usb", box);
            Assert.True((bool)show.GetType().GetMethod("PhoneShowStart").Invoke(show, null));
            Ui.Pump(80);
            box.SimulateCall(tel);
            // After the simulated call, PhoneShow's phonecallid field must hold the calling
            // number.
            Assert.Equal(tel, show.GetType().GetField("phonecallid").GetValue(show));
            Ui.Run(() =>
            {
                using (var f = new launder.来电显示.Frm_PhoneShow(tel))
                {
                    f.Show();
                    Ui.Pump();
                    Assert.Equal("赵六", Ui.Get<Label>(f, "lab_name").Text);
                }
            });
            box.CloseDevice();
        }

        [Fact]
        public void The_caller_window_counts_the_member_s_pieces_in_the_shop()
        {
            var lc = new local_class();
            string tel = "136" + (DateTime.Now.Ticks % 100000000).ToString("00000000");
            lc.p_exen("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji) values('" + Tag + "M','钱七','" + tel + "')");
            string id = lc.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_shouji='" + tel + "'", "t", "id");
            lc.p_exen("insert into t_shouyi_kaidan(piaodanhao,yiwu_name,jianshu,huiyuan_id) values('" + Tag + "M1','西服',3," + id + ")");
            lc.p_exen("insert into t_shouyi_kaidan(piaodanhao,yiwu_name,jianshu,huiyuan_id) values('" + Tag + "M2','大衣',2," + id + ")");
            Ui.Run(() =>
            {
                using (var f = new launder.来电显示.Frm_PhoneShow(tel))
                {
                    f.Show();
                    Ui.Pump();
                    // The member has two orders of 3 and 2 pieces, so the label must read 5.
                    Assert.Equal(5m, decimal.Parse(Ui.Get<Label>(f, "lab_dianneiyiwu").Text));
                }
            });
        }
    }
}
