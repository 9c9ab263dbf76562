/*
 * Declares one read-only fuse disconnector kind as a PEnum_FuseDisconnectorType, grouped under a
 * Category label for property-browsing tools.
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
/// Pset_ProtectiveDeviceTypeFuseDisconnector
/// </summary>
[Category("Fuse Disconnector")]
public interface Pset_ProtectiveDeviceTypeFuseDisconnector { 

  PEnum_FuseDisconnectorType FuseDisconnectorType { get; }
} 
}
