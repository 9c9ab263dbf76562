/*
 * Read-only contract exposing an actuator type's fail position and manual override flag.
 */
namespace Eldanix.Schema.IFC {
    public interface Pset_ActuatorTypeCommon {
        PEnum_FailPosition FailPosition { get; }
        IfcBoolean ManualOverride { get; }
    }

}
