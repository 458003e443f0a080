/*
 * Binds the embedded report file CrystalReport11A4.rpt to a typed ReportClass and exposes its 26
 * sections as named properties. The name properties are constant and ignore assignments. Each
 * section property reads ReportDefinition.Sections at a fixed position from 0 to 25. The number in
 * a property's name does not match its index, so the properties depend on the file keeping the
 * same section order.
 */
namespace launder.业务管理
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.ComponentModel;

    public class CrystalReport11A4 : ReportClass
    {

        public CrystalReport11A4()
        {
        }
        /// <summary>
        /// Overrides the base resource name with the .rpt file name. The empty setter keeps it
        /// fixed, so this class always refers to the same report.
        /// </summary>
        public override System.String ResourceName
        {
            get { return "CrystalReport11A4.rpt"; }
            set {}
        }
    	
        /// <summary>
        /// Always true. Assignments are dropped.
        /// </summary>
        public bool NewGenerator
        {
            get { return true; }
            set {}
        }
    	
        /// <summary>
        /// The namespace launder.业务管理 joined to ResourceName with a dot.
        /// </summary>
        public System.String FullResourceName
        {
            get { return @"launder.业务管理.CrystalReport11A4.rpt"; }
            set {}
        }
    	
        #region Section1
    	
        /// <summary>
        /// Hidden from the property grid and from designer code serialization, so the section is
        /// reached only from code. It returns the section at position 0 of the report definition.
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
    	
        #region Section12
    	
        /// <summary>
        /// Property names do not follow positions. Section12 is the third section, at index 2,
        /// between Section2 at 1 and Section16 at 3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section12
        {
            get { return ReportDefinition.Sections[2]; }
        }
        #endregion
    	
        #region Section16
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section16
        {
            get { return ReportDefinition.Sections[3]; }
        }
        #endregion
    	
        #region Section3
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            // Section3 sits at index 4, after Section12 and Section16, so its number says nothing
            // about its place in the layout.
            get { return ReportDefinition.Sections[4]; }
        }
        #endregion
    	
        #region Section6
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section6
        {
            // Section6 and Section7 sit next to each other at indices 5 and 6, one of the few
            // places where names and positions rise together.
            get { return ReportDefinition.Sections[5]; }
        }
        #endregion
    	
        #region Section7
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section7
        {
            get { return ReportDefinition.Sections[6]; }
        }
        #endregion
    	
        #region Section10
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section10
        {
            // Index 7. The indices run from 0 to 25 without gaps, one per property, in the order
            // the sections appear in the definition.
            get { return ReportDefinition.Sections[7]; }
        }
        #endregion
    	
        #region Section13
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section13
        {
            get { return ReportDefinition.Sections[8]; }
        }
        #endregion
    	
        #region Section8
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section8
        {
            get { return ReportDefinition.Sections[9]; }
        }
        #endregion
    	
        #region Section9
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section9
        {
            get { return ReportDefinition.Sections[10]; }
        }
        #endregion
    	
        #region Section11
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section11
        {
            get { return ReportDefinition.Sections[11]; }
        }
        #endregion
    	
        #region Section18
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section18
        {
            // Section18 at index 12 comes before Section20 at 13 and Section17 at 14. Reordering
            // these properties has to follow the .rpt order, not the names.
            get { return ReportDefinition.Sections[12]; }
        }
        #endregion
    	
        #region Section20
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section20
        {
            get { return ReportDefinition.Sections[13]; }
        }
        #endregion
    	
        #region Section17
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section17
        {
            get { return ReportDefinition.Sections[14]; }
        }
        #endregion
    	
        #region Section23
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section23
        {
            // Index 15: Section23 reads the sixteenth section, not the twenty-third.
            get { return ReportDefinition.Sections[15]; }
        }
        #endregion
    	
        #region Section14
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section14
        {
            get { return ReportDefinition.Sections[16]; }
        }
        #endregion
    	
        #region Section21
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section21
        {
            // If a section is added to or removed from the .rpt ahead of this one, index 17 would
            // point at a different section, and every later property would shift with it.
            get { return ReportDefinition.Sections[17]; }
        }
        #endregion
    	
        #region Section26
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section26
        {
            get { return ReportDefinition.Sections[18]; }
        }
        #endregion
    	
        #region Section29
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section29
        {
            // Section29 is at index 19 and Section19 at index 20, so swapping them by name would
            // read the wrong sections.
            get { return ReportDefinition.Sections[19]; }
        }
        #endregion
    	
        #region Section19
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section19
        {
            get { return ReportDefinition.Sections[20]; }
        }
        #endregion
    	
        #region Section22
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section22
        {
            get { return ReportDefinition.Sections[21]; }
        }
        #endregion
    	
        #region Section28
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section28
        {
            get { return ReportDefinition.Sections[22]; }
        }
        #endregion
    	
        #region Section30
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section30
        {
            get { return ReportDefinition.Sections[23]; }
        }
        #endregion
    	
        #region Section4
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            // Section4 and Section5 close the list at indices 24 and 25, the last two positions. A
            // report with fewer than 26 sections has nothing at these positions.
            get { return ReportDefinition.Sections[24]; }
        }
        #endregion
    	
        #region Section5
    	
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return ReportDefinition.Sections[25]; }
        }
        #endregion
    	
    }
}
