using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Represents a read-only data structure that corresponds to the Ifc2X3 IfcComplexProperty
    /// </summary>
    public class Ifc2X3ComplexProperty : System.IEquatable<Ifc2X3ComplexProperty>
    {
        private readonly string _name;
        private readonly string _description;
        private readonly string _usageName;
        /// <summary>
        /// Properties are held through an Ifc2X3PropertyCollection built once from the passed
        /// sequence; Properties exposes it as IEnumerable&lt;object&gt;.
        /// </summary>
        private readonly Ifc2X3PropertyCollection _propertyCollection;

        /// <summary>
        /// Creates an instance of Ifc2X3ComplexProperty
        /// </summary>
        /// <param name="name">The name of the object as it is available in IFC file.</param>
        /// <param name="description">An explanatory comment to clarify the use of the object as it is available in IFC file.</param>
        /// <param name="usageName">Identifies the entity to which the complex property is intended to relate. The name should be taken from the relating entity.</param>
        /// <param name="properties">A sequence of properties that comprise this complex property.</param> 
        public Ifc2X3ComplexProperty(string name, string description, string usageName, IEnumerable<object> properties)
        {
            _name = name;
            _description = description;
            _usageName = usageName;
            // Each item is typed as object, so callers must type-test every property they read.
            _propertyCollection = new Ifc2X3PropertyCollection(properties);
        }

        /// <summary>The name of the object as it is available in IFC file.</summary> 
        public string Name
        {
            get { return _name; }
        }

        /// <summary>An explanatory comment to clarify the use of the object as it is available in IFC file.</summary> 
        public string Description
        {
            get { return _description; }
        }

        /// <summary>Identifies the entity to which the complex property is intended to relate. The name should be taken from the relating entity.</summary> 
        public string UsageName
        {
            get { return _usageName; }
        }

        /// <summary>A sequence of properties that comprise this complex property.</summary> 
        public IEnumerable<object> Properties
        {
            get { return _propertyCollection; }
        }

        /// <summary>Evaluates equality with other Ifc2X3ComplexProperty instance by comparing the values of all members.</summary>
        public bool Equals(Ifc2X3ComplexProperty other)
        {
            return (_name.Equals(other._name) && 
                    string.Equals(_description, other._description) &&
                    _propertyCollection.Equals(other._propertyCollection));
        }

        /// <summary>Returns the hashcode for this instance.</summary>
        public override int GetHashCode()
        {
            // The hash uses the same three members that Equals compares, so instances equal by
            // Equals hash alike as long as those members' own hashes are consistent.
            return (_name.GetHashCode() ^
                    (_description == null ? 0 : _description.GetHashCode()) ^
                    _propertyCollection.GetHashCode());
        }

        /// <summary>Evaluates equality with other object.</summary>
        public override bool Equals(object obj)
        {
			// The type test also rejects null, so the typed overload gets only a non-null
			// instance.
			return obj is Ifc2X3ComplexProperty && Equals((Ifc2X3ComplexProperty) obj);
        }

        /// <summary>String representation</summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // The name and description are each followed by a space. Each property then follows,
            // preceded by a tab and a newline. With name "P", description "D" and properties X and
            // Y, the text is "P D ", then tab, newline, "X", then tab, newline, "Y".
            builder.AppendFormat("{0} {1} ", _name, _description);
            foreach (var property in _propertyCollection)
            {
                // Each property is formatted with its own ToString; a null property writes an
                // empty string.
                builder.AppendFormat("\t\n{0}", property);
            }
            return builder.ToString();
        }
    }
}
