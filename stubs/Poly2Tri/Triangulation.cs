// Stand-in for the triangulation library Poly2Tri, which was compiled into the schema assembly and
// is in no registry: only the members the schema's Poly2Tri files call, written from their callers.
// Built into 002's assembly (see Eldanix.Schema.IFC.csproj), internal as the library's types were.
using System.Collections.Generic;

namespace Poly2Tri
{
    internal enum TriangulationMode
    {
        Unconstrained,
        Constrained,
        Polygon,
    }

    internal class TriangulationPoint
    {
        public double X;
        public double Y;

        /// <summary>
        /// The constraint edges that end at this point.
        /// </summary>
        public List<TriangulationConstraint> Edges { get; private set; }

        public void AddEdge(TriangulationConstraint edge)
        {
            if (Edges == null)
                Edges = new List<TriangulationConstraint>();
            Edges.Add(edge);
        }
    }

    /// <summary>
    /// An edge the triangulation must keep, from P to Q.
    /// </summary>
    internal class TriangulationConstraint
    {
        public TriangulationPoint P;
        public TriangulationPoint Q;
    }

    internal class DelaunayTriangle
    {
    }

    internal abstract class TriangulationContext
    {
    }
}
