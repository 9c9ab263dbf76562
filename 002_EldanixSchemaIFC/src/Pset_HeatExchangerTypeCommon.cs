/*
 * Declares read-only heat exchanger values: the arrangement kind and the shell material as an
 * IfcMaterial.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_HeatExchangerTypeCommon
/// </summary>
public interface Pset_HeatExchangerTypeCommon { 

  PEnum_HeatExchangerArrangement Arrangement { get; }
  IfcMaterial ShellMaterial { get; }  
}

}
