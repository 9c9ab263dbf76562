namespace Tekla.ModelSharingFoundation.Interactor
{
    using System.Windows.Input;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor mouse move event delegate
    /// </summary>
    /// <param name="interactorCamera">camera inteface</param>
    /// <param name="mousePos">mouse position</param>
    /// <param name="viewSize">view size</param>
    /// <param name="keys">modifier keys</param>
    internal delegate void EventMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys);
}
