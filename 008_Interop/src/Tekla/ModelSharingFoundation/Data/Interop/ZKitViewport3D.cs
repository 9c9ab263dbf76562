/*
 * Drives a native 3D view window. Its setters pass projection type, scale and view angle to dzg_
 * window calls, it keeps a 1-based table of cursor handles for the Win32 window, and it pushes
 * custom cursor lines to the interactor. The projection, scale and angle setters and OnSize all
 * end with DetachRedliningFromWindow on the stored world and window ids. Calls that need the
 * window pointer do nothing while it is null. Dispose detaches and deletes the interactor,
 * detaches the scene context and then calls DestroyZKitView.
 */
using System;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;
using System.Runtime.ExceptionServices;

namespace Tekla.ModelSharingFoundation.Data.Interop
{

    public partial class ZKitViewport3D : IDisposable
    {
        /// <summary>
        /// World id passed to the dzg_ calls and to DetachRedliningFromWindow.
        /// </summary>
        private dz_world_t m_worldID;

        //! view                             
        private dz_window_t m_windowID;

        //! scene                            
        private dz_scene_t m_sceneID;

        //! context                          
        private dz_scenecontext_t m_sceneContextID;

        //! view                             
        private dz_view_t m_viewID;

        //! rendering device                 
        private dz_renderingdevice_t m_renderingdeviceID;

        //! rendering device context         
        private dz_renderingdevicecontext_t m_renderingdevicecontextID;

        //! Compass view port object         
        private dz_windowdetailview_t m_compassViewID;

        //! Compass scene                    
        private dz_scene_t m_compassSceneID;

        //! Compass scene context            
        private dz_scenecontext_t m_compassSceneContextID;

        //! Default compass layer ID         
        private dz_layer_t m_compassObjectLayerID;

        //! Default Symbol layer ID          
        private dz_layer_t m_compassSymbolLayerID;

        // Default presentation indexes      
        //! Index to standard presentation   
        private int m_objectLayerPresentationID;

        //! Index to east template           
        private int m_compassEastTemplateID;

        //! Index to west template           
        private int m_compassWestTemplateID;

        //! Index to height template         
        private int m_compassHeightTemplateID;

        //! Index to base template           
        private int m_compassBaseTemplateID;

        //! Index to east object             
        private int m_compassEastObjectID;

        //! Index to west object             
        private int m_compassWestObjectID;

        //! Index to height object           
        private int m_compassHeightObjectID;

        //! Index to base object             
        private int m_compassBaseObjectID;

        //! Index to X symbol                
        private int m_compassXSymbolObjectID;

        //! Index to y symbol                
        private int m_compassYSymbolObjectID;

        //! Index to Z symbol                
        private int m_compassZSymbolObjectID;

        //! Index to X symbol                
        private int m_compassXSymbolTemplateID;

        //! Index to y symbol                
        private int m_compassYSymbolTemplateID;

        //! Index to Z symbol                
        private int m_compassZSymbolTemplateID;

        //! The interactor attached to view  
        private dz_interactor_t m_interactorID;
        private unsafe ZKitWindowWin32* m_pZKitWindowWin32;
        private unsafe EventProxy* m_pEventProxy;
        /// <summary>
        /// Number of registered cursors. The array's capacity is this count rounded up to the next
        /// multiple of 64.
        /// </summary>
        private int m_nCursors;
        /// <summary>
        /// Native array of cursor handles; slot i holds the cursor whose id is i + 1.
        /// </summary>
        private unsafe HICON__** m_aCursors;

        /// <summary>
        /// Only the pointers and the cursor count are set here; every id field keeps its default of
        /// zero.
        /// </summary>
        public unsafe ZKitViewport3D()
        {
            this.m_pZKitWindowWin32 = null;
            this.m_pEventProxy = null;
            this.m_nCursors = 0;
            this.m_aCursors = null;
        }

        void DisposeManaged()
        {
            this.DisposeUnmanaged();
        }
        /// <summary>
        /// Each native release runs only when its id is nonzero, and that id is zeroed afterwards,
        /// so a repeated call skips those steps. The interactor is detached from the window before
        /// it is deleted.
        /// </summary>
        void DisposeUnmanaged()
        {
            if (this.m_interactorID != 0)
            {
                NativeModule.dzg_windowdetachinteractor(this.m_worldID, this.m_windowID, this.m_interactorID);
                NativeModule.dzg_librarydeleteinteractor(this.m_worldID, this.m_interactorID);
                this.m_interactorID = 0;
            }
            if (this.m_sceneContextID != 0)
            {
                NativeModule.dzg_windowdetachscenecontext(this.m_worldID, this.m_windowID, this.m_sceneContextID);
                this.m_sceneContextID = 0;
            }
            this.DestroyZKitView();
        }
        public void SetPerspectiveMode()
        {
            NativeModule.dzg_windowsetprojectiontype(this.m_worldID, this.m_windowID, dz_projectiontype_e.dz_projectiontype_perspective);
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        public void SetOrthogonalMode()
        {
            NativeModule.dzg_windowsetprojectiontype(this.m_worldID, this.m_windowID, dz_projectiontype_e.dz_projectiontype_orthogonal);
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        public void SetCameraViewScale(double viewScale)
        {
            // Values outside the range 1e-10 to 1e10 are ignored without error. Accepted values
            // are divided by 1000 before reaching the window; for example, 250 becomes 0.25.
            if (viewScale > 1e+10 || viewScale < 1e-10)
                return;
            NativeModule.dzg_windowsetscalefactor(this.m_worldID, this.m_windowID, viewScale / 1000.0);
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        public void SetCameraViewAngle(double viewAngle)
        {
            // Only angles from 15 to 89 inclusive are applied. For example, 90 and 10 are ignored,
            // and 45 is passed on unchanged.
            if (viewAngle > 89 || viewAngle < 15)
                return;
            NativeModule.dzg_windowsetviewangle(this.m_worldID, this.m_windowID, viewAngle);
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        public unsafe void SetCursor(int cursorId)
        {
            ZKitWindowWin32* pWindow = this.m_pZKitWindowWin32;
            if (null != pWindow)
            {
                int nCursorsCount = this.m_nCursors;
                // Cursor ids are 1-based as returned by CreateCursor, so id 1 uses slot 0. Id 0
                // and ids above the count are ignored.
                if (0 != nCursorsCount && 0 != cursorId && cursorId <= nCursorsCount)
                {
                    NativeModule.SetWindowCursor(pWindow, this.m_aCursors[cursorId - 1]);
                }
            }
        }

        public unsafe void OnRender()
        {
            ZKitWindowWin32* pWindow = this.m_pZKitWindowWin32;
            if (null != pWindow)
            {
                NativeModule.RenderWindow(pWindow);
            }
        }

        /// <summary>
        /// Registers a cursor handle and returns its 1-based id. It returns 0 when the handle is -1
        /// or the array cannot grow. For example, the first handle allocates room for 64, goes into
        /// slot 0 and returns id 1.
        /// </summary>
        private unsafe int CreateCursor(HICON__* hCursor)
        {
            if (new IntPtr(hCursor) != new IntPtr(-1))
            {
                int nCursors = this.m_nCursors;
                // The array grows in blocks of 64 whenever the count is a multiple of 64: room for
                // count + 64 handles of the pointer size. For example, 64 cursors reallocate to hold
                // 128 handles. A failed realloc returns 0 and leaves the array unchanged.
                if (0 == (nCursors & 0x3F))
                {
                    void* newCursors = NativeModule.realloc(this.m_aCursors, (uint)((nCursors + 64) * sizeof(HICON__*)));
                    if (null == newCursors)
                        return 0;
                    this.m_aCursors = (HICON__**)newCursors;
                }
                int cursorId = this.m_nCursors;
                this.m_aCursors[cursorId] = hCursor;
                cursorId = cursorId + 1;
                this.m_nCursors = cursorId;
                return cursorId;
            }
            return 0;
        }

        /// <summary>
        /// Copies the segments into a native buffer and hands them to the interactor. A null
        /// sequence or a failed first allocation does nothing, while an empty sequence sends zero
        /// lines.
        /// </summary>
        public unsafe void SetCustomCursorLines(System.Collections.Generic.IEnumerable<Segment3> lines)
        {
            if (lines != null)
            {
                int nLines = 0;
                int nAlloc = 1024;
                // 49152 bytes is 1024 initial entries at 48 bytes each, the same entry size the
                // realloc below uses.
                dzg_cursorcustomline_t* cursorLines = (dzg_cursorcustomline_t*)NativeModule.malloc(49152u);
                if (cursorLines != null)
                {
                    foreach (Segment3 line in lines)
                    {
                        if (nLines == nAlloc)
                        {
                            // Capacity doubles when the buffer is full; for example, the 1025th
                            // line grows it to 2048 entries, or 98304 bytes. If the growth fails,
                            // the buffer is freed and nothing is sent.
                            nAlloc <<= 1;
                            dzg_cursorcustomline_t* newCursorLines = (dzg_cursorcustomline_t*)NativeModule.realloc(cursorLines, (uint)(nAlloc * 48));
                            if (newCursorLines == null)
                            {
                                NativeModule.free(cursorLines);
                                return;
                            }
                            cursorLines = newCursorLines;
                        }
                        dzg_cursorcustomline_t* cursorLine = cursorLines + nLines;
                        // PositiveEnd becomes start and NegativeEnd becomes end, with each
                        // coordinate divided by 1000. For example, X = 1500 becomes 1.5.
                        cursorLine->start.x = line.PositiveEnd.X / 1000.0;
                        cursorLine->start.y = line.PositiveEnd.Y / 1000.0;
                        cursorLine->start.z = line.PositiveEnd.Z / 1000.0;
                        cursorLine->end.x = line.NegativeEnd.X / 1000.0;
                        cursorLine->end.y = line.NegativeEnd.Y / 1000.0;
                        cursorLine->end.z = line.NegativeEnd.Z / 1000.0;
                        nLines++;
                    }
                    NativeModule.dzg_interactorsetcustomcursorlines(this.m_worldID, this.m_interactorID, nLines, cursorLines);
                    // The buffer is freed as soon as the native call returns.
                    NativeModule.free(cursorLines);
                }
            }
        }

        /// <summary>
        /// The new size is not used; a resize only triggers DetachRedliningFromWindow.
        /// </summary>
        public unsafe virtual void OnSize([In] Vector2 viewSize)
        {
            NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// Both branches reach DisposeUnmanaged, because DisposeManaged only forwards to it.
			if (A_0)
			{
                this.DisposeManaged();
			}
			else
			{
                this.DisposeUnmanaged();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
