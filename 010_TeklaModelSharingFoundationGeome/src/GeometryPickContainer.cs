/*
 * Wraps 3D segments and triangles handed in by internal code and exposes them read-only. The
 * sequences are stored as given, without copying or enumerating them.
 */
using System.Collections.Generic;
using Tekla.Common.Geometry;

namespace Tekla.ModelSharingFoundation.GeometricModel
{
    public class GeometryPickContainer
    {
        private readonly IEnumerable<Segment3> _segments;
        private readonly IEnumerable<Triangle3> _triangles;

        internal GeometryPickContainer(IEnumerable<Segment3> segments, IEnumerable<Triangle3> triangles)
        {
            _segments = segments;
            _triangles = triangles;
        }

        public IEnumerable<Segment3> Segments
        {
            get { return _segments; }
        }

        public IEnumerable<Triangle3> Triangles
        {
            get { return _triangles; }
        }
    }
}
