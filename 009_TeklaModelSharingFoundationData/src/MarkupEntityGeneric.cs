using System;
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{

	/// <summary>
	/// Represents an in model generic markup entity.
	/// This entity contains two lists of segments, one consist 3 dimensions and the other only 2 dimensions
	/// 
	/// This entity can be used also for 2d drawing markup where segments are consisted of 2 dimensions (for 2d drawings z dimension is always 0)
	/// and for crate purposes by giving also the location for the 2d segments.
	/// 
	/// The lists of segments can also contain (still) model element/assembly/item specific markup texts with some offset (2 dimensions) from the
	/// original text position
	/// 
	/// The functionality here is defined so that
	/// users could define (build up of) their own markup entity why no "drawing" specific properties are part of this type 
	/// 
	/// IDs are given to the segments and text.
	/// 
	/// Usage in drawing tools is something like:
	/// 
	/// MarkupEntityGeneric entity = new MarkupEntityGeneric(position);
	/// 
	/// int segmentId = entity.AddSegments2(location, segments);
	/// 
	/// </summary>
	public class MarkupEntityGeneric : MarkupEntity
	{

		#region private attributes

		/// <summary>
		/// 3D segments carry no ids and cannot be fetched or removed individually.
		/// </summary>
		private readonly List<Segment3> _segments3;

		private readonly Dictionary<int, MarkupSegments25> _segments25ById;

		private readonly Dictionary<int, MarkupText25> _textsById;

		/// <summary>
		/// Shared by 2D segment groups and texts, so ids are unique across both; the first id
		/// handed out is 1.
		/// </summary>
		private int _dictionaryId;

		#endregion

		#region constructor

		/// <summary>
		/// Creates an instance of MarkupEntityGeneric
		/// </summary>
		public MarkupEntityGeneric(PositionVector? position)
		{
			Position = position;
			_segments3 = new List<Segment3>();
			_segments25ById = new Dictionary<int, MarkupSegments25>();
			_textsById = new Dictionary<int, MarkupText25>();
			_dictionaryId = 0;
		}
		#endregion

		#region properties

		/// <summary>
		/// Returns all 3D segments
		/// </summary>
		public IEnumerable<Segment3> Segments3
		{
			// Returns the internal list itself, so a caller can cast it and change it.
			get { return _segments3; }
		}

		/// <summary>
		/// Returns drawing view segments IDs
		/// </summary>
		public IEnumerable<Int32> Segments2IdCollection
		{
			get { return _segments25ById.Keys; }
		}

		/// <summary>
		/// Returns all markup text IDs
		/// </summary>
		public IEnumerable<Int32> MarkupTextsIdCollection
		{
			get { return _textsById.Keys; }
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Add a collection of 3D segments to this markup. These segments are not tied to any layout point of location
		/// </summary>
		/// <param name="segments">
		/// The collection of segments added to this markup.
		/// </param>
		public void AddSegments3(IEnumerable<Segment3> segments)
		{
			// No empty check and no id; a null sequence throws from AddRange.
			_segments3.AddRange(segments);
		}

		/// <summary>
		/// Adds a collection of 2 D segments to this markup for given location
		/// </summary>
		/// <param name="location">
		/// Represents the location in model coordinates 
		/// </param>
		/// <param name="segments">
		/// The collection of segments added to this markup for given view
		/// </param>
		/// <returns>
		/// Returns the id of segment collection added to this markup.
		/// </returns>
		public Int32 AddSegments2(PositionVector location, IEnumerable<Segment2> segments)
		{
			// Copying the input lets the emptiness check avoid consuming the caller's sequence
			// twice for the count; the original sequence is still what gets stored.
			var testSegments = new List<Segment2>(segments);

			if (testSegments.Count <= 0)
			{
				// Empty input returns -1 without using up an id.
				return -1;
			}

			// Material type is always Primary here; this method offers no other choice.
			_segments25ById.Add(++_dictionaryId, new MarkupSegments25(location, segments, MarkupMaterialType.Primary));
			return _dictionaryId;
		}

		/// <summary>
		/// Returns a collection of view segments saved with the specified id.
		/// </summary>
		/// <param name="segmentsId">
		/// The id of the segment collection.
		/// </param>
		/// <param name="location">
		/// out parameter containing the location of again; 'layoutpoint' in drawing coordinate system
		/// </param>
		/// <returns>
		/// Returns all view segments having the specified id.
		/// </returns>
		public IEnumerable<Segment2> GetSegments2(Int32 segmentsId, out PositionVector location)
		{
			if (!_segments25ById.ContainsKey(segmentsId))
			{
				// An unknown id yields a default location and an empty list, which callers cannot
				// tell apart from a real entry at the origin.
				location = new PositionVector();
				return new List<Segment2>();
			}

			location = _segments25ById[segmentsId].Location;

			return _segments25ById[segmentsId].Segments;
		}

		/// <summary>
		/// Adds a markup text to this markup and tied it to location
		/// </summary>
		/// <param name="location">
		/// Represents the location in model coordinates 
		/// </param>
		/// <param name="offset">
		/// Offset for markup text from designated location
		/// </param>
		/// <param name="text">
		/// The markup text added to this markup.
		/// </param>
		/// <returns>
		/// Returns the id of text added to this markup for given view.
		/// </returns>
		public Int32 AddMarkupText(PositionVector location, Vector2 offset, string text)
		{
			if (text == null)
			{
				// Only null text is rejected; an empty string is accepted and given an id.
				return -1;
			}

			_textsById.Add(++_dictionaryId, new MarkupText25(location, offset, text));
			return _dictionaryId;
		}

		/// <summary>
		/// Returns a text saved with the specified id.
		/// </summary>
		/// <param name="textId">
		/// The id of the markup text for the specified view.
		/// </param>
		/// <param name="location">
		/// out parameter containing the location of again; 'layoutpoint' in drawing coordinate system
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
		public Boolean GetMarkupText(Int32 textId, out PositionVector location, out Vector2 offset, out String text)
		{
			if (!_textsById.ContainsKey(textId))
			{
				// All out values must be assigned on a miss; text is null, so callers should check
				// the return value.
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

		#endregion

	}
}
