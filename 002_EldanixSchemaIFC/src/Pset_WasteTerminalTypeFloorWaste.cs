/*
 * Read-only contract for floor waste terminals: nominal body length, width, depth and material,
 * outlet connection size, and cover length, width and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeFloorWaste
	{
		#region Attributes
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure NominalBodyDepth { get;}
		IfcMaterial BodyMaterial { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
