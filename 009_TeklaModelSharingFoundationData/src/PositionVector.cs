/*
 * A value type wrapping a Vector3 as a position. X, Y and Z are exposed as LengthMeasure values,
 * and equality and hashing go to the wrapped vector. It converts implicitly to Vector3, while the
 * reverse direction needs one of the constructors.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Tekla.Common.Geometry;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
	public struct PositionVector : IEquatable<PositionVector>
	{
		/// <summary>
		/// Zero is built with the three-number constructor, so it equals any PositionVector made
		/// from a Vector3 with all components 0.0.
		/// </summary>
		public static readonly PositionVector Zero = new PositionVector(0.0, 0.0, 0.0);

		private Vector3 _value;

		public PositionVector(Vector3 value)
		{
			_value = value;
		}

		public PositionVector(double x, double y, double z)
		{
			_value = new Vector3(x, y, z);
		}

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
		/// Only this direction is implicit. A Vector3 must be wrapped explicitly with the
		/// constructor to become a PositionVector.
		/// </summary>
		public static implicit operator Vector3(PositionVector positionVector)
		{
			return positionVector._value;
		}

		public Vector3 ToVector3()
		{
			return _value;
		}

		public override int GetHashCode()
		{
			return _value.GetHashCode();
		}

		public bool Equals(PositionVector other)
		{
			return _value.Equals(other._value);
		}

		[SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
		public override bool Equals(Object obj)
		{
			// The type test comes before the unboxing cast, so a non-PositionVector argument gives
			// false instead of throwing.
			return obj is PositionVector && Equals((PositionVector)obj);
		}
	}
}
