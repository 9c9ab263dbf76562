namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Change action of a IfcOwnerHistory.
    /// </summary>
    public enum Ifc2X3OwnerHistoryChangeAction
    {
        /// <summary>
        /// No change.
        /// </summary>
        NoChange = 0,

        /// <summary>
        /// Modified.
        /// </summary>
        Modified,
        
        /// <summary>
        /// Added.
        /// </summary>
        Added,
        
        /// <summary>
        /// Deleted.
        /// </summary>
        Deleted
    }
}
