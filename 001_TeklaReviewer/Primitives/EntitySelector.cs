using System.Xml.Serialization;

namespace Tekla.Reviewer.Primitives
{
    /// <summary>
    /// Selects model entities by its search terms.
    /// </summary>
    public sealed class EntitySelector
    {
        public SearchTerm[] Terms { get; set; }
    }

    /// <summary>
    /// Base of the terms an entity selector is made of.
    /// </summary>
    [XmlInclude(typeof(IdentifierSearchTerm))]
    public abstract class SearchTerm
    {
    }

    /// <summary>
    /// Matches the entities with the given identifiers.
    /// </summary>
    public sealed class IdentifierSearchTerm : SearchTerm
    {
        public string[] Identifiers { get; set; }
    }
}
