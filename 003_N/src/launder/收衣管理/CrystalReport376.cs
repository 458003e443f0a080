// Report classes that Nprint names, made like the other report classes of this folder
// (ReportClass with its layout named by FullResourceName).

namespace launder.收衣管理 {
    public class CrystalReport376 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public CrystalReport376() {
        }

        public override string ResourceName {
            get {
                return "CrystalReport376.rpt";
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
                return "launder.收衣管理.CrystalReport376.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
