// Report classes that Nprint names, made like the other report classes of this folder
// (ReportClass with its layout named by FullResourceName).

namespace N会员卡管理 {
    public class CR_qitaxiaofei76 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public CR_qitaxiaofei76() {
        }

        public override string ResourceName {
            get {
                return "CR_qitaxiaofei76.rpt";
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
                return "N会员卡管理.CR_qitaxiaofei76.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
