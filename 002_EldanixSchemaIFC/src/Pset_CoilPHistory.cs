/*
 * Read-only contract for coil history, mixing typed PTimeSeries for pressure and velocity with
 * plain IfcTimeSeries curves.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_CoilPHistory {
        PTimeSeries<IfcPressureMeasure> AtmosphericPressure { get; }
        IfcTimeSeries AirPressureDropCurve { get; }
        IfcTimeSeries SoundCurve { get; }
        PTimeSeries<IfcLinearVelocityMeasure> FaceVelocity { get; }
    }

}
