using System.Linq;

namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Operating history of an air terminal. The series record values over time, while the two
    /// tables relate a value to a length.
    /// </summary>
    public interface Pset_AirTerminalPHistory {

        /// <summary>
        /// <para>
        /// Selects the volume of air flowing past the inlet, outlet or discharge area of a component, pipe, or duct
        /// per second.
        /// </para>
        /// </summary>
        /// <remarks>
        /// The inlet, outlet or discharge area of a duct is considered open and has area determined as specified. Air
        /// density is converted from reference to operating conditions, if necessary. Air flow includes infiltration
        /// flows but does not include condensation.
        /// </remarks>
        PTimeSeries<IfcVolumetricFlowRateMeasure> AirFlowRate { get; }

        PTimeSeries<IfcLinearVelocityMeasure> NeckAirVelocity { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> SupplyAirTemperatureHeating { get; }
        PTimeSeries<IfcThermodynamicTemperatureMeasure> SupplyAirTemperatureCooling { get; }
        PTimeSeries<IfcPressureMeasure> PressureDrop { get; }
        /// <summary>
        /// Both tables pair each value with a length rather than a time, unlike the series above.
        /// </summary>
        PTable<IfcReal, IfcLengthMeasure> InductionRatio { get; }
        PTable<IfcLinearVelocityMeasure, IfcLengthMeasure> CenterlineAirVelocity { get; }
    }

}
