namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Area Selector event interface
    /// </summary>
    public interface ICommandCustomAreaSelectorEvents
    {
        /// <summary>
        /// Event for start area selection
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="cursorStartPosition">cursor position at the press, where the area starts</param>
        /// <param name="viewSize">client size</param>
        void OnStartAreaSelection(IInteractorCamera interactorCamera, Vector2 cursorStartPosition, Vector2 viewSize);

        /// <summary>
        /// Event for change area selection.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="startPosition">area selection start position.</param>
        /// <param name="currentPosition">cursor current position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="selectorType">selector type</param>
        void OnAreaSelectionChanged(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 currentPosition, Vector2 viewSize, SelectorType selectorType);

        /// <summary>
        /// Event for end area selection.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="startPosition">area selection start position.</param>
        /// <param name="endPosition">area selection end position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="selectorType">selector type</param>
        void OnAreaSelectionEnded(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 endPosition, Vector2 viewSize, SelectorType selectorType);
    }
}
