/*
 * Read-only contract for cooled beam history in which every member is a PTimeSeries of a specific
 * measure. It covers cooling and heating capacities, water flows, correction factors, pressure
 * drop, and supply and return water temperatures.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CooledBeamPHistory {
        PTimeSeries<IfcPowerMeasure> TotalCoolingCapacity { get; }
        PTimeSeries<IfcPowerMeasure> TotalHeatingCapacity { get; }
        PTimeSeries<IfcPowerMeasure> BeamCoolingCapacity { get; }
        PTimeSeries<IfcPowerMeasure> BeamHeatingCapacity { get; }
        PTimeSeries<IfcVolumetricFlowRateMeasure> CoolingWaterFlowRate { get; }
        PTimeSeries<IfcVolumetricFlowRateMeasure> HeatingWaterFlowRate { get; }
        PTimeSeries<IfcReal> CorrectionFactorForCooling { get; }
        PTimeSeries<IfcReal> CorrectionFactorForHeating { get; }
        PTimeSeries<IfcPressureMeasure> WaterPressureDropCurves { get; }
        /// <summary>
        /// Supply and return temperatures for cooling and heating are four members of one type, so
        /// values must be matched to members by name.
        /// </summary>
        PTimeSeries<IfcThermodynamicTemperatureMeasure> SupplyWaterTemperatureCooling { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> ReturnWaterTemperatureCooling { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> SupplyWaterTemperatureHeating { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> ReturnWaterTemperatureHeating { get; }
    }

}
