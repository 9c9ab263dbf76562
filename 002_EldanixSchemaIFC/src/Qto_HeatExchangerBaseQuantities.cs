using System.Windows.Forms;
using System.Security.Cryptography;
using Eldanix.Add;
namespace Eldanix.Schema.IFC
{
/// <summary>
/// Standard implementations of dimensional 
/// information of heat exchangers.
/// </summary>
// HISTORY: new in IFC2x3.
public class Qto_HeatExchangerBaseQuantities : Qset
{
#region Attributes
#region Constructor
/// <summary>
/// Sets nothing, and the class declares no quantities of its own.
/// </summary>
public
Qto_HeatExchangerBaseQuantities () {}

#endregion
#endregion
}
}
