/*
 * Declares one settable value for desk types, the work surface area as an IFC area measure.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FurnitureTypeDesk
/// </summary>
public interface Pset_FurnitureTypeDesk {

  IfcAreaMeasure WorksurfaceArea { get; set; }
}

}
