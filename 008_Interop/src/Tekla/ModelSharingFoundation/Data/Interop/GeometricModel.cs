using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  /// <summary>
  /// GeometricModel works as rendering context root, where the graphical objects are created and displayed.
  /// When a new GeometricModel is needed, it can be instantiated by the constructor,
  /// and when the GeometricModel is no more used, Dispose() function should be called to release the resource.
  /// </summary>
  public partial class GeometricModel : IDisposable
  {
    /// <summary>
    /// Creates the native model first and the picker second, because the picker is attached to the
    /// model pointer and so needs it to exist already.
    /// </summary>
    public unsafe GeometricModel()
    {
      // The raw block is allocated before construction; if construction throws, the finally below
      // frees it so the memory is not leaked.
      global::ZKitModel* pModelMemory = (global::ZKitModel*)NativeModule.@new(144u);
      bool modelConstructed = false;
      global::ZKitModel* pModel;
      try
      {
        if (pModelMemory != null)
        {
          pModel = NativeModule.DetachModelFromPicker(pModelMemory);
        }
        else
        {
          pModel = null;
        }
        // Set only after construction returns, so the finally frees the block only when the attach
        // call threw.
        modelConstructed = true;
      }
      finally
      {
        if (!modelConstructed)
        {
          NativeModule.delete(pModelMemory);
        }
      }
      // May be null when the allocation returned null; later members pass this pointer to the
      // native calls without checking it.
      m_pZKitModel = pModel;

      // The picker takes the same allocate-then-construct guard as the model above.
      global::ZKitPicker* pPickerMemory = (global::ZKitPicker*)NativeModule.@new(4u);
      bool pickerConstructed = false;
      global::ZKitPicker* pPicker;
      try
      {
        if (pPickerMemory != null)
        {
          pPicker = NativeModule.AttachPickerToModel(pPickerMemory, m_pZKitModel);
        }
        else
        {
          pPicker = null;
        }
        pickerConstructed = true;
      }
      finally
      {
        if (!pickerConstructed)
        {
          NativeModule.delete(pPickerMemory);
        }
      }
      m_pZKitPicker = pPicker;
    }

    /// <summary>
    /// The finalizer runs the same native release as Dispose, so a model that is never disposed
    /// still frees its native memory.
    /// </summary>
    ~GeometricModel()
    {
      Dispose(false);
    }

    /// <summary>
    /// The view binding information of the current rendering context root.
    /// </summary>
    public unsafe ViewBinding ViewBinding
    {
      get
      {
        // Each read builds a new ViewBinding from the current native handles; it holds no state of
        // its own.
        return new ViewBinding(NativeModule.GetModelWorld(m_pZKitModel), NativeModule.GetModelWindow(m_pZKitModel), NativeModule.GetModelScene(m_pZKitModel), NativeModule.GetModelSceneContext(m_pZKitModel));
      }
    }

    /// <summary>
    /// Get the state of an object in the current rendering context root.
    /// </summary>
    /// <param name="referenceObjectId">The identifier of the object, the state of which will be return.</param>
    /// <returns>The current state of the object.</returns>
    public unsafe ReferenceObjectState GetReferenceObjectState(ReferenceObjectId referenceObjectId)
    {
      unsafe
      {
        // Native states are mapped one to one; any value not listed reads as Default instead of
        // throwing.
        switch (NativeModule.GetModelObjectState(m_pZKitModel, referenceObjectId))
        {
        case global::ForeignObjectState.ForeignObjectState_Normal: return ReferenceObjectState.Default;
        case global::ForeignObjectState.ForeignObjectState_Highlighted: return ReferenceObjectState.Highlighted;
        case global::ForeignObjectState.ForeignObjectState_Selected: return ReferenceObjectState.Selected;
        case global::ForeignObjectState.ForeignObjectState_HighlightedSelected: return ReferenceObjectState.HighlightedSelected;
        case global::ForeignObjectState.ForeignObjectState_Wireframe: return ReferenceObjectState.Wireframe;
        case global::ForeignObjectState.ForeignObjectState_Hidden: return ReferenceObjectState.Hidden;
        case global::ForeignObjectState.ForeignObjectState_Transparent: return ReferenceObjectState.Transparent;
        case global::ForeignObjectState.ForeignObjectState_Ghost: return ReferenceObjectState.Ghost;
        case global::ForeignObjectState.ForeignObjectState_WireframeHighlighted: return ReferenceObjectState.WireframeHighlighted;
        case global::ForeignObjectState.ForeignObjectState_WireframeSelected: return ReferenceObjectState.WireframeSelected;
        case global::ForeignObjectState.ForeignObjectState_WireframeHighlightedSelected: return ReferenceObjectState.WireframeHighlightedSelected;
        case global::ForeignObjectState.ForeignObjectState_TransparentHighlighted: return ReferenceObjectState.TransparentHighlighted;
        case global::ForeignObjectState.ForeignObjectState_TransparentSelected: return ReferenceObjectState.TransparentSelected;
        case global::ForeignObjectState.ForeignObjectState_TransparentHighlightedSelected: return ReferenceObjectState.TransparentHighlightedSelected;
        default: return ReferenceObjectState.Default;
        }
      }
    }

    /// <summary>
    /// Delete the dynamic clipping plane.
    /// </summary>
    /// <param name="dynamicClippingPlaneId">Identifier of the dynamic clipping plane which will delete.</param>
    public unsafe void DeleteDynamicClippingPlane(int dynamicClippingPlaneId)
    {
      // Passes the same plane id that the caller asks to delete; nothing is removed on the managed
      // side.
      NativeModule.DeleteClippingPlane(NativeModule.GetClippingPlanes(m_pZKitModel), dynamicClippingPlaneId);
    }

    /// <summary>
    /// Set the scene bounding box, which is used by engine to put it into view.
    /// </summary>
    /// <param name="worldArea">The scene bounding box to set.</param>
    public unsafe void SetWorldArea([In] AxisAlignedBox3 worldArea)
    {
      // Each bound is divided by 1000 before it reaches the engine, so a box from 0 to 5000 on X
      // is passed as 0 to 5.
      NativeModule.SetClippingBounds(NativeModule.GetClippingPlanes(m_pZKitModel),
        worldArea.MinX / 1000,
        worldArea.MaxX / 1000,
        worldArea.MinY / 1000,
        worldArea.MaxY / 1000,
        worldArea.MinZ / 1000,
        worldArea.MaxZ / 1000);
    }

    /// <summary>
    /// Set the display state of a dynamic clipping plane.
    /// </summary>
    /// <param name="dynamicClippingPlaneId">Identifier of the dynamic clipping plane.</param>
    /// <param name="dynamicClippingPlaneState">Display state of the dynamic clipping plane to set.</param>
    public unsafe void SetDynamicClippingPlaneState(int dynamicClippingPlaneId, DynamicClippingPlaneState dynamicClippingPlaneState)
    {
        // Any state other than the three listed is ignored and leaves the plane unchanged.
        switch (dynamicClippingPlaneState)
        {
            case DynamicClippingPlaneState.Normal:
                NativeModule.SetClippingPlaneState(NativeModule.GetClippingPlanes(m_pZKitModel), dynamicClippingPlaneId, global::DynamiClippingPlaneState_e.DynamiClippingPlaneState_Normal);
                break;
            case DynamicClippingPlaneState.Selected:
                NativeModule.SetClippingPlaneState(NativeModule.GetClippingPlanes(m_pZKitModel), dynamicClippingPlaneId, global::DynamiClippingPlaneState_e.DynamiClippingPlaneState_Selected);
                break;
            case DynamicClippingPlaneState.Dragging:
                NativeModule.SetClippingPlaneState(NativeModule.GetClippingPlanes(m_pZKitModel), dynamicClippingPlaneId, global::DynamiClippingPlaneState_e.DynamiClippingPlaneState_Dragging);
                break;
        }
    }

    public unsafe SymbolLibrary2D CreateSymbolLibrary2D()
    {
      // The native handles are cast to int to suit the SymbolLibrary2D constructor, which casts
      // them back to the native handle types.
      return new SymbolLibrary2D((int)NativeModule.GetModelWorld(m_pZKitModel), (int)NativeModule.GetModelScene(m_pZKitModel), (int)NativeModule.GetModelSceneContext(m_pZKitModel));
    }

    /// <summary>
    /// Creates a redline library, which enables applications to create a complicated set of redlines with same material bindings.
    /// </summary>
    /// <returns>The created RedlineLibrary.</returns>
    public unsafe RedlineLibrary CreateRedlineLibrary()
    {
      var redlineLibrary = new RedlineLibrary();
      // The library is bound to this model's world, window, scene and scene context, so it should
      // not outlive this model.
      redlineLibrary.Initialize(NativeModule.GetModelWorld(m_pZKitModel), NativeModule.GetModelWindow(m_pZKitModel), NativeModule.GetModelScene(m_pZKitModel), NativeModule.GetModelSceneContext(m_pZKitModel));
      return redlineLibrary;
    }

    #region Disposal

    /// <summary>
    /// The picker is released before the model because it was attached to the model.
    /// </summary>
    private unsafe void ReleaseNativeResources()
    {
      if (m_pZKitPicker != null)
      {
        var pZKitPicker = m_pZKitPicker;
        NativeModule.ResetPicker(pZKitPicker);
        NativeModule.delete(pZKitPicker);
        // Pointers are set to null after deletion, so a second Dispose or the finalizer after
        // Dispose does nothing.
        m_pZKitPicker = null;
      }

      if (m_pZKitModel != null)
      {
        var pZKitModel = m_pZKitModel;
        NativeModule.ResetModel(pZKitModel);
        NativeModule.delete(pZKitModel);
        m_pZKitModel = null;
      }
    }

    /// <summary>
    /// Dispose the object. All unmanaged resource will be release in the function.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches release the same native resources; this class holds no separate managed
      // resources.
      if (disposing)
      {
        ReleaseNativeResources();
      }
      else
      {
        ReleaseNativeResources();
      }

    }

    /// <summary>
    /// Release the resource.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Stops the finalizer from running again for an object that has already released its memory.
      System.GC.SuppressFinalize(this);
    }

    #endregion

    #region Private variables

    private unsafe global::ZKitModel* m_pZKitModel;
    private unsafe global::ZKitPicker* m_pZKitPicker;

    #endregion
  }

  [System.Reflection.DefaultMember("Item")]
  public class LayerCollection : System.Collections.Generic.List<String>, IDisposable
  {
    /// <summary>
    /// Both release methods are empty, so disposal has no effect on the list contents.
    /// </summary>
    ~LayerCollection()
    {
      Dispose(false);
    }

    private void ReleaseUnmanagedResources()
    {
    }

    private void ReleaseManagedResources()
    {
    }

    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ReleaseManagedResources();
      }
      else
      {
        ReleaseUnmanagedResources();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
