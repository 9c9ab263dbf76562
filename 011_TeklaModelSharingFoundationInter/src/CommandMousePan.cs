/*
 * Pans the view while the mouse is dragged, picking orthogonal or perspective panning from the
 * camera's projection type at the moment the drag starts. OnStart and OnContinue subscribe to the
 * interactor's MouseMove event, and OnSuspend and OnEnd unsubscribe from it; all four reset the
 * cursor to pan mode. Activate records the projection type and starts the matching pan action. It
 * then saves roll-over highlighting and turns it off, and marks the command active. While the
 * command is active, each mouse move gets a new view point from that action and hands it to
 * UpdateCamera. InActivate undoes this and asks the interactor to remove the command.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Interactor {
	internal class CommandMousePan : InteractorCommandBase {
		/// <summary>
		/// In perspective mode this is the pan reference point whenever GeometryPick finds nothing
		/// under the cursor.
		/// </summary>
		public Vector3  DefaultPoint { get; set; }

		public CommandMousePan(Interactor interactor) {
			_interactor = interactor;
			// Until Activate runs, OnMouseMove ignores every move.
			_isActive = false;
		}

		#region Overrides

		public override void OnStart() {
		    _interactor.UpdateCursorLines(Cursor2D.PanMode, new List<Segment3>());
			// Adding the same handler twice without an unsubscribe between would make each move
			// pan twice.
			_interactor.MouseMove += OnMouseMove;
		}

		public override void OnSuspend() {
		    _interactor.UpdateCursorLines(Cursor2D.PanMode, new List<Segment3>());
			_interactor.MouseMove -= OnMouseMove;
		}

		public override void OnContinue() {
		    _interactor.UpdateCursorLines(Cursor2D.PanMode, new List<Segment3>());
			_interactor.MouseMove += OnMouseMove;
		}

		public override void OnEnd() {
		    _interactor.UpdateCursorLines(Cursor2D.PanMode, new List<Segment3>());
			_interactor.MouseMove -= OnMouseMove;
		}

		public override bool IsActive { get { return _isActive; } }

		public override void Activate(
			IInteractorCamera interactorCamera,
			Vector2 mousePos,
			Vector2 viewSize) {

			if (interactorCamera == null) {
			    throw new ArgumentNullException("interactorCamera");
			}

			// Stored so that OnMouseMove and InActivate use the same action that Activate started,
			// even if the camera's projection changes during the drag.
			_startProjectionMode = interactorCamera.ProjectionType;
			if (_startProjectionMode == ProjectionType.Orthogonal) {
			    _actionOrthogonalMousePan.Activate(
			        mousePos,
			        interactorCamera.CameraLocation,
			        interactorCamera.CameraViewScale,
			        interactorCamera.CameraRightVector,
			        interactorCamera.CameraUpVector);
			}
            else {
			    Vector3 tmpCameraViewPoint;
			    // Perspective panning works relative to the model point under the cursor.
			    if (!interactorCamera.GeometryPick(mousePos, viewSize, out tmpCameraViewPoint)) {
			        tmpCameraViewPoint = DefaultPoint;
			    }
			    _actionPerspectiveMousePan.Activate(
			        tmpCameraViewPoint,
			        interactorCamera.CameraLocation,
			        interactorCamera.CameraRightVector,
			        interactorCamera.CameraUpVector,
			        mousePos,
			        interactorCamera.CameraViewAngle,
			        viewSize);

			}
            // The flag is saved before it is cleared so that InActivate can put back whatever it
            // was.
            RollOverHilightState = _interactor.RollOverHightlightEnabled;
            _interactor.RollOverHightlightEnabled = false;
		    _interactor.UpdateCursorLines(Cursor2D.PanActive, new List<Segment3>());
			_isActive = true;
		}

		/// <summary>
		/// Resets the cursor and asks to be popped from the stack even when the command was not
		/// active; restores highlighting only when it was, as only Activate saved it.
		/// </summary>
		public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize) {
			if (_isActive) {
				_isActive = false;
				_interactor.RollOverHightlightEnabled = RollOverHilightState;

				// This must stop the same action that Activate started, so it branches on the
				// stored mode and not on the camera.
				if(_startProjectionMode == ProjectionType.Orthogonal)
					_actionOrthogonalMousePan.InActivate();
				else
					_actionPerspectiveMousePan.InActivate();
			}
            _interactor.UpdateCursorLines(Cursor2D.PanMode, new List<Segment3>());
			_interactor.RemovePrimaryCommand(this);
		}
		#endregion

		#region protected Methods

		protected void OnMouseMove(
		    IInteractorCamera interactorCamera,
		    Vector2 mousePos,
		    Vector2 viewSize,
		    ModifierKeys keys) {

			// Moves that arrive before Activate or after InActivate do nothing.
			if (_isActive) {
				if (_startProjectionMode == ProjectionType.Orthogonal) {
					Vector3 viewPoint;
					_actionOrthogonalMousePan.OnMouseMove(mousePos, out viewPoint);
					// Only the view point changes, because the camera's direction and up vector
					// are passed back unchanged.
					_interactor.UpdateCamera(interactorCamera, viewPoint, interactorCamera.CameraDirection, interactorCamera.CameraUpVector);
				}
				else if (_startProjectionMode == ProjectionType.Perspective) {
					Vector3 viewPoint;
					_actionPerspectiveMousePan.OnMouseMove(mousePos, out viewPoint);
					_interactor.UpdateCamera(interactorCamera, viewPoint, interactorCamera.CameraDirection, interactorCamera.CameraUpVector);
				}
			}
		}

		#endregion

		#region Attributes
		protected Interactor _interactor;

		protected ActionOrthogonalMousePan _actionOrthogonalMousePan = new ActionOrthogonalMousePan();
		protected ActionPerspectiveMousePan _actionPerspectiveMousePan = new ActionPerspectiveMousePan();

		protected bool _isActive;

		protected bool RollOverHilightState;

		protected ProjectionType _startProjectionMode;

		#endregion
	}
}
