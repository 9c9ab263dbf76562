using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <remarks>Creates a UnitVector from given values. x^2 + y^2 + z^2 is checked to be 1.0 (within the tolerance).</remarks>
    public struct UnitVector : IEquatable<UnitVector>
    {
        /// <summary>Represents the x-axis as a unit vector (X=1 and Y=0 and Z=0)</summary>
        public static readonly UnitVector UnitX = new UnitVector(1.0, 0, 0);
        /// <summary>Represents the y-axis as a unit vector (X=0 and Y=1 and Z=0)</summary>
        public static readonly UnitVector UnitY = new UnitVector(0, 1.0, 0);
        /// <summary>Represents the z-axis as a unit vector (X=0 and Y=0 and Z=1)</summary>
        public static readonly UnitVector UnitZ = new UnitVector(0, 0, 1.0);
        

        /// <summary>
        /// This is the only state; every member reads or compares this wrapped UnitVector3.
        /// </summary>
        private UnitVector3 _value;

        /// <remarks>Creates a UnitVector from given values. x^2 + y^2 + z^2 is checked to be 1.0 (within the tolerance).</remarks>
        public UnitVector(UnitVector3 value)
        {
            // Stores the given vector as it is; this struct makes no further check.
            _value = value;
        }

        /// <remarks>Creates a UnitVector from given values. x^2 + y^2 + z^2 is checked to be 1.0 (within the tolerance).</remarks>
        public UnitVector(double x, double y, double z)
        {
            // This struct makes no length check of its own; whatever UnitVector3 does with x, y
            // and z applies.
            _value = new UnitVector3(x, y, z);
        }

        /// <remarks>X-component of the UnitVector</remarks>
        public double X { get { return _value.X; } }
        /// <remarks>Y-component of the UnitVector</remarks>
        public double Y { get { return _value.Y; } }
        /// <remarks>Z-component of the UnitVector</remarks>
        public double Z { get { return _value.Z; } }


        /// <remarks>Enables direct use of UnitVector instances in all Model API methods that take a Vector3 parameter.</remarks>
        public static implicit operator UnitVector3(UnitVector unitVector)
        {
            // Returns the wrapped value directly, so the implicit conversion and ToVector3 always
            // give the same result.
            return unitVector._value;
        }

        /// <remarks>Casts a unit vector into a Tekla.Common.Geometry.UnitVector3</remarks>
        public UnitVector3 ToVector3()
        {
            return (_value);
        }

        /// <remarks>Implementation for IEquatable</remarks>
        /// <returns>A hash code value</returns>
        public override int GetHashCode()
        {
            // Hash and equality both delegate to the wrapped value, so they stay consistent with
            // each other as long as UnitVector3's do.
            return (_value.GetHashCode());
        }

        /// <remarks>Implementation for IEquatable</remarks>
        /// <returns>True if obj refers to a UnitVector instance that has the same value</returns>
        public override bool Equals(object obj)
        {
			return obj is UnitVector && Equals((UnitVector) obj);
        }

        /// <remarks>Implementation for IEquatable</remarks>
        public bool Equals(UnitVector other)
        {
            return _value.Equals(other._value);
        }
    }
}
