using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Interactor;
using Tekla.ModelSharingFoundation.Wpf;
using Tekla.Reviewer.ViewModel.Shell;

namespace Tekla.Reviewer.UserInterface.Shell
{
	/// <summary>
	/// The main window: hosts the native 3D view (014 Viewport3D) of the first viewport, passes its mouse
	/// events to the view model's interactor, lets the user choose its command, shows the camera and the
	/// cursor the interactor sets and the last picked point, and fits a newly opened project into the view.
	/// </summary>
	[Export]
	public partial class MainWindow : Window, IInteractorCameraObserver, IInteractorCursor
	{
		private const int ShiftKey = 0x0004, ControlKey = 0x0008, WheelNotch = 120;
		private readonly MainWindowVM _viewModel;
		private readonly Viewport3D _viewport3D;
		private readonly Dictionary<Cursor2D, int> _cursorIds = new Dictionary<Cursor2D, int>();
		private bool _fitPending;

		[ImportingConstructor]
		public MainWindow(MainWindowVM viewModel)
		{
			InitializeComponent();
			DataContext = _viewModel = viewModel;

			_viewport3D = new Viewport3D(viewModel.View.ViewBinding);
			ViewportHost.Child = _viewport3D;
			_viewport3D.Loaded += (sender, e) => ShowCamera(viewModel.Viewport);
			viewModel.Viewport.AttachObserver(this);
			viewModel.PropertyChanged += HandleViewModelPropertyChanged;
			// The view has no size before its native window's first WM_SIZE, which comes with the layout:
			// a project opened before that is fitted after it.
			_viewport3D.SizeChanged += (sender, e) => Dispatcher.BeginInvoke(new Action(FitPendingProject), DispatcherPriority.Background);

			_viewport3D.EventMouseModifierKey += (sender, e) => Pass(InputDeviceEventType.MouseModifierKey, e);
			_viewport3D.EventMouseMove += (sender, e) => Pass(InputDeviceEventType.MouseMove, e);
			_viewport3D.EventMouseLeave += (sender, e) => Pass(InputDeviceEventType.MouseLeave, e);
			_viewport3D.EventLeftMouseButtonDown += (sender, e) => Pass(InputDeviceEventType.MouseLeftButtonDown, e);
			_viewport3D.EventLeftMouseButtonUp += (sender, e) => Pass(InputDeviceEventType.MouseLeftButtonUp, e);
			_viewport3D.EventLeftMouseButtonDoubleClick += (sender, e) => Pass(InputDeviceEventType.MouseLeftButtonDoubleClick, e);
			_viewport3D.EventMiddleMouseButtonDown += (sender, e) => Pass(InputDeviceEventType.MouseMiddleButtonDown, e);
			_viewport3D.EventMiddleMouseButtonUp += (sender, e) => Pass(InputDeviceEventType.MouseMiddleButtonUp, e);
			_viewport3D.EventRightMouseButtonDown += (sender, e) => Pass(InputDeviceEventType.MouseRightButtonDown, e);
			_viewport3D.EventRightMouseButtonUp += (sender, e) => Pass(InputDeviceEventType.MouseRightButtonUp, e);
			_viewport3D.EventRightMouseButtonDoubleClick += (sender, e) => Pass(InputDeviceEventType.MouseRightButtonDoubleClick, e);
			// The wheel message carries the wheel turn instead of the key state.
			_viewport3D.EventMouseWheel += (sender, e) => viewModel.OnInputDeviceEvent(new InteractorMouseWheelEventArgs(viewModel.Viewport, e.MousePosition, e.ViewSize,
				Keyboard.Modifiers.HasFlag(ModifierKeys.Shift), Keyboard.Modifiers.HasFlag(ModifierKeys.Control), (double)e.Parameter / WheelNotch));
		}

		/// <summary>
		/// Passes a mouse event of the native view to the view model; the keys come in the Win32 key
		/// state bits of the event's parameter.
		/// </summary>
		private void Pass(InputDeviceEventType type, Tekla.ModelSharingFoundation.Wpf.MouseEventArgs e)
		{
			_viewModel.OnInputDeviceEvent(new InteractorInputDeviceEventArgs(type, _viewModel.Viewport, e.MousePosition, e.ViewSize, (e.Parameter & ShiftKey) != 0, (e.Parameter & ControlKey) != 0));
		}

		/// <summary>
		/// Sets the command the user chose, named by the control's tag.
		/// </summary>
		private void HandleCommandChecked(object sender, RoutedEventArgs e)
		{
			_viewModel.PrimaryCommand = (Interactor.PrimaryCommandEnum)Enum.Parse(typeof(Interactor.PrimaryCommandEnum), (string)((FrameworkElement)sender).Tag);
		}

		/// <summary>
		/// Fits the models of a newly opened project into the view, once the view has its size.
		/// </summary>
		private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrentProject")
			{
				_fitPending = true;
				FitPendingProject();
			}
		}

		private void FitPendingProject()
		{
			if (_fitPending && _viewport3D.ViewSize.X > 0 && _viewport3D.ViewSize.Y > 0)
			{
				_fitPending = false;
				if (_viewModel.View.ReferenceObjects.Any())
				{
					_viewModel.Interactor.ZoomToBoundingBox(_viewModel.Viewport, _viewModel.View.CalculateWorldBoundingBox(), _viewport3D.ViewSize);
				}
			}
		}

		private void ShowCamera(IInteractorCamera camera)
		{
			OnProjectionTypeChanged(camera, camera.ProjectionType);
			OnViewScaleChanged(camera, camera.CameraViewScale);
			OnViewAngleChanged(camera, camera.CameraViewAngle);
			OnCameraOrientationChanged(camera, camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector);
		}

		#region IInteractorCameraObserver

		public void OnProjectionTypeChanged(IInteractorCamera interactorCamera, ProjectionType projectionType)
		{
			_viewport3D.SetProjectionType(projectionType);
		}

		public void OnViewScaleChanged(IInteractorCamera interactorCamera, double viewScale)
		{
			_viewport3D.SetCameraViewScale(viewScale);
		}

		public void OnViewAngleChanged(IInteractorCamera interactorCamera, double viewAngle)
		{
			_viewport3D.SetCameraViewAngle(viewAngle);
		}

		public void OnCameraOrientationChanged(IInteractorCamera interactorCamera, Vector3 location, UnitVector3 direction, UnitVector3 upVector)
		{
			_viewport3D.SetCameraOrientation(location, direction, upVector);
		}

		#endregion

		#region IInteractorCursor

		public void SetCursor2D(Cursor2D cursor2D)
		{
			int cursorId;
			if (!_cursorIds.TryGetValue(cursor2D, out cursorId))
			{
				cursorId = _viewport3D.CreateCursor(ToBitmapCursor(cursor2D));
				_cursorIds[cursor2D] = cursorId;
			}
			_viewport3D.SetCursor(cursorId);
		}

		public void SetCursorLines3D(IEnumerable<Segment3> cursorLines)
		{
			_viewport3D.SetCustomCursorLines(cursorLines);
		}

		/// <summary>
		/// The native cursor shown for each interactor cursor.
		/// </summary>
		private static BitmapCursor ToBitmapCursor(Cursor2D cursor2D)
		{
			switch (cursor2D)
			{
				case Cursor2D.PanMode:
					return BitmapCursor.ZKitHand;
				case Cursor2D.PanActive:
					return BitmapCursor.ZKitHandClosed;
				case Cursor2D.DragMode:
				case Cursor2D.DragActive:
					return BitmapCursor.SizeAll;
				case Cursor2D.ZoomIn:
				case Cursor2D.ZoomOut:
				case Cursor2D.RotateTolerateMode:
				case Cursor2D.RotateMode:
				case Cursor2D.RotateActive:
				case Cursor2D.RotateCameraActive:
					return BitmapCursor.ZKitCircle;
				case Cursor2D.CustomMarkerDisabled:
					return BitmapCursor.SlashedCircle;
				case Cursor2D.None:
					return BitmapCursor.ZKitNone;
				default:
					// Selectors, pick and the enabled marker.
					return BitmapCursor.ZKitCross;
			}
		}

		#endregion
	}
}
