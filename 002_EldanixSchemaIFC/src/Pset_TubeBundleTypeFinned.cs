/*
 * Read-only contract for finned tube bundles: fin spacing, thickness, length, height and diameter
 * as positive lengths, thermal conductivity, a material, a corrugation label and a coating flag.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TubeBundleTypeFinned
	{
		#region Attributes
		IfcPositiveLengthMeasure Spacing { get;}
		IfcPositiveLengthMeasure Thickness { get;}
		/// <summary>
		/// ThermalConductivity, Length and Material match TubeBundleTypeCommon members by name and
		/// type, so a class implementing both shares one property for each unless it uses explicit
		/// implementation.
		/// </summary>
		IfcThermalConductivityMeasure ThermalConductivity { get;}
		IfcPositiveLengthMeasure Length { get;}
		IfcPositiveLengthMeasure Height { get;}
		IfcPositiveLengthMeasure Diameter { get;}
		IfcMaterial Material { get;}
		IfcLabel FinCorrugatedType { get;}
		IfcBoolean HasCoating { get;}
		#endregion
	}
}
