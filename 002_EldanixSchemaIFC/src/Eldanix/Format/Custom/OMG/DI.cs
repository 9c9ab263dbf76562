/*
 * Declares diagram-interchange base classes. A plane lists shapes and edges, shapes carry Bounds,
 * edges carry waypoints, and Bounds and waypoint are bound to their own namespaces.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
	public abstract class Node : DiagramElement
	{
	}

	public abstract class Edge : DiagramElement
	{
		public DiagramElement source;
		public DiagramElement target;

		[XmlElement("waypoint", typeof(Point), Namespace = "http://www.omg.org/spec/DD/20100524/DI")]
		public List<Point> waypoint = new List<Point>();
	}

	public class Plane : Node
	{
		/// <summary>
		/// Only BPMNShape and BPMNEdge elements are recognized, each mapped to its class and listed
		/// directly under the plane.
		/// </summary>
		[XmlElement("BPMNShape", typeof(BPMNShape))]
		[XmlElement("BPMNEdge", typeof(BPMNEdge))]
		public List<DiagramElement> planeElement = new List<DiagramElement>();
	}

	public class Shape : Node
	{
		[XmlElement("Bounds", typeof(Bounds), Namespace = "http://www.omg.org/spec/DD/20100524/DC")]
		public Bounds bounds;
	}

	public class LabeledShape : Shape
	{
		public Label ownedLabel;
	}

	public class LabeledEdge : Edge
	{
		public Label ownedLabel;
	}

	public class Label : Node
	{
	}
}
