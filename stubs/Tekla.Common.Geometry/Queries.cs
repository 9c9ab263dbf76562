// Stand-in for the outside geometry library Tekla.Common.Geometry: distance and intersection queries.
using System;

namespace Tekla.Common.Geometry
{
    public static class DistanceSegment3
    {
        /// <summary>The point of the segment closest to the point.</summary>
        public static Vector3 ClosestPointTo(this Segment3 segment, Vector3 point)
        {
            var d = segment.PositiveEnd - segment.NegativeEnd;
            var lengthSquared = d.Dot(d);
            if (lengthSquared <= 0.0) return segment.NegativeEnd;
            var t = Math.Max(0.0, Math.Min(1.0, (point - segment.NegativeEnd).Dot(d) / lengthSquared));
            return segment.NegativeEnd + d * t;
        }

        /// <summary>The point of the segment closest to the ray.</summary>
        public static Vector3 ClosestPointTo(this Segment3 segment, Ray3 ray)
        {
            var d1 = segment.PositiveEnd - segment.NegativeEnd;
            Vector3 d2 = ray.Direction;
            var r = segment.NegativeEnd - ray.Origin;
            double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), e = d2.Dot(r), f = d1.Dot(r);
            if (a <= 0.0) return segment.NegativeEnd;
            var denominator = a * c - b * b;
            double s = denominator > 1e-12 ? Clamp((b * e - c * f) / denominator) : 0.0;
            var t = (b * s + e) / c;
            if (t < 0.0)
            {
                s = Clamp(-f / a);
            }
            return segment.NegativeEnd + d1 * s;
        }

        private static double Clamp(double value) { return Math.Max(0.0, Math.Min(1.0, value)); }
    }

    public static class DistanceVector3
    {
        /// <summary>The distance from the point to the nearest point of the rectangle.</summary>
        public static double DistanceTo(this Vector3 point, Rectangle3 rectangle)
        {
            var diff = point - rectangle.Center;
            var s0 = Math.Max(-rectangle.Extent0, Math.Min(rectangle.Extent0, rectangle.Axis0.Dot(diff)));
            var s1 = Math.Max(-rectangle.Extent1, Math.Min(rectangle.Extent1, rectangle.Axis1.Dot(diff)));
            var closest = rectangle.Center + rectangle.Axis0 * s0 + rectangle.Axis1 * s1;
            return (point - closest).Length;
        }
    }

    public static class IntersectionLine3
    {
        /// <summary>The point where the line crosses the plane, or null when they are parallel.</summary>
        public static Vector3? IntersectionWith(this Line3 line, Plane3 plane)
        {
            double t;
            if (!PlaneCrossing.Parameter(line.Origin, line.Direction, plane, out t)) return null;
            return line.Origin + line.Direction * t;
        }
    }

    public static class IntersectionRay3
    {
        public static bool Intersects(this Ray3 ray, Plane3 plane) { return ray.IntersectionWith(plane).HasValue; }

        /// <summary>The point where the ray crosses the plane, or null when it runs parallel or away from it.</summary>
        public static Vector3? IntersectionWith(this Ray3 ray, Plane3 plane)
        {
            double t;
            if (!PlaneCrossing.Parameter(ray.Origin, ray.Direction, plane, out t) || t < 0.0) return null;
            return ray.Origin + ray.Direction * t;
        }
    }

    public static class IntersectionSegment3
    {
        public static bool Intersects(this Segment3 segment, Plane3 plane) { return segment.IntersectionWith(plane).HasValue; }

        /// <summary>The point where the segment crosses the plane, or null when it does not reach it.</summary>
        public static Vector3? IntersectionWith(this Segment3 segment, Plane3 plane)
        {
            var d = segment.PositiveEnd - segment.NegativeEnd;
            double t;
            if (!PlaneCrossing.Parameter(segment.NegativeEnd, d, plane, out t) || t < 0.0 || t > 1.0) return null;
            return segment.NegativeEnd + d * t;
        }
    }

    internal static class PlaneCrossing
    {
        /// <summary>Solves Normal·(origin + t·direction) = Constant for t.</summary>
        internal static bool Parameter(Vector3 origin, Vector3 direction, Plane3 plane, out double t)
        {
            var denominator = plane.Normal.Dot(direction);
            t = 0.0;
            if (Math.Abs(denominator) < 1e-12) return false;
            t = (plane.Constant - plane.Normal.Dot(origin)) / denominator;
            return true;
        }
    }
}
