/*
 * An immutable property set made of a Guid, a name, a description and a collection of property
 * objects. The properties are wrapped in an Ifc2X3PropertyCollection, and equality and hashing
 * defer to that collection. This makes the whole set a value object that can be compared and used
 * as a key.
 */
using System;
using System.Collections.Generic;
using System.Text;

#pragma warning disable 1591 //there is a lot of public API without XML comments
namespace Tekla.ModelSharingFoundation.Data
{
    public sealed class Ifc2X3PropertySet : IEquatable<Ifc2X3PropertySet>
    {
        /// <summary>
        /// Class containing information about an Ifc Property set.
        /// </summary>

        private readonly Guid _propertySetGuid;
        private readonly String _name;
        private readonly String _description;
        private readonly Ifc2X3PropertyCollection _propertyCollection;

        public Ifc2X3PropertySet(Guid propertySetGuid, String name, String description, IEnumerable<Object> properties)
        {
            _propertySetGuid = propertySetGuid;
            _name = name;
            _description = description;
            // The incoming sequence is handed to Ifc2X3PropertyCollection once, and Properties
            // exposes that same collection instance.
            _propertyCollection = new Ifc2X3PropertyCollection(properties);
        }

        /// <summary>
        /// Gets the guid of the property set.
        /// </summary>
        public Guid PropertySetGuid
        {
            get { return _propertySetGuid; }
        }

        /// <summary>
        /// Gets the name of the property set.
        /// </summary>
        public String Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the description of the property set.
        /// </summary>
        public String Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Gets the the properties of the property set.
        /// </summary>
        public IEnumerable<Object> Properties
        {
            get { return _propertyCollection; }
        }

        #region IEquatable<Ifc2X3PropertySet> Members

        public bool Equals(Ifc2X3PropertySet other)
        {
            // The Guid and the name are compared with instance Equals, so a null name here throws.
            // The description goes through the static String.Equals, so two null descriptions are
            // equal. The property comparison is whatever Ifc2X3PropertyCollection.Equals defines.
            return this._propertySetGuid.Equals(other._propertySetGuid) &&
                this._name.Equals(other._name) && 
                String.Equals(this._description, other._description) &&
                this._propertyCollection.Equals(other._propertyCollection);
        }

        #endregion

        public override int GetHashCode()
        {
            int result = this._propertySetGuid.GetHashCode();
            result ^= this._name.GetHashCode();
            // A null description contributes 0, matching the null-tolerant comparison in Equals.
            result ^= this._description == null ? 0 : this._description.GetHashCode();
            result ^= this._propertyCollection.GetHashCode();
            return result;
        }

        public override bool Equals(Object obj)
        {
            return (obj is Ifc2X3PropertySet) && Equals((Ifc2X3PropertySet)obj);
        }

        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.AppendFormat("{0} {1} ", _name, _description);
            foreach (Object property in _propertyCollection)
            {
                // Each property goes on its own line after a tab-newline prefix. It is printed
                // with its own ToString, so an empty collection leaves only the name and
                // description.
                builder.AppendFormat("\t\n{0}", property);
            }

            return builder.ToString();
        }
    }
}
