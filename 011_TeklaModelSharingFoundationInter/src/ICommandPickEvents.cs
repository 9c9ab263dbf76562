namespace Tekla.ModelSharingFoundation.Interactor
{
    using System.Windows.Input;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Tekla Interactor Command Pick events
    /// </summary>
    public interface ICommandPickEvents
    {
        /// <summary>
        /// Event for rollover highlight
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="cursorPosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="modifierKeys">mouse modifier key</param>
        void OnRolloverHighlight(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize, ModifierKeys modifierKeys);

        /// <summary>
        /// Event for picking activated
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="cursorPosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnPickActivated(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize);

        /// <summary>
        /// Event for picking ended
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="cursorPosition">mouse current position</param>
        /// <param name="viewSize">client size</param>
        void OnPickEnded(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize);
    }
}
