/*
 * Shows pending rows from F_StartWindows.xcdataSet as a tree, with one node per piaodanhao and one
 * child per matching view row. When the picture is clicked or F6 is pressed, the form asks whether
 * to send and whether to print, stamps a new songxiID, and starts timer1. timer1 slides the form
 * left off-screen; once it is off-screen it updates each row in its own transaction, reloads
 * xcdataSet, optionally shows the print dialog, and hands over to timer2, which slides the form
 * back. timer3 rebuilds the tree whenever the shared local_class.shuaxin flag is set. The static
 * printd flag carries the print choice from the click handler to timer1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;
using System.Xml;

namespace launder
{
    public class F_songyiche : Form
    {
        /// <summary>
        /// timer1 moves the form left 8 pixels per 1 ms tick and runs the database updates once the
        /// form is past the left edge.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// timer2 moves the form right 8 pixels per tick until it passes X=220, then stops both
        /// sliding timers.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TreeView treeView1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer3;

        /// <summary>
        /// Static handle to the live instance, assigned in the Load handler.
        /// </summary>
        public static Form thisForm = new Form();
        /// <summary>
        /// Supplies the shared connection p_con, the p_dataset query helper, login_name and
        /// message_erro; timer1 closes p_con after each row it commits.
        /// </summary>
        local_class local_class = new local_class();
        /// <summary>
        /// Builds the tree at construction, so F_StartWindows.xcdataSet must already hold a table
        /// by then.
        /// </summary>
        public F_songyiche()
        {
            InitializeComponent();
            treeview();
            this.treeView1.ExpandAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(F_songyiche));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(548, 74);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(365, 85);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.ImageIndex = -1;
            this.treeView1.Location = new System.Drawing.Point(30, 70);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = -1;
            this.treeView1.Size = new System.Drawing.Size(471, 222);
            this.treeView1.TabIndex = 5;
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 3000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // F_songyiche
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.Aqua;
            this.ClientSize = new System.Drawing.Size(678, 365);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "F_songyiche";
            this.Text = "衣物送洗";
            this.TransparencyKey = System.Drawing.Color.Aqua;
            this.Load += new System.EventHandler(this.F_songyiche_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_songyiche_KeyUp);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads Print.xml from the startup folder and searches every child of the Print element
        /// whose id attribute is "1". For each one it takes the text of a child element named
        /// sql_ziduan; otherwise it returns the fieldvalue argument unchanged as the default. The
        /// break only leaves the inner loop, so a later matching id="1" element can overwrite the
        /// value. The caller catches any exception, such as a missing file.
        /// </summary>
        public static string fieldvalue(string sql_ziduan, string fieldvalue)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(Application.StartupPath + "\\Print.xml");
            XmlNodeList xnl = xml.SelectSingleNode("Print").ChildNodes;
            foreach (XmlNode xn in xnl)
            {
                XmlElement xe = (XmlElement)xn;
                if (xe.GetAttribute("id") == "1")
                {
                    XmlNodeList xn2 = xe.ChildNodes;
                    foreach (XmlNode xn1 in xn2)
                    {
                        XmlElement xe2 = (XmlElement)xn1;
                        if (xe2.Name == sql_ziduan)
                        {
                            if (xe2.InnerText.Trim() != " ")
                            {
                                fieldvalue = xe2.InnerText.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            return fieldvalue;
        }
        /// <summary>
        /// The root node is added before GetRoleNode fills it, so the children attach to a node
        /// already in the tree.
        /// </summary>
        public void treeview()
        {
            TreeNode n = new TreeNode();
            n.Text = "未送洗衣物";
            this.treeView1.Nodes.Add(n);
            GetRoleNode(n);
            this.treeView1.Nodes[0].Expand();
        }
        /// <summary>
        /// Runs one database query per xcdataSet row, so a piaodanhao that appears in several rows
        /// gets a duplicate subtree for each of them.
        /// </summary>
        private void GetRoleNode(TreeNode tr)
        {
            for (int i = 0; i < F_StartWindows.xcdataSet.Tables[0].Rows.Count; i++)
            {
                TreeNode n = new TreeNode();
                n.Text = F_StartWindows.xcdataSet.Tables[0].Rows[i]["piaodanhao"].ToString();
                tr.Nodes.Add(n);
                InitChildNodeDataTable(n, n.Text.Trim());
            }
        }
        public void InitChildNodeDataTable(TreeNode tr, string piaodanhao)
        {
            DataSet zhengli = new DataSet();
            // Doubling single quotes keeps the value inside the SQL literal; for example, a'b
            // becomes 'a''b'. Only rows with fasong, tuiyi and quzou all 0 are listed.
            zhengli = local_class.p_dataset("select * from v_shouyi_kaidan where fasong=0 and tuiyi=0 and quzou=0 and piaodanhao='" + (piaodanhao ?? "").Replace("'", "''") + "' order by id", "v_shouyi_kaidan");
            for (int i = 0; i < zhengli.Tables[0].Rows.Count; i++)
            {
                TreeNode n = new TreeNode();
                // The node text joins six columns with "------", so a node reads as
                // value------value------… in that column order.
                n.Text = zhengli.Tables[0].Rows[i]["tiaoxingmahao"].ToString() + "------" + zhengli.Tables[0].Rows[i]["yiwu_name"].ToString() + "------" + zhengli.Tables[0].Rows[i]["yiwu_color"].ToString() + "------" + zhengli.Tables[0].Rows[i]["yiwu_fujian"].ToString() + "------" + zhengli.Tables[0].Rows[i]["server_type"].ToString() + "------" + zhengli.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString();
                tr.Nodes.Add(n);
            }
        }
        /// <summary>
        /// Clips the window to the shape of newtuiche.bmp, which is resolved against the current
        /// directory. The form is placed at X=220, the point where both slides stop. timer1 is
        /// enabled by InitializeComponent, so stopping it here keeps the form from sliding away as
        /// it opens.
        /// </summary>
        private void F_songyiche_Load(object sender, EventArgs e)
        {
            thisForm = this;

            this.ShowInTaskbar = true;

            BitmapRegion bmpReg = new BitmapRegion();
            BitmapRegion.CreateControlRegion(this, new Bitmap("newtuiche.bmp"));

            Point p = new Point(220, 350);

            this.DesktopLocation = p;
            timer1.Stop();
            timer2.Stop();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Starting from X=220, the form needs 113 ticks to pass -678 (220 − 8·113 = −684),
            // which is when the updates run.
            Point p = new Point(this.DesktopLocation.X - 8, this.DesktopLocation.Y);
            this.DesktopLocation = p;
            if (p.X < -678)
            {
                timer1.Enabled = false;
                // Each row gets its own transaction and connection open/close. If one row fails,
                // the rows before it stay committed, the loop ends, and the form slides back.
                for (int i = 0; i < F_StartWindows.xcdataSet.Tables[0].Rows.Count; i++)
                {
                    string shuju_sql = "update t_shouyi_kaidan set fasong=1,xiyizhuangtai='未洗完',jiaojieyuan=@jiaojieyuan,fasong_date=@fasong_date,songxiID=@songxiID where tiaoxingmahao=@tiaoxingmahao";

                    try
                    {
                        if (local_class.p_con.State != ConnectionState.Open)
                            local_class.p_con.Open();
                    }
                    catch
                    {
                        this.local_class.message_erro("System is error!");
                        timer2.Enabled = true;
                        return;
                    }
                    // 开始事务
                    SqlTransaction tran = local_class.p_con.BeginTransaction();
                    SqlCommand myCommand = new SqlCommand();
                    myCommand.Transaction = tran;
                    myCommand.Connection = local_class.p_con;
                    myCommand.Parameters.AddWithValue("@jiaojieyuan", local_class.login_name.ToString());
                    // This table gets the date only, while t_quzou_yiwu below gets the full
                    // current date and time.
                    myCommand.Parameters.AddWithValue("@fasong_date", System.DateTime.Now.Date.ToString());
                    myCommand.Parameters.AddWithValue("@songxiID", launder_class.local_class.songxiID ?? "");
                    myCommand.Parameters.AddWithValue("@tiaoxingmahao", F_StartWindows.xcdataSet.Tables[0].Rows[i]["tiaoxingmahao"].ToString());

                    SqlCommand gettran = new SqlCommand();
                    gettran.Transaction = tran;
                    gettran.Connection = local_class.p_con;
                    try
                    {
                        myCommand.CommandText = shuju_sql;
                        myCommand.ExecuteNonQuery();

                        // This update is keyed by piaodanhao rather than tiaoxingmahao, so it
                        // repeats for every row that shares that piaodanhao.
                        gettran.CommandText = "update t_quzou_yiwu set jiaojieyuan=@jiaojieyuan,fasong_date=@fasong_date,songxiID=@songxiID where piaodanhao=@piaodanhao";
                        gettran.Parameters.AddWithValue("@jiaojieyuan", local_class.login_name.ToString());
                        gettran.Parameters.AddWithValue("@fasong_date", System.DateTime.Now.ToString());
                        gettran.Parameters.AddWithValue("@songxiID", launder_class.local_class.songxiID ?? "");
                        gettran.Parameters.AddWithValue("@piaodanhao", F_StartWindows.xcdataSet.Tables[0].Rows[i]["piaodanhao"].ToString());

                        gettran.ExecuteNonQuery();
                        tran.Commit();
                        local_class.p_con.Close();
                    }
                    catch
                    {
                        //事务回滚
                        tran.Rollback();
                        local_class.p_con.Close();
                        this.local_class.message_erro("System is error!");
                        timer2.Enabled = true;
                        return;
                    }
                }
        
                // Reloading drops the rows just committed because their fasong is now 1. The tree
                // is only cleared here; it is rebuilt by timer3 once shuaxin is set.
                F_StartWindows.xcdataSet.Clear();
                F_StartWindows.xcdataSet = local_class.p_dataset("select * from t_shouyi_kaidan where fasong=0 and tuiyi=0 and quzou=0 order by tiaoxingmahao", "t_shouyi_kaidan");

               treeView1.Nodes.Clear();
                
                // printd was set by pictureBox1_Click before this tick ran, because timer ticks
                // run on the same UI thread.
                if (printd)
                {
                    launder.收衣管理.F_jiaojie_print pr = new launder.收衣管理.F_jiaojie_print();
                    pr.ShowDialog();
                }
                timer2.Enabled = true;  
            }
            else if (p.X > 220)
            {
                timer1.Stop();
                timer2.Stop();
            }
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Coming back from −684, the form stops at 228 after 114 ticks, because that is the
            // first X greater than 220.
            Point p = new Point(this.DesktopLocation.X + 8, this.DesktopLocation.Y);
            this.DesktopLocation = p;
            if (p.X > 220)
            {
                timer1.Stop();
                timer2.Stop();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            timer2.Stop();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Each part is zero-padded to two digits, so month 3 becomes "03". This makes songxiID
            // a fixed-length year-month-day-hour-minute string.
            string month = System.DateTime.Now.Month.ToString();
            if (month.Length < 2)
            {
                month = "0" + month;
            }

            string date = System.DateTime.Now.Day.ToString();
            if (date.Length < 2)
            {
                date = "0" + date;
            }

            string hour = System.DateTime.Now.Hour.ToString();
            if (hour.Length < 2)
            {
                hour = "0" + hour;
            }

            string minut = System.DateTime.Now.Minute.ToString();
            if (minut.Length < 2)
            {
                minut = "0" + minut;
            }
            printd = false;
            launder_class.local_class.songxiID = System.DateTime.Now.Year.ToString() + month + date + hour + minut;
            // Re-queries the pending rows immediately before sending; with none pending, it
            // returns without any prompt.
            F_StartWindows.xcdataSet = local_class.p_dataset("select * from t_shouyi_kaidan where fasong=0 and tuiyi=0 and quzou=0 order by tiaoxingmahao", "t_shouyi_kaidan");

            if (F_StartWindows.xcdataSet.Tables[0].Rows.Count == 0)
                return;

            if (MessageBox.Show("是否送洗？", "送洗提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            // The stored dayin value only chooses the default button: "否" makes No the default,
            // and any other value, including a failed read, makes Yes the default.
            string dayin = "";
            try
            {
                dayin = fieldvalue("dayin", dayin);
            }
            catch
            {
                dayin = "";
            }

            DialogResult a;
            if (dayin == "否")
            {
                a = MessageBox.Show("是否打印？", "打印提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                a = MessageBox.Show("是否打印？", "打印提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            }

            // Print.xml is rewritten as a whole only when the answer differs from the stored
            // value. If the write fails, the send is abandoned before any slide starts.
            if (a == DialogResult.Yes && dayin != "是")
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>是</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\Print.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }
            }
            else if (a == DialogResult.No && dayin != "否")
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml("<Print> <NO id='1'><dayin>否</dayin></NO></Print>");
                    xmldoc.Save(Application.StartupPath + "\\Print.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }
            }

            // Setting printd after Start is enough, because the first tick cannot run until this
            // handler returns.
            timer1.Start();
            if (a == DialogResult.Yes)
            {
                printd = true;
            }
        }
        /// <summary>
        /// Reset to false at the start of each click, so a canceled attempt never leaves a stale
        /// print request.
        /// </summary>
        public static bool printd = false;

        /// <summary>
        /// Polls the shared flag every 3000 ms and clears it after rebuilding, so one request
        /// causes one rebuild.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            if (launder.launder_class.local_class.shuaxin == true)
            {
                treeView1.Nodes.Clear();
                this.treeview();
                this.treeView1.ExpandAll();
                launder.launder_class.local_class.shuaxin = false;
            }
        }

        /// <summary>
        /// F6 reaches this handler even when the tree has focus, because KeyPreview is enabled.
        /// </summary>
        private void F_songyiche_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F6)
            {
                pictureBox1_Click(sender, e);
            }
        }




    }
}
