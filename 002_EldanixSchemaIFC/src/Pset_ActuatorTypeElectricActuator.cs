namespace Eldanix.Schema.IFC {
    public interface Pset_ActuatorTypeElectricActuator {
        /// <summary>
        /// Read this together with ElectricActuatorType, which says whether power or current was
        /// chosen.
        /// </summary>
        IfcPowerMeasure ActuatorInputPower { get; }
        /// <summary>
        /// <para>
        /// Selects between being able to set a desired input power or input current to achieve the required
        /// torque or thrust force ratings.
        /// </para>
        /// </summary>
        PEnum_ElectricActuatorType ElectricActuatorType { get; }
    }

}
