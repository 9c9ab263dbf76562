/*
 * Declares read-only BEC bar bending data: a shape code label, cutting length, lettered shape
 * parameters, two shape aids and a roller diameter.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcingBarBendingsBECCommon
/// </summary>
public interface Pset_ReinforcingBarBendingsBECCommon {

  IfcLabel BECBarShapeCode { get; }
  IfcLengthMeasure BECCuttingLength { get; }
  /// <summary>
  /// Sixteen shape parameters follow, a through l then u, v, u1 and v1. All are IfcLengthMeasure,
  /// which IFC does not limit to positive values, unlike the other bending sets.
  /// </summary>
  IfcLengthMeasure BECShapeParameter_a { get; }
  IfcLengthMeasure BECShapeParameter_b { get; }
  IfcLengthMeasure BECShapeParameter_c { get; }
  IfcLengthMeasure BECShapeParameter_d { get; }
  IfcLengthMeasure BECShapeParameter_e { get; }
  IfcLengthMeasure BECShapeParameter_f { get; }
  IfcLengthMeasure BECShapeParameter_g { get; }
  IfcLengthMeasure BECShapeParameter_h { get; }
  IfcLengthMeasure BECShapeParameter_i { get; }
  IfcLengthMeasure BECShapeParameter_j { get; }
  IfcLengthMeasure BECShapeParameter_k { get; }
  IfcLengthMeasure BECShapeParameter_l { get; }
  IfcLengthMeasure BECShapeParameter_u { get; }
  IfcLengthMeasure BECShapeParameter_v { get; }
  IfcLengthMeasure BECShapeParameter_u1 { get; }
  IfcLengthMeasure BECShapeParameter_v1 { get; }
  IfcLengthMeasure BECShapeAid_x { get; }
  IfcLengthMeasure BECShapeAid_y { get; }
  IfcLengthMeasure BECRollerDiameter { get; }
}

}
