/*
 * Immutable holder for an entity's geometry, kept as two sets of 3D line segments and one set of
 * triangles. The constructor sets all three and the properties return them unchanged.
 */
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.Data
{
	public class EntityGeometry
	{
		private readonly IEnumerable<Segment3> _lines;
		private readonly IEnumerable<Segment3> _fullLines;
		private readonly IEnumerable<Triangle3> _triangles;
		
		/// <summary>
		/// The sequences are stored as passed, not copied, so later changes to a caller's list or a
		/// deferred query show through the properties.
		/// </summary>
		public EntityGeometry(IEnumerable<Segment3> lines, IEnumerable<Segment3> fullLines, IEnumerable<Triangle3> triangles)
		{
			_lines = lines;
			_fullLines = fullLines;
			_triangles = triangles;
		}

		public IEnumerable<Segment3> Lines
		{
			get { return _lines; }
		}
				
		public IEnumerable<Segment3> FullLines
		{
			get { return _fullLines; }
		}

		public IEnumerable<Triangle3> Triangles
		{
			get { return _triangles; }
		}
	}
}
