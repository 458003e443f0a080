using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace launder.Zhifuinfo
{
    /// <summary>
    /// 打印店铺收款码（程序目录下 saoma.jpg），顾客扫码付款。
    /// </summary>
    public class PrintSaoma
    {
        private Image saoma;

        public void MyPrintSaoma()
        {
            string path = Path.Combine(Application.StartupPath, "saoma.jpg");
            if (!File.Exists(path))
            {
                MessageBox.Show("没有找到收款码图片：" + path);
                return;
            }
            try
            {
                using (saoma = Image.FromFile(path))
                {
                    PrintDocument pd = new PrintDocument();
                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                    pd.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印收款码失败：" + ex.Message);
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(saoma, 10, 10, 200, 200);
            e.HasMorePages = false;
        }
    }
}
