namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Same shape as the hydraulic set, but for air. Code that reaches both sets by name must use
    /// InputFlowrate here and InputFlowRate there.
    /// </summary>
    public interface Pset_ActuatorTypePneumaticActuator {
        /// <summary>
        /// <para>
        /// Value of the input air pressure associated with the provided torque, thrust force or spring balance ratings.
        /// </para>
        /// </summary>
        IfcPressureMeasure InputPressure { get; }
        /// <summary>
        /// <para>
        /// Value of the input air flow rate associated with the provided rate of movement (angular or linear)
        /// or rotational speed ratings.
        /// </para>
        /// </summary>
        IfcVolumetricFlowRateMeasure InputFlowrate { get; }
    }

}
