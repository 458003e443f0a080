using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace launder.会员卡管理
{
    /// <summary>
    /// 充值小票：打开时取本卡最近一笔充值（v_xuka），按 MiPrint 模板打印一联后关闭。
    /// </summary>
    public class F_chongzhi_print : Form
    {
        public string Chongzhimoney = "";
        public string ZengkuaiMoney = "";
        public string title = "";

        public F_chongzhi_print()
        {
            this.ClientSize = new System.Drawing.Size(200, 60);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打印数据";
            this.Load += new EventHandler(this.F_chongzhi_print_Load);
        }

        private void F_chongzhi_print_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                using (SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
                using (SqlCommand cmd = new SqlCommand("select top 1 * from v_xuka where kahao=@kahao order by chongzhi_date desc", con))
                {
                    cmd.Parameters.AddWithValue("@kahao", launder.launder_class.local_class.huiyuan_kahao ?? "");
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                if (dt.Rows.Count != 0)
                {
                    List<XSPrint.VipBusiness> list = new List<XSPrint.VipBusiness>();
                    XSPrint.VipBusiness print = new XSPrint.VipBusiness();
                    print.Vipkahao = dt.Rows[0]["kahao"].ToString();
                    print.VipKaming = dt.Rows[0]["ka_name"].ToString() + title;
                    print.Chongzhimoney = Chongzhimoney;
                    print.Zengkuaimoney = ZengkuaiMoney;
                    print.Dianming = dt.Rows[0]["dianming"].ToString();
                    print.Luming = dt.Rows[0]["roadname"].ToString();
                    print.Kaneimoney = dt.Rows[0]["xkh_kaneiyue"].ToString();
                    print.VipName = dt.Rows[0]["huiyuan_name"].ToString();
                    print.Viphone = dt.Rows[0]["phone"].ToString();
                    print.BancardOrChongzhiTime = dt.Rows[0]["chongzhi_date"].ToString();
                    list.Add(print);
                    打印.PrintComment printcomment = new 打印.PrintComment();
                    printcomment.FastPrint(list, "chongzhi76.frx");
                }
            }
            catch
            {
                MessageBox.Show("请查看是否安装打印机");
            }
            this.Close();
        }
    }
}
