/*
 * Read-only contract for gully sumps: nominal sump length, width, depth and material, gully and
 * trap types, outlet size, back inlet pattern, inlet size, and cover size and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeGullySump
	{
		#region Attributes
		/// <summary>
		/// Size and material members use Sump in their names where the gully trap interface uses
		/// Body, so the two do not share these properties.
		/// </summary>
		IfcPositiveLengthMeasure NominalSumpLength { get;}
		IfcPositiveLengthMeasure NominalSumpWidth { get;}
		IfcPositiveLengthMeasure NominalSumpDepth { get;}
		IfcMaterial SumpMaterial { get;}
		PEnum_GullyType GullyType { get;}
		PEnum_TrapType TrapType { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		PEnum_InletPatternType BackInletPatternType { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
