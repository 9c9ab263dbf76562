namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor mouse leave event delegate
    /// </summary>
    /// <param name="interactorCamera">camera inteface</param>
    /// <param name="mousePos">mouse position</param>
    /// <param name="viewSize">view size</param>
    public delegate void EventMouseLeave(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize);
}
