/*
 * Declares read-only change order texts: the change, its reason and its budget source, each as
 * free IfcText.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectOrderChangeOrder
/// </summary>
public interface Pset_ProjectOrderChangeOrder {

  IfcText ChangeDescription { get; }
  IfcText ReasonForChange { get; }
  IfcText BudgetSource { get; }
}

}
