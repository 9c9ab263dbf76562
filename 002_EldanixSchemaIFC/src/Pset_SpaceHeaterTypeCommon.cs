/*
 * Read-only contract for common space heater type data: two enumerated classifications, a
 * material, body mass, thermal mass heat capacity as a plain real, output capacity and an
 * efficiency ratio.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SpaceHeaterTypeCommon
	{
		#region Attributes
		PEnum_SpaceHeaterTemperatureClassification TemperatureClassification { get;}
		PEnum_HeatingSource HeatingSource { get;}
		IfcMaterial Material { get;}
		IfcMassMeasure BodyMass { get;}
		IfcReal ThermalMassHeatCapacity { get;}
		IfcPowerMeasure OutputCapacity { get;}
		IfcPositiveRatioMeasure ThermalEfficiency { get;}
		#endregion
	}
}
