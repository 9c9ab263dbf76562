/*
 * Read-only contract for chiller history: three time series plus three curve members, each typed
 * as a single IfcReal.
 */
using System.Linq;

namespace Eldanix.Schema.IFC {
    public interface Pset_ChillerPHistory {
        IfcTimeSeries Capacity { get; }
        IfcTimeSeries EnergyEfficiencyRatios { get; }
        /// <summary>Derived from Capacity.</summary>
        IfcTimeSeries CoefficientOfPerformance { get; }
        IfcReal CapacityCurve { get; }
        IfcReal CoefficientOfPerformanceCurve { get; }
        IfcReal FullLoadRatioCurve { get; }
    }

}
