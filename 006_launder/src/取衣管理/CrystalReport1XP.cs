/*
 * Wraps a report layout kept as an embedded .rpt resource so that it can be created and worked
 * with as a typed object. The base ReportClass does the loading and rendering, while this class
 * supplies fixed resource names and read-only accessors that reach the report's sections by
 * position. CachedCrystalReport1XP.CreateReport builds a new instance of this class, gives it its
 * own Site and returns it as a ReportDocument.
 */
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.ViewerObjectModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace launder.取衣管理
{
	/// <summary>
	/// Summary description for CrystalReport1XP.
	/// </summary>
	public class CrystalReport1XP : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		/// <summary>
		/// Does no setup of its own, so all state comes from the base class and from the resource
		/// named below.
		/// </summary>
		public CrystalReport1XP()
		{
		}
	
		/// <summary>
		/// The base class reads this override to find the report layout, so the string has to keep
		/// matching the name of the embedded .rpt file.
		/// </summary>
		public override string ResourceName 
		{
			get
			{
				return "CrystalReport1XP.rpt";
			}
			// Any assigned value is dropped, so reading the property back always gives the
			// constant above.
			set 
			{
				// do nothing
			}
		}

		/// <summary>
		/// Always reports true, and its setter discards the argument in the same way as the name
		/// setters.
		/// </summary>
		public bool NewGenerator 
		{
			get
			{
				return true;
			}
			set 
			{
				// do nothing
			}
		}
    
		/// <summary>
		/// Built by hand as the namespace launder.取衣管理 followed by the value of ResourceName, and
		/// nothing derives it. If the namespace or the file name changes, this string has to be
		/// edited to match.
		/// </summary>
		public string FullResourceName
		{
			get
			{
				return "launder.取衣管理.CrystalReport1XP.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Each section accessor reads the ReportDefinition's Sections collection by position on
		/// every call, with no caching. The two attributes keep these properties out of the
		/// property grid and out of designer-generated code.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		/// <summary>
		/// Names stop following positions here: Section13 returns position 3, then Section7
		/// position 4 and Section6 position 5. Go by the index in the getter, not by the name.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section13
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		/// <summary>
		/// Section20 reads position 6 and Section19 reads position 7, so the higher-numbered name
		/// comes first here.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section20
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section19
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		/// <summary>
		/// Section12 comes next at position 8, followed by Section16 at position 9.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section12
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section16
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section18
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[11];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section15
		{
			get
			{
				return this.ReportDefinition.Sections[12];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section14
		{
			get
			{
				return this.ReportDefinition.Sections[13];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section17
		{
			get
			{
				return this.ReportDefinition.Sections[14];
			}
		}
		/// <summary>
		/// Section8 maps to position 15, Section10 to position 16 and Section9 to position 17.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[15];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[16];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[17];
			}
		}
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[18];
			}
		}
		/// <summary>
		/// Section5 is the last accessor, at position 19, so this class expects a report with at
		/// least 20 sections. A layout with fewer sections would leave the later accessors indexing
		/// past the end of the collection.
		/// </summary>
		[ Browsable(false)]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[19];
			}
		}
	}
}
