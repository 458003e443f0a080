/*
 * Drives the shop's finance screens end to end against the database named by the ConnectionString
 * app setting, then checks both what each screen shows and the rows it writes. Scalar is the only
 * direct database access: it seeds rows, cleans up and reads results back. Open builds a screen
 * after setting the shop and date statics it is opened with. CashOrder and Ledger share one
 * logged-in F_main kept in a static field, so every test in the class after the first reuses that
 * main window. Test data uses names that start with FIN so the assertions can pick their own rows
 * out of shared tables.
 */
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
        /// <summary>
        /// Read on each access, so a change to the app setting takes effect on the next query.
        /// </summary>
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }

        static object Scalar(string sql, params object[] values)
        {
            // The using block closes the connection even when the command throws, so no connection
            // outlives a call.
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Opens a screen the way the application does. The new() constraint lets the helper build
        /// any form that has a parameterless constructor.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            // These statics are assigned before new T(), so the form finds the shop name, the
            // luming value and a current NowDate during construction and Show. NowDate is reset on
            // every open, so each screen gets the time it was opened rather than a time left over
            // from an earlier test.
            F_main.fendian_name = "试用门店";
            F_main.luming = "试用";
            local_class.NowDate = DateTime.Now;
            var form = new T();
            form.Show();
            Ui.Pump();
            return form;
        }

        /// <summary>
        /// The cast expects the grid to be bound to a DataView. Any other DataSource throws
        /// InvalidCastException here, and the test fails at this point rather than at a later
        /// assertion.
        /// </summary>
        static DataView Grid(Form form, string name)
        {
            return (DataView)Ui.Get<DataGrid>(form, name).DataSource;
        }

        /// <summary>
        /// Created once, on the first call to CashOrder or Ledger, and logged in as 001 with 888.
        /// It stays static, so later tests in the same run reuse both the window and the login.
        /// </summary>
        static F_main main;

        /// <summary>A cash order of one suit at this price through the intake screen and its checkout (as in GarmentTests).</summary>
        static void CashOrder(string kahao, string ticket, double price)
        {
            // The login runs only when the window is first built, so calling it again cannot start
            // a second session.
            if (main == null)
            {
                main = new F_main();
                Ui.Login(main, "001", "888");
            }
            // Adds a member card numbered kahao whose balances and counters all start at zero, so
            // the order below is paid in cash rather than from the card.
            Scalar("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji,kazhong,ka_name,kaneiyue,f_zengkuan,xiaofeijine,kaneixiaofei,zengkuanxiaofei,xianjinxiaofei,xiaofeicishu) values(@p0,@p1,'13900000000','','',0,0,0,0,0,0,0)", kahao, "客" + kahao);
            // Deleting before inserting leaves exactly one 西服 price row, whatever an earlier call
            // left behind. Its first price column takes the price, and dazhe 1 is written with it.
            Scalar("delete from t_xiyi where yw_name='西服'");
            Scalar("insert into t_xiyi(dalei,yw_name,puxi,changguixi,jingxi,dantang,puran,dazhe,order_id) values('普通衣物','西服',@p0,0,0,0,0,1,1)", price);
            // Each of these six files is overwritten with an empty piaodan root, so the intake
            // screen starts without any garment lines from a previous order.
            foreach (var f in new[] { "shouyi_kaidan.xml", "putong_yiwu.xml", "pizhi_yiwu.xml", "qita_yiwu.xml", "xie_yiwu.xml", "xiugai_yiwu.xml" })
                System.IO.File.WriteAllText(System.IO.Path.Combine(Application.StartupPath, f), "<?xml version=\"1.0\" encoding=\"utf-8\"?><piaodan></piaodan>");
            // Set before the constructor and cleared right after Show, so this screen picks up the
            // card while forms opened later do not.
            launder.收衣管理.F_shouyi_yiwuxinxi.pub_huiyuan_kahao = kahao;
            var form = new launder.收衣管理.F_shouyi_yiwuxinxi();
            form.Show();
            Ui.Pump();
            launder.收衣管理.F_shouyi_yiwuxinxi.pub_huiyuan_kahao = "";
            launder.收衣管理.F_shouyi_yiwuxinxi.p_piaodanhao = ticket;
            // piaohao is the last six characters of the ticket: FN0000200001 gives 200001.
            launder.收衣管理.F_shouyi_yiwuxinxi.piaohao = ticket.Substring(ticket.Length - 6);
            Ui.Get<ComboBox>(form, "cb_yiwu").SelectedItem = "西服";
            // The service item text joins a space and the price, so a price of 30 selects "干洗 30".
            // double.ToString writes 30 without decimals, which is why whole prices match.
            Ui.Get<ComboBox>(form, "cb_fuwu").SelectedItem = "干洗 " + price;
            Ui.Raise(form, "bt_tianjia_Click");
            form.Dispose();
            var pay = new launder.收衣管理.F_ShowClother();
            pay.Show();
            Ui.Pump();
            // The amount tendered equals the price, so the checkout is paid in full with no
            // change.
            Ui.Get<TextBox>(pay, "txtfukuan").Text = price.ToString();
            Ui.Raise(pay, "btnMoney_Click");
            Ui.Pump();
            // The checkout handler may already have closed the screen, so it is disposed only if
            // it is still open.
            if (!pay.IsDisposed) pay.Dispose();
        }

        /// <summary>Runs act on F_DianneiZhangmu as its accounts tile opens it for the seeded operator.</summary>
        static void Ledger(Action<launder.业务管理.F_DianneiZhangmu> act)
        {
            // The same lazy creation as in CashOrder, so either helper can be the first to run.
            if (main == null) { main = new F_main(); Ui.Login(main, "001", "888"); }
            // The assertion fails the test when this call reports false, and the action is then
            // not known to have run.
            Assert.True(Ui.Dialog(() => Ui.Tile(main, "pictureBox61"), act));
        }

        /// <summary>F_DianneiZhangmu by today's date: the labels of the ticket tab and the cash tab, and the tickets of their grids.</summary>
        static string[] TodaysLedger()
        {
            // Filled inside the callback. The method returns it after Ledger, so the array is
            // complete only if the callback ran.
            string[] result = null;
            Ledger(form =>
            {
                // The date radio button is checked before button2_Click, so the search is limited
                // to today.
                Ui.Get<RadioButton>(form, "rdbdate").Checked = true;
                Ui.Raise(form, "button2_Click");
                // The tab is switched and its change handler raised explicitly before each grid is
                // read, so each grid is refreshed for its own tab.
                var tabs = Ui.Get<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPage1");
                Ui.Raise(form, "tabControl1_SelectedIndexChanged");
                // ToTable follows the view's current filter and sort, so the joined ticket list
                // shows what the grid shows. An empty grid gives an empty string.
                string piaodan = string.Join(",", Array.ConvertAll(Grid(form, "dgpiaodan").ToTable().Select(), r => r["piaodanhao"].ToString()));
                tabs.SelectedTab = Ui.Get<TabPage>(form, "tabPage2");
                Ui.Raise(form, "tabControl1_SelectedIndexChanged");
                string money = string.Join(",", Array.ConvertAll(Grid(form, "dgmoney").ToTable().Select(), r => r["piaodanhao"].ToString()));
                // The seven entries are, in order: ticket tab count and items, cash tab count,
                // items and money, then the two comma-separated ticket lists.
                result = new[] { Ui.Get<Label>(form, "lblpiaodan_piaodanshu").Text, Ui.Get<Label>(form, "lblpiaodan_yiwu").Text,
                    Ui.Get<Label>(form, "lblmoneypiaodan").Text, Ui.Get<Label>(form, "lblmoneyyiwu").Text, Ui.Get<Label>(form, "lblmoneymoney").Text, piaodan, money };
            });
            return result;
        }

        /// <summary>
        /// One cash order of one suit at 30 should raise both tabs by one ticket and one item, and
        /// the cash money by exactly 30.
        /// </summary>
        [Fact]
        public void A_cash_order_taken_at_intake_counts_in_the_ticket_and_cash_tabs_of_F_DianneiZhangmu()
        {
            Ui.Run(() =>
            {
                // Read before the order so the checks compare differences. Other orders placed
                // today then do not affect the result.
                string[] before = TodaysLedger();
                CashOrder("FN2001", "FN0000200001", 30);
                Assert.Equal("现金付款", Scalar("select fukuan_type from t_quzou_yiwu where piaodanhao='FN0000200001'"));
                string[] after = TodaysLedger();
                Assert.Equal(int.Parse(before[0]) + 1, int.Parse(after[0]));
                // Item counts are parsed as decimal because the labels may be written with
                // decimals.
                Assert.Equal(decimal.Parse(before[1]) + 1, decimal.Parse(after[1]));
                Assert.Equal(int.Parse(before[2]) + 1, int.Parse(after[2]));
                Assert.Equal(decimal.Parse(before[3]) + 1, decimal.Parse(after[3]));
                Assert.Equal(decimal.Parse(before[4]) + 30, decimal.Parse(after[4]));
                // Contains runs on the comma-joined string, so this holds wherever the ticket sits
                // in the grid.
                Assert.Contains("FN0000200001", after[5]);
                Assert.Contains("FN0000200001", after[6]);
            });
        }

        /// <summary>Raises a page's add button of F_zhicu and returns the rows of its grid whose cell in the column holds the name.</summary>
        static int Listed(Form form, string handler, string grid, string column, string name)
        {
            // The add handler runs first, so the count reflects the grid as it stands after the
            // add.
            Ui.Raise(form, handler);
            var g = Ui.Get<DataGrid>(form, grid);
            DataView list = Grid(form, grid);
            // The grid's table style is found by the bound table's name. The column is then
            // located by its mapping name, so the count reads the displayed cell and not the
            // column order of the DataTable. A table with no mapped style makes TableStyles return
            // null and throws here.
            var columns = g.TableStyles[list.Table.TableName].GridColumnStyles;
            int n = 0;
            // Every row is checked, so duplicates count: a second add of the same name would
            // return 2.
            for (int r = 0; r < list.Count; r++)
                if (Convert.ToString(g[r, columns.IndexOf(columns[column])]) == name) n++;
            return n;
        }

        [Fact]
        public void Purchases_of_tools_equipment_consumables_and_fixed_assets_in_F_zhicu_are_listed_and_booked()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<Control>(form, "txtgongjuname").Text = "FIN扳手";
                Ui.Get<Control>(form, "txtgongjunummber").Text = "4";
                Ui.Get<Control>(form, "txtgongjumoney").Text = "50";
                Ui.Get<Control>(form, "txtgongjupeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button16_Click", "dggongju", "itemname", "FIN扳手"));
                // The per-unit price is the total over the quantity: 50 over 4 gives 12.5.
                Assert.Equal(12.5, Convert.ToDouble(Scalar("select permoney from t_gongju where itemname='FIN扳手'")));

                Ui.Get<Control>(form, "txtshebeiname").Text = "FIN洗衣机";
                Ui.Get<Control>(form, "txtshebeinummber").Text = "2";
                Ui.Get<Control>(form, "txtshebeimoney").Text = "3000";
                Ui.Get<Control>(form, "txtshebeipeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button18_Click", "dgshebei", "itemname", "FIN洗衣机"));

                Ui.Get<Control>(form, "cbbhaocai").Text = "FIN洗涤剂";
                Ui.Get<Control>(form, "txthaocainummber").Text = "5";
                Ui.Get<Control>(form, "txthaocaimoney").Text = "100";
                Ui.Get<Control>(form, "txthaocaipeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button10_Click", "dghaocai", "itemname", "FIN洗涤剂"));

                Ui.Get<Control>(form, "txtguziname").Text = "FIN柜台";
                Ui.Get<Control>(form, "txtguzinummber").Text = "1";
                Ui.Get<Control>(form, "txtguzimoney").Text = "800";
                Ui.Get<Control>(form, "txtguzipeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button22_Click", "dgguzigoumai", "itemname", "FIN柜台"));

                // Compares the whole list in order, one message per add. An extra or missing
                // prompt anywhere in the four adds fails this check.
                Assert.Equal(new[] { "工具购买成功！", "添加成功！", "耗材添加成功！", "添加成功！" }, Ui.Messages.ToArray());
                // Each purchase writes exactly one cash journal line, named by the item followed
                // by a suffix for its kind.
                foreach (var line in new[] { "FIN扳手工具购买", "FIN洗衣机设备购买", "FIN洗涤剂购买", "FIN柜台固资购买" })
                    Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_mingxitable where content=@p0", line)));
                // The journal takes the total paid, 3000, not a per-unit figure of 1500 for each
                // of the two machines.
                Assert.Equal(3000m, Convert.ToDecimal(Scalar("select dnummber from t_mingxitable where content='FIN洗衣机设备购买'")));
                form.Dispose();
            });
        }

        [Fact]
        public void Wages_and_a_compensation_paid_in_F_zhicu_are_listed_and_booked()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<Control>(form, "cbbname").Text = "FIN王五";
                Ui.Get<Control>(form, "txtjinben").Text = "2000";
                Ui.Get<Control>(form, "txtjiangjin").Text = "300";
                Ui.Get<Control>(form, "txtkouchu").Text = "100";
                Ui.Get<Control>(form, "txtgongzipeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button6_Click", "dggongzi", "name", "FIN王五"));
                // The pay booked is base plus bonus minus deduction: 2000 + 300 - 100 = 2200.
                Assert.Equal(2200m, Convert.ToDecimal(Scalar("select dnummber from t_mingxitable where content='FIN王五工资'")));
                // Month.ToString has no leading zero, so month seven is expected as "7".
                Assert.Equal(DateTime.Now.Month.ToString(), Convert.ToString(Scalar("select mouth from t_gongzi where name='FIN王五'")));

                Ui.Get<Control>(form, "txtName").Text = "FIN顾客";
                Ui.Get<Control>(form, "txtyiwumoney").Text = "120.5";
                Ui.Get<Control>(form, "txtyiwupeople").Text = "张三";
                Assert.Equal(1, Listed(form, "button2_Click", "dgyiwu", "name", "FIN顾客"));
                // The decimal part survives into the journal: 120.5 is not rounded.
                Assert.Equal(120.5m, Convert.ToDecimal(Scalar("select dnummber from t_mingxitable where content='FIN顾客衣物赔偿'")));
                Assert.Equal(new[] { "提交成功！", "衣物赔偿添加成功！" }, Ui.Messages.ToArray());
                form.Dispose();
            });
        }

        [Fact]
        public void The_first_payout_of_a_day_in_F_zhicu_closes_the_cash_journal_of_the_day_before_with_its_balance()
        {
            Ui.Run(() =>
            {
                // Yesterday's dated line holds 5000 in jnummber, so the journal has a day before
                // today to close.
                Scalar("insert into t_mingxitable(rudate,content,jnummber,dnummber) values(@p0,'FIN昨日收入',5000,0)", DateTime.Now.Date.AddDays(-1));
                // The balance over the whole journal, income minus payout with nulls taken as
                // zero. It is read before the payout, so it includes the 5000 just added but not
                // today's 10.
                decimal balance = Convert.ToDecimal(Scalar("select sum(isnull(jnummber,0)-isnull(dnummber,0)) from t_mingxitable"));
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<Control>(form, "txtName").Text = "FIN隔日";
                Ui.Get<Control>(form, "txtyiwumoney").Text = "10";
                Ui.Get<Control>(form, "txtyiwupeople").Text = "张三";
                Ui.Raise(form, "button2_Click");
                form.Dispose();
                // y1 to y10 are joined as the whole part and y11 to y12 as the fraction, with a
                // point between them. A null column counts as empty.
                string digits = Convert.ToString(Scalar("select isnull(y1,'')+isnull(y2,'')+isnull(y3,'')+isnull(y4,'')+isnull(y5,'')+isnull(y6,'')+isnull(y7,'')+isnull(y8,'')+isnull(y9,'')+isnull(y10,'')+'.'+isnull(y11,'')+isnull(y12,'') from t_mingxitable where content='FIN昨日收入'"));
                // InvariantCulture makes the point the decimal separator on any machine. decimal
                // equality compares values, so 5000 and 5000.00 are equal.
                Assert.Equal(balance, decimal.Parse(digits, System.Globalization.CultureInfo.InvariantCulture));
                // Today's own line stays open: its first and tenth y columns are both empty.
                Assert.Equal("", Convert.ToString(Scalar("select isnull(y1,'')+isnull(y10,'') from t_mingxitable where content='FIN隔日衣物赔偿'")));
            });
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
                // From two days ago to today is three days counted inclusively. That is what the
                // per-day split below divides by.
                d1.Value = DateTime.Now.Date.AddDays(-2); d2.Value = DateTime.Now.Date;
                Assert.Equal(1, Listed(form, "btnAdd_Click", "dgrichangzhichu", "name", "FIN房租"));
                Assert.Contains("提交成功！", Ui.Messages);
                DataView list = Grid(form, "dgrichangzhichu");
                list.RowFilter = "name='FIN房租'";
                Assert.Equal(300m, Convert.ToDecimal(list[0]["jine"]));
                Assert.Equal(300m, Convert.ToDecimal(Scalar("select dnummber from t_mingxitable where content='FIN房租'")));
                // 300 over three days: 100 a day in the per-day show rows
                const string days = "select sum(m1+m2+m3+m4+m5+m6+m7+m8+m9+m10+m11+m12+m13+m14+m15+m16+m17+m18+m19+m20+m21+m22+m23+m24+m25+m26+m27+m28+m29+m30+m31) from t_richangzhichu_show where itemname='FIN房租'";
                // Summing all 31 day columns over every matching row gives the full 300 back,
                // whichever months the days fall in. The comparison is rounded to 3 decimal
                // places, so a third of an amount that does not divide exactly still matches.
                Assert.Equal(300.0, Convert.ToDouble(Scalar(days)), 3);
                // an edit that ends before it starts is refused and keeps the show rows
                list.RowFilter = "";
                // When several rows match, the last one ends up selected. The change handler is
                // then raised so the form loads that row into its fields.
                for (int i = 0; i < list.Count; i++) if (Convert.ToString(list[i]["name"]) == "FIN房租") Ui.Get<DataGrid>(form, "dgrichangzhichu").CurrentRowIndex = i;
                Ui.Raise(form, "dgrichangzhichu_CurrentCellChanged");
                // The end date moves to four days ago, before the start two days ago.
                d2.Value = DateTime.Now.Date.AddDays(-4);
                Ui.Raise(form, "btnEdit_Click");
                Assert.Contains("起始日期不能大于截止日期", Ui.Messages);
                Assert.Equal(300.0, Convert.ToDouble(Scalar(days)), 3);
                form.Dispose();
            });
        }

        [Fact]
        public void A_damage_added_in_F_zhicu_from_a_history_row_before_any_stock_search_asks_for_the_equipment()
        {
            Ui.Run(() =>
            {
                // Inserted directly into the table, so the damage history has a row while no
                // equipment search has been made on the screen.
                Scalar("insert into t_shebei_sunhuai(itemname,yuanyin,people,peichang,sundate,dianming,roadname,code) values('FIN烘干机','摔坏','张三',10,@p0,'试用门店','试用',1)", DateTime.Now.Date);
                var form = Open<launder.财务管理.F_zhicu>();
                // The tab holding the history grid is brought forward and its change handler
                // raised, so the grid is filled the way a person would see it.
                ShowGrid(form, "dataGrid1SBBS");
                Ui.Raise(form, "tabControl4_SelectedIndexChanged");
                DataView list = Grid(form, "dataGrid1SBBS");
                for (int i = 0; i < list.Count; i++) if (Convert.ToString(list[i]["itemname"]) == "FIN烘干机") Ui.Get<DataGrid>(form, "dataGrid1SBBS").CurrentRowIndex = i;
                Ui.Raise(form, "dataGrid1SBBS_CurrentCellChanged");
                Ui.Raise(form, "btnAddSBBS_Click");
                // A single prompt asking for the equipment, and the row count below stays at 1, so
                // nothing was added.
                Assert.Equal(new[] { "请选择损坏的设备！" }, Ui.Messages.ToArray());
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_shebei_sunhuai where itemname='FIN烘干机'")));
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
                // Checking the date picker makes the entry carry that date.
                Ui.Get<DateTimePicker>(form, "shourudate").Checked = true;
                Ui.Raise(form, "btnAdd_Click");
                DataView list = Grid(form, "dgrichangzhichu");
                list.RowFilter = "itemname='FIN废品'";
                Assert.Equal(1, list.Count);
                Assert.Equal(45.5m, Convert.ToDecimal(list[0]["itemmoney"]));
                // Its line in the cash journal, under the entry's code; an edit of the amount rewrites it.
                string code = Convert.ToString(list[0]["code"]);
                // The j columns are joined as text, so 45.5 reads as the digits 455 with no point.
                // having count(*)=1 makes the query return null unless exactly one line has this
                // code and content, so each check also proves the line was not duplicated.
                const string digits = "select max(j1+j2+j3+j4+j5+j6+j7+j8+j9+j10+j11+j12) from t_mingxitable where code=@p0 and content=N'FIN废品' having count(*)=1";
                Assert.Equal("455", Convert.ToString(Scalar(digits, code)));
                list.RowFilter = "";
                var grid = Ui.Get<DataGrid>(form, "dgrichangzhichu");
                // The grid row is picked by the entry's code, not its name, so an earlier entry
                // with the same name is not touched.
                for (int i = 0; i < list.Count; i++) if (Convert.ToString(list[i]["code"]) == code) grid.CurrentRowIndex = i;
                Ui.Get<TextBox>(form, "itemmoney").Text = "60";
                Ui.Raise(form, "btnEdit_Click");
                // The same journal line is rewritten in place: 60 replaces 455 and there is still
                // only one line.
                Assert.Equal("60", Convert.ToString(Scalar(digits, code)));
                // an edit whose save fails keeps the entry and its ledger line
                list = Grid(form, "dgrichangzhichu");
                for (int i = 0; i < list.Count; i++) if (Convert.ToString(list[i]["code"]) == code) grid.CurrentRowIndex = i;
                Ui.Raise(form, "dgrichangzhichu_CurrentCellChanged");
                // A lone point cannot be read as an amount, so the save fails. The journal line
                // must still hold 60.
                Ui.Get<TextBox>(form, "itemmoney").Text = ".";
                Ui.Raise(form, "btnEdit_Click");
                Assert.Contains("修改失败！", Ui.Messages);
                Assert.Equal("60", Convert.ToString(Scalar(digits, code)));
                form.Dispose();
            });
        }

        [Fact]
        public void Investment_then_withdrawal_in_F_Touzi_keeps_the_running_total()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_Touzi>();
                // The running total sits on the newest t_zhangmu row, the one with the highest id.
                object before = Scalar("select z_totle from t_zhangmu where id=(select max(id) from t_zhangmu)");
                // An empty table returns null and a null column returns DBNull. Both count as a
                // start of 0.
                double start = before == null || before is DBNull ? 0 : Convert.ToDouble(before);
                // radioButton1 selects the investment fields txttouzi and txttoupeople, and
                // radioButton2 the withdrawal fields.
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
                // Investors and withdrawers are kept in separate columns, so the filter checks
                // both to find the two rows.
                list.RowFilter = "z_touzip='FIN股东' or z_tizoup='FIN股东'";
                Assert.Equal(2, list.Count);
                // 1000 in and 300 out leave the running total 700 above where it started.
                Assert.Equal(start + 700, Convert.ToDouble(Scalar("select z_totle from t_zhangmu where id=(select max(id) from t_zhangmu)")));
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_F_Touzi_grid_deletes_that_entry()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_Touzi>();
                foreach (var who in new[] { "FIN先投", "FIN后投" })
                {
                    Ui.Get<RadioButton>(form, "radioButton1").Checked = true;
                    Ui.Get<TextBox>(form, "txttouzi").Text = "10";
                    Ui.Get<TextBox>(form, "txttoupeople").Text = who;
                    Ui.Raise(form, "btnAdd_Click");
                }
                // as a click on the id header sorts the grid, newest first
                Grid(form, "dataGrid1").Sort = "id desc";
                Ui.Get<DataGrid>(form, "dataGrid1").CurrentRowIndex = 0;
                Ui.Raise(form, "btnDelete_Click");
                Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from t_zhangmu where z_touzip='FIN后投'")));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_zhangmu where z_touzip='FIN先投'")));
                form.Dispose();
            });
        }

        /// <summary>Brings the tab pages that hold this grid to the front, as a person does before working in it.</summary>
        static void ShowGrid(Form form, string grid)
        {
            // Walks up from the grid through each parent. Every tab page on the way is selected,
            // so a grid inside nested tabs is brought fully forward.
            for (Control c = Ui.Get<Control>(form, grid); c != null; c = c.Parent)
                if (c is TabPage && c.Parent is TabControl) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            Ui.Pump();
        }

        /// <summary>
        /// Sorts a grid newest first, as a click on its id header does, selects its top row,
        /// checks that the name box shows the newer entry and deletes it: only the older entry stays.
        /// </summary>
        static void DeleteNewest(Form form, string grid, string nameBox, string delete, string table, string column, string older, string newer)
        {
            // Sorting by id descending puts the newer of the two entries on top.
            Grid(form, grid).Sort = "id desc";
            Ui.Get<DataGrid>(form, grid).CurrentRowIndex = 0;
            // The handler name is built from the grid name, so each grid given here needs a
            // matching CurrentCellChanged handler.
            Ui.Raise(form, grid + "_CurrentCellChanged");
            Assert.Equal(newer, Ui.Get<Control>(form, nameBox).Text);
            Ui.Raise(form, delete);
            // The table and column are joined into the SQL text, while the names they are compared
            // with are bound as a parameter.
            Assert.Equal(0L, Convert.ToInt64(Scalar("select count(*) from " + table + " where " + column + "=@p0", newer)));
            Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from " + table + " where " + column + "=@p0", older)));
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_daily_expense_grid_of_F_zhicu_deletes_that_expense()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                ShowGrid(form, "dgrichangzhichu");
                foreach (var name in new[] { "FIN先支出", "FIN后支出" })
                {
                    Ui.Get<ComboBox>(form, "cbbItemName").Text = name;
                    Ui.Get<TextBox>(form, "txtMoney").Text = "30";
                    Ui.Get<TextBox>(form, "txtPeople").Text = "张三";
                    // Both date pickers are checked but their values are left as they are, so each
                    // expense gets the pickers' default range.
                    Ui.Get<DateTimePicker>(form, "dateTimePicker1").Checked = true;
                    Ui.Get<DateTimePicker>(form, "dateTimePicker2").Checked = true;
                    Ui.Raise(form, "btnAdd_Click");
                }
                DeleteNewest(form, "dgrichangzhichu", "cbbItemName", "btnDelete_Click", "t_richangzhichu", "name", "FIN先支出", "FIN后支出");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_compensation_grid_of_F_zhicu_deletes_that_compensation()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                ShowGrid(form, "dgyiwu");
                foreach (var name in new[] { "FIN先赔", "FIN后赔" })
                {
                    Ui.Get<Control>(form, "txtName").Text = name;
                    Ui.Get<Control>(form, "txtyiwumoney").Text = "20";
                    Ui.Get<Control>(form, "txtyiwupeople").Text = "张三";
                    Ui.Raise(form, "button2_Click");
                }
                DeleteNewest(form, "dgyiwu", "txtName", "button4_Click", "t_yiwupeichang", "name", "FIN先赔", "FIN后赔");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_consumables_grid_of_F_zhicu_deletes_that_purchase()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                ShowGrid(form, "dghaocai");
                foreach (var name in new[] { "FIN先耗材", "FIN后耗材" })
                {
                    Ui.Get<Control>(form, "cbbhaocai").Text = name;
                    Ui.Get<Control>(form, "txthaocainummber").Text = "1";
                    Ui.Get<Control>(form, "txthaocaimoney").Text = "10";
                    Ui.Get<Control>(form, "txthaocaipeople").Text = "张三";
                    Ui.Raise(form, "button10_Click");
                }
                DeleteNewest(form, "dghaocai", "cbbhaocai", "button12_Click", "t_haocai", "itemname", "FIN先耗材", "FIN后耗材");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_fixed_asset_grid_of_F_zhicu_deletes_that_asset()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                ShowGrid(form, "dgguzigoumai");
                foreach (var name in new[] { "FIN先资产", "FIN后资产" })
                {
                    Ui.Get<Control>(form, "txtguziname").Text = name;
                    Ui.Get<Control>(form, "txtguzinummber").Text = "1";
                    Ui.Get<Control>(form, "txtguzimoney").Text = "100";
                    Ui.Get<Control>(form, "txtguzipeople").Text = "张三";
                    Ui.Raise(form, "button22_Click");
                }
                DeleteNewest(form, "dgguzigoumai", "txtguziname", "button24_Click", "t_gudingzichan", "itemname", "FIN先资产", "FIN后资产");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_equipment_repair_grid_of_F_zhicu_deletes_that_repair()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<Control>(form, "txtshebeiname").Text = "FIN熨斗";
                Ui.Get<Control>(form, "txtshebeinummber").Text = "1";
                Ui.Get<Control>(form, "txtshebeimoney").Text = "500";
                Ui.Get<Control>(form, "txtshebeipeople").Text = "张三";
                Ui.Raise(form, "button18_Click");
                // The repair grid is reached only after an equipment purchase, so FIN熨斗 exists to
                // be picked in cbbshebei.
                ShowGrid(form, "dgshewei");
                Ui.Get<Control>(form, "cbbshebei").Text = "FIN熨斗";
                Ui.Raise(form, "button29_Click");
                foreach (var item in new[] { "FIN先修", "FIN后修" })
                {
                    // Before each repair, the first row of the equipment list is selected and its
                    // change handler raised, so both repairs attach to the same equipment.
                    Ui.Get<DataGrid>(form, "dataGrid1").CurrentRowIndex = 0;
                    Ui.Raise(form, "dataGrid1_CurrentCellChanged");
                    Ui.Get<Control>(form, "txtsheweiitem").Text = item;
                    Ui.Get<Control>(form, "txtweixiumoney").Text = "5";
                    Ui.Get<Control>(form, "txthejimoney").Text = "5";
                    Ui.Get<Control>(form, "txtsheweipeople").Text = "张三";
                    Ui.Raise(form, "button26_Click");
                }
                DeleteNewest(form, "dgshewei", "txtsheweiitem", "button28_Click", "t_shebei_weixiu", "weixiuname", "FIN先修", "FIN后修");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_fixed_asset_upkeep_grid_of_F_zhicu_deletes_that_upkeep()
        {
            Ui.Run(() =>
            {
                var form = Open<launder.财务管理.F_zhicu>();
                Ui.Get<Control>(form, "txtguziname").Text = "FIN货架";
                Ui.Get<Control>(form, "txtguzinummber").Text = "1";
                Ui.Get<Control>(form, "txtguzimoney").Text = "300";
                Ui.Get<Control>(form, "txtguzipeople").Text = "张三";
                Ui.Raise(form, "button22_Click");
                // The upkeep grid is reached only after this fixed asset is bought, so FIN货架
                // exists to be picked in cbbzichan.
                ShowGrid(form, "dgguziwei");
                Ui.Get<Control>(form, "cbbzichan").Text = "FIN货架";
                Ui.Raise(form, "button30_Click");
                foreach (var item in new[] { "FIN先保养", "FIN后保养" })
                {
                    // Before each upkeep, the first row of the asset list is selected and its
                    // handler raised, so both upkeeps go to one asset.
                    Ui.Get<DataGrid>(form, "dataGrid2").CurrentRowIndex = 0;
                    Ui.Raise(form, "dataGrid2_CurrentCellChanged");
                    Ui.Get<Control>(form, "txtzichanitem").Text = item;
                    Ui.Get<Control>(form, "txtweifei").Text = "5";
                    Ui.Get<Control>(form, "txtzichanheji").Text = "5";
                    Ui.Get<Control>(form, "txtzichanpeople").Text = "张三";
                    Ui.Raise(form, "button34_Click");
                }
                DeleteNewest(form, "dgguziwei", "txtzichanitem", "button32_Click", "t_gudingzichan_weihu", "weihuname", "FIN先保养", "FIN后保养");
                form.Dispose();
            });
        }

        [Fact]
        public void Deleting_a_row_of_the_sorted_other_income_list_of_F_qita_shouru_deletes_that_entry()
        {
            Ui.Run(() =>
            {
                // Mono's grid sorts on a header click although the list's table style disallows it
                var form = Open<launder.财务管理.F_qita_shouru>();
                foreach (var name in new[] { "FIN先收入", "FIN后收入" })
                {
                    Ui.Get<ComboBox>(form, "itemname").Text = name;
                    Ui.Get<TextBox>(form, "itemmoney").Text = "15";
                    Ui.Get<TextBox>(form, "txtPeople").Text = "李四";
                    Ui.Get<DateTimePicker>(form, "shourudate").Checked = true;
                    Ui.Raise(form, "btnAdd_Click");
                    // an entry's code is its date and the second it was entered
                    System.Threading.Thread.Sleep(1100);
                }
                DeleteNewest(form, "dgrichangzhichu", "itemname", "btnDelete_Click", "t_qita_shouru", "itemname", "FIN先收入", "FIN后收入");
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
                // This sum does not need isnull: the investment of 250 just made guarantees at
                // least one row for the year.
                decimal touzi = Convert.ToDecimal(Scalar("select sum(cast(z_touzi as decimal(18,2))) from t_zhangmu where addyear=@p0", year));
                // With no withdrawals this year, the sum would be null, so isnull makes it 0 to
                // match the label.
                decimal tizou = Convert.ToDecimal(Scalar("select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where addyear=@p0", year));
                Assert.True(touzi >= 250);
                Assert.Equal(touzi, Convert.ToDecimal(Ui.Get<Label>(form, "lbltouziZG").Text));
                Assert.Equal(tizou, Convert.ToDecimal(Ui.Get<Label>(form, "lbltizouZG").Text));
                DataView ledger = Grid(form, "dataGrid1ZG");
                // The ledger shows investments as a single summed line named 投资, however many rows
                // feed it.
                ledger.RowFilter = "itemname='投资'";
                Assert.Equal(1, ledger.Count);
                form.Dispose();
            });
        }

        [Fact]
        public void Settlement_in_Frm_zhiyuanjiezhang_is_listed_by_F_DianneiZhangmu_printed_by_F_PrintHuiYuan_and_closes_the_other_income_list()
        {
            Ui.Run(() =>
            {
                // The count before settling, so the check below expects exactly one new settlement
                // row.
                long before = Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan"));
                // the income list keeps what was entered in the second the settled period ends
                System.Threading.Thread.Sleep(1000);
                var settle = Open<launder.业务管理.Frm_zhiyuanjiezhang>();
                Ui.Raise(settle, "bt_jiezhang_Click");
                Ui.Pump();
                Assert.Equal(before + 1, Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan")));

                Ledger(ledger =>
                {
                    Ui.Get<RadioButton>(ledger, "rdbdate").Checked = true;
                    Ui.Raise(ledger, "button2_Click");
                    Assert.True(Grid(ledger, "dgjiezhang").Count >= 1);
                });

                // the settlement report prints every settlement
                string spool = Environment.GetEnvironmentVariable("LAUNDER_SPOOL");
                System.IO.Directory.CreateDirectory(spool);
                // Files already in the folder are noted first, so only a file written by this
                // print run can match.
                var old = new System.Collections.Generic.HashSet<string>(System.IO.Directory.GetFiles(spool));
                var tongji = new launder.业务管理.F_jiezhang_tongji();
                // radioButton3 is set on the statistics form before it is passed to
                // F_PrintHuiYuan, which is given that form.
                tongji.radioButton3.Checked = true;
                var print = new launder.业务管理.F_PrintHuiYuan(tongji);
                print.Show();
                Ui.Pump();
                string file = System.Array.Find(System.IO.Directory.GetFiles(spool), f => !old.Contains(f) && f.Contains("crystal-"));
                Assert.NotNull(file);
                string text = System.IO.File.ReadAllText(file);
                Assert.Contains("table: t_fendian_zhangdan", text);
                // The trailing newlines are trimmed and the text split into lines. Five of those
                // lines are not settlement rows, so three settlements give eight lines.
                Assert.Equal(Convert.ToInt64(Scalar("select count(*) from t_fendian_zhangdan")), text.TrimEnd('\n').Split('\n').Length - 5);
                tongji.Dispose();

                // income entered before the settlement is no longer listed
                var income = Open<launder.财务管理.F_qita_shouru>();
                DataView list = Grid(income, "dgrichangzhichu");
                // Entries named FIN废品 dated before the settlement must be absent from the reopened
                // list.
                list.RowFilter = "itemname='FIN废品'";
                Assert.Equal(0, list.Count);
                income.Dispose();
            });
        }

        [Fact]
        public void A_refund_paid_back_to_a_bank_card_leaves_the_cash_total_of_Frm_zhiyuanjiezhang_alone()
        {
            Ui.Run(() =>
            {
                // the cash total and the bank-card refund figure (node 退款银联卡, id 38) of the open period
                Func<double[]> period = () =>
                {
                    var settle = Open<launder.业务管理.Frm_zhiyuanjiezhang>();
                    // The cash total is read from the screen's label and the refund figure
                    // straight from the t_treeview table. Each open of the screen recomputes both
                    // for the current period.
                    var figures = new[] { double.Parse(Ui.Get<Label>(settle, "lab_xianjinzonge").Text), Convert.ToDouble(Scalar("select jine from t_treeview where id=38")) };
                    settle.Dispose();
                    return figures;
                };
                // The ticket carries F_main.GetPer in front, so the screen's ticket matching can
                // find it.
                string ticket = F_main.GetPer + "FN0000209001";
                // past the start of the period, even if a settlement was just made
                System.Threading.Thread.Sleep(1100);
                double[] before = period();
                Scalar("insert into t_quzou_yiwu(piaodanhao,shouyi_date,yiwu_dalei,yiwu_name,server_type,jianshu,tuikuan,tuikuan_jine,tuikuan_date) values(@p0,@p1,'普通衣物','西服','干洗',1,'银联卡付款',25,@p1)",
                    ticket, DateTime.Now.AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                try
                {
                    // Waits past the refund's second before measuring again.
                    System.Threading.Thread.Sleep(1100);
                    double[] after = period();
                    // The bank refund of 25 adds to its own figure.
                    Assert.Equal(before[1] + 25, after[1]);
                    // bank receipts never count as cash, so a bank refund takes no cash back
                    Assert.Equal(before[0], after[0]);
                }
                finally
                {
                    // Runs even when an assertion fails, so the refund row never stays behind for
                    // later tests.
                    Scalar("delete from t_quzou_yiwu where piaodanhao=@p0", ticket);
                }
            });
        }

        [Fact]
        public void The_monthly_and_yearly_statements_are_written_once_at_start()
        {
            Ui.Run(() =>
            {
                // This local F_main is separate from the shared logged-in window and is never
                // logged in.
                var main = new F_main();
                // The tick is raised twice, and the checks below expect the second tick to add no
                // further rows.
                Ui.Raise(main, "time_zhangdan_Tick");
                Ui.Raise(main, "time_zhangdan_Tick");
                // yyMM gives two digits of the year followed by two of the month, so the pattern
                // matches any statement of the current month.
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_month_jiezhangdan where Month_jiezhangdan like @p0", DateTime.Now.ToString("yyMM") + "%")));
                Assert.Equal(1L, Convert.ToInt64(Scalar("select count(*) from t_year_jiezhangdan where jiezhang_year=@p0", DateTime.Now.Year.ToString())));
                main.Dispose();
            });
        }
    }
}
