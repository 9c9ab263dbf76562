/*
 * Declares read-only water meter values: meter kind, connection size, maximum flow rate, maximum
 * pressure loss and backflow preventer kind.
 */
#pragma warning disable 1591
using System;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FlowMeterTypeWaterMeter
/// </summary>
public interface Pset_FlowMeterTypeWaterMeter {

  PEnum_WaterMeterType Type { get; }
  IfcPositiveLengthMeasure ConnectionSize { get; }
  IfcVolumetricFlowRateMeasure MaximumFlowRate { get; }
  IfcPressureMeasure MaximumPressureLoss { get; }
  /// <summary>
  /// The backflow preventer kind has its own type, PEnum_BackflowPreventerType, separate from the
  /// meter kind above.
  /// </summary>
  PEnum_BackflowPreventerType BackflowPreventerType { get; }
}

}
