/*
 * Typed wrapper around the embedded CrystalReport276 layout. The base ReportClass finds the layout
 * through ResourceName and FullResourceName. Section1 to Section5 expose its sections by
 * collection position. Nprint.CR276 is the caller shown: it binds a DataSet, prints, then closes
 * and disposes the report.
 */
namespace N会员卡管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class CrystalReport276 : ReportClass
    {
        public CrystalReport276()
        {
        }

        /// <summary>
        /// Each SectionN getter reads position N minus 1, from 0 up to 4. A layout with fewer than
        /// five sections makes the later getters fail on the index.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return base.ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                return base.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// The setters in these three overrides are empty. Code that assigns a different generator
        /// flag or resource name has no effect, and the getters keep returning these constants.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public override string ResourceName
        {
            get
            {
                return "CrystalReport276.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // This must equal the embedded resource path of CrystalReport276.rpt. If the .rpt
                // is moved, renamed or built under another default namespace, change this string
                // along with it.
                return "launder.会员卡管理.CrystalReport276.rpt";
            }
            set
            {
            }
        }
    }
}
