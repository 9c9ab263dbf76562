namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Projection type of a projection in a 3D camera.
    /// </summary>
    public enum ProjectionType
    {
        /// <summary>
        /// Orthogonal.
        /// </summary>
        Orthogonal = 0,

        /// <summary>
        /// Perspective.
        /// </summary>
        Perspective = 1,

        ProjectionOrthogonal = Orthogonal, ProjectionPerspective = Perspective
    }
}
