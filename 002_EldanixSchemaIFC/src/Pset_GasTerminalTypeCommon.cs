/*
 * Declares one read-only PBound of volumetric flow rates, giving a gas terminal's flow rate range.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_GasTerminalTypeCommon
/// </summary>
public interface Pset_GasTerminalTypeCommon { 

  PBound<IfcVolumetricFlowRateMeasure> GasFlowRateRange { get; }  
}

}
