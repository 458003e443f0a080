using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 退出：显示片刻后结束程序
    /// </summary>
    public class F_tuichu : Form
    {
        private Timer timer1 = new Timer();

        public F_tuichu()
        {
            Label lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.TextAlign = ContentAlignment.MiddleCenter;
            lab.Text = "正在退出系统，谢谢使用！";
            Controls.Add(lab);
            ClientSize = new Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "系统退出";
            timer1.Interval = 800;
            timer1.Tick += new EventHandler(timer1_Tick);
            Shown += new EventHandler(F_tuichu_Shown);
        }

        private void F_tuichu_Shown(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            Close();
            // The program ends from the loop that shows the main window, once this dialog's own
            // loop has ended: an exit posted inside a dialog's loop ends only that loop.
            Timer exit = new Timer();
            exit.Interval = 1;
            exit.Tick += delegate { exit.Stop(); Application.Exit(); };
            exit.Start();
        }
    }
}
