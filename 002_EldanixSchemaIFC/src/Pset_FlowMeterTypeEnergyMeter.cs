/*
 * Declares one read-only value for energy meters, the connection size, which IFC restricts to a
 * length greater than zero.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowMeterTypeEnergyMeter
/// </summary>
public interface Pset_FlowMeterTypeEnergyMeter {

  IfcPositiveLengthMeasure ConnectionSize { get; }
}

}
