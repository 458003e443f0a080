/*
 * A splash form that, once shown, loads run settings and pending garments into static fields used
 * by other forms, then closes itself through a one-shot timer. Load errors are swallowed, so the
 * static defaults stay in place. PictureXY, PictureQT and PicturePY refill the price datasets
 * separately whenever they are called.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 启动画面：读取运行设置（锁屏模式、收衣图片）和未送洗衣物后自行关闭
    /// </summary>
    public class F_StartWindows : Form
    {
        /// <summary>
        /// 锁屏模式
        /// </summary>
        public static bool is_suoping = false;
        /// <summary>
        /// 收衣时是否显示衣物图片（"True"）
        /// </summary>
        public static string shouyi_ispic = "False";
        /// <summary>
        /// 未送洗的衣物（送衣车使用）
        /// </summary>
        public static DataSet xcdataSet = new DataSet();
        /// <summary>
        /// 各类衣物的价格表与图片
        /// </summary>
        public static DataSet dsXY = new DataSet();
        public static DataSet dsQT = new DataSet();
        public static DataSet dsPY = new DataSet();

        private Label lab_title;
        private Label lab_state;
        private Timer timer_close;

        public F_StartWindows()
        {
            lab_title = new Label();
            lab_state = new Label();
            timer_close = new Timer();
            SuspendLayout();
            lab_title.Font = new Font("宋体", 21F, FontStyle.Bold);
            lab_title.ForeColor = Color.White;
            lab_title.Location = new Point(20, 60);
            lab_title.Size = new Size(440, 40);
            lab_title.Text = "洗衣管理专家";
            lab_title.TextAlign = ContentAlignment.MiddleCenter;
            lab_state.ForeColor = Color.White;
            lab_state.Location = new Point(20, 200);
            lab_state.Size = new Size(440, 20);
            lab_state.Text = "正在加载数据，请稍候……";
            timer_close.Interval = 100;
            timer_close.Tick += new EventHandler(timer_close_Tick);
            BackColor = Color.SteelBlue;
            ClientSize = new Size(480, 260);
            Controls.Add(lab_title);
            Controls.Add(lab_state);
            FormBorderStyle = FormBorderStyle.None;
            Name = "F_StartWindows";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "F_StartWindows";
            Shown += new EventHandler(F_StartWindows_Shown);
            ResumeLayout(false);
        }

        private void F_StartWindows_Shown(object sender, EventArgs e)
        {
            // Lets the labels paint before the blocking database queries below.
            Application.DoEvents();
            try
            {
                local_class lc = new local_class();
                // Only the exact value "1" turns lock-screen mode on. Anything else, including an
                // empty result, leaves it off.
                is_suoping = lc.p_fieldvalue("select is_suoping from chuansongdai", "chuansongdai", "is_suoping") == "1";
                string ispic = lc.p_fieldvalue("select shouyi_ispic from chuansongdai", "chuansongdai", "shouyi_ispic");
                // An empty value keeps the default "False".
                if (ispic != "")
                    shouyi_ispic = ispic;
                // Keeps only garments with fasong, tuiyi and quzou all 0, ordered by
                // tiaoxingmahao.
                xcdataSet = lc.p_dataset("select * from t_shouyi_kaidan where fasong=0 and tuiyi=0 and quzou=0 order by tiaoxingmahao", "t_shouyi_kaidan");
            }
            catch
            {
            }
            // Closing through the timer lets the Shown handler return first, so the form closes
            // after about 100 ms.
            timer_close.Start();
        }

        private void timer_close_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick fire only once.
            timer_close.Stop();
            Close();
        }

        //洗衣类衣物
        public static void PictureXY()
        {
            // Together with the <> filter in PictureQT, this splits t_xiyi by dalei. Rows whose
            // dalei is NULL match neither query.
            dsXY = new local_class().p_dataset("select * from t_xiyi where dalei='普通衣物' order by order_id", "t_xiyi");
        }

        //其他类衣物
        public static void PictureQT()
        {
            dsQT = new local_class().p_dataset("select * from t_xiyi where dalei<>'普通衣物' order by order_id", "t_xiyi");
        }

        //皮衣类衣物
        public static void PicturePY()
        {
            dsPY = new local_class().p_dataset("select * from t_piyi order by order_id", "t_piyi");
        }
    }
}
