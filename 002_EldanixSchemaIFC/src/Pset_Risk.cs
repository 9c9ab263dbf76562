/*
 * Declares settable risk data: risk kind, nature labels, cause text, assessment, consequence,
 * rating and owner kinds, a surroundings flag, and a list of preventive measures.
 */
#pragma warning disable 1591
using System.Collections.Generic;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_Risk
/// </summary>
public interface Pset_Risk {

  PEnum_RiskType RiskType { get; set; }
  IfcLabel NatureOfRisk { get; set; }
  IfcLabel SubNatureOfRisk1 { get; set; }
  IfcLabel SubNatureOfRisk2 { get; set; }
  IfcText RiskCause { get; set; }
  PEnum_RiskAssessment AssessmentOfRisk { get; set; }
  PEnum_RiskConsequence RiskConsequence { get; set; }
  PEnum_RiskRating RiskRating { get; set; }
  PEnum_RiskOwner RiskOwner { get; set; }
  IfcBoolean AffectsSurroundings { get; set; }
  /// <summary>
  /// A List&lt;IfcText&gt; with a setter, so callers can both replace the list and change its
  /// items.
  /// </summary>
  List<IfcText> PreventiveMeasures { get; set; }
}

}
