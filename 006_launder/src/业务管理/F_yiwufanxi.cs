/*
 * Sends one item or a whole ticket back for rewashing. The operator picks barcode or ticket mode,
 * types the number, and presses the next-step button or Enter. button4_Click checks the entry
 * against t_shouyi_kaidan and, when RoundUnit.ini sets a rewash window, against the picked-up
 * records in t_quzou_yiwu; FrmFanXiShow can assign new hanging slots first. It then builds two
 * UPDATE statements in the static strs and strs1, collects slot ids in yijiahao, and runs both,
 * along with the slot release, in one transaction on local_class.p_con. On success it reports,
 * sets the shuaxin flag and prints the number of copies chosen in cbb_dayin; that choice is loaded
 * when the form opens and saved after printing.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using launder.launder_class;
using System.Collections.Generic;



namespace launder.业务管理
{
	/// <summary>
	/// F_yiwufanxi 的摘要说明。
	/// </summary>
	public class F_yiwufanxi : System.Windows.Forms.Form
	{
		/// <summary>
		/// Helper instance that every lookup, message box and the p_con connection in button4_Click
		/// go through.
		/// </summary>
		private launder.launder_class.local_class local_class = new launder.launder_class.local_class();

        private System.Windows.Forms.GroupBox groupBox1;
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public TextBox textBox1;
        private Label label2;
        private Button button5;
        private Button button4;
		/// <summary>
		/// Static, so the UPDATE texts belong to the class rather than to one form; each mode
		/// branch of button4_Click assigns both before the transaction runs them.
		/// </summary>
		public static string strs;
		public static string strs1;
		private System.Data.DataSet dataSet1;
        private Label label1;
        /// <summary>
        /// Ids of t_quyu_yijiahao rows whose slots may be released. Only the non-automatic branches
        /// of button4_Click clear and refill it, and its transaction reads it.
        /// </summary>
        private ArrayList yijiahao = new ArrayList();
        /// <summary>
        /// Copy count from 0 to 3, derived from the cbb_dayin text. Print itself counts with
        /// cbb_dayin.SelectedIndex.
        /// </summary>
        private int PrintNumber = 0;
        private Label label62;
        private ComboBox cbb_dayin;
        /// <summary>
        /// INI reader that LoadRoundUnit points at RoundUnit.ini before each read.
        /// </summary>
        private INIClass Print_InI = new INIClass();
		private System.ComponentModel.Container components = null;
		public F_yiwufanxi()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_yiwufanxi));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.cbb_dayin = new System.Windows.Forms.ComboBox();
            this.label62 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbb_dayin);
            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(392, 240);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "操作说明：返洗针对上挂过的衣物，输入返洗的票单号或衣物号点下一步";
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox1.Location = new System.Drawing.Point(180, 78);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(128, 26);
            this.textBox1.TabIndex = 4;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Enter += new System.EventHandler(this.textBox1_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(84, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "衣物号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(220, 32);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(80, 24);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "票单号";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(98, 32);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(98, 24);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "衣物号";
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.White;
            this.button5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button5.BackgroundImage")));
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(237, 148);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(80, 38);
            this.button5.TabIndex = 18;
            this.button5.Text = "退出";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
            this.button5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.White;
            this.button4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button4.BackgroundImage")));
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(85, 148);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 38);
            this.button4.TabIndex = 17;
            this.button4.Text = "下一步";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.MouseLeave += new System.EventHandler(this.button5_MouseLeave);
            this.button4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button5_MouseMove);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // cbb_dayin
            // 
            this.cbb_dayin.Items.AddRange(new object[] {
            "不打印",
            "打印一份",
            "打印两份",
            "打印三份"});
            this.cbb_dayin.Location = new System.Drawing.Point(180, 116);
            this.cbb_dayin.Name = "cbb_dayin";
            this.cbb_dayin.Size = new System.Drawing.Size(128, 24);
            this.cbb_dayin.TabIndex = 31;
            this.cbb_dayin.SelectedIndexChanged += new System.EventHandler(this.cbb_dayin_SelectedIndexChanged);
            // 
            // label62
            // 
            this.label62.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label62.Location = new System.Drawing.Point(84, 119);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(76, 19);
            this.label62.TabIndex = 32;
            this.label62.Text = "打印份数  ";
            this.label62.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // F_yiwufanxi
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button5;
            this.ClientSize = new System.Drawing.Size(402, 248);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_yiwufanxi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物返洗";
            this.Load += new System.EventHandler(this.F_yiwufanxi_Load);
            this.Closed += new System.EventHandler(this.F_yiwufanxi_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
       
        private void button5_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Applies the slot choices returned by FrmFanXiShow. For each entry, the line with that
        /// barcode is moved to the chosen area and slot, and that slot is marked occupied. Both
        /// statements run per entry through DALSQL.ExecuteSql, separately from the transaction
        /// button4_Click opens afterwards. An empty list writes nothing.
        /// </summary>
        private void XiuGaiGuanDian(List<FanKunXinXi> data)
        {
            for (int i = 0; i < data.Count; i++)
            {
                string sql1 = "update t_shouyi_kaidan set quyu_mingcheng = '" + EscapeSql(data[i].QuYu) + "',quyu_yijiahao='" + EscapeSql(data[i].GuaDian) + "' where tiaoxingmahao ='" + EscapeSql(data[i].TiaoMaHao) + "'";
                string sql2 = "update t_quyu_yijiahao set zhanyong ='占用' where quyu_mingcheng = '" + EscapeSql(data[i].QuYu) + "' and quyu_yijiahao = '" + EscapeSql(data[i].GuaDian) + "'";
                DALSQL.ExecuteSql(sql1);
                DALSQL.ExecuteSql(sql2);
            }
        }
        /// <summary>
        /// Validates, builds the updates, commits them in one transaction, then prints. Every
        /// failed check shows an error and returns before any update here is issued; cancelling
        /// FrmFanXiShow also returns at that point.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Offset used when t_jiange_tianshu has no rows. Otherwise it is read from that table
            // and must parse as an int, or the click throws here.
            int max_hour = 3;
            bool isauto = false;
            bool xuanding = false;
            if (local_class.p_dataIsNull("select * from t_jiange_tianshu") != 0)
            {
                max_hour = int.Parse(local_class.p_fieldvalue("select * from t_jiange_tianshu", "t_jiange_tianshu", "t_jiange_tianshu").ToString());
            }
            string riqi;
            DateTime aa = DateTime.Now;
            // The offset is added as days. With the default of 3, riqi holds the same clock time
            // three days after the click, and the non-automatic updates below write it as both
            // quyi_date and quyi_shijian.
            aa = aa.AddDays(max_hour);
            riqi = aa.ToString();
            if (radioButton1.Checked == true)
            {
                // "0", which is also returned when RoundUnit.ini is absent, means no window: only
                // lines still on the ticket table that are finished may be rewashed. Any other
                // value is the window in hours for items already collected.
                string TotalHours = this.LoadRoundUnit();
                if (TotalHours == "0")
                {
                    // The query looks up the ticket line for this barcode; a zero result stops the
                    // click with an error.
                    if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'")==0)
                    {
                        local_class.message_erro("此衣物已取走,不能进行此操作！");
                        return;
                    }
                    else
                    {
                        // Only lines whose xiyizhuangtai is one of the two listed finished states
                        // pass.
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "' and ( xiyizhuangtai='已洗完' or xiyizhuangtai='已下挂') ")==0)
                        {
                            local_class.message_erro("此衣物未洗完,不能进行此操作！");
                            return;
                        }
                    }
                }
                else
                {
                    // A non-numeric Days value makes int.Parse throw before any check runs.
                    int hour = int.Parse(TotalHours);
                    // quzou = 1 marks a collected line, which goes through the picked-up record
                    // checks. Lines not yet collected only need the finished-state check in the
                    // else branch.
                    if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quzou = 1 and  tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'") > 0)
                    {
                        DateTime ad = DateTime.Now;
                        string dd = ad.ToString();
                        if (local_class.p_dataIsNull("select * from t_quzou_yiwu where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "' ") == 0)
                        {
                            local_class.message_erro("无此衣物,请查看条码号是否输入正确！");
                            return;
                        }
                        else
                        {
                            // Passes only when tuikuan is empty or NULL; any other value blocks
                            // the rewash.
                            if (local_class.p_dataIsNull("select * from t_quzou_yiwu where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "' and (tuikuan='' or tuikuan is null )") == 0)
                            {
                                local_class.message_erro("退款衣物，不能返洗！");
                                return;
                            }
                            else
                            {
                                // datediff(hh, quyi_shijian, now) counts the hour boundaries
                                // crossed since pickup. With hour = 48, an item collected 30 hours
                                // ago gives 30 and passes, while one collected 50 hours ago gives
                                // 50 and is refused. dd is the client clock formatted by ToString
                                // and parsed by the server.
                                if (local_class.p_dataIsNull("select * from t_quzou_yiwu where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "' and  datediff(hh, quyi_shijian,'" + dd + "')<=" + hour.ToString()) == 0)
                                {
                                    local_class.message_erro("已过最大可返洗时间,不能进行此操作！");
                                    return;
                                }
                                else
                                {
                                    // The dialog receives only the barcode. On OK its FanKunData
                                    // slots are written at once, and xuanding keeps the slot
                                    // columns out of the reset below.
                                    FrmFanXiShow frm = new FrmFanXiShow();
                                    frm.TiaoMaHao = textBox1.Text.Trim().ToString();
                                    frm.PiaoDanHao = String.Empty;
                                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        this.XiuGaiGuanDian(frm.FanKunData);
                                        xuanding = true;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A line that is not yet collected must still be in a finished state.
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "' and ( xiyizhuangtai='已洗完' or xiyizhuangtai='已下挂') ")==0)
                        {
                            local_class.message_erro("此衣物未洗完，不能进行此操作！");
                            return;
                        }
                    }
                }
                // Items hung automatically keep their slot and go straight back to finished. Other
                // items are reset to "not sent", and their area and slot are cleared to '0' unless
                // a new slot was chosen in the dialog.
                isauto = Is_AutoShanggua(textBox1.Text.Trim(), false);
                if (isauto)
                {
                    strs = "update t_shouyi_kaidan set xiyizhuangtai='已洗完',quzou=0,fanxi=1  where "
                        + "tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                    strs1 = "update t_quzou_yiwu set fanxi='返洗',xiyizhuangtai='已洗完',fanxiyuan='"
                        + EscapeSql(launder.launder_class.local_class.login_name.ToString()) + "',fanxi_date='" + DateTime.Now.ToString()
                        + "' where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                }
                else
                {
                    // Only barcode mode restarts shouyi_date at the current time. quyi_date and
                    // quyi_shijian both take riqi.
                    strs = "update t_shouyi_kaidan set fasong=0,xiyizhuangtai='未送洗',fanxi=1,tuiyi=0,quzou=0,"
                        + (xuanding ? "" : "quyu_mingcheng='0',quyu_yijiahao='0',") + "jieshouyuan='',jiaojieyuan='',shouyi_date='"
                        + DateTime.Now.ToString() + "',quyi_date='" + riqi + "',quyi_shijian='" + riqi
                        + "'  where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                    strs1 = "update t_quzou_yiwu set fanxi='返洗',xiyizhuangtai='未送洗',fanxiyuan='"
                        + EscapeSql(launder.launder_class.local_class.login_name.ToString())
                        + "',fanxi_date='" + DateTime.Now.ToString() + "',jieshouyuan='',jiaojieyuan='',quyi_date='"
                        + riqi + "',quyi_shijian='" + riqi
                        + "' where tiaoxingmahao='" + EscapeSql(textBox1.Text.Trim()) + "'";

                    // Both reads run before the transaction, so they see the slot the line holds
                    // now, including a slot just written by XiuGaiGuanDian.
                    string quyuyijiahao = local_class.p_fieldvalue("select * from t_shouyi_kaidan where tiaoxingmahao='"
                        + EscapeSql(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "quyu_yijiahao");
                    string quyumingcheng = local_class.p_fieldvalue("select * from t_shouyi_kaidan where tiaoxingmahao='"
                        + EscapeSql(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan", "quyu_mingcheng");
                    yijiahao.Clear();
                    // "0" is the cleared-slot marker. Any other value must parse as a long, or a
                    // FormatException leaves the handler before the connection is opened.
                    if (quyuyijiahao != "0")
                    {
                        yijiahao.Add(local_class.p_fieldvalue("select * from t_quyu_yijiahao where quyu_yijiahao="
                            + long.Parse(quyuyijiahao).ToString() + " and quyu_mingcheng='" + EscapeSql(quyumingcheng) + "'"
                            , "t_quyu_yijiahao", "id"));
                    }
                }
                
            }
            else if (radioButton2.Checked == true)
            {
                string TotalHours = this.LoadRoundUnit();
                if (TotalHours == "0")
                {
                    // Ticket mode repeats the barcode checks against piaodanhao, which can match
                    // several lines.
                    if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'  ")==0)
                    {
                        local_class.message_erro("此衣物已取走,不能进行此操作！");
                        return;
                    }
                    else
                    {
                        // Unlike the barcode branch and the windowed branch below, only the single
                        // state 已洗完 is accepted here.
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "' and xiyizhuangtai='已洗完'")==0)
                        {
                            local_class.message_erro("此衣物未洗完,不能进行此操作！");
                            return;
                        }
                    }
                }
                else
                {
                    int hour = int.Parse(TotalHours);
                    // In ticket mode the collected branch is chosen when a row with this ticket
                    // number has quzou = 1.
                    if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where quzou = 1 and  piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'  ") > 0)
                    {
                        DateTime ad = DateTime.Now;
                        string dd = ad.ToString();
                        if (local_class.p_dataIsNull("select * from t_quzou_yiwu where  piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'  ") == 0)
                        {
                            local_class.message_erro("无此衣物,请查看票单号是否输入正确！");
                            return;
                        }
                        else
                        {
                            // The WHERE clause tests each record of the ticket on its own, so this
                            // check fails only when no record of the ticket has an empty tuikuan.
                            if (local_class.p_dataIsNull("select * from t_quzou_yiwu where  piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "' and (tuikuan='' or tuikuan is null )  ") == 0)
                            {
                                local_class.message_erro("退款衣物，不能返洗！");
                                return;
                            }
                            else
                            {
                                // Uses the same window rule as barcode mode. A single record of
                                // the ticket inside the window is enough for the query to match.
                                if (local_class.p_dataIsNull("select * from t_quzou_yiwu where   piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'   and  datediff(hh, quyi_shijian,'" + dd + "')<=" + hour.ToString()) == 0)
                                {
                                    local_class.message_erro("已过最大可返洗时间,不能进行此操作！");
                                    return;
                                }
                                else
                                {
                                    // Here the dialog gets the ticket number and an empty barcode,
                                    // the reverse of the barcode branch.
                                    FrmFanXiShow frm = new FrmFanXiShow();
                                    frm.PiaoDanHao = textBox1.Text.Trim().ToString();
                                    frm.TiaoMaHao = String.Empty;
                                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        this.XiuGaiGuanDian(frm.FanKunData);
                                        xuanding = true;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where   piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'  and ( xiyizhuangtai='已洗完' or xiyizhuangtai='已下挂') ")==0)
                        {
                            local_class.message_erro("此衣物未洗完,不能进行此操作！");
                            return;
                        }

                    }
                }
                // guayi_type is read once for the ticket, so with several lines the single value
                // p_fieldvalue returns decides the mode for all of them.
                isauto = Is_AutoShanggua(textBox1.Text.Trim(), true);
                if (isauto)
                {
                    // Unlike the barcode branch, the automatic ticket update leaves xiyizhuangtai
                    // in t_quzou_yiwu unchanged.
                    strs = "update t_shouyi_kaidan set xiyizhuangtai='已洗完' ,fanxi=1,quzou=0 where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                    strs1 = "update t_quzou_yiwu set fanxi='返洗',fanxiyuan='" + EscapeSql(launder.launder_class.local_class.login_name.ToString())
                        + "',fanxi_date='" + DateTime.Now.ToString() + "'  where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                }
                else
                {
                    // No shouyi_date reset in ticket mode; the slot columns are cleared only when
                    // no dialog choice was made.
                    strs = "update t_shouyi_kaidan set fasong=0,xiyizhuangtai='未送洗',tuiyi=0,quzou=0,fanxi=1,"
                       + (xuanding ? "" : "quyu_mingcheng='0',quyu_yijiahao='0',") + "jieshouyuan='',jiaojieyuan='',quyi_date='"
                       + riqi + "',quyi_shijian='" + riqi + "' where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'";

                    strs1 = "update t_quzou_yiwu set fanxi='返洗',fanxiyuan='" + EscapeSql(launder.launder_class.local_class.login_name.ToString())
                        + "',fanxi_date='" + DateTime.Now.ToString() + "',jieshouyuan='',jiaojieyuan='',quyi_date='" + riqi + "',quyi_shijian='" + riqi
                        + "' where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'";
                    yijiahao.Clear();
                    // Every line of the ticket is scanned, and each slot other than "0" is looked
                    // up by area and slot number. Two lines sharing one slot add its id twice,
                    // which only repeats the release statement for it.
                    dataSet1 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao='" + EscapeSql(textBox1.Text.Trim()) + "'", "t_shouyi_kaidan");
                    for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                    {
                        if (dataSet1.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                        {
                            yijiahao.Add(local_class.p_fieldvalue("select * from t_quyu_yijiahao where quyu_yijiahao="
                                + long.Parse(dataSet1.Tables[0].Rows[i]["quyu_yijiahao"].ToString()).ToString() + " and quyu_mingcheng='"
                                + EscapeSql(dataSet1.Tables[0].Rows[i]["quyu_mingcheng"].ToString()) + "'", "t_quyu_yijiahao", "id"));
                        }
                    }
                }
            }
            // Both UPDATE statements run in one transaction: the ticket row and the picked-up
            // record are reset together or not at all, and with them the slots in yijiahao that no
            // open line holds any more are freed. If any fails, all roll back and the form stays
            // open.
            local_class.p_con.Open();
            // All three commands share p_con and myTrans, because SqlClient requires a command on
            // a connection with a pending transaction to carry that transaction.
            SqlTransaction myTrans;
            myTrans = local_class.p_con.BeginTransaction();
            SqlCommand myCommand = new SqlCommand();
            SqlCommand myCommand1 = new SqlCommand();
            SqlCommand cmd = new SqlCommand();
            myCommand.Transaction = myTrans;
            myCommand.Connection = local_class.p_con;
            myCommand1.Transaction = myTrans;
            myCommand1.Connection = local_class.p_con;
            cmd.Transaction = myTrans;
            cmd.Connection = local_class.p_con;
            try
            {
                myCommand.CommandText = strs;
                myCommand.ExecuteNonQuery();
                myCommand1.CommandText = strs1;
                myCommand1.ExecuteNonQuery();
                // The release is conditional: a slot is marked free only when, after the two
                // updates above, no line in t_shouyi_kaidan still names its area and slot. A line
                // reset to '0','0' frees its old slot, while a slot kept because xuanding was set
                // stays occupied.
                cmd.CommandText = "update t_quyu_yijiahao set zhanyong='未占用' where id=@id and not exists(select * from t_shouyi_kaidan k where k.quyu_mingcheng=t_quyu_yijiahao.quyu_mingcheng and k.quyu_yijiahao=t_quyu_yijiahao.quyu_yijiahao)";
                for (int i = 0; i < yijiahao.Count; i++)
                {
                    // Parameters are cleared on each pass so the single @id parameter is bound
                    // again for each id.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@id", Convert.ToString(yijiahao[i]));
                    cmd.ExecuteNonQuery();
                }
                // Commit comes before closing. The form is closed here, yet the success message,
                // refresh flag and printing still run later in this method.
                myTrans.Commit();
                local_class.p_con.Close();
                this.Close();
            }
            catch
            {
                // Any exception from the three commands lands here. The error shown is generic,
                // and the exception itself is not reported.
                myTrans.Rollback();
                local_class.p_con.Close();
                local_class.message_erro("System is error!");
                return;
            }
            this.local_class.message_infor("返洗成功!");
            // Static flag on local_class, set only after a committed rewash.
            launder.launder_class.local_class.shuaxin = true;
            // Copies are printed only after the data is committed.
            Print();
        } 
        /// <summary>
        /// Left empty; the label and focus for barcode mode are handled in
        /// radioButton1_CheckedChanged.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
        }
           

        

        /// <summary>
        /// Switches the prompt to ticket number. textBox1_KeyPress and textBox1_Enter read the
        /// radio buttons on every event, so no other state needs changing.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            if (radioButton2.Checked == true)
            {
                this.label2.Text = "票单号";
                this.textBox1.Focus();
            }
        }
        
        /// <summary>
        /// In barcode mode only digits and control keys get through, so Backspace still works;
        /// ticket mode accepts any character. Enter (code 13) is a control character, so it passes
        /// the filter and runs the next-step handler in either mode.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (radioButton1.Checked == true)
            {
                if (!char.IsNumber(e.KeyChar) && !char.IsControl(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            if (e.KeyChar == (char)13)
                button4_Click(sender, e);

        }

        /// <summary>
        /// Restores the saved copy count, then puts the cursor in the input box.
        /// </summary>
        private void F_yiwufanxi_Load(object sender, EventArgs e)
        {
            LoadPrint();
            textBox1.Select();
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside a quoted SQL literal; null becomes an
        /// empty string. For example, A'1 becomes A''1. Slot numbers are not passed through here;
        /// they are embedded through long.Parse instead.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Reads guayi_type by ticket number when ispiaodan is true, or by barcode otherwise.
        /// Returns true only on an exact match with the literal compared below; any other value,
        /// including empty, gives false.
        /// </summary>
        private bool Is_AutoShanggua(string values, bool ispiaodan)
        {
            string v = "";
            if (ispiaodan)
            {
                v = local_class.p_fieldvalue("select guayi_type from t_shouyi_kaidan where piaodanhao='" + EscapeSql(values) + "'", "t_shouyi_kaidan", "guayi_type");
            }
            else
            {
                v = local_class.p_fieldvalue("select guayi_type from t_shouyi_kaidan where tiaoxingmahao='" + EscapeSql(values) + "'", "t_shouyi_kaidan", "guayi_type");
            }
            if (v == "自动上挂") return true; else return false;
        }
        private void F_yiwufanxi_Closed(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// SetNumberShow is called only when ticket mode is not selected.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            if (!radioButton2.Checked == true)
            {
                local_class.SetNumberShow(sender, e);
            }
        }

        /// <summary>
        /// Fires on both checking and unchecking; only the checked case changes the prompt and
        /// moves focus.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton1.Checked == true)
            {
                this.label2.Text = "衣物编号";
                this.textBox1.Focus();
            }


        }

        /// <summary>
        /// Casting sender lets button4 and button5 share this handler and MouseLeave, which swap
        /// between two resource images on hover.
        /// </summary>
        private void button5_MouseMove(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = launder.Properties.Resources.檫试;
        }

        private void button5_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = launder.Properties.Resources.批量背景1;
        }
        #region 打印功能
        /// <summary>
        /// Maps the displayed text to a count. Any text other than the three named choices,
        /// including the no-print item, gives 0. Because of the item order, the count equals
        /// SelectedIndex.
        /// </summary>
        private void cbb_dayin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ob = (ComboBox)sender;
            if (ob.Text == "打印一份")
            {
                PrintNumber = 1;
            }
            else if (ob.Text == "打印两份")
            {
                PrintNumber = 2;
            }
            else if (ob.Text == "打印三份")
            {
                PrintNumber = 3;
            }
            else
            {
                PrintNumber = 0;
            }
        }
        /// <summary>
        /// SelectedIndex (0 to 3) is the copy count. Index 2 prints the first-copy title, then the
        /// second-copy title, and a third copy takes the last title. Each copy opens F_print_fanxi
        /// modally with this form as its argument.
        /// </summary>
        private void Print()
        {
            int Numbers = cbb_dayin.SelectedIndex;
            for (int i = 0; i < Numbers; i++)
            {
                F_print_fanxi fanxi_print = new F_print_fanxi(this);
                if (i == 0)
                    fanxi_print.title = "(顾客联)";
                else if (i == 1)
                    fanxi_print.title = "(存根联)";
                else
                    fanxi_print.title = "(财务联)";
                fanxi_print.ShowDialog();
                Application.DoEvents();
                // Inside the loop i is always below Numbers, so the 2.4-second pause follows every
                // copy, the last one included.
                if (i != Numbers)
                {
                    System.Threading.Thread.Sleep(2400);
                }
            }
            // Saves the current choice for the next load, even when zero copies were printed.
            SetPrint();
        }
        private void LoadPrint()
        {
            System.Data.DataSet ds = local_class.GetPint_Nummber();
            // Row 0 of table PrintNummber holds the saved choice in column 返洗. A value outside -1
            // to 3 makes the SelectedIndex assignment throw; a valid one also fires
            // cbb_dayin_SelectedIndexChanged when it changes the index.
            this.cbb_dayin.SelectedIndex = int.Parse(ds.Tables["PrintNummber"].Rows[0]["返洗"].ToString());
        }
        private void SetPrint()
        {
            // Reloads the stored DataSet, overwrites only the 返洗 cell, and writes the whole set
            // back through SetPint_Nummber.
            System.Data.DataSet ds = local_class.GetPint_Nummber();
            ds.Tables["PrintNummber"].Rows[0]["返洗"] = cbb_dayin.SelectedIndex.ToString();
            local_class.SetPint_Nummber(ds);
        }
        #endregion
        /// <summary>
        /// Looks for RoundUnit.ini beside the executable and returns the Days key of section
        /// WashingDays as text, which button4_Click treats as hours. A missing file gives "0".
        /// </summary>
        private string LoadRoundUnit()
        {
            string str = Application.StartupPath + @"\RoundUnit.ini";
            Print_InI.inipath = str;
            if (Print_InI.ExistINIFile())
            {
                // This local strs hides the static field of the same name, so reading the INI file
                // leaves the stored UPDATE text untouched.
                string strs = Print_InI.IniReadValue("WashingDays", "Days");
                return strs;
            }
            else
                return "0";
        }
	}
}
