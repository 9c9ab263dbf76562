using System.Collections.Generic;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents spatial hash for a <see cref="ReferenceObject"/>.
    /// This structure could be used to compare reference objects to each other. Comparing spatial hashes is considerably faster than comparing the objects itself.
    /// </summary>
    public struct ReferenceObjectSpatialHash
    {
        /// <summary>
        /// Built through the private constructor with every one of the nine values set to 0.
        /// </summary>
        private static readonly ReferenceObjectSpatialHash _empty = new ReferenceObjectSpatialHash(0);

        /// <summary>
        /// Gets the empty instance of ReferenceObjectSpatialHash
        /// </summary>
        public static ReferenceObjectSpatialHash Empty { get { return _empty; } }

        /// <summary>
        /// The nine doubles are kept as separate fields, not an array; the public constructor
        /// writes them by position.
        /// </summary>
        private readonly double _v0;
        private readonly double _v1;
        private readonly double _v2;
        private readonly double _v3;
        private readonly double _v4;
        private readonly double _v5;
        private readonly double _v6;
        private readonly double _v7;
        private readonly double _v8;

        private ReferenceObjectSpatialHash(double initialValue)
        {
            _v0 = initialValue;
            _v1 = initialValue;
            _v2 = initialValue;
            _v3 = initialValue;
            _v4 = initialValue;
            _v5 = initialValue;
            _v6 = initialValue;
            _v7 = initialValue;
            _v8 = initialValue;
        }

        /// <summary>
        /// Creates an instance of ReferenceObjectSpatialHash from given values
        /// </summary>
        public ReferenceObjectSpatialHash(ICollection<double> hashValues)
        {
            // Every field is assigned first because a struct constructor must set all fields
            // before returning, including on the early exit below.
            _v0 = _v1 = _v2 = _v3 = _v4 = _v5 = _v6 = _v7 = _v8 = 0;
            // Exactly nine values are required. A null collection, or one of any other count,
            // leaves all nine values at 0.
            if (hashValues == null || hashValues.Count != 9)
            {
                return;
            }
            int index = 0;
            // Values are taken in the collection's enumeration order, so the first element becomes
            // V0 and the ninth V8. For an unordered collection, that order is whatever its
            // enumerator yields.
            foreach (var val in hashValues)
            {
                // The count check above limits index to 0 through 8, so every element matches a
                // case.
                switch (index)
                {
                    case 0:
                        _v0 = val;
                        break;
                    case 1:
                        _v1 = val;
                        break;
                    case 2:
                        _v2 = val;
                        break;
                    case 3:
                        _v3 = val;
                        break;
                    case 4:
                        _v4 = val;
                        break;
                    case 5:
                        _v5 = val;
                        break;
                    case 6:
                        _v6 = val;
                        break;
                    case 7:
                        _v7 = val;
                        break;
                    case 8:
                        _v8 = val;
                        break;
                }
                index++;
            }
        }

        /// <summary>
        /// Gets the value v8 of the spatial key
        /// </summary>
        public double V8 { get { return _v8; } }

        /// <summary>
        /// Gets the value v7 of the spatial key
        /// </summary>
        public double V7 { get { return _v7; } }

        /// <summary>
        /// Gets the value v6 of the spatial key
        /// </summary>
        public double V6 { get { return _v6; } }

        /// <summary>
        /// Gets the value v5 of the spatial key
        /// </summary>
        public double V5 { get { return _v5; } }

        /// <summary>
        /// Gets the value v4 of the spatial key
        /// </summary>
        public double V4 { get { return _v4; } }

        /// <summary>
        /// Gets the value v3 of the spatial key
        /// </summary>
        public double V3 { get { return _v3; } }

        /// <summary>
        /// Gets the value v2 of the spatial key
        /// </summary>
        public double V2 { get { return _v2; } }

        /// <summary>
        /// Gets the value v1 of the spatial key
        /// </summary>
        public double V1 { get { return _v1; } }

        /// <summary>
        /// Gets the value v0 of the spatial key
        /// </summary>
        public double V0 { get { return _v0; } }
    }
}
