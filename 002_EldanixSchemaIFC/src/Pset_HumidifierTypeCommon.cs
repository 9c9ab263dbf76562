/*
 * Declares read-only humidifier type values: application and internal control kinds, weight, and
 * nominal moisture gain as a mass flow rate. Nominal air flow and water requirement are volumetric
 * flow rates.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Generatoed From:
/// Pset_HumidifierTypeCommon
/// </summary>
public interface Pset_HumidifierTypeCommon {

  PEnum_HumidifierApplication Application { get; }
  IfcMassMeasure Weight { get; }
  IfcMassFlowRateMeasure NominalMoistureGain { get; }
  IfcVolumetricFlowRateMeasure NominalAirFlowRate { get; }
  PEnum_HumidifierInternalControl InternalControl { get; }  
  IfcVolumetricFlowRateMeasure WaterRequirement { get; }
}
}
