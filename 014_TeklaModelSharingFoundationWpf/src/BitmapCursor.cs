namespace Tekla.ModelSharingFoundation.Wpf
{

    /// <summary>
    /// The cursors that can be shown in the view.
    /// </summary>
    public enum BitmapCursor
    {
        ApplicationStarting,
        Cross,
        Hand,
        Help,
        IBeam,
        SlashedCircle,
        SizeAll,
        SizeNorthEastSouthWest,
        SizeNorthSouth,
        SizeNorthWestSouthEast,
        SizeWestEast,
        Wait,
        /// <summary>
        /// The ZKit entries are custom cursor shapes; the ones above match standard system cursor
        /// names.
        /// </summary>
        ZKitHand,
        ZKitHandClosed,
        ZKitCircle,
        ZKitCross,
        /// <summary>
        /// Hides the pointer rather than showing a shape.
        /// </summary>
        ZKitNone
    }
}
