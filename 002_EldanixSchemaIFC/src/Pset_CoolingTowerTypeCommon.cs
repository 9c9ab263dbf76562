/*
 * Read-only contract for cooling tower types. It holds nominal capacity, circuit, flow, spray and
 * control enumerations, cell count, basin volume, lift, water requirement, temperatures, casing
 * and fill materials, and weight.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CoolingTowerTypeCommon {
        IfcPowerMeasure NominalCapacity { get; }
        PEnum_CoolingTowerCircuitType CircuitType { get; }
        PEnum_CoolingTowerFlowArrangement FlowArrangement { get; }
        PEnum_CoolingTowerSprayType SprayType { get; }
        PEnum_CoolingTowerCapacityControl CapacityControl { get; }
        PEnum_CoolingTowerControlStrategy ControlStrategy { get; }
        IfcInteger NumberOfCells { get; }
        IfcVolumeMeasure BasinReserveVolume { get; }
        IfcPositiveLengthMeasure LiftElevationDifference { get; }
        IfcVolumetricFlowRateMeasure WaterRequirement { get; }
        /// <summary>
        /// OperationTemperatureRange holds a single temperature measure, not a PBound like the coil
        /// and cooled beam ranges.
        /// </summary>
        IfcThermodynamicTemperatureMeasure OperationTemperatureRange { get; }
        IfcMaterial CasingMaterial { get; }
        IfcMaterial FillMaterial { get; }
        IfcMassMeasure Weight { get; }
        IfcThermodynamicTemperatureMeasure AmbientDesignDryBulbTemperature { get; }
        IfcThermodynamicTemperatureMeasure AmbientDesignWetBulbTemperature { get; }
    }

}
