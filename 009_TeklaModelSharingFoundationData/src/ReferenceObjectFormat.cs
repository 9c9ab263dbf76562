namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Type of the reference object classification.
    /// </summary>
    public enum ReferenceObjectFormat
    {
        /// <summary>
        /// IFC 2x3 TC1
        /// </summary>
        Ifc = 0,

        /// <summary>
        /// Tekla Structures format
        /// </summary>
        WebViewerXml,

        /// <summary>
        /// Cadmatic reference
        /// </summary>
        Cadmatic,

        /// <summary>
        /// AutoCAD Plant 3D reference
        /// </summary>
        Dwg,

        /// <summary>
        /// CAD reference type.
        /// </summary>
        Dgn
    }
}
