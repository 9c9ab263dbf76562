namespace Poly2Tri
{
	/// <summary>
	/// A constraint edge whose end points are ordered from lower to upper.
	/// </summary>
	internal class SweepConstraint : TriangulationConstraint
	{
		public SweepConstraint(TriangulationPoint a, TriangulationPoint b)
		{
			P = a;
			Q = b;
			// P takes lower Y, ties broken by lower X.
			if (a.Y > b.Y)
			{
				Q = a;
				P = b;
			}
			else if (a.Y == b.Y)
			{
				if (a.X > b.X)
				{
					Q = a;
					P = b;
				}
			}
			// Only Q registers this edge.
			Q.AddEdge(this);
		}
	}
}
