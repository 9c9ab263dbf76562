namespace Tekla.ModelSharingFoundation.Interactor
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Command for custom area selector
    /// </summary>
    internal class CommandCustomAreaSelector : InteractorCommandBase
    {
        /// <summary>
        /// Tekla Interactor
        /// </summary>
        private readonly Interactor _interactor;

        /// <summary>
        /// Area Selector start position
        /// </summary>
        private Vector2 _startPosition;

        /// <summary>
        /// command is triggered
        /// </summary>
        private bool _isTriggered;

        /// <summary>
        /// Area selection is activated.
        /// </summary>
        private bool _isAreaSelecting;

        /// <summary>
        /// command is active
        /// </summary>
        private bool _isActive;

        /// <summary>
        /// command is listening event
        /// </summary>
        private bool _listening;

        /// <summary>
        /// ctrl button is pressed or not
        /// </summary>
        private bool _isControlPressed;

        /// <summary>
        /// Shift button is pressed or not
        /// </summary>
        private bool _isShiftPressed;

        /// <summary>
        /// Gets a value indicating whether this is active.
        /// </summary>
        public override bool IsActive
        {
            get { return _isActive; }
        }

        public SelectorType SelectorType { get; set; }

        /// <summary>
        /// Initializes a new instance of the CommandCustomAreaSelector class.
        /// Constructor
        /// </summary>
        /// <param name="interactor">Tekla Interactor</param>
        public CommandCustomAreaSelector(Interactor interactor)
        {
            _interactor = interactor;
            _isActive = false;
        }

        public override void OnStart()
        {
            _interactor.MouseMove += OnMouseMove;
            _interactor.MouseModifierKey += OnMouseModifierKey;
            _listening = true;
        }

        public override void OnSuspend()
        {
            _interactor.MouseMove -= OnMouseMove;
            _interactor.MouseModifierKey -= OnMouseModifierKey;
            _listening = false;
        }

        public override void OnContinue()
        {
            _interactor.MouseMove += OnMouseMove;
            _interactor.MouseModifierKey += OnMouseModifierKey;
            _listening = true;
        }

        public override void OnEnd()
        {
            _interactor.MouseMove -= OnMouseMove;
            _interactor.MouseModifierKey -= OnMouseModifierKey;
            _interactor.RollOverHightlightEnabled = true;
            _listening = false;
        }

        /// <summary>
        /// Re-subscribes to events if a suspend or end call left the command without handlers.
        /// </summary>
        public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            if (!_listening)
            {
                OnContinue();
            }

            // Without a custom area selector the command stays inactive, and mouse moves do
            // nothing for it except update the cursor.
            if (_interactor.CustomAreaSelector != null)
            {
                _isActive = true;
                _isTriggered = true;
                _isAreaSelecting = false;
                _startPosition = mousePos;
            }
        }

        public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            _isActive = false;
            _isTriggered = false;

            _interactor.RollOverHightlightEnabled = true;

            // A press without a drag of more than 1 unit falls back to single selection at the
            // release position.
            if (_isAreaSelecting && _interactor.CustomAreaSelector != null)
            {
                _interactor.CustomAreaSelector.OnAreaSelectionEnded(interactorCamera, _startPosition, mousePos, viewSize, this.SelectorType);
            }
            else
            {
                if (_interactor.SingleSelector != null)
                {
                    _interactor.SingleSelector(interactorCamera, mousePos, viewSize, this.SelectorType);
                }
            }

            _isAreaSelecting = false;

            // The command remains primary while area selection is forced or Ctrl or Shift is held,
            // so more selections can follow without restarting it.
            if (!_interactor.ForceAreaSelection && !this._isControlPressed && !this._isShiftPressed)
            {
                _interactor.RemovePrimaryCommand(this);
            }
        }

        /// <summary>
        /// Handler for Mouse move event
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePos">mouse position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="keys">pressed modifier key</param>
        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            if (_isTriggered && !_isAreaSelecting)
            {
                // Moving more than 1 unit from the press point turns the click into an area
                // selection and turns off rollover highlighting until release or end.
                if ((_startPosition - mousePos).Length > 1.0)
                {
                    _isAreaSelecting = true;
                    _interactor.RollOverHightlightEnabled = false;
                    _interactor.CustomAreaSelector.OnStartAreaSelection(interactorCamera, _startPosition, viewSize);
                }
            }

            // Runs before the area update so the selector type sent below matches the keys held
            // now.
            SetSelectionCursor(interactorCamera, mousePos, viewSize, keys);

            if (_isAreaSelecting)
            {
                _interactor.CustomAreaSelector.OnAreaSelectionChanged(interactorCamera, _startPosition, mousePos, viewSize, this.SelectorType);
            }
        }

        /// <summary>
        /// Handler for Mouse modifier key event (shift key, ctrl key)
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePos">mouse position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="keys">pressed modifier key</param>
        private void OnMouseModifierKey(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            SetSelectionCursor(interactorCamera, mousePos, viewSize, keys);

            // Pressing or releasing a modifier while active re-sends the current area with the new
            // selector type.
            if (IsActive && _interactor.CustomAreaSelector != null)
            {
                _interactor.CustomAreaSelector.OnAreaSelectionChanged(interactorCamera, _startPosition, mousePos, viewSize, this.SelectorType);
            }
        }

        /// <summary>
        /// Sets the selection cursor.
        /// </summary>
        /// <param name="interactorCamera">camera information</param>
        /// <param name="mousePos">mouse position</param>
        /// <param name="viewSize">client size</param>
        /// <param name="keys">pressed modifier key</param>
        private void SetSelectionCursor(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            _isControlPressed = (keys & ModifierKeys.Control) == ModifierKeys.Control;
            _isShiftPressed = (keys & ModifierKeys.Shift) == ModifierKeys.Shift;

            // Ctrl+Shift removes, Ctrl alone toggles, Shift alone adds, and no modifier gives
            // normal selection.
            if (_isControlPressed && _isShiftPressed)
            {
                SelectorType = SelectorType.Remove;
                _interactor.UpdateCursorLines(Cursor2D.AreaSelectorRemove, new List<Segment3>());
            }
            else if (_isControlPressed && !_isShiftPressed)
            {
                SelectorType = SelectorType.ExclusiveOr;
                // Before a drag starts, and unless area selection is forced, Ctrl shows the extend
                // cursor instead of the area cursor.
                _interactor.UpdateCursorLines(((!_isAreaSelecting) && (_interactor.ForceAreaSelection == false)) ? Cursor2D.ExtendSelector : Cursor2D.AreaSelectorExclusiveOr, new List<Segment3>());
            }
            else if (!_isControlPressed && _isShiftPressed)
            {
                SelectorType = SelectorType.Add;
                _interactor.UpdateCursorLines(Cursor2D.AreaSelectorAdd, new List<Segment3>());
            }
            else if (!_isControlPressed && !_isShiftPressed)
            {
                SelectorType = SelectorType.Normal;
                _interactor.UpdateCursorLines(Cursor2D.AreaSelectorActive, new List<Segment3>());
            }
        }
    }
}
