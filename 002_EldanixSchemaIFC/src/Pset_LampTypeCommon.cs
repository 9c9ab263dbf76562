/*
 * Declares read-only lamp values covering light output, power, ballast and compensation kinds, and
 * colour data, grouped under a Category label for tools that read System.ComponentModel metadata.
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
/// Pset_LampTypeCommon
/// </summary>
[Category("Lamp")]
public interface Pset_LampTypeCommon {

  IfcLuminousFluxMeasure ContributedLuminousFlux { get; }
  IfcPowerMeasure LightEmitterNominalPower { get; }
  IfcReal LampMaintenanceFactor { get; }
  PEnum_LampBallastType LampBallastType { get; }
  PEnum_LampCompensationType LampCompensationType { get; }
  IfcLabel ColorAppearance { get; }
  /// <summary>
  /// Spectrum is a single IfcNumericMeasure here, not a series of values.
  /// </summary>
  IfcNumericMeasure Spectrum { get; }
  IfcThermodynamicTemperatureMeasure ColorTemperature { get; }
  IfcInteger ColorRenderingIndex { get; }
}
}
