/*
 * Manages redline objects and the native RedliningZkit that styles them for one world, window,
 * scene and scene context. Initialize stores the four ids and creates the native kit, and a
 * nonzero m_worldID marks the library as initialized; until then, the style setters return false.
 * The scene-level setters wrap their native calls between AttachRedliningToScene and
 * DetachRedliningFromScene, while SetRedlineState works through the window id. Redlines are
 * created here and tracked in a dictionary keyed by their guid string. Dispose disposes every
 * tracked Redline before destroying the native kit.
 */
#define DEBUG
using System;
using System.Collections.Generic;
// C# external definitions
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
// C# internal definitions
using Tekla.Common.Geometry;
using Tekla.Common.Geometry.Topology;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    public partial class RedlineLibrary : IDisposable
    {
        /// <summary>
        /// Tracked redlines keyed by GetRedlineGuid. DisposeManaged sets this field to null.
        /// </summary>
        private Dictionary<string, Redline> m_redlines;
        /// <summary>
        /// Zero until Initialize runs with a nonzero id, and zero again after DisposeUnmanaged. The
        /// scene-level setters and SetRedlineState test it before making any native call.
        /// </summary>
        private dz_world_t m_worldID;
        private dz_window_t m_windowID;
        private dz_scene_t m_sceneID;
        private dz_scenecontext_t m_sceneContextID;
        /// <summary>
        /// Native kit created in Initialize and destroyed in DisposeUnmanaged. It is null before
        /// Initialize.
        /// </summary>
        private unsafe RedliningZkit* m_redliningZkit;
        /// <summary>
        /// Starts with every id at zero and no native kit, so the object reads as uninitialized
        /// until Initialize is called.
        /// </summary>
        internal unsafe RedlineLibrary()
        {
            this.m_worldID = 0;
            this.m_windowID = 0;
            this.m_sceneID = 0;
            this.m_sceneContextID = 0;
            this.m_redliningZkit = null;
            this.m_redlines = new Dictionary<string, Redline>();
        }
        internal unsafe bool Initialize(dz_world_t worldID, dz_window_t windowID, dz_scene_t sceneID, dz_scenecontext_t sceneContextID)
        {
            RedliningZkit* redliningZkit;
            // A second Initialize is refused: it writes a debug message, calls Debugger.Break and
            // returns false without changing any stored id. Passing a zero worldID leaves the
            // library looking uninitialized, so this guard will not block a later call.
            if (this.m_worldID != 0)
            {
                // DEBUG is defined at the top of this file, so these Debug calls stay compiled in
                // for every build configuration.
                System.Diagnostics.Debug.WriteLine("RedlineLibrary::Initialize(), already initialized\n");
                System.Diagnostics.Debugger.Break();
                return false;
            }
            this.m_worldID = worldID;
            this.m_windowID = windowID;
            this.m_sceneID = sceneID;
            this.m_sceneContextID = sceneContextID;
            // The kit block is allocated natively and passed to CloneRedliningZkit. If that
            // throws, the block is deleted and the exception rethrown. A null allocation leaves
            // m_redliningZkit null.
            redliningZkit = (RedliningZkit*)NativeModule.@new(468u);
            try
            {
                this.m_redliningZkit = (redliningZkit != null) ? NativeModule.CloneRedliningZkit(redliningZkit) : null;
            }
            catch
            {
                NativeModule.delete(redliningZkit);
                throw;
            }
            NativeModule.IsRedliningInWorld(this.m_redliningZkit, this.m_worldID);
            // Initialize reports the result of DetachRedliningFromScene for the stored scene and
            // context.
            return NativeModule.DetachRedliningFromScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
        }
        /// <summary>
        /// Destroys and deletes the native kit if present, then zeroes every id. Afterwards every
        /// setter returns false, as if Initialize had never run.
        /// </summary>
        unsafe void DisposeUnmanaged()
        {
            if (null != this.m_redliningZkit)
            {
                NativeModule.DestroyRedliningZkit(this.m_redliningZkit);
                NativeModule.delete(this.m_redliningZkit);
                this.m_redliningZkit = null;
            }
            this.m_worldID = 0;
            this.m_windowID = 0;
            this.m_sceneID = 0;
            this.m_sceneContextID = 0;
        }
        /// <summary>
        /// Disposes each tracked Redline first, then the dictionary itself if it implements
        /// IDisposable, then drops the dictionary. Native state is released last through
        /// DisposeUnmanaged, so redlines go before the kit they were created with.
        /// </summary>
        void DisposeManaged()
        {
            if (null != this.m_redlines)
            {
                foreach (System.Collections.Generic.KeyValuePair<string, Redline> keyValuePair in this.m_redlines)
                {
                    IDisposable d = keyValuePair.Value;
                    if (null != d)
                    {
                        d.Dispose();
                    }
                }
                {
                    IDisposable d = this.m_redlines as IDisposable;
                    if (null != d)
                    {
                        d.Dispose();
                    }
                }
                // Nulling the field makes a repeated DisposeManaged skip the redline loop.
                this.m_redlines = null;
            }
            this.DisposeUnmanaged();
        }
        /// <summary>
        /// Converts a bitmap into a native color grid and installs it as the colors of one visual
        /// style. It returns false when the library is uninitialized, when bitmap is null or when
        /// the buffer cannot be allocated, and true otherwise.
        /// </summary>
        public unsafe bool SetRedlineStatePlacementBitmap(RedlineState redlineState, System.Drawing.Bitmap bitmap)
        {
            dz_color_t* aColors;
            uint height;
            uint width;
            System.Drawing.Color color;
            System.Drawing.GraphicsUnit unit;
            System.Drawing.RectangleF bounds;
            if (this.m_worldID == 0)
            {
                return false;
            }
            if (bitmap == null)
            {
                return false;
            }
            unit = System.Drawing.GraphicsUnit.Point;
            // Bounds are read in GraphicsUnit.Point and truncated to whole numbers by the uint
            // casts. For example, a width of 10.7 becomes 10 columns.
            bounds = bitmap.GetBounds(ref unit);
            height = (uint)bounds.Height;
            width = (uint)bounds.Width;
            // The buffer holds one dz_color_t per pixel, so a 4 by 3 bitmap needs 12 entries.
            aColors = (dz_color_t*)NativeModule.malloc(width * height * (uint)sizeof(dz_color_t));
            if (null == aColors)
            {
                return false;
            }
            {
                dz_color_t* pc = aColors;
                // Rows are written bottom-up: y starts at the last bitmap row and counts down
                // while pc moves forward. For a height of 3, the buffer holds rows 2, 1 and 0 in
                // that order. A height of 0 skips the loop because row starts at 0.
                for (uint y = height - 1, row = height; row > 0; row--, y--)
                {
                    for (uint x = 0; x < width; x++, pc++)
                    {
                        color = bitmap.GetPixel((int)x, (int)y);
                        // Each 0 to 255 channel is scaled to the range 0.0 to 1.0. For example, R
                        // = 255 gives 1.0 and R = 51 gives 0.2.
                        pc->red = (float)(color.R / 255.0);
                        pc->green = (float)(color.G / 255.0);
                        pc->blue = (float)(color.B / 255.0);
                        pc->alpha = (float)(color.A / 255.0);
                    }
                }
            }
            NativeModule.AttachRedliningToScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            // Any RedlineState without a case below falls back to REDLINE_SYMBOL_Hidden. The other
            // setters use the same mapping.
            RedliningZkit.VisualStyle_e style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
            switch (redlineState)
            {
                case RedlineState.Hidden:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                    break;
                case RedlineState.Normal:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal;
                    break;
                case RedlineState.Highlighted:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted;
                    break;
                case RedlineState.Selected:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected;
                    break;
            }
            NativeModule.SetVisualStyleColors(this.m_redliningZkit, style, (int)width, (int)height, aColors);
            NativeModule.DetachRedliningFromScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            return true;
        }
        /// <summary>
        /// Sets the line color and width of one visual style through SetVisualStyleWidth. It
        /// returns false only when the library is uninitialized.
        /// </summary>
        public unsafe bool SetRedlineStateMaterialSegment3(RedlineState redlineState, System.Drawing.Color lineColor, RedlineWidth lineWidth)
        {
            dz_color_t color;
            dz_materiallinewidth_t width;
            RedliningZkit.VisualStyle_e style;
            if (this.m_worldID == 0)
            {
                return false;
            }
            NativeModule.AttachRedliningToScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            color = NativeModule.ConvertColor(lineColor);
            // Only WidthScreen1, 2, 4 and 8 select their own width. WidthScreen3, 5, 6, 7 and any
            // other value keep the 1byte default, so WidthScreen6 yields
            // dz_materiallinewidth_1byte.
            width = dz_materiallinewidth_t.dz_materiallinewidth_1byte;
            switch (lineWidth)
            {
                case RedlineWidth.WidthScreen1:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_1byte;
                    break;
                case RedlineWidth.WidthScreen2:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_2bytes;
                    break;
                case RedlineWidth.WidthScreen3:
                    break;
                case RedlineWidth.WidthScreen4:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_4bytes;
                    break;
                case RedlineWidth.WidthScreen5:
                    break;
                case RedlineWidth.WidthScreen6:
                    break;
                case RedlineWidth.WidthScreen7:
                    break;
                case RedlineWidth.WidthScreen8:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_8bytes;
                    break;
            }
            style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
            switch (redlineState)
            {
                case RedlineState.Hidden:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                    break;
                case RedlineState.Normal:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal;
                    break;
                case RedlineState.Highlighted:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted;
                    break;
                case RedlineState.Selected:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected;
                    break;
            }
            NativeModule.SetVisualStyleWidth(this.m_redliningZkit, style, color, width);
            NativeModule.DetachRedliningFromScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            return true;
        }
        /// <summary>
        /// Maps color, width and state exactly as SetRedlineStateMaterialSegment3 does, but passes
        /// the values to SetVisualStyleColor instead of SetVisualStyleWidth.
        /// </summary>
        public unsafe bool SetRedlineStateMaterialSegment2(RedlineState redlineState, System.Drawing.Color lineColor, RedlineWidth lineWidth)
        {
            dz_color_t color;
            dz_materiallinewidth_t width;
            RedliningZkit.VisualStyle_e style;
            if (this.m_worldID == 0)
            {
                return false;
            }
            NativeModule.AttachRedliningToScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            color = NativeModule.ConvertColor(lineColor);
            width = dz_materiallinewidth_t.dz_materiallinewidth_1byte;
            switch (lineWidth)
            {
                case RedlineWidth.WidthScreen1:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_1byte;
                    break;
                case RedlineWidth.WidthScreen2:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_2bytes;
                    break;
                case RedlineWidth.WidthScreen3:
                    break;
                case RedlineWidth.WidthScreen4:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_4bytes;
                    break;
                case RedlineWidth.WidthScreen5:
                    break;
                case RedlineWidth.WidthScreen6:
                    break;
                case RedlineWidth.WidthScreen7:
                    break;
                case RedlineWidth.WidthScreen8:
                    width = dz_materiallinewidth_t.dz_materiallinewidth_8bytes;
                    break;
            }
            style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
            switch (redlineState)
            {
                case RedlineState.Hidden:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                    break;
                case RedlineState.Normal:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal;
                    break;
                case RedlineState.Highlighted:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted;
                    break;
                case RedlineState.Selected:
                    style = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected;
                    break;
            }
            NativeModule.SetVisualStyleColor(this.m_redliningZkit, style, color, width);
            NativeModule.DetachRedliningFromScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            return true;
        }
        /// <summary>
        /// Creates a Redline bound to the current native kit and tracks it by guid. There is no
        /// initialization check, so before Initialize the Redline receives a null kit pointer.
        /// Dictionary.Add throws if a redline with the same guid is already tracked.
        /// </summary>
        public unsafe Redline CreateRedline()
        {
            Redline _redline = new Redline(this.m_redliningZkit);
            this.m_redlines.Add(_redline.GetRedlineGuid(), _redline);
            return _redline;
        }
        /// <summary>
        /// Stops tracking the redline, then disposes it. Removing an untracked guid is a no-op, so
        /// any non-null redline is still disposed and the method returns true.
        /// </summary>
        public bool DeleteRedline(Redline redline)
        {
            if (redline == null)
            {
                return false;
            }
            this.m_redlines.Remove(redline.GetRedlineGuid());
            redline.Dispose();
            return true;
        }
        /// <summary>
        /// Requires both a world id and a window id; without them, or when redline is null, it
        /// returns false. A redline whose symbol id is 0 gets its symbol created here before any
        /// style is applied.
        /// </summary>
        public unsafe bool SetRedlineState(Redline redline, RedlineState redlineState)
        {
            RedliningZkit.VisualStyle_e style1;
            RedliningZkit.VisualStyle_e style2;
            RedlineZkitID id;
            if (this.m_worldID != 0 && this.m_windowID != 0)
            {
                if (redline == null)
                {
                    return false;
                }
                id = redline.GetRedlineSymbolID();
                if (id == 0)
                {
                    id = redline.CreateRedlineSymbol();
                }
                style2 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                switch (redlineState)
                {
                    case RedlineState.Hidden:
                        style2 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                        break;
                    case RedlineState.Normal:
                        style2 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal;
                        break;
                    case RedlineState.Highlighted:
                        style2 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted;
                        break;
                    case RedlineState.Selected:
                        style2 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected;
                        break;
                }
                // The state is mapped to the same style twice: once for ShowRedlineInWindow and
                // once for SetRedlineWindowStyle. DetachRedliningFromWindow then runs for the
                // stored world and window.
                NativeModule.ShowRedlineInWindow(this.m_redliningZkit, this.m_windowID, id, style2);
                style1 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                switch (redlineState)
                {
                    case RedlineState.Hidden:
                        style1 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden;
                        break;
                    case RedlineState.Normal:
                        style1 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal;
                        break;
                    case RedlineState.Highlighted:
                        style1 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted;
                        break;
                    case RedlineState.Selected:
                        style1 = RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected;
                        break;
                }
                NativeModule.SetRedlineWindowStyle(this.m_redliningZkit, this.m_windowID, id, style1);
                NativeModule.DetachRedliningFromWindow(this.m_worldID, this.m_windowID);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the window style of the redline's symbol and maps it back to a RedlineState. A
        /// null redline and a style without a case both give Hidden, so Hidden alone cannot tell a
        /// hidden redline from an unrecognized style. This method has no initialization check.
        /// </summary>
        public unsafe RedlineState GetRedlineStateSegments2(Redline redline)
        {
            RedlineState state;
            RedliningZkit.VisualStyle_e style;
            if (redline == null)
            {
                return RedlineState.Hidden;
            }
            state = RedlineState.Hidden;
            style = NativeModule.GetRedlineWindowStyle(this.m_redliningZkit, this.m_windowID, redline.GetRedlineSymbolID());
            switch (style)
            {
                case RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Hidden:
                    state = RedlineState.Hidden;
                    break;
                case RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Normal:
                    state = RedlineState.Normal;
                    break;
                case RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Highlighted:
                    state = RedlineState.Highlighted;
                    break;
                case RedliningZkit.VisualStyle_e.REDLINE_SYMBOL_Selected:
                    state = RedlineState.Selected;
                    break;
            }
            return state;
        }
        /// <summary>
        /// Returns the dictionary's live Values view, not a copy, so it reflects later
        /// CreateRedline and DeleteRedline calls. Changing the dictionary while enumerating this
        /// view, for example deleting inside a foreach, makes the enumeration throw.
        /// </summary>
        public IEnumerable<Redline> GetRedlines()
        {
            return this.m_redlines.Values;
        }
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			// The true path disposes the redlines and then the native kit. The false path releases
			// only the native kit and resets the ids.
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
