namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Reference object types for Dwg (AutoCAD)
    /// </summary>
    public enum ReferenceObjectTypeDwg
    {
        /// <summary>
        /// Invalid reference object type
        /// </summary>
        Invalid = 0,
        
        /// <summary>
        /// AcDbBlockTableRecord
        /// </summary>
        Blocktable,
        
        /// <summary>
        /// AcDbProxyEntity
        /// </summary>
        Proxy,

        /// <summary>
        /// AcDbText
        /// </summary>
        Text,

        /// <summary>
        /// AcDbMText
        /// </summary>
        MText,

        /// <summary>
        /// AcDbRText
        /// </summary>
        RText,

        /// <summary>
        /// AcDbPolyFaceMesh
        /// </summary>
        PolyfaceMesh,

        /// <summary>
        /// AcDbPolygonMesh
        /// </summary>
        PolygonMesh,

        /// <summary>
        /// AcDbPolyline
        /// </summary>
        Polyline,

        /// <summary>
        /// AcDbCircle
        /// </summary>
        Circle,

        /// <summary>
        /// AcDbSolid3d
        /// </summary>
        Solid3d,

        /// <summary>
        /// AcDbBody
        /// </summary>
        Body,

        /// <summary>
        /// AcDbRegion
        /// </summary>
        Region,

        /// <summary>
        /// AecDbMvBlockRef
        /// </summary>
        AecDbMvBlockRef,

        /// <summary>
        /// AecDbEntRef
        /// </summary>
        AecDbEntRef,

        /// <summary>
        /// AecDbCamera
        /// </summary>
        AecDbCamera,
        
        /// <summary>
        /// AecDbMaskBlockRef
        /// </summary>
        AecDbMaskBlockRef,

        /// <summary>
        /// AecDbMassElem
        /// </summary>
        AecDbMassElem,

        /// <summary>
        /// AecDbPolygon
        /// </summary>
        AecDbPolygon,

        /// <summary>
        /// AecDbMassGroup
        /// </summary>
        AecDbMassGroup,

        /// <summary>
        /// AecDbSlice
        /// </summary>
        AecDbSlice,

        /// <summary>
        /// AecDbLayoutCurve
        /// </summary>
        AecDbLayoutCurve,

        /// <summary>
        /// AecDbLayoutGrid2d
        /// </summary>
        AecDbLayoutGrid2d,

        /// <summary>
        /// AecDbLayoutGrid3d
        /// </summary>
        AecDbLayoutGrid3d,

        /// <summary>
        /// AecDbClipVol
        /// </summary>
        AecDbClipVol,

        /// <summary>
        /// AecDb2dSection
        /// </summary>
        AecDb2dSection,

        /// <summary>
        /// AecDbBdgElevline
        /// </summary>
        AecDbBdgElevline,

        /// <summary>
        /// AecDbBdgSectionline
        /// </summary>
        AecDbBdgSectionline,

        /// <summary>
        /// AecDbBdgSection
        /// </summary>
        AecDbBdgSection,

        /// <summary>
        /// AecDbCeilingGrid
        /// </summary>
        AecDbCeilingGrid,

        /// <summary>
        /// AecDbCurtainwallLayout
        /// </summary>
        AecDbCurtainwallLayout,

        /// <summary>
        /// AecDbCurtainwallUnit
        /// </summary>
        AecDbCurtainwallUnit,

        /// <summary>
        /// AecDbDoor
        /// </summary>
        AecDbDoor,

        /// <summary>
        /// AecDbOpening
        /// </summary>
        AecDbOpening,

        /// <summary>
        /// AecDbRailing
        /// </summary>
        AecDbRailing,

        /// <summary>
        /// AecDbRoof
        /// </summary>
        AecDbRoof,

        /// <summary>
        /// AecDbRoofSlab
        /// </summary>
        AecDbRoofSlab,

        /// <summary>
        /// AecDbSlab
        /// </summary>
        AecDbSlab,

        /// <summary>
        /// AecDbSpace
        /// </summary>
        AecDbSpace,

        /// <summary>
        /// AecDbSpaceBoundary
        /// </summary>
        AecDbSpaceBoundary,

        /// <summary>
        /// AecDbStair
        /// </summary>
        AecDbStair,

        /// <summary>
        /// AecDbWall
        /// </summary>
        AecDbWall,

        /// <summary>
        /// AecDbWindow
        /// </summary>
        AecDbWindow,

        /// <summary>
        /// AecDbWindowAssembly
        /// </summary>
        AecDbWindowAssembly,

        /// <summary>
        /// AecDbArea
        /// </summary>
        AecDbArea,

        /// <summary>
        /// AecDbAreaGroup
        /// </summary>
        AecDbAreaGroup,

        /// <summary>
        /// AecDbDimensionGroup
        /// </summary>
        AecDbDimensionGroup, 

        /// <summary>
        /// AecDbScheduleTable
        /// </summary>
        AecDbScheduleTable,

        /// <summary>
        /// AecsDbMember
        /// </summary>
        AecsDbMember
    }
}
