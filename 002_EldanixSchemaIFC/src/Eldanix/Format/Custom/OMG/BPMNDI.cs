/*
 * Declares the BPMN diagram-interchange classes, which tie each shape, edge or plane to a
 * process-model element through the string in its bpmnElement attribute.
 */
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
	[XmlType("BPMNDiagram", Namespace = "http://www.omg.org/spec/BPMN/20100524/DI")]
	public class BPMNDiagram : Diagram
	{
	}

	public class BPMNPlane : Plane
	{
		[XmlAttribute]
		public string bpmnElement;
	}

	public class BPMNShape : LabeledShape
	{
		[XmlAttribute]
		public string bpmnElement;

		[XmlAttribute]
		public bool isHorizontal;

		/// <summary>
		/// These flags are always written, so an unset one appears as false.
		/// </summary>
		[XmlAttribute]
		public bool isExpanded;

		[XmlAttribute]
		public bool isMarkerVisible;

		[XmlAttribute]
		public bool isMessageVisible;

		[XmlAttribute]
		public ParticipantBandKind participantBandKind;

		[XmlAttribute]
		public string choreographyActivityShape;
	}

	public class BPMNEdge : LabeledEdge
	{
		[XmlAttribute]
		public string bpmnElement;

		[XmlAttribute]
		public MessageVisibleKind messageVisibleKind;
	}

	public class BPMNLabel : Label
	{
	}
}
