/*
 * Declares read-only BS 8666 bar bending data: a shape code label and six positive-length
 * parameters, upper-case A to E plus r.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcingBarBendingsBS8666Common
/// </summary>
public interface Pset_ReinforcingBarBendingsBS8666Common {

  IfcLabel BS8666ShapeCode { get; }
  IfcPositiveLengthMeasure BS8666ShapeParameter_A { get; }
  IfcPositiveLengthMeasure BS8666ShapeParameter_B { get; }
  IfcPositiveLengthMeasure BS8666ShapeParameter_C { get; }
  IfcPositiveLengthMeasure BS8666ShapeParameter_D { get; }
  IfcPositiveLengthMeasure BS8666ShapeParameter_E { get; }
  /// <summary>
  /// This parameter is lower case, unlike A to E, so implementers must match its name exactly.
  /// </summary>
  IfcPositiveLengthMeasure BS8666ShapeParameter_r { get; }
}

}
