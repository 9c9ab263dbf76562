using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Wpf
{
    /// <summary>
    /// Event args for the mouse events.
    /// </summary>
    public class MouseEventArgs : EventArgs
    {
        /// <summary>
        /// Holds a value whose meaning depends on the event, such as the wheel amount; the class
        /// does not check or scale it.
        /// </summary>
        private readonly int _parameter;
        // ReSharper disable InconsistentNaming
        private readonly Vector2 _mousePosition;
        private readonly Vector2  _viewSize;
        /// <summary>
        /// All three values are fixed here and never change afterwards, so one instance can be
        /// passed to several handlers without any of them seeing another's edits.
        /// </summary>
        public MouseEventArgs(int parameter, Vector2 mousePosition, Vector2 viewSize)
        {
            _parameter = parameter;
            _mousePosition = mousePosition;
            _viewSize = viewSize;
        }
        // ReSharper restore InconsistentNaming
        /// <summary>
        /// Gets the size of the view in pixels.
        /// </summary>
        public Vector2 ViewSize { get { return _viewSize; } }
        /// <summary>
        /// Gets the mouse position in pixels.
        /// </summary>
        public Vector2 MousePosition { get { return _mousePosition; } }
        /// <summary>
        /// Gets the event parameter.
        /// </summary>
        public int Parameter { get { return _parameter; } }
    }
}
