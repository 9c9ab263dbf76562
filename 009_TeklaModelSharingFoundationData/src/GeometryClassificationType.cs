namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Type of the geometry classification.
    /// </summary>
    public enum GeometryClassificationType
    {
        /// <summary>
        /// Invalid classification.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Classified by the bounding box.
        /// </summary>
        BoundingBox = 1,

        /// <summary>
        /// Classified by the bounding box and the geometry distances.
        /// </summary>
        Geometry = 2,

        /// <summary>
        /// Classified by the bounding box, the geometry distances, the volume and the centeroid.
        /// </summary>
        Solid = 3
    }
}
