using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
	/// <summary>
	/// Pans a perspective camera in its own right/up plane so the picked view point stays under
	/// the cursor; all offsets are measured from the press state, not accumulated per move.
	/// </summary>
	class ActionPerspectiveMousePan
	{
		private Vector2 _startMousePos;
		private Vector3 _startCameraLocation;
		private UnitVector3 _startCameraRightVector;
		private UnitVector3 _startCameraUpVector;
		/// <summary>
		/// World units per screen unit at the depth of the view point.
		/// </summary>
		private double _viewScale;

		private bool _isActive;

		public bool IsActivate
		{
			get { return _isActive; }
		}

		/// <summary>
		/// The view angle is in degrees and spans the longer side of the view, as in the view's
		/// world/view conversions.
		/// </summary>
		public void Activate(Vector3 viewPoint, Vector3 startCameraLocation, UnitVector3 cameraRightVector, UnitVector3 cameraUpVector,
							 Vector2 startMousePos, double viewAngle, Vector2 viewSize)
		{
			_startMousePos = startMousePos;
			_startCameraLocation = startCameraLocation;
			_startCameraRightVector = cameraRightVector;
			_startCameraUpVector = cameraUpVector;

			double width = Math.Max(viewSize.X, 1);
			double height = Math.Max(viewSize.Y, 1);
			double angle = viewAngle / 180.0 * Math.PI;
			// A view taller than wide turns the angle into the horizontal one.
			if (height > width)
				angle = 2.0 * Math.Atan(Math.Tan(angle / 2.0) * (width / height));

			// Up cross right is the view direction; the depth of the view point along it, divided
			// by the focal length in pixels, gives the world length of one pixel there.
			double depth = (viewPoint - startCameraLocation).Dot(cameraUpVector.Cross(cameraRightVector));
			_viewScale = Math.Abs(depth) / (width / 2.0 / Math.Tan(angle / 2.0));

			_isActive = true;
		}

		public void InActivate()
		{
			_isActive = false;
		}

		public void OnMouseMove(Vector2 mousePos, out Vector3 newCameraLocation)
		{
			var diffMousePos = mousePos - _startMousePos;
			// Same signs as the orthogonal pan: screen Y grows downward.
			newCameraLocation = _startCameraLocation
								- _startCameraRightVector * diffMousePos.X * _viewScale
								+ _startCameraUpVector * diffMousePos.Y * _viewScale;
		}
	}
}
