/*
 * Reads a project XML file in two stages. The constructor loads the document and builds a tree of
 * XmlModel, XmlVersion and XmlReferenceFile objects; Load then turns that tree into a Project that
 * holds Model, ModelVersion and DataSetIdentifier objects. Load carries over only names and Guids:
 * a reference file contributes just its Guid, and Project.DataSets is left unfilled.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Tekla.ModelSharingFoundation.ReferenceModelDatabase
{
    public class XmlProject
    {
        public XmlProject(string fileName)
        {
            using (XmlReader xmlReader = XmlReader.Create(fileName))
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.Load(xmlReader);
                XmlElement documentElement = xmlDocument.DocumentElement;
                // The root element must have the local name Project, otherwise the constructor
                // throws ArgumentException.
                if(documentElement == null || documentElement.LocalName != "Project")
                {
                    throw new ArgumentException("invalid file");
                }
                // GetAttribute returns an empty string when the Guid attribute is missing, and the
                // Guid constructor rejects that with FormatException. Other attributes on the root
                // element are not checked.
                _identifier = new Guid(documentElement.GetAttribute("Guid"));
                foreach (XmlNode childNode in documentElement.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "Name":
                            {
                                _name = childNode.InnerText;
                            }
                            break;
                        case "Model":
                            {
                                _models.Add(new XmlModel(childNode));
                            }
                            break;
                        default:
                            throw new ArgumentException("invalid xml");
                    }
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

        private readonly List<XmlModel> _models = new List<XmlModel>();

        public IEnumerable<XmlModel> Models
        {
            get { return _models; }
        }

        public static Project Load(string fileName)
        {
            var xmlProject = new XmlProject(fileName);
            var project = new Project(xmlProject.Identifier, xmlProject.Name);

            // Each object is added to its parent's collection before its children are built, and
            // each child gets a reference to its parent. For example, 2 models with 3 versions
            // each and 2 reference files per version give 2 models, 6 versions and 12 identifiers.
            foreach (XmlModel xmlModel in xmlProject.Models)
            {
                var model = new Model(project, xmlModel.Name, xmlModel.Identifier);
                project.ModelCollection.Add(model);
                foreach (XmlVersion xmlVersion in xmlModel.Versions)
                {
                    var version = new ModelVersion(model, xmlVersion.Name, xmlVersion.Identifier);
                    model.VersionCollection.Add(version);
                    foreach (XmlReferenceFile xmlReferenceFile in xmlVersion.ReferenceFiles)
                    {
                        var dataSetIdentifier = new DataSetIdentifier(version, xmlReferenceFile.Identifier);
                        version.DataSetIdentifierCollection.Add(dataSetIdentifier);
                    }
                }

            }
            return project;
        }
    }
}
