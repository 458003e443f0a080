namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed Crystal report (member accounts) that loads its layout from the embedded
    /// Crphuiyuan58.rpt resource.
    /// </summary>
    public class Crphuiyuan58 : ReportClass
    {
        public Crphuiyuan58()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "Crphuiyuan58.rpt";
            }
            set
            {
            }
        }
    }
}
