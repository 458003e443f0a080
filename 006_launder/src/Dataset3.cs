/*
 * Wraps one t_piyi table built by XiyiTables.NewPiyi. The property always returns that same table
 * instance.
 */
using System;
using System.Data;

namespace launder
{
    /// <summary>
    /// 皮衣价格表（t_piyi）
    /// </summary>
    public class Dataset3 : DataSet
    {
        private DataTable tablet_piyi;

        public Dataset3()
        {
            DataSetName = "Dataset3";
            tablet_piyi = XiyiTables.NewPiyi();
            Tables.Add(tablet_piyi);
        }

        public DataTable t_piyi
        {
            get { return tablet_piyi; }
        }
    }
}
