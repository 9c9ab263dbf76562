/*
 * Declares the object model for an mvdXML model view definition, mapped to XML through serializer
 * attributes and to data contracts through DataMember order. Each named entity inherits a common
 * header of identity and authorship attributes from MvdEntity. The root mvdXML holds concept
 * templates and model views. A view holds exchange requirements and concept roots, and roots hold
 * leaf concepts whose requirements carry only a Guid in exchangeRequirement rather than an object.
 * Concepts likewise hold their template as a bare Guid wrapped in MvdTemplateRef, so following
 * either link means searching the loaded lists for a matching Uuid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Eldanix.Schema;

namespace Eldanix.Format.Custom
{
    /// <summary>
    /// Header fields are written as XML attributes. Under data contracts, base members are ordered
    /// before a subclass's own members, which is why each subclass restarts its Order at 0.
    /// </summary>
    public abstract class MvdEntity : SEntity
    {
        [DataMember(Order = 0), XmlAttribute("uuid")]
        public Guid Uuid;

        [DataMember(Order = 1), XmlAttribute("name")]
        public string Name;

        [DataMember(Order = 2), XmlAttribute("code")]
        public string Code;

        [DataMember(Order = 3), XmlAttribute("version")]
        public string Version;

        [DataMember(Order = 4), XmlAttribute("status")]
        public string Status;

        [DataMember(Order = 5), XmlAttribute("author")]
        public string Author;

        [DataMember(Order = 6), XmlAttribute("owner")]
        public string Owner;

        [DataMember(Order = 7), XmlAttribute("copyright")]
        public string Copyright;

        /// <summary>
        /// With no XmlElement or XmlArray attribute, the serializer writes this list as a
        /// Definitions wrapper element, with one child element per item.
        /// </summary>
        [DataMember(Order = 8)]
        public List<MvdDefinition> Definitions;
    }

    [XmlType("mvdXML")]
    public class mvdXML : MvdEntity
    {
        [DataMember(Order = 0)]
        public List<MvdConceptTemplate> Templates;

        [DataMember(Order = 1)]
        public List<MvdModelView> Views;
    }

    [XmlType("ConceptTemplate")]
    public class MvdConceptTemplate : MvdEntity
    {
        [DataMember(Order = 0), XmlAttribute("applicableSchema")]
        public MvdSchemaEnum ApplicableSchema;

        [DataMember(Order = 1), XmlAttribute("applicableEntities")]
        public string ApplicableEntities;

        /// <summary>
        /// Templates nest recursively through this list, so a template tree can be any depth.
        /// </summary>
        [DataMember(Order = 2)]
        public List<MvdConceptTemplate> SubTemplates;
    }

    [XmlType("Definition")]
    public class MvdDefinition : SEntity
    {
        [DataMember(Order = 0), XmlAttribute("lang")]
        public string Lang;

        [DataMember(Order = 1), XmlAttribute("category")]
        public MvdCategoryEnum Category;

        [DataMember(Order = 2), XmlAttribute("title")]
        public string Title;

        [DataMember(Order = 3), XmlAttribute("href")]
        public string Href;

        /// <summary>
        /// XmlText fills this field from the element's text content rather than from an attribute.
        /// </summary>
        [DataMember(Order = 4), XmlText()]
        public string Content;
    }

    /// <summary>
    /// These XmlInclude entries let the serializer write and read the concrete node type wherever a
    /// field is declared as MvdConcept.
    /// </summary>
    [XmlInclude(typeof(MvdConceptLeafNode))]
    [XmlInclude(typeof(MvdConceptNode))]
    public abstract class MvdConcept : MvdEntity
    {
        [DataMember(Order = 0)]
        public MvdTemplateRef Template;
    }
    [XmlType("ExchangeRequirement")]
    public class MvdExchangeRequirement : MvdEntity
    {
    }

    [XmlType("Template")]
    public class MvdTemplateRef : SEntity
    {
        /// <summary>
        /// The Guid is written in string form in the ref attribute. It carries no object, only an
        /// identifier.
        /// </summary>
        [XmlAttribute("ref"), DataMember(Order = 0)]
        public Guid Ref;
    }

    [XmlType("ConceptRoot")]
    public class MvdConceptRoot : MvdEntity
    {
        [DataMember(Order = 0), XmlAttribute("applicableRootEntity")]
        public string ApplicableRootEntity;

        [DataMember(Order = 1), XmlAttribute("category")]
        public string Category;

        [DataMember(Order = 2)]
        public List<MvdConceptLeafNode> Concepts;
    }

    [XmlType("ConceptNode")]
    public class MvdConceptNode : MvdConcept
    {
        [DataMember(Order = 0)]
        public List<MvdConceptLeafNode> SubConcepts;
    }

    [XmlType("ConceptLeafNode")]
    public class MvdConceptLeafNode : MvdConcept
    {
        [DataMember(Order = 0)]
        public List<MvdRequirement> Requirements;
    }

    [XmlType("Requirement")]
    public class MvdRequirement : SEntity
    {
        /// <summary>
        /// Enum fields used as attributes are serialized by member name, so renaming an enum member
        /// changes the XML they accept.
        /// </summary>
        [DataMember(Order = 0), XmlAttribute("applicability")]
        public MvdApplicabilityEnum Applicability;

        [DataMember(Order = 1), XmlAttribute("requirement")]
        public MvdRequirementEnum Requirement;

        [DataMember(Order = 2), XmlAttribute("exchangeRequirement")]
        public Guid ExchangeRequirement;
    }

    [XmlType("ModelView")]
    public class MvdModelView : MvdEntity
    {
        [DataMember(Order = 0), XmlAttribute("applicableSchema")]
        public MvdSchemaEnum ApplicableSchema;

        [DataMember(Order = 1)]
        public List<MvdExchangeRequirement> ExchangeRequirements;

        [DataMember(Order = 2)]
        public List<MvdConceptRoot> Roots;
    }
}
