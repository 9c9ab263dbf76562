namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor left mouse double click event delegate
    /// </summary>
    /// <param name="interactorCamera">camera inteface</param>
    /// <param name="mousePos">mouse position</param>
    /// <param name="viewSize">view size</param>
    public delegate void EventLeftMouseDoubleClick(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize);
}
