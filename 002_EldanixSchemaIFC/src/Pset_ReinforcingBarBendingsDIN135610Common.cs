/*
 * Declares read-only DIN135610 bar bending data: a shape code label and six positive-length
 * parameters, a to e and z.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcingBarBendingsDIN135610Common
/// </summary>
public interface Pset_ReinforcingBarBendingsDIN135610Common {

  IfcLabel DIN135610ShapeCode { get; }
  IfcPositiveLengthMeasure DIN135610ShapeParameter_a { get; }
  IfcPositiveLengthMeasure DIN135610ShapeParameter_b { get; }
  IfcPositiveLengthMeasure DIN135610ShapeParameter_c { get; }
  IfcPositiveLengthMeasure DIN135610ShapeParameter_d { get; }
  IfcPositiveLengthMeasure DIN135610ShapeParameter_e { get; }
  /// <summary>
  /// z follows e directly, with no parameters between them.
  /// </summary>
  IfcPositiveLengthMeasure DIN135610ShapeParameter_z { get; }
}

}
