/*
 * Declares one read-only value for interceptor types, a reference held as an IfcIdentifier.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_InterceptorTypeCommon
/// </summary>
public interface Pset_InterceptorTypeCommon {

  IfcIdentifier Reference { get; }
}

}
