/*
 * Read-only contract for a space's thermal design values: four volumetric airflows, three power
 * figures for gains and loss, cooling and heating dry bulb temperatures with relative humidity
 * ratios, the CeilingRAPlenum flag, and a heat flux density for boundary loss.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SpaceThermalDesign
	{
		#region Attributes
		/// <summary>
		/// Airflow members are spread through the list, with design cooling and heating first and
		/// ventilation and exhaust later, so order here does not group them by type.
		/// </summary>
		IfcVolumetricFlowRateMeasure CoolingDesignAirflow { get;}
		IfcVolumetricFlowRateMeasure HeatingDesignAirflow { get;}
		IfcPowerMeasure TotalSensibleHeatGain { get;}
		IfcPowerMeasure TotalHeatGain { get;}
		IfcPowerMeasure TotalHeatLoss { get;}
		IfcThermodynamicTemperatureMeasure CoolingDryBulb { get;}
		IfcPositiveRatioMeasure CoolingRelativeHumidity { get;}
		IfcThermodynamicTemperatureMeasure HeatingDryBulb { get;}
		IfcPositiveRatioMeasure HeatingRelativeHumidity { get;}
		IfcVolumetricFlowRateMeasure VentilationAirFlowrate { get;}
		IfcVolumetricFlowRateMeasure ExhaustAirFlowrate { get;}
		IfcBoolean CeilingRAPlenum { get;}
		IfcHeatFluxDensityMeasure BoundaryAreaHeatLoss { get;}
		#endregion
	}
}
