/*
 * Wraps a UnitVector3 as an immutable direction value. X, Y and Z are exposed as LengthMeasure
 * values. Implicit conversions in both directions let it pass wherever the geometry library
 * expects a UnitVector3, and the reverse. Equality and hashing go straight to the wrapped vector.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Tekla.Common.Geometry;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    [DebuggerDisplay("{_value.X} {_value.Y} {_value.Z}")]
    public struct DirectionVector : IEquatable<DirectionVector>
    {
        /// <summary>
        /// This is the only state, so copies of the struct compare equal exactly when their unit
        /// vectors do.
        /// </summary>
        private readonly UnitVector3 _value;

        public DirectionVector(UnitVector3 value)
        {
            _value = value;
        }

        /// <summary>
        /// Each call wraps the raw component in a new LengthMeasure, so a component of 0.6 comes
        /// back as LengthMeasure(0.6).
        /// </summary>
        public LengthMeasure X
        {
            get { return new LengthMeasure(_value.X); }
        }

        public LengthMeasure Y
        {
            get { return new LengthMeasure(_value.Y); }
        }

        public LengthMeasure Z
        {
            get { return new LengthMeasure(_value.Z); }
        }

        /// <summary>
        /// Both conversions are implicit, so a UnitVector3 argument is converted silently wherever
        /// a DirectionVector parameter is expected.
        /// </summary>
        public static implicit operator UnitVector3(DirectionVector directionVector)
        {
            return directionVector._value;
        }

        public static implicit operator DirectionVector(UnitVector3 value)
        {
            return new DirectionVector(value);
        }

        /// <summary>
        /// The return relies on the geometry library's conversion from UnitVector3 to Vector3. The
        /// vector loses its unit-length typing but keeps its components.
        /// </summary>
        public Vector3 ToVector3()
        {
            return _value;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        [SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
        public override bool Equals(Object obj)
        {
            // The type test runs before the unboxing cast, so an object of any other type gives
            // false instead of an InvalidCastException.
            return obj is DirectionVector && Equals((DirectionVector)obj);
        }

        #region IEquatable<DirectionVector> Members

        public bool Equals(DirectionVector other)
        {
            return _value.Equals(other._value);
        }

        #endregion

        public override String ToString()
        {
            return _value.ToString();
        }
    }
}
