/*
 * Runs a custom drag as an interactor command, handing drag start, movement and end to the
 * supplied ICommandCustomDragEvents. The lifecycle hooks set the drag cursor, attach or detach the
 * mouse-move handler, and turn rollover highlight off while running and back on when paused or
 * ended. A press starts the drag. A release ends it and then runs a normal single selection at the
 * release point. Before any press, moving too far from the stored point removes the command.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandCustomDrag : InteractorCommandBase
    {
		private readonly Interactor _interactor;
		private bool _isActive;

		private readonly ICommandCustomDragEvents _dragEvents;
		/// <summary>
		/// Passed by ref to ConvertWorldToView, which the language allows only for a non-readonly
		/// field.
		/// </summary>
		private Vector3 _position;
		private readonly double _tolerateDistance;

		public override bool IsActive
		{
		    get { return _isActive; }
		}

        public CommandCustomDrag(Interactor interactor, ICommandCustomDragEvents dragEvents, Vector3 position, double tolerateDistance)
		{
			_interactor = interactor;
			_dragEvents = dragEvents;
			_position = position;
			_tolerateDistance = tolerateDistance;

			_isActive = false;
		}

		public override void OnStart()
		{
			_interactor.UpdateCursorLines(Cursor2D.DragMode, new List<Segment3>());
			_interactor.MouseMove += OnMouseMove;
			_interactor.RollOverHightlightEnabled = false;
		}

		public override void OnSuspend()
		{
			_interactor.UpdateCursorLines(Cursor2D.DragMode, new List<Segment3>());
			_interactor.MouseMove -= OnMouseMove;
			_interactor.RollOverHightlightEnabled = true;
		}

		public override void OnContinue()
		{
			_interactor.UpdateCursorLines(Cursor2D.DragMode, new List<Segment3>());
			_interactor.MouseMove += OnMouseMove;
			_interactor.RollOverHightlightEnabled = false;
		}

		public override void OnEnd()
		{
			_interactor.UpdateCursorLines(Cursor2D.DragMode, new List<Segment3>());
			_interactor.MouseMove -= OnMouseMove;
			_interactor.RollOverHightlightEnabled = true;
		}

		public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_interactor.UpdateCursorLines(Cursor2D.DragActive, new List<Segment3>());
			_isActive = true;

            _dragEvents.OnDragStart(interactorCamera, mousePos, viewSize);
		}

		public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_interactor.UpdateCursorLines(Cursor2D.DragMode, new List<Segment3>());
			_isActive = false;

		    _dragEvents.OnDragEnd(interactorCamera, mousePos, viewSize);

		    if(_interactor.SingleSelector != null)
                _interactor.SingleSelector(interactorCamera, mousePos, viewSize, SelectorType.Normal);
		}

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            if (_isActive)
				_dragEvents.OnDrag(interactorCamera, mousePos, viewSize);
			else
			{
                Vector2 positionInView;
			    interactorCamera.ConvertWorldToView(ref _position, ref viewSize, out positionInView);

                // Compares the screen distance from the point's projection to the mouse. With a
                // tolerance of 5 and the point at (100, 100), a mouse at (104, 103) is exactly 5
                // away and keeps the command, while (104, 104) is about 5.66 away and removes it.
                if ((positionInView - mousePos).Length > _tolerateDistance)
                    _interactor.RemovePrimaryCommand(this);
			}
        }
    }
}
