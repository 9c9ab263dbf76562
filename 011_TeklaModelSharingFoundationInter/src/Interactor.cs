using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Interactor
{
	/// <summary>
	/// The viewport's mouse layer: takes input device events, passes them to the command on top of
	/// the command stack, and moves the camera and the cursor for the commands.
	/// </summary>
	public class Interactor
	{
		/// <summary>
		/// Commands that can be primary, i.e. on top of the command stack.
		/// </summary>
		public enum PrimaryCommandEnum
		{
			None = 0,
			Pan,
			Rotate,
			RotateCamera,
			Selector,
			CustomDrag,
			CustomMarkup,
			CustomMarkupEraser,
			CustomAreaSelector,
			Pick
		}

		private readonly IInteractorCursor _interactorCursor;
		private readonly InteractorState _state;
		private bool _leftButtonDown;
		private bool _rightButtonDown;

		/// <summary>
		/// The cursor is set by the commands; the camera comes with each input device event.
		/// </summary>
		public Interactor(IInteractorCursor interactorCursor)
		{
			_interactorCursor = interactorCursor;
			RollOverHightlightEnabled = true;
			// The bottom command is never removed, so a press with no primary command does nothing.
			_state = new InteractorState(new CommandMouseNone());
		}

		#region Events for the commands

		internal event EventMouseMove MouseMove;

		internal event EventModifierKey MouseModifierKey;

		#endregion

		#region Properties

		/// <summary>
		/// The command on top of the stack. Setting a new one ends every command above the bottom
		/// one and starts the new one; commands that remove themselves after a click must be set
		/// again for the next press. CustomDrag is started with StartCustomDrag.
		/// </summary>
		public PrimaryCommandEnum PrimaryCommand
		{
			get { return _state.PrimaryCommand; }
			set
			{
				if (value == _state.PrimaryCommand)
					return;

				while (_state.CommandStack.Count > 1)
					RemovePrimaryCommand(_state.CommandStack.Peek());

				InteractorCommandBase command = CreateCommand(value);
				if (command != null)
					PushPrimaryCommand(command);
			}
		}

		/// <summary>
		/// Tells whether roll-over highlighting runs on mouse moves; commands turn it off while
		/// dragging.
		/// </summary>
		public bool RollOverHightlightEnabled { get; set; }

		/// <summary>
		/// Keeps the area selector primary after a release, without Ctrl or Shift held.
		/// </summary>
		public bool ForceAreaSelection { get; set; }

		/// <summary>
		/// The world's bounding box, if known: orthogonal cameras are kept in front of it, and its
		/// centre is the depth reference where a perspective pan or zoom picks nothing.
		/// </summary>
		public AxisAlignedBox3? WorldBoundingBox { get; set; }

		public EventSingleSelector SingleSelector { get; set; }

		public ICommandCustomAreaSelectorEvents CustomAreaSelector { get; set; }

		public ICommandCustomMarkupEvents CustomMarkupFreehand { get; set; }

		public ICommandCustomMarkupEraserEvents CustomMarkupFreehandEraser { get; set; }

		public ICommandPickEvents CustomPick { get; set; }

		public EventLeftMouseDoubleClick LeftMouseDoubleClick { get; set; }

		public EventRightMouseDoubleClick RightMouseDoubleClick { get; set; }

		public EventMouseLeave MouseLeave { get; set; }

		public EventMouseLeftRightDown MouseLeftRightDown { get; set; }

		public EventRollOverHighlight RollOverHighlight { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Passes one mouse or modifier key event on: presses activate the top command (the middle
		/// button pushes a pan over it), releases inactivate it, moves and modifier keys go to the
		/// listening commands, the wheel zooms.
		/// </summary>
		public void OnInputDeviceEvent(InteractorInputDeviceEventArgs e)
		{
			IInteractorCamera camera = e.InteractorCamera;
			Vector2 mousePos = e.MousePosition;
			Vector2 viewSize = e.ViewSize;
			ModifierKeys keys = (e.ShiftKey ? ModifierKeys.Shift : ModifierKeys.None) | (e.ControlKey ? ModifierKeys.Control : ModifierKeys.None);

			switch (e.InputDeviceEventType)
			{
				case InputDeviceEventType.MouseModifierKey:
					if (MouseModifierKey != null)
						MouseModifierKey(camera, mousePos, viewSize, keys);
					break;

				case InputDeviceEventType.MouseMove:
					// While highlighting is off the handler is told to clear it, before the commands
					// move, so that a pick's own highlighting stays.
					if (RollOverHighlight != null)
						RollOverHighlight(camera, mousePos, viewSize, !RollOverHightlightEnabled);
					if (MouseMove != null)
						MouseMove(camera, mousePos, viewSize, keys);
					break;

				case InputDeviceEventType.MouseLeave:
					if (MouseLeave != null)
						MouseLeave(camera, mousePos, viewSize);
					if (RollOverHighlight != null)
						RollOverHighlight(camera, mousePos, viewSize, true);
					break;

				case InputDeviceEventType.MouseWheel:
					var wheel = e as InteractorMouseWheelEventArgs;
					if (wheel != null)
						MouseZoom(camera, wheel.Delta, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseLeftButtonDown:
					_leftButtonDown = true;
					if (_rightButtonDown && MouseLeftRightDown != null)
						MouseLeftRightDown(mousePos);
					_state.CommandStack.Peek().Activate(camera, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseLeftButtonUp:
					_leftButtonDown = false;
					_state.CommandStack.Peek().InActivate(camera, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseMiddleButtonDown:
					if (!(_state.CommandStack.Peek() is CommandMousePan))
						PushPrimaryCommand(CreateCommand(PrimaryCommandEnum.Pan));
					_state.CommandStack.Peek().Activate(camera, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseMiddleButtonUp:
					if (_state.CommandStack.Peek() is CommandMousePan)
						_state.CommandStack.Peek().InActivate(camera, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseLeftButtonDoubleClick:
					if (LeftMouseDoubleClick != null)
						LeftMouseDoubleClick(camera, mousePos, viewSize);
					break;

				case InputDeviceEventType.MouseRightButtonDown:
					_rightButtonDown = true;
					if (_leftButtonDown && MouseLeftRightDown != null)
						MouseLeftRightDown(mousePos);
					break;

				case InputDeviceEventType.MouseRightButtonUp:
					_rightButtonDown = false;
					break;

				case InputDeviceEventType.MouseRightButtonDoubleClick:
					if (RightMouseDoubleClick != null)
						RightMouseDoubleClick(camera, mousePos, viewSize);
					break;
			}
		}

		/// <summary>
		/// Starts a drag of the given world position; the command ends itself once the unpressed
		/// cursor is farther than tolerateDistance from the position's view point.
		/// </summary>
		public void StartCustomDrag(ICommandCustomDragEvents dragEvents, Vector3 position, double tolerateDistance)
		{
			PrimaryCommand = PrimaryCommandEnum.None;
			PushPrimaryCommand(new CommandCustomDrag(this, dragEvents, position, tolerateDistance));
		}

		/// <summary>
		/// Fits the box into the view, keeping the camera direction and up vector.
		/// </summary>
		public void ZoomToBoundingBox(IInteractorCamera interactorCamera, AxisAlignedBox3 boundingBox, Vector2 viewSize)
		{
			if (interactorCamera.ProjectionType == ProjectionType.Orthogonal)
				InteractorCommands.OrthogonalZoomToBoundingBox(this, interactorCamera, boundingBox, viewSize);
			else
				InteractorCommands.PerspectiveZoomToBoundingBox(this, interactorCamera, boundingBox);
		}

		#endregion

		#region Internal methods for the commands

		/// <summary>
		/// Ends the command and continues the one below it, if the command is on top and not the
		/// bottom one.
		/// </summary>
		internal void RemovePrimaryCommand(InteractorCommandBase command)
		{
			if (_state.CommandStack.Count > 1 && _state.CommandStack.Peek() == command)
			{
				_state.RemovePrimaryCommand(command);
				command.OnEnd();
				_state.CommandStack.Peek().OnContinue();
			}
		}

		internal void UpdateCursorLines(Cursor2D cursor2D, IEnumerable<Segment3> cursorLines)
		{
			if (_interactorCursor != null)
			{
				_interactorCursor.SetCursor2D(cursor2D);
				_interactorCursor.SetCursorLines3D(cursorLines);
			}
		}

		internal void UpdateCamera(IInteractorCamera interactorCamera, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector)
		{
			CheckCameraPosition(interactorCamera, cameraLocation, cameraDirection, out cameraLocation);
			interactorCamera.SetCameraOrientation(cameraLocation, cameraDirection, cameraUpVector);
		}

		/// <summary>
		/// An orthogonal camera shows the same picture from anywhere along its direction, so it is
		/// moved back until no corner of the world's bounding box lies behind it.
		/// </summary>
		internal void CheckCameraPosition(IInteractorCamera interactorCamera, Vector3 cameraLocation, UnitVector3 cameraDirection, out Vector3 newCameraLocation)
		{
			newCameraLocation = cameraLocation;

			if (!WorldBoundingBox.HasValue || interactorCamera.ProjectionType != ProjectionType.Orthogonal)
				return;

			AxisAlignedBox3 box = WorldBoundingBox.Value;
			double nearest = double.MaxValue;
			for (int i = 0; i < 8; i++)
			{
				var corner = new Vector3((i & 1) != 0 ? box.MinX : box.MaxX, (i & 2) != 0 ? box.MinY : box.MaxY, (i & 4) != 0 ? box.MinZ : box.MaxZ);
				nearest = Math.Min(nearest, (corner - cameraLocation).Dot(cameraDirection));
			}

			if (nearest < 0)
				newCameraLocation = cameraLocation + cameraDirection * nearest;
		}

		#endregion

		#region Private methods

		private InteractorCommandBase CreateCommand(PrimaryCommandEnum primaryCommand)
		{
			switch (primaryCommand)
			{
				case PrimaryCommandEnum.Pan:
					var pan = new CommandMousePan(this);
					if (WorldBoundingBox.HasValue)
						pan.DefaultPoint = Center(WorldBoundingBox.Value);
					return pan;
				case PrimaryCommandEnum.Rotate:
					return new CommandMouseRotate(this);
				case PrimaryCommandEnum.RotateCamera:
					return new CommandMouseRotateCamera(this);
				case PrimaryCommandEnum.Selector:
					return new CommandMouseSelector(this);
				case PrimaryCommandEnum.CustomMarkup:
					return new CommandCustomMarkup(this);
				case PrimaryCommandEnum.CustomMarkupEraser:
					return new CommandCustomMarkupEraser(this);
				case PrimaryCommandEnum.CustomAreaSelector:
					return new CommandCustomAreaSelector(this);
				case PrimaryCommandEnum.Pick:
					return new CommandPick(this);
				default:
					// None, and CustomDrag, which needs StartCustomDrag's arguments.
					return null;
			}
		}

		private void PushPrimaryCommand(InteractorCommandBase command)
		{
			_state.CommandStack.Peek().OnSuspend();
			command.OnStart();
			_state.CommandStack.Push(command);
		}

		/// <summary>
		/// Orthogonal: scales about the cursor. Perspective: moves the camera toward the geometry
		/// under the cursor, or toward the depth of the world's centre where nothing is hit.
		/// </summary>
		private void MouseZoom(IInteractorCamera camera, double delta, Vector2 mousePos, Vector2 viewSize)
		{
			if (camera.ProjectionType == ProjectionType.Orthogonal)
			{
				double scale = camera.CameraViewScale;
				Vector3 location = camera.CameraLocation;
				InteractorCommands.OrthogonalMouseZoom(delta, mousePos, viewSize, camera.CameraDirection, camera.CameraUpVector, ref scale, ref location);
				camera.SetCameraViewScale(scale);
				UpdateCamera(camera, location, camera.CameraDirection, camera.CameraUpVector);
				return;
			}

			Vector3 viewPoint;
			if (!camera.GeometryPick(mousePos, viewSize, out viewPoint))
			{
				Vector3 origin;
				UnitVector3 direction;
				if (!WorldBoundingBox.HasValue || !camera.ConvertViewToWorld(ref mousePos, ref viewSize, out origin, out direction))
					return;
				double depth = (Center(WorldBoundingBox.Value) - camera.CameraLocation).Dot(camera.CameraDirection);
				viewPoint = origin + direction * (depth / direction.Dot(camera.CameraDirection));
			}

			UpdateCamera(camera, InteractorCommands.PerspectiveMouseZoom(camera, delta, viewPoint), camera.CameraDirection, camera.CameraUpVector);
		}

		private static Vector3 Center(AxisAlignedBox3 box)
		{
			return new Vector3((box.MinX + box.MaxX) / 2, (box.MinY + box.MaxY) / 2, (box.MinZ + box.MaxZ) / 2);
		}

		#endregion
	}
}
