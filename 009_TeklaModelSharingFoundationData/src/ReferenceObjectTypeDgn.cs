namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Reference object types from CAD formats such as DGN.
    /// </summary>
    public enum ReferenceObjectTypeDgn
    {
        /// <summary>
        /// Invalid type.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Cell / MsCell MText
        /// </summary>
        Cell,

        /// <summary>
        /// BSpline Surface
        /// </summary>
        BSplineSurface,

        /// <summary>
        /// Shape MpLine MpPolygon
        /// </summary>
        Shape,

        /// <summary>
        /// Cone
        /// </summary>
        Cone,

        /// <summary>
        /// ComplexChain
        /// </summary>
        ComplexChain,

        /// <summary>
        /// ComplexShape
        /// </summary>
        ComplexShape,

        /// <summary>
        /// Surface 3D
        /// </summary>
        Surface3D,

        /// <summary>
        /// SolidElement
        /// </summary>
        Solid3D,

        /// <summary>
        /// Symbol reference.
        /// </summary>
        SymbolReference,

        /// <summary>
        /// SmartSolid
        /// </summary>
        SmartSolid,

        /// <summary>
        /// Mesh
        /// </summary>
        Mesh,
    }
}
