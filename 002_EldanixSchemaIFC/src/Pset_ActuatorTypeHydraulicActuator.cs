namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Input pressure and flow rate are the liquid supply conditions under which the torque, force
    /// and speed ratings hold.
    /// </summary>
    public interface Pset_ActuatorTypeHydraulicActuator {
        /// <summary>
        /// <para>
        /// Value of the input liquid pressure associated with the provided torque or force ratings.
        /// </para>
        /// </summary>
        IfcPressureMeasure InputPressure { get; }
        /// <summary>
        /// <para>
        /// Value of the input liquid flow rate associated with the provided rate of movement (angular or linear)
        /// or rotational speed ratings.
        /// </para>
        /// </summary>
        IfcVolumetricFlowRateMeasure InputFlowRate { get; }
    }

}
