/*
 * Declares settable table values: the work surface area and the number of chairs, stored as an
 * IfcInteger.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FurnitureTypeTable
/// </summary>
public interface Pset_FurnitureTypeTable {

  IfcAreaMeasure WorksurfaceArea { get; set; }
  IfcInteger NumberOfChairs { get; set; }
}

}
