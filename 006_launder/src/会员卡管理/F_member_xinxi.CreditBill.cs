using System.Data;
using System.Data.SqlClient;

namespace launder.会员卡管理
{
    public partial class F_member_xinxi
    {
        /// <summary>
        /// 会员账单：列出本会员的信用卡账单
        /// </summary>
        private void Up_huiyuan_zhangdan()
        {
            using (SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("select * from t_xinyongka_zhangdan where huiyuan_id=@huiyuan_id order by jiludate desc", con))
            {
                cmd.Parameters.AddWithValue("@huiyuan_id", huiyuan_id);
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                dg_zhangdan.DataSource = dt;
            }
        }
    }
}
