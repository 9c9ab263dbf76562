/*
 * Declares read-only flange data: table and standard labels, material, bolt hole count and several
 * sizes.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PipeConnectionFlanged
/// </summary>
public interface Pset_PipeConnectionFlanged {

  IfcLabel FlangeTable { get; }
  IfcLabel FlangeStandard { get; }
  /// <summary>
  /// These sizes use IfcLengthMeasure, which IFC does not restrict to values above zero, unlike
  /// IfcPositiveLengthMeasure.
  /// </summary>
  IfcLengthMeasure BoreSize { get; }
  IfcMaterial Material { get; }
  IfcLengthMeasure FlangeDiameter { get; }
  IfcLengthMeasure FlangeThickness { get; }
  IfcInteger NumberOfBoltHoles { get; }
  IfcLengthMeasure BoltSize { get; }
  IfcLengthMeasure BoltHolePitch { get; }

}

}
