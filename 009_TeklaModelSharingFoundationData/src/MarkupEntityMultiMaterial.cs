using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Enables the markup creation into a drawing.
    /// </summary>
    public class MarkupEntityMultiMaterial : MarkupEntity
    {
        private readonly Dictionary<int, MarkupSegments3> _segments3ById;
        private readonly Dictionary<int, MarkupSegments25> _segments25ById;
        private readonly Dictionary<int, MarkupText25> _textsById;
        /// <summary>
        /// Shared by the 3D segments, 2D segments and texts, so an id is unique across all three.
        /// Adding a 3D set, a 2D set and a text returns 1, 2 and 3.
        /// </summary>
        private int _dictionaryId;

        /// <summary>
        /// Creates an instance of MarkupEntityMultiMaterial.
        /// </summary>
        public MarkupEntityMultiMaterial(PositionVector? position)
        {
            Position = position;
            _segments3ById = new Dictionary<int, MarkupSegments3>();
            _segments25ById = new Dictionary<int, MarkupSegments25>();
            _textsById = new Dictionary<int, MarkupText25>();
            _dictionaryId = 0;
        }

        /// <summary>
        /// Collection of segment ids which can be used to get segments3.
        /// </summary>
        public IEnumerable<int> Segments3IdCollection
        {
            get { return _segments3ById.Keys; }
        }

        /// <summary>
        /// Collection of segment ids which can be used to get segments2.
        /// </summary>
        public IEnumerable<int> Segments2IdCollection
        {
            // These ids belong to the 2D segment sets that carry a 3D location, the ones
            // GetSegments2 reads.
            get { return _segments25ById.Keys; }
        }

        /// <summary>
        /// Collection of text ids which can be used to get texts.
        /// </summary>
        public IEnumerable<int> MarkupTextsIdCollection
        {
            get { return _textsById.Keys; }
        }

        /// <summary>
        /// Adds a collection of 3D segments into the markup.
        /// </summary>
        public int AddSegments3(IEnumerable<Segment3> segments, MarkupMaterialType materialType)
        {
            // Counting a copy rejects an empty sequence before any id is consumed; the stored
            // record makes its own copy.
            var segmentsCopy = new List<Segment3>(segments);
            if (segmentsCopy.Count <= 0)
            {
                // -1 means nothing was stored and no id was consumed.
                return -1;
            }

            // No default material type is offered here; the caller must always pass one.
            _segments3ById.Add(++_dictionaryId, new MarkupSegments3(segments, materialType));

            return _dictionaryId;

        }

        /// <summary>
        /// Returns a collection of 3D segments selected by its id.
        /// </summary>
        public IEnumerable<Segment3> GetSegments3(int segmentsId, out MarkupMaterialType materialType)
        {
            // Empty sets are never stored, so an empty list with Primary signals an unknown id.
            if (!_segments3ById.ContainsKey(segmentsId))
            {
                materialType = MarkupMaterialType.Primary;
                return new List<Segment3>();
            }
            materialType = _segments3ById[segmentsId].MaterialType;
            // The stored list is returned itself, not a copy.
            return _segments3ById[segmentsId].Segments;
        }

        /// <summary>
        /// Adds a collection of 2D segments into the markup.
        /// </summary>
        public int AddSegments2(PositionVector location, IEnumerable<Segment2> segments, MarkupMaterialType materialType)
        {
            var segmentsCopy = new List<Segment2>(segments);
            if (segmentsCopy.Count <= 0)
            {
                return -1;
            }

            _segments25ById.Add(++_dictionaryId, new MarkupSegments25(location, segments, materialType));

            return _dictionaryId;

        }

        /// <summary>
        /// Returns a collection of 2D segments selected by its id.
        /// </summary>
        public IEnumerable<Segment2> GetSegments2(int segmentsId, out PositionVector location, out MarkupMaterialType materialType)
        {
            if (!_segments25ById.ContainsKey(segmentsId))
            {
                // An unknown id gives a default location and Primary along with an empty list.
                location = new PositionVector();
                materialType = MarkupMaterialType.Primary;
                return new List<Segment2>();
            }
            materialType = _segments25ById[segmentsId].MaterialType;
            location = _segments25ById[segmentsId].Location;
            return _segments25ById[segmentsId].Segments;
        }

        /// <summary>
        /// Adds a text into the markup.
        /// </summary>
        public int AddMarkupText(PositionVector location, Vector2 offset, string text)
        {
            // Only null text is rejected; an empty string is stored and gets an id.
            if (text == null)
            {
                return -1;
            }

            _textsById.Add(++_dictionaryId, new MarkupText25(location, offset, text));

            return _dictionaryId;
        }

        /// <summary>
        /// Returns text attributes selected by its id.
        /// </summary>
        public bool GetMarkupText(int textId, out PositionVector location, out Vector2 offset, out string text)
        {
            // For an unknown id, this returns false with a default location and offset and a null
            // text.
            if (!_textsById.ContainsKey(textId))
            {
                location = new PositionVector();
                offset = new Vector2();
                text = null;
                return false;
            }
            location = _textsById[textId].Location;
            offset = _textsById[textId].Offset;
            text = _textsById[textId].Text;
            return true;
        }
    }
}
