/*
 * Declares one read-only sensitivity current for residual current circuit breakers; the residual
 * current switch and earth leakage sets declare the same member.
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
/// Pset_ProtectiveDeviceTypeResidualCurrentCircuitBreaker
/// </summary>
[Category("Residual Current Circuit Breaker")]
public interface Pset_ProtectiveDeviceTypeResidualCurrentCircuitBreaker { 

  IfcElectricCurrentMeasure Sensitivity { get; }
}
}
