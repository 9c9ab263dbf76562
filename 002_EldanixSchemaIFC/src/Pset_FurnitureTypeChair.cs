/*
 * Declares settable seating heights for a chair type, a nominal height plus the highest and
 * lowest, so implementers must accept writes as well as reads.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FurnitureTypeChair
/// </summary>
public interface Pset_FurnitureTypeChair {

  IfcPositiveLengthMeasure SeatingHeight { get; set; }
  IfcPositiveLengthMeasure HighestSeatingHeight { get; set; }
  IfcPositiveLengthMeasure LowestSeatingHeight { get; set; }
}

}
