/*
 * Edits the permission string stored for each login in pub_login_user. On load the combo is filled
 * with login codes, and choosing one reads its quanxian value and ticks the matching items in the
 * five CheckedListBoxes inside gb_quanxian. The user can change ticks one by one, by whole group
 * through the group checkboxes, or by role preset through the radio buttons. Nothing is saved
 * until OK, which joins the ticked item texts and writes them back for the selected login.
 * SetQuanxin and GetQuanxin both walk gb_quanxian.Controls, so a permission counts only if it is
 * an item in a CheckedListBox placed directly in that group box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using launder.launder_class;

namespace launder.字典数据
{
	public class Frm_PersonnelSet : Form
	{
		public static string quanxian;
		/// <summary>
		/// Every database call on this form goes through this instance: LoadData reads the logins,
		/// the combo handler reads one permission string, and bt_ok_Click writes it back.
		/// </summary>
		private local_class local_class = new local_class();
		private GroupBox gb_quanxian;
		private CheckBox ckb_shuju;
		private CheckBox ckb_kehu;
		private CheckBox ckb_yiwuguanli;
		private CheckBox ckb_jichushezhi;
		private CheckedListBox ckb_listcaiwu;
		private CheckedListBox ckb_list_yiwu;
		private CheckedListBox ckb_listhuiyuan;
		private CheckedListBox ckb_listjichu;
		private DataSet ds_yuangong;
		private DataTable dt_yuanggong;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private ToolTip toolTip1;
		private GroupBox groupBox2;
		private RadioButton radioButton3;
		private RadioButton radioButton2;
		private RadioButton radioButton1;
		private ComboBox cbb_Person;
		private Label label5;
		private Button bt_esc;
		private Button bt_ok;
		private Button button2;
		private CheckedListBox ckb_liansuoshezhi;
		private CheckBox ckb_alllianshudian;
		private IContainer components = null;
		public Frm_PersonnelSet()
		{
			InitializeComponent();
		}

		private void C_dianyuanxinxi_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Shared handler for the five group checkboxes: ticking or unticking one applies the same
		/// state to every item in its list.
		/// </summary>
		private void ckb_CheckedChanged(object sender, EventArgs e)
		{
			// Only the five group checkboxes are wired to this handler in InitializeComponent, so
			// the cast holds for every caller shown.
			CheckBox checkBox = (CheckBox)sender;
			bool @checked = checkBox.Checked;
			CheckedListBox checkedListBox = null;
			// The list is chosen by comparing the exact caption, spaces included, so these strings
			// must stay identical to the captions set in InitializeComponent.
			if (checkBox.Text == "基 础 设 置")
			{
				checkedListBox = ckb_listjichu;
			}
			else if (checkBox.Text == "衣 物 管 理")
			{
				checkedListBox = ckb_list_yiwu;
			}
			else if (checkBox.Text == "会 员 管 理")
			{
				checkedListBox = ckb_listhuiyuan;
			}
			else if (checkBox.Text == "店 内 管 理")
			{
				checkedListBox = ckb_listcaiwu;
			}
			else if (checkBox.Text == "连锁店管理")
			{
				checkedListBox = ckb_liansuoshezhi;
			}
			// Unticking a group clears its whole list, including items that were ticked one by
			// one. For example, ticking the 衣 物 管 理 box ticks all 17 items of ckb_list_yiwu.
			for (int i = 0; i < checkedListBox.Items.Count; i++)
			{
				checkedListBox.SetItemChecked(i, @checked);
			}
		}

		private void bt_esc_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Builds the stored permission string from every ticked item in the permission group, each
		/// followed by "/". Two ticked items A and B give "A/B/"; with nothing ticked the result is
		/// "".
		/// </summary>
		private string GetQuanxin()
		{
			string text = "";
			// Controls are visited in the order InitializeComponent added them: ckb_liansuoshezhi,
			// then ckb_listcaiwu, ckb_list_yiwu, ckb_listhuiyuan and ckb_listjichu. The group
			// checkboxes are skipped by the type test, so the saved string lists chain-store items
			// first.
			foreach (Control control in gb_quanxian.Controls)
			{
				if (control is CheckedListBox)
				{
					CheckedListBox checkedListBox = (CheckedListBox)control;
					for (int i = 0; i < checkedListBox.CheckedItems.Count; i++)
					{
						// Within one list, CheckedItems is in item order, so the saved order
						// follows the on-screen order rather than the order in which items were
						// ticked.
						text = text + checkedListBox.GetItemText(checkedListBox.CheckedItems[i]) + "/";
					}
				}
			}
			return text ?? "";
		}

		/// <summary>
		/// Ticks each list item whose text occurs anywhere in the given string and unticks the
		/// rest. This is a substring test, not a match on "/"-separated entries, so the order of
		/// entries in the string does not matter.
		/// </summary>
		private string SetQuanxin(string quanxian)
		{
			foreach (Control control in gb_quanxian.Controls)
			{
				if (control is CheckedListBox)
				{
					CheckedListBox checkedListBox = (CheckedListBox)control;
					int i = 0;
					while (i < checkedListBox.Items.Count)
					{
						// With an empty string no item text is found, so every item ends up
						// unticked. Entries in the string that match no item text have no effect
						// on any list.
						if (quanxian.IndexOf(checkedListBox.GetItemText(checkedListBox.Items[i])) != -1)
						{
							checkedListBox.SetItemChecked(i, true);
						}
						else
						{
							checkedListBox.SetItemChecked(i, false);
						}
						i++;
					}
				}
			}
			// Callers shown here do not use this returned value; only the checkbox state matters
			// to them.
			string text = "关闭软件";
			return quanxian + text;
		}

		/// <summary>
		/// When F_user_add.czy_code is set, the first operator whose code starts with it is
		/// selected. Otherwise the first operator is selected. Either selection raises
		/// SelectedIndexChanged, which loads that operator's stored permissions.
		/// </summary>
		private void C_dianyuanxinxi_Load(object sender, EventArgs e)
		{
			LoadData();
			int num;
			// If LoadData closed the form, the combo is empty and nothing is selected. If a code
			// is set but no item starts with it, nothing is selected either, and the lists stay
			// unticked until the user picks a login.
			if (F_user_add.czy_code != "")
			{
				num = cbb_Person.FindString(F_user_add.czy_code);
				if (num != -1)
				{
					cbb_Person.SelectedIndex = num;
				}
			}
			else if (cbb_Person.Items.Count > 0)
			{
				cbb_Person.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Fills the operator combo from pub_login_user. If no operator rows come back, the form
		/// closes before any selection is made.
		/// </summary>
		private void LoadData()
		{
			string text = "";
			string text2 = local_class.login_code;
			// Only the "001" login can see and edit the "001" account; every other login has that
			// row filtered out.
			if (text2 != "001")
			{
				// Without this filter, every row of pub_login_user is listed.
				text = " where   login_code<>'001'  ";
			}
			DataSet dataSet = local_class.p_dataset("select * from pub_login_user  " + text, "pub_login_user");
			if (dataSet.Tables["pub_login_user"].Rows.Count <= 0)
			{
				MessageBox.Show("请先添加操作员再设置权限！");
				Close();
				return;
			}
			int i = 0;
			while (i < dataSet.Tables[0].Rows.Count)
			{
				// Only login_code is kept. The combo text later serves as the key for both reading
				// and saving the permission string.
				cbb_Person.Items.Add(dataSet.Tables[0].Rows[i]["login_code"].ToString());
				i++;
			}
		}

		/// <summary>
		/// Setting these group checkboxes raises ckb_CheckedChanged, which ticks or unticks their
		/// whole lists.
		/// </summary>
		private void rdb_guanliyuan_CheckedChanged(object sender, EventArgs e)
		{
			// This sets four of the five group boxes and leaves ckb_alllianshudian and the
			// chain-store list as they are. A box already in the target state raises no
			// CheckedChanged, so its list is not re-applied.
			ckb_jichushezhi.Checked = true;
			ckb_yiwuguanli.Checked = true;
			ckb_kehu.Checked = true;
			ckb_shuju.Checked = true;
		}

		private void dgv_yuangong_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			ckb_jichushezhi.Checked = false;
			ckb_yiwuguanli.Checked = true;
			ckb_kehu.Checked = true;
			ckb_shuju.Checked = false;
		}

		private void rdb_shouyinyuan_CheckedChanged(object sender, EventArgs e)
		{
			// Like the other two role handlers above, this ticks the clothing and member lists and
			// unticks the basic-settings and in-store lists.
			ckb_jichushezhi.Checked = false;
			ckb_yiwuguanli.Checked = true;
			ckb_kehu.Checked = true;
			ckb_shuju.Checked = false;
		}

		private void rdb_dianzhang_CheckedChanged(object sender, EventArgs e)
		{
			ckb_jichushezhi.Checked = false;
			ckb_yiwuguanli.Checked = true;
			ckb_kehu.Checked = true;
			ckb_shuju.Checked = false;
		}

		/// <summary>
		/// Role presets are wired to the radio buttons' Click event and chosen by caption. Each
		/// preset is "/"-joined text passed to SetQuanxin, so any item whose text appears in it
		/// ends up ticked.
		/// </summary>
		private void rdb_SelLimit(object sender, EventArgs e)
		{
			RadioButton radioButton = (RadioButton)sender;
			// Click fires even when the button is already selected, so clicking again re-applies
			// the preset and discards manual ticks. The 店长 preset text here is the same as the
			// 系统管理员 one.
			if (radioButton.Text == "系统管理员")
			{
				string quanxian = "推送补发/总部卡充值/连锁卡发行/连锁卡充值/连锁卡退款/总部卡记录/卡发行记录/卡充值记录/卡退款记录/总部信息/经营方案/上传设置/本店数据导出/总部数据导入/自动数据传输/工厂衣物接收/职员结账/结账查询/账目查询/员工统计/可以卡查询/职员留言/短信群发/店员交班/其他收入/店内支出/店内总账/月账单/年账单/收取衣物/衣物送洗/衣物上挂/顾客取衣/衣物返洗/衣物退款/票单打印/附加信息/未上挂衣物/可下挂衣物/衣物查询/返洗查询/退款查询/衣物统计/会员发卡/会员充值/会员挂失/会员退卡/店内会员/其他消费/会员账单/会员统计/会员修改/会员密码/礼品兑换/变更记录/消费记录/黑白名单/信用卡还款/散客管理/信用卡调整/信用卡账单/消费统计/衣物名称设置/衣物说明管理/衣物挂点设置/衣物位置调整/基本数据设置/会员卡类设置/店内活动设置/积分礼品设置/店内员工/员工修改/员工权限/数据恢复/数据备份/数据清空/操作日志/软件升级/到期注册/软件帮助/软件提醒/软件版本/手持机设置/会员查询/可疑卡查询/外店消费查询/短信查询/微账单/在线下单/散客管理/上门收衣/预约下单/客户评价/短信设置";
				SetQuanxin(quanxian);
			}
			else if (radioButton.Text == "店长")
			{
				string quanxian = "推送补发/总部卡充值/连锁卡发行/连锁卡充值/连锁卡退款/总部卡记录/卡发行记录/卡充值记录/卡退款记录/总部信息/经营方案/上传设置/本店数据导出/总部数据导入/自动数据传输/工厂衣物接收/职员结账/结账查询/账目查询/员工统计/可以卡查询/职员留言/短信群发/店员交班/其他收入/店内支出/店内总账/月账单/年账单/收取衣物/衣物送洗/衣物上挂/顾客取衣/衣物返洗/衣物退款/票单打印/附加信息/未上挂衣物/可下挂衣物/衣物查询/返洗查询/退款查询/衣物统计/会员发卡/会员充值/会员挂失/会员退卡/店内会员/其他消费/会员账单/会员统计/会员修改/会员密码/礼品兑换/变更记录/消费记录/黑白名单/信用卡还款/散客管理/信用卡调整/信用卡账单/消费统计/衣物名称设置/衣物说明管理/衣物挂点设置/衣物位置调整/基本数据设置/会员卡类设置/店内活动设置/积分礼品设置/店内员工/员工修改/员工权限/数据恢复/数据备份/数据清空/操作日志/软件升级/到期注册/软件帮助/软件提醒/软件版本/手持机设置/会员查询/可疑卡查询/外店消费查询/短信查询/微账单/在线下单/散客管理/上门收衣/预约下单/客户评价/短信设置";
				SetQuanxin(quanxian);
			}
			else if (radioButton.Text == "收银员")
			{
				string quanxian = "上门收衣/预约下单/客户评价/散客管理/职员结账/职员留言/收取衣物/衣物送洗/衣物上挂/顾客取衣/衣物返洗/衣物退款/票单打印/附加信息/未上挂衣物/可下挂衣物/衣物查询/返洗查询/退款查询/衣物统计/会员发卡/会员充值/会员挂失/会员退卡/店内会员/其他消费/会员查询/会员统计/会员修改/会员密码/礼品兑换/变更记录/黑白名单/信用卡还款/信用卡调整/信用卡账单/";
				SetQuanxin(quanxian);
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// The dialog is modal, so this form waits until it closes.
			F_Quanxian f_Quanxian = new F_Quanxian();
			f_Quanxian.ShowDialog();
		}

		/// <summary>
		/// Replaces every tick with the permissions stored for the chosen operator. Single quotes
		/// are doubled so the code can sit inside the SQL literal.
		/// </summary>
		private void cbb_Person_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = cbb_Person.SelectedItem.ToString();
			// This reads the quanxian column of the matching pub_login_user row.
			string text2 = local_class.p_fieldvalue("select quanxian from pub_login_user where login_code='" + text.Replace("'", "''") + "'", "pub_login_user", "quanxian");
			SetQuanxin(text2);
		}

		/// <summary>
		/// Saves the current ticks as the permission string for the selected operator, overwriting
		/// the stored value.
		/// </summary>
		private void bt_ok_Click(object sender, EventArgs e)
		{
			string text = GetQuanxin();
			string text2 = cbb_Person.SelectedItem.ToString();
			// The whole string is overwritten from the current ticks, so items unticked on screen
			// are removed from the stored value. The success message is shown once p_exen returns.
			local_class.p_exen("update  pub_login_user set  quanxian='" + text.Replace("'", "''") + "' where login_code='" + text2.Replace("'", "''") + "'");
			local_class.message_infor("权限设置成功!");
		}

		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void ckb_list_yiwu_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The three buttons share these two hover handlers. Moving over a button swaps in one
		/// background, and leaving restores the other.
		/// </summary>
		private void bt_esc_MouseLeave(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			button.BackgroundImage = Properties.Resources.批量背景1;
		}

		private void bt_esc_MouseMove(object sender, MouseEventArgs e)
		{
			Button button = (Button)sender;
			button.BackgroundImage = Properties.Resources.檫试;
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The group checkbox captions set here must match the strings tested in
		/// ckb_CheckedChanged, and the radio captions must match rdb_SelLimit. bt_esc is the form's
		/// CancelButton, so Esc closes the form. Each radio button runs rdb_SelLimit on Click, not
		/// on CheckedChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::launder.字典数据.Frm_PersonnelSet));
			this.gb_quanxian = new global::System.Windows.Forms.GroupBox();
			this.ckb_liansuoshezhi = new global::System.Windows.Forms.CheckedListBox();
			this.ckb_alllianshudian = new global::System.Windows.Forms.CheckBox();
			this.ckb_shuju = new global::System.Windows.Forms.CheckBox();
			this.ckb_kehu = new global::System.Windows.Forms.CheckBox();
			this.ckb_yiwuguanli = new global::System.Windows.Forms.CheckBox();
			this.ckb_jichushezhi = new global::System.Windows.Forms.CheckBox();
			this.ckb_listcaiwu = new global::System.Windows.Forms.CheckedListBox();
			this.ckb_list_yiwu = new global::System.Windows.Forms.CheckedListBox();
			this.ckb_listhuiyuan = new global::System.Windows.Forms.CheckedListBox();
			this.ckb_listjichu = new global::System.Windows.Forms.CheckedListBox();
			this.ds_yuangong = new global::System.Data.DataSet();
			this.dt_yuanggong = new global::System.Data.DataTable();
			this.dataColumn1 = new global::System.Data.DataColumn();
			this.dataColumn2 = new global::System.Data.DataColumn();
			this.dataColumn3 = new global::System.Data.DataColumn();
			this.dataColumn4 = new global::System.Data.DataColumn();
			this.dataColumn5 = new global::System.Data.DataColumn();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			this.radioButton3 = new global::System.Windows.Forms.RadioButton();
			this.radioButton2 = new global::System.Windows.Forms.RadioButton();
			this.radioButton1 = new global::System.Windows.Forms.RadioButton();
			this.cbb_Person = new global::System.Windows.Forms.ComboBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.bt_esc = new global::System.Windows.Forms.Button();
			this.bt_ok = new global::System.Windows.Forms.Button();
			this.button2 = new global::System.Windows.Forms.Button();
			this.gb_quanxian.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.ds_yuangong).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.dt_yuanggong).BeginInit();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.gb_quanxian.Controls.Add(this.ckb_liansuoshezhi);
			this.gb_quanxian.Controls.Add(this.ckb_alllianshudian);
			this.gb_quanxian.Controls.Add(this.ckb_shuju);
			this.gb_quanxian.Controls.Add(this.ckb_kehu);
			this.gb_quanxian.Controls.Add(this.ckb_yiwuguanli);
			this.gb_quanxian.Controls.Add(this.ckb_jichushezhi);
			this.gb_quanxian.Controls.Add(this.ckb_listcaiwu);
			this.gb_quanxian.Controls.Add(this.ckb_list_yiwu);
			this.gb_quanxian.Controls.Add(this.ckb_listhuiyuan);
			this.gb_quanxian.Controls.Add(this.ckb_listjichu);
			this.gb_quanxian.Location = new global::System.Drawing.Point(3, 72);
			this.gb_quanxian.Name = "gb_quanxian";
			this.gb_quanxian.Size = new global::System.Drawing.Size(730, 454);
			this.gb_quanxian.TabIndex = 0;
			this.gb_quanxian.TabStop = false;
			this.gb_quanxian.Text = "权限信息";
			this.ckb_liansuoshezhi.FormattingEnabled = true;
			this.ckb_liansuoshezhi.Items.AddRange(new object[]
			{
				"总部卡充值",
				"连锁卡发行",
				"连锁卡充值",
				"连锁卡退款",
				"总部卡记录",
				"卡发行记录",
				"卡充值记录",
				"卡退款记录",
				"总部信息",
				"经营方案",
				"上传设置",
				"本店数据导出",
				"总部数据导入",
				"自动数据传输",
				"工厂衣物接收",
				"外店消费查询"
			});
			this.ckb_liansuoshezhi.Location = new global::System.Drawing.Point(569, 44);
			this.ckb_liansuoshezhi.Name = "ckb_liansuoshezhi";
			this.ckb_liansuoshezhi.Size = new global::System.Drawing.Size(140, 382);
			this.ckb_liansuoshezhi.TabIndex = 12;
			this.ckb_alllianshudian.AutoSize = true;
			this.ckb_alllianshudian.Location = new global::System.Drawing.Point(572, 23);
			this.ckb_alllianshudian.Name = "ckb_alllianshudian";
			this.ckb_alllianshudian.Size = new global::System.Drawing.Size(96, 18);
			this.ckb_alllianshudian.TabIndex = 11;
			this.ckb_alllianshudian.Text = "连锁店管理";
			this.ckb_alllianshudian.UseVisualStyleBackColor = true;
			this.ckb_alllianshudian.CheckedChanged += new global::System.EventHandler(this.ckb_CheckedChanged);
			this.ckb_shuju.AutoSize = true;
			this.ckb_shuju.Location = new global::System.Drawing.Point(431, 20);
			this.ckb_shuju.Name = "ckb_shuju";
			this.ckb_shuju.Size = new global::System.Drawing.Size(103, 18);
			this.ckb_shuju.TabIndex = 1;
			this.ckb_shuju.Text = "店 内 管 理";
			this.ckb_shuju.UseVisualStyleBackColor = true;
			this.ckb_shuju.CheckedChanged += new global::System.EventHandler(this.ckb_CheckedChanged);
			this.ckb_kehu.AutoSize = true;
			this.ckb_kehu.Location = new global::System.Drawing.Point(290, 21);
			this.ckb_kehu.Name = "ckb_kehu";
			this.ckb_kehu.Size = new global::System.Drawing.Size(103, 18);
			this.ckb_kehu.TabIndex = 1;
			this.ckb_kehu.Text = "会 员 管 理";
			this.ckb_kehu.UseVisualStyleBackColor = true;
			this.ckb_kehu.CheckedChanged += new global::System.EventHandler(this.ckb_CheckedChanged);
			this.ckb_yiwuguanli.AutoSize = true;
			this.ckb_yiwuguanli.Location = new global::System.Drawing.Point(148, 23);
			this.ckb_yiwuguanli.Name = "ckb_yiwuguanli";
			this.ckb_yiwuguanli.Size = new global::System.Drawing.Size(103, 18);
			this.ckb_yiwuguanli.TabIndex = 1;
			this.ckb_yiwuguanli.Text = "衣 物 管 理";
			this.ckb_yiwuguanli.UseVisualStyleBackColor = true;
			this.ckb_yiwuguanli.CheckedChanged += new global::System.EventHandler(this.ckb_CheckedChanged);
			this.ckb_jichushezhi.AutoSize = true;
			this.ckb_jichushezhi.Location = new global::System.Drawing.Point(9, 23);
			this.ckb_jichushezhi.Name = "ckb_jichushezhi";
			this.ckb_jichushezhi.Size = new global::System.Drawing.Size(103, 18);
			this.ckb_jichushezhi.TabIndex = 1;
			this.ckb_jichushezhi.Text = "基 础 设 置";
			this.ckb_jichushezhi.UseVisualStyleBackColor = true;
			this.ckb_jichushezhi.CheckedChanged += new global::System.EventHandler(this.ckb_CheckedChanged);
			this.ckb_listcaiwu.FormattingEnabled = true;
			this.ckb_listcaiwu.Items.AddRange(new object[]
			{
				"职员结账",
				"结账查询",
				"账目查询",
				"店内支出",
				"店内总账",
				"其他收入",
				"月账单",
				"年账单",
				"员工统计",
				"可疑卡查询",
				"短信群发",
				"消费记录",
				"消费统计",
				"短信查询",
				"微账单",
				"在线下单"
			});
			this.ckb_listcaiwu.Location = new global::System.Drawing.Point(428, 44);
			this.ckb_listcaiwu.Name = "ckb_listcaiwu";
			this.ckb_listcaiwu.Size = new global::System.Drawing.Size(140, 382);
			this.ckb_listcaiwu.TabIndex = 8;
			this.ckb_list_yiwu.FormattingEnabled = true;
			this.ckb_list_yiwu.Items.AddRange(new object[]
			{
				"收取衣物",
				"衣物送洗",
				"衣物上挂",
				"顾客取衣",
				"衣物返洗",
				"衣物退款",
				"票单打印",
				"附加信息",
				"未上挂衣物",
				"可下挂衣物",
				"衣物查询",
				"返洗查询",
				"退款查询",
				"衣物统计",
				"上门收衣",
				"预约下单",
				"客户评价"
			});
			this.ckb_list_yiwu.Location = new global::System.Drawing.Point(146, 44);
			this.ckb_list_yiwu.Name = "ckb_list_yiwu";
			this.ckb_list_yiwu.Size = new global::System.Drawing.Size(140, 382);
			this.ckb_list_yiwu.TabIndex = 8;
			this.ckb_list_yiwu.SelectedIndexChanged += new global::System.EventHandler(this.ckb_list_yiwu_SelectedIndexChanged);
			this.ckb_listhuiyuan.FormattingEnabled = true;
			this.ckb_listhuiyuan.Items.AddRange(new object[]
			{
				"会员发卡",
				"会员充值",
				"会员挂失",
				"会员退卡",
				"店内会员",
				"其他消费",
				"会员查询",
				"会员统计",
				"会员修改",
				"会员密码",
				"礼品兑换",
				"变更记录",
				"黑白名单",
				"信用卡还款",
				"散客管理",
				"信用卡调整",
				"信用卡账单"
			});
			this.ckb_listhuiyuan.Location = new global::System.Drawing.Point(287, 44);
			this.ckb_listhuiyuan.Name = "ckb_listhuiyuan";
			this.ckb_listhuiyuan.Size = new global::System.Drawing.Size(140, 382);
			this.ckb_listhuiyuan.TabIndex = 8;
			this.ckb_listjichu.FormattingEnabled = true;
			this.ckb_listjichu.Items.AddRange(new object[]
			{
				"衣物名称设置",
				"衣物说明管理",
				"衣物挂点设置",
				"衣物位置调整",
				"基本数据设置",
				"会员卡类设置",
				"店内活动设置",
				"积分礼品设置",
				"店内员工",
				"员工权限",
				"数据恢复",
				"数据清空",
				"操作日志",
				"软件升级",
				"手持机设置",
				"短信设置",
				"推送补发"
			});
			this.ckb_listjichu.Location = new global::System.Drawing.Point(5, 44);
			this.ckb_listjichu.Name = "ckb_listjichu";
			this.ckb_listjichu.Size = new global::System.Drawing.Size(140, 382);
			this.ckb_listjichu.TabIndex = 8;
			this.ds_yuangong.DataSetName = "NewDataSet";
			this.ds_yuangong.Tables.AddRange(new global::System.Data.DataTable[]
			{
				this.dt_yuanggong
			});
			this.dt_yuanggong.Columns.AddRange(new global::System.Data.DataColumn[]
			{
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn3,
				this.dataColumn4,
				this.dataColumn5
			});
			this.dt_yuanggong.TableName = "t_yuangong";
			this.dataColumn1.ColumnName = "yuangong_xingming";
			this.dataColumn2.ColumnName = "yuangong_bianhao";
			this.dataColumn3.ColumnName = "yuangong_mima";
			this.dataColumn4.ColumnName = "yuangongquanxian";
			this.dataColumn5.ColumnName = "id";
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Controls.Add(this.cbb_Person);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new global::System.Drawing.Point(3, 4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(730, 62);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "快捷设置";
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new global::System.Drawing.Point(505, 25);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new global::System.Drawing.Size(67, 18);
			this.radioButton3.TabIndex = 0;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "收银员";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.Click += new global::System.EventHandler(this.rdb_SelLimit);
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new global::System.Drawing.Point(392, 25);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new global::System.Drawing.Size(53, 18);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "店长";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new global::System.EventHandler(this.radioButton2_CheckedChanged);
			this.radioButton2.Click += new global::System.EventHandler(this.rdb_SelLimit);
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new global::System.Drawing.Point(242, 25);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new global::System.Drawing.Size(95, 18);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "系统管理员";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new global::System.EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton1.Click += new global::System.EventHandler(this.rdb_SelLimit);
			this.cbb_Person.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_Person.FormattingEnabled = true;
			this.cbb_Person.Location = new global::System.Drawing.Point(75, 22);
			this.cbb_Person.Name = "cbb_Person";
			this.cbb_Person.Size = new global::System.Drawing.Size(121, 21);
			this.cbb_Person.TabIndex = 11;
			this.cbb_Person.SelectedIndexChanged += new global::System.EventHandler(this.cbb_Person_SelectedIndexChanged);
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(6, 25);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(63, 14);
			this.label5.TabIndex = 1;
			this.label5.Text = "员工编号";
			this.bt_esc.BackgroundImage = (global::System.Drawing.Image)resources.GetObject("bt_esc.BackgroundImage");
			this.bt_esc.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.bt_esc.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.bt_esc.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
			this.bt_esc.ForeColor = global::System.Drawing.SystemColors.ButtonHighlight;
			this.bt_esc.Location = new global::System.Drawing.Point(407, 532);
			this.bt_esc.Name = "bt_esc";
			this.bt_esc.Size = new global::System.Drawing.Size(80, 38);
			this.bt_esc.TabIndex = 24;
			this.bt_esc.Text = "退出";
			this.bt_esc.MouseLeave += new global::System.EventHandler(this.bt_esc_MouseLeave);
			this.bt_esc.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
			this.bt_ok.BackgroundImage = (global::System.Drawing.Image)resources.GetObject("bt_ok.BackgroundImage");
			this.bt_ok.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.bt_ok.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
			this.bt_ok.ForeColor = global::System.Drawing.SystemColors.ButtonHighlight;
			this.bt_ok.Location = new global::System.Drawing.Point(215, 532);
			this.bt_ok.Name = "bt_ok";
			this.bt_ok.Size = new global::System.Drawing.Size(80, 38);
			this.bt_ok.TabIndex = 23;
			this.bt_ok.Text = "确定";
			this.bt_ok.Click += new global::System.EventHandler(this.bt_ok_Click);
			this.bt_ok.MouseLeave += new global::System.EventHandler(this.bt_esc_MouseLeave);
			this.bt_ok.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
			this.button2.BackgroundImage = global::launder.Properties.Resources.批量背景1;
			this.button2.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
			this.button2.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
			this.button2.ForeColor = global::System.Drawing.SystemColors.ButtonHighlight;
			this.button2.Location = new global::System.Drawing.Point(311, 532);
			this.button2.Name = "button2";
			this.button2.Size = new global::System.Drawing.Size(80, 38);
			this.button2.TabIndex = 25;
			this.button2.Text = "权限设置";
			this.button2.Click += new global::System.EventHandler(this.button2_Click);
			this.button2.MouseLeave += new global::System.EventHandler(this.bt_esc_MouseLeave);
			this.button2.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.bt_esc_MouseMove);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.White;
			this.CancelButton = this.bt_esc;
			base.ClientSize = new global::System.Drawing.Size(741, 578);
			base.Controls.Add(this.bt_esc);
			base.Controls.Add(this.bt_ok);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.gb_quanxian);
			this.Font = new global::System.Drawing.Font("宋体", 10f);
			this.ForeColor = global::System.Drawing.SystemColors.Highlight;
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = "Frm_PersonnelSet";
			this.ShowIcon = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "员工权限";
			this.FormClosed += new global::System.Windows.Forms.FormClosedEventHandler(this.C_dianyuanxinxi_FormClosed);
			base.Load += new global::System.EventHandler(this.C_dianyuanxinxi_Load);
			this.gb_quanxian.ResumeLayout(false);
			this.gb_quanxian.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.ds_yuangong).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.dt_yuanggong).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
