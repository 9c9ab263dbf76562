/*
 * Declares read-only gas sensor values: a detected gas label, a time constant, and set point,
 * range and a GasSensor member as positive ratios.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_SensorTypeGasSensor
/// </summary>
[Category("Gas Sensor")]
public interface Pset_SensorTypeGasSensor {

  IfcLabel GasDetected { get; }
  IfcPositiveRatioMeasure SetPoint { get; }
  IfcPositiveRatioMeasure Range { get; }
  IfcPositiveRatioMeasure GasSensor { get; }
  IfcTimeMeasure TimeConstant { get; }
}

}
