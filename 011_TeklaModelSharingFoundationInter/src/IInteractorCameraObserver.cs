namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;
    using Tekla.ModelSharingFoundation.Data;

    /// <summary>
    /// Camera event interface
    /// </summary>
    public interface IInteractorCameraObserver
    {
        /// <summary>
        /// Event for Projection type changed.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="projectionType">projection type</param>
        void OnProjectionTypeChanged(IInteractorCamera interactorCamera, ProjectionType projectionType);

        /// <summary>
        /// Event for view scale changed
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="viewScale">current view scale</param>
        void OnViewScaleChanged(IInteractorCamera interactorCamera, double viewScale);

        /// <summary>
        /// Event for view angle changed
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="viewAngle">current view angle</param>
        void OnViewAngleChanged(IInteractorCamera interactorCamera, double viewAngle);

        /// <summary>
        /// Event for camera orientation changed
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="location">current camera location</param>
        /// <param name="direction">current camera direction</param>
        /// <param name="upVector">current camera up vector</param>
        void OnCameraOrientationChanged(IInteractorCamera interactorCamera, Vector3 location, UnitVector3 direction, UnitVector3 upVector);
    }
}
