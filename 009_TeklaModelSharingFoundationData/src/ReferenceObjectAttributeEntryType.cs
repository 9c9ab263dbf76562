namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Valid reference object attribute entry types.
    /// These are in built-inattribute entry types.
    /// </summary>
    public enum ReferenceObjectAttributeEntryType
    {
        /// <summary>
        /// Invalid type.
        /// </summary>
        Invalid = 0,

        /// <summary>
        /// Web viewer style xml attributes.
        /// </summary>
        WebViewerXmlAttributes,

        /// <summary>
        /// IFC 2x3 property set.
        /// </summary>
        Ifc2X3PropertySet,

        /// <summary>
        /// IFC 2x3 profile: Arbitrary closed profile profile
        /// </summary>
        Ifc2X3ArbitraryClosedProfile,

        /// <summary>
        /// IFC 2x3 Profile: C-shape profile
        /// </summary>
        Ifc2X3CShapeProfile,

        /// <summary>
        /// IFC 2x3 Profile: Circle hollow profile
        /// </summary>
        Ifc2X3CircleHollowProfile,
        
        /// <summary>
        /// IFC 2x3 Profile: Circle profile
        /// </summary>
        Ifc2X3CircleProfile,

        /// <summary>
        /// IFC 2x3 Profile: Ellipse profile
        /// </summary>
        Ifc2X3EllipseProfile,

        /// <summary>
        /// IFC 2x3 Profile: I-shape profile
        /// </summary>
        Ifc2X3IShapeProfile,

        /// <summary>
        /// IFC 2x3 Profile: L-shape profile
        /// </summary>
        Ifc2X3LShapeProfile,

        /// <summary>
        /// IFC 2x3 Profile: Rectangle hollow profile
        /// </summary>
        Ifc2X3RectangleHollowProfile,

        /// <summary>
        /// IFC 2x3 Profile: Rectangle profile
        /// </summary>
        Ifc2X3RectangleProfile,

        /// <summary>
        /// IFC 2x3 profile: T-shape (I-shape) profile
        /// </summary>
        Ifc2X3TShapeProfile,

        /// <summary>
        /// IFC 2x3 profile: U-shape profile
        /// </summary>
        Ifc2X3UShapeProfile,

        /// <summary>
        /// IFC 2x3 profile: Z-shape profile
        /// </summary>
        Ifc2X3ZShapeProfile,

        // Material

        /// <summary>
        /// IFC 2x3 Material (single)
        /// </summary>
        Ifc2X3Material,

        /// <summary>
        /// IFC 2x3 MaterialLayerSetUsage for structural members
        /// </summary>
        Ifc2X3MaterialLayerSetUsage,

        CShapeProfile = Ifc2X3CShapeProfile, CircleHollowProfile = Ifc2X3CircleHollowProfile, CircleProfile = Ifc2X3CircleProfile, EllipseProfile = Ifc2X3EllipseProfile, IShapeProfile = Ifc2X3IShapeProfile, LShapeProfile = Ifc2X3LShapeProfile,
        RectangleHollowProfile = Ifc2X3RectangleHollowProfile, RectangleProfile = Ifc2X3RectangleProfile, TShapeProfile = Ifc2X3TShapeProfile, UShapeProfile = Ifc2X3UShapeProfile, ZShapeProfile = Ifc2X3ZShapeProfile,
        CustomProfile = Ifc2X3ArbitraryClosedProfile, CustomPropertySet = Ifc2X3PropertySet, WebViewerXml = WebViewerXmlAttributes, Material = Ifc2X3Material, MaterialLayerSetUsage = Ifc2X3MaterialLayerSetUsage
    }
}
