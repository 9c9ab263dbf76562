/*
 * Declares read-only gas appliance values: the appliance kind and the flue kind, each typed by its
 * own PEnum_ type.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_GasTerminalTypeGasAppliance
/// </summary>
public interface Pset_GasTerminalTypeGasAppliance { 

  PEnum_GasApplianceType GasApplianceType { get; } 
  PEnum_FlueType FlueType { get; }
}

}
