namespace Tekla.ModelSharingFoundation.Interactor
{
    /// <summary>
    /// Selector Type.
    /// </summary>
    public enum SelectorType
    {
        /// <summary>
        /// Default hit select
        /// </summary>
        Normal = 0,
        
        /// <summary>
        /// add selector
        /// </summary>
        Add,
        
        /// <summary>
        /// Remove selector
        /// </summary>
        Remove,
        
        /// <summary>
        /// Exclusive or selector
        /// </summary>
        ExclusiveOr,
        
        /// <summary>
        /// Query hit selector
        /// </summary>
        Query
    }
}
