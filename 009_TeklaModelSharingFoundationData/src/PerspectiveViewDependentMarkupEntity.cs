using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{

	/// <summary>
	/// Represents an in model view dependent markup entity.
	/// The entity is only shown if the perspective view defined by view properties of entity is active.
	/// 
	/// This entity contains some general details plus some entities perspective view dependent markup segments and texts. 
	/// 
	/// The functionality here is defined so that
	/// users could define (build up of) their own markup entity
	/// 
	/// IDs are given to the segments and text.
	/// 
	/// Usage in other tools is something like:
	/// 
	/// PerspectiveViewDependentMarkupEntity entity = new PerspectiveViewDependentMarkupEntity(cameraAngle,...);
	/// 
	/// int segmentId = entity.AddViewSegments2(segments, materialType);
	/// 
	/// </summary>
	public class PerspectiveViewDependentMarkupEntity : MarkupEntity
	{

		#region private attributes

		/// <summary>
		/// Camera settings are fixed at construction; the entity shows only while the matching
		/// perspective view is active.
		/// </summary>
		private readonly double _cameraAngle;

		private readonly Vector3 _cameraLocation;

		private readonly UnitVector3 _cameraDirection;

		private readonly UnitVector3 _cameraUpVector;

		private readonly Dictionary<int, MarkupSegments2> _viewSegments2ById;

		private readonly Dictionary<int, MarkupText2> _viewTextsById;

		/// <summary>
		/// A single counter supplies ids to both segments and texts, so a segment id and a text id
		/// never collide. Ids start at 1.
		/// </summary>
		private int _dictionaryId;

		#endregion

		#region constructor

		/// <summary>
		/// Creates an instance of PerspectiveViewDependentMarkupEntity.
		/// </summary>
		public PerspectiveViewDependentMarkupEntity(Double cameraAngle, Vector3 cameraLocation, UnitVector3 cameraDirection, UnitVector3 cameraUpVector, PositionVector? position)
		{
			_cameraAngle = cameraAngle;
			_cameraLocation = cameraLocation;
			_cameraDirection = cameraDirection;
			_cameraUpVector = cameraUpVector;
			// Position comes from the MarkupEntity base and may be null.
			Position = position;
			_viewSegments2ById = new Dictionary<int, MarkupSegments2>();
			_viewTextsById = new Dictionary<int, MarkupText2>();
			_dictionaryId = 0;
		}
		#endregion

		#region properties

		/// <summary>
		/// Camera Angle of the markup entity
		/// </summary>
		public Double CameraAngle
		{
			get { return _cameraAngle; }
		}

		/// <summary>
		/// Camera Location of the markup entity
		/// </summary>
		public Vector3 CameraLocation
		{
			get { return _cameraLocation; }
		}

		/// <summary>
		/// The projection direction of camera
		/// </summary>
		public UnitVector3 CameraDirection
		{
			get { return _cameraDirection; }
		}

		/// <summary>
		/// Gets the camera up vector of the camera
		/// </summary>
		public UnitVector3 CameraUpVector
		{
			get { return _cameraUpVector; }
		}

		/// <summary>
		/// Returns view segments IDs
		/// </summary>
		public IEnumerable<Int32> ViewSegments2IdCollection
		{
			// Exposes the live key collection, so enumerating it while adding segments throws.
			get { return _viewSegments2ById.Keys; }
		}

		/// <summary>
		/// Returns text IDs
		/// </summary>
		public IEnumerable<Int32> ViewTextsIdCollection
		{
			get { return _viewTextsById.Keys; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Adds a collection of segments to this markup for given perspective view.
		/// </summary>
		/// <param name="segments">
		/// The collection of segments added to this markup for given view
		/// </param>
		/// <param name="materialType">
		/// Material type of the segments.
		/// </param>
		/// <returns>
		/// Returns the id of segment collection added to this markup.
		/// </returns>
		public Int32 AddViewSegments2(IEnumerable<Segment2> segments, MarkupMaterialType materialType = MarkupMaterialType.Primary)
		{
			// The input is copied once to count it; a lazily evaluated sequence is therefore
			// enumerated again when MarkupSegments2 consumes it.
			var testSegments = new List<Segment2>(segments);

			if (testSegments.Count <= 0)
			{
				// Empty input adds nothing, returns -1 and leaves the id counter unchanged. A null
				// sequence throws from the List constructor.
				return -1;
			}   
			
			// Pre-increment makes the first id 1, so -1 and 0 are never valid ids.
			_viewSegments2ById.Add(++_dictionaryId, new MarkupSegments2(segments, materialType));
			return _dictionaryId;
		}

		/// <summary>
		/// Returns a collection of view segments saved with the specified id.
		/// </summary>
		/// <param name="segmentsId">
		/// The id of the segment collection.
		/// </param>
		/// <param name="materialType">
		/// material type parameter.
		/// </param>
		/// <returns>
		/// Returns all view segments having the specified id.
		/// </returns>
		public IEnumerable<Segment2> GetViewSegments2(Int32 segmentsId, out MarkupMaterialType materialType)
		{
			if (!_viewSegments2ById.ContainsKey(segmentsId))
			{
				// An unknown id yields an empty list and Primary rather than throwing, so callers
				// cannot tell a missing id from an empty result.
				materialType = MarkupMaterialType.Primary;
				return new List<Segment2>();
			}

			materialType = _viewSegments2ById[segmentsId].MaterialType;
			return _viewSegments2ById[segmentsId].Segments;
		}

		/// <summary>
		/// Adds a text to this markup for given perspective view
		/// </summary>
		/// <param name="offset">
		/// Offset for view text.
		/// </param>
		/// <param name="text">
		/// The markup text added to this markup.
		/// </param>
		/// <returns>
		/// Returns the id of text added to this markup for given view.
		/// </returns>
		public Int32 AddViewText(Vector2 offset, string text)
		{
			if (text == null)
			{
				// Only null is rejected; an empty string is stored and gets an id.
				return -1;
			}

			_viewTextsById.Add(++_dictionaryId, new MarkupText2(offset, text));
			return _dictionaryId;
		}

		/// <summary>
		/// Returns a text saved with the specified id.
		/// </summary>
		/// <param name="textId">
		/// The id of the markup text for the specified view.
		/// </param>
		/// <param name="offset">
		/// Offset for view text.
		/// </param>
		/// <param name="text">
		/// Markup text of the model entity.
		/// </param>
		/// <returns>
		/// Returns true if the text was found saved with the specified id for the specified view, false otherwise.
		/// </returns>
		public Boolean GetViewText(Int32 textId, out Vector2 offset, out String text)
		{
			if (!_viewTextsById.ContainsKey(textId))
			{
				// On a miss the outputs are set to defaults because out parameters must be
				// assigned.
				offset = new Vector2();
				text = null;
				return false;
			}

			offset = _viewTextsById[textId].Offset;
			text = _viewTextsById[textId].Text;

			return true;
		}

		#endregion

	}
}
