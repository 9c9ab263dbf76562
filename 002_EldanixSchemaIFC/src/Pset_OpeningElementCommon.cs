/*
 * Declares read-only opening values under a Category label: a reference, a purpose label and three
 * IfcBoolean flags for fire exit, protection and parallel jambs.
 */
#pragma warning disable 1591
using System.ComponentModel;
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_OpeningElementCommon
/// </summary>
[Category("Opening")]
public interface Pset_OpeningElementCommon {

  IfcIdentifier Reference { get; }
  IfcLabel Purpose { get; }
  IfcBoolean FireExit { get; }
  IfcBoolean ProtectedOpening { get; }
  IfcBoolean ParallelJambs { get; }
}

}
