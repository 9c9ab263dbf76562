/*
 * Declares read-only project values: a construction mode label, a building permit identifier and
 * the planned gross area.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectCommon
/// </summary>
public interface Pset_ProjectCommon {

  IfcLabel ConstructionMode { get; }
  IfcIdentifier BuildingPermitId { get; }  
  IfcAreaMeasure GrossAreaPlanned { get; }
}

}
