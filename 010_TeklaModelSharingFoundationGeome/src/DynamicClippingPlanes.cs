/*
 * Keeps a set of dynamic clipping planes in step with a native geometric model. Each plane
 * attached here is created in the native model, which returns an integer id, and two dictionaries
 * map that id and the plane to each other so hit tests, state changes and edits can cross between
 * the two sides. Planes are also listed in attach order for enumeration. Every successful attach
 * or detach raises a Reset collection change. While a plane is attached, its own change event
 * pushes its position and direction to the native model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Tekla.Common.Geometry;
using Tekla.ModelSharingFoundation.Data;
using _GeometricModel = Tekla.ModelSharingFoundation.Data.Interop.GeometricModel;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    /// <summary>
    /// Represents a collection of dynamic clipping planes in a <see cref="GeometricModel"/>.
    /// </summary>
    internal class DynamicClippingPlanes : IEnumerable<DynamicClippingPlane>, System.Collections.Specialized.INotifyCollectionChanged
    {
        private readonly _GeometricModel _geometricModel;
        private readonly ObservableCollection<DynamicClippingPlane> _clippingPlanes = new ObservableCollection<DynamicClippingPlane>();

        /// <summary>
        /// The two maps and the list are updated together, so every attached plane appears once in
        /// each of them.
        /// </summary>
        private readonly Dictionary<Int32, DynamicClippingPlane> _indexIdentifierToClippingPlanes = new Dictionary<Int32, DynamicClippingPlane>();
        private readonly Dictionary<DynamicClippingPlane, Int32> _clippingPlaneToIndexIdentifier = new Dictionary<DynamicClippingPlane, Int32>();

        internal DynamicClippingPlanes(_GeometricModel geometricModel)
        {
            _geometricModel = geometricModel;
        }

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

        public DynamicClippingPlane CreateDynamicClippingPlane(Vector3 position, UnitVector3 direction)
        {
            // The plane is built locally and registered through AttachDynamicClippingPlane, so the
            // returned plane already exists in the native model.
            var clippingPlane = new DynamicClippingPlane(position, direction);
            AttachDynamicClippingPlane(clippingPlane);
            return clippingPlane;
        }

        public void AttachDynamicClippingPlane(DynamicClippingPlane clippingPlane)
        {
            int id = _geometricModel.CreateDynamicClippingPlane(clippingPlane.Position, clippingPlane.Direction);

            // The native plane is created before any local bookkeeping. Dictionary.Add throws on a
            // duplicate key, so a plane must not be attached twice.
            _indexIdentifierToClippingPlanes.Add(id, clippingPlane);
            _clippingPlaneToIndexIdentifier.Add(clippingPlane, id);
            _clippingPlanes.Add(clippingPlane);
            // This subscription is what lets later edits of Position or Direction reach the native
            // model through ItemChangedHandler.
            clippingPlane.DynamicClippingPlaneChanged += ItemChangedHandler;

            RaiseCollectionChanged();
        }

        public void DetachDynamicClippingPlane(DynamicClippingPlane clippingPlane)
        {
            Int32 id;
            // A plane that was never attached, or is already detached, is ignored and no event is
            // raised. The change handler stays subscribed, but ItemChangedHandler then finds no id
            // for the plane and does nothing.
            if (_clippingPlaneToIndexIdentifier.TryGetValue(clippingPlane, out id))
            {
                _geometricModel.DeleteDynamicClippingPlane(id);

                _indexIdentifierToClippingPlanes.Remove(id);
                _clippingPlaneToIndexIdentifier.Remove(clippingPlane);
                _clippingPlanes.Remove(clippingPlane);

                RaiseCollectionChanged();
            }
        }

        public DynamicClippingPlane HitTestOrthogonal(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, Double viewScale, out double distanceToHit)
        {
            // The native hit test returns an id and distance pair, and only an id present in the
            // local map counts as a hit.
            var hit = _geometricModel.HitTestDynamicClippingPlaneOrthogonal(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewScale);
            var id = hit.Key;
            var distance = hit.Value;
            if (_indexIdentifierToClippingPlanes.ContainsKey(id))
            {
                distanceToHit = distance;
                return _indexIdentifierToClippingPlanes[id];
            }
            // On a miss the distance is set to 1e+100, far beyond any real hit distance, so
            // comparing it with a real hit always favours the real hit.
            distanceToHit = 1e+100;
            return null;
        }

        public DynamicClippingPlane HitTestPerspective(Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, Vector2 viewPosition, Vector2 viewSize, Double viewAngle, out double distanceToHit)
        {
            // This is the same lookup as HitTestOrthogonal, but it passes a perspective view angle
            // instead of an orthogonal view scale.
            var hit = _geometricModel.HitTestDynamicClippingPlanePerspective(cameraLocation, cameraDirection, cameraUpVector, viewPosition, viewSize, viewAngle);
            var id = hit.Key;
            var distance = hit.Value;
            if (_indexIdentifierToClippingPlanes.ContainsKey(id))
            {
                distanceToHit = distance;
                return _indexIdentifierToClippingPlanes[id];
            }
            distanceToHit = 1e+100;
            return null;
        }

        public void SetDynamicClippingPlaneState(DynamicClippingPlane dynamicClippingPlane, DynamicClippingPlaneState dynamicClippingPlaneState)
        {
            Int32 id;
            // Unattached planes are ignored, so an undefined state value throws only for a plane
            // that is attached.
            if (_clippingPlaneToIndexIdentifier.TryGetValue(dynamicClippingPlane, out id))
            {
                // Each public state maps one to one onto the interop enum value of the same name.
                switch (dynamicClippingPlaneState)
                {
                    case DynamicClippingPlaneState.Default:
                        _geometricModel.SetDynamicClippingPlaneState(id, Tekla.ModelSharingFoundation.Data.Interop.DynamicClippingPlaneState.Default);
                        break;
                    case DynamicClippingPlaneState.Selected:
                        _geometricModel.SetDynamicClippingPlaneState(id, Tekla.ModelSharingFoundation.Data.Interop.DynamicClippingPlaneState.Selected);
                        break;
                    case DynamicClippingPlaneState.Dragging:
                        _geometricModel.SetDynamicClippingPlaneState(id, Tekla.ModelSharingFoundation.Data.Interop.DynamicClippingPlaneState.Dragging);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("dynamicClippingPlaneState");
                }
            }
            return;
        }

        public IEnumerator<DynamicClippingPlane> GetEnumerator()
        {
            // Yields the planes in attach order from the observable list.
            foreach (var clippingPlane in _clippingPlanes)
                yield return clippingPlane;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void RaiseCollectionChanged()
        {
            // Reset is raised instead of item-level Add or Remove, so listeners must reread the
            // whole collection.
            if (CollectionChanged != null)
                CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        private void ItemChangedHandler(object sender, EventArgs e)
        {
            // Events with other argument types are ignored, because only
            // DynamicClippingPlaneChangedEventArgs names the plane that changed.
            var changedE = e as DynamicClippingPlaneChangedEventArgs;
            if (changedE == null)
                return;

            var changedItem = changedE.DynamicClippingPlane;
            int id;
            if (_clippingPlaneToIndexIdentifier.TryGetValue(changedItem, out id))
            {
                // The plane's current Position and Direction are sent together, so one update
                // covers a change to either of them.
                _geometricModel.UpdateClippingPlane(id, changedItem.Position, changedItem.Direction);
            }
        }
    }
}
