using System;
using Tekla.Common.Geometry;

namespace Tekla
{
    /// <summary>
    /// Provides some extra extension methods for Tekla geometry top of assemblies <c>Tekla.Common.Geometry.Primitives</c> and
    /// <c>Tekla.Common.Geometry</c>. These assemblies should supply a broad range of mathematical methods, but some
    /// useful operations are not supported as such and the developer is expected to implement them herself. All these
    /// extra methods are collected in this class.
    /// </summary>
    public static class GeometryExtensions
    {
        /// <summary>
        /// Creates a new <see cref="AxisAlignedBox3"/> that forms a minimum axis-aligned (collider) volume containing both instances, and which may
        /// possibly be larger than that.
        /// </summary>
        /// <param name="given">A part of an <see cref="AxisAlignedBox3"/> that is to be merged into the result.</param>
        /// <param name="other">A part of an <see cref="AxisAlignedBox3"/> that is to be merged into the result.</param>
        /// <returns>New instance of <see cref="AxisAlignedBox3"/>.</returns>
        public static AxisAlignedBox3 MergeWith(this AxisAlignedBox3 given, AxisAlignedBox3 other)
        {
            // A box with no positive extent on any axis is treated as empty, so the other box is
            // returned unchanged.
            return (given.ExtentX <= 0.0 && given.ExtentY <= 0.0 && given.ExtentZ <= 0.0)
                       ? other
                       : given.CreateMergedWith(other);
        }

        /// <summary>
        /// Returns the volume of the axis-aligned box.
        /// </summary>
        /// <param name="given">An <see cref="AxisAlignedBox3"/>.</param>
        /// <returns><see cref="double"/>.</returns>
        public static double Volume(this AxisAlignedBox3 given)
        {
            // Abs keeps the volume positive even if a minimum exceeds its maximum.
            return Math.Abs((given.MaxX - given.MinX) * (given.MaxY - given.MinY) * (given.MaxZ - given.MinZ));
        }

        /// <summary>
        /// Returns a vector with the same directional vector, but with inverted direction.
        /// </summary>
        /// <param name="given">A vector.</param>
        /// <returns>Inverted <see cref="UnitVector2"/>.</returns>
        public static UnitVector2 Inverted(this UnitVector2 given)
        {
            return (given * -1.0).GetNormalized();
        }

        /// <summary>
        /// Returns a vector with the same directional vector, but with inverted direction.
        /// </summary>
        /// <param name="given">A vector.</param>
        /// <returns>Inverted <see cref="UnitVector3"/>.</returns>
        public static UnitVector3 Inverted(this UnitVector3 given)
        {
            return (given * -1.0).GetNormalized();
        }

        /// <summary>
        /// Determines whether two <see cref="UnitVector3"/> instances are parallel to each other.
        /// </summary>
        /// <remarks>
        /// The vectors are parallel even if they are not facing to the same direction, e.g. A=(1,0,0) and B=(-1,0,0).
        /// </remarks>
        public static bool IsParallel(this UnitVector3 given, UnitVector3 other)
        {
            return ((Vector3)given).IsParallel((Vector3)other);
        }

        /// <summary>
        /// Determines whether a <see cref="Vector3"/> is parallel to a <see cref="UnitVector3"/>.
        /// </summary>
        /// <remarks>
        /// The vectors are parallel even if they are not facing to the same direction, e.g. A=(1,0,0) and B=(-1,0,0).
        /// </remarks>
        public static bool IsParallel(this Vector3 vector3, UnitVector3 unitVector3)
        {
            UnitVector3 unitVector;
            // A vector that cannot be normalized, such as zero length, is never parallel.
            return vector3.TryGetNormalized(out unitVector) && unitVector.IsParallel(unitVector3);
        }

        /// <summary>
        /// Determines whether a <see cref="UnitVector3"/> is parallel to a <see cref="Vector3"/>.
        /// </summary>
        /// <remarks>
        /// The vectors are parallel even if they are not facing to the same direction, e.g. A=(1,0,0) and B=(-1,0,0).
        /// </remarks>
        public static bool IsParallel(this UnitVector3 unitVector3, Vector3 vector3)
        {
            return vector3.IsParallel(unitVector3);
        }

        /// <summary>
        /// Determines whether two <see cref="Vector3"/> instances are parallel to each other.
        /// </summary>
        /// <remarks>
        /// The vectors are parallel even if they are not facing to the same direction, e.g. A=(1,0,0) and B=(-1,0,0).
        /// </remarks>
        public static bool IsParallel(this Vector3 given, Vector3 other)
        {
            // Parallel when |a·b| equals |a||b| within 1e-12 of |a||b|: enough for rounding error,
            // while an angle of 1.5e-6 rad or more already misses it.
            return Math.Abs(Math.Abs(given.Dot(other)) - (given.Length*other.Length)) <= 1e-12*given.Length*other.Length;
        }

        /// <summary>
        /// Determines whether two <see cref="Segment3"/> instances are parallel to each other.
        /// </summary>
        public static bool IsParallel(this Segment3 given, Segment3 other)
        {
            return given.Direction.IsParallel(other.Direction);
        }

        public static bool IsInLine(this Segment3 given, Segment3 other)
        {
            // Collinear when directions are parallel and the offset between origins lies along the
            // same direction; identical origins (a zero offset, which has no direction) count too.
            return given.Equals(other) ||
                   (given.IsParallel(other) && (given.Origin == other.Origin || given.Direction.IsParallel(given.Origin - other.Origin)));
        }

        public static Vector3 Project(this Vector3 point3, Line3 line3)
        {
            // The direction is used as unit length; e.g. origin 0, direction (1,0,0), point
            // (2,3,0) projects to (2,0,0).
            return line3.Origin + line3.Direction.Dot(point3-line3.Origin) * line3.Direction;
        }
        #region line segments methods

        /// <summary>
        /// Returns the point on <paramref name="segment3"/> that is closest to <paramref name="other"/>.
        /// </summary>
        public static Vector3 ClosestPoint(this Segment3 segment3, Segment3 other)
        {
            Vector3 pointThis;
            Vector3 pointOther;
            segment3.ClosestPoints(other, out pointThis, out pointOther);
            return pointThis;
        }

        /// <summary>
        /// Computes the closest points between <paramref name="segment3"/> and <paramref name="other"/> and returns
        /// the distance between them.
        /// </summary>
        /// <param name="segment3">The first segment.</param>
        /// <param name="other">The second segment.</param>
        /// <param name="pointThis">The closest point on <paramref name="segment3"/>.</param>
        /// <param name="pointOther">The closest point on <paramref name="other"/>.</param>
        /// <returns>The distance between the closest points.</returns>
        public static double ClosestPoints(this Segment3 segment3, Segment3 other, out Vector3 pointThis, out Vector3 pointOther)
        {
            // Unnormalized directions let s and t run from 0 at NegativeEnd to 1 at PositiveEnd.
            Vector3 directionThis = segment3.PositiveEnd - segment3.NegativeEnd;
            Vector3 directionOther = other.PositiveEnd - other.NegativeEnd;
            Vector3 diff = segment3.NegativeEnd - other.NegativeEnd;
            double a = directionThis.Dot(directionThis); // squared length of segment1
            double b = directionThis.Dot(directionOther);
            double c = directionOther.Dot(directionOther); // squared length of segment2
            double d = directionThis.Dot(diff);
            double e = directionOther.Dot(diff);
            // f = ac - b² is zero for parallel segments, e.g. directions (1,0,0) and (2,0,0) give
            // 1·4 - 2² = 0.
            double f = (a*c) - (b*b);

            var sDenominator = f;
            var tDenominator = f;

            // We first compute the line-to-line distance, pretending that both segment's are infinite
            double sNumerator;
            double tNumerator;
            // Near-parallel lines have no unique closest pair, so s is fixed at 0 and t solved
            // against it.
            if (f < double.Epsilon)
            {
                sNumerator = 0.0;
                sDenominator = 1.0;
                tNumerator = e;
                tDenominator = c;
            }
            else
            {
                sNumerator = (b*e) - (c*d);
                tNumerator = (a*e) - (b*d);

                // Now we make sure that the closest point found by the preceding step is within the line segments
                if (sNumerator < 0.0)
                {
                    sNumerator = 0.0;
                    tNumerator = e;
                    tDenominator = c;
                }
                else
                {
                    // Above the denominator means s past 1; s is clamped to the end, adding b to e
                    // for that end.
                    if (sNumerator > sDenominator)
                    {
                        sNumerator = sDenominator;
                        tNumerator = e + b;
                        tDenominator = c;
                    }
                }
            }

            // When t falls outside [0, 1] it is clamped and s recomputed for that end, then
            // clamped again to [0, 1].
            if (tNumerator < 0.0)
            {
                tNumerator = 0.0;

                if ((-d) < 0.0)
                {
                    sNumerator = 0.0;
                }
                else
                {
                    if ((-d) > a)
                    {
                        sNumerator = sDenominator;
                    }
                    else
                    {
                        sNumerator = -d;
                        sDenominator = a;
                    }
                }
            }
            else
            {
                if (tNumerator > tDenominator)
                {
                    tNumerator = tDenominator;
                    if ((-d + b) < 0.0)
                    {
                        sNumerator = 0;
                    }
                    else
                    {
                        if ((-d + b) > a)
                        {
                            sNumerator = sDenominator;
                        }
                        else
                        {
                            sNumerator = -d + b;
                            sDenominator = a;
                        }
                    }
                }
            }

            // finally do the division to get sc and tc
            double sc = Math.Abs(sNumerator) < double.Epsilon ? 0.0 : sNumerator/sDenominator;
            double tc = Math.Abs(tNumerator) < double.Epsilon ? 0.0 : tNumerator/tDenominator;

            // get the difference of the two closest points
            Vector3 cvThis = sc*directionThis;
            Vector3 cvOther = tc*directionOther;
            // diff plus the offset along this segment minus the offset along the other gives the
            // vector between the two closest points.
            Vector3 vv = (diff + cvThis) - cvOther;
            double distance = vv.Length;

            pointThis = segment3.NegativeEnd + cvThis;
            pointOther = other.NegativeEnd + cvOther;
            return distance;
        }
        #endregion
    }
}
