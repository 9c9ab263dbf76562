namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Guid types.
    /// </summary>
    public enum ReferenceObjectGuidType
    {
        /// <summary>
        /// Invalid Guid.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Microsoft Guid format.
        /// </summary>
        MicrosoftGuid,

        /// <summary>
        /// Cadmatic Guid format.
        /// </summary>
        CadmaticId,

        /// <summary>
        /// Spatial hash. For example MD5.
        /// </summary>
        SpatialHash
    }
}
