using System.Xml.Serialization;

namespace Eldanix.Format.Custom.OMG
{
    #region Diagram > A model diagram 

    /// <summary>
    /// The root element is written only as a BPMNPlane element. XmlSerializer cannot serialize any
    /// other DiagramElement subtype placed in rootElement.
    /// </summary>
    public abstract class Diagram
    {
        [XmlAttribute]
        public string name;
        [XmlAttribute]
        public string documentation;
        /// <summary>
        /// A float value type, so resolution is always written, as 0 when it is unset.
        /// </summary>
        [XmlAttribute]
        public float resolution;
        //Cross-reference of actual diagrams
        [XmlElement("BPMNPlane", typeof(BPMNPlane))]
        public DiagramElement rootElement; //Root node

        //Possible options (currently unsupported)
        public Style[] ownedStyle;
    }

    #endregion Diagrams

    #region Style elements (currently not supported)

    //Style format - currently not supported
    public abstract class Style
    {
    }
    #endregion

    #region Diagram Elemements > These are all the visual elements.

    /// <summary>
    /// This type is abstract and has no members. The serializer knows a concrete subtype only
    /// through a type mapping, such as the BPMNPlane one on Diagram.rootElement.
    /// </summary>
    public abstract class DiagramElement
    {
    }
    #endregion

    #region Datastructures > Newly Implemented

    /// <summary>
    /// A way to size and position a DI Edge
    /// </summary>
    [XmlType("waypoint", Namespace = "http://www.omg.org/spec/DD/20100524/DI")]
    public class Point
    {
        [XmlAttribute]
        public float x;
        [XmlAttribute]
        public float y;
    }

    /// <summary>
    /// Represents a rectangle of width and height, starting at the pacific coordinate of x and y.
    /// </summary>
    public class Bounds
    {
        /// <summary>
        /// All four are XML attributes. Width and height extend from the x and y corner, so x=10
        /// and width=100 span from 10 to 110.
        /// </summary>
        [XmlAttribute]
        public float height;
        [XmlAttribute]
        public float width;
        [XmlAttribute]
        public float x;
        [XmlAttribute]
        public float y;
    }

    /// <summary>
    /// Defines the style within a BPMND plane
    /// </summary>
    public class BPMNLabelStyle
    {
        /// <summary>
        /// Identifies the font otuline used for the Diagram Node Labels
        /// </summary>
        public Font font;
    }

    /// <summary>
    /// Defines a font for rendering diagram node labels
    /// </summary>
    public class Font
    {
        //Name of the font
        public string name;
        //size, floating point >0
        public float size;
        //BOOLEAN STYLE
        public bool isBold;
        //BOOLEAN STYLE
        public bool isItalic;
        //BOOLEAN STYLE
        public bool isUnderline;
        //BOOLEAN STYLE
        public bool isStrikeThrough;
    }
    #endregion
}
