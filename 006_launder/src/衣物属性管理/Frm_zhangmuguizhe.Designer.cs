namespace launder.衣物属性管理
{
    partial class Frm_zhangmuguizhe
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("储值卡付款");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("优惠卡付款");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("信用卡付款");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("赠款付款");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("洗衣券付款");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("收衣付款", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("储值卡付款");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("优惠卡付款");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("信用卡付款");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("赠款付款");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("洗衣券付款");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("取衣付款", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15});
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("未付款");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("衣物分类", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode16,
            treeNode17});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_zhangmuguizhe));
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("办卡金额", new System.Windows.Forms.TreeNode[] {
            treeNode19,
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("充值金额", new System.Windows.Forms.TreeNode[] {
            treeNode22,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("补卡金额", new System.Windows.Forms.TreeNode[] {
            treeNode25,
            treeNode26});
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("会员分类", new System.Windows.Forms.TreeNode[] {
            treeNode21,
            treeNode24,
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("储值卡付款");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("赠款付款");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode("其他消费", new System.Windows.Forms.TreeNode[] {
            treeNode29,
            treeNode30,
            treeNode31});
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("其他收入");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode("储值卡");
            System.Windows.Forms.TreeNode treeNode35 = new System.Windows.Forms.TreeNode("优惠卡");
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("信用卡");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("赠款");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("洗衣券付款");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("银联卡");
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("收衣付款", new System.Windows.Forms.TreeNode[] {
            treeNode34,
            treeNode35,
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39,
            treeNode40});
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("储值卡");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("优惠卡");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("信用卡");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("赠款");
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("洗衣券付款");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("银联卡");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("取衣付款", new System.Windows.Forms.TreeNode[] {
            treeNode42,
            treeNode43,
            treeNode44,
            treeNode45,
            treeNode46,
            treeNode47,
            treeNode48});
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("储值卡退款");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("优惠卡退款");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("赠款退款");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("信用卡退款");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("现金退款");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("洗衣券退款");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("银联卡退款");
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("退款", new System.Windows.Forms.TreeNode[] {
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55,
            treeNode56});
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("储值卡付款");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("赠款付款");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("其他消费", new System.Windows.Forms.TreeNode[] {
            treeNode58,
            treeNode59,
            treeNode60});
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("其他收入");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("办卡金额", new System.Windows.Forms.TreeNode[] {
            treeNode63,
            treeNode64});
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode68 = new System.Windows.Forms.TreeNode("充值金额", new System.Windows.Forms.TreeNode[] {
            treeNode66,
            treeNode67});
            System.Windows.Forms.TreeNode treeNode69 = new System.Windows.Forms.TreeNode("现金付款");
            System.Windows.Forms.TreeNode treeNode70 = new System.Windows.Forms.TreeNode("银联卡付款");
            System.Windows.Forms.TreeNode treeNode71 = new System.Windows.Forms.TreeNode("补卡金额", new System.Windows.Forms.TreeNode[] {
            treeNode69,
            treeNode70});
            System.Windows.Forms.TreeNode treeNode72 = new System.Windows.Forms.TreeNode("退卡金额");
            System.Windows.Forms.TreeNode treeNode73 = new System.Windows.Forms.TreeNode("营业额", new System.Windows.Forms.TreeNode[] {
            treeNode41,
            treeNode49,
            treeNode57,
            treeNode61,
            treeNode62,
            treeNode65,
            treeNode68,
            treeNode71,
            treeNode72});
            System.Windows.Forms.TreeNode treeNode74 = new System.Windows.Forms.TreeNode("储值卡退款");
            System.Windows.Forms.TreeNode treeNode75 = new System.Windows.Forms.TreeNode("优惠卡退款");
            System.Windows.Forms.TreeNode treeNode76 = new System.Windows.Forms.TreeNode("信用卡退款");
            System.Windows.Forms.TreeNode treeNode77 = new System.Windows.Forms.TreeNode("赠款退款");
            System.Windows.Forms.TreeNode treeNode78 = new System.Windows.Forms.TreeNode("现金退款");
            System.Windows.Forms.TreeNode treeNode79 = new System.Windows.Forms.TreeNode("银联卡退款");
            System.Windows.Forms.TreeNode treeNode80 = new System.Windows.Forms.TreeNode("洗衣券退款");
            System.Windows.Forms.TreeNode treeNode81 = new System.Windows.Forms.TreeNode("退款", new System.Windows.Forms.TreeNode[] {
            treeNode74,
            treeNode75,
            treeNode76,
            treeNode77,
            treeNode78,
            treeNode79,
            treeNode80});
            System.Windows.Forms.TreeNode treeNode82 = new System.Windows.Forms.TreeNode("退卡金额");
            this.tree_yiwu = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_save = new System.Windows.Forms.Button();
            this.bt_exit = new System.Windows.Forms.Button();
            this.tree_huiyuan = new System.Windows.Forms.TreeView();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.tree_tuikuan = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree_yiwu
            // 
            this.tree_yiwu.CheckBoxes = true;
            this.tree_yiwu.Location = new System.Drawing.Point(118, 1);
            this.tree_yiwu.Name = "tree_yiwu";
            treeNode1.Name = "节点0";
            treeNode1.Tag = "22";
            treeNode1.Text = "储值卡付款";
            treeNode2.Name = "节点1";
            treeNode2.Tag = "23";
            treeNode2.Text = "优惠卡付款";
            treeNode3.Name = "节点2";
            treeNode3.Tag = "24";
            treeNode3.Text = "信用卡付款";
            treeNode4.Name = "节点3";
            treeNode4.Tag = "25";
            treeNode4.Text = "赠款付款";
            treeNode5.Name = "节点4";
            treeNode5.Tag = "26";
            treeNode5.Text = "现金付款";
            treeNode6.Name = "节点5";
            treeNode6.Tag = "27";
            treeNode6.Text = "银联卡付款";
            treeNode7.Name = "节点6";
            treeNode7.Tag = "42";
            treeNode7.Text = "洗衣券付款";
            treeNode8.Name = "节点0";
            treeNode8.Tag = "7";
            treeNode8.Text = "收衣付款";
            treeNode9.Name = "节点7";
            treeNode9.Tag = "28";
            treeNode9.Text = "储值卡付款";
            treeNode10.Name = "节点8";
            treeNode10.Tag = "29";
            treeNode10.Text = "优惠卡付款";
            treeNode11.Name = "节点9";
            treeNode11.Tag = "30";
            treeNode11.Text = "信用卡付款";
            treeNode12.Name = "节点10";
            treeNode12.Tag = "31";
            treeNode12.Text = "赠款付款";
            treeNode13.Name = "节点11";
            treeNode13.Tag = "32";
            treeNode13.Text = "现金付款";
            treeNode14.Name = "节点12";
            treeNode14.Tag = "33";
            treeNode14.Text = "银联卡付款";
            treeNode15.Name = "节点13";
            treeNode15.Tag = "41";
            treeNode15.Text = "洗衣券付款";
            treeNode16.Name = "节点1";
            treeNode16.Tag = "8";
            treeNode16.Text = "取衣付款";
            treeNode17.Name = "节点14";
            treeNode17.Tag = "51";
            treeNode17.Text = "未付款";
            treeNode18.Name = "zhangmu";
            treeNode18.Text = "衣物分类";
            this.tree_yiwu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode18});
            this.tree_yiwu.Size = new System.Drawing.Size(176, 392);
            this.tree_yiwu.TabIndex = 1;
            this.tree_yiwu.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SetChecked_AfterCheck);
            this.tree_yiwu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SetChecked_AfterCheck);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(0, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 125);
            this.label1.TabIndex = 2;
            this.label1.Text = "营业额";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 50F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(49, 134);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 69);
            this.label2.TabIndex = 3;
            this.label2.Text = "=";
            // 
            // bt_save
            // 
            this.bt_save.BackColor = System.Drawing.Color.Transparent;
            this.bt_save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_save.BackgroundImage")));
            this.bt_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_save.ForeColor = System.Drawing.Color.White;
            this.bt_save.Location = new System.Drawing.Point(27, 8);
            this.bt_save.Name = "bt_save";
            this.bt_save.Size = new System.Drawing.Size(75, 35);
            this.bt_save.TabIndex = 4;
            this.bt_save.Text = "保存";
            this.bt_save.UseVisualStyleBackColor = false;
            this.bt_save.MouseLeave += new System.EventHandler(this.bt_save_MouseLeave);
            this.bt_save.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_save_MouseMove);
            this.bt_save.Click += new System.EventHandler(this.bt_save_Click);
            // 
            // bt_exit
            // 
            this.bt_exit.BackColor = System.Drawing.Color.Transparent;
            this.bt_exit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_exit.BackgroundImage")));
            this.bt_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_exit.ForeColor = System.Drawing.Color.White;
            this.bt_exit.Location = new System.Drawing.Point(172, 9);
            this.bt_exit.Name = "bt_exit";
            this.bt_exit.Size = new System.Drawing.Size(75, 35);
            this.bt_exit.TabIndex = 5;
            this.bt_exit.Text = "退出";
            this.bt_exit.UseVisualStyleBackColor = false;
            this.bt_exit.MouseLeave += new System.EventHandler(this.bt_save_MouseLeave);
            this.bt_exit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_save_MouseMove);
            this.bt_exit.Click += new System.EventHandler(this.bt_exit_Click);
            // 
            // tree_huiyuan
            // 
            this.tree_huiyuan.CheckBoxes = true;
            this.tree_huiyuan.Location = new System.Drawing.Point(361, 1);
            this.tree_huiyuan.Name = "tree_huiyuan";
            treeNode19.Name = "节点2";
            treeNode19.Tag = "16";
            treeNode19.Text = "现金付款";
            treeNode20.Name = "节点3";
            treeNode20.Tag = "17";
            treeNode20.Text = "银联卡付款";
            treeNode21.Name = "节点0";
            treeNode21.Tag = "12";
            treeNode21.Text = "办卡金额";
            treeNode22.Name = "节点4";
            treeNode22.Tag = "18";
            treeNode22.Text = "现金付款";
            treeNode23.Name = "节点5";
            treeNode23.Tag = "19";
            treeNode23.Text = "银联卡付款";
            treeNode24.Name = "节点0";
            treeNode24.Tag = "13";
            treeNode24.Text = "充值金额";
            treeNode25.Name = "节点6";
            treeNode25.Tag = "20";
            treeNode25.Text = "现金付款";
            treeNode26.Name = "节点7";
            treeNode26.Tag = "21";
            treeNode26.Text = "银联卡付款";
            treeNode27.Checked = true;
            treeNode27.Name = "节点1";
            treeNode27.Tag = "14";
            treeNode27.Text = "补卡金额";
            treeNode28.Checked = true;
            treeNode28.Name = "zhangmu";
            treeNode28.Text = "会员分类";
            treeNode29.Name = "节点13";
            treeNode29.Tag = "45";
            treeNode29.Text = "储值卡付款";
            treeNode30.Name = "节点14";
            treeNode30.Tag = "43";
            treeNode30.Text = "现金付款";
            treeNode31.Name = "节点15";
            treeNode31.Tag = "44";
            treeNode31.Text = "赠款付款";
            treeNode32.Name = "节点11";
            treeNode32.Tag = "10";
            treeNode32.Text = "其他消费";
            treeNode33.Name = "节点12";
            treeNode33.Tag = "11";
            treeNode33.Text = "其他收入";
            this.tree_huiyuan.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode28,
            treeNode32,
            treeNode33});
            this.tree_huiyuan.Size = new System.Drawing.Size(176, 392);
            this.tree_huiyuan.TabIndex = 6;
            this.tree_huiyuan.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SetChecked_AfterCheck);
            // 
            // treeView2
            // 
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(715, 598);
            this.treeView2.Name = "treeView2";
            treeNode34.Name = "zhangmu_shouyichu";
            treeNode34.Text = "储值卡";
            treeNode35.Name = "zhangmu_shouyiyou";
            treeNode35.Text = "优惠卡";
            treeNode36.Name = "zhangmu_shouyixin";
            treeNode36.Text = "信用卡";
            treeNode37.Name = "zhangmu_shouyizeng";
            treeNode37.Text = "赠款";
            treeNode38.Name = "zhangmu_shouyixian";
            treeNode38.Text = "现金付款";
            treeNode39.Name = "zhangmu_shouyiquan";
            treeNode39.Text = "洗衣券付款";
            treeNode40.Name = "zhangmu_shouyiyin";
            treeNode40.Text = "银联卡";
            treeNode41.Name = "zhangmu_shouyi";
            treeNode41.Text = "收衣付款";
            treeNode42.Name = "zhangmu_quyichu";
            treeNode42.Text = "储值卡";
            treeNode43.Name = "zhangmu_quyiyou";
            treeNode43.Text = "优惠卡";
            treeNode44.Name = "zhangmu_quyixin";
            treeNode44.Text = "信用卡";
            treeNode45.Name = "zhangmu_quyizeng";
            treeNode45.Text = "赠款";
            treeNode46.Name = "zhangmu_quyixian";
            treeNode46.Text = "现金付款";
            treeNode47.Name = "zhangmu_quyiquan";
            treeNode47.Text = "洗衣券付款";
            treeNode48.Name = "zhangmu_quyiyin";
            treeNode48.Text = "银联卡";
            treeNode49.Name = "zhangmu_quyi";
            treeNode49.Text = "取衣付款";
            treeNode50.Name = "zhangmu_tuiyichu";
            treeNode50.Text = "储值卡退款";
            treeNode51.Name = "zhangmu_tuiyiyou";
            treeNode51.Text = "优惠卡退款";
            treeNode52.Name = "zhangmu_tuiyizeng";
            treeNode52.Text = "赠款退款";
            treeNode53.Name = "zhangmu_tuiyixin";
            treeNode53.Text = "信用卡退款";
            treeNode54.Name = "zhangmu_tuiyixian";
            treeNode54.Text = "现金退款";
            treeNode55.Name = "zhangmu_tuiyiquan";
            treeNode55.Text = "洗衣券退款";
            treeNode56.Name = "zhangmu_tuiyiyin";
            treeNode56.Text = "银联卡退款";
            treeNode57.Name = "zhangmu_tuiyi";
            treeNode57.Text = "退款";
            treeNode58.Name = "zhangmu_qitaxian";
            treeNode58.Text = "现金付款";
            treeNode59.Name = "zhangmu_qitachu";
            treeNode59.Text = "储值卡付款";
            treeNode60.Name = "zhangmu_qitazeng";
            treeNode60.Text = "赠款付款";
            treeNode61.Name = "zhangmu_qita";
            treeNode61.Text = "其他消费";
            treeNode62.Name = "zhangmu_qitashouru";
            treeNode62.Text = "其他收入";
            treeNode63.Name = "huiyuan_bankayin";
            treeNode63.Text = "现金付款";
            treeNode64.Name = "huiyuan_bankaxian";
            treeNode64.Text = "银联卡付款";
            treeNode65.Name = "huiyuan_banka";
            treeNode65.Text = "办卡金额";
            treeNode66.Name = "huiyuan_chongzhixian";
            treeNode66.Text = "现金付款";
            treeNode67.Name = "huiyuan_chongzhiyin";
            treeNode67.Text = "银联卡付款";
            treeNode68.Name = "huiyuan_chongzhi";
            treeNode68.Text = "充值金额";
            treeNode69.Name = "huiyuan_bukaxian";
            treeNode69.Text = "现金付款";
            treeNode70.Name = "huiyuan_bukayin";
            treeNode70.Text = "银联卡付款";
            treeNode71.Name = "huiyuan_buka";
            treeNode71.Text = "补卡金额";
            treeNode72.Name = "huiyuan_tuika";
            treeNode72.Text = "退卡金额";
            treeNode73.Name = "zhangmu";
            treeNode73.Text = "营业额";
            this.treeView2.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode73});
            this.treeView2.Size = new System.Drawing.Size(307, 137);
            this.treeView2.TabIndex = 7;
            // 
            // tree_tuikuan
            // 
            this.tree_tuikuan.CheckBoxes = true;
            this.tree_tuikuan.Location = new System.Drawing.Point(606, 1);
            this.tree_tuikuan.Name = "tree_tuikuan";
            treeNode74.Name = "节点7";
            treeNode74.Tag = "34";
            treeNode74.Text = "储值卡退款";
            treeNode75.Name = "节点8";
            treeNode75.Tag = "35";
            treeNode75.Text = "优惠卡退款";
            treeNode76.Name = "节点9";
            treeNode76.Tag = "36";
            treeNode76.Text = "信用卡退款";
            treeNode77.Name = "节点10";
            treeNode77.Tag = "37";
            treeNode77.Text = "赠款退款";
            treeNode78.Name = "节点11";
            treeNode78.Tag = "38";
            treeNode78.Text = "现金退款";
            treeNode79.Name = "节点12";
            treeNode79.Tag = "39";
            treeNode79.Text = "银联卡退款";
            treeNode80.Name = "节点13";
            treeNode80.Tag = "40";
            treeNode80.Text = "洗衣券退款";
            treeNode81.Name = "节点6";
            treeNode81.Tag = "9";
            treeNode81.Text = "退款";
            treeNode82.Name = "节点0";
            treeNode82.Tag = "15";
            treeNode82.Text = "退卡金额";
            this.tree_tuikuan.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode81,
            treeNode82});
            this.tree_tuikuan.Size = new System.Drawing.Size(176, 392);
            this.tree_tuikuan.TabIndex = 8;
            this.tree_tuikuan.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.SetChecked_AfterCheck);
            this.tree_tuikuan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SetChecked_AfterCheck);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 50F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(299, 134);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 69);
            this.label3.TabIndex = 9;
            this.label3.Text = "+";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 50F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(545, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 69);
            this.label4.TabIndex = 10;
            this.label4.Text = "-";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.bt_save);
            this.panel1.Controls.Add(this.bt_exit);
            this.panel1.Location = new System.Drawing.Point(274, 411);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(296, 45);
            this.panel1.TabIndex = 12;
            // 
            // Frm_zhangmuguizhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.bt_exit;
            this.ClientSize = new System.Drawing.Size(792, 468);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tree_huiyuan);
            this.Controls.Add(this.tree_tuikuan);
            this.Controls.Add(this.tree_yiwu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.treeView2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.SystemColors.Highlight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Frm_zhangmuguizhe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账目设置规则";
            this.Load += new System.EventHandler(this.Frm_zhangmuguizhe_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView tree_yiwu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bt_save;
        private System.Windows.Forms.Button bt_exit;
        private System.Windows.Forms.TreeView tree_huiyuan;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.TreeView tree_tuikuan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
    }
}
