namespace Eldanix.Schema.IFC {
    public interface Pset_ActuatorTypeLinearActuation {
        /// <summary>
        /// Force pairs with Stroke, and both apply to linear actuation.
        /// </summary>
        IfcForceMeasure Force { get; }
        /// <summary>
        /// <para>
        /// Selects the distance traveled by the actuator when the actuation is linear.
        /// </para>
        /// </summary>
        IfcLengthMeasure Stroke { get; }
    }

}
