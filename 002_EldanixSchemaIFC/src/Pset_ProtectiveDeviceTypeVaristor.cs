/*
 * Declares one read-only varistor kind as a PEnum_VaristorType, grouped under a Category label for
 * property-browsing tools.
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
/// Pset_ProtectiveDeviceTypeVaristor
/// </summary>
[Category("Varistor")]
public interface Pset_ProtectiveDeviceTypeVaristor { 

  PEnum_VaristorType VaristorType { get; }
}
}
