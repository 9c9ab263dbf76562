/*
 * Records that two entities clash, carrying only the two entities and the intersection segments,
 * with no depth or points. It is built once and then read. Its layout matches Clash minus the
 * numeric data.
 */
using System.Collections.Generic;
using Tekla.ModelSharingFoundation.Data;
using Tekla.Common.Geometry;
namespace Tekla.ModelSharingFoundation.Data.Analysis
{
	public class ComplexClash
	{
		private readonly object _firstEntity;
		private readonly object _secondEntity;
		private readonly List<Segment3> _segments;

		public ComplexClash(object firstEntity, object secondEntity, IEnumerable<Segment3> segments)
		{
			_firstEntity = firstEntity;
			_secondEntity = secondEntity;
			// The caller's segments are copied into a new list. A null argument gives an empty
			// list, so Segments is never null. The property hands back this same list, so callers
			// can change it.
			_segments = new List<Segment3>();
			if (segments != null)
			{
				foreach (var segment in segments)
				{
					_segments.Add(segment);
				}
			}
		}


		[System.Obsolete("Use property FirstEntity instead")]
		public object FirstObject
		{
			get { return _firstEntity; }
		}

		[System.Obsolete("Use property SecondEntity instead")]
		public object SecondObject
		{
			get { return _secondEntity; }
		}
		public object FirstEntity
		{
			get { return _firstEntity; }
		}
		public object SecondEntity
		{
			get { return _secondEntity; }
		}

		public ICollection<Segment3> Segments
		{
			get { return _segments; }
		}
		public override string ToString()
		{
			return string.Format("Complex clash between {0} and {1}", _firstEntity, _secondEntity);
		}
	}
}
