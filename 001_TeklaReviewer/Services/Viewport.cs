using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;

namespace Tekla.Reviewer.Services
{
	/// <summary>
	/// The camera and cursor of one 3D view: keeps the camera state, forwards every change to the
	/// native viewport and the observers (the cursor to those that show it), picks through the view,
	/// and converts between world and view positions (pixels, Y growing down, origin at the top-left).
	/// </summary>
	public class Viewport : IInteractorCamera, IInteractorCursor, IDisposable
	{
		private readonly View _view;
		private readonly ZKitViewport3D _zkitViewport3D;
		private readonly List<IInteractorCameraObserver> _observers = new List<IInteractorCameraObserver>();

		/// <summary>
		/// Starts orthogonal, looking down the Z axis with Y up, one world unit per pixel and a
		/// 45 degree view angle.
		/// </summary>
		public Viewport(View view)
		{
			_view = view;
			_zkitViewport3D = new ZKitViewport3D { ViewBinding = view.ViewBinding.InternalBinding };

			CameraLocation = new Vector3(0, 0, 0);
			CameraDirection = new UnitVector3(0, 0, -1);
			CameraUpVector = new UnitVector3(0, 1, 0);
			ProjectionType = ProjectionType.Orthogonal;
			CameraViewScale = 1.0;
			CameraViewAngle = 45.0;
		}

		#region IInteractorCamera

		public Vector3 CameraLocation { get; private set; }

		public UnitVector3 CameraDirection { get; private set; }

		public UnitVector3 CameraUpVector { get; private set; }

		/// <summary>
		/// Direction cross up, so a view X growing to the right runs along it.
		/// </summary>
		public UnitVector3 CameraRightVector
		{
			get { return CameraDirection.Cross(CameraUpVector).GetNormalized(); }
		}

		public ProjectionType ProjectionType { get; private set; }

		/// <summary>
		/// Perspective field of view across the longer side of the view, in degrees.
		/// </summary>
		public double CameraViewAngle { get; private set; }

		/// <summary>
		/// Orthogonal world units per pixel.
		/// </summary>
		public double CameraViewScale { get; private set; }

		public void SetCameraOrientation(Vector3 newCameraLocation, UnitVector3 newCameraDirection, UnitVector3 newCameraUpVector)
		{
			CameraLocation = newCameraLocation;
			CameraDirection = newCameraDirection;
			CameraUpVector = newCameraUpVector;
			_zkitViewport3D.SetCameraOrientation(newCameraLocation, newCameraDirection, newCameraUpVector);
			foreach (var observer in _observers.ToArray())
				observer.OnCameraOrientationChanged(this, newCameraLocation, newCameraDirection, newCameraUpVector);
		}

		public void SetCameraViewScale(double scale)
		{
			CameraViewScale = scale;
			_zkitViewport3D.SetCameraViewScale(scale);
			foreach (var observer in _observers.ToArray())
				observer.OnViewScaleChanged(this, scale);
		}

		public void SetCameraViewAngle(double angle)
		{
			CameraViewAngle = angle;
			_zkitViewport3D.SetCameraViewAngle(angle);
			foreach (var observer in _observers.ToArray())
				observer.OnViewAngleChanged(this, angle);
		}

		public void SetProjectionType(ProjectionType projectionType)
		{
			ProjectionType = projectionType;
			if (projectionType == ProjectionType.Orthogonal)
				_zkitViewport3D.SetOrthogonalMode();
			else
				_zkitViewport3D.SetPerspectiveMode();
			foreach (var observer in _observers.ToArray())
				observer.OnProjectionTypeChanged(this, projectionType);
		}

		public bool GeometryPick(Vector2 mousePosition, Vector2 viewSize, out Vector3 position)
		{
			UnitVector3? normal;
			return GeometryPickWithNormal(mousePosition, viewSize, out position, out normal);
		}

		/// <summary>
		/// The nearest hit of the view's geometry, lines included, under the mouse.
		/// </summary>
		public bool GeometryPickWithNormal(Vector2 mousePosition, Vector2 viewSize, out Vector3 position, out UnitVector3? normal)
		{
			if (ProjectionType == ProjectionType.Orthogonal)
				return _view.GeometryPickOrthogonal(CameraLocation, CameraDirection, CameraUpVector, mousePosition, viewSize, CameraViewScale, true, out position, out normal);

			return _view.GeometryPickPerspective(CameraLocation, CameraDirection, CameraUpVector, mousePosition, viewSize, CameraViewAngle, true, out position, out normal);
		}

		/// <summary>
		/// Fails only in perspective for a point not in front of the camera.
		/// </summary>
		public bool ConvertWorldToView(ref Vector3 worldPosition, ref Vector2 viewSize, out Vector2 viewPosition)
		{
			var offset = worldPosition - CameraLocation;
			var right = CameraDirection.Cross(CameraUpVector);
			var cameraY = offset.Dot(CameraUpVector);
			var cameraX = offset.Dot(right);

			if (ProjectionType == ProjectionType.Orthogonal)
			{
				viewPosition = new Vector2(viewSize.X / 2 + cameraX / CameraViewScale, viewSize.Y / 2 - cameraY / CameraViewScale);
				return true;
			}

			var depth = offset.Dot(CameraDirection);
			var focalLength = FocalLength(viewSize.X, viewSize.Y);
			viewPosition = new Vector2(cameraX * (focalLength / depth) + viewSize.X / 2, -cameraY * (focalLength / depth) + viewSize.Y / 2);
			return depth > 0;
		}

		/// <summary>
		/// Orthogonal: the ray starts on the camera plane under the view point and runs along the
		/// camera direction. Perspective: it starts at the camera and passes through the pixel.
		/// </summary>
		public bool ConvertViewToWorld(ref Vector2 viewPosition, ref Vector2 viewSize, out Vector3 origin, out UnitVector3 direction)
		{
			// Sizes below one pixel are clamped to 1.
			double width = Math.Max(viewSize.X, 1);
			double height = Math.Max(viewSize.Y, 1);
			var right = CameraDirection.Cross(CameraUpVector);
			var u = viewPosition.X - width / 2.0;
			var v = -(viewPosition.Y - height / 2.0);

			if (ProjectionType == ProjectionType.Orthogonal)
			{
				origin = CameraLocation + right * (u * CameraViewScale) + CameraUpVector * (v * CameraViewScale);
				direction = CameraDirection;
				return true;
			}

			origin = CameraLocation;
			direction = (CameraDirection * FocalLength(width, height) + right * u + CameraUpVector * v).GetNormalized();
			return true;
		}

		public void AttachObserver(IInteractorCameraObserver observer)
		{
			_observers.Add(observer);
		}

		#endregion

		#region IInteractorCursor

		/// <summary>
		/// The cursor goes to the observers that show it (the window's native view).
		/// </summary>
		public void SetCursor2D(Cursor2D cursor2D)
		{
			foreach (var cursor in _observers.OfType<IInteractorCursor>().ToArray())
				cursor.SetCursor2D(cursor2D);
		}

		public void SetCursorLines3D(IEnumerable<Segment3> cursorLines)
		{
			foreach (var cursor in _observers.OfType<IInteractorCursor>().ToArray())
				cursor.SetCursorLines3D(cursorLines);
		}

		#endregion

		public void Dispose()
		{
			_zkitViewport3D.Dispose();
		}

		/// <summary>
		/// Focal length in pixels: the view angle spans the longer side; a view taller than wide
		/// turns it into the horizontal angle 2·atan(tan(θ/2)·w/h).
		/// </summary>
		private double FocalLength(double width, double height)
		{
			double angle = CameraViewAngle / 180.0 * Math.PI;
			if (height > width)
				angle = 2.0 * Math.Atan(Math.Tan(angle / 2.0) * (width / height));
			return width / 2.0 / Math.Tan(angle / 2.0);
		}
	}
}
