/*
 * Declares the enumerations used by the interop data layer: display states for reference objects,
 * redlines and clipping planes, cursor shapes, material shininess, redline widths and load
 * progress. Several enums add alias members that reuse earlier values, so two names can compare
 * equal and convert to the same integer.
 */
namespace Tekla.ModelSharingFoundation.Data.Interop
{
    public enum ReferenceObjectState
    {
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
        TransparentHighlightedSelected,
        /// <summary>
        /// Each StateBit name is an alias for the member it is assigned, so StateBitPick and
        /// Selected are both 2; ToString on such a value may return either name.
        /// </summary>
        StateBitHighlight = Highlighted, StateBitPick = Selected, StateBitScreenHighlight = HighlightedSelected, StateBitWireframe = Wireframe, StateBitHide = Hidden, StateBitTransparent = Transparent, StateBitWireframeTransparent = Ghost,
        StateBitWireframeHighlight = WireframeHighlighted, StateBitWireframePick = WireframeSelected, StateBitWireframeScreenHighlight = WireframeHighlightedSelected, StateBitTransparentHighlight = TransparentHighlighted, StateBitTransparentPick = TransparentSelected, StateBitTransparentScreenHighLight = TransparentHighlightedSelected
    }

    public enum ClashCheckClassification
    {
        Default
    }

    public enum BitmapCursor
    {
        /// <summary>
        /// The explicit numbers, not the declaration order, set each value: WindowsHand is 2 while
        /// the WindowsHelp line above it is 3.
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
        ZKitNone = 18,
        /// <summary>
        /// The short names alias the Windows members; WindowsSize (7) and WindowsIcon (5) have no
        /// alias.
        /// </summary>
        ApplicationStarting = WindowsApplicationStarting, Cross = WindowsCross, IBeam = WindowsIBeam, Help = WindowsHelp, Hand = WindowsHand, SlashedCircle = WindowsNo, SizeAll = WindowsSizeAll, SizeNortheastSouthwest = WindowsSizeNorthEastSouthWest,
        SizeNorthSouth = WindowsSizeNorthSouth, SizeNorthwestSoutheast = WindowsSizeNorthWestSouthEast, SizeWestEast = WindowsSizeWestEast, Wait = WindowsWait, ZKitHand_closed = ZKitHandClosed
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
        Selected,
        /// <summary>
        /// RedlineStateNone aliases Hidden, so default(RedlineState), which is 0, reads as Hidden.
        /// </summary>
        RedlineStateNone = Hidden, RedlineStateNormal = Normal, RedlineStateHighlight = Highlighted, RedlineStateSelect = Selected
    }

    public enum DynamicClippingPlaneState
    {
        Normal,
        Selected,
        Dragging,
        /// <summary>
        /// Default aliases Normal, which is 0.
        /// </summary>
        Default = Normal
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
        /// Each value equals the number in its name, so RedlineWidth4, RedlineWidth4pix and
        /// WidthScreen4 are all 4.
        /// </summary>
        RedlineWidth8 = 8,
        RedlineWidth4 = 4,
        RedlineWidth2 = 2,
        RedlineWidth1 = 1,
        RedlineWidth1pix = 1, RedlineWidth2pix = 2, RedlineWidth4pix = 4, RedlineWidth8pix = 8,
        WidthScreen1 = 1, WidthScreen2 = 2, WidthScreen3 = 3, WidthScreen4 = 4, WidthScreen5 = 5, WidthScreen6 = 6, WidthScreen7 = 7, WidthScreen8 = 8
    }

    public enum ProgressStatus
    {
        /// <summary>
        /// Failed is 0, so an unset ProgressStatus reads as Failed.
        /// </summary>
        Failed = 0,
        Loaded = 1,
        Loading = 2,
        Wait = 3,
        Canceled = 4,
        Caching = 5
    }
}
