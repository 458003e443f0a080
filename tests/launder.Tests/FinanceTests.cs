using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using launder.launder_class;
using Xunit;

namespace launder.Tests
{
    /// <summary>Shop accounts: expenses and assets, investment and the yearly ledgers, other income, the in-shop ledger, settlement.</summary>
    public class FinanceTests
    {
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }

        static object Scalar(string sql, params object[] values)
        {
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        static T Open<T>() where T : Form, new()
        {
            F_main.fendian_name = "试用门店";
            F_main.luming = "试用";
            local_class.NowDate = DateTime.Now;
            var form = new T();
            form.Show();
            Ui.Pump();
            return form;
        }

        static DataView Grid(Form form, string name)
        {
            return (DataView)Ui.Get<DataGrid>(form, name).DataSource;
        }

        [Fact]
        public void A_daily_expense_added_in_F_zhicu_shows_in_its_list_and_the_cash_journal()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<ComboBox>(form, "cbbItemName").Text = "FIN房租";
                Ui.Get<TextBox>(form, "txtMoney").Text = "300";
                Ui.Get<TextBox>(form, "txtPeople").Text = "张三";
                var d1 = Ui.Get<DateTimePicker>(form, "dateTimePicker1");
                var d2 = Ui.Get<DateTimePicker>(form, "dateTimePicker2");
                d1.Checked = true; d2.Checked = true;
                d1.Value = DateTime.Now.Date.AddDays(-2); d2.Value = DateTime.Now.Date;
                Ui.Raise(form, "btnAdd_Click");
                Assert.Contains("提交成功！", Ui.Messages);
                DataView list = Grid(form, "dgrichangzhichu");
                list.RowFilter = "name='FIN房租'";
                Assert.Equal(1, list.Count);
                Assert.Equal(300m, Convert.ToDecimal(list[0]["jine"]));
                Assert.Equal(300m, Convert.ToDecimal(Scalar("select dnummber from t_mingxitable where content='FIN房租'")));
                // 300 over three days: 100 a day in the per-day show rows
                Assert.Equal(300.0, Convert.ToDouble(Scalar("select sum(m1+m2+m3+m4+m5+m6+m7+m8+m9+m10+m11+m12+m13+m14+m15+m16+m17+m18+m19+m20+m21+m22+m23+m24+m25+m26+m27+m28+m29+m30+m31) from t_richangzhichu_show where itemname='FIN房租'")), 3);
                form.Dispose();
            });
        }

        [Fact]
        public void Other_income_added_in_F_qita_shouru_shows_in_its_list()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_qita_shouru>();
                Ui.Get<ComboBox>(form, "itemname").Text = "FIN废品";
                Ui.Get<TextBox>(form, "itemmoney").Text = "45.5";
                Ui.Get<TextBox>(form, "txtPeople").Text = "李四";
                Ui.Get<DateTimePicker>(form, "shourudate").Checked = true;
                Ui.Raise(form, "btnAdd_Click");
                DataView list = Grid(form, "dgrichangzhichu");
                list.RowFilter = "itemname='FIN废品'";
                Assert.Equal(1, list.Count);
                Assert.Equal(45.5m, Convert.ToDecimal(list[0]["itemmoney"]));
                form.Dispose();
            });
        }

        [Fact]
        public void Investment_then_withdrawal_in_F_Touzi_keeps_the_running_total()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_Touzi>();
                object before = Scalar("select z_totle from t_zhangmu where id=(select max(id) from t_zhangmu)");
                double start = before == null || before is DBNull ? 0 : Convert.ToDouble(before);
                Ui.Get<RadioButton>(form, "radioButton1").Checked = true;
                Ui.Get<TextBox>(form, "txttouzi").Text = "1000";
                Ui.Get<TextBox>(form, "txttoupeople").Text = "FIN股东";
                Ui.Raise(form, "btnAdd_Click");
                Ui.Get<RadioButton>(form, "radioButton2").Checked = true;
                Ui.Get<TextBox>(form, "txttizi").Text = "300";
                Ui.Get<TextBox>(form, "txttipeople").Text = "FIN股东";
                Ui.Raise(form, "btnAdd_Click");
                Assert.Equal(new[] { "操作成功！", "操作成功！" }, Ui.Messages.ToArray());
                DataView list = Grid(form, "dataGrid1");
                list.RowFilter = "z_touzip='FIN股东' or z_tizoup='FIN股东'";
                Assert.Equal(2, list.Count);
                Assert.Equal(start + 700, Convert.ToDouble(Scalar("select z_totle from t_zhangmu where id=(select max(id) from t_zhangmu)")));
                form.Dispose();
            });
        }

        [Fact]
        public void The_yearly_ledger_of_F_Touzi_totals_the_investments_and_withdrawals_written_through_the_program()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_Touzi>();
                Ui.Get<RadioButton>(form, "radioButton1").Checked = true;
                Ui.Get<TextBox>(form, "txttouzi").Text = "250";
                Ui.Get<TextBox>(form, "txttoupeople").Text = "FIN总账";
                Ui.Raise(form, "btnAdd_Click");
                string year = DateTime.Now.Year.ToString();
                Ui.Get<ComboBox>(form, "cbbyearZG").Text = year;
                Ui.Raise(form, "button1ZG_Click");
                decimal touzi = Convert.ToDecimal(Scalar("select sum(cast(z_touzi as decimal(18,2))) from t_zhangmu where addyear=@p0", year));
                decimal tizou = Convert.ToDecimal(Scalar("select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where addyear=@p0", year));
                Assert.True(touzi >= 250);
                Assert.Equal(touzi, Convert.ToDecimal(Ui.Get<Label>(form, "lbltouziZG").Text));
                Assert.Equal(tizou, Convert.ToDecimal(Ui.Get<Label>(form, "lbltizouZG").Text));
                DataView ledger = Grid(form, "dataGrid1ZG");
                ledger.RowFilter = "itemname='投资'";
                Assert.Equal(1, ledger.Count);
                form.Dispose();
            });
        }

        [Fact]
        public void Settlement_in_Frm_zhiyuanjiezhang_is_listed_by_F_DianneiZhangmu_and_closes_the_other_income_list()
        {
            Ui.Run(() =>
            {
                long before = Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan"));
                var settle = Open<launder.业务管理.Frm_zhiyuanjiezhang>();
                Ui.Raise(settle, "bt_jiezhang_Click");
                Ui.Pump();
                Assert.Equal(before + 1, Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan")));

                var ledger = Open<launder.业务管理.F_DianneiZhangmu>();
                Ui.Get<RadioButton>(ledger, "rdbdate").Checked = true;
                Ui.Raise(ledger, "button2_Click");
                Assert.True(Grid(ledger, "dgjiezhang").Count >= 1);
                ledger.Dispose();

                // income entered before the settlement is no longer listed
                var income = Open<launder.财务管理.F_qita_shouru>();
                DataView list = Grid(income, "dgrichangzhichu");
                list.RowFilter = "itemname='FIN废品'";
                Assert.Equal(0, list.Count);
                income.Dispose();
            });
        }

        [Fact]
        public void The_monthly_and_yearly_statements_are_written_once_at_start()
        {
            Ui.Run(() =>
            {
                var main = new F_main();
                Ui.Raise(main, "time_zhangdan_Tick");
                Ui.Raise(main, "time_zhangdan_Tick");
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_month_jiezhangdan where Month_jiezhangdan like @p0", DateTime.Now.ToString("yyMM") + "%")));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_year_jiezhangdan where jiezhang_year=@p0", DateTime.Now.Year.ToString())));
                main.Dispose();
            });
        }
            [Fact]
        public void F_PrintHuiYuan_prints_every_settlement_to_the_report()
        {
            Ui.Run(() =>
            {
                var settle = Open<launder.业务管理.Frm_zhiyuanjiezhang>();
                Ui.Raise(settle, "bt_jiezhang_Click");
                string spool = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
                System.IO.Directory.CreateDirectory(spool);
                var old = new System.Collections.Generic.HashSet<string>(System.IO.Directory.GetFiles(spool));
                var tongji = new launder.业务管理.F_jiezhang_tongji();
                tongji.radioButton3.Checked = true;
                var print = new launder.业务管理.F_PrintHuiYuan(tongji);
                print.Show();
                Ui.Pump();
                string file = System.Array.Find(System.IO.Directory.GetFiles(spool), f => !old.Contains(f) && f.Contains("crystal-"));
                Assert.NotNull(file);
                string text = System.IO.File.ReadAllText(file);
                Assert.Contains("table: t_fendian_zhangdan", text);
                long rows = Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan"));
                Assert.Equal(rows, text.TrimEnd('\n').Split('\n').Length - 5);
                tongji.Dispose();
            });
        }
    }
}
