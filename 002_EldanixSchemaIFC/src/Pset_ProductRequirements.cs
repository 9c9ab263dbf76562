/*
 * Declares read-only requirement values: name, category, group and classification, plus demand,
 * threshold, importance, supply evaluation and gap figures.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProductRequirements
/// </summary>
public interface Pset_ProductRequirements {

  IfcLabel Name { get; }
  IfcLabel Category { get; }
  IfcLabel GroupName { get; } 
  IfcClassificationReference Classification { get; }
  IfcReal DemandValue { get; }
  IfcReal DemandThresholdValue { get; }
  /// <summary>
  /// DemandImportanceValue is a ratio measure, while the other figures are plain IfcReal values.
  /// </summary>
  IfcRatioMeasure DemandImportanceValue { get; } 
  IfcReal SupplyEvaluationValue { get; }   
  IfcReal GapValue { get; }
  IfcReal GapValueWeighted { get; }
}
}
