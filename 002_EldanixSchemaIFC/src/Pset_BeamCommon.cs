using System;

namespace Eldanix.Schema.IFC {
    public interface Pset_BeamCommon {
        IfcIdentifier Reference { get; }
        /// <summary>
        /// Span must be greater than zero, while Slope may be any angle.
        /// </summary>
        IfcPositiveLengthMeasure Span { get; }
        IfcPlaneAngleMeasure Slope { get; }
        /// <summary>
        /// IsExternal and LoadBearing are two-valued, so an unknown state cannot be recorded.
        /// </summary>
        IfcBoolean IsExternal { get; }
        IfcBoolean LoadBearing { get; }
        /// <summary>
        /// <para>
        /// Designates the hours the beam will resist fire expressed as REI or by the NEMA designations 1, 2, 3,
        /// 4, 5, or 6.
        /// </para>
        /// </summary>
        IfcLabel FireRating { get; }
    }

}
