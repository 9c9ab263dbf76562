using System;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// The engine window of a viewport: binding to a model's world, window and scene, the host
    /// window, the camera and the cursors.
    /// </summary>
    public partial class ZKitViewport3D
    {
        /// <summary>
        /// The model this viewport shows. Set it before the view is created.
        /// </summary>
        public ViewBinding ViewBinding
        {
            get
            {
                return new ViewBinding(this.m_worldID, this.m_windowID, this.m_sceneID, this.m_sceneContextID);
            }
            set
            {
                this.m_worldID = value.WorldId;
                this.m_windowID = value.WindowId;
                this.m_sceneID = value.SceneId;
                this.m_sceneContextID = value.SceneContextId;
            }
        }

        /// <summary>
        /// Creates the host window under the parent and the engine window on it, with the bound
        /// scene context and an interactor attached. Returns the host window's handle.
        /// </summary>
        public unsafe HandleRef CreateZKitView(HandleRef hwndParent)
        {
            this.DestroyZKitView();
            tagRECT parentRectangle;
            if (NativeModule.GetClientRect((HWND__*)hwndParent.Handle, &parentRectangle) == 0)
            {
                parentRectangle = default(tagRECT);
            }
            ZKitWindowWin32* pWindow = (ZKitWindowWin32*)NativeModule.@new((uint)sizeof(ZKitWindowWin32));
            pWindow->m_hWnd = NativeModule.CreateWindow(parentRectangle.right - parentRectangle.left, parentRectangle.bottom - parentRectangle.top);
            pWindow->m_pView = (ZKitViewWin32*)NativeModule.@new(4u);
            pWindow->m_dragThresholdX = 3;
            pWindow->m_dragThresholdY = 3;
            NativeModule.SetWindowView(pWindow, (int)this.m_worldID, (int)this.m_windowID);
            this.m_pZKitWindowWin32 = pWindow;

            NativeModule.dzg_windowattachscenecontext(this.m_worldID, this.m_windowID, this.m_sceneContextID);
            this.m_interactorID = NativeModule.dzg_librarycreateinteractor(this.m_worldID);
            NativeModule.dzg_windowattachinteractor(this.m_worldID, this.m_windowID, this.m_interactorID);
            return new HandleRef(this, (IntPtr)pWindow->m_hWnd);
        }

        /// <summary>
        /// Destroys the host and engine windows; the bindings and cursors stay, so the view can be
        /// created again.
        /// </summary>
        public unsafe void DestroyZKitView()
        {
            if (this.m_pZKitWindowWin32 != null)
            {
                ZKitWindowWin32* pWindow = this.m_pZKitWindowWin32;
                NativeModule.delete(pWindow->m_pView);
                NativeModule.FreeWindow(pWindow, 1u);
                this.m_pZKitWindowWin32 = null;
            }
        }

        public void SetCameraOrientation(Vector3 location, UnitVector3 direction, UnitVector3 upVector)
        {
            NativeModule.dzg_windowsetcamera(this.m_worldID, this.m_windowID, NativeModule.ToDzPoint(location), NativeModule.ToDzDirection(direction), NativeModule.ToDzDirection(upVector));
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        /// <summary>
        /// Creates one of the system or engine cursors; returns its id, or 0 when it cannot be
        /// loaded.
        /// </summary>
        public unsafe int CreateCursor(BitmapCursor bitmapCursor)
        {
            return this.CreateCursor(NativeModule.LoadCursor((int)bitmapCursor));
        }

        /// <summary>
        /// Loads a cursor file; returns its id, or 0 when the file cannot be loaded.
        /// </summary>
        public unsafe int CreateCursorFromFile(string fileName)
        {
            return this.CreateCursor(NativeModule.LoadCursorFromFile(fileName));
        }

        /// <summary>
        /// Creates a cursor from a bitmap; pixels of the colour key are transparent. The masks have
        /// one bit per pixel, rows padded to whole bytes. Returns the cursor id, or 0.
        /// </summary>
        public unsafe int CreateCursorFromBitmap(int hotSpotX, int hotSpotY, System.Drawing.Bitmap bitmap, System.Drawing.Color colorKey)
        {
            if (bitmap == null)
            {
                return 0;
            }
            int width = (bitmap.Width + 7) / 8 * 8;
            int height = bitmap.Height;
            byte* andMask = (byte*)NativeModule.malloc((uint)(width / 8 * height));
            uint* colors = (uint*)NativeModule.malloc((uint)(width * height * 4));
            if (andMask == null || colors == null)
            {
                NativeModule.free(andMask);
                NativeModule.free(colors);
                return 0;
            }
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    System.Drawing.Color color = x < bitmap.Width ? bitmap.GetPixel(x, y) : colorKey;
                    bool transparent = color.R == colorKey.R && color.G == colorKey.G && color.B == colorKey.B;
                    if (transparent)
                    {
                        NativeModule.SetPixelBit(width, x, y, andMask);
                    }
                    else
                    {
                        NativeModule.ClearPixelBit(width, x, y, andMask);
                    }
                    colors[y * width + x] = transparent ? 0u : (uint)color.ToArgb();
                }
            }
            HICON__* hCursor = NativeModule.CreateIconIndirect(hotSpotX, hotSpotY, width, height, andMask, colors);
            NativeModule.free(andMask);
            NativeModule.free(colors);
            return this.CreateCursor(hCursor);
        }
    }
}
