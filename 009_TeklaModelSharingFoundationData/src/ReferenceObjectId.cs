namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Id of the reference object. Integer value.
    /// </summary>
    public enum ReferenceObjectId
    {
        /// <summary>
        /// Invalid id.
        /// </summary>
        Invalid = 0,
    }
}
