/*
 * Read-only contract for cooling tower history: power-typed PTimeSeries for capacity and sump
 * heater, plain IfcTimeSeries otherwise.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CoolingTowerPHistory {
        PTimeSeries<IfcPowerMeasure> Capacity { get; }
        IfcTimeSeries HeatTransferCoefficient { get; }
        PTimeSeries<IfcPowerMeasure> SumpHeaterPower { get; }
        IfcTimeSeries UACurve { get; }
        IfcTimeSeries Performance { get; }
    }

}
