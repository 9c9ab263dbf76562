/*
 * Carries one input-device event to its handlers: the event type, the camera, the mouse position,
 * the view size, and whether shift and control were held. The public constructor fills all six
 * values. The setters are protected, so only a derived class can change the values afterwards. The
 * protected parameterless constructor lets such a class start from default values and fill them in
 * through those setters.
 */
using System;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.Interactor {
    #region Class InteractorInputDeviceEventArgs

    /// <summary>
    /// Interactor input device event with camera, mouse position, view size and modifier keys
    /// </summary>
    public class InteractorInputDeviceEventArgs: EventArgs {
        #region Attributes

        private InputDeviceEventType _inputDeviceEventType;
        private IInteractorCamera _interactorCamera;
        private Vector2 _mousePosition;
        private Vector2 _viewSize;
        /// <summary>
        /// Only shift and control are carried, so handlers cannot see any other modifier key.
        /// </summary>
        private bool _shiftKey;
        private bool _controlKey;

        #endregion

        #region Properties

        public bool ControlKey {
            get { return _controlKey; }
            protected set { _controlKey = value; }
        }

        public bool ShiftKey {
            get { return _shiftKey; }
            protected set { _shiftKey = value; }
        }

        public Vector2 ViewSize {
            get { return _viewSize; }
            protected set { _viewSize = value; }
        }

        public Vector2 MousePosition {
            get { return _mousePosition; }
            protected set { _mousePosition = value; }
        }


        public IInteractorCamera InteractorCamera {
            get { return _interactorCamera; }
            protected set { _interactorCamera = value; }
        }

        public InputDeviceEventType InputDeviceEventType { 
            get {  return _inputDeviceEventType;  }
            protected set {  _inputDeviceEventType=value; }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Each argument is stored as given, and nothing here checks the camera for null.
        /// </summary>
        public InteractorInputDeviceEventArgs(InputDeviceEventType inputDeviceEventType, IInteractorCamera interactorCamera, Vector2 mousePosition, Vector2 viewSize, bool shiftKey, bool controlKey) {
            _inputDeviceEventType = inputDeviceEventType;
            _interactorCamera = interactorCamera;
            _mousePosition = mousePosition;
            _viewSize = viewSize;
            _shiftKey = shiftKey;
            _controlKey = controlKey;

        }

        /// <summary>
        /// Every field keeps its default value until a derived class sets it.
        /// </summary>
        protected InteractorInputDeviceEventArgs() {
        }
        #endregion

    }
    #endregion
}
