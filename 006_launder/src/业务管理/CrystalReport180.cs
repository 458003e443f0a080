/*
 * Binds the embedded report file CrystalReport180.rpt to a typed ReportClass and exposes its five
 * sections by name. Each SectionN reads ReportDefinition.Sections at index N-1, so Section1 is
 * position 0 and Section5 is position 4.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.ComponentModel;

    public class CrystalReport180 : ReportClass
    {

        public CrystalReport180()
        {
        }
        /// <summary>
        /// Overrides the base resource name with a constant file name. Assigned values are thrown
        /// away.
        /// </summary>
        public override System.String ResourceName
        {
            get { return "CrystalReport180.rpt"; }
            set {}
        }
    	
        public bool NewGenerator
        {
            get { return true; }
            set {}
        }
    	
        public System.String FullResourceName
        {
            // ResourceName prefixed with the namespace launder.业务管理 and a dot.
            get { return @"launder.业务管理.CrystalReport180.rpt"; }
            set {}
        }
    	
        #region Section1
    	
        /// <summary>
        /// Browsable(false) and Hidden serialization keep this property out of the designer grid
        /// and out of generated designer code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get { return ReportDefinition.Sections[0]; }
        }
        #endregion
    	
        #region Section2
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return ReportDefinition.Sections[1]; }
        }
        #endregion
    	
        #region Section3
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return ReportDefinition.Sections[2]; }
        }
        #endregion
    	
        #region Section4
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[3]; }
        }
        #endregion
    	
        #region Section5
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            // Position 4 is the fifth section, so the .rpt has to hold at least five sections for
            // this property to resolve.
            get { return ReportDefinition.Sections[4]; }
        }
        #endregion
    	
    }
}
