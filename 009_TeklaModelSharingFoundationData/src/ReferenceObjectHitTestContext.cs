using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// A structure used by the event handlers of the ReferenceModelHitTest event to notify how the user has selected a component.
    /// If the user selects a component by selecting a polygon, this structure contains the ReferenceObject for the selected
    /// component and its corners (ReferenceObjectCorners), which are the corners of the polygon selected by the user. If the user
    /// makes the selection by using a pointing device such as a mouse, this structure also contains the position (Position) where the
    /// user has pointed on the selected ReferenceObject relative the underlying 3D model. In such a case, the two properties,
    /// ReferenceObjectCorners and ReferenceObjectEdges, contain information about the selected ReferenceObject that can be used
    /// to react to the context of the selection. For example, the segments in ReferenceObjectEdges can be used to identify
    /// the polygon that was hit (by the pointing device), or the segments can give an indication on how the model object should
    /// be part of the selection.
    /// </summary>
    public class ReferenceObjectHitTestContext
    {
        /// <summary>
        /// All four values are set once in the constructor; the class only exposes them.
        /// </summary>
        private readonly ReferenceObject _referenceObject;
        private readonly PositionVector _position;
        private readonly IEnumerable<ReferenceObjectCorner> _referenceObjectCorners;
        private readonly IEnumerable<Segment3> _referenceObjectEdges;

        /// <summary>
        /// Creates an instance of ReferenceObjectHitTestContext.
        /// </summary>
        public ReferenceObjectHitTestContext(ReferenceObject referenceObject, PositionVector position, IEnumerable<ReferenceObjectCorner> referenceObjectCorners, IEnumerable<Segment3> referenceObjectEdges)
        {
            // Nothing is validated or copied; every argument, including null, is stored as passed.
            _referenceObject = referenceObject;
            _position = position;
            // Corners and edges are kept as the passed sequences. A lazily evaluated sequence runs
            // again each time a handler enumerates it. A mutable collection shows any later
            // changes made by its owner.
            _referenceObjectCorners = referenceObjectCorners;
            _referenceObjectEdges = referenceObjectEdges;
        }


        /// <summary>
        /// The ReferenceObject that is hit by the user.
        /// </summary>
        public ReferenceObject ReferenceObject
        {
            get { return _referenceObject; }
        }

        /// <summary>
        /// The position pointed by the user using a pointing device.
        /// </summary>
        public PositionVector Position
        {
            get { return _position; }
        }

        /// <summary>
        /// Collection of corners of the polygons in ReferenceObject.
        /// </summary>
        public IEnumerable<ReferenceObjectCorner> ReferenceObjectCorners
        {
            get { return _referenceObjectCorners; }
        }

        /// <summary>
        /// Collection of segments which represent the edges of all polygons in ReferenceObject.
        /// </summary>
        public IEnumerable<Segment3> ReferenceObjectEdges
        {
            // Edges are held apart from the corners; nothing here ties the two collections
            // together or keeps them in step.
            get { return _referenceObjectEdges; }
        }
    }
}
