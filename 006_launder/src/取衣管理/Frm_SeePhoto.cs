/*
 * Shows photos of clothes for the ticket number in piaodanhao, which must be set before the form
 * loads. On load it gathers every file in the 衣物拍照 folder under the program directory whose name
 * contains that number. Xianshi then shows the file at index dangqian, and button1 steps through
 * the files in a loop. Each image is copied into a new Bitmap, so the file is not kept open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace launder.取衣管理
{
    /// <summary>
    /// 查看票单 piaodanhao 收衣时拍的衣物照片（程序目录“衣物拍照”下文件名含票单号的图片）。
    /// </summary>
    public class Frm_SeePhoto : System.Windows.Forms.Form
    {
        /// <summary>
        /// An empty value skips the folder search, so the form shows "没有照片".
        /// </summary>
        public string piaodanhao = "";
        /// <summary>
        /// Starts as an empty array rather than null, so the Length checks hold when the folder is
        /// missing.
        /// </summary>
        private string[] zhaopian = new string[0];
        /// <summary>
        /// Kept within range of zhaopian by the modulo in button1_Click.
        /// </summary>
        private int dangqian = 0;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;

        public Frm_SeePhoto()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(560, 400);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 428);
            this.label1.Name = "label1";
            this.label1.Text = "";
            this.button1.Location = new System.Drawing.Point(372, 422);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.Text = "下一张";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(482, 422);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "Frm_SeePhoto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衣物照片";
            this.Load += new System.EventHandler(this.Frm_SeePhoto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Frm_SeePhoto_Load(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "\\衣物拍照";
            if (Directory.Exists(path) && !string.IsNullOrEmpty(piaodanhao))
                zhaopian = Array.FindAll(Directory.GetFiles(path), f => Path.GetFileName(f).IndexOf(piaodanhao) != -1);
            Xianshi();
        }

        private void Xianshi()
        {
            if (zhaopian.Length == 0)
            {
                this.label1.Text = "没有照片";
                this.button1.Enabled = false;
                return;
            }
            try
            {
                using (FileStream fs = new FileStream(zhaopian[dangqian], FileMode.Open, FileAccess.Read))
                {
                    Image old = this.pictureBox1.Image;
                    // The Bitmap copy no longer needs the stream, so the using block can close the
                    // file right after.
                    this.pictureBox1.Image = new Bitmap(Image.FromStream(fs));
                    // The old image is disposed only after the new one is assigned, so the
                    // PictureBox never displays a disposed image.
                    if (old != null) old.Dispose();
                }
                this.label1.Text = (dangqian + 1).ToString() + "/" + zhaopian.Length.ToString() + "  " + Path.GetFileName(zhaopian[dangqian]);
            }
            catch (Exception err)
            {
                // On a read failure the error text replaces the counter, and the previous picture
                // stays on screen.
                this.label1.Text = err.Message;
            }
            this.button1.Enabled = zhaopian.Length > 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (zhaopian.Length == 0) return;
            // Wraps around, e.g. with 3 photos index 2 goes back to 0.
            dangqian = (dangqian + 1) % zhaopian.Length;
            Xianshi();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
