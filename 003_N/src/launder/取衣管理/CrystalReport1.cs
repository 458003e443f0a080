namespace launder.取衣管理 {
    
    
    /// <summary>
    ///Summary description for CrystalReport1.
    ///</summary>
    public class CrystalReport1 : CrystalDecisions.CrystalReports.Engine.ReportClass {

        /// <summary>
        /// Nothing happens at construction. The layout is loaded from the embedded resource named
        /// by FullResourceName.
        /// </summary>
        public CrystalReport1() {
        }

        /// <summary>
        /// The bare layout file name is fixed, and the setter discards assigned values.
        /// </summary>
        public override string ResourceName {
            get {
                return "CrystalReport1.rpt";
            }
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

        /// <summary>
        /// This must match the manifest name of the embedded layout: namespace, then folder, then
        /// file. If the file is renamed or moved, loading fails at run time.
        /// </summary>
        public override string FullResourceName {
            get {
                return "launder.取衣管理.CrystalReport1.rpt";
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        /// Section1 to Section5 map to indexes 0 to 4 in order. An accessor throws if the layout
        /// has fewer sections than its index requires.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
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

    /// <summary>
    ///A custom control which delay-loads the report and allows you to place it on a Windows Form.
    ///</summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedCrystalReport1 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {

        public CachedCrystalReport1() {
        }

        /// <summary>
        ///Indicates if the report should be cached.
        ///</summary>

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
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
                return false;
            }
            set {
                // do nothing
            }
        }

        /// <summary>
        ///Indicates how long the report should be cached
        ///</summary>

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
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
            // A new instance is created on each call, and the component's Site is passed to it.
            CrystalReport1 rpt = new CrystalReport1();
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
            // Returning null means no custom cache key is supplied.
            string key = null;
            return key;
        }
    }
}
