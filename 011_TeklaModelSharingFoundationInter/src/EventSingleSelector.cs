namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Interactor single selector event delegate
    /// </summary>
    /// <param name="interactorCamera">camera inteface</param>
    /// <param name="mousePos">mouse position</param>
    /// <param name="viewSize">view size</param>
    /// <param name="selectorType">selector type (Normal, Add, Remove, ExclusiveOr, Query)</param>
    public delegate void EventSingleSelector(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, SelectorType selectorType);
}
