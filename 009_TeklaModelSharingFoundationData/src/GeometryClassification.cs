namespace Tekla.ModelSharingFoundation.Data
{
    using System;
    using System.Collections.Generic;
    using Tekla.Common.Geometry;

    /// <summary>
    /// Contains data about the shape of an object
    /// </summary>
    public struct GeometryClassification : IEquatable<GeometryClassification>
    {
        /// <summary>
        /// Type of the geometry classification
        /// </summary>
        private readonly GeometryClassificationType _geometryClassificationType;

        /// <summary>
        /// Used for bounding box of an object
        /// Dimensions used: UVW
        /// </summary>
        private readonly Vector3 _boundingBoxSize;

        /// <summary>
        /// Used for geometry of an object
        /// Vertices used: 0, 1, 2, 3, 4, 5, 6, 7
        /// </summary>
        private readonly double[] _distances;

        /// <summary>
        /// Used for solid of an object
        /// </summary>
        private readonly double _volume;

        /// <summary>
        /// Used for the centeroid of an object
        /// </summary>
        private readonly Vector3 _centeroid;

        /// <summary>
        /// Initializes a new instance of the GeometryClassification class
        /// </summary>
        /// <param name="boundingBoxSize">The boundingBoxSize</param>
        public GeometryClassification(Vector3 boundingBoxSize)
        {
            // Eight zero distances keep the array non-null, so a Geometry or Solid instance
            // comparing against this one can still index it. Volume and centroid stay zero because
            // the BoundingBox type does not use them.
            _geometryClassificationType = GeometryClassificationType.BoundingBox;
            _boundingBoxSize = boundingBoxSize;
            _distances = new double[8];
            _volume = 0;
            _centeroid = new Vector3();
        }

        /// <summary>
        /// Initializes a new instance of the GeometryClassification class
        /// </summary>
        /// <param name="boundingBoxSize">The boundingBoxSize</param>
        /// <param name="distances">The distance</param>
        /// <exception cref="ArgumentNullException">The distances is null</exception>
        /// <exception cref="ArgumentException">The distances doesn't have length 8</exception>
        public GeometryClassification(Vector3 boundingBoxSize, ICollection<double> distances)
        {
            if (distances == null)
            {
                throw new ArgumentNullException("distances");
            }

            // Exactly eight values are required, because the equality and delta loops index
            // positions 0 to 7 without their own bounds check.
            if (distances.Count != 8)
            {
                throw new ArgumentException("distances length does not match 8", "distances");
            }

            _geometryClassificationType = GeometryClassificationType.Geometry;
            _boundingBoxSize = boundingBoxSize;

            var i = 0;
            _distances = new double[8];
            // The values are copied into a private array, so later changes to the caller's
            // collection do not alter this instance.
            foreach (double distance in distances)
            {
                _distances[i++] = distance;
            }

            _volume = 0;
            _centeroid = new Vector3();
        }

        /// <summary>
        /// Initializes a new instance of the GeometryClassification class
        /// </summary>
        /// <param name="boundingBoxSize">The boundingBoxSize</param>
        /// <param name="distances">The distance</param>
        /// <param name="volume">The volume</param>
        /// <param name="centeroid">The centeroid</param>
        /// <exception cref="ArgumentNullException">The distances is null</exception>
        /// <exception cref="ArgumentException">The distances doesn't have length 8</exception>
        public GeometryClassification(
            Vector3 boundingBoxSize,
            ICollection<double> distances,
            double volume,
            Vector3 centeroid)
        {
            if (distances == null)
            {
                throw new ArgumentNullException("distances");
            }

            if (distances.Count != 8)
            {
                throw new ArgumentException("distances length does not match 8", "distances");
            }

            // Solid keeps volume and centroid as well as the Geometry data, so Similarity and
            // Equals consider all three groups.
            _geometryClassificationType = GeometryClassificationType.Solid;
            _boundingBoxSize = boundingBoxSize;

            var i = 0;
            _distances = new double[8];
            foreach (double distance in distances)
            {
                _distances[i++] = distance;
            }

            _volume = volume;
            _centeroid = centeroid;
        }

        /// <summary>
        /// Gets the centeroid
        /// </summary>
        public Vector3 Centeroid
        {
            get
            {
                return _centeroid;
            }
        }

        /// <summary>
        /// Gets the volume
        /// </summary>
        public double Volume
        {
            get
            {
                return _volume;
            }
        }

        /// <summary>
        /// Gets the distance
        /// </summary>
        public double[] Distances
        {
            get
            {
                return _distances;
            }
        }

        /// <summary>
        /// Gets the size of the bounding box
        /// 0 - width
        /// 1 - height
        /// 2 - depth
        /// </summary>
        public Vector3 BoundingBoxSize
        {
            get
            {
                return _boundingBoxSize;
            }
        }

        /// <summary>
        /// Gets the classification type of the geometry
        /// </summary>
        public GeometryClassificationType GeometryClassificationType
        {
            get
            {
                return _geometryClassificationType;
            }
        }

        /// <summary>
        /// Returns if the GeometryClassifications are equals
        /// </summary>
        /// <param name="self">The self GeometryClassification</param>
        /// <param name="other">The other GeometryClassification</param>
        /// <returns>True if equals</returns>
        public static bool operator ==(GeometryClassification self, GeometryClassification other)
        {
            return self.Equals(other);
        }

        /// <summary>
        /// Returns if the GeometryClassifications are not equals
        /// </summary>
        /// <param name="self">The self GeometryClassification</param>
        /// <param name="other">The other GeometryClassification</param>
        /// <returns>True if not equals</returns>
        public static bool operator !=(GeometryClassification self, GeometryClassification other)
        {
            return !self.Equals(other);
        }

        /// <summary>
        /// Compares two classifications and returns the similarity. 0 = no similarity and 1 = equal
        /// </summary>
        /// <param name="other">The other classification to compare to</param>
        /// <returns>The similarity</returns>
        /// <remarks>
        /// Based on experimental runs consider two objects to match if similarity >= 0.95
        /// </remarks>
        public double Similarity(GeometryClassification other)
        {
            // default(GeometryClassification) has type Invalid and a null distance array. This
            // early exit also keeps the delta methods from indexing that null array.
            if (_geometryClassificationType == GeometryClassificationType.Invalid ||
                other._geometryClassificationType == GeometryClassificationType.Invalid)
            {
                return 0;
            }

            // Different types never match, even with identical bounding boxes. A BoundingBox and a
            // Geometry classification of the same object score 0.
            if (_geometryClassificationType != other._geometryClassificationType)
            {
                return 0;
            }

            // Each term adds |smaller - larger| / larger per component, so identical inputs add 0.
            double delta = 0.0;

            switch (_geometryClassificationType)
            {
                case GeometryClassificationType.Solid:
                    {
                        // The volume term is the square root of its relative difference, so it
                        // weighs small volume changes more heavily. Volumes 1000 and 990 give
                        // sqrt(0.01) = 0.1 for that term.
                        delta = GetDeltaForSolid(other, delta);
                        delta = GetDeltaForGeometry(other, delta);
                        delta = GetDeltaForBoundingBox(other, delta);
                        break;
                    }

                case GeometryClassificationType.Geometry:
                    {
                        delta = GetDeltaForGeometry(other, delta);
                        delta = GetDeltaForBoundingBox(other, delta);
                        break;
                    }

                case GeometryClassificationType.BoundingBox:
                    {
                        // Sizes (100, 200, 300) and (100, 200, 330) give 30 / 330 ≈ 0.091, so
                        // similarity is ≈ 0.909, which is below the 0.95 match level.
                        delta = GetDeltaForBoundingBox(other, delta);
                        break;
                    }
            }

            // A delta above 1 would give a negative score, so clamping keeps the result within
            // 0..1.
            var res = 1.0 - delta;
            if (res < 0.0)
            {
                res = 0.0;
            }

            return res;
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>The hash code</returns>
        public override int GetHashCode()
        {
            return _volume.GetHashCode() ^
                _boundingBoxSize.GetHashCode() ^
                ((System.Collections.IStructuralEquatable)_distances).GetHashCode(EqualityComparer<double>.Default) ^
                _centeroid.GetHashCode();
        }

        /// <summary>
        /// Returns if it equals to other object
        /// </summary>
        /// <param name="obj">The other object</param>
        /// <returns>True if equals</returns>
        public override bool Equals(object obj)
        {
            return (obj is GeometryClassification) && this.Equals((GeometryClassification)obj);
        }

        /// <summary>
        /// Returns if it equals to other GeometryClassification
        /// </summary>
        /// <param name="other">The other GeometryClassification</param>
        /// <returns>True if equals</returns>
        public bool Equals(GeometryClassification other)
        {
            // Every stored double is compared exactly, so use Similarity for tolerance-based
            // matching. Different types are never equal; the type decides which groups are compared.
            if (_geometryClassificationType != other._geometryClassificationType)
            {
                return false;
            }

            switch (_geometryClassificationType)
            {
                case GeometryClassificationType.Invalid:
                    return true;

                case GeometryClassificationType.BoundingBox:
                    if (CheckBoundingBoxEquality(other))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case GeometryClassificationType.Geometry:
                    if (CheckBoundingBoxEquality(other))
                    {
                        if (CheckGeometryEquality(other))
                        {
                            return true;
                        }
                    }

                    break;

                case GeometryClassificationType.Solid:
                    if (CheckBoundingBoxEquality(other))
                    {
                        if (CheckGeometryEquality(other))
                        {
                            if (CheckSolidEquality(other))
                            {
                                return true;
                            }
                        }
                    }

                    break;
            }

            return false;
        }

        /// <summary>
        /// Checks if the bounding boxes are equals
        /// </summary>
        /// <param name="other">The other geometry classification</param>
        /// <returns>True if equals</returns>
        private bool CheckBoundingBoxEquality(GeometryClassification other)
        {
            return _boundingBoxSize.Equals(other._boundingBoxSize);
        }

        /// <summary>
        /// Checks if the geometry is equals
        /// </summary>
        /// <param name="other">The other geometry classification</param>
        /// <returns>True if equals</returns>
        private bool CheckGeometryEquality(GeometryClassification other)
        {
            for (var i = 0; i < 8; i++)
            {
                if (_distances[i] != other._distances[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if the solid is equals
        /// </summary>
        /// <param name="other">The other GeometryClassification</param>
        /// <returns>True if equals</returns>
        private bool CheckSolidEquality(GeometryClassification other)
        {
            if (_volume != other._volume)
            {
                return false;
            }

            for (var i = 0; i < 3; i++)
            {
                if (_centeroid[i] != other._centeroid[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Return the delta between the comparison target and the new GeometryClassification for solid
        /// </summary>
        /// <param name="other">The GeometryClassification to compare to</param>
        /// <param name="delta">The delta to continue</param>
        /// <returns>The delta between this classification and the new one</returns>
        private double GetDeltaForSolid(GeometryClassification other, double delta)
        {
            var larger = _volume;
            var smaller = other._volume;
            // Dividing by the larger value makes the term the same whichever instance is the
            // receiver.
            if (smaller > larger)
            {
                var swap = smaller;
                smaller = larger;
                larger = swap;
            }

            // When the larger volume is within 1e-20 of zero, the term is skipped rather than
            // divided by.
            if (Math.Abs(larger) > 1e-20)
            {
                delta += Math.Sqrt(Math.Abs((smaller - larger) / larger));
            }

            // Centroid components use the plain relative difference, with no square root.
            for (var i = 0; i < 3; i++)
            {
                double largerMember = _centeroid[i];
                double smallerMember = other._centeroid[i];
                if (smallerMember > largerMember)
                {
                    var swap = smallerMember;
                    smallerMember = largerMember;
                    largerMember = swap;
                }

                if (Math.Abs(largerMember) > 1e-10)
                {
                    delta += Math.Abs((smallerMember - largerMember) / largerMember);
                }
            }

            return delta;
        }

        /// <summary>
        /// Return the delta between the comparison target and the new GeometryClassification for geometry
        /// </summary>
        /// <param name="other">The GeometryClassification to compare to</param>
        /// <param name="delta">The delta to continue</param>
        /// <returns>The delta between this classification and the new one</returns>
        private double GetDeltaForGeometry(GeometryClassification other, double delta)
        {
            for (var i = 0; i < 8; i++)
            {
                var larger = _distances[i];
                var smaller = other._distances[i];
                if (smaller > larger)
                {
                    var swap = smaller;
                    smaller = larger;
                    larger = swap;
                }

                // A component whose larger value is within 1e-10 of zero adds nothing, so two zero
                // distances count as equal.
                if (Math.Abs(larger) > 1e-10)
                {
                    delta += Math.Abs((smaller - larger) / larger);
                }
            }

            return delta;
        }

        /// <summary>
        /// Return the delta between the comparison target and the new GeometryClassification for bounding box
        /// </summary>
        /// <param name="other">The GeometryClassification to compare to</param>
        /// <param name="delta">The delta to continue</param>
        /// <returns>The delta between this classification and the new one</returns>
        private double GetDeltaForBoundingBox(GeometryClassification other, double delta)
        {
            for (var i = 0; i < 3; i++)
            {
                double largerSize = _boundingBoxSize[i];
                double smallerSize = other._boundingBoxSize[i];

                if (smallerSize > largerSize)
                {
                    var swap = smallerSize;
                    smallerSize = largerSize;
                    largerSize = swap;
                }

                if (Math.Abs(largerSize) > 1e-10)
                {
                    delta += Math.Abs((smallerSize - largerSize) / largerSize);
                }
            }

            return delta;
        }
    }
}
