/*
 * Makes an interactor command into a freehand markup eraser by forwarding a press, the mouse moves
 * made while pressed, and the release to the interactor's CustomMarkupFreehandEraser, each only
 * when that handler is set. Every hook shows the area-selector cursor. Start and continue attach
 * the mouse handler and turn rollover highlight off, while suspend and end detach it and turn
 * highlight back on.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandCustomMarkupEraser : InteractorCommandBase
    {
        readonly Interactor _interactor;
        /// <summary>
        /// Set by a press and cleared by the release; it decides whether moves are forwarded.
        /// </summary>
        bool _isActive;

        public override bool IsActive
        {
            get { return _isActive; }
        }

        public CommandCustomMarkupEraser(Interactor interactor)
        {
            _interactor = interactor;

            _isActive = false;
        }

        public override void OnStart()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove += OnMouseMove;
            _interactor.RollOverHightlightEnabled = false;
        }

        public override void OnSuspend()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove -= OnMouseMove;
            _interactor.RollOverHightlightEnabled = true;
        }

        public override void OnContinue()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove += OnMouseMove;
            _interactor.RollOverHightlightEnabled = false;
        }

        public override void OnEnd()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove -= OnMouseMove;
            _interactor.RollOverHightlightEnabled = true;
        }

        public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _isActive = true;

            if(_interactor.CustomMarkupFreehandEraser != null)
                _interactor.CustomMarkupFreehandEraser.OnEraserStart(interactorCamera, mousePos, viewSize);
        }

        public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _isActive = false;

            if (_interactor.CustomMarkupFreehandEraser != null)
                _interactor.CustomMarkupFreehandEraser.OnEraserEnd(interactorCamera, mousePos, viewSize);
        }

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            // Moves are erased only between a press and its release, and are ignored when no
            // eraser handler is set.
            if (_isActive && _interactor.CustomMarkupFreehandEraser != null)
            {
                _interactor.CustomMarkupFreehandEraser.OnEraserMove(interactorCamera, mousePos, viewSize);
            }
        }
    }
}
