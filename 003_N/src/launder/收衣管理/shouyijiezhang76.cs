// Report classes that Nprint names, made like the other report classes of this folder
// (ReportClass with its layout named by FullResourceName).

namespace launder.收衣管理 {
    public class shouyijiezhang76 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public shouyijiezhang76() {
        }

        public override string ResourceName {
            get {
                return "shouyijiezhang76.rpt";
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
                return "launder.收衣管理.shouyijiezhang76.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
