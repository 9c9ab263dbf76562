#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Common property set for pipe segment occurrences.
///  Generated From:
/// Pset_PipeSegmentOccurrence
/// </summary>
[Description("Common property set for pipe segment occurrences.")]
public interface Pset_PipeSegmentOccurrence {

  IfcPositiveLengthMeasure InteriorRoughnessCoefficient { get; }
  IfcPositiveLengthMeasure Length { get; }
  IfcLabel Color { get; }
  /// <summary>
  /// Gradient is a positive ratio, so a level pipe with a gradient of zero is outside its range.
  /// </summary>
  IfcPositiveRatioMeasure Gradient { get; }
  /// <summary>
  /// Invert elevation is a plain length, so negative values are allowed.
  /// </summary>
  IfcLengthMeasure InvertElevation { get; }
}

}
