/*
 * Declares read-only purchase order values: an IfcBoolean IsFOB flag and the shipping method as
 * free text.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectOrderPurchaseOrder
/// </summary>
public interface Pset_ProjectOrderPurchaseOrder {

  IfcBoolean IsFOB { get; }
  IfcText ShipMethod { get; }
}
}
