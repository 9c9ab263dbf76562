/*
 * Base class for drawing markups. It holds an optional Position that only subclasses can set, and
 * the internal value structs that subclasses keep in id-keyed dictionaries.
 * MarkupEntityMultiMaterial stores MarkupSegments3, MarkupSegments25 and MarkupText25.
 * OrthogonalViewDependentMarkupEntity stores MarkupSegments2 and MarkupText2.
 */
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Base class for markup entities that can be created into a drawing.
    /// </summary>
    public abstract class MarkupEntity
    {
        /// <summary>
        /// The position of the markup.
        /// </summary>
        public PositionVector? Position { get; protected set; }

        /// <summary>
        /// Creates an instance of MarkupEntity.
        /// </summary>
        protected MarkupEntity()
        {
        }

        /// <summary>
        /// Groups 3D segments with their material type, which defaults to Primary when the argument
        /// is omitted.
        /// </summary>
        internal struct MarkupSegments3
        {
            public readonly List<Segment3> Segments;
            public readonly MarkupMaterialType MaterialType;

            public MarkupSegments3(IEnumerable<Segment3> segments, MarkupMaterialType materialType = MarkupMaterialType.Primary)
            {
                // Copying into a new list means later changes to the caller's sequence do not
                // affect the stored markup; a null segments argument makes the List constructor
                // throw ArgumentNullException.
                Segments = new List<Segment3>(segments);
                MaterialType = materialType;
            }
        }

        internal struct MarkupSegments2
        {
            public readonly List<Segment2> Segments;
            public readonly MarkupMaterialType MaterialType;

            public MarkupSegments2(IEnumerable<Segment2> segments, MarkupMaterialType materialType = MarkupMaterialType.Primary)
            {
                Segments = new List<Segment2>(segments);
                MaterialType = materialType;
            }
        }

        internal struct MarkupText2
        {
            public readonly Vector2 Offset;
            public readonly string Text;

            public MarkupText2(Vector2 offset, string text)
            {
                Offset = offset;
                Text = text;
            }
        }

        /// <summary>
        /// Pairs a 3D location with 2D segments, as written by AddSegments2 and returned by
        /// GetSegments2 in MarkupEntityMultiMaterial.
        /// </summary>
        internal struct MarkupSegments25
        {
            public readonly PositionVector Location;
            public readonly List<Segment2> Segments;
            public readonly MarkupMaterialType MaterialType;

            public MarkupSegments25(PositionVector location, IEnumerable<Segment2> segments, MarkupMaterialType materialType = MarkupMaterialType.Primary)
            {
                Location = location;
                Segments = new List<Segment2>(segments);
                MaterialType = materialType;
            }
        }

        /// <summary>
        /// Text anchored at a 3D location and shifted by a 2D offset, whereas MarkupText2 carries
        /// only the offset.
        /// </summary>
        internal struct MarkupText25
        {
            public readonly PositionVector Location;
            public readonly Vector2 Offset;
            public readonly string Text;

            public MarkupText25(PositionVector location, Vector2 offset, string text)
            {
                Location = location;
                Offset = offset;
                Text = text;
            }
        }
    }
}
