using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Analysis
{
    /// <summary>
    /// Represents a read-only data structure that holds information about a <see cref="ReferenceModel.Analysis.ClashCheck"/> or 
    /// <see cref="ReferenceModel.Analysis.ContainmentTest"/> test that has provided a PartiallyApprovedResult or UnapprovedResult as a result.
    /// In those cases, information is added to the ClashCheckContext about what is the reason that the test has failed. This structure
    /// holds that information.
    /// </summary>       
    public class FailedTest
    {
        /// <summary>
        /// Both entities are held as object, so callers must type-test them before use.
        /// </summary>
        private readonly object _firstEntity;
        private readonly object _secondEntity;
        private readonly string _reason;
        private readonly List<Segment3> _segments;

        /// <summary>
        /// Creates an instance of failed test with given parameters.
        /// </summary>
        public FailedTest(object firstEntity, object secondEntity, string reason, IEnumerable<Segment3> segments)
        {
            _firstEntity = firstEntity;
            _secondEntity = secondEntity;
            _reason = reason;
            // The segments are copied into a list owned by this instance. Later changes to the
            // passed sequence do not reach it, and a lazy sequence is evaluated only once, here.
            _segments = new List<Segment3>();
            // A null sequence gives an empty Segments collection rather than null.
            if (segments != null)
            {
                foreach (var segment in segments)
                {
                    _segments.Add(segment);
                }
            }
        }

        /// <summary>
        /// Obsolete: Use property <see cref="FirstEntity"/> instead
        /// </summary>
        [Obsolete("Use property FirstEntity instead")]
        public object FirstObject
        {
            // The obsolete properties return the same fields as FirstEntity and SecondEntity, so
            // both names always agree.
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
        /// The first object of the test that has failed
        /// </summary>
        public object FirstEntity
        {
            get { return _firstEntity; }
        }

        /// <summary>
        /// The second object of the test that has failed
        /// </summary>
        public object SecondEntity
        {
            get { return _secondEntity; }
        }

        /// <summary>
        /// The context that explains why the test failed.
        /// Current known reasons for ClashCheck are: 
        ///             InsufficientUserInput: Chosen area includes a distinctive part of model object. Split the area so that the remaining object can be recognized.
        ///             NoIntersection: Chosen and model object do not intersect. Full object has not been chosen. Select a different area that will intersect with the model object.
        ///             DistinctObject: Model object corresponding to chosen area has already been selected in another test. Split the chosen area so that it will be associated with a corresponding model object.
        ///             SplitIntoSmallerParts/LargeSelectedPart: Chosen area is too small or accuracy setting is too loose for a reliable area/length/angle calculation. Increase the size of selected area.
        ///                                                      Enable more accurate calculations.
        ///             AmbiguousAreas: Split area may be associated with multiple model objects. Select a more suitable area.
        ///             ItemHidden: Visibility settings may have hided an item that was intersecting with the item in question. Try reapproval after adjusting visibility settings.
        ///             TooBigArea(ForContainmentTest): Selected container is has too big area to be checked with required accuracy. If accuracy can't be set higher reselect the container area to smaller so that the test can be executed
        ///             IncorrectPartType(ForContainmentTest): One of the selected objects does not have correct type for containment test
        /// </summary>
        public string Reason
        { 
            // Reason is a free string. The known values listed above are not enforced here, so
            // compare it as text.
            get { return _reason; }
        }

        /// <summary>
        /// Collection of segments which represent the regions where the reason of the failure was identified.
        /// </summary>
        public ICollection<Segment3> Segments
        {
            // Returns the internal list itself, typed as ICollection, so adding or removing
            // through it changes this instance's segments.
            get { return _segments; }
        }

        /// <summary>
        /// String representation of the FailedTest.
        /// </summary>
        public override string ToString()
        {
            // Reason and segments are left out of the text; only the two entities are shown. A
            // null entity formats as an empty string.
            return string.Format("Test between {0} and {1} failed", _firstEntity, _secondEntity);
        }
    }
}
