/*
 * Charges a swiped card for the garments on the pickup form. It loads the card's t_huiyuan_faka
 * row and lets shuaka_xianzhefukuan, given the pickup form's dataSet1, produce five per-category
 * discounted totals. It then splits the amount into card cash, gift money and extra cash, refusing
 * when the balances fall short. IC-card balances come from the static Card fields and go back
 * through UpdateCardMemberInfo; other cards have their table row updated. Every result is written
 * straight into the F_quyi_chaxun instance this dialog holds. The static tuichu flag tells that
 * form whether the charge went through.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {
        /// <summary>
        /// 确定：按卡计算取衣界面各件衣物的折后价，分成卡内现金、赠款和附加现金，余额不足时拒绝；
        /// 扣款后写回卡内余额（IC 卡写卡），并把分项和扣后余额交给取衣界面记账。tuichu 置空表示已刷卡。
        /// </summary>
        private void bt_chuzhika_Click(object sender, EventArgs e)
        {
            if (txtcard.Text.Trim() == "") return;
            // tuichu becomes "退出" before any check, so every early return tells button12_Click the
            // swipe was abandoned. Only the 优惠卡 exit and the final exit clear it.
            tuichu = "退出";
            System.Data.DataTable faka = Maticsoft.DBUtility.DbHelperSQL.GetDataTable("select * from t_huiyuan_faka where kahao=@kahao", new SqlParameter("@kahao", txtcard.Text.Trim()));
            if (faka.Rows.Count == 0)
            {
                local_class.message_erro("此卡未发行，先发行！");
                return;
            }
            System.Data.DataRow ka = faka.Rows[0];
            bool ic = ka["chuzhika_type"].ToString() == "IC卡";
            // For an IC card, CheckCard must succeed first. The balances below are then read from
            // the static Card fields.
            if (ic && !CheckCard()) return;
            string kazhong = ka["kazhong"].ToString();
            this.F_quyi_chaxun.kalei.Text = kazhong;
            // The five totals are zeroed before shuaka_xianzhefukuan runs, so values from an
            // earlier swipe cannot carry over.
            zhehou_xiyiprice = 0; zhehou_piyiprice = 0; zhehou_qitaprice = 0; zhehou_xieleiprice = 0; zhehou_tejiaprice = 0;
            shuaka_xianzhefukuan(this.F_quyi_chaxun.dataSet1);
            if (kazhong == "优惠卡")
            {
                tuichu = "";
                this.Close();
                return;
            }

            // 卡内余额（扣除滞留金）、赠款余额：IC 卡取卡上的，磁条卡取数据库的
            double kaneiyue = double.Parse(ic ? Card.vipLeaveMoney : ka["kaneiyue"].ToString());
            double zengkuan = kazhong.IndexOf("信用") != -1 ? 0 : double.Parse(ic ? Card.vipLeaveZeng : ka["f_zengkuan"].ToString());
            // ka_zhiliujin is held back from spending. With kaneiyue 100 and ka_zhiliujin 10 only
            // 90 can be spent, and kanei_yue ends at 10 when all 90 is used.
            double kanei = kaneiyue - ka_zhiliujin;
            // 应付为各类别折后价之和；卡种不允许结算的类别付现金（同收衣结账）
            System.Data.DataTable leixing = Maticsoft.DBUtility.DbHelperSQL.GetDataTable("select jiezhang_quanxian from t_kazhong_leixing where ka_name=@ka_name", new SqlParameter("@ka_name", ka["ka_name"].ToString()));
            string quanxian = leixing.Rows.Count == 0 ? "" : leixing.Rows[0]["jiezhang_quanxian"].ToString();
            string[] dalei = { "普通衣物", "皮质衣物", "其他衣物", "鞋类美容", "特价专区" };
            double[] zhehou = { zhehou_xiyiprice, zhehou_piyiprice, zhehou_qitaprice, zhehou_xieleiprice, zhehou_tejiaprice };
            double yingfu = 0, fujiaxianjin = 0;
            for (int k = 0; k < dalei.Length; k++)
            {
                yingfu += zhehou[k];
                // A category missing from a non-empty jiezhang_quanxian is paid in extra cash.
                // Example: quanxian "普通衣物皮质衣物" with totals 100, 50, 20, 0, 0 gives yingfu 170 and
                // fujiaxianjin 20. An empty quanxian leaves fujiaxianjin at 0.
                if (quanxian != "" && quanxian.IndexOf(dalei[k]) == -1) fujiaxianjin += zhehou[k];
            }

            // 赠款限制：卡种限定的项目出现在本单时不用赠款
            double zeng_limt_jine = 0;
            string[] xiangmu = { F_main.GetReplace, "干洗", "水洗", "单烫", "清洗", "上光", "国产浆", "保养", "进口浆", F_main.GetRS, "织补" };
            string[] lie = { "changguixi", "ganxi", "shuixi", "dantang", "qingxi", "shangguang", "guochanjiang", "gaobaoyang", "jinkoujiang", "ranse", "zhibu" };
            // xiangmu and lie are paired by index. Each restricted item therefore sums its own
            // column over every row of dataSet1, and empty entries are skipped.
            for (int k = 0; k < xiangmu.Length; k++)
                if (!string.IsNullOrEmpty(xiangmu[k]) && zeng_limit.IndexOf(xiangmu[k]) != -1)
                    foreach (System.Data.DataRow row in this.F_quyi_chaxun.dataSet1.Tables[0].Rows)
                        zeng_limt_jine += double.Parse(row[lie[k]].ToString());
            if (zeng_limit.IndexOf("鞋类美容") != -1) zeng_limt_jine += zhehou_xieleiprice;

            double kaxianjin = yingfu - fujiaxianjin;
            double kazengkuan = 0;
            double shengyu = kanei - kaxianjin;
            if (shengyu < 0)
            {
                // 赠款按未打折金额支付
                double zhekou = double.Parse(ka["f_zhekou"].ToString());
                // Example: kanei 100, kaxianjin 130 and f_zhekou 80 give a shortfall of 30, so
                // kazengkuan = 30 * 100 / 80 = 37.5. That needs at least 37.5 of gift money, and
                // the card cash then becomes the whole 100 that can be spent.
                kazengkuan = Math.Round(-shengyu * 100 / zhekou, 2);
                // A restricted item blocks payment only when gift money is needed. Without a
                // shortfall, zeng_limt_jine is ignored.
                if (zeng_limt_jine > 0 || zengkuan < kazengkuan)
                {
                    local_class.message_erro(kazhong.IndexOf("信用") != -1 ? "你的信用卡余额不足，请用现金支付!" : "卡内金额不足！");
                    return;
                }
                kaxianjin = kanei;
            }

            F_quyi_chaxun.xiaofei_qiankayue = kaneiyue;
            F_quyi_chaxun.xiaofei_qiankazengkuan = zengkuan;
            F_quyi_chaxun.kaxianjin = kaxianjin;
            F_quyi_chaxun.kazengkuan = kazengkuan;
            F_quyi_chaxun.kafujiaxianjin = fujiaxianjin;
            this.F_quyi_chaxun.kanei_yue = kaneiyue - kaxianjin;
            this.F_quyi_chaxun.zengkuan_yue = zengkuan - kazengkuan;
            // Example: kazengkuan 37.5 and no extra cash give "储值+赠款". A credit card kind always
            // gives "信用卡付款".
            this.F_quyi_chaxun.fukuan_type = kazhong.IndexOf("信用") != -1 ? "信用卡付款" : fujiaxianjin > 0 ? "储值+赠款+现金" : kazengkuan > 0 ? "储值+赠款" : "储值卡付款";
            this.F_quyi_chaxun.textBox20.Text = (kaxianjin + kazengkuan + fujiaxianjin).ToString("F2");
            launder.launder_class.local_class.huiyuan_id = long.Parse(ka["id"].ToString());
            xiaofei = kaxianjin + kazengkuan;

            if (ic)
            {
                Card.vipLeaveMoney = this.F_quyi_chaxun.kanei_yue.ToString("0.00");
                Card.vipLeaveZeng = this.F_quyi_chaxun.zengkuan_yue.ToString("0.00");
                Card.vipUseMoney = Convert.ToString(Convert.ToDouble(Card.vipUseMoney) + kaxianjin + kazengkuan);
                Card.vipNummber = Convert.ToString(Convert.ToDouble(Card.vipNummber) + 1);
                // The card is written first. If UpdateCardMemberInfo returns false, the handler
                // ends with tuichu still "退出", although the pickup-form fields above are already
                // set.
                if (!UpdateCardMemberInfo()) return;
            }
            else
            {
                SqlCommand com = new SqlCommand("update t_huiyuan_faka set kaneiyue=@kaneiyue,f_zengkuan=@f_zengkuan where kahao=@kahao", local_class.p_con);
                com.Parameters.AddWithValue("@kaneiyue", this.F_quyi_chaxun.kanei_yue);
                com.Parameters.AddWithValue("@f_zengkuan", this.F_quyi_chaxun.zengkuan_yue);
                com.Parameters.AddWithValue("@kahao", txtcard.Text.Trim());
                // p_con is opened only around this update and closed in finally, whether or not
                // the update succeeds.
                local_class.p_con.Open();
                try { com.ExecuteNonQuery(); }
                finally { local_class.p_con.Close(); }
            }
            tuichu = "";
            this.Close();
        }
    }
}
