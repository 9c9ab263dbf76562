/*
 * Declares one read-only member, ConnectionType, typed as an IfcPropertyListValue of IfcLabel
 * rather than a single label.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PipeConnection
/// </summary>
public interface Pset_PipeConnection {
  IfcPropertyListValue<IfcLabel> ConnectionType { get; }
}

}
