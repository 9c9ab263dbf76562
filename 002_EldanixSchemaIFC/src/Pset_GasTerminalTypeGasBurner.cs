/*
 * Declares one read-only value for gas burner types, the burner kind as a PEnum_GasBurnerType.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_GasTerminalTypeGasBurner
/// </summary>
public interface Pset_GasTerminalTypeGasBurner { 

  PEnum_GasBurnerType GasBurnerType { get; }
}

}
