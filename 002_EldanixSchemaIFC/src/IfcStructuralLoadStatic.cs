using System;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// <para>An abstract subtype of <see cref="IfcStructuralLoadOrResult"/>, which specifies loads not dependent upon time.</para>
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class IfcStructuralLoadStatic : IfcStructuralLoadOrResult
    {
        public IfcStructuralLoadStatic() : base() {}
        /// <summary>
        /// Adds no state of its own; the optional name goes straight to IfcStructuralLoadOrResult.
        /// </summary>
        public IfcStructuralLoadStatic(IfcLabel? name) : base(name) {}
    }
}
