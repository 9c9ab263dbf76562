/*
 * Declares one read-only sensitivity current for residual current switches, matching the member of
 * the same name in the circuit breaker sets.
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
/// Pset_ProtectiveDeviceTypeResidualCurrentSwitch
/// </summary>
[Category("Residual Current Switch")]
public interface Pset_ProtectiveDeviceTypeResidualCurrentSwitch { 

  IfcElectricCurrentMeasure Sensitivity { get; }
}
}
