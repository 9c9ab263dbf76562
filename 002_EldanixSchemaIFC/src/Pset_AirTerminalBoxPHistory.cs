using System.Linq;

namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Operating history of an air terminal box. The PTimeSeries members fix the measure type of
    /// their values, while Sound and AirflowCurve use the untyped IfcTimeSeries.
    /// </summary>
    public interface Pset_AirTerminalBoxPHistory {

        /// <summary>
        /// <para>
        /// Selects the number of degrees of angular change in the position of a damper.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// It is measured along the prime axis of the damper blade, e.g., for a single damper blade with a centrally
        /// located axis of rotation, it represents the angular displacement of the blade from the plane contained
        /// within the edges of the damper opening.
        /// </para>
        /// <para>
        /// For a multiple-section opposed blade damper, it represents the angular displacement of the tangents
        /// associated with the left-most edges of each respective blade.
        /// </para>
        /// </remarks>
        PTimeSeries<IfcPositiveRatioMeasure> DamperPosition { get; }
        /// <summary>
        /// <para>
        /// Selects the pressure estimated to act normal to the unit, exerted by the atmosphere at the location of
        /// the unit.
        /// </para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// This includes wind effects as well as the effect of altitude.
        /// </para>
        /// </remarks>
        PTimeSeries<IfcPressureMeasure> AtmosphericPressure { get; }

        /// <summary>
        /// The declaration carries no value type, so callers must know it themselves.
        /// </summary>
        IfcTimeSeries Sound { get; }
        IfcTimeSeries AirflowCurve { get; }
    }

}
