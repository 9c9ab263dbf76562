using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;
using Tekla.Reviewer.Services;
using Xunit;
using MouseInteractor = Tekla.ModelSharingFoundation.Interactor.Interactor;
using View = Tekla.ModelSharingFoundation.GeometricModel.View;

namespace Tekla.Reviewer.Tests.ModelSharingFoundationInteractor
{
	/// <summary>
	/// Mouse events fed into the interactor over the program's camera on a view holding a 1 m cube
	/// at the origin (object 1) and a slab at x 2000..3000 (object 2). The camera looks down -Z from
	/// (500, 500, 10000) on a 100 × 100 pixel view; orthogonal pixels cover 10 mm, so pixel (x, y)
	/// sees (500 + 10(x - 50), 500 - 10(y - 50)) and the view centre the cube's top at z 1000.
	/// The handlers below play the program's part: they select, draw and erase on the view.
	/// </summary>
	public class InteractorTests : IDisposable, ICommandCustomAreaSelectorEvents, ICommandCustomDragEvents,
		ICommandCustomMarkupEvents, ICommandCustomMarkupEraserEvents, ICommandPickEvents
	{
		private static readonly Vector2 ViewSize = new Vector2(100, 100);
		private static readonly Vector3 Top = new Vector3(500, 500, 1000);

		private readonly string _fileName = Path.GetTempFileName();
		private readonly View _view = new View();
		private readonly ReferenceFile _referenceFile;
		private readonly Viewport _viewport;
		private readonly MouseInteractor _interactor;
		private readonly List<Tuple<ReferenceObject, SelectorType>> _selections = new List<Tuple<ReferenceObject, SelectorType>>();
		private readonly List<string> _calls = new List<string>();
		private readonly List<Vector3> _stroke = new List<Vector3>();

		public InteractorTests()
		{
			File.WriteAllLines(_fileName, new[]
			{
				"object|1|Ifc|5|11111111-0000-0000-0000-000000000001|1|0 0 0|1000 1000 1000",
				"object|2|Ifc|5|11111111-0000-0000-0000-000000000002|1|2000 0 0|3000 1000 500",
			});
			_referenceFile = new ReferenceFile(_fileName);
			_view.AddReferenceObjects(_referenceFile, new Transform3(), _referenceFile.ReferenceObjectCollection, null, null);

			_viewport = new Viewport(_view);
			_viewport.SetCameraOrientation(new Vector3(500, 500, 10000), new UnitVector3(0, 0, -1), UnitVector3.UnitY);
			_viewport.SetCameraViewScale(10);

			_interactor = new MouseInteractor(_viewport)
			{
				SingleSelector = (camera, position, size, type) => _selections.Add(Tuple.Create(
					_view.SingleSelectorOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, position, size, camera.CameraViewScale, 0), type)),
				CustomAreaSelector = this,
				CustomMarkupFreehand = this,
				CustomMarkupFreehandEraser = this,
				CustomPick = this
			};
		}

		public void Dispose()
		{
			_viewport.Dispose();
			_view.Dispose();
			File.Delete(_fileName);
		}

		/// <summary>
		/// The file's object id: the importer numbers objects anew, consecutively in the order of
		/// their records.
		/// </summary>
		private ReferenceObject Object(int id)
		{
			var objects = _referenceFile.ReferenceObjectCollection;
			return objects.Single(o => o.ReferenceObjectId == objects.Min(p => p.ReferenceObjectId) + (id - 1));
		}

		private void Send(InputDeviceEventType type, double x, double y, bool shift = false)
		{
			_interactor.OnInputDeviceEvent(new InteractorInputDeviceEventArgs(type, _viewport, new Vector2(x, y), ViewSize, shift, false));
		}

		private void Click(double x, double y)
		{
			Send(InputDeviceEventType.MouseLeftButtonDown, x, y);
			Send(InputDeviceEventType.MouseLeftButtonUp, x, y);
		}

		private void Drag(double fromX, double fromY, double toX, double toY, bool shift = false)
		{
			Send(InputDeviceEventType.MouseLeftButtonDown, fromX, fromY, shift);
			Send(InputDeviceEventType.MouseMove, toX, toY, shift);
			Send(InputDeviceEventType.MouseLeftButtonUp, toX, toY, shift);
		}

		private Vector2 ViewPosition(Vector3 world)
		{
			Vector2 size = ViewSize, position;
			_viewport.ConvertWorldToView(ref world, ref size, out position);
			return position;
		}

		private static void AssertClose(Vector3 expected, Vector3 actual)
		{
			Assert.True((expected - actual).Length < 1e-6, string.Format("expected {0}, got {1}", expected, actual));
		}

		[Fact]
		public void MiddleButtonPansAndKeepsThePointUnderTheCursor()
		{
			Send(InputDeviceEventType.MouseMiddleButtonDown, 50, 50);
			Send(InputDeviceEventType.MouseMove, 60, 50);
			Send(InputDeviceEventType.MouseMiddleButtonUp, 60, 50);
			// 10 pixels of 10 mm to the right: the camera moves 100 mm left, and so does the engine's.
			AssertClose(new Vector3(400, 500, 10000), _viewport.CameraLocation);
			var window = Module1.GetWindowState(_view.ViewBinding.InternalBinding.WindowId);
			Assert.Equal(0.4, window.Location.x, 9);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);

			// In perspective the picked cube top follows the cursor.
			_viewport.SetProjectionType(ProjectionType.Perspective);
			_viewport.SetCameraViewAngle(60);
			Send(InputDeviceEventType.MouseMiddleButtonDown, 50, 50);
			Send(InputDeviceEventType.MouseMove, 70, 35);
			Vector2 cursor = ViewPosition(new Vector3(400, 500, 1000));
			Assert.Equal(70, cursor.X, 6);
			Assert.Equal(35, cursor.Y, 6);
		}

		[Fact]
		public void RotateDragOrbitsThePickedPointAndKeepsTheUpVectorsAzimuth()
		{
			// Seen from the top with an up vector at 150°: dragging 360 pixels up tilts the camera
			// to look level along that up vector, 9000 mm from the picked cube top.
			var up = new UnitVector3(-Math.Sqrt(3) / 2, 0.5, 0);
			_viewport.SetCameraOrientation(new Vector3(500, 500, 10000), new UnitVector3(0, 0, -1), up);
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Rotate;

			Drag(50, 50, 50, -310);

			AssertClose(up, _viewport.CameraDirection);
			AssertClose(UnitVector3.UnitZ, _viewport.CameraUpVector);
			AssertClose(Top - (Vector3)up * 9000, _viewport.CameraLocation);
			// A drag is not a click: nothing is selected, and the command is gone.
			Assert.Empty(_selections);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);
		}

		[Fact]
		public void RotateDragFromStraightDownWithRoundingNoiseTiltsWithoutRolling()
		{
			// Straight down but for cos(π/2)'s 6.1e-17 in X: one pixel up tilts the view a quarter
			// degree about its right vector; the up vector keeps pointing along +Y.
			_viewport.SetCameraOrientation(new Vector3(500, 500, 10000), new UnitVector3(6.1e-17, 0, -1), UnitVector3.UnitY);
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Rotate;

			Drag(50, 50, 50, 49);

			double tilt = Math.PI / 720;
			AssertClose(new Vector3(0, Math.Cos(tilt), Math.Sin(tilt)), _viewport.CameraUpVector);
			AssertClose(new Vector3(0, Math.Sin(tilt), -Math.Cos(tilt)), _viewport.CameraDirection);
		}

		[Fact]
		public void ReleaseWithoutPressLeavesRollOverHighlightingOn()
		{
			foreach (var command in new[] { MouseInteractor.PrimaryCommandEnum.Rotate, MouseInteractor.PrimaryCommandEnum.RotateCamera, MouseInteractor.PrimaryCommandEnum.Pan })
			{
				_interactor.PrimaryCommand = command;
				Send(InputDeviceEventType.MouseLeftButtonUp, 50, 50);
				Assert.True(_interactor.RollOverHightlightEnabled, command.ToString());
			}
		}

		[Fact]
		public void RotateCameraTurnsTheCameraInPlace()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.RotateCamera;

			Drag(50, 50, 50, -310);

			AssertClose(new Vector3(500, 500, 10000), _viewport.CameraLocation);
			AssertClose(UnitVector3.UnitY, _viewport.CameraDirection);
			AssertClose(UnitVector3.UnitZ, _viewport.CameraUpVector);
		}

		[Fact]
		public void ClickSelectsTheObjectUnderTheCursor()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Selector;
			Click(250, 50);
			// A click in rotate mode selects too, with the modifier's selector type.
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Rotate;
			Send(InputDeviceEventType.MouseModifierKey, 50, 50, true);
			Click(50, 50);

			Assert.Equal(new[] { Tuple.Create(Object(2), SelectorType.Normal), Tuple.Create(Object(1), SelectorType.Add) }, _selections);
			// The selector tool stays until another is set.
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Selector;
			Click(150, 50);
			Assert.Null(_selections.Last().Item1);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.Selector, _interactor.PrimaryCommand);
		}

		[Fact]
		public void AreaSelectionPicksTheObjectsInsideTheRectangle()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.CustomAreaSelector;

			// World x -100..1100 and y -100..1100 hold the cube only; Shift adds and keeps the tool.
			Drag(-10, 110, 110, -10, true);

			Assert.Equal(new[] { Tuple.Create(Object(1), SelectorType.Add) }, _selections);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.CustomAreaSelector, _interactor.PrimaryCommand);
			// Without a drag, and with Shift let go, a click selects one object and ends the tool.
			Send(InputDeviceEventType.MouseModifierKey, 250, 50);
			Click(250, 50);
			Assert.Equal(Tuple.Create(Object(2), SelectorType.Normal), _selections.Last());
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);
		}

		[Fact]
		public void AreaSelectionStartsAtThePressPoint()
		{
			var recorder = new AreaSelectionRecorder();
			_interactor.CustomAreaSelector = recorder;
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.CustomAreaSelector;

			Send(InputDeviceEventType.MouseLeftButtonDown, 20, 30);
			Send(InputDeviceEventType.MouseMove, 40, 50);
			Send(InputDeviceEventType.MouseMove, 80, 90);
			Send(InputDeviceEventType.MouseLeftButtonUp, 80, 90);

			Assert.Equal(new[] { "start (20, 30)", "changed (20, 30) (40, 50)", "changed (20, 30) (80, 90)", "ended (20, 30) (80, 90)" }, recorder.Calls);
		}

		private class AreaSelectionRecorder : ICommandCustomAreaSelectorEvents
		{
			public readonly List<string> Calls = new List<string>();

			public void OnStartAreaSelection(IInteractorCamera interactorCamera, Vector2 cursorStartPosition, Vector2 viewSize)
			{
				Calls.Add("start " + cursorStartPosition);
			}

			public void OnAreaSelectionChanged(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 currentPosition, Vector2 viewSize, SelectorType selectorType)
			{
				Calls.Add("changed " + startPosition + " " + currentPosition);
			}

			public void OnAreaSelectionEnded(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 endPosition, Vector2 viewSize, SelectorType selectorType)
			{
				Calls.Add("ended " + startPosition + " " + endPosition);
			}
		}

		[Fact]
		public void DragRunsFromPressToReleaseThenSelectsAndEndsWhenTheCursorLeaves()
		{
			_interactor.StartCustomDrag(this, Top, 5);
			Send(InputDeviceEventType.MouseMove, 53, 54);
			Drag(50, 50, 60, 50);

			Assert.Equal(new[] { "start (50, 50)", "drag (60, 50)", "end (60, 50)" }, _calls);
			Assert.Equal(Object(1), _selections.Single().Item1);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.CustomDrag, _interactor.PrimaryCommand);
			Send(InputDeviceEventType.MouseMove, 56, 50);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);
		}

		[Fact]
		public void FreehandMarkupDrawsAStrokeOverTheGeometry()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.CustomMarkup;

			Send(InputDeviceEventType.MouseLeftButtonDown, 50, 50);
			Send(InputDeviceEventType.MouseMove, 60, 50);
			Send(InputDeviceEventType.MouseMove, 60, 40);
			Send(InputDeviceEventType.MouseLeftButtonUp, 60, 40);
			// Moves after the release draw nothing.
			Send(InputDeviceEventType.MouseMove, 70, 40);

			var markup = (MarkupEntityGeneric)_view.GetMarkupEntityCollection(MarkupEntityType.Freehand).Single();
			Assert.Equal(new[] { new Segment3(Top, new Vector3(600, 500, 1000)), new Segment3(new Vector3(600, 500, 1000), new Vector3(600, 600, 1000)) }, markup.Segments3);
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.None;
			Assert.Equal(new[] { "markup start", "markup end" }, _calls);
		}

		[Fact]
		public void EraserRemovesTheMarkupsItIsDraggedOver()
		{
			var markup = new MarkupEntityGeneric(new PositionVector(500, 0, 1000));
			markup.AddSegments3(new[] { new Segment3(new Vector3(0, 0, 1000), new Vector3(1000, 0, 1000)) });
			_view.AttachMarkupEntity(MarkupEntityType.Freehand, markup);
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.CustomMarkupEraser;

			// The line shows at pixel row 100; a move over it with the button up erases nothing.
			Send(InputDeviceEventType.MouseMove, 50, 99);
			Assert.Single(_view.GetMarkupEntityCollection(MarkupEntityType.Freehand));
			Drag(50, 50, 50, 99);
			Assert.Empty(_view.GetMarkupEntityCollection(MarkupEntityType.Freehand));
		}

		[Fact]
		public void PickReportsTheGeometryPointAndEnds()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.Pick;
			Send(InputDeviceEventType.MouseMove, 150, 50);
			Click(60, 50);

			Assert.Equal(new[] { "hover (150, 50)", "pick (600, 500, 1000)" }, _calls);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);
		}

		[Fact]
		public void WheelZoomsAboutTheCursorAndZoomFitsTheWorld()
		{
			// Orthogonal: one notch in at the right edge scales 10 to 8 mm per pixel and keeps
			// x 1000 under the cursor; the engine gets the scale in metres.
			_interactor.OnInputDeviceEvent(new InteractorMouseWheelEventArgs(_viewport, new Vector2(100, 50), ViewSize, false, false, 1));
			Assert.Equal(8, _viewport.CameraViewScale, 9);
			AssertClose(new Vector3(600, 500, 10000), _viewport.CameraLocation);
			Assert.Equal(0.008, Module1.GetWindowState(_view.ViewBinding.InternalBinding.WindowId).ScaleFactor, 12);

			// Zooming to the world (375 × 125 pixels at scale 8) fits its width: scale 30. The
			// camera goes to the box centre, then back to the box's top so nothing lies behind it.
			_interactor.WorldBoundingBox = _view.CalculateWorldBoundingBox();
			_interactor.ZoomToBoundingBox(_viewport, _interactor.WorldBoundingBox.Value, ViewSize);
			Assert.Equal(30, _viewport.CameraViewScale, 9);
			AssertClose(new Vector3(1500, 500, 1000), _viewport.CameraLocation);

			// Perspective: the camera moves a fifth of the way to the cube top under the cursor.
			_viewport.SetProjectionType(ProjectionType.Perspective);
			_viewport.SetCameraOrientation(new Vector3(500, 500, 10000), new UnitVector3(0, 0, -1), UnitVector3.UnitY);
			_interactor.OnInputDeviceEvent(new InteractorMouseWheelEventArgs(_viewport, new Vector2(50, 50), ViewSize, false, false, 1));
			AssertClose(new Vector3(500, 500, 8200), _viewport.CameraLocation);
		}

		#region The program's handlers

		public void OnStartAreaSelection(IInteractorCamera interactorCamera, Vector2 cursorStartPosition, Vector2 viewSize)
		{
		}

		public void OnAreaSelectionChanged(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 currentPosition, Vector2 viewSize, SelectorType selectorType)
		{
		}

		/// <summary>
		/// Selects the objects wholly inside the planes through the rectangle's sides.
		/// </summary>
		public void OnAreaSelectionEnded(IInteractorCamera camera, Vector2 startPosition, Vector2 endPosition, Vector2 viewSize, SelectorType selectorType)
		{
			Vector3 a, b;
			UnitVector3 direction;
			camera.ConvertViewToWorld(ref startPosition, ref viewSize, out a, out direction);
			camera.ConvertViewToWorld(ref endPosition, ref viewSize, out b, out direction);
			var planes = new List<DynamicClippingPlane>();
			foreach (var axis in new[] { camera.CameraRightVector, camera.CameraUpVector })
			{
				bool aLow = a.Dot(axis) < b.Dot(axis);
				planes.Add(new DynamicClippingPlane(aLow ? b : a, axis));
				planes.Add(new DynamicClippingPlane(aLow ? a : b, -axis));
			}
			foreach (var referenceObject in _view.ReferenceObjectPickOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, true, camera.CameraViewScale, planes))
				_selections.Add(Tuple.Create(referenceObject, selectorType));
		}

		public void OnDragStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			_calls.Add("start " + mousePosition);
		}

		public void OnDrag(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			_calls.Add("drag " + mousePosition);
		}

		public void OnDragEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			_calls.Add("end " + mousePosition);
		}

		public bool OnInquireCursor(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			Vector3 position;
			return interactorCamera.GeometryPick(mousePosition, viewSize, out position);
		}

		public void OnStart()
		{
			_calls.Add("markup start");
		}

		public void OnMarkingStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			_stroke.Clear();
			OnMarking(interactorCamera, mousePosition, viewSize);
		}

		public void OnMarking(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			Vector3 position;
			if (interactorCamera.GeometryPick(mousePosition, viewSize, out position))
				_stroke.Add(position);
		}

		public void OnMarkingEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			var markup = new MarkupEntityGeneric(new PositionVector(_stroke[0].X, _stroke[0].Y, _stroke[0].Z));
			markup.AddSegments3(_stroke.Skip(1).Select((point, index) => new Segment3(_stroke[index], point)).ToList());
			_view.AttachMarkupEntity(MarkupEntityType.Freehand, markup);
		}

		public void OnEnd()
		{
			_calls.Add("markup end");
		}

		public void OnEraserStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
		}

		/// <summary>
		/// Erases the markup within 3 pixels of the cursor.
		/// </summary>
		public void OnEraserMove(IInteractorCamera camera, Vector2 mousePosition, Vector2 viewSize)
		{
			double distance;
			var markup = _view.HitTestMarkupEntityOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, mousePosition, viewSize, camera.CameraViewScale, out distance);
			if (markup != null && distance <= 3)
				_view.DetachMarkupEntity(MarkupEntityType.Freehand, markup);
		}

		public void OnEraserEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
		}

		public void OnRolloverHighlight(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize, System.Windows.Input.ModifierKeys modifierKeys)
		{
			_calls.Add("hover " + cursorPosition);
		}

		public void OnPickActivated(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize)
		{
		}

		public void OnPickEnded(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize)
		{
			Vector3 position;
			if (interactorCamera.GeometryPick(cursorPosition, viewSize, out position))
				_calls.Add("pick " + position);
		}

		#endregion
	}
}
