/*
 * Extension helpers for AxisAlignedBox3: a containment test and two merges that grow a box to
 * cover another box or a single point. The merges copy the box's min and max corners into vectors,
 * widen each axis independently, and build a new box, so the boxes passed in are only read. The
 * AxisAlignedBox3 constructor takes its arguments as minX, maxX, minY, maxY, minZ, maxZ.
 */
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    static class GeometryExtensions
    {
        /// <summary>
        /// Containment is inclusive: a box whose face lies exactly on the outer box's face still
        /// counts as inside.
        /// </summary>
        internal static bool IsInsideOf(this AxisAlignedBox3 objectBoundingBox, AxisAlignedBox3 worldBoundingBox)
        {
            bool isInsideOf = true;

            // Any single axis poking out on either side fails the test; for example, X [0,5]
            // against X [0,4] returns false.
            if (objectBoundingBox.MinX < worldBoundingBox.MinX ||
                objectBoundingBox.MinY < worldBoundingBox.MinY ||
                objectBoundingBox.MinZ < worldBoundingBox.MinZ ||
                objectBoundingBox.MaxX > worldBoundingBox.MaxX ||
                objectBoundingBox.MaxY > worldBoundingBox.MaxY ||
                objectBoundingBox.MaxZ > worldBoundingBox.MaxZ)
            {
                isInsideOf = false;
            }

            return isInsideOf;
        }

        /// <summary>
        /// Gives the union of the two boxes by taking the smaller min and larger max per axis; for
        /// example, X [0,5] merged with X [-2,3] gives X [-2,5].
        /// </summary>
        internal static AxisAlignedBox3 MergeWith(this AxisAlignedBox3 objectBoundingBox, AxisAlignedBox3 worldBoundingBox)
        {
            Vector3 minVector = new Vector3(objectBoundingBox.MinX, objectBoundingBox.MinY, objectBoundingBox.MinZ);
            Vector3 maxVector = new Vector3(objectBoundingBox.MaxX, objectBoundingBox.MaxY, objectBoundingBox.MaxZ);

            if (worldBoundingBox.MinX < minVector.X)
            {
                minVector.X = worldBoundingBox.MinX;
            }
            if (worldBoundingBox.MinY < minVector.Y)
            {
                minVector.Y = worldBoundingBox.MinY;
            }
            if (worldBoundingBox.MinZ < minVector.Z)
            {
                minVector.Z = worldBoundingBox.MinZ;
            }
            if (worldBoundingBox.MaxX > maxVector.X)
            {
                maxVector.X = worldBoundingBox.MaxX;
            }
            if (worldBoundingBox.MaxY > maxVector.Y)
            {
                maxVector.Y = worldBoundingBox.MaxY;
            }
            if (worldBoundingBox.MaxZ > maxVector.Z)
            {
                maxVector.Z = worldBoundingBox.MaxZ;
            }

            // Both min and max come from the two boxes' own bounds, so the result covers both
            // inputs on every axis.
            return new AxisAlignedBox3(minVector.X, maxVector.X, minVector.Y, maxVector.Y, minVector.Z, maxVector.Z);
        }

        /// <summary>
        /// Grows the box just enough to include the point; for example, X [0,5] with point X 7
        /// gives X [0,7], and a point already inside leaves the bounds as they were.
        /// </summary>
        internal static AxisAlignedBox3 MergeWith(this AxisAlignedBox3 objectBoundingBox, Vector3 vector)
        {
            Vector3 minVector = new Vector3(objectBoundingBox.MinX, objectBoundingBox.MinY, objectBoundingBox.MinZ);
            Vector3 maxVector = new Vector3(objectBoundingBox.MaxX, objectBoundingBox.MaxY, objectBoundingBox.MaxZ);

            if (vector.X < minVector.X)
            {
                minVector.X = vector.X;
            }
            if (vector.Y < minVector.Y)
            {
                minVector.Y = vector.Y;
            }
            if (vector.Z < minVector.Z)
            {
                minVector.Z = vector.Z;
            }
            if (vector.X > maxVector.X)
            {
                maxVector.X = vector.X;
            }
            if (vector.Y > maxVector.Y)
            {
                maxVector.Y = vector.Y;
            }
            if (vector.Z > maxVector.Z)
            {
                maxVector.Z = vector.Z;
            }

            return new AxisAlignedBox3(minVector.X, maxVector.X, minVector.Y, maxVector.Y, minVector.Z, maxVector.Z);
        }
    }
}
