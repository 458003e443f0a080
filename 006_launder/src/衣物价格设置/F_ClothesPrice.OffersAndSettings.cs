/*
 * Handles the price form's secondary tabs: it deletes rows from the offer grid, edits the single
 * fabric price row, regenerates zhujifu values for clothing names, and saves two shop text
 * settings. Each write builds an SQL string, doubles single quotes in text values, and sends it
 * through local_class. A combo box of free area names floats over column 12 of the grid on the
 * active tab. cbb_CurrentCbbShow positions and resets that combo, and its selection handler copies
 * the chosen name into the current cell. Escape and the close buttons run button1_Click before
 * closing the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;
using launder.launder_class;
using System.Drawing.Printing;
namespace launder.衣物价格设置
{
    public partial class F_ClothesPrice : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so the value is shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        public static int ID = 0;
        public static int order_id = 0;     
        /// <summary>
        /// Static counters shared across all instances of the form.
        /// </summary>
        private static int putongnum = 0;
        private static int qitanum = 0;
        private static int piyinum = 0;

        /// <summary>
        /// Sequential layout keeps the three int fields in declaration order, the shape native
        /// interop expects.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        public class SECURITY_ATTRIBUTES
        {
            public int nLength;
            public int lpSecurityDescriptor;
            public int bInheritHandle;

        }
        /// <summary>
        /// Powers of two let values combine bitwise: Control | Shift is 6 and Alt | Windows is 9.
        /// </summary>
        [Flags()]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            Windows = 8
        }
        private void button9_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is -1 when the grid has no current row, and then nothing is deleted.
            if (dg_youhui.CurrentRowIndex != -1)
            {
                int rowindex = dg_youhui.CurrentRowIndex;
                string dalei = dg_youhui[rowindex, 0].ToString();
                // The name is matched inside a quoted SQL literal, so its single quotes are
                // doubled. The category is compared against fixed strings and used as it is.
                string mingcheng = dg_youhui[rowindex, 1].ToString().Replace("'", "''");
                string quyu = dg_youhui[rowindex, 2].ToString();
                string quyuid = dg_youhui[rowindex, 3].ToString();
                // The category picks the table. "普通衣物" and "其他衣物" both live in t_xiyi, "皮质衣物"
                // lives in t_piyi, and "鞋类美容" lives in t_xie, whose name column is xie_name
                // instead of yw_name.
                if (dalei == "普通衣物")
                {
                    local_class.p_exen("delete from  t_xiyi  where dalei='" + dalei + "' and yw_name='" + mingcheng + "'");
                }
                else if (dalei == "皮质衣物")
                {
                    local_class.p_exen("delete from  t_piyi  where dalei='" + dalei + "' and yw_name='" + mingcheng + "'");
                }
                else if (dalei == "其他衣物")
                {
                    local_class.p_exen("delete from  t_xiyi  where dalei='" + dalei + "' and yw_name='" + mingcheng + "'");
                }
                else if (dalei == "鞋类美容")
                {
                    local_class.p_exen("delete from  t_xie where dalei='" + dalei + "' and xie_name='" + mingcheng + "'");
                }
                MessageBox.Show("删除成功");
                // Reloads the offer grid so the deleted row disappears.
                Load_youhuizhuanqu();
            }
        }
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one decimal point. Every other
        /// character, other punctuation included, is swallowed by setting Handled.
        /// </summary>
        private void tb_yh_dingjia_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) || char.IsPunctuation(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                if (char.IsPunctuation(e.KeyChar))
                {
                    if (e.KeyChar == '.')
                    {
                        // A second '.' is refused. With "12.5" already in the box, LastIndexOf
                        // returns 2 and the key is dropped.
                        if (((TextBox)sender).Text.LastIndexOf('.') != -1)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Focusing a box selects its matching radio button, so the pricing mode follows the field
        /// being edited.
        /// </summary>
        private void tb_yh_dingjia_Enter(object sender, System.EventArgs e)
        {
            rdb_yh_dingjia.Checked = true;
        }

        private void tb_yh_zhekou_Enter(object sender, System.EventArgs e)
        {
            rdb_yh_zhekou.Checked = true;
        }

        private void button2_Click_1(object sender, System.EventArgs e)
        {
            decimal price;
            // Empty text and text that fails the parse get the same prompt. The parse uses the
            // invariant culture, so '.' is the decimal separator whatever the system locale, and
            // "12,5" is rejected.
            if (tb_zhibujiage.Text.Equals(""))
            {
                local_class.message_infor("请输入价格！");
                tb_zhibujiage.Focus();
            }
            else if (!decimal.TryParse(tb_zhibujiage.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out price))
            {
                local_class.message_infor("请输入价格！");
                tb_zhibujiage.Focus();
            }
            else if (com_zhibudanwu.Text.Equals(""))
            {
                local_class.message_infor("请选择单位！");
                com_zhibudanwu.Focus();
            }
            else
            {
                string exsql = "";
                // When ds_zhibu has no row, a new row is inserted. Otherwise the first row is
                // updated by its id.
                if (!(ds_zhibu.Tables[0].Rows.Count > 0))
                {
                    // The price goes into the SQL unquoted, as a number; it has already passed the
                    // parse above.
                    exsql = "insert into t_yiwu_zhibu_price(yw_jiage,yw_danwei) values(" + tb_zhibujiage.Text.Trim() + ",'" + com_zhibudanwu.Text.Trim().Replace("'", "''") + "')";
                }
                else
                {
                    int id = (int)ds_zhibu.Tables[0].Rows[0]["id"];
                    exsql = "update t_yiwu_zhibu_price set  yw_jiage=" + tb_zhibujiage.Text.Trim() + ", yw_danwei='" + com_zhibudanwu.Text.Trim().Replace("'", "''") + "'where id=" + id.ToString();
                }
                local_class.p_update(exsql, "保存数据");
                // Reloading matters: without it, ds_zhibu would still be empty after an insert and
                // the next save would insert again.
                ds_zhibu = local_class.dgRepain(ds_zhibu, dg_zhibu, "t_yiwu_zhibu_price");
            }
        }
        private void F_ClothesPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape behaves like the close buttons: button1_Click runs first, then the form
            // closes.
            if (e.KeyData == Keys.Escape)
            {
                button1_Click(sender, e);
                this.Close();
            }
        }

        /// <summary>
        /// Both clear buttons delegate to bt_clearall_Click.
        /// </summary>
        private void button13_Click(object sender, System.EventArgs e)
        {
            bt_clearall_Click(sender, e);
        }

        private void button12_Click(object sender, System.EventArgs e)
        {
            button1_Click(sender, e);
            this.Close();
        }
        private void button4_Click_1(object sender, System.EventArgs e)
        {
            button1_Click(sender, e);
            this.Close();
        }

        private void button5_Click_1(object sender, System.EventArgs e)
        {
            bt_clearall_Click(sender, e);
        }
        /// <summary>
        /// Recomputes zhujifu for every row of t_xiyi and t_piyi from local_class.ChineseCap of the
        /// clothing name. t_xie is not touched.
        /// </summary>
        private void bt_setcap_Click(object sender, System.EventArgs e)
        {
            DataSet ds = local_class.p_dataset("select yw_name from t_xiyi", "t_xiyi");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                string name = ds.Tables[0].Rows[i][0].ToString();
                string caps = local_class.ChineseCap(name);
                // Rows are matched by name, so all rows sharing a name get the value computed for
                // that name.
                local_class.p_exen(" update t_xiyi set zhujifu='" + caps.Replace("'", "''") + "' where yw_name='" + name.Replace("'", "''") + "'");
            }
            DataSet ds1 = local_class.p_dataset("select yw_name from t_piyi", "t_piyi");
            for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
            {
                string name = ds1.Tables[0].Rows[i][0].ToString();
                string caps = local_class.ChineseCap(name);
                local_class.p_exen(" update t_piyi set zhujifu='" + caps.Replace("'", "''") + "' where yw_name='" + name.Replace("'", "''") + "'");
            }
        }
        private void LoadQuYu()
        {
            // Only rows marked '未占用' count, and GROUP BY collapses repeated area names so each
            // appears once.
            DataSet ds_gai = local_class.p_dataset("select  quyu_mingcheng from t_quyu_yijiahao where zhanyong='未占用' group by quyu_mingcheng", "t_quyu_yijiahao");
            cbb_quyu_mingcheng.DataSource = ds_gai.Tables[0];
            // Display and value use the same column, so SelectedValue is the area name itself.
            cbb_quyu_mingcheng.DisplayMember = "quyu_mingcheng";
            cbb_quyu_mingcheng.ValueMember = "quyu_mingcheng";
        }

        private void dataGrid1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        private void cbb_quyu_mingcheng_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //赋值给Datagrid
            DataGrid dg = null;
            // The target grid depends on the active tab: 0 is dataGrid1, 1 is dataGrid3 and 2 is
            // dataGrid2. The area column is 12 on all three.
            int column = 12;
            //判断现在选中哪个datagrid
            if (tabControl1.SelectedIndex == 0)
            {
                dg = this.dataGrid1;
                column = 12;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                dg = this.dataGrid3;
                column = 12;
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                dg = this.dataGrid2;
                column = 12;
            }
            // cbb_CurrentCbbShow resets SelectedIndex to -1, which raises this event. The -1 check
            // makes that reset write nothing into the grid.
            if (cbb_quyu_mingcheng.SelectedIndex != -1)
            {
                if (dg.CurrentRowIndex != -1)
                {
                    string quyu_mingcheng = cbb_quyu_mingcheng.SelectedValue.ToString();
                    // The value is written only while the current cell is the area column, so
                    // other cells stay untouched.
                    if (dg.CurrentCell.ColumnNumber == column)
                    {
                        dg[dg.CurrentCell] = quyu_mingcheng;
                    }
                }
            }
        }
        /// <summary>
        /// Shows the area combo over the current cell when that cell is in column 12, and hides the
        /// combo otherwise.
        /// </summary>
        private void cbb_CurrentCbbShow(DataGrid  dg)
        {
            if (dg.CurrentCell.ColumnNumber == 12)
            {
                // Cell bounds are in the grid's own coordinates, so a fixed offset is added to
                // place the combo on the form. The combo moves 3 pixels right in every case, and
                // down 130 pixels for dataGrid1 or 98 for the other grids.
                int x = dg.GetCurrentCellBounds().X;
                int y = dg.GetCurrentCellBounds().Y;
                
                if (dg == dataGrid1)
                    cbb_quyu_mingcheng.Location = new Point(x + 3, y + 130);
                else
                    cbb_quyu_mingcheng.Location = new Point(x + 3, y + 98);
                cbb_quyu_mingcheng.Visible = true;
                // Clearing the selection means that picking the same area as last time still
                // changes the index from -1 and fires SelectedIndexChanged.
                cbb_quyu_mingcheng.SelectedIndex = -1;
            }
            else
            {
                cbb_quyu_mingcheng.Visible = false;
            }
        }
        private void dataGrid1_Scroll(object sender, System.EventArgs e)
        {
            // Scrolling moves the cells but not the combo, so the combo is hidden rather than left
            // over the wrong cell.
            cbb_quyu_mingcheng.Visible = false;
        }

        private void tabPage6_Click(object sender, System.EventArgs e)
        {

        }

        private void gb_zhibu_Enter(object sender, System.EventArgs e)
        {

        }

        private void label14_Click(object sender, System.EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, System.EventArgs e)
        {

        }

        private void F_ClothesPrice_Shown(object sender, System.EventArgs e)
        {
            // Forces a full repaint right after the form first appears.
            this.Refresh();
        }

        private void dataGrid1_MouseLeave(object sender, System.EventArgs e)
        {
        }

        private void dg_xieleiname_Enter(object sender, System.EventArgs e)
        {
            // Runs only when select_datagrid has a current row, and passes null for both sender
            // and args.
            if (select_datagrid.CurrentRowIndex != -1)
            {
                DG_currentCell(null, null);
            }
        }
        private void bt_bangzhu_Click(object sender, System.EventArgs e)
        {
          // The help text covers adding, editing, deleting, clearing, importing and exporting
          // clothing names and prices.
          local_class.message_infor("添加:在名称栏输入衣物名称，双击图片栏添加衣物图片,在服务项目栏输入服务价格.\n修改:与添加操作一样,直接修改当前衣物的价格即可.\n删除:右键点击衣物信息,在弹出菜单点击<删除记录>\n清空:清空普通衣物,皮质衣物,其他衣物方便导入自设衣物\n导入:选择自设衣物的文件进行导入\n导出:导出当前已设置的名称价格(普通衣物,皮质衣物,其他衣物)");
          
        }

        private void button4_Click_2(object sender, System.EventArgs e)
        {
            // Blank or whitespace-only input is refused, and the box's text is selected for
            // retyping.
            if (txtTH.Text.Trim() == "" || txtTH.Text.Trim() == null)
            {
                local_class.message_infor("请输入更改内容！");
                txtTH.SelectAll();
                return;
            }
            else
            {
                // The UPDATE has no WHERE clause, so ReplaceInfo is set on every row of
                // t_dianmian_sz.
                local_class.p_insert("Update t_dianmian_sz set ReplaceInfo='" + txtTH.Text.Trim().Replace("'", "''") + "'", "更换信息更改");
                // The static F_main.GetReplace gets the same text, so other code can read the new
                // value without querying the table.
                F_main.GetReplace = txtTH.Text.Trim();
            }
        }

        private void button5_Click_2(object sender, System.EventArgs e)
        {
            if (TxtRS.Text.Trim() == "" || TxtRS.Text.Trim() == null)
            {
                local_class.message_infor("请输入更改内容！");
                TxtRS.SelectAll();
                return;
            }
            else
            {
                // Follows the same pattern as the ReplaceInfo button: it writes THRS to every row
                // and mirrors the value in F_main.GetRS.
                local_class.p_insert("Update t_dianmian_sz set THRS='" + TxtRS.Text.Trim().Replace("'", "''") + "'", "更换信息更改");
                F_main.GetRS = TxtRS.Text.Trim();
            }
        }    

      
    }
}
