/*
 * Declares read-only ISOCD3766 bar bending data: a shape code label, five positive-length
 * parameters a to e, a parameter R, and start and end hook angles.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcingBarBendingsISOCD3766Common
/// </summary>
public interface Pset_ReinforcingBarBendingsISOCD3766Common {

  IfcLabel ISOCD3766ShapeCode { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_a { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_b { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_c { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_d { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_e { get; }
  IfcPositiveLengthMeasure ISOCD3766ShapeParameter_R { get; }
  /// <summary>
  /// The hook values are plane angles, read in the project's angle unit, unlike the length
  /// parameters above.
  /// </summary>
  IfcPlaneAngleMeasure ISOCD3766BendingStartHook { get; }
  IfcPlaneAngleMeasure ISOCD3766BendingEndHook { get; }
}
}
