/*
 * Declares read-only fire sensor values under a Category label: set point and accuracy as
 * temperatures, and a time constant.
 */
#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_SensorTypeFireSensor
/// </summary>
[Category("Fire Sensor")]
public interface Pset_SensorTypeFireSensor {

  IfcThermodynamicTemperatureMeasure SetPoint { get; }
  IfcThermodynamicTemperatureMeasure Accuracy { get; }
  IfcTimeMeasure TimeConstant { get; }
}

}
