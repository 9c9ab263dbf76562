namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Axis type for Ifc grid axis.
    /// </summary>
    public enum Ifc2X3GridAxisType
    {
        /// <summary>
        /// X axis.
        /// </summary>
        U = 0,

        /// <summary>
        /// Y axis.
        /// </summary>
        V,

        /// <summary>
        /// Z axis.
        /// </summary>
        W
    }
}
