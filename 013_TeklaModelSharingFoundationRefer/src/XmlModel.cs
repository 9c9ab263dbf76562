/*
 * Parses one Model element. The Guid attribute gives the identifier, a Name child gives the name,
 * and each Version child is parsed by XmlVersion, in document order. Any other attribute or child
 * name throws ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class XmlModel 
    {
        internal XmlModel(XmlNode modelNode)
        {
            foreach (XmlAttribute attribute in modelNode.Attributes)
            {
                switch (attribute.Name)
                {
                    case "Guid":
                        {
                            // A malformed value makes the Guid constructor throw FormatException.
                            _identifier = new Guid(attribute.Value);
                        }
                        break;
                    default:
                        throw new ArgumentException("invalid xml");
                }
            }

            // ChildNodes also includes comment nodes. Their name is #comment, which falls to the
            // default case and throws.
            foreach (XmlNode childNode in modelNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Name":
                        {
                            // A repeated Name element overwrites the earlier one. If there is
                            // none, the field keeps its initializer value.
                            _name = childNode.InnerText;
                        }
                        break;
                    case "Version":
                        {
                            _versions.Add(new XmlVersion(childNode));
                        }
                        break;
                    default:
                        throw new ArgumentException("invalid xml");
                }
            }
        }

        private readonly Guid _identifier;

        public string Name
        {
            get { return _name; }
        }

        public Guid Identifier
        {
            get { return _identifier; }
        }

        private readonly string _name = string.Empty;

        private readonly List<XmlVersion> _versions = new List<XmlVersion>();

        public IEnumerable<XmlVersion> Versions
        {
            get { return _versions; }
        }
    }
}
