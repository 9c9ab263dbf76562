namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcOrganization
    /// </summary>
    public class Ifc2X3Organization
    {
        /// <summary>
        /// All four values are plain strings set once in the constructor. None is checked, so any
        /// of them may be null or empty.
        /// </summary>
        private readonly string _description;
        private readonly string _id;
        private readonly string _name;
        private readonly string _roles;

        /// <summary>
        /// Creates an instance of Ifc2X3Organization
        /// </summary>
        /// <param name="id">An identifier, used to identify the Organization within a particular context.</param>
        /// <param name="name">The name used to identify the organization.</param>
        /// <param name="description">A word, phrase, or sentence describing and identifying the Organization.</param>
        /// <param name="roles">A list of the roles of people in the organization. The list contains the English names (as taken from IFC) of the roles separated by semicolon.</param>
        public Ifc2X3Organization(string id, string name, string description, string roles)
        {
            // The parameters are all strings, in the order id, name, description, roles, so
            // swapped arguments compile silently.
            _id = id;
            _name = name;
            _description = description;
            // Roles stays one string and splitting is up to the caller. For example,
            // "Architect;Engineer" splits on the semicolon into two roles.
            _roles = roles;
        }

        /// <summary>An identifier, used to identify the Organization within a particular context.</summary>
        public string Id
        {
            get { return _id; }
        }

        /// <summary>The name used to identify the organization.</summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>A word, phrase, or sentence describing and identifying the Organization.</summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary> A list of the roles of people in the organization. The list contains the English names (as taken from IFC) of the roles separated by semicolon.</summary>
        public string Roles
        {
            get { return _roles; }
        }
    }
}
