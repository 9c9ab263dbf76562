namespace Tekla.ModelSharingFoundation.Data.Interop
{
    public enum ReferenceObjectState
    {
        /// <summary>
        /// Members carry implicit values 0 to 13 in order, so inserting one shifts every later
        /// value.
        /// </summary>
        Default,
        Highlighted,
        Selected,
        HighlightedSelected,
        Wireframe,
        Hidden,
        Transparent,
        Ghost,
        WireframeHighlighted,
        WireframeSelected,
        WireframeHighlightedSelected,
        TransparentHighlighted,
        TransparentSelected,
        TransparentHighlightedSelected
    }

    public enum ClashCheckClassification
    {
        Default
    }

    public enum BitmapCursor
    {
        /// <summary>
        /// Values are explicit and not in declaration order, so the numeric value, not the
        /// position, is what identifies each cursor; 0 through 18 are all used once.
        /// </summary>
        WindowsApplicationStarting = 0,
        WindowsCross = 1,
        WindowsIBeam = 4,
        WindowsHelp = 3,
        WindowsHand = 2,
        WindowsNo = 6,
        WindowsSize = 7,
        WindowsSizeAll = 8,
        WindowsSizeNorthEastSouthWest = 9,
        WindowsSizeNorthSouth = 10,
        WindowsSizeNorthWestSouthEast = 11,
        WindowsSizeWestEast = 12,
        WindowsWait = 13,
        WindowsIcon = 5,
        ZKitHand = 14,
        ZKitHandClosed = 15,
        ZKitCircle = 16,
        ZKitCross = 17,
        ZKitNone = 18
    }
    
    public enum ReferenceObjectMaterialId
    {
        Default
    }

    public enum RedlineState
    {
        Hidden,
        Normal,
        Highlighted,
        Selected
    }

    public enum DynamicClippingPlaneState
    {
        Normal,
        Selected,
        Dragging
    }

    public enum MaterialShininess
    {
        None,
        Low,
        Medium,
        High
    }

    public enum RedlineWidth
    {
        /// <summary>
        /// Each member's value equals its width in the name, listed widest first; reordering lines
        /// leaves values unchanged.
        /// </summary>
        RedlineWidth8 = 8,
        RedlineWidth4 = 4,
        RedlineWidth2 = 2,
        RedlineWidth1 = 1
    }

    public enum ProgressStatus
    {
        /// <summary>
        /// Failed is 0, so a default or unset status reads as Failed rather than Loading.
        /// </summary>
        Failed = 0,
        Loaded = 1,
        Loading = 2,
        Wait = 3,
        Canceled = 4,
        Caching = 5
    }
}
