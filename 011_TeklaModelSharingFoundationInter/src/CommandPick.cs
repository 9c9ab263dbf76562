/*
 * Drives a custom pick through the interactor's CustomPick handler. Mouse moves are passed to its
 * rollover highlight callback, and a press and release start and end the pick. The interactor's
 * own rollover highlight is off while the command runs. On release, the highlight state read when
 * the command was built is restored and the command removes itself as primary command.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandPick : InteractorCommandBase
    {
        private readonly Interactor _interactor;
        bool _isActive;
        /// <summary>
        /// Read once in the constructor. Only InActivate restores it, while OnSuspend and OnEnd
        /// always switch highlight on.
        /// </summary>
        private readonly bool _rollOverHighlightState;

        public override bool IsActive
        {
            get { return _isActive; }
        }
        
        public CommandPick(Interactor interactor)
        {
            _interactor = interactor;
            _rollOverHighlightState = _interactor.RollOverHightlightEnabled;
        }

        public override void OnStart()
        {
            _interactor.UpdateCursorLines(Cursor2D.PickClear, new List<Segment3>());
            _interactor.MouseMove += OnMouseMove;
            _interactor.RollOverHightlightEnabled = false;
        }

        public override void OnSuspend()
        {
            _interactor.MouseMove -= OnMouseMove;
            _interactor.RollOverHightlightEnabled = true;
        }

        public override void OnContinue()
        {
            _interactor.MouseMove += OnMouseMove;
            _interactor.RollOverHightlightEnabled = false;
        }

        public override void OnEnd()
        {
            _interactor.MouseMove -= OnMouseMove;
            _interactor.RollOverHightlightEnabled = true;
        }

        public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
        {
            _isActive = true;

            if (_interactor.CustomPick != null)
                _interactor.CustomPick.OnPickActivated(interactorCamera, mousePosition, viewSize);
        }

        public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize)
        {
            // The handler hears of the end before highlight is restored and the command is
            // removed.
            if (_interactor.CustomPick != null)
                _interactor.CustomPick.OnPickEnded(interactorCamera, mousePosition, viewSize);

            _interactor.RollOverHightlightEnabled = _rollOverHighlightState;
            _isActive = false;
            _interactor.RemovePrimaryCommand(this);
        }

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys modifierKeys)
        {
            // Lets the handler show its own rollover highlight, with the current modifier keys,
            // while the interactor's highlight is off.
            if(_interactor.CustomPick != null)
                _interactor.CustomPick.OnRolloverHighlight(interactorCamera, mousePos, viewSize, modifierKeys);
        }
    }
}
