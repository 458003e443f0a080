using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace launder.收衣管理
{
    /// <summary>
    /// 收衣：衣物信息录入。本单录入的衣物暂存在程序目录的 shouyi_kaidan.xml 等文件中，
    /// 结账（F_ShowClother）成功后由 cleartemp 清空。
    /// </summary>
    public class F_shouyi_yiwuxinxi : System.Windows.Forms.Form
    {
        /// <summary>
        /// 本单完整票单号（店号前缀 + 流水号）
        /// </summary>
        public static string p_piaodanhao = "";
        /// <summary>
        /// 本单流水号（不含前缀）
        /// </summary>
        public static string piaohao = "0";
        /// <summary>
        /// 衣物流水号
        /// </summary>
        public static string yiwuhao = "0";
        /// <summary>
        /// 是否为收衣结账
        /// </summary>
        public static bool isshouyi = false;
        public static bool isfirstloaded = false;
        /// <summary>
        /// 结账窗体关闭后重新加载衣物
        /// </summary>
        public static bool jiazai = false;
        /// <summary>
        /// 主界面传入的会员卡号
        /// </summary>
        public static string pub_huiyuan_kahao = "";

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;

        public F_shouyi_yiwuxinxi()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "本单衣物";
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(12, 36);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(560, 300);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(360, 350);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.Text = "结账";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(472, 350);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 32);
            this.button2.Text = "退出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // F_shouyi_yiwuxinxi
            // 
            this.ClientSize = new System.Drawing.Size(586, 396);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "F_shouyi_yiwuxinxi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收衣";
            this.Load += new System.EventHandler(this.F_shouyi_yiwuxinxi_Load);
            this.Activated += new System.EventHandler(this.F_shouyi_yiwuxinxi_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void F_shouyi_yiwuxinxi_Load(object sender, EventArgs e)
        {
            this.listView1.Columns.Add("序号", 60);
            this.listView1.Columns.Add("衣物号", 100);
            this.listView1.Columns.Add("衣物大类", 120);
            this.listView1.Columns.Add("衣物名称", 150);
            this.listView1.Columns.Add("金额", 100);
            LoadYiwu();
        }

        private void F_shouyi_yiwuxinxi_Activated(object sender, EventArgs e)
        {
            if (jiazai)
            {
                jiazai = false;
                LoadYiwu();
            }
        }

        /// <summary>
        /// 读出本单暂存的衣物
        /// </summary>
        private void LoadYiwu()
        {
            this.listView1.Items.Clear();
            string file = Application.StartupPath + "\\shouyi_kaidan.xml";
            if (!File.Exists(file)) return;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(file);
            XmlNode root = xmlDoc.SelectSingleNode("piaodan");
            if (root == null) return;
            foreach (XmlNode node in root.ChildNodes)
            {
                ListViewItem item = new ListViewItem(Value(node, "id"));
                item.SubItems.Add(Value(node, "yiwuhao"));
                item.SubItems.Add(Value(node, "yiwu_dalei"));
                item.SubItems.Add(Value(node, "yiwu_name"));
                item.SubItems.Add(Value(node, "jine"));
                this.listView1.Items.Add(item);
            }
        }

        private static string Value(XmlNode node, string name)
        {
            XmlNode n = node.SelectSingleNode(name);
            return n == null ? "" : n.InnerText;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count == 0) return;
            isshouyi = true;
            F_ShowClother f = new F_ShowClother();
            f.ShowDialog();
            LoadYiwu();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清空临时衣物数据
        /// </summary>
        public static void cleartemp()
        {
            string[] files = { "shouyi_kaidan.xml", "putong_yiwu.xml", "pizhi_yiwu.xml", "qita_yiwu.xml", "xie_yiwu.xml", "xiugai_yiwu.xml" };
            foreach (string name in files)
            {
                string file = Application.StartupPath + "\\" + name;
                if (!File.Exists(file)) continue;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><piaodan></piaodan>");
                xmlDoc.Save(file);
            }
        }
    }
}
