using System;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Analysis
{
    /// <summary>
    /// A structure that contains information about two objects and what is the minimum distance between them.
    /// </summary>
    public class MinimumDistance
    {
        private readonly object _firstEntity;
        private readonly object _secondEntity;
        /// <summary>
        /// Only the segment is stored; the distance is always that segment's extent, with no
        /// separate value to keep in step.
        /// </summary>
        private readonly Segment3 _minimumSegmentBetweenObject;

        /// <summary>
        /// Creates an instance of MinimumDistance with given parameters.
        /// </summary>
        /// <param name="firstEntity">The first object.</param>
        /// <param name="secondEntity">The second object.</param>
        /// <param name="minimumSegmentBetweenObject">A segment representing the minimum distance between the two objects.</param>
        public MinimumDistance(object firstEntity, object secondEntity, Segment3 minimumSegmentBetweenObject)
        {
            _firstEntity = firstEntity;
            _secondEntity = secondEntity;
            _minimumSegmentBetweenObject = minimumSegmentBetweenObject;
        }

        /// <summary>
        /// Obsolete: Use property <see cref="FirstEntity"/> instead
        /// </summary>
        [Obsolete("Use property FirstEntity instead")]
        public object FirstObject
        {
            // The obsolete names return the same fields as FirstEntity and SecondEntity.
            get { return _firstEntity; }
        }

        /// <summary>
        /// Obsolete. Use property <see cref="SecondEntity"/> instead
        /// </summary>
        [Obsolete("Use property SecondEntity instead")]
        public object SecondObject
        {
            get { return _secondEntity; }
        }

        /// <summary>
        /// The first object.
        /// </summary>
        public object FirstEntity
        {
            get { return _firstEntity; }
        }

        /// <summary>
        /// The second object.
        /// </summary>
        public object SecondEntity
        {
            get { return _secondEntity; }
        }

        /// <summary>
        /// A segment representing the minimum distance between the <see cref="FirstEntity"/> and the <see cref="SecondEntity"/>.
        /// </summary>
        public Segment3 MinimumSegmentBetweenObject
        {
            get { return _minimumSegmentBetweenObject; }
        }

        /// <summary>
        /// String representation of data structure MinimumDistance
        /// </summary>
        public override string ToString()
        {

            // The arguments are used out of order. Placeholder 4 is the length, taken from
            // Segment3.Extent; 0 and 1 are the entities and 2 and 3 are the ends. NegativeEnd is
            // printed as the "from" point. A segment whose ends are 3 units apart reports a length
            // of 3.
            return string.Format("Minimum distance is {4} between {0} and {1} is from {2} to {3}", _firstEntity,_secondEntity,
                                 new PositionVector(_minimumSegmentBetweenObject.NegativeEnd), new PositionVector(_minimumSegmentBetweenObject.PositiveEnd), new LengthMeasure(_minimumSegmentBetweenObject.Extent));
        }
    }
}
