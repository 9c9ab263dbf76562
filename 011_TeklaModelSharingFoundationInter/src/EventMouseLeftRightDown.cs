namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor mouse left and right button down event delegate
    /// </summary>
    /// <param name="mousePos">mouse position</param>
    public delegate void EventMouseLeftRightDown(Vector2 mousePos);
}
