/*
 * Pans the camera in its own screen plane. Activate stores the start mouse position, camera
 * location, right and up vectors and a scale, and OnMouseMove shifts the start location by the
 * total mouse offset times that scale.
 */
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
	class ActionOrthogonalMousePan
	{
		private Vector2 _startMousePos;
		private Vector3 _startCameraLocation;
		private UnitVector3 _startCameraRightVector;
		private UnitVector3 _startCameraUpVector;
		private double _viewScale;

		private bool _isActive;

		public bool IsActivate
		{
			get { return _isActive; }
		}

		public void Activate(Vector2 startMousePos, Vector3 startCameraLocation, double viewScale, UnitVector3 cameraRightVector, UnitVector3 cameraUpVector)
		{
			_startMousePos = startMousePos;
			_startCameraLocation = startCameraLocation;

			_viewScale = viewScale;

			_startCameraRightVector = cameraRightVector;
			_startCameraUpVector = cameraUpVector;

			_isActive = true;
		}

		public void InActivate()
		{
			_isActive = false;
		}

		public void OnMouseMove(Vector2 mousePos, out Vector3 newCameraLocation)
		{
			var diffMousePos = mousePos - _startMousePos;
			// With a scale of 0.01 and an offset of (100, 0), the camera moves 1 unit against the
			// right vector; a Y offset moves it along the up vector instead.
			newCameraLocation = _startCameraLocation
								- _startCameraRightVector * diffMousePos.X * _viewScale
								+ _startCameraUpVector * diffMousePos.Y * _viewScale;
		}
	}
}
