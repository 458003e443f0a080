// Report classes that Nprint names, made like the other report classes of this folder
// (ReportClass with its layout named by FullResourceName).

namespace N会员卡管理 {

    public class CrystalReport176 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public CrystalReport176() {
        }

        public override string ResourceName {
            get {
                return "CrystalReport176.rpt";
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
                return "N会员卡管理.CrystalReport176.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}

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

namespace N会员卡管理 {

    public class CrystalReport476 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public CrystalReport476() {
        }

        public override string ResourceName {
            get {
                return "CrystalReport476.rpt";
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
                return "N会员卡管理.CrystalReport476.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}

namespace N会员卡管理 {

    public class Crystal76 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public Crystal76() {
        }

        public override string ResourceName {
            get {
                return "Crystal76.rpt";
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
                return "N会员卡管理.Crystal76.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}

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
