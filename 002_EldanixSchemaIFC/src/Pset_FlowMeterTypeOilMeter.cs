/*
 * Declares read-only oil meter values, connection size and maximum flow rate; unlike the gas and
 * water meter sets, it has no pressure-loss member.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowMeterTypeOilMeter
/// </summary>
public interface Pset_FlowMeterTypeOilMeter {

  IfcPositiveLengthMeasure ConnectionSize { get; }
  IfcVolumetricFlowRateMeasure MaximumFlowRate { get; }
}

}
