namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Sense for axis of a IfcMaterialLayerSetUsage
    /// </summary>
    public enum Ifc2X3MaterialSense
    {
        /// <summary>
        /// Invalid by default.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Positive material layers progress towards the positive direction of the selected axis.
        /// </summary>
        Positive = 1,
        
        /// <summary>
        /// Negative material layers progress towards the negative direction of the selected axis.
        /// </summary>
        Negative = 2
    }
}
