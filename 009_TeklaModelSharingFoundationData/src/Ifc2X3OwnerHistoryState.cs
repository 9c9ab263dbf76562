namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// State of a IfcOwnerHistory
    /// </summary>
    public enum Ifc2X3OwnerHistoryState
    {
        /// <summary>
        /// It should be defined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// ReadWrite
        /// </summary>
        ReadWrite,

        /// <summary>
        /// ReadOnly
        /// </summary>
        ReadOnly,

        /// <summary>
        /// Locked
        /// </summary>
        Locked,

        /// <summary>
        /// ReadWriteLocked
        /// </summary>
        ReadWriteLocked,

        /// <summary>
        /// ReadOnlyLocked
        /// </summary>
        ReadOnlyLocked
    }
}
