/*
 * Drives several tabs of this form. Two buttons rebuild per-year figures for the chosen year and
 * bind table t_shengchanchengben to a grid. Two buttons page a grid's dataset through the shared
 * currentIndex, pageSize, totalRecords and da. A paint handler draws grouped captions above that
 * grid, and Escape closes the form.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace launder.财务管理
{
    public partial class F_Touzi : Form
    {
        private void button1CLR_Click(object sender, EventArgs e)
        {
            // An empty year does nothing; a year that is not a whole number makes Convert.ToInt32
            // throw.
            if (cbbyearCLR.Text == "")
            {
            }
            else
            {
                // monthzhe and guzizhe run before the caiwu steps, and the grid is read back from
                // t_shengchanchengben only after every step finishes.
                monthzhe(Convert.ToInt32(cbbyearCLR.Text));
                guzizhe(Convert.ToInt32(cbbyearCLR.Text));
                caiwu.shengchanchengben_shebeizhefei(cbbyearCLR.Text);
                caiwu.shengchanchengben_guzizhefei(cbbyearCLR.Text);
                caiwu.shengchanchengben_richangzhichu(cbbyearCLR.Text);
                caiwu.shengchanchengben_haocaisunhao(cbbyearCLR.Text);
                caiwu.shengchanchengben_gudingzichanweihu(cbbyearCLR.Text);
                caiwu.shengchanchengben_shebeisunshi(cbbyearCLR.Text);
                caiwu.shengchanchengben_yiwupeichang(cbbyearCLR.Text);
                caiwu.shengchanchengben_gongzi(cbbyearCLR.Text);
                caiwu.shengchanchengben_gongjusunshi(cbbyearCLR.Text);
                // Unlike the SCCB button, this path also runs the two chunlirun steps, and its
                // label takes chunlirun_tongji instead of shengchanchengben_tongji.
                caiwu.chunlirun_xiaofeijine(cbbyearCLR.Text);
                caiwu.chunlirun_chunlirun(cbbyearCLR.Text);
                lbltongjiCLR.Text = caiwu.chunlirun_tongji();
                dsClR = local_class.p_dataset("select * from t_shengchanchengben order by orderid", "t_shengchanchengben");
                dataGrid1CLR.DataSource = dsClR.Tables[0].DefaultView;
            }
        }

        private void button1SCCB_Click(object sender, EventArgs e)
        {
            if (cbbyearSCCB.Text == "")
            {
            }
            else
            {
                monthzhe(Convert.ToInt32(cbbyearSCCB.Text));
                guzizhe(Convert.ToInt32(cbbyearSCCB.Text));
                caiwu.shengchanchengben_shebeizhefei(cbbyearSCCB.Text);
                caiwu.shengchanchengben_guzizhefei(cbbyearSCCB.Text);
                caiwu.shengchanchengben_richangzhichu(cbbyearSCCB.Text);
                caiwu.shengchanchengben_haocaisunhao(cbbyearSCCB.Text);
                caiwu.shengchanchengben_gudingzichanweihu(cbbyearSCCB.Text);
                caiwu.shengchanchengben_shebeisunshi(cbbyearSCCB.Text);
                caiwu.shengchanchengben_yiwupeichang(cbbyearSCCB.Text);
                caiwu.shengchanchengben_gongzi(cbbyearSCCB.Text);
                caiwu.shengchanchengben_gongjusunshi(cbbyearSCCB.Text);
                lbltongjiSCCB.Text = caiwu.shengchanchengben_tongji();
                // Excludes the two item names that the CLR grid shows, so only the remaining rows
                // appear here.
                dssccb = local_class.p_dataset("select * from t_shengchanchengben where itemname<>'纯 利 润' and itemname<>'消费金额' order by orderid", "t_shengchanchengben");
                dataGrid1SCCB.DataSource = dssccb.Tables[0].DefaultView;
            }
        }

        private void button3XJSL_Click(object sender, EventArgs e)
        {
            // Steps back one page, for example index 5 with pageSize 10 gives -5, which is clamped
            // to 0.
            currentIndex -= pageSize;
            if (currentIndex < 0) currentIndex = 0; //防止currentIndex小于0
            // Fill adds rows to the existing table, so it is cleared first; otherwise the old
            // page's rows would stay in the grid.
            dsXJLS.Tables["t_mingxitable"].Clear();
            da.Fill(dsXJLS, currentIndex, pageSize, "t_mingxitable");
        }

        private void button2XJLS_Click(object sender, EventArgs e)
        {
            currentIndex += pageSize;
            // Steps forward, but an index past the end is undone, for example 20 + 10 = 30 >= 25
            // returns to 20, so the last page is fetched again.
            if (currentIndex >= totalRecords) currentIndex -= pageSize; //防止currentIndex大于totalRecords
            dsXJLS.Tables["t_mingxitable"].Clear();
            da.Fill(dsXJLS, currentIndex, pageSize, "t_mingxitable");
        }

        private void dataGrid1XJLS_Paint(object sender, PaintEventArgs e)
        {
            int x = 0;
            if (dataGrid1XJLS.TableStyles == null || dataGrid1XJLS.TableStyles.Count == 0) return;
            int tmpdw = dataGrid1XJLS.TableStyles[0].RowHeaderWidth;
            foreach (object o in al) //al中的每个对象用于绘制每组列名
            {
                // Centres the caption in its group: left edge plus half of (group width minus text
                // width), for example 40 + (100 - 30) / 2 = 75.
                x = tmpdw + (((example.TopHeaderColumn)o).Width - Convert.ToInt32(e.Graphics.MeasureString(((example.TopHeaderColumn)o).Caption, dataGrid1XJLS.CaptionFont).Width)) / 2;
                e.Graphics.DrawString(((example.TopHeaderColumn)o).Caption, dataGrid1XJLS.CaptionFont, new SolidBrush(dataGrid1XJLS.CaptionForeColor), x, 0);

                // Draws a separator at the group's left edge.
                if (x > 0)
                    e.Graphics.DrawLine(new Pen(Color.Black, 2), tmpdw - 1, 0, tmpdw - 1, dataGrid1XJLS.Height);

                // Moves tmpdw to the next group's left edge.
                tmpdw += ((example.TopHeaderColumn)o).Width;
            }
            // Closes the last group with a line at its right edge.
            if (x < dataGrid1XJLS.Width)
                e.Graphics.DrawLine(new Pen(Color.Black, 2), tmpdw - 1, 0, tmpdw - 1, dataGrid1XJLS.Height);
        }

        private void dataGrid1XJLS_Scroll(object sender, EventArgs e)
        {
            // Forces a repaint so the drawn captions are redrawn after scrolling.
            dataGrid1XJLS.Refresh();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void F_Touzi_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
