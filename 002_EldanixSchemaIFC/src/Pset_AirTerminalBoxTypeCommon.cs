/*
 * Read-only contract for the common properties of an air terminal box type: flow and pressure
 * values, arrangement and reheat enumerations, feature flags, material and physical sizes.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirTerminalBoxTypeCommon {
        /// <summary>
        /// Holds one flow measure rather than a PBound, so a range has to fit in a single value
        /// here.
        /// </summary>
        IfcVolumetricFlowRateMeasure AirflowRateRange { get; }
        IfcPressureMeasure AirPressureRange { get; }
        IfcVolumetricFlowRateMeasure NominalAirFlowRate { get; }
        PEnum_AirTerminalBoxArrangementType ArrangementType { get; }
        PEnum_AirTerminalBoxReheatType ReheatType { get; }
        IfcBoolean HasSoundAttenuator { get; }
        IfcBoolean HasReturnAir { get; }
        IfcBoolean HasFan { get; }
        IfcPressureMeasure NominalInletAirPressure { get; }
        IfcPositiveLengthMeasure NominalDamperDiameter { get; }
        IfcMaterial Material { get; }
        IfcLengthMeasure HousingThickness { get; }
        IfcThermodynamicTemperatureMeasure OperationTemperatureRange { get; }
        IfcPositiveRatioMeasure ReturnAirFractionRange { get; }
        IfcMassMeasure Weight { get; }
    }

}
