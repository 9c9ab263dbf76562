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
	/// The handlers below record what the interactor tells them; the program's own handlers (the view
	/// model's InteractorEvents) are tested with the program's window in ReviewerTests.
	/// </summary>
	public class InteractorTests : IDisposable, ICommandCustomAreaSelectorEvents, ICommandCustomDragEvents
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
				CustomAreaSelector = this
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
			var window = NativeModule.GetWindowState(_view.ViewBinding.InternalBinding.WindowId);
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
		public void AreaSelectionRunsFromThePressPointAndStaysWhileShiftIsHeld()
		{
			_interactor.PrimaryCommand = MouseInteractor.PrimaryCommandEnum.CustomAreaSelector;

			Send(InputDeviceEventType.MouseLeftButtonDown, 20, 30, true);
			Send(InputDeviceEventType.MouseMove, 40, 50, true);
			Send(InputDeviceEventType.MouseMove, 80, 90, true);
			Send(InputDeviceEventType.MouseLeftButtonUp, 80, 90, true);

			Assert.Equal(new[] { "area start (20, 30)", "area (20, 30) (40, 50) Add", "area (20, 30) (80, 90) Add", "area ended (20, 30) (80, 90) Add" }, _calls);
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.CustomAreaSelector, _interactor.PrimaryCommand);
			// Without a drag, and with Shift let go, a click selects one object and ends the tool.
			Send(InputDeviceEventType.MouseModifierKey, 250, 50);
			Click(250, 50);
			Assert.Equal(Tuple.Create(Object(2), SelectorType.Normal), _selections.Single());
			Assert.Equal(MouseInteractor.PrimaryCommandEnum.None, _interactor.PrimaryCommand);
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
		public void WheelZoomsAboutTheCursorAndZoomFitsTheWorld()
		{
			// Orthogonal: one notch in at the right edge scales 10 to 8 mm per pixel and keeps
			// x 1000 under the cursor; the engine gets the scale in metres.
			_interactor.OnInputDeviceEvent(new InteractorMouseWheelEventArgs(_viewport, new Vector2(100, 50), ViewSize, false, false, 1));
			Assert.Equal(8, _viewport.CameraViewScale, 9);
			AssertClose(new Vector3(600, 500, 10000), _viewport.CameraLocation);
			Assert.Equal(0.008, NativeModule.GetWindowState(_view.ViewBinding.InternalBinding.WindowId).ScaleFactor, 12);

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

		#region Recording handlers

		public void OnStartAreaSelection(IInteractorCamera interactorCamera, Vector2 cursorStartPosition, Vector2 viewSize)
		{
			_calls.Add("area start " + cursorStartPosition);
		}

		public void OnAreaSelectionChanged(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 currentPosition, Vector2 viewSize, SelectorType selectorType)
		{
			_calls.Add("area " + startPosition + " " + currentPosition + " " + selectorType);
		}

		public void OnAreaSelectionEnded(IInteractorCamera camera, Vector2 startPosition, Vector2 endPosition, Vector2 viewSize, SelectorType selectorType)
		{
			_calls.Add("area ended " + startPosition + " " + endPosition + " " + selectorType);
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

		#endregion
	}
}
