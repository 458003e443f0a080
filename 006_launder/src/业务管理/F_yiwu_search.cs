/*
 * Builds a status board of garment orders. On load, five queries against the v_shouyi_kaidan view
 * each fill their own DataSet. Each DataSet is bound to a matching grid, and its row count goes
 * into a label. All five queries go through the shared local_class helper, and the form writes
 * nothing back. The five buttons only close the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using launder.launder_class;
using ThoughtWorks.QRCode.Codec;   //二维码类
using ThoughtWorks.QRCode.Codec.Data;  
using System.Management;  //硬件类

namespace launder.业务管理
{
    public partial class F_yiwu_search : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper used for each of the five queries in the load handler.
        /// </summary>
        private local_class local_class;


        private void F_yiwu_search_Load(object sender, System.EventArgs e)
        {
            // Rows match when jiaojieyuan is set and both jieshouyuan and quyiyuan are NULL or
            // empty, so an empty string counts the same as NULL for each of these columns.
            string sql_daijieshou = "select * from v_shouyi_kaidan where (jiaojieyuan is not null and jiaojieyuan<>'') and (jieshouyuan is null or jieshouyuan ='') and (quyiyuan is null or quyiyuan = '') order by tiaoxingmahao";
            dataSet2 = local_class.p_dataset(sql_daijieshou, "v_shouyi_kaidan");//待接收衣物
            dataGrid2.DataSource = dataSet2.Tables[0].DefaultView;
            // The label is written only when rows exist, so with zero rows it keeps whatever text
            // it already had; the same pattern repeats for the other four grids.
            if (dataSet2.Tables[0].Rows.Count != 0)
            {
                label3.Text = dataSet2.Tables[0].Rows.Count.ToString();
            }
            // DateTime.Now.Date.ToString() gives today at midnight in the current culture's
            // format, so the match depends on the database parsing that text and on jieshou_date
            // holding today with a zero time part; both quyu columns must also differ from '0'.
            string sql_daixiagua = "select * from v_shouyi_kaidan where jieshou_date='" + DateTime.Now.Date.ToString() + @"' and (quyu_mingcheng<>'0' and quyu_yijiahao <>'0')";
            dataSet3 = local_class.p_dataset(sql_daixiagua, "v_shouyi_kaidan");//待下挂衣物
            dataGrid3.DataSource = dataSet3.Tables[0].DefaultView;
            if (dataSet3.Tables[0].Rows.Count != 0)
            {
                label9.Text = dataSet3.Tables[0].Rows.Count.ToString();
            }
            // Selection is by exact match on the xiyizhuangtai text, with no date limit.
            string sql_zaixi = "select * from v_shouyi_kaidan where xiyizhuangtai='已下挂'";
            dataSet5 = local_class.p_dataset(sql_zaixi, "v_shouyi_kaidan");//在洗衣物
            dataGrid5.DataSource = dataSet5.Tables[0].DefaultView;
            if (dataSet5.Tables[0].Rows.Count != 0)
            {
                label14.Text = dataSet5.Tables[0].Rows.Count.ToString();
            }
            // A row appears only while fasong, tuiyi and quzou all equal 0; a NULL in any of them
            // also drops the row.
            string sql_daifasong = "select * from v_shouyi_kaidan where fasong=0 and tuiyi=0 and quzou=0 order by tiaoxingmahao";
            dataSet1 = local_class.p_dataset(sql_daifasong, "v_shouyi_kaidan");//待发送衣物
            dataGrid1.DataSource = dataSet1.Tables[0].DefaultView;
            if (dataSet1.Tables[0].Rows.Count != 0)
            {
                label7.Text = dataSet1.Tables[0].Rows.Count.ToString();
            }
            string sql_dailingqu = "select * from v_shouyi_kaidan where xiyizhuangtai='已洗完'";
            dataSet4 = local_class.p_dataset(sql_dailingqu, "v_shouyi_kaidan");//待领取衣物
            dataGrid4.DataSource = dataSet4.Tables[0].DefaultView;
            if (dataSet4.Tables[0].Rows.Count != 0)
            {
                label12.Text = dataSet4.Tables[0].Rows.Count.ToString();
            }
        }

        /// <summary>
        /// Each of the five buttons does the same thing: it closes the form.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            this.Close();	
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            this.Close();
		
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            this.Close();
	
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            this.Close();
		
        }

        private void F_yiwu_search_Closed(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This handler and the ones after it have empty bodies, so raising their events changes
        /// nothing.
        /// </summary>
        private void groupBox2_Enter(object sender, System.EventArgs e)
        {

        }

        private void label3_Click(object sender, System.EventArgs e)
        {

        }

        private void label7_Click(object sender, System.EventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, System.EventArgs e)
        {

        }

        private void dataGrid2_Navigate(object sender, NavigateEventArgs ne)
        {

        }

        private void dataGrid5_Navigate(object sender, NavigateEventArgs ne)
        {

        }

        private void groupBox1_Enter(object sender, System.EventArgs e)
        {

        }

        private void groupBox5_Enter(object sender, System.EventArgs e)
        {

        }




    }
}
