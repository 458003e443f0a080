/*
 * Typed Crystal Reports class for the embedded CrphuiyuanA4.rpt, created by
 * CachedCrphuiyuanA4.CreateReport. ResourceName tells ReportClass which report to load; after
 * loading, the Section properties index into the definition's sections by position. ResourceName,
 * NewGenerator and FullResourceName return fixed values and ignore assignments.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class CrphuiyuanA4 : ReportClass
    {
        public CrphuiyuanA4()
        {
        }

        /// <summary>
        /// Bare file name that the base class uses to load the embedded report; the setter stores
        /// nothing.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                string str = "CrphuiyuanA4.rpt";
                return str;
            }
            set
            {
            }
        }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool NewGenerator
        {
            get
            {
                bool flag = true;
                return flag;
            }
            set
            {
            }
        }

        public string FullResourceName
        {
            get
            {
                string str = "launder.业务管理.CrphuiyuanA4.rpt";
                return str;
            }
            set
            {
            }
        }

        /// <summary>
        /// Fetched from ReportDefinition.Sections at index 0 on each read; Section2 to Section5
        /// follow at indexes 1 to 4.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                Section section = base.ReportDefinition.Sections[0];
                return section;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2
        {
            get
            {
                Section section = base.ReportDefinition.Sections[1];
                return section;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3
        {
            get
            {
                Section section = base.ReportDefinition.Sections[2];
                return section;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                Section section = base.ReportDefinition.Sections[3];
                return section;
            }
        }

        /// <summary>
        /// Index 4 is the fifth section, so this property needs a report with at least five
        /// sections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5
        {
            get
            {
                Section section = base.ReportDefinition.Sections[4];
                return section;
            }
        }
    }
}
