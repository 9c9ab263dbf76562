/*
 * Read-only contract for air-to-air heat recovery history. Every member is an IfcTimeSeries rather
 * than a generic PTimeSeries, so no signature fixes a measure type.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirToAirHeatRecoveryPHist {

        IfcTimeSeries SensibleEffectiveness { get; }
        IfcTimeSeries TotalEffectiveness { get; }
        IfcTimeSeries TemperatureEffectiveness { get; }
        IfcTimeSeries DefrostTemperatureEffectiveness { get; }
        IfcTimeSeries HumidityEffectiveness { get; }
        IfcTimeSeries SensibleHeatTransferRate { get; }
        IfcTimeSeries LatentHeatTransferRate { get; }
        IfcTimeSeries TotalHeatTransferRate { get; }
        /// <summary>
        /// The members named Table and Curves also use IfcTimeSeries, not PTable.
        /// </summary>
        IfcTimeSeries SensibleEffectivenessTable { get; }
        IfcTimeSeries TotalEffectivenessTable { get; }
        IfcTimeSeries AirPressureDropCurves { get; }
    }

}
