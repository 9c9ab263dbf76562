namespace Eldanix.Schema.IFC {
    public interface Pset_ColumnCommon {
        /// <summary>
        /// Same fields as Pset_BeamCommon except Span.
        /// </summary>
        IfcIdentifier Reference { get; }
        IfcPlaneAngleMeasure Slope { get; }
        IfcBoolean IsExternal { get; }
        IfcBoolean LoadBearing { get; }
        /// <summary>
        /// <para>
        /// Designates the fire rating expressed as REI for columns, or the NEMA designations 1, 2, 3, 4, 5, or 6.
        /// </para>
        /// </summary>
        IfcLabel FireRating { get; }
    }

}
