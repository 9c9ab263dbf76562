/*
 * Read-only contract describing an air-side system: identifying labels, two enumerated
 * classifications, and flow, power, ratio and temperature-delta values. Only getters are declared,
 * so nothing can be assigned through this interface.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_AirSideSystemInformation {
        IfcLabel Name { get; }
        IfcLabel Description { get; }
        PEnum_AirSideSystemType AirSideSystemType { get; }
        PEnum_AirSideDistributionType AirSideSystemDistributionType { get; }
        IfcVolumetricFlowRateMeasure TotalAirFlow { get; }
        IfcPowerMeasure EnergyGainTotal { get; }
        /// <summary>
        /// Total and sensible airflow share one flow measure type, so the compiler cannot stop them
        /// being swapped; only the member names keep them apart.
        /// </summary>
        IfcVolumetricFlowRateMeasure AirFlowSensible { get; }
        IfcPowerMeasure EnergyGainSensible { get; }
        IfcPowerMeasure EnergyLoss { get; }
        IfcPositiveRatioMeasure LightingDiversity { get; }
        IfcPositiveRatioMeasure InfiltrationDiversitySummer { get; }
        IfcPositiveRatioMeasure InfiltrationDiversityWinter { get; }
        IfcPositiveRatioMeasure ApplianceDiversity { get; }
        IfcPositiveRatioMeasure LoadSafetyFactor { get; }
        IfcThermodynamicTemperatureMeasure HeatingTemperatureDelta { get; }
        IfcThermodynamicTemperatureMeasure CoolingTemperatureDelta { get; }
        IfcVolumetricFlowRateMeasure Ventilation { get; }
        IfcPowerMeasure FanPower { get; }
    }

}
