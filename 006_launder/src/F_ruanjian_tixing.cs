/*
 * Edits a text file kept beside the executable. The constructor loads the file into a multiline
 * box if it exists, and the save button overwrites the whole file with the box's text and closes
 * the window.
 */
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
    /// 软件提醒：编辑程序目录下的 软件提醒.txt（主窗体状态栏滚动显示）
    /// </summary>
    public class F_ruanjian_tixing : Form
    {
        private TextBox textBox1 = new TextBox();
        /// <summary>
        /// Application.StartupPath has no trailing backslash, so one is added here.
        /// </summary>
        private string path = Application.StartupPath + "\\软件提醒.txt";

        public F_ruanjian_tixing()
        {
            Text = "软件提醒";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 240);
            textBox1.Multiline = true;
            textBox1.Location = new Point(10, 10);
            textBox1.Size = new Size(400, 180);
            Button bt = new Button();
            bt.Text = "保存";
            bt.Location = new Point(330, 200);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(textBox1);
            Controls.Add(bt);
            // A missing file leaves the box empty, and the first save creates it.
            if (File.Exists(path))
                textBox1.Text = File.ReadAllText(path, System.Text.Encoding.Default);
        }

        private void bt_Click(object sender, EventArgs e)
        {
            // Uses the same Encoding.Default, the system ANSI code page, as the read, so saved
            // text loads back unchanged.
            File.WriteAllText(path, textBox1.Text, System.Text.Encoding.Default);
            Close();
        }
    }
}
