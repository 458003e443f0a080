/*
 * Shows the stored record of the member whose phone number is passed in, in a small popup that
 * stays on top. The constructor stores the number, and the designer-wired Load event calls Print.
 * Print finds one member id for that phone, copies that member's row into the red value labels,
 * and totals the pieces held for the member in t_shouyi_kaidan. The detail button opens
 * F_member_xinxi already filled in with the shown card number. Both buttons share the hover
 * handlers, which swap background images.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace launder.来电显示
{
    public partial class Frm_PhoneShow : Form
    {
        /// <summary>
        /// Set by the constructor or by StrTel, but read only once, when Load runs Print; changing
        /// StrTel after the form has loaded does not refresh the labels.
        /// </summary>
        public string _strtel = "";
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        public Frm_PhoneShow(string tel)
        {
            _strtel = tel;
            InitializeComponent();
        }

        public string StrTel
        {
            set 
            {
                _strtel = value;
            }
            get 
            {
                return _strtel;
            }
        }
   

        private void Frm_PhoneShow_Load(object sender, EventArgs e)
        {
            Print(_strtel);
        }

      

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the '...' literal it is placed in,
        /// and turns null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void Print(String tel)
        {
            string  memberid = "";
            string strsql_member = "";
            // The count comes back as text; int.Parse throws if it is not an integer.
            string sum_member = local_class.p_fieldvalue("select isnull(count(*),0)as count from t_huiyuan_faka where huiyuan_shouji='" + SqlText(tel) + "'", "t_huiyuan_faka", "count");//查询会员数
            // When several members share the number, only rows with a non-empty kahao are
            // considered, and the one with the highest xiaofeicishu is listed first.
            if (int.Parse(sum_member) > 1)//手机号会员数大于1
            {
                memberid = local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_shouji='" + SqlText(tel) + "' and kahao<>'' order by xiaofeicishu desc  ", "t_huiyuan_faka", "id");
            }
            else 
            { 
                memberid = local_class.p_fieldvalue("select id from t_huiyuan_faka where huiyuan_shouji='" + SqlText(tel) + "'", "t_huiyuan_faka", "id");
            }
            strsql_member = "select * from t_huiyuan_faka where id='" + SqlText(memberid) + "' ";
            DataSet _dataset = local_class.p_dataset(strsql_member, "t_huiyuan_faka");
            int num = _dataset.Tables[0].Rows.Count;
            // With no matching row, every label keeps its designer placeholder XXXX.
            if (num > 0)
            {
                lab_name.Text = _dataset.Tables[0].Rows[0]["huiyuan_name"].ToString();
                lab_tel.Text = _dataset.Tables[0].Rows[0]["huiyuan_shouji"].ToString();
                lab_kahao.Text = _dataset.Tables[0].Rows[0]["kahao"].ToString();
                lab_address.Text = _dataset.Tables[0].Rows[0]["huiyuan_dizhi"].ToString();
                lab_shengri.Text = _dataset.Tables[0].Rows[0]["f_beizhu2"].ToString();
                lab_kaneiyue.Text = _dataset.Tables[0].Rows[0]["kaneiyue"].ToString();
                lab_zengkuanyue.Text = _dataset.Tables[0].Rows[0]["f_zengkuan"].ToString();
                lab_zuihouxiaofeishijian.Text = _dataset.Tables[0].Rows[0]["zuihou_xiaofeishijian"].ToString();
                // sum(jianshu) adds up the pieces on this member's rows; with no rows it shows zero.
                lab_dianneiyiwu.Text = local_class.p_fieldvalue("select isnull(sum(jianshu),0)as jianshu from t_shouyi_kaidan where huiyuan_id='" + SqlText(memberid) + "'", "t_shouyi_kaidan", "jianshu");
                // Shows the incoming number when the stored phone column is blank.
                if (lab_tel.Text.Trim() == "")
                 lab_tel.Text = tel;
               
            }
        }

        private void bt_huiyuan_chaxun_Click(object sender, EventArgs e)
        {
            launder.会员卡管理.F_member_xinxi fm = new launder.会员卡管理.F_member_xinxi();
            fm.txtcard.Text = lab_kahao.Text;
            // Fills txtcard and runs that form's button3_Click with null sender and arguments, so
            // its lookup has run before the dialog opens.
            fm.button3_Click(null, null);
            fm.ShowDialog();
        }

        /// <summary>
        /// Shared by both buttons; restores the normal background once the pointer leaves.
        /// </summary>
        private void bt_close_MouseLeave(object sender, EventArgs e)
        {
            
            System.Windows.Forms.Button bt = (System.Windows.Forms.Button)sender;
            bt.BackgroundImage = global::launder.Properties.Resources.批量背景1;  
        }

        /// <summary>
        /// Runs on every pointer move over either button and sets the hover background each time.
        /// </summary>
        private void bt_close_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.Button bt = (System.Windows.Forms.Button)sender;
            bt.BackgroundImage = global::launder.Properties.Resources.檫试;
        }

    }
}
