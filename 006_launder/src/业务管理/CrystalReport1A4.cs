/*
 * Binds the embedded report file CrystalReport1A4.rpt to a typed ReportClass and exposes its 16
 * sections as named properties. The name properties are constant. Each section property reads
 * ReportDefinition.Sections at a fixed index, and most names do not match those indices. The
 * index, not the number in the name, decides which section is returned.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.ComponentModel;

    public class CrystalReport1A4 : ReportClass
    {

        public CrystalReport1A4()
        {
        }
        /// <summary>
        /// Overrides the base resource name with the file name. Assignments are ignored.
        /// </summary>
        public override System.String ResourceName
        {
            get { return "CrystalReport1A4.rpt"; }
            set {}
        }
    	
        /// <summary>
        /// Returns true whatever is assigned.
        /// </summary>
        public bool NewGenerator
        {
            get { return true; }
            set {}
        }
    	
        public System.String FullResourceName
        {
            // The namespace followed by ResourceName.
            get { return @"launder.业务管理.CrystalReport1A4.rpt"; }
            set {}
        }
    	
        #region Section1
    	
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so sections are reached
        /// only through code. This property reads position 0.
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
    	
        #region Section7
    	
        /// <summary>
        /// Section7 is the fourth section, at index 3, right after Section3. From here on, names
        /// and indices part ways.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get { return ReportDefinition.Sections[3]; }
        }
        #endregion
    	
        #region Section4
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return ReportDefinition.Sections[4]; }
        }
        #endregion
    	
        #region Section14
    	
        /// <summary>
        /// Section14 at index 5 precedes Section15 at 6, and then Section17 at 7 comes before
        /// Section16 at 8.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section14
        {
            get { return ReportDefinition.Sections[5]; }
        }
        #endregion
    	
        #region Section15
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section15
        {
            get { return ReportDefinition.Sections[6]; }
        }
        #endregion
    	
        #region Section17
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section17
        {
            get { return ReportDefinition.Sections[7]; }
        }
        #endregion
    	
        #region Section16
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section16
        {
            get { return ReportDefinition.Sections[8]; }
        }
        #endregion
    	
        #region Section13
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section13
        {
            // Index 9: Section13 follows Section16, so sorting the properties by name would
            // misplace it.
            get { return ReportDefinition.Sections[9]; }
        }
        #endregion
    	
        #region Section18
    	
        /// <summary>
        /// Section18 sits at index 10, between Section13 and Section8. A section inserted ahead of
        /// it in the .rpt would shift it and every later property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section18
        {
            get { return ReportDefinition.Sections[10]; }
        }
        #endregion
    	
        #region Section8
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            // Section8 reads index 11, and after it come Section10 at 12 and Section9 at 13, in
            // reverse name order.
            get { return ReportDefinition.Sections[11]; }
        }
        #endregion
    	
        #region Section10
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section10
        {
            get { return ReportDefinition.Sections[12]; }
        }
        #endregion
    	
        #region Section9
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9
        {
            get { return ReportDefinition.Sections[13]; }
        }
        #endregion
    	
        #region Section6
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            // Section6 at 14 and Section5 at 15 take the last two positions. The .rpt needs 16
            // sections, indices 0 to 15, for both properties to resolve.
            get { return ReportDefinition.Sections[14]; }
        }
        #endregion
    	
        #region Section5
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[15]; }
        }
        #endregion
    	
    }
}
