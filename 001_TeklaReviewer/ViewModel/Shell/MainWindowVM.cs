using System;
using System.ComponentModel.Composition;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Services;

namespace Tekla.Reviewer.ViewModel.Shell
{
	/// <summary>
	/// What the main window binds to: the project shown and the first viewport, made of the model view,
	/// its camera and cursor (Services.Viewport) and the mouse layer that moves them, with the command
	/// the user chose and the last pick. The window hosts the native 3D view over the same view and
	/// passes its mouse events on here.
	/// </summary>
	[Export]
	public sealed class MainWindowVM : BindingSource, IDisposable
	{
		private Project _currentProject;
		private Interactor.PrimaryCommandEnum _primaryCommand;

		public MainWindowVM()
		{
			View = new View();
			Viewport = new Viewport(View);
			var events = new InteractorEvents(this);
			Interactor = new Interactor(Viewport)
			{
				SingleSelector = events.SingleSelect,
				CustomAreaSelector = events,
				CustomMarkupFreehand = events,
				CustomMarkupFreehandEraser = events,
				CustomPick = events,
				RollOverHighlight = events.RollOverHighlight
			};
			// Orthogonal cameras are kept in front of the models.
			View.BoundingBoxChanged = box => Interactor.WorldBoundingBox = box;
		}

		/// <summary>
		/// Gets the model view of the first viewport; projects are loaded into it.
		/// </summary>
		public View View { get; private set; }

		/// <summary>
		/// Gets the camera and cursor of the first viewport.
		/// </summary>
		public Viewport Viewport { get; private set; }

		/// <summary>
		/// Gets the mouse layer of the first viewport.
		/// </summary>
		public Interactor Interactor { get; private set; }

		/// <summary>
		/// Gets or sets the project whose models the viewport shows.
		/// </summary>
		public Project CurrentProject
		{
			get { return _currentProject; }
			set
			{
				_currentProject = value;
				RaisePropertyChanged("CurrentProject");
			}
		}

		/// <summary>
		/// Gets or sets the command the user chose for the left mouse button.
		/// </summary>
		public Interactor.PrimaryCommandEnum PrimaryCommand
		{
			get { return _primaryCommand; }
			set
			{
				_primaryCommand = value;
				Interactor.PrimaryCommand = value;
				RaisePropertyChanged("PrimaryCommand");
			}
		}

		/// <summary>
		/// Gets the point of the last pick on the geometry, if any.
		/// </summary>
		public Vector3? PickedPoint { get; private set; }

		/// <summary>
		/// Gets the object the last picked point lies on, if any.
		/// </summary>
		public ReferenceObject PickedObject { get; private set; }

		/// <summary>
		/// Passes a mouse event of the window to the interactor; a command that ended with the release
		/// is set again for the next press.
		/// </summary>
		public void OnInputDeviceEvent(InteractorInputDeviceEventArgs e)
		{
			Interactor.OnInputDeviceEvent(e);
			if (e.InputDeviceEventType == InputDeviceEventType.MouseLeftButtonUp)
			{
				Interactor.PrimaryCommand = _primaryCommand;
			}
		}

		internal void SetPick(Vector3 point, ReferenceObject referenceObject)
		{
			PickedPoint = point;
			PickedObject = referenceObject;
			RaisePropertyChanged("PickedPoint");
			RaisePropertyChanged("PickedObject");
		}

		public void Dispose()
		{
			Viewport.Dispose();
			View.Dispose();
		}
	}
}
