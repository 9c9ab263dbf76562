namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Supported types.
    /// </summary>
    public enum ReferenceObjectTypeWebViewerXml
    {
        /// <summary>
        /// Invalid type.
        /// </summary>
        Invalid = 0,        

        /// <summary>
        /// Straight beam.
        /// </summary>
        Beam,

        /// <summary>
        /// Straight poly beam.
        /// </summary>
        PolyBeam,

        /// <summary>
        /// Contour plate.
        /// </summary>
        ContourPlate,

        /// <summary>
        /// Curved beam.
        /// </summary>
        CurvedBeam
    }
}
