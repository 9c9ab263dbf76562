namespace Eldanix.Schema.IFC {
    /// <summary>
    /// <para>
    /// Selects the characteristics of a flooring covering.
    /// </para>
    /// </summary>
    [System.ComponentModel.Category( "Flooring" )]
    public interface Pset_CoveringFlooring {
        /// <summary>
        /// Read-only, unlike the ceiling and common covering sets, which are settable.
        /// </summary>
        IfcBoolean HasNonSkidSurface { get; }
        IfcBoolean HasAntiStaticSurface { get; }
    }

}
