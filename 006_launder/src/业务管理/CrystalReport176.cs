/*
 * Binds the embedded report file CrystalReport176.rpt to a typed ReportClass and gives its five
 * sections named properties. Here names and positions line up: SectionN reads index N-1, from
 * Section1 at 0 to Section5 at 4.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.ComponentModel;

    public class CrystalReport176 : ReportClass
    {

        public CrystalReport176()
        {
        }
        /// <summary>
        /// Overrides the base resource name. The empty setter means the class always points at this
        /// one file.
        /// </summary>
        public override System.String ResourceName
        {
            get { return "CrystalReport176.rpt"; }
            set {}
        }
    	
        public bool NewGenerator
        {
            get { return true; }
            set {}
        }
    	
        public System.String FullResourceName
        {
            // The namespace launder.业务管理 joined to ResourceName with a dot.
            get { return @"launder.业务管理.CrystalReport176.rpt"; }
            set {}
        }
    	
        #region Section1
    	
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so sections are used only
        /// from code.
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
            // Last index, 4. The .rpt must keep at least five sections for this property to
            // resolve.
            get { return ReportDefinition.Sections[4]; }
        }
        #endregion
    	
    }
}
