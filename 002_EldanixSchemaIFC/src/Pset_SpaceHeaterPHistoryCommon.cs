/*
 * Read-only contract for recorded space heater performance. It holds three real values, then seven
 * time series for temperatures, energy use and curves, then an exponent and a heat output rate.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_SpaceHeaterPHistoryCommon
	{
		#region Attributes
		IfcReal FractionRadiantHeatTransfer { get;}
		IfcReal FractionConvectiveHeatTransfer { get;}
		IfcReal Effectiveness { get;}
		/// <summary>
		/// These members use the non-generic IfcTimeSeries, unlike the PTimeSeries&lt;T&gt; members
		/// elsewhere, which name their measure type.
		/// </summary>
		IfcTimeSeries SurfaceTemperature { get;}
		IfcTimeSeries SpaceAirTemperature { get;}
		IfcTimeSeries SpaceMeanRadiantTemperature { get;}
		IfcTimeSeries AuxiliaryEnergySourceConsumption { get;}
		IfcTimeSeries UACurve { get;}
		IfcTimeSeries OutputCapacityCurve { get;}
		IfcTimeSeries AirResistanceCurve { get;}
		IfcReal Exponent { get;}
		IfcPowerMeasure HeatOutputRate { get;}
		#endregion
	}
}
