/*
 * Tests for the settings forms: the price list, price import and export, operator rights, the
 * keypad, intake steps, backup and restore, and clearing data. Each test drives the real forms
 * through Ui (show, pump, set controls, raise handlers) inside Ui.Run, which closes and records
 * any message boxes. It then checks the outcome by reading the database directly through Scalar.
 * One F_main instance is shared by all tests: Login creates it on first use and each later login
 * changes the operator on that same window, so tile clicks check the rights of whoever logged in
 * last.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using launder.launder_class;
using Xunit;

namespace launder.Tests
{
    /// <summary>Settings: the price list, operators and their rights, backup/restore, clearing data.</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Read from the app config on every use, so every Scalar call and the program under test
        /// go to the same database.
        /// </summary>
        static string Db { get { return ConfigurationManager.AppSettings["ConnectionString"]; } }
        /// <summary>
        /// Shared across tests: created by the first Login and reused afterwards, so whichever
        /// operator logged in last stays logged in here.
        /// </summary>
        static F_main main;

        static object Scalar(string sql, params object[] args)
        {
            using (var con = new SqlConnection(Db))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con);
                // Arguments are bound by position, so args[0] becomes @p0 and args[1] becomes @p1.
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The login dialog is built against main, so main must exist before Ui.Login runs.
        /// </summary>
        static void Login(string code, string password)
        {
            if (main == null) main = new F_main();
            Ui.Login(main, code, password);
        }

        /// <summary>
        /// Pumping after Show lets the form's Load handler fill its datasets and controls before a
        /// test reads or changes them.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            var f = new T();
            f.Show();
            Ui.Pump();
            return f;
        }

        [Fact]
        public void A_price_saved_in_the_price_list_is_the_price_intake_loads()
        {
            // A GUID in "N" format (32 hex digits) keeps the temp file name unique between runs.
            string pic = Path.Combine(Path.GetTempPath(), "settings_pic_" + Guid.NewGuid().ToString("N") + ".png");
            // A real 2×2 PNG, so the bytes stored in the image column are a valid picture.
            using (var b = new System.Drawing.Bitmap(2, 2)) b.Save(pic, System.Drawing.Imaging.ImageFormat.Png);
            Ui.Run(() =>
            {
                Login("001", "888");
                var f = Open<launder.衣物价格设置.F_ClothesPrice>();
                // The rows go into the form's own DataSet, so the save handler persists them just
                // as rows typed into the grid would be.
                var table = Ui.Get<DataSet>(f, "dataset11").Tables["t_xiyi"];
                DataRow row = table.NewRow();
                row["yw_name"] = "设价衣A";
                row["puxi"] = 23.5m;
                // The order_id values used in this class (9901 to 9907) differ from test to test.
                row["order_id"] = 9901;
                table.Rows.Add(row);
                row = table.NewRow();
                row["yw_name"] = "设价衣B";
                row["puxi"] = 17m;
                row["order_id"] = 9906;
                table.Rows.Add(row);
                var leather = Ui.Get<DataSet>(f, "dataset31").Tables["t_piyi"];
                row = leather.NewRow();
                row["yw_name"] = "设价皮衣";
                row["qingxi"] = 41m;
                row["order_id"] = 9907;
                // a picture picked in the leather list's picture column, as that column records it
                row["f_name_image"] = File.ReadAllBytes(pic);
                // The key 9907 matches the order_id of the leather row above.
                SekosPD.Windows.Forms.DataPicture.order_ids.Add("9907||" + pic);
                leather.Rows.Add(row);
                // The save button writes the pending rows. The assertions that follow read them
                // back over separate connections.
                Ui.Raise(f, "button1_Click");
                f.Dispose();
                // Rows entered in the t_xiyi grid are expected to be stored under the 普通衣物
                // category.
                Assert.Equal(23.5m, Convert.ToDecimal(Scalar("select puxi from t_xiyi where yw_name=@p0 and dalei='普通衣物'", "设价衣A")));
                Assert.Equal(17m, Convert.ToDecimal(Scalar("select puxi from t_xiyi where yw_name=@p0 and dalei='普通衣物'", "设价衣B")));
                Assert.Equal(41m, Convert.ToDecimal(Scalar("select qingxi from t_piyi where yw_name=@p0", "设价皮衣")));
                Assert.Equal(File.ReadAllBytes(pic), (byte[])Scalar("select f_name_image from t_piyi where yw_name=@p0", "设价皮衣"));

                // PictureXY reloads the static dsXY that intake reads. This shows the saved price
                // reaches intake as well.
                F_StartWindows.PictureXY();
                // If no row matched, loaded[0] throws and the test fails.
                DataRow[] loaded = F_StartWindows.dsXY.Tables[0].Select("yw_name='设价衣A'");
                Assert.Equal(23.5m, Convert.ToDecimal(loaded[0]["puxi"]));
            });
        }

        [Fact]
        public void Importing_a_price_sheet_adds_its_garments_with_their_prices()
        {
            // HSSFWorkbook writes the legacy binary format, hence the .xls extension.
            string file = Path.Combine(Path.GetTempPath(), "settings_import_" + Guid.NewGuid().ToString("N") + ".xls");
            var wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            foreach (var sheet in new[] { "普通衣物", "其他衣物", "皮质衣物" })
            {
                var rows = wb.CreateSheet(sheet);
                // The leather sheet has its own set of price headers. The other two sheets share
                // the washing-price headers.
                string[] head = sheet == "皮质衣物" ? new[] { "衣物名称", "清洗价格", "上光价格", "保养价格", "国产浆价格", "进口浆价格" }
                    : new[] { "衣物名称", "常规洗价格", "干洗价格", "水洗价格", "单烫价格", "染色价格" };
                var h = rows.CreateRow(0);
                for (int c = 0; c < 6; c++) h.CreateCell(c).SetCellValue(head[c]);
                var r = rows.CreateRow(1);
                r.CreateCell(0).SetCellValue("导入" + sheet);
                // The price in column c is 10*c, so columns 1 to 5 hold 10, 20, 30, 40 and 50. The
                // assertions below expect puxi to come from column 2 (20) and qingxi from column 1
                // (10).
                for (int c = 1; c < 6; c++) r.CreateCell(c).SetCellValue(10 * c);
            }
            using (var fs = File.Create(file)) wb.Write(fs);
            Ui.Run(() =>
            {
                // This form takes the file path in its constructor and is opened without a login.
                var f = new launder.衣物价格设置.F_yiwudaru(file);
                f.Show();
                Ui.Pump();
                // Picks the adding mode before confirming the import.
                Ui.Get<RadioButton>(f, "rdb_insert").Checked = true;
                Ui.Raise(f, "bt_enter_Click");
                // All recorded message texts are joined with "|", so the count line is found in
                // whichever box it appeared.
                Assert.Contains("普通衣物:  1 件", string.Join("|", Ui.Messages));
            });
            Assert.Equal(20m, Convert.ToDecimal(Scalar("select puxi from t_xiyi where yw_name='导入普通衣物' and dalei='普通衣物'")));
            Assert.Equal(10m, Convert.ToDecimal(Scalar("select qingxi from t_piyi where yw_name='导入皮质衣物'")));
        }

        [Fact]
        public void Exporting_the_price_list_writes_each_garment_table_to_its_sheet()
        {
            // Seed rows inserted directly. The null results are ignored.
            Scalar("insert into t_xiyi(dalei,yw_name,puxi,order_id) values('普通衣物',@p0,31,9903)", "导出普衣");
            Scalar("insert into t_xiyi(dalei,yw_name,dantang,order_id) values('其他衣物',@p0,7,9904)", "导出他衣");
            Scalar("insert into t_piyi(dalei,yw_name,shangguang,order_id) values('皮质衣物',@p0,45,9905)", "导出皮衣");
            string file = Path.Combine(Path.GetTempPath(), "settings_export_" + Guid.NewGuid().ToString("N") + ".xls");
            Ui.Run(() =>
            {
                Login("001", "888");
                var f = Open<launder.衣物价格设置.F_ClothesPrice>();
                // bt_excel_Click hands the path chosen in its save dialog to Excel_Save.
                f.GetType().GetMethod("Excel_Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { file });
                f.Dispose();
                Assert.Contains("衣物信息导出完毕，请查看导出文件", Ui.Messages);
            });
            NPOI.HSSF.UserModel.HSSFWorkbook wb;
            using (var fs = File.OpenRead(file)) wb = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
            // Looks for the row whose column 0 holds the name, starting at row 1 because row 0 is
            // the header, and returns the text of column col. Returns null when no row matches;
            // null rows are skipped.
            Func<string, string, int, string> cell = (sheet, name, col) =>
            {
                var s = wb.GetSheet(sheet);
                for (int r = 1; r <= s.LastRowNum; r++)
                    if (s.GetRow(r) != null && s.GetRow(r).GetCell(0).ToString() == name) return s.GetRow(r).GetCell(col).ToString();
                return null;
            };
            // Column 2 holds puxi on the 普通衣物 sheet and shangguang on the 皮质衣物 sheet; column 4
            // holds dantang on the 其他衣物 sheet. This matches the header order used for import.
            Assert.Equal("31", cell("普通衣物", "导出普衣", 2));
            Assert.Equal("7", cell("其他衣物", "导出他衣", 4));
            Assert.Equal("45", cell("皮质衣物", "导出皮衣", 2));
            // A garment of the 其他衣物 category must not appear on the 普通衣物 sheet.
            Assert.Null(cell("普通衣物", "导出他衣", 4));
        }

        [Fact]
        public void An_operator_given_rights_logs_in_and_is_refused_a_form_outside_them()
        {
            // The operator starts with an empty rights string.
            Scalar("insert into pub_login_user(login_code,login_name,login_pass,IsRememberPwd,quanxian) values('S01','设员','s1',0,'')");
            Ui.Run(() =>
            {
                Login("001", "888");
                var p = Open<launder.字典数据.Frm_PersonnelSet>();
                var who = Ui.Get<ComboBox>(p, "cbb_Person");
                who.SelectedIndex = who.Items.IndexOf("S01");
                var list = Ui.Get<CheckedListBox>(p, "ckb_list_yiwu");
                list.SetItemChecked(list.Items.IndexOf("收取衣物"), true);
                Ui.Raise(p, "bt_ok_Click");
                p.Dispose();
                // The saved rights string lists each ticked right followed by "/", so one right
                // gives "收取衣物/".
                Assert.Equal("收取衣物/", Scalar("select quanxian from pub_login_user where login_code='S01'"));

                // Logs in again through the shared main window, which now checks S01's rights.
                Login("S01", "s1");
                Assert.Equal("S01", local_class.login_code);
                Ui.Messages.Clear();
                // Clicks the price tile the same way Ui.Tile does. S01 lacks that right, so the
                // refusal box is recorded.
                typeof(F_main).GetMethod("ActionMenuItem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(main, new object[] { Ui.Get<PictureBox>(main, "pic_mingchengjiage"), EventArgs.Empty });
                Assert.Contains("请查看是否有操作此窗体的权限!", Ui.Messages);
            });
        }

        [Fact]
        public void The_keypad_takes_one_decimal_point()
        {
            Ui.Run(() =>
            {
                var f = Open<launder.字典数据.F_DigitalInput>();
                // The second point press is ignored, so the keys 1 . . 2 give "1.2" rather than
                // "1..2".
                foreach (string key in new[] { "bt_1", "bt_point", "bt_point", "bt_2" }) Ui.Get<Button>(f, key).PerformClick();
                Ui.Get<Button>(f, "bt_ok").PerformClick();
                Assert.Equal("1.2", f.str_content);
                f.Dispose();
            });
        }

        [Fact]
        public void A_right_set_by_the_rights_button_of_员工权限_lets_the_operator_open_that_tile_only()
        {
            Scalar("insert into pub_login_user(login_code,login_name,login_pass,IsRememberPwd,quanxian) values('S02','权员','s2',0,'')");
            Ui.Run(() =>
            {
                Login("001", "888");
                // Nested dialogs: the tile opens Frm_PersonnelSet modally, and its button2 opens
                // F_Quanxian inside it. A failed inner assertion is captured by the inner Dialog,
                // rethrown out of its open callback, and rethrown again by the outer Dialog.
                Assert.True(Ui.Dialog<launder.字典数据.Frm_PersonnelSet>(() => Ui.Tile(main, "pictureBox81"),
                    p => Assert.True(Ui.Dialog<launder.字典数据.F_Quanxian>(() => Ui.Get<Button>(p, "button2").PerformClick(), q =>
                    {
                        Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "S02";
                        Ui.Get<CheckBox>(q, "ckbchaxun").Checked = true;
                        Ui.Raise(q, "button1_Click");
                    }))));
                // The right saved through this form is stored as "衣物查询", with no trailing "/".
                Assert.Equal("衣物查询", Scalar("select quanxian from pub_login_user where login_code='S02'"));

                Login("S02", "s2");
                // Dialog returns whether the form was shown, so the first tile opens and the
                // second, outside S02's rights, does not.
                Assert.True(Ui.Dialog<launder.业务管理.F_yiwu_search>(() => Ui.Tile(main, "pictureBox20"), f => { }));
                Assert.False(Ui.Dialog<launder.业务管理.F_DianneiZhangmu>(() => Ui.Tile(main, "pictureBox61"), f => { }));
                Assert.Contains("请查看是否有操作此窗体的权限!", Ui.Messages);
                // Leaves the shared main window logged in as 001.
                Login("001", "888");
            });
        }

        [Fact]
        public void Switching_the_account_in_the_rights_form_saves_none_of_the_previous_accounts_message_right()
        {
            // S03 starts with the 短信发送 right, which loads as a ticked message box.
            Scalar("insert into pub_login_user(login_code,login_name,login_pass,IsRememberPwd,quanxian) values('S03','短员','s3',0,'短信发送')");
            Scalar("insert into pub_login_user(login_code,login_name,login_pass,IsRememberPwd,quanxian) values('S04','空员','s4',0,'')");
            Ui.Run(() =>
            {
                Login("001", "888");
                var q = Open<launder.字典数据.F_Quanxian>();
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "S03";
                // Choosing an account loads that account's rights into the check boxes.
                Assert.True(Ui.Get<CheckBox>(q, "yw_ckb_messagesend").Checked);
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "S04";
                // Saving right after switching to S04 must not carry over S03's ticked message
                // right.
                Ui.Raise(q, "button1_Click");
            });
            // The stored value is expected to be an empty string, not null.
            Assert.Equal("", Scalar("select quanxian from pub_login_user where login_code='S04'"));
        }

        [Fact]
        public void The_walk_in_right_ticked_in_the_rights_form_is_saved_and_shown_again()
        {
            Scalar("insert into pub_login_user(login_code,login_name,login_pass,IsRememberPwd,quanxian) values('S05','散员','s5',0,'')");
            Ui.Run(() =>
            {
                Login("001", "888");
                var q = Open<launder.字典数据.F_Quanxian>();
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "S05";
                // checkBox8 is the box that is saved as 散客管理.
                Ui.Get<CheckBox>(q, "checkBox8").Checked = true;
                Ui.Raise(q, "button1_Click");
                // A fresh form is opened to show that the saved right is loaded again, not just
                // left ticked in memory.
                q = Open<launder.字典数据.F_Quanxian>();
                Ui.Get<ComboBox>(q, "comboBox1").SelectedItem = "S05";
                Assert.True(Ui.Get<CheckBox>(q, "checkBox8").Checked);
                q.Dispose();
            });
            Assert.Equal("散客管理", Scalar("select quanxian from pub_login_user where login_code='S05'"));
        }

        [Fact]
        public void Intake_steps_ticked_in_the_service_settings_are_kept()
        {
            Ui.Run(() =>
            {
                var f = Open<launder.衣物属性管理.F_server>();
                Ui.Get<CheckBox>(f, "ckbcolor").Checked = true;
                Ui.Get<CheckBox>(f, "ckbpinpai").Checked = false;
                // button7_Click saves the ticked steps. Reopening the form shows they were stored.
                Ui.Raise(f, "button7_Click");
                f.Dispose();
                f = Open<launder.衣物属性管理.F_server>();
                Assert.True(Ui.Get<CheckBox>(f, "ckbcolor").Checked);
                Assert.False(Ui.Get<CheckBox>(f, "ckbpinpai").Checked);
                f.Dispose();
            });
        }

        [Fact]
        public void A_backup_then_a_restore_brings_deleted_rows_back()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings_backup_" + Guid.NewGuid().ToString("N") + ".bak");
            Scalar("insert into t_yiwu_color(yiwu_color) values('备份色X')");
            var lc = new local_class();
            // BackUpDataBase and RestoreDataBase report success as a bool.
            Assert.True(lc.BackUpDataBase(file));
            Scalar("delete from t_yiwu_color where yiwu_color='备份色X'");
            Assert.True(lc.RestoreDataBase(file));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_yiwu_color where yiwu_color='备份色X'")));
        }

        [Fact]
        public void A_restore_from_a_missing_file_fails_and_a_backup_still_works_after_it()
        {
            string file = Path.Combine(Path.GetTempPath(), "settings_backup_" + Guid.NewGuid().ToString("N") + ".bak");
            var lc = new local_class();
            // Restoring from a path that does not exist returns false. The backup afterwards, to
            // that same path, still succeeds.
            Assert.False(lc.RestoreDataBase(file));
            Assert.True(lc.BackUpDataBase(file));
        }

        [Fact]
        public void Clearing_data_empties_the_business_tables_and_keeps_prices_and_operators()
        {
            // Seeds one business row that should be cleared and one price row that should survive.
            Scalar("insert into t_shouyi_kaidan(piaodanhao) values('QK0001')");
            Scalar("insert into t_xiyi(dalei,yw_name,puxi,order_id) values('普通衣物','清空留衣',9,9902)");
            Ui.Run(() =>
            {
                var f = Open<launder.字典数据.F_beifen>();
                // The ckb_qitalanmu option is ticked before button3_Click clears the data.
                Ui.Get<CheckBox>(f, "ckb_qitalanmu").Checked = true;
                Ui.Raise(f, "button3_Click");
                f.Dispose();
                Assert.Contains("测试数据已清空，请重新启动软件！", Ui.Messages);
            });
            // The business table is emptied, while the price row and operator 001 remain.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from t_shouyi_kaidan")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from t_xiyi where yw_name='清空留衣'")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from pub_login_user where login_code='001'")));
        }

        [Fact]
        public void The_clearing_script_runs_against_the_program_database()
        {
            Scalar("insert into t_shouyi_kaidan(piaodanhao) values('QK0002')");
            string dir = Path.GetDirectoryName(typeof(F_main).Assembly.Location);
            // Makes sure qingkong.sql exists in Application.StartupPath by copying it from the
            // folder of the program assembly. An existing copy is left as it is.
            if (!File.Exists(Path.Combine(Application.StartupPath, "qingkong.sql")))
                File.Copy(Path.Combine(dir, "qingkong.sql"), Path.Combine(Application.StartupPath, "qingkong.sql"));
            Ui.Run(() =>
            {
                var f = Open<launder.字典数据.F_qingkou>();
                Ui.Raise(f, "button1_Click");
                f.Dispose();
                // No message box may appear while the script runs.
                Assert.Empty(Ui.Messages);
            });
            // The seeded ticket is gone and operator 001 is still present.
            Assert.Equal(0, Convert.ToInt32(Scalar("select count(*) from t_shouyi_kaidan where piaodanhao='QK0002'")));
            Assert.Equal(1, Convert.ToInt32(Scalar("select count(*) from pub_login_user where login_code='001'")));
        }
    }
}
