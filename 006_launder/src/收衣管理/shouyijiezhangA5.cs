namespace launder.收衣管理
{
    using CrystalDecisions.CrystalReports.Engine;

    /// <summary>
    /// Typed Crystal report (intake checkout) that loads its layout from the embedded
    /// shouyijiezhangA5.rpt resource.
    /// </summary>
    public class shouyijiezhangA5 : ReportClass
    {
        public shouyijiezhangA5()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "shouyijiezhangA5.rpt";
            }
            set
            {
            }
        }
    }
}
