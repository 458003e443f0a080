// Report classes that Nprint names, made like the other report classes of this folder
// (ReportClass with its layout named by FullResourceName).

namespace N会员卡管理 {
    public class Crystuikuan76 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public Crystuikuan76() {
        }

        public override string ResourceName {
            get {
                return "Crystuikuan76.rpt";
            }
            set {
                // do nothing
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }

        public override string FullResourceName {
            get {
                return "N会员卡管理.Crystuikuan76.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
