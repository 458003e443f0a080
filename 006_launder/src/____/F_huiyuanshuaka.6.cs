using System;
using System.Windows.Forms;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {
        /// <summary>
        /// 确定：IC 卡再次验卡后，按卡计算取衣界面各件衣物的折后价，tuichu 置空表示已刷卡。
        /// </summary>
        private void bt_chuzhika_Click(object sender, EventArgs e)
        {
            if (txtcard.Text.Trim() == "") return;
            if (launder.launder_class.Member.chuzhika_type == "IC卡" && !CheckCard()) return;
            tuichu = "";
            shuaka_xianzhefukuan(this.F_quyi_chaxun.dataSet1);
            this.Close();
        }
    }
}
