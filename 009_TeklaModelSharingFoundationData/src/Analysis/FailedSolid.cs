using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data.Analysis
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to a failed solid.
    /// </summary> 
    public class FailedSolid
    {
        /// <summary>
        /// The failed object is held as object and may be a ModelObject or a GraphicsObject, so
        /// callers must type-test it.
        /// </summary>
        private readonly object _failedSolid;
        private readonly string _reason;
        private readonly List<Segment3> _segments;


        /// <summary>
        /// Creates an instance of failed solid with given parameters.
        /// </summary>
        /// <param name="failedSolid">An object for which creation of the solid failed. It can be ModelObject or GraphicsObject.</param>
        /// <param name="reason">Context that gives the approximate reason of the failure.</param>
        /// <param name="segments">Segments providing further context for the failure.</param>
        public FailedSolid(object failedSolid, string reason, IEnumerable<Segment3> segments)
        {
            _failedSolid = failedSolid;
            _reason = reason;
            // Segments are copied into a list owned by this instance, so later changes to the
            // passed sequence do not reach it. A null sequence leaves the list empty.
            _segments = new List<Segment3>();
            if (segments != null)
            {
                foreach (Segment3 segment in segments)
                {
                    _segments.Add(segment);
                }
            }
        }

        /// <summary>
        /// The object for which creation of the solid failed. It can be ModelObject or GraphicsObject.
        /// </summary> 
        public object ObjectHavingTheSolid
        {
            get { return _failedSolid; }
        }

        /// <summary>
        /// A string expression that gives the description of the failure reason.
        /// Current known reasons for SolidCreator.Run are: 
        ///             VertexCreationFailed: failed to create vertex of the solid
        ///             EdgeCreationFailed: failed to create edge of the solid
        ///             SolidCreationFailed: failed to create the solid
        ///             LevelNotFound: internal error, unable to find the Graphical Level that is used to create the solid
        /// </summary>
        public string Reason
        {
            // Reason is a free string; the known values listed above are not enforced here.
            get { return _reason; }
        }


        /// <summary>String representation</summary>
        public override string ToString()
        {
            // Only the object is shown; the reason and segments are left out, and a null object
            // formats as an empty string.
            return string.Format("Creating solid for {0} failed", _failedSolid);
        }
    }
}
