/*
 * Prints reports from the "v_shouyi_kaidan" table of a given DataSet through two Crystal Reports
 * report classes. Piaojuprint first searches the default printer's paper sizes for one named "票据"
 * and applies its raw kind to the report, while Kuandidan prints with the report's own settings.
 * Both close and dispose the report in finally, even when printing throws.
 */
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

namespace launder.收衣管理
{
    public class PiaojuPrint
    {
        /// <summary>
        /// 今收消费满额报表打印
        /// </summary>
        public void Piaojuprint(DataSet ds)
        {
            shouyijiezhangA5 rp = new shouyijiezhangA5();
            try
            {


            PrintDocument pd = new PrintDocument();//创建一个PrintDocument对象

            // Stays 1 if no paper is named "票据"; that value is then cast to the paper size. The
            // loop has no break, so the last matching entry wins.
            int i = 1;
            //以下这段代码作用是循环出你电脑上所有的打印纸张类型制,如果和你给定的字符相符就可以了
            for (int j = 0; j < pd.PrinterSettings.PaperSizes.Count; j++)
            {
                //这个PaperName就是纸张的类型
                //如果属性中纸张类型存在我们定义的纸张类型，那么将纸张类型转成系统定义好的int型数据
                if (pd.PrinterSettings.PaperSizes[j].PaperName == "票据")
                {
                    i = pd.PrinterSettings.PaperSizes[j].RawKind;
                }
            }
            //将转换好的int型数据转为系统定义好的纸张类型
            rp.PrintOptions.PaperSize = ((CrystalDecisions.Shared.PaperSize)i);
            //根据你所定义好的纸张类型传报表的数据源过去
            rp.SetDataSource(ds.Tables["v_shouyi_kaidan"]);
            // Prints one collated copy of pages 1 through 99999, which covers every page of a
            // normal report.
            rp.PrintToPrinter(1, true, 1, 99999);
            }
            finally
            {
                rp.Close();
                rp.Dispose();
            }


        }
        /// <summary>
        /// 今收宽度开单打印
        /// </summary>
        public void Kuandidan(DataSet ds)
        {
            kljdz rp = new kljdz();
            try
            {
            rp.SetDataSource(ds.Tables["v_shouyi_kaidan"]);
            rp.PrintToPrinter(1, true, 1, 99999);
            }
            finally
            {
                rp.Close();
                rp.Dispose();
            }
        }
           
    }
}
