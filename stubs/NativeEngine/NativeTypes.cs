// Stand-in for the native types of the outside 3D engine, its model importer, the C++ runtime
// (std, stdext) and Win32 that the mixed-mode interop assembly names. Only the types and members
// the interop code uses are declared. Sizes follow the 32-bit layouts the interop code assumes
// where its comments state them; the remaining types are opaque.
using System.Runtime.InteropServices;

#pragma warning disable 0649

// ---------------------------------------------------------------- C++ runtime containers

namespace std
{
    internal struct _Container_base0 { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }

    /// <summary>Narrow string: 16 inline bytes or a heap pointer, size at 16, capacity at 20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct NarrowString { }
    /// <summary>Wide string: 8 inline characters or a heap pointer, size at 16, capacity at 20.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct WideString { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct DwString { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct DxString { }

    // Vectors: first, last and end-of-storage words, then the allocator.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorHeader { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorIteratorSource { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct DwStringVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ForeignIdVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IntVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NarrowStringVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct CornerVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EdVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IntBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IntVectorBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct NarrowStringVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CornerVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct DwVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ForeignIdVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct IntVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct IntListBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ObjectRangeBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct PlaneVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct FpAllocator { }

    // Iterators hold the element pointer alone.
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct EdgeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct VectorIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DiIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CornerIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ElIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct EnIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct EsIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorCompare { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct NodeIteratorRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct TreeIteratorRef { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ErContainer { }

    // Lists, trees and hash tables: the head node pointer sits at offset 4.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct NodeList { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct EqContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct EbContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct DtContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct ReleaseTarget { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct SetReleaseTarget { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct MapReleaseTarget { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct NodeTree { internal struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct TreeNodeBase { internal struct _Node { } }
    internal struct HgNode { internal struct _Node { } }
    internal struct HiNode { internal struct _Node { } }
    internal struct hg { internal struct _Node { } }
    internal struct hi { internal struct _Node { } }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct HjNode { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct hj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IdMaterialPair { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PairHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ie { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct RangeArg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DlAllocator { }

    // Stateless allocators and opaque handles.
    internal struct NativeBlock { }
    internal struct NativeCell { }
    internal struct NativeChunk { }
    internal struct NativeFrame { }
    internal struct NativeHandle { }
    internal struct NativeKey { }
    internal struct NativeMarker { }
    internal struct NativeNode { }
    internal struct NativeSlot { }
    internal struct NativeSpan { }
    internal struct NativeStamp { }
    internal struct NativeTag { }
    internal struct NativeTicket { }
    internal struct NativeToken { }
    internal struct NodeAllocatorBase { }
    internal struct TreeAllocator { }
    internal struct HfAllocator { }
    internal struct HhAllocator { }
    internal struct HkAllocator { }
    internal struct DqAllocator { }
    internal struct DrAllocator { }
    internal struct FnAllocator { }
    internal struct FoAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct BufferHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ByteHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct HandleOwner { }
    internal struct dq { }
    internal struct dr { }
    internal struct gq { }
    internal struct hy { }
    internal struct hz { }
    internal struct DzVectorAllocator { }
}

namespace stdext
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct DuContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct DvContainer { }
    internal struct HashAllocator { }
    internal struct HashRange { }
}

// ---------------------------------------------------------------- engine handles and values

internal enum dz_world_t { }
internal enum dz_window_t { }
internal enum dz_scene_t { }
internal enum dz_scenecontext_t { }
internal enum dz_view_t { }
internal enum dz_renderingdevice_t { }
internal enum dz_renderingdevicecontext_t { }
internal enum dz_windowdetailview_t { }
internal enum dz_layer_t { }
internal enum dz_interactor_t { }

internal enum dz_projectiontype_e
{
    dz_projectiontype_orthogonal,
    dz_projectiontype_perspective
}

/// <summary>Line width in pixels; the engine knows two spellings of each value.</summary>
internal enum dz_materiallinewidth_t
{
    DZ_LINEWIDTH_1 = 1, DZ_LINEWIDTH_2 = 2, DZ_LINEWIDTH_4 = 4, DZ_LINEWIDTH_8 = 8,
    dz_materiallinewidth_1byte = 1, dz_materiallinewidth_2bytes = 2, dz_materiallinewidth_4bytes = 4, dz_materiallinewidth_8bytes = 8
}

internal struct dz_color_t
{
    public float red;
    public float green;
    public float blue;
    public float alpha;
}

internal struct dz_vector_t
{
    public double x;
    public double y;
    public double z;
}

/// <summary>Plane a·x + b·y + c·z = d.</summary>
internal struct dz_plane_t
{
    public double a;
    public double b;
    public double c;
    public double d;
}

internal struct dzg_cursorcustomline_t
{
    public dz_vector_t start;
    public dz_vector_t end;
}

[StructLayout(LayoutKind.Sequential, Size = 40)] internal struct Corner_s { }
[StructLayout(LayoutKind.Sequential, Size = 56)] internal struct Edge_s { }
internal struct GeometryInfo_s { }

internal enum ForeignObjectState
{
    ForeignObjectState_Normal,
    ForeignObjectState_Highlighted,
    ForeignObjectState_Selected,
    ForeignObjectState_HighlightedSelected,
    ForeignObjectState_Wireframe,
    ForeignObjectState_Hidden,
    ForeignObjectState_Transparent,
    ForeignObjectState_Ghost,
    ForeignObjectState_WireframeHighlighted,
    ForeignObjectState_WireframeSelected,
    ForeignObjectState_WireframeHighlightedSelected,
    ForeignObjectState_TransparentHighlighted,
    ForeignObjectState_TransparentSelected,
    ForeignObjectState_TransparentHighlightedSelected
}

internal enum DynamiClippingPlaneState_e
{
    DynamiClippingPlaneState_Normal,
    DynamiClippingPlaneState_Selected,
    DynamiClippingPlaneState_Dragging
}

internal enum ReferenceObjectCustomMaterial_e { }

// Native objects live in blocks from NativeModule.new; the stand-in keeps their state aside, keyed by
// the block's address, so the structs themselves are opaque.
internal struct ZKitModel { }
internal struct ZKitPicker { }
internal struct ZKitClippingPlanes { }
internal struct ZKitSymbolLibrary2D { }
internal struct ZKitViewWin32 { }
internal struct CRedline { }
internal struct ClashCheckInput { }

internal enum RedlineZkitID { }

internal struct RedliningZkit
{
    /// <summary>Display style of a redline symbol; each style has three spellings.</summary>
    internal enum VisualStyle_e
    {
        Hidden = 0, Normal = 1, Highlighted = 2, Selected = 3,
        REDLINE_SYMBOL_Hidden = 0, REDLINE_SYMBOL_Normal = 1, REDLINE_SYMBOL_Highlighted = 2, REDLINE_SYMBOL_Selected = 3,
        VisualStyle_Hidden = 0, VisualStyle_Normal = 1, VisualStyle_Highlighted = 2, VisualStyle_Selected = 3
    }
}

/// <summary>Window of the engine on a Win32 host window.</summary>
internal unsafe struct ZKitWindowWin32
{
    public ZKitViewWin32* m_pView;
    public HWND__* m_hWnd;
    public HICON__* m_hCursor;
    public double m_lastMousePosX;
    public double m_lastMousePosY;
    public double m_dragThresholdX;
    public double m_dragThresholdY;
    public int m_mouseState;
    public bool m_hasMouseCapture;
}

/// <summary>Forwards window events to the managed viewport; the GC handle sits at offset 4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct EventProxy { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NativeHandle { }

// ---------------------------------------------------------------- Win32

internal struct HWND__ { }
/// <summary>
/// These handle structs are empty here, while Win32's DECLARE_HANDLE gives HWND__, HDC__, HICON__
/// and HMENU__ one unused int member each; only pointers to them carry meaning, so nothing should
/// depend on their size.
/// </summary>
internal struct HDC__ { }
internal struct HICON__ { }
internal struct HMENU__ { }

internal struct tagRECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}

internal struct tagTOUCHINPUT { }
