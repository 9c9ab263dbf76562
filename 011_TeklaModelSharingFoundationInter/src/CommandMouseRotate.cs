/*
 * Rotates the camera around a picked point while the mouse is dragged, or selects when the mouse
 * is released without rotating. A press picks the geometry point under the cursor and hands it,
 * with the current camera, to ActionMouseRotate. Each move while active gets a new camera from
 * that action, passes it to Interactor.UpdateCamera and cancels the pending selection. On release,
 * the saved rollover highlight state is restored, a single selection runs if no rotation happened,
 * and the command removes itself as primary command. Ctrl and Shift choose the selection type and
 * cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Interactor
{
    class CommandMouseRotate : InteractorCommandBase
    {
        /// <summary>
        /// One action instance serves every press; Activate overwrites its start state and
        /// InActivate clears its flag.
        /// </summary>
        protected readonly ActionMouseRotate ActionMouseRotate = new ActionMouseRotate();
        protected readonly Interactor Interactor;

        protected bool IsCommandActive;
        protected bool DoSelection;

        /// <summary>
        /// Highlight state as it was at the press, put back on release.
        /// </summary>
        protected bool RollOverHighlightState;

        // Selection modifiers
        protected bool IsControlPressed;
        protected bool IsShiftPressed;

        public SelectorType SelectorType { get; set; }

		public override bool IsActive
        {
            get { return IsCommandActive; }
        }

        public CommandMouseRotate(Interactor interactor)
        {
            Interactor = interactor;
			IsCommandActive = false;
            SelectorType = SelectorType.Normal;
        }

        /// <summary>
        /// True while the mouse and modifier handlers are attached. Each += adds another
        /// subscription, so this flag keeps Activate from attaching them twice.
        /// </summary>
        protected bool _listening;

        public override void OnStart()
        {
            Interactor.UpdateCursorLines(Cursor2D.RotateMode, new List<Segment3>());
            Interactor.MouseMove += OnMouseMove;
            Interactor.MouseModifierKey += OnMouseModifierKey;

            _listening = true;
        }

        public override void OnSuspend()
        {
            Interactor.MouseMove -= OnMouseMove;
            Interactor.MouseModifierKey -= OnMouseModifierKey;

            _listening = false;
        }

        public override void OnContinue()
        {
            Interactor.UpdateCursorLines(Cursor2D.RotateMode, new List<Segment3>());
            Interactor.MouseMove += OnMouseMove;
            Interactor.MouseModifierKey += OnMouseModifierKey;

            _listening = true;
        }

        public override void OnEnd()
        {
            Interactor.MouseMove -= OnMouseMove;
            Interactor.MouseModifierKey -= OnMouseModifierKey;

            _listening = false;
        }

        public override void Activate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            if (interactorCamera == null)
            {
                throw new ArgumentNullException("interactorCamera");
            }

            if (!_listening)
                OnContinue();

            RollOverHighlightState = Interactor.RollOverHightlightEnabled;

            // disable to highlight during the rotating
            Interactor.RollOverHightlightEnabled = false;

        	IsCommandActive = true;
            DoSelection = true;

            Vector3 viewPoint;
            // When nothing is hit, the action stays inactive, so moves do not rotate and the
            // release still selects.
            if (interactorCamera.GeometryPick(mousePos, viewSize, out viewPoint))
            {
                ActionMouseRotate.Activate(viewPoint, mousePos,
                                           interactorCamera.CameraLocation, interactorCamera.CameraDirection, interactorCamera.CameraUpVector);
            }
        }

        public override void InActivate(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize)
        {
            // set the default cursor
            Interactor.UpdateCursorLines(Cursor2D.RotateMode, new List<Segment3>());

            if (IsCommandActive)
            {
                // Only an active command has saved the highlight state to bring back.
                Interactor.RollOverHightlightEnabled = RollOverHighlightState;

                // DoSelection is still true only if no move rotated the camera, so a drag never
                // also selects.
                if (DoSelection && interactorCamera != null)
                {
                    // Do selection procedure!
                    if(Interactor.SingleSelector != null)
                        Interactor.SingleSelector(interactorCamera, mousePos, viewSize, SelectorType);
                }

                IsCommandActive = false;
                ActionMouseRotate.InActivate();
                DoSelection = false;
                // Resets to Normal, so the next click selects normally unless a modifier event
                // sets another type.
                SelectorType = SelectorType.Normal;

                // Every release of an active press removes the command from the interactor.
                Interactor.RemovePrimaryCommand(this);
            }
        }

        private void OnMouseMove(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            // Both flags are needed, because the command can be active with an inactive action
            // when the pick missed.
            if (IsCommandActive && ActionMouseRotate.IsActivate)
            {
                SetCursor();
                DoSelection = false;

                Vector3 newCameraLocation;
                UnitVector3 newCameraDirection;
                UnitVector3 newUpVector;

                // Calculate the new camera state
                ActionMouseRotate.OnMouseMove(mousePos, out newCameraLocation, out newCameraDirection, out newUpVector);

                // update camera and viewport
                Interactor.UpdateCamera(interactorCamera, newCameraLocation, newCameraDirection, newUpVector);
            }
            else
            {
                // Outside a rotation, the cursor and selector type follow the modifier flags
                // stored by OnMouseModifierKey; the keys argument itself is not read there.
                SetSelectionCursor(keys);
            }
        }

        private void OnMouseModifierKey(IInteractorCamera interactorCamera, Vector2 mousePos, Vector2 viewSize, ModifierKeys keys)
        {
            IsControlPressed = keys.HasFlag(ModifierKeys.Control);
            IsShiftPressed = keys.HasFlag(ModifierKeys.Shift);

            // The flags are always stored, but the cursor changes only between presses; the stored
            // flags then take effect at the next move or release.
            if (!IsCommandActive && !ActionMouseRotate.IsActivate)
                SetSelectionCursor(keys);
        }

        void SetSelectionCursor(ModifierKeys keys)
        {
            // Ctrl+Shift gives Remove, Ctrl alone ExclusiveOr, Shift alone Add and neither Normal;
            // the four branches cover every combination.
            if (IsControlPressed && IsShiftPressed)
            {
                SelectorType = SelectorType.Remove;
                Interactor.UpdateCursorLines(Cursor2D.ExtendSelector, new List<Segment3>());
            }
            else if (IsControlPressed && !IsShiftPressed)
            {
                SelectorType = SelectorType.ExclusiveOr;
                Interactor.UpdateCursorLines(Cursor2D.ExtendSelector, new List<Segment3>());
            }
            else if (!IsControlPressed && IsShiftPressed)
            {
                SelectorType = SelectorType.Add;
                Interactor.UpdateCursorLines(Cursor2D.ExtendSelector, new List<Segment3>());
            }
            else if(!IsControlPressed && !IsShiftPressed)
            {
                SelectorType = SelectorType.Normal;
                Interactor.UpdateCursorLines(Cursor2D.Selector, new List<Segment3>());
            }
        }

        /// <summary>
        /// Called on each rotating move; it is overridable so a derived command can show another
        /// cursor or none.
        /// </summary>
        protected virtual void SetCursor()
        {
            Interactor.UpdateCursorLines(Cursor2D.RotateActive, new List<Segment3>());
        }
    }
}
