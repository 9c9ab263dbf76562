using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using Tekla.ModelSharingFoundation.Data.Interop;
using Tekla.ModelSharingFoundation.GeometricModel;

namespace Tekla.ModelSharingFoundation.Wpf
{
    /// <summary>
    /// Viewport 3D class
    /// </summary>
    public class Viewport3D : HwndHost
    {
        /// <summary>
        /// The native view wrapper is owned by this control and is disposed together with it.
        /// </summary>
        private readonly ZKitViewport3D _zkitViewport3D;
        /// <summary>
        /// Zero until SetCursor is called, and this value is applied on every window build.
        /// </summary>
        private int _currentCursor;

        /// <summary>
        /// Viewport3D constructor
        /// </summary>
        /// <param name="viewBinding">View binding</param>
        public Viewport3D(GeometricModel.ViewBinding viewBinding)
        {
            // ViewSize starts at zero, so hit tests fail until the first WM_SIZE arrives.
            ViewSize = new Vector2();
            _zkitViewport3D = new ZKitViewport3D { ViewBinding = viewBinding.InternalBinding };
            // ComponentDispatcher is static and per thread, so this subscription keeps the control
            // reachable and receiving messages until Dispose removes it.
            ComponentDispatcher.ThreadFilterMessage += HandleMessages;            
        }

        #region mouse contrext event
        /// <summary>
        /// Mouse modifier key event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMouseModifierKey;

        /// <summary>
        /// Mouse move event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMouseMove;

        /// <summary>
        /// Mouse wheel event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMouseWheel;

        /// <summary>
        /// Left mouse button down event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventLeftMouseButtonDown;

        /// <summary>
        /// Left mouse button up event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventLeftMouseButtonUp;

        /// <summary>
        /// Left mouse button double click event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventLeftMouseButtonDoubleClick;

        /// <summary>
        /// Middle mouse button down event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMiddleMouseButtonDown;

        /// <summary>
        /// Middle mouse button up event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMiddleMouseButtonUp;

        /// <summary>
        /// Middle mouse button double click event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMiddleMouseButtonDoubleClick;

        /// <summary>
        /// Right mouse button down event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventRightMouseButtonDown;

        /// <summary>
        /// Right mouse button up event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventRightMouseButtonUp;

        /// <summary>
        /// Right mouse button double click event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventRightMouseButtonDoubleClick;

        /// <summary>
        /// Mouse hover begin event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMouseHoverBegin;

        /// <summary>
        /// Mouse leave event
        /// </summary>
        public event EventHandler<MouseEventArgs> EventMouseLeave;

        /// <summary>
        /// Indicates if the mouse is over viewport
        /// </summary>
        public bool IsMouseOver { get; private set; }

        /// <summary>
        /// Current mouse position in viewport
        /// </summary>
        public Vector2 ViewMousePosition { get; private set; }

        /// <summary>
        /// Size of the viewport in DIU
        /// </summary>
        public Vector2 ViewSize { get; private set; }
        #endregion

        /// <summary>
        /// Sets camera projection type
        /// </summary>
        /// <param name="projectionType">Projection type</param>
        public void SetProjectionType(ProjectionType projectionType)
        {
            // Only Orthogonal and Perspective change the mode. Any other value leaves the current
            // projection untouched.
            if (projectionType == ProjectionType.Orthogonal)
            {
                _zkitViewport3D.SetOrthogonalMode();
            }
            if (projectionType == ProjectionType.Perspective)
            {
                _zkitViewport3D.SetPerspectiveMode();
            }
        }

        /// <summary>
        /// Sets camera orientation
        /// </summary>
        /// <param name="location">Camera location</param>
        /// <param name="direction">Camera direction</param>
        /// <param name="upVector">Camera up vector</param>
        public void SetCameraOrientation(Vector3 location, UnitVector3 direction, UnitVector3 upVector)
        {
            _zkitViewport3D.SetCameraOrientation(location, direction, upVector);
        }

        /// <summary>
        /// Sets orthogonal view scale
        /// </summary>
        /// <param name="viewScale">View scale</param>
        public void SetCameraViewScale(double viewScale)
        {
            _zkitViewport3D.SetCameraViewScale(viewScale);
        }

        /// <summary>
        /// Sets perspective view angle
        /// </summary>
        /// <param name="viewAngle">View angle</param>
        public void SetCameraViewAngle(double viewAngle)
        {
            _zkitViewport3D.SetCameraViewAngle(viewAngle);
        }

        /// <summary>
        /// Sets viewport cursor
        /// </summary>
        /// <param name="cursorId">Cursor id</param>
        public void SetCursor(int cursorId)
        {
            // The id is stored so it can be reapplied when the native window is rebuilt.
            _currentCursor = cursorId;
            _zkitViewport3D.SetCursor(cursorId);
        }

        /// <summary>
        /// Creates cursor from Bitmap
        /// </summary>
        /// <param name="hotSpotX">Hotspot location X. (in pixels, from upper left corner of bitmap)</param>
        /// <param name="hotSpotY">Hotspot location Y. (in pixels, from upper left corner of bitmap)</param>
        /// <param name="bitmap">Cursor image bitmap</param>
        /// <param name="colorKeyRed">Transparency colorkey - red component (0...255)</param>
        /// <param name="colorKeyGreen">Transparency colorkey - green component (0...255)</param>
        /// <param name="colorKeyBlue">Transparency colorkey - blue component (0...255)</param>
        /// <returns>
        /// Id of cursor for SetCursor method.
        /// If loading failed then 0.
        /// CreateZKitView has to be called if you want to use cursor 
        /// created with this method.
        /// </returns>
        public int CreateCursorFromBitmap(int hotSpotX, int hotSpotY, System.Drawing.Bitmap bitmap, int colorKeyRed, int colorKeyGreen, int colorKeyBlue)
        {
            // The three-argument FromArgb gives an opaque color and throws ArgumentException for
            // any component outside 0 to 255.
            var colorKey = System.Drawing.Color.FromArgb(colorKeyRed, colorKeyGreen, colorKeyBlue);
            return _zkitViewport3D.CreateCursorFromBitmap(hotSpotX, hotSpotY, bitmap, colorKey);
        }

        /// <summary>
        /// Loads cursor from file.
        /// </summary>
        /// <param name="fileName">Cursor filename</param>
        /// <returns>
        /// Id of cursor for SetCursor method.
        /// If loading failed then 0.
        /// CreateZKitView has to be called if you want to use cursor 
        /// created with this method.
        /// </returns>
        public int LoadCursor(string fileName)
        {
            return _zkitViewport3D.CreateCursorFromFile(fileName);
        }

        /// <summary>
        /// Creates cursor
        /// </summary>
        /// <param name="bitmapCursor">Bitmap cursor</param>
        /// <returns>
        /// Id of cursor for SetCursor method.
        /// If loading failed then 0.
        /// CreateZKitView has to be called if you want to use cursor 
        /// created with this method.
        /// </returns>
        public int CreateCursor(BitmapCursor bitmapCursor)
        {
            // Each public cursor value is mapped to its interop counterpart. The two enums are
            // separate types, so a new member needs a case here.
            switch (bitmapCursor)
            {
                case BitmapCursor.ApplicationStarting:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ApplicationStarting);
                case BitmapCursor.Cross:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.Cross);
                case BitmapCursor.Hand:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.Hand);
                case BitmapCursor.Help:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.Help);
                case BitmapCursor.IBeam:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.IBeam);
                case BitmapCursor.SlashedCircle:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SlashedCircle);
                case BitmapCursor.SizeAll:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SizeAll);
                case BitmapCursor.SizeNorthEastSouthWest:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SizeNortheastSouthwest);
                case BitmapCursor.SizeNorthSouth:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SizeNorthSouth);
                case BitmapCursor.SizeNorthWestSouthEast:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SizeNorthwestSoutheast);
                case BitmapCursor.SizeWestEast:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.SizeWestEast);
                case BitmapCursor.Wait:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.Wait);
                case BitmapCursor.ZKitHand:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ZKitHand);
                case BitmapCursor.ZKitHandClosed:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ZKitHand_closed);
                case BitmapCursor.ZKitCircle:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ZKitCircle);
                case BitmapCursor.ZKitCross:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ZKitCross);
                case BitmapCursor.ZKitNone:
                    return _zkitViewport3D.CreateCursor(Data.Interop.BitmapCursor.ZKitNone);
                default:
                    // Values without a case, including values cast from integers, are rejected
                    // rather than passed to the native view.
                    throw new ArgumentOutOfRangeException("bitmapCursor");                    
            }
        }

        /// <summary>
        /// End users should set this function if they want to use their own custom cursor.
        /// Cursor position indicates the center of the cursor. If position is (0,0) the center of the cursor
        /// will be exactly the same as the mouse pointer position and all the lines within the range of
        /// [-128 ... 127) will be visible. 
        /// Cursor position can be changed when the cursor is used but the lines are relative to the center
        /// and should not be set every time on cursor position change unless cursor lines need to be changed as well.
        /// </summary>
        /// <param name="customCursorLines">Segments to be drawn as cursor</param>
        public void SetCustomCursorLines(System.Collections.Generic.IEnumerable<Segment3> customCursorLines)
        {
            _zkitViewport3D.SetCustomCursorLines(customCursorLines);
        }

        /// <summary>
        /// OnRender method. Called when frame is needed.
        /// </summary>
        /// <param name="drawingContext">Drawing context</param>
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            // Each WPF render pass asks the native view for a frame. The drawing context is not
            // used.
            _zkitViewport3D.OnRender();
        }

        /// <summary>
        /// Overriden method from HwndHost that creates a window with that handle.
        /// </summary>
        /// <param name="hwndParent">Parent window handle</param>
        /// <returns>Handle reference to for this viewport</returns>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // The handle returned by the native view becomes the hosted child window that WPF
            // sizes and positions.
            var result = _zkitViewport3D.CreateZKitView(hwndParent);
            // A cursor chosen before the native window existed is only stored in _currentCursor,
            // so it is applied here once the view has been created.
            _zkitViewport3D.SetCursor(_currentCursor);
            return result;
        }

        /// <summary>
        /// Overriden method from HwndHost that destroys the window previously built.
        /// </summary>
        /// <param name="hwnd">Handle to the window to be destroyed.</param>
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            // Only the native view is torn down here. The wrapper object stays usable, so the
            // window can be built again.
            _zkitViewport3D.DestroyZKitView();
        }                

        #region messages handling

        /// <summary>
        /// Called when WndProc receives WindowsMessage from application thread message list that are processed
        /// </summary>
        /// <param name="hwnd">Window handle</param>
        /// <param name="msg">Message ID</param>
        /// <param name="wParam">Message's wParam value</param>
        /// <param name="lParam">Message's lParam value</param>
        /// <param name="handled">A value indicating whether the event was handled. 
        /// A value of true indicates that no other message hooks should run.</param>
        /// <returns>Always zero</returns>
        protected override IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case Win32API.WM_MOUSEMOVE:     // 0x200
                    IsMouseOver = true;
                    // The low and high words of lParam are the client-area pixel coordinates of
                    // the pointer.
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventMouseMove?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MOUSEWHEEL:    // 0x20A
                    {
                        // check if mouse is over viewport (WM_MOUSEWHEEL is processed in WinAPI only if view window has focus 
                        // and not if mouse is over view window (that is only like that)).
                        var cursorPosition = new Point(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                        // The lParam of WM_MOUSEWHEEL holds screen coordinates, not client
                        // coordinates, so it is converted before the hit test and before being
                        // stored as ViewMousePosition.
                        if (IsMouseOverViewport(cursorPosition, out Point screenPoint))
                        {
                            ViewMousePosition = new Vector2(screenPoint.X, screenPoint.Y);
                            // For wheel messages the high word of wParam is the wheel delta, not
                            // the button state passed by the other messages.
                            EventMouseWheel?.Invoke(this, new MouseEventArgs(Win32API.GetHighWord(wParam), ViewMousePosition, ViewSize));
                        }
                    }
                    break;

                case Win32API.WM_LBUTTONDOWN:   // 0x0201
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventLeftMouseButtonDown?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));

                    // Dropdown button fails to drop down if using only Win32 mouse handling. 
                    // Inject WPF Mouse button event to fix this.
                    var mouseDevice = InputManager.Current.PrimaryMouseDevice;
                    // The injected event carries timestamp 0 and only the Left button. It is
                    // raised after the custom event, so EventLeftMouseButtonDown handlers run
                    // first.
                    var newMouseButtonEventArgs = new MouseButtonEventArgs(mouseDevice, 0, MouseButton.Left) { RoutedEvent = UIElement.MouseLeftButtonDownEvent };
                    RaiseEvent(newMouseButtonEventArgs);
                    break;

                case Win32API.WM_LBUTTONUP:     // 0x0202

                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventLeftMouseButtonUp?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_LBUTTONDBLCLK: // 0x0203
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventLeftMouseButtonDoubleClick?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MBUTTONDOWN:   // 0x0207
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventMiddleMouseButtonDown?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MBUTTONUP: // 0x0208
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventMiddleMouseButtonUp?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MBUTTONDBLCLK: // 0x0209
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventMiddleMouseButtonDoubleClick?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_RBUTTONDOWN:   // 0x0204
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventRightMouseButtonDown?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_RBUTTONUP:     // 0x0205
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventRightMouseButtonUp?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_RBUTTONDBLCLK: // 0x0206
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventRightMouseButtonDoubleClick?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MOUSEHOVER: // 0x02A1
                    ViewMousePosition = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    EventMouseHoverBegin?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_MOUSELEAVE: // 0x02A3
                    // ViewMousePosition is left unchanged, so the leave event reports the last
                    // known position.
                    IsMouseOver = false;
                    EventMouseLeave?.Invoke(this, new MouseEventArgs(wParam.ToInt32(), ViewMousePosition, ViewSize));
                    break;

                case Win32API.WM_SIZE: // 0x0005
                    // ViewSize holds the client width and height exactly as WM_SIZE reports them.
                    // Hit tests and every MouseEventArgs use this value.
                    ViewSize = new Vector2(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                    break;

                case 0x02A2:
                    break;
            }

            // Every message returns zero and handled is never set, so default window processing
            // still runs for all of them.
            return IntPtr.Zero;
        }

        private void HandleMessages(ref System.Windows.Interop.MSG msg, ref bool handled)
        {
            switch (msg.message)
            {
                case Win32API.WM_KEYDOWN:
                case Win32API.WM_KEYUP:
                    // IsMouseOver is set by WM_MOUSEMOVE and cleared by WM_MOUSELEAVE, so modifier
                    // events are raised only while the pointer is inside the view.
                    if (IsMouseOver)
                    {
                        if (msg.wParam.ToInt32() == 0x10 // VK_SHIFT
                            || msg.wParam.ToInt32() == 0x11) // VK_CONTROL
                        {
                            // The state is rebuilt from Keyboard.Modifiers into MK_ bits, so
                            // handlers get the same flag layout as the wParam of mouse messages.
                            // On key up, the released key is already absent from the result.
                            var btnState = 0;
                            btnState |= Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) ? Win32API.MK_SHIFT : 0;
                            btnState |= Keyboard.Modifiers.HasFlag(ModifierKeys.Control) ? Win32API.MK_CONTROL : 0;

                            EventMouseModifierKey?.Invoke(this, new MouseEventArgs(btnState, ViewMousePosition, ViewSize));
                        }
                    }
                    break;

                // WM_MOUSEWHEEL is processed in Win32 only if view window has focus 
                // ad not if mouse is over view window (that is only like that)
                // so retarget message and try to process it with another window
                case Win32API.WM_MOUSEWHEEL:
                    {
                        // zoom per stage is 120
                        var point = new Point(msg.pt_x, msg.pt_y);
                        if (IsMouseOverViewport(point))
                        {
                            // Retargeting to this window makes the wheel message reach WndProc
                            // whenever the cursor is over the viewport, even when another window
                            // has focus.
                            msg.hwnd = Handle;
                        }
                        else if (msg.hwnd == Handle)
                        {
                            // redirect to parent window if wheel was rolled with cursor outside of viewport 
                            var parent = Win32API.GetParent(Handle);
                            if (parent != IntPtr.Zero)
                            {
                                // SendMessage runs the parent's handler synchronously, and handled
                                // = true stops the message from being dispatched a second time to
                                // this window.
                                Win32API.SendMessage(parent, msg.message, msg.wParam, msg.lParam);
                                handled = true;
                            }
                        }
                    }
                    break;
            }
        }

        private bool IsMouseOverViewport(Point point)
        {
            return IsMouseOverViewport(point, out _);
        }

        private bool IsMouseOverViewport(Point point, out Point screenPoint)
        {
            // PointFromScreen needs the element to be connected to a presentation source, so
            // hidden viewports are treated as not under the mouse instead of being converted.
            if (IsVisible)
            {
                var windowPoint = PointFromScreen(point);
                // PointFromScreen returns device independent units, while ViewSize comes from
                // WM_SIZE in native pixels, so the point is scaled back to pixels. At 144 DPI the
                // scale is 1.5, and (100,50) becomes (150,75).
                screenPoint = TransformToNativePixels(windowPoint);
                // The bounds are strict, so the edge pixels at 0 and at ViewSize count as outside.
                // With ViewSize 800x600, (0,10) is outside and (799,599) is inside. Before the
                // first WM_SIZE, ViewSize is zero and this is always false.
                if (screenPoint.X > 0 && screenPoint.X < ViewSize.X && screenPoint.Y > 0 && screenPoint.Y < ViewSize.Y)
                {
                    return true;
                }
            }
            // The out value is always assigned, as C# requires, and is (0,0) whenever the result
            // is false.
            screenPoint = new Point();
            return false;
        }
        #endregion

        #region IDisposable        
        /// <summary>
        /// Disposes and releases unmanaged resources used by this control
        /// </summary>
        /// <param name="disposing">Indicates if some managed objects should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only on explicit disposal, but base.Dispose always runs so
            // HwndHost can release the window.
            if (disposing)
            {
                // Unsubscribing first stops HandleMessages from touching the native view after it
                // has been disposed on the next line.
                ComponentDispatcher.ThreadFilterMessage -= HandleMessages;
                _zkitViewport3D.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region DIU/pixel transformations

        /// <summary>
        /// Transforms from pixel to DIU.
        /// </summary>
        /// <param name="lParam">Value to be transformed from pixel to DIU.</param>
        /// <returns>Transformed value.</returns>
        private Vector2 TransformToDiu(IntPtr lParam)
        {            
            // Conversion needs a composition target, which exists only while the control is
            // attached to a presentation source.
            var source = PresentationSource.FromVisual (this);
            if (source != null && source.CompositionTarget != null)
            {
                var pixelPoint = new Point(Win32API.GetLowWord(lParam), Win32API.GetHighWord(lParam));
                // TransformFromDevice maps pixels to device independent units. At 144 DPI, pixel
                // (150,75) becomes (100,50).
                Matrix m = source.CompositionTarget.TransformFromDevice;                
                var result = m.Transform (pixelPoint);
                return new Vector2(result.X, result.Y);
            }
            else
            {
                // Calling this before the control is attached throws instead of returning a point.
                throw new NullReferenceException ("no composition target");
            }		    
        }

        private Point TransformToNativePixels(Point diuPoint)
        {
            var source = PresentationSource.FromVisual(this);
            if (source != null && source.CompositionTarget != null)
            {
                // TransformToDevice is the inverse of TransformFromDevice, scaling units by
                // DPI/96.
                Matrix m = source.CompositionTarget.TransformToDevice;
                return m.Transform(diuPoint);
            }
            else
            {
                // Like TransformToDiu, this throws while the control is not attached.
                // IsMouseOverViewport relies on IsVisible to avoid that case.
                throw new NullReferenceException("no composition target");
            }
        }

        #endregion
    }
}
