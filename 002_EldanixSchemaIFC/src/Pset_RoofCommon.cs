/*
 * Declares read-only common roof values: a reference identifier, a fire rating label and an
 * IfcBoolean external flag.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_RoofCommon
/// </summary>
public interface Pset_RoofCommon {

  IfcIdentifier Reference { get; }
  IfcLabel FireRating { get; }
  IfcBoolean IsExternal { get; }
}

}
