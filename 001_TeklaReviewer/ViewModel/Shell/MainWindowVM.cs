using System;
using System.ComponentModel.Composition;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;
using Tekla.Reviewer.Primitives;
using Tekla.Reviewer.Services;

namespace Tekla.Reviewer.ViewModel.Shell
{
	/// <summary>
	/// What the main window binds to: the project shown and the first viewport, made of the model view,
	/// its camera and cursor (Services.Viewport) and the mouse layer that moves them. The window hosts
	/// the native 3D view over the same view and passes its mouse events to the interactor.
	/// </summary>
	[Export]
	public sealed class MainWindowVM : BindingSource, IDisposable
	{
		private Project _currentProject;

		public MainWindowVM()
		{
			View = new View();
			Viewport = new Viewport(View);
			Interactor = new Interactor(Viewport);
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

		public void Dispose()
		{
			Viewport.Dispose();
			View.Dispose();
		}
	}
}
