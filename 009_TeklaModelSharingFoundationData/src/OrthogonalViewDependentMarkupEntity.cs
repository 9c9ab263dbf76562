using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Enables the orthogonal view dependent markup creation into a drawing.
    /// </summary>
    public class OrthogonalViewDependentMarkupEntity : MarkupEntity
    {
        private readonly double _cameraScale;
        private readonly Vector3 _cameraLocation;
        private readonly UnitVector3 _cameraDirection;
        private readonly UnitVector3 _cameraUpVector;
        private readonly Dictionary<int, MarkupSegments2> _viewSegments2ById;
        private readonly Dictionary<int, MarkupText2> _viewTexts2ById;
        /// <summary>
        /// One counter feeds both dictionaries, so segment ids and text ids never collide. Adding
        /// segments and then a text returns 1 and then 2.
        /// </summary>
        private int _dictionaryId;

        /// <summary>
        /// Creates an instance of OrthogonalViewDependentMarkupEntity with given parameters.
        /// </summary>
        public OrthogonalViewDependentMarkupEntity(double cameraScale, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, PositionVector? position)
        {
            _cameraScale = cameraScale;
            _cameraLocation = cameraLocation;
            _cameraDirection = cameraDirection;
            _cameraUpVector = cameraUpVector;
            Position = position;
            _viewSegments2ById = new Dictionary<int, MarkupSegments2>();
            _viewTexts2ById = new Dictionary<int, MarkupText2>();
            // The counter starts at 0 and is incremented before use, so the first id handed out is
            // 1, leaving -1 free to signal rejected input.
            _dictionaryId = 0;
        }

        /// <summary>
        /// Represents the scale of the camera that is used to create the associated view. 
        /// </summary>
        public double CameraScale
        {
            get { return _cameraScale; }
        }

        /// <summary>
        /// Represents the location of the camera that is used to create the associated view.
        /// </summary>
        public Vector3 CameraLocation
        {
            get { return _cameraLocation; }
        }

        /// <summary>
        /// Represents the direction of the camera that is used to create the associated view. 
        /// </summary>
        public UnitVector3 CameraDirection
        {
            get { return _cameraDirection; }
        }

        /// <summary>
        /// Represents the up vector of the camera that is used to create the associated view. 
        /// </summary>
        public UnitVector3 CameraUpVector
        {
            get { return _cameraUpVector; }
        }

        /// <summary>
        /// Collection of segment ids which can be used to get view segments.
        /// </summary>
        public IEnumerable<int> ViewSegments2IdCollection
        {
            // Returns the live key collection; adding markup while a caller enumerates it throws
            // InvalidOperationException.
            get { return _viewSegments2ById.Keys; }
        }

        /// <summary>
        /// Collection of text ids which can be used to get view texts.
        /// </summary>
        public IEnumerable<int> ViewTextsIdCollection
        {
            get { return _viewTexts2ById.Keys; }
        }

        /// <summary>
        /// Adds a collection of segment on a view into the markup.
        /// </summary>
        public int AddViewSegments2(IEnumerable<Segment2> segments, MarkupMaterialType materialType = MarkupMaterialType.Primary)
        {
            // The copy is used only to count, so an empty sequence is rejected before any id is
            // used up. The stored record makes its own copy.
            var segmentsCopy = new List<Segment2>(segments);
            if (segmentsCopy.Count <= 0)
            {
                // -1 means nothing was stored and no id was consumed.
                return -1;
            }

            // The pre-increment takes the next id before storing. Since the counter only grows,
            // Add never meets an existing key.
            _viewSegments2ById.Add(++_dictionaryId, new MarkupSegments2(segments, materialType));

            return _dictionaryId;
        }

        /// <summary>
        /// Returns a collection of segments on a view selected by its id.
        /// </summary>
        public IEnumerable<Segment2> GetViewSegments2(int segmentsId, out MarkupMaterialType materialType)
        {
            // Empty sets are never stored, so an empty list with Primary means the id is unknown.
            if (!_viewSegments2ById.ContainsKey(segmentsId))
            {
                materialType = MarkupMaterialType.Primary;
                return new List<Segment2>();
            }
            materialType = _viewSegments2ById[segmentsId].MaterialType;
            // Returns the stored list itself, not a copy.
            return _viewSegments2ById[segmentsId].Segments;
        }

        /// <summary>
        /// Adds a text on a view into the markup.
        /// </summary>
        public int AddViewText(Vector2 offset, string text)
        {
            // Only null is rejected; an empty string is stored and gets an id.
            if (text == null)
            {
                return -1;
            }

            _viewTexts2ById.Add(++_dictionaryId, new MarkupText2(offset, text));

            return _dictionaryId;
        }

        /// <summary>
        /// Returns text attributes on a view selected by its id.
        /// </summary>
        public bool GetViewText(int textId, out Vector2 offset, out string text)
        {
            if (!_viewTexts2ById.ContainsKey(textId))
            {
                // For an unknown id, the out values are a default Vector2 and null, and the method
                // returns false.
                offset = new Vector2();
                text = null;
                return false;
            }
            offset = _viewTexts2ById[textId].Offset;
            text = _viewTexts2ById[textId].Text;

            return true;
        }
    }
}
