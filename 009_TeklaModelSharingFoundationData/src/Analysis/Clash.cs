/*
 * Holds one clash result between two entities: the two entities, a penetration depth, two points
 * and the intersection segments. Everything is set once in the constructor and then only read.
 * ComplexClash and CutThrough follow the same shape, but without the depth and the points.
 */
using System.Collections.Generic;
using Tekla.ModelSharingFoundation.Data;
using Tekla.Common.Geometry;
namespace Tekla.ModelSharingFoundation.Data.Analysis
{
	public class Clash
	{
		/// <summary>
		/// The entities are typed as object, so any model item can take part. ToString shows them
		/// through their own ToString output.
		/// </summary>
		private readonly object _firstEntity;
		private readonly object _secondEntity;
		private readonly double _penetrationDepth;
		private readonly PositionVector _firstPoint;
		private readonly PositionVector _secondPoint;
		private readonly List<Segment3> _segments;

		public Clash(object firstEntity, object secondEntity, double penetrationDepth, PositionVector firstPoint, PositionVector secondPoint, IEnumerable<Segment3> segments)
		{
			_firstEntity = firstEntity;
			_secondEntity = secondEntity;
			_penetrationDepth = penetrationDepth;
			_firstPoint = firstPoint;
			_secondPoint = secondPoint;
			// The segments are copied into a new list. A null sequence leaves the list empty
			// instead of failing, so Segments never returns null.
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
		/// This obsolete alias reads the same field as FirstEntity, so the two always return the
		/// same object.
		/// </summary>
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

		public double PenetrationDepth
		{
			get { return _penetrationDepth; }
		}

		public PositionVector FirstPoint
		{
			get { return _firstPoint; }
		}

		public PositionVector SecondPoint
		{
			get { return _secondPoint; }
		}

		/// <summary>
		/// This returns the internal list itself. Adding or removing items through it changes this
		/// clash for every other reader.
		/// </summary>
		public ICollection<Segment3> Segments
		{
			get { return _segments; }
		}

		public override string ToString()
		{
			// The depth is wrapped in a LengthMeasure, so its text comes from that type's
			// formatting and not from the raw double.
			return string.Format("Clash between {0} and {1} with penetration depth {2}", _firstEntity, _secondEntity, new LengthMeasure(_penetrationDepth));
		}
	}
}
