namespace Tekla.ModelSharingFoundation.Interactor
{
    using Tekla.Common.Geometry;
    using Tekla.ModelSharingFoundation.Data;

    /// <summary>
    /// Tekla Interactor camera
    /// </summary>
    public interface IInteractorCamera
    {
        /// <summary>
        /// Gets the Camera Location
        /// </summary>
        Vector3 CameraLocation { get; }

        /// <summary>
        /// Gets the Camera direction
        /// </summary>
        UnitVector3 CameraDirection { get; }

        /// <summary>
        /// Gets the Camera Up Vector
        /// </summary>
        UnitVector3 CameraUpVector { get; }

        /// <summary>
        /// Gets the Camera Right Vector
        /// </summary>
        UnitVector3 CameraRightVector { get; }

        /// <summary>
        /// Gets the Projection type
        /// </summary>
        ProjectionType ProjectionType { get; }

        /// <summary>
        /// Gets the Camera View Angle
        /// </summary>
        double CameraViewAngle { get; }

        /// <summary>
        /// Gets the Camera View Scale.
        /// </summary>
        double CameraViewScale { get; }

        /// <summary>
        /// Set camera orientation
        /// </summary>
        /// <param name="newCameraLocation">new camera location</param>
        /// <param name="newCameraDirection">new camera direction</param>
        /// <param name="newCameraUpVector">new camera up vector</param>
        void SetCameraOrientation(Vector3 newCameraLocation, UnitVector3 newCameraDirection, UnitVector3 newCameraUpVector);

        /// <summary>
        /// Set Camera View Scale
        /// </summary>
        /// <param name="scale">camera view scale</param>
        void SetCameraViewScale(double scale);
        
        /// <summary>
        /// Set Camera View angle.
        /// </summary>
        /// <param name="angle">camera view angle</param>
        void SetCameraViewAngle(double angle);

        /// <summary>
        /// Set Projection type
        /// </summary>
        /// <param name="projectionType">projection type</param>
        void SetProjectionType(ProjectionType projectionType);

        /// <summary>
        /// Pick position from geometry in mouse position
        /// </summary>
        /// <param name="mousePosition">mouse position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="position">picked position</param>
        /// <returns>true, if succeed</returns>
        bool GeometryPick(Vector2 mousePosition, Vector2 viewSize, out Vector3 position);
        
        /// <summary>
        /// Pick position from geometry in mouse position
        /// </summary>
        /// <param name="mousePosition">mouse position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="position">picked position</param>
        /// <param name="normal">picked position of face normal</param>
        /// <returns>true, if succeed</returns>
        bool GeometryPickWithNormal(Vector2 mousePosition, Vector2 viewSize, out Vector3 position, out UnitVector3? normal);

        /// <summary>
        /// Convert world position to mouse client area (2D XY coordinate)
        /// </summary>
        /// <param name="worldPosition">3D world position</param>
        /// <param name="viewSize">camera view size</param>
        /// <param name="viewPosition">2D position on mouse client area</param>
        /// <returns>true, if succeed</returns>
        bool ConvertWorldToView(ref Vector3 worldPosition, ref Vector2 viewSize, out Vector2 viewPosition);
        
        /// <summary>
        /// Convert mouse client position (2D XY coordinate) to world position
        /// </summary>
        /// <param name="viewPosition">2D position on mouse client area</param>
        /// <param name="viewSize">camera view size</param>
        /// <param name="origin">camera origin to 3D world position</param>
        /// <param name="direction">direction vector from origin to 3D world position</param>
        /// <returns>true, if succeed</returns>
        bool ConvertViewToWorld(ref Vector2 viewPosition, ref Vector2 viewSize, out Vector3 origin, out UnitVector3 direction);
        
        /// <summary>
        /// Attaches observer to camera
        /// </summary>
        /// <param name="observer">IInteractorCameraObserver interface</param>
        void AttachObserver(IInteractorCameraObserver observer);
    }
}
