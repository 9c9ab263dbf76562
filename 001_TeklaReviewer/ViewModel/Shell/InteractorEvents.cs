using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.GeometricModel;
using Tekla.ModelSharingFoundation.Interactor;

namespace Tekla.Reviewer.ViewModel.Shell
{
	/// <summary>
	/// What the interactor's commands do on the first viewport's view: single and area selection,
	/// roll-over highlighting, freehand markups and their eraser, and the pick, whose point and object
	/// are kept on the main window's view model.
	/// </summary>
	internal sealed class InteractorEvents : ICommandCustomAreaSelectorEvents, ICommandCustomMarkupEvents, ICommandCustomMarkupEraserEvents, ICommandPickEvents
	{
		/// <summary>
		/// How near to a markup, in pixels, the eraser erases it.
		/// </summary>
		private const double EraserReach = 3;

		/// <summary>
		/// The states that selection and highlighting switch between, at index highlighted + 2 × selected;
		/// objects in any other state (hidden, transparent, ...) are left as they are.
		/// </summary>
		private static readonly ReferenceObjectState[] States = { ReferenceObjectState.Default, ReferenceObjectState.Highlighted, ReferenceObjectState.Selected, ReferenceObjectState.HighlightedSelected };

		private readonly MainWindowVM _mainWindowVM;
		private readonly List<Vector3> _stroke = new List<Vector3>();
		private ReferenceObject _highlighted;

		public InteractorEvents(MainWindowVM mainWindowVM)
		{
			_mainWindowVM = mainWindowVM;
		}

		private View View
		{
			get { return _mainWindowVM.View; }
		}

		#region Selection and highlighting

		/// <summary>
		/// Selects the object under the cursor as the selector type says.
		/// </summary>
		public void SingleSelect(IInteractorCamera camera, Vector2 mousePos, Vector2 viewSize, SelectorType selectorType)
		{
			var referenceObject = ObjectAt(camera, mousePos, viewSize);
			Select(referenceObject == null ? new ReferenceObject[0] : new[] { referenceObject }, selectorType);
		}

		public void OnStartAreaSelection(IInteractorCamera interactorCamera, Vector2 cursorStartPosition, Vector2 viewSize)
		{
		}

		public void OnAreaSelectionChanged(IInteractorCamera interactorCamera, Vector2 startPosition, Vector2 currentPosition, Vector2 viewSize, SelectorType selectorType)
		{
		}

		/// <summary>
		/// Selects the objects wholly inside the planes through the view rays of the area's sides.
		/// </summary>
		public void OnAreaSelectionEnded(IInteractorCamera camera, Vector2 startPosition, Vector2 endPosition, Vector2 viewSize, SelectorType selectorType)
		{
			var corners = new[] { startPosition, new Vector2(endPosition.X, startPosition.Y), endPosition, new Vector2(startPosition.X, endPosition.Y) };
			var centre = new Vector2((startPosition.X + endPosition.X) / 2, (startPosition.Y + endPosition.Y) / 2);
			Vector3 inside = PointOnRay(camera, centre, viewSize);
			var planes = new List<DynamicClippingPlane>();
			for (int index = 0; index < 4; index++)
			{
				// The plane holds the view rays through this corner and the next one; its direction
				// points away from the area.
				Vector3 origin;
				UnitVector3 direction = Ray(camera, corners[index], viewSize, out origin);
				Vector3 normal = direction.Cross(PointOnRay(camera, corners[(index + 1) % 4], viewSize) - origin - direction);
				planes.Add(new DynamicClippingPlane(origin, (normal.Dot(inside - origin) > 0 ? -normal : normal).GetNormalized()));
			}

			Select(camera.ProjectionType == ProjectionType.Orthogonal
				? View.ReferenceObjectPickOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, true, camera.CameraViewScale, planes).ToList()
				: View.ReferenceObjectPickPerspective(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, true, viewSize, camera.CameraViewAngle, planes).ToList(), selectorType);
		}

		/// <summary>
		/// Highlights the object under the cursor; cleared, or with nothing there, the last one is
		/// highlighted no more.
		/// </summary>
		public void RollOverHighlight(IInteractorCamera camera, Vector2 mousePos, Vector2 viewSize, bool cleared)
		{
			Highlight(cleared ? null : ObjectAt(camera, mousePos, viewSize));
		}

		/// <summary>
		/// Normal: the objects become the selection. Add, Remove and ExclusiveOr add them to it, take
		/// them out of it or toggle them; Query changes nothing.
		/// </summary>
		private void Select(ICollection<ReferenceObject> referenceObjects, SelectorType selectorType)
		{
			var selected = View.NonDefaultReferenceObjectStates.Where(IsSelected).ToList();
			foreach (var referenceObject in selected.Union(referenceObjects).ToList())
			{
				bool hit = referenceObjects.Contains(referenceObject), wasSelected = selected.Contains(referenceObject);
				switch (selectorType)
				{
					case SelectorType.Normal:
						SetState(referenceObject, hit, referenceObject == _highlighted);
						break;
					case SelectorType.Add:
						SetState(referenceObject, wasSelected || hit, referenceObject == _highlighted);
						break;
					case SelectorType.Remove:
						SetState(referenceObject, wasSelected && !hit, referenceObject == _highlighted);
						break;
					case SelectorType.ExclusiveOr:
						SetState(referenceObject, wasSelected != hit, referenceObject == _highlighted);
						break;
				}
			}
		}

		private void Highlight(ReferenceObject referenceObject)
		{
			if (referenceObject == _highlighted)
			{
				return;
			}

			if (_highlighted != null)
			{
				SetState(_highlighted, IsSelected(_highlighted), false);
			}
			_highlighted = referenceObject;
			if (referenceObject != null)
			{
				SetState(referenceObject, IsSelected(referenceObject), true);
			}
		}

		private bool IsSelected(ReferenceObject referenceObject)
		{
			return System.Array.IndexOf(States, View.GetReferenceObjectState(referenceObject)) >= 2;
		}

		private void SetState(ReferenceObject referenceObject, bool selected, bool highlighted)
		{
			if (System.Array.IndexOf(States, View.GetReferenceObjectState(referenceObject)) >= 0)
			{
				View.SetReferenceObjectState(referenceObject, States[(highlighted ? 1 : 0) + (selected ? 2 : 0)]);
			}
		}

		#endregion

		#region Freehand markup and eraser

		/// <summary>
		/// Markups are drawn on the geometry.
		/// </summary>
		public bool OnInquireCursor(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			Vector3 position;
			return interactorCamera.GeometryPick(mousePosition, viewSize, out position);
		}

		public void OnStart()
		{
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
			{
				_stroke.Add(position);
			}
		}

		/// <summary>
		/// The stroke's points on the geometry become one freehand markup, if there are two at least.
		/// </summary>
		public void OnMarkingEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			if (_stroke.Count < 2)
			{
				return;
			}

			var markup = new MarkupEntityGeneric(new PositionVector(_stroke[0].X, _stroke[0].Y, _stroke[0].Z));
			markup.AddSegments3(_stroke.Skip(1).Select((point, index) => new Segment3(_stroke[index], point)).ToList());
			View.AttachMarkupEntity(MarkupEntityType.Freehand, markup);
		}

		public void OnEnd()
		{
		}

		public void OnEraserStart(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
			OnEraserMove(interactorCamera, mousePosition, viewSize);
		}

		/// <summary>
		/// Erases the freehand markup nearest the cursor, within reach.
		/// </summary>
		public void OnEraserMove(IInteractorCamera camera, Vector2 mousePosition, Vector2 viewSize)
		{
			double distance;
			var markup = camera.ProjectionType == ProjectionType.Orthogonal
				? View.HitTestMarkupEntityOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, mousePosition, viewSize, camera.CameraViewScale, out distance)
				: View.HitTestMarkupEntityPerspective(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, mousePosition, viewSize, camera.CameraViewAngle, out distance);
			if (markup != null && distance <= EraserReach && View.GetMarkupEntityTypes(markup).Contains(MarkupEntityType.Freehand))
			{
				View.DetachMarkupEntity(MarkupEntityType.Freehand, markup);
			}
		}

		public void OnEraserEnd(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
		{
		}

		#endregion

		#region Pick

		public void OnRolloverHighlight(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize, ModifierKeys modifierKeys)
		{
			Highlight(ObjectAt(interactorCamera, cursorPosition, viewSize));
		}

		public void OnPickActivated(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize)
		{
		}

		/// <summary>
		/// Keeps the point picked on the geometry and the object it lies on; a miss keeps the last pick.
		/// </summary>
		public void OnPickEnded(IInteractorCamera interactorCamera, Vector2 cursorPosition, Vector2 viewSize)
		{
			Vector3 position;
			if (interactorCamera.GeometryPick(cursorPosition, viewSize, out position))
			{
				_mainWindowVM.SetPick(position, ObjectAt(interactorCamera, cursorPosition, viewSize));
			}
		}

		#endregion

		private ReferenceObject ObjectAt(IInteractorCamera camera, Vector2 position, Vector2 viewSize)
		{
			return camera.ProjectionType == ProjectionType.Orthogonal
				? View.SingleSelectorOrthogonal(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, position, viewSize, camera.CameraViewScale, 0)
				: View.SingleSelectorPerspective(camera.CameraLocation, camera.CameraDirection, camera.CameraUpVector, position, viewSize, camera.CameraViewAngle, 0);
		}

		/// <summary>
		/// The view ray through the position: its direction, and its origin.
		/// </summary>
		private static UnitVector3 Ray(IInteractorCamera camera, Vector2 position, Vector2 viewSize, out Vector3 origin)
		{
			UnitVector3 direction;
			camera.ConvertViewToWorld(ref position, ref viewSize, out origin, out direction);
			return direction;
		}

		/// <summary>
		/// The point one unit along the view ray through the position.
		/// </summary>
		private static Vector3 PointOnRay(IInteractorCamera camera, Vector2 position, Vector2 viewSize)
		{
			Vector3 origin;
			UnitVector3 direction = Ray(camera, position, viewSize, out origin);
			return origin + direction;
		}
	}
}
