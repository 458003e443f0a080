/*
 * Declares two cooperating types for one Crystal Reports layout embedded in the assembly.
 * CR_ZhiYuanJieZhang76 is the strongly typed report: its resource names tell the engine which .rpt
 * to load, and fifty-four properties hand out the loaded definition's sections by position.
 * CachedCR_ZhiYuanJieZhang76 is a component that a viewer or report source can hold in place of
 * the report itself. Through ICachedReport it answers fixed caching settings and builds a fresh
 * report in CreateReport when one is asked for. Every setter here discards its value, so the
 * cached component's settings can change only by overriding its virtual members.
 */
namespace launder.业务管理 {
    
    
    /// <summary>
    ///Summary description for CR_ZhiYuanJieZhang76.
    ///</summary>
    public class CR_ZhiYuanJieZhang76 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        /// <summary>
        /// Nothing runs here. The layout is loaded by the ReportClass base from the embedded
        /// resource named by FullResourceName, not by this constructor, and only after that does
        /// ReportDefinition hold the sections the getters below read.
        /// </summary>
        public CR_ZhiYuanJieZhang76() {
        }

        public override string ResourceName {
            get {
                // Short file name of the embedded layout; it has to stay in step with
                // FullResourceName, whose last part is this same string.
                return "CR_ZhiYuanJieZhang76.rpt";
            }
            // The setter discards any assignment, so the name cannot be redirected at run time;
            // serving another layout means overriding the property or using another class.
            set {
                // do nothing
            }
        }

        public override bool NewGenerator {
            get {
                // Always true whatever a caller assigns, because the setter below stores nothing.
                return true;
            }
            set {
                // do nothing
            }
        }

        public override string FullResourceName {
            get {
                // Manifest name of the embedded .rpt, matched literally: the namespace-style
                // prefix, the Chinese folder segment and the file name must all agree with how the
                // resource is embedded, or the report definition cannot be found.
                return "launder.业务管理.CR_ZhiYuanJieZhang76.rpt";
            }
            // Ignored like the other setters, so the lookup key is fixed at compile time.
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the designer's property grid, and Hidden
        /// stops the designer from writing it into generated code. The same pair sits on every
        /// section property in either order, and the order has no effect.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Index 0 is the first section in the .rpt layout. The getter reads the definition
                // anew on each call rather than keeping the Section in a field.
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                // Index 1, the second section; up to here the number in the name and the position
                // still line up.
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section35 {
            get {
                // Here the name stops tracking position: Section35 returns Sections[2], the third
                // section. Code that picks a section must go by the index in the getter, not by
                // the number in the property name.
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section39 {
            get {
                // Sections[3]; the names then run downwards, with Section39, Section38 and
                // Section37 returning indices 3, 4 and 5.
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section38 {
            get {
                // Adding or removing a section before this one in the designer shifts which part
                // of the layout this property returns.
                return this.ReportDefinition.Sections[4];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section37 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                // Section3 returns the seventh section, index 6, not index 2; a caller assuming
                // Section3 comes before Section35 would get the order reversed.
                return this.ReportDefinition.Sections[6];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section6 {
            get {
                // Section6 and Section7 occupy indices 7 and 8, one above their name numbers.
                return this.ReportDefinition.Sections[7];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section7 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section12 {
            get {
                // Section12 is index 9 and Section11 is index 10, another stretch where the names
                // count down while the positions count up.
                return this.ReportDefinition.Sections[9];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section11 {
            get {
                return this.ReportDefinition.Sections[10];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section32 {
            get {
                // Each getter is independent, so a layout with fewer sections affects only the
                // getters whose index lies past its end, and only when they are read.
                return this.ReportDefinition.Sections[11];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section36 {
            get {
                // Section36 at index 12 and Section41 at 13 sit between Section32 and Section10,
                // so properties declared next to each other are adjacent sections but not adjacent
                // names.
                return this.ReportDefinition.Sections[12];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section41 {
            get {
                return this.ReportDefinition.Sections[13];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section10 {
            get {
                // Section10, Section9 and Section8 map to indices 14, 15 and 16, again in falling
                // name order.
                return this.ReportDefinition.Sections[14];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section9 {
            get {
                return this.ReportDefinition.Sections[15];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section8 {
            get {
                // Sections[16] is Section8, which ends that run of falling names.
                return this.ReportDefinition.Sections[16];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section13 {
            get {
                return this.ReportDefinition.Sections[17];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section18 {
            get {
                // Section18 is the only property in this class whose name number equals its index;
                // its neighbours are Section13 at 17 and Section33 at 19.
                return this.ReportDefinition.Sections[18];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section33 {
            get {
                // Section33 and Section34 take indices 19 and 20.
                return this.ReportDefinition.Sections[19];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section34 {
            get {
                return this.ReportDefinition.Sections[20];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section42 {
            get {
                // Section42 is index 21; from index 22 to 27 the names descend from Section48 to
                // Section43, one per step.
                return this.ReportDefinition.Sections[21];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section48 {
            get {
                return this.ReportDefinition.Sections[22];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section47 {
            get {
                return this.ReportDefinition.Sections[23];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section46 {
            get {
                // Each getter only returns the Section object from the collection; there is no
                // setter that could make a name point at another section.
                return this.ReportDefinition.Sections[24];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section45 {
            get {
                return this.ReportDefinition.Sections[25];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section44 {
            get {
                return this.ReportDefinition.Sections[26];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section43 {
            get {
                return this.ReportDefinition.Sections[27];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section49 {
            get {
                // Section49 at 28 closes the Section48-to-Section43 run, and Section28 follows at
                // 29.
                return this.ReportDefinition.Sections[28];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section28 {
            get {
                return this.ReportDefinition.Sections[29];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section17 {
            get {
                // Section17, Section16 and Section15 fill indices 30 to 32, with Section40 at 33
                // and Section14 at 34 after them.
                return this.ReportDefinition.Sections[30];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section16 {
            get {
                return this.ReportDefinition.Sections[31];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section15 {
            get {
                // The declaration order of these properties follows the index order, 0 to 53, with
                // no gap or repeat.
                return this.ReportDefinition.Sections[32];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section40 {
            get {
                return this.ReportDefinition.Sections[33];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section14 {
            get {
                return this.ReportDefinition.Sections[34];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section23 {
            get {
                // Indices 35 to 39 go to Section23 down to Section19, and indices 40 to 42 go to
                // Section26 down to Section24.
                return this.ReportDefinition.Sections[35];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section22 {
            get {
                return this.ReportDefinition.Sections[36];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section21 {
            get {
                return this.ReportDefinition.Sections[37];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section20 {
            get {
                // Sections[38] is Section20, fourth in the Section23-to-Section19 run.
                return this.ReportDefinition.Sections[38];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section19 {
            get {
                return this.ReportDefinition.Sections[39];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section26 {
            get {
                return this.ReportDefinition.Sections[40];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section25 {
            get {
                return this.ReportDefinition.Sections[41];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section24 {
            get {
                // Section24 at index 42 ends the Section26-to-Section24 run.
                return this.ReportDefinition.Sections[42];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section29 {
            get {
                // Section29 is index 43, and Section50, Section53 and Section54 follow at 44, 45
                // and 46. Section51 and Section52 come later, at 50 and 51.
                return this.ReportDefinition.Sections[43];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section50 {
            get {
                return this.ReportDefinition.Sections[44];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section53 {
            get {
                return this.ReportDefinition.Sections[45];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section54 {
            get {
                return this.ReportDefinition.Sections[46];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section27 {
            get {
                // Section27 is followed by Section31 at 48 and Section30 at 49.
                return this.ReportDefinition.Sections[47];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section31 {
            get {
                return this.ReportDefinition.Sections[48];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section30 {
            get {
                // Section30 at index 49 comes after its neighbour Section31 at 48.
                return this.ReportDefinition.Sections[49];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section51 {
            get {
                return this.ReportDefinition.Sections[50];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section52 {
            get {
                // Section52 at 51 is the last of the high-numbered names; only Section4 and
                // Section5 remain after it.
                return this.ReportDefinition.Sections[51];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                // Section4 and Section5 are the last two properties, at indices 52 and 53, even
                // though their name numbers are among the smallest.
                return this.ReportDefinition.Sections[52];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                // Index 53 is the highest read here, so the embedded layout needs at least 54
                // sections for every property to resolve. The getters are the only members of this
                // class that touch the definition.
                return this.ReportDefinition.Sections[53];
            }
        }
    }

    /// <summary>
    ///A custom control which delay-loads the report and allows you to place it on a Windows Form.
    ///</summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCR_ZhiYuanJieZhang76 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {

        /// <summary>
        /// Building the component creates no report; a CR_ZhiYuanJieZhang76 exists only once
        /// CreateReport is called.
        /// </summary>
        public CachedCR_ZhiYuanJieZhang76() {
        }

        /// <summary>
        ///Indicates if the report should be cached.
        ///</summary>

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                // Constant true: the component reports itself as cacheable to whatever consumes
                // ICachedReport.
                return true;
            }
            // Discards the value, so setting IsCacheable to false has no effect; the virtual
            // getter has to be overridden instead.
            set {
                // do nothing
            }
        }

        /// <summary>
        ///Indicates if the same instance should be returned for this and all other exact reports
        ///</summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Constant false, with the setter below ignoring assignments in the same way.
                return false;
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        ///Indicates how long the report should be cached
        ///</summary>

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                // Returns the library's default timeout constant rather than a value chosen here,
                // so the cache duration follows CachedReportConstants.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // do nothing
            }
        }
        /// <summary>
        ///This method creates an instance for the report document.
        ///Override this method if you want to apply customized report document options to the document.
        ///</summary>

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            // Every call builds a new report object, so two calls return two distinct documents,
            // and nothing is reused inside this class.
            CR_ZhiYuanJieZhang76 rpt = new CR_ZhiYuanJieZhang76();
            // Copying Site gives the report the same component site as this wrapper, so on a form
            // it sees the same container; for an unsited component both are null.
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        ///The key string used for caching.
        ///When this method returns null or an empty string caching is not possible.
        ///Override this method if you want to have a customized cache key. 
        ///</summary>
        ///<param name="request">The request containing the local report source and report document
        ///</param>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // The request parameter is never read and the key is null on every call, so overriding
            // this method is the only way to supply one.
            string key = null;
            return key;
        }
    }
}
