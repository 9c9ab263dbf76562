/*
 * Declares read-only gas meter values: gas kind, connection size, maximum flow rate and maximum
 * pressure loss, each typed by its IFC measure.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowMeterTypeGasMeter
/// </summary>
public interface Pset_FlowMeterTypeGasMeter {

  PEnum_GasType GasType { get; }
  IfcPositiveLengthMeasure ConnectionSize { get; }
  IfcVolumetricFlowRateMeasure MaximumFlowRate { get; }
  IfcPressureMeasure MaximumPressureLoss { get; }
}
}
