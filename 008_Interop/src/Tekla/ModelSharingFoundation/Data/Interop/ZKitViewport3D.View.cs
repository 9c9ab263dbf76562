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
            if (Module1.GetClientRect((HWND__*)hwndParent.Handle, &parentRectangle) == 0)
            {
                parentRectangle = default(tagRECT);
            }
            ZKitWindowWin32* pWindow = (ZKitWindowWin32*)Module1.@new((uint)sizeof(ZKitWindowWin32));
            pWindow->m_hWnd = Module1.CreateWindow(parentRectangle.right - parentRectangle.left, parentRectangle.bottom - parentRectangle.top);
            pWindow->m_pView = (ZKitViewWin32*)Module1.@new(4u);
            pWindow->m_dragThresholdX = 3;
            pWindow->m_dragThresholdY = 3;
            Module1.SetWindowView(pWindow, (int)this.m_worldID, (int)this.m_windowID);
            this.m_pZKitWindowWin32 = pWindow;

            Module1.dzg_windowattachscenecontext(this.m_worldID, this.m_windowID, this.m_sceneContextID);
            this.m_interactorID = Module1.dzg_librarycreateinteractor(this.m_worldID);
            Module1.dzg_windowattachinteractor(this.m_worldID, this.m_windowID, this.m_interactorID);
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
                Module1.delete(pWindow->m_pView);
                Module1.FreeWindow(pWindow, 1u);
                this.m_pZKitWindowWin32 = null;
            }
        }

        public void SetCameraOrientation(Vector3 location, UnitVector3 direction, UnitVector3 upVector)
        {
            Module1.dzg_windowsetcamera(this.m_worldID, this.m_windowID, Module1.ToDzPoint(location), Module1.ToDzDirection(direction), Module1.ToDzDirection(upVector));
            Module1.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        /// <summary>
        /// Creates one of the system or engine cursors; returns its id, or 0 when it cannot be
        /// loaded.
        /// </summary>
        public unsafe int CreateCursor(BitmapCursor bitmapCursor)
        {
            return this.CreateCursor(Module1.LoadCursor((int)bitmapCursor));
        }

        /// <summary>
        /// Loads a cursor file; returns its id, or 0 when the file cannot be loaded.
        /// </summary>
        public unsafe int CreateCursorFromFile(string fileName)
        {
            return this.CreateCursor(Module1.LoadCursorFromFile(fileName));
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
            byte* andMask = (byte*)Module1.malloc((uint)(width / 8 * height));
            uint* colors = (uint*)Module1.malloc((uint)(width * height * 4));
            if (andMask == null || colors == null)
            {
                Module1.free(andMask);
                Module1.free(colors);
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
                        Module1.SetPixelBit(width, x, y, andMask);
                    }
                    else
                    {
                        Module1.ClearPixelBit(width, x, y, andMask);
                    }
                    colors[y * width + x] = transparent ? 0u : (uint)color.ToArgb();
                }
            }
            HICON__* hCursor = Module1.CreateIconIndirect(hotSpotX, hotSpotY, width, height, andMask, colors);
            Module1.free(andMask);
            Module1.free(colors);
            return this.CreateCursor(hCursor);
        }
    }
}
