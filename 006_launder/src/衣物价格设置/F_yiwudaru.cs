/*
 * Imports laundry item prices from an Excel workbook into the t_xiyi and t_piyi tables, reading
 * three named sheets through SQL Server OpenDataSource with the Jet OLE DB provider. The
 * constructor stores the workbook path, and the confirm button picks one of two modes. Insert mode
 * adds only names not yet in a category. Update mode first overwrites the prices of matching names
 * and then adds the rest. Both modes then fill empty dazhe flags, renumber order_id per category
 * through Load_SetOrder_id, offer to remove duplicate names through DeleteRepeatclothes, report
 * counts and close the form.
 */
using launder.launder_class;
using System;
using System.Data;
using System.Windows.Forms;

namespace launder.衣物价格设置
{
    public partial class F_yiwudaru : Form
    {
        /// <summary>
        /// Workbook path used by both import modes; the constructor sets it and it is read only
        /// when the confirm button is clicked.
        /// </summary>
        private string FilePath="";
        local_class local_class=new local_class ();
        public F_yiwudaru(string path)
        {
            // The path is stored before any control exists; nothing reads it until bt_enter_Click.
            FilePath = path;
            InitializeComponent();
        }

        private void F_yiwudaru_Load(object sender, EventArgs e)
        {

        }
        #region 自定义方法
        //衣物插入式导入（就是新增加一个设置的衣物）
        public void Daoru_yiwu_insert(string filepath)
        {
            // Doubling single quotes keeps a path such as C:\O'Brien.xls inside the quoted Data
            // Source literal. A null path skips this and concatenates as empty text.
            if (filepath != null) filepath = filepath.Replace("'", "''");
            // Each sheet column maps by position to a table column: 常规洗价格 to changguixi, 干洗价格 to
            // puxi, 水洗价格 to jingxi, 单烫价格 to dantang and 染色价格 to puran. The category is the
            // constant '普通衣物', and order_id starts at '999' until Load_SetOrder_id renumbers it.
            // Rows with an empty name are skipped, and a name already stored under 普通衣物 is not
            // inserted again.
            string insert_sql = "insert into t_xiyi(dalei,yw_name,changguixi,puxi,jingxi,dantang,puran,order_id) Select '普通衣物'as " +
            "普通衣物, 衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格 ,染色价格,'999' " +
            "from OpenDataSource(" +
            "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[普通衣物$] as a where  not exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='普通衣物' ) and a.衣物名称<>''";

            // Same as the first insert, but it reads the 其他衣物 sheet. The existence test checks
            // only the 其他衣物 category, so a name already stored under 普通衣物 can still be added here.
            string insert_sql1 = "insert into t_xiyi(dalei,yw_name,changguixi,puxi,jingxi,dantang,puran,order_id) " +
            " Select '其他衣物'as " +
            "其他衣物, 衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格 ,染色价格,'999'  " +
            " from OpenDataSource(" +
            "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[其他衣物$] as a where  not exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='其他衣物')  and a.衣物名称<>''";

            // Leather items go to t_piyi with their own five price columns, matched by name within
            // the 皮质衣物 category.
            string insert_sql2 = "insert into t_piyi(dalei,yw_name,qingxi,shangguang,gaobaoyang,guochanjiang,jinkoujiang,order_id) " +
            " Select '皮质衣物'as " +
            "皮质衣物, 衣物名称,清洗价格,上光价格,保养价格,国产浆价格,进口浆价格,'999' " +
            " from OpenDataSource(" +
            "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[皮质衣物$] as a where  not exists(select yw_name from t_piyi where a.衣物名称=yw_name and dalei='皮质衣物') and a.衣物名称<>''";
            // Any exception from a step inside this block, including the renumbering and duplicate
            // removal, lands in the catch. Statements that already ran before the failure are not
            // undone here.
            try
            {
            // These counts run before the inserts, so they count exactly the named sheet rows
            // whose names are not yet in the table. Those are the rows the inserts are about to
            // add.
            string daoru_yiwujilu_count1 = " Select count(*)as count  from OpenDataSource(" +
               "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
               "...[普通衣物$] as a where   a.衣物名称<>'' and   not exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='普通衣物')";
            string daoru_yiwujilu_count2 = " Select count(*)as count   from OpenDataSource(" +
               "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
               "...[其他衣物$] as a where  a.衣物名称<>'' and  not exists(select yw_name from t_xiyi where     a.衣物名称<>'' and  a.衣物名称=yw_name and dalei='其他衣物')";
            string daoru_yiwujilu_count3 = "Select  count(*)as count   from OpenDataSource(" +
               "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
               "...[皮质衣物$] as a where    a.衣物名称<>'' and  not exists(select yw_name from t_piyi where     a.衣物名称<>'' and    a.衣物名称=yw_name and dalei='皮质衣物')";
            string update_is_dazhe1 = " update t_xiyi  set dazhe=1,yunxu_edit=0 where dazhe is null";
            string update_is_dazhe2 = " update t_piyi  set dazhe=1,yunxu_edit=0 where dazhe is null";

            // The counts come back as strings and are only shown in the final message.
            string count1 = local_class.p_fieldvalue(daoru_yiwujilu_count1, "a", "count");//统计导入的普通衣物数目
            string count2 = local_class.p_fieldvalue(daoru_yiwujilu_count2, "a", "count"); //统计导入的其他衣物数目
            string count3 = local_class.p_fieldvalue(daoru_yiwujilu_count3, "a", "count");//统计导入的皮质衣物数目

            // Because INSERT…SELECT tests not exists against the table as it was before the
            // statement, a name repeated inside one sheet is inserted once per repeat. The later
            // duplicate check catches this.
            local_class.p_exen(insert_sql);
            local_class.p_exen(insert_sql1);
            local_class.p_exen(insert_sql2);
            // Only rows whose dazhe is still null get dazhe=1 and yunxu_edit=0, including the
            // rows just inserted.
            local_class.p_exen(update_is_dazhe1);
            // The flags are set before renumbering, so the rows just inserted are already complete
            // when order_id is rewritten.
            local_class.p_exen(update_is_dazhe2);
            Load_SetOrder_id();
            DeleteRepeatclothes();
            // The message lists leather items (count3) before other items (count2), which is a
            // different order from the count variables.
            MessageBox.Show("衣物导入成功!\t\n普通衣物:  " + count1 + " 件\n皮质衣物:  " + count3 + " 件\n其他衣物:  " + count2 + " 件", "系统提示!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
            }
            catch
            {
                // The form closes on failure too, so a new import needs the dialog to be opened
                // again.
                MessageBox.Show("衣物文件信息未导入,请查看衣物价格设置文件", "系统提示!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
 
            }
        }
        /// <summary>
        ///删除重复的衣物记录 
        /// </summary>
        private void DeleteRepeatclothes()
        {
            // Each query finds the names that occur more than once within one category. The t_piyi
            // query groups the whole table without a category filter.
            int count = local_class.p_dataIsNull("select  yw_name from t_xiyi where dalei='普通衣物'  group by   yw_name   having count(yw_name) > 1 ");
            int count1 = local_class.p_dataIsNull("select  yw_name from t_xiyi where dalei='其他衣物'  group by   yw_name   having count(yw_name) > 1 ");
            int count2 = local_class.p_dataIsNull("select  yw_name from t_piyi    group by   yw_name   having count(yw_name) > 1 ");
            // The three results are summed, and a total of zero returns without asking the user
            // anything.
            if ((count + count1 + count2) == 0) return;
            if (MessageBox.Show("有重复的衣物名称，是否删除重复的衣物名称?", "系统提示!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                // Within each name group that has more than one row, only the row with the highest
                // id is kept. The duplicate test groups the rows of each t_xiyi category by name on
                // its own, so a name used once in each of the two t_xiyi categories is not a duplicate.
                string clothesname1 = "delete from t_xiyi where  yw_name in (select   yw_name from t_xiyi where dalei='普通衣物' group by   yw_name   having count(yw_name) > 1)and id not in (select max(id) from   t_xiyi where dalei='普通衣物' group by yw_name having count(yw_name )>1)and  dalei='普通衣物'";
                // Runs after Load_SetOrder_id, so the order_id values of deleted rows are not
                // handed out again and the numbering can have gaps.
                string clothesname2 = "delete from t_xiyi where  yw_name in (select   yw_name from t_xiyi where dalei='其他衣物' group by   yw_name   having count(yw_name) > 1)and id not in (select max(id) from   t_xiyi where dalei='其他衣物' group by yw_name having count(yw_name )>1)and  dalei='其他衣物'";
                string clothesname3 = "delete from t_piyi where  yw_name in (select   yw_name from t_piyi group by   yw_name   having count(yw_name) > 1)and id not in (select max(id) from   t_piyi group by yw_name having count(yw_name )>1)";
                local_class.p_exen(clothesname1);
                local_class.p_exen(clothesname2);
                local_class.p_exen(clothesname3);
            }
        
        }
  
        //重新加载衣物设置时口令卡设置序号
        //2013.6.3
        private void Load_SetOrder_id()
        {
            // Rows are read in their current order_id order and then numbered 0, 1, 2 and so on.
            // For example, existing rows at 0, 1 and 2 plus two new rows at 999 become 0 to 4,
            // with the new rows last. Rows named 自定义 are left out and keep their order_id.
            DataSet ds = local_class.p_dataset("select * from t_xiyi where  dalei='普通衣物'  and  yw_name<> '自定义' order by order_id ", "t_xiyi");
            for (int daluyinwu_i = 0; daluyinwu_i < ds.Tables[0].Rows.Count; daluyinwu_i++)
            {
                // The id is parsed as an int and formatted again, so a non-integer id throws, and
                // the exception reaches the caller's catch.
                local_class.p_exen("update t_xiyi set order_id=" + daluyinwu_i.ToString() + " where id=" + int.Parse(ds.Tables[0].Rows[daluyinwu_i]["id"].ToString()).ToString());
            }
            // Each category is numbered from 0 on its own, so 普通衣物 and 其他衣物 rows in t_xiyi can
            // share the same order_id values.
            ds = local_class.p_dataset("select * from t_xiyi where  dalei='其他衣物' and   yw_name<> '自定义' order by order_id  ", "t_xiyi");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                local_class.p_exen("update t_xiyi set order_id=" + i.ToString() + "  where  id=" + int.Parse(ds.Tables[0].Rows[i]["id"].ToString()).ToString());
            }
            // All of t_piyi is renumbered as a single sequence with no category filter.
            ds = local_class.p_dataset("select * from t_piyi where  yw_name<> '自定义' order by order_id  ", "t_piyi");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                local_class.p_exen("update t_piyi set order_id=" + i.ToString() + " where id=" + int.Parse(ds.Tables[0].Rows[i]["id"].ToString()).ToString());
            }
        }
        #endregion

        /// <summary>
        /// Pressing Escape also reaches this handler, because the form's CancelButton is bt_esc.
        /// </summary>
        private void bt_esc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bt_enter_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second click from starting another import. Both import
            // paths close the form, so the button is never enabled again.
            bt_enter.Enabled = false;
             if (this.rdb_insert.Checked)
            {
                //直接插入
                Daoru_yiwu_insert(this.FilePath);
            }
             else
            {
                //进行更新再插入
                Daoru_yiwu_update(this.FilePath);
            }
  

        }
        /// <summary>
        /// 衣物更新式导入，更新重名衣物
        /// 2013.6.3
        /// </summary>
        /// <param name="filepath">文件路径</param>
        public void Daoru_yiwu_update(string filepath)
        {
            // Quote doubling as in insert mode, so the path stays inside the Data Source literal.
            if (filepath != null) filepath = filepath.Replace("'", "''");
            string insert_sql = "insert into t_xiyi(dalei,yw_name,changguixi,puxi,jingxi,dantang,puran,order_id) Select '普通衣物'as " +
            "普通衣物, 衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格 ,染色价格,'999'  " +
            "from OpenDataSource(" +
            "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[普通衣物$] as  a  where   a.衣物名称<>''  and  not   exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='普通衣物')";

            string insert_sql1 = "insert into t_xiyi(dalei,yw_name,changguixi,puxi,jingxi,dantang,puran,order_id) " +
            "  Select '其他衣物'as " +
            "其他衣物, 衣物名称,常规洗价格,干洗价格,水洗价格,单烫价格 ,染色价格,'999'   " +
            "from OpenDataSource(" +
              "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[其他衣物$] as  a  where  a.衣物名称<>''  and  not exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='其他衣物')";

            string insert_sql2 = "insert into t_piyi(dalei,yw_name,qingxi,shangguang,gaobaoyang,guochanjiang,jinkoujiang,order_id) " +
            " Select '皮质衣物'as " +
            "皮质衣物, 衣物名称,清洗价格,上光价格,保养价格,国产浆价格,进口浆价格,'999'   " +
            "from OpenDataSource(" +
             "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
            "...[皮质衣物$] as  a  where  a.衣物名称<>''  and  not  exists(select yw_name from t_piyi where a.衣物名称=yw_name and dalei='皮质衣物')";
            try
            {
                // Unlike insert mode, these count every named row in each sheet. The shown totals
                // therefore include both updated and newly inserted names.
                string daoru_yiwujilu_count1 = " Select count(*)as count  from OpenDataSource(" +
               "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
               "...[普通衣物$]   as a  where  a.衣物名称<>'' ";
                string daoru_yiwujilu_count2 = " Select count(*)as count   from OpenDataSource(" +
                   "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
                   "...[其他衣物$]   as a  where  a.衣物名称<>'' ";
                string daoru_yiwujilu_count3 = "Select  count(*)as count   from OpenDataSource(" +
                   "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
                   "...[皮质衣物$] as a  where  a.衣物名称<>'' ";

                string count1 = local_class.p_fieldvalue(daoru_yiwujilu_count1, "a", "count");//统计导入的普通衣物数目
                string count2 = local_class.p_fieldvalue(daoru_yiwujilu_count2, "a", "count"); //统计导入的其他衣物数目
                string count3 = local_class.p_fieldvalue(daoru_yiwujilu_count3, "a", "count");//统计导入的皮质衣物数目

                // Joins each existing 普通衣物 row to the sheet row with the same name and copies that
                // row's five prices into it. Rows whose names are not in the sheet keep their
                // values.
                local_class.p_exen("update t_xiyi   set  dalei='普通衣物',yw_name=a.衣物名称,jingxi =a.水洗价格,puxi=a.干洗价格,changguixi=a.常规洗价格,dantang=a.单烫价格,puran=a.染色价格 from " +
              "OpenDataSource(" +
                   "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
                   "...[普通衣物$] as  a  where   a.衣物名称<>'' and  exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='普通衣物') and   a.衣物名称=yw_name and dalei='普通衣物'");

                // Same update for the 其他衣物 category. Only rows whose stored category is 其他衣物 are
                // touched, so a same-named 普通衣物 row is left as it is.
                local_class.p_exen("update t_xiyi   set  dalei='其他衣物',yw_name=a.衣物名称,puxi =a.干洗价格,jingxi=a.水洗价格,changguixi=a.常规洗价格,dantang=a.单烫价格,puran=a.染色价格 from " +
                 "OpenDataSource(" +
                   "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
                   "...[其他衣物$] as  a  where   a.衣物名称<>'' and  exists(select yw_name from t_xiyi where a.衣物名称=yw_name and dalei='其他衣物') and   a.衣物名称=yw_name and dalei='其他衣物' ");

                // Leather prices are updated in t_piyi, matched by name within 皮质衣物.
                local_class.p_exen("update t_piyi   set  dalei='皮质衣物',yw_name=a.衣物名称,qingxi =a.清洗价格,shangguang=a.上光价格,gaobaoyang=a.保养价格,guochanjiang=a.国产浆价格,jinkoujiang=a.进口浆价格  from " +
                  "OpenDataSource(" +
                   "'Microsoft.Jet.OLEDB.4.0','Data Source=" + filepath + ";User ID=Admin;Password=;Extended properties=Excel 5.0')" +
                   "...[皮质衣物$] as  a  where   a.衣物名称<>'' and  exists(select yw_name from t_piyi where a.衣物名称=yw_name and dalei='皮质衣物') and   a.衣物名称=yw_name and dalei='皮质衣物' ");


                string update_is_dazhe1 = " update t_xiyi  set dazhe=1,yunxu_edit=0 where dazhe is null";
                string update_is_dazhe2 = " update t_piyi  set dazhe=1,yunxu_edit=0 where dazhe is null";

                // The updates run first, then these inserts add the names that are still missing.
                // The inserts' not exists filter means updated names are not added a second time.
                local_class.p_exen(insert_sql);
                local_class.p_exen(insert_sql1);
                local_class.p_exen(insert_sql2);
                local_class.p_exen(update_is_dazhe1);
                local_class.p_exen(update_is_dazhe2);
                Load_SetOrder_id();
                DeleteRepeatclothes();
                MessageBox.Show("衣物导入成功!\t\n普通衣物:  " + count1 + " 件\n皮质衣物:  " + count3 + " 件\n其他衣物:  " + count2 + " 件", "系统提示!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            catch
            {
                MessageBox.Show("衣物文件信息未导入,请查看衣物价格设置文件", "系统提示!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
        }

        private void F_yiwudaru_Closed(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// Shared by both buttons: leaving a button restores its normal background image. The cast
        /// holds because only buttons are wired to this handler.
        /// </summary>
        private void bt_esc_MouseLeave(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.批量背景1;


        }

        /// <summary>
        /// Fires on every mouse move over either button and sets the hover background image each
        /// time.
        /// </summary>
        private void bt_esc_MouseMove(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;
            btn.BackgroundImage = Properties.Resources.檫试;
        }

     

        
    }
}
