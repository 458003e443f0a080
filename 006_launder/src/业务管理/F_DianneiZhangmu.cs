/*
 * Shows settlement ledger records: loading fills the operator list, and the query button picks
 * records by date range, by one operator through zhangmu, or all of them, then binds them to
 * dgjiezhang.
 */
using System;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.业务管理
{
    public partial class F_DianneiZhangmu : Form
    {
        #region 变量
        private DianneiZhangmu zhangmu;
        private local_class local_class;
        #endregion
        #region 事件
        private void F_DianneiZhangmu_Load(object sender, EventArgs e)
        {
            dtpkaishi.Value = DateTime.Now.Date;
            dtpjiezhi.Value = DateTime.Now.Date;
            dataSet1 = local_class.p_dataset("select * from pub_login_user", "pub_login_user");
            // The box starts with the current login name, and every login_code from pub_login_user
            // is listed as a choice.
            cbbpeople.Text=launder_class.local_class.login_name;
            for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
            {
                cbbpeople.Items.Add(dataSet1.Tables[0].Rows[i]["login_code"].ToString());
            }
           

        }
        #endregion
        private void button3_Click(object sender, EventArgs e)
        {
           this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Equal dates pass.
            if (dtpjiezhi.Value < dtpkaishi.Value)
            {
                MessageBox.Show("截止日期不能小于开始日期！", "系统提示");
                return;
            }
            tabControl1.Visible = true;
            panel1.Visible = false;
            // If no option is checked, the grid keeps its old source.
            if (rdbdate.Checked == true)
            {
                // The end bound is the day after the end date with a strict less-than, so the
                // whole end day counts; the same day for both covers midnight to the next
                // midnight.
                dsjiezhang = local_class.p_dataset("select * from t_fendian_zhangdan where jiezhang_date>='" + dtpkaishi.Value.Date + "' and jiezhang_date<'" + dtpjiezhi.Value.AddDays(1).Date + "'", "t_fendian_zhangdan");
                dgjiezhang.DataSource = dsjiezhang.Tables[0].DefaultView;
            }
            if (rdbpeople.Checked == true)
            {
                dsjiezhang = zhangmu.Zongzhangmu(cbbpeople.Text.Trim());
                dgjiezhang.DataSource = dsjiezhang.Tables[0].DefaultView;
            }
            if (rdbtotle.Checked==true)
            {
                dsjiezhang = zhangmu.Zongzhangmu();
                dgjiezhang.DataSource = dsjiezhang.Tables[0].DefaultView;
            }
        }
    }
}
