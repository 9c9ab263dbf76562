/*
 * Declares read-only maintenance work order data: the six text fields of
 * Pset_ProjectOrderWorkOrder, plus maintenance kind, fault and location priorities, and a
 * scheduled frequency.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectOrderMaintenanceWorkOrder
/// </summary>
public interface Pset_ProjectOrderMaintenanceWorkOrder {

  IfcText ProductDescription { get; }
  IfcText ShortJobDescription { get; }
  IfcText LongJobDescription { get; }
  IfcText WorkTypeRequested { get; }
  IfcText ContractualType { get; }
  IfcText IfNotAccomplished { get; }
  PEnum_MaintenanceType MaintenanceType { get; }
  /// <summary>
  /// Both priorities share PEnum_PriorityType.
  /// </summary>
  PEnum_PriorityType FaultPriorityType { get; }
  PEnum_PriorityType LocationPriorityType { get; }
  IfcTimeMeasure ScheduledFrequency { get; }
}
}
