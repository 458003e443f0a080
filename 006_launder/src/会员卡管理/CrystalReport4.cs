using CrystalDecisions.CrystalReports.Engine;

namespace launder.会员卡管理
{
    /// <summary>
    /// 信用卡还款小票（GP 打印机），报表 CrystalReport4.rpt。
    /// </summary>
    public class CrystalReport4 : ReportClass
    {
        public CrystalReport4()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CrystalReport4.rpt";
            }
            set
            {
                // do nothing.
            }
        }
    }

    /// <summary>
    /// 信用卡还款小票（80 mm 纸），报表 CrystalReport480.rpt。
    /// </summary>
    public class CrystalReport480 : ReportClass
    {
        public CrystalReport480()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CrystalReport480.rpt";
            }
            set
            {
                // do nothing.
            }
        }
    }

    /// <summary>
    /// 信用卡还款小票（BTP 打印机），报表 CrystalReport4BT.rpt。
    /// </summary>
    public class CrystalReport4BT : ReportClass
    {
        public CrystalReport4BT()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CrystalReport4BT.rpt";
            }
            set
            {
                // do nothing.
            }
        }
    }

    /// <summary>
    /// 信用卡还款小票（其他打印机），报表 CrystalReport4XP.rpt。
    /// </summary>
    public class CrystalReport4XP : ReportClass
    {
        public CrystalReport4XP()
        {
        }

        public override string ResourceName
        {
            get
            {
                return "CrystalReport4XP.rpt";
            }
            set
            {
                // do nothing.
            }
        }
    }

}
