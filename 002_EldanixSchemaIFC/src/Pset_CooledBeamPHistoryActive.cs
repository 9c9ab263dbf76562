/*
 * Read-only contract adding active cooled beam history: airflow, throw and air pressure drop
 * series.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CooledBeamPHistoryActive {
        PTimeSeries<IfcVolumetricFlowRateMeasure> AirFlowRate { get; }
        PTimeSeries<IfcPositiveLengthMeasure> Throw { get; }
        PTimeSeries<IfcPressureMeasure> AirPressureDropCurves { get; }
    }

}
