namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor roll over highlight event delegate
    /// </summary>
    /// <param name="interactorCamera">camera inteface</param>
    /// <param name="mousePos">mouse position</param>
    /// <param name="viewSize">view size</param>
    /// <param name="cleared">cleared roll over</param>
    public delegate void EventRollOverHighlight(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, bool cleared);
}
