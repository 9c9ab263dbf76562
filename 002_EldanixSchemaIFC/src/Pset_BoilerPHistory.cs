/*
 * Read-only contract for boiler history values. Most members are PTimeSeries of a specific
 * measure, while energy source consumption uses a plain IfcTimeSeries.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_BoilerPHistory {
        IfcTimeSeries EnergySourceConsumption { get; }
        PTimeSeries<IfcReal> OperationalEfficiency { get; }
        PTimeSeries<IfcReal> CombustionEfficiency { get; }
        PTimeSeries<IfcPressureMeasure> WorkingPressure { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> CombustionTemperature { get; }
        /// <summary>
        /// Part load ratio is a PTimeSeries of IfcReal, not of a ratio measure type.
        /// </summary>
        PTimeSeries<IfcReal> PartLoadRatio { get; }
        PTimeSeries<IfcPowerMeasure> Load { get; }
        /// <summary>Derived from EnergySourceConsumption.</summary>
        PTimeSeries<IfcPowerMeasure> PrimaryEnergyConsumption { get; }
        PTimeSeries<IfcPowerMeasure> AuxiliaryEnergyConsumption { get; }
    }

}
