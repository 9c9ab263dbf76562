/*
 * Declares one read-only outlet value under a Category label.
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
/// Pset_OutletTypeCommon
/// </summary>
[Category("Outlet")]
public interface Pset_OutletTypeCommon {
  /// <summary>
  /// Besides true and false, IfcLogical admits an unknown state.
  /// </summary>
  IfcLogical IsPluggableOutlet { get; }
}

}
