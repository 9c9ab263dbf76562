using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
	/// <summary>
	/// ReferenceObjectCorner holds information about a corner <see cref="Vector3"/> of a reference object and the list of edges meeting there.
	/// </summary>
	public class ReferenceObjectCorner
	{
		private readonly Vector3 _position;
		private readonly IEnumerable<Segment3> _edges;

		/// <summary>
		///  ReferenceObjectCorner
		/// </summary>
		/// <param name="position"></param>
		/// <param name="edges"></param>
		public ReferenceObjectCorner(Vector3 position, IEnumerable<Segment3> edges)
		{
			_position = position;
			// The sequence is kept as given, not copied. A lazy sequence is re-evaluated on each
			// enumeration, and null stays null.
			_edges = edges;
		}

		/// <summary>
		/// Position.
		/// </summary>
		public Vector3 Position
		{
			get { return _position; }
		}

		/// <summary>
		/// Edges
		/// </summary>
		public IEnumerable<Segment3> Edges
		{
			get { return _edges; }
		}
	}
}
