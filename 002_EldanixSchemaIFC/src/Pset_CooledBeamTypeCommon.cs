/*
 * Read-only contract for common cooled beam type properties. It holds mounting and control
 * options, a water pressure range, material, and nominal cooling and heating ratings with their
 * temperatures and water flows. It also holds lighting and pipe connection enumerations, finish
 * colour, weight and coil dimensions.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CooledBeamTypeCommon {
        IfcBoolean IsFreeHanging { get; }
        /// <summary>Similar to "Pset_TerminalUnitPHistoryChilledWater.WaterFlowControlType".</summary>
        PEnum_CooledBeamWaterFlowControlSystemType WaterFlowControlSystemType { get; }
        /// <summary>
        /// Water pressure is a PBound, whereas the nominal cooling and heating values below are
        /// single measures.
        /// </summary>
        PBound<IfcPressureMeasure> WaterPressureRange { get; }
        IfcMaterial Material { get; }
        IfcPowerMeasure NominalCoolingCapacity { get; }
        /// <summary>Similar to "Pset_TerminalUnitPHistoryChilledWater.SurroundingAirTemperature".</summary>
        IfcThermodynamicTemperatureMeasure NominalSurroundingTemperatureCooling { get; }
        /// <summary>Selects the percentage moisture content in the surrounding air.</summary>
        IfcPositiveRatioMeasure NominalSurroundingHumidityCooling { get; }
        /// <summary>Similar to "Pset_TerminalUnitPHistoryChilledWater.SupplyWaterTemperature".</summary>
        IfcThermodynamicTemperatureMeasure NominalSupplyWaterTemperatureCooling { get; }
        /// <summary>Similar to "Pset_TerminalUnitPHistoryChilledWater.ReturnWaterTemperature".</summary>
        IfcThermodynamicTemperatureMeasure NominalReturnWaterTemperatureCooling { get; }
        /// <summary>Similar to "Pset_TerminalUnitPHistoryChilledWater.WaterFlowRate".</summary>
        IfcVolumetricFlowRateMeasure NominalWaterFlowCooling { get; }
        /// <summary>
        /// The heating members from here mirror the cooling group above but have no humidity
        /// member.
        /// </summary>
        IfcPowerMeasure NominalHeatingCapacity { get; }
        IfcThermodynamicTemperatureMeasure NominalSurroundingTemperatureHeating { get; }
        IfcThermodynamicTemperatureMeasure NominalSupplyWaterTemperatureHeating { get; }
        IfcThermodynamicTemperatureMeasure NominalReturnWaterTemperatureHeating { get; }
        IfcVolumetricFlowRateMeasure NominalWaterFlowHeating { get; }
        PEnum_CooledBeamIntegratedLightingType IntegratedLightingType { get; }
        PEnum_CooledBeamPipeConnection PipeConnectionEnum { get; }
        IfcLabel FinishColor { get; }
        IfcMassMeasure Weight { get; }
        /// <summary>
        /// Coil length, coil width and connection size are plain length measures, not positive
        /// lengths.
        /// </summary>
        IfcLengthMeasure CoilLength { get; }
        IfcLengthMeasure CoilWidth { get; }
        IfcLengthMeasure ConnectionSize { get; }
    }

}
