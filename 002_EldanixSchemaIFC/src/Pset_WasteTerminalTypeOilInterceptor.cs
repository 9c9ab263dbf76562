/*
 * Read-only contract for oil interceptors: body material, nominal length, width and depth, inlet
 * and outlet connection sizes, and cover length, width and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeOilInterceptor
	{
		#region Attributes
		IfcMaterial BodyMaterial { get;}
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure NominalBodyDepth { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
