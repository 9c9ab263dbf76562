/*
 * Shows an area-selector cursor and turns a click into a single selection. A press switches to the
 * active cursor. The release switches back and, when the interactor's SingleSelector is set, calls
 * it at the release point with the Normal selector type. The lifecycle hooks reset the cursor and
 * attach or detach a mouse-move handler that does nothing.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandMouseSelector : InteractorCommandBase
    {
        readonly Interactor _interactor;
        /// <summary>
        /// Set on press and cleared on release; it is only reported through IsActive.
        /// </summary>
        bool _isActive;

        public override bool IsActive
        {
            get { return _isActive; }
        }

        public CommandMouseSelector(Interactor interactor)
        {
            _interactor = interactor;

            _isActive = false;
        }

        public override void OnStart()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove += OnMouseMove;
        }

        public override void OnSuspend()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove -= OnMouseMove;
        }

        public override void OnContinue()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove += OnMouseMove;
        }

        public override void OnEnd()
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _interactor.MouseMove -= OnMouseMove;
        }

        public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorActive, new List<Segment3>());
            _isActive = true;
        }

        public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            _interactor.UpdateCursorLines(Cursor2D.AreaSelectorMode, new List<Segment3>());
            _isActive = false;

            // Movement is not tracked, so a drag between press and release still ends in a point
            // selection at the release position.
            if(_interactor.SingleSelector != null)
                _interactor.SingleSelector(interactorCamera, mousePos, viewSize, SelectorType.Normal);
        }

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
        }
    }
}
