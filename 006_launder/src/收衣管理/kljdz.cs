namespace launder.收衣管理
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed Crystal report (receipt) that loads its layout from the embedded
    /// kljdz.rpt resource.
    /// </summary>
    public class kljdz : ReportClass
    {
        public kljdz()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "kljdz.rpt";
            }
            set
            {
            }
        }
    }
}
