/*
 * Read-only contract for recorded space thermal history. Each member is a PTimeSeries that is
 * generic over a measure type: four volumetric airflows, one temperature and one positive ratio
 * for relative humidity.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SpaceThermalPHistory
	{
		#region Attributes
		PTimeSeries<IfcVolumetricFlowRateMeasure> CoolingAirFlowRate { get;}
		PTimeSeries<IfcVolumetricFlowRateMeasure> HeatingAirFlowRate { get;}
		PTimeSeries<IfcVolumetricFlowRateMeasure> VentilationAirFlowRate { get;}
		PTimeSeries<IfcVolumetricFlowRateMeasure> ExhaustAirFlowRate { get;}
		PTimeSeries<IfcThermodynamicTemperatureMeasure> SpaceTemperature { get;}
		PTimeSeries<IfcPositiveRatioMeasure> SpaceRelativeHumidity { get;}
		#endregion
	}
}
