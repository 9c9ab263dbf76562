/*
 * A mutable clipping plane made of a position and a unit direction. It raises
 * DynamicClippingPlaneChanged whenever either property is assigned, so listeners can react to the
 * plane moving or turning. The event args carry the plane itself, not the old or new values.
 */
using System;
using Tekla.Common.Geometry;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Plane with position and direction that can be used for clipping content
    /// </summary>
    public class DynamicClippingPlane : IEquatable<DynamicClippingPlane>
    {
        private Vector3 _position;
        private UnitVector3 _direction;

        public DynamicClippingPlane(Vector3 position, UnitVector3 direction)
        {
            // The constructor goes through the setters, but no handler can be attached yet, so no
            // event fires during construction.
            Position = position;
            Direction = direction;
        }

        public event EventHandler<DynamicClippingPlaneChangedEventArgs> DynamicClippingPlaneChanged;

        public Vector3 Position
        {
            get { return _position; }
            set 
            { 
                _position = value;
                // The event fires on every assignment, even when the new value equals the old one.
                InvokeEventOnChanged();
            }
        }

        public UnitVector3 Direction
        {
            get { return _direction; }
            set 
            { 
                _direction = value;
                InvokeEventOnChanged();
            }
        }

        /// <summary>
        /// This delegates to object.Equals, which for a class compares references, so two planes
        /// with equal position and direction are still not equal.
        /// </summary>
        public bool Equals(DynamicClippingPlane other)
        {
            return base.Equals(other);
        }

        private void InvokeEventOnChanged()
        {
            // The handler is copied to a local before the null check. A handler removed on another
            // thread between the check and the call therefore cannot cause a null invocation.
            var eventHandler = DynamicClippingPlaneChanged;
            if (eventHandler != null) eventHandler(this, new DynamicClippingPlaneChangedEventArgs(this));
        }
    }
}
