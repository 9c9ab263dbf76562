/*
 * Static helpers that operate on a native ZKitWindowWin32 record through raw pointers, reading and
 * writing its fields and forwarding to Win32 calls. The mouse methods share m_mouseState:
 * BeginMouseDrag sets it to 2, TrackMouseMove drags only in state 2 and refreshes hover only in
 * state 0, and ResetMouseState returns states 1 and 2 to 0. ResolveViewport turns a native handle
 * back into the managed ZKitViewport3D that its GCHandle points to.
 */
using System;
using System.Runtime.InteropServices;

using Tekla.ModelSharingFoundation.Data.Interop;

internal partial class NativeModule
{
    #region Viewport

    [System.Security.SecuritySafeCritical]
    internal static unsafe ZKitViewport3D ResolveViewport(NativeHandle* handle)
    {
        // The first pointer-sized value at handle is read as a GCHandle; a target of another type
        // makes the cast throw InvalidCastException.
        GCHandle gcHandle = GCHandle.FromIntPtr(*(IntPtr*)handle);
        return (ZKitViewport3D)gcHandle.Target;
    }

    #endregion

    #region ZKitWindowWin32

    internal static unsafe void SetWindowView(ZKitWindowWin32* window, int worldID, int viewID)
    {
        SetViewWin32Position(window->m_pView, worldID, viewID);
    }

    internal static unsafe void DestroyWindowHandle(ZKitWindowWin32* window)
    {
        if (window->m_hWnd != null)
        {
            DestroyWindow(window->m_hWnd);
            // Clearing the field makes a second call a no-op instead of destroying the handle
            // again.
            window->m_hWnd = null;
        }
    }

    internal static unsafe HWND__* GetWindowHandle(ZKitWindowWin32* window)
    {
        return window->m_hWnd;
    }

    internal static unsafe HDC__* GetWindowDeviceContext(ZKitWindowWin32* window)
    {
        // The DC from GetDC must be returned through ReleaseWindowDeviceContext for the same
        // window.
        return GetDC(window->m_hWnd);
    }

    internal static unsafe void ReleaseWindowDeviceContext(ZKitWindowWin32* window, HDC__* hDC)
    {
        ReleaseDC(window->m_hWnd, hDC);
    }

    internal static unsafe tagRECT* GetClientRectangle(ZKitWindowWin32* window, tagRECT* rectangle)
    {
        // Zeroing first means a caller gets an empty rectangle when m_hWnd is not a live window;
        // the same pointer is returned for chaining.
        rectangle->left = 0;
        rectangle->top = 0;
        rectangle->right = 0;
        rectangle->bottom = 0;
        if (IsWindow(window->m_hWnd) != 0)
        {
            GetClientRect(window->m_hWnd, rectangle);
        }
        return rectangle;
    }

    internal static unsafe tagRECT* GetWindowRectangle(ZKitWindowWin32* window, tagRECT* rectangle)
    {
        rectangle->left = 0;
        rectangle->top = 0;
        rectangle->right = 0;
        rectangle->bottom = 0;
        if (IsWindow(window->m_hWnd) != 0)
        {
            GetWindowRect(window->m_hWnd, rectangle);
        }
        return rectangle;
    }

    internal static unsafe void InvalidateWindowRect(ZKitWindowWin32* window, tagRECT* rectangle)
    {
        // The last argument 0 asks Win32 not to erase the background on repaint.
        InvalidateRect(window->m_hWnd, rectangle, 0);
    }

    internal static unsafe void ValidateWindowRect(ZKitWindowWin32* window, tagRECT* rectangle)
    {
        ValidateRect(window->m_hWnd, rectangle);
    }

    internal static unsafe void SetWindowMenu(ZKitWindowWin32* window, HMENU__* hMenu)
    {
        SetMenu(window->m_hWnd, hMenu);
    }

    internal static unsafe void CloseWorldView(ZKitWindowWin32* window)
    {
        InvalidateViewWin32(window->m_pView);
    }

    internal static unsafe HICON__* GetWindowCursor(ZKitWindowWin32* window)
    {
        return window->m_hCursor;
    }

    internal static unsafe void SetWindowCursor(ZKitWindowWin32* window, HICON__* hCursor)
    {
        // The stored cursor is replaced even with null, but SetCursor runs only for a non-null
        // handle, so null leaves the on-screen cursor as it is.
        window->m_hCursor = hCursor;
        if (hCursor != null)
        {
            SetCursor(hCursor);
        }
    }

    internal static unsafe bool HandleTouchInput(ZKitWindowWin32* window, int nInputs, tagTOUCHINPUT* aInputs)
    {
        return false;
    }

    internal static unsafe void TrackMouseMove(ZKitWindowWin32* window, int wParameter, double mousePosX, double mousePosY)
    {
        // Example: last (10,10) and new (10.5,10.5) give a distance of about 0.71, below 0.9, so
        // the method returns without storing the new point; small moves add up until one is 0.9
        // from the stored point.
        double deltaX = Math.Abs(window->m_lastMousePosX - mousePosX);
        double deltaY = Math.Abs(window->m_lastMousePosY - mousePosY);
        if (Math.Sqrt(deltaY * deltaY + deltaX * deltaX) < 0.9)
        {
            return;
        }

        if (window->m_mouseState == 2)
        {
            // The drag test is per axis against the window's thresholds, not against the combined
            // distance.
            if (deltaX >= window->m_dragThresholdX || deltaY >= window->m_dragThresholdY)
            {
                DragMouse(window, mousePosX, mousePosY);
            }
        }
        if (window->m_mouseState == 0)
        {
            UpdateMouseHover(window);
        }
        window->m_lastMousePosX = mousePosX;
        window->m_lastMousePosY = mousePosY;
    }

    internal static unsafe void BeginMouseDrag(ZKitWindowWin32* window, double mousePosX, double mousePosY)
    {
        window->m_mouseState = 2;
    }

    internal static unsafe void ResetMouseState(ZKitWindowWin32* window)
    {
        int mouseState = window->m_mouseState;
        if (mouseState == 1 || mouseState == 2)
        {
            window->m_mouseState = 0;
        }
    }

    internal static unsafe void ReleaseMouseCapture(ZKitWindowWin32* window)
    {
        if (window->m_hasMouseCapture)
        {
            // ReleaseCapture runs only when the flag records a capture; hover is refreshed either
            // way.
            ReleaseCapture();
            window->m_hasMouseCapture = false;
        }
        UpdateMouseHover(window);
    }

    internal static unsafe void ClearMouseCaptureFlag(ZKitWindowWin32* window)
    {
        // Only the flag is cleared; neither ReleaseCapture nor a hover refresh runs.
        window->m_hasMouseCapture = false;
    }

    #endregion
}
