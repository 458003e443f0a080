/*
 * Wraps a Crystal Reports report stored as an embedded .rpt resource, gives its resource names,
 * and exposes the report's first five sections by position so calling code can change the layout
 * at run time.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace launder.字典数据
{
	public class CrystalReport1 : ReportClass
	{
		public CrystalReport1()
		{
		}

		/// <summary>
		/// The setter ignores any value, so the resource name is fixed at the bare file name, while
		/// FullResourceName adds the namespace path.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "CrystalReport1.rpt";
			}
			set
			{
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
			}
		}

		public string FullResourceName
		{
			get
			{
				return "launder.字典数据.CrystalReport1.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Each section property reads ReportDefinition.Sections by zero-based index, so the report
		/// must have at least five sections, and reading one that is missing fails; the attributes
		/// hide these properties from the designer grid and from serialization.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
	}
}
