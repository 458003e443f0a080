/*
 * Replaces the card number of a membership card that is marked lost. On load it shows the kahao
 * from row 0 of the first table in the owning F_guashi_jiegua's dataSet1. On confirm it checks
 * that the new number is not already in t_huiyuan_faka. It then moves the lost row to the new
 * number and clears guashi, and adds a row under the old number that is still marked lost with
 * zero balance and bonus. Last, it logs the exchange in t_huiyuan_yibuka. The owner must fill
 * dataSet1 before this form loads; otherwise the old number stays blank and the confirm button
 * refuses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace launder.会员卡管理
{
    /// <summary>
    /// 补卡：给挂失的卡（F_guashi_jiegua.dataSet1 中的那一行）换一个新卡号，并解除挂失。
    /// </summary>
    public class F_huiyuanbuka : Form
    {
        /// <summary>
        /// Only dataSet1 of the owning form is read, and only once, at load time.
        /// </summary>
        private F_guashi_jiegua f_guashi;
        private Label label1;
        private Label label2;
        private Label lbl_oldkahao;
        private TextBox txt_newkahao;
        private Button btnok;
        private Button btnclose;

        public F_huiyuanbuka(F_guashi_jiegua f)
        {
            f_guashi = f;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.lbl_oldkahao = new Label();
            this.txt_newkahao = new TextBox();
            this.btnok = new Button();
            this.btnclose = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(20, 20);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "原卡号：";
            this.lbl_oldkahao.Location = new Point(100, 20);
            this.lbl_oldkahao.Size = new Size(180, 20);
            this.label2.Location = new Point(20, 52);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "新卡号：";
            this.txt_newkahao.Location = new Point(100, 50);
            this.txt_newkahao.Size = new Size(180, 21);
            this.btnok.Location = new Point(100, 90);
            this.btnok.Size = new Size(85, 28);
            this.btnok.Text = "补卡";
            this.btnok.Click += new EventHandler(this.btnok_Click);
            this.btnclose.Location = new Point(195, 90);
            this.btnclose.Size = new Size(85, 28);
            this.btnclose.Text = "关闭";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.ClientSize = new Size(310, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_oldkahao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_newkahao);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员补卡";
            this.Load += new EventHandler(this.F_huiyuanbuka_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_huiyuanbuka_Load(object sender, EventArgs e)
        {
            if (f_guashi.dataSet1 != null && f_guashi.dataSet1.Tables.Count > 0 && f_guashi.dataSet1.Tables[0].Rows.Count > 0)
            {
                lbl_oldkahao.Text = f_guashi.dataSet1.Tables[0].Rows[0]["kahao"].ToString();
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            string newkahao = txt_newkahao.Text.Trim();
            // A blank old number, meaning nothing was loaded, also gets the "enter new number"
            // prompt and stops here.
            if (lbl_oldkahao.Text == "" || newkahao == "")
            {
                MessageBox.Show("请输入新卡号！", "补卡提示");
                return;
            }
            using (SqlConnection con = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
            {
                con.Open();
                SqlCommand chk = new SqlCommand("select count(*) from t_huiyuan_faka where kahao=@kahao", con);
                chk.Parameters.AddWithValue("@kahao", newkahao);
                if (Convert.ToInt32(chk.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("新卡号已存在！", "补卡提示");
                    return;
                }
                // The update matches only a row still marked lost (guashi=1), so a card already
                // unlocked or replaced changes zero rows and reports failure. Balance and every
                // other column move with the row to the new number.
                SqlCommand cmd = new SqlCommand("update t_huiyuan_faka set kahao=@newkahao, guashi=0 where kahao=@oldkahao and guashi=1", con);
                cmd.Parameters.AddWithValue("@newkahao", newkahao);
                cmd.Parameters.AddWithValue("@oldkahao", lbl_oldkahao.Text);
                if (cmd.ExecuteNonQuery() > 0)
                {
                    // 旧卡号留作挂失卡，并记下已补卡：解挂、充值、优惠卡消费时被拒绝
                    SqlCommand jiuka = new SqlCommand("insert into t_huiyuan_faka(kahao,huiyuan_name,huiyuan_shouji,kazhong,ka_name,chuzhika_type,dianming,faka_luming,guashi,kaneiyue,f_zengkuan) select @oldkahao,huiyuan_name,huiyuan_shouji,kazhong,ka_name,chuzhika_type,dianming,faka_luming,1,0,0 from t_huiyuan_faka where kahao=@newkahao", con);
                    jiuka.Parameters.AddWithValue("@oldkahao", lbl_oldkahao.Text);
                    jiuka.Parameters.AddWithValue("@newkahao", newkahao);
                    jiuka.ExecuteNonQuery();
                    // This runs after the old-number copy is inserted and selects by the new
                    // number, so it records the id of the renamed row, which keeps the member's
                    // balance.
                    SqlCommand buka = new SqlCommand("insert into t_huiyuan_yibuka(buka_date,kahao,huiyuan_id,xian_kahao,buka_dianyuan,huiyuan_name) select getdate(),@oldkahao,id,@newkahao,@dianyuan,huiyuan_name from t_huiyuan_faka where kahao=@newkahao", con);
                    buka.Parameters.AddWithValue("@oldkahao", lbl_oldkahao.Text);
                    buka.Parameters.AddWithValue("@newkahao", newkahao);
                    buka.Parameters.AddWithValue("@dianyuan", launder.launder_class.local_class.login_name ?? "");
                    buka.ExecuteNonQuery();
                    MessageBox.Show("补卡成功！", "补卡提示");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("补卡失败！", "补卡提示");
                }
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
