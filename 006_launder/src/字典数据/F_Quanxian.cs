/*
 * Edits the permission string of one operator account in the pub_login_user table, using tick
 * boxes laid out in six groups. Load lists the other accounts and ticks each box whose label
 * occurs in the chosen account's stored string. Picking another account in the combo repeats that
 * ticking. Each box's click handler appends its label to the shared static quanxian, or strips it
 * out. The select-all boxes and the three role preset buttons set boxes in code and then call
 * those handlers directly. Saving clears quanxian, replays every box handler in a fixed order so
 * the string holds exactly the ticked labels, and writes it back with an UPDATE keyed on the combo
 * text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.字典数据
{
	/// <summary>
	/// F_Quanxian 的摘要说明。
	/// </summary>
	public class F_Quanxian : System.Windows.Forms.Form
	{
		/// <summary>
		/// Permission string for the account being edited: the texts of the ticked boxes, joined
		/// with no separator. It is static, so it is shared by every open instance of this form and
		/// kept between openings until Load or a save resets it.
		/// </summary>
		public static string quanxian;
        /// <summary>
        /// Caption 请选择操作员 beside the account list; it has no handler of its own.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the login codes of the editable accounts, filled once in Load. Its Text, not its
        /// selected item, keys the tick lookup and the UPDATE in the save, so whatever text it
        /// shows at save time picks the row that is written.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Setup group 基础设置: twelve permission boxes plus the select-all ckbjichu. The
        /// administrator and manager presets tick the whole group and the cashier preset clears it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Label 卡种类设置. It is the first handler in the save's replay order, so when ticked its text
        /// always opens the stored string.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjkazhong;
        /// <summary>
        /// Label 名称价格设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjjiage;
        /// <summary>
        /// Label 衣物属性管理.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjshuxing;
        /// <summary>
        /// Label 衣物挂点设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjguadian;
        /// <summary>
        /// Label 基本数据设置. This is a child of the setup group, not its select-all; the select-all is
        /// ckbjichu, whose name has one letter fewer.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjjichu;
        /// <summary>
        /// Label 活动打折设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjdazhe;
        /// <summary>
        /// Garment group 衣物管理: twelve permission boxes plus the select-all ckbyiwu. The
        /// administrator and cashier presets tick it all and the manager preset clears it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Label 衣物查询. Load tests this box twice against the stored string; both tests give the
        /// same tick.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbchaxun;
        /// <summary>
        /// Label 衣物返洗. It shares 返洗 with ckbdiancha's 返洗查询, but neither label contains the other,
        /// so the substring test keeps them apart.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbfanxi;
        /// <summary>
        /// Label 衣物退款. It is separate from checkBox7 (退款查询) in the business group; neither label
        /// occurs inside the other.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbtuikuan;
        /// <summary>
        /// Label 顾客取衣.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbquyi;
        /// <summary>
        /// Label 衣物上挂.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbshanggua;
        /// <summary>
        /// Label 收取衣物.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbshouyi;
        /// <summary>
        /// Label 票单打印; it is the second item in the worked example on the save button.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbdayin;
        /// <summary>
        /// Label 生产预警.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyujing;
        /// <summary>
        /// Label 附加信息.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbfujia;
        /// <summary>
        /// Member group 店内会员. The select-all ckballhuiyuan covers thirteen of its fourteen
        /// permission boxes, leaving out checkBox8. The administrator and cashier presets tick the
        /// group and the manager preset clears it. The group's caption equals ckbhuiyuan's label,
        /// but captions never reach quanxian.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Label 会员退卡.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhuishou;
        /// <summary>
        /// Label 会员密码.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbmima;
        /// <summary>
        /// Label 会员修改.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxiugai;
        /// <summary>
        /// Label 挂失解挂.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbguashi;
        /// <summary>
        /// Label 会员充值/蓄卡. The slash is an ordinary character in a .NET regular expression, so the
        /// untick removal still matches it literally.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxuka;
        /// <summary>
        /// Label 会员发卡.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbfaka;
        /// <summary>
        /// Label 店内会员, the same text as the member group's caption.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhuiyuan;
        /// <summary>
        /// Business group 业务管理: eleven permission boxes plus the select-all ckbyewu. The
        /// administrator and manager presets tick it and the cashier preset clears it.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Label 工具归还. The finance box 工-具 carries a hyphen, so its text is not found inside this
        /// label.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbgonggui;
        /// <summary>
        /// Label 工具领取; the hyphen in 工-具 keeps that finance box from matching here too.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbgongling;
        /// <summary>
        /// Label 耗材信息.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhaolinglook;
        /// <summary>
        /// Label 耗材领取. For example, IndexOf("耗-材") on "耗材领取" returns -1, so the finance box
        /// ckbhaocailook is not ticked by this entry.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhaoling;
        /// <summary>
        /// Label 职员留言.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbzhiyuan;
        /// <summary>
        /// Label 返洗查询.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbdiancha;
        /// <summary>
        /// Finance group box 财务管理. It is named ckb although it is a GroupBox and not a check box.
        /// It holds eighteen permission boxes, yw_ckb_quanxian among them, plus the select-all
        /// ckbcaiwu. The administrator and manager presets tick it and the cashier preset clears
        /// it.
        /// </summary>
        private System.Windows.Forms.GroupBox ckb;
        /// <summary>
        /// Label 总支出额. It contains 支出 but not the hyphenated 支-出, so ckb_zhichu's substring test
        /// does not match it.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbzongzhichu;
        /// <summary>
        /// Label 固定资产.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbguzilook;
        /// <summary>
        /// Label 设-备, hyphenated like the other short finance labels.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbshebei;
        /// <summary>
        /// Label 工-具.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbgongju;
        /// <summary>
        /// Label 耗-材.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhaocailook;
        /// <summary>
        /// Label 工-资.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbgongzi;
        /// <summary>
        /// Label 衣物赔偿. It sits in the finance group and is covered by ckbcaiwu, not by the garment
        /// select-all.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyipei;
        /// <summary>
        /// Label 日常支出.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbrichanglook;
        /// <summary>
        /// Label 账目查询.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbdiannei;
        /// <summary>
        /// Label 总账管理.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbzhangmu;
        /// <summary>
        /// Label 纯利润.
        /// </summary>
        private System.Windows.Forms.CheckBox ckblirun;
        /// <summary>
        /// Label 生产成本.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbchengben;
        /// <summary>
        /// System group 系统管理 has no select-all; only the presets set its nine boxes. The
        /// administrator and manager presets tick all nine, the three hidden ones included, and the
        /// cashier preset clears all nine.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Label 职员结账.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjiezhang;
        /// <summary>
        /// Select-all of the setup group, label 全选. It is never replayed by the save, so its label
        /// is never stored.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjichu;
        /// <summary>
        /// Select-all of the garment group, label 全选.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyiwu;
        /// <summary>
        /// Select-all of the member group, label 全选.
        /// </summary>
        private System.Windows.Forms.CheckBox ckballhuiyuan;
        /// <summary>
        /// Select-all of the finance group, label 全选.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbcaiwu;
        /// <summary>
        /// Select-all of the business group, label 全选.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyewu;
        /// <summary>
        /// Save button. It shows only an image and no text; its handler is button1_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Label 收衣流程设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbliucheng;
        /// <summary>
        /// Not created by the designer code. Load replaces it with the result of the account query,
        /// and only Load reads it.
        /// </summary>
        private System.Data.DataSet dataSet1;
        /// <summary>
        /// Label 会员积分设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjjifen;
        /// <summary>
        /// Label 积分礼品设置.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjlipin;
        /// <summary>
        /// Label 手持机数据传输. It shares 数据传输 with two system boxes, but none of the three labels
        /// contains another.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjshouchiji;
        /// <summary>
        /// Label 衣物统计.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyiwutongji;
        /// <summary>
        /// Label 其他消费.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbqitaxiaofei;
        /// <summary>
        /// Label 信用卡服务.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxinyongkahuankuan;
        /// <summary>
        /// Label 会员查询.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhuiyuanxinxi;
        /// <summary>
        /// Label 其他收入, in the finance group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbqitashouru;
        /// <summary>
        /// Label 数据恢复, in the system group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbshujuhuifu;
        /// <summary>
        /// Label 店员交班. Hidden, yet the presets tick or clear it and the save stores it.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbdianyuanjiaob;
        /// <summary>
        /// Label 衣物送洗.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyiwusongxi;
        /// <summary>
        /// Label 会员统计.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhuiyuantongji;
        /// <summary>
        /// Label 员工统计. It sits in the business group, yet the save replays it among the finance
        /// boxes, so its place in the stored string follows that order.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyuangong;
        /// <summary>
        /// Label 消费记录.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyewuchaxun;
        /// <summary>
        /// Label 操作员管理, in the system group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxitongguanli;
        /// <summary>
        /// Label 织补价格设置, in the setup group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbzhibu;
        /// <summary>
        /// Label 变更查询, in the member group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Label 结账查询, in the finance group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// Label 消费金额统计, in the finance group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Label 操作员修改, in the system group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox4;
        /// <summary>
        /// Label 权限设置, in the system group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox5;
        /// <summary>
        /// Label 软件版本. Hidden, but ticked, replayed and saved like the visible system boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox6;
        /// <summary>
        /// Label 退款查询, in the business group.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox7;
        /// <summary>
        /// Label 支-出, in the finance group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_zhichu;
        /// <summary>
        /// Label 衣物位置调整, in the setup group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbjyiwuweizhitz;
        /// <summary>
        /// Label 礼品兑换, in the member group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbhuiyuanduihuan;
        /// <summary>
        /// Label 业务分析. The business select-all sets its tick but does not replay its handler.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbyyeiwufeixi;
        /// <summary>
        /// Label 数据初始化. Hidden, but set by the presets and saved.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxshujcsh;
        /// <summary>
        /// Label 自动数据传输.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxshujfasong;
        /// <summary>
        /// Label U盘数据传输.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxshougongjieshou;
        /// <summary>
        /// Label 衣物接收, in the garment group.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_yiwujieshou;
        /// <summary>
        /// Label 账单. It sits inside the finance group box, and both the business and finance
        /// select-alls tick it.
        /// </summary>
        private System.Windows.Forms.CheckBox yw_ckb_quanxian;
        /// <summary>
        /// Cancel button. It is the form's CancelButton, so Esc also triggers it. Its click goes to
        /// button2_Click, not to the handler of the field named button2.
        /// </summary>
        private System.Windows.Forms.Button bt_esc;
        /// <summary>
        /// Database helper used for every query and update on this form.
        /// </summary>
        private launder_class.local_class local_class = new launder_class.local_class();
        /// <summary>
        /// Label 短信发送. The business select-all sets its tick but does not replay it.
        /// </summary>
        private System.Windows.Forms.CheckBox yw_ckb_messagesend;
        /// <summary>
        /// Administrator preset, caption 系统管理员; its handler is button2_Click_1.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Manager preset, caption 店长; its handler is button3_Click.
        /// </summary>
        private System.Windows.Forms.Button button3;
        /// <summary>
        /// Cashier preset, caption 收银员; its handler is button4_Click.
        /// </summary>
        private System.Windows.Forms.Button button4;
        /// <summary>
        /// Label 散客管理. Neither a select-all nor a preset touches it, so only a direct click or the
        /// loaded string sets its tick.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox8;
        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null for the life of the form.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; the account list and the ticks are filled in Load.
		/// </summary>
		public F_Quanxian()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				// Because components is never assigned, this test is false and nothing extra is
				// released here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths, so the form's controls are released by the base class.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Quanxian));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckbjichu = new System.Windows.Forms.CheckBox();
            this.ckbjdazhe = new System.Windows.Forms.CheckBox();
            this.ckbjshouchiji = new System.Windows.Forms.CheckBox();
            this.ckbjlipin = new System.Windows.Forms.CheckBox();
            this.ckbjjifen = new System.Windows.Forms.CheckBox();
            this.ckbliucheng = new System.Windows.Forms.CheckBox();
            this.ckbjjichu = new System.Windows.Forms.CheckBox();
            this.ckbjguadian = new System.Windows.Forms.CheckBox();
            this.ckbjshuxing = new System.Windows.Forms.CheckBox();
            this.ckbjjiage = new System.Windows.Forms.CheckBox();
            this.ckbjkazhong = new System.Windows.Forms.CheckBox();
            this.ckbzhibu = new System.Windows.Forms.CheckBox();
            this.ckbjyiwuweizhitz = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckb_yiwujieshou = new System.Windows.Forms.CheckBox();
            this.ckbdayin = new System.Windows.Forms.CheckBox();
            this.ckbyujing = new System.Windows.Forms.CheckBox();
            this.ckbfujia = new System.Windows.Forms.CheckBox();
            this.ckbchaxun = new System.Windows.Forms.CheckBox();
            this.ckbfanxi = new System.Windows.Forms.CheckBox();
            this.ckbtuikuan = new System.Windows.Forms.CheckBox();
            this.ckbquyi = new System.Windows.Forms.CheckBox();
            this.ckbshanggua = new System.Windows.Forms.CheckBox();
            this.ckbshouyi = new System.Windows.Forms.CheckBox();
            this.ckbyiwu = new System.Windows.Forms.CheckBox();
            this.ckbyiwutongji = new System.Windows.Forms.CheckBox();
            this.ckbyiwusongxi = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.ckbhuiyuanduihuan = new System.Windows.Forms.CheckBox();
            this.ckbqitaxiaofei = new System.Windows.Forms.CheckBox();
            this.ckbhuishou = new System.Windows.Forms.CheckBox();
            this.ckbmima = new System.Windows.Forms.CheckBox();
            this.ckbxiugai = new System.Windows.Forms.CheckBox();
            this.ckbguashi = new System.Windows.Forms.CheckBox();
            this.ckbxuka = new System.Windows.Forms.CheckBox();
            this.ckbfaka = new System.Windows.Forms.CheckBox();
            this.ckbhuiyuan = new System.Windows.Forms.CheckBox();
            this.ckballhuiyuan = new System.Windows.Forms.CheckBox();
            this.ckbxinyongkahuankuan = new System.Windows.Forms.CheckBox();
            this.ckbhuiyuanxinxi = new System.Windows.Forms.CheckBox();
            this.ckbhuiyuantongji = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.yw_ckb_messagesend = new System.Windows.Forms.CheckBox();
            this.ckbyyeiwufeixi = new System.Windows.Forms.CheckBox();
            this.ckbgonggui = new System.Windows.Forms.CheckBox();
            this.ckbgongling = new System.Windows.Forms.CheckBox();
            this.ckbhaolinglook = new System.Windows.Forms.CheckBox();
            this.ckbhaoling = new System.Windows.Forms.CheckBox();
            this.ckbzhiyuan = new System.Windows.Forms.CheckBox();
            this.ckbdiancha = new System.Windows.Forms.CheckBox();
            this.ckbyuangong = new System.Windows.Forms.CheckBox();
            this.ckbyewuchaxun = new System.Windows.Forms.CheckBox();
            this.ckbyewu = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.yw_ckb_quanxian = new System.Windows.Forms.CheckBox();
            this.ckb = new System.Windows.Forms.GroupBox();
            this.ckb_zhichu = new System.Windows.Forms.CheckBox();
            this.ckbzhangmu = new System.Windows.Forms.CheckBox();
            this.ckblirun = new System.Windows.Forms.CheckBox();
            this.ckbchengben = new System.Windows.Forms.CheckBox();
            this.ckbzongzhichu = new System.Windows.Forms.CheckBox();
            this.ckbguzilook = new System.Windows.Forms.CheckBox();
            this.ckbshebei = new System.Windows.Forms.CheckBox();
            this.ckbgongju = new System.Windows.Forms.CheckBox();
            this.ckbhaocailook = new System.Windows.Forms.CheckBox();
            this.ckbgongzi = new System.Windows.Forms.CheckBox();
            this.ckbyipei = new System.Windows.Forms.CheckBox();
            this.ckbrichanglook = new System.Windows.Forms.CheckBox();
            this.ckbdiannei = new System.Windows.Forms.CheckBox();
            this.ckbjiezhang = new System.Windows.Forms.CheckBox();
            this.ckbcaiwu = new System.Windows.Forms.CheckBox();
            this.ckbqitashouru = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckbxshougongjieshou = new System.Windows.Forms.CheckBox();
            this.ckbxitongguanli = new System.Windows.Forms.CheckBox();
            this.ckbshujuhuifu = new System.Windows.Forms.CheckBox();
            this.ckbdianyuanjiaob = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.ckbxshujcsh = new System.Windows.Forms.CheckBox();
            this.ckbxshujfasong = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.bt_esc = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.ckb.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(93, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 23);
            this.label1.TabIndex = 10;
            this.label1.Text = "请选择操作员";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(224, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 24);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckbjichu);
            this.groupBox1.Controls.Add(this.ckbjdazhe);
            this.groupBox1.Controls.Add(this.ckbjshouchiji);
            this.groupBox1.Controls.Add(this.ckbjlipin);
            this.groupBox1.Controls.Add(this.ckbjjifen);
            this.groupBox1.Controls.Add(this.ckbliucheng);
            this.groupBox1.Controls.Add(this.ckbjjichu);
            this.groupBox1.Controls.Add(this.ckbjguadian);
            this.groupBox1.Controls.Add(this.ckbjshuxing);
            this.groupBox1.Controls.Add(this.ckbjjiage);
            this.groupBox1.Controls.Add(this.ckbjkazhong);
            this.groupBox1.Controls.Add(this.ckbzhibu);
            this.groupBox1.Controls.Add(this.ckbjyiwuweizhitz);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(792, 80);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基础设置";
            // 
            // ckbjichu
            // 
            this.ckbjichu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjichu.Location = new System.Drawing.Point(672, 48);
            this.ckbjichu.Name = "ckbjichu";
            this.ckbjichu.Size = new System.Drawing.Size(48, 24);
            this.ckbjichu.TabIndex = 17;
            this.ckbjichu.Text = "全选";
            this.ckbjichu.Click += new System.EventHandler(this.ckbjichu_Click);
            // 
            // ckbjdazhe
            // 
            this.ckbjdazhe.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjdazhe.Location = new System.Drawing.Point(8, 48);
            this.ckbjdazhe.Name = "ckbjdazhe";
            this.ckbjdazhe.Size = new System.Drawing.Size(104, 24);
            this.ckbjdazhe.TabIndex = 6;
            this.ckbjdazhe.Text = "活动打折设置";
            this.ckbjdazhe.Click += new System.EventHandler(this.ckbjdazhe_Click);
            // 
            // ckbjshouchiji
            // 
            this.ckbjshouchiji.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjshouchiji.Location = new System.Drawing.Point(672, 16);
            this.ckbjshouchiji.Name = "ckbjshouchiji";
            this.ckbjshouchiji.Size = new System.Drawing.Size(112, 24);
            this.ckbjshouchiji.TabIndex = 21;
            this.ckbjshouchiji.Text = "手持机数据传输";
            this.ckbjshouchiji.Click += new System.EventHandler(this.ckbjshouchiji_Click);
            // 
            // ckbjlipin
            // 
            this.ckbjlipin.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjlipin.Location = new System.Drawing.Point(336, 48);
            this.ckbjlipin.Name = "ckbjlipin";
            this.ckbjlipin.Size = new System.Drawing.Size(104, 24);
            this.ckbjlipin.TabIndex = 20;
            this.ckbjlipin.Text = "积分礼品设置";
            this.ckbjlipin.Click += new System.EventHandler(this.ckbjlipin_Click);
            // 
            // ckbjjifen
            // 
            this.ckbjjifen.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjjifen.Location = new System.Drawing.Point(232, 48);
            this.ckbjjifen.Name = "ckbjjifen";
            this.ckbjjifen.Size = new System.Drawing.Size(104, 24);
            this.ckbjjifen.TabIndex = 19;
            this.ckbjjifen.Text = "会员积分设置";
            this.ckbjjifen.Click += new System.EventHandler(this.ckbjjifen_Click);
            // 
            // ckbliucheng
            // 
            this.ckbliucheng.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbliucheng.Location = new System.Drawing.Point(120, 48);
            this.ckbliucheng.Name = "ckbliucheng";
            this.ckbliucheng.Size = new System.Drawing.Size(104, 24);
            this.ckbliucheng.TabIndex = 18;
            this.ckbliucheng.Text = "收衣流程设置";
            this.ckbliucheng.Click += new System.EventHandler(this.ckbliucheng_Click);
            // 
            // ckbjjichu
            // 
            this.ckbjjichu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjjichu.Location = new System.Drawing.Point(120, 16);
            this.ckbjjichu.Name = "ckbjjichu";
            this.ckbjjichu.Size = new System.Drawing.Size(104, 24);
            this.ckbjjichu.TabIndex = 5;
            this.ckbjjichu.Text = "基本数据设置";
            this.ckbjjichu.Click += new System.EventHandler(this.ckbjjichu_Click);
            // 
            // ckbjguadian
            // 
            this.ckbjguadian.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjguadian.Location = new System.Drawing.Point(448, 16);
            this.ckbjguadian.Name = "ckbjguadian";
            this.ckbjguadian.Size = new System.Drawing.Size(104, 24);
            this.ckbjguadian.TabIndex = 4;
            this.ckbjguadian.Text = "衣物挂点设置";
            this.ckbjguadian.Click += new System.EventHandler(this.ckbjguadian_Click);
            // 
            // ckbjshuxing
            // 
            this.ckbjshuxing.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjshuxing.Location = new System.Drawing.Point(560, 16);
            this.ckbjshuxing.Name = "ckbjshuxing";
            this.ckbjshuxing.Size = new System.Drawing.Size(104, 24);
            this.ckbjshuxing.TabIndex = 3;
            this.ckbjshuxing.Text = "衣物属性管理";
            this.ckbjshuxing.Click += new System.EventHandler(this.ckbjshuxing_Click);
            // 
            // ckbjjiage
            // 
            this.ckbjjiage.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjjiage.Location = new System.Drawing.Point(232, 16);
            this.ckbjjiage.Name = "ckbjjiage";
            this.ckbjjiage.Size = new System.Drawing.Size(104, 24);
            this.ckbjjiage.TabIndex = 2;
            this.ckbjjiage.Text = "名称价格设置";
            this.ckbjjiage.Click += new System.EventHandler(this.ckbjjiage_Click);
            // 
            // ckbjkazhong
            // 
            this.ckbjkazhong.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjkazhong.Location = new System.Drawing.Point(8, 16);
            this.ckbjkazhong.Name = "ckbjkazhong";
            this.ckbjkazhong.Size = new System.Drawing.Size(88, 24);
            this.ckbjkazhong.TabIndex = 1;
            this.ckbjkazhong.Text = "卡种类设置";
            this.ckbjkazhong.Click += new System.EventHandler(this.ckbjkazhong_Click);
            // 
            // ckbzhibu
            // 
            this.ckbzhibu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbzhibu.Location = new System.Drawing.Point(336, 16);
            this.ckbzhibu.Name = "ckbzhibu";
            this.ckbzhibu.Size = new System.Drawing.Size(104, 24);
            this.ckbzhibu.TabIndex = 2;
            this.ckbzhibu.Text = "织补价格设置";
            this.ckbzhibu.Click += new System.EventHandler(this.ckbzhibu_Click);
            // 
            // ckbjyiwuweizhitz
            // 
            this.ckbjyiwuweizhitz.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjyiwuweizhitz.Location = new System.Drawing.Point(448, 48);
            this.ckbjyiwuweizhitz.Name = "ckbjyiwuweizhitz";
            this.ckbjyiwuweizhitz.Size = new System.Drawing.Size(104, 24);
            this.ckbjyiwuweizhitz.TabIndex = 20;
            this.ckbjyiwuweizhitz.Text = "衣物位置调整";
            this.ckbjyiwuweizhitz.Click += new System.EventHandler(this.ckbjyiwuweizhitz_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckb_yiwujieshou);
            this.groupBox2.Controls.Add(this.ckbdayin);
            this.groupBox2.Controls.Add(this.ckbyujing);
            this.groupBox2.Controls.Add(this.ckbfujia);
            this.groupBox2.Controls.Add(this.ckbchaxun);
            this.groupBox2.Controls.Add(this.ckbfanxi);
            this.groupBox2.Controls.Add(this.ckbtuikuan);
            this.groupBox2.Controls.Add(this.ckbquyi);
            this.groupBox2.Controls.Add(this.ckbshanggua);
            this.groupBox2.Controls.Add(this.ckbshouyi);
            this.groupBox2.Controls.Add(this.ckbyiwu);
            this.groupBox2.Controls.Add(this.ckbyiwutongji);
            this.groupBox2.Controls.Add(this.ckbyiwusongxi);
            this.groupBox2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(0, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(792, 80);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "衣物管理";
            // 
            // ckb_yiwujieshou
            // 
            this.ckb_yiwujieshou.Font = new System.Drawing.Font("宋体", 9F);
            this.ckb_yiwujieshou.Location = new System.Drawing.Point(448, 48);
            this.ckb_yiwujieshou.Name = "ckb_yiwujieshou";
            this.ckb_yiwujieshou.Size = new System.Drawing.Size(80, 24);
            this.ckb_yiwujieshou.TabIndex = 19;
            this.ckb_yiwujieshou.Text = "衣物接收";
            this.ckb_yiwujieshou.Click += new System.EventHandler(this.ckb_yiwujieshou_Click);
            // 
            // ckbdayin
            // 
            this.ckbdayin.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbdayin.Location = new System.Drawing.Point(8, 48);
            this.ckbdayin.Name = "ckbdayin";
            this.ckbdayin.Size = new System.Drawing.Size(80, 24);
            this.ckbdayin.TabIndex = 10;
            this.ckbdayin.Text = "票单打印";
            this.ckbdayin.Click += new System.EventHandler(this.ckbdayin_Click);
            // 
            // ckbyujing
            // 
            this.ckbyujing.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyujing.Location = new System.Drawing.Point(232, 48);
            this.ckbyujing.Name = "ckbyujing";
            this.ckbyujing.Size = new System.Drawing.Size(80, 24);
            this.ckbyujing.TabIndex = 9;
            this.ckbyujing.Text = "生产预警";
            this.ckbyujing.Click += new System.EventHandler(this.ckbyujing_Click);
            // 
            // ckbfujia
            // 
            this.ckbfujia.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbfujia.Location = new System.Drawing.Point(120, 48);
            this.ckbfujia.Name = "ckbfujia";
            this.ckbfujia.Size = new System.Drawing.Size(80, 24);
            this.ckbfujia.TabIndex = 8;
            this.ckbfujia.Text = "附加信息";
            this.ckbfujia.Click += new System.EventHandler(this.ckbfujia_Click);
            // 
            // ckbchaxun
            // 
            this.ckbchaxun.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbchaxun.Location = new System.Drawing.Point(336, 48);
            this.ckbchaxun.Name = "ckbchaxun";
            this.ckbchaxun.Size = new System.Drawing.Size(80, 24);
            this.ckbchaxun.TabIndex = 7;
            this.ckbchaxun.Text = "衣物查询";
            this.ckbchaxun.Click += new System.EventHandler(this.ckbchaxun_Click);
            // 
            // ckbfanxi
            // 
            this.ckbfanxi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbfanxi.Location = new System.Drawing.Point(448, 16);
            this.ckbfanxi.Name = "ckbfanxi";
            this.ckbfanxi.Size = new System.Drawing.Size(80, 24);
            this.ckbfanxi.TabIndex = 6;
            this.ckbfanxi.Text = "衣物返洗";
            this.ckbfanxi.Click += new System.EventHandler(this.ckbfanxi_Click);
            // 
            // ckbtuikuan
            // 
            this.ckbtuikuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbtuikuan.Location = new System.Drawing.Point(560, 16);
            this.ckbtuikuan.Name = "ckbtuikuan";
            this.ckbtuikuan.Size = new System.Drawing.Size(80, 24);
            this.ckbtuikuan.TabIndex = 5;
            this.ckbtuikuan.Text = "衣物退款";
            this.ckbtuikuan.Click += new System.EventHandler(this.ckbtuikuan_Click);
            // 
            // ckbquyi
            // 
            this.ckbquyi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbquyi.Location = new System.Drawing.Point(336, 16);
            this.ckbquyi.Name = "ckbquyi";
            this.ckbquyi.Size = new System.Drawing.Size(80, 24);
            this.ckbquyi.TabIndex = 3;
            this.ckbquyi.Text = "顾客取衣";
            this.ckbquyi.Click += new System.EventHandler(this.ckbquyi_Click);
            // 
            // ckbshanggua
            // 
            this.ckbshanggua.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbshanggua.Location = new System.Drawing.Point(232, 16);
            this.ckbshanggua.Name = "ckbshanggua";
            this.ckbshanggua.Size = new System.Drawing.Size(80, 24);
            this.ckbshanggua.TabIndex = 2;
            this.ckbshanggua.Text = "衣物上挂";
            this.ckbshanggua.Click += new System.EventHandler(this.ckbshanggua_Click);
            // 
            // ckbshouyi
            // 
            this.ckbshouyi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbshouyi.Location = new System.Drawing.Point(8, 16);
            this.ckbshouyi.Name = "ckbshouyi";
            this.ckbshouyi.Size = new System.Drawing.Size(80, 24);
            this.ckbshouyi.TabIndex = 1;
            this.ckbshouyi.Text = "收取衣物";
            this.ckbshouyi.Click += new System.EventHandler(this.ckbshouyi_Click);
            // 
            // ckbyiwu
            // 
            this.ckbyiwu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyiwu.Location = new System.Drawing.Point(672, 48);
            this.ckbyiwu.Name = "ckbyiwu";
            this.ckbyiwu.Size = new System.Drawing.Size(48, 24);
            this.ckbyiwu.TabIndex = 18;
            this.ckbyiwu.Text = "全选";
            this.ckbyiwu.Click += new System.EventHandler(this.ckbyiwu_Click);
            // 
            // ckbyiwutongji
            // 
            this.ckbyiwutongji.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyiwutongji.Location = new System.Drawing.Point(672, 16);
            this.ckbyiwutongji.Name = "ckbyiwutongji";
            this.ckbyiwutongji.Size = new System.Drawing.Size(88, 24);
            this.ckbyiwutongji.TabIndex = 18;
            this.ckbyiwutongji.Text = "衣物统计";
            this.ckbyiwutongji.Click += new System.EventHandler(this.ckbyiwutongji_Click);
            // 
            // ckbyiwusongxi
            // 
            this.ckbyiwusongxi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyiwusongxi.Location = new System.Drawing.Point(120, 16);
            this.ckbyiwusongxi.Name = "ckbyiwusongxi";
            this.ckbyiwusongxi.Size = new System.Drawing.Size(80, 24);
            this.ckbyiwusongxi.TabIndex = 2;
            this.ckbyiwusongxi.Text = "衣物送洗";
            this.ckbyiwusongxi.Click += new System.EventHandler(this.ckbyiwusongxi_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox8);
            this.groupBox3.Controls.Add(this.ckbhuiyuanduihuan);
            this.groupBox3.Controls.Add(this.ckbqitaxiaofei);
            this.groupBox3.Controls.Add(this.ckbhuishou);
            this.groupBox3.Controls.Add(this.ckbmima);
            this.groupBox3.Controls.Add(this.ckbxiugai);
            this.groupBox3.Controls.Add(this.ckbguashi);
            this.groupBox3.Controls.Add(this.ckbxuka);
            this.groupBox3.Controls.Add(this.ckbfaka);
            this.groupBox3.Controls.Add(this.ckbhuiyuan);
            this.groupBox3.Controls.Add(this.ckballhuiyuan);
            this.groupBox3.Controls.Add(this.ckbxinyongkahuankuan);
            this.groupBox3.Controls.Add(this.ckbhuiyuanxinxi);
            this.groupBox3.Controls.Add(this.ckbhuiyuantongji);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(0, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(792, 72);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "店内会员";
            // 
            // checkBox8
            // 
            this.checkBox8.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox8.Location = new System.Drawing.Point(650, 40);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(80, 24);
            this.checkBox8.TabIndex = 22;
            this.checkBox8.Text = "散客管理";
            this.checkBox8.Click += new System.EventHandler(this.checkBox8_Click);
            // 
            // ckbhuiyuanduihuan
            // 
            this.ckbhuiyuanduihuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhuiyuanduihuan.Location = new System.Drawing.Point(553, 40);
            this.ckbhuiyuanduihuan.Name = "ckbhuiyuanduihuan";
            this.ckbhuiyuanduihuan.Size = new System.Drawing.Size(80, 24);
            this.ckbhuiyuanduihuan.TabIndex = 21;
            this.ckbhuiyuanduihuan.Text = "礼品兑换";
            this.ckbhuiyuanduihuan.Click += new System.EventHandler(this.ckbhuiyuanduihuan_Click);
            // 
            // ckbqitaxiaofei
            // 
            this.ckbqitaxiaofei.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbqitaxiaofei.Location = new System.Drawing.Point(120, 40);
            this.ckbqitaxiaofei.Name = "ckbqitaxiaofei";
            this.ckbqitaxiaofei.Size = new System.Drawing.Size(80, 24);
            this.ckbqitaxiaofei.TabIndex = 20;
            this.ckbqitaxiaofei.Text = "其他消费";
            this.ckbqitaxiaofei.Click += new System.EventHandler(this.ckbqitaxiaofei_Click);
            // 
            // ckbhuishou
            // 
            this.ckbhuishou.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhuishou.Location = new System.Drawing.Point(8, 40);
            this.ckbhuishou.Name = "ckbhuishou";
            this.ckbhuishou.Size = new System.Drawing.Size(96, 24);
            this.ckbhuishou.TabIndex = 7;
            this.ckbhuishou.Text = "会员退卡";
            this.ckbhuishou.Click += new System.EventHandler(this.ckbhuishou_Click);
            // 
            // ckbmima
            // 
            this.ckbmima.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbmima.Location = new System.Drawing.Point(553, 14);
            this.ckbmima.Name = "ckbmima";
            this.ckbmima.Size = new System.Drawing.Size(80, 24);
            this.ckbmima.TabIndex = 6;
            this.ckbmima.Text = "会员密码";
            this.ckbmima.Click += new System.EventHandler(this.ckbmima_Click);
            // 
            // ckbxiugai
            // 
            this.ckbxiugai.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxiugai.Location = new System.Drawing.Point(448, 14);
            this.ckbxiugai.Name = "ckbxiugai";
            this.ckbxiugai.Size = new System.Drawing.Size(80, 24);
            this.ckbxiugai.TabIndex = 5;
            this.ckbxiugai.Text = "会员修改";
            this.ckbxiugai.Click += new System.EventHandler(this.ckbxiugai_Click);
            // 
            // ckbguashi
            // 
            this.ckbguashi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbguashi.Location = new System.Drawing.Point(336, 14);
            this.ckbguashi.Name = "ckbguashi";
            this.ckbguashi.Size = new System.Drawing.Size(80, 24);
            this.ckbguashi.TabIndex = 4;
            this.ckbguashi.Text = "挂失解挂";
            this.ckbguashi.Click += new System.EventHandler(this.ckbguashi_Click);
            // 
            // ckbxuka
            // 
            this.ckbxuka.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxuka.Location = new System.Drawing.Point(232, 14);
            this.ckbxuka.Name = "ckbxuka";
            this.ckbxuka.Size = new System.Drawing.Size(104, 24);
            this.ckbxuka.TabIndex = 3;
            this.ckbxuka.Text = "会员充值/蓄卡";
            this.ckbxuka.Click += new System.EventHandler(this.ckbxuka_Click);
            // 
            // ckbfaka
            // 
            this.ckbfaka.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbfaka.Location = new System.Drawing.Point(120, 14);
            this.ckbfaka.Name = "ckbfaka";
            this.ckbfaka.Size = new System.Drawing.Size(80, 24);
            this.ckbfaka.TabIndex = 2;
            this.ckbfaka.Text = "会员发卡";
            this.ckbfaka.Click += new System.EventHandler(this.ckbfaka_Click);
            // 
            // ckbhuiyuan
            // 
            this.ckbhuiyuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhuiyuan.Location = new System.Drawing.Point(8, 14);
            this.ckbhuiyuan.Name = "ckbhuiyuan";
            this.ckbhuiyuan.Size = new System.Drawing.Size(80, 24);
            this.ckbhuiyuan.TabIndex = 1;
            this.ckbhuiyuan.Text = "店内会员";
            this.ckbhuiyuan.Click += new System.EventHandler(this.ckbhuiyuan_Click);
            // 
            // ckballhuiyuan
            // 
            this.ckballhuiyuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckballhuiyuan.Location = new System.Drawing.Point(736, 42);
            this.ckballhuiyuan.Name = "ckballhuiyuan";
            this.ckballhuiyuan.Size = new System.Drawing.Size(48, 24);
            this.ckballhuiyuan.TabIndex = 19;
            this.ckballhuiyuan.Text = "全选";
            this.ckballhuiyuan.Click += new System.EventHandler(this.ckballhuiyuan_Click);
            // 
            // ckbxinyongkahuankuan
            // 
            this.ckbxinyongkahuankuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxinyongkahuankuan.Location = new System.Drawing.Point(232, 40);
            this.ckbxinyongkahuankuan.Name = "ckbxinyongkahuankuan";
            this.ckbxinyongkahuankuan.Size = new System.Drawing.Size(96, 24);
            this.ckbxinyongkahuankuan.TabIndex = 20;
            this.ckbxinyongkahuankuan.Text = "信用卡服务";
            this.ckbxinyongkahuankuan.Click += new System.EventHandler(this.ckbxinyongkahuankuan_Click);
            // 
            // ckbhuiyuanxinxi
            // 
            this.ckbhuiyuanxinxi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhuiyuanxinxi.Location = new System.Drawing.Point(336, 40);
            this.ckbhuiyuanxinxi.Name = "ckbhuiyuanxinxi";
            this.ckbhuiyuanxinxi.Size = new System.Drawing.Size(88, 24);
            this.ckbhuiyuanxinxi.TabIndex = 20;
            this.ckbhuiyuanxinxi.Text = "会员查询";
            this.ckbhuiyuanxinxi.Click += new System.EventHandler(this.ckbhuiyuanxinxi_Click);
            // 
            // ckbhuiyuantongji
            // 
            this.ckbhuiyuantongji.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhuiyuantongji.Location = new System.Drawing.Point(448, 40);
            this.ckbhuiyuantongji.Name = "ckbhuiyuantongji";
            this.ckbhuiyuantongji.Size = new System.Drawing.Size(80, 24);
            this.ckbhuiyuantongji.TabIndex = 20;
            this.ckbhuiyuantongji.Text = "会员统计";
            this.ckbhuiyuantongji.Click += new System.EventHandler(this.ckbhuiyuantongji_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox1.Location = new System.Drawing.Point(650, 14);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 24);
            this.checkBox1.TabIndex = 20;
            this.checkBox1.Text = "变更查询";
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.yw_ckb_messagesend);
            this.groupBox4.Controls.Add(this.ckbyyeiwufeixi);
            this.groupBox4.Controls.Add(this.ckbgonggui);
            this.groupBox4.Controls.Add(this.ckbgongling);
            this.groupBox4.Controls.Add(this.ckbhaolinglook);
            this.groupBox4.Controls.Add(this.ckbhaoling);
            this.groupBox4.Controls.Add(this.ckbzhiyuan);
            this.groupBox4.Controls.Add(this.ckbdiancha);
            this.groupBox4.Controls.Add(this.ckbyuangong);
            this.groupBox4.Controls.Add(this.ckbyewuchaxun);
            this.groupBox4.Controls.Add(this.ckbyewu);
            this.groupBox4.Controls.Add(this.checkBox7);
            this.groupBox4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(0, 280);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(792, 80);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "业务管理";
            // 
            // yw_ckb_messagesend
            // 
            this.yw_ckb_messagesend.Font = new System.Drawing.Font("宋体", 9F);
            this.yw_ckb_messagesend.Location = new System.Drawing.Point(336, 48);
            this.yw_ckb_messagesend.Name = "yw_ckb_messagesend";
            this.yw_ckb_messagesend.Size = new System.Drawing.Size(80, 24);
            this.yw_ckb_messagesend.TabIndex = 24;
            this.yw_ckb_messagesend.Text = "短信发送";
            this.yw_ckb_messagesend.Click += new System.EventHandler(this.yw_ckb_messagesend_Click);
            // 
            // ckbyyeiwufeixi
            // 
            this.ckbyyeiwufeixi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyyeiwufeixi.Location = new System.Drawing.Point(232, 48);
            this.ckbyyeiwufeixi.Name = "ckbyyeiwufeixi";
            this.ckbyyeiwufeixi.Size = new System.Drawing.Size(80, 24);
            this.ckbyyeiwufeixi.TabIndex = 22;
            this.ckbyyeiwufeixi.Text = "业务分析";
            this.ckbyyeiwufeixi.Click += new System.EventHandler(this.ckbyyeiwufeixi_Click);
            // 
            // ckbgonggui
            // 
            this.ckbgonggui.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbgonggui.Location = new System.Drawing.Point(8, 48);
            this.ckbgonggui.Name = "ckbgonggui";
            this.ckbgonggui.Size = new System.Drawing.Size(80, 24);
            this.ckbgonggui.TabIndex = 10;
            this.ckbgonggui.Text = "工具归还";
            this.ckbgonggui.Click += new System.EventHandler(this.ckbgonggui_Click);
            // 
            // ckbgongling
            // 
            this.ckbgongling.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbgongling.Location = new System.Drawing.Point(560, 16);
            this.ckbgongling.Name = "ckbgongling";
            this.ckbgongling.Size = new System.Drawing.Size(80, 24);
            this.ckbgongling.TabIndex = 9;
            this.ckbgongling.Text = "工具领取";
            this.ckbgongling.Click += new System.EventHandler(this.ckbgongling_Click);
            // 
            // ckbhaolinglook
            // 
            this.ckbhaolinglook.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhaolinglook.Location = new System.Drawing.Point(448, 16);
            this.ckbhaolinglook.Name = "ckbhaolinglook";
            this.ckbhaolinglook.Size = new System.Drawing.Size(80, 24);
            this.ckbhaolinglook.TabIndex = 8;
            this.ckbhaolinglook.Text = "耗材信息";
            this.ckbhaolinglook.Click += new System.EventHandler(this.ckbhaolinglook_Click);
            // 
            // ckbhaoling
            // 
            this.ckbhaoling.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhaoling.Location = new System.Drawing.Point(336, 16);
            this.ckbhaoling.Name = "ckbhaoling";
            this.ckbhaoling.Size = new System.Drawing.Size(88, 24);
            this.ckbhaoling.TabIndex = 7;
            this.ckbhaoling.Text = "耗材领取";
            this.ckbhaoling.Click += new System.EventHandler(this.ckbhaoling_Click);
            // 
            // ckbzhiyuan
            // 
            this.ckbzhiyuan.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbzhiyuan.Location = new System.Drawing.Point(120, 48);
            this.ckbzhiyuan.Name = "ckbzhiyuan";
            this.ckbzhiyuan.Size = new System.Drawing.Size(80, 24);
            this.ckbzhiyuan.TabIndex = 6;
            this.ckbzhiyuan.Text = "职员留言";
            this.ckbzhiyuan.Click += new System.EventHandler(this.ckbzhiyuan_Click);
            // 
            // ckbdiancha
            // 
            this.ckbdiancha.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbdiancha.Location = new System.Drawing.Point(232, 16);
            this.ckbdiancha.Name = "ckbdiancha";
            this.ckbdiancha.Size = new System.Drawing.Size(80, 24);
            this.ckbdiancha.TabIndex = 4;
            this.ckbdiancha.Text = "返洗查询";
            this.ckbdiancha.Click += new System.EventHandler(this.ckbdiancha_Click);
            // 
            // ckbyuangong
            // 
            this.ckbyuangong.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyuangong.Location = new System.Drawing.Point(8, 16);
            this.ckbyuangong.Name = "ckbyuangong";
            this.ckbyuangong.Size = new System.Drawing.Size(80, 24);
            this.ckbyuangong.TabIndex = 3;
            this.ckbyuangong.Text = "员工统计";
            this.ckbyuangong.Click += new System.EventHandler(this.ckbyuangong_Click);
            // 
            // ckbyewuchaxun
            // 
            this.ckbyewuchaxun.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyewuchaxun.Location = new System.Drawing.Point(120, 16);
            this.ckbyewuchaxun.Name = "ckbyewuchaxun";
            this.ckbyewuchaxun.Size = new System.Drawing.Size(80, 24);
            this.ckbyewuchaxun.TabIndex = 1;
            this.ckbyewuchaxun.Text = "消费记录";
            this.ckbyewuchaxun.Click += new System.EventHandler(this.ckbyewuchaxun_Click);
            // 
            // ckbyewu
            // 
            this.ckbyewu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyewu.Location = new System.Drawing.Point(672, 48);
            this.ckbyewu.Name = "ckbyewu";
            this.ckbyewu.Size = new System.Drawing.Size(48, 24);
            this.ckbyewu.TabIndex = 21;
            this.ckbyewu.Text = "全选";
            this.ckbyewu.Click += new System.EventHandler(this.ckbyewu_Click);
            // 
            // checkBox7
            // 
            this.checkBox7.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox7.Location = new System.Drawing.Point(672, 16);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(80, 24);
            this.checkBox7.TabIndex = 4;
            this.checkBox7.Text = "退款查询";
            this.checkBox7.Click += new System.EventHandler(this.checkBox7_Click);
            // 
            // yw_ckb_quanxian
            // 
            this.yw_ckb_quanxian.Font = new System.Drawing.Font("宋体", 9F);
            this.yw_ckb_quanxian.Location = new System.Drawing.Point(336, 80);
            this.yw_ckb_quanxian.Name = "yw_ckb_quanxian";
            this.yw_ckb_quanxian.Size = new System.Drawing.Size(80, 24);
            this.yw_ckb_quanxian.TabIndex = 23;
            this.yw_ckb_quanxian.Text = "账单";
            this.yw_ckb_quanxian.Click += new System.EventHandler(this.yw_ckb_quanxian_Click);
            // 
            // ckb
            // 
            this.ckb.Controls.Add(this.ckb_zhichu);
            this.ckb.Controls.Add(this.ckbzhangmu);
            this.ckb.Controls.Add(this.ckblirun);
            this.ckb.Controls.Add(this.ckbchengben);
            this.ckb.Controls.Add(this.ckbzongzhichu);
            this.ckb.Controls.Add(this.ckbguzilook);
            this.ckb.Controls.Add(this.ckbshebei);
            this.ckb.Controls.Add(this.ckbgongju);
            this.ckb.Controls.Add(this.ckbhaocailook);
            this.ckb.Controls.Add(this.ckbgongzi);
            this.ckb.Controls.Add(this.ckbyipei);
            this.ckb.Controls.Add(this.ckbrichanglook);
            this.ckb.Controls.Add(this.ckbdiannei);
            this.ckb.Controls.Add(this.ckbjiezhang);
            this.ckb.Controls.Add(this.ckbcaiwu);
            this.ckb.Controls.Add(this.ckbqitashouru);
            this.ckb.Controls.Add(this.checkBox2);
            this.ckb.Controls.Add(this.checkBox3);
            this.ckb.Controls.Add(this.yw_ckb_quanxian);
            this.ckb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ckb.Location = new System.Drawing.Point(0, 368);
            this.ckb.Name = "ckb";
            this.ckb.Size = new System.Drawing.Size(792, 106);
            this.ckb.TabIndex = 15;
            this.ckb.TabStop = false;
            this.ckb.Text = "财务管理";
            // 
            // ckb_zhichu
            // 
            this.ckb_zhichu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckb_zhichu.Location = new System.Drawing.Point(672, 48);
            this.ckb_zhichu.Name = "ckb_zhichu";
            this.ckb_zhichu.Size = new System.Drawing.Size(56, 24);
            this.ckb_zhichu.TabIndex = 21;
            this.ckb_zhichu.Text = "支-出";
            this.ckb_zhichu.Click += new System.EventHandler(this.ckb_zhichu_Click);
            // 
            // ckbzhangmu
            // 
            this.ckbzhangmu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbzhangmu.Location = new System.Drawing.Point(8, 80);
            this.ckbzhangmu.Name = "ckbzhangmu";
            this.ckbzhangmu.Size = new System.Drawing.Size(80, 24);
            this.ckbzhangmu.TabIndex = 13;
            this.ckbzhangmu.Text = "总账管理";
            this.ckbzhangmu.Click += new System.EventHandler(this.ckbzhangmu_Click);
            // 
            // ckblirun
            // 
            this.ckblirun.Font = new System.Drawing.Font("宋体", 9F);
            this.ckblirun.Location = new System.Drawing.Point(560, 48);
            this.ckblirun.Name = "ckblirun";
            this.ckblirun.Size = new System.Drawing.Size(80, 24);
            this.ckblirun.TabIndex = 12;
            this.ckblirun.Text = "纯利润";
            this.ckblirun.Click += new System.EventHandler(this.ckblirun_Click);
            // 
            // ckbchengben
            // 
            this.ckbchengben.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbchengben.Location = new System.Drawing.Point(448, 48);
            this.ckbchengben.Name = "ckbchengben";
            this.ckbchengben.Size = new System.Drawing.Size(88, 24);
            this.ckbchengben.TabIndex = 11;
            this.ckbchengben.Text = "生产成本";
            this.ckbchengben.Click += new System.EventHandler(this.ckbchengben_Click);
            // 
            // ckbzongzhichu
            // 
            this.ckbzongzhichu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbzongzhichu.Location = new System.Drawing.Point(336, 48);
            this.ckbzongzhichu.Name = "ckbzongzhichu";
            this.ckbzongzhichu.Size = new System.Drawing.Size(80, 24);
            this.ckbzongzhichu.TabIndex = 10;
            this.ckbzongzhichu.Text = "总支出额";
            this.ckbzongzhichu.Click += new System.EventHandler(this.ckbzongzhichu_Click);
            // 
            // ckbguzilook
            // 
            this.ckbguzilook.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbguzilook.Location = new System.Drawing.Point(232, 48);
            this.ckbguzilook.Name = "ckbguzilook";
            this.ckbguzilook.Size = new System.Drawing.Size(80, 24);
            this.ckbguzilook.TabIndex = 9;
            this.ckbguzilook.Text = "固定资产";
            this.ckbguzilook.Click += new System.EventHandler(this.ckbguzilook_Click);
            // 
            // ckbshebei
            // 
            this.ckbshebei.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbshebei.Location = new System.Drawing.Point(120, 48);
            this.ckbshebei.Name = "ckbshebei";
            this.ckbshebei.Size = new System.Drawing.Size(88, 24);
            this.ckbshebei.TabIndex = 8;
            this.ckbshebei.Text = "设-备";
            this.ckbshebei.Click += new System.EventHandler(this.ckbshebei_Click);
            // 
            // ckbgongju
            // 
            this.ckbgongju.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbgongju.Location = new System.Drawing.Point(8, 48);
            this.ckbgongju.Name = "ckbgongju";
            this.ckbgongju.Size = new System.Drawing.Size(88, 24);
            this.ckbgongju.TabIndex = 7;
            this.ckbgongju.Text = "工-具";
            this.ckbgongju.Click += new System.EventHandler(this.ckbgongju_Click);
            // 
            // ckbhaocailook
            // 
            this.ckbhaocailook.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbhaocailook.Location = new System.Drawing.Point(560, 16);
            this.ckbhaocailook.Name = "ckbhaocailook";
            this.ckbhaocailook.Size = new System.Drawing.Size(56, 24);
            this.ckbhaocailook.TabIndex = 6;
            this.ckbhaocailook.Text = "耗-材";
            this.ckbhaocailook.Click += new System.EventHandler(this.ckbhaocailook_Click);
            // 
            // ckbgongzi
            // 
            this.ckbgongzi.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbgongzi.Location = new System.Drawing.Point(448, 16);
            this.ckbgongzi.Name = "ckbgongzi";
            this.ckbgongzi.Size = new System.Drawing.Size(72, 24);
            this.ckbgongzi.TabIndex = 5;
            this.ckbgongzi.Text = "工-资";
            this.ckbgongzi.Click += new System.EventHandler(this.ckbgongzi_Click);
            // 
            // ckbyipei
            // 
            this.ckbyipei.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbyipei.Location = new System.Drawing.Point(336, 16);
            this.ckbyipei.Name = "ckbyipei";
            this.ckbyipei.Size = new System.Drawing.Size(80, 24);
            this.ckbyipei.TabIndex = 4;
            this.ckbyipei.Text = "衣物赔偿";
            this.ckbyipei.Click += new System.EventHandler(this.ckbyipei_Click);
            // 
            // ckbrichanglook
            // 
            this.ckbrichanglook.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbrichanglook.Location = new System.Drawing.Point(232, 16);
            this.ckbrichanglook.Name = "ckbrichanglook";
            this.ckbrichanglook.Size = new System.Drawing.Size(80, 24);
            this.ckbrichanglook.TabIndex = 3;
            this.ckbrichanglook.Text = "日常支出";
            this.ckbrichanglook.Click += new System.EventHandler(this.ckbrichanglook_Click);
            // 
            // ckbdiannei
            // 
            this.ckbdiannei.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbdiannei.Location = new System.Drawing.Point(672, 16);
            this.ckbdiannei.Name = "ckbdiannei";
            this.ckbdiannei.Size = new System.Drawing.Size(80, 24);
            this.ckbdiannei.TabIndex = 2;
            this.ckbdiannei.Text = "账目查询";
            this.ckbdiannei.Click += new System.EventHandler(this.ckbdiannei_Click);
            // 
            // ckbjiezhang
            // 
            this.ckbjiezhang.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbjiezhang.Location = new System.Drawing.Point(8, 16);
            this.ckbjiezhang.Name = "ckbjiezhang";
            this.ckbjiezhang.Size = new System.Drawing.Size(88, 24);
            this.ckbjiezhang.TabIndex = 1;
            this.ckbjiezhang.Text = "职员结账";
            this.ckbjiezhang.Click += new System.EventHandler(this.ckbjiezhang_Click);
            // 
            // ckbcaiwu
            // 
            this.ckbcaiwu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbcaiwu.Location = new System.Drawing.Point(672, 80);
            this.ckbcaiwu.Name = "ckbcaiwu";
            this.ckbcaiwu.Size = new System.Drawing.Size(48, 24);
            this.ckbcaiwu.TabIndex = 20;
            this.ckbcaiwu.Text = "全选";
            this.ckbcaiwu.Click += new System.EventHandler(this.ckbcaiwu_Click);
            // 
            // ckbqitashouru
            // 
            this.ckbqitashouru.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbqitashouru.Location = new System.Drawing.Point(120, 80);
            this.ckbqitashouru.Name = "ckbqitashouru";
            this.ckbqitashouru.Size = new System.Drawing.Size(80, 24);
            this.ckbqitashouru.TabIndex = 20;
            this.ckbqitashouru.Text = "其他收入";
            this.ckbqitashouru.Click += new System.EventHandler(this.ckbqitashouru_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox2.Location = new System.Drawing.Point(120, 16);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(88, 24);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "结账查询";
            this.checkBox2.Click += new System.EventHandler(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox3.Location = new System.Drawing.Point(232, 80);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(104, 24);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "消费金额统计";
            this.checkBox3.Click += new System.EventHandler(this.checkBox3_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckbxshougongjieshou);
            this.groupBox5.Controls.Add(this.ckbxitongguanli);
            this.groupBox5.Controls.Add(this.ckbshujuhuifu);
            this.groupBox5.Controls.Add(this.ckbdianyuanjiaob);
            this.groupBox5.Controls.Add(this.checkBox4);
            this.groupBox5.Controls.Add(this.checkBox5);
            this.groupBox5.Controls.Add(this.checkBox6);
            this.groupBox5.Controls.Add(this.ckbxshujcsh);
            this.groupBox5.Controls.Add(this.ckbxshujfasong);
            this.groupBox5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox5.Location = new System.Drawing.Point(0, 480);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(792, 56);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "系统管理";
            // 
            // ckbxshougongjieshou
            // 
            this.ckbxshougongjieshou.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxshougongjieshou.Location = new System.Drawing.Point(448, 16);
            this.ckbxshougongjieshou.Name = "ckbxshougongjieshou";
            this.ckbxshougongjieshou.Size = new System.Drawing.Size(104, 24);
            this.ckbxshougongjieshou.TabIndex = 11;
            this.ckbxshougongjieshou.Text = "U盘数据传输";
            this.ckbxshougongjieshou.Click += new System.EventHandler(this.ckbxshougongjieshou_Click);
            // 
            // ckbxitongguanli
            // 
            this.ckbxitongguanli.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxitongguanli.Location = new System.Drawing.Point(8, 16);
            this.ckbxitongguanli.Name = "ckbxitongguanli";
            this.ckbxitongguanli.Size = new System.Drawing.Size(96, 24);
            this.ckbxitongguanli.TabIndex = 1;
            this.ckbxitongguanli.Text = "操作员管理";
            this.ckbxitongguanli.Click += new System.EventHandler(this.ckbxitongguanli_Click);
            // 
            // ckbshujuhuifu
            // 
            this.ckbshujuhuifu.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbshujuhuifu.Location = new System.Drawing.Point(336, 16);
            this.ckbshujuhuifu.Name = "ckbshujuhuifu";
            this.ckbshujuhuifu.Size = new System.Drawing.Size(80, 24);
            this.ckbshujuhuifu.TabIndex = 3;
            this.ckbshujuhuifu.Text = "数据恢复";
            this.ckbshujuhuifu.Click += new System.EventHandler(this.ckbshujuhuifu_Click);
            // 
            // ckbdianyuanjiaob
            // 
            this.ckbdianyuanjiaob.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbdianyuanjiaob.Location = new System.Drawing.Point(392, 64);
            this.ckbdianyuanjiaob.Name = "ckbdianyuanjiaob";
            this.ckbdianyuanjiaob.Size = new System.Drawing.Size(80, 24);
            this.ckbdianyuanjiaob.TabIndex = 3;
            this.ckbdianyuanjiaob.Text = "店员交班";
            this.ckbdianyuanjiaob.Visible = false;
            this.ckbdianyuanjiaob.Click += new System.EventHandler(this.ckbdianyuanjiaob_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox4.Location = new System.Drawing.Point(120, 16);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(96, 24);
            this.checkBox4.TabIndex = 1;
            this.checkBox4.Text = "操作员修改";
            this.checkBox4.Click += new System.EventHandler(this.checkBox4_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox5.Location = new System.Drawing.Point(232, 16);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(80, 24);
            this.checkBox5.TabIndex = 1;
            this.checkBox5.Text = "权限设置";
            this.checkBox5.Click += new System.EventHandler(this.checkBox5_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.Font = new System.Drawing.Font("宋体", 9F);
            this.checkBox6.Location = new System.Drawing.Point(560, 80);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(80, 24);
            this.checkBox6.TabIndex = 3;
            this.checkBox6.Text = "软件版本";
            this.checkBox6.Visible = false;
            this.checkBox6.Click += new System.EventHandler(this.checkBox6_Click);
            // 
            // ckbxshujcsh
            // 
            this.ckbxshujcsh.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxshujcsh.Location = new System.Drawing.Point(672, 16);
            this.ckbxshujcsh.Name = "ckbxshujcsh";
            this.ckbxshujcsh.Size = new System.Drawing.Size(88, 24);
            this.ckbxshujcsh.TabIndex = 10;
            this.ckbxshujcsh.Text = "数据初始化";
            this.ckbxshujcsh.Visible = false;
            this.ckbxshujcsh.Click += new System.EventHandler(this.ckbxshujcsh_Click);
            // 
            // ckbxshujfasong
            // 
            this.ckbxshujfasong.Font = new System.Drawing.Font("宋体", 9F);
            this.ckbxshujfasong.Location = new System.Drawing.Point(560, 16);
            this.ckbxshujfasong.Name = "ckbxshujfasong";
            this.ckbxshujfasong.Size = new System.Drawing.Size(104, 24);
            this.ckbxshujfasong.TabIndex = 10;
            this.ckbxshujfasong.Text = "自动数据传输";
            this.ckbxshujfasong.Click += new System.EventHandler(this.ckbxshujfasong_Click);
            // 
            // button1
            // 
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(217, 536);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 38);
            this.button1.TabIndex = 17;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // bt_esc
            // 
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bt_esc.Image = ((System.Drawing.Image)(resources.GetObject("bt_esc.Image")));
            this.bt_esc.Location = new System.Drawing.Point(497, 536);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(80, 38);
            this.bt_esc.TabIndex = 18;
            this.bt_esc.Click += new System.EventHandler(this.button2_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(364, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(112, 30);
            this.button2.TabIndex = 19;
            this.button2.Text = "系统管理员";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(495, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(72, 30);
            this.button3.TabIndex = 20;
            this.button3.Text = "店长";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(586, 0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(112, 30);
            this.button4.TabIndex = 21;
            this.button4.Text = "收银员";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // F_Quanxian
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.CancelButton = this.bt_esc;
            this.ClientSize = new System.Drawing.Size(1110, 683);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.bt_esc);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.ckb);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "F_Quanxian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.Closed += new System.EventHandler(this.F_Quanxian_Closed);
            this.Load += new System.EventHandler(this.F_Quanxian_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ckb.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Every per-box handler follows the same rule. When the box is ticked, its trimmed text is
        /// appended to quanxian. When it is unticked, every occurrence of that text is removed. The
        /// text goes to Regex.Replace as a pattern, so a box text must hold no regex metacharacters
        /// that change its meaning. Setting Checked in code raises no Click event, so the group and
        /// save code call these handlers directly after changing a box.
        /// </summary>
        private void ckbjkazhong_Click(object sender, System.EventArgs e)
        {
            // A repeated tick appends the text again. A later untick still removes every copy,
            // because Regex.Replace replaces all matches.
            if (ckbjkazhong.Checked)
                quanxian += ckbjkazhong.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjkazhong.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Worked example: with quanxian "卡种类设置名称价格设置", unticking 名称价格设置 leaves "卡种类设置". Ticking it
        /// again appends it at the end, so the order of clicks and the order after saving can
        /// differ.
        /// </summary>
        private void ckbjjiage_Click(object sender, System.EventArgs e)
        {
            if (ckbjjiage.Checked)
                quanxian += ckbjjiage.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjjiage.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Replayed by the setup select-all and by the save. Load and the account switch set this
        /// box's tick from the stored string but never call this handler.
        /// </summary>
        private void ckbjshuxing_Click(object sender, System.EventArgs e)
        {
            if (ckbjshuxing.Checked)
                quanxian += ckbjshuxing.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjshuxing.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// The label 衣物挂点设置 is the regex pattern; it holds no metacharacters, so Regex.Replace
        /// removes it as plain text.
        /// </summary>
        private void ckbjguadian_Click(object sender, System.EventArgs e)
        {
            if (ckbjguadian.Checked)
                quanxian += ckbjguadian.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjguadian.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Handler of the 基本数据设置 box, not of the setup select-all. ckbjichu_Click calls it as one
        /// of its twelve children.
        /// </summary>
        private void ckbjjichu_Click(object sender, System.EventArgs e)
        {
            if (ckbjjichu.Checked)
                quanxian += ckbjjichu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjjichu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Replayed sixth in the save, after ckbjjichu_Click.
        /// </summary>
        private void ckbjdazhe_Click(object sender, System.EventArgs e)
        {
            if (ckbjdazhe.Checked)
                quanxian += ckbjdazhe.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjdazhe.Text.Trim().ToString(), "");
        }
        /// <summary>
        /// Replayed first by ckballhuiyuan_Click and first among the member boxes in the save.
        /// </summary>
        private void ckbhuiyuan_Click(object sender, System.EventArgs e)
        {
            if (ckbhuiyuan.Checked)
                quanxian += ckbhuiyuan.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhuiyuan.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Second child replayed by the member select-all, right after ckbhuiyuan_Click.
        /// </summary>
        private void ckbfaka_Click(object sender, System.EventArgs e)
        {
            if (ckbfaka.Checked)
                quanxian += ckbfaka.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbfaka.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// The label contains a slash, which Regex.Replace still matches literally, so unticking
        /// removes the whole 会员充值/蓄卡 entry.
        /// </summary>
        private void ckbxuka_Click(object sender, System.EventArgs e)
        {
            if (ckbxuka.Checked)
                quanxian += ckbxuka.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxuka.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box; the manager preset clears it through ckballhuiyuan_Click.
        /// </summary>
        private void ckbguashi_Click(object sender, System.EventArgs e)
        {
            if (ckbguashi.Checked)
                quanxian += ckbguashi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbguashi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box; the cashier and administrator presets tick it through
        /// ckballhuiyuan_Click.
        /// </summary>
        private void ckbxiugai_Click(object sender, System.EventArgs e)
        {
            if (ckbxiugai.Checked)
                quanxian += ckbxiugai.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxiugai.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box; its label 会员密码 is not contained in any other label here, so its
        /// substring test is unambiguous.
        /// </summary>
        private void ckbmima_Click(object sender, System.EventArgs e)
        {
            if (ckbmima.Checked)
                quanxian += ckbmima.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbmima.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 会员退卡.
        /// </summary>
        private void ckbhuishou_Click(object sender, System.EventArgs e)
        {
            if (ckbhuishou.Checked)
                quanxian += ckbhuishou.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhuishou.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box; the first child replayed by ckbyiwu_Click and the first garment entry
        /// in the save.
        /// </summary>
        private void ckbshouyi_Click(object sender, System.EventArgs e)
        {
            if (ckbshouyi.Checked)
                quanxian += ckbshouyi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbshouyi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物上挂.
        /// </summary>
        private void ckbshanggua_Click(object sender, System.EventArgs e)
        {
            if (ckbshanggua.Checked)
                quanxian += ckbshanggua.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbshanggua.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 顾客取衣.
        /// </summary>
        private void ckbquyi_Click(object sender, System.EventArgs e)
        {
            if (ckbquyi.Checked)
                quanxian += ckbquyi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbquyi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物退款.
        /// </summary>
        private void ckbtuikuan_Click(object sender, System.EventArgs e)
        {
            if (ckbtuikuan.Checked)
                quanxian += ckbtuikuan.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbtuikuan.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物返洗.
        /// </summary>
        private void ckbfanxi_Click(object sender, System.EventArgs e)
        {
            if (ckbfanxi.Checked)
                quanxian += ckbfanxi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbfanxi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物查询.
        /// </summary>
        private void ckbchaxun_Click(object sender, System.EventArgs e)
        {
            if (ckbchaxun.Checked)
                quanxian += ckbchaxun.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbchaxun.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 附加信息.
        /// </summary>
        private void ckbfujia_Click(object sender, System.EventArgs e)
        {
            if (ckbfujia.Checked)
                quanxian += ckbfujia.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbfujia.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 生产预警.
        /// </summary>
        private void ckbyujing_Click(object sender, System.EventArgs e)
        {
            if (ckbyujing.Checked)
                quanxian += ckbyujing.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyujing.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 票单打印. In the save's worked example it follows 卡种类设置 because
        /// the garment boxes are replayed after the setup and member boxes.
        /// </summary>
        private void ckbdayin_Click(object sender, System.EventArgs e)
        {
            if (ckbdayin.Checked)
                quanxian += ckbdayin.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbdayin.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 返洗查询; the first child replayed by ckbyewu_Click.
        /// </summary>
        private void ckbdiancha_Click(object sender, System.EventArgs e)
        {
            if (ckbdiancha.Checked)
                quanxian += ckbdiancha.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbdiancha.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 职员留言.
        /// </summary>
        private void ckbzhiyuan_Click(object sender, System.EventArgs e)
        {
            if (ckbzhiyuan.Checked)
                quanxian += ckbzhiyuan.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbzhiyuan.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 耗材领取.
        /// </summary>
        private void ckbhaoling_Click(object sender, System.EventArgs e)
        {
            if (ckbhaoling.Checked)
                quanxian += ckbhaoling.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhaoling.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 耗材信息.
        /// </summary>
        private void ckbhaolinglook_Click(object sender, System.EventArgs e)
        {
            if (ckbhaolinglook.Checked)
                quanxian += ckbhaolinglook.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhaolinglook.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 工具领取.
        /// </summary>
        private void ckbgongling_Click(object sender, System.EventArgs e)
        {
            if (ckbgongling.Checked)
                quanxian += ckbgongling.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbgongling.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 工具归还.
        /// </summary>
        private void ckbgonggui_Click(object sender, System.EventArgs e)
        {
            if (ckbgonggui.Checked)
                quanxian += ckbgonggui.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbgonggui.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 职员结账; the first child replayed by ckbcaiwu_Click.
        /// </summary>
        private void ckbjiezhang_Click(object sender, System.EventArgs e)
        {
            if (ckbjiezhang.Checked)
                quanxian += ckbjiezhang.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjiezhang.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 账目查询.
        /// </summary>
        private void ckbdiannei_Click(object sender, System.EventArgs e)
        {
            if (ckbdiannei.Checked)
                quanxian += ckbdiannei.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbdiannei.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 日常支出.
        /// </summary>
        private void ckbrichanglook_Click(object sender, System.EventArgs e)
        {
            if (ckbrichanglook.Checked)
                quanxian += ckbrichanglook.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbrichanglook.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 衣物赔偿.
        /// </summary>
        private void ckbyipei_Click(object sender, System.EventArgs e)
        {
            if (ckbyipei.Checked)
                quanxian += ckbyipei.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyipei.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 工-资. The hyphen is a literal character in the pattern,
        /// because it is outside any bracket class.
        /// </summary>
        private void ckbgongzi_Click(object sender, System.EventArgs e)
        {
            if (ckbgongzi.Checked)
                quanxian += ckbgongzi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbgongzi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 耗-材. Its removal pattern does not match 耗材领取 or 耗材信息, so
        /// unticking it leaves those entries in place.
        /// </summary>
        private void ckbhaocailook_Click(object sender, System.EventArgs e)
        {
            if (ckbhaocailook.Checked)
                quanxian += ckbhaocailook.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhaocailook.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 固定资产.
        /// </summary>
        private void ckbguzilook_Click(object sender, System.EventArgs e)
        {
            if (ckbguzilook.Checked)
                quanxian += ckbguzilook.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbguzilook.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 工-具. Removing it leaves 工具领取 and 工具归还 untouched.
        /// </summary>
        private void ckbgongju_Click(object sender, System.EventArgs e)
        {
            if (ckbgongju.Checked)
                quanxian += ckbgongju.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbgongju.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 设-备.
        /// </summary>
        private void ckbshebei_Click(object sender, System.EventArgs e)
        {
            if (ckbshebei.Checked)
                quanxian += ckbshebei.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbshebei.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 总支出额.
        /// </summary>
        private void ckbzongzhichu_Click(object sender, System.EventArgs e)
        {
            if (ckbzongzhichu.Checked)
                quanxian += ckbzongzhichu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbzongzhichu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 生产成本.
        /// </summary>
        private void ckbchengben_Click(object sender, System.EventArgs e)
        {
            if (ckbchengben.Checked)
                quanxian += ckbchengben.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbchengben.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 纯利润.
        /// </summary>
        private void ckblirun_Click(object sender, System.EventArgs e)
        {
            if (ckblirun.Checked)
                quanxian += ckblirun.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckblirun.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 总账管理.
        /// </summary>
        private void ckbzhangmu_Click(object sender, System.EventArgs e)
        {
            if (ckbzhangmu.Checked)
                quanxian += ckbzhangmu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbzhangmu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// "Select all" for the setup group. It ticks or clears all twelve setup boxes to match its
        /// own state, then replays each child's handler so quanxian follows. Calling a handler
        /// twice for the same text adds a duplicate, and the save rebuilds the string from scratch
        /// anyway.
        /// </summary>
        private void ckbjichu_Click(object sender, System.EventArgs e)
        {
            // When a click runs this, WinForms has already flipped the select-all's own Checked,
            // so it gives the target state for the children. The presets set it in code before
            // calling.
            if (ckbjichu.Checked)
            {
                // Ticking these boxes in code does not update quanxian; the handler calls below do
                // that.
                ckbjkazhong.Checked = true; ckbjjiage.Checked = true; ckbjshuxing.Checked = true; ckbjguadian.Checked = true;
                // ckbjjichu on this line is the 基本数据设置 child, not the select-all itself.
                ckbjjichu.Checked = true; ckbjdazhe.Checked = true; ckbliucheng.Checked = true; ckbjjifen.Checked = true;
                ckbjlipin.Checked = true; ckbjshouchiji.Checked = true; ckbzhibu.Checked = true; ckbjyiwuweizhitz.Checked = true;
            }
            else 
            {
                ckbjkazhong.Checked = false; ckbjjiage.Checked = false; ckbjshuxing.Checked = false; ckbjguadian.Checked = false;
                ckbjjichu.Checked = false; ckbjdazhe.Checked = false; ckbliucheng.Checked = false; ckbjshouchiji.Checked = false;
                ckbjjifen.Checked = false; ckbjlipin.Checked = false; ckbzhibu.Checked = false; ckbjyiwuweizhitz.Checked = false;
            }
            // Each handler reads its own box, which has just been set above. So every call adds or
            // removes that box's text consistently with the group state.
            ckbjkazhong_Click(sender,e); ckbjjiage_Click(sender, e); ckbjshuxing_Click(sender, e); ckbjguadian_Click(sender, e);
            // The child order here only sets where each label lands in the working string. The
            // save rebuilds the string in its own order.
            ckbjjichu_Click(sender, e); ckbjdazhe_Click(sender, e); ckbliucheng_Click(sender,e); ckbjlipin_Click(sender,e);
            ckbjjifen_Click(sender,e); ckbjshouchiji_Click(sender,e); ckbzhibu_Click(sender, e); ckbjyiwuweizhitz_Click(sender, e);
        }

        /// <summary>
        /// "Select all" for the member group. It ticks or clears its thirteen children and replays
        /// their handlers. checkBox8 in the same group is left as it is.
        /// </summary>
        private void ckballhuiyuan_Click(object sender, System.EventArgs e)
        {
            if (ckballhuiyuan.Checked)
            {
                // checkBox1 and ckbhuiyuanduihuan are included, but checkBox8 from the same group
                // is not.
                ckbhuiyuan.Checked = true;ckbfaka.Checked = true;ckbxuka.Checked = true;ckbguashi.Checked = true;
                ckbxiugai.Checked = true;ckbmima.Checked = true;ckbhuishou.Checked = true;ckbhuiyuanxinxi.Checked = true;
                ckbhuiyuantongji.Checked = true; ckbqitaxiaofei.Checked = true; ckbxinyongkahuankuan.Checked = true; 
                checkBox1.Checked = true; ckbhuiyuanduihuan.Checked = true;
            }
            else
            {
                ckbhuiyuan.Checked = false; ckbfaka.Checked = false; ckbxuka.Checked = false; ckbguashi.Checked = false;
                ckbxiugai.Checked = false; ckbmima.Checked = false; ckbhuishou.Checked = false; ckbhuiyuanxinxi.Checked = false;
                ckbhuiyuantongji.Checked = false; ckbqitaxiaofei.Checked = false; ckbxinyongkahuankuan.Checked = false;
                checkBox1.Checked = false; ckbhuiyuanduihuan.Checked = false;
            }
            // Every child ticked or cleared above is replayed, so the working string follows all
            // thirteen.
            ckbhuiyuan_Click(sender, e); ckbfaka_Click(sender, e); ckbxuka_Click(sender, e); ckbguashi_Click(sender, e);
            ckbxiugai_Click(sender, e); ckbmima_Click(sender, e); ckbhuishou_Click(sender, e); ckbhuiyuanxinxi_Click(sender, e);
            ckbhuiyuantongji_Click(sender, e); ckbqitaxiaofei_Click(sender, e); ckbxinyongkahuankuan_Click(sender, e); 
            checkBox1_Click(sender,e);ckbhuiyuanduihuan_Click(sender,e);
        }

        /// <summary>
        /// "Select all" for the garment group: twelve child boxes, set and then replayed.
        /// </summary>
        private void ckbyiwu_Click(object sender, System.EventArgs e)
        {
            if (ckbyiwu.Checked)
            {
                // ckb_yiwujieshou and ckbyiwusongxi are children here even though they were added
                // to the group later in the designer list.
                ckbshouyi.Checked = true;ckbshanggua.Checked = true;ckbquyi.Checked = true;ckbtuikuan.Checked = true;
                ckbfanxi.Checked = true; ckbchaxun.Checked = true; ckbfujia.Checked = true; ckbyujing.Checked = true; 
                ckbdayin.Checked = true; ckbyiwutongji.Checked = true; ckbyiwusongxi.Checked = true; ckb_yiwujieshou.Checked = true;
            }
            else
            {
                ckbshouyi.Checked = false; ckbshanggua.Checked = false; ckbquyi.Checked = false;  ckbtuikuan.Checked = false;
                ckbfanxi.Checked = false; ckbchaxun.Checked = false; ckbfujia.Checked = false; ckbyujing.Checked = false;
                ckbdayin.Checked = false; ckbyiwusongxi.Checked = false; ckbyiwutongji.Checked = false; ckb_yiwujieshou.Checked = false;
            }
            // All twelve children set above are replayed here.
            ckbshouyi_Click(sender, e); ckbshanggua_Click(sender, e); ckbquyi_Click(sender, e); ckbtuikuan_Click(sender, e);
            ckbfanxi_Click(sender, e); ckbchaxun_Click(sender, e); ckbfujia_Click(sender, e); ckbyujing_Click(sender, e);
            ckbdayin_Click(sender, e); ckbyiwutongji_Click(sender, e); ckbyiwusongxi_Click(sender, e);ckb_yiwujieshou_Click(sender, e);
        }

        /// <summary>
        /// "Select all" for the business group. yw_ckb_quanxian lies inside the finance group box
        /// but is ticked here too, so ticking this box also grants that item. On untick it is left
        /// alone, so clearing this group does not remove it.
        /// </summary>
        private void ckbyewu_Click(object sender, System.EventArgs e)
        {
            if (ckbyewu.Checked)
            {
                // yw_ckb_quanxian belongs to the finance group box but is ticked from here as
                // well.
                ckbdiancha.Checked = true;ckbzhiyuan.Checked = true;ckbhaoling.Checked = true;ckbhaolinglook.Checked = true;
                ckbgongling.Checked = true;ckbgonggui.Checked = true;ckbyuangong.Checked = true;ckbyewuchaxun.Checked = true;
                checkBox7.Checked = true;ckbyyeiwufeixi.Checked = true;yw_ckb_quanxian.Checked = true;
                yw_ckb_messagesend.Checked = true;
            }
            else
            {
                // yw_ckb_quanxian is missing from the clear list, so it keeps its tick when this
                // group is cleared.
                ckbdiancha.Checked = false;ckbzhiyuan.Checked = false;ckbhaoling.Checked = false;ckbhaolinglook.Checked = false;
                ckbgongling.Checked = false;ckbgonggui.Checked = false;ckbyuangong.Checked = false;ckbyewuchaxun.Checked = false;
                checkBox7.Checked = false;ckbyyeiwufeixi.Checked = false;yw_ckb_messagesend.Checked = false;
            }
            // Only these nine children are replayed here. The other boxes set above still end up
            // in the saved string, because the save button replays every box.
            ckbdiancha_Click(sender, e); ckbzhiyuan_Click(sender, e); ckbhaoling_Click(sender, e); ckbhaolinglook_Click(sender, e);
            ckbgongling_Click(sender, e); ckbgonggui_Click(sender, e); ckbyuangong_Click(sender, e); ckbyewuchaxun_Click(sender, e);
            checkBox7_Click(sender, e);
        }

        /// <summary>
        /// "Select all" for the finance group: eighteen boxes, including yw_ckb_quanxian, set and
        /// then replayed.
        /// </summary>
        private void ckbcaiwu_Click(object sender, System.EventArgs e)
        {
            // Unlike the business select-all, clearing this one also clears yw_ckb_quanxian, even
            // if the business select-all ticked it.
            if (ckbcaiwu.Checked)
            {
                ckbjiezhang.Checked = true; ckbdiannei.Checked = true; ckbrichanglook.Checked = true; ckbyipei.Checked = true;
                ckbgongzi.Checked = true; ckbhaocailook.Checked = true; ckbguzilook.Checked = true; ckbgongju.Checked = true;
                ckbshebei.Checked = true; ckbzongzhichu.Checked = true; ckbchengben.Checked = true; ckblirun.Checked = true;
                ckbzhangmu.Checked = true; ckbqitashouru.Checked = true; checkBox2.Checked = true; checkBox3.Checked = true;
                ckb_zhichu.Checked = true; yw_ckb_quanxian.Checked = true;
            }
            else
            {
                ckbjiezhang.Checked = false; ckbdiannei.Checked = false; ckbrichanglook.Checked = false; ckbyipei.Checked = false;
                ckbgongzi.Checked = false; ckbhaocailook.Checked = false; ckbguzilook.Checked = false; ckbgongju.Checked = false;
                ckbshebei.Checked = false; ckbzongzhichu.Checked = false; ckbchengben.Checked = false; ckblirun.Checked = false;
                ckbzhangmu.Checked = false; ckbqitashouru.Checked = false; checkBox2.Checked = false; checkBox3.Checked = false;
                ckb_zhichu.Checked = false; yw_ckb_quanxian.Checked = false;
            }
            // All eighteen are replayed, yw_ckb_quanxian included, so 账单 enters or leaves the
            // working string with this group.
            ckbjiezhang_Click(sender, e); ckbdiannei_Click(sender, e); ckbrichanglook_Click(sender, e); ckbyipei_Click(sender, e);
            ckbgongzi_Click(sender, e); ckbhaocailook_Click(sender, e); ckbguzilook_Click(sender, e); ckbgongju_Click(sender, e);
            ckbshebei_Click(sender, e); ckbzongzhichu_Click(sender, e); ckbchengben_Click(sender, e); ckblirun_Click(sender, e);
            ckbzhangmu_Click(sender, e); ckbqitashouru_Click(sender, e); checkBox2_Click(sender, e); checkBox3_Click(sender, e);
            ckb_zhichu_Click(sender, e); yw_ckb_quanxian_Click(sender, e);
        }

        /// <summary>
        /// Fills the account list and shows the ticks for the first account or the preselected one.
        /// </summary>
        private void F_Quanxian_Load(object sender, System.EventArgs e)
        {
            // Starts the string empty, so nothing from a previous opening leaks into this one.
            quanxian = "";
            // Lists every account except code '001' and the logged-in user, so neither can be
            // edited from here. local_class.login_code is put into the SQL unescaped.
            dataSet1 = local_class.p_dataset("select * from pub_login_user where login_code<>'001' and login_code<>'"+local_class.login_code+"' ",
                "pub_login_user");
            // With no other accounts there is nothing to edit, so the form closes right after the
            // message.
            if (!(dataSet1.Tables["pub_login_user"].Rows.Count>0))
            {
                // The combo stays empty, and nothing else in Load runs, because the remaining work
                // sits in the else branch.
                MessageBox.Show("请先添加操作员再设置权限！");
                // Close is called from inside Load, so the form closes before any account can be
                // edited.
                Close();
            }
            else
            {
                // The combo holds login codes only, in query order.
                for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                {
                    // Tables[0] is read here while the check above used the name pub_login_user;
                    // the loop relies on both being the same table. Only login_code is listed, and
                    // no other column of the row is shown.
                    comboBox1.Items.Add(dataSet1.Tables[0].Rows[i]["login_code"].ToString());
                }

                // If the account-add screen left a code behind, that account is preselected.
                // Otherwise the first one is. Setting SelectedIndex raises SelectedIndexChanged,
                // which loads the ticks as well; the block below then loads them again.
                if (F_user_add.czy_code!="")
                {
                    // The code is not checked against the listed items. A code absent from the
                    // list still becomes the combo text and is used for the row lookup below.
                    comboBox1.Text = F_user_add.czy_code;
                }
                else
                {
                    // Index 0 is always valid here, because the row count was checked to be
                    // positive above.
                    comboBox1.SelectedIndex = 0;
                }

                // Single quotes in the code are doubled before it goes into the SQL literal. The
                // ticks are set only when the account row exists.
                if (local_class.p_dataIsNull("select * from pub_login_user where login_code='"+comboBox1.Text.Trim().ToString().Replace("'", "''")+"'")!=0)
                {
                    // The stored string becomes the working quanxian, so later clicks edit it in
                    // place.
                    quanxian = local_class.p_fieldvalue("select * from pub_login_user where login_code='" + comboBox1.Text.Trim().ToString().Replace("'", "''") + "'", "pub_login_user", "quanxian");

                    // A box is shown ticked when its text appears anywhere in the stored string.
                    // Because this is a substring test with no separators, no box text may occur
                    // inside another box's text, or both would show ticked.
                    if (quanxian.IndexOf(ckbjkazhong.Text.Trim().ToString()) != -1)
                        ckbjkazhong.Checked = true;
                    else
                        ckbjkazhong.Checked = false;

                    // This is the 基本数据设置 child, not the setup select-all. None of the four
                    // select-alls is set from the stored string.
                    if (quanxian.IndexOf(ckbjjichu.Text.Trim().ToString()) != -1)
                        ckbjjichu.Checked = true;
                    else
                        ckbjjichu.Checked = false;

                    if (quanxian.IndexOf(ckbjjiage.Text.Trim().ToString()) != -1)
                        ckbjjiage.Checked = true;
                    else
                        ckbjjiage.Checked = false;

                    if (quanxian.IndexOf(ckbjyiwuweizhitz.Text.Trim().ToString()) != -1)
                        ckbjyiwuweizhitz.Checked = true;
                    else
                        ckbjyiwuweizhitz.Checked = false;

                    if (quanxian.IndexOf(ckbjguadian.Text.Trim().ToString()) != -1)
                        ckbjguadian.Checked = true;
                    else
                        ckbjguadian.Checked = false;

                    if (quanxian.IndexOf(ckbjshuxing.Text.Trim().ToString()) != -1)
                        ckbjshuxing.Checked = true;
                    else
                        ckbjshuxing.Checked = false;

                    if (quanxian.IndexOf(ckbjdazhe.Text.Trim().ToString()) != -1)
                        ckbjdazhe.Checked = true;
                    else
                        ckbjdazhe.Checked = false;

                    if (quanxian.IndexOf(ckbliucheng.Text.Trim().ToString()) != -1)
                        ckbliucheng.Checked = true;
                    else
                        ckbliucheng.Checked = false;

                    if (quanxian.IndexOf(ckbjjifen.Text.Trim().ToString()) != -1)
                        ckbjjifen.Checked = true;
                    else
                        ckbjjifen.Checked = false;

                    if (quanxian.IndexOf(ckbjlipin.Text.Trim().ToString()) != -1)
                        ckbjlipin.Checked = true;
                    else
                        ckbjlipin.Checked = false;

                    if (quanxian.IndexOf(ckbjshouchiji.Text.Trim().ToString()) != -1)
                        ckbjshouchiji.Checked = true;
                    else
                        ckbjshouchiji.Checked = false;

                    if (quanxian.IndexOf(ckbhuiyuan.Text.Trim().ToString()) != -1)
                        ckbhuiyuan.Checked = true;
                    else
                        ckbhuiyuan.Checked = false;

                    if (quanxian.IndexOf(ckbfaka.Text.Trim().ToString()) != -1)
                        ckbfaka.Checked = true;
                    else
                        ckbfaka.Checked = false;

                    if (quanxian.IndexOf(ckbxuka.Text.Trim().ToString()) != -1)
                        ckbxuka.Checked = true;
                    else
                        ckbxuka.Checked = false;

                    if (quanxian.IndexOf(ckbguashi.Text.Trim().ToString()) != -1)
                        ckbguashi.Checked = true;
                    else
                        ckbguashi.Checked = false;

                    if (quanxian.IndexOf(ckbxiugai.Text.Trim().ToString()) != -1)
                        ckbxiugai.Checked = true;
                    else
                        ckbxiugai.Checked = false;

                    if (quanxian.IndexOf(ckbmima.Text.Trim().ToString()) != -1)
                        ckbmima.Checked = true;
                    else
                        ckbmima.Checked = false;

                    if (quanxian.IndexOf(ckbhuishou.Text.Trim().ToString()) != -1)
                        ckbhuishou.Checked = true;
                    else
                        ckbhuishou.Checked = false;

                    // The member boxes are tested in a different order than the save appends them;
                    // each test is independent, so the order does not matter.
                    if (quanxian.IndexOf(ckbhuiyuanduihuan.Text.Trim().ToString()) != -1)
                        ckbhuiyuanduihuan.Checked = true;
                    else
                        ckbhuiyuanduihuan.Checked = false;

                    if (quanxian.IndexOf(checkBox8.Text.Trim().ToString()) != -1)
                        checkBox8.Checked = true;
                    else
                        checkBox8.Checked = false;

                    if (quanxian.IndexOf(ckbqitaxiaofei.Text.Trim().ToString()) != -1)
                        ckbqitaxiaofei.Checked = true;
                    else
                        ckbqitaxiaofei.Checked = false;

                    if (quanxian.IndexOf(ckbxinyongkahuankuan.Text.Trim().ToString()) != -1)
                        ckbxinyongkahuankuan.Checked = true;
                    else
                        ckbxinyongkahuankuan.Checked = false;

                    if (quanxian.IndexOf(ckbhuiyuanxinxi.Text.Trim().ToString()) != -1)
                        ckbhuiyuanxinxi.Checked = true;
                    else
                        ckbhuiyuanxinxi.Checked = false;

                    if (quanxian.IndexOf(ckbhuiyuantongji.Text.Trim().ToString()) != -1)
                        ckbhuiyuantongji.Checked = true;
                    else
                        ckbhuiyuantongji.Checked = false;

                    if (quanxian.IndexOf(ckbdiancha.Text.Trim().ToString()) != -1)
                        ckbdiancha.Checked = true;
                    else
                        ckbdiancha.Checked = false;

                    if (quanxian.IndexOf(ckbzhiyuan.Text.Trim().ToString()) != -1)
                        ckbzhiyuan.Checked = true;
                    else
                        ckbzhiyuan.Checked = false;

                    if (quanxian.IndexOf(ckbhaoling.Text.Trim().ToString()) != -1)
                        ckbhaoling.Checked = true;
                    else
                        ckbhaoling.Checked = false;

                    if (quanxian.IndexOf(ckbhaolinglook.Text.Trim().ToString()) != -1)
                        ckbhaolinglook.Checked = true;
                    else
                        ckbhaolinglook.Checked = false;

                    if (quanxian.IndexOf(ckbgongling.Text.Trim().ToString()) != -1)
                        ckbgongling.Checked = true;
                    else
                        ckbgongling.Checked = false;

                    if (quanxian.IndexOf(ckbgonggui.Text.Trim().ToString()) != -1)
                        ckbgonggui.Checked = true;
                    else
                        ckbgonggui.Checked = false;

                    if (quanxian.IndexOf(ckbjiezhang.Text.Trim().ToString()) != -1)
                        ckbjiezhang.Checked = true;
                    else
                        ckbjiezhang.Checked = false;

                    if (quanxian.IndexOf(ckbdiannei.Text.Trim().ToString()) != -1)
                        ckbdiannei.Checked = true;
                    else
                        ckbdiannei.Checked = false;

                    if (quanxian.IndexOf(ckbrichanglook.Text.Trim().ToString()) != -1)
                        ckbrichanglook.Checked = true;
                    else
                        ckbrichanglook.Checked = false;

                    if (quanxian.IndexOf(ckbyipei.Text.Trim().ToString()) != -1)
                        ckbyipei.Checked = true;
                    else
                        ckbyipei.Checked = false;

                    if (quanxian.IndexOf(ckbgongzi.Text.Trim().ToString()) != -1)
                        ckbgongzi.Checked = true;
                    else
                        ckbgongzi.Checked = false;

                    if (quanxian.IndexOf(ckbhaocailook.Text.Trim().ToString()) != -1)
                        ckbhaocailook.Checked = true;
                    else
                        ckbhaocailook.Checked = false;

                    if (quanxian.IndexOf(ckbguzilook.Text.Trim().ToString()) != -1)
                        ckbguzilook.Checked = true;
                    else
                        ckbguzilook.Checked = false;

                    if (quanxian.IndexOf(ckbgongju.Text.Trim().ToString()) != -1)
                        ckbgongju.Checked = true;
                    else
                        ckbgongju.Checked = false;

                    if (quanxian.IndexOf(ckbshebei.Text.Trim().ToString()) != -1)
                        ckbshebei.Checked = true;
                    else
                        ckbshebei.Checked = false;

                    if (quanxian.IndexOf(ckbzongzhichu.Text.Trim().ToString()) != -1)
                        ckbzongzhichu.Checked = true;
                    else
                        ckbzongzhichu.Checked = false;

                    if (quanxian.IndexOf(ckbchengben.Text.Trim().ToString()) != -1)
                        ckbchengben.Checked = true;
                    else
                        ckbchengben.Checked = false;

                    if (quanxian.IndexOf(ckblirun.Text.Trim().ToString()) != -1)
                        ckblirun.Checked = true;
                    else
                        ckblirun.Checked = false;

                    if (quanxian.IndexOf(ckbzhangmu.Text.Trim().ToString()) != -1)
                        ckbzhangmu.Checked = true;
                    else
                        ckbzhangmu.Checked = false;

                    if (quanxian.IndexOf(ckbyewuchaxun.Text.Trim().ToString()) != -1)
                        ckbyewuchaxun.Checked = true;
                    else
                        ckbyewuchaxun.Checked = false;

                    if (quanxian.IndexOf(ckbyuangong.Text.Trim().ToString()) != -1)
                        ckbyuangong.Checked = true;
                    else
                        ckbyuangong.Checked = false;

                    // The short label 账单 would match inside any stored label that contains it;
                    // none of this form's labels does.
                    if (quanxian.IndexOf(yw_ckb_quanxian.Text.Trim().ToString()) != -1)
                        yw_ckb_quanxian.Checked = true;
                    else
                        yw_ckb_quanxian.Checked = false;

                    if (quanxian.IndexOf(yw_ckb_messagesend.Text.Trim().ToString()) != -1)
                        yw_ckb_messagesend.Checked = true;
                    else
                        yw_ckb_messagesend.Checked = false;

                    // First test of ckbchaxun; it is tested again further down with the same
                    // string and the same result.
                    if (quanxian.IndexOf(ckbchaxun.Text.Trim().ToString()) != -1)
                        ckbchaxun.Checked = true;
                    else
                        ckbchaxun.Checked = false;

                    if (quanxian.IndexOf(ckbyiwutongji.Text.Trim().ToString()) != -1)
                        ckbyiwutongji.Checked = true;
                    else
                        ckbyiwutongji.Checked = false;

                    if (quanxian.IndexOf(ckbqitashouru.Text.Trim().ToString()) != -1)
                        ckbqitashouru.Checked = true;
                    else
                        ckbqitashouru.Checked = false;

                    if (quanxian.IndexOf(ckbyiwusongxi.Text.Trim().ToString()) != -1)
                        ckbyiwusongxi.Checked = true;
                    else
                        ckbyiwusongxi.Checked = false;

                    if (quanxian.IndexOf(ckbshouyi.Text.Trim().ToString()) != -1)
                        ckbshouyi.Checked = true;
                    else
                        ckbshouyi.Checked = false;

                    if (quanxian.IndexOf(ckbshanggua.Text.Trim().ToString()) != -1)
                        ckbshanggua.Checked = true;
                    else
                        ckbshanggua.Checked = false;

                    if (quanxian.IndexOf(ckbquyi.Text.Trim().ToString()) != -1)
                        ckbquyi.Checked = true;
                    else
                        ckbquyi.Checked = false;

                    if (quanxian.IndexOf(ckbtuikuan.Text.Trim().ToString()) != -1)
                        ckbtuikuan.Checked = true;
                    else
                        ckbtuikuan.Checked = false;

                    if (quanxian.IndexOf(ckbfanxi.Text.Trim().ToString()) != -1)
                        ckbfanxi.Checked = true;
                    else
                        ckbfanxi.Checked = false;

                    // Second test of ckbchaxun against the same unchanged string, so its tick does
                    // not change.
                    if (quanxian.IndexOf(ckbchaxun.Text.Trim().ToString()) != -1)
                        ckbchaxun.Checked = true;
                    else
                        ckbchaxun.Checked = false;

                    if (quanxian.IndexOf(ckbfujia.Text.Trim().ToString()) != -1)
                        ckbfujia.Checked = true;
                    else
                        ckbfujia.Checked = false;

                    if (quanxian.IndexOf(ckbyujing.Text.Trim().ToString()) != -1)
                        ckbyujing.Checked = true;
                    else
                        ckbyujing.Checked = false;

                    if (quanxian.IndexOf(ckbdayin.Text.Trim().ToString()) != -1)
                        ckbdayin.Checked = true;
                    else
                        ckbdayin.Checked = false;

                    if (quanxian.IndexOf(ckbxitongguanli.Text.Trim().ToString()) != -1)
                        ckbxitongguanli.Checked = true;
                    else
                        ckbxitongguanli.Checked = false;

                    if (quanxian.IndexOf(ckbshujuhuifu.Text.Trim().ToString()) != -1)
                        ckbshujuhuifu.Checked = true;
                    else
                        ckbshujuhuifu.Checked = false;

                    // The hidden system boxes are still set, so their state is kept and saved even
                    // though the user cannot see it.
                    if (quanxian.IndexOf(ckbdianyuanjiaob.Text.Trim().ToString()) != -1)
                        ckbdianyuanjiaob.Checked = true;
                    else
                        ckbdianyuanjiaob.Checked = false;

                    if (quanxian.IndexOf(checkBox1.Text.Trim().ToString()) != -1)
                        checkBox1.Checked = true;
                    else
                        checkBox1.Checked = false;

                    if (quanxian.IndexOf(checkBox7.Text.Trim().ToString()) != -1)
                        checkBox7.Checked = true;
                    else
                        checkBox7.Checked = false;

                    if (quanxian.IndexOf(checkBox2.Text.Trim().ToString()) != -1)
                        checkBox2.Checked = true;
                    else
                        checkBox2.Checked = false;

                    if (quanxian.IndexOf(checkBox3.Text.Trim().ToString()) != -1)
                        checkBox3.Checked = true;
                    else
                        checkBox3.Checked = false;

                    if (quanxian.IndexOf(checkBox4.Text.Trim().ToString()) != -1)
                        checkBox4.Checked = true;
                    else
                        checkBox4.Checked = false;

                    if (quanxian.IndexOf(checkBox5.Text.Trim().ToString()) != -1)
                        checkBox5.Checked = true;
                    else
                        checkBox5.Checked = false;

                    if (quanxian.IndexOf(checkBox6.Text.Trim().ToString()) != -1)
                        checkBox6.Checked = true;
                    else
                        checkBox6.Checked = false;

                    if (quanxian.IndexOf(ckbzhibu.Text.Trim().ToString()) != -1)
                        ckbzhibu.Checked = true;
                    else
                        ckbzhibu.Checked = false;

                    if (quanxian.IndexOf(ckb_zhichu.Text.Trim().ToString()) != -1)
                        ckb_zhichu.Checked = true;
                    else
                        ckb_zhichu.Checked = false;

                    if (quanxian.IndexOf(ckbyyeiwufeixi.Text.Trim().ToString()) != -1)
                        ckbyyeiwufeixi.Checked = true;
                    else
                        ckbyyeiwufeixi.Checked = false;

                    if (quanxian.IndexOf(ckbxshujcsh.Text.Trim().ToString()) != -1)
                        ckbxshujcsh.Checked = true;
                    else
                        ckbxshujcsh.Checked = false;

                    if (quanxian.IndexOf(ckbxshujfasong.Text.Trim().ToString()) != -1)
                        ckbxshujfasong.Checked = true;
                    else
                        ckbxshujfasong.Checked = false;

                    // ckb_yiwujieshou is the one box this block does not test. Its tick is
                    // whatever the combo's SelectedIndexChanged handler set.
                    if (quanxian.IndexOf(ckbxshougongjieshou.Text.Trim().ToString()) != -1)
                        ckbxshougongjieshou.Checked = true;
                    else
                        ckbxshougongjieshou.Checked = false;
                }
            }
        }

        /// <summary>
        /// Choosing another account replaces quanxian with that account's stored string and
        /// re-ticks every box from it. Unsaved changes made for the previous account are dropped.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Nothing changes when the row is missing. The boxes then keep the previous account's
            // ticks.
            if (local_class.p_dataIsNull("select * from pub_login_user where login_code='" + comboBox1.Text.Trim().ToString().Replace("'", "''") + "'") != 0)
            {
                // quanxian is overwritten, not merged. Any clicks made for the previous account
                // survive only as box ticks that this method then resets.
                quanxian = local_class.p_fieldvalue("select * from pub_login_user where login_code='" + comboBox1.Text.Trim().ToString().Replace("'", "''") + "'", "pub_login_user", "quanxian");

                // The four select-all boxes are never touched here. A group's select-all may stay
                // ticked while its children now show another account's rights.
                if (quanxian.IndexOf(ckbjkazhong.Text.Trim().ToString()) != -1)
                    ckbjkazhong.Checked = true;
                else
                    ckbjkazhong.Checked = false;

                if (quanxian.IndexOf(ckbjjiage.Text.Trim().ToString()) != -1)
                    ckbjjiage.Checked = true;
                else
                    ckbjjiage.Checked = false;

                if (quanxian.IndexOf(ckbjshuxing.Text.Trim().ToString()) != -1)
                    ckbjshuxing.Checked = true;
                else
                    ckbjshuxing.Checked = false;

                if (quanxian.IndexOf(ckbjguadian.Text.Trim().ToString()) != -1)
                    ckbjguadian.Checked = true;
                else
                    ckbjguadian.Checked = false;

                // The hyphen in 支-出 keeps this test from matching 总支出额 or 日常支出.
                if (quanxian.IndexOf(ckb_zhichu.Text.Trim().ToString()) != -1)
                    ckb_zhichu.Checked = true;
                else
                    ckb_zhichu.Checked = false;

                if (quanxian.IndexOf(ckbliucheng.Text.Trim().ToString()) != -1)
                    ckbliucheng.Checked = true;
                else
                    ckbliucheng.Checked = false;

                if (quanxian.IndexOf(ckbxitongguanli.Text.Trim().ToString()) != -1)
                    ckbxitongguanli.Checked = true;
                else
                    ckbxitongguanli.Checked = false;

                // Tested again further down against the same string with the same result.
                if (quanxian.IndexOf(ckbshujuhuifu.Text.Trim().ToString()) != -1)
                    ckbshujuhuifu.Checked = true;
                else
                    ckbshujuhuifu.Checked = false;

                if (quanxian.IndexOf(ckbyewuchaxun.Text.Trim().ToString()) != -1)
                    ckbyewuchaxun.Checked = true;
                else
                    ckbyewuchaxun.Checked = false;

                if (quanxian.IndexOf(ckbjjichu.Text.Trim().ToString()) != -1)
                    ckbjjichu.Checked = true;
                else
                    ckbjjichu.Checked = false;

                if (quanxian.IndexOf(ckbjdazhe.Text.Trim().ToString()) != -1)
                    ckbjdazhe.Checked = true;
                else
                    ckbjdazhe.Checked = false;

                if (quanxian.IndexOf(ckbjjifen.Text.Trim().ToString()) != -1)
                    ckbjjifen.Checked = true;
                else
                    ckbjjifen.Checked = false;

                // ckbqitashouru is tested twice in this method; both tests read the same string
                // and agree.
                if (quanxian.IndexOf(ckbqitashouru.Text.Trim().ToString()) != -1)
                    ckbqitashouru.Checked = true;
                else
                    ckbqitashouru.Checked = false;

                if (quanxian.IndexOf(ckbjlipin.Text.Trim().ToString()) != -1)
                    ckbjlipin.Checked = true;
                else
                    ckbjlipin.Checked = false;

                if (quanxian.IndexOf(ckbyuangong.Text.Trim().ToString()) != -1)
                    ckbyuangong.Checked = true;
                else
                    ckbyuangong.Checked = false;

                if (quanxian.IndexOf(ckbjshouchiji.Text.Trim().ToString()) != -1)
                    ckbjshouchiji.Checked = true;
                else
                    ckbjshouchiji.Checked = false;

                if (quanxian.IndexOf(ckbhuiyuan.Text.Trim().ToString()) != -1)
                    ckbhuiyuan.Checked = true;
                else
                    ckbhuiyuan.Checked = false;

                if (quanxian.IndexOf(ckbqitaxiaofei.Text.Trim().ToString()) != -1)
                    ckbqitaxiaofei.Checked = true;
                else
                    ckbqitaxiaofei.Checked = false;

                if (quanxian.IndexOf(ckbxinyongkahuankuan.Text.Trim().ToString()) != -1)
                    ckbxinyongkahuankuan.Checked = true;
                else
                    ckbxinyongkahuankuan.Checked = false;

                if (quanxian.IndexOf(ckbhuiyuanxinxi.Text.Trim().ToString()) != -1)
                    ckbhuiyuanxinxi.Checked = true;
                else
                    ckbhuiyuanxinxi.Checked = false;

                if (quanxian.IndexOf(ckbhuiyuantongji.Text.Trim().ToString()) != -1)
                    ckbhuiyuantongji.Checked = true;
                else
                    ckbhuiyuantongji.Checked = false;

                if (quanxian.IndexOf(ckbyiwutongji.Text.Trim().ToString()) != -1)
                    ckbyiwutongji.Checked = true;
                else
                    ckbyiwutongji.Checked = false;

                if (quanxian.IndexOf(ckbqitashouru.Text.Trim().ToString()) != -1)
                    ckbqitashouru.Checked = true;
                else
                    ckbqitashouru.Checked = false;

                if (quanxian.IndexOf(ckbyiwusongxi.Text.Trim().ToString()) != -1)
                    ckbyiwusongxi.Checked = true;
                else
                    ckbyiwusongxi.Checked = false;

                if (quanxian.IndexOf(ckbfaka.Text.Trim().ToString()) != -1)
                    ckbfaka.Checked = true;
                else
                    ckbfaka.Checked = false;

                if (quanxian.IndexOf(ckbxuka.Text.Trim().ToString()) != -1)
                    ckbxuka.Checked = true;
                else
                    ckbxuka.Checked = false;

                if (quanxian.IndexOf(ckbguashi.Text.Trim().ToString()) != -1)
                    ckbguashi.Checked = true;
                else
                    ckbguashi.Checked = false;

                if (quanxian.IndexOf(ckbxiugai.Text.Trim().ToString()) != -1)
                    ckbxiugai.Checked = true;
                else
                    ckbxiugai.Checked = false;

                if (quanxian.IndexOf(ckbmima.Text.Trim().ToString()) != -1)
                    ckbmima.Checked = true;
                else
                    ckbmima.Checked = false;

                if (quanxian.IndexOf(ckbhuishou.Text.Trim().ToString()) != -1)
                    ckbhuishou.Checked = true;
                else
                    ckbhuishou.Checked = false;

                if (quanxian.IndexOf(ckbshouyi.Text.Trim().ToString()) != -1)
                    ckbshouyi.Checked = true;
                else
                    ckbshouyi.Checked = false;

                if (quanxian.IndexOf(ckbshanggua.Text.Trim().ToString()) != -1)
                    ckbshanggua.Checked = true;
                else
                    ckbshanggua.Checked = false;

                if (quanxian.IndexOf(ckbquyi.Text.Trim().ToString()) != -1)
                    ckbquyi.Checked = true;
                else
                    ckbquyi.Checked = false;

                if (quanxian.IndexOf(ckbtuikuan.Text.Trim().ToString()) != -1)
                    ckbtuikuan.Checked = true;
                else
                    ckbtuikuan.Checked = false;

                if (quanxian.IndexOf(ckbfanxi.Text.Trim().ToString()) != -1)
                    ckbfanxi.Checked = true;
                else
                    ckbfanxi.Checked = false;

                if (quanxian.IndexOf(ckbchaxun.Text.Trim().ToString()) != -1)
                    ckbchaxun.Checked = true;
                else
                    ckbchaxun.Checked = false;

                if (quanxian.IndexOf(ckbfujia.Text.Trim().ToString()) != -1)
                    ckbfujia.Checked = true;
                else
                    ckbfujia.Checked = false;

                if (quanxian.IndexOf(ckbyujing.Text.Trim().ToString()) != -1)
                    ckbyujing.Checked = true;
                else
                    ckbyujing.Checked = false;

                if (quanxian.IndexOf(ckbdayin.Text.Trim().ToString()) != -1)
                    ckbdayin.Checked = true;
                else
                    ckbdayin.Checked = false;

                // Repeat of the earlier 数据恢复 test; the second assignment writes the same value.
                if (quanxian.IndexOf(ckbshujuhuifu.Text.Trim().ToString()) != -1)
                    ckbshujuhuifu.Checked = true;
                else
                    ckbshujuhuifu.Checked = false;

                if (quanxian.IndexOf(ckbdiancha.Text.Trim().ToString()) != -1)
                    ckbdiancha.Checked = true;
                else
                    ckbdiancha.Checked = false;

                if (quanxian.IndexOf(ckbzhiyuan.Text.Trim().ToString()) != -1)
                    ckbzhiyuan.Checked = true;
                else
                    ckbzhiyuan.Checked = false;

                if (quanxian.IndexOf(ckbhaoling.Text.Trim().ToString()) != -1)
                    ckbhaoling.Checked = true;
                else
                    ckbhaoling.Checked = false;

                if (quanxian.IndexOf(ckbhaolinglook.Text.Trim().ToString()) != -1)
                    ckbhaolinglook.Checked = true;
                else
                    ckbhaolinglook.Checked = false;

                if (quanxian.IndexOf(ckbgongling.Text.Trim().ToString()) != -1)
                    ckbgongling.Checked = true;
                else
                    ckbgongling.Checked = false;

                if (quanxian.IndexOf(ckbgonggui.Text.Trim().ToString()) != -1)
                    ckbgonggui.Checked = true;
                else
                    ckbgonggui.Checked = false;

                if (quanxian.IndexOf(ckbjiezhang.Text.Trim().ToString()) != -1)
                    ckbjiezhang.Checked = true;
                else
                    ckbjiezhang.Checked = false;

                if (quanxian.IndexOf(ckbdiannei.Text.Trim().ToString()) != -1)
                    ckbdiannei.Checked = true;
                else
                    ckbdiannei.Checked = false;

                if (quanxian.IndexOf(ckbrichanglook.Text.Trim().ToString()) != -1)
                    ckbrichanglook.Checked = true;
                else
                    ckbrichanglook.Checked = false;

                if (quanxian.IndexOf(ckbyipei.Text.Trim().ToString()) != -1)
                    ckbyipei.Checked = true;
                else
                    ckbyipei.Checked = false;

                if (quanxian.IndexOf(ckbgongzi.Text.Trim().ToString()) != -1)
                    ckbgongzi.Checked = true;
                else
                    ckbgongzi.Checked = false;

                if (quanxian.IndexOf(ckbhaocailook.Text.Trim().ToString()) != -1)
                    ckbhaocailook.Checked = true;
                else
                    ckbhaocailook.Checked = false;

                if (quanxian.IndexOf(ckbguzilook.Text.Trim().ToString()) != -1)
                    ckbguzilook.Checked = true;
                else
                    ckbguzilook.Checked = false;

                if (quanxian.IndexOf(ckbgongju.Text.Trim().ToString()) != -1)
                    ckbgongju.Checked = true;
                else
                    ckbgongju.Checked = false;

                if (quanxian.IndexOf(ckbshebei.Text.Trim().ToString()) != -1)
                    ckbshebei.Checked = true;
                else
                    ckbshebei.Checked = false;

                if (quanxian.IndexOf(ckbzongzhichu.Text.Trim().ToString()) != -1)
                    ckbzongzhichu.Checked = true;
                else
                    ckbzongzhichu.Checked = false;

                if (quanxian.IndexOf(ckbchengben.Text.Trim().ToString()) != -1)
                    ckbchengben.Checked = true;
                else
                    ckbchengben.Checked = false;

                if (quanxian.IndexOf(ckblirun.Text.Trim().ToString()) != -1)
                    ckblirun.Checked = true;
                else
                    ckblirun.Checked = false;

                if (quanxian.IndexOf(ckbzhangmu.Text.Trim().ToString()) != -1)
                    ckbzhangmu.Checked = true;
                else
                    ckbzhangmu.Checked = false;

                if (quanxian.IndexOf(checkBox1.Text.Trim().ToString()) != -1)
                    checkBox1.Checked = true;
                else
                    checkBox1.Checked = false;

                if (quanxian.IndexOf(checkBox7.Text.Trim().ToString()) != -1)
                    checkBox7.Checked = true;
                else
                    checkBox7.Checked = false;

                if (quanxian.IndexOf(checkBox2.Text.Trim().ToString()) != -1)
                    checkBox2.Checked = true;
                else
                    checkBox2.Checked = false;

                if (quanxian.IndexOf(checkBox3.Text.Trim().ToString()) != -1)
                    checkBox3.Checked = true;
                else
                    checkBox3.Checked = false;

                if (quanxian.IndexOf(checkBox4.Text.Trim().ToString()) != -1)
                    checkBox4.Checked = true;
                else
                    checkBox4.Checked = false;

                if (quanxian.IndexOf(checkBox5.Text.Trim().ToString()) != -1)
                    checkBox5.Checked = true;
                else
                    checkBox5.Checked = false;

                if (quanxian.IndexOf(checkBox6.Text.Trim().ToString()) != -1)
                    checkBox6.Checked = true;
                else
                    checkBox6.Checked = false;

                if (quanxian.IndexOf(ckbzhibu.Text.Trim().ToString()) != -1)
                    ckbzhibu.Checked = true;
                else
                    ckbzhibu.Checked = false;

                if (quanxian.IndexOf(ckbjyiwuweizhitz.Text.Trim().ToString()) != -1)
                    ckbjyiwuweizhitz.Checked = true;
                else
                    ckbjyiwuweizhitz.Checked = false;

                if (quanxian.IndexOf(ckbhuiyuanduihuan.Text.Trim().ToString()) != -1)
                    ckbhuiyuanduihuan.Checked = true;
                else
                    ckbhuiyuanduihuan.Checked = false;

                if (quanxian.IndexOf(checkBox8.Text.Trim().ToString()) != -1)
                    checkBox8.Checked = true;
                else
                    checkBox8.Checked = false;

                if (quanxian.IndexOf(ckbyyeiwufeixi.Text.Trim().ToString()) != -1)
                    ckbyyeiwufeixi.Checked = true;
                else
                    ckbyyeiwufeixi.Checked = false;

                if (quanxian.IndexOf(ckbxshujcsh.Text.Trim().ToString()) != -1)
                    ckbxshujcsh.Checked = true;
                else
                    ckbxshujcsh.Checked = false;

                if (quanxian.IndexOf(ckbxshujfasong.Text.Trim().ToString()) != -1)
                    ckbxshujfasong.Checked = true;
                else
                    ckbxshujfasong.Checked = false;

                if (quanxian.IndexOf(ckbxshougongjieshou.Text.Trim().ToString()) != -1)
                    ckbxshougongjieshou.Checked = true;
                else
                    ckbxshougongjieshou.Checked = false;

                // Unlike Load's own block, this method does test ckb_yiwujieshou.
                if (quanxian.IndexOf(ckb_yiwujieshou.Text.Trim().ToString()) != -1)
                    ckb_yiwujieshou.Checked = true;
                else
                    ckb_yiwujieshou.Checked = false;

                if (quanxian.IndexOf(yw_ckb_quanxian.Text.Trim().ToString()) != -1)
                    yw_ckb_quanxian.Checked = true;
                else
                    yw_ckb_quanxian.Checked = false;

                if (quanxian.IndexOf(yw_ckb_messagesend.Text.Trim().ToString()) != -1)
                    yw_ckb_messagesend.Checked = true;
                else
                    yw_ckb_messagesend.Checked = false;

                if (quanxian.IndexOf(ckbdianyuanjiaob.Text.Trim().ToString()) != -1)
                    ckbdianyuanjiaob.Checked = true;
                else
                    ckbdianyuanjiaob.Checked = false;
            }
        }

        /// <summary>
        /// Saves the ticks for the chosen account. The string is cleared and then rebuilt by
        /// replaying every box handler in a fixed order. The result depends only on the current
        /// ticks, not on the click history. For example, with only 卡种类设置 and 票单打印 ticked, the saved
        /// value is "卡种类设置票单打印". A box left out of this list is never saved. The four "select all"
        /// boxes are not replayed, so their own text "全选" is never stored.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Starting empty means the replay below appends each ticked label exactly once.
            // Duplicates from earlier clicks or presets are dropped.
            quanxian = "";
            // An unticked box takes the else branch and runs Regex.Replace on a string that lacks
            // its label, which leaves the string unchanged.
            ckbjkazhong_Click(sender, e); ckbjjiage_Click(sender, e); ckbjshuxing_Click(sender, e); ckbjguadian_Click(sender, e);
            ckbjjichu_Click(sender, e); ckbjdazhe_Click(sender, e); ckbliucheng_Click(sender, e); ckbjjifen_Click(sender, e);
            ckbjlipin_Click(sender, e); ckbjshouchiji_Click(sender, e); ckbzhibu_Click(sender, e); ckbjyiwuweizhitz_Click(sender, e);
            ckbhuiyuan_Click(sender, e); ckbfaka_Click(sender, e); ckbxuka_Click(sender, e); ckbguashi_Click(sender, e);
            ckbxiugai_Click(sender, e); ckbmima_Click(sender, e); ckbhuishou_Click(sender, e); 
            ckbqitaxiaofei_Click(sender, e); ckbxinyongkahuankuan_Click(sender, e); ckbhuiyuanxinxi_Click(sender, e);
            // checkBox8 is saved here even though no select-all or preset sets it.
            ckbhuiyuantongji_Click(sender, e); checkBox1_Click(sender, e); ckbhuiyuanduihuan_Click(sender, e); checkBox8_Click(sender, e);
            ckbshouyi_Click(sender, e); ckbshanggua_Click(sender, e); ckbquyi_Click(sender, e); ckbtuikuan_Click(sender, e);
            ckbfanxi_Click(sender, e); ckbchaxun_Click(sender, e); ckbfujia_Click(sender, e); ckbyujing_Click(sender, e);
            ckbdayin_Click(sender, e); ckbyiwutongji_Click(sender, e); ckbyiwusongxi_Click(sender, e); ckb_yiwujieshou_Click(sender, e);
            ckbdiancha_Click(sender, e); ckbzhiyuan_Click(sender, e); ckbhaoling_Click(sender, e); ckbhaolinglook_Click(sender, e);
            ckbgongling_Click(sender, e); ckbgonggui_Click(sender, e); checkBox7_Click(sender, e); ckbyewuchaxun_Click(sender, e);
            // yw_ckb_quanxian appears once in this list, so 账单 is stored once even when both the
            // business and finance select-alls ticked it.
            ckbyyeiwufeixi_Click(sender, e); yw_ckb_quanxian_Click(sender, e);yw_ckb_messagesend_Click(sender, e);
            ckbjiezhang_Click(sender, e); ckbdiannei_Click(sender, e); ckbrichanglook_Click(sender, e); ckbyipei_Click(sender, e);
            ckbgongzi_Click(sender, e); ckbhaocailook_Click(sender, e); ckbguzilook_Click(sender, e); ckbgongju_Click(sender, e);
            ckbshebei_Click(sender, e); ckbzongzhichu_Click(sender, e); ckbchengben_Click(sender, e); ckblirun_Click(sender, e);
            // ckbyuangong, a business box, is appended among the finance entries, so its position
            // in the stored string follows this line and not its group.
            ckbzhangmu_Click(sender, e); ckbqitashouru_Click(sender, e); ckbyuangong_Click(sender, e); checkBox2_Click(sender, e);
            checkBox3_Click(sender, e); ckb_zhichu_Click(sender, e); ckbxitongguanli_Click(sender, e); ckbshujuhuifu_Click(sender, e);
            // The three hidden system boxes are replayed as well, so a tick set by the
            // administrator or manager preset is saved although it cannot be seen.
            ckbdianyuanjiaob_Click(sender, e); checkBox4_Click(sender, e); checkBox5_Click(sender, e); checkBox6_Click(sender, e);
            ckbxshujcsh_Click(sender, e); ckbxshujfasong_Click(sender, e); ckbxshougongjieshou_Click(sender, e);

            // Quotes are doubled in both the value and the key so they stay inside their SQL
            // literals.
            string str = "update pub_login_user set quanxian='" + quanxian.Replace("'", "''") + "' where login_code='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
            // The code does not inspect any result of p_exen before showing the message below.
            local_class.p_exen(str);
            // The new rights take effect only after a restart; this screen does not change the
            // session that is running.
            local_class.message_infor("重新启动本系统后方能生效!");
            // Cleared again so no other form sees this account's string through the static field.
            quanxian = "";
            // Closing right after the save means the account can't be reselected without reopening
            // the form, which runs Load again.
            Close();
        }

        /// <summary>
        /// Handler of the cancel button. It closes without saving; quanxian keeps whatever was
        /// edited until the next Load resets it.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            // Nothing is written to the database, so the row keeps its previous value.
            Close();
        }

        /// <summary>
        /// Setup-group box labelled 收衣流程设置; replayed seventh by the setup select-all.
        /// </summary>
        private void ckbliucheng_Click(object sender, System.EventArgs e)
        {
            if (ckbliucheng.Checked)
                quanxian += ckbliucheng.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbliucheng.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Setup-group box labelled 会员积分设置.
        /// </summary>
        private void ckbjjifen_Click(object sender, EventArgs e)
        {
            if (ckbjjifen.Checked)
                quanxian += ckbjjifen.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjjifen.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Setup-group box labelled 积分礼品设置.
        /// </summary>
        private void ckbjlipin_Click(object sender, EventArgs e)
        {
            if (ckbjlipin.Checked)
                quanxian += ckbjlipin.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjlipin.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Setup-group box labelled 手持机数据传输. The save replays it just before ckbzhibu_Click.
        /// </summary>
        private void ckbjshouchiji_Click(object sender, EventArgs e)
        {
            if (ckbjshouchiji.Checked)
                quanxian += ckbjshouchiji.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjshouchiji.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物统计.
        /// </summary>
        private void ckbyiwutongji_Click(object sender, EventArgs e)
        {
            if (ckbyiwutongji.Checked)
                quanxian += ckbyiwutongji.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyiwutongji.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 其他消费.
        /// </summary>
        private void ckbqitaxiaofei_Click(object sender, EventArgs e)
        {
            if (ckbqitaxiaofei.Checked)
                quanxian += ckbqitaxiaofei.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbqitaxiaofei.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 信用卡服务.
        /// </summary>
        private void ckbxinyongkahuankuan_Click(object sender, EventArgs e)
        {
            if (ckbxinyongkahuankuan.Checked)
                quanxian += ckbxinyongkahuankuan.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxinyongkahuankuan.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 会员查询.
        /// </summary>
        private void ckbhuiyuanxinxi_Click(object sender, EventArgs e)
        {
            if (ckbhuiyuanxinxi.Checked)
                quanxian += ckbhuiyuanxinxi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhuiyuanxinxi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 其他收入.
        /// </summary>
        private void ckbqitashouru_Click(object sender, EventArgs e)
        {
            if (ckbqitashouru.Checked)
                quanxian += ckbqitashouru.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbqitashouru.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled 数据恢复. No select-all covers it; only the presets and a direct click
        /// call it.
        /// </summary>
        private void ckbshujuhuifu_Click(object sender, EventArgs e)
        {
            if (ckbshujuhuifu.Checked)
                quanxian += ckbshujuhuifu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbshujuhuifu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Hidden system box labelled 店员交班. Only the presets and the save call this handler,
        /// because a hidden box cannot be clicked.
        /// </summary>
        private void ckbdianyuanjiaob_Click(object sender, EventArgs e)
        {
            if (ckbdianyuanjiaob.Checked)
                quanxian += ckbdianyuanjiaob.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbdianyuanjiaob.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物送洗.
        /// </summary>
        private void ckbyiwusongxi_Click(object sender, EventArgs e)
        {
            if (ckbyiwusongxi.Checked)
                quanxian += ckbyiwusongxi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyiwusongxi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 会员统计.
        /// </summary>
        private void ckbhuiyuantongji_Click(object sender, EventArgs e)
        {
            if (ckbhuiyuantongji.Checked)
                quanxian += ckbhuiyuantongji.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhuiyuantongji.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 员工统计.
        /// </summary>
        private void ckbyuangong_Click(object sender, EventArgs e)
        {
            if (ckbyuangong.Checked)
                quanxian += ckbyuangong.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyuangong.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 消费记录.
        /// </summary>
        private void ckbyewuchaxun_Click(object sender, EventArgs e)
        {
            if (ckbyewuchaxun.Checked)
                quanxian += ckbyewuchaxun.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyewuchaxun.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled 操作员管理.
        /// </summary>
        private void ckbxitongguanli_Click(object sender, EventArgs e)
        {
            if (ckbxitongguanli.Checked)
                quanxian += ckbxitongguanli.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxitongguanli.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Setup-group box labelled 织补价格设置.
        /// </summary>
        private void ckbzhibu_Click(object sender, EventArgs e)
        {
            if (ckbzhibu.Checked)
                quanxian += ckbzhibu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbzhibu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 变更查询.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
                quanxian += checkBox1.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox1.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 退款查询; the last child replayed by ckbyewu_Click.
        /// </summary>
        private void checkBox7_Click(object sender, EventArgs e)
        {
            if (checkBox7.Checked)
                quanxian += checkBox7.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox7.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 结账查询.
        /// </summary>
        private void checkBox2_Click(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
                quanxian += checkBox2.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox2.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 消费金额统计.
        /// </summary>
        private void checkBox3_Click(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
                quanxian += checkBox3.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox3.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled 操作员修改.
        /// </summary>
        private void checkBox4_Click(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
                quanxian += checkBox4.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox4.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled 权限设置.
        /// </summary>
        private void checkBox5_Click(object sender, EventArgs e)
        {
            if (checkBox5.Checked)
                quanxian += checkBox5.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox5.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Hidden system box labelled 软件版本, reachable only through the presets and the save.
        /// </summary>
        private void checkBox6_Click(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
                quanxian += checkBox6.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox6.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Finance-group box labelled 支-出; unticking it does not touch 总支出额 or 日常支出.
        /// </summary>
        private void ckb_zhichu_Click(object sender, EventArgs e)
        {
            if (ckb_zhichu.Checked)
                quanxian += ckb_zhichu.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckb_zhichu.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Setup-group box labelled 衣物位置调整; the last child replayed by the setup select-all.
        /// </summary>
        private void ckbjyiwuweizhitz_Click(object sender, EventArgs e)
        {
            if (ckbjyiwuweizhitz.Checked)
                quanxian += ckbjyiwuweizhitz.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbjyiwuweizhitz.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 礼品兑换.
        /// </summary>
        private void ckbhuiyuanduihuan_Click(object sender, EventArgs e)
        {
            if (ckbhuiyuanduihuan.Checked)
                quanxian += ckbhuiyuanduihuan.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbhuiyuanduihuan.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Member-group box labelled 散客管理. Only a direct click or the save calls this handler.
        /// </summary>
        private void checkBox8_Click(object sender, EventArgs e)
        {
            if (checkBox8.Checked)
                quanxian += checkBox8.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, checkBox8.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Business-group box labelled 业务分析. The business select-all does not call this, so its
        /// text follows a group tick only after a direct click or the save.
        /// </summary>
        private void ckbyyeiwufeixi_Click(object sender, EventArgs e)
        {
            if (ckbyyeiwufeixi.Checked)
                quanxian += ckbyyeiwufeixi.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbyyeiwufeixi.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Hidden system box labelled 数据初始化.
        /// </summary>
        private void ckbxshujcsh_Click(object sender, EventArgs e)
        {
            if (ckbxshujcsh.Checked)
                quanxian += ckbxshujcsh.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxshujcsh.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled 自动数据传输.
        /// </summary>
        private void ckbxshujfasong_Click(object sender, EventArgs e)
        {
            if (ckbxshujfasong.Checked)
                quanxian += ckbxshujfasong.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxshujfasong.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// System box labelled U盘数据传输.
        /// </summary>
        private void ckbxshougongjieshou_Click(object sender, EventArgs e)
        {
            if (ckbxshougongjieshou.Checked)
                quanxian += ckbxshougongjieshou.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckbxshougongjieshou.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Garment-group box labelled 衣物接收.
        /// </summary>
        private void ckb_yiwujieshou_Click(object sender, EventArgs e)
        {
            if (ckb_yiwujieshou.Checked)
                quanxian += ckb_yiwujieshou.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, ckb_yiwujieshou.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Box labelled 账单, shared by the business and finance select-alls.
        /// </summary>
        private void yw_ckb_quanxian_Click(object sender, EventArgs e)
        {
            if (yw_ckb_quanxian.Checked)
                quanxian += yw_ckb_quanxian.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, yw_ckb_quanxian.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Nothing is done on close.
        /// </summary>
        private void F_Quanxian_Closed(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Business-group box labelled 短信发送. The business select-all sets its tick without calling
        /// this handler.
        /// </summary>
        private void yw_ckb_messagesend_Click(object sender, EventArgs e)
        {
            if (yw_ckb_messagesend.Checked)
                quanxian += yw_ckb_messagesend.Text.Trim().ToString();
            else
                quanxian = System.Text.RegularExpressions.Regex.Replace(quanxian, yw_ckb_messagesend.Text.Trim().ToString(), "");
        }

        /// <summary>
        /// Administrator preset: ticks every group and every system box, then replays their
        /// handlers. Nothing is written to the database until the save button.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            // The group boxes are set first, so each group handler below reads the new state and
            // sets its children to match.
            if (!ckbjichu.Checked)
            {
                // The preset works on the screen only; nothing is written until the save button.
                ckbjichu.Checked = true;
            }
            if (!ckbyiwu.Checked)
            {
                ckbyiwu.Checked = true;
            }
            if (!ckballhuiyuan.Checked)
            {
                ckballhuiyuan.Checked = true;
            }
            if (!ckbyewu.Checked)
            {
                ckbyewu.Checked = true;
            }
            if (!ckbcaiwu.Checked)
            {
                ckbcaiwu.Checked = true;
            }
            // System boxes have no select-all, so each one is set here and replayed on its own
            // below.
            if (!ckbxitongguanli.Checked)
            {
                ckbxitongguanli.Checked = true;
            }
            if (!ckbshujuhuifu.Checked)
            {
                ckbshujuhuifu.Checked = true;
            }
            // ckbdianyuanjiaob, checkBox6 and ckbxshujcsh are hidden, but they are still ticked,
            // replayed and saved with the rest.
            if (!ckbdianyuanjiaob.Checked)
            {
                ckbdianyuanjiaob.Checked = true;
            }
            if (!checkBox4.Checked)
            {
                checkBox4.Checked = true;
            }
            if (!checkBox5.Checked)
            {
                checkBox5.Checked = true;
            }
            if (!checkBox6.Checked)
            {
                checkBox6.Checked = true;
            }
            if (!ckbxshujcsh.Checked)
            {
                ckbxshujcsh.Checked = true;
            }
            if (!ckbxshujfasong.Checked)
            {
                ckbxshujfasong.Checked = true;
            }
            if (!ckbxshougongjieshou.Checked)
            {
                ckbxshougongjieshou.Checked = true;
            }
            // Example: if 卡种类设置 was already ticked, quanxian holds it twice after this replay;
            // saving then stores it once.
            ckbjichu_Click(sender, e); ckbyiwu_Click(sender, e); ckballhuiyuan_Click(sender, e); ckbyewu_Click(sender, e);
            ckbcaiwu_Click(sender, e); ckbxitongguanli_Click(sender, e); ckbshujuhuifu_Click(sender, e); ckbdianyuanjiaob_Click(sender, e);
            checkBox4_Click(sender, e); checkBox5_Click(sender, e); checkBox6_Click(sender, e); ckbxshujcsh_Click(sender, e);
            ckbxshujfasong_Click(sender,e);ckbxshougongjieshou_Click(sender,e);
        }

        /// <summary>
        /// Manager preset: everything as for the administrator, except that the garment and member
        /// groups are cleared.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!ckbjichu.Checked)
            {
                ckbjichu.Checked = true;
            }
            // Cleared so that ckbyiwu_Click below takes its else branch and unticks all twelve
            // garment boxes.
            if (ckbyiwu.Checked)
            {
                ckbyiwu.Checked = false;
            }
            // Cleared so that ckballhuiyuan_Click unticks its thirteen member boxes.
            if (ckballhuiyuan.Checked)
            {
                ckballhuiyuan.Checked = false;
            }
            // Ticked so that the business replay below grants 账单 through yw_ckb_quanxian, and the
            // finance replay grants it again.
            if (!ckbyewu.Checked)
            {
                ckbyewu.Checked = true;
            }
            if (!ckbcaiwu.Checked)
            {
                ckbcaiwu.Checked = true;
            }
            if (!ckbxitongguanli.Checked)
            {
                ckbxitongguanli.Checked = true;
            }
            if (!ckbshujuhuifu.Checked)
            {
                ckbshujuhuifu.Checked = true;
            }
            if (!ckbdianyuanjiaob.Checked)
            {
                ckbdianyuanjiaob.Checked = true;
            }
            if (!checkBox4.Checked)
            {
                checkBox4.Checked = true;
            }
            if (!checkBox5.Checked)
            {
                checkBox5.Checked = true;
            }
            if (!checkBox6.Checked)
            {
                checkBox6.Checked = true;
            }
            if (!ckbxshujcsh.Checked)
            {
                ckbxshujcsh.Checked = true;
            }
            if (!ckbxshujfasong.Checked)
            {
                ckbxshujfasong.Checked = true;
            }
            if (!ckbxshougongjieshou.Checked)
            {
                ckbxshougongjieshou.Checked = true;
            }
            // Replaying the cleared group boxes clears their children too. checkBox8 is not
            // touched by any preset.
            ckbjichu_Click(sender, e); ckbyiwu_Click(sender, e); ckballhuiyuan_Click(sender, e); ckbyewu_Click(sender, e);
            ckbcaiwu_Click(sender, e); ckbxitongguanli_Click(sender, e); ckbshujuhuifu_Click(sender, e); ckbdianyuanjiaob_Click(sender, e);
            checkBox4_Click(sender, e); checkBox5_Click(sender, e); checkBox6_Click(sender, e); ckbxshujcsh_Click(sender, e);
            ckbxshujfasong_Click(sender, e); ckbxshougongjieshou_Click(sender, e);
        }

        /// <summary>
        /// Cashier preset: only the garment and member groups. Setup, business, finance and every
        /// system box are cleared.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Setup is cleared, so ckbjichu_Click below unticks its twelve children.
            if (ckbjichu.Checked)
            {
              ckbjichu.Checked = false;
            }
            // Ticked so that ckbyiwu_Click below ticks every garment box.
            if (!ckbyiwu.Checked)
            {
                ckbyiwu.Checked = true;
            }
            // Ticked so that ckballhuiyuan_Click ticks the thirteen member boxes it covers.
            if (!ckballhuiyuan.Checked)
            {
                ckballhuiyuan.Checked = true;
            }
            // Clearing the business group leaves yw_ckb_quanxian as it is, but clearing the
            // finance group below does clear it. So after this preset that box ends up unticked.
            if (ckbyewu.Checked)
            {
                ckbyewu.Checked = false;
            }
            if (ckbcaiwu.Checked)
            {
                ckbcaiwu.Checked = false;
            }
            // Each system box is cleared one by one, because no select-all exists for that group.
            if (ckbxitongguanli.Checked)
            {
                ckbxitongguanli.Checked = false;
            }
            if (ckbshujuhuifu.Checked)
            {
                ckbshujuhuifu.Checked = false;
            }
            if (ckbdianyuanjiaob.Checked)
            {
                ckbdianyuanjiaob.Checked = false;
            }
            if (checkBox4.Checked)
            {
                checkBox4.Checked = false;
            }
            if (checkBox5.Checked)
            {
                checkBox5.Checked = false;
            }
            if (checkBox6.Checked)
            {
                checkBox6.Checked = false;
            }
            if (ckbxshujcsh.Checked)
            {
                ckbxshujcsh.Checked = false;
            }
            if (ckbxshujfasong.Checked)
            {
                ckbxshujfasong.Checked = false;
            }
            if (ckbxshougongjieshou.Checked)
            {
                ckbxshougongjieshou.Checked = false;
            }
            // Replaying all fourteen handlers after the state changes keeps the working string in
            // line with what the boxes now show, except for the business boxes that ckbyewu_Click
            // sets without replaying.
            ckbjichu_Click(sender, e); ckbyiwu_Click(sender, e); ckballhuiyuan_Click(sender, e); ckbyewu_Click(sender, e);
            ckbcaiwu_Click(sender, e); ckbxitongguanli_Click(sender, e); ckbshujuhuifu_Click(sender, e); ckbdianyuanjiaob_Click(sender, e);
            checkBox4_Click(sender, e); checkBox5_Click(sender, e); checkBox6_Click(sender, e); ckbxshujcsh_Click(sender, e);
            ckbxshujfasong_Click(sender, e); ckbxshougongjieshou_Click(sender, e);
        }
	}
}
