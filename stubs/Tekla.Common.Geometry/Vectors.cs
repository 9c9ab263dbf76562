// Stand-in for the outside geometry library Tekla.Common.Geometry: only the members this repository calls,
// written from their callers, doing the real vector maths.
using System;
using System.Globalization;

namespace Tekla.Common.Geometry
{
    public struct Vector2
    {
        public Vector2(double x, double y) : this() { X = x; Y = y; }

        public double X { get; set; }
        public double Y { get; set; }
        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }

        public UnitVector2 GetNormalized() { return new UnitVector2(X, Y); }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.X + b.X, a.Y + b.Y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.X - b.X, a.Y - b.Y); }
        public static Vector2 operator *(Vector2 a, double s) { return new Vector2(a.X * s, a.Y * s); }
        public static Vector2 operator /(Vector2 a, double s) { return new Vector2(a.X / s, a.Y / s); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1})", X, Y); }
    }

    public struct UnitVector2
    {
        private readonly double _x, _y;

        /// <summary>Creates the unit vector pointing along (x, y).</summary>
        public UnitVector2(double x, double y)
        {
            var length = Math.Sqrt(x * x + y * y);
            if (length <= 0.0) throw new ArgumentException("A zero vector has no direction.");
            _x = x / length; _y = y / length;
        }

        public double X { get { return _x; } }
        public double Y { get { return _y; } }

        public static Vector2 operator *(UnitVector2 a, double s) { return new Vector2(a._x * s, a._y * s); }
        public static implicit operator Vector2(UnitVector2 a) { return new Vector2(a._x, a._y); }
    }

    public struct Vector3 : IEquatable<Vector3>
    {
        public Vector3(double x, double y, double z) : this() { X = x; Y = y; Z = z; }

        public static Vector3 Zero { get { return new Vector3(); } }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new ArgumentOutOfRangeException("index");
                }
            }
        }

        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }

        public double Dot(Vector3 other) { return X * other.X + Y * other.Y + Z * other.Z; }

        public UnitVector3 GetNormalized() { return new UnitVector3(X, Y, Z); }

        public bool TryGetNormalized(out UnitVector3 result)
        {
            if (Length <= 0.0 || double.IsNaN(Length)) { result = default(UnitVector3); return false; }
            result = GetNormalized();
            return true;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.X, -a.Y, -a.Z); }
        public static Vector3 operator *(Vector3 a, double s) { return new Vector3(a.X * s, a.Y * s, a.Z * s); }
        public static Vector3 operator *(double s, Vector3 a) { return a * s; }
        public static bool operator ==(Vector3 a, Vector3 b) { return a.Equals(b); }
        public static bool operator !=(Vector3 a, Vector3 b) { return !a.Equals(b); }

        public bool Equals(Vector3 other) { return X == other.X && Y == other.Y && Z == other.Z; }
        public override bool Equals(object obj) { return obj is Vector3 && Equals((Vector3)obj); }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z); }
    }

    public struct UnitVector3 : IEquatable<UnitVector3>
    {
        private readonly double _x, _y, _z;

        /// <summary>Creates the unit vector pointing along (x, y, z).</summary>
        public UnitVector3(double x, double y, double z)
        {
            var length = Math.Sqrt(x * x + y * y + z * z);
            if (!(length > 0.0)) throw new ArgumentException("A zero vector has no direction.");
            _x = x / length; _y = y / length; _z = z / length;
        }

        public static UnitVector3 UnitX { get { return new UnitVector3(1, 0, 0); } }
        public static UnitVector3 UnitY { get { return new UnitVector3(0, 1, 0); } }
        public static UnitVector3 UnitZ { get { return new UnitVector3(0, 0, 1); } }

        public double X { get { return _x; } }
        public double Y { get { return _y; } }
        public double Z { get { return _z; } }

        public double Dot(UnitVector3 other) { return _x * other._x + _y * other._y + _z * other._z; }
        public double Dot(Vector3 other) { return _x * other.X + _y * other.Y + _z * other.Z; }

        public Vector3 Cross(UnitVector3 other) { return Cross((Vector3)other); }
        public Vector3 Cross(Vector3 o) { return new Vector3(_y * o.Z - _z * o.Y, _z * o.X - _x * o.Z, _x * o.Y - _y * o.X); }

        public static implicit operator Vector3(UnitVector3 a) { return new Vector3(a._x, a._y, a._z); }
        public static Vector3 operator *(UnitVector3 a, double s) { return new Vector3(a._x * s, a._y * s, a._z * s); }
        public static Vector3 operator *(double s, UnitVector3 a) { return a * s; }
        public static UnitVector3 operator -(UnitVector3 a) { return new UnitVector3(-a._x, -a._y, -a._z); }
        public static bool operator ==(UnitVector3 a, UnitVector3 b) { return a.Equals(b); }
        public static bool operator !=(UnitVector3 a, UnitVector3 b) { return !a.Equals(b); }

        public bool Equals(UnitVector3 other) { return _x == other._x && _y == other._y && _z == other._z; }
        public override bool Equals(object obj) { return obj is UnitVector3 && Equals((UnitVector3)obj); }
        public override int GetHashCode() { return ((Vector3)this).GetHashCode(); }
        public override string ToString() { return ((Vector3)this).ToString(); }
    }
}
