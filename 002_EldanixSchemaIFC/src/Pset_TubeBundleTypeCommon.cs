/*
 * Read-only contract for tube bundle type data. It holds row and circuit counts as integers, row
 * and tube spacings, fouling factor, thermal conductivity, length, volume, three diameters, a
 * material and a turbulator flag.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_TubeBundleTypeCommon
	{
		#region Attributes
		IfcInteger NumberOfRows { get;}
		IfcPositiveLengthMeasure StaggerredRowSpacing { get;}
		IfcPositiveLengthMeasure InLineRowSpacing { get;}
		IfcInteger NumberOfCircuits { get;}
		IfcThermalResistanceMeasure FoulingFactor { get;}
		IfcThermalConductivityMeasure ThermalConductivity { get;}
		IfcPositiveLengthMeasure Length { get;}
		IfcVolumeMeasure Volume { get;}
		/// <summary>
		/// Nominal, outside and inside diameters are all positive lengths, and the interface sets
		/// no order among them, so implementers must keep inside below outside themselves.
		/// </summary>
		IfcPositiveLengthMeasure NominalDiameter { get;}
		IfcPositiveLengthMeasure OutsideDiameter { get;}
		IfcPositiveLengthMeasure InsideDiameter { get;}
		IfcPositiveLengthMeasure HorizontalSpacing { get;}
		IfcPositiveLengthMeasure VerticalSpacing { get;}
		IfcMaterial Material { get;}
		IfcBoolean HasTurbulator { get;}
		#endregion
	}
}
