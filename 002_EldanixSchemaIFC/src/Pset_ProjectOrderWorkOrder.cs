/*
 * Declares six read-only IfcText work order fields. Pset_ProjectOrderMaintenanceWorkOrder repeats
 * them, so in a class implementing both, one implicit property satisfies both.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectOrderWorkOrder
/// </summary>
public interface Pset_ProjectOrderWorkOrder {

  IfcText ProductDescription { get; }
  IfcText ShortJobDescription { get; }
  IfcText LongJobDescription { get; }
  IfcText WorkTypeRequested { get; }
  IfcText ContractualType { get; }
  IfcText IfNotAccomplished { get; }
}

}
