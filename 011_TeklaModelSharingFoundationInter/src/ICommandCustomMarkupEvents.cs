namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;

    /// <summary>
    /// Mark up event interface
    /// </summary>
    public interface ICommandCustomMarkupEvents
    {
        /// <summary>
        /// Event for inquire cursor
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        /// <returns>true, if not clear cursor</returns>
        bool OnInquireCursor(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for started
        /// </summary>
        void OnStart();

        /// <summary>
        /// Event for Marking started
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse position</param>
        /// <param name="viewSize">client size</param>
        void OnMarkingStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for mark up mouse move.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse position</param>
        /// <param name="viewSize">client size</param>
        void OnMarking(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for mark up ended.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePosition">mouse position</param>
        /// <param name="viewSize">client size</param>
        void OnMarkingEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize);

        /// <summary>
        /// Event for ended 
        /// </summary>
        void OnEnd();
    }
}
