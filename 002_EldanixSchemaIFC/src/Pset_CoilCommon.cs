namespace Eldanix.Schema.IFC {
    /// <summary>
    /// Value for each occurrence. Rated values for a coil type sit in Pset_CoilTypeCommon.
    /// </summary>
    [System.ComponentModel.Description( "Common property set for coil occurrences." )]
    public interface Pset_CoilCommon {
        /// <summary>
        /// <para>
        /// Determines whether sound attenuation is designed into the coil, e.g., by installing the coil panels pack so
        /// that they are closed at the ends except where necessary to permit connectivity.
        /// </para>
        /// </summary>
        IfcBoolean HasSoundAttenuation { get; }
    }

}
