using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
	/// <summary>
	/// Represents View in 3D Model.
	/// </summary>
	public class View : IDisposable
	{
		/// <summary>
		/// The one interop model that every helper built in the constructor shares. Reference
		/// objects, materials, clipping planes, symbols and markups all live in this model, and
		/// Dispose releases it last.
		/// </summary>
		private readonly Data.Interop.GeometricModel _geometricModel = new Data.Interop.GeometricModel();
		private readonly DynamicClippingPlanes _dynamicClippingPlanes;
		private readonly SymbolLibrary2D _symbolLibrary2D;
		private readonly Dictionary<MarkupEntityType, MarkupEntities> _markupEntitiesByType = new Dictionary<MarkupEntityType, MarkupEntities>();
		private readonly ReferenceObjectMaterials _referenceObjectMaterials;
		/// <summary>
		/// Maps each file to the ids it contributed. A file key stays only while its set is
		/// non-empty; removal drops a key once its last id is gone.
		/// </summary>
		private readonly Dictionary<ReferenceFile, HashSet<ReferenceObjectId>> _referenceObjectIdsByReferenceFile = new Dictionary<ReferenceFile, HashSet<ReferenceObjectId>>();
		/// <summary>
		/// Every id in any file set has an entry here, and the hit tests and picks below receive
		/// this dictionary to turn interop ids back into ReferenceObject instances.
		/// </summary>
		private readonly Dictionary<ReferenceObjectId, ReferenceObject> _referenceObjectsById = new Dictionary<ReferenceObjectId, ReferenceObject>();
		/// <summary>
		/// Null until reference objects are added. After that it is refreshed from the interop
		/// model on every add or remove.
		/// </summary>
		private AxisAlignedBox3? _referenceModelBoundingBox;
		/// <summary>
		/// Null while no markup has a bounding box. Attach widens it step by step; detach rebuilds
		/// it from every markup type.
		/// </summary>
		private AxisAlignedBox3? _markupsBoundingBox;

		/// <summary>
		/// Instantiates a new View
		/// </summary>
		public View()
		{		   
			// All three helpers are given the same _geometricModel, so their changes show up in
			// this view's model and not in a separate one.
			_dynamicClippingPlanes = new DynamicClippingPlanes(_geometricModel);
			_symbolLibrary2D = new SymbolLibrary2D(_geometricModel);
			_referenceObjectMaterials = new ReferenceObjectMaterials(_geometricModel);
		}

		/// <summary>
		/// World's ReferenceFile collection.
		/// </summary>
		public IEnumerable<ReferenceFile> ReferenceFiles
		{
			get
			{
				// Returns the live key collection rather than a copy. Enumerating it while adding
				// or removing reference objects throws InvalidOperationException.
				return _referenceObjectIdsByReferenceFile.Keys;
			}
		}
		
		/// <summary>
		/// World's ReferenceObject collection.
		/// </summary>
		public IEnumerable<ReferenceObject> ReferenceObjects
		{
			get
			{
				// Live values of the id index. Do not enumerate it across calls that add or remove
				// reference objects.
				return _referenceObjectsById.Values;
			}
		}

		/// <summary>
		/// World's DynamicClippingPlane collection.
		/// </summary>
		public IEnumerable<DynamicClippingPlane> DynamicClippingPlanes
		{
			get
			{
				return _dynamicClippingPlanes;
			}
		}

		/// <summary>
		/// Library of 2D symbols.
		/// </summary>
		public SymbolLibrary2D SymbolLibrary2D
		{
			get
			{
				return _symbolLibrary2D;
			}
		}

		/// <summary>
		/// Returns the collection of all reference objects on given file.
		/// </summary>
		/// <param name="referenceFile">ReferenceFile</param>
		/// <returns>ReferenceObject collection</returns>
		public IEnumerable<ReferenceObject> GetReferenceObjects(ReferenceFile referenceFile)
		{
			// Copies into a new list, so a caller may remove these objects while enumerating the
			// result. RemoveReferenceObjects(ReferenceFile) depends on this.
			List<ReferenceObject> referenceObjects = new List<ReferenceObject>();
			// A file that was never added, or whose objects were all removed, is not a key, so the
			// indexer throws KeyNotFoundException.
			foreach (ReferenceObjectId referenceObjectId in _referenceObjectIdsByReferenceFile[referenceFile])
			{
				referenceObjects.Add(_referenceObjectsById[referenceObjectId]);
			}
			return referenceObjects;
		}

		/// <summary>
		/// Gives all reference object states that are not ReferenceObjectState.Default .
		/// </summary>
		public IEnumerable<ReferenceObject> NonDefaultReferenceObjectStates
		{
			get
			{
				var referenceObjects = new List<ReferenceObject>();
				// Ids come from the interop model. Every one must also be in
				// _referenceObjectsById, or the indexer below throws KeyNotFoundException.
				foreach (ReferenceObjectId referenceObjectId in _geometricModel.GetNonDefaultReferenceObjectStates())
				{
					referenceObjects.Add(_referenceObjectsById[referenceObjectId]);
				}
				return referenceObjects;
			}
		}

		/// <summary>
		/// Event triggered when model's world bounding box changes.
		/// </summary>
		public EventBoundingBoxChanged BoundingBoxChanged { get; set; }

		/// <summary>
		/// Bindings for current view that are used in model space.
		/// </summary>
		public ViewBinding ViewBinding
		{
			get
			{
				// Builds a new wrapper on each read, so two reads give two distinct ViewBinding
				// objects.
				return new ViewBinding(_geometricModel.ViewBinding);
			}
		}

		/// <summary>
		/// Get markup collection of given markup type.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <returns>markup collection</returns>
		public IEnumerable<MarkupEntity> GetMarkupEntityCollection(MarkupEntityType markupEntityType)
		{
			// Reading a type that has no container yet creates an empty one. From then on that
			// type takes part in every loop over _markupEntitiesByType.
			AllocateMarkupEntityType(markupEntityType);
			return _markupEntitiesByType[markupEntityType].MarkupEntityCollection;
		}

		/// <summary>
		/// Get container type of given MarkupEntity.
		/// </summary>
		/// <param name="markupEntity">MarkupEntity</param>
		/// <returns>Few not null MarkupEntityType is MarkupEntity was attached more than ones, null MarkupEntityType if MarkupEntity is not attached. </returns>
		public IEnumerable<MarkupEntityType> GetMarkupEntityTypes(MarkupEntity markupEntity)
		{
			List<MarkupEntityType> markupTypes = new List<MarkupEntityType>();
			// One entity may sit in several type containers, so every type is checked. The result
			// is empty if the entity is attached nowhere.
			foreach (var markupEntities in _markupEntitiesByType)
			{
				if (markupEntities.Value.Contains(markupEntity))
				{
					markupTypes.Add(markupEntities.Key);
				}
			}
			return markupTypes;
		}

		/// <summary>
		/// Calculates world bounding box from reference objects and markups.
		/// </summary>
		/// <returns>world bounding box</returns>
		public AxisAlignedBox3 CalculateWorldBoundingBox()
		{
			// Merge rules: if neither part is set, the result is a default box; if one is set, it
			// is used as is; if both are set, they are merged.
			AxisAlignedBox3? boundingBox = null;

			if (_referenceModelBoundingBox != null)
			{
				boundingBox = _referenceModelBoundingBox;
			}
			if (_markupsBoundingBox != null)
			{
				if (boundingBox != null)
				{
					boundingBox = boundingBox.Value.MergeWith(_markupsBoundingBox.Value);
				}
				else
				{
					boundingBox = _markupsBoundingBox;
				}
			}
			// When there are no reference objects and no markups, the result is a
			// default-constructed AxisAlignedBox3, not null.
			return boundingBox ?? new AxisAlignedBox3();
		}

		/// <summary>
		/// Add/update referenceobject colletion to model, and optionally with given material to objects.
		/// 
		/// If the same referenceobject (same ReferenceObjectId) is added to several ReferenceFile's or
		/// is added several times with different materials the results may be unpredictable.
		/// If the same referenceobject (Same ReferenceObjectId) is added to model with different material
		/// two different materials will be created even if the material is actually the same.
		/// </summary>
		/// <param name="referenceFile">ReferenceFile</param>
		/// <param name="transform">matrix from system of ReferenceFile to system of View</param>
		/// <param name="referenceObjects">referenceobjects</param>
		/// <param name="disabledLayers">hidden LAYERS</param>
		/// <param name="referenceObjectsWithMaterial">Material for each object</param>
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly",
			Justification = "ReferenceObjects argument goes through a transformation process and its original name is not important")]
		public void AddReferenceObjects(ReferenceFile referenceFile, 
										Transform3 transform, 
										IEnumerable<ReferenceObject> referenceObjects,
										IEnumerable<string> disabledLayers,
										IEnumerable<KeyValuePair<ReferenceObject, Material>> referenceObjectsWithMaterial)
		{
			if (referenceFile == null) { throw new ArgumentNullException("referenceFile"); }
			if (referenceObjects == null) { throw new ArgumentNullException("referenceObjects"); }
			// A null layer list or a null material list counts as empty, so only referenceFile and
			// referenceObjects are required.
			if (disabledLayers == null) { disabledLayers = new List<string>(); }
			if (referenceObjectsWithMaterial == null) { referenceObjectsWithMaterial = new List<KeyValuePair<ReferenceObject, Material>>(); }

			List<KeyValuePair<ReferenceObjectId, Data.Interop.ReferenceObjectMaterialId>> referenceObjectIdsWithMaterialId =
				new List<KeyValuePair<ReferenceObjectId, Data.Interop.ReferenceObjectMaterialId>>();
			// Materials are registered before SetReferenceObjects, because that call needs the
			// material ids. Each pair adds a material, even when an equal one was added before.
			foreach (KeyValuePair<ReferenceObject, Material> o in referenceObjectsWithMaterial)
			{
				ReferenceObject referenceObject = o.Key;
				Material material = o.Value;
				Data.Interop.ReferenceObjectMaterialId referenceObjectMaterialId = _referenceObjectMaterials.Add(material);
				// Throws NullReferenceException if a pair has a null key.
				referenceObjectIdsWithMaterialId.Add(new KeyValuePair<ReferenceObjectId, Data.Interop.ReferenceObjectMaterialId>(referenceObject.ReferenceObjectId, referenceObjectMaterialId));
			}

			// Only the objects returned here are indexed below. An object in referenceObjects that
			// the interop model does not return gets no entry in either dictionary.
			IEnumerable<ReferenceObject> referenceObjectsAdded = _geometricModel.SetReferenceObjects(referenceFile.InteropReferenceFile, transform, referenceObjects, disabledLayers, referenceObjectIdsWithMaterialId);

			// The file key is created even when nothing is returned. In that case it stays mapped
			// to an empty set until a later removal clears it.
			if (!_referenceObjectIdsByReferenceFile.ContainsKey(referenceFile))
			{
				_referenceObjectIdsByReferenceFile[referenceFile] = new HashSet<ReferenceObjectId>();
			}
			foreach (ReferenceObject referenceObject in referenceObjectsAdded)
			{
				_referenceObjectIdsByReferenceFile[referenceFile].Add(referenceObject.ReferenceObjectId);
				// Uses assignment, not Add, so re-adding the same id (as UpdateReferenceObjects
				// does) replaces the stored instance instead of throwing.
				_referenceObjectsById[referenceObject.ReferenceObjectId] = referenceObject;
			}

			// The box is read from the interop model after the change, so it covers every file and
			// not only this call's objects.
			_referenceModelBoundingBox = _geometricModel.WorldBoundingBox;
			// Also pushes the merged box into the interop model as its world area and raises
			// BoundingBoxChanged, on every call.
			TriggerBoundingBoxChanged();
		}

		/// <summary>
		/// Update new reference objects to the model. 
		/// 
		/// Reference objects must already be in the model. In practice, this means that they must have been previously added to model with AddReferenceObjects method.
		/// In user may change user disabled layers, transformation or reference object material.
		/// </summary>
		/// <param name="referenceFile">ReferenceFile</param>
		/// <param name="transform">matrix from system of ReferenceFile to system of View</param>
		/// <param name="referenceObjects">referenceobjects</param>
		/// <param name="disabledLayers">hidden layers</param>
		/// <param name="referenceObjectsWithMaterial">Material for each object</param>
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly",
			Justification = "ReferenceObjects argument goes through a transformation process and its original name is not important")]
		public void UpdateReferenceObjects(ReferenceFile referenceFile, 
										   Transform3 transform, 
										   IEnumerable<ReferenceObject> referenceObjects,
										   IEnumerable<string> disabledLayers,
										   IEnumerable<KeyValuePair<ReferenceObject, Material>> referenceObjectsWithMaterial)
		{
			// Throws KeyNotFoundException for a file that has no objects yet.
			HashSet<ReferenceObject> allReferenceObjects = new HashSet<ReferenceObject>(GetReferenceObjects(referenceFile));
			// Every object is checked before anything is sent to the model. One unknown object
			// fails the whole call and leaves the model unchanged. Membership uses ReferenceObject
			// equality, not id equality.
			foreach (ReferenceObject referenceObject in referenceObjects)
			{
				if (!allReferenceObjects.Contains(referenceObject))
				{
					throw new ArgumentException(string.Format("ReferenceObject {0} not yet added", referenceObject), "referenceObjects");
				}
			}
			// Update and add share one path. Materials are registered again, so a changed material
			// gets a new material id.
			AddReferenceObjects(referenceFile, transform, referenceObjects, disabledLayers, referenceObjectsWithMaterial);
		}

		/// <summary>
		/// Deletes all ReferenceObject's of given reference file.
		/// </summary>
		/// <param name="referenceFile">ReferenceFile</param>
		public void RemoveReferenceObjects(ReferenceFile referenceFile)
		{
			// GetReferenceObjects returns a copy, so removing from the file's live set during this
			// call is allowed.
			RemoveReferenceObjects(GetReferenceObjects(referenceFile));
		}

		/// <summary>
		/// Deletes reference objects.
		/// </summary>
		/// <param name="referenceObjectIds">ReferenceObject's to remove.</param>
		[Obsolete("Use ReferenceObject instead of ReferenceObjectId")]
		public void RemoveReferenceObjects(IEnumerable<ReferenceObjectId> referenceObjectIds)
		{
			if (referenceObjectIds == null)
			{
				return;
			}

			HashSet<ReferenceFile> removedReferenceFiles = new HashSet<ReferenceFile>();
			// The interop model is cleared first. The local indexes are then trimmed to match it,
			// and the bounding box is read back from it.
			_geometricModel.ClearReferenceObjects(referenceObjectIds);
			// Only the HashSet values change inside this loop. Keys are removed in a second pass,
			// because removing them here would break the enumeration of Keys.
			foreach (ReferenceFile referenceFile in _referenceObjectIdsByReferenceFile.Keys)
			{
				HashSet<ReferenceObjectId> referenceObjectIdsOfFile = _referenceObjectIdsByReferenceFile[referenceFile];

				// referenceObjectIds is enumerated once per file. Ids not found in any file are
				// ignored.
				foreach (ReferenceObjectId referenceObjectId in referenceObjectIds)
				{
					if (referenceObjectIdsOfFile.Contains(referenceObjectId))
					{
						referenceObjectIdsOfFile.Remove(referenceObjectId);
						_referenceObjectsById.Remove(referenceObjectId);
					}
				}
				// A file whose last id was removed is dropped, which keeps the rule that file keys
				// always map to a non-empty set. A file that was already empty from an earlier add
				// is dropped here too.
				if (referenceObjectIdsOfFile.Count == 0)
				{
					removedReferenceFiles.Add(referenceFile);
				}
			}
			foreach (ReferenceFile referenceFile in removedReferenceFiles)
			{
				_referenceObjectIdsByReferenceFile.Remove(referenceFile);
			}

			// The box is refreshed and the event is raised even when no id matched.
			_referenceModelBoundingBox = _geometricModel.WorldBoundingBox;
			TriggerBoundingBoxChanged();
		}

		/// <summary>
		/// Deletes reference objects.
		/// </summary>
		/// <param name="referenceObjects">ReferenceObject's to remove.</param>
		public void RemoveReferenceObjects(IEnumerable<ReferenceObject> referenceObjects)
		{
			if (referenceObjects == null)
			{
				return;
			}

			List<ReferenceObjectId> referenceObjectIds = new List<ReferenceObjectId>();
			// Throws NullReferenceException on a null element, before anything is removed.
			foreach (ReferenceObject referenceObject in referenceObjects)
			{
				referenceObjectIds.Add(referenceObject.ReferenceObjectId);
			}
			RemoveReferenceObjects(referenceObjectIds);
		}

		/// <summary>
		/// Change state of reference object.
		/// </summary>
		/// <param name="referenceObject">ReferenceObject, NULL not allowd.</param>
		/// <param name="referenceObjectState">ReferenceObjectState, NULL not allowed. </param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public void SetReferenceObjectState(ReferenceObject referenceObject, ReferenceObjectState referenceObjectState)
		{
			// A null referenceObject gets into the list and is rejected by
			// SetReferenceObjectStates with ArgumentNullException.
			List<ReferenceObject> referenceObjectCollection = new List<ReferenceObject>() { referenceObject };
			SetReferenceObjectStates(referenceObjectCollection, referenceObjectState);
		}

		/// <summary>
		/// Change the state of a group of reference objects to same state.
		/// </summary>
		/// <param name="referenceObjects">ReferenceObjects, NULL not allowed.</param>
		/// <param name="referenceObjectState">ReferenceObjectStates, NULL not allowed</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		[SuppressMessage("Microsoft.Usage", "CA2208:Instantiate argument exceptions correctly")]
		public void SetReferenceObjectStates(IEnumerable<ReferenceObject> referenceObjects, ReferenceObjectState referenceObjectState)
		{
			// Maps each public state to exactly one interop state bit value.
			// GetReferenceObjectState holds the reverse mapping, so the two switches must be
			// changed together.
			Data.Interop.ReferenceObjectState interopReferenceObjectState = Data.Interop.ReferenceObjectState.Default;
			switch (referenceObjectState)
			{
				case ReferenceObjectState.Default:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.Default;
					break;
				case ReferenceObjectState.Highlighted:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitHighlight;
					break;
				case ReferenceObjectState.Selected:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitPick;
					break;
				case ReferenceObjectState.HighlightedSelected:
					// HighlightedSelected maps to the screen-highlight bit, not to highlight
					// combined with pick. GetReferenceObjectState reverses it the same way.
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitScreenHighlight;
					break;
				case ReferenceObjectState.Wireframe:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitWireframe;
					break;
				case ReferenceObjectState.Hidden:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitHide;
					break;
				case ReferenceObjectState.Transparent:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitTransparent;
					break;
				case ReferenceObjectState.Ghost:
					// Ghost is the wireframe-transparent bit.
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitWireframeTransparent;
					break;
				case ReferenceObjectState.WireframeHighlighted:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitWireframeHighlight;
					break;
				case ReferenceObjectState.WireframeSelected:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitWireframePick;
					break;
				case ReferenceObjectState.WireframeHighlightedSelected:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitWireframeScreenHighlight;
					break;
				case ReferenceObjectState.TransparentHighlighted:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitTransparentHighlight;
					break;
				case ReferenceObjectState.TransparentSelected:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitTransparentPick;
					break;
				case ReferenceObjectState.TransparentHighlightedSelected:
					interopReferenceObjectState = Data.Interop.ReferenceObjectState.StateBitTransparentScreenHighLight;
					break;
				default:
					// Values that are not declared in the enum, such as a cast integer, end up
					// here before any object is touched.
					throw new ArgumentOutOfRangeException("referenceObjectState");
			}

			List<ReferenceObjectId> referenceObjectIds = new List<ReferenceObjectId>();
			// Throws NullReferenceException if referenceObjects itself is null.
			foreach (ReferenceObject referenceObject in referenceObjects)
			{
				// All ids are collected first, so a null element stops the call before any state
				// is applied, and no object is left half updated.
				if (referenceObject == null)
				{
					throw new ArgumentNullException("referenceObjects");
				}
				referenceObjectIds.Add(referenceObject.ReferenceObjectId);
			}
			// All objects receive the state in one interop call.
			_geometricModel.SetReferenceObjectStates(referenceObjectIds, interopReferenceObjectState);
		}

		/// <summary>
		/// Get current state flag of the reference object.
		/// </summary>
		/// <param name="referenceObject">ReferenceObject, NULL not allowed.</param>
		/// <returns>ReferenceObjectState</returns>
		public ReferenceObjectState GetReferenceObjectState(ReferenceObject referenceObject)
		{
			if (referenceObject == null)
			{
				throw new ArgumentNullException("referenceObject");
			}
			Data.Interop.ReferenceObjectState interopReferenceObjectState = _geometricModel.GetReferenceObjectState(referenceObject.ReferenceObjectId);

			// Only the single bit values listed here can be read back. Any other value, such as a
			// combination of bits, throws ArgumentOutOfRangeException.
			switch (interopReferenceObjectState)
			{
				case Data.Interop.ReferenceObjectState.Default:
					return ReferenceObjectState.Default;
				case Data.Interop.ReferenceObjectState.StateBitWireframeTransparent:
					return ReferenceObjectState.Ghost;
				case Data.Interop.ReferenceObjectState.StateBitTransparent:
					return ReferenceObjectState.Transparent;
				case Data.Interop.ReferenceObjectState.StateBitHide:
					return ReferenceObjectState.Hidden;
				case Data.Interop.ReferenceObjectState.StateBitWireframe:
					return ReferenceObjectState.Wireframe;
				case Data.Interop.ReferenceObjectState.StateBitScreenHighlight:
					return ReferenceObjectState.HighlightedSelected;
				case Data.Interop.ReferenceObjectState.StateBitPick:
					return ReferenceObjectState.Selected;
				case Data.Interop.ReferenceObjectState.StateBitHighlight:
					return ReferenceObjectState.Highlighted;
				case Data.Interop.ReferenceObjectState.StateBitWireframeHighlight:
					return ReferenceObjectState.WireframeHighlighted;
				case Data.Interop.ReferenceObjectState.StateBitWireframePick:
					return ReferenceObjectState.WireframeSelected;
				case Data.Interop.ReferenceObjectState.StateBitWireframeScreenHighlight:
					return ReferenceObjectState.WireframeHighlightedSelected;
				case Data.Interop.ReferenceObjectState.StateBitTransparentHighlight:
					return ReferenceObjectState.TransparentHighlighted;
				case Data.Interop.ReferenceObjectState.StateBitTransparentPick:
					return ReferenceObjectState.TransparentSelected;
				case Data.Interop.ReferenceObjectState.StateBitTransparentScreenHighLight:
					return ReferenceObjectState.TransparentHighlightedSelected;
				default:
					throw new ArgumentOutOfRangeException("referenceObject");
			}
		}

		/// <summary>
		/// Reset reference object's state to ReferenceObjectState.Default
		/// </summary>
		/// <param name="referenceObject">ReferenceObject to be reseted</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void ResetForeignObjectState(ReferenceObject referenceObject)
		{
			// Same as SetReferenceObjectState with Default. The name says Foreign but the argument
			// is a ReferenceObject.
			SetReferenceObjectState(referenceObject, ReferenceObjectState.Default);
		}

		/// <summary>
		/// Reset the reference object states of reference objects to ReferenceObjectState.Default
		/// </summary>
		/// <param name="referenceObjects">ReferenceObjects</param>
		public void ResetForeignObjectStates(IEnumerable<ReferenceObject> referenceObjects)
		{
			SetReferenceObjectStates(referenceObjects, ReferenceObjectState.Default);
		}

		/// <summary>
		/// Return the nearest hit ReferenceObject on given view ray. Only one hit object is returned. 
		/// 
		/// If an reference object is in Data.Interop.ReferenceObjectState.Pick state it is not taken into acoount
		/// in hit testing. The idea is that reference objects already in pick (foreign selected) state are
		/// selected by SingleSelector and not by separate hit testing.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewScale">view scale</param>
		/// <param name="tolerance">in mm's the inclusive hit testing tolerance on mouse point</param>
		/// <returns>hit ReferenceObject, null if not hit</returns>
		public ReferenceObject SingleSelectorOrthogonal(Vector3 cameraLocation,
														UnitVector3 cameraDirection,
														UnitVector3 cameraUpVector,
														Vector2 viewPosition,
														Vector2 viewSize,
														double viewScale,
														double tolerance)
		{
			// The id index is passed so that the interop hit can be returned as the stored
			// ReferenceObject instance.
			ReferenceObjectHitTestContext referenceObjectHitTestResult =
				_geometricModel.SingleSelectorOrthogonal(_referenceObjectsById, cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, tolerance);
			// A miss returns null. The distance and other context details are dropped here; the
			// HitTestReferenceObject methods return them.
			return referenceObjectHitTestResult.ReferenceObject;
		}

		/// <summary>
		/// Return the nearest hit ReferenceObject on given view ray. Only one hit object is returned. 
		/// 
		/// If an reference object is in Data.Interop.ReferenceObjectState.Pick state it is not taken into acoount
		/// in hit testing. The idea is that reference objects already in pick (foreign selected) state are
		/// selected by SingleSelector and not by separate hit testing.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <param name="tolerance">in mm's the inclusive hit testing tolerance on mouse point</param>
		/// <returns>hit ReferenceObject, null if not hit</returns>
		public ReferenceObject SingleSelectorPerspective(Vector3 cameraLocation,
														UnitVector3 cameraDirection,
														UnitVector3 cameraUpVector,
														Vector2 viewPosition,
														Vector2 viewSize,
														double viewAngle,
														double tolerance)
		{
			ReferenceObjectHitTestContext referenceObjectHitTestResult =
				_geometricModel.SingleSelectorPerspective(_referenceObjectsById, cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, tolerance);
			return referenceObjectHitTestResult.ReferenceObject;
		}

		/// <summary>
		/// Returns nearest ReferenceObject on given view ray. Only one hit object is returned.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewScale">view scale</param>
		/// <param name="tolerance">in mm's the inclusive hit testing tolerance on mouse point</param>
		/// <returns>hit ReferenceObject, null if not hit</returns>
		public ReferenceObjectHitTestContext HitTestReferenceObjectOrthogonal(Vector3 cameraLocation,
																			UnitVector3 cameraDirection,
																			UnitVector3 cameraUpVector,
																			Vector2 viewPosition,
																			Vector2 viewSize,
																			double viewScale,
																			double tolerance)
		{
			// Same interop call as SingleSelectorOrthogonal, but the whole hit context is returned
			// instead of only the object.
			return _geometricModel.SingleSelectorOrthogonal(_referenceObjectsById, cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, tolerance);
		}

		/// <summary>
		/// Returns nearest ReferenceObject on given view ray. Only one hit object is returned.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <param name="tolerance">in mm's the inclusive hit testing tolerance on mouse point</param>
		/// <returns>hit ReferenceObject, null if not hit</returns>
		public ReferenceObjectHitTestContext HitTestReferenceObjectPerspective(Vector3 cameraLocation,
																				UnitVector3 cameraDirection,
																				UnitVector3 cameraUpVector,
																				Vector2 viewPosition,
																				Vector2 viewSize,
																				double viewAngle,
																				double tolerance)
		{
			return _geometricModel.SingleSelectorPerspective(_referenceObjectsById, cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, tolerance);
		}

		/// <summary>
		/// Return the nearest hit position on given view ray.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewScale">view scale</param>
		/// <param name="checkLines">tells if lines are consided is geometry pick</param>
		/// <param name="position">position, set to zero if nothing is hit</param>
		/// <param name="normal">position's normal, set to null if nothing is hit</param>
		/// <returns>hit true, miss false</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "3#")]
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "4#")]
		public bool GeometryPickOrthogonal(Vector3 cameraLocation,
											UnitVector3 cameraDirection,
											UnitVector3 cameraUpVector,
											Vector2 viewPosition,
											Vector2 viewSize,
											double viewScale,
											bool checkLines,
											out Vector3 position,
											out UnitVector3? normal)
		{
			Data.Interop.PickResult pickResult = _geometricModel.GeometryPickOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, checkLines);
			// A null pick result means a miss. Zero and null are written because C# requires out
			// parameters to be assigned on every path.
			if (pickResult == null)
			{
				position = Vector3.Zero;
				normal = null;
				return false;
			}

			position = pickResult.Position;
			normal = pickResult.Normal;
			// Turns the normal to face the camera. The dot product must be strictly negative for
			// the normal to be kept. Example: with camera direction (0,0,-1), a normal of (0,0,1)
			// gives a dot of -1 and is kept; a normal of (0,0,-1) gives 1 and is negated. A dot of
			// exactly 0 is also negated.
			if (normal != null && !(cameraDirection.Dot(normal.Value) < 0))
			{
				normal = (normal == null) ? null : -normal; // if null no operator -,
			}
			return true;
		}

		/// <summary>
		/// Return the nearest hit position on given view ray.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <param name="checkLines">tells if lines are consided is geometry pick</param>
		/// <param name="position">position, set to zero if nothing is hit</param>
		/// <param name="normal">position's normal, set to null if nothing is hit</param>
		/// <returns>hit true, miss false</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "3#")]
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "4#")]
		public bool GeometryPickPerspective(Vector3 cameraLocation,
											UnitVector3 cameraDirection,
											UnitVector3 cameraUpVector,
											Vector2 viewPosition,
											Vector2 viewSize,
											double viewAngle,
											bool checkLines,
											out Vector3 position,
											out UnitVector3? normal)
		{
			Data.Interop.PickResult pickResult = _geometricModel.GeometryPickPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, checkLines);
			if (pickResult == null)
			{
				position = Vector3.Zero;
				normal = null;
				return false;
			}

			position = pickResult.Position;
			normal = pickResult.Normal;
			// Same rule as the orthogonal pick: the returned normal faces the camera, and a dot of
			// 0 counts as facing away.
			if (normal != null && !(cameraDirection.Dot(normal.Value) < 0))
			{
				normal = (normal == null) ? null : -normal; // if null no operator -,
			}
			return true;
		}

		/// <summary>
		/// Create a dynamic clipping plane that is connected to this world.
		/// </summary>
		/// <param name="position">position</param>
		/// <param name="direction">direction</param>
		/// <returns>dynamic clipping plane</returns>
		public DynamicClippingPlane CreateDynamicClippingPlane(Vector3 position,
															   UnitVector3 direction)
		{
			// The plane is created through the shared helper but stays detached until
			// AttachDynamicClippingPlane is called.
			return _dynamicClippingPlanes.CreateDynamicClippingPlane(position, direction);
		}

		/// <summary>
		/// Attaches the dynamic clippingplane to this world. If a dynamic clippingplane
		/// is attached it override static clippingplanes and is used in clipping.
		/// </summary>
		/// <param name="dynamicClippingPlane">dynamic clipping plane to be attached.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void AttachDynamicClippingPlane(DynamicClippingPlane dynamicClippingPlane)
		{
			_dynamicClippingPlanes.AttachDynamicClippingPlane(dynamicClippingPlane);
		}

		/// <summary>
		/// Removes the dynamic clippingplane to this world. If a dynamic clippingplane
		/// is attached it override static clippingplanes and is used in clipping.
		/// </summary>
		/// <param name="dynamicClippingPlane">dynamic clipping plane to be attached.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void DetachDynamicClippingPlane(DynamicClippingPlane dynamicClippingPlane)
		{
			_dynamicClippingPlanes.DetachDynamicClippingPlane(dynamicClippingPlane);
		}

		/// <summary>
		/// Return the nearest hit plane on given view ray.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="distanceToHit">distance from camera to hit</param>
		/// <param name="viewScale">view scale</param>
		/// <returns>hit dynamic clipping plane, null if no hit</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "6#")]
		public DynamicClippingPlane HitTestDynamicClippingPlanesOrthogonal(Vector3 cameraLocation,
																			UnitVector3 cameraDirection,
																			UnitVector3 cameraUpVector,
																			Vector2 viewPosition,
																			Vector2 viewSize,
																			double viewScale,
																			out double distanceToHit)
		{
			return _dynamicClippingPlanes.HitTestOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out distanceToHit);
		}

		/// <summary>
		/// Return the nearest hit plane on given view ray.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="distanceToHit">distance from camera to hit</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <returns>hit dynamic clipping plane, null if no hit</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "6#")]
		public DynamicClippingPlane HitTestDynamicClippingPlanesPerspective(Vector3 cameraLocation,
																			UnitVector3 cameraDirection,
																			UnitVector3 cameraUpVector,
																			Vector2 viewPosition,
																			Vector2 viewSize,
																			double viewAngle,
																			out double distanceToHit)
		{
			return _dynamicClippingPlanes.HitTestPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out distanceToHit);
		}

		/// <summary>
		/// Change the state of the dynamic clippingplane.
		/// </summary>
		/// <param name="dynamicClippingPlane">dynamic clippingplane</param>
		/// <param name="dynamicClippingPlaneState">dynamic clippingplane state</param>
		public void SetDynamicClippingPlaneState(DynamicClippingPlane dynamicClippingPlane, DynamicClippingPlaneState dynamicClippingPlaneState)
		{
			_dynamicClippingPlanes.SetDynamicClippingPlaneState(dynamicClippingPlane, dynamicClippingPlaneState);
		}

		/// <summary>
		/// Change markup state of the markup.
		/// </summary>
		/// <param name="markupEntity">MarkupEntity, NULL not allowed</param>
		/// <param name="state">MarkupEntityState, NULL not allowed</param>
		public void SetMarkupState(MarkupEntity markupEntity, MarkupEntityState state)
		{
			// The state is applied in every type container that holds the entity, so those
			// containers stay in step. An entity that is not attached is ignored.
			foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
			{
				if (markupEntities.Contains(markupEntity))
				{
					markupEntities.SetMarkupEntityState(markupEntity, state);
				}
			}
		}

		/// <summary>
		/// Get markup State of the markup.
		/// </summary>
		/// <param name="markupEntity">MarkupEntity, NULL not allowed</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public MarkupEntityState GetMarkupState(MarkupEntity markupEntity)
		{
			// Returns the state from the first container found. With SetMarkupState writing to all
			// of them, every container holds the same value.
			foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
			{
				if (markupEntities.Contains(markupEntity))
				{
					return markupEntities.GetMarkupEntityState(markupEntity);
				}
			}
			// An entity that is not attached reads as Normal, not as an error.
			return MarkupEntityState.Normal;
		}

		/// <summary>
		/// Returns a collection of markup entity with state other than normal
		/// </summary>
		/// <returns>Markup entity with state other than normal</returns>
		public IEnumerable<MarkupEntity> GetNotNormalStateMarkupEntitys()
		{
			List<MarkupEntity> markupEntitys = new List<MarkupEntity>();
			foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
			{
				foreach (MarkupEntity markupEntity in markupEntities.MarkupEntityCollection)
				{
					if (markupEntities.GetMarkupEntityState(markupEntity) != MarkupEntityState.Normal)
					{
						// An entity attached under several types would otherwise be listed once
						// per type. List.Contains is a linear scan, so this grows with the square
						// of the count.
						if (!markupEntitys.Contains(markupEntity))
						{
							markupEntitys.Add(markupEntity);
						}
					}
				}
			}
			return markupEntitys;
		}

		/// <summary>
		/// Set the placement icon bitmap of a markup type in every state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType of the markup</param>
		/// <param name="bitmap">bitmap to be presented at placement point</param>
		public void SetMarkupLocationBitmap(MarkupEntityType markupEntityType, Bitmap bitmap)
		{
			AllocateMarkupEntityType(markupEntityType);
			// The same bitmap is set for the three states listed, one by one. Any other state
			// keeps its own bitmap.
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePlacementBitmap(MarkupEntityState.Normal, bitmap);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePlacementBitmap(MarkupEntityState.Highlighted, bitmap);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePlacementBitmap(MarkupEntityState.Selected, bitmap);
		}

		/// <summary>
		/// Set the placement icon bitmap of a given markup type in given state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType of the markup</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="bitmap">bitmap to be presented at placement point</param>
		public void SetMarkupStateLocationBitmap(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, Bitmap bitmap)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePlacementBitmap(markupEntityState, bitmap);
		}

		/// <summary>
		/// Set the 3-segment drawable part appearance of given markup type in given state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="presentation">MarkupEntityPresentation</param>
		/// <remarks>This rare call type, because presentation can separate on segments.</remarks>
		public void SetMarkupStatePresentationSegment3(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, MarkupEntityPresentation presentation)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePresentationSegment3(markupEntityState, presentation);
		}

		/// <summary>
		/// Set the 2-segment drawable part appearance of given markup type in given state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="presentation">MarkupEntityPresentation</param>
		public void SetMarkupStatePresentationSegment2(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, MarkupEntityPresentation presentation)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStatePresentationSegment2(markupEntityState, presentation);
		}

		/// <summary>
		/// Set the default line color and line boldness of 3-segment part of given markup type in given state..
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="lineColor">line color</param>
		/// <param name="lineWidth">MarkupEntityLineWidth</param>
		public void SetMarkupStateDefaultMaterialSegment3(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, Color lineColor, MarkupEntityLineWidth lineWidth)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStateDefaultMaterialSegment3(markupEntityState, lineColor, lineWidth);
		}

		/// <summary>
		/// Set the default line color and line boldness of 2-segment part of given markup type in given state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="lineColor">line color</param>
		/// <param name="lineWidth">MarkupEntityLineWidth</param>
		public void SetMarkupStateDefaultMaterialSegment2(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, Color lineColor, MarkupEntityLineWidth lineWidth)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStateDefaultMaterialSegment2(markupEntityState, lineColor, lineWidth);
		}

		/// <summary>
		/// Set the default text colors and font of given markup type in given state.
		/// </summary>
		/// <param name="markupEntityType">MarkupEntityType</param>
		/// <param name="markupEntityState">MarkupEntityState</param>
		/// <param name="textColor">text color</param>
		/// <param name="backgroundColor">background color</param>
		/// <param name="fontPixelSize">font pixel size</param>
		/// <param name="fontName">font name</param>
		public void SetMarkupStateDefaultMaterialText(MarkupEntityType markupEntityType, MarkupEntityState markupEntityState, Color textColor, Color backgroundColor, int fontPixelSize, string fontName)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].SetMarkupEntityStateDefaultMaterialText(markupEntityState, textColor, backgroundColor, fontPixelSize, fontName);
		}

		/// <summary>
		/// Attaches markupentitycontainer, that is collection of markupentities, to this world
		/// if needed same Type will be allocated for container.
		/// </summary>
		/// <param name="markupEntityContainer">markupEntityContainer</param>
		/// <param name="recalculateBoundingBox">new bounding box will be calculated</param>
		public void AttachMarkupEntityContainer(MarkupEntityContainer markupEntityContainer, bool recalculateBoundingBox = true)
		{
			// Every entity is attached under container.Type, and an empty container for that type
			// is created if needed.
			AllocateMarkupEntityType(markupEntityContainer.Type);
			foreach (MarkupEntity markupEntity in markupEntityContainer.MarkupEntityCollection)
			{
				_markupEntitiesByType[markupEntityContainer.Type].AttachMarkupEntity(markupEntity);
				// Growing is done step by step: merge each new entity's box. When there is no box
				// yet, the type container's whole box is taken; it already includes the entity
				// just attached.
				if (_markupsBoundingBox != null)
				{
					AxisAlignedBox3? bbox = MarkupEntities.CalculateMarkupBoundingBox(markupEntity);
					// An entity with no computable box leaves the running box unchanged.
					if (bbox != null)
					{
						_markupsBoundingBox = _markupsBoundingBox.Value.MergeWith(bbox.Value);
					}
				}
				else
				{
					_markupsBoundingBox = _markupEntitiesByType[markupEntityContainer.Type].GetBoundingBox();
				}
			}
			// With false, the markup box is still updated, but the world area is not pushed to the
			// interop model and no event is raised until a later call does so.
			if (recalculateBoundingBox)
			{
				TriggerBoundingBoxChanged();
			}
		}

		/// <summary>
		/// Detach markupentitycontainer, that is collection of markupentities, to this world.
		/// </summary>
		/// <param name="markupEntityContainer">markupEntityContainer</param>
		/// <param name="recalculateBoundingBox">new bounding box will be calculated</param>
		public void DetachMarkupEntityContainer(MarkupEntityContainer markupEntityContainer, bool recalculateBoundingBox = true)
		{
			// Allocates the type even for a detach, so the indexer below never throws, and an
			// empty container may be left behind.
			AllocateMarkupEntityType(markupEntityContainer.Type);
			foreach (MarkupEntity markupEntity in markupEntityContainer.MarkupEntityCollection)
			{
				_markupEntitiesByType[markupEntityContainer.Type].DetachMarkupEntity(markupEntity);
			}
			// Shrinking cannot be done step by step, so the box is rebuilt from all types. It
			// stays null when no remaining markup has a box.
			_markupsBoundingBox = null;
			foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
			{
				AxisAlignedBox3? bbox = markupEntities.GetBoundingBox();
				if (bbox != null)
				{
					if (_markupsBoundingBox != null)
					{
						_markupsBoundingBox = _markupsBoundingBox.Value.MergeWith(bbox.Value);
					}
					else
					{
						_markupsBoundingBox = bbox;
					}
				}
			}
			if (recalculateBoundingBox)
			{
				TriggerBoundingBoxChanged();
			}
		}

		/// <summary>
		/// Attaches a MarkupEntity to this view. If markup entity type is not created earlier by calling
		/// one the SetMarkupEntityStatePresentation and SetMarkupEntityStateDefaultMaterial,
		/// the markup entities are not drawn. If markup entity with same data is added more than
		/// once, like same box geometry as two separate box markups, a copy is made to markup entity
		/// and the copy is attached instead.
		/// </summary>
		/// <param name="markupEntityType">box, mass section, circle, text</param>
		/// <param name="markupEntity">MarkupEntity</param>
		/// <param name="recalculateBoundingBox">new bounding box will be calculated</param>
		[SuppressMessage("Microsoft.Usage", "CA2208:Instantiate argument exceptions correctly")]
		public void AttachMarkupEntity(MarkupEntityType markupEntityType, MarkupEntity markupEntity, bool recalculateBoundingBox = true)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].AttachMarkupEntity(markupEntity);
			// Same step-by-step growth as AttachMarkupEntityContainer. Takes the type's full box
			// when no markup box exists yet.
			if (_markupsBoundingBox != null)
			{
				AxisAlignedBox3? bbox = MarkupEntities.CalculateMarkupBoundingBox(markupEntity);
				if (bbox != null)
				{
					_markupsBoundingBox = _markupsBoundingBox.Value.MergeWith(bbox.Value);
				}
			}
			else
			{
				_markupsBoundingBox = _markupEntitiesByType[markupEntityType].GetBoundingBox();
			}
			if (recalculateBoundingBox)
			{
				TriggerBoundingBoxChanged();
			}
		}

		/// <summary>
		/// Detaches a MarkupEntity from this view. If MarkupEntity was attached more than
		/// once all copies of objects are dettached.
		/// </summary>
		/// <param name="markupEntityType">box, mass section, circle, text</param>
		/// <param name="markupEntity">MarkupEntity</param>
		/// <param name="recalculateBoundingBox">new bounding box will be calculated</param>
		[SuppressMessage("Microsoft.Usage", "CA2208:Instantiate argument exceptions correctly")]
		[SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "Markup entity does not go through transforms and keeps its original name")]
		public void DetachMarkupEntity(MarkupEntityType markupEntityType, MarkupEntity markupEntity, bool recalculateBoundingBox = true)
		{
			AllocateMarkupEntityType(markupEntityType);
			_markupEntitiesByType[markupEntityType].DetachMarkupEntity(markupEntity);
			// Rebuilt from every type, not only markupEntityType, because an entity may have given
			// the box its extent.
			_markupsBoundingBox = null;
			foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
			{
				AxisAlignedBox3? bbox = markupEntities.GetBoundingBox();
				if (bbox != null)
				{
					if (_markupsBoundingBox != null)
					{
						_markupsBoundingBox = _markupsBoundingBox.Value.MergeWith(bbox.Value);
					}
					else
					{
						_markupsBoundingBox = bbox;
					}
				}
			}
			if (recalculateBoundingBox)
			{
				TriggerBoundingBoxChanged();
			}
		}

		/// <summary>
		/// Returns the nearest MarkupEntity in orthogonal projection on given view ray.
		/// Only one hit object is returned.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="distanceToHit">distance from camera to hit</param>
		/// <param name="viewScale">view scale</param>
		/// <returns>hit MarkupEntity or null if nothing is hit</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "6#")]
		public MarkupEntity HitTestMarkupEntityOrthogonal(Vector3 cameraLocation,
														UnitVector3 cameraDirection,
														UnitVector3 cameraUpVector,
														Vector2 viewPosition,
														Vector2 viewSize,
														double viewScale,
														out double distanceToHit)
		{
			MarkupEntity nearestHit = null;
			// 1e+100 stands for "nothing hit". A type is taken only if its distance is strictly
			// smaller, so with equal distances the type enumerated first wins. If nothing hits,
			// null is returned and distanceToHit stays 1e+100.
			distanceToHit = 1e+100;
			foreach (var m in _markupEntitiesByType)
			{
				double distance;
				var markup = m.Value.HitTestMarkupEntityOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale, out distance);
				// The type's returned markup is taken whenever its distance is smaller, whether or
				// not it is null. A type that reports a miss must therefore report a distance of
				// at least 1e+100.
				if (distance < distanceToHit)
				{
					distanceToHit = distance;
					nearestHit = markup;
				}

			}
			return nearestHit;
		}

		/// <summary>
		/// Returns the nearest MarkupEntity in perspective projection on given view ray.
		/// Only one hit object is returned.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewPosition">mouse position on screen</param>
		/// <param name="viewSize">view size in pixels</param>
		/// <param name="distanceToHit">distance from camera to hit</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <returns>hit MarkupEntity or null if nothing is hit</returns>
		[SuppressMessage("Microsoft.Design", "CA1021:Avoid out parameters", MessageId = "6#")]
		public MarkupEntity HitTestMarkupEntityPerspective(Vector3 cameraLocation,
														UnitVector3 cameraDirection,
														UnitVector3 cameraUpVector,
														Vector2 viewPosition,
														Vector2 viewSize,
														double viewAngle,
														out double distanceToHit)
		{
			MarkupEntity nearestHit = null;
			distanceToHit = 1e+100;
			foreach (var m in _markupEntitiesByType)
			{
				double distance;
				var markup = m.Value.HitTestMarkupEntityPerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle, out distance);
				if (distance < distanceToHit)
				{
					distanceToHit = distance;
					nearestHit = markup;
				}
			}
			return nearestHit;
		}

		/// <summary>
		/// Returns the all MarkupEntity's in orthogonal projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewScale">view scale in world length units</param>
		/// <param name="viewSize">size of picked are in pixels</param>
		/// <param name="totallyInside">if false return MarkupEntities that partially inside view frustum else return only totally inside MarkupEntities</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of MarkupEntity that fit <a,href="totallyInside">totallyInside</a> poicy</returns>
		public IEnumerable<MarkupEntity> MarkupEntityPickOrthogonal(Vector3 cameraLocation,
																	UnitVector3 cameraDirection,
																	UnitVector3 cameraUpVector,
																	double viewScale,
																	Vector2 viewSize,
																	bool totallyInside,
																	IEnumerable<DynamicClippingPlane> planes
													)
		{
			List<MarkupEntity> markupEntities = new List<MarkupEntity>();
			foreach (var m in _markupEntitiesByType)
			{
				// Selector-type markups are left out of area picks, so the area-selector shape is
				// never returned as a picked markup.
				if (m.Key == MarkupEntityType.Selector)
				{
					// I use markup's in area selector for geometry pick.
					continue;
				}
				// For an orthogonal pick, 0 is passed as the view angle; the container receives
				// both scale and angle and uses the one that matches ProjectionType.
				markupEntities.AddRange(m.Value.MarkupEntityPick(ProjectionType.Orthogonal, cameraLocation, cameraDirection, cameraUpVector, viewScale, 0, viewSize, totallyInside, planes));
			}
			return markupEntities;
		}

		/// <summary>
		/// Returns the all MarkupEntity's in perspective projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewAngle">view angle</param>
		/// <param name="viewSize">size of picked are in pixels</param>
		/// <param name="totallyInside">if false return MarkupEntities that partially inside view frustum else return only totally inside MarkupEntities</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of MarkupEntity that fit <a,href="totallyInside">totallyInside</a> poicy</returns>
		public IEnumerable<MarkupEntity> MarkupEntityPickPerspective(Vector3 cameraLocation,
																	UnitVector3 cameraDirection,
																	UnitVector3 cameraUpVector,
																	double viewAngle,
																	Vector2 viewSize,
																	bool totallyInside,
																	IEnumerable<DynamicClippingPlane> planes
													)
		{
			List<MarkupEntity> markupEntities = new List<MarkupEntity>();
			foreach (var m in _markupEntitiesByType)
			{
				if (m.Key == MarkupEntityType.Selector)
				{
					// I use markup's in area selector for geometry pick.
					continue;
				}
				// For a perspective pick, 0 is passed as the view scale.
				markupEntities.AddRange(m.Value.MarkupEntityPick(ProjectionType.Perspective, cameraLocation, cameraDirection, cameraUpVector, 0, viewAngle, viewSize, totallyInside, planes));
			}
			return markupEntities;
		}

		/// <summary>
		/// Returns the all geometry ReferenceObject's in orthogonal projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewScale">view scale in world length units</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of ReferenceObject that fit policies</returns>
		public IDictionary<ReferenceObject, EntityGeometry> GeometryPickOrthogonal(Vector3 cameraLocation,
																		UnitVector3 cameraDirection,
																		UnitVector3 cameraUpVector,
																		double viewScale,
																		IEnumerable<DynamicClippingPlane> planes)
		{
			// The id index lets the interop result use the stored ReferenceObject instances as
			// dictionary keys.
			return _geometricModel.GeometryPickOrthogonal(_referenceObjectsById, planes, cameraLocation, cameraDirection, cameraUpVector, viewScale);
		}

		/// <summary>
		/// Returns the all geometry ReferenceObject's in perspective projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewSize">size in pixels of view</param>
		/// <param name="viewAngle">view angle</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of ReferenceObject that fit policies</returns>
		public IDictionary<ReferenceObject, EntityGeometry> GeometryPickPerspective(Vector3 cameraLocation,
																					UnitVector3 cameraDirection,
																					UnitVector3 cameraUpVector,
																					Vector2 viewSize,
																					double viewAngle,
																					IEnumerable<DynamicClippingPlane> planes)
		{
			return _geometricModel.GeometryPickPerspective(_referenceObjectsById, planes, cameraLocation, cameraDirection, cameraUpVector, viewSize, viewAngle);

		}

		/// <summary>
		/// Returns the all ReferenceObject's in perspective projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="viewScale">view scale in world length units</param>
		/// <param name="totallyInside">if false return ReferenceObject's that partially inside view frustum else return only totally inside ReferenceObject's</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of ReferenceObject that fit <a,href="totallyInside">totallyInside</a> poicy</returns>
		public IEnumerable<ReferenceObject> ReferenceObjectPickOrthogonal(Vector3 cameraLocation,
																		UnitVector3 cameraDirection,
																		UnitVector3 cameraUpVector,
																		bool totallyInside,
																		double viewScale,
																		IEnumerable<DynamicClippingPlane> planes)
		{
			return _geometricModel.ReferenceObjectPickOrthogonal(_referenceObjectsById, planes, cameraLocation, cameraDirection, cameraUpVector, totallyInside, viewScale);
		}

		/// <summary>
		/// Returns the all geometry reference objects in perspective projection on given view frustum.
		/// </summary>
		/// <param name="cameraLocation">camera location</param>
		/// <param name="cameraDirection">camera direction</param>
		/// <param name="cameraUpVector">camera up vector</param>
		/// <param name="totallyInside">if false return ReferenceObject's that partially inside view frustum else return only totally inside ReferenceObject's</param>
		/// <param name="viewSize">size in pixels of view</param>
		/// <param name="viewAngle">view angle in degrees</param>
		/// <param name="planes">collection of planes defining the view frustum</param>
		/// <returns>collection of ReferenceObject that fit <a,href="totallyInside">totallyInside</a> poicy</returns>
		public IEnumerable<ReferenceObject> ReferenceObjectPickPerspective(Vector3 cameraLocation,
																			UnitVector3 cameraDirection,
																			UnitVector3 cameraUpVector,
																			bool totallyInside,
																			Vector2 viewSize,
																			double viewAngle,
																			IEnumerable<DynamicClippingPlane> planes)
		{
			return _geometricModel.ReferenceObjectPickPerspective(_referenceObjectsById, planes, cameraLocation, cameraDirection, cameraUpVector, totallyInside, viewSize, viewAngle);
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose the object
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose the object
		/// </summary>
		/// <param name="disposing">disposing</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Markup containers and the symbol library are disposed before the geometric model
				// they were constructed with. The clipping-plane and material helpers are not
				// disposed here.
				foreach (MarkupEntities markupEntities in _markupEntitiesByType.Values)
				{
					markupEntities.Dispose();
				}
				_symbolLibrary2D.Dispose();
				_geometricModel.Dispose();
			}
		}

		#endregion

		/// <summary>
		/// Event called when world bounding box changes.
		/// </summary>
		/// <param name="newWorldBoundingBox">new world bounding box</param>
		public delegate void EventBoundingBoxChanged(AxisAlignedBox3 newWorldBoundingBox);

		private void TriggerBoundingBoxChanged()
		{
			// The world area in the interop model is set before handlers run, so a handler that
			// queries the model sees the new extent.
			var worldBoundingBox = CalculateWorldBoundingBox();
			_geometricModel.SetWorldArea(worldBoundingBox);
			// Handlers are invoked only when at least one is assigned. BoundingBoxChanged is a
			// settable property, so assigning replaces all earlier handlers.
			if (BoundingBoxChanged != null)
			{
				BoundingBoxChanged(worldBoundingBox);
			}
		}

		private void AllocateMarkupEntityType(MarkupEntityType markupEntityType)
		{
			// Creates the type container lazily, on first use by any setter, getter or attach.
			// Every type that has ever been touched stays in the dictionary until Dispose.
			if (!_markupEntitiesByType.ContainsKey(markupEntityType))
			{
				_markupEntitiesByType[markupEntityType] = new MarkupEntities(_geometricModel);
			}
		}
	}
}
