using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
    /// <summary>
    /// Text material of the redline states and the placement of camera-bound redlines in this
    /// library's window.
    /// </summary>
    public partial class RedlineLibrary
    {
        public unsafe bool SetRedlineStateMaterialText(RedlineState redlineState, System.Drawing.Color textColor, System.Drawing.Color backgroundColor, int fontPixelSize, string fontName)
        {
            if (this.m_worldID == 0)
            {
                return false;
            }
            NativeModule.AttachRedliningToScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            fixed (char* pFontName = fontName ?? string.Empty)
            {
                NativeModule.SetVisualStyleText(this.m_redliningZkit, NativeModule.ToVisualStyle(redlineState), NativeModule.ConvertColor(textColor), NativeModule.ConvertColor(backgroundColor), fontPixelSize, pFontName);
            }
            NativeModule.DetachRedliningFromScene(this.m_redliningZkit, this.m_sceneID, this.m_sceneContextID);
            return true;
        }

        /// <summary>
        /// Where the 2D segments of a camera-bound redline lie in this library's window: scaled by
        /// factor, then moved by origo (pixels from the view centre). False for a null redline or one
        /// without a camera.
        /// </summary>
        public unsafe bool GetRedlineOrigoOffset(Redline redline, out Vector2 origo, out double factor)
        {
            double x, y, f;
            if (redline == null || !NativeModule.GetRedlineOrigoOffset(this.m_redliningZkit, this.m_windowID, redline.NativeRedline, &x, &y, &f))
            {
                origo = new Vector2();
                factor = 0;
                return false;
            }
            origo = new Vector2(x, y);
            factor = f;
            return true;
        }
    }
}
