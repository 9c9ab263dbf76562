// Stand-in for the outside 3D engine behind the interop assembly: the model (world, window, scene,
// objects with box, transform, material and state), its picker, the dynamic clipping planes, the
// 2D symbol library and the window and camera calls. It draws nothing; it keeps the scene's state
// so each getter returns what was set, and picks by ray or by a set of planes against the objects'
// bounding boxes. Lengths are in metres, as the engine takes them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Tekla.ModelSharingFoundation.Data;

internal partial class NativeModule
{
    #region Engine state

    internal sealed class SceneObject
    {
        public dz_vector_t Min;
        public dz_vector_t Max;
        public object Transform;
        public int MaterialId;
        public bool LayerHidden;
        public ForeignObjectState State;

        /// <summary>Hidden by its state or by a disabled layer; hidden objects are not picked.</summary>
        public bool Hidden
        {
            get { return LayerHidden || State == ForeignObjectState.ForeignObjectState_Hidden; }
        }
    }

    internal sealed class SceneMaterial
    {
        public dz_color_t SurfaceColor;
        public dz_color_t EdgeColor;
        public int Shininess;
        public int Flags;
    }

    internal sealed class ClippingPlane
    {
        public dz_vector_t Position;
        public dz_vector_t Normal;
        public DynamiClippingPlaneState_e State;
    }

    internal sealed class ClippingPlanes
    {
        public readonly Dictionary<int, ClippingPlane> Planes = new Dictionary<int, ClippingPlane>();
        public int NextId = 1;
        public dz_vector_t AreaMin;
        public dz_vector_t AreaMax;
    }

    internal sealed class SceneModel
    {
        public dz_world_t World;
        public dz_window_t Window;
        public dz_scene_t Scene;
        public dz_scenecontext_t SceneContext;
        public readonly Dictionary<ReferenceObjectId, SceneObject> Objects = new Dictionary<ReferenceObjectId, SceneObject>();
        public readonly Dictionary<int, SceneMaterial> Materials = new Dictionary<int, SceneMaterial>();
        public ClippingPlanes ClippingPlanes = new ClippingPlanes();
    }

    internal sealed class Picker
    {
        public SceneModel Model;
    }

    /// <summary>
    /// Camera and presentation of an engine window.
    /// </summary>
    internal sealed class WindowState
    {
        public dz_projectiontype_e ProjectionType;
        public double ScaleFactor = 0.001;
        public double ViewAngle = 45;
        public dz_vector_t Location;
        public dz_vector_t Direction = new dz_vector_t { z = -1 };
        public dz_vector_t Up = new dz_vector_t { y = 1 };
        public bool CameraSet;
        public dz_scenecontext_t SceneContext;
        public dz_interactor_t Interactor;
        public dzg_cursorcustomline_t[] CursorLines = new dzg_cursorcustomline_t[0];
        public int Invalidations;
    }

    private static int s_lastHandle;

    /// <summary>
    /// Engine windows by handle; every model has one, and a viewport bound to the model drives it.
    /// </summary>
    internal static readonly ConcurrentDictionary<dz_window_t, WindowState> EngineWindows = new ConcurrentDictionary<dz_window_t, WindowState>();

    internal static int NewHandle()
    {
        return System.Threading.Interlocked.Increment(ref s_lastHandle);
    }

    internal static WindowState GetWindowState(dz_window_t window)
    {
        return EngineWindows.GetOrAdd(window, key => new WindowState());
    }

    #endregion

    #region Model and picker

    /// <summary>
    /// Constructs the model in the block: a world with one window, scene and scene context.
    /// </summary>
    internal static unsafe ZKitModel* DetachModelFromPicker(ZKitModel* model)
    {
        var sceneModel = new SceneModel
        {
            World = (dz_world_t)NewHandle(),
            Window = (dz_window_t)NewHandle(),
            Scene = (dz_scene_t)NewHandle(),
            SceneContext = (dz_scenecontext_t)NewHandle()
        };
        GetWindowState(sceneModel.Window).SceneContext = sceneModel.SceneContext;
        NativeObjects[(IntPtr)model] = sceneModel;
        NativeObjects[(IntPtr)GetClippingPlanes(model)] = sceneModel.ClippingPlanes;
        return model;
    }

    /// <summary>
    /// Destroys the model's state; the block itself is freed by delete.
    /// </summary>
    internal static unsafe void ResetModel(ZKitModel* model)
    {
        SceneModel sceneModel = NativeObject<SceneModel>(model);
        if (sceneModel != null)
        {
            EngineWindows.TryRemove(sceneModel.Window, out _);
        }
        NativeObjects.TryRemove((IntPtr)GetClippingPlanes(model), out _);
        NativeObjects.TryRemove((IntPtr)model, out _);
    }

    internal static unsafe ZKitPicker* AttachPickerToModel(ZKitPicker* picker, ZKitModel* model)
    {
        NativeObjects[(IntPtr)picker] = new Picker { Model = NativeObject<SceneModel>(model) };
        return picker;
    }

    internal static unsafe void ResetPicker(ZKitPicker* picker)
    {
        NativeObjects.TryRemove((IntPtr)picker, out _);
    }

    internal static unsafe dz_world_t GetModelWorld(ZKitModel* model) { return NativeObject<SceneModel>(model).World; }
    internal static unsafe dz_window_t GetModelWindow(ZKitModel* model) { return NativeObject<SceneModel>(model).Window; }
    internal static unsafe dz_scene_t GetModelScene(ZKitModel* model) { return NativeObject<SceneModel>(model).Scene; }
    internal static unsafe dz_scenecontext_t GetModelSceneContext(ZKitModel* model) { return NativeObject<SceneModel>(model).SceneContext; }

    /// <summary>
    /// Adds the object or replaces its box, transform, material and layer visibility; a new object
    /// starts in the normal state, an updated one keeps its state.
    /// </summary>
    internal static unsafe void SetModelObject(ZKitModel* model, ReferenceObjectId id, dz_vector_t* min, dz_vector_t* max, object transform, int materialId, bool layerHidden)
    {
        SceneModel sceneModel = NativeObject<SceneModel>(model);
        SceneObject sceneObject;
        if (!sceneModel.Objects.TryGetValue(id, out sceneObject))
        {
            sceneObject = new SceneObject();
            sceneModel.Objects[id] = sceneObject;
        }
        sceneObject.Min = *min;
        sceneObject.Max = *max;
        sceneObject.Transform = transform;
        sceneObject.MaterialId = materialId;
        sceneObject.LayerHidden = layerHidden;
    }

    internal static unsafe void RemoveModelObject(ZKitModel* model, ReferenceObjectId id)
    {
        NativeObject<SceneModel>(model).Objects.Remove(id);
    }

    /// <summary>
    /// Box around every object of the model; false when the model is empty.
    /// </summary>
    internal static unsafe bool GetModelBounds(ZKitModel* model, dz_vector_t* min, dz_vector_t* max)
    {
        SceneModel sceneModel = NativeObject<SceneModel>(model);
        if (sceneModel.Objects.Count == 0)
        {
            return false;
        }
        *min = sceneModel.Objects.Values.First().Min;
        *max = sceneModel.Objects.Values.First().Max;
        foreach (SceneObject sceneObject in sceneModel.Objects.Values)
        {
            min->x = Math.Min(min->x, sceneObject.Min.x); max->x = Math.Max(max->x, sceneObject.Max.x);
            min->y = Math.Min(min->y, sceneObject.Min.y); max->y = Math.Max(max->y, sceneObject.Max.y);
            min->z = Math.Min(min->z, sceneObject.Min.z); max->z = Math.Max(max->z, sceneObject.Max.z);
        }
        return true;
    }

    /// <summary>
    /// Objects not in the model read as normal.
    /// </summary>
    internal static unsafe ForeignObjectState GetModelObjectState(ZKitModel* model, ReferenceObjectId id)
    {
        SceneObject sceneObject;
        return NativeObject<SceneModel>(model).Objects.TryGetValue(id, out sceneObject) ? sceneObject.State : ForeignObjectState.ForeignObjectState_Normal;
    }

    internal static unsafe void SetModelObjectState(ZKitModel* model, ReferenceObjectId id, ForeignObjectState state)
    {
        SceneObject sceneObject;
        if (NativeObject<SceneModel>(model).Objects.TryGetValue(id, out sceneObject))
        {
            sceneObject.State = state;
        }
    }

    internal static unsafe ReferenceObjectId[] GetModelObjectIds(ZKitModel* model)
    {
        return NativeObject<SceneModel>(model).Objects.Keys.ToArray();
    }

    /// <summary>
    /// Materials are numbered from 1; 0 is the engine's default material.
    /// </summary>
    internal static unsafe int CreateModelMaterial(ZKitModel* model, dz_color_t surfaceColor, dz_color_t edgeColor, int shininess, int flags)
    {
        SceneModel sceneModel = NativeObject<SceneModel>(model);
        int id = sceneModel.Materials.Count + 1;
        sceneModel.Materials[id] = new SceneMaterial { SurfaceColor = surfaceColor, EdgeColor = edgeColor, Shininess = shininess, Flags = flags };
        return id;
    }

    /// <summary>
    /// Nearest object whose box the ray meets within the tolerance. Hidden objects are not hit, and
    /// neither are selected ones when skipSelected is set. Returns ReferenceObjectId.Invalid on a miss.
    /// </summary>
    internal static unsafe ReferenceObjectId PickerHitTest(ZKitPicker* picker, dz_vector_t origin, dz_vector_t direction, double tolerance, bool skipSelected, dz_vector_t* hitPoint, dz_vector_t* hitNormal)
    {
        ReferenceObjectId nearestId = ReferenceObjectId.Invalid;
        double nearest = double.MaxValue;
        foreach (KeyValuePair<ReferenceObjectId, SceneObject> entry in NativeObject<Picker>(picker).Model.Objects)
        {
            if (entry.Value.Hidden || (skipSelected && entry.Value.State == ForeignObjectState.ForeignObjectState_Selected))
            {
                continue;
            }
            double distance;
            dz_vector_t normal;
            if (RayBox(origin, direction, Grow(entry.Value.Min, -tolerance), Grow(entry.Value.Max, tolerance), out distance, out normal) && distance < nearest)
            {
                nearest = distance;
                nearestId = entry.Key;
                *hitPoint = new dz_vector_t { x = origin.x + direction.x * distance, y = origin.y + direction.y * distance, z = origin.z + direction.z * distance };
                *hitNormal = normal;
            }
        }
        return nearestId;
    }

    /// <summary>
    /// Objects whose box lies inside every plane (totallyInside) or is not wholly outside any plane;
    /// a point is inside a plane where normal·point does not exceed d. Hidden objects are left out.
    /// </summary>
    internal static unsafe ReferenceObjectId[] PickerPlanes(ZKitPicker* picker, dz_plane_t* planes, int planeCount, bool totallyInside)
    {
        var picked = new List<ReferenceObjectId>();
        foreach (KeyValuePair<ReferenceObjectId, SceneObject> entry in NativeObject<Picker>(picker).Model.Objects)
        {
            if (entry.Value.Hidden)
            {
                continue;
            }
            bool inside = true;
            for (int index = 0; index < planeCount && inside; index++)
            {
                int cornersInside = 0;
                foreach (dz_vector_t corner in Corners(entry.Value.Min, entry.Value.Max))
                {
                    if (planes[index].a * corner.x + planes[index].b * corner.y + planes[index].c * corner.z <= planes[index].d)
                    {
                        cornersInside++;
                    }
                }
                inside = totallyInside ? cornersInside == 8 : cornersInside > 0;
            }
            if (inside)
            {
                picked.Add(entry.Key);
            }
        }
        return picked.ToArray();
    }

    internal static dz_vector_t[] Corners(dz_vector_t min, dz_vector_t max)
    {
        var corners = new dz_vector_t[8];
        for (int index = 0; index < 8; index++)
        {
            corners[index] = new dz_vector_t { x = (index & 1) == 0 ? min.x : max.x, y = (index & 2) == 0 ? min.y : max.y, z = (index & 4) == 0 ? min.z : max.z };
        }
        return corners;
    }

    private static dz_vector_t Grow(dz_vector_t v, double amount)
    {
        return new dz_vector_t { x = v.x + amount, y = v.y + amount, z = v.z + amount };
    }

    /// <summary>
    /// Slab test of a ray against a box; gives the entry distance (0 when the origin is inside) and
    /// the normal of the face entered.
    /// </summary>
    internal static bool RayBox(dz_vector_t origin, dz_vector_t direction, dz_vector_t min, dz_vector_t max, out double distance, out dz_vector_t normal)
    {
        double[] o = { origin.x, origin.y, origin.z };
        double[] d = { direction.x, direction.y, direction.z };
        double[] lo = { min.x, min.y, min.z };
        double[] hi = { max.x, max.y, max.z };
        double near = 0, far = double.MaxValue;
        int nearAxis = -1;
        double nearSign = 0;
        for (int axis = 0; axis < 3; axis++)
        {
            if (Math.Abs(d[axis]) < 1e-12)
            {
                if (o[axis] < lo[axis] || o[axis] > hi[axis])
                {
                    distance = 0;
                    normal = default(dz_vector_t);
                    return false;
                }
                continue;
            }
            double t1 = (lo[axis] - o[axis]) / d[axis];
            double t2 = (hi[axis] - o[axis]) / d[axis];
            double sign = -1;
            if (t1 > t2)
            {
                double t = t1; t1 = t2; t2 = t; sign = 1;
            }
            if (t1 > near)
            {
                near = t1;
                nearAxis = axis;
                nearSign = sign;
            }
            far = Math.Min(far, t2);
            if (near > far)
            {
                distance = 0;
                normal = default(dz_vector_t);
                return false;
            }
        }
        distance = near;
        normal = new dz_vector_t { x = nearAxis == 0 ? nearSign : 0, y = nearAxis == 1 ? nearSign : 0, z = nearAxis == 2 ? nearSign : 0 };
        if (nearAxis < 0)
        {
            normal = new dz_vector_t { x = -d[0], y = -d[1], z = -d[2] };
        }
        return true;
    }

    #endregion

    #region Dynamic clipping planes

    /// <summary>
    /// The clipping planes live in the model block after its first 16 bytes.
    /// </summary>
    internal static unsafe ZKitClippingPlanes* GetClippingPlanes(ZKitModel* model)
    {
        return (ZKitClippingPlanes*)((byte*)model + 16);
    }

    internal static unsafe int AddClippingPlane(ZKitClippingPlanes* planes, dz_vector_t position, dz_vector_t normal)
    {
        ClippingPlanes clippingPlanes = NativeObject<ClippingPlanes>(planes);
        int id = clippingPlanes.NextId++;
        clippingPlanes.Planes[id] = new ClippingPlane { Position = position, Normal = normal };
        return id;
    }

    internal static unsafe void MoveClippingPlane(ZKitClippingPlanes* planes, int id, dz_vector_t position, dz_vector_t normal)
    {
        ClippingPlane plane;
        if (NativeObject<ClippingPlanes>(planes).Planes.TryGetValue(id, out plane))
        {
            plane.Position = position;
            plane.Normal = normal;
        }
    }

    /// <summary>
    /// Removes the plane.
    /// </summary>
    internal static unsafe void DeleteClippingPlane(ZKitClippingPlanes* planes, int id)
    {
        NativeObject<ClippingPlanes>(planes).Planes.Remove(id);
    }

    internal static unsafe void SetClippingPlaneState(ZKitClippingPlanes* planes, int id, DynamiClippingPlaneState_e state)
    {
        ClippingPlane plane;
        if (NativeObject<ClippingPlanes>(planes).Planes.TryGetValue(id, out plane))
        {
            plane.State = state;
        }
    }

    /// <summary>
    /// Sets the world area the planes are drawn across (the scene bounding box).
    /// </summary>
    internal static unsafe void SetClippingBounds(ZKitClippingPlanes* planes, double minX, double maxX, double minY, double maxY, double minZ, double maxZ)
    {
        ClippingPlanes clippingPlanes = NativeObject<ClippingPlanes>(planes);
        clippingPlanes.AreaMin = new dz_vector_t { x = minX, y = minY, z = minZ };
        clippingPlanes.AreaMax = new dz_vector_t { x = maxX, y = maxY, z = maxZ };
    }

    /// <summary>
    /// Nearest plane that the ray crosses inside the world area (widened by the tolerance); 0 and
    /// an infinite distance on a miss.
    /// </summary>
    internal static unsafe int HitTestClippingPlanes(ZKitClippingPlanes* planes, dz_vector_t origin, dz_vector_t direction, double tolerance, double* distance)
    {
        ClippingPlanes clippingPlanes = NativeObject<ClippingPlanes>(planes);
        int nearestId = 0;
        *distance = double.PositiveInfinity;
        foreach (KeyValuePair<int, ClippingPlane> entry in clippingPlanes.Planes)
        {
            dz_vector_t n = entry.Value.Normal;
            double facing = n.x * direction.x + n.y * direction.y + n.z * direction.z;
            if (Math.Abs(facing) < 1e-12)
            {
                continue;
            }
            dz_vector_t p = entry.Value.Position;
            double t = (n.x * (p.x - origin.x) + n.y * (p.y - origin.y) + n.z * (p.z - origin.z)) / facing;
            var hit = new dz_vector_t { x = origin.x + direction.x * t, y = origin.y + direction.y * t, z = origin.z + direction.z * t };
            dz_vector_t min = Grow(clippingPlanes.AreaMin, -tolerance), max = Grow(clippingPlanes.AreaMax, tolerance);
            bool inArea = hit.x >= min.x && hit.x <= max.x && hit.y >= min.y && hit.y <= max.y && hit.z >= min.z && hit.z <= max.z;
            if (t >= 0 && inArea && t < *distance)
            {
                *distance = t;
                nearestId = entry.Key;
            }
        }
        return nearestId;
    }

    #endregion

    #region Symbol library

    internal sealed class SymbolLibrary
    {
        public dz_world_t World;
        public dz_scene_t Scene;
        public dz_scenecontext_t SceneContext;
        public int NextId = 1;
        /// <summary>Templates by id: origin, width, height and RGBA pixels.</summary>
        public readonly Dictionary<int, Tuple<dz_vector_t, uint, uint, byte[]>> Templates = new Dictionary<int, Tuple<dz_vector_t, uint, uint, byte[]>>();
        public readonly Dictionary<int, dz_color_t> Materials = new Dictionary<int, dz_color_t>();
        /// <summary>Symbol instances by id: template id and position.</summary>
        public readonly Dictionary<int, Tuple<int, dz_vector_t>> Symbols = new Dictionary<int, Tuple<int, dz_vector_t>>();
    }

    internal static unsafe ZKitSymbolLibrary2D* AttachSymbolLibrary(ZKitSymbolLibrary2D* library, dz_world_t world, dz_scene_t scene, dz_scenecontext_t sceneContext)
    {
        NativeObjects[(IntPtr)library] = new SymbolLibrary { World = world, Scene = scene, SceneContext = sceneContext };
        return library;
    }

    internal static unsafe void ClearSymbolLibrary(ZKitSymbolLibrary2D* library)
    {
        NativeObjects.TryRemove((IntPtr)library, out _);
    }

    /// <summary>
    /// Creates an empty template (the interop layer's CreateTemplate).
    /// </summary>
    internal static unsafe int GetSymbolLibraryVersion(ZKitSymbolLibrary2D* library)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        int id = symbolLibrary.NextId++;
        symbolLibrary.Templates[id] = Tuple.Create(default(dz_vector_t), 0u, 0u, new byte[0]);
        return id;
    }

    /// <summary>
    /// Creates a material (the interop layer's CreateMaterial), white until its colour is set.
    /// </summary>
    internal static unsafe int GetSymbolCount(ZKitSymbolLibrary2D* library)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        int id = symbolLibrary.NextId++;
        symbolLibrary.Materials[id] = new dz_color_t { red = 1, green = 1, blue = 1, alpha = 1 };
        return id;
    }

    /// <summary>
    /// Sets a material's colour (the interop layer's SetMaterialColor).
    /// </summary>
    internal static unsafe void SetSymbolBounds(ZKitSymbolLibrary2D* library, int materialId, byte red, byte green, byte blue, byte alpha)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        if (symbolLibrary.Materials.ContainsKey(materialId))
        {
            symbolLibrary.Materials[materialId] = new dz_color_t { red = red / 255f, green = green / 255f, blue = blue / 255f, alpha = alpha / 255f };
        }
    }

    /// <summary>
    /// Creates a textured template, copying the pixels.
    /// </summary>
    internal static unsafe int AddSymbolLibraryEntry(ZKitSymbolLibrary2D* library, double originX, double originY, uint width, uint height, byte* pixels)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        var copy = new byte[width * height * 4];
        for (int index = 0; index < copy.Length; index++)
        {
            copy[index] = pixels[index];
        }
        int id = symbolLibrary.NextId++;
        symbolLibrary.Templates[id] = Tuple.Create(new dz_vector_t { x = originX, y = originY }, width, height, copy);
        return id;
    }

    /// <summary>
    /// Creates an instance of a template at the origin (the interop layer's CreateSymbolInstance);
    /// 0 when there is no such template.
    /// </summary>
    internal static unsafe int GetSymbolLineCount(ZKitSymbolLibrary2D* library, int templateId)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        if (!symbolLibrary.Templates.ContainsKey(templateId))
        {
            return 0;
        }
        int id = symbolLibrary.NextId++;
        symbolLibrary.Symbols[id] = Tuple.Create(templateId, default(dz_vector_t));
        return id;
    }

    internal static unsafe void SetSymbolPosition(ZKitSymbolLibrary2D* library, int symbolId, dz_vector_t position)
    {
        SymbolLibrary symbolLibrary = NativeObject<SymbolLibrary>(library);
        Tuple<int, dz_vector_t> symbol;
        if (symbolLibrary.Symbols.TryGetValue(symbolId, out symbol))
        {
            symbolLibrary.Symbols[symbolId] = Tuple.Create(symbol.Item1, position);
        }
    }

    internal static unsafe void RemoveSymbol(ZKitSymbolLibrary2D* library, int symbolId)
    {
        NativeObject<SymbolLibrary>(library).Symbols.Remove(symbolId);
    }

    #endregion

    #region Windows and camera

    internal static void dzg_windowsetprojectiontype(dz_world_t world, dz_window_t window, dz_projectiontype_e projectionType)
    {
        GetWindowState(window).ProjectionType = projectionType;
    }

    internal static void dzg_windowsetscalefactor(dz_world_t world, dz_window_t window, double scaleFactor)
    {
        GetWindowState(window).ScaleFactor = scaleFactor;
    }

    internal static void dzg_windowsetviewangle(dz_world_t world, dz_window_t window, double viewAngle)
    {
        GetWindowState(window).ViewAngle = viewAngle;
    }

    internal static void dzg_windowsetcamera(dz_world_t world, dz_window_t window, dz_vector_t location, dz_vector_t direction, dz_vector_t up)
    {
        WindowState state = GetWindowState(window);
        state.Location = location;
        state.Direction = direction;
        state.Up = up;
        state.CameraSet = true;
    }

    internal static void dzg_windowattachscenecontext(dz_world_t world, dz_window_t window, dz_scenecontext_t sceneContext)
    {
        GetWindowState(window).SceneContext = sceneContext;
    }

    internal static void dzg_windowdetachscenecontext(dz_world_t world, dz_window_t window, dz_scenecontext_t sceneContext)
    {
        WindowState state = GetWindowState(window);
        if (state.SceneContext == sceneContext)
        {
            state.SceneContext = 0;
        }
    }

    internal static dz_interactor_t dzg_librarycreateinteractor(dz_world_t world)
    {
        return (dz_interactor_t)NewHandle();
    }

    internal static void dzg_librarydeleteinteractor(dz_world_t world, dz_interactor_t interactor)
    {
    }

    internal static void dzg_windowattachinteractor(dz_world_t world, dz_window_t window, dz_interactor_t interactor)
    {
        GetWindowState(window).Interactor = interactor;
    }

    internal static void dzg_windowdetachinteractor(dz_world_t world, dz_window_t window, dz_interactor_t interactor)
    {
        WindowState state = GetWindowState(window);
        if (state.Interactor == interactor)
        {
            state.Interactor = 0;
        }
    }

    /// <summary>
    /// Copies the lines to the window that has the interactor attached.
    /// </summary>
    internal static unsafe void dzg_interactorsetcustomcursorlines(dz_world_t world, dz_interactor_t interactor, int lineCount, dzg_cursorcustomline_t* lines)
    {
        foreach (WindowState state in EngineWindows.Values.Where(w => w.Interactor == interactor && interactor != 0))
        {
            state.CursorLines = new dzg_cursorcustomline_t[lineCount];
            for (int index = 0; index < lineCount; index++)
            {
                state.CursorLines[index] = lines[index];
            }
        }
    }

    /// <summary>
    /// Marks the window for redrawing after a camera or redline change (the interop layer calls it
    /// after every such change).
    /// </summary>
    internal static void DetachRedliningFromWindow(dz_world_t world, dz_window_t window)
    {
        GetWindowState(window).Invalidations++;
    }

    internal static unsafe void SetViewWin32Position(ZKitViewWin32* view, int worldID, int viewID)
    {
    }

    internal static unsafe void InvalidateViewWin32(ZKitViewWin32* view)
    {
    }

    /// <summary>
    /// Nothing is drawn; a frame only validates the window.
    /// </summary>
    internal static unsafe void RenderWindow(ZKitWindowWin32* window)
    {
        ValidateRect(window->m_hWnd, null);
    }

    internal static unsafe void DragMouse(ZKitWindowWin32* window, double mousePosX, double mousePosY)
    {
        window->m_lastMousePosX = mousePosX;
        window->m_lastMousePosY = mousePosY;
    }

    internal static unsafe void UpdateMouseHover(ZKitWindowWin32* window)
    {
    }

    /// <summary>
    /// Window destructor: destroys the host window.
    /// </summary>
    internal static unsafe void bbo(ZKitWindowWin32* window)
    {
        DestroyWindowHandle(window);
    }

    #endregion
}
