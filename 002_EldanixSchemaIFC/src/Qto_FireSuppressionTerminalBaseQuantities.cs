using Eldanix.Attributes;
using Eldanix.Core;
using Eldanix.Meta;
using System.Linq.Expressions;

// ReSharper disable RedundantNameQualifier
// ReSharper disable InconsistentNaming
namespace Eldanix.Schema.IFC
{
	/// <summary>
	/// Declares no attributes or members, so it differs from Qset only in its type.
	/// </summary>
	public class Qto_FireSuppressionTerminalBaseQuantities : Qset
	{
		#region Constructors
		public Qto_FireSuppressionTerminalBaseQuantities() : base() { }
		#endregion
	}
} // end namespace Eldanix.Schema.IFC
