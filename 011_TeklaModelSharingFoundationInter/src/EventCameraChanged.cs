namespace Tekla.ModelSharingFoundation.Interactor
{
    /// <summary>
    /// Camera changed delegate
    /// </summary>
    /// <param name="interactorCamera">interactor camera</param>
    internal delegate void EventCameraChanged(IInteractorCamera interactorCamera);
}
