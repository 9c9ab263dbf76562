/*
 * Declares read-only move order texts: a move description and special instructions.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_ProjectOrderMoveOrder
/// </summary>
public interface Pset_ProjectOrderMoveOrder {

  IfcText MoveDescription { get; }
  IfcText SpecialInstructions { get; }
}

}
