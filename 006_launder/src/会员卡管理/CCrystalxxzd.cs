/*
 * Typed wrapper around the Crystal Reports layout embedded as CCrystalxxzd.rpt. The report engine
 * loads the layout through the resource names below, and CachedCCrystalxxzd creates new instances
 * of this class for report caching. The name properties are fixed, and their setters discard any
 * value. Section1 to Section5 give direct access to the first five sections of the loaded
 * definition.
 */
using System.Windows.Forms;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace launder.会员卡管理
{
    /// <summary>
    /// Summary description for CCrystalxxzd.
    /// </summary>
    public class CCrystalxxzd : ReportClass
    {
		public CCrystalxxzd()
		{
		}

		/// <summary>
		/// ResourceName is the short name the ReportClass base uses to find the embedded layout. It
		/// must match the embedded .rpt file name, and assigning to it has no effect.
		/// </summary>
		public override string ResourceName
		{
			get 
			{ 
				return "CCrystalxxzd.rpt"; 
			}
			set 
			{ 
				// do nothing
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
				// do nothing
			}
		}

		/// <summary>
		/// The namespace and folder prefix matches how embedded resources in this folder are named
		/// by default, so renaming the namespace, folder or file means changing this string too.
		/// </summary>
		public string FullResourceName
		{
			get 
			{ 
				return "launder.会员卡管理.CCrystalxxzd.rpt" ;
			}
			set 
			{ 
				// do nothing
			}
		}


		/// <summary>
		/// Each SectionN getter indexes ReportDefinition.Sections by position, with Section1 at
		/// index 0, so the report must contain at least five sections. These properties are hidden
		/// from the property grid and are not serialized by the designer.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get 
			{
				return ReportDefinition.Sections[0];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get 
			{
				return ReportDefinition.Sections[1];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get 
			{
				return ReportDefinition.Sections[2];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get 
			{
				return ReportDefinition.Sections[3];
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get 
			{
				return ReportDefinition.Sections[4];
			}
		}
    }
}
