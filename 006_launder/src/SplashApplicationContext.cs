/*
 * Drives the startup message loop: the constructor shows the splash form, and the main form is
 * shown only once the splash closes, either through the timer or by itself. MainForm is assigned
 * only at that point, so closing the splash never ends the application, while closing the main
 * form afterwards does.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using launder.launder_class;

namespace launder
{
    /// <summary>
    /// 启动：先显示启动画面，启动画面关闭后显示主窗体；主窗体关闭时程序结束
    /// </summary>
    public class SplashApplicationContext : ApplicationContext
    {
        private Form mainForm;
        private Form splashForm;
        private Timer splashTimer;

        /// <param name="splashTime">启动画面至少显示的毫秒数；0 表示由启动画面自己关闭</param>
        public SplashApplicationContext(Form mainForm, Form splashForm, int splashTime)
        {
            this.mainForm = mainForm;
            this.splashForm = splashForm;
            splashForm.FormClosed += new FormClosedEventHandler(splashForm_FormClosed);
            // With zero or a negative value no timer starts, so the splash must close itself or
            // the main form never appears.
            if (splashTime > 0)
            {
                splashTimer = new Timer();
                splashTimer.Interval = splashTime;
                splashTimer.Tick += new EventHandler(splashTimer_Tick);
                splashTimer.Start();
            }
            splashForm.Show();
        }

        private void splashTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick fire only once, on a form that is still open.
            splashTimer.Stop();
            splashForm.Close();
        }

        private void splashForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            MainForm = mainForm;
            mainForm.Show();
        }
    }
}
