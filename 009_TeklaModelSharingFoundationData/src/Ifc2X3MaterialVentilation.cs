namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Ventilation for a IfcMaterialLayer
    /// </summary>
    public enum Ifc2X3MaterialVentilation
    {
        /// <summary>
        /// Invalid by default.
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// Ventilated - Internal ventilation is planned for the material layer to achieve air circulation.
        /// </summary>
        True = 1,

        /// <summary>
        /// NotVentilated - No internal ventilation is planned for the material layer.
        /// </summary>
        False = 2
    }
}
