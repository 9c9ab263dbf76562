/*
 * Declares one settable IfcBoolean for file cabinet types, telling whether the cabinet has a lock.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_FurnitureTypeFileCabinet
/// </summary>
public interface Pset_FurnitureTypeFileCabinet {

  IfcBoolean WithLock { get; set; }
}

}
