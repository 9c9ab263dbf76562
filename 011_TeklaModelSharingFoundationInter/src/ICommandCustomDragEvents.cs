namespace Tekla.ModelSharingFoundation.Interactor
{
    using System.Windows.Input;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Drag event interface
    /// </summary>
    public interface ICommandCustomDragEvents
    {
        /// <summary>
        /// Event for Drag started
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">Mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnDragStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for drag moved
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnDrag(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for Drag ended
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnDragEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);
    }
}
