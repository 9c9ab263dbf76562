/*
 * Read-only contract for a space's thermal requirements: maximum and minimum temperatures overall,
 * for summer and for winter, three humidity ratios, and flags and rates for heating, ventilation
 * and air conditioning.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	[Category("Thermal Requirements")]
	public interface Pset_SpaceThermalRequirements
	{
		#region Attributes
		/// <summary>
		/// The six temperature members form max/min pairs (general, summer and winter), and nothing
		/// in the interface requires a max to exceed its min, so implementers must keep them
		/// consistent.
		/// </summary>
		IfcThermodynamicTemperatureMeasure SpaceTemperatureMax { get;}
		IfcThermodynamicTemperatureMeasure SpaceTemperatureMin { get;}
		IfcThermodynamicTemperatureMeasure SpaceTemperatureSummerMax { get;}
		IfcThermodynamicTemperatureMeasure SpaceTemperatureSummerMin { get;}
		IfcThermodynamicTemperatureMeasure SpaceTemperatureWinterMax { get;}
		IfcThermodynamicTemperatureMeasure SpaceTemperatureWinterMin { get;}
		IfcRatioMeasure SpaceHumidity { get;}
		IfcRatioMeasure SpaceHumiditySummer { get;}
		IfcRatioMeasure SpaceHumidityWinter { get;}
		/// <summary>
		/// Flags for discontinued heating, natural ventilation and central or general air
		/// conditioning sit beside two count-typed ventilation rates.
		/// </summary>
		IfcBoolean DiscontinuedHeating { get;}
		IfcBoolean NaturalVentilation { get;}
		IfcCountMeasure NaturalVentilationRate { get;}
		IfcCountMeasure MechanicalVentilationRate { get;}
		IfcBoolean AirConditioning { get;}
		IfcBoolean AirConditioningCentral { get;}
		#endregion
	}
}
