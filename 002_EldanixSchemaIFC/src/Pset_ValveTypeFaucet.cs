/*
 * Read-only contract for faucet valves: enumerated type, operation and function, plus finish and
 * top description as free text.
 */
using System.Xml.Serialization;

using Eldanix.Schema.IFC;
using Eldanix.Schema.IFC.Resource.DataTypes;

namespace Eldanix.Schema.IFC
{
	public interface Pset_ValveTypeFaucet
	{
		#region Attributes
		PEnum_FaucetType FaucetType { get;}
		PEnum_FaucetOperation FaucetOperation { get;}
		PEnum_FaucetFunction FaucetFunction { get;}
		IfcText Finish { get;}
		IfcText FaucetTopDescription { get;}
		#endregion
	}
}
