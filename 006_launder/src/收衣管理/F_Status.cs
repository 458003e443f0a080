/*
 * Lets the user pick condition statuses for one garment from three checkbox lists, then writes the
 * joined result to XmlClass.zhuangtai. The numbered list listView1 is paged from t_yiwu_zhuangtai
 * through member.GetClothesztfy and redrawn by LoadListViewNumber, which also refreshes the total
 * count, the page count and the paging buttons. The default and common lists come from
 * DefaultStatus.xml instead. Paging, sorting and searching replace listView1's items, so each of
 * them first saves the page's checked names into zhuang_tai[pages - 1] as "name-name-"; the redraw
 * then re-checks rows found there or in zhuangss, which holds the statuses the garment had on
 * opening. F_Status_Load must run first, because it reads the old statuses before clearing
 * XmlClass.zhuangtai and creates the page slots the other handlers index. On confirm,
 * btnEnter_Click adds the checks from all three lists, joins every slot, trims the final '-' and
 * passes the string to XmlClass.updatezhuangtai.
 */
using launder.新功能;
using launder.launder_class;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace launder.收衣管理
{
    /// <summary>
    /// 状态界面
    /// </summary>
    public class F_Status : Form
    {
        #region 全局变量
        public delegate void mydlt();
        /// <summary>
        /// Current page of listView1, counted from 1, so zhuang_tai is indexed with pages - 1. The
        /// field is static, so every F_Status instance shares it, and F_Status_Load resets it to 1.
        /// </summary>
        public static int pages = 0;//pages页
        /// <summary>
        /// Page count of t_yiwu_zhuangtai, rounded up. Every LoadListViewNumber call recomputes it,
        /// and it is used to disable the next button on the last page.
        /// </summary>
        public static int totalpages = 0;//总页数
        /// <summary>
        /// Rows per page. It stays 0 until LoadListViewNumber sets it to 84, and it is multiplied
        /// by the page index to get each page's first display number.
        /// </summary>
        public static int page = 0;//条数
        
        #endregion
        #region 控件
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button shangye;
        private System.Windows.Forms.Button xiaye;
        /// <summary>
        /// Paged, numbered database list. Each item's text is "name\n[number]", and
        /// LoadListViewNumber stores the row's zhujifu value in its Tag.
        /// </summary>
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Search box. Its text filters listView1 as it changes, and when nothing is checked on
        /// confirm it becomes a new status.
        /// </summary>
        private System.Windows.Forms.TextBox tb_zhujifu;
        /// <summary>
        /// ckb_time and ckb_rate choose the sort column used for paging. Their handlers keep at
        /// most one of the two checked.
        /// </summary>
        private System.Windows.Forms.CheckBox ckb_time;
        private System.Windows.Forms.CheckBox ckb_rate;
        private System.Windows.Forms.Panel pan_top;
        private System.Windows.Forms.Button bt_esc;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Default statuses, read from the DefaultStatus table of DefaultStatus.xml and loaded
        /// already checked.
        /// </summary>
        private System.Windows.Forms.ListView lv_default;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Common statuses, read from the UsuallyStatus table and loaded unchecked.
        /// </summary>
        private System.Windows.Forms.ListView lv_changyong;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.Button bt_moren;
        private System.Windows.Forms.Button bt_changyong;
        #endregion
        #region Private 变量

        int _x0;
        int _y0;
        #region  自定义对象
        /// <summary>
        /// Helper used for the SQL calls (p_exen, p_fieldvalue, p_dataIsNull), the error message
        /// box, and several flags set on load, on confirm and on close.
        /// </summary>
        launder_class.local_class local_class = new local_class();
        /// <summary>
        /// Keypad digits typed so far. It is cleared on load, when it reaches the required width,
        /// and after button1_Click_1 reloads the list.
        /// </summary>
        string Number = "";
        /// <summary>
        /// zhuangtaiss appends to this list and nothing clears it, so repeated calls add duplicate
        /// names. Every lookup uses ArrayList.Contains, which gives the same answer with or without
        /// repeats.
        /// </summary>
        private ArrayList  zhuangss = new ArrayList();//该衣物在界面选中的状态

        /// <summary>
        /// One string per page, indexed by pages - 1, holding that page's picks as "name-".
        /// LoadListViewNumber appends the slots, and btnEnter_Click may append one more slot for
        /// typed text.
        /// </summary>
        ArrayList zhuang_tai = new ArrayList();//保存该衣物的状态
        /// <summary>
        /// Row count of t_yiwu_zhuangtai, refreshed by LoadListViewNumber. It is the upper limit
        /// for keypad numbers and sets the width they are padded to.
        /// </summary>
        int status =0;//状态总数
        #endregion
        /// <summary>
        /// Supplies GetClothesztfy, the paged query behind every listView1 reload.
        /// </summary>
        private Member member = new Member();
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public F_Status()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        #endregion

        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard Dispose pattern: owned components are released only on an explicit dispose,
            // never from a finalizer.
            if (disposing)
            {
                // components owns imageList1, which InitializeComponent created with it.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then releases its child controls and its window handle.
            base.Dispose(disposing);
        }
        #endregion
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Status));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("有油渍");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("尽量洗");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("开线");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("有血渍");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("吊扣");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("洗后易掉色");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("泡泡糖");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("掉毛");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("褪色");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("磨破");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("装饰品掉");
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.bt_esc = new System.Windows.Forms.Button();
            this.ckb_time = new System.Windows.Forms.CheckBox();
            this.ckb_rate = new System.Windows.Forms.CheckBox();
            this.tb_zhujifu = new System.Windows.Forms.TextBox();
            this.shangye = new System.Windows.Forms.Button();
            this.xiaye = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.pan_top = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_moren = new System.Windows.Forms.Button();
            this.lv_default = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bt_changyong = new System.Windows.Forms.Button();
            this.lv_changyong = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.btnEnter = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Location = new System.Drawing.Point(5, 293);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1019, 466);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("宋体", 9F);
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(3, 22);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1013, 441);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lv_default_MouseDown);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 500;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 500;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 500;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 500;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 500;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Width = 500;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(40, 15);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.bt_esc);
            this.groupBox8.Controls.Add(this.ckb_time);
            this.groupBox8.Controls.Add(this.btnEnter);
            this.groupBox8.Controls.Add(this.ckb_rate);
            this.groupBox8.Controls.Add(this.tb_zhujifu);
            this.groupBox8.Controls.Add(this.shangye);
            this.groupBox8.Controls.Add(this.xiaye);
            this.groupBox8.Controls.Add(this.label51);
            this.groupBox8.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox8.Location = new System.Drawing.Point(0, 93);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(1024, 59);
            this.groupBox8.TabIndex = 27;
            this.groupBox8.TabStop = false;
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            // 
            // bt_esc
            // 
            this.bt_esc.BackColor = System.Drawing.Color.Transparent;
            this.bt_esc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_esc.BackgroundImage")));
            this.bt_esc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_esc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_esc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_esc.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_esc.ForeColor = System.Drawing.Color.White;
            this.bt_esc.Location = new System.Drawing.Point(412, 17);
            this.bt_esc.Name = "bt_esc";
            this.bt_esc.Size = new System.Drawing.Size(90, 33);
            this.bt_esc.TabIndex = 107;
            this.bt_esc.Text = "退出 ESC";
            this.bt_esc.UseVisualStyleBackColor = false;
            this.bt_esc.Click += new System.EventHandler(this.bt_esc_Click);
            this.bt_esc.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.bt_esc.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // ckb_time
            // 
            this.ckb_time.AutoSize = true;
            this.ckb_time.Location = new System.Drawing.Point(797, 24);
            this.ckb_time.Name = "ckb_time";
            this.ckb_time.Size = new System.Drawing.Size(123, 20);
            this.ckb_time.TabIndex = 106;
            this.ckb_time.Text = "使用时间排序";
            this.ckb_time.UseVisualStyleBackColor = true;
            this.ckb_time.CheckedChanged += new System.EventHandler(this.ckb_time_CheckedChanged);
            // 
            // ckb_rate
            // 
            this.ckb_rate.AutoSize = true;
            this.ckb_rate.Location = new System.Drawing.Point(700, 24);
            this.ckb_rate.Name = "ckb_rate";
            this.ckb_rate.Size = new System.Drawing.Size(91, 20);
            this.ckb_rate.TabIndex = 105;
            this.ckb_rate.Text = "频率排序";
            this.ckb_rate.UseVisualStyleBackColor = true;
            this.ckb_rate.CheckedChanged += new System.EventHandler(this.ckb_rate_CheckedChanged);
            // 
            // tb_zhujifu
            // 
            this.tb_zhujifu.Location = new System.Drawing.Point(176, 22);
            this.tb_zhujifu.Name = "tb_zhujifu";
            this.tb_zhujifu.Size = new System.Drawing.Size(134, 26);
            this.tb_zhujifu.TabIndex = 53;
            this.tb_zhujifu.TextChanged += new System.EventHandler(this.tb_zhujifu_TextChanged);
            // 
            // shangye
            // 
            this.shangye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shangye.BackgroundImage")));
            this.shangye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.shangye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shangye.ForeColor = System.Drawing.Color.White;
            this.shangye.Location = new System.Drawing.Point(508, 17);
            this.shangye.Name = "shangye";
            this.shangye.Size = new System.Drawing.Size(90, 33);
            this.shangye.TabIndex = 7;
            this.shangye.Text = "上页";
            this.shangye.Click += new System.EventHandler(this.shangye_Click);
            this.shangye.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.shangye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // xiaye
            // 
            this.xiaye.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xiaye.BackgroundImage")));
            this.xiaye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.xiaye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xiaye.ForeColor = System.Drawing.Color.White;
            this.xiaye.Location = new System.Drawing.Point(604, 17);
            this.xiaye.Name = "xiaye";
            this.xiaye.Size = new System.Drawing.Size(90, 33);
            this.xiaye.TabIndex = 6;
            this.xiaye.Text = "下页";
            this.xiaye.Click += new System.EventHandler(this.xiaye_Click);
            this.xiaye.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.xiaye.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(90, 23);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(80, 20);
            this.label51.TabIndex = 0;
            this.label51.Text = "衣物状态";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_top
            // 
            this.pan_top.BackColor = System.Drawing.Color.Transparent;
            this.pan_top.BackgroundImage = global::launder.Properties.Resources.wuhao;
            this.pan_top.Location = new System.Drawing.Point(0, 0);
            this.pan_top.Name = "pan_top";
            this.pan_top.Size = new System.Drawing.Size(1024, 81);
            this.pan_top.TabIndex = 78;
            this.pan_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
            this.pan_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.bt_moren);
            this.groupBox2.Controls.Add(this.lv_default);
            this.groupBox2.Location = new System.Drawing.Point(5, 154);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1019, 66);
            this.groupBox2.TabIndex = 79;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "默认状态";
            // 
            // bt_moren
            // 
            this.bt_moren.BackgroundImage = global::launder.Properties.Resources.取衣按钮1;
            this.bt_moren.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_moren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_moren.ForeColor = System.Drawing.Color.White;
            this.bt_moren.Location = new System.Drawing.Point(22, 23);
            this.bt_moren.Name = "bt_moren";
            this.bt_moren.Size = new System.Drawing.Size(90, 33);
            this.bt_moren.TabIndex = 108;
            this.bt_moren.Text = "设置";
            this.bt_moren.UseVisualStyleBackColor = true;
            this.bt_moren.Click += new System.EventHandler(this.button1_Click_2);
            this.bt_moren.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.bt_moren.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // lv_default
            // 
            this.lv_default.BackColor = System.Drawing.Color.White;
            this.lv_default.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_default.CheckBoxes = true;
            this.lv_default.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lv_default.Font = new System.Drawing.Font("宋体", 9F);
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            listViewItem3.Checked = true;
            listViewItem3.StateImageIndex = 1;
            this.lv_default.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lv_default.LargeImageList = this.imageList1;
            this.lv_default.Location = new System.Drawing.Point(119, 14);
            this.lv_default.Name = "lv_default";
            this.lv_default.Size = new System.Drawing.Size(891, 47);
            this.lv_default.TabIndex = 112;
            this.lv_default.UseCompatibleStateImageBehavior = false;
            this.lv_default.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lv_default_MouseDown);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 500;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Width = 500;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 500;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 500;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Width = 500;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Width = 500;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.bt_changyong);
            this.groupBox3.Controls.Add(this.lv_changyong);
            this.groupBox3.Location = new System.Drawing.Point(5, 229);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1019, 66);
            this.groupBox3.TabIndex = 80;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "常用状态";
            // 
            // bt_changyong
            // 
            this.bt_changyong.BackgroundImage = global::launder.Properties.Resources.取衣按钮1;
            this.bt_changyong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_changyong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_changyong.ForeColor = System.Drawing.Color.White;
            this.bt_changyong.Location = new System.Drawing.Point(22, 25);
            this.bt_changyong.Name = "bt_changyong";
            this.bt_changyong.Size = new System.Drawing.Size(90, 33);
            this.bt_changyong.TabIndex = 114;
            this.bt_changyong.Text = "设置";
            this.bt_changyong.UseVisualStyleBackColor = true;
            this.bt_changyong.Click += new System.EventHandler(this.bt_changyong_Click);
            this.bt_changyong.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.bt_changyong.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // lv_changyong
            // 
            this.lv_changyong.BackColor = System.Drawing.Color.White;
            this.lv_changyong.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_changyong.CheckBoxes = true;
            this.lv_changyong.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.lv_changyong.Font = new System.Drawing.Font("宋体", 9F);
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            listViewItem10.StateImageIndex = 0;
            listViewItem11.StateImageIndex = 0;
            this.lv_changyong.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lv_changyong.LargeImageList = this.imageList1;
            this.lv_changyong.Location = new System.Drawing.Point(122, 14);
            this.lv_changyong.Name = "lv_changyong";
            this.lv_changyong.Size = new System.Drawing.Size(891, 47);
            this.lv_changyong.TabIndex = 113;
            this.lv_changyong.UseCompatibleStateImageBehavior = false;
            this.lv_changyong.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lv_default_MouseDown);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Width = 500;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Width = 500;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Width = 500;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Width = 500;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Width = 500;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Width = 500;
            // 
            // btnEnter
            // 
            this.btnEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.BackgroundImage")));
            this.btnEnter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Location = new System.Drawing.Point(316, 17);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(90, 33);
            this.btnEnter.TabIndex = 26;
            this.btnEnter.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            this.btnEnter.MouseLeave += new System.EventHandler(this.xiaye_MouseLeave);
            this.btnEnter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_paizhao_MouseMove);
            // 
            // F_Status
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::launder.Properties.Resources.背景图;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1024, 746);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pan_top);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "F_Status";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物状态";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.F_Status_Closing);
            this.Closed += new System.EventHandler(this.F_Status_Closed);
            this.Load += new System.EventHandler(this.F_Status_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F_Status_KeyUp);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// 衣物状态数组处理并存储
        /// </summary>
        private void zhuangtaiss()
        {
            // Counts the '-' separators in the saved status string. A non-empty string with no '-'
            // still counts as one status, so s is 0 only when the string is empty.
            int s = System.Text.RegularExpressions.Regex.Matches(XmlClass.zhuangtai, "-").Count;
            if (XmlClass.zhuangtai.IndexOf("-") == -1 && XmlClass.zhuangtai != "")
                s = 1;
            // The array is sized from the separator count, but Split below replaces it, so that
            // count does not limit how many names are kept. For example, "a-b" counts one '-' yet
            // yields two names.
            string[] ss = new string[s];
            if (s > 0)
            {
                // A whitespace-only string gives s = 1 above but fails this test, so no name is
                // added.
                if (XmlClass.zhuangtai.Trim() != "")
                {
                    // Split keeps every piece, including an empty one after a trailing '-'. Each
                    // piece is added to zhuangss, which later pre-checks list items whose name
                    // matches exactly.
                    ss = XmlClass.zhuangtai.Split('-');
                    // Example: "有油渍-开线" adds "有油渍" and "开线", while "有油渍-" adds "有油渍" followed by
                    // an empty entry.
                    for (int j = 0; j < ss.Length; j++)
                    {
                        zhuangss.Add(ss[j]);
                    }
                    if (ss.Length == 0)
                    {
                        zhuangss.Add(XmlClass.zhuangtai);
                    }
                }
            }
        }
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Status_Load(object sender, EventArgs e)
        {
            // This must run before XmlClass.zhuangtai is cleared below, because it reads the
            // garment's existing statuses from that string.
            zhuangtaiss();
            // The result string is rebuilt from scratch in btnEnter_Click, so it starts empty
            // here.
            XmlClass.zhuangtai = "";
            // Keypad digits left from an earlier use are dropped, so the first keypress starts a
            // new number.
            Number = "";
            // Resets three local_class flags before the lists are filled.
            local_class.ptzhuangtai = false;
            local_class.qtzhuangtai = false;
            local_class.pyzhuangtai = false;
            // Clears the custom-dialog result, which button1_Click_1 appends to the last page's
            // slot after the dialog closes.
            XmlClass.zhuangtai_zidingyi = "";
            // Page numbers start at 1. zhuang_tai is indexed by pages - 1.
            pages = 1;
            // ListView.Clear removes the designer columns as well as the items. LoadListViewNumber
            // then refills the items.
            listView1.Clear();
            DataSet ds = new DataSet();
            // Loads page 1 in order_id order. Neither sort box is checked at this point.
            ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "order_id");
            int s = ds.Tables[0].Rows.Count;
            // This also fills zhuang_tai with one empty slot per page. The slots must exist before
            // any paging or confirming indexes into them.
            LoadListViewNumber(ds);
            // Default statuses load pre-checked and common statuses load unchecked. Both come from
            // DefaultStatus.xml, not the database.
            Loadds(lv_default, true);
            // The three lists are filled independently, so a name can appear both here and in
            // listView1.
            Loadds(lv_changyong, false);
        }

        /// <summary>
        /// 加载衣物状态
        /// </summary>
        private void LoadListView()
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 加载确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // An empty list means the search text matched nothing. Typed text longer than 2
            // characters is then treated as a new status and recorded.
            if (listView1.Items.Count <= 0)
            {
                // Example: "开线" (2 characters) is ignored, while "开线了" (3 characters) is accepted.
                if (tb_zhujifu.Text.Trim().Length > 2)
                {
                    // The typed text goes into a new slot after all the page slots, so the join
                    // below places it after every page's picks.
                    zhuang_tai.Add(tb_zhujifu.Text.Trim());
                    XmlClass.stateself = true;
                    // The row is inserted first so that the count update on the next line finds it
                    // and records this use.
                    Add_ZhuangTai();
                    UpdateYiWuZhuangTai(tb_zhujifu.Text.Trim());
                }
            }
            // Removes unchecked listView1 names from the current page's slot, so unchecking an
            // item that an earlier save put there takes effect.
            foreach (ListViewItem item in listView1.Items)
            {
                if (!item.Checked && item.Text.IndexOf("\n") != -1)
                {
                    string n = item.Text.Substring(0, item.Text.IndexOf("\n"));
                    // Prefixing '-' lets the first name match as well. Example: slot "有油渍-开线-"
                    // with n = "开线" becomes "-有油渍-开线-", then "-有油渍-", then "有油渍-".
                    zhuang_tai[pages - 1] = ("-" + zhuang_tai[pages - 1]).Replace("-" + n + "-", "-").Substring(1);
                }
            }
            // With nothing checked in any of the three lists, the typed text is used as the status
            // instead.
            if (listView1.CheckedItems.Count <= 0 && lv_default.CheckedItems.Count <= 0 && lv_changyong.CheckedItems.Count <= 0)
            {
                // Items.Count > 0 stops this from repeating the empty-list branch above, which has
                // already taken the typed text.
                if (tb_zhujifu.Text.Trim().Length > 2 && listView1.Items.Count > 0)
                {
                    zhuang_tai.Add(tb_zhujifu.Text.Trim());
                    XmlClass.stateself = true;
                    Add_ZhuangTai();
                    UpdateYiWuZhuangTai(tb_zhujifu.Text.Trim());
                }

            }
            else
            {
                // Default and common items are plain names. Only listView1 items carry the
                // "\n[number]" suffix that has to be cut off, and only those bump the usage count.
                SetStatus(lv_default, false);
                // Names are appended in list order (default, then common, then listView1), and
                // that order is kept in the saved string.
                SetStatus(lv_changyong, false);
                SetStatus(listView1, true);
            }
            // Each zhuang_tai slot holds one page's picks as "name-name-". Joining the slots gives
            // every page's selections.
            for (int g = 0; g < zhuang_tai.Count; g++)
            {
                // XmlClass.zhuangtai was cleared on load, so on the first confirm the string is
                // built from the slots alone. ArrayList holds objects, hence ToString.
                XmlClass.zhuangtai += zhuang_tai[g].ToString();
            }
            if (XmlClass.zhuangtai != "")
            {
                // Drops the trailing separator, e.g. "有油渍-开线-" becomes "有油渍-开线".
                int s = XmlClass.zhuangtai.Substring(XmlClass.zhuangtai.Length - 1, 1).IndexOf("-");
                if (s != -1)
                {
                    XmlClass.zhuangtai = XmlClass.zhuangtai.Substring(0, XmlClass.zhuangtai.LastIndexOf("-"));
                }
            }
            // An empty selection falls back to the typed text, or to "无" so the stored value is
            // never empty.
            if (XmlClass.zhuangtai == "")
            {
                // The raw, untrimmed text is stored here, not the trimmed text used in the other
                // branches.
                if (tb_zhujifu.Text.Trim() != "")
                {
                    XmlClass.zhuangtai = tb_zhujifu.Text;
                }
                else
                {
                    XmlClass.zhuangtai = "无";
                }
            }
            // Runs on every confirm, including when XmlClass.state keeps the form open.
            XmlClass.updatezhuangtai();
            // If XmlClass.state is set, it is reset and the form stays open. Otherwise the form is
            // closed.
            if (XmlClass.state)
            {
                XmlClass.state = false;
            }
            else
            {
                // F_Status_Closed also disposes the form once Close raises it.
                this.Close();
                GC.SuppressFinalize(this);
            }
            // Sets a flag on local_class once confirm finishes.
            local_class.jzlistview = true;
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="is_update">是否更新状态</param>
        private void SetStatus(ListView lv, bool is_update)
        {
            // Adds each checked item's name to the current page's slot, zhuang_tai[pages - 1].
            if (lv.CheckedItems.Count > 0)
            {
                for (int i = 0; i < lv.CheckedItems.Count; i++)
                {
                    string zhuangtai = lv.CheckedItems[i].Text.Trim();
                    string s = zhuangtai;
                    if (is_update)
                    {
                        // listView1 items read "name\n[007]". Everything before the newline is the
                        // name saved and counted.
                        int t = zhuangtai.IndexOf("\n") + 1;
                        // Example: "有油渍\n[007]" has its newline at index 3, so t = 4 and s =
                        // "有油渍".
                        s = zhuangtai.Substring(0, t - 1);
                        // The count is updated before the duplicate test, so a name already in the
                        // slot still gets its cishu and zuihou_date updated.
                        UpdateYiWuZhuangTai(s);
                    }
                    if (s != "")
                    {
                        // The '-' is appended before the duplicate test, so a name already in the
                        // slot is not added twice. The test is a substring match.
                        s = s + "-";
                        string z = zhuang_tai[pages - 1].ToString();
                        if (z.IndexOf(s) == -1)
                        {
                            // Example: slot "有油渍-" plus "开线-" becomes "有油渍-开线-".
                            zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + s;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Dispose();
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 按数字键选择状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Status_KeyUp(object sender, KeyEventArgs e)
        {
            // weishu is how many keypad digits make one number. It equals the digit count of the
            // total status count, e.g. 170 statuses means 3 digits, so 7 is typed as "007".
            int weishu = 1;
            if (status <= 9)
            {
                weishu = 1;
            }
            else if (status > 9 && status <= 99)
            {
                weishu = 2;
            }
            else if (status > 99 && status <= 999)
            {
                weishu = 3;
            }
            else if (status > 999)
            {
                // Above 999 statuses the width stays at 4 digits, so a number above 9999 cannot be
                // typed.
                weishu = 4;
            }
            // Each numpad key adds one digit to Number. Nothing happens until Number reaches
            // weishu digits.
            if (e.KeyData == Keys.NumPad1)
            {
                Number += "1";
                // Worked path with 120 statuses (width 3): keys 0, 1 and 2 build "0", "01" and
                // "012". Only at three digits is 12 parsed and looked up.
                if (Number.Length == weishu)
                {
                    // Numbers above the total count are rejected. The buffer is cleared so the
                    // next key starts a new number.
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        // zhuangtaihao reads the bracketed number back from each item's text, so
                        // the match follows the displayed number, not the item index.
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            // Finds the row showing this number. Numbers on other pages match no
                            // row and are simply cleared.
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                // Typing a number toggles that item, so typing it again unchecks
                                // it.
                                if (listView1.Items[i].Checked == false)
                                {
                                    // Only the check mark changes here. zhuang_tai picks up the
                                    // change later, when the page is left or the form confirms.
                                    listView1.Items[i].Checked  = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        // Reached when no row on this page matched. The buffer is cleared so the
                        // next digit starts a new number.
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad2)
            {
                // Same handling as the NumPad1 branch, with digit 2 appended: range test, lookup
                // by displayed number, toggle, then clear.
                Number += "2";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }

                                Number = "";
                                break;
                            }

                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad3)
            {
                // Same handling as the NumPad1 branch, with digit 3 appended.
                Number += "3";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }

                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad4)
            {
                // Same handling as the NumPad1 branch, with digit 4 appended.
                Number += "4";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad5)
            {
                // Same handling as the NumPad1 branch, with digit 5 appended.
                Number += "5";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad6)
            {
                // Same handling as the NumPad1 branch, with digit 6 appended.
                Number += "6";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }

                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad7)
            {
                // Same handling as the NumPad1 branch, with digit 7 appended.
                Number += "7";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }

                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad8)
            {
                // Same handling as the NumPad1 branch, with digit 8 appended.
                Number += "8";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad9)
            {
                // Same handling as the NumPad1 branch, with digit 9 appended.
                Number += "9";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
            else if (e.KeyData == Keys.NumPad0)
            {
                // Zero is never above status, so "0" or "000" passes the range test. Numbering
                // starts at 1, so no row matches and the buffer simply clears.
                Number += "0";
                if (Number.Length == weishu)
                {
                    if (int.Parse(Number) > status)
                    {
                        local_class.message_erro(Number + "编号不存在，请重新输入！");
                        Number = "";
                        btnEnter.Focus();
                    }
                    else
                    {
                        for (int i = 0; i < listView1.Items.Count; i++)
                        {
                            if (zhuangtaihao(listView1.Items[i]) == int.Parse(Number))
                            {
                                if (listView1.Items[i].Checked == false)
                                {
                                    listView1.Items[i].Checked = true;
                                }
                                else
                                {
                                    listView1.Items[i].Checked = false;
                                }
                                Number = "";
                                break;
                            }
                        }
                        Number = "";
                    }
                }
            }
        }
        /// <summary>
        /// 加载自定义按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            // Opens the custom-status dialog. Its result is read back from
            // XmlClass.zhuangtai_zidingyi below.
            XmlClass.stateself = true;
            // ShowDialog blocks until the custom dialog closes, so zhuangtai_zidingyi is already
            // set when the lines below read it.
            F_shuoming_zidingyi f = new F_shuoming_zidingyi();
            f.ShowDialog();
            // There is nothing to save or show until LoadListViewNumber has created the page
            // slots.
            int cishu = zhuang_tai.Count;
            if (cishu == 0)
                return;
            //将当页信息添加到临时列表
            zhuang_tai[pages - 1] = "";
            
            // Saves the current page's checked names before the list is cleared.
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                // Same save step as in xiaye_Click: each checked name is cut at its newline and
                // stored as "name-".
                string zhuangtai = listView1.CheckedItems[i].Text.Trim();
                int b = zhuangtai.IndexOf("\n") + 1;
                string s = zhuangtai.Substring(0, b - 1);
                zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + s + "-";
            }
            listView1.Items.Clear();
            // Jumps to the last page, where a newly added status appears under order_id ordering.
            // The custom text is appended to that page's slot.
            pages = totalpages;

            zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + XmlClass.zhuangtai_zidingyi;
            // pages was just set to totalpages, so next is disabled here. Previous stays enabled
            // unless there is only one page.
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            // start is the number of rows on earlier pages, so the first row here is numbered
            // start + 1.
            long start = page * (pages - 1);
            long stop = page * pages;
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // Fetched without a sort column argument, unlike the paging and search handlers.
            ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages);
            // The list was cleared above, so an empty result leaves it empty. LoadListViewNumber
            // differs here, because it keeps the old items.
            if (ds.Tables[0].Rows.Count != 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // start counts up from the page offset. With 84 rows per page, page 3 numbers
                    // its rows 169, 170 and so on.
                    start++;
                    string line = start.ToString();
                    // Pads each number to the same width as the total count, e.g. 5 with 120
                    // statuses becomes "005". This matches the keypad digit count.
                    if (status <= 9)
                    {
                        line = line;
                    }
                    else if (status > 9 && status <= 99)
                    {
                        // Pads to two digits, e.g. row 7 of 45 statuses becomes "07".
                        for (; line.Length < 2; )
                        {
                            line = "0" + line;
                        }
                    }
                    else if (status > 99 && status <= 999)
                    {
                        for (; line.Length < 3; )
                        {
                            line = "0" + line;
                        }
                    }
                    else if (status > 999)
                    {
                        for (; line.Length < 4; )
                        {
                            line = "0" + line;
                        }
                    }
                    
                    // Items added here get no Tag, so getfind keeps them whatever the query is.
                    listView1.Items.Add(ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString() + "\n[" + line + "]");
                    // Pre-checks rows already picked on this page (substring match) or rows the
                    // garment had when the form opened.
                    if (zhuang_tai[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()) != -1)
                    {
                        // The custom text just appended to this slot can also check a row whose
                        // name it contains.
                        listView1.Items[i].Checked = true;
                    }
                    if (zhuangss.Contains(ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        listView1.Items[i].Checked = true;
                    }
                }
            }
            // Any partly typed keypad number is dropped after the reload.
            Number = "";
            ds.Dispose();
        }
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            // Esc closes the form straight away. Nothing is written to XmlClass.zhuangtai.
            if (e.KeyData == Keys.Escape) { this.Close(); GC.SuppressFinalize(this); }
            // Z opens the custom-status dialog. Up and Down page only when the matching button is
            // enabled.
            if (e.KeyData == Keys.Z)
            {
                // Z reaches here only while listView1 has focus, so typing Z in the search box
                // does not open the dialog.
                button1_Click_1(sender, e);
            }
            if (e.KeyData == Keys.Up)
            {
                if (shangye.Enabled)
                {
                    // The KeyEventArgs is passed on as EventArgs, and shangye_Click ignores both
                    // arguments.
                    shangye_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
            if (e.KeyData == Keys.Down)
            {
                if (xiaye.Enabled)
                {
                    // Down at the last page does nothing, because xiaye is disabled there.
                    xiaye_Click(sender, e);
                }
                else
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 下页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xiaye_Click(object sender, EventArgs e)
        {
            // The slots are created by LoadListViewNumber. Without them there is no page to save.
            if (zhuang_tai.Count == 0)
                return;
            //将当页信息添加到临时列表
            zhuang_tai[pages - 1] = "";
            // Rebuilds this page's slot from the current checks, so items unchecked since the last
            // save drop out of it.
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string zhuangtai = listView1.CheckedItems[i].Text.Trim();
                int b = zhuangtai.IndexOf("\n") + 1;
                string s = zhuangtai.Substring(0, b - 1);
                zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + s + "-";
            }
            //下一页
            pages += 1;
            DataSet ds = null;
            // Paging keeps the active sort: cishu for frequency, zuihou_date for last use, and
            // order_id otherwise.
            if (ckb_rate.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "cishu");
                LoadListViewNumber(ds);
            }
            else if (ckb_time.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "zuihou_date");
                LoadListViewNumber(ds);
            }
            else
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "order_id");
            }
            int s2 = ds.Tables[0].Rows.Count;
            // Redraws the new page, re-checks rows saved in its slot or in zhuangss, and updates
            // both paging buttons.
            LoadListViewNumber(ds);
        }
        /// <summary>
        /// 上页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shangye_Click(object sender, EventArgs e)
        {

            // Indexes the slot without a guard. The button is disabled on page 1 by
            // LoadListViewNumber during load, so pages - 1 is at least 1 here.
            zhuang_tai[pages - 1] = "";
            for (int i = 0; i < listView1.CheckedItems.Count; i++)
            {
                string zhuangtai = listView1.CheckedItems[i].Text.Trim();
                int b = zhuangtai.IndexOf("\n") + 1;
                // Items without a newline are skipped, so Substring never receives -1.
                if (b > 0)
                {
                    string s = zhuangtai.Substring(0, b - 1);
                    zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + s + "-";
                }
            }
            // Never goes below 1, because both Up and the button act only while shangye is
            // enabled.
            pages -= 1;
            DataSet ds = null;
            if (ckb_rate.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "cishu");
                LoadListViewNumber(ds);
            }
            else if (ckb_time.Checked)
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "zuihou_date");
                LoadListViewNumber(ds);
            }
            else
            {
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "order_id");
            }
            int s2 = ds.Tables[0].Rows.Count;
            LoadListViewNumber(ds);
        }
        /// <summary>
        /// enter键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the same way as the confirm button.
            if (e.KeyData == Keys.Return)
            {
                // Return is handled on KeyDown. The other list shortcuts are handled in
                // listView1_KeyUp.
                btnEnter_Click(sender, e);
            }
        }
        /// <summary>
        /// 界面关闭前设置标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Status_Closed(object sender, EventArgs e)
        {
            // Sets a flag on local_class when the form closes.
            local_class.formchange = true;
            // Closing through btnEnter_Click, bt_esc_Click or Esc raises this event, so the flag
            // is set whichever way the form closes.
            this.Dispose();
        }
        /// <summary>
        /// 界面关闭前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F_Status_Closing(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// 列表单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (listView1.Items[i].Selected)
                {
                    listView1.Items[i].Checked = true;
                }
                else
                {
                    listView1.Items[i].Checked = false;
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 加载查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_find_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="jianpin"></param>
        private void getfind(ListView lv,string jianpin)
        {
            // Saves the current page's checks into zhuang_tai before filtering changes which items
            // are shown.
            loadedzhuangtai(lv);
            if (jianpin != "")
            {
                // Re-reads the current page with the active sort on every keystroke. Filtering
                // therefore starts from the full page each time, and deleting characters brings
                // items back.
                DataSet dsf = member.GetClothesztfy("t_yiwu_zhuangtai", pages, ckb_rate.Checked ? "cishu" : (ckb_time.Checked ? "zuihou_date" : "order_id"));
                LoadListViewNumber(dsf);
                // Only the current page's rows are filtered; rows on other pages are not searched.
                foreach (ListViewItem item in lv.Items)
                {
                    string s1 = item.Text;
                    // Items without a Tag (the pinyin/short code) are never filtered out.
                    if (item.Tag == null)
                        continue;
                    string s2 = item.Tag.ToString();
                    // Matches the upper-cased query against either the display text or the Tag.
                    if (s1.ToUpper().IndexOf(jianpin.ToUpper()) == -1 && s2.IndexOf(jianpin.ToUpper()) == -1)
                    {
                        // A removed item's check is not lost, because loadedzhuangtai already
                        // copied it into the slot and the next redraw re-checks it.
                        item.Remove();
                    }
                }
            }
            else
            {
                // An empty query reloads page 1 in order_id order. The garment's original statuses
                // are re-read into zhuangss first.
                zhuangtaiss();
                local_class.ptzhuangtai = false;
                local_class.qtzhuangtai = false;
                local_class.pyzhuangtai = false;
                XmlClass.zhuangtai_zidingyi = "";

                pages = 1;
                listView1.Clear();
                DataSet ds = new DataSet();
                // Only the order_id order is used here, even if a sort box is checked.
                ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, "order_id");
                int cishu = ds.Tables[0].Rows.Count;
                LoadListViewNumber(ds);
            }
            // Repaints the list after the removals.
            lv.Refresh();
        }
        /// <summary>
        /// 将查询前已选择的先操作
        /// </summary>
        private void loadedzhuangtai(ListView lv)
        {
            int countzhuang = zhuangss.Count;
            for (int i = 0; i < lv.CheckedItems.Count; i++)
            {
                // Text is cut at the newline only when one is present, so both numbered items and
                // plain names give the bare name.
                string zhuangtai = lv.CheckedItems[i].Text;
                if (zhuangtai.IndexOf("\n") != -1)
                {
                    zhuangtai = zhuangtai.Substring(0, zhuangtai.IndexOf("\n"));
                }
                // Appends the name with '-' to the current page's slot, skipping it if already
                // present as a substring.
                string z = zhuang_tai[pages - 1].ToString();
                if (z.IndexOf(zhuangtai) == -1)
                {
                    zhuangtai = zhuangtai + "-";
                    // Unlike the paging handlers, this only adds to the slot, so names unchecked
                    // since the last save stay in it.
                    zhuang_tai[pages - 1] = zhuang_tai[pages - 1] + zhuangtai;
                }
            }
        }
        /// <summary>
        /// 查询文本框变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_zhujifu_TextChanged(object sender, EventArgs e)
        {
            ListView lv = listView1;
            // The query is upper-cased and trimmed before getfind, so leading or trailing spaces
            // do not affect matching.
            getfind(lv, tb_zhujifu.Text.ToUpper().Trim());
            // Skipped while no page slots exist.
            if (zhuang_tai.Count > 0)
            {
                for (int i = 0; i < lv.Items.Count; i++)
                {
                    string zhuangtai = lv.Items[i].Text;
                    // Turns "name\n[007]" into "name-", the same form the names are stored in.
                    zhuangtai = zhuangtai.Substring(0, zhuangtai.IndexOf("\n")) + "-";
                    // ArrayList.IndexOf compares whole elements, so this is true only for a slot
                    // whose entire content equals "name-".
                    if ((zhuang_tai.IndexOf(zhuangtai)) != -1)
                    {
                        lv.Items[i].Checked = true;
                    }
                }
            }
        }
        /// <summary>
        /// 更新衣物状态
        /// </summary>
        /// <param name="name"></param>
        private void UpdateYiWuZhuangTai(string name)
        {
            // An empty name would update nothing useful, so it is skipped.
            if (name == "")
                return;
            // Increments the usage count, treating NULL as 0, and stamps the last-use time used
            // for time sorting. Single quotes are doubled so names containing ' stay inside the
            // SQL literal.
            local_class.p_exen("update  t_yiwu_zhuangtai set cishu=isnull(cishu,0) +1,zuihou_date='" + DateTime.Now.ToString() + "' where yiwu_zhuangtai='" + name.Replace("'", "''") + "'");
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void LoadListViewNumber(DataSet ds)
        {
            // Rows per page. This must match the page size GetClothesztfy returns, or numbering
            // and the keypad mapping drift.
            page = 84;
            // status and totalpages come from the same count query. status sets the keypad range
            // and the width numbers are padded to.
            status = int.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_zhuangtai", "t_yiwu_zhuangtai", "totalpages").ToString());
            // Page count rounds up, e.g. 170 statuses / 84 = 2.02, giving 3 pages.
            totalpages = int.Parse(Math.Ceiling(double.Parse(local_class.p_fieldvalue("SELECT count(*) as totalpages FROM t_yiwu_zhuangtai", "t_yiwu_zhuangtai", "totalpages").ToString()) / page).ToString());
            // Appends one empty slot per page on every call. Only indexes 0..totalpages-1 are ever
            // used.
            for (int i = 0; i < totalpages; i++)
            {
                // Surplus slots stay "", so they add nothing when btnEnter_Click joins every slot.
                zhuang_tai.Add("");
            }
            // Previous is disabled on page 1 and next on the last page. This is what keeps pages -
            // 1 a valid slot index.
            if (pages - 1 == 0)
            {
                shangye.Enabled = false;
            }
            else
            {
                shangye.Enabled = true;
            }
            if (totalpages - pages == 0)
            {
                xiaye.Enabled = false;
            }
            else
            {
                xiaye.Enabled = true;
            }
            // Rows before this page: on page 2, with 84 rows per page, start is 84 and the first
            // row is numbered 85.
            long start = page * (pages - 1);
            long stop = page * pages;
            // An empty result leaves the current items in place instead of clearing the list.
            if (ds.Tables[0].Rows.Count != 0)
            {
                // Clearing after the count check keeps item index i equal to row index i in the
                // loop below.
                listView1.Items.Clear();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    start++;
                    string line = start.ToString();
                    if (status <= 9)
                    {
                        // With nine or fewer statuses, numbers are shown unpadded, matching
                        // one-digit keypad entry.
                        line = line;
                    }
                    else if (status > 9 && status <= 99)
                    {
                        // Example: with 45 statuses, row 7 becomes "07".
                        for (; line.Length < 2; )
                        {
                            line = "0" + line;
                        }
                    }
                    else if (status > 99 && status <= 999)
                    {
                        for (; line.Length < 3; )
                        {
                            line = "0" + line;
                        }
                    }
                    else if (status > 999)
                    {
                        // Four digits are used for every count above 999.
                        for (; line.Length < 4; )
                        {
                            line = "0" + line;
                        }
                    }
                    string yiwu_name = ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString();
                    // The "\n[number]" suffix is what zhuangtaihao parses and what each save step
                    // cuts off at the newline.
                    ListViewItem lv = new ListViewItem(yiwu_name + "\n[" + line + "]");
                    // The Tag holds zhujifu, which getfind searches alongside the name.
                    lv.Tag = ds.Tables[0].Rows[i]["zhujifu"].ToString();
                    listView1.Items.Add(lv);
                    if (zhuang_tai[pages - 1].ToString().IndexOf(ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()) != -1)
                    {
                        listView1.Items[i].Checked = true;
                    }
                    // zhuangss uses exact matches, while the zhuang_tai check above is a substring
                    // match.
                    if (zhuangss.Contains(ds.Tables[0].Rows[i]["yiwu_zhuangtai"].ToString()))
                    {
                        // A row is checked if either test matches, so names the garment had on
                        // opening are shown checked on whichever page they fall.
                        listView1.Items[i].Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the number inside the last "[...]" of an item's text. For example, "有油渍\n[007]"
        /// gives 7, since int.Parse drops the leading zeros.
        /// </summary>
        private int zhuangtaihao(ListViewItem item)
        {
            string str = item.Text;
            int start = str.LastIndexOf("[") + 1;
            int end = str.LastIndexOf("]");
            return int.Parse(str.Substring(start, end - start));
        }

        private void ckb_time_CheckedChanged(object sender, EventArgs e)
        {
            // The save must come first: pages is reset to 1 below, after which the current page's
            // checks could no longer go into their own slot.
            loadedzhuangtai(listView1);
            // The two sort boxes are kept exclusive. Unchecking the other box fires its own
            // handler, which also reloads page 1.
            if (ckb_time.Checked)
            {
                ckb_rate.Checked = false;
            }
            // Changing the sort restarts at page 1, because page numbering depends on the order.
            pages = 1;
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            // Time order is used when ckb_time is checked, frequency when only ckb_rate is, and
            // order_id when neither is.
            ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, ckb_time.Checked ? "zuihou_date" : (ckb_rate.Checked ? "cishu" : "order_id"));
            LoadListViewNumber(ds);
        }

        /// <summary>
        /// Frequency counterpart of ckb_time_CheckedChanged. Checking it unchecks ckb_time, whose
        /// handler also saves the page and reloads page 1.
        /// </summary>
        private void ckb_rate_CheckedChanged(object sender, EventArgs e)
        {
            loadedzhuangtai(listView1);
            if (ckb_rate.Checked)
            {
                ckb_time.Checked = false;
            }
            // Page numbering depends on the order, so a sort change always restarts at page 1.
            pages = 1;
            listView1.Items.Clear();
            DataSet ds = new DataSet();
            ds = member.GetClothesztfy("t_yiwu_zhuangtai", pages, ckb_rate.Checked ? "cishu" : (ckb_time.Checked ? "zuihou_date" : "order_id"));
            LoadListViewNumber(ds);
        }

        #region 自定义对象
        private void bt_paizhao_Click(object sender, EventArgs e)
        {

        }
        #region 添加衣物状态
        //如果没有这个衣物状态，则将该衣物状态添加到数据库中
        private void Add_ZhuangTai()
        {
            // Both fields receive the trimmed search text. zhuangtai_zidingyi is the same field
            // that button1_Click_1 reads after its dialog.
            XmlClass.zhuangtai2 = tb_zhujifu.Text.Trim().ToString();
            XmlClass.zhuangtai_zidingyi = tb_zhujifu.Text.Trim().ToString();
            // Only inserts when no row with this exact name exists, so confirming the same text
            // twice adds one row.
            int isNull = local_class.p_dataIsNull("select * from t_yiwu_zhuangtai where  yiwu_zhuangtai='" + tb_zhujifu.Text.Trim().Replace("'", "''") + "'");
            if (isNull == 0)
            {
                // Used only when the name is absent. Confirming the same text again skips the
                // insert but still counts the use.
                int order_id = 0;
                // A new row goes after the current highest order_id. On an empty table it gets 1.
                if (local_class.p_dataIsNull("select * from t_yiwu_zhuangtai") != 0)
                {
                    // Example: a highest order_id of 37 gives the new row 38, placing it last in
                    // order_id order.
                    order_id = int.Parse(local_class.p_fieldvalue("select max(order_id) as order_id from t_yiwu_zhuangtai", "t_yiwu_zhuangtai", "order_id").ToString()) + 1;
                }
                else
                {
                    order_id += 1;
                }
                // Quotes are doubled the same way as in UpdateYiWuZhuangTai.
                string insert_sql = "insert into t_yiwu_zhuangtai(yiwu_zhuangtai,order_id)values('" + tb_zhujifu.Text.Trim().Replace("'", "''") + "'," + order_id + ")";
                // The insert leaves cishu unset. Both callers in btnEnter_Click call
                // UpdateYiWuZhuangTai right after it, which records the use.
                local_class.p_exen(insert_sql);
            }
        }

        #endregion
        #region 按钮切换品
        /// <summary>
        /// Hover image for the flat buttons. xiaye_MouseLeave swaps it back when the pointer
        /// leaves.
        /// </summary>
        private void bt_paizhao_MouseMove(object sender, MouseEventArgs e)
        {
            // Shared by several buttons. It casts the sender, so it must stay attached only to
            // Buttons.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            button.BackgroundImage = launder.Properties.Resources.檫试;
        }

        private void xiaye_MouseLeave(object sender, EventArgs e)
        {
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            // Sets one shared background for every button it is attached to, not each button's own
            // designer image.
            button.BackgroundImage = launder.Properties.Resources.批量背景1;
        }
        #endregion

        //加载取消按钮
        private void bt_esc_Click(object sender, EventArgs e)
        {
            // Closing here bypasses btnEnter_Click, so XmlClass.zhuangtai keeps the empty value
            // set on load.
            this.Close();
        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }
        #endregion
        /// <summary>
        /// 调用设置状态窗体后重新加载默认状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_default_Click(object sender, EventArgs e)
        {
            // Opens FrmAddStatus with is_default left at its initial value, then reloads the
            // default list.
            FrmAddStatus f = new FrmAddStatus();
            f.ShowDialog();
            Loadds(lv_default, true);

        }

        /// <summary>
        /// 从dataset加载
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="ischecked"></param>
        private void Loadds(ListView lv, bool ischecked)
        {
            // The list is cleared first, so a missing file leaves it empty rather than showing old
            // items.
            lv.Items.Clear();
            // Default and common lists come from DefaultStatus.xml beside the executable. If the
            // file is missing, the list is left empty.
            string path = Application.StartupPath + "\\DefaultStatus.xml";
            DataSet ds = new DataSet();
            if (System.IO.File.Exists(path))
            {
                string table = "DefaultStatus";
                // ischecked picks the table: DefaultStatus for true, UsuallyStatus for false. Only
                // the first column is used as the name.
                table = ischecked ? "DefaultStatus" : "UsuallyStatus";
                // XmlReadMode.Auto infers the tables from the file's elements, and the selected
                // table must be among them for the loop below.
                ds.ReadXml(path, XmlReadMode.Auto);
                for (int i = 0; i < ds.Tables[table].Rows.Count; i++)
                {
                    // Column 0 is taken whatever its name is.
                    ListViewItem lvi = new ListViewItem(ds.Tables[table].Rows[i][0].ToString());
                    // Default items arrive checked, so they are included on confirm unless the
                    // user unchecks them.
                    lvi.Checked = ischecked;
                    lv.Items.Add(lvi);
                }
            }
        }
        /// <summary>
        /// 调用基础设置添加默认状态的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click_2(object sender, EventArgs e)
        {
            FrmAddStatus frm = new FrmAddStatus();
            // is_default tells the settings form which list to edit. The matching list is reloaded
            // after the dialog closes.
            frm.is_default = true;
            frm.ShowDialog();
            Loadds(lv_default, true);
        }

        /// <summary>
        /// 调用基础设置添加常用状态的窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_changyong_Click(object sender, EventArgs e)
        {

            FrmAddStatus frm = new FrmAddStatus();
            // false selects the common list in the settings form. That list is reloaded unchecked
            // afterwards, so earlier checks in it are lost.
            frm.is_default = false;
            frm.ShowDialog();
            Loadds(lv_changyong, false);
        }

        /// <summary>
        /// Shared by all three lists. Clicking anywhere on an item toggles its check, not only the
        /// checkbox.
        /// </summary>
        private void lv_default_MouseDown(object sender, MouseEventArgs e)
        {
            // The cast on sender means this handler must stay attached to ListView controls only.
            ListView lv = (ListView)sender;
            // GetItemAt returns null over empty space, and such clicks are ignored.
            ListViewItem lvi = lv.GetItemAt(e.X, e.Y);
            if (lvi != null)
            {
                // A mouse toggle changes only the check mark. zhuang_tai picks it up at the next
                // save step or on confirm.
                lvi.Checked = lvi.Checked ? false : true;
            }
        }
        #region 窗体移动
        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Panel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion
    }
}
