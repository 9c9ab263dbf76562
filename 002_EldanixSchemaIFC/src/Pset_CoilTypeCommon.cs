/*
 * Read-only contract for common coil type ratings: PBound temperature and airflow ranges, sensible
 * and latent capacities, and an IfcReal UA value.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CoilTypeCommon {
        PBound<IfcThermodynamicTemperatureMeasure> OperationalTemperatureRange { get; }
        PBound<IfcVolumetricFlowRateMeasure> AirflowRateRange { get; }
        IfcPowerMeasure NominalSensibleCapacity { get; }
        IfcPowerMeasure NominalLatentCapacity { get; }
        IfcReal NominalUA { get; }
    }

}
