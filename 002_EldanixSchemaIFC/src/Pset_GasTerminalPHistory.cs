/*
 * Declares one read-only PTimeSeries of volumetric flow rates, named GasFlowRate.
 */
#pragma warning disable 1591
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_GasTerminalPHistory
/// </summary>
public interface Pset_GasTerminalPHistory { 

  PTimeSeries<IfcVolumetricFlowRateMeasure> GasFlowRate { get; }  
}

}
