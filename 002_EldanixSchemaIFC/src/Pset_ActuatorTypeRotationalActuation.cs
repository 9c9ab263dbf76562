namespace Eldanix.Schema.IFC {
    public interface Pset_ActuatorTypeRotationalActuation {
        /// <summary>
        /// Torque pairs with RangeAngle, the largest angular displacement the actuator permits.
        /// </summary>
        IfcTorqueMeasure Torque { get; }
        /// <summary>
        /// <para>
        /// Selects the maximum number of degrees of angular displacement permitted by the actuator.
        /// </para>
        /// </summary>
        IfcPlaneAngleMeasure RangeAngle { get; }
    }

}
