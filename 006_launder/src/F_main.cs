/*
 * Builds the borderless main window's panels, tiles, timers and handlers, starting fully
 * transparent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace  launder
{
    public partial class F_main : Form
    {
        /// <summary>
        /// Suspends layout while adding all children, then resumes it once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(F_main));
            timer_timetixing = new Timer(components);
            imageList1 = new ImageList(components);
            timer_shouyi = new Timer(components);
            timer_mainshow = new Timer(components);
            lab_shouyi = new Label();
            lab_guayi = new Label();
            lab_quyi = new Label();
            lab_faka = new Label();
            lab_songxi = new Label();
            lab_tuichu = new Label();
            lab_chaxun = new Label();
            timer_zifuchuan = new Timer(components);
            timer_backsound = new Timer(components);
            time_zhangdan = new Timer(components);
            panel1 = new Panel();
            panel2 = new Panel();
            bt_seach = new Button();
            tb_seach = new TextBox();
            bt_upanbeifen = new Button();
            bt_ruanjiandaoqizhuce = new Button();
            bt_ruanjiantixing = new Button();
            bt_shengji = new Button();
            bt_jingyingfangan = new Button();
            bt_zongbuxinxi = new Button();
            bt_help = new Button();
            Phonic_usb = new AxPHONIC_USBLib.AxPhonic_usb();
            bt_zaixiankefu = new Button();
            time_tel = new Timer(components);
            stat_tool = new StatusStrip();
            toolbianhao = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolname = new ToolStripStatusLabel();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            tooltime = new ToolStripStatusLabel();
            toolfengei3 = new ToolStripStatusLabel();
            tooltixing = new ToolStripStatusLabel();
            tool_bianhao = new ToolStripStatusLabel();
            tool_xingming = new ToolStripStatusLabel();
            tool_time = new ToolStripStatusLabel();
            tool_tixing = new ToolStripStatusLabel();
            pic_chongzhi = new PictureBox();
            pic_chaxun = new PictureBox();
            pic_zhichu = new PictureBox();
            pic_songxi = new PictureBox();
            pic_shouyi = new PictureBox();
            panel3 = new Panel();
            lab_ruanjianshouye = new Label();
            lab_liansuodian = new Label();
            lab_huiyuan = new Label();
            lab_yiwu = new Label();
            lab_jichushezhi = new Label();
            lab_caiwu = new Label();
            pic_log = new PictureBox();
            pictureBox10 = new PictureBox();
            lab_picshouyi = new Label();
            label1 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            pic_quyi = new PictureBox();
            pan_shouye = new Panel();
            label52 = new Label();
            pictureBox18 = new PictureBox();
            pic_faka = new PictureBox();
            pt_shouyi = new PictureBox();
            pictureBox3 = new PictureBox();
            pictureBox6 = new PictureBox();
            pan_jichushezhi = new Panel();
            label71 = new Label();
            pictureBox49 = new PictureBox();
            label63 = new Label();
            pictureBox17 = new PictureBox();
            label56 = new Label();
            pictureBox16 = new PictureBox();
            pictureBox14 = new PictureBox();
            label48 = new Label();
            button1 = new Button();
            pictureBox1 = new PictureBox();
            label43 = new Label();
            label42 = new Label();
            label41 = new Label();
            label128 = new Label();
            label117 = new Label();
            label116 = new Label();
            label115 = new Label();
            label114 = new Label();
            label101 = new Label();
            label102 = new Label();
            pictureBox58 = new PictureBox();
            label103 = new Label();
            label104 = new Label();
            pictureBox70 = new PictureBox();
            pictureBox75 = new PictureBox();
            pictureBox77 = new PictureBox();
            label105 = new Label();
            label106 = new Label();
            pictureBox78 = new PictureBox();
            pictureBox79 = new PictureBox();
            pictureBox81 = new PictureBox();
            pictureBox82 = new PictureBox();
            pictureBox87 = new PictureBox();
            pictureBox90 = new PictureBox();
            label108 = new Label();
            label109 = new Label();
            label110 = new Label();
            label111 = new Label();
            pictureBox91 = new PictureBox();
            label112 = new Label();
            label113 = new Label();
            pictureBox92 = new PictureBox();
            label17 = new Label();
            label15 = new Label();
            pic_shoucijichuanshu = new PictureBox();
            pic_lipinshezhi = new PictureBox();
            pic_yiwutiaozheng = new PictureBox();
            pic_yiwuguadianshezhi = new PictureBox();
            pic_mingchengjiage = new PictureBox();
            pic_yiwushuxing = new PictureBox();
            pic_huodongdazhe = new PictureBox();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            pic_kazhongleishezhi = new PictureBox();
            label7 = new Label();
            label13 = new Label();
            pic_jibenshujushezhi = new PictureBox();
            pan_seach = new Panel();
            tb_sousuohuiyuan = new TextBox();
            pictureBox69 = new PictureBox();
            pic_jifenshezhi = new PictureBox();
            label16 = new Label();
            pic_yiwu = new PictureBox();
            label14 = new Label();
            pic_shouyiliucheng = new PictureBox();
            pic_huiyuan = new PictureBox();
            pan_caiwuguanli = new Panel();
            label69 = new Label();
            label64 = new Label();
            pictureBox48 = new PictureBox();
            pictureBox23 = new PictureBox();
            label47 = new Label();
            pictureBox11 = new PictureBox();
            label120 = new Label();
            pictureBox102 = new PictureBox();
            pictureBox95 = new PictureBox();
            pictureBox96 = new PictureBox();
            label129 = new Label();
            label121 = new Label();
            label49 = new Label();
            pictureBox12 = new PictureBox();
            pictureBox51 = new PictureBox();
            label45 = new Label();
            pictureBox8 = new PictureBox();
            label46 = new Label();
            pictureBox13 = new PictureBox();
            label50 = new Label();
            label107 = new Label();
            pictureBox80 = new PictureBox();
            pictureBox37 = new PictureBox();
            label99 = new Label();
            pictureBox59 = new PictureBox();
            pictureBox60 = new PictureBox();
            pictureBox61 = new PictureBox();
            pictureBox62 = new PictureBox();
            label55 = new Label();
            label57 = new Label();
            label58 = new Label();
            label59 = new Label();
            pictureBox64 = new PictureBox();
            label60 = new Label();
            label61 = new Label();
            pictureBox65 = new PictureBox();
            pictureBox72 = new PictureBox();
            label66 = new Label();
            label40 = new Label();
            pictureBox66 = new PictureBox();
            label62 = new Label();
            pictureBox67 = new PictureBox();
            pan_huiyuanguanli = new Panel();
            label51 = new Label();
            pictureBox15 = new PictureBox();
            label75 = new Label();
            pictureBox45 = new PictureBox();
            label74 = new Label();
            pictureBox44 = new PictureBox();
            label85 = new Label();
            label87 = new Label();
            pictureBox5 = new PictureBox();
            pictureBox7 = new PictureBox();
            label84 = new Label();
            pictureBox30 = new PictureBox();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            label32 = new Label();
            pictureBox31 = new PictureBox();
            pictureBox32 = new PictureBox();
            pictureBox33 = new PictureBox();
            pictureBox34 = new PictureBox();
            pictureBox35 = new PictureBox();
            pictureBox36 = new PictureBox();
            pic_chongzhixuka = new PictureBox();
            pictureBox38 = new PictureBox();
            pictureBox39 = new PictureBox();
            label33 = new Label();
            label34 = new Label();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            pictureBox40 = new PictureBox();
            label38 = new Label();
            label39 = new Label();
            pictureBox41 = new PictureBox();
            pan_yiwuguanli = new Panel();
            label118 = new Label();
            pictureBox93 = new PictureBox();
            pictureBox94 = new PictureBox();
            label119 = new Label();
            label68 = new Label();
            label67 = new Label();
            label54 = new Label();
            pictureBox47 = new PictureBox();
            pictureBox46 = new PictureBox();
            pictureBox43 = new PictureBox();
            label65 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            pictureBox19 = new PictureBox();
            pictureBox25 = new PictureBox();
            pictureBox20 = new PictureBox();
            pictureBox21 = new PictureBox();
            pictureBox22 = new PictureBox();
            pic_gukequyi = new PictureBox();
            pictureBox24 = new PictureBox();
            pic_yiwushanggua = new PictureBox();
            pictureBox26 = new PictureBox();
            pictureBox27 = new PictureBox();
            label22 = new Label();
            label23 = new Label();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            pictureBox28 = new PictureBox();
            label27 = new Label();
            label28 = new Label();
            pictureBox29 = new PictureBox();
            pan_lianshudian = new Panel();
            label44 = new Label();
            pictureBox4 = new PictureBox();
            panel4 = new Panel();
            label126 = new Label();
            pictureBox101 = new PictureBox();
            pictureBox100 = new PictureBox();
            label125 = new Label();
            pictureBox99 = new PictureBox();
            label124 = new Label();
            pictureBox98 = new PictureBox();
            label123 = new Label();
            pictureBox97 = new PictureBox();
            label122 = new Label();
            label73 = new Label();
            pic_bendianshujudaochu = new PictureBox();
            pictureBox83 = new PictureBox();
            pictureBox84 = new PictureBox();
            pictureBox85 = new PictureBox();
            pictureBox86 = new PictureBox();
            label77 = new Label();
            label79 = new Label();
            label80 = new Label();
            label81 = new Label();
            pictureBox88 = new PictureBox();
            label82 = new Label();
            label83 = new Label();
            pictureBox89 = new PictureBox();
            label53 = new Label();
            pictureBox42 = new PictureBox();
            tb_sousuoyiwu = new TextBox();
            toolTip1 = new ToolTip(components);
            pan_top = new Panel();
            pictureBox9 = new PictureBox();
            pan_sysmenu = new Panel();
            pic_max = new PictureBox();
            pic_min = new PictureBox();
            pic_close = new PictureBox();
            tb_dianwoweizhi = new TextBox();
            pictureBox2 = new PictureBox();
            timer1 = new Timer(components);
            timer2 = new Timer(components);
            backgroundWorker1 = new BackgroundWorker();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)Phonic_usb).BeginInit();
            ((ISupportInitialize)pic_chongzhi).BeginInit();
            ((ISupportInitialize)pic_chaxun).BeginInit();
            ((ISupportInitialize)pic_zhichu).BeginInit();
            ((ISupportInitialize)pic_songxi).BeginInit();
            ((ISupportInitialize)pic_shouyi).BeginInit();
            panel3.SuspendLayout();
            ((ISupportInitialize)pic_log).BeginInit();
            ((ISupportInitialize)pictureBox10).BeginInit();
            ((ISupportInitialize)pic_quyi).BeginInit();
            pan_shouye.SuspendLayout();
            ((ISupportInitialize)pictureBox18).BeginInit();
            ((ISupportInitialize)pic_faka).BeginInit();
            ((ISupportInitialize)pt_shouyi).BeginInit();
            ((ISupportInitialize)pictureBox3).BeginInit();
            ((ISupportInitialize)pictureBox6).BeginInit();
            pan_jichushezhi.SuspendLayout();
            ((ISupportInitialize)pictureBox49).BeginInit();
            ((ISupportInitialize)pictureBox17).BeginInit();
            ((ISupportInitialize)pictureBox16).BeginInit();
            ((ISupportInitialize)pictureBox14).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)pictureBox58).BeginInit();
            ((ISupportInitialize)pictureBox70).BeginInit();
            ((ISupportInitialize)pictureBox75).BeginInit();
            ((ISupportInitialize)pictureBox77).BeginInit();
            ((ISupportInitialize)pictureBox78).BeginInit();
            ((ISupportInitialize)pictureBox79).BeginInit();
            ((ISupportInitialize)pictureBox81).BeginInit();
            ((ISupportInitialize)pictureBox82).BeginInit();
            ((ISupportInitialize)pictureBox87).BeginInit();
            ((ISupportInitialize)pictureBox90).BeginInit();
            ((ISupportInitialize)pictureBox91).BeginInit();
            ((ISupportInitialize)pictureBox92).BeginInit();
            ((ISupportInitialize)pic_shoucijichuanshu).BeginInit();
            ((ISupportInitialize)pic_lipinshezhi).BeginInit();
            ((ISupportInitialize)pic_yiwutiaozheng).BeginInit();
            ((ISupportInitialize)pic_yiwuguadianshezhi).BeginInit();
            ((ISupportInitialize)pic_mingchengjiage).BeginInit();
            ((ISupportInitialize)pic_yiwushuxing).BeginInit();
            ((ISupportInitialize)pic_huodongdazhe).BeginInit();
            ((ISupportInitialize)pic_kazhongleishezhi).BeginInit();
            ((ISupportInitialize)pic_jibenshujushezhi).BeginInit();
            pan_seach.SuspendLayout();
            ((ISupportInitialize)pictureBox69).BeginInit();
            ((ISupportInitialize)pic_jifenshezhi).BeginInit();
            ((ISupportInitialize)pic_yiwu).BeginInit();
            ((ISupportInitialize)pic_shouyiliucheng).BeginInit();
            ((ISupportInitialize)pic_huiyuan).BeginInit();
            pan_caiwuguanli.SuspendLayout();
            ((ISupportInitialize)pictureBox48).BeginInit();
            ((ISupportInitialize)pictureBox23).BeginInit();
            ((ISupportInitialize)pictureBox11).BeginInit();
            ((ISupportInitialize)pictureBox102).BeginInit();
            ((ISupportInitialize)pictureBox95).BeginInit();
            ((ISupportInitialize)pictureBox96).BeginInit();
            ((ISupportInitialize)pictureBox12).BeginInit();
            ((ISupportInitialize)pictureBox51).BeginInit();
            ((ISupportInitialize)pictureBox8).BeginInit();
            ((ISupportInitialize)pictureBox13).BeginInit();
            ((ISupportInitialize)pictureBox80).BeginInit();
            ((ISupportInitialize)pictureBox37).BeginInit();
            ((ISupportInitialize)pictureBox59).BeginInit();
            ((ISupportInitialize)pictureBox60).BeginInit();
            ((ISupportInitialize)pictureBox61).BeginInit();
            ((ISupportInitialize)pictureBox62).BeginInit();
            ((ISupportInitialize)pictureBox64).BeginInit();
            ((ISupportInitialize)pictureBox65).BeginInit();
            ((ISupportInitialize)pictureBox72).BeginInit();
            ((ISupportInitialize)pictureBox66).BeginInit();
            ((ISupportInitialize)pictureBox67).BeginInit();
            pan_huiyuanguanli.SuspendLayout();
            ((ISupportInitialize)pictureBox15).BeginInit();
            ((ISupportInitialize)pictureBox45).BeginInit();
            ((ISupportInitialize)pictureBox44).BeginInit();
            ((ISupportInitialize)pictureBox5).BeginInit();
            ((ISupportInitialize)pictureBox7).BeginInit();
            ((ISupportInitialize)pictureBox30).BeginInit();
            ((ISupportInitialize)pictureBox31).BeginInit();
            ((ISupportInitialize)pictureBox32).BeginInit();
            ((ISupportInitialize)pictureBox33).BeginInit();
            ((ISupportInitialize)pictureBox34).BeginInit();
            ((ISupportInitialize)pictureBox35).BeginInit();
            ((ISupportInitialize)pictureBox36).BeginInit();
            ((ISupportInitialize)pic_chongzhixuka).BeginInit();
            ((ISupportInitialize)pictureBox38).BeginInit();
            ((ISupportInitialize)pictureBox39).BeginInit();
            ((ISupportInitialize)pictureBox40).BeginInit();
            ((ISupportInitialize)pictureBox41).BeginInit();
            pan_yiwuguanli.SuspendLayout();
            ((ISupportInitialize)pictureBox93).BeginInit();
            ((ISupportInitialize)pictureBox94).BeginInit();
            ((ISupportInitialize)pictureBox47).BeginInit();
            ((ISupportInitialize)pictureBox46).BeginInit();
            ((ISupportInitialize)pictureBox43).BeginInit();
            ((ISupportInitialize)pictureBox19).BeginInit();
            ((ISupportInitialize)pictureBox25).BeginInit();
            ((ISupportInitialize)pictureBox20).BeginInit();
            ((ISupportInitialize)pictureBox21).BeginInit();
            ((ISupportInitialize)pictureBox22).BeginInit();
            ((ISupportInitialize)pic_gukequyi).BeginInit();
            ((ISupportInitialize)pictureBox24).BeginInit();
            ((ISupportInitialize)pic_yiwushanggua).BeginInit();
            ((ISupportInitialize)pictureBox26).BeginInit();
            ((ISupportInitialize)pictureBox27).BeginInit();
            ((ISupportInitialize)pictureBox28).BeginInit();
            ((ISupportInitialize)pictureBox29).BeginInit();
            pan_lianshudian.SuspendLayout();
            ((ISupportInitialize)pictureBox4).BeginInit();
            ((ISupportInitialize)pictureBox101).BeginInit();
            ((ISupportInitialize)pictureBox100).BeginInit();
            ((ISupportInitialize)pictureBox99).BeginInit();
            ((ISupportInitialize)pictureBox98).BeginInit();
            ((ISupportInitialize)pictureBox97).BeginInit();
            ((ISupportInitialize)pic_bendianshujudaochu).BeginInit();
            ((ISupportInitialize)pictureBox83).BeginInit();
            ((ISupportInitialize)pictureBox84).BeginInit();
            ((ISupportInitialize)pictureBox85).BeginInit();
            ((ISupportInitialize)pictureBox86).BeginInit();
            ((ISupportInitialize)pictureBox88).BeginInit();
            ((ISupportInitialize)pictureBox89).BeginInit();
            ((ISupportInitialize)pictureBox42).BeginInit();
            pan_top.SuspendLayout();
            ((ISupportInitialize)pictureBox9).BeginInit();
            pan_sysmenu.SuspendLayout();
            ((ISupportInitialize)pic_max).BeginInit();
            ((ISupportInitialize)pic_min).BeginInit();
            ((ISupportInitialize)pic_close).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            this.SuspendLayout();
            // 
            // timer_timetixing
            // 
            timer_timetixing.Enabled = true;
            timer_timetixing.Tick += timer1_Tick;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "");
            imageList1.Images.SetKeyName(1, "");
            imageList1.Images.SetKeyName(2, "");
            imageList1.Images.SetKeyName(3, "");
            imageList1.Images.SetKeyName(4, "");
            imageList1.Images.SetKeyName(5, "");
            imageList1.Images.SetKeyName(6, "");
            imageList1.Images.SetKeyName(7, "");
            // 
            // timer_shouyi
            // 
            timer_shouyi.Interval = 10;
            timer_shouyi.Tick += timer2_Tick;
            // 
            // timer_mainshow
            // 
            timer_mainshow.Tick += timer3_Tick;
            // 
            // lab_shouyi
            // 
            lab_shouyi.BackColor = Color.Black;
            lab_shouyi.Cursor = Cursors.Hand;
            lab_shouyi.Location = new Point(57, 337);
            lab_shouyi.Name = "lab_shouyi";
            lab_shouyi.Size = new Size(27, 10);
            lab_shouyi.TabIndex = 22;
            lab_shouyi.Click += lab_shouyi_Click;
            // 
            // lab_guayi
            // 
            lab_guayi.BackColor = Color.Black;
            lab_guayi.Cursor = Cursors.Hand;
            lab_guayi.Location = new Point(150, 303);
            lab_guayi.Name = "lab_guayi";
            lab_guayi.Size = new Size(19, 10);
            lab_guayi.TabIndex = 23;
            lab_guayi.Click += lab_guayi_Click;
            // 
            // lab_quyi
            // 
            lab_quyi.BackColor = Color.Black;
            lab_quyi.Cursor = Cursors.Hand;
            lab_quyi.Location = new Point(73, 279);
            lab_quyi.Name = "lab_quyi";
            lab_quyi.Size = new Size(27, 10);
            lab_quyi.TabIndex = 24;
            lab_quyi.Click += lab_quyi_Click;
            // 
            // lab_faka
            // 
            lab_faka.BackColor = Color.Black;
            lab_faka.Cursor = Cursors.Hand;
            lab_faka.Location = new Point(146, 279);
            lab_faka.Name = "lab_faka";
            lab_faka.Size = new Size(35, 10);
            lab_faka.TabIndex = 25;
            lab_faka.Click += lab_faka_Click;
            // 
            // lab_songxi
            // 
            lab_songxi.BackColor = Color.Black;
            lab_songxi.Cursor = Cursors.Hand;
            lab_songxi.Location = new Point(154, 396);
            lab_songxi.Name = "lab_songxi";
            lab_songxi.Size = new Size(11, 10);
            lab_songxi.TabIndex = 27;
            lab_songxi.Click += lab_songxi_Click;
            // 
            // lab_tuichu
            // 
            lab_tuichu.BackColor = Color.Black;
            lab_tuichu.Cursor = Cursors.Hand;
            lab_tuichu.Location = new Point(73, 303);
            lab_tuichu.Name = "lab_tuichu";
            lab_tuichu.Size = new Size(47, 34);
            lab_tuichu.TabIndex = 28;
            lab_tuichu.Click += lab_tuichu_Click;
            // 
            // lab_chaxun
            // 
            lab_chaxun.BackColor = Color.Black;
            lab_chaxun.Cursor = Cursors.Hand;
            lab_chaxun.Location = new Point(-8, 303);
            lab_chaxun.Name = "lab_chaxun";
            lab_chaxun.Size = new Size(55, 34);
            lab_chaxun.TabIndex = 29;
            lab_chaxun.Click += lab_chaxun_Click;
            // 
            // timer_zifuchuan
            // 
            timer_zifuchuan.Interval = 350;
            timer_zifuchuan.Tick += timer4_Tick;
            // 
            // timer_backsound
            // 
            timer_backsound.Tick += timer5_Tick;
            // 
            // time_zhangdan
            // 
            time_zhangdan.Tick += time_zhangdan_Tick;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.None;
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(bt_upanbeifen);
            panel1.Controls.Add(bt_ruanjiandaoqizhuce);
            panel1.Controls.Add(lab_chaxun);
            panel1.Controls.Add(lab_shouyi);
            panel1.Controls.Add(bt_ruanjiantixing);
            panel1.Controls.Add(lab_tuichu);
            panel1.Controls.Add(lab_songxi);
            panel1.Controls.Add(bt_shengji);
            panel1.Controls.Add(bt_jingyingfangan);
            panel1.Controls.Add(lab_faka);
            panel1.Controls.Add(bt_zongbuxinxi);
            panel1.Controls.Add(lab_quyi);
            panel1.Controls.Add(bt_help);
            panel1.Controls.Add(lab_guayi);
            panel1.Location = new Point(1058, 116);
            panel1.Name = "panel1";
            panel1.Size = new Size(86, 646);
            panel1.TabIndex = 30;
            panel1.Visible = false;
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(bt_seach);
            panel2.Controls.Add(tb_seach);
            panel2.Location = new Point(153, 16);
            panel2.Name = "panel2";
            panel2.Size = new Size(200, 41);
            panel2.TabIndex = 33;
            // 
            // bt_seach
            // 
            bt_seach.FlatStyle = FlatStyle.Flat;
            bt_seach.Location = new Point(142, 3);
            bt_seach.Name = "bt_seach";
            bt_seach.Size = new Size(55, 26);
            bt_seach.TabIndex = 34;
            bt_seach.Text = "搜索";
            bt_seach.UseVisualStyleBackColor = true;
            bt_seach.Click += bt_seach_Click;
            // 
            // tb_seach
            // 
            tb_seach.Location = new Point(100, 3);
            tb_seach.Name = "tb_seach";
            tb_seach.Size = new Size(133, 26);
            tb_seach.TabIndex = 32;
            tb_seach.KeyPress += tb_seach_KeyPress;
            // 
            // bt_upanbeifen
            // 
            bt_upanbeifen.Image = (Image)resources.GetObject("bt_upanbeifen.Image");
            bt_upanbeifen.ImageAlign = ContentAlignment.BottomLeft;
            bt_upanbeifen.Location = new Point(0, 598);
            bt_upanbeifen.Name = "bt_upanbeifen";
            bt_upanbeifen.Size = new Size(120, 55);
            bt_upanbeifen.TabIndex = 7;
            bt_upanbeifen.Text = "U盘备份";
            bt_upanbeifen.TextAlign = ContentAlignment.MiddleRight;
            bt_upanbeifen.Click += menu_upanbeifen_Click;
            // 
            // bt_ruanjiandaoqizhuce
            // 
            bt_ruanjiandaoqizhuce.Image = (Image)resources.GetObject("bt_ruanjiandaoqizhuce.Image");
            bt_ruanjiandaoqizhuce.ImageAlign = ContentAlignment.BottomLeft;
            bt_ruanjiandaoqizhuce.Location = new Point(0, 532);
            bt_ruanjiandaoqizhuce.Name = "bt_ruanjiandaoqizhuce";
            bt_ruanjiandaoqizhuce.Size = new Size(120, 55);
            bt_ruanjiandaoqizhuce.TabIndex = 6;
            bt_ruanjiandaoqizhuce.Text = "到期注册";
            bt_ruanjiandaoqizhuce.TextAlign = ContentAlignment.MiddleRight;
            bt_ruanjiandaoqizhuce.Click += menu_daoqizhuce_Click;
            // 
            // bt_ruanjiantixing
            // 
            bt_ruanjiantixing.Image = (Image)resources.GetObject("bt_ruanjiantixing.Image");
            bt_ruanjiantixing.ImageAlign = ContentAlignment.BottomLeft;
            bt_ruanjiantixing.Location = new Point(0, 466);
            bt_ruanjiantixing.Name = "bt_ruanjiantixing";
            bt_ruanjiantixing.Size = new Size(120, 55);
            bt_ruanjiantixing.TabIndex = 5;
            bt_ruanjiantixing.Text = "软件提醒";
            bt_ruanjiantixing.TextAlign = ContentAlignment.MiddleRight;
            bt_ruanjiantixing.Click += bt_ruanjiantixing_Click;
            // 
            // bt_shengji
            // 
            bt_shengji.Image = (Image)resources.GetObject("bt_shengji.Image");
            bt_shengji.ImageAlign = ContentAlignment.BottomLeft;
            bt_shengji.Location = new Point(0, 88);
            bt_shengji.Name = "bt_shengji";
            bt_shengji.Size = new Size(120, 55);
            bt_shengji.TabIndex = 4;
            bt_shengji.Text = "在线升级";
            bt_shengji.TextAlign = ContentAlignment.MiddleRight;
            bt_shengji.Click += menuItem_shengji_Click;
            // 
            // bt_jingyingfangan
            // 
            bt_jingyingfangan.Image = (Image)resources.GetObject("bt_jingyingfangan.Image");
            bt_jingyingfangan.ImageAlign = ContentAlignment.BottomLeft;
            bt_jingyingfangan.Location = new Point(0, 400);
            bt_jingyingfangan.Name = "bt_jingyingfangan";
            bt_jingyingfangan.Size = new Size(120, 55);
            bt_jingyingfangan.TabIndex = 3;
            bt_jingyingfangan.Tag = "launder.F_jingying_fangan";
            bt_jingyingfangan.Text = "经营方案";
            bt_jingyingfangan.TextAlign = ContentAlignment.MiddleRight;
            bt_jingyingfangan.Click += bt_jingyingfangan_Click;
            // 
            // bt_zongbuxinxi
            // 
            bt_zongbuxinxi.Image = (Image)resources.GetObject("bt_zongbuxinxi.Image");
            bt_zongbuxinxi.ImageAlign = ContentAlignment.BottomLeft;
            bt_zongbuxinxi.Location = new Point(0, 224);
            bt_zongbuxinxi.Name = "bt_zongbuxinxi";
            bt_zongbuxinxi.Size = new Size(120, 55);
            bt_zongbuxinxi.TabIndex = 2;
            bt_zongbuxinxi.Text = "总部信息";
            bt_zongbuxinxi.TextAlign = ContentAlignment.MiddleRight;
            bt_zongbuxinxi.Click += bt_zongbuxinxi_Click;
            // 
            // bt_help
            // 
            bt_help.Image = (Image)resources.GetObject("bt_help.Image");
            bt_help.ImageAlign = ContentAlignment.BottomLeft;
            bt_help.Location = new Point(0, 152);
            bt_help.Name = "bt_help";
            bt_help.Size = new Size(120, 56);
            bt_help.TabIndex = 1;
            bt_help.Text = "软件帮助";
            bt_help.TextAlign = ContentAlignment.MiddleRight;
            bt_help.Click += bt_help_Click;
            // 
            // Phonic_usb
            // 
            Phonic_usb.Enabled = true;
            Phonic_usb.Location = new Point(0, 0);
            Phonic_usb.Name = "Phonic_usb";
            Phonic_usb.OcxState = (AxHost.State)resources.GetObject("Phonic_usb.OcxState");
            Phonic_usb.Size = new Size(100, 50);
            Phonic_usb.TabIndex = 0;
            // 
            // bt_zaixiankefu
            // 
            bt_zaixiankefu.Image = (Image)resources.GetObject("bt_zaixiankefu.Image");
            bt_zaixiankefu.ImageAlign = ContentAlignment.MiddleLeft;
            bt_zaixiankefu.Location = new Point(1099, 26);
            bt_zaixiankefu.Name = "bt_zaixiankefu";
            bt_zaixiankefu.Size = new Size(120, 55);
            bt_zaixiankefu.TabIndex = 10;
            bt_zaixiankefu.Text = "在线客服";
            bt_zaixiankefu.TextAlign = ContentAlignment.MiddleRight;
            bt_zaixiankefu.Visible = false;
            bt_zaixiankefu.Click += bt_zaixiankefu_Click;
            // 
            // time_tel
            // 
            time_tel.Interval = 1000;
            // 
            // stat_tool
            // 
            stat_tool.AutoSize = false;
            stat_tool.BackgroundImage = Properties.Resources.底部状态栏;
            stat_tool.GripStyle = ToolStripGripStyle.Visible;
            stat_tool.Location = new Point(0, 722);
            stat_tool.Name = "stat_tool";
            stat_tool.Size = new Size(1024, 24);
            stat_tool.SizingGrip = false;
            stat_tool.TabIndex = 43;
            // 
            // toolbianhao
            // 
            toolbianhao.AutoSize = false;
            toolbianhao.BackColor = Color.Transparent;
            toolbianhao.ForeColor = Color.Black;
            toolbianhao.Name = "toolbianhao";
            toolbianhao.Size = new Size(120, 19);
            toolbianhao.Text = "操作员编号";
            toolbianhao.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            toolStripStatusLabel2.BackColor = Color.Transparent;
            toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            toolStripStatusLabel2.Size = new Size(11, 19);
            toolStripStatusLabel2.Text = "|";
            // 
            // toolname
            // 
            toolname.AutoSize = false;
            toolname.BackColor = Color.Transparent;
            toolname.ForeColor = Color.Black;
            toolname.Name = "toolname";
            toolname.Size = new Size(130, 19);
            toolname.Text = "操作员名称";
            toolname.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.BackColor = Color.Transparent;
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new Size(11, 19);
            toolStripStatusLabel3.Text = "|";
            // 
            // tooltime
            // 
            tooltime.AutoSize = false;
            tooltime.BackColor = Color.Transparent;
            tooltime.ForeColor = Color.Black;
            tooltime.Name = "tooltime";
            tooltime.Size = new Size(150, 19);
            tooltime.Text = "系统时间";
            tooltime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolfengei3
            // 
            toolfengei3.BackColor = Color.Transparent;
            toolfengei3.Name = "toolfengei3";
            toolfengei3.Size = new Size(11, 19);
            toolfengei3.Text = "|";
            toolfengei3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tooltixing
            // 
            tooltixing.AutoSize = false;
            tooltixing.BackColor = Color.Transparent;
            tooltixing.ForeColor = Color.Black;
            tooltixing.Name = "tooltixing";
            tooltixing.Size = new Size(480, 19);
            tooltixing.Text = "软件提醒";
            tooltixing.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tool_bianhao
            // 
            tool_bianhao.AutoSize = false;
            tool_bianhao.BackColor = Color.Transparent;
            tool_bianhao.ForeColor = Color.Red;
            tool_bianhao.Name = "tool_bianhao";
            tool_bianhao.Size = new Size(100, 26);
            tool_bianhao.Text = " 编号";
            tool_bianhao.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tool_xingming
            // 
            tool_xingming.AutoSize = false;
            tool_xingming.BackColor = Color.Transparent;
            tool_xingming.ForeColor = Color.Red;
            tool_xingming.Name = "tool_xingming";
            tool_xingming.Size = new Size(150, 26);
            tool_xingming.Text = "姓名";
            tool_xingming.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tool_time
            // 
            tool_time.AutoSize = false;
            tool_time.BackColor = Color.Transparent;
            tool_time.BorderStyle = Border3DStyle.RaisedInner;
            tool_time.ForeColor = Color.Red;
            tool_time.Name = "tool_time";
            tool_time.Size = new Size(150, 26);
            tool_time.Text = "2011-7-12";
            tool_time.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tool_tixing
            // 
            tool_tixing.AutoSize = false;
            tool_tixing.BackColor = Color.Transparent;
            tool_tixing.ForeColor = Color.Red;
            tool_tixing.Name = "tool_tixing";
            tool_tixing.Size = new Size(800, 26);
            tool_tixing.Text = "软件提醒";
            // 
            // pic_chongzhi
            // 
            pic_chongzhi.BackgroundImage = Properties.Resources.chongzhibtn;
            pic_chongzhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chongzhi.Location = new Point(766, 30);
            pic_chongzhi.Name = "pic_chongzhi";
            pic_chongzhi.Size = new Size(150, 150);
            pic_chongzhi.TabIndex = 42;
            pic_chongzhi.TabStop = false;
            pic_chongzhi.Tag = "launder.会员卡管理.F_member_xuka";
            pic_chongzhi.Click += ActionMenuItem;
            pic_chongzhi.MouseDown += pic_chongzhi_MouseDown;
            pic_chongzhi.MouseLeave += pic_chongzhi_MouseLeave;
            pic_chongzhi.MouseHover += pic_chongzhi_MouseHover;
            pic_chongzhi.MouseMove += pic_chongzhi_MouseMove;
            // 
            // pic_chaxun
            // 
            pic_chaxun.BackgroundImage = Properties.Resources.jiezhangbtn;
            pic_chaxun.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chaxun.Location = new Point(108, 239);
            pic_chaxun.Name = "pic_chaxun";
            pic_chaxun.Size = new Size(150, 150);
            pic_chaxun.TabIndex = 41;
            pic_chaxun.TabStop = false;
            pic_chaxun.Tag = " launder.业务管理.Frm_zhiyuanjiezhang";
            pic_chaxun.Click += ActionMenuItem;
            pic_chaxun.MouseDown += pic_chaxun_MouseDown;
            pic_chaxun.MouseLeave += pic_chaxun_MouseLeave;
            pic_chaxun.MouseHover += pic_chaxun_MouseHover;
            pic_chaxun.MouseMove += pic_chaxun_MouseMove;
            // 
            // pic_zhichu
            // 
            pic_zhichu.BackgroundImage = Properties.Resources.yiwubtn;
            pic_zhichu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_zhichu.Location = new Point(546, 239);
            pic_zhichu.Name = "pic_zhichu";
            pic_zhichu.Size = new Size(150, 150);
            pic_zhichu.TabIndex = 40;
            pic_zhichu.TabStop = false;
            pic_zhichu.Tag = "launder.业务管理.F_yiwu_search";
            pic_zhichu.Click += ActionMenuItem;
            pic_zhichu.MouseDown += pic_zhichu_MouseDown;
            pic_zhichu.MouseLeave += pic_zhichu_MouseLeave;
            pic_zhichu.MouseHover += pic_zhichu_MouseHover;
            pic_zhichu.MouseMove += pic_zhichu_MouseMove;
            // 
            // pic_songxi
            // 
            pic_songxi.BackgroundImage = Properties.Resources.huiyuanbtn;
            pic_songxi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_songxi.Location = new Point(327, 239);
            pic_songxi.Name = "pic_songxi";
            pic_songxi.Size = new Size(150, 150);
            pic_songxi.TabIndex = 37;
            pic_songxi.TabStop = false;
            pic_songxi.Tag = "launder.会员卡管理.F_member_xinxi";
            pic_songxi.Click += ActionMenuItem;
            pic_songxi.MouseDown += pic_songxi_MouseDown;
            pic_songxi.MouseLeave += pic_songxi_MouseLeave;
            pic_songxi.MouseHover += pic_songxi_MouseHover;
            pic_songxi.MouseMove += pic_songxi_MouseMove;
            // 
            // pic_shouyi
            // 
            pic_shouyi.BackColor = Color.Transparent;
            pic_shouyi.BackgroundImage = Properties.Resources.图标120顾客收衣;
            pic_shouyi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_shouyi.Location = new Point(109, 30);
            pic_shouyi.Name = "pic_shouyi";
            pic_shouyi.Size = new Size(150, 150);
            pic_shouyi.TabIndex = 36;
            pic_shouyi.TabStop = false;
            pic_shouyi.Tag = "launder.收衣管理.F_shouyi_yiwuxinxi";
            pic_shouyi.Click += pic_shouyisz_Click;
            pic_shouyi.MouseDown += pic_shouyi_MouseDown;
            pic_shouyi.MouseLeave += pic_shouyi_MouseLeave;
            pic_shouyi.MouseHover += pic_shouyi_MouseHover;
            pic_shouyi.MouseMove += pic_shouyi_MouseMove;
            // 
            // panel3
            // 
            panel3.BackgroundImage = Properties.Resources.daohangbeijing;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Controls.Add(lab_ruanjianshouye);
            panel3.Controls.Add(lab_liansuodian);
            panel3.Controls.Add(lab_huiyuan);
            panel3.Controls.Add(lab_yiwu);
            panel3.Controls.Add(lab_jichushezhi);
            panel3.Controls.Add(lab_caiwu);
            panel3.Location = new Point(0, 242);
            panel3.Name = "panel3";
            panel3.Size = new Size(1024, 49);
            panel3.TabIndex = 33;
            // 
            // lab_ruanjianshouye
            // 
            lab_ruanjianshouye.BackColor = Color.Transparent;
            lab_ruanjianshouye.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_ruanjianshouye.Image = Properties.Resources.左边;
            lab_ruanjianshouye.Location = new Point(818, 7);
            lab_ruanjianshouye.Name = "lab_ruanjianshouye";
            lab_ruanjianshouye.Size = new Size(134, 34);
            lab_ruanjianshouye.TabIndex = 40;
            lab_ruanjianshouye.Text = "软件首页 M";
            lab_ruanjianshouye.TextAlign = ContentAlignment.MiddleCenter;
            lab_ruanjianshouye.Click += lab_jichushezhi_Click;
            lab_ruanjianshouye.MouseLeave += lab_ruanjianshouye_MouseLeave;
            lab_ruanjianshouye.MouseMove += lab_ruanjianshouye_MouseMove;
            // 
            // lab_liansuodian
            // 
            lab_liansuodian.BackColor = Color.Transparent;
            lab_liansuodian.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_liansuodian.Location = new Point(669, 7);
            lab_liansuodian.Name = "lab_liansuodian";
            lab_liansuodian.Size = new Size(134, 34);
            lab_liansuodian.TabIndex = 39;
            lab_liansuodian.Text = "连锁管理 N";
            lab_liansuodian.TextAlign = ContentAlignment.MiddleCenter;
            lab_liansuodian.Click += lab_jichushezhi_Click;
            lab_liansuodian.MouseLeave += lab_liansuodian_MouseLeave;
            lab_liansuodian.MouseMove += lab_liansuodian_MouseMove;
            // 
            // lab_huiyuan
            // 
            lab_huiyuan.BackColor = Color.Transparent;
            lab_huiyuan.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_huiyuan.Location = new Point(371, 7);
            lab_huiyuan.Name = "lab_huiyuan";
            lab_huiyuan.Size = new Size(134, 34);
            lab_huiyuan.TabIndex = 36;
            lab_huiyuan.Text = "会员管理 C";
            lab_huiyuan.TextAlign = ContentAlignment.MiddleCenter;
            lab_huiyuan.Click += lab_jichushezhi_Click;
            lab_huiyuan.MouseLeave += lab_huiyuan_MouseLeave;
            lab_huiyuan.MouseMove += lab_huiyuan_MouseMove;
            // 
            // lab_yiwu
            // 
            lab_yiwu.BackColor = Color.Transparent;
            lab_yiwu.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_yiwu.Location = new Point(222, 7);
            lab_yiwu.Name = "lab_yiwu";
            lab_yiwu.Size = new Size(134, 34);
            lab_yiwu.TabIndex = 35;
            lab_yiwu.Text = "衣物管理 X";
            lab_yiwu.TextAlign = ContentAlignment.MiddleCenter;
            lab_yiwu.Click += lab_jichushezhi_Click;
            lab_yiwu.MouseLeave += lab_yiwu_MouseLeave;
            lab_yiwu.MouseMove += lab_yiwu_MouseMove;
            // 
            // lab_jichushezhi
            // 
            lab_jichushezhi.BackColor = Color.Transparent;
            lab_jichushezhi.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_jichushezhi.Location = new Point(73, 7);
            lab_jichushezhi.Name = "lab_jichushezhi";
            lab_jichushezhi.Size = new Size(134, 34);
            lab_jichushezhi.TabIndex = 34;
            lab_jichushezhi.Text = "基础设置 Z";
            lab_jichushezhi.TextAlign = ContentAlignment.MiddleCenter;
            lab_jichushezhi.Click += lab_jichushezhi_Click;
            lab_jichushezhi.MouseLeave += lab_jichushezhi_MouseLeave;
            lab_jichushezhi.MouseMove += lab_jichushezhi_MouseMove;
            // 
            // lab_caiwu
            // 
            lab_caiwu.BackColor = Color.Transparent;
            lab_caiwu.Font = new Font("黑体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_caiwu.Location = new Point(520, 7);
            lab_caiwu.Name = "lab_caiwu";
            lab_caiwu.Size = new Size(134, 34);
            lab_caiwu.TabIndex = 38;
            lab_caiwu.Text = "店内管理 V";
            lab_caiwu.TextAlign = ContentAlignment.MiddleCenter;
            lab_caiwu.Click += lab_jichushezhi_Click;
            lab_caiwu.MouseLeave += lab_caiwu_MouseLeave;
            lab_caiwu.MouseMove += lab_caiwu_MouseMove;
            // 
            // pic_log
            // 
            pic_log.BackgroundImage = Properties.Resources.log_beijing;
            pic_log.BackgroundImageLayout = ImageLayout.Stretch;
            pic_log.Location = new Point(0, 80);
            pic_log.Name = "pic_log";
            pic_log.Size = new Size(1025, 163);
            pic_log.TabIndex = 32;
            pic_log.TabStop = false;
            pic_log.Click += pic_log_Click;
            // 
            // pictureBox10
            // 
            pictureBox10.Location = new Point(-10, -10);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(10, 10);
            pictureBox10.TabIndex = 21;
            pictureBox10.TabStop = false;
            pictureBox10.Visible = false;
            // 
            // lab_picshouyi
            // 
            lab_picshouyi.AutoSize = true;
            lab_picshouyi.BackColor = Color.Transparent;
            lab_picshouyi.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lab_picshouyi.ForeColor = Color.DodgerBlue;
            lab_picshouyi.Location = new Point(150, 192);
            lab_picshouyi.Name = "lab_picshouyi";
            lab_picshouyi.Size = new Size(69, 16);
            lab_picshouyi.TabIndex = 44;
            lab_picshouyi.Text = "F1 收衣";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.DodgerBlue;
            label1.Location = new Point(817, 192);
            label1.Name = "label1";
            label1.Size = new Size(69, 16);
            label1.TabIndex = 45;
            label1.Text = "F6 充值";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = Color.Transparent;
            label8.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label8.ForeColor = Color.DodgerBlue;
            label8.Location = new Point(371, 192);
            label8.Name = "label8";
            label8.Size = new Size(69, 16);
            label8.TabIndex = 46;
            label8.Text = "F4 取衣";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label9.ForeColor = Color.DodgerBlue;
            label9.Location = new Point(589, 192);
            label9.Name = "label9";
            label9.Size = new Size(69, 16);
            label9.TabIndex = 47;
            label9.Text = "F5 发卡";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label10.ForeColor = Color.DodgerBlue;
            label10.Location = new Point(589, 401);
            label10.Name = "label10";
            label10.Size = new Size(78, 16);
            label10.TabIndex = 48;
            label10.Text = "F12 衣物";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label11.ForeColor = Color.DodgerBlue;
            label11.Location = new Point(150, 401);
            label11.Name = "label11";
            label11.Size = new Size(69, 16);
            label11.TabIndex = 49;
            label11.Text = "F9 结账";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label12.ForeColor = Color.DodgerBlue;
            label12.Location = new Point(371, 401);
            label12.Name = "label12";
            label12.Size = new Size(78, 16);
            label12.TabIndex = 50;
            label12.Text = "F11 会员";
            // 
            // pic_quyi
            // 
            pic_quyi.BackColor = Color.Transparent;
            pic_quyi.BackgroundImage = Properties.Resources.图标120顾客取衣;
            pic_quyi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_quyi.Location = new Point(328, 30);
            pic_quyi.Name = "pic_quyi";
            pic_quyi.Size = new Size(150, 150);
            pic_quyi.TabIndex = 52;
            pic_quyi.TabStop = false;
            pic_quyi.Tag = "launder.取衣管理.F_quyi_chaxun";
            pic_quyi.Click += ActionMenuItem;
            pic_quyi.MouseDown += pic_quyi_MouseDown;
            pic_quyi.MouseLeave += pic_quyi_MouseLeave;
            pic_quyi.MouseHover += pic_quyi_MouseHover;
            pic_quyi.MouseMove += pic_quyi_MouseMove;
            // 
            // pan_shouye
            // 
            pan_shouye.BackColor = Color.Transparent;
            pan_shouye.Controls.Add(label52);
            pan_shouye.Controls.Add(pictureBox18);
            pan_shouye.Controls.Add(pic_faka);
            pan_shouye.Controls.Add(pic_zhichu);
            pan_shouye.Controls.Add(pic_quyi);
            pan_shouye.Controls.Add(pic_songxi);
            pan_shouye.Controls.Add(pic_chaxun);
            pan_shouye.Controls.Add(label10);
            pan_shouye.Controls.Add(label11);
            pan_shouye.Controls.Add(label9);
            pan_shouye.Controls.Add(label12);
            pan_shouye.Controls.Add(label8);
            pan_shouye.Controls.Add(pic_shouyi);
            pan_shouye.Controls.Add(label1);
            pan_shouye.Controls.Add(lab_picshouyi);
            pan_shouye.Controls.Add(pic_chongzhi);
            pan_shouye.Location = new Point(0, 291);
            pan_shouye.Name = "pan_shouye";
            pan_shouye.Size = new Size(1024, 446);
            pan_shouye.TabIndex = 53;
            pan_shouye.Paint += pan_shouye_Paint;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.BackColor = Color.Transparent;
            label52.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label52.ForeColor = Color.DodgerBlue;
            label52.Location = new Point(817, 401);
            label52.Name = "label52";
            label52.Size = new Size(78, 16);
            label52.TabIndex = 55;
            label52.Text = "ESC 退出";
            // 
            // pictureBox18
            // 
            pictureBox18.BackgroundImage = Properties.Resources.退出;
            pictureBox18.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox18.Location = new Point(765, 239);
            pictureBox18.Name = "pictureBox18";
            pictureBox18.Size = new Size(150, 150);
            pictureBox18.TabIndex = 54;
            pictureBox18.TabStop = false;
            pictureBox18.Tag = "";
            pictureBox18.Click += button1_Click;
            pictureBox18.MouseDown += pictureBox18_MouseDown;
            pictureBox18.MouseLeave += pictureBox18_MouseLeave;
            pictureBox18.MouseHover += pictureBox18_MouseHover;
            pictureBox18.MouseMove += pictureBox18_MouseMove;
            // 
            // pic_faka
            // 
            pic_faka.BackColor = Color.Transparent;
            pic_faka.BackgroundImage = Properties.Resources.会员发卡1;
            pic_faka.BackgroundImageLayout = ImageLayout.Stretch;
            pic_faka.Location = new Point(547, 30);
            pic_faka.Name = "pic_faka";
            pic_faka.Size = new Size(150, 150);
            pic_faka.TabIndex = 53;
            pic_faka.TabStop = false;
            pic_faka.Tag = "launder.会员卡管理.F_member_add";
            pic_faka.Click += ActionMenuItem;
            pic_faka.MouseDown += pic_faka_MouseDown;
            pic_faka.MouseLeave += pic_faka_MouseLeave;
            pic_faka.MouseHover += pic_faka_MouseHover;
            pic_faka.MouseMove += pic_faka_MouseMove;
            // 
            // pt_shouyi
            // 
            pt_shouyi.BackColor = Color.Transparent;
            pt_shouyi.BackgroundImage = Properties.Resources.图标120顾客收衣;
            pt_shouyi.BackgroundImageLayout = ImageLayout.Stretch;
            pt_shouyi.Location = new Point(42, 26);
            pt_shouyi.Name = "pt_shouyi";
            pt_shouyi.Size = new Size(120, 112);
            pt_shouyi.TabIndex = 36;
            pt_shouyi.TabStop = false;
            pt_shouyi.Tag = "launder.收衣管理.F_shouyi_yiwuxinxi";
            // 
            // pictureBox3
            // 
            pictureBox3.BackColor = Color.Transparent;
            pictureBox3.BackgroundImage = Properties.Resources.图标120顾客取衣;
            pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox3.Location = new Point(362, 26);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(120, 112);
            pictureBox3.TabIndex = 52;
            pictureBox3.TabStop = false;
            pictureBox3.Tag = "launder.取衣管理.F_quyi_chaxun";
            // 
            // pictureBox6
            // 
            pictureBox6.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox6.Location = new Point(202, 201);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(120, 112);
            pictureBox6.TabIndex = 37;
            pictureBox6.TabStop = false;
            pictureBox6.Tag = "launder.收衣管理.F_yiwufasong";
            // 
            // pan_jichushezhi
            // 
            pan_jichushezhi.BackColor = Color.Transparent;
            pan_jichushezhi.Controls.Add(label71);
            pan_jichushezhi.Controls.Add(pictureBox49);
            pan_jichushezhi.Controls.Add(label63);
            pan_jichushezhi.Controls.Add(pictureBox17);
            pan_jichushezhi.Controls.Add(label56);
            pan_jichushezhi.Controls.Add(pictureBox16);
            pan_jichushezhi.Controls.Add(pictureBox14);
            pan_jichushezhi.Controls.Add(label48);
            pan_jichushezhi.Controls.Add(button1);
            pan_jichushezhi.Controls.Add(pictureBox1);
            pan_jichushezhi.Controls.Add(label43);
            pan_jichushezhi.Controls.Add(label42);
            pan_jichushezhi.Controls.Add(label41);
            pan_jichushezhi.Controls.Add(label128);
            pan_jichushezhi.Controls.Add(label117);
            pan_jichushezhi.Controls.Add(label116);
            pan_jichushezhi.Controls.Add(label115);
            pan_jichushezhi.Controls.Add(label114);
            pan_jichushezhi.Controls.Add(label101);
            pan_jichushezhi.Controls.Add(label102);
            pan_jichushezhi.Controls.Add(pictureBox58);
            pan_jichushezhi.Controls.Add(label103);
            pan_jichushezhi.Controls.Add(label104);
            pan_jichushezhi.Controls.Add(pictureBox70);
            pan_jichushezhi.Controls.Add(pictureBox75);
            pan_jichushezhi.Controls.Add(pictureBox77);
            pan_jichushezhi.Controls.Add(label105);
            pan_jichushezhi.Controls.Add(label106);
            pan_jichushezhi.Controls.Add(pictureBox78);
            pan_jichushezhi.Controls.Add(pictureBox79);
            pan_jichushezhi.Controls.Add(pictureBox81);
            pan_jichushezhi.Controls.Add(pictureBox82);
            pan_jichushezhi.Controls.Add(pictureBox87);
            pan_jichushezhi.Controls.Add(pictureBox90);
            pan_jichushezhi.Controls.Add(label108);
            pan_jichushezhi.Controls.Add(label109);
            pan_jichushezhi.Controls.Add(label110);
            pan_jichushezhi.Controls.Add(label111);
            pan_jichushezhi.Controls.Add(pictureBox91);
            pan_jichushezhi.Controls.Add(label112);
            pan_jichushezhi.Controls.Add(label113);
            pan_jichushezhi.Controls.Add(pictureBox92);
            pan_jichushezhi.Controls.Add(label17);
            pan_jichushezhi.Controls.Add(label15);
            pan_jichushezhi.Controls.Add(pic_shoucijichuanshu);
            pan_jichushezhi.Controls.Add(pic_lipinshezhi);
            pan_jichushezhi.Controls.Add(pic_yiwutiaozheng);
            pan_jichushezhi.Controls.Add(pic_yiwuguadianshezhi);
            pan_jichushezhi.Controls.Add(pic_mingchengjiage);
            pan_jichushezhi.Controls.Add(pic_yiwushuxing);
            pan_jichushezhi.Controls.Add(pic_huodongdazhe);
            pan_jichushezhi.Controls.Add(label2);
            pan_jichushezhi.Controls.Add(label3);
            pan_jichushezhi.Controls.Add(label4);
            pan_jichushezhi.Controls.Add(label5);
            pan_jichushezhi.Controls.Add(label6);
            pan_jichushezhi.Controls.Add(pic_kazhongleishezhi);
            pan_jichushezhi.Controls.Add(label7);
            pan_jichushezhi.Controls.Add(label13);
            pan_jichushezhi.Controls.Add(pic_jibenshujushezhi);
            pan_jichushezhi.Location = new Point(0, 291);
            pan_jichushezhi.Name = "pan_jichushezhi";
            pan_jichushezhi.Size = new Size(1024, 449);
            pan_jichushezhi.TabIndex = 55;
            pan_jichushezhi.Paint += pan_jichushezhi_Paint;
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.BackColor = Color.Transparent;
            label71.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label71.ForeColor = Color.DodgerBlue;
            label71.Location = new Point(553, 303);
            label71.Name = "label71";
            label71.Size = new Size(53, 12);
            label71.TabIndex = 118;
            label71.Text = "推送补发";
            // 
            // pictureBox49
            // 
            pictureBox49.BackgroundImage = (Image)resources.GetObject("pictureBox49.BackgroundImage");
            pictureBox49.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox49.Location = new Point(549, 233);
            pictureBox49.Name = "pictureBox49";
            pictureBox49.Size = new Size(60, 60);
            pictureBox49.TabIndex = 117;
            pictureBox49.TabStop = false;
            pictureBox49.Click += pictureBox49_Click;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.BackColor = Color.Transparent;
            label63.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label63.ForeColor = Color.DodgerBlue;
            label63.Location = new Point(899, 417);
            label63.Name = "label63";
            label63.Size = new Size(53, 12);
            label63.TabIndex = 116;
            label63.Text = "预约下单";
            label63.Visible = false;
            // 
            // pictureBox17
            // 
            pictureBox17.BackgroundImage = Properties.Resources.预约下单;
            pictureBox17.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox17.Location = new Point(892, 347);
            pictureBox17.Name = "pictureBox17";
            pictureBox17.Size = new Size(60, 60);
            pictureBox17.TabIndex = 115;
            pictureBox17.TabStop = false;
            pictureBox17.Tag = "";
            pictureBox17.Visible = false;
            pictureBox17.Click += pictureBox17_Click;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.BackColor = Color.Transparent;
            label56.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label56.ForeColor = Color.DodgerBlue;
            label56.Location = new Point(789, 418);
            label56.Name = "label56";
            label56.Size = new Size(53, 12);
            label56.TabIndex = 114;
            label56.Text = "上门收衣";
            label56.Visible = false;
            // 
            // pictureBox16
            // 
            pictureBox16.BackgroundImage = Properties.Resources.上门;
            pictureBox16.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox16.Location = new Point(784, 347);
            pictureBox16.Name = "pictureBox16";
            pictureBox16.Size = new Size(60, 60);
            pictureBox16.TabIndex = 113;
            pictureBox16.TabStop = false;
            pictureBox16.Tag = "";
            pictureBox16.Visible = false;
            pictureBox16.Click += pictureBox16_Click;
            // 
            // pictureBox14
            // 
            pictureBox14.BackgroundImage = Properties.Resources.短信;
            pictureBox14.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox14.Location = new Point(670, 347);
            pictureBox14.Name = "pictureBox14";
            pictureBox14.Size = new Size(60, 60);
            pictureBox14.TabIndex = 112;
            pictureBox14.TabStop = false;
            pictureBox14.Tag = "";
            pictureBox14.Click += pictureBox14_Click;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.BackColor = Color.Transparent;
            label48.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label48.ForeColor = Color.DodgerBlue;
            label48.Location = new Point(678, 417);
            label48.Name = "label48";
            label48.Size = new Size(53, 12);
            label48.TabIndex = 111;
            label48.Text = "短信设置";
            // 
            // button1
            // 
            button1.Location = new Point(492, 150);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 109;
            button1.Text = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Visible = false;
            button1.Click += button1_Click_1;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            pictureBox1.Location = new Point(550, 347);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(60, 60);
            pictureBox1.TabIndex = 108;
            pictureBox1.TabStop = false;
            pictureBox1.Tag = "";
            pictureBox1.Click += pictureBox1_Click;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.BackColor = Color.Transparent;
            label43.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label43.ForeColor = Color.DodgerBlue;
            label43.Location = new Point(558, 417);
            label43.Name = "label43";
            label43.Size = new Size(53, 12);
            label43.TabIndex = 107;
            label43.Text = "在线客服";
            // 
            // label42
            // 
            label42.BackColor = SystemColors.ButtonShadow;
            label42.FlatStyle = FlatStyle.System;
            label42.ForeColor = SystemColors.InactiveBorder;
            label42.Location = new Point(0, 333);
            label42.Name = "label42";
            label42.Size = new Size(1024, 1);
            label42.TabIndex = 105;
            // 
            // label41
            // 
            label41.BackColor = SystemColors.ButtonShadow;
            label41.FlatStyle = FlatStyle.System;
            label41.ForeColor = SystemColors.InactiveBorder;
            label41.Location = new Point(0, 222);
            label41.Name = "label41";
            label41.Size = new Size(1024, 1);
            label41.TabIndex = 104;
            // 
            // label128
            // 
            label128.BackColor = SystemColors.ButtonShadow;
            label128.FlatStyle = FlatStyle.System;
            label128.ForeColor = SystemColors.InactiveBorder;
            label128.Location = new Point(1, 108);
            label128.Name = "label128";
            label128.Size = new Size(1024, 1);
            label128.TabIndex = 103;
            // 
            // label117
            // 
            label117.AutoSize = true;
            label117.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label117.ForeColor = SystemColors.MenuHighlight;
            label117.Location = new Point(20, 353);
            label117.Name = "label117";
            label117.Size = new Size(76, 16);
            label117.TabIndex = 102;
            label117.Text = "其他功能";
            // 
            // label116
            // 
            label116.AutoSize = true;
            label116.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label116.ForeColor = SystemColors.MenuHighlight;
            label116.Location = new Point(20, 121);
            label116.Name = "label116";
            label116.Size = new Size(76, 16);
            label116.TabIndex = 101;
            label116.Text = "员工管理";
            label116.Click += label116_Click;
            // 
            // label115
            // 
            label115.AutoSize = true;
            label115.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label115.ForeColor = SystemColors.MenuHighlight;
            label115.Location = new Point(20, 236);
            label115.Name = "label115";
            label115.Size = new Size(76, 16);
            label115.TabIndex = 100;
            label115.Text = "数据管理";
            // 
            // label114
            // 
            label114.AutoSize = true;
            label114.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label114.ForeColor = SystemColors.MenuHighlight;
            label114.Location = new Point(20, 16);
            label114.Name = "label114";
            label114.Size = new Size(76, 16);
            label114.TabIndex = 99;
            label114.Text = "常用功能";
            // 
            // label101
            // 
            label101.AutoSize = true;
            label101.BackColor = Color.Transparent;
            label101.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label101.ForeColor = Color.DodgerBlue;
            label101.Location = new Point(104, 417);
            label101.Name = "label101";
            label101.Size = new Size(53, 12);
            label101.TabIndex = 98;
            label101.Text = "软件帮助";
            // 
            // label102
            // 
            label102.AutoSize = true;
            label102.BackColor = Color.Transparent;
            label102.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label102.ForeColor = Color.DodgerBlue;
            label102.Location = new Point(432, 303);
            label102.Name = "label102";
            label102.Size = new Size(53, 12);
            label102.TabIndex = 97;
            label102.Text = "操作日志";
            // 
            // pictureBox58
            // 
            pictureBox58.BackgroundImage = (Image)resources.GetObject("pictureBox58.BackgroundImage");
            pictureBox58.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox58.Location = new Point(428, 233);
            pictureBox58.Name = "pictureBox58";
            pictureBox58.Size = new Size(60, 60);
            pictureBox58.TabIndex = 96;
            pictureBox58.TabStop = false;
            pictureBox58.Tag = "launder.日志管理.Frm_LogInfo";
            pictureBox58.Click += ActionMenuItem;
            // 
            // label103
            // 
            label103.AutoSize = true;
            label103.BackColor = Color.Transparent;
            label103.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label103.ForeColor = Color.DodgerBlue;
            label103.Location = new Point(321, 417);
            label103.Name = "label103";
            label103.Size = new Size(53, 12);
            label103.TabIndex = 95;
            label103.Text = "软件版本";
            // 
            // label104
            // 
            label104.AutoSize = true;
            label104.BackColor = Color.Transparent;
            label104.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label104.ForeColor = Color.DodgerBlue;
            label104.Location = new Point(208, 303);
            label104.Name = "label104";
            label104.Size = new Size(53, 12);
            label104.TabIndex = 94;
            label104.Text = "数据备份";
            // 
            // pictureBox70
            // 
            pictureBox70.BackgroundImage = (Image)resources.GetObject("pictureBox70.BackgroundImage");
            pictureBox70.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox70.Location = new Point(317, 347);
            pictureBox70.Name = "pictureBox70";
            pictureBox70.Size = new Size(60, 60);
            pictureBox70.TabIndex = 93;
            pictureBox70.TabStop = false;
            pictureBox70.Tag = "launder.F_banben";
            pictureBox70.Click += pic_ruanjianbanben_Click;
            // 
            // pictureBox75
            // 
            pictureBox75.BackgroundImage = Properties.Resources.u盘备份;
            pictureBox75.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox75.Location = new Point(204, 233);
            pictureBox75.Name = "pictureBox75";
            pictureBox75.Size = new Size(60, 60);
            pictureBox75.TabIndex = 92;
            pictureBox75.TabStop = false;
            pictureBox75.Click += pic_upanbeifen_Click;
            // 
            // pictureBox77
            // 
            pictureBox77.BackgroundImage = (Image)resources.GetObject("pictureBox77.BackgroundImage");
            pictureBox77.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox77.Location = new Point(207, 347);
            pictureBox77.Name = "pictureBox77";
            pictureBox77.Size = new Size(60, 60);
            pictureBox77.TabIndex = 90;
            pictureBox77.TabStop = false;
            pictureBox77.Tag = "launder.F_ruanjian_tixing";
            pictureBox77.Click += pic_ruanjitixing_Click;
            // 
            // label105
            // 
            label105.AutoSize = true;
            label105.BackColor = Color.Transparent;
            label105.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label105.ForeColor = Color.DodgerBlue;
            label105.Location = new Point(214, 417);
            label105.Name = "label105";
            label105.Size = new Size(53, 12);
            label105.TabIndex = 91;
            label105.Text = "软件提醒";
            // 
            // label106
            // 
            label106.AutoSize = true;
            label106.BackColor = Color.Transparent;
            label106.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label106.ForeColor = Color.DodgerBlue;
            label106.Location = new Point(674, 306);
            label106.Name = "label106";
            label106.Size = new Size(53, 12);
            label106.TabIndex = 89;
            label106.Text = "软件升级";
            label106.Visible = false;
            // 
            // pictureBox78
            // 
            pictureBox78.BackgroundImage = (Image)resources.GetObject("pictureBox78.BackgroundImage");
            pictureBox78.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox78.Location = new Point(670, 236);
            pictureBox78.Name = "pictureBox78";
            pictureBox78.Size = new Size(60, 60);
            pictureBox78.TabIndex = 87;
            pictureBox78.TabStop = false;
            pictureBox78.Visible = false;
            pictureBox78.Click += pic_shengji_Click;
            // 
            // pictureBox79
            // 
            pictureBox79.BackgroundImage = (Image)resources.GetObject("pictureBox79.BackgroundImage");
            pictureBox79.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox79.Location = new Point(102, 347);
            pictureBox79.Name = "pictureBox79";
            pictureBox79.Size = new Size(60, 60);
            pictureBox79.TabIndex = 86;
            pictureBox79.TabStop = false;
            pictureBox79.Click += pic_help_Click;
            // 
            // pictureBox81
            // 
            pictureBox81.BackColor = Color.Transparent;
            pictureBox81.BackgroundImage = Properties.Resources.权限设计;
            pictureBox81.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox81.Location = new Point(320, 118);
            pictureBox81.Name = "pictureBox81";
            pictureBox81.Size = new Size(60, 60);
            pictureBox81.TabIndex = 84;
            pictureBox81.TabStop = false;
            pictureBox81.Tag = "launder.字典数据.Frm_PersonnelSet";
            pictureBox81.Click += ActionMenuItem;
            // 
            // pictureBox82
            // 
            pictureBox82.BackColor = Color.Transparent;
            pictureBox82.BackgroundImage = Properties.Resources.数据清空;
            pictureBox82.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox82.Location = new Point(317, 233);
            pictureBox82.Name = "pictureBox82";
            pictureBox82.Size = new Size(60, 60);
            pictureBox82.TabIndex = 83;
            pictureBox82.TabStop = false;
            pictureBox82.Tag = "launder.字典数据.F_beifen";
            pictureBox82.Click += ActionMenuItem;
            // 
            // pictureBox87
            // 
            pictureBox87.BackgroundImage = Properties.Resources.到期注册;
            pictureBox87.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox87.Location = new Point(102, 436);
            pictureBox87.Name = "pictureBox87";
            pictureBox87.Size = new Size(60, 60);
            pictureBox87.TabIndex = 75;
            pictureBox87.TabStop = false;
            pictureBox87.Tag = "launder.F_ConnDatabase";
            pictureBox87.Visible = false;
            pictureBox87.Click += pic_zhuce_Click;
            // 
            // pictureBox90
            // 
            pictureBox90.BackgroundImage = Properties.Resources.数据恢复;
            pictureBox90.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox90.Location = new Point(99, 233);
            pictureBox90.Name = "pictureBox90";
            pictureBox90.Size = new Size(60, 60);
            pictureBox90.TabIndex = 74;
            pictureBox90.TabStop = false;
            pictureBox90.Tag = "launder.字典数据.F_RestoreDB";
            pictureBox90.Click += ActionMenuItem;
            // 
            // label108
            // 
            label108.AutoSize = true;
            label108.BackColor = Color.Transparent;
            label108.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label108.ForeColor = Color.DodgerBlue;
            label108.Location = new Point(105, 438);
            label108.Name = "label108";
            label108.Size = new Size(53, 12);
            label108.TabIndex = 81;
            label108.Text = "到期注册";
            label108.Visible = false;
            // 
            // label109
            // 
            label109.AutoSize = true;
            label109.BackColor = Color.Transparent;
            label109.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label109.ForeColor = Color.DodgerBlue;
            label109.Location = new Point(323, 188);
            label109.Name = "label109";
            label109.Size = new Size(53, 12);
            label109.TabIndex = 80;
            label109.Text = "员工权限";
            // 
            // label110
            // 
            label110.AutoSize = true;
            label110.BackColor = Color.Transparent;
            label110.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label110.ForeColor = Color.DodgerBlue;
            label110.Location = new Point(102, 303);
            label110.Name = "label110";
            label110.Size = new Size(53, 12);
            label110.TabIndex = 82;
            label110.Text = "数据恢复";
            // 
            // label111
            // 
            label111.AutoSize = true;
            label111.BackColor = Color.Transparent;
            label111.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label111.ForeColor = Color.DodgerBlue;
            label111.Location = new Point(321, 303);
            label111.Name = "label111";
            label111.Size = new Size(53, 12);
            label111.TabIndex = 79;
            label111.Text = "数据清空";
            // 
            // pictureBox91
            // 
            pictureBox91.BackColor = Color.Transparent;
            pictureBox91.BackgroundImage = Properties.Resources.操作员管理;
            pictureBox91.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox91.Location = new Point(102, 118);
            pictureBox91.Name = "pictureBox91";
            pictureBox91.Size = new Size(60, 60);
            pictureBox91.TabIndex = 73;
            pictureBox91.TabStop = false;
            pictureBox91.Tag = "launder.字典数据.F_user";
            pictureBox91.Click += ActionMenuItem;
            // 
            // label112
            // 
            label112.AutoSize = true;
            label112.BackColor = Color.Transparent;
            label112.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label112.ForeColor = Color.DodgerBlue;
            label112.Location = new Point(211, 188);
            label112.Name = "label112";
            label112.Size = new Size(53, 12);
            label112.TabIndex = 78;
            label112.Text = "员工修改";
            // 
            // label113
            // 
            label113.AutoSize = true;
            label113.BackColor = Color.Transparent;
            label113.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label113.ForeColor = Color.DodgerBlue;
            label113.Location = new Point(105, 188);
            label113.Name = "label113";
            label113.Size = new Size(53, 12);
            label113.TabIndex = 77;
            label113.Text = "店内员工";
            // 
            // pictureBox92
            // 
            pictureBox92.BackgroundImage = Properties.Resources.操作员修改;
            pictureBox92.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox92.Location = new Point(207, 118);
            pictureBox92.Name = "pictureBox92";
            pictureBox92.Size = new Size(60, 60);
            pictureBox92.TabIndex = 76;
            pictureBox92.TabStop = false;
            pictureBox92.Tag = " launder.字典数据.F_user_xiugai";
            pictureBox92.Click += pictureBox92_Click;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = Color.Transparent;
            label17.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label17.ForeColor = Color.DodgerBlue;
            label17.Location = new Point(427, 417);
            label17.Name = "label17";
            label17.Size = new Size(65, 12);
            label17.TabIndex = 61;
            label17.Text = "手持机设置";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.BackColor = Color.Transparent;
            label15.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label15.ForeColor = Color.DodgerBlue;
            label15.Location = new Point(877, 86);
            label15.Name = "label15";
            label15.Size = new Size(77, 12);
            label15.TabIndex = 60;
            label15.Text = "积分礼品设置";
            // 
            // pic_shoucijichuanshu
            // 
            pic_shoucijichuanshu.BackgroundImage = (Image)resources.GetObject("pic_shoucijichuanshu.BackgroundImage");
            pic_shoucijichuanshu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_shoucijichuanshu.Location = new Point(429, 347);
            pic_shoucijichuanshu.Name = "pic_shoucijichuanshu";
            pic_shoucijichuanshu.Size = new Size(60, 60);
            pic_shoucijichuanshu.TabIndex = 57;
            pic_shoucijichuanshu.TabStop = false;
            pic_shoucijichuanshu.Tag = "launder.字典数据.F_shouchidata";
            pic_shoucijichuanshu.Click += ActionMenuItem;
            // 
            // pic_lipinshezhi
            // 
            pic_lipinshezhi.BackgroundImage = (Image)resources.GetObject("pic_lipinshezhi.BackgroundImage");
            pic_lipinshezhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_lipinshezhi.Location = new Point(882, 15);
            pic_lipinshezhi.Name = "pic_lipinshezhi";
            pic_lipinshezhi.Size = new Size(60, 60);
            pic_lipinshezhi.TabIndex = 56;
            pic_lipinshezhi.TabStop = false;
            pic_lipinshezhi.Tag = "launder.会员卡管理.F_jifenhuodong";
            pic_lipinshezhi.Click += ActionMenuItem;
            // 
            // pic_yiwutiaozheng
            // 
            pic_yiwutiaozheng.BackColor = Color.Transparent;
            pic_yiwutiaozheng.BackgroundImage = Properties.Resources.衣物位置调整;
            pic_yiwutiaozheng.BackgroundImageLayout = ImageLayout.Stretch;
            pic_yiwutiaozheng.Location = new Point(432, 15);
            pic_yiwutiaozheng.Name = "pic_yiwutiaozheng";
            pic_yiwutiaozheng.Size = new Size(60, 60);
            pic_yiwutiaozheng.TabIndex = 53;
            pic_yiwutiaozheng.TabStop = false;
            pic_yiwutiaozheng.Tag = "launder.衣物价格设置.F_ClothesPrice_order";
            pic_yiwutiaozheng.Click += ActionMenuItem;
            // 
            // pic_yiwuguadianshezhi
            // 
            pic_yiwuguadianshezhi.BackgroundImage = Properties.Resources.衣物挂点设置副本;
            pic_yiwuguadianshezhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_yiwuguadianshezhi.Location = new Point(320, 15);
            pic_yiwuguadianshezhi.Name = "pic_yiwuguadianshezhi";
            pic_yiwuguadianshezhi.Size = new Size(60, 60);
            pic_yiwuguadianshezhi.SizeMode = PictureBoxSizeMode.StretchImage;
            pic_yiwuguadianshezhi.TabIndex = 40;
            pic_yiwuguadianshezhi.TabStop = false;
            pic_yiwuguadianshezhi.Tag = "launder.存放位置设置.F_yijia_hao";
            pic_yiwuguadianshezhi.Click += ActionMenuItem;
            // 
            // pic_mingchengjiage
            // 
            pic_mingchengjiage.BackColor = Color.Transparent;
            pic_mingchengjiage.BackgroundImage = Properties.Resources.衣物名称价格设置副本;
            pic_mingchengjiage.BackgroundImageLayout = ImageLayout.Stretch;
            pic_mingchengjiage.Location = new Point(102, 15);
            pic_mingchengjiage.Name = "pic_mingchengjiage";
            pic_mingchengjiage.Size = new Size(60, 60);
            pic_mingchengjiage.TabIndex = 52;
            pic_mingchengjiage.TabStop = false;
            pic_mingchengjiage.Tag = "launder.衣物价格设置.F_ClothesPrice";
            pic_mingchengjiage.Click += pic_mingchengjiage_Click;
            // 
            // pic_yiwushuxing
            // 
            pic_yiwushuxing.BackgroundImage = Properties.Resources.衣物属性设置;
            pic_yiwushuxing.BackgroundImageLayout = ImageLayout.Stretch;
            pic_yiwushuxing.Location = new Point(207, 15);
            pic_yiwushuxing.Name = "pic_yiwushuxing";
            pic_yiwushuxing.Size = new Size(60, 60);
            pic_yiwushuxing.TabIndex = 37;
            pic_yiwushuxing.TabStop = false;
            pic_yiwushuxing.Tag = "launder.衣物属性管理.F_yiwu_shuxing";
            pic_yiwushuxing.Click += ActionMenuItem;
            // 
            // pic_huodongdazhe
            // 
            pic_huodongdazhe.BackgroundImage = Properties.Resources.活动打折设置;
            pic_huodongdazhe.BackgroundImageLayout = ImageLayout.Stretch;
            pic_huodongdazhe.Location = new Point(774, 15);
            pic_huodongdazhe.Name = "pic_huodongdazhe";
            pic_huodongdazhe.Size = new Size(60, 60);
            pic_huodongdazhe.TabIndex = 41;
            pic_huodongdazhe.TabStop = false;
            pic_huodongdazhe.Tag = "launder.衣物价格设置.F_dazhelv_sz";
            pic_huodongdazhe.Click += ActionMenuItem;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = Color.DodgerBlue;
            label2.Location = new Point(313, 86);
            label2.Name = "label2";
            label2.Size = new Size(77, 12);
            label2.TabIndex = 48;
            label2.Text = "衣物挂点设置";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.ForeColor = Color.DodgerBlue;
            label3.Location = new Point(767, 86);
            label3.Name = "label3";
            label3.Size = new Size(77, 12);
            label3.TabIndex = 49;
            label3.Text = "店内活动设置";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = Color.Transparent;
            label4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.DodgerBlue;
            label4.Location = new Point(424, 86);
            label4.Name = "label4";
            label4.Size = new Size(77, 12);
            label4.TabIndex = 47;
            label4.Text = "衣物位置调整";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label5.ForeColor = Color.DodgerBlue;
            label5.Location = new Point(201, 86);
            label5.Name = "label5";
            label5.Size = new Size(77, 12);
            label5.TabIndex = 50;
            label5.Text = "衣物说明管理";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label6.ForeColor = Color.DodgerBlue;
            label6.Location = new Point(95, 86);
            label6.Name = "label6";
            label6.Size = new Size(77, 12);
            label6.TabIndex = 46;
            label6.Text = "衣物名称设置";
            // 
            // pic_kazhongleishezhi
            // 
            pic_kazhongleishezhi.BackColor = Color.Transparent;
            pic_kazhongleishezhi.BackgroundImage = (Image)resources.GetObject("pic_kazhongleishezhi.BackgroundImage");
            pic_kazhongleishezhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_kazhongleishezhi.Location = new Point(661, 15);
            pic_kazhongleishezhi.Name = "pic_kazhongleishezhi";
            pic_kazhongleishezhi.Size = new Size(60, 60);
            pic_kazhongleishezhi.TabIndex = 36;
            pic_kazhongleishezhi.TabStop = false;
            pic_kazhongleishezhi.Tag = "launder.会员卡管理.F_kalei_sz";
            pic_kazhongleishezhi.Click += ActionMenuItem;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label7.ForeColor = Color.DodgerBlue;
            label7.Location = new Point(544, 86);
            label7.Name = "label7";
            label7.Size = new Size(77, 12);
            label7.TabIndex = 45;
            label7.Text = "基本数据设置";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.BackColor = Color.Transparent;
            label13.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label13.ForeColor = Color.DodgerBlue;
            label13.Location = new Point(653, 86);
            label13.Name = "label13";
            label13.Size = new Size(77, 12);
            label13.TabIndex = 44;
            label13.Text = "会员卡类设置";
            // 
            // pic_jibenshujushezhi
            // 
            pic_jibenshujushezhi.BackgroundImage = Properties.Resources.基本数据设置1;
            pic_jibenshujushezhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_jibenshujushezhi.Location = new Point(550, 15);
            pic_jibenshujushezhi.Name = "pic_jibenshujushezhi";
            pic_jibenshujushezhi.Size = new Size(60, 60);
            pic_jibenshujushezhi.TabIndex = 42;
            pic_jibenshujushezhi.TabStop = false;
            pic_jibenshujushezhi.Tag = "launder.衣物属性管理.F_baseData";
            pic_jibenshujushezhi.Click += ActionMenuItem;
            // 
            // pan_seach
            // 
            pan_seach.BackColor = Color.Transparent;
            pan_seach.Controls.Add(tb_sousuohuiyuan);
            pan_seach.Controls.Add(pictureBox69);
            pan_seach.Controls.Add(pic_jifenshezhi);
            pan_seach.Controls.Add(label16);
            pan_seach.Location = new Point(1109, 264);
            pan_seach.Name = "pan_seach";
            pan_seach.Size = new Size(63, 68);
            pan_seach.TabIndex = 73;
            pan_seach.Visible = false;
            // 
            // tb_sousuohuiyuan
            // 
            tb_sousuohuiyuan.BackColor = Color.WhiteSmoke;
            tb_sousuohuiyuan.BorderStyle = BorderStyle.None;
            tb_sousuohuiyuan.Font = new Font("宋体", 14f);
            tb_sousuohuiyuan.Location = new Point(228, 30);
            tb_sousuohuiyuan.MaxLength = 15;
            tb_sousuohuiyuan.Name = "tb_sousuohuiyuan";
            tb_sousuohuiyuan.Size = new Size(128, 22);
            tb_sousuohuiyuan.TabIndex = 3;
            toolTip1.SetToolTip(tb_sousuohuiyuan, "搜索衣物");
            tb_sousuohuiyuan.KeyPress += tb_sousuohuiyuan_KeyPress;
            // 
            // pictureBox69
            // 
            pictureBox69.BackgroundImage = Properties.Resources.搜索背景1;
            pictureBox69.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox69.Location = new Point(221, 21);
            pictureBox69.Name = "pictureBox69";
            pictureBox69.Size = new Size(151, 37);
            pictureBox69.TabIndex = 5;
            pictureBox69.TabStop = false;
            // 
            // pic_jifenshezhi
            // 
            pic_jifenshezhi.BackgroundImage = (Image)resources.GetObject("pic_jifenshezhi.BackgroundImage");
            pic_jifenshezhi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_jifenshezhi.Location = new Point(-19, -8);
            pic_jifenshezhi.Name = "pic_jifenshezhi";
            pic_jifenshezhi.Size = new Size(60, 60);
            pic_jifenshezhi.TabIndex = 55;
            pic_jifenshezhi.TabStop = false;
            pic_jifenshezhi.Tag = "launder.会员卡管理.F_huiyuan_jifen_sz";
            pic_jifenshezhi.Visible = false;
            pic_jifenshezhi.Click += ActionMenuItem;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label16.ForeColor = SystemColors.MenuHighlight;
            label16.Location = new Point(-27, 62);
            label16.Name = "label16";
            label16.Size = new Size(83, 12);
            label16.TabIndex = 59;
            label16.Text = "会员积分设置";
            label16.Visible = false;
            // 
            // pic_yiwu
            // 
            pic_yiwu.BackgroundImage = Properties.Resources.衣物查询;
            pic_yiwu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_yiwu.Location = new Point(1081, 180);
            pic_yiwu.Name = "pic_yiwu";
            pic_yiwu.Size = new Size(41, 40);
            pic_yiwu.TabIndex = 1;
            pic_yiwu.TabStop = false;
            pic_yiwu.Visible = false;
            pic_yiwu.Click += bt_seach_Click;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label14.ForeColor = SystemColors.MenuHighlight;
            label14.Location = new Point(1059, 463);
            label14.Name = "label14";
            label14.Size = new Size(83, 12);
            label14.TabIndex = 58;
            label14.Text = "收衣流程设置";
            label14.Visible = false;
            // 
            // pic_shouyiliucheng
            // 
            pic_shouyiliucheng.BackgroundImage = Properties.Resources.收衣流程副本;
            pic_shouyiliucheng.BackgroundImageLayout = ImageLayout.Stretch;
            pic_shouyiliucheng.Location = new Point(1070, 391);
            pic_shouyiliucheng.Name = "pic_shouyiliucheng";
            pic_shouyiliucheng.Size = new Size(60, 60);
            pic_shouyiliucheng.TabIndex = 54;
            pic_shouyiliucheng.TabStop = false;
            pic_shouyiliucheng.Tag = "launder.衣物属性管理.F_server";
            pic_shouyiliucheng.Visible = false;
            pic_shouyiliucheng.Click += ActionMenuItem;
            // 
            // pic_huiyuan
            // 
            pic_huiyuan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pic_huiyuan.BackColor = Color.Transparent;
            pic_huiyuan.Image = Properties.Resources._20;
            pic_huiyuan.Location = new Point(836, 29);
            pic_huiyuan.Name = "pic_huiyuan";
            pic_huiyuan.Size = new Size(35, 32);
            pic_huiyuan.TabIndex = 4;
            pic_huiyuan.TabStop = false;
            pic_huiyuan.Click += bt_seach_Click;
            // 
            // pan_caiwuguanli
            // 
            pan_caiwuguanli.BackColor = Color.Transparent;
            pan_caiwuguanli.Controls.Add(label69);
            pan_caiwuguanli.Controls.Add(label64);
            pan_caiwuguanli.Controls.Add(pictureBox48);
            pan_caiwuguanli.Controls.Add(pictureBox23);
            pan_caiwuguanli.Controls.Add(label47);
            pan_caiwuguanli.Controls.Add(pictureBox11);
            pan_caiwuguanli.Controls.Add(label120);
            pan_caiwuguanli.Controls.Add(pictureBox102);
            pan_caiwuguanli.Controls.Add(pictureBox95);
            pan_caiwuguanli.Controls.Add(pictureBox96);
            pan_caiwuguanli.Controls.Add(label129);
            pan_caiwuguanli.Controls.Add(label121);
            pan_caiwuguanli.Controls.Add(label49);
            pan_caiwuguanli.Controls.Add(pictureBox12);
            pan_caiwuguanli.Controls.Add(pictureBox51);
            pan_caiwuguanli.Controls.Add(label45);
            pan_caiwuguanli.Controls.Add(pictureBox8);
            pan_caiwuguanli.Controls.Add(label46);
            pan_caiwuguanli.Controls.Add(pictureBox13);
            pan_caiwuguanli.Controls.Add(label50);
            pan_caiwuguanli.Controls.Add(label107);
            pan_caiwuguanli.Controls.Add(pictureBox80);
            pan_caiwuguanli.Controls.Add(pictureBox37);
            pan_caiwuguanli.Controls.Add(label99);
            pan_caiwuguanli.Controls.Add(pictureBox59);
            pan_caiwuguanli.Controls.Add(pictureBox60);
            pan_caiwuguanli.Controls.Add(pictureBox61);
            pan_caiwuguanli.Controls.Add(pictureBox62);
            pan_caiwuguanli.Controls.Add(label55);
            pan_caiwuguanli.Controls.Add(label57);
            pan_caiwuguanli.Controls.Add(label58);
            pan_caiwuguanli.Controls.Add(label59);
            pan_caiwuguanli.Controls.Add(pictureBox64);
            pan_caiwuguanli.Controls.Add(label60);
            pan_caiwuguanli.Controls.Add(label61);
            pan_caiwuguanli.Controls.Add(pictureBox65);
            pan_caiwuguanli.Location = new Point(0, 291);
            pan_caiwuguanli.Name = "pan_caiwuguanli";
            pan_caiwuguanli.Size = new Size(1024, 453);
            pan_caiwuguanli.TabIndex = 66;
            pan_caiwuguanli.Paint += pan_caiwuguanli_Paint;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.BackColor = Color.Transparent;
            label69.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label69.ForeColor = Color.DodgerBlue;
            label69.Location = new Point(856, 414);
            label69.Name = "label69";
            label69.Size = new Size(76, 16);
            label69.TabIndex = 119;
            label69.Text = "在线下单";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.BackColor = Color.Transparent;
            label64.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label64.ForeColor = Color.DodgerBlue;
            label64.Location = new Point(707, 414);
            label64.Name = "label64";
            label64.Size = new Size(77, 16);
            label64.TabIndex = 119;
            label64.Text = "微 账 单";
            // 
            // pictureBox48
            // 
            pictureBox48.BackgroundImage = Properties.Resources.在线下单;
            pictureBox48.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox48.Location = new Point(842, 307);
            pictureBox48.Name = "pictureBox48";
            pictureBox48.Size = new Size(100, 100);
            pictureBox48.TabIndex = 118;
            pictureBox48.TabStop = false;
            pictureBox48.Tag = "launder.F_quzou";
            pictureBox48.Click += pictureBox48_Click;
            // 
            // pictureBox23
            // 
            pictureBox23.BackgroundImage = Properties.Resources.zhifubao;
            pictureBox23.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox23.Location = new Point(690, 307);
            pictureBox23.Name = "pictureBox23";
            pictureBox23.Size = new Size(100, 100);
            pictureBox23.TabIndex = 118;
            pictureBox23.TabStop = false;
            pictureBox23.Tag = "launder.F_quzou";
            pictureBox23.Click += pictureBox23_Click;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.BackColor = Color.Transparent;
            label47.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label47.ForeColor = Color.DodgerBlue;
            label47.Location = new Point(547, 415);
            label47.Name = "label47";
            label47.Size = new Size(76, 16);
            label47.TabIndex = 117;
            label47.Text = "短信查询";
            // 
            // pictureBox11
            // 
            pictureBox11.BackgroundImage = Properties.Resources.短信发送11;
            pictureBox11.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox11.Location = new Point(536, 307);
            pictureBox11.Name = "pictureBox11";
            pictureBox11.Size = new Size(100, 100);
            pictureBox11.TabIndex = 116;
            pictureBox11.TabStop = false;
            pictureBox11.Tag = "launder.F_quzou";
            pictureBox11.Click += pictureBox11_Click;
            // 
            // label120
            // 
            label120.AutoSize = true;
            label120.BackColor = Color.Transparent;
            label120.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label120.ForeColor = Color.DodgerBlue;
            label120.Location = new Point(95, 415);
            label120.Name = "label120";
            label120.Size = new Size(76, 16);
            label120.TabIndex = 75;
            label120.Text = "消费记录";
            // 
            // pictureBox102
            // 
            pictureBox102.BackColor = Color.Transparent;
            pictureBox102.BackgroundImage = Properties.Resources.年长单1;
            pictureBox102.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox102.Location = new Point(237, 165);
            pictureBox102.Name = "pictureBox102";
            pictureBox102.Size = new Size(100, 100);
            pictureBox102.TabIndex = 100;
            pictureBox102.TabStop = false;
            pictureBox102.Tag = "launder.业务管理.F_year_zhangdan";
            pictureBox102.Click += ActionMenuItem;
            // 
            // pictureBox95
            // 
            pictureBox95.BackgroundImage = (Image)resources.GetObject("pictureBox95.BackgroundImage");
            pictureBox95.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox95.Location = new Point(82, 307);
            pictureBox95.Name = "pictureBox95";
            pictureBox95.Size = new Size(100, 100);
            pictureBox95.TabIndex = 74;
            pictureBox95.TabStop = false;
            pictureBox95.Tag = "launder.业务管理.F_gukexiaofei_chaxun";
            pictureBox95.Click += ActionMenuItem;
            // 
            // pictureBox96
            // 
            pictureBox96.BackgroundImage = (Image)resources.GetObject("pictureBox96.BackgroundImage");
            pictureBox96.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox96.Location = new Point(235, 307);
            pictureBox96.Name = "pictureBox96";
            pictureBox96.Size = new Size(100, 100);
            pictureBox96.TabIndex = 76;
            pictureBox96.TabStop = false;
            pictureBox96.Tag = "launder.业务管理.F_xiaofeijine_tonji";
            pictureBox96.Click += ActionMenuItem;
            // 
            // label129
            // 
            label129.AutoSize = true;
            label129.BackColor = Color.Transparent;
            label129.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label129.ForeColor = Color.DodgerBlue;
            label129.Location = new Point(252, 275);
            label129.Name = "label129";
            label129.Size = new Size(59, 16);
            label129.TabIndex = 99;
            label129.Text = "年账单";
            // 
            // label121
            // 
            label121.AutoSize = true;
            label121.BackColor = Color.Transparent;
            label121.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label121.ForeColor = Color.DodgerBlue;
            label121.Location = new Point(247, 415);
            label121.Name = "label121";
            label121.Size = new Size(76, 16);
            label121.TabIndex = 77;
            label121.Text = "消费统计";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.BackColor = Color.Transparent;
            label49.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label49.ForeColor = Color.DodgerBlue;
            label49.Location = new Point(705, 275);
            label49.Name = "label49";
            label49.Size = new Size(76, 16);
            label49.TabIndex = 98;
            label49.Text = "职员留言";
            // 
            // pictureBox12
            // 
            pictureBox12.BackgroundImage = (Image)resources.GetObject("pictureBox12.BackgroundImage");
            pictureBox12.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox12.Location = new Point(690, 165);
            pictureBox12.Name = "pictureBox12";
            pictureBox12.Size = new Size(100, 100);
            pictureBox12.TabIndex = 97;
            pictureBox12.TabStop = false;
            pictureBox12.Tag = "launder.业务管理.F_liuyan";
            pictureBox12.Click += pictureBox12_Click;
            // 
            // pictureBox51
            // 
            pictureBox51.BackgroundImage = (Image)resources.GetObject("pictureBox51.BackgroundImage");
            pictureBox51.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox51.Location = new Point(842, 165);
            pictureBox51.Name = "pictureBox51";
            pictureBox51.Size = new Size(100, 100);
            pictureBox51.TabIndex = 95;
            pictureBox51.TabStop = false;
            pictureBox51.Tag = "launder.会员卡管理.F_SendMessage";
            pictureBox51.Click += ActionMenuItem;
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.BackColor = Color.Transparent;
            label45.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label45.ForeColor = Color.DodgerBlue;
            label45.Location = new Point(856, 275);
            label45.Name = "label45";
            label45.Size = new Size(76, 16);
            label45.TabIndex = 96;
            label45.Text = "短信群发";
            // 
            // pictureBox8
            // 
            pictureBox8.BackgroundImage = (Image)resources.GetObject("pictureBox8.BackgroundImage");
            pictureBox8.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox8.Location = new Point(388, 165);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(100, 100);
            pictureBox8.TabIndex = 93;
            pictureBox8.TabStop = false;
            pictureBox8.Tag = "launder.业务管理.F_dianyuanbanka_tongji";
            pictureBox8.Click += ActionMenuItem;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.BackColor = Color.Transparent;
            label46.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label46.ForeColor = Color.DodgerBlue;
            label46.Location = new Point(399, 275);
            label46.Name = "label46";
            label46.Size = new Size(76, 16);
            label46.TabIndex = 94;
            label46.Text = "员工统计";
            // 
            // pictureBox13
            // 
            pictureBox13.BackgroundImage = (Image)resources.GetObject("pictureBox13.BackgroundImage");
            pictureBox13.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox13.Location = new Point(539, 165);
            pictureBox13.Name = "pictureBox13";
            pictureBox13.Size = new Size(100, 100);
            pictureBox13.TabIndex = 91;
            pictureBox13.TabStop = false;
            pictureBox13.Tag = "launder.会员卡管理.F_keyikachaxun";
            pictureBox13.Click += ActionMenuItem;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.BackColor = Color.Transparent;
            label50.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label50.ForeColor = Color.DodgerBlue;
            label50.Location = new Point(546, 275);
            label50.Name = "label50";
            label50.Size = new Size(93, 16);
            label50.TabIndex = 92;
            label50.Text = "可疑卡查询";
            // 
            // label107
            // 
            label107.AutoSize = true;
            label107.BackColor = Color.Transparent;
            label107.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label107.ForeColor = Color.DodgerBlue;
            label107.Location = new Point(401, 415);
            label107.Name = "label107";
            label107.Size = new Size(76, 16);
            label107.TabIndex = 90;
            label107.Text = "店员交班";
            // 
            // pictureBox80
            // 
            pictureBox80.BackgroundImage = (Image)resources.GetObject("pictureBox80.BackgroundImage");
            pictureBox80.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox80.Location = new Point(389, 307);
            pictureBox80.Name = "pictureBox80";
            pictureBox80.Size = new Size(100, 100);
            pictureBox80.TabIndex = 89;
            pictureBox80.TabStop = false;
            pictureBox80.Tag = "launder.登陆.F_login";
            pictureBox80.Click += pic_dianyuanjiaoban_Click;
            // 
            // pictureBox37
            // 
            pictureBox37.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox37.Image = Properties.Resources.图标120支出;
            pictureBox37.Location = new Point(690, 18);
            pictureBox37.Name = "pictureBox37";
            pictureBox37.Size = new Size(100, 100);
            pictureBox37.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox37.TabIndex = 56;
            pictureBox37.TabStop = false;
            pictureBox37.Tag = "launder.财务管理.F_zhicu";
            pictureBox37.Click += ActionMenuItem;
            // 
            // label99
            // 
            label99.AutoSize = true;
            label99.BackColor = Color.Transparent;
            label99.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label99.ForeColor = Color.DodgerBlue;
            label99.Location = new Point(707, 126);
            label99.Name = "label99";
            label99.Size = new Size(76, 16);
            label99.TabIndex = 57;
            label99.Text = "店内支出";
            // 
            // pictureBox59
            // 
            pictureBox59.BackColor = Color.Transparent;
            pictureBox59.BackgroundImage = Properties.Resources.月账单;
            pictureBox59.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox59.Location = new Point(82, 165);
            pictureBox59.Name = "pictureBox59";
            pictureBox59.Size = new Size(100, 100);
            pictureBox59.TabIndex = 53;
            pictureBox59.TabStop = false;
            pictureBox59.Tag = "launder.业务管理.F_yue_zhangdan";
            pictureBox59.Click += ActionMenuItem;
            // 
            // pictureBox60
            // 
            pictureBox60.BackgroundImage = Properties.Resources.其他收入;
            pictureBox60.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox60.Location = new Point(842, 17);
            pictureBox60.Name = "pictureBox60";
            pictureBox60.Size = new Size(100, 100);
            pictureBox60.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox60.TabIndex = 40;
            pictureBox60.TabStop = false;
            pictureBox60.Tag = "launder.财务管理.F_qita_shouru";
            pictureBox60.Click += ActionMenuItem;
            // 
            // pictureBox61
            // 
            pictureBox61.BackColor = Color.Transparent;
            pictureBox61.BackgroundImage = Properties.Resources.账目查询;
            pictureBox61.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox61.Location = new Point(389, 18);
            pictureBox61.Name = "pictureBox61";
            pictureBox61.Size = new Size(100, 100);
            pictureBox61.TabIndex = 52;
            pictureBox61.TabStop = false;
            pictureBox61.Tag = "launder.业务管理.F_DianneiZhangmu";
            pictureBox61.Click += ActionMenuItem;
            // 
            // pictureBox62
            // 
            pictureBox62.BackgroundImage = Properties.Resources.消费金额查询;
            pictureBox62.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox62.Location = new Point(539, 18);
            pictureBox62.Name = "pictureBox62";
            pictureBox62.Size = new Size(100, 100);
            pictureBox62.TabIndex = 37;
            pictureBox62.TabStop = false;
            pictureBox62.Tag = "launder.财务管理.F_Touzi";
            pictureBox62.Click += ActionMenuItem;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.BackColor = Color.Transparent;
            label55.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label55.ForeColor = Color.DodgerBlue;
            label55.Location = new Point(856, 126);
            label55.Name = "label55";
            label55.Size = new Size(76, 16);
            label55.TabIndex = 48;
            label55.Text = "其他收入";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.BackColor = Color.Transparent;
            label57.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label57.ForeColor = Color.DodgerBlue;
            label57.Location = new Point(97, 275);
            label57.Name = "label57";
            label57.Size = new Size(59, 16);
            label57.TabIndex = 47;
            label57.Text = "月账单";
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.BackColor = Color.Transparent;
            label58.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label58.ForeColor = Color.DodgerBlue;
            label58.Location = new Point(547, 127);
            label58.Name = "label58";
            label58.Size = new Size(76, 16);
            label58.TabIndex = 50;
            label58.Text = "店内总账";
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.BackColor = Color.Transparent;
            label59.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label59.ForeColor = Color.DodgerBlue;
            label59.Location = new Point(400, 126);
            label59.Name = "label59";
            label59.Size = new Size(76, 16);
            label59.TabIndex = 46;
            label59.Text = "账目查询";
            // 
            // pictureBox64
            // 
            pictureBox64.BackColor = Color.Transparent;
            pictureBox64.BackgroundImage = Properties.Resources.职员结账;
            pictureBox64.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox64.ImageLocation = "";
            pictureBox64.Location = new Point(82, 18);
            pictureBox64.Name = "pictureBox64";
            pictureBox64.Size = new Size(100, 100);
            pictureBox64.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox64.TabIndex = 36;
            pictureBox64.TabStop = false;
            pictureBox64.Tag = "launder.业务管理.Frm_zhiyuanjiezhang";
            pictureBox64.Click += ActionMenuItem;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.BackColor = Color.Transparent;
            label60.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label60.ForeColor = Color.DodgerBlue;
            label60.Location = new Point(246, 126);
            label60.Name = "label60";
            label60.Size = new Size(76, 16);
            label60.TabIndex = 45;
            label60.Text = "结账查询";
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.BackColor = Color.Transparent;
            label61.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label61.ForeColor = Color.DodgerBlue;
            label61.Location = new Point(99, 126);
            label61.Name = "label61";
            label61.Size = new Size(76, 16);
            label61.TabIndex = 44;
            label61.Text = "职员结账";
            // 
            // pictureBox65
            // 
            pictureBox65.BackgroundImage = Properties.Resources.结账查询;
            pictureBox65.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox65.Location = new Point(238, 18);
            pictureBox65.Name = "pictureBox65";
            pictureBox65.Size = new Size(100, 100);
            pictureBox65.TabIndex = 42;
            pictureBox65.TabStop = false;
            pictureBox65.Tag = "launder.业务管理.F_jiezhang_chaxun";
            pictureBox65.Click += ActionMenuItem;
            // 
            // pictureBox72
            // 
            pictureBox72.BackgroundImage = Properties.Resources.手工接受1;
            pictureBox72.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox72.Location = new Point(389, 167);
            pictureBox72.Name = "pictureBox72";
            pictureBox72.Size = new Size(100, 100);
            pictureBox72.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox72.TabIndex = 40;
            pictureBox72.TabStop = false;
            pictureBox72.Tag = "launder.字典数据.F_data_jieshou";
            pictureBox72.Click += ActionMenuItem;
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.BackColor = Color.Transparent;
            label66.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label66.ForeColor = Color.DodgerBlue;
            label66.Location = new Point(384, 274);
            label66.Name = "label66";
            label66.Size = new Size(110, 16);
            label66.TabIndex = 48;
            label66.Text = "总部数据导入";
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.BackColor = Color.Transparent;
            label40.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label40.ForeColor = Color.DodgerBlue;
            label40.Location = new Point(242, 418);
            label40.Name = "label40";
            label40.Size = new Size(76, 16);
            label40.TabIndex = 63;
            label40.Text = "经营方案";
            // 
            // pictureBox66
            // 
            pictureBox66.BackgroundImage = (Image)resources.GetObject("pictureBox66.BackgroundImage");
            pictureBox66.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox66.Location = new Point(230, 307);
            pictureBox66.Name = "pictureBox66";
            pictureBox66.Size = new Size(100, 100);
            pictureBox66.TabIndex = 62;
            pictureBox66.TabStop = false;
            pictureBox66.Tag = "launder.F_jingying_fangan";
            pictureBox66.Click += ActionMenuItem;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.BackColor = Color.Transparent;
            label62.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label62.ForeColor = Color.DodgerBlue;
            label62.Location = new Point(94, 418);
            label62.Name = "label62";
            label62.Size = new Size(76, 16);
            label62.TabIndex = 61;
            label62.Text = "总部信息";
            // 
            // pictureBox67
            // 
            pictureBox67.BackgroundImage = (Image)resources.GetObject("pictureBox67.BackgroundImage");
            pictureBox67.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox67.Location = new Point(82, 307);
            pictureBox67.Name = "pictureBox67";
            pictureBox67.Size = new Size(100, 100);
            pictureBox67.TabIndex = 57;
            pictureBox67.TabStop = false;
            pictureBox67.Tag = "launder.总部信息.F_zongbuxinxi";
            pictureBox67.Click += ActionMenuItem;
            // 
            // pan_huiyuanguanli
            // 
            pan_huiyuanguanli.BackColor = Color.Transparent;
            pan_huiyuanguanli.Controls.Add(label51);
            pan_huiyuanguanli.Controls.Add(pictureBox15);
            pan_huiyuanguanli.Controls.Add(label75);
            pan_huiyuanguanli.Controls.Add(pictureBox45);
            pan_huiyuanguanli.Controls.Add(label74);
            pan_huiyuanguanli.Controls.Add(pictureBox44);
            pan_huiyuanguanli.Controls.Add(label85);
            pan_huiyuanguanli.Controls.Add(label87);
            pan_huiyuanguanli.Controls.Add(pictureBox5);
            pan_huiyuanguanli.Controls.Add(pictureBox7);
            pan_huiyuanguanli.Controls.Add(label84);
            pan_huiyuanguanli.Controls.Add(pictureBox30);
            pan_huiyuanguanli.Controls.Add(label29);
            pan_huiyuanguanli.Controls.Add(label30);
            pan_huiyuanguanli.Controls.Add(label31);
            pan_huiyuanguanli.Controls.Add(label32);
            pan_huiyuanguanli.Controls.Add(pictureBox31);
            pan_huiyuanguanli.Controls.Add(pictureBox32);
            pan_huiyuanguanli.Controls.Add(pictureBox33);
            pan_huiyuanguanli.Controls.Add(pictureBox34);
            pan_huiyuanguanli.Controls.Add(pictureBox35);
            pan_huiyuanguanli.Controls.Add(pictureBox36);
            pan_huiyuanguanli.Controls.Add(pic_chongzhixuka);
            pan_huiyuanguanli.Controls.Add(pictureBox38);
            pan_huiyuanguanli.Controls.Add(pictureBox39);
            pan_huiyuanguanli.Controls.Add(label33);
            pan_huiyuanguanli.Controls.Add(label34);
            pan_huiyuanguanli.Controls.Add(label35);
            pan_huiyuanguanli.Controls.Add(label36);
            pan_huiyuanguanli.Controls.Add(label37);
            pan_huiyuanguanli.Controls.Add(pictureBox40);
            pan_huiyuanguanli.Controls.Add(label38);
            pan_huiyuanguanli.Controls.Add(label39);
            pan_huiyuanguanli.Controls.Add(pictureBox41);
            pan_huiyuanguanli.Location = new Point(0, 291);
            pan_huiyuanguanli.Name = "pan_huiyuanguanli";
            pan_huiyuanguanli.Size = new Size(1024, 446);
            pan_huiyuanguanli.TabIndex = 64;
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.BackColor = Color.Transparent;
            label51.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label51.ForeColor = Color.DodgerBlue;
            label51.Location = new Point(702, 411);
            label51.Name = "label51";
            label51.Size = new Size(76, 16);
            label51.TabIndex = 76;
            label51.Text = "散客管理";
            // 
            // pictureBox15
            // 
            pictureBox15.AccessibleName = "";
            pictureBox15.BackgroundImage = Properties.Resources.会员发卡;
            pictureBox15.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox15.Location = new Point(691, 307);
            pictureBox15.Name = "pictureBox15";
            pictureBox15.Size = new Size(100, 100);
            pictureBox15.TabIndex = 75;
            pictureBox15.TabStop = false;
            pictureBox15.Tag = "launder.会员卡管理.F_SankeManager";
            pictureBox15.Click += ActionMenuItem;
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.BackColor = Color.Transparent;
            label75.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label75.ForeColor = Color.DodgerBlue;
            label75.Location = new Point(543, 412);
            label75.Name = "label75";
            label75.Size = new Size(93, 16);
            label75.TabIndex = 73;
            label75.Text = "信用卡账单";
            // 
            // pictureBox45
            // 
            pictureBox45.BackgroundImage = (Image)resources.GetObject("pictureBox45.BackgroundImage");
            pictureBox45.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox45.Location = new Point(538, 307);
            pictureBox45.Name = "pictureBox45";
            pictureBox45.Size = new Size(100, 100);
            pictureBox45.TabIndex = 72;
            pictureBox45.TabStop = false;
            pictureBox45.Tag = "launder.会员卡管理.F_xinyongka_zd";
            pictureBox45.Click += ActionMenuItem;
            // 
            // label74
            // 
            label74.AutoSize = true;
            label74.BackColor = Color.Transparent;
            label74.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label74.ForeColor = Color.DodgerBlue;
            label74.Location = new Point(390, 412);
            label74.Name = "label74";
            label74.Size = new Size(93, 16);
            label74.TabIndex = 71;
            label74.Text = "信用卡调整";
            // 
            // pictureBox44
            // 
            pictureBox44.BackgroundImage = (Image)resources.GetObject("pictureBox44.BackgroundImage");
            pictureBox44.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox44.Location = new Point(386, 307);
            pictureBox44.Name = "pictureBox44";
            pictureBox44.Size = new Size(100, 100);
            pictureBox44.TabIndex = 70;
            pictureBox44.TabStop = false;
            pictureBox44.Tag = "launder.会员卡管理.F_xinyongka_edu";
            pictureBox44.Click += ActionMenuItem;
            // 
            // label85
            // 
            label85.AutoSize = true;
            label85.BackColor = Color.Transparent;
            label85.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label85.ForeColor = Color.DodgerBlue;
            label85.Location = new Point(100, 412);
            label85.Name = "label85";
            label85.Size = new Size(76, 16);
            label85.TabIndex = 69;
            label85.Text = "黑白名单";
            // 
            // label87
            // 
            label87.AutoSize = true;
            label87.BackColor = Color.Transparent;
            label87.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label87.ForeColor = Color.DodgerBlue;
            label87.Location = new Point(242, 273);
            label87.Name = "label87";
            label87.Size = new Size(76, 16);
            label87.TabIndex = 67;
            label87.Text = "会员统计";
            // 
            // pictureBox5
            // 
            pictureBox5.BackgroundImage = (Image)resources.GetObject("pictureBox5.BackgroundImage");
            pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox5.Location = new Point(82, 307);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(100, 100);
            pictureBox5.TabIndex = 65;
            pictureBox5.TabStop = false;
            pictureBox5.Tag = "launder.新功能.Member_Limit";
            pictureBox5.Click += ActionMenuItem;
            // 
            // pictureBox7
            // 
            pictureBox7.BackgroundImage = (Image)resources.GetObject("pictureBox7.BackgroundImage");
            pictureBox7.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox7.Location = new Point(234, 165);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(100, 100);
            pictureBox7.TabIndex = 64;
            pictureBox7.TabStop = false;
            pictureBox7.Tag = "launder.会员卡管理.F_huiyuanxiaofei";
            pictureBox7.Click += ActionMenuItem;
            // 
            // label84
            // 
            label84.AutoSize = true;
            label84.BackColor = Color.Transparent;
            label84.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label84.ForeColor = Color.DodgerBlue;
            label84.Location = new Point(855, 273);
            label84.Name = "label84";
            label84.Size = new Size(76, 16);
            label84.TabIndex = 63;
            label84.Text = "变更记录";
            // 
            // pictureBox30
            // 
            pictureBox30.BackgroundImage = (Image)resources.GetObject("pictureBox30.BackgroundImage");
            pictureBox30.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox30.Location = new Point(842, 165);
            pictureBox30.Name = "pictureBox30";
            pictureBox30.Size = new Size(100, 100);
            pictureBox30.TabIndex = 62;
            pictureBox30.TabStop = false;
            pictureBox30.Tag = "launder.会员卡管理.F_huiyuankarecycled";
            pictureBox30.Click += ActionMenuItem;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.BackColor = Color.Transparent;
            label29.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label29.ForeColor = Color.DodgerBlue;
            label29.Location = new Point(100, 273);
            label29.Name = "label29";
            label29.Size = new Size(76, 16);
            label29.TabIndex = 61;
            label29.Text = "会员查询";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.BackColor = Color.Transparent;
            label30.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label30.ForeColor = Color.DodgerBlue;
            label30.Location = new Point(855, 128);
            label30.Name = "label30";
            label30.Size = new Size(76, 16);
            label30.TabIndex = 60;
            label30.Text = "其他消费";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.BackColor = Color.Transparent;
            label31.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label31.ForeColor = Color.DodgerBlue;
            label31.Location = new Point(237, 412);
            label31.Name = "label31";
            label31.Size = new Size(93, 16);
            label31.TabIndex = 59;
            label31.Text = "信用卡还款";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.BackColor = Color.Transparent;
            label32.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label32.ForeColor = Color.DodgerBlue;
            label32.Location = new Point(700, 273);
            label32.Name = "label32";
            label32.Size = new Size(76, 16);
            label32.TabIndex = 58;
            label32.Text = "礼品兑换";
            // 
            // pictureBox31
            // 
            pictureBox31.BackgroundImage = (Image)resources.GetObject("pictureBox31.BackgroundImage");
            pictureBox31.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox31.Location = new Point(82, 165);
            pictureBox31.Name = "pictureBox31";
            pictureBox31.Size = new Size(100, 100);
            pictureBox31.TabIndex = 57;
            pictureBox31.TabStop = false;
            pictureBox31.Tag = "launder.会员卡管理.F_member_xinxi";
            pictureBox31.Click += ActionMenuItem;
            // 
            // pictureBox32
            // 
            pictureBox32.BackgroundImage = (Image)resources.GetObject("pictureBox32.BackgroundImage");
            pictureBox32.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox32.Location = new Point(234, 307);
            pictureBox32.Name = "pictureBox32";
            pictureBox32.Size = new Size(100, 100);
            pictureBox32.TabIndex = 56;
            pictureBox32.TabStop = false;
            pictureBox32.Tag = "launder.会员卡管理.F_xinyongka_huankuan";
            pictureBox32.Click += ActionMenuItem;
            // 
            // pictureBox33
            // 
            pictureBox33.BackgroundImage = (Image)resources.GetObject("pictureBox33.BackgroundImage");
            pictureBox33.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox33.Location = new Point(842, 18);
            pictureBox33.Name = "pictureBox33";
            pictureBox33.Size = new Size(100, 100);
            pictureBox33.TabIndex = 55;
            pictureBox33.TabStop = false;
            pictureBox33.Tag = "launder.会员卡管理.F_member_qtxf";
            pictureBox33.Click += ActionMenuItem;
            // 
            // pictureBox34
            // 
            pictureBox34.BackgroundImage = (Image)resources.GetObject("pictureBox34.BackgroundImage");
            pictureBox34.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox34.Location = new Point(690, 165);
            pictureBox34.Name = "pictureBox34";
            pictureBox34.Size = new Size(100, 100);
            pictureBox34.TabIndex = 54;
            pictureBox34.TabStop = false;
            pictureBox34.Tag = "launder.会员卡管理.F_jifenhuanshangpin";
            pictureBox34.Click += ActionMenuItem;
            // 
            // pictureBox35
            // 
            pictureBox35.BackColor = Color.Transparent;
            pictureBox35.BackgroundImage = Properties.Resources.会员挂失;
            pictureBox35.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox35.Location = new Point(383, 18);
            pictureBox35.Name = "pictureBox35";
            pictureBox35.Size = new Size(100, 100);
            pictureBox35.TabIndex = 53;
            pictureBox35.TabStop = false;
            pictureBox35.Tag = "launder.会员卡管理.F_guashi_jiegua";
            pictureBox35.Click += ActionMenuItem;
            // 
            // pictureBox36
            // 
            pictureBox36.BackgroundImage = Properties.Resources.会员修改;
            pictureBox36.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox36.Location = new Point(386, 165);
            pictureBox36.Name = "pictureBox36";
            pictureBox36.Size = new Size(100, 100);
            pictureBox36.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox36.TabIndex = 40;
            pictureBox36.TabStop = false;
            pictureBox36.Tag = "launder.会员卡管理.F_kalei_faka_edit";
            pictureBox36.Click += ActionMenuItem;
            // 
            // pic_chongzhixuka
            // 
            pic_chongzhixuka.BackColor = Color.Transparent;
            pic_chongzhixuka.BackgroundImage = Properties.Resources.会员充值;
            pic_chongzhixuka.BackgroundImageLayout = ImageLayout.Stretch;
            pic_chongzhixuka.Location = new Point(230, 18);
            pic_chongzhixuka.Name = "pic_chongzhixuka";
            pic_chongzhixuka.Size = new Size(100, 100);
            pic_chongzhixuka.TabIndex = 52;
            pic_chongzhixuka.TabStop = false;
            pic_chongzhixuka.Tag = "launder.会员卡管理.F_member_xuka";
            pic_chongzhixuka.Click += ActionMenuItem;
            // 
            // pictureBox38
            // 
            pictureBox38.BackgroundImage = Properties.Resources.会员密码;
            pictureBox38.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox38.Location = new Point(538, 165);
            pictureBox38.Name = "pictureBox38";
            pictureBox38.Size = new Size(100, 100);
            pictureBox38.TabIndex = 37;
            pictureBox38.TabStop = false;
            pictureBox38.Tag = "launder.会员卡管理.F_member_password";
            pictureBox38.Click += ActionMenuItem;
            // 
            // pictureBox39
            // 
            pictureBox39.BackgroundImage = (Image)resources.GetObject("pictureBox39.BackgroundImage");
            pictureBox39.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox39.Location = new Point(538, 18);
            pictureBox39.Name = "pictureBox39";
            pictureBox39.Size = new Size(100, 100);
            pictureBox39.TabIndex = 41;
            pictureBox39.TabStop = false;
            pictureBox39.Tag = "launder.会员卡管理.F_member_delcard";
            pictureBox39.Click += ActionMenuItem;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.BackColor = Color.Transparent;
            label33.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label33.ForeColor = Color.DodgerBlue;
            label33.Location = new Point(400, 273);
            label33.Name = "label33";
            label33.Size = new Size(76, 16);
            label33.TabIndex = 48;
            label33.Text = "会员修改";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.BackColor = Color.Transparent;
            label34.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label34.ForeColor = Color.DodgerBlue;
            label34.Location = new Point(552, 128);
            label34.Name = "label34";
            label34.Size = new Size(76, 16);
            label34.TabIndex = 49;
            label34.Text = "会员退卡";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = Color.Transparent;
            label35.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label35.ForeColor = Color.DodgerBlue;
            label35.Location = new Point(400, 128);
            label35.Name = "label35";
            label35.Size = new Size(76, 16);
            label35.TabIndex = 47;
            label35.Text = "会员挂失";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = Color.Transparent;
            label36.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label36.ForeColor = Color.DodgerBlue;
            label36.Location = new Point(552, 273);
            label36.Name = "label36";
            label36.Size = new Size(76, 16);
            label36.TabIndex = 50;
            label36.Text = "会员密码";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.BackColor = Color.Transparent;
            label37.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label37.ForeColor = Color.DodgerBlue;
            label37.Location = new Point(242, 128);
            label37.Name = "label37";
            label37.Size = new Size(76, 16);
            label37.TabIndex = 46;
            label37.Text = "会员充值";
            // 
            // pictureBox40
            // 
            pictureBox40.BackColor = Color.Transparent;
            pictureBox40.BackgroundImage = Properties.Resources.店内会员;
            pictureBox40.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox40.Location = new Point(688, 18);
            pictureBox40.Name = "pictureBox40";
            pictureBox40.Size = new Size(100, 100);
            pictureBox40.TabIndex = 36;
            pictureBox40.TabStop = false;
            pictureBox40.Tag = "launder.会员卡管理.F_member_manage";
            pictureBox40.Click += ActionMenuItem;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.BackColor = Color.Transparent;
            label38.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label38.ForeColor = Color.DodgerBlue;
            label38.Location = new Point(100, 128);
            label38.Name = "label38";
            label38.Size = new Size(76, 16);
            label38.TabIndex = 45;
            label38.Text = "会员发卡";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.BackColor = Color.Transparent;
            label39.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label39.ForeColor = Color.DodgerBlue;
            label39.Location = new Point(700, 128);
            label39.Name = "label39";
            label39.Size = new Size(76, 16);
            label39.TabIndex = 44;
            label39.Text = "店内会员";
            // 
            // pictureBox41
            // 
            pictureBox41.AccessibleName = "";
            pictureBox41.BackgroundImage = Properties.Resources.会员发卡;
            pictureBox41.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox41.Location = new Point(82, 18);
            pictureBox41.Name = "pictureBox41";
            pictureBox41.Size = new Size(100, 100);
            pictureBox41.TabIndex = 42;
            pictureBox41.TabStop = false;
            pictureBox41.Tag = "launder.会员卡管理.F_member_add";
            pictureBox41.Click += ActionMenuItem;
            // 
            // pan_yiwuguanli
            // 
            pan_yiwuguanli.BackColor = Color.Transparent;
            pan_yiwuguanli.Controls.Add(label118);
            pan_yiwuguanli.Controls.Add(pictureBox93);
            pan_yiwuguanli.Controls.Add(pictureBox94);
            pan_yiwuguanli.Controls.Add(label119);
            pan_yiwuguanli.Controls.Add(label68);
            pan_yiwuguanli.Controls.Add(label67);
            pan_yiwuguanli.Controls.Add(label54);
            pan_yiwuguanli.Controls.Add(pictureBox47);
            pan_yiwuguanli.Controls.Add(pictureBox46);
            pan_yiwuguanli.Controls.Add(pictureBox43);
            pan_yiwuguanli.Controls.Add(label65);
            pan_yiwuguanli.Controls.Add(label18);
            pan_yiwuguanli.Controls.Add(label19);
            pan_yiwuguanli.Controls.Add(label20);
            pan_yiwuguanli.Controls.Add(label21);
            pan_yiwuguanli.Controls.Add(pictureBox19);
            pan_yiwuguanli.Controls.Add(pictureBox25);
            pan_yiwuguanli.Controls.Add(pictureBox20);
            pan_yiwuguanli.Controls.Add(pictureBox21);
            pan_yiwuguanli.Controls.Add(pictureBox22);
            pan_yiwuguanli.Controls.Add(pic_gukequyi);
            pan_yiwuguanli.Controls.Add(pictureBox24);
            pan_yiwuguanli.Controls.Add(pic_yiwushanggua);
            pan_yiwuguanli.Controls.Add(pictureBox26);
            pan_yiwuguanli.Controls.Add(pictureBox27);
            pan_yiwuguanli.Controls.Add(label22);
            pan_yiwuguanli.Controls.Add(label23);
            pan_yiwuguanli.Controls.Add(label24);
            pan_yiwuguanli.Controls.Add(label25);
            pan_yiwuguanli.Controls.Add(label26);
            pan_yiwuguanli.Controls.Add(pictureBox28);
            pan_yiwuguanli.Controls.Add(label27);
            pan_yiwuguanli.Controls.Add(label28);
            pan_yiwuguanli.Controls.Add(pictureBox29);
            pan_yiwuguanli.Location = new Point(0, 291);
            pan_yiwuguanli.Name = "pan_yiwuguanli";
            pan_yiwuguanli.Size = new Size(1024, 449);
            pan_yiwuguanli.TabIndex = 63;
            pan_yiwuguanli.Visible = false;
            pan_yiwuguanli.Paint += pan_yiwuguanli_Paint_1;
            // 
            // label118
            // 
            label118.AutoSize = true;
            label118.BackColor = Color.Transparent;
            label118.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label118.ForeColor = Color.DodgerBlue;
            label118.Location = new Point(852, 274);
            label118.Name = "label118";
            label118.Size = new Size(76, 16);
            label118.TabIndex = 74;
            label118.Text = "退款查询";
            label118.Click += label118_Click;
            // 
            // pictureBox93
            // 
            pictureBox93.BackgroundImage = (Image)resources.GetObject("pictureBox93.BackgroundImage");
            pictureBox93.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox93.Location = new Point(843, 165);
            pictureBox93.Name = "pictureBox93";
            pictureBox93.Size = new Size(100, 100);
            pictureBox93.TabIndex = 73;
            pictureBox93.TabStop = false;
            pictureBox93.Tag = "launder.业务管理.F_tuikuanchaxun";
            pictureBox93.Click += ActionMenuItem;
            // 
            // pictureBox94
            // 
            pictureBox94.BackgroundImage = (Image)resources.GetObject("pictureBox94.BackgroundImage");
            pictureBox94.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox94.Location = new Point(691, 167);
            pictureBox94.Name = "pictureBox94";
            pictureBox94.Size = new Size(100, 100);
            pictureBox94.TabIndex = 71;
            pictureBox94.TabStop = false;
            pictureBox94.Tag = "launder.业务管理.F_fanxichaxun";
            pictureBox94.Click += ActionMenuItem;
            // 
            // label119
            // 
            label119.AutoSize = true;
            label119.BackColor = Color.Transparent;
            label119.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label119.ForeColor = Color.DodgerBlue;
            label119.Location = new Point(707, 274);
            label119.Name = "label119";
            label119.Size = new Size(76, 16);
            label119.TabIndex = 72;
            label119.Text = "返洗查询";
            label119.Click += label119_Click;
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.BackColor = Color.Transparent;
            label68.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label68.ForeColor = Color.DodgerBlue;
            label68.Location = new Point(706, 415);
            label68.Name = "label68";
            label68.Size = new Size(76, 16);
            label68.TabIndex = 63;
            label68.Text = "客户评价";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.BackColor = Color.Transparent;
            label67.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label67.ForeColor = Color.DodgerBlue;
            label67.Location = new Point(552, 415);
            label67.Name = "label67";
            label67.Size = new Size(76, 16);
            label67.TabIndex = 63;
            label67.Text = "预约下单";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.BackColor = Color.Transparent;
            label54.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label54.ForeColor = Color.DodgerBlue;
            label54.Location = new Point(234, 415);
            label54.Name = "label54";
            label54.Size = new Size(93, 16);
            label54.TabIndex = 63;
            label54.Text = "可下挂衣物";
            // 
            // pictureBox47
            // 
            pictureBox47.BackgroundImage = Properties.Resources.评价;
            pictureBox47.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox47.Location = new Point(690, 307);
            pictureBox47.Name = "pictureBox47";
            pictureBox47.Size = new Size(100, 100);
            pictureBox47.TabIndex = 62;
            pictureBox47.TabStop = false;
            pictureBox47.Tag = "launder.F_quzou";
            pictureBox47.Click += pictureBox47_Click;
            // 
            // pictureBox46
            // 
            pictureBox46.BackgroundImage = Properties.Resources.预约下单_1_;
            pictureBox46.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox46.Location = new Point(538, 307);
            pictureBox46.Name = "pictureBox46";
            pictureBox46.Size = new Size(100, 100);
            pictureBox46.TabIndex = 62;
            pictureBox46.TabStop = false;
            pictureBox46.Tag = "launder.F_quzou";
            pictureBox46.Click += pictureBox46_Click;
            // 
            // pictureBox43
            // 
            pictureBox43.BackgroundImage = (Image)resources.GetObject("pictureBox43.BackgroundImage");
            pictureBox43.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox43.Location = new Point(233, 307);
            pictureBox43.Name = "pictureBox43";
            pictureBox43.Size = new Size(100, 100);
            pictureBox43.TabIndex = 62;
            pictureBox43.TabStop = false;
            pictureBox43.Tag = "launder.F_quzou";
            pictureBox43.Click += ActionMenuItem;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.BackColor = Color.Transparent;
            label65.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label65.ForeColor = Color.DodgerBlue;
            label65.Location = new Point(400, 415);
            label65.Name = "label65";
            label65.Size = new Size(76, 16);
            label65.TabIndex = 60;
            label65.Text = "上门收衣";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label18.ForeColor = Color.DodgerBlue;
            label18.Location = new Point(554, 274);
            label18.Name = "label18";
            label18.Size = new Size(76, 16);
            label18.TabIndex = 61;
            label18.Text = "衣物统计";
            label18.Click += label18_Click;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.BackColor = Color.Transparent;
            label19.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label19.ForeColor = Color.DodgerBlue;
            label19.Location = new Point(83, 415);
            label19.Name = "label19";
            label19.Size = new Size(93, 16);
            label19.TabIndex = 60;
            label19.Text = "未上挂衣物";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = Color.Transparent;
            label20.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label20.ForeColor = Color.DodgerBlue;
            label20.Location = new Point(404, 274);
            label20.Name = "label20";
            label20.Size = new Size(76, 16);
            label20.TabIndex = 59;
            label20.Text = "衣物查询";
            label20.Click += label20_Click;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = Color.Transparent;
            label21.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label21.ForeColor = Color.DodgerBlue;
            label21.Location = new Point(243, 274);
            label21.Name = "label21";
            label21.Size = new Size(76, 16);
            label21.TabIndex = 58;
            label21.Text = "附加信息";
            label21.Click += label21_Click;
            // 
            // pictureBox19
            // 
            pictureBox19.BackgroundImage = (Image)resources.GetObject("pictureBox19.BackgroundImage");
            pictureBox19.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox19.Location = new Point(539, 167);
            pictureBox19.Name = "pictureBox19";
            pictureBox19.Size = new Size(100, 100);
            pictureBox19.TabIndex = 57;
            pictureBox19.TabStop = false;
            pictureBox19.Tag = "launder.业务管理.F_yiwutongji";
            pictureBox19.Click += ActionMenuItem;
            // 
            // pictureBox25
            // 
            pictureBox25.BackgroundImage = Properties.Resources.上门收衣;
            pictureBox25.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox25.Location = new Point(387, 307);
            pictureBox25.Name = "pictureBox25";
            pictureBox25.Size = new Size(100, 100);
            pictureBox25.TabIndex = 55;
            pictureBox25.TabStop = false;
            pictureBox25.Tag = "launder.f_shangjia_tx";
            pictureBox25.Click += pictureBox25_Click;
            // 
            // pictureBox20
            // 
            pictureBox20.BackgroundImage = (Image)resources.GetObject("pictureBox20.BackgroundImage");
            pictureBox20.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox20.Location = new Point(387, 167);
            pictureBox20.Name = "pictureBox20";
            pictureBox20.Size = new Size(100, 100);
            pictureBox20.TabIndex = 56;
            pictureBox20.TabStop = false;
            pictureBox20.Tag = "launder.业务管理.F_yiwu_search";
            pictureBox20.Click += ActionMenuItem;
            // 
            // pictureBox21
            // 
            pictureBox21.BackgroundImage = (Image)resources.GetObject("pictureBox21.BackgroundImage");
            pictureBox21.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox21.Location = new Point(82, 307);
            pictureBox21.Name = "pictureBox21";
            pictureBox21.Size = new Size(100, 100);
            pictureBox21.TabIndex = 55;
            pictureBox21.TabStop = false;
            pictureBox21.Tag = "launder.f_shangjia_tx";
            pictureBox21.Click += ActionMenuItem;
            // 
            // pictureBox22
            // 
            pictureBox22.BackgroundImage = (Image)resources.GetObject("pictureBox22.BackgroundImage");
            pictureBox22.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox22.Location = new Point(235, 167);
            pictureBox22.Name = "pictureBox22";
            pictureBox22.Size = new Size(100, 100);
            pictureBox22.TabIndex = 54;
            pictureBox22.TabStop = false;
            pictureBox22.Tag = "launder.收衣管理.AttachmentInfoForm";
            pictureBox22.Click += ActionMenuItem;
            // 
            // pic_gukequyi
            // 
            pic_gukequyi.BackColor = Color.Transparent;
            pic_gukequyi.BackgroundImage = Properties.Resources.图标120顾客取衣;
            pic_gukequyi.BackgroundImageLayout = ImageLayout.Stretch;
            pic_gukequyi.Location = new Point(539, 18);
            pic_gukequyi.Name = "pic_gukequyi";
            pic_gukequyi.Size = new Size(100, 100);
            pic_gukequyi.TabIndex = 53;
            pic_gukequyi.TabStop = false;
            pic_gukequyi.Tag = "launder.取衣管理.F_quyi_chaxun";
            pic_gukequyi.Click += ActionMenuItem;
            // 
            // pictureBox24
            // 
            pictureBox24.BackgroundImage = Properties.Resources.衣物返洗;
            pictureBox24.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox24.Location = new Point(691, 18);
            pictureBox24.Name = "pictureBox24";
            pictureBox24.Size = new Size(100, 100);
            pictureBox24.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox24.TabIndex = 40;
            pictureBox24.TabStop = false;
            pictureBox24.Tag = "launder.业务管理.F_yiwufanxi";
            pictureBox24.Click += ActionMenuItem;
            // 
            // pic_yiwushanggua
            // 
            pic_yiwushanggua.BackColor = Color.Transparent;
            pic_yiwushanggua.BackgroundImage = Properties.Resources.图标120顾客挂衣;
            pic_yiwushanggua.BackgroundImageLayout = ImageLayout.Stretch;
            pic_yiwushanggua.Location = new Point(387, 18);
            pic_yiwushanggua.Name = "pic_yiwushanggua";
            pic_yiwushanggua.Size = new Size(100, 100);
            pic_yiwushanggua.TabIndex = 52;
            pic_yiwushanggua.TabStop = false;
            pic_yiwushanggua.Tag = "launder.收衣管理.yiwu_shangjia";
            pic_yiwushanggua.Click += ActionMenuItem;
            // 
            // pictureBox26
            // 
            pictureBox26.BackgroundImage = Properties.Resources.衣物退款;
            pictureBox26.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox26.Location = new Point(842, 18);
            pictureBox26.Name = "pictureBox26";
            pictureBox26.Size = new Size(100, 100);
            pictureBox26.TabIndex = 37;
            pictureBox26.TabStop = false;
            pictureBox26.Tag = "launder.业务管理.F_yiwuchexiao";
            pictureBox26.Click += ActionMenuItem;
            // 
            // pictureBox27
            // 
            pictureBox27.BackgroundImage = (Image)resources.GetObject("pictureBox27.BackgroundImage");
            pictureBox27.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox27.Location = new Point(82, 165);
            pictureBox27.Name = "pictureBox27";
            pictureBox27.Size = new Size(100, 100);
            pictureBox27.TabIndex = 41;
            pictureBox27.TabStop = false;
            pictureBox27.Tag = "launder.业务管理.F_piaodan_print";
            pictureBox27.Click += ActionMenuItem;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = Color.Transparent;
            label22.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label22.ForeColor = Color.DodgerBlue;
            label22.Location = new Point(706, 127);
            label22.Name = "label22";
            label22.Size = new Size(76, 16);
            label22.TabIndex = 48;
            label22.Text = "衣物返洗";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.BackColor = Color.Transparent;
            label23.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label23.ForeColor = Color.DodgerBlue;
            label23.Location = new Point(90, 274);
            label23.Name = "label23";
            label23.Size = new Size(76, 16);
            label23.TabIndex = 49;
            label23.Text = "票单打印";
            label23.Click += label23_Click;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.BackColor = Color.Transparent;
            label24.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label24.ForeColor = Color.DodgerBlue;
            label24.Location = new Point(558, 127);
            label24.Name = "label24";
            label24.Size = new Size(76, 16);
            label24.TabIndex = 47;
            label24.Text = "顾客取衣";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.BackColor = Color.Transparent;
            label25.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label25.ForeColor = Color.DodgerBlue;
            label25.Location = new Point(858, 127);
            label25.Name = "label25";
            label25.Size = new Size(76, 16);
            label25.TabIndex = 50;
            label25.Text = "衣物退款";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.BackColor = Color.Transparent;
            label26.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label26.ForeColor = Color.DodgerBlue;
            label26.Location = new Point(406, 127);
            label26.Name = "label26";
            label26.Size = new Size(76, 16);
            label26.TabIndex = 46;
            label26.Text = "衣物上挂";
            // 
            // pictureBox28
            // 
            pictureBox28.BackColor = Color.Transparent;
            pictureBox28.BackgroundImage = Properties.Resources.图标120顾客收衣;
            pictureBox28.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox28.Location = new Point(82, 18);
            pictureBox28.Name = "pictureBox28";
            pictureBox28.Size = new Size(100, 100);
            pictureBox28.TabIndex = 36;
            pictureBox28.TabStop = false;
            pictureBox28.Tag = "launder.收衣管理.F_shouyi_yiwuxinxi";
            pictureBox28.Click += pic_shouyisz_Click;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.BackColor = Color.Transparent;
            label27.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label27.ForeColor = Color.DodgerBlue;
            label27.Location = new Point(243, 127);
            label27.Name = "label27";
            label27.Size = new Size(76, 16);
            label27.TabIndex = 45;
            label27.Text = "衣物送洗";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.BackColor = Color.Transparent;
            label28.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label28.ForeColor = Color.DodgerBlue;
            label28.Location = new Point(95, 127);
            label28.Name = "label28";
            label28.Size = new Size(76, 16);
            label28.TabIndex = 44;
            label28.Text = "收取衣物";
            // 
            // pictureBox29
            // 
            pictureBox29.BackgroundImage = Properties.Resources.衣物发送;
            pictureBox29.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox29.Location = new Point(235, 18);
            pictureBox29.Name = "pictureBox29";
            pictureBox29.Size = new Size(100, 100);
            pictureBox29.TabIndex = 42;
            pictureBox29.TabStop = false;
            pictureBox29.Tag = "launder.F_songyiche";
            pictureBox29.Click += ActionMenuItem;
            // 
            // pan_lianshudian
            // 
            pan_lianshudian.BackColor = Color.Transparent;
            pan_lianshudian.Controls.Add(label44);
            pan_lianshudian.Controls.Add(pictureBox4);
            pan_lianshudian.Controls.Add(panel4);
            pan_lianshudian.Controls.Add(label126);
            pan_lianshudian.Controls.Add(pictureBox101);
            pan_lianshudian.Controls.Add(pictureBox100);
            pan_lianshudian.Controls.Add(label125);
            pan_lianshudian.Controls.Add(pictureBox99);
            pan_lianshudian.Controls.Add(label124);
            pan_lianshudian.Controls.Add(pictureBox98);
            pan_lianshudian.Controls.Add(label123);
            pan_lianshudian.Controls.Add(pictureBox97);
            pan_lianshudian.Controls.Add(label122);
            pan_lianshudian.Controls.Add(label73);
            pan_lianshudian.Controls.Add(pic_bendianshujudaochu);
            pan_lianshudian.Controls.Add(pictureBox83);
            pan_lianshudian.Controls.Add(pictureBox84);
            pan_lianshudian.Controls.Add(pictureBox85);
            pan_lianshudian.Controls.Add(pictureBox86);
            pan_lianshudian.Controls.Add(label40);
            pan_lianshudian.Controls.Add(label77);
            pan_lianshudian.Controls.Add(pictureBox66);
            pan_lianshudian.Controls.Add(label79);
            pan_lianshudian.Controls.Add(label62);
            pan_lianshudian.Controls.Add(label80);
            pan_lianshudian.Controls.Add(pictureBox72);
            pan_lianshudian.Controls.Add(label81);
            pan_lianshudian.Controls.Add(pictureBox88);
            pan_lianshudian.Controls.Add(label82);
            pan_lianshudian.Controls.Add(label66);
            pan_lianshudian.Controls.Add(pictureBox67);
            pan_lianshudian.Controls.Add(label83);
            pan_lianshudian.Controls.Add(pictureBox89);
            pan_lianshudian.Location = new Point(0, 291);
            pan_lianshudian.Name = "pan_lianshudian";
            pan_lianshudian.Size = new Size(1024, 449);
            pan_lianshudian.TabIndex = 68;
            pan_lianshudian.Paint += pan_lianshudian_Paint;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.BackColor = Color.Transparent;
            label44.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label44.ForeColor = Color.DodgerBlue;
            label44.Location = new Point(695, 273);
            label44.Name = "label44";
            label44.Size = new Size(110, 16);
            label44.TabIndex = 76;
            label44.Text = "外店消费查询";
            // 
            // pictureBox4
            // 
            pictureBox4.BackColor = Color.Transparent;
            pictureBox4.BackgroundImage = (Image)resources.GetObject("pictureBox4.BackgroundImage");
            pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox4.Location = new Point(695, 165);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(100, 100);
            pictureBox4.TabIndex = 75;
            pictureBox4.TabStop = false;
            pictureBox4.Tag = "launder.会员卡管理.Frm_waidianchaxun";
            pictureBox4.Click += ActionMenuItem;
            // 
            // panel4
            // 
            panel4.Location = new Point(956, 457);
            panel4.Name = "panel4";
            panel4.Size = new Size(25, 18);
            panel4.TabIndex = 74;
            // 
            // label126
            // 
            label126.AutoSize = true;
            label126.BackColor = Color.Transparent;
            label126.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label126.ForeColor = Color.DodgerBlue;
            label126.Location = new Point(537, 272);
            label126.Name = "label126";
            label126.Size = new Size(110, 16);
            label126.TabIndex = 73;
            label126.Text = "自动数据传输";
            // 
            // pictureBox101
            // 
            pictureBox101.BackgroundImage = Properties.Resources.自动数据传输;
            pictureBox101.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox101.Location = new Point(542, 165);
            pictureBox101.Name = "pictureBox101";
            pictureBox101.Size = new Size(100, 100);
            pictureBox101.TabIndex = 72;
            pictureBox101.TabStop = false;
            pictureBox101.Click += pic_zidongchuanshu_Click;
            // 
            // pictureBox100
            // 
            pictureBox100.BackColor = Color.Transparent;
            pictureBox100.BackgroundImage = (Image)resources.GetObject("pictureBox100.BackgroundImage");
            pictureBox100.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox100.Location = new Point(82, 18);
            pictureBox100.Name = "pictureBox100";
            pictureBox100.Size = new Size(100, 100);
            pictureBox100.TabIndex = 70;
            pictureBox100.TabStop = false;
            pictureBox100.Tag = "launder.充值卡功能.F_chongzhi";
            pictureBox100.Click += ActionMenuItem;
            // 
            // label125
            // 
            label125.AutoSize = true;
            label125.BackColor = Color.Transparent;
            label125.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label125.ForeColor = Color.DodgerBlue;
            label125.Location = new Point(86, 131);
            label125.Name = "label125";
            label125.Size = new Size(93, 16);
            label125.TabIndex = 71;
            label125.Text = "总部卡充值";
            // 
            // pictureBox99
            // 
            pictureBox99.BackColor = Color.Transparent;
            pictureBox99.BackgroundImage = (Image)resources.GetObject("pictureBox99.BackgroundImage");
            pictureBox99.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox99.Location = new Point(231, 165);
            pictureBox99.Name = "pictureBox99";
            pictureBox99.Size = new Size(100, 100);
            pictureBox99.TabIndex = 68;
            pictureBox99.TabStop = false;
            pictureBox99.Tag = "launder.充值卡功能.F_chongzhika_jilu_tuika";
            pictureBox99.Click += ActionMenuItem;
            // 
            // label124
            // 
            label124.AutoSize = true;
            label124.BackColor = Color.Transparent;
            label124.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label124.ForeColor = Color.DodgerBlue;
            label124.Location = new Point(235, 276);
            label124.Name = "label124";
            label124.Size = new Size(93, 16);
            label124.TabIndex = 69;
            label124.Text = "卡退款记录";
            // 
            // pictureBox98
            // 
            pictureBox98.BackColor = Color.Transparent;
            pictureBox98.BackgroundImage = (Image)resources.GetObject("pictureBox98.BackgroundImage");
            pictureBox98.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox98.Location = new Point(82, 165);
            pictureBox98.Name = "pictureBox98";
            pictureBox98.Size = new Size(100, 100);
            pictureBox98.TabIndex = 66;
            pictureBox98.TabStop = false;
            pictureBox98.Tag = " launder.充值卡功能.F_chongzhika_jilu_xuka";
            pictureBox98.Click += ActionMenuItem;
            // 
            // label123
            // 
            label123.AutoSize = true;
            label123.BackColor = Color.Transparent;
            label123.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label123.ForeColor = Color.DodgerBlue;
            label123.Location = new Point(86, 276);
            label123.Name = "label123";
            label123.Size = new Size(93, 16);
            label123.TabIndex = 67;
            label123.Text = "卡充值记录";
            // 
            // pictureBox97
            // 
            pictureBox97.BackColor = Color.Transparent;
            pictureBox97.BackgroundImage = (Image)resources.GetObject("pictureBox97.BackgroundImage");
            pictureBox97.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox97.Location = new Point(695, 18);
            pictureBox97.Name = "pictureBox97";
            pictureBox97.Size = new Size(100, 100);
            pictureBox97.TabIndex = 64;
            pictureBox97.TabStop = false;
            pictureBox97.Tag = " launder.充值卡功能.F_chongzhika_jilu_zongbu";
            pictureBox97.Click += ActionMenuItem;
            // 
            // label122
            // 
            label122.AutoSize = true;
            label122.BackColor = Color.Transparent;
            label122.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label122.ForeColor = Color.DodgerBlue;
            label122.Location = new Point(699, 131);
            label122.Name = "label122";
            label122.Size = new Size(93, 16);
            label122.TabIndex = 65;
            label122.Text = "总部卡记录";
            // 
            // label73
            // 
            label73.AutoSize = true;
            label73.BackColor = Color.Transparent;
            label73.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label73.ForeColor = Color.DodgerBlue;
            label73.Location = new Point(837, 276);
            label73.Name = "label73";
            label73.Size = new Size(110, 16);
            label73.TabIndex = 61;
            label73.Text = "本店数据导出";
            // 
            // pic_bendianshujudaochu
            // 
            pic_bendianshujudaochu.BackgroundImage = Properties.Resources.自动数据传输;
            pic_bendianshujudaochu.BackgroundImageLayout = ImageLayout.Stretch;
            pic_bendianshujudaochu.Location = new Point(842, 165);
            pic_bendianshujudaochu.Name = "pic_bendianshujudaochu";
            pic_bendianshujudaochu.Size = new Size(100, 100);
            pic_bendianshujudaochu.TabIndex = 57;
            pic_bendianshujudaochu.TabStop = false;
            pic_bendianshujudaochu.Click += pic_bendianshujudaochu_Click;
            // 
            // pictureBox83
            // 
            pictureBox83.BackColor = Color.Transparent;
            pictureBox83.BackgroundImage = (Image)resources.GetObject("pictureBox83.BackgroundImage");
            pictureBox83.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox83.Location = new Point(842, 18);
            pictureBox83.Name = "pictureBox83";
            pictureBox83.Size = new Size(100, 100);
            pictureBox83.TabIndex = 53;
            pictureBox83.TabStop = false;
            pictureBox83.Tag = "launder.充值卡功能.F_chongzhika_jilu_banka";
            pictureBox83.Click += ActionMenuItem;
            // 
            // pictureBox84
            // 
            pictureBox84.BackgroundImage = Properties.Resources.衣物接收;
            pictureBox84.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox84.Location = new Point(389, 307);
            pictureBox84.Name = "pictureBox84";
            pictureBox84.Size = new Size(100, 100);
            pictureBox84.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox84.TabIndex = 40;
            pictureBox84.TabStop = false;
            pictureBox84.Tag = "launder.收衣管理.QuyiListView";
            pictureBox84.Click += ActionMenuItem;
            // 
            // pictureBox85
            // 
            pictureBox85.BackColor = Color.Transparent;
            pictureBox85.BackgroundImage = (Image)resources.GetObject("pictureBox85.BackgroundImage");
            pictureBox85.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox85.Location = new Point(542, 18);
            pictureBox85.Name = "pictureBox85";
            pictureBox85.Size = new Size(100, 100);
            pictureBox85.TabIndex = 52;
            pictureBox85.TabStop = false;
            pictureBox85.Tag = "launder.充值卡功能.F_zongdian_tuika";
            pictureBox85.Click += ActionMenuItem;
            // 
            // pictureBox86
            // 
            pictureBox86.BackgroundImage = Properties.Resources.上传设置;
            pictureBox86.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox86.Location = new Point(542, 307);
            pictureBox86.Name = "pictureBox86";
            pictureBox86.Size = new Size(100, 100);
            pictureBox86.TabIndex = 37;
            pictureBox86.TabStop = false;
            pictureBox86.Tag = "launder.衣物属性管理.F_upserversz";
            pictureBox86.Click += ActionMenuItem;
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.BackColor = Color.Transparent;
            label77.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label77.ForeColor = Color.DodgerBlue;
            label77.Location = new Point(384, 414);
            label77.Name = "label77";
            label77.Size = new Size(110, 16);
            label77.TabIndex = 48;
            label77.Text = "工厂衣物接收";
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.BackColor = Color.Transparent;
            label79.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label79.ForeColor = Color.DodgerBlue;
            label79.Location = new Point(846, 131);
            label79.Name = "label79";
            label79.Size = new Size(93, 16);
            label79.TabIndex = 47;
            label79.Text = "卡发行记录";
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.BackColor = Color.Transparent;
            label80.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label80.ForeColor = Color.DodgerBlue;
            label80.Location = new Point(554, 418);
            label80.Name = "label80";
            label80.Size = new Size(76, 16);
            label80.TabIndex = 50;
            label80.Text = "上传设置";
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.BackColor = Color.Transparent;
            label81.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label81.ForeColor = Color.DodgerBlue;
            label81.Location = new Point(546, 131);
            label81.Name = "label81";
            label81.Size = new Size(93, 16);
            label81.TabIndex = 46;
            label81.Text = "连锁卡退款";
            // 
            // pictureBox88
            // 
            pictureBox88.BackColor = Color.Transparent;
            pictureBox88.BackgroundImage = (Image)resources.GetObject("pictureBox88.BackgroundImage");
            pictureBox88.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox88.Location = new Point(231, 18);
            pictureBox88.Name = "pictureBox88";
            pictureBox88.Size = new Size(100, 100);
            pictureBox88.TabIndex = 36;
            pictureBox88.TabStop = false;
            pictureBox88.Tag = "launder.充值卡功能.F_fx_zongdianka";
            pictureBox88.Click += ActionMenuItem;
            // 
            // label82
            // 
            label82.AutoSize = true;
            label82.BackColor = Color.Transparent;
            label82.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label82.ForeColor = Color.DodgerBlue;
            label82.Location = new Point(393, 131);
            label82.Name = "label82";
            label82.Size = new Size(93, 16);
            label82.TabIndex = 45;
            label82.Text = "连锁卡充值";
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.BackColor = Color.Transparent;
            label83.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label83.ForeColor = Color.DodgerBlue;
            label83.Location = new Point(235, 131);
            label83.Name = "label83";
            label83.Size = new Size(93, 16);
            label83.TabIndex = 44;
            label83.Text = "连锁卡发行";
            // 
            // pictureBox89
            // 
            pictureBox89.BackgroundImage = (Image)resources.GetObject("pictureBox89.BackgroundImage");
            pictureBox89.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox89.Location = new Point(389, 18);
            pictureBox89.Name = "pictureBox89";
            pictureBox89.Size = new Size(100, 100);
            pictureBox89.TabIndex = 42;
            pictureBox89.TabStop = false;
            pictureBox89.Tag = "launder.充值卡功能.F_zongdian_xuka";
            pictureBox89.Click += ActionMenuItem;
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.BackColor = Color.Transparent;
            label53.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label53.ForeColor = SystemColors.MenuHighlight;
            label53.Location = new Point(1100, 668);
            label53.Name = "label53";
            label53.Size = new Size(102, 16);
            label53.TabIndex = 63;
            label53.Text = "U盘数据传输";
            label53.Visible = false;
            // 
            // pictureBox42
            // 
            pictureBox42.BackgroundImage = Properties.Resources.U盘数据传输;
            pictureBox42.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBox42.Location = new Point(1065, 526);
            pictureBox42.Name = "pictureBox42";
            pictureBox42.Size = new Size(100, 16);
            pictureBox42.TabIndex = 62;
            pictureBox42.TabStop = false;
            pictureBox42.Tag = "launder.字典数据.F_datafasong";
            pictureBox42.Visible = false;
            pictureBox42.Click += ActionMenuItem;
            // 
            // tb_sousuoyiwu
            // 
            tb_sousuoyiwu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tb_sousuoyiwu.BackColor = Color.WhiteSmoke;
            tb_sousuoyiwu.BorderStyle = BorderStyle.None;
            tb_sousuoyiwu.Font = new Font("宋体", 13f);
            tb_sousuoyiwu.ForeColor = SystemColors.ControlDark;
            tb_sousuoyiwu.Location = new Point(578, 34);
            tb_sousuoyiwu.MaxLength = 10;
            tb_sousuoyiwu.Name = "tb_sousuoyiwu";
            tb_sousuoyiwu.Size = new Size(238, 20);
            tb_sousuoyiwu.TabIndex = 5;
            tb_sousuoyiwu.TabStop = false;
            tb_sousuoyiwu.Text = "请输入票单号或卡号";
            toolTip1.SetToolTip(tb_sousuoyiwu, "输入票单取衣，输入卡号收衣，发卡或充值");
            tb_sousuoyiwu.Enter += tb_sousuoyiwu_Enter;
            tb_sousuoyiwu.KeyPress += tb_sousuoyiwu_KeyPress;
            // 
            // toolTip1
            // 
            toolTip1.ShowAlways = true;
            // 
            // pan_top
            // 
            pan_top.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            pan_top.BackColor = Color.Transparent;
            pan_top.BackgroundImage = Properties.Resources.dorrazo;
            pan_top.BackgroundImageLayout = ImageLayout.Stretch;
            pan_top.Controls.Add(tb_sousuoyiwu);
            pan_top.Controls.Add(pictureBox9);
            pan_top.Controls.Add(pan_sysmenu);
            pan_top.Controls.Add(pic_huiyuan);
            pan_top.Location = new Point(0, 0);
            pan_top.Name = "pan_top";
            pan_top.Size = new Size(1024, 81);
            pan_top.TabIndex = 74;
            pan_top.Paint += pan_top_Paint;
            pan_top.MouseDown += Panel_MouseDown;
            pan_top.MouseUp += Panel_MouseUp;
            // 
            // pictureBox9
            // 
            pictureBox9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox9.BackColor = Color.Transparent;
            pictureBox9.Image = Properties.Resources.Sctab;
            pictureBox9.Location = new Point(575, 29);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(258, 32);
            pictureBox9.TabIndex = 7;
            pictureBox9.TabStop = false;
            // 
            // pan_sysmenu
            // 
            pan_sysmenu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pan_sysmenu.BackgroundImage = Properties.Resources.正常;
            pan_sysmenu.Controls.Add(pic_max);
            pan_sysmenu.Controls.Add(pic_min);
            pan_sysmenu.Controls.Add(pic_close);
            pan_sysmenu.Location = new Point(904, 0);
            pan_sysmenu.Name = "pan_sysmenu";
            pan_sysmenu.Size = new Size(118, 30);
            pan_sysmenu.TabIndex = 6;
            // 
            // pic_max
            // 
            pic_max.Location = new Point(51, 0);
            pic_max.Name = "pic_max";
            pic_max.Size = new Size(25, 25);
            pic_max.TabIndex = 2;
            pic_max.TabStop = false;
            pic_max.Click += pic_max_Click;
            pic_max.MouseLeave += pic_max_MouseLeave;
            pic_max.MouseHover += pic_max_MouseHover;
            // 
            // pic_min
            // 
            pic_min.Location = new Point(15, 0);
            pic_min.Name = "pic_min";
            pic_min.Size = new Size(25, 25);
            pic_min.TabIndex = 1;
            pic_min.TabStop = false;
            pic_min.Click += pic_min_Click;
            pic_min.MouseLeave += pic_min_MouseLeave;
            pic_min.MouseHover += pic_min_MouseHover;
            // 
            // pic_close
            // 
            pic_close.Location = new Point(86, 0);
            pic_close.Name = "pic_close";
            pic_close.Size = new Size(25, 25);
            pic_close.TabIndex = 0;
            pic_close.TabStop = false;
            pic_close.Click += pic_close_Click;
            pic_close.MouseLeave += pic_close_MouseLeave;
            pic_close.MouseHover += pic_close_MouseHover;
            // 
            // tb_dianwoweizhi
            // 
            tb_dianwoweizhi.Location = new Point(1001, 742);
            tb_dianwoweizhi.Name = "tb_dianwoweizhi";
            tb_dianwoweizhi.Size = new Size(23, 26);
            tb_dianwoweizhi.TabIndex = 75;
            tb_dianwoweizhi.Visible = false;
            // 
            // pictureBox2
            // 
            pictureBox2.BackColor = Color.FromArgb(0, 0, 0, 0);
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(921, 720);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(100, 24);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 76;
            pictureBox2.TabStop = false;
            pictureBox2.Click += tool_more_Click;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 500;
            timer1.Tick += timer1_Tick_1;
            // 
            // timer2
            // 
            timer2.Enabled = true;
            timer2.Interval = 300000;
            timer2.Tick += timer2_Tick_2;
            // 
            // F_main
            // 
            this.AutoScaleBaseSize = new Size(8, 19);
            this.BackColor = SystemColors.ActiveBorder;
            this.BackgroundImage = Properties.Resources.背景图;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(1024, 746);
            this.Controls.Add(pictureBox2);
            this.Controls.Add(tb_dianwoweizhi);
            this.Controls.Add(pic_log);
            this.Controls.Add(pan_top);
            this.Controls.Add(pan_seach);
            this.Controls.Add(pic_yiwu);
            this.Controls.Add(bt_zaixiankefu);
            this.Controls.Add(stat_tool);
            this.Controls.Add(panel3);
            this.Controls.Add(pictureBox10);
            this.Controls.Add(label53);
            this.Controls.Add(pictureBox42);
            this.Controls.Add(panel1);
            this.Controls.Add(pic_shouyiliucheng);
            this.Controls.Add(label14);
            this.Controls.Add(pan_shouye);
            this.Controls.Add(pan_yiwuguanli);
            this.Controls.Add(pan_caiwuguanli);
            this.Controls.Add(pan_jichushezhi);
            this.Controls.Add(pan_huiyuanguanli);
            this.Controls.Add(pan_lianshudian);
            this.DoubleBuffered = true;
            this.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.ForeColor = SystemColors.Window;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.KeyPreview = true;
            this.Name = "F_main";
            this.Opacity = 0d;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "洗衣管理专家";
            this.TransparencyKey = Color.FromArgb(128, 64, 64);
            this.Closed += F_main_Closed;
            this.FormClosing += F_main_FormClosing;
            this.Load += F_main_Load;
            this.Click += pic_shouyisz_Click;
            this.KeyDown += F_main_KeyDown;
            this.KeyUp += F_main_KeyUp;
            this.MouseMove += Form_MouseMove;
            this.Resize += F_main_Resize;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)Phonic_usb).EndInit();
            ((ISupportInitialize)pic_chongzhi).EndInit();
            ((ISupportInitialize)pic_chaxun).EndInit();
            ((ISupportInitialize)pic_zhichu).EndInit();
            ((ISupportInitialize)pic_songxi).EndInit();
            ((ISupportInitialize)pic_shouyi).EndInit();
            panel3.ResumeLayout(false);
            ((ISupportInitialize)pic_log).EndInit();
            ((ISupportInitialize)pictureBox10).EndInit();
            ((ISupportInitialize)pic_quyi).EndInit();
            pan_shouye.ResumeLayout(false);
            pan_shouye.PerformLayout();
            ((ISupportInitialize)pictureBox18).EndInit();
            ((ISupportInitialize)pic_faka).EndInit();
            ((ISupportInitialize)pt_shouyi).EndInit();
            ((ISupportInitialize)pictureBox3).EndInit();
            ((ISupportInitialize)pictureBox6).EndInit();
            pan_jichushezhi.ResumeLayout(false);
            pan_jichushezhi.PerformLayout();
            ((ISupportInitialize)pictureBox49).EndInit();
            ((ISupportInitialize)pictureBox17).EndInit();
            ((ISupportInitialize)pictureBox16).EndInit();
            ((ISupportInitialize)pictureBox14).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)pictureBox58).EndInit();
            ((ISupportInitialize)pictureBox70).EndInit();
            ((ISupportInitialize)pictureBox75).EndInit();
            ((ISupportInitialize)pictureBox77).EndInit();
            ((ISupportInitialize)pictureBox78).EndInit();
            ((ISupportInitialize)pictureBox79).EndInit();
            ((ISupportInitialize)pictureBox81).EndInit();
            ((ISupportInitialize)pictureBox82).EndInit();
            ((ISupportInitialize)pictureBox87).EndInit();
            ((ISupportInitialize)pictureBox90).EndInit();
            ((ISupportInitialize)pictureBox91).EndInit();
            ((ISupportInitialize)pictureBox92).EndInit();
            ((ISupportInitialize)pic_shoucijichuanshu).EndInit();
            ((ISupportInitialize)pic_lipinshezhi).EndInit();
            ((ISupportInitialize)pic_yiwutiaozheng).EndInit();
            ((ISupportInitialize)pic_yiwuguadianshezhi).EndInit();
            ((ISupportInitialize)pic_mingchengjiage).EndInit();
            ((ISupportInitialize)pic_yiwushuxing).EndInit();
            ((ISupportInitialize)pic_huodongdazhe).EndInit();
            ((ISupportInitialize)pic_kazhongleishezhi).EndInit();
            ((ISupportInitialize)pic_jibenshujushezhi).EndInit();
            pan_seach.ResumeLayout(false);
            pan_seach.PerformLayout();
            ((ISupportInitialize)pictureBox69).EndInit();
            ((ISupportInitialize)pic_jifenshezhi).EndInit();
            ((ISupportInitialize)pic_yiwu).EndInit();
            ((ISupportInitialize)pic_shouyiliucheng).EndInit();
            ((ISupportInitialize)pic_huiyuan).EndInit();
            pan_caiwuguanli.ResumeLayout(false);
            pan_caiwuguanli.PerformLayout();
            ((ISupportInitialize)pictureBox48).EndInit();
            ((ISupportInitialize)pictureBox23).EndInit();
            ((ISupportInitialize)pictureBox11).EndInit();
            ((ISupportInitialize)pictureBox102).EndInit();
            ((ISupportInitialize)pictureBox95).EndInit();
            ((ISupportInitialize)pictureBox96).EndInit();
            ((ISupportInitialize)pictureBox12).EndInit();
            ((ISupportInitialize)pictureBox51).EndInit();
            ((ISupportInitialize)pictureBox8).EndInit();
            ((ISupportInitialize)pictureBox13).EndInit();
            ((ISupportInitialize)pictureBox80).EndInit();
            ((ISupportInitialize)pictureBox37).EndInit();
            ((ISupportInitialize)pictureBox59).EndInit();
            ((ISupportInitialize)pictureBox60).EndInit();
            ((ISupportInitialize)pictureBox61).EndInit();
            ((ISupportInitialize)pictureBox62).EndInit();
            ((ISupportInitialize)pictureBox64).EndInit();
            ((ISupportInitialize)pictureBox65).EndInit();
            ((ISupportInitialize)pictureBox72).EndInit();
            ((ISupportInitialize)pictureBox66).EndInit();
            ((ISupportInitialize)pictureBox67).EndInit();
            pan_huiyuanguanli.ResumeLayout(false);
            pan_huiyuanguanli.PerformLayout();
            ((ISupportInitialize)pictureBox15).EndInit();
            ((ISupportInitialize)pictureBox45).EndInit();
            ((ISupportInitialize)pictureBox44).EndInit();
            ((ISupportInitialize)pictureBox5).EndInit();
            ((ISupportInitialize)pictureBox7).EndInit();
            ((ISupportInitialize)pictureBox30).EndInit();
            ((ISupportInitialize)pictureBox31).EndInit();
            ((ISupportInitialize)pictureBox32).EndInit();
            ((ISupportInitialize)pictureBox33).EndInit();
            ((ISupportInitialize)pictureBox34).EndInit();
            ((ISupportInitialize)pictureBox35).EndInit();
            ((ISupportInitialize)pictureBox36).EndInit();
            ((ISupportInitialize)pic_chongzhixuka).EndInit();
            ((ISupportInitialize)pictureBox38).EndInit();
            ((ISupportInitialize)pictureBox39).EndInit();
            ((ISupportInitialize)pictureBox40).EndInit();
            ((ISupportInitialize)pictureBox41).EndInit();
            pan_yiwuguanli.ResumeLayout(false);
            pan_yiwuguanli.PerformLayout();
            ((ISupportInitialize)pictureBox93).EndInit();
            ((ISupportInitialize)pictureBox94).EndInit();
            ((ISupportInitialize)pictureBox47).EndInit();
            ((ISupportInitialize)pictureBox46).EndInit();
            ((ISupportInitialize)pictureBox43).EndInit();
            ((ISupportInitialize)pictureBox19).EndInit();
            ((ISupportInitialize)pictureBox25).EndInit();
            ((ISupportInitialize)pictureBox20).EndInit();
            ((ISupportInitialize)pictureBox21).EndInit();
            ((ISupportInitialize)pictureBox22).EndInit();
            ((ISupportInitialize)pic_gukequyi).EndInit();
            ((ISupportInitialize)pictureBox24).EndInit();
            ((ISupportInitialize)pic_yiwushanggua).EndInit();
            ((ISupportInitialize)pictureBox26).EndInit();
            ((ISupportInitialize)pictureBox27).EndInit();
            ((ISupportInitialize)pictureBox28).EndInit();
            ((ISupportInitialize)pictureBox29).EndInit();
            pan_lianshudian.ResumeLayout(false);
            pan_lianshudian.PerformLayout();
            ((ISupportInitialize)pictureBox4).EndInit();
            ((ISupportInitialize)pictureBox101).EndInit();
            ((ISupportInitialize)pictureBox100).EndInit();
            ((ISupportInitialize)pictureBox99).EndInit();
            ((ISupportInitialize)pictureBox98).EndInit();
            ((ISupportInitialize)pictureBox97).EndInit();
            ((ISupportInitialize)pic_bendianshujudaochu).EndInit();
            ((ISupportInitialize)pictureBox83).EndInit();
            ((ISupportInitialize)pictureBox84).EndInit();
            ((ISupportInitialize)pictureBox85).EndInit();
            ((ISupportInitialize)pictureBox86).EndInit();
            ((ISupportInitialize)pictureBox88).EndInit();
            ((ISupportInitialize)pictureBox89).EndInit();
            ((ISupportInitialize)pictureBox42).EndInit();
            pan_top.ResumeLayout(false);
            pan_top.PerformLayout();
            ((ISupportInitialize)pictureBox9).EndInit();
            pan_sysmenu.ResumeLayout(false);
            ((ISupportInitialize)pic_max).EndInit();
            ((ISupportInitialize)pic_min).EndInit();
            ((ISupportInitialize)pic_close).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
