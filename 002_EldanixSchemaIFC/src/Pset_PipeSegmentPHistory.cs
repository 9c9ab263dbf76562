/*
 * Declares a read-only leakage curve as a plain IfcTimeSeries, and fluid leakage as a typed
 * PTimeSeries.
 */
#pragma warning disable 1591
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_PipeSegmentPHistory
/// </summary>
public interface Pset_PipeSegmentPHistory { 

  IfcTimeSeries LeakageCurve { get; }
  PTimeSeries<IfcVolumetricFlowRateMeasure> FluidFlowLeakage { get; }  
}

}
