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
        SpatialHash,

        /// <summary>
        /// Type 1 object with no guid of its own (degree below 64): old-format ids number it by index.
        /// </summary>
        IDegLt64_RObType1_NoGuid,

        /// <summary>
        /// Type 1 object with no guid of its own (degree 64 or more): old-format ids number it by index.
        /// </summary>
        IDegGtEq64_RObType1_NoGuid
    }
}
