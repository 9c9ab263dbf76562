/*
 * Declares an earth failure device kind and a sensitivity current, under a Category label.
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
/// Pset_ProtectiveDeviceTypeEarthLeakageCircuitBreaker
/// </summary>
[Category("Earth Failure Device")]
public interface Pset_ProtectiveDeviceTypeEarthLeakageCircuitBreaker {

  /// <summary>
  /// This member has a setter while Sensitivity is read-only, so implementers must accept writes to
  /// it.
  /// </summary>
  PEnum_EarthFailureDeviceType EarthFailureDeviceType { get; set; }  
  IfcElectricCurrentMeasure Sensitivity { get; }
}

}
