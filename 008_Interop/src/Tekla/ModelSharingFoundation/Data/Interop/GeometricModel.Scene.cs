/*
 * Works on the engine scene through two native handles, the model and the picker.
 * SetReferenceObjects, the state methods and CreateReferenceObjectMaterial fill and change the
 * model. ViewRayOrthogonal and ViewRayPerspective turn a view position into a ray, which the
 * picker uses for single selection, point picks and clipping-plane hits. PlanePick sends the
 * planes to the picker and keeps only the ids found in the caller's dictionary. Every position
 * crosses the boundary through ToDzPoint or FromDzPoint, and tolerances and distances are divided
 * or multiplied by 1000 to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Interop
{
  /// <summary>
  /// The reference objects, materials, states, picks and dynamic clipping planes of the rendering
  /// context root. Positions are in millimetres here and in metres in the engine.
  /// </summary>
  public partial class GeometricModel
  {
    #region Reference objects

    /// <summary>
    /// Adds or updates the objects that the reference file holds, with their material (or the
    /// default material) and the transform into this model. Objects on a disabled layer are kept but
    /// hidden. Returns the objects added or updated; objects the file does not hold are left out.
    /// </summary>
    public unsafe IEnumerable<ReferenceObject> SetReferenceObjects(ReferenceFile referenceFile, Transform3 transform, IEnumerable<ReferenceObject> referenceObjects,
                                                                  IEnumerable<string> disabledLayers, IEnumerable<KeyValuePair<ReferenceObjectId, ReferenceObjectMaterialId>> referenceObjectMaterials)
    {
      // When the same id appears twice, the later pair overwrites the earlier one.
      var materialsById = new Dictionary<ReferenceObjectId, ReferenceObjectMaterialId>();
      foreach (KeyValuePair<ReferenceObjectId, ReferenceObjectMaterialId> referenceObjectMaterial in referenceObjectMaterials)
      {
        materialsById[referenceObjectMaterial.Key] = referenceObjectMaterial.Value;
      }
      // Duplicate layer names collapse into one entry.
      var hiddenLayers = new HashSet<string>(disabledLayers);
      var referenceObjectsSet = new List<ReferenceObject>();
      foreach (ReferenceObject referenceObject in referenceObjects)
      {
        ReferenceObjectId referenceObjectId = referenceObject.ReferenceObjectId;
        // Objects that the file's database does not hold are left out of both the model and the
        // result.
        if (!referenceFile.ForeignObjectImportDatabase.Contains(referenceObjectId))
        {
          continue;
        }
        string layer = referenceFile.ForeignObjectImportDatabase.GetLayer(referenceObjectId);
        ReferenceObjectMaterialId materialId;
        // A missing entry leaves materialId at its default value, and that value is sent as is.
        materialsById.TryGetValue(referenceObjectId, out materialId);
        AxisAlignedBox3 box = referenceObject.BoundingBox;
        // Only the box's two corners are converted here; the transform goes to SetModelObject
        // unchanged.
        dz_vector_t min = NativeModule.ToDzPoint(new Vector3(box.MinX, box.MinY, box.MinZ));
        dz_vector_t max = NativeModule.ToDzPoint(new Vector3(box.MaxX, box.MaxY, box.MaxZ));
        // The object is hidden only when it has a layer and that layer is disabled, so an object
        // with no layer is never hidden.
        NativeModule.SetModelObject(m_pZKitModel, referenceObjectId, &min, &max, transform, (int)materialId, layer != null && hiddenLayers.Contains(layer));
        referenceObjectsSet.Add(referenceObject);
      }
      // The result is built eagerly, so the model is updated even if the caller never enumerates
      // the returned list.
      return referenceObjectsSet;
    }

    public unsafe void ClearReferenceObjects(IEnumerable<ReferenceObjectId> referenceObjectIds)
    {
      foreach (ReferenceObjectId referenceObjectId in referenceObjectIds)
      {
        NativeModule.RemoveModelObject(m_pZKitModel, referenceObjectId);
      }
    }

    /// <summary>
    /// Box around every reference object of the model, or null when there are none.
    /// </summary>
    public unsafe AxisAlignedBox3? WorldBoundingBox
    {
      get
      {
        dz_vector_t min, max;
        // A false result from the engine gives null.
        if (!NativeModule.GetModelBounds(m_pZKitModel, &min, &max))
        {
          return null;
        }
        Vector3 minimum = NativeModule.FromDzPoint(min), maximum = NativeModule.FromDzPoint(max);
        // Converted back to millimetres and ordered per axis as min, then max.
        return new AxisAlignedBox3(minimum.X, maximum.X, minimum.Y, maximum.Y, minimum.Z, maximum.Z);
      }
    }

    /// <summary>
    /// The two state enumerations list the same states in the same order.
    /// </summary>
    public unsafe void SetReferenceObjectStates(IEnumerable<ReferenceObjectId> referenceObjectIds, ReferenceObjectState referenceObjectState)
    {
      foreach (ReferenceObjectId referenceObjectId in referenceObjectIds)
      {
        NativeModule.SetModelObjectState(m_pZKitModel, referenceObjectId, (global::ForeignObjectState)(int)referenceObjectState);
      }
    }

    public unsafe IEnumerable<ReferenceObjectId> GetNonDefaultReferenceObjectStates()
    {
      // ToList runs the query now, so the caller gets a snapshot instead of native calls on every
      // enumeration.
      return NativeModule.GetModelObjectIds(m_pZKitModel).Where(id => NativeModule.GetModelObjectState(m_pZKitModel, id) != global::ForeignObjectState.ForeignObjectState_Normal).ToList();
    }

    public unsafe ReferenceObjectMaterialId CreateReferenceObjectMaterial(Material material)
    {
      int flags = (material.FogEffectEnabled ? 0x01 : 0) | (material.DynamicClippingEnabled ? 0x02 : 0) | (material.LightingEnabled ? 0x04 : 0) | (material.EdgeLineForceDraw ? 0x08 : 0);
      return (ReferenceObjectMaterialId)NativeModule.CreateModelMaterial(m_pZKitModel, NativeModule.ToDzColor(material.SurfaceColor), NativeModule.ToDzColor(material.EdgeLineColor), (int)material.MaterialShininess, flags);
    }

    #endregion

    #region View rays

    /// <summary>
    /// The ray through a view position in an orthogonal view: it starts on the camera plane under
    /// the position and runs along the camera direction; one pixel covers viewScale millimetres and
    /// view Y grows downward.
    /// </summary>
    private static void ViewRayOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewScale, out Vector3 origin, out Vector3 direction)
    {
      Vector3 right = cameraDirection.Cross(cameraUpVector);
      // Offsets are measured from the view centre in pixels and then scaled. In an 800×600 view at
      // scale 2, position (500, 300) moves 200 mm along right and none along up. Y is subtracted
      // because view Y grows downward.
      origin = cameraLocation + right * ((viewPosition.X - viewSize.X / 2) * viewScale) - cameraUpVector * ((viewPosition.Y - viewSize.Y / 2) * viewScale);
      direction = cameraDirection;
    }

    /// <summary>
    /// The ray from the camera through a view position in a perspective view; the view angle spans
    /// the longer side of the view.
    /// </summary>
    private static void ViewRayPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewAngle, out Vector3 origin, out Vector3 direction)
    {
      // Both sizes are clamped to at least 1 pixel to keep the divisions below finite.
      double width = Math.Max(viewSize.X, 1), height = Math.Max(viewSize.Y, 1);
      // Degrees to radians.
      double horizontalAngle = viewAngle / 180.0 * Math.PI;
      if (height > width)
      {
        // When the view is taller than wide, the angle belongs to the height and is turned into
        // the horizontal angle through tan(h/2) = tan(v/2)·w/h. For 90° in a 600×800 view this
        // gives 2·atan(0.75) ≈ 73.7°.
        horizontalAngle = 2.0 * Math.Atan(Math.Tan(horizontalAngle / 2.0) * (width / height));
      }
      // The focal distance in pixels at which half the width spans half the horizontal angle: 400
      // for a width of 800 at 90°.
      double focalLength = width / 2.0 / Math.Tan(horizontalAngle / 2.0);
      Vector3 right = cameraDirection.Cross(cameraUpVector);
      origin = cameraLocation;
      // The centre pixel gives the camera direction itself; other pixels tilt it by their offset
      // from the centre.
      direction = (cameraDirection * focalLength + right * (viewPosition.X - width / 2.0) - cameraUpVector * (viewPosition.Y - height / 2.0)).GetNormalized();
    }

    #endregion

    #region Hit tests and picks

    public ReferenceObjectHitTestContext SingleSelectorOrthogonal(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector,
                                                                  Vector2 viewPosition, Vector2 viewSize, double viewScale, double tolerance)
    {
      Vector3 origin, direction;
      ViewRayOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out origin, out direction);
      return SingleSelector(referenceObjectsById, origin, direction, tolerance);
    }

    public ReferenceObjectHitTestContext SingleSelectorPerspective(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector,
                                                                   Vector2 viewPosition, Vector2 viewSize, double viewAngle, double tolerance)
    {
      Vector3 origin, direction;
      ViewRayPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out origin, out direction);
      return SingleSelector(referenceObjectsById, origin, direction, tolerance);
    }

    /// <summary>
    /// Nearest object the ray hits, leaving out selected objects, with the hit position and the
    /// corners and edges of its box. A miss gives a context without an object.
    /// </summary>
    private unsafe ReferenceObjectHitTestContext SingleSelector(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, Vector3 origin, Vector3 direction, double tolerance)
    {
      dz_vector_t hitPoint, hitNormal;
      // The tolerance is converted from millimetres to metres like the positions.
      ReferenceObjectId hitId = NativeModule.PickerHitTest(m_pZKitPicker, NativeModule.ToDzPoint(origin), NativeModule.ToDzDirection(direction), tolerance / 1000.0, true, &hitPoint, &hitNormal);
      ReferenceObject referenceObject;
      // A hit on an id missing from the caller's dictionary counts as a miss.
      if (hitId == ReferenceObjectId.Invalid || !referenceObjectsById.TryGetValue(hitId, out referenceObject))
      {
        return new ReferenceObjectHitTestContext(null, PositionVector.Zero, new List<ReferenceObjectCorner>(), new List<Segment3>());
      }
      List<Segment3> edges = BoxEdges(referenceObject.BoundingBox);
      // Each corner is paired with the edges that end at it; for a box with distinct corners that
      // is three edges.
      var corners = BoxCorners(referenceObject.BoundingBox).Select(corner => new ReferenceObjectCorner(corner, edges.Where(edge => edge.NegativeEnd == corner || edge.PositiveEnd == corner).ToList())).ToList();
      return new ReferenceObjectHitTestContext(referenceObject, new PositionVector(NativeModule.FromDzPoint(hitPoint)), corners, edges);
    }

    public PickResult GeometryPickOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewScale, bool checkLines)
    {
      Vector3 origin, direction;
      ViewRayOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out origin, out direction);
      return GeometryPick(origin, direction);
    }

    public PickResult GeometryPickPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewAngle, bool checkLines)
    {
      Vector3 origin, direction;
      ViewRayPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out origin, out direction);
      return GeometryPick(origin, direction);
    }

    /// <summary>
    /// Nearest point the ray meets on any shown object, with the normal of the face it meets; null
    /// on a miss. The stand-in geometry is the boxes, which have no separate lines to check.
    /// </summary>
    private unsafe PickResult GeometryPick(Vector3 origin, Vector3 direction)
    {
      dz_vector_t hitPoint, hitNormal;
      // The tolerance is 0 here. Only the Invalid id marks a miss.
      if (NativeModule.PickerHitTest(m_pZKitPicker, NativeModule.ToDzPoint(origin), NativeModule.ToDzDirection(direction), 0, false, &hitPoint, &hitNormal) == ReferenceObjectId.Invalid)
      {
        return null;
      }
      // The hit point returns in millimetres; the normal is only normalized, not scaled.
      return new PickResult(NativeModule.FromDzPoint(hitPoint), new Vector3(hitNormal.x, hitNormal.y, hitNormal.z).GetNormalized());
    }

    public IDictionary<ReferenceObject, EntityGeometry> GeometryPickOrthogonal(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes,
                                                                              Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, double viewScale)
    {
      return GeometryPick(referenceObjectsById, planes);
    }

    public IDictionary<ReferenceObject, EntityGeometry> GeometryPickPerspective(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes,
                                                                               Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewSize, double viewAngle)
    {
      return GeometryPick(referenceObjectsById, planes);
    }

    /// <summary>
    /// Objects reaching into the volume the planes bound, each with the box edges that reach into
    /// it (lines) and all its box edges (full lines).
    /// </summary>
    private IDictionary<ReferenceObject, EntityGeometry> GeometryPick(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes)
    {
      var geometries = new Dictionary<ReferenceObject, EntityGeometry>();
      // With totallyInside false, objects that lie only partly inside are included.
      foreach (ReferenceObject referenceObject in PlanePick(referenceObjectsById, planes, false))
      {
        List<Segment3> edges = BoxEdges(referenceObject.BoundingBox);
        // An edge is kept when at least one of its ends lies inside every plane.
        List<Segment3> lines = edges.Where(edge => IsInside(edge.NegativeEnd, planes) || IsInside(edge.PositiveEnd, planes)).ToList();
        // No triangles are produced; the third list is always empty.
        geometries[referenceObject] = new EntityGeometry(lines, edges, new List<Triangle3>());
      }
      return geometries;
    }

    public IEnumerable<ReferenceObject> ReferenceObjectPickOrthogonal(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes,
                                                                      Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, bool totallyInside, double viewScale)
    {
      return PlanePick(referenceObjectsById, planes, totallyInside);
    }

    public IEnumerable<ReferenceObject> ReferenceObjectPickPerspective(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes,
                                                                       Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, bool totallyInside, Vector2 viewSize, double viewAngle)
    {
      return PlanePick(referenceObjectsById, planes, totallyInside);
    }

    /// <summary>
    /// Objects inside the volume bounded by the planes (each plane keeps the side its direction
    /// points away from): wholly inside, or partly when totallyInside is false.
    /// </summary>
    private unsafe List<ReferenceObject> PlanePick(IDictionary<ReferenceObjectId, ReferenceObject> referenceObjectsById, IEnumerable<DynamicClippingPlane> planes, bool totallyInside)
    {
      // The planes are read once so that the count and the indexing agree.
      List<DynamicClippingPlane> planeList = planes.ToList();
      var dzPlanes = new dz_plane_t[planeList.Count];
      for (int index = 0; index < planeList.Count; index++)
      {
        UnitVector3 normal = planeList[index].Direction;
        // The plane becomes n·x = d, with only d converted to metres because the normal carries no
        // unit. Normal (0, 0, 1) through (0, 0, 2500) gives d = 2.5.
        dzPlanes[index] = new dz_plane_t { a = normal.X, b = normal.Y, c = normal.Z, d = normal.Dot(planeList[index].Position) / 1000.0 };
      }
      ReferenceObjectId[] pickedIds;
      // fixed pins the array so the native call can read it. The pointer is valid only inside this
      // block.
      fixed (dz_plane_t* pPlanes = dzPlanes)
      {
        pickedIds = NativeModule.PickerPlanes(m_pZKitPicker, pPlanes, dzPlanes.Length, totallyInside);
      }
      var picked = new List<ReferenceObject>();
      foreach (ReferenceObjectId pickedId in pickedIds)
      {
        ReferenceObject referenceObject;
        // Ids the caller's dictionary does not hold are dropped.
        if (referenceObjectsById.TryGetValue(pickedId, out referenceObject))
        {
          picked.Add(referenceObject);
        }
      }
      return picked;
    }

    private static bool IsInside(Vector3 point, IEnumerable<DynamicClippingPlane> planes)
    {
      // A point is inside when n·point ≤ n·position for every plane. With normal (0, 0, 1) through
      // z = 1000, z = 500 is inside and z = 1500 is not. With no planes, All returns true, so
      // every point counts as inside.
      return planes.All(plane => plane.Direction.Dot(point) <= plane.Direction.Dot(plane.Position));
    }

    private static List<Vector3> BoxCorners(AxisAlignedBox3 box)
    {
      var corners = new List<Vector3>();
      for (int index = 0; index < 8; index++)
      {
        // The same bit scheme as the clash-check corners: bit 0 chooses X, bit 1 Y and bit 2 Z.
        // Index 0 is the min corner and 7 the max corner.
        corners.Add(new Vector3((index & 1) == 0 ? box.MinX : box.MaxX, (index & 2) == 0 ? box.MinY : box.MaxY, (index & 4) == 0 ? box.MinZ : box.MaxZ));
      }
      return corners;
    }

    /// <summary>
    /// The twelve edges: corners whose index differs in one bit.
    /// </summary>
    private static List<Segment3> BoxEdges(AxisAlignedBox3 box)
    {
      List<Vector3> corners = BoxCorners(box);
      var edges = new List<Segment3>();
      for (int index = 0; index < 8; index++)
      {
        // The bits tried are 1, 2 and 4.
        for (int bit = 1; bit < 8; bit <<= 1)
        {
          if ((index & bit) == 0)
          {
            // Each edge is added only from its end whose bit is clear, so each appears once: 8
            // corners × 3 bits / 2 = 12. Index 2 (binary 010) gives edges to 3 and 6.
            edges.Add(new Segment3(corners[index], corners[index | bit]));
          }
        }
      }
      return edges;
    }

    #endregion

    #region Dynamic clipping planes

    public unsafe int CreateDynamicClippingPlane(Vector3 position, UnitVector3 direction)
    {
      // The position goes over in metres and the direction unscaled; the returned id is what
      // UpdateClippingPlane and the hit tests use.
      return NativeModule.AddClippingPlane(NativeModule.GetClippingPlanes(m_pZKitModel), NativeModule.ToDzPoint(position), NativeModule.ToDzDirection(direction));
    }

    public unsafe void UpdateClippingPlane(int dynamicClippingPlaneId, Vector3 position, UnitVector3 direction)
    {
      // Moves the plane with that id to the new position and direction, converted as in creation.
      NativeModule.MoveClippingPlane(NativeModule.GetClippingPlanes(m_pZKitModel), dynamicClippingPlaneId, NativeModule.ToDzPoint(position), NativeModule.ToDzDirection(direction));
    }

    /// <summary>
    /// The plane hit nearest to the camera and the distance to the hit; id 0 on a miss.
    /// </summary>
    public KeyValuePair<int, double> HitTestDynamicClippingPlaneOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewScale)
    {
      Vector3 origin, direction;
      ViewRayOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out origin, out direction);
      return HitTestDynamicClippingPlane(origin, direction);
    }

    public KeyValuePair<int, double> HitTestDynamicClippingPlanePerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, double viewAngle)
    {
      Vector3 origin, direction;
      ViewRayPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out origin, out direction);
      return HitTestDynamicClippingPlane(origin, direction);
    }

    private unsafe KeyValuePair<int, double> HitTestDynamicClippingPlane(Vector3 origin, Vector3 direction)
    {
      double distance;
      // The tolerance is 0, and the distance comes back in metres.
      int id = NativeModule.HitTestClippingPlanes(NativeModule.GetClippingPlanes(m_pZKitModel), NativeModule.ToDzPoint(origin), NativeModule.ToDzDirection(direction), 0, &distance);
      // The distance is converted to millimetres, so 1.25 gives 1250.
      return new KeyValuePair<int, double>(id, distance * 1000.0);
    }

    #endregion
  }
}
