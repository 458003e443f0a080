/*
 * Crystal Reports wrapper for the embedded xinyongkasuoyou.rpt, with the same layout as the other
 * report binding. xinyongkasuoyou extends ReportClass and names its embedded resource so the
 * engine can load the definition; Section1 to Section5 give positional access to the first five
 * sections. Cachedxinyongkasuoyou is the ICachedReport companion that creates report instances for
 * caching consumers. Property setters throughout ignore assigned values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace launder.会员卡管理
{
	/// <summary>
	/// Summary description for xinyongkasuoyou.
	/// </summary>
	public class xinyongkasuoyou : ReportClass
	{
		public xinyongkasuoyou()
		{
		}

	    /// <summary>
	    /// File name of the embedded report; the setter discards whatever is assigned.
	    /// </summary>
	    public override string ResourceName
	    {
	        get
	        {
                return "xinyongkasuoyou.rpt";
	        }
	        set
	        {
	            // do nothing.
	        }
	    }
	
	    public bool NewGenerator
	    {
	        get
	        {
	            return true;
	        }
	        set
	        {
	            // do nothing.
	        }
	    }
	
	    /// <summary>
	    /// Must match the manifest resource path (namespace plus file name) of the embedded .rpt,
	    /// or the engine cannot find the definition.
	    /// </summary>
	    public string FullResourceName
	    {
	        get
	        {
                return "launder.会员卡管理.xinyongkasuoyou.rpt";
	        }
            set
            {
                // do nothing.
            }
        }

        /// <summary>
        /// Sections are addressed by index 0 to 4, so reordering sections in the report definition
        /// changes what each property returns. The attributes keep these properties out of the
        /// property grid and out of designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
    }

	/// <summary>
	/// Summary description for Cachedxinyongkasuoyou.
	/// </summary>
	[global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class Cachedxinyongkasuoyou : Component, ICachedReport
    {
        public Cachedxinyongkasuoyou()
        {
        }

        /// <summary>
        /// Fixed at true, marking the report as eligible for caching.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
    		set
    		{
    		    // do nothing.
    		}
        }
	    
        /// <summary>
        /// Fixed at false, so database logon information is not shared between cached instances.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // do nothing.
            }
        }
	    
        /// <summary>
        /// Returns the library's default timeout constant; assignments are ignored.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // do nothing.
            }
        }
	
	    /// <summary>
	    /// Returns a new report object on every call, passing along this component's Site so the
	    /// report joins the same container.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
	    {
	        xinyongkasuoyou rpt = new xinyongkasuoyou();
	        rpt.Site = this.Site;
	        return rpt;
	    }
	
        /// <summary>
        /// The key is always null; this class supplies no custom cache key for a request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }

}
