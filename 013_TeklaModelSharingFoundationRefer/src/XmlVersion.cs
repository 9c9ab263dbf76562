/*
 * Parses one Version element the same way XmlModel parses a model: a Guid attribute for the
 * identifier, a Name child, and ReferenceFile children parsed by XmlReferenceFile and kept in
 * document order. An unknown attribute or child name throws ArgumentException, and that exception
 * reaches XmlProject's constructor, so one bad ReferenceFile stops the whole project from loading.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class XmlVersion
    {
        internal XmlVersion(XmlNode versionNode)
        {
            foreach (XmlAttribute attribute in versionNode.Attributes)
            {
                switch (attribute.Name)
                {
                    case "Guid":
                        {
                            _identifier = new Guid(attribute.Value);
                        }
                        break;
                    default:
                        throw new ArgumentException("invalid xml");
                }
            }

            foreach (XmlNode childNode in versionNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "Name":
                        {
                            _name = childNode.InnerText;
                        }
                        break;
                    case "ReferenceFile":
                        {
                            // A version with no ReferenceFile children has an empty list, and
                            // XmlProject.Load then adds no DataSetIdentifier for it.
                            _referenceFiles.Add(new XmlReferenceFile(childNode));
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

        /// <summary>
        /// Keeps its initializer value when there is no Name child. If there are several, the last
        /// one wins.
        /// </summary>
        private readonly string _name = string.Empty;

        private readonly List<XmlReferenceFile> _referenceFiles = new List<XmlReferenceFile>();

        public IEnumerable<XmlReferenceFile> ReferenceFiles
        {
            get { return _referenceFiles; }
        }
    }
}
