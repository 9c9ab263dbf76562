/*
 * Declares read-only bar counts for an independent footing, for the lower and upper layers in X
 * and Y, each an IfcInteger, plus a description and a reference.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ReinforcementBarCountOfIndependentFooting
/// </summary>
public interface Pset_ReinforcementBarCountOfIndependentFooting {

  IfcText Description { get; }
  IfcLabel Reference { get; }
  IfcInteger XDirectionLowerBarCount { get; }
  IfcInteger YDirectionLowerBarCount { get; }
  IfcInteger XDirectionUpperBarCount { get; }
  IfcInteger YDirectionUpperBarCount { get; }
}

}
