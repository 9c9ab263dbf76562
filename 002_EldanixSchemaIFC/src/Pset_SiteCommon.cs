/*
 * Read-only contract for common site data: buildable area, total area, and a height limit typed as
 * a positive length.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Site")]
	public interface Pset_SiteCommon
	{
		#region Attributes
		IfcAreaMeasure BuildableArea { get;}
		IfcAreaMeasure TotalArea { get;}
		IfcPositiveLengthMeasure BuildingHeightLimit { get;}
		#endregion
	}
}
