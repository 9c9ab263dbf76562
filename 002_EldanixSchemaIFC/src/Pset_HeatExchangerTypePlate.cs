/*
 * Declares one read-only value for plate heat exchangers, the plate count as an IfcInteger.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_HeatExchangerTypePlate
/// </summary>
public interface Pset_HeatExchangerTypePlate { 

  IfcInteger NumberOfPlates { get; }  
}

}
