/*
 * Declares read-only per-occurrence fitting values: interior roughness coefficient as a positive
 * length, and colour as a label.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PipeFittingOccurrence
/// </summary>
public interface Pset_PipeFittingOccurrence {

  IfcPositiveLengthMeasure InteriorRoughnessCoefficient { get; }
  IfcLabel Color { get; }
}

}
