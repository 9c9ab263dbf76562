/*
 * Declares read-only time series for a pipe fitting: the loss coefficient as IfcReal and leakage
 * as a volumetric flow rate.
 */
#pragma warning disable 1591
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_PipeFittingPHistory
/// </summary>
public interface Pset_PipeFittingPHistory { 

  PTimeSeries<IfcReal> LossCoefficient { get; }
  PTimeSeries<IfcVolumetricFlowRateMeasure> FlowrateLeakage { get; }
}

}
