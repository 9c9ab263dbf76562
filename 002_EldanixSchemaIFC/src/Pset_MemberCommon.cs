/*
 * Declares read-only common values for structural members: reference, span, slope angle, external
 * and load-bearing flags, and a fire rating label.
 */
#pragma warning disable 1591
using System;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_MemberCommon
/// </summary>
public interface Pset_MemberCommon {

  IfcIdentifier Reference { get; }
  IfcPositiveLengthMeasure Span { get; }
  IfcPlaneAngleMeasure Slope { get; }
  IfcBoolean IsExternal { get; }
  IfcBoolean LoadBearing { get; }
  IfcLabel FireRating { get; }
}

}
