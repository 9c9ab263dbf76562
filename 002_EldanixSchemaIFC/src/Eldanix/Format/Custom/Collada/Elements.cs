/*
 * Each class is a shape for XmlSerializer: an unmarked public field maps to a child element of the
 * same name, an [XmlAttribute] field to an attribute, and the [XmlText] field to the element's
 * text. Nothing here parses or checks the values.
 */
using System.Xml.Serialization;

namespace Eldanix.Format.Custom.Collada
{
    // The leaf elements of a COLLADA document that COLLADA.cs names.

    public class asset
    {
        /// <summary>
        /// Dates and the axis name stay as element text, unparsed.
        /// </summary>
        public string created;
        public string modified;
        public string up_axis;
    }

    public class image
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        public string init_from;
    }

    public class geometry
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;

        public mesh mesh;
    }

    public class camera
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string name;
    }

    public class instance_visual_scene
    {
        /// <summary>
        /// In COLLADA, a url of the form #id names the element whose id attribute is id.
        /// </summary>
        [XmlAttribute]
        public string url;
    }

    public class instance_effect
    {
        [XmlAttribute]
        public string url;
    }

    public class instance_node
    {
        [XmlAttribute]
        public string url;
    }

    public class instance_material
    {
        [XmlAttribute]
        public string symbol;

        [XmlAttribute]
        public string target;
    }

    public class newparam
    {
        [XmlAttribute]
        public string sid;
    }

    public class technique
    {
        [XmlAttribute]
        public string sid;
    }

    public class float_array
    {
        [XmlAttribute]
        public string id;

        /// <summary>
        /// Read as given; nothing here compares it with the numbers in values.
        /// </summary>
        [XmlAttribute]
        public int count;

        /// <summary>
        /// All of the element's text, numbers and whitespace together, in one unparsed string.
        /// </summary>
        [XmlText]
        public string values;
    }

    public class param
    {
        [XmlAttribute]
        public string name;

        [XmlAttribute]
        public string type;
    }

    public class input
    {
        [XmlAttribute]
        public string semantic;

        [XmlAttribute]
        public string source;

        /// <summary>
        /// Without the attribute, the field stays 0.
        /// </summary>
        [XmlAttribute]
        public int offset;
    }
}
