using System.Xml.Serialization;
using System.Xml.Schema;

namespace Eldanix.Schema.IFC
{
    #region Qto_DamperBaseQuantities
    /// <summary>
    /// The quantitites associated with the IfcDamper.
    /// </summary>
    public class Qto_DamperBaseQuantities : Qset
    {
        /// <summary>
        /// Takes no arguments; any setup is left to the Qset base.
        /// </summary>
        public Qto_DamperBaseQuantities() : base() { }
    }
    #endregion //Qto_DamperBaseQuantities
}
