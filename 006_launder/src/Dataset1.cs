/*
 * Wraps one t_xiyi table built by XiyiTables.NewXiyi. The property always returns that same table
 * instance.
 */
using System;
using System.Data;

namespace launder
{
    /// <summary>
    /// 普通衣物价格表（t_xiyi）
    /// </summary>
    public class Dataset1 : DataSet
    {
        private DataTable tablet_xiyi;

        public Dataset1()
        {
            DataSetName = "Dataset1";
            tablet_xiyi = XiyiTables.NewXiyi();
            Tables.Add(tablet_xiyi);
        }

        public DataTable t_xiyi
        {
            get { return tablet_xiyi; }
        }
    }
}
