/*
 * Declares read-only pump history: the two efficiencies as plain IfcTimeSeries, and pressure rise,
 * rotation speed, flow rate and power as typed PTimeSeries.
 */
#pragma warning disable 1591
using Eldanix;
using Eldanix.Data;
using Eldanix.Data.Xml;
using Eldanix.Extensions;

namespace Eldanix.Schema.IFC {
/// <summary>
/// Pset_PumpPHistory
/// </summary>
public interface Pset_PumpPHistory { 

  IfcTimeSeries MechanicalEfficiency { get; }
  IfcTimeSeries OverallEfficiency { get; }
  PTimeSeries<IfcPressureMeasure> PressureRise { get; }
  PTimeSeries<IfcRotationalFrequencyMeasure> RotationSpeed { get; }
  PTimeSeries<IfcVolumetricFlowRateMeasure> Flowrate { get; }
  PTimeSeries<IfcPowerMeasure> Power { get; }
}

}
