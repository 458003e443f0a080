/*
 * Wraps one embedded Crystal Reports layout as a typed report class. The base ReportClass uses the
 * resource names at the end of the class to locate the layout. The five Section properties return
 * its sections by position. Nprint.CRTuiKuan76 creates an instance, binds data, prints it and
 * closes it.
 */
namespace N业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class CR_TuiKuan76 : ReportClass
    {
        public CR_TuiKuan76()
        {
        }

        /// <summary>
        /// Section1 to Section5 map in order to positions 0 to 4, so the layout needs at least five
        /// sections. With fewer, the higher getters fail on an out-of-range index. Browsable(false)
        /// and the Hidden serialization setting keep these properties out of the property grid and
        /// out of designer-generated code.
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

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Each override below has a constant getter and an empty setter. Assigning to them is
        /// silently ignored, and reading them always gives the same value.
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
                return "CR_TuiKuan76.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // This string has to match the embedded resource path of the .rpt file exactly.
                // Renaming the file, its folder or the default namespace means updating it by
                // hand.
                return "launder.业务管理.CR_TuiKuan76.rpt";
            }
            set
            {
            }
        }
    }
}
