/*
 * Declares one read-only circuit breaker kind, a PEnum_CircuitBreakerType, grouped under a
 * Category label for tools that read System.ComponentModel metadata.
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
/// Pset_ProtectiveDeviceTypeCircuitBreaker
/// </summary>
[Category("Circuit Breaker")]
public interface Pset_ProtectiveDeviceTypeCircuitBreaker { 

  PEnum_CircuitBreakerType CircuitBreakerType { get; }  
}

}
