/*
 * XML-serialisable BPMN 2.0 model types, with XmlAttribute marking the fields written as
 * attributes rather than child elements. BaseElement supplies the id attribute that Relationship,
 * CorrelationKey, ParticipantMultiplicity and Rendering inherit, while Import and Extension stand
 * alone.
 */
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
    // The base element, the leaf elements and the enumerations of BPMN 2.0 that the other files name.

    public abstract class BaseElement
    {
        [XmlAttribute]
        public string id;
    }

    public class Import
    {
        [XmlAttribute] public string importType;
        [XmlAttribute] public string location;
        /// <summary>
        /// The @ prefix lets the C# keyword be a field name, and the explicit attribute name keeps
        /// the XML attribute spelled namespace.
        /// </summary>
        [XmlAttribute("namespace")] public string @namespace;
    }

    public class Extension
    {
        [XmlAttribute] public string definition;
        [XmlAttribute] public bool mustUnderstand;
    }

    public class Relationship : BaseElement
    {
        [XmlAttribute] public string type;
    }

    public class CorrelationKey : BaseElement
    {
        /// <summary>
        /// Having no XmlAttribute, name is written as a child element, unlike its sibling fields.
        /// </summary>
        public string name;
    }

    public class ParticipantMultiplicity : BaseElement
    {
        [XmlAttribute] public int minimum;
        [XmlAttribute] public int maximum;
    }

    public class Rendering : BaseElement
    {
    }

    /// <summary>
    /// An element a message flow can connect.
    /// </summary>
    public interface InteractionNode
    {
    }

    public enum AdHocOrdering { Parallel, Sequential }
    public enum AssociationDirection { None, One, Both }
    public enum EventGatewayType { Exclusive, Parallel }
    public enum GatewayDirection { Unspecified, Converging, Diverging, Mixed }
    public enum ItemKind { Information, Physical }
    public enum MultiInstanceBehavior { None, One, All, Complex }
    public enum ProcessType { None, Public, Private }
    /// <summary>
    /// XmlSerializer writes an enum value as its member name, so these lower-case, underscored
    /// names are the text that appears in XML.
    /// </summary>
    public enum MessageVisibleKind { initiating, non_initiating }
    public enum ParticipantBandKind { top_initiating, middle_initiating, bottom_initiating, top_non_initiating, middle_non_initiating, bottom_non_initiating }
}
