/*
 * Crystal Reports binding for the report embedded as xinyongka_zd.rpt. xinyongka_zd derives from
 * ReportClass, and the engine locates the embedded report through its resource-name properties;
 * Section1 to Section5 expose the first five report sections by position. Cachedxinyongka_zd
 * implements ICachedReport so a report viewer or cache can create instances on demand through
 * CreateReport. Every setter discards its value, so these properties act as fixed constants.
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
	/// Summary description for xinyongka_zd.
	/// </summary>
	public class xinyongka_zd : ReportClass
	{
		public xinyongka_zd()
		{
		}

	    /// <summary>
	    /// Short file name of the embedded report; assignments are ignored.
	    /// </summary>
	    public override string ResourceName
	    {
	        get
	        {
                return "xinyongka_zd.rpt";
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
	    /// Namespace-qualified manifest resource name, which must match the folder and namespace
	    /// the .rpt file is embedded under.
	    /// </summary>
	    public string FullResourceName
	    {
	        get
	        {
                return "launder.会员卡管理.xinyongka_zd.rpt";
	        }
            set
            {
                // do nothing.
            }
        }

        /// <summary>
        /// Section1 through Section5 map to Sections indices 0 through 4, so the report definition
        /// is assumed to hold at least five sections. The attributes hide these properties from the
        /// property grid and keep the designer from serializing them.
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
	/// Summary description for Cachedxinyongka_zd.
	/// </summary>
	[global::System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class Cachedxinyongka_zd : Component, ICachedReport
    {
        public Cachedxinyongka_zd()
        {
        }

        /// <summary>
        /// Always reports the report as cacheable.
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
        /// false means cached instances do not share database logon information.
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
        /// Uses the library's default cache lifetime; the setter cannot change it.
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
	    /// Builds a fresh report instance on each call and hands it this component's Site, so the
	    /// report sits in the same container.
	    /// </summary>
	    public virtual ReportDocument CreateReport()
	    {
	        xinyongka_zd rpt = new xinyongka_zd();
	        rpt.Site = this.Site;
	        return rpt;
	    }
	
        /// <summary>
        /// Always returns null, so this class adds no request-specific cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }

}
