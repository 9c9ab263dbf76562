/*
 * Declares read-only protective device ratings under a Category label: short-circuit and cut-off
 * currents, maximum voltage, terminal size, switching duty, trip curve, tag type and standard.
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
/// Pset_ProtectiveDeviceTypeCommon
/// </summary>
[Category("Protective Device")]
public interface Pset_ProtectiveDeviceTypeCommon {

  IfcElectricCurrentMeasure RatedShortCircuitCurrent { get; }  
  IfcElectricCurrentMeasure CutOffCurrent { get; }  
  IfcElectricVoltageMeasure MaximumRatedVoltage { get; }
  IfcAreaMeasure LimitingTerminalSize { get; }
  IfcInteger SwitchingDuty { get; }
  /// <summary>
  /// CharacteristicTripCurve is a single current measure here, not a series of points.
  /// </summary>
  IfcElectricCurrentMeasure CharacteristicTripCurve { get; }
  IfcLabel ProtectiveTagType { get; }
  IfcLabel StandardUsed { get; }
}

}
