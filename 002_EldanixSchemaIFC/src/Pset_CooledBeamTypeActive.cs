/*
 * Read-only contract for active cooled beam types: airflow configuration, a PBound airflow range,
 * supply connection type and connection size.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CooledBeamTypeActive {
        PEnum_CooledBeamActiveAirFlowConfigurationType AirFlowConfiguration { get; }
        PBound<IfcVolumetricFlowRateMeasure> AirflowRateRange { get; }
        PEnum_CooledBeamSupplyAirConnectionType SupplyAirConnectionType { get; }
        IfcLengthMeasure ConnectionSize { get; }
    }

}
