/*
 * Declares settable common furniture values: description, style, nominal height, length and depth,
 * and main colour.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FurnitureTypeCommon
/// </summary>
public interface Pset_FurnitureTypeCommon {

  /// <summary>
  /// Unlike the IfcLabel members, IfcText has no length limit in IFC.
  /// </summary>
  IfcText Description { get; set; }
  IfcLabel Style { get; set; }
  IfcPositiveLengthMeasure NominalHeight { get; set; }
  IfcPositiveLengthMeasure NominalLength { get; set; }
  IfcPositiveLengthMeasure NominalDepth { get; set; }
  IfcLabel MainColor { get; set; }
}

}
