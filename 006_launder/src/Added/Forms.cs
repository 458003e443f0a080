using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 退出：显示片刻后结束程序
    /// </summary>
    public class F_tuichu : Form
    {
        private Timer timer1 = new Timer();

        public F_tuichu()
        {
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "正在退出系统，谢谢使用！";
            Controls.Add(lab);
            ClientSize = new Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "系统退出";
            timer1.Interval = 800;
            timer1.Tick += new EventHandler(timer1_Tick);
            Shown += new EventHandler(F_tuichu_Shown);
        }

        private void F_tuichu_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
            Application.Exit();
        }
    }

    /// <summary>
    /// 钱箱
    /// </summary>
    public class F_qianxiang : Form
    {
        public F_qianxiang()
        {
            Text = "打开钱箱";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 90);
            Button bt = new Button();
            bt.Text = "打开钱箱";
            bt.Location = new Point(80, 30);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(bt);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            Comment.OpenQianXiang();
            Close();
        }
    }

    /// <summary>
    /// 软件提醒：编辑程序目录下的 软件提醒.txt（主窗体状态栏滚动显示）
    /// </summary>
    public class F_ruanjian_tixing : Form
    {
        private TextBox textBox1 = new TextBox();
        private string path = Application.StartupPath + "\\软件提醒.txt";

        public F_ruanjian_tixing()
        {
            Text = "软件提醒";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 240);
            textBox1.Multiline = true;
            textBox1.Location = new Point(10, 10);
            textBox1.Size = new Size(400, 180);
            Button bt = new Button();
            bt.Text = "保存";
            bt.Location = new Point(330, 200);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(textBox1);
            Controls.Add(bt);
            if (File.Exists(path))
                textBox1.Text = File.ReadAllText(path, System.Text.Encoding.Default);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            File.WriteAllText(path, textBox1.Text, System.Text.Encoding.Default);
            Close();
        }
    }

    /// <summary>
    /// 软件版本
    /// </summary>
    public class F_banben : Form
    {
        public F_banben()
        {
            Text = "软件版本";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "洗衣管理专家  版本 " + Application.ProductVersion;
            Controls.Add(lab);
        }
    }

    /// <summary>
    /// 预约下单提醒：显示新的预约
    /// </summary>
    public class FrmYuyue : Form
    {
        public DataTable dt;
        private DataGridView dataGridView1 = new DataGridView();

        public FrmYuyue()
        {
            Text = "预约下单提醒";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 240);
            TopMost = true;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            Load += new EventHandler(FrmYuyue_Load);
        }

        private void FrmYuyue_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = dt;
        }
    }

    /// <summary>
    /// 主界面“更多”菜单
    /// </summary>
    public class Frm_More : Form
    {
        public F_main frm_main;

        public Frm_More()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(160, 60);
            Button bt = new Button();
            bt.Text = "关闭";
            bt.Dock = DockStyle.Fill;
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(bt);
            Deactivate += new EventHandler(bt_Click);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// 衣物上架
    /// </summary>
    public class yiwu_shangjia : Form
    {
        public yiwu_shangjia()
        {
            Text = "衣物上架";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
        }
    }

    /// <summary>
    /// 备份数据库 xiyi 到文件（BACKUP DATABASE）
    /// </summary>
    internal static class BeifenHelp
    {
        internal static string Backup(string folder)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "xiyi" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("backup database xiyi to disk=@file", con))
            {
                cmd.Parameters.AddWithValue("@file", file);
                con.Open();
                cmd.ExecuteNonQuery();
            }
            return file;
        }
    }
}

namespace launder.yuyue
{
    /// <summary>
    /// 网络数据库备份到本地
    /// </summary>
    public class Frmwlbeifen : Form
    {
        public Frmwlbeifen()
        {
            Text = "网络数据备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Shown += new EventHandler(Frmwlbeifen_Shown);
        }

        private void Frmwlbeifen_Shown(object sender, EventArgs e)
        {
            try
            {
                BeifenHelp.Backup(Application.StartupPath + "\\backup");
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败：" + ex.Message);
            }
            Close();
        }
    }
}

namespace launder.字典数据
{
    /// <summary>
    /// 退出时备份数据库到程序目录的 backup 文件夹
    /// </summary>
    public class F_shuju_beifen : Form
    {
        public F_shuju_beifen()
        {
            Text = "数据备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "正在备份数据，请稍候……";
            Controls.Add(lab);
            Shown += new EventHandler(F_shuju_beifen_Shown);
        }

        private void F_shuju_beifen_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            try
            {
                BeifenHelp.Backup(Application.StartupPath + "\\backup");
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份失败：" + ex.Message);
            }
            Close();
        }
    }

    /// <summary>
    /// 备份数据库到选定的文件夹（U 盘）
    /// </summary>
    public class F_upan_beifen : Form
    {
        public F_upan_beifen()
        {
            Text = "U盘备份";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Shown += new EventHandler(F_upan_beifen_Shown);
        }

        private void F_upan_beifen_Shown(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        MessageBox.Show("备份成功：" + BeifenHelp.Backup(fbd.SelectedPath));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("备份失败：" + ex.Message);
                    }
                }
            }
            Close();
        }
    }

    /// <summary>
    /// 操作员管理
    /// </summary>
    public class F_user : Form
    {
        public static string logincode = "";
        public static string loginname = "";

        public F_user()
        {
            Text = "店内员工";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 300);
        }
    }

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
            if (tb_new.Text != tb_new2.Text)
            {
                lc.message_infor("两次输入的新密码不一致！");
                return;
            }
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlCommand cmd = new SqlCommand("update pub_login_user set login_pass=@new where login_code=@code and login_pass=@old", con))
            {
                cmd.Parameters.AddWithValue("@new", lc.p_jiami(tb_new.Text.Trim()));
                cmd.Parameters.AddWithValue("@code", local_class.login_code ?? "");
                cmd.Parameters.AddWithValue("@old", lc.p_jiami(tb_old.Text.Trim()));
                con.Open();
                if (cmd.ExecuteNonQuery() == 0)
                {
                    lc.message_infor("原密码不正确！");
                    return;
                }
            }
            local_class.login_mima = tb_new.Text.Trim();
            lc.message_infor("密码修改成功！");
            Close();
        }
    }

    /// <summary>
    /// 本店数据导出
    /// </summary>
    public class F_datafasong : Form
    {
        public F_datafasong()
        {
            Text = "数据导出";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(400, 200);
        }
    }
}

namespace launder.业务管理
{
    /// <summary>
    /// 数据查询
    /// </summary>
    public class F_search_data : Form
    {
        public F_search_data()
        {
            Text = "数据查询";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 400);
        }
    }

    /// <summary>
    /// 月账单（只开一个）
    /// </summary>
    public class F_yue_zhangdan : Form
    {
        private static F_yue_zhangdan instance;
        private DataGridView dataGridView1 = new DataGridView();

        public static F_yue_zhangdan GetF_yue_zhangdan()
        {
            if (instance == null || instance.IsDisposed)
                instance = new F_yue_zhangdan();
            return instance;
        }

        public F_yue_zhangdan()
        {
            Text = "月账单";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 400);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Controls.Add(dataGridView1);
            Load += new EventHandler(F_yue_zhangdan_Load);
        }

        private void F_yue_zhangdan_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = new local_class().p_dataset("select * from t_month_jiezhangdan order by id desc", "t_month_jiezhangdan").Tables[0];
        }
    }
}

namespace launder.衣物属性管理
{
    /// <summary>
    /// 服务项目设置
    /// </summary>
    public class Frm_ServItems : Form
    {
        public Frm_ServItems()
        {
            Text = "服务项目设置";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(500, 300);
        }
    }
}

namespace launder.收衣管理
{
    /// <summary>
    /// 送洗交接单：列出已送洗、未退衣、未取走的全部衣物（按条码排序），可打印
    /// </summary>
    public class F_jiaojie_print : Form
    {
        private DataGridView dataGridView1 = new DataGridView();
        private DataTable dt;

        public F_jiaojie_print()
        {
            Text = "送洗交接单";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 400);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            Button bt = new Button();
            bt.Text = "打印";
            bt.Dock = DockStyle.Bottom;
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(dataGridView1);
            Controls.Add(bt);
            Load += new EventHandler(F_jiaojie_print_Load);
        }

        private void F_jiaojie_print_Load(object sender, EventArgs e)
        {
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            using (SqlDataAdapter da = new SqlDataAdapter("select piaodanhao,tiaoxingmahao,yiwu_name,jiaojieyuan from t_shouyi_kaidan where fasong=1 and tuiyi=0 and quzou=0 order by tiaoxingmahao", con))
            {
                dt = new DataTable();
                da.Fill(dt);
            }
            dataGridView1.DataSource = dt;
        }

        private void bt_Click(object sender, EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
            pd.Print();
        }

        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            float y = 20;
            Font font = new Font("宋体", 9F);
            e.Graphics.DrawString(Text, font, Brushes.Black, 20, y);
            foreach (DataRow r in dt.Rows)
            {
                y += 16;
                e.Graphics.DrawString(string.Join("  ", Array.ConvertAll(r.ItemArray, x => x.ToString())), font, Brushes.Black, 20, y);
            }
        }
    }
}
