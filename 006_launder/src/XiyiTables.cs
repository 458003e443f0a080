/*
 * Builds two empty, schema-only DataTables, named t_xiyi and t_piyi, which other code fills. Both
 * use an auto-numbered int id as the primary key and have the same non-decimal columns. They
 * differ in their decimal columns, apart from dingjia and zhekou, which both have. Each call
 * returns a new, independent table, so callers never share rows.
 */
using System;
using System.Data;

namespace launder
{
    internal static class XiyiTables
    {
        internal static DataTable NewXiyi()
        {
            DataTable t = new DataTable("t_xiyi");
            DataColumn id = t.Columns.Add("id", typeof(int));
            id.AutoIncrement = true;
            // New rows take negative temporary ids until the database gives them theirs.
            id.AutoIncrementSeed = -1;
            // With seed -1 and step -1, the first three rows added get -1, -2 and -3, which can
            // never clash with positive ids loaded into the table.
            id.AutoIncrementStep = -1;
            t.Columns.Add("changguixi", typeof(decimal));
            t.Columns.Add("dalei", typeof(string));
            t.Columns.Add("dantang", typeof(decimal));
            t.Columns.Add("dazhe", typeof(bool));
            t.Columns.Add("dingjia", typeof(decimal));
            // A byte[] column: the row carries raw bytes, and any conversion for display happens
            // in the code that reads it.
            t.Columns.Add("f_name_image", typeof(byte[]));
            t.Columns.Add("is_youhuiyiwu", typeof(bool));
            t.Columns.Add("jingran", typeof(decimal));
            t.Columns.Add("jingxi", typeof(decimal));
            t.Columns.Add("order_id", typeof(int));
            t.Columns.Add("puran", typeof(decimal));
            t.Columns.Add("puxi", typeof(decimal));
            t.Columns.Add("quyu_mingcheng", typeof(string));
            t.Columns.Add("youhui_fangshi", typeof(string));
            t.Columns.Add("yunxu_edit", typeof(bool));
            t.Columns.Add("yw_name", typeof(string));
            t.Columns.Add("zhekou", typeof(decimal));
            t.Columns.Add("zhujifu", typeof(string));
            // The key makes Rows.Find(id) work and makes adding a second row with an existing id
            // throw a ConstraintException.
            t.PrimaryKey = new DataColumn[] { id };
            return t;
        }

        internal static DataTable NewPiyi()
        {
            DataTable t = new DataTable("t_piyi");
            DataColumn id = t.Columns.Add("id", typeof(int));
            id.AutoIncrement = true;
            // New rows take negative temporary ids until the database gives them theirs.
            id.AutoIncrementSeed = -1;
            id.AutoIncrementStep = -1;
            t.Columns.Add("dalei", typeof(string));
            t.Columns.Add("dazhe", typeof(bool));
            t.Columns.Add("dingjia", typeof(decimal));
            t.Columns.Add("f_name_image", typeof(byte[]));
            t.Columns.Add("gaobaoyang", typeof(decimal));
            t.Columns.Add("guochanjiang", typeof(decimal));
            t.Columns.Add("is_youhuiyiwu", typeof(bool));
            t.Columns.Add("jinkoujiang", typeof(decimal));
            t.Columns.Add("order_id", typeof(int));
            t.Columns.Add("qingxi", typeof(decimal));
            t.Columns.Add("quyu_mingcheng", typeof(string));
            t.Columns.Add("shangguang", typeof(decimal));
            t.Columns.Add("youhui_fangshi", typeof(string));
            t.Columns.Add("yunxu_edit", typeof(bool));
            t.Columns.Add("yw_name", typeof(string));
            t.Columns.Add("zhekou", typeof(decimal));
            t.Columns.Add("zhujifu", typeof(string));
            // The same key rules as in t_xiyi apply: lookup by id, and duplicate ids are rejected.
            t.PrimaryKey = new DataColumn[] { id };
            return t;
        }
    }
}
