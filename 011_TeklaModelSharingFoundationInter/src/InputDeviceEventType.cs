namespace Tekla.ModelSharingFoundation.Interactor
{
    /// <summary>
    /// Tekla Interactor Input device event type
    /// </summary>
    public enum InputDeviceEventType
    {
        /// <summary>
        /// Mouse modifier key event
        /// </summary>
        MouseModifierKey = 0,
        
        /// <summary>
        /// Mouse move event
        /// </summary>
        MouseMove,

        /// <summary>
        /// Mouse Leave event
        /// </summary>
        MouseLeave,
        
        /// <summary>
        /// mouse wheel event
        /// </summary>
        MouseWheel,
        
        /// <summary>
        /// mouse left button down event
        /// </summary>
        MouseLeftButtonDown,
        
        /// <summary>
        /// mouse left button up event
        /// </summary>
        MouseLeftButtonUp,
        
        /// <summary>
        /// mouse middle button down event
        /// </summary>
        MouseMiddleButtonDown,
        
        /// <summary>
        /// mouse middle button up event.
        /// </summary>
        MouseMiddleButtonUp,
        
        /// <summary>
        /// mouse left button double click event
        /// </summary>
        MouseLeftButtonDoubleClick,
        
        /// <summary>
        /// mouse right button down event
        /// </summary>
        MouseRightButtonDown,
        
        /// <summary>
        /// mouse right button up event
        /// </summary>
        MouseRightButtonUp,
        
        /// <summary>
        /// mouse right button double click event
        /// </summary>
        MouseRightButtonDoubleClick
    }
}
