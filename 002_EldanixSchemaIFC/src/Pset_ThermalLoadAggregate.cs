/*
 * Read-only contract for aggregated thermal load. It holds total cooling and heating loads as
 * power, plus five positive ratios: lighting diversity, summer and winter infiltration diversity,
 * appliance diversity and a load safety factor.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ThermalLoadAggregate
	{
		#region Attributes
		IfcPowerMeasure TotalCoolingLoad { get;}
		IfcPowerMeasure TotalHeatingLoad { get;}
		IfcPositiveRatioMeasure LightingDiversity { get;}
		IfcPositiveRatioMeasure InfiltrationDiversitySummer { get;}
		IfcPositiveRatioMeasure InfiltrationDiversityWinter { get;}
		IfcPositiveRatioMeasure ApplianceDiversity { get;}
		IfcPositiveRatioMeasure LoadSafetyFactor { get;}
		#endregion
	}
}
