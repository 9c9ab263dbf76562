/*
 * Makes an interactor command into a freehand markup tool by forwarding its events to the
 * interactor's CustomMarkupFreehand, skipping each call when that handler is null. Starting and
 * ending the command starts and ends the freehand session. A press and its release start and end
 * one stroke, and mouse moves draw while the button is pressed. Suspending only detaches the mouse
 * handler and restores rollover highlight, leaving the freehand session open.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandCustomMarkup : InteractorCommandBase
    {
		private readonly Interactor _interactor;
        private bool _isActive;

        public override bool IsActive
        {
	        get { return _isActive; }
        }

        public CommandCustomMarkup(Interactor interactor)
		{
			_interactor = interactor;

			_isActive = false;
		}

		public override void OnStart()
		{
			_interactor.UpdateCursorLines(Cursor2D.CustomMarkerEnabled, new List<Segment3>());
			_interactor.MouseMove += OnMouseMove;
			_interactor.RollOverHightlightEnabled = false;
		    if (_interactor.CustomMarkupFreehand != null)
		        _interactor.CustomMarkupFreehand.OnStart();
		}

		public override void OnSuspend()
		{
            _interactor.MouseMove -= OnMouseMove;
		    _interactor.RollOverHightlightEnabled = true;
		}

		public override void OnContinue()
		{
			_interactor.UpdateCursorLines(Cursor2D.CustomMarkerEnabled, new List<Segment3>());
			_interactor.MouseMove += OnMouseMove;
			_interactor.RollOverHightlightEnabled = false;
		}

		public override void OnEnd()
		{
			_interactor.MouseMove -= OnMouseMove;
			_interactor.RollOverHightlightEnabled = true;
            if (_interactor.CustomMarkupFreehand != null)
                _interactor.CustomMarkupFreehand.OnEnd();
		}

		public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_interactor.UpdateCursorLines(Cursor2D.CustomMarkerEnabled, new List<Segment3>());
			_isActive = true;

            if (_interactor.CustomMarkupFreehand != null)
                _interactor.CustomMarkupFreehand.OnMarkingStart(interactorCamera, mousePos, viewSize);
		}

		public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
		{
			_isActive = false;

            if (_interactor.CustomMarkupFreehand != null)
                _interactor.CustomMarkupFreehand.OnMarkingEnd(interactorCamera, mousePos, viewSize);
		}

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            // Stays false when there is no freehand handler, so the cursor then shows as disabled
            // on every move.
            bool inquireResult = false;

            if (_interactor.CustomMarkupFreehand != null)
            {
                // The handler decides on each move whether marking is possible at this spot, and
                // its answer picks the enabled or disabled cursor below.
                inquireResult = _interactor.CustomMarkupFreehand.OnInquireCursor(interactorCamera, mousePos, viewSize);

                // Points are passed on only between a press and its release.
                if (_isActive)
                    _interactor.CustomMarkupFreehand.OnMarking(interactorCamera, mousePos, viewSize);
            }

            var markupCursor = inquireResult ? Cursor2D.CustomMarkerEnabled : Cursor2D.CustomMarkerDisabled;
            _interactor.UpdateCursorLines(markupCursor, new List<Segment3>());
        }
    }
}
