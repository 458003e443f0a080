namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed Crystal report (consumption records) that loads its layout from the embedded
    /// CrpXiaoFeiJiLu76.rpt resource.
    /// </summary>
    public class CrpXiaoFeiJiLu76 : ReportClass
    {
        public CrpXiaoFeiJiLu76()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CrpXiaoFeiJiLu76.rpt";
            }
            set
            {
            }
        }
    }
}
