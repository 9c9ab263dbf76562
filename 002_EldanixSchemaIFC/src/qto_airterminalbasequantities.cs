using System.Xml.Serialization;
using System.Xml.Schema;

namespace Eldanix.Schema.IFC
{
    #region Qto_AirTerminalBaseQuantities
    /// <summary>
    /// The quantitites associated with the IfcAirTerminal.
    /// </summary>
    public class Qto_AirTerminalBaseQuantities : Qset
    {
        /// <summary>
        /// Parameterless, with no members of its own; Qset does any setup here.
        /// </summary>
        public Qto_AirTerminalBaseQuantities() : base() { }
    }
    #endregion //Qto_AirTerminalBaseQuantities
}
