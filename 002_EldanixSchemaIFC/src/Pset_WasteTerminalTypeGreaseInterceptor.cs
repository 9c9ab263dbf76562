/*
 * Read-only contract for grease interceptors: body material, length, width and depth, strainer
 * material, diameter and depth, inlet and outlet sizes, and cover size and material.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_WasteTerminalTypeGreaseInterceptor
	{
		#region Attributes
		/// <summary>
		/// Body material is named NominalBodyMaterial and depth is named BodyDepth here, while the
		/// oil and petrol interceptors use BodyMaterial and NominalBodyDepth, so code written
		/// against one cannot read the other by the same names.
		/// </summary>
		IfcMaterial NominalBodyMaterial { get;}
		IfcPositiveLengthMeasure NominalBodyLength { get;}
		IfcPositiveLengthMeasure NominalBodyWidth { get;}
		IfcPositiveLengthMeasure BodyDepth { get;}
		IfcMaterial StrainerMaterial { get;}
		IfcPositiveLengthMeasure StrainerDiameter { get;}
		IfcPositiveLengthMeasure StrainerDepth { get;}
		IfcPositiveLengthMeasure InletConnectionSize { get;}
		IfcPositiveLengthMeasure OutletConnectionSize { get;}
		IfcPositiveLengthMeasure CoverLength { get;}
		IfcPositiveLengthMeasure CoverWidth { get;}
		IfcMaterial CoverMaterial { get;}
		#endregion
	}
}
