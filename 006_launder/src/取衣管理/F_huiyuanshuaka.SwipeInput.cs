/*
 * Reads a swiped card number: Enter records the swipe time, strips punctuation, focuses
 * bt_chuzhika and stops time_shuaka once the number exists in t_huiyuan_faka, otherwise the timer
 * wipes the box. Escape routes to button2_Click, and Waidian_IS_yunxu checks outside-consumption
 * settings per road name.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web;

namespace launder.取衣管理
{
    public partial class F_huiyuanshuaka : Form
    {

        private void txtcard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The timer measures from this stamp; it keeps running unless the card lookup
                // returns nonzero.
                Time_shuaka_start = System.DateTime.Now;
                this.txtcard.Text = this.txtcard.Text.Trim().Replace("?", "").Replace(";", "").Replace("'", "").Replace("/", "").Replace(",", "");
                 
                bt_chuzhika.Focus();
                if (local_class.p_dataIsNull("select id from t_huiyuan_faka where kahao='" + txtcard.Text + "'") != 0)
                {
                    time_shuaka.Enabled = false;
                  
                }
            }

        }
        private void F_huiyuanshuaka_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.button2_Click(sender, e);

            }
          
        }

    

        private void time_shuaka_Tick(object sender, EventArgs e)
        {
            // A card left unmatched is cleared on the first tick after 500 ms, e.g. Enter at 0 ms,
            // cleared on a tick at 600 ms.
            if (System.DateTime.Now.Subtract(Time_shuaka_start).TotalMilliseconds > 500)
            {
                this.txtcard.Text = "";
            }
        }

        /// <summary>
        /// 操作外点消费设置
        /// </summary>
        /// <param name="roadname"></param>
        private bool Waidian_IS_yunxu(string roadname)
        {
            if (local_class.p_dataIsNull("select id  from  chuansongdai where  other='是'") != 0 )
            {
                if (local_class.p_dataIsNull(" select id from t_waidianxiaofei_shezhi") == 0)//这个表为空 设置里面为空是所有配置了外点消费的全部不限制消费
                    return true;
                // A null roadname becomes empty and single quotes are doubled.
                if (local_class.p_dataIsNull(" select id from t_waidianxiaofei_shezhi where roadname ='" + (roadname ?? "").Replace("'", "''") + "' and  IS_xianzhi=1") != 0)
                    return true;//表示需要消费
            } 
             // Also reached when no chuansongdai row has other='是'.
             return false;  
        }

    }
}
