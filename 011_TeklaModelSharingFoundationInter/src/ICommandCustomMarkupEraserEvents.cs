namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Eraser event interface
    /// </summary>
    public interface ICommandCustomMarkupEraserEvents
    {
        /// <summary>
        /// Event for eraser started
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnEraserStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for eraser moved
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnEraserMove(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for eraser ended.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnEraserEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);
    }
}
