/*
 * Holds one native symbol library bound to a world, scene and scene context passed in as integer
 * ids, and forwards calls to it through NativeModule. The library is allocated and attached in the
 * constructor and cleared and deleted on disposal or finalization; every other method passes the
 * stored pointer as it is, so the instance must not yet be disposed. CreateTexturedTemplate
 * converts a bitmap into a temporary RGBA buffer for the native side.
 */
using System.Drawing;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  public partial class SymbolLibrary2D : IDisposable
  {
    unsafe internal SymbolLibrary2D(int worldId, int sceneId, int sceneContextId)
    {
      unsafe
      {
        // Raw memory is allocated first and attached separately; if AttachSymbolLibrary throws,
        // libraryConstructed stays false and the finally block deletes that memory before the
        // exception leaves the constructor.
        global::ZKitSymbolLibrary2D* pLibraryMemory = (global::ZKitSymbolLibrary2D*)NativeModule.@new(56u);
        bool libraryConstructed = false;
        global::ZKitSymbolLibrary2D* pLibrary;
        try
        {
          if (pLibraryMemory != null)
          {
            pLibrary = NativeModule.AttachSymbolLibrary(pLibraryMemory, (global::dz_world_t)worldId, (global::dz_scene_t)sceneId, (global::dz_scenecontext_t)sceneContextId);
          }
          else
          {
            // A failed allocation leaves the library pointer null instead of throwing.
            pLibrary = null;
          }
          libraryConstructed = true;
        }
        finally
        {
          if (!libraryConstructed)
          {
            NativeModule.delete(pLibraryMemory);
          }
        }
        m_pZKitSymbolLibrary2D = pLibrary;
      }
    }

    ~SymbolLibrary2D()
    {
      Dispose(false);
    }

    /// <summary>
    /// Clears the library before deleting its memory, then nulls the field so a repeated call finds
    /// nothing to release.
    /// </summary>
    private void DisposeLibrary()
    {
      unsafe
      {
        if (m_pZKitSymbolLibrary2D != null)
        {
          var pZKitSymbolLibrary2D = m_pZKitSymbolLibrary2D;
          NativeModule.ClearSymbolLibrary(pZKitSymbolLibrary2D);
          NativeModule.delete(pZKitSymbolLibrary2D);
          m_pZKitSymbolLibrary2D = null;
        }
      }
    }

    private void FinalizeLibrary()
    {
      unsafe
      {
        if (m_pZKitSymbolLibrary2D != null)
        {
          var pZKitSymbolLibrary2D = m_pZKitSymbolLibrary2D;
          NativeModule.ClearSymbolLibrary(pZKitSymbolLibrary2D);
          NativeModule.delete(pZKitSymbolLibrary2D);
          m_pZKitSymbolLibrary2D = null;
        }
      }
    }

    unsafe public int CreateTemplate()
    {
      return NativeModule.GetSymbolLibraryVersion(m_pZKitSymbolLibrary2D);
    }

    unsafe public int CreateMaterial()
    {
      return NativeModule.GetSymbolCount(m_pZKitSymbolLibrary2D);
    }

    unsafe public void SetMaterialColor(int materialId, Color materialColor)
    {
      // The color's R, G, B and A bytes are passed in that order along with materialId.
      NativeModule.SetSymbolBounds(m_pZKitSymbolLibrary2D, materialId, materialColor.R, materialColor.G, materialColor.B, materialColor.A);
    }

    unsafe public int CreateTexturedTemplate(System.Drawing.Bitmap bitmap, Tekla.Common.Geometry.Vector2 origin)
    {
      if (bitmap == null)
      {
        return 0;
      }

      // Bounds are requested in points; the casts below truncate width and height to whole
      // numbers, which then serve as the pixel grid size.
      var boundsUnit = System.Drawing.GraphicsUnit.Point;
      var bitmapSize = bitmap.GetBounds(ref boundsUnit);

      uint width = (uint)bitmapSize.Width;
      uint height = (uint)bitmapSize.Height;

      // Four bytes per pixel, stored row after row; a null result makes the method return 0.
      byte* pPixels = (byte*)NativeModule.malloc(width * height * 4);
      if (pPixels == null)
      {
        return 0;
      }

      for (uint y = 0; y < height; ++y)
      {
        for (uint x = 0; x < width; ++x)
        {
          var color = bitmap.GetPixel((int)x, (int)y);

          byte red = color.R;
          byte green = color.G;
          byte blue = color.B;
          byte alpha = color.A;

          // Pixel (x, y) starts at byte 4 * (y * width + x); for width 3, pixel (2, 1) fills bytes
          // 20 to 23 as red, green, blue and alpha.
          pPixels[4 * (y * width + x) + 0] = red;
          pPixels[4 * (y * width + x) + 1] = green;
          pPixels[4 * (y * width + x) + 2] = blue;
          pPixels[4 * (y * width + x) + 3] = alpha;
        }
      }

      int templateId = NativeModule.AddSymbolLibraryEntry(m_pZKitSymbolLibrary2D, origin.X, origin.Y, width, height, pPixels);
      // The buffer is freed right after AddSymbolLibraryEntry returns, and that call's result is
      // passed back to the caller as it is.
      NativeModule.free(pPixels);

      return templateId;
    }

    unsafe public int CreateSymbolInstance(int templateId)
    {
      return NativeModule.GetSymbolLineCount(m_pZKitSymbolLibrary2D, templateId);
    }

    unsafe public void DeleteSymbol(int symbolId)
    {
      NativeModule.RemoveSymbol(m_pZKitSymbolLibrary2D, symbolId);
    }

    #region Dispose

    /// <summary>
    /// Both branches run the same clear-and-delete steps, so the finalizer also frees the native
    /// library when Dispose was never called.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DisposeLibrary();
      }
      else
      {
        FinalizeLibrary();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion

    #region Private variables

    unsafe global::ZKitSymbolLibrary2D* m_pZKitSymbolLibrary2D;

    #endregion
  }
}
