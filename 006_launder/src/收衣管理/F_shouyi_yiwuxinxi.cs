/*
 * Builds one laundry order. The operator looks up a member by card number, then adds garments by
 * category, item and service, priced from t_xiyi or t_piyi. Each garment is written through the
 * static XmlClass into shouyi_kaidan.xml in the program folder. LoadYiwu rebuilds the list from
 * that file after every change, so the file, not the ListView, holds the order. The static ticket
 * and garment numbers are read by other forms. Checkout opens F_ShowClother, which reads
 * Member.huiyuan_id; after a successful checkout isshouyi is false and a new ticket number is
 * drawn.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using launder.launder_class;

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
        private System.Windows.Forms.Label lbl_piaodanhao;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_kahao;
        private System.Windows.Forms.Button bt_huiyuan;
        private System.Windows.Forms.Label lbl_huiyuan;
        private System.Windows.Forms.ComboBox cb_dalei;
        private System.Windows.Forms.ComboBox cb_yiwu;
        private System.Windows.Forms.ComboBox cb_fuwu;
        private System.Windows.Forms.Button bt_tianjia;
        private System.Windows.Forms.Button bt_shanchu;
        private System.Windows.Forms.Button bt_color;
        private System.Windows.Forms.Button bt_pinpai;
        private System.Windows.Forms.Button bt_zhuangtai;
        private System.Windows.Forms.Button bt_fujian;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        /// <summary>
        /// 所选大类的价目（t_xiyi / t_piyi 的行）
        /// </summary>
        private DataTable dt_jiage = new DataTable();
        /// <summary>
        /// 洗衣价目 t_xiyi 的服务及其价格列（与价目表导出的列名对应）
        /// </summary>
        private static readonly string[,] xiyi_fuwu = { { "常规洗", "changguixi" }, { "干洗", "puxi" }, { "水洗", "jingxi" }, { "单烫", "dantang" }, { "染色", "puran" } };
        /// <summary>
        /// 皮衣价目 t_piyi 的服务及其价格列
        /// </summary>
        private static readonly string[,] piyi_fuwu = { { "清洗", "qingxi" }, { "上光", "shangguang" }, { "保养", "gaobaoyang" }, { "国产浆", "guochanjiang" }, { "进口浆", "jinkoujiang" } };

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
            this.lbl_piaodanhao = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_kahao = new System.Windows.Forms.TextBox();
            this.bt_huiyuan = new System.Windows.Forms.Button();
            this.lbl_huiyuan = new System.Windows.Forms.Label();
            this.cb_dalei = new System.Windows.Forms.ComboBox();
            this.cb_yiwu = new System.Windows.Forms.ComboBox();
            this.cb_fuwu = new System.Windows.Forms.ComboBox();
            this.bt_tianjia = new System.Windows.Forms.Button();
            this.bt_shanchu = new System.Windows.Forms.Button();
            this.bt_color = new System.Windows.Forms.Button();
            this.bt_pinpai = new System.Windows.Forms.Button();
            this.bt_zhuangtai = new System.Windows.Forms.Button();
            this.bt_fujian = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_piaodanhao
            // 
            this.lbl_piaodanhao.AutoSize = true;
            this.lbl_piaodanhao.Location = new System.Drawing.Point(12, 12);
            this.lbl_piaodanhao.Name = "lbl_piaodanhao";
            this.lbl_piaodanhao.Text = "票单号：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "会员卡号";
            // 
            // tb_kahao
            // 
            this.tb_kahao.Location = new System.Drawing.Point(80, 38);
            this.tb_kahao.Name = "tb_kahao";
            this.tb_kahao.Size = new System.Drawing.Size(150, 21);
            // 
            // bt_huiyuan
            // 
            this.bt_huiyuan.Location = new System.Drawing.Point(240, 36);
            this.bt_huiyuan.Name = "bt_huiyuan";
            this.bt_huiyuan.Size = new System.Drawing.Size(70, 25);
            this.bt_huiyuan.Text = "查会员";
            this.bt_huiyuan.Click += new System.EventHandler(this.bt_huiyuan_Click);
            // 
            // lbl_huiyuan
            // 
            this.lbl_huiyuan.AutoSize = true;
            this.lbl_huiyuan.Location = new System.Drawing.Point(320, 42);
            this.lbl_huiyuan.Name = "lbl_huiyuan";
            this.lbl_huiyuan.Text = "";
            // 
            // cb_dalei
            // 
            this.cb_dalei.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_dalei.Items.AddRange(new object[] { "普通衣物", "皮质衣物", "其他衣物" });
            this.cb_dalei.Location = new System.Drawing.Point(12, 72);
            this.cb_dalei.Name = "cb_dalei";
            this.cb_dalei.Size = new System.Drawing.Size(100, 20);
            this.cb_dalei.SelectedIndexChanged += new System.EventHandler(this.cb_dalei_SelectedIndexChanged);
            // 
            // cb_yiwu
            // 
            this.cb_yiwu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_yiwu.Location = new System.Drawing.Point(120, 72);
            this.cb_yiwu.Name = "cb_yiwu";
            this.cb_yiwu.Size = new System.Drawing.Size(150, 20);
            this.cb_yiwu.SelectedIndexChanged += new System.EventHandler(this.cb_yiwu_SelectedIndexChanged);
            // 
            // cb_fuwu
            // 
            this.cb_fuwu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_fuwu.Location = new System.Drawing.Point(278, 72);
            this.cb_fuwu.Name = "cb_fuwu";
            this.cb_fuwu.Size = new System.Drawing.Size(150, 20);
            // 
            // bt_tianjia
            // 
            this.bt_tianjia.Location = new System.Drawing.Point(436, 69);
            this.bt_tianjia.Name = "bt_tianjia";
            this.bt_tianjia.Size = new System.Drawing.Size(66, 25);
            this.bt_tianjia.Text = "添加";
            this.bt_tianjia.Click += new System.EventHandler(this.bt_tianjia_Click);
            // 
            // bt_shanchu
            // 
            this.bt_shanchu.Location = new System.Drawing.Point(506, 69);
            this.bt_shanchu.Name = "bt_shanchu";
            this.bt_shanchu.Size = new System.Drawing.Size(66, 25);
            this.bt_shanchu.Text = "删除";
            this.bt_shanchu.Click += new System.EventHandler(this.bt_shanchu_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 104);
            this.label1.Name = "label1";
            this.label1.Text = "本单衣物";
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(12, 124);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(560, 240);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            // 
            // bt_color, bt_pinpai, bt_zhuangtai, bt_fujian: 所选衣物的颜色、品牌、状态、附件
            // 
            this.bt_color.Location = new System.Drawing.Point(12, 376);
            this.bt_color.Name = "bt_color";
            this.bt_color.Size = new System.Drawing.Size(66, 32);
            this.bt_color.Text = "颜色";
            this.bt_color.Click += new System.EventHandler(this.bt_color_Click);
            this.bt_pinpai.Location = new System.Drawing.Point(84, 376);
            this.bt_pinpai.Name = "bt_pinpai";
            this.bt_pinpai.Size = new System.Drawing.Size(66, 32);
            this.bt_pinpai.Text = "品牌";
            this.bt_pinpai.Click += new System.EventHandler(this.bt_pinpai_Click);
            this.bt_zhuangtai.Location = new System.Drawing.Point(156, 376);
            this.bt_zhuangtai.Name = "bt_zhuangtai";
            this.bt_zhuangtai.Size = new System.Drawing.Size(66, 32);
            this.bt_zhuangtai.Text = "状态";
            this.bt_zhuangtai.Click += new System.EventHandler(this.bt_zhuangtai_Click);
            this.bt_fujian.Location = new System.Drawing.Point(228, 376);
            this.bt_fujian.Name = "bt_fujian";
            this.bt_fujian.Size = new System.Drawing.Size(66, 32);
            this.bt_fujian.Text = "附件";
            this.bt_fujian.Click += new System.EventHandler(this.bt_fujian_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(360, 376);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.Text = "结账";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(472, 376);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 32);
            this.button2.Text = "退出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // F_shouyi_yiwuxinxi
            // 
            this.ClientSize = new System.Drawing.Size(586, 422);
            this.Controls.Add(this.lbl_piaodanhao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_kahao);
            this.Controls.Add(this.bt_huiyuan);
            this.Controls.Add(this.lbl_huiyuan);
            this.Controls.Add(this.cb_dalei);
            this.Controls.Add(this.cb_yiwu);
            this.Controls.Add(this.cb_fuwu);
            this.Controls.Add(this.bt_tianjia);
            this.Controls.Add(this.bt_shanchu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.bt_color);
            this.Controls.Add(this.bt_pinpai);
            this.Controls.Add(this.bt_zhuangtai);
            this.Controls.Add(this.bt_fujian);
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
            // The column order must match the sub-items that LoadYiwu adds. The first column holds
            // the XML id, which xuanzhong parses.
            this.listView1.Columns.Add("序号", 60);
            this.listView1.Columns.Add("衣物号", 100);
            this.listView1.Columns.Add("衣物大类", 120);
            this.listView1.Columns.Add("衣物名称", 150);
            this.listView1.Columns.Add("服务", 80);
            this.listView1.Columns.Add("金额", 60);
            // 暂存衣物的文件不存在时建空文件；已有的衣物保留（结账窗体返回时接着录入）
            foreach (string name in temp_files)
            {
                string file = Application.StartupPath + "\\" + name;
                if (!File.Exists(file)) File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><piaodan></piaodan>");
            }
            xin_piaodanhao();
            // 结账窗体“返回”（F_ShowClother.checkBox1_Click）经 F_main.F_shouyi_yiwuxinxi 回到本窗体，
            // 重建本窗体时（jiazai）沿用当前会员
            F_main.F_shouyi_yiwuxinxi = this;
            if (jiazai)
            {
                // When the form is rebuilt, the card box shows the member already loaded into
                // Member, without another lookup.
                this.tb_kahao.Text = launder.launder_class.Member.kahao;
            }
            else
            {
                this.tb_kahao.Text = pub_huiyuan_kahao;
                // huiyuan_id is cleared so a member from a previous order is not carried over. It
                // is set again only if the lookup below succeeds.
                launder.launder_class.Member.huiyuan_id = 0;
                if (pub_huiyuan_kahao != "") bt_huiyuan_Click(sender, e);
            }
            // Setting the index fires cb_dalei_SelectedIndexChanged, which fills cb_yiwu and,
            // through that box's own handler, cb_fuwu.
            this.cb_dalei.SelectedIndex = 0;
            LoadYiwu();
        }

        /// <summary>
        /// 本单的票单号：t_liushuihao 中上一张票单号加一，补零到六位，前加店号前缀（与储值卡结账取号相同）。
        /// 流水号由结账（F_ShowClother.accesstosql）写回 t_liushuihao。
        /// </summary>
        private void xin_piaodanhao()
        {
            string pp = local_class.p_fieldvalue("select piaodan_hao from t_liushuihao", "t_liushuihao", "piaodan_hao");
            // An empty value starts at 1; otherwise the last number is incremented. For example,
            // 41 becomes 42, is padded to 000042, and the ticket becomes F_main.GetPer followed by
            // 000042. Numbers longer than six digits are left unpadded.
            pp = string.IsNullOrEmpty(pp) ? "1" : Convert.ToString(Convert.ToInt64(pp) + 1);
            piaohao = pp.PadLeft(6, '0');
            p_piaodanhao = F_main.GetPer + piaohao;
            string yh = local_class.p_fieldvalue("select yiwu_hao from t_liushuihao", "t_liushuihao", "yiwu_hao");
            // The garment sequence number falls back to 0 when none is stored.
            yiwuhao = string.IsNullOrEmpty(yh) ? "0" : yh;
            this.lbl_piaodanhao.Text = "票单号：" + p_piaodanhao;
        }

        /// <summary>
        /// 带参数查询
        /// </summary>
        private static DataTable Chaxun(string sql, params SqlParameter[] canshu)
        {
            DataTable dt = new DataTable();
            using (SqlConnection con = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]))
            {
                // Fill opens and closes the connection itself, and the using block disposes it.
                // Each query therefore runs on its own connection, separate from
                // local_class.p_con.
                SqlDataAdapter adapter = new SqlDataAdapter(sql, con);
                adapter.SelectCommand.Parameters.AddRange(canshu);
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 按卡号读出会员，结账（F_ShowClother）按 Member.huiyuan_id 读会员
        /// </summary>
        private void bt_huiyuan_Click(object sender, EventArgs e)
        {
            // huiyuan_id is cleared before the query so a failed lookup leaves it at 0, and
            // checkout then refuses to proceed.
            launder.launder_class.Member.huiyuan_id = 0;
            this.lbl_huiyuan.Text = "";
            DataTable dt = Chaxun("select huiyuan_id,kahao,huiyuan_name,huiyuan_shouji,chuzhika_type from t_huiyuan_faka where kahao=@kahao",
                new SqlParameter("@kahao", this.tb_kahao.Text.Trim()));
            if (dt.Rows.Count == 0)
            {
                local_class.message_erro("没有此会员卡号！");
                return;
            }
            // If several rows share the card number, the first one is used.
            DataRow row = dt.Rows[0];
            launder.launder_class.Member.huiyuan_id = Convert.ToInt64(row["huiyuan_id"]);
            launder.launder_class.Member.kahao = row["kahao"].ToString();
            launder.launder_class.Member.huiyuan_name = row["huiyuan_name"].ToString();
            launder.launder_class.Member.huiyuan_shouji = row["huiyuan_shouji"].ToString();
            launder.launder_class.Member.chuzhika_type = row["chuzhika_type"].ToString();
            this.lbl_huiyuan.Text = launder.launder_class.Member.huiyuan_name + " " + launder.launder_class.Member.huiyuan_shouji;
        }

        /// <summary>
        /// 大类：皮质衣物取皮衣价目 t_piyi，其余取洗衣价目 t_xiyi
        /// </summary>
        private void cb_dalei_SelectedIndexChanged(object sender, EventArgs e)
        {
            string dalei = this.cb_dalei.Text;
            // The table name and column list come only from these fixed literals, while the
            // category text goes in as a parameter. Rows named 自定义 are excluded, and the rest are
            // ordered by order_id.
            string table = dalei == "皮质衣物" ? "t_piyi" : "t_xiyi";
            string lie = dalei == "皮质衣物" ? "qingxi,shangguang,gaobaoyang,guochanjiang,jinkoujiang" : "changguixi,puxi,jingxi,dantang,puran";
            dt_jiage = Chaxun("select yw_name,dazhe," + lie + " from " + table + " where dalei=@dalei and yw_name<>'自定义' order by order_id",
                new SqlParameter("@dalei", dalei));
            this.cb_yiwu.Items.Clear();
            this.cb_fuwu.Items.Clear();
            // Items are added in row order, so cb_yiwu.SelectedIndex indexes dt_jiage directly;
            // both handlers below rely on this.
            foreach (DataRow row in dt_jiage.Rows) this.cb_yiwu.Items.Add(row["yw_name"].ToString());
            if (this.cb_yiwu.Items.Count > 0) this.cb_yiwu.SelectedIndex = 0;
        }

        /// <summary>
        /// 所选衣物的各项服务及价格（价目为 0 或空的服务不列出）
        /// </summary>
        private void cb_yiwu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cb_fuwu.Items.Clear();
            if (this.cb_yiwu.SelectedIndex < 0) return;
            DataRow row = dt_jiage.Rows[this.cb_yiwu.SelectedIndex];
            // The service array must name the same columns that cb_dalei_SelectedIndexChanged
            // selected for this category, or row[...] throws for a missing column.
            string[,] fuwu = this.cb_dalei.Text == "皮质衣物" ? piyi_fuwu : xiyi_fuwu;
            for (int i = 0; i < fuwu.GetLength(0); i++)
            {
                // Null prices count as 0 and are skipped. A price of 25.5 appears as 干洗 25.5 and a
                // price of 30 as 干洗 30; bt_tianjia_Click parses this text back.
                double jiage = row[fuwu[i, 1]] == DBNull.Value ? 0 : Convert.ToDouble(row[fuwu[i, 1]]);
                if (jiage > 0) this.cb_fuwu.Items.Add(fuwu[i, 0] + " " + jiage.ToString("0.##"));
            }
            if (this.cb_fuwu.Items.Count > 0) this.cb_fuwu.SelectedIndex = 0;
        }

        /// <summary>
        /// 把所选衣物及服务加入本单暂存的衣物（XmlClass.insert_into，再由 updateservertype 写服务和价格）
        /// </summary>
        private void bt_tianjia_Click(object sender, EventArgs e)
        {
            if (this.cb_yiwu.SelectedIndex < 0 || this.cb_fuwu.SelectedIndex < 0)
            {
                local_class.message_erro("请选择衣物和服务！");
                return;
            }
            DataRow row = dt_jiage.Rows[this.cb_yiwu.SelectedIndex];
            string dalei = this.cb_dalei.Text;
            string yiwu_name = row["yw_name"].ToString();
            // The service name and price are recovered by splitting on the space, so 干洗 25.5 gives
            // 干洗 and 25.5. This relies on service names containing no spaces.
            string[] fuwu_jiage = this.cb_fuwu.Text.Split(' ');
            string fuwu = fuwu_jiage[0];
            double jiage = double.Parse(fuwu_jiage[1]);

            XmlClass.yiwu_jianshu = 1;
            XmlClass.baozhi_jine = 0;
            XmlClass.jiaji_shijian = "";
            XmlClass.yiwu_zuida_id();
            // The garment number is the ticket number, a hyphen and XmlClass.id1 + 1 as left by
            // yiwu_zuida_id; for example, id1 = 2 gives a number ending in -3.
            XmlClass.insert_into(p_piaodanhao + "-" + (XmlClass.id1 + 1).ToString(), "", "", dalei, yiwu_name);
            XmlClass.xml_id = XmlClass.id1;
            XmlClass.yiwu_dalei = dalei;
            XmlClass.yiwu_name = yiwu_name;
            XmlClass.server_type = fuwu;
            XmlClass.server_price = "";
            // The discount flag is stored as text: 1 only when dazhe is non-null and true,
            // otherwise 0.
            XmlClass.dazhe = row["dazhe"] != DBNull.Value && Convert.ToBoolean(row["dazhe"]) ? "1" : "0";
            // The list price, the charged amount and the original price all start at the
            // price-table value.
            XmlClass.price = XmlClass.jine = XmlClass.yuanPrice = jiage;
            // Every per-service and per-kind price is zeroed because the XmlClass fields are
            // static and would otherwise keep the previous garment's values.
            XmlClass.xiyi_price = XmlClass.xiyi_yuanPrice = XmlClass.piyi_price = XmlClass.piyi_yuanPrice = 0;
            XmlClass.zhibu_price = XmlClass.zhibu_yuanPrice = XmlClass.ranse_price = XmlClass.ranse_yuanPrice = XmlClass.xiuyi_price = 0;
            XmlClass.changguixi = XmlClass.ganxi = XmlClass.shuixi = XmlClass.dantang = XmlClass.ranse = 0;
            XmlClass.qingxi = XmlClass.shangguang = XmlClass.gaobaoyang = XmlClass.guochanjiang = XmlClass.jinkoujiang = 0;
            // Exactly one service field receives the price, because the combo only offers names
            // taken from the two service arrays.
            switch (fuwu)
            {
                case "常规洗": XmlClass.changguixi = jiage; break;
                case "干洗": XmlClass.ganxi = jiage; break;
                case "水洗": XmlClass.shuixi = jiage; break;
                case "单烫": XmlClass.dantang = jiage; break;
                case "染色": XmlClass.ranse = jiage; break;
                case "清洗": XmlClass.qingxi = jiage; break;
                case "上光": XmlClass.shangguang = jiage; break;
                case "保养": XmlClass.gaobaoyang = jiage; break;
                case "国产浆": XmlClass.guochanjiang = jiage; break;
                case "进口浆": XmlClass.jinkoujiang = jiage; break;
            }
            // 结账按这几类分别打折：皮衣价、染色价、其余为洗衣价
            if (dalei == "皮质衣物")
                XmlClass.piyi_price = XmlClass.piyi_yuanPrice = jiage;
            else if (fuwu == "染色")
                XmlClass.ranse_price = XmlClass.ranse_yuanPrice = jiage;
            else
                XmlClass.xiyi_price = XmlClass.xiyi_yuanPrice = jiage;
            // This writes the service and price onto the garment chosen by xml_id; the list is
            // then reloaded from the file.
            XmlClass.updateservertype();
            LoadYiwu();
        }

        /// <summary>
        /// 选中的衣物成为 XmlClass 的当前衣物（颜色、品牌等窗体及删除按 xml_id 改写）
        /// </summary>
        private bool xuanzhong()
        {
            if (this.listView1.SelectedItems.Count == 0)
            {
                local_class.message_erro("请先选择衣物！");
                return false;
            }
            // The first ListView column is the XML id, so this points XmlClass at the same node
            // that LoadYiwu read.
            XmlClass.xml_id = int.Parse(this.listView1.SelectedItems[0].Text);
            XmlClass.yiwu_dalei = XmlClass.fieldvalue("yiwu_dalei", "");
            XmlClass.yiwu_name = XmlClass.fieldvalue("yiwu_name", "");
            // 状态、附件、品牌窗体读所选衣物已有的值（同结账窗体的 listView1_Click）
            XmlClass.zhuangtai = XmlClass.fieldvalue("yiwu_zhuangtai", "");
            XmlClass.fujian = XmlClass.fieldvalue("yiwu_fujian", "");
            XmlClass.pinpai = XmlClass.fieldvalue("yiwu_pinpai", "");
            return true;
        }

        private void bt_shanchu_Click(object sender, EventArgs e)
        {
            if (!xuanzhong()) return;
            // This is XmlClass.cleartemp acting on the garment chosen through xml_id, not this
            // form's cleartemp, which empties every temp file.
            XmlClass.cleartemp();
            LoadYiwu();
        }

        private void bt_color_Click(object sender, EventArgs e)
        {
            if (!xuanzhong()) return;
            // The editors are modal, so the reload runs only after the dialog closes.
            new F_Update_Color().ShowDialog();
            LoadYiwu();
        }

        private void bt_pinpai_Click(object sender, EventArgs e)
        {
            if (!xuanzhong()) return;
            new F_pinpai().ShowDialog();
            LoadYiwu();
        }

        private void bt_zhuangtai_Click(object sender, EventArgs e)
        {
            if (!xuanzhong()) return;
            new F_Status().ShowDialog();
            LoadYiwu();
        }

        private void bt_fujian_Click(object sender, EventArgs e)
        {
            if (!xuanzhong()) return;
            new F_Yiwufujian().ShowDialog();
            LoadYiwu();
        }

        private void F_shouyi_yiwuxinxi_Activated(object sender, EventArgs e)
        {
            // jiazai is cleared first so the reload happens once per return from checkout, not on
            // every activation.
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
            // A missing file, or a file without a piaodan root, leaves the list empty.
            if (!File.Exists(file)) return;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(file);
            XmlNode root = xmlDoc.SelectSingleNode("piaodan");
            if (root == null) return;
            foreach (XmlNode node in root.ChildNodes)
            {
                // 删除的衣物（XmlClass.cleartemp）留下空节点
                if (Value(node, "id") == "") continue;
                ListViewItem item = new ListViewItem(Value(node, "id"));
                item.SubItems.Add(Value(node, "yiwuhao"));
                item.SubItems.Add(Value(node, "yiwu_dalei"));
                item.SubItems.Add(Value(node, "yiwu_name"));
                item.SubItems.Add(Value(node, "server_type"));
                item.SubItems.Add(Value(node, "jine"));
                this.listView1.Items.Add(item);
            }
        }

        private static string Value(XmlNode node, string name)
        {
            XmlNode n = node.SelectSingleNode(name);
            // Missing child elements read as empty strings, so a node with no id is treated as
            // deleted.
            return n == null ? "" : n.InnerText;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With an empty order the button does nothing and shows no message.
            if (this.listView1.Items.Count == 0) return;
            if (launder.launder_class.Member.huiyuan_id == 0)
            {
                local_class.message_erro("请输入会员卡号！");
                return;
            }
            // This marks the checkout as coming from this form. Its value after ShowDialog returns
            // decides whether a new ticket number is drawn.
            isshouyi = true;
            F_ShowClother f = new F_ShowClother();
            f.ShowDialog();
            // 结账成功后 isshouyi 复位、暂存衣物已清空，下一单取新票单号
            if (!isshouyi) xin_piaodanhao();
            // The list is reloaded whether or not checkout succeeded, so it always reflects the
            // temp file.
            LoadYiwu();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only shouyi_kaidan.xml is read by this form; the other files are created on load and
        /// emptied along with it.
        /// </summary>
        private static readonly string[] temp_files = { "shouyi_kaidan.xml", "putong_yiwu.xml", "pizhi_yiwu.xml", "qita_yiwu.xml", "xie_yiwu.xml", "xiugai_yiwu.xml" };

        /// <summary>
        /// 清空临时衣物数据
        /// </summary>
        public static void cleartemp()
        {
            // Each existing file is overwritten with an empty piaodan root. Missing files are not
            // created here, because Load creates them.
            foreach (string name in temp_files)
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
