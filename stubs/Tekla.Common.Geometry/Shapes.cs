// Stand-in for the outside geometry library Tekla.Common.Geometry: segments, lines, planes, rays, rectangles and boxes.
using System;
using System.Collections.Generic;

namespace Tekla.Common.Geometry
{
    public struct Segment2
    {
        public Segment2(Vector2 negativeEnd, Vector2 positiveEnd) : this() { NegativeEnd = negativeEnd; PositiveEnd = positiveEnd; }
        public Vector2 NegativeEnd { get; private set; }
        public Vector2 PositiveEnd { get; private set; }
    }

    /// <summary>
    /// A segment between two points. <see cref="Extent"/> is the full length from end to end (009 MinimumDistance
    /// reports it as the distance between the ends; 010 MarkupEntities drops segments shorter than it);
    /// <see cref="Origin"/> is the negative end and <see cref="Direction"/> points to the positive end.
    /// </summary>
    public struct Segment3 : IEquatable<Segment3>
    {
        public Segment3(Vector3 negativeEnd, Vector3 positiveEnd) : this() { NegativeEnd = negativeEnd; PositiveEnd = positiveEnd; }

        public Vector3 NegativeEnd { get; private set; }
        public Vector3 PositiveEnd { get; private set; }
        public Vector3 Origin { get { return NegativeEnd; } }
        public double Extent { get { return (PositiveEnd - NegativeEnd).Length; } }
        public UnitVector3 Direction { get { return (PositiveEnd - NegativeEnd).GetNormalized(); } }

        public bool Equals(Segment3 other) { return NegativeEnd == other.NegativeEnd && PositiveEnd == other.PositiveEnd; }
        public override bool Equals(object obj) { return obj is Segment3 && Equals((Segment3)obj); }
        public override int GetHashCode() { return NegativeEnd.GetHashCode() ^ (PositiveEnd.GetHashCode() * 31); }
    }

    public struct Line3
    {
        public Line3(Vector3 origin, UnitVector3 direction) : this() { Origin = origin; Direction = direction; }
        public Vector3 Origin { get; private set; }
        public UnitVector3 Direction { get; private set; }
    }

    public struct Ray3
    {
        public Ray3(Vector3 origin, UnitVector3 direction) : this() { Origin = origin; Direction = direction; }
        public Vector3 Origin { get; private set; }
        public UnitVector3 Direction { get; private set; }
    }

    /// <summary>The plane of points p with Normal·p = Constant.</summary>
    public struct Plane3
    {
        public Plane3(UnitVector3 normal, Vector3 point) : this() { Normal = normal; Constant = normal.Dot(point); }
        public UnitVector3 Normal { get; private set; }
        public double Constant { get; private set; }
    }

    /// <summary>A rectangle around <see cref="Center"/> spanned by two perpendicular axes and their half extents.</summary>
    public struct Rectangle3
    {
        public Rectangle3(Vector3 center, UnitVector3 axis0, UnitVector3 axis1, double extent0, double extent1) : this()
        {
            Center = center; Axis0 = axis0; Axis1 = axis1; Extent0 = extent0; Extent1 = extent1;
        }
        public Vector3 Center { get; private set; }
        public UnitVector3 Axis0 { get; private set; }
        public UnitVector3 Axis1 { get; private set; }
        public double Extent0 { get; private set; }
        public double Extent1 { get; private set; }
    }

    public struct AxisAlignedBox3 : IEquatable<AxisAlignedBox3>
    {
        public AxisAlignedBox3(double minX, double maxX, double minY, double maxY, double minZ, double maxZ) : this()
        {
            MinX = minX; MaxX = maxX; MinY = minY; MaxY = maxY; MinZ = minZ; MaxZ = maxZ;
        }

        public double MinX { get; private set; }
        public double MaxX { get; private set; }
        public double MinY { get; private set; }
        public double MaxY { get; private set; }
        public double MinZ { get; private set; }
        public double MaxZ { get; private set; }
        public double ExtentX { get { return MaxX - MinX; } }
        public double ExtentY { get { return MaxY - MinY; } }
        public double ExtentZ { get { return MaxZ - MinZ; } }

        public AxisAlignedBox3 CreateMergedWith(AxisAlignedBox3 o)
        {
            return new AxisAlignedBox3(Math.Min(MinX, o.MinX), Math.Max(MaxX, o.MaxX), Math.Min(MinY, o.MinY),
                                       Math.Max(MaxY, o.MaxY), Math.Min(MinZ, o.MinZ), Math.Max(MaxZ, o.MaxZ));
        }

        public bool Equals(AxisAlignedBox3 o)
        {
            return MinX == o.MinX && MaxX == o.MaxX && MinY == o.MinY && MaxY == o.MaxY && MinZ == o.MinZ && MaxZ == o.MaxZ;
        }
        public override bool Equals(object obj) { return obj is AxisAlignedBox3 && Equals((AxisAlignedBox3)obj); }
        public override int GetHashCode() { return MinX.GetHashCode() ^ MaxX.GetHashCode() * 3 ^ MinY.GetHashCode() * 7 ^ MaxY.GetHashCode() * 11 ^ MinZ.GetHashCode() * 13 ^ MaxZ.GetHashCode() * 17; }
        public static bool operator ==(AxisAlignedBox3 a, AxisAlignedBox3 b) { return a.Equals(b); }
        public static bool operator !=(AxisAlignedBox3 a, AxisAlignedBox3 b) { return !a.Equals(b); }
    }

    /// <summary>Named by the callers as a type only.</summary>
    public struct Box3 { }

    /// <summary>Named by the callers as a type only.</summary>
    public class Triangle3 { }

    /// <summary>Named by the callers as a type only.</summary>
    public class Transform3 { }
}

namespace Tekla.Common.Geometry.Topology
{
    /// <summary>A closed contour through its points.</summary>
    public class Contour2
    {
        private readonly List<Vector2> _points;

        public Contour2(IEnumerable<Vector2> points) { _points = new List<Vector2>(points); }
    }
}

namespace Tekla.Common.Geometry.Primitives
{
}
