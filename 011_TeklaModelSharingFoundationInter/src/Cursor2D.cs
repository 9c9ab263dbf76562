namespace Tekla.ModelSharingFoundation.Interactor
{
    /// <summary>
    /// Tekla Interactor Cursor 2D type
    /// </summary>
    public enum Cursor2D
    {
        /// <summary>
        /// None cursor type
        /// </summary>
        None = 0,

        /// <summary>
        /// Only Selector cursor
        /// </summary>
        Selector,

        /// <summary>
        /// extent Selector cursor (selector + '+'
        /// </summary>
        ExtendSelector,

        /// <summary>
        /// Zoom in cursor
        /// </summary>
        ZoomIn,

        /// <summary>
        /// zoom out cursor
        /// </summary>
        ZoomOut,

        /// <summary>
        /// Drag mode cursor
        /// </summary>
        DragMode,

        /// <summary>
        /// Drag active cursor
        /// </summary>
        DragActive,

        /// <summary>
        /// Pan mode cursor
        /// </summary>
        PanMode,

        /// <summary>
        /// Pan active cursor
        /// </summary>
        PanActive,

        /// <summary>
        /// Rotate tolerate Mode cursor
        /// </summary>
        RotateTolerateMode,

        /// <summary>
        /// Rotate mode cursor
        /// </summary>
        RotateMode,
        
        /// <summary>
        /// Rotate active cursor
        /// </summary>
        RotateActive,
        
        /// <summary>
        /// Rotate Camera active cursor
        /// </summary>
        RotateCameraActive,
        
        /// <summary>
        /// Area Selector mode cursor
        /// </summary>
        AreaSelectorMode,

        /// <summary>
        /// Area Selector active cursor
        /// </summary>
        AreaSelectorActive,
        
        /// <summary>
        /// Area Selector Add selector type cursor
        /// </summary>
        AreaSelectorAdd,
        
        /// <summary>
        /// Area Selector remove selector type cursor
        /// </summary>
        AreaSelectorRemove,
        
        /// <summary>
        /// Area Selector Exclusive or selector type cursor
        /// </summary>
        AreaSelectorExclusiveOr,
        
        /// <summary>
        /// pick clear cursor
        /// </summary>
        PickClear,
        
        /// <summary>
        /// pick hit cursor
        /// </summary>
        PickHit,
        
        /// <summary>
        /// custom marker enable cursor
        /// </summary>
        CustomMarkerEnabled,

        /// <summary>
        /// custom marker disable cursor
        /// </summary>
        CustomMarkerDisabled
    }
}
