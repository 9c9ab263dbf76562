/*
 * Declares read-only pump type data: three PBound ranges, connection size, casing, impeller and
 * seal materials, suction head and nominal rotation speed.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_PumpTypeCommon
/// </summary>
public interface Pset_PumpTypeCommon { 

  /// <summary>
  /// This range is of mass flow rate, not of volumetric flow rate as in the gas terminal set.
  /// </summary>
  PBound<IfcMassFlowRateMeasure> FlowRateRange { get; }
  PBound<IfcPressureMeasure> FlowResistenceRange { get; }  
  IfcPositiveLengthMeasure ConnectionSize { get; }  
  IfcMaterial CasingMaterial { get; }  
  IfcMaterial ImpellerMaterial { get; }  
  IfcMaterial ImpellerSealMaterial { get; }  
  PBound<IfcThermodynamicTemperatureMeasure> TemperatureRange { get; }  
  IfcPressureMeasure NetPositiveSuctionHead { get; }
  IfcRotationalFrequencyMeasure NominalRotationSpeed { get; }
}
}
