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
        static F_main main;

        /// <summary>The main window after the seeded operator's login.</summary>
        static F_main Main()
        {
            if (main != null) return main;
            main = new F_main();
            var login = new launder.登陆.F_login(main);
            login.Show();
            Ui.Pump();
            Ui.Get<ComboBox>(login, "cb_code").Text = "001";
            Ui.Get<TextBox>(login, "txtPassword").Text = "888";
            Ui.Raise(login, "button1_Click");
            if (!login.IsDisposed) login.Dispose();
            return main;
        }

        /// <summary>Runs a handler of the main window and closes every window it opens; gives their types.</summary>
        static List<string> Opened(string handler, object sender, EventArgs e)
        {
            var opened = new List<string>();
            var closer = new Timer { Interval = 150 };
            closer.Tick += (s, a) =>
            {
                foreach (Form f in new List<Form>(EnumerateForms()))
                    if (f.Modal && f.Visible && !f.GetType().FullName.Contains("MessageBox"))
                    {
                        opened.Add(f.GetType().FullName);
                        f.Close();
                    }
            };
            closer.Start();
            try
            {
                typeof(F_main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(Main(), new[] { sender, e });
            }
            finally { closer.Stop(); closer.Dispose(); }
            return opened;
        }

        static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static void AssertOpens(string expected, string handler, object sender, EventArgs e)
        {
            Ui.Messages.Clear();
            List<string> opened;
            try { opened = Opened(handler, sender, e); }
            catch (TargetInvocationException ex) { throw new Exception(handler + " → " + expected + ": " + ex.InnerException, ex.InnerException); }
            Assert.True(opened.Contains(expected), handler + " → " + expected + " opened [" + string.Join(", ", opened) + "], messages [" + string.Join(" | ", Ui.Messages) + "]");
            Assert.True(Ui.Messages.Count == 0, handler + " → " + expected + ": " + string.Join(" | ", Ui.Messages));
        }

        static void Tile(string control, string handler, string expected)
        {
            AssertOpens(expected, handler, Ui.Get<object>(Main(), control), EventArgs.Empty);
        }

        [Fact]
        public void The_tiles_of_every_page_open_their_forms()
        {
            var tiles = new[]
            {
                // 衣物管理 X
                new[] { "pictureBox28", "pic_shouyisz_Click", "launder.收衣管理.F_shouyi_yiwuxinxi" },
                new[] { "pictureBox29", "ActionMenuItem", "launder.收衣管理.F_yiwufasong" },
                new[] { "pic_yiwushanggua", "ActionMenuItem", "launder.收衣管理.yiwu_shangjia" },
                new[] { "pic_gukequyi", "ActionMenuItem", "launder.取衣管理.F_quyi_chaxun" },
                new[] { "pictureBox24", "ActionMenuItem", "launder.业务管理.F_yiwufanxi" },
                new[] { "pictureBox26", "ActionMenuItem", "launder.业务管理.F_yiwuchexiao" },
                new[] { "pictureBox27", "ActionMenuItem", "launder.业务管理.F_piaodan_print" },
                new[] { "pictureBox22", "ActionMenuItem", "launder.收衣管理.AttachmentInfoForm" },
                new[] { "pictureBox21", "ActionMenuItem", "launder.f_shangjia_tx" },
                new[] { "pictureBox43", "ActionMenuItem", "launder.F_quzou" },
                new[] { "pictureBox20", "ActionMenuItem", "launder.业务管理.F_yiwuchaxun" },
                new[] { "pictureBox94", "ActionMenuItem", "launder.业务管理.F_fanxichaxun" },
                new[] { "pictureBox93", "ActionMenuItem", "launder.业务管理.F_tuikuanchaxun" },
                new[] { "pictureBox19", "ActionMenuItem", "launder.业务管理.F_yiwutongji" },
                // 会员管理 C
                new[] { "pictureBox41", "ActionMenuItem", "launder.会员卡管理.F_member_add" },
                new[] { "pic_chongzhixuka", "ActionMenuItem", "launder.会员卡管理.F_member_xuka" },
                new[] { "pictureBox35", "ActionMenuItem", "launder.会员卡管理.F_guashi_jiegua" },
                new[] { "pictureBox39", "ActionMenuItem", "launder.会员卡管理.F_member_delcard" },
                new[] { "pictureBox40", "ActionMenuItem", "launder.会员卡管理.F_member_manage" },
                new[] { "pictureBox33", "ActionMenuItem", "launder.会员卡管理.F_member_qtxf" },
                new[] { "pictureBox7", "ActionMenuItem", "launder.会员卡管理.F_huiyuanxiaofei" },
                new[] { "pictureBox36", "ActionMenuItem", "launder.会员卡管理.F_kalei_faka_edit" },
                new[] { "pictureBox38", "ActionMenuItem", "launder.会员卡管理.F_member_password" },
                new[] { "pictureBox34", "ActionMenuItem", "launder.会员卡管理.F_jifenhuanshangpin" },
                new[] { "pictureBox30", "ActionMenuItem", "launder.会员卡管理.F_huiyuankarecycled" },
                new[] { "pictureBox5", "ActionMenuItem", "launder.新功能.Member_Limit" },
                new[] { "pictureBox32", "ActionMenuItem", "launder.会员卡管理.F_xinyongka_huankuan" },
                new[] { "pictureBox15", "ActionMenuItem", "launder.会员卡管理.F_SankeManager" },
                new[] { "pictureBox44", "ActionMenuItem", "launder.会员卡管理.F_xinyongka_edu" },
                new[] { "pictureBox45", "ActionMenuItem", "launder.会员卡管理.F_xinyongka_zd" },
                new[] { "pictureBox31", "ActionMenuItem", "launder.会员卡管理.F_member_xinxi" },
                new[] { "pictureBox13", "ActionMenuItem", "launder.会员卡管理.F_keyikachaxun" },
                new[] { "pictureBox51", "ActionMenuItem", "launder.会员卡管理.F_SendMessage" },
                // 店内管理 V
                new[] { "pictureBox64", "ActionMenuItem", "launder.业务管理.Frm_zhiyuanjiezhang" },
                new[] { "pictureBox65", "ActionMenuItem", "launder.业务管理.F_jiezhang_chaxun" },
                new[] { "pictureBox61", "ActionMenuItem", "launder.业务管理.F_zhiyuan" },
                new[] { "pictureBox8", "ActionMenuItem", "launder.业务管理.F_dianyuanbanka_tongji" },
                new[] { "pictureBox60", "ActionMenuItem", "launder.财务管理.F_qita_shouru" },
                new[] { "pictureBox37", "ActionMenuItem", "launder.财务管理.F_zhicu" },
                new[] { "pictureBox62", "ActionMenuItem", "launder.财务管理.F_Touzi" },
                new[] { "pictureBox59", "ActionMenuItem", "launder.业务管理.F_yue_zhangdan" },
                new[] { "pictureBox102", "ActionMenuItem", "launder.业务管理.F_year_zhangdan" },
                new[] { "pictureBox95", "ActionMenuItem", "launder.业务管理.F_gukexiaofei_chaxun" },
                new[] { "pictureBox96", "ActionMenuItem", "launder.业务管理.F_xiaofeijine_tonji" },
                new[] { "pictureBox12", "pictureBox12_Click", "launder.业务管理.F_liuyan" },
                new[] { "pictureBox80", "pic_dianyuanjiaoban_Click", "launder.登陆.F_login" },
                // 连锁管理 N
                new[] { "pictureBox100", "ActionMenuItem", "launder.充值卡功能.F_chongzhi" },
                new[] { "pictureBox88", "ActionMenuItem", "launder.充值卡功能.F_fx_zongdianka" },
                new[] { "pictureBox89", "ActionMenuItem", "launder.充值卡功能.F_zongdian_xuka" },
                new[] { "pictureBox85", "ActionMenuItem", "launder.充值卡功能.F_zongdian_tuika" },
                new[] { "pictureBox97", "ActionMenuItem", "launder.充值卡功能.F_chongzhika_jilu_zongbu" },
                new[] { "pictureBox83", "ActionMenuItem", "launder.充值卡功能.F_chongzhika_jilu_banka" },
                new[] { "pictureBox98", "ActionMenuItem", "launder.充值卡功能.F_chongzhika_jilu_xuka" },
                new[] { "pictureBox99", "ActionMenuItem", "launder.充值卡功能.F_chongzhika_jilu_tuika" },
                new[] { "pictureBox67", "ActionMenuItem", "launder.总部信息.F_zongbuxinxi" },
                new[] { "pictureBox66", "ActionMenuItem", "launder.F_jingying_fangan" },
                new[] { "pictureBox86", "ActionMenuItem", "launder.衣物属性管理.F_upserversz" },
                new[] { "pictureBox42", "ActionMenuItem", "launder.字典数据.F_datafasong" },
                new[] { "pictureBox72", "ActionMenuItem", "launder.字典数据.F_data_jieshou" },
                new[] { "pictureBox84", "ActionMenuItem", "launder.收衣管理.QuyiListView" },
                new[] { "pictureBox4", "ActionMenuItem", "launder.会员卡管理.Frm_waidianchaxun" },
                // 基础设置 Z
                new[] { "pic_mingchengjiage", "pic_mingchengjiage_Click", "launder.衣物价格设置.F_ClothesPrice" },
                new[] { "pic_yiwushuxing", "ActionMenuItem", "launder.衣物属性管理.F_yiwu_shuxing" },
                new[] { "pic_yiwuguadianshezhi", "ActionMenuItem", "launder.存放位置设置.F_yijia_hao" },
                new[] { "pic_yiwutiaozheng", "ActionMenuItem", "launder.衣物价格设置.F_ClothesPrice_order" },
                new[] { "pic_jibenshujushezhi", "ActionMenuItem", "launder.衣物属性管理.F_baseData" },
                new[] { "pic_kazhongleishezhi", "ActionMenuItem", "launder.会员卡管理.F_kalei_sz" },
                new[] { "pic_huodongdazhe", "ActionMenuItem", "launder.衣物价格设置.F_dazhelv_sz" },
                new[] { "pic_lipinshezhi", "ActionMenuItem", "launder.会员卡管理.F_jifenhuodong" },
                new[] { "pictureBox91", "ActionMenuItem", "launder.字典数据.F_user" },
                new[] { "pictureBox92", "pictureBox92_Click", "launder.字典数据.F_user_xiugai" },
                new[] { "pictureBox81", "ActionMenuItem", "launder.字典数据.Frm_PersonnelSet" },
                new[] { "pictureBox90", "ActionMenuItem", "launder.字典数据.F_RestoreDB" },
                new[] { "pictureBox82", "ActionMenuItem", "launder.字典数据.F_beifen" },
                new[] { "pictureBox58", "ActionMenuItem", "launder.日志管理.Frm_LogInfo" },
                new[] { "pic_shoucijichuanshu", "ActionMenuItem", "launder.字典数据.F_shouchidata" },
                new[] { "pictureBox77", "pic_ruanjitixing_Click", "launder.F_ruanjian_tixing" },
                new[] { "pictureBox70", "pic_ruanjianbanben_Click", "launder.F_banben" },
            };
            var failures = new List<string>();
            Ui.Run(() =>
            {
                foreach (var t in tiles)
                {
                    try { Tile(t[0], t[1], t[2]); }
                    catch (Exception ex) { failures.Add(ex.Message); }
                }
            });
            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }
    }
}
