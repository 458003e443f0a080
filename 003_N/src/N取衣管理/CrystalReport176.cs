/*
 * Typed wrapper for the embedded CrystalReport176 layout, which has twenty sections. Each SectionN
 * property returns one section by its index in the collection. Past the first three, the property
 * numbers do not follow the order of that collection. Nprint.CR176quyi fills this report from the
 * v_shouyi_kaidan table and prints it.
 */
namespace N取衣管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public class CrystalReport176 : ReportClass
    {
        public CrystalReport176()
        {
        }

        /// <summary>
        /// Only Section1 to Section3 sit at the matching positions 0 to 2. Taken together, the
        /// twenty getters use every index from 0 to 19 exactly once, so each section is reached
        /// through exactly one property. If a section is added to or removed from the layout,
        /// positions can shift, and every index below has to be rechecked.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return base.ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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

        /// <summary>
        /// Section4 reads position 5, not 3. Position 3 is returned by Section12.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4
        {
            get
            {
                return base.ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// 0x13 is 19, the highest index used here. If the layout has fewer than twenty sections,
        /// this getter fails.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return base.ReportDefinition.Sections[0x13];
            }
        }

        /// <summary>
        /// 0x12 is 18, so Section5 and Section6 take the last two positions in reverse order.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            get
            {
                return base.ReportDefinition.Sections[0x12];
            }
        }

        /// <summary>
        /// Section7 reads position 4, which lies between Section12 at 3 and Section4 at 5.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section7
        {
            get
            {
                return base.ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// Section8 reads position 15, the first of a run that Section8 to Section11 cover out of
        /// order: 15, 17, 16, 14.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section8
        {
            get
            {
                return base.ReportDefinition.Sections[15];
            }
        }

        /// <summary>
        /// 0x11 is 17 and the next getter's 0x10 is 16, so Section9 and Section10 form another
        /// reversed pair.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9
        {
            get
            {
                return base.ReportDefinition.Sections[0x11];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section10
        {
            get
            {
                return base.ReportDefinition.Sections[0x10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section11
        {
            get
            {
                return base.ReportDefinition.Sections[14];
            }
        }

        /// <summary>
        /// Section12 holds position 3, the one that Section4 skips.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section12
        {
            get
            {
                return base.ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// Section13 to Section18 read 12, 8, 9, 11, 10 and 13. Going from property name to
        /// position therefore needs a lookup, not arithmetic.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section13
        {
            get
            {
                return base.ReportDefinition.Sections[12];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section14
        {
            get
            {
                return base.ReportDefinition.Sections[8];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section15
        {
            get
            {
                return base.ReportDefinition.Sections[9];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section16
        {
            get
            {
                return base.ReportDefinition.Sections[11];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section17
        {
            get
            {
                return base.ReportDefinition.Sections[10];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section18
        {
            get
            {
                return base.ReportDefinition.Sections[13];
            }
        }

        /// <summary>
        /// Section19 and Section20 read 7 and 6, a further reversed pair that completes the range 0
        /// to 19.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section19
        {
            get
            {
                return base.ReportDefinition.Sections[7];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section20
        {
            get
            {
                return base.ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// These overrides return constants and ignore anything assigned to them.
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
                return "CrystalReport176.rpt";
            }
            set
            {
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Has to match the embedded resource path of CrystalReport176.rpt. This is a
                // different resource from any same-named report in another namespace.
                return "launder.取衣管理.CrystalReport176.rpt";
            }
            set
            {
            }
        }
    }
}
