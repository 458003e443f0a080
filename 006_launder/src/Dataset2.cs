/*
 * Wraps its own separate t_xiyi table from XiyiTables.NewXiyi. The property always returns that
 * same table instance.
 */
using System;
using System.Data;

namespace launder
{
    /// <summary>
    /// 其他衣物价格表（t_xiyi）
    /// </summary>
    public class Dataset2 : DataSet
    {
        private DataTable tablet_xiyi;

        public Dataset2()
        {
            DataSetName = "Dataset2";
            tablet_xiyi = XiyiTables.NewXiyi();
            Tables.Add(tablet_xiyi);
        }

        public DataTable t_xiyi
        {
            get { return tablet_xiyi; }
        }
    }
}
