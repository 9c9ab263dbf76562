using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Eldanix.Schema.IFC
{
    /// <summary>
    /// <para>An abstract supertype of <see cref="IfcStructuralLoad"/> objects, which subtypes into those representing either specific loads, or results from structural analysis.</para>
    /// </summary>
    [Serializable]
    [DisplayName("Structural Load Or Result")]
    [DataContract]
    public abstract class IfcStructuralLoadOrResult : IfcStructuralLoad
    {
        /// <summary>
        /// Leaves the name to the base default.
        /// </summary>
        public IfcStructuralLoadOrResult() : base() {}
        /// <summary>
        /// The label is optional: a null name is passed unchanged to the IfcStructuralLoad
        /// constructor.
        /// </summary>
        public IfcStructuralLoadOrResult(IfcLabel? name) : base(name) {}
    }
}
