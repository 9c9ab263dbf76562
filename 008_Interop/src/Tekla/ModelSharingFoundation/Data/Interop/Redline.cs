/*
 * Wraps one native redline copy together with an optional symbol registered in a redlining kit,
 * plus per-state line color and width overrides for two segment groups. An instance is built from
 * a kit pointer, either by copying a given native redline or through CloneRedline; the native copy
 * is owned and destroyed here, while the kit pointer is only borrowed. An override call stores a
 * color and width in one of six slots and deletes any existing symbol; CreateRedlineSymbol then
 * registers a fresh symbol and replays every stored override onto it. Release deletes the symbol
 * first, then the native copy, and each pointer and id is reset so a second release finds nothing
 * left.
 */
using System.Drawing;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  public partial class Redline : IDisposable
  {
    /// <summary>
    /// Copies fromCRedline into newly allocated native memory via AssignRedline; fromCRedline
    /// itself is neither stored nor deleted by this class, while the copy belongs to this instance.
    /// </summary>
    internal unsafe Redline(global::RedliningZkit *pRedliningZkit, global::CRedline *fromCRedline)
    {
      m_pRedliningZkit = pRedliningZkit;
      // An id of 0 means no symbol is registered; CreateRedlineSymbol, the override methods and
      // the release code all test for it.
      m_redlineSymbolID = (global::RedlineZkitID)0;

      // If AssignRedline throws, redlineConstructed stays false and the finally block deletes the
      // raw memory before the exception leaves the constructor; a null allocation just leaves
      // m_pRedline null.
      global::CRedline* pRedlineMemory = (global::CRedline*)NativeModule.@new(296u);
      bool redlineConstructed = false;
      global::CRedline* pRedline;
      try
      {
        if (pRedlineMemory != null)
        {
          pRedline = NativeModule.AssignRedline(pRedlineMemory, fromCRedline);
        }
        else
        {
          pRedline = null;
        }
        redlineConstructed = true;
      }
      finally
      {
        if (!redlineConstructed)
        {
          NativeModule.delete(pRedlineMemory);
        }
      }
      m_pRedline = pRedline;

      m_cachedText25SizeByState = new Dictionary<RedlineState, Vector2>();

      // No overrides start out set, so the first CreateRedlineSymbol call applies no styles.
      m_overrideMaterialSegment3Normal.set = false;
      m_overrideMaterialSegment3Highlighted.set = false;
      m_overrideMaterialSegment3Selected.set = false;

      m_overrideMaterialSegment2Normal.set = false;
      m_overrideMaterialSegment2Highlighted.set = false;
      m_overrideMaterialSegment2Selected.set = false;
    }

    /// <summary>
    /// Same setup as the copying constructor, except the native object comes from CloneRedline
    /// applied to the fresh memory alone.
    /// </summary>
    internal unsafe Redline(global::RedliningZkit *pRedliningZkit)
    {
      m_pRedliningZkit = pRedliningZkit;
      m_redlineSymbolID = (global::RedlineZkitID)0;

      global::CRedline* pRedlineMemory = (global::CRedline*)NativeModule.@new(296u);
      bool redlineConstructed = false;
      global::CRedline* pRedline;
      try
      {
        if (pRedlineMemory != null)
        {
          pRedline = NativeModule.CloneRedline(pRedlineMemory);
        }
        else
        {
          pRedline = null;
        }
        redlineConstructed = true;
      }
      finally
      {
        if (!redlineConstructed)
        {
          NativeModule.delete(pRedlineMemory);
        }
      }
      m_pRedline = pRedline;

      m_cachedText25SizeByState = new Dictionary<RedlineState, Vector2>();

      m_overrideMaterialSegment3Normal.set = false;
      m_overrideMaterialSegment3Highlighted.set = false;
      m_overrideMaterialSegment3Selected.set = false;

      m_overrideMaterialSegment2Normal.set = false;
      m_overrideMaterialSegment2Highlighted.set = false;
      m_overrideMaterialSegment2Selected.set = false;
    }

    ~Redline()
    {
      Dispose(false);
    }

    /// <summary>
    /// Releases native state in dependency order: the symbol id inside the kit first, while the kit
    /// pointer is still valid, then the owned redline copy.
    /// </summary>
    private void ReleaseNativeResources()
    {
      unsafe
      {
        if (m_pRedliningZkit != null)
        {
          var redlineZkitID = m_redlineSymbolID;
          // A symbol is deleted only when one was created; the id is then reset so it is never
          // handled twice.
          if (redlineZkitID != (global::RedlineZkitID)0)
          {
            NativeModule.DeleteRedlineId(m_pRedliningZkit, redlineZkitID);
            m_redlineSymbolID = (global::RedlineZkitID)0;
          }
        }
        // The kit pointer is only dropped, never deleted, since this class does not allocate it;
        // once it is null, later override calls return false and CreateRedlineSymbol returns 0.
        m_pRedliningZkit = null;

        if (m_pRedline != null)
        {
          var pRedline = m_pRedline;
          // DestroyRedline runs on the object before delete frees its memory, and the field is
          // then nulled so a second release skips this block.
          NativeModule.DestroyRedline(pRedline);
          NativeModule.delete(pRedline);
          m_pRedline = null;
        }
      }
    }

    /// <summary>
    /// Reached only from the explicit Dispose path: drops the size cache, then performs the native
    /// release.
    /// </summary>
    private void ReleaseAllResources()
    {
      if (m_cachedText25SizeByState != null)
      {
        var disposable = m_cachedText25SizeByState as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
        m_cachedText25SizeByState = null;
      }

      ReleaseNativeResources();
    }

    /// <summary>
    /// Registers the current redline as a new symbol in the kit and applies the stored overrides to
    /// it; returns 0 when there is no kit. Calling it again replaces the previous symbol rather
    /// than adding a second one.
    /// </summary>
    unsafe internal global::RedlineZkitID CreateRedlineSymbol()
    {
      if (m_pRedliningZkit == null)
      {
        return (global::RedlineZkitID)0;
      }

      var redlineID = m_redlineSymbolID;
      if (redlineID != (global::RedlineZkitID)0)
      {
        NativeModule.DeleteRedlineId(m_pRedliningZkit, redlineID);
      }

      // The new id must be stored before the style calls below, because each of them addresses the
      // symbol through m_redlineSymbolID.
      m_redlineSymbolID = NativeModule.CreateRedlineId(m_pRedliningZkit, m_pRedline);

      // Segment3 slots go through SetRedlineStyleDefault and Segment2 slots through
      // SetRedlineStyle, one call per slot whose set flag is true; for example, if only
      // Segment2Highlighted holds 4pix, the sole style call is SetRedlineStyle with
      // VisualStyle_Highlighted and width 4.
      if (m_overrideMaterialSegment3Normal.set == true)
      {
        var color3Normal = NativeModule.ToDzColor(m_overrideMaterialSegment3Normal.lineColor);
        global::dz_materiallinewidth_t width3Normal;
        // RedlineWidth maps to a pixel count of 1, 2, 4 or 8, and any other value falls back to 1;
        // the same mapping repeats for the five slots below.
        switch (m_overrideMaterialSegment3Normal.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width3Normal = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width3Normal = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width3Normal = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width3Normal = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width3Normal = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyleDefault(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Normal, color3Normal, width3Normal);
      }

      if (m_overrideMaterialSegment3Highlighted.set == true)
      {
        var color3HL = NativeModule.ToDzColor(m_overrideMaterialSegment3Highlighted.lineColor);
        global::dz_materiallinewidth_t width3HL;
        switch (m_overrideMaterialSegment3Highlighted.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width3HL = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width3HL = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width3HL = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width3HL = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width3HL = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyleDefault(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Highlighted, color3HL, width3HL);
      }

      if (m_overrideMaterialSegment3Selected.set == true)
      {
        var color3S = NativeModule.ToDzColor(m_overrideMaterialSegment3Selected.lineColor);
        global::dz_materiallinewidth_t width3S;
        switch (m_overrideMaterialSegment3Selected.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width3S = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width3S = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width3S = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width3S = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width3S = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyleDefault(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Selected, color3S, width3S);
      }

      if (m_overrideMaterialSegment2Normal.set == true)
      {
        var color2Normal = NativeModule.ToDzColor(m_overrideMaterialSegment2Normal.lineColor);
        global::dz_materiallinewidth_t width2Normal;
        switch (m_overrideMaterialSegment2Normal.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width2Normal = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width2Normal = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width2Normal = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width2Normal = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width2Normal = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyle(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Normal, color2Normal, width2Normal);
      }

      if (m_overrideMaterialSegment2Highlighted.set == true)
      {
        var color2HL = NativeModule.ToDzColor(m_overrideMaterialSegment2Highlighted.lineColor);
        global::dz_materiallinewidth_t width2HL;
        switch (m_overrideMaterialSegment2Highlighted.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width2HL = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width2HL = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width2HL = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width2HL = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width2HL = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyle(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Highlighted, color2HL, width2HL);
      }

      if (m_overrideMaterialSegment2Selected.set == true)
      {
        var color2S = NativeModule.ToDzColor(m_overrideMaterialSegment2Selected.lineColor);
        global::dz_materiallinewidth_t width2S;
        switch (m_overrideMaterialSegment2Selected.lineWidth)
        {
          case RedlineWidth.RedlineWidth1pix:
            width2S = (global::dz_materiallinewidth_t)1;
            break;
          case RedlineWidth.RedlineWidth2pix:
            width2S = (global::dz_materiallinewidth_t)2;
            break;
          case RedlineWidth.RedlineWidth4pix:
            width2S = (global::dz_materiallinewidth_t)4;
            break;
          case RedlineWidth.RedlineWidth8pix:
            width2S = (global::dz_materiallinewidth_t)8;
            break;
          default:
            width2S = (global::dz_materiallinewidth_t)1;
            break;
        }
        NativeModule.SetRedlineStyle(m_pRedliningZkit, m_redlineSymbolID, global::RedliningZkit.VisualStyle_e.VisualStyle_Selected, color2S, width2S);
      }

      return m_redlineSymbolID;
    }

    /// <summary>
    /// Returns 0 whenever no symbol exists: after construction, after an override call and after
    /// release.
    /// </summary>
    internal global::RedlineZkitID GetRedlineSymbolID()
    {
      return m_redlineSymbolID;
    }

    /// <returns>true when successful</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool OverrideRedlineStateMaterialSegment3(RedlineState redlineState, Color lineColor, RedlineWidth lineWidth)
    {
      // Without a kit nothing is stored and any existing symbol is left untouched.
      if (m_pRedliningZkit == null)
      {
        return false;
      }

      // A style change deletes the current symbol and resets its id to 0, so CreateRedlineSymbol
      // must be called again for the new style to take effect.
      var redlineID = m_redlineSymbolID;
      if (redlineID != (global::RedlineZkitID)0)
      {
        NativeModule.DeleteRedlineId(m_pRedliningZkit, redlineID);
        m_redlineSymbolID = (global::RedlineZkitID)0;
      }

      // Overrides persist in their slot and are replayed by every later CreateRedlineSymbol;
      // another call for the same state overwrites the slot. For a state other than Normal,
      // Highlighted or Selected the method returns false after the symbol has already been
      // deleted.
      switch (redlineState)
      {
        case RedlineState.Normal:
          {
            m_overrideMaterialSegment3Normal.lineColor = lineColor;
            m_overrideMaterialSegment3Normal.lineWidth = lineWidth;
            m_overrideMaterialSegment3Normal.set = true;
          }
          break;
        case RedlineState.Highlighted:
          {
            m_overrideMaterialSegment3Highlighted.lineColor = lineColor;
            m_overrideMaterialSegment3Highlighted.lineWidth = lineWidth;
            m_overrideMaterialSegment3Highlighted.set = true;
          }
          break;
        case RedlineState.Selected:
          {
            m_overrideMaterialSegment3Selected.lineColor = lineColor;
            m_overrideMaterialSegment3Selected.lineWidth = lineWidth;
            m_overrideMaterialSegment3Selected.set = true;
          }
          break;
        default:
          return false;
      }

      return true;
    }

    /// <returns>true when successful</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool OverrideRedlineStateMaterialSegment2(RedlineState redlineState, Color lineColor, RedlineWidth lineWidth)
    {
      // Same flow as OverrideRedlineStateMaterialSegment3 but for the Segment2 slots: false
      // without a kit, then the current symbol is deleted and the override stored for the next
      // CreateRedlineSymbol.
      if (m_pRedliningZkit == null)
      {
        return false;
      }

      var redlineID = m_redlineSymbolID;
      if (redlineID != (global::RedlineZkitID)0)
      {
        NativeModule.DeleteRedlineId(m_pRedliningZkit, redlineID);
        m_redlineSymbolID = (global::RedlineZkitID)0;
      }

      switch (redlineState)
      {
        case RedlineState.Normal:
          {
            m_overrideMaterialSegment2Normal.lineColor = lineColor;
            m_overrideMaterialSegment2Normal.lineWidth = lineWidth;
            m_overrideMaterialSegment2Normal.set = true;
          }
          break;
        case RedlineState.Highlighted:
          {
            m_overrideMaterialSegment2Highlighted.lineColor = lineColor;
            m_overrideMaterialSegment2Highlighted.lineWidth = lineWidth;
            m_overrideMaterialSegment2Highlighted.set = true;
          }
          break;
        case RedlineState.Selected:
          {
            m_overrideMaterialSegment2Selected.lineColor = lineColor;
            m_overrideMaterialSegment2Selected.lineWidth = lineWidth;
            m_overrideMaterialSegment2Selected.set = true;
          }
          break;
        default:
          return false;
      }

      return true;
    }

    #region Dispose

    [HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With disposing true the managed size cache is dropped as well; from the finalizer only
      // native resources are released, since other managed objects may already have been
      // finalized.
      if (disposing)
      {
        ReleaseAllResources();
      }
      else
      {
        ReleaseNativeResources();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because every resource has already been released.
      GC.SuppressFinalize(this);
    }

    #endregion

    #region Structures

    /// <summary>
    /// One override slot; lineColor and lineWidth are read only when set is true.
    /// </summary>
    private struct MaterialBind
    {
      public Color lineColor;
      public RedlineWidth lineWidth;
      public bool set;
    }

    #endregion

    #region Private variables

    /// <summary>
    /// Borrowed kit pointer, never deleted by this class.
    /// </summary>
    unsafe global::RedliningZkit *m_pRedliningZkit;
    global::RedlineZkitID m_redlineSymbolID;

    /// <summary>
    /// Owned native redline copy, destroyed and deleted on release.
    /// </summary>
    unsafe global::CRedline *m_pRedline;
    /// <summary>
    /// Created in each constructor and only released here.
    /// </summary>
    Dictionary<RedlineState, Vector2> m_cachedText25SizeByState;

    MaterialBind m_overrideMaterialSegment3Normal;
    MaterialBind m_overrideMaterialSegment3Highlighted;
    MaterialBind m_overrideMaterialSegment3Selected;

    MaterialBind m_overrideMaterialSegment2Normal;
    MaterialBind m_overrideMaterialSegment2Highlighted;
    MaterialBind m_overrideMaterialSegment2Selected;

    #endregion
  }
}
