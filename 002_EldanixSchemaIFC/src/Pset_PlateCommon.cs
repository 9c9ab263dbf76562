/*
 * Declares read-only common plate values: reference, external and load-bearing flags, acoustic and
 * fire rating labels, and thermal transmittance.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PlateCommon
/// </summary>
public interface Pset_PlateCommon {

  IfcIdentifier Reference { get; }
  IfcBoolean IsExternal { get; }
  IfcBoolean LoadBearing { get; }
  IfcLabel AcousticRating { get; }
  IfcLabel FireRating { get; }
  IfcThermalTransmittanceMeasure ThermalTransmittance { get; }
}

}
