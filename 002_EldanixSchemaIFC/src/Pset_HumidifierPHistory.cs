/*
 * Declares read-only humidifier history: time series of atmospheric pressure and saturation
 * efficiency, plus two PTable members, each typed by a value and a volumetric flow rate.
 */
#pragma warning disable 1591
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_HumidifierPHistory
/// </summary>
public interface Pset_HumidifierPHistory { 

  PTimeSeries<IfcPressureMeasure> AtmosphericPressure { get; }
  PTimeSeries<IfcReal> SaturationEfficiency { get; }  
  PTable<IfcReal, IfcVolumetricFlowRateMeasure> SaturationEfficiencyCurve { get; }
  PTable<IfcPressureMeasure, IfcVolumetricFlowRateMeasure> AirPressureDropCurve { get; }
}

}
