/*
 * Changes the password of the operator in local_class.login_code. The constructor builds three
 * masked boxes with labels and a 确定 button. On click the two new entries must match. A single
 * UPDATE then checks the old password and writes the new one, both passed through p_jiami. Zero
 * affected rows means the old password was wrong. On success the plain new password is copied to
 * local_class.login_mima and the form closes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.字典数据
{
    /// <summary>
    /// 修改当前操作员的密码
    /// </summary>
    public class F_user_xiugai : Form
    {
        private TextBox tb_old = new TextBox();
        private TextBox tb_new = new TextBox();
        private TextBox tb_new2 = new TextBox();

        public F_user_xiugai()
        {
            Text = "修改密码";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 170);
            string[] names = { "原密码", "新密码", "确认密码" };
            TextBox[] boxes = { tb_old, tb_new, tb_new2 };
            for (int i = 0; i < 3; i++)
            {
                Label lab = new Label();
                lab.Text = names[i];
                // Labels sit 3 pixels below their boxes so the text lines up; rows fall at y = 20,
                // 55 and 90.
                lab.Location = new Point(20, 23 + i * 35);
                lab.AutoSize = true;
                boxes[i].Location = new Point(100, 20 + i * 35);
                boxes[i].Size = new Size(170, 21);
                boxes[i].PasswordChar = '*';
                Controls.Add(lab);
                Controls.Add(boxes[i]);
            }
            Button bt = new Button();
            bt.Text = "确定";
            bt.Location = new Point(195, 130);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(bt);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            local_class lc = new local_class();
            // Compared untrimmed although the saved value is trimmed, so "abc " and "abc" count as
            // different here.
            if (tb_new.Text != tb_new2.Text)
            {
                lc.message_infor("两次输入的新密码不一致！");
                return;
            }
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("update pub_login_user set login_pass=@new where login_code=@code and login_pass=@old", con))
            {
                cmd.Parameters.AddWithValue("@new", lc.p_jiami(tb_new.Text.Trim()));
                // A null login_code is sent as an empty string.
                cmd.Parameters.AddWithValue("@code", local_class.login_code ?? "");
                cmd.Parameters.AddWithValue("@old", lc.p_jiami(tb_old.Text.Trim()));
                con.Open();
                // The using blocks close the connection on this early return as well.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    lc.message_infor("原密码不正确！");
                    return;
                }
            }
            // Reached only when a row was updated.
            local_class.login_mima = tb_new.Text.Trim();
            lc.message_infor("密码修改成功！");
            Close();
        }
    }
}
