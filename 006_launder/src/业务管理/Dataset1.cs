namespace launder.业务管理
{
    /// <summary>
    /// Typed data set of the finance form's designer; the form only creates it and names it, so it
    /// holds no tables of its own.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class Dataset1 : System.Data.DataSet
    {
        public Dataset1()
        {
            this.DataSetName = "Dataset1";
        }
    }
}
