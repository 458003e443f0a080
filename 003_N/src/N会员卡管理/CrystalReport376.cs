/*
 * Binds a Crystal Reports layout that is compiled into the assembly to a strongly typed
 * ReportClass, so callers can create it with new and reach its five sections by property. The
 * engine finds the .rpt through the resource names below, and the section getters read the
 * ReportDefinition that this loading produces.
 */
namespace N会员卡管理 {
    
    
    /// <summary>
    ///Summary description for CrystalReport376.
    ///</summary>
    public class CrystalReport376 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        public CrystalReport376() {
        }

        public override string ResourceName {
            get {
                return "CrystalReport376.rpt";
            }
            // Assignments are discarded, so the getter keeps returning the fixed file name.
            set {
                // do nothing
            }
        }

        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }

        public override string FullResourceName {
            get {
                // The embedded resource must carry exactly this literal name. It is not derived
                // from the namespace the class is declared in, so moving or renaming the class
                // leaves the lookup unchanged.
                return "launder.会员卡管理.CrystalReport376.rpt";
            }
            set {
                // do nothing
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Each getter indexes the loaded definition by position. Section1 through Section5
                // therefore need the .rpt to hold at least five sections, and reordering sections
                // in the designer changes what each property returns.
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
