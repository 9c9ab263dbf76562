/*
 * Records that one entity cuts through another, together with the segments where they meet. Unlike
 * the clash types, the two entities have distinct roles: the first cuts and the second is cut.
 * Both roles are fixed at construction.
 */
using System.Collections.Generic;
using Tekla.ModelSharingFoundation.Data;
using Tekla.Common.Geometry;
namespace Tekla.ModelSharingFoundation.Data.Analysis
{
	public class CutThrough
	{
		private readonly object _entityThatCuts;
		private readonly object _entityThatIsCut;
		private readonly List<Segment3> _segments;

		public CutThrough(object entityThatCuts, object entityThatIsCut, IEnumerable<Segment3> segments)
		{
			_entityThatCuts = entityThatCuts;
			_entityThatIsCut = entityThatIsCut;
			// The segments are copied into a new list, and null input gives an empty one. Changing
			// the source sequence later does not affect this object.
			_segments = new List<Segment3>();
			if (segments != null)
			{
				foreach (var segment in segments)
				{
					_segments.Add(segment);
				}
			}
		}


		/// <summary>
		/// The obsolete aliases return the same fields as EntityThatCuts and EntityThatIsIsCut.
		/// </summary>
		[System.Obsolete("Use property EntityThatCuts instead")]
		public object ObjectThatCuts
		{
			get { return _entityThatCuts; }
		}

		[System.Obsolete("Use property EntityThatIsIsCut instead")]
		public object ObjectThatIsIsCut
		{
			get
			{
				return _entityThatIsCut;
			}
		}

		public object EntityThatCuts
		{
			get { return _entityThatCuts; }
		}
		public object EntityThatIsIsCut
		{
			get
			{
				return _entityThatIsCut;
			}
		}

		public ICollection<Segment3> Segments
		{
			get { return _segments; }
		}

		public override string ToString()
		{
			// Argument order decides the wording: the cutting entity comes first, then the entity
			// that is cut.
			return string.Format("{0} cuts through {1}", _entityThatCuts, _entityThatIsCut);
		}
	}
}
